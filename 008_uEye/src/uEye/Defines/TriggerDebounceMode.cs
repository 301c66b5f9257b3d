/*
 * Trigger debounce: None is zero, each edge choice and Automatic one bit.
 */
namespace uEye.Defines
{
    public enum TriggerDebounceMode : int
    {
        None = 0x0000,
        FallingEdge = 0x0001,
        RisingEdge = 0x0002,
        BothEdges = 0x0004,
        Automatic = 0x0008
    }
}
