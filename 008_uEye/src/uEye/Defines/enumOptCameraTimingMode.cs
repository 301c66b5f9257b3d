namespace uEye.Defines
{
    /// <summary>
    /// Modes of the optimal camera timing call; only the current-settings mode is used.
    /// </summary>
    public enum enumOptCameraTimingMode : int
    {
        OPTCT_CURR_SETTINGS = 0
    }
}
