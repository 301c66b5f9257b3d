/*
 * Anti-flicker modes, read into AAntiFlickerMode by AutoFeatures.GetInfo.
 */
namespace uEye.Defines.Whitebalance
{
    public enum AntiFlickerMode : int
    {
        Disable = 0x0000,
        SensorAuto = 0x0001,
        Sensor50Fixed = 0x0002,
        Sensor60Fixed = 0x0004
    }
}
