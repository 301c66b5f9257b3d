namespace uEye.Defines
{
    /// <summary>
    /// The values are bits, so sensor, camera and software correction can be combined in one value.
    /// </summary>
    public enum CorrectionMode : int
    {
        /// <summary>
        /// Disable all correction in hardware and software
        /// </summary>
        Disabled =						0x00000000,
        /// <summary>
        /// Enables the register based sensor correction features
        /// </summary>
        SensorCorrection =			    0x00000001,
        /// <summary>
        /// Enables ueye hardware correction methodes
        /// </summary>
        CameraCorrection =				0x00000002,
        /// <summary>
        /// Enables cpu implemented corretion methodes
        /// </summary>
        SoftwareCorrection =			0x00000004
    }
}
