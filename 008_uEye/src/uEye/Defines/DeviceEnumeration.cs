/*
 * Two single-bit device enumeration flags, at bits 15 and 16.
 */
namespace uEye.Defines
{
    public enum DeviceEnumeration : int
    { 
        UseDeviceID = 0x00008000,
        AllowStarterFwUpload = 0x00010000
    }
}
