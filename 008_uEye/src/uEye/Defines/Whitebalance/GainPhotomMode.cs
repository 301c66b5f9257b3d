/*
 * Gain photometry modes, read into AGainPhotomMode by AutoFeatures.GetInfo.
 */
namespace uEye.Defines.Whitebalance
{
    public enum GainPhotomMode : int
    {
        None = 0x0000,
        CenterWeighted = 0x0001,
        CenterSpot = 0x0002,
        Portrait = 0x0004,
        Landscape = 0x0008
    }
}
