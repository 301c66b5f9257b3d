namespace uEye.Defines
{
    /// <summary>
    /// The values are single bits and are meant to be tested with bitwise AND against the ability
    /// field.
    /// </summary>
    public enum AutoAbilityMode : int
    {
        /// <summary>
        /// Automatic shutter is supported
        /// </summary>
        Shutter = 0x00000001,
        /// <summary>
        /// Automatic gain is supported
        /// </summary>
        Gain = 0x00000002,
        /// <summary>
        /// Automatic white balance is supported
        /// </summary>
        Whitebalance = 0x00000004,
        /// <summary>
        /// The per-channel bits report white balance support for each colour channel on its own.
        /// </summary>
        WbRedChannel = 0x00000008,
        WbGreenChannel = 0x00000010,
        WbBlueChannel = 0x00000020,
        Framerate = 0x00000040,
        SensorShutter = 0x00000080,
        SensorGain = 0x00000100,
        /// <summary>
        /// Sensor gain mutable shutter (mutable shutter times, fixed gain) is supported
        /// </summary>
        SensorGainShutter = 0x00000200,
        /// <summary>
        /// The Sensor-prefixed bits refer to automatic control carried out in the sensor, as
        /// opposed to the plain bits above.
        /// </summary>
        SensorFramerate = 0x00000400,
        SensorWhitebalance = 0x00000800,
        SensorAutoReference = 0x00001000,
        SensorAutoSpeed = 0x00002000,
        SensorAutoHysteresis = 0x00004000,
        SensorAutoSkipFrames = 0x00008000,
        SensorAutoContrastCorrection = 0x00010000,
        SensorAutoContrastFdtAoi = 0x00020000,
        SensorAutoBlacklightComp = 0x00040000
    }
}
