namespace uEye.Defines
{
    /// <summary>
    /// Subsampling combines reduces the amount of pixels by skipping lines and columns.
    /// </summary>
    /// <remarks>
    /// Example: Subsampling 2X means that only every 2nd line and every 2nd column will be used.
    /// </remarks>
    public enum SubsamplingMode : int
    { 
        /// <summary>
        /// Vertical 2x subsampling.
        /// </summary>
        Vertical2X =	0x0001,
        /// <summary>
        /// Horizontal 2x subsampling.
        /// </summary>
        Horizontal2X =  0x0002,
        /// <summary>
        /// Vertical 4x subsampling.
        /// </summary>
        Vertical4X =  0x0004,
        /// <summary>
        /// Horizontal 4x subsampling.
        /// </summary>
        Horizontal4X =  0x0008,
        /// <summary>
        /// Vertical 3x subsampling.
        /// </summary>
        Vertical3X = 0x0010,
        /// <summary>
        /// Horizontal 3x subsampling.
        /// </summary>
        Horizontal3X = 0x0020,
        /// <summary>
        /// Vertical 5x subsampling.
        /// </summary>
        Vertical5X = 0x0040,
        /// <summary>
        /// Horizontal 5x subsampling.
        /// </summary>
        Horizontal5X = 0x0080,
        /// <summary>
        /// Vertical 6x subsampling.
        /// </summary>
        Vertical6X = 0x0100,
        /// <summary>
        /// Horizontal 6x subsampling.
        /// </summary>
        Horizontal6X = 0x0200,
        /// <summary>
        /// Vertical 8x subsampling.
        /// </summary>
        Vertical8X = 0x0400,
        /// <summary>
        /// Horizontal 8x subsampling.
        /// </summary>
        Horizontal8X = 0x0800,
        /// <summary>
        /// Vertical 16x subsampling,
        /// </summary>
        Vertical16X = 0x1000,
        /// <summary>
        /// Horizontal 16x subsampling.
        /// </summary>
        Horizontal16X = 0x2000,
        /// <summary>
        /// Disabled subsampling.
        /// </summary>
        Disable =	0x0000,		//!< disables subsampling
        /// <summary>
        /// Enabled colour subsampling.
        /// </summary>
        Color =		0x0001,		//!< enables colour subsampling
        /// <summary>
        /// Enabled monochrome subsampling.
        /// </summary>
        Mono =		0x0002		//!< enables monochrome subsampling
    }
}
