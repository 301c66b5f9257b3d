/*
 * A single timeout mode, Trigger, whose value is zero.
 */
namespace uEye.Defines
{
    public enum TimeoutMode : int
    {
        Trigger = 0
    }
}
