namespace uEye.Defines
{
    /// <summary>
    /// Currently only 'AXES' is supported.
    /// </summary>
    public enum AOIMultiMode : int
    { 
        /// <summary>
        /// This is the only value defined, so no other combination mode can be requested.
        /// </summary>
        MultiModeAxes = 0x1    /**!< 'Area of interests' are combined via 'AXES'         */
    }
}
