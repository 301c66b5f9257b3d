namespace uEye.Defines
{
    /// <summary>
    /// The values do not rise by one: the fourth index is 0x4 rather than 0x3, so they cannot be
    /// computed from a position.
    /// </summary>
    public enum AOISequenceMode : int
    { 
        /// <summary>
        /// 1st index AOI
        /// </summary>
        IndexAoi_1 = 0x0,
        /// <summary>
        /// 2nd index AOI
        /// </summary>
        IndexAoi_2 = 0x1,
        /// <summary>
        /// 3rd index AOI
        /// </summary>
        IndexAoi_3 = 0x2,
        /// <summary>
        /// 4th index AOI
        /// </summary>
        IndexAoi_4 = 0x4
    }
}
