namespace Durian.Interop.TouchScreen
{
    //
    // Call back function for notifying calibration status
    //
    public delegate void CalibrationCallback(uint deviceId, CalibrationState calibrationState, uint p_eError);

    //
    // Calibration state enum
    //
    public enum CalibrationState
    {
        /// <summary>
        /// Idle is 0, so a default-initialised value means idle.
        /// </summary>
        Idle = 0,
        Started,
        Complete
    };
}
