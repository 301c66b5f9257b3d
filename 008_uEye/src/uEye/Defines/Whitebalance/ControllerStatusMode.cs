/*
 * Controller states that GetInfo casts each white-balance channel's Status into.
 */
namespace uEye.Defines.Whitebalance
{
    public enum ControllerStatusMode : int
    {
        Adjusting = 0x0001,
        Finished = 0x0002,
        Disabled = 0x0004
    }
}
