/*
 * Trigger modes: Hi_Lo, Lo_Hi and Software carry the 0x1000 bit; the Sync ones don't.
 */
namespace uEye.Defines
{
    public enum TriggerMode : int
    {
        Continuous = 0x1000,
        Off = 0x0000,
        Hi_Lo = 0x1001,
        Lo_Hi = 0x1002,
        Software = 0x1008,
        Hi_Lo_Sync = 0x0010,
        Lo_Hi_Sync = 0x0020
    }
}
