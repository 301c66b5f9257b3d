/*
 * Scene modes: Invalid is zero, the rest single bits, with 0x20 unused.
 */
namespace uEye.Defines
{
    public enum SceneMode : int
    { 
        Invalid =     0x0000,
        Automatic =   0x0001,
        Portrait =    0x0002,
        Sunny =      0x0004,
        Entertainment = 0x0008,
        Night =        0x0010,
        Sports =       0x0040,
        Landscape =    0x0080
    }
}
