/*
 * Interface kinds reusing BoardType numbers: Usb is 64, Eth is 128.
 */
namespace uEye.Defines
{
    public enum InterfaceType : int
    { 
        Usb = (int)BoardType.Usb,
        Eth = (int)BoardType.Eth
    }
}
