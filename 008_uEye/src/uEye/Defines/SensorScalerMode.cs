namespace uEye.Defines
{
    /// <summary>
    /// AntiAliasing is a separate bit from Available and may be combined with it.
    /// </summary>
    public enum SensorScalerMode : int
    { 
        /// <summary>
        /// No sensor scaler supported
        /// </summary>
        None = 0x00000000,
        /// <summary>
        /// Sensor scaler supported
        /// </summary>
        Available = 0x00000001,
        /// <summary>
        /// Sensor scaler with anti-aliasing supported
        /// </summary>
        AntiAliasing = 0x00000002
    }
}
