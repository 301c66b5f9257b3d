namespace uEye.Defines
{
    /// <summary>
    /// Binning combines pixels into larger pixels.
    /// </summary>
    /// <remarks>
    /// Example: Binning 2X means that 4 normal pixels form one super pixel.
    /// </remarks>
    public enum BinningMode : int
    { 
        /// <summary>
        /// Vertical 2x binning.
        /// </summary>
        Vertical2X =	0x0001,
        /// <summary>
        /// Horizontal 2x binning.
        /// </summary>
        Horizontal2X =  0x0002,
        /// <summary>
        /// Vertical 4x binning.
        /// </summary>
        Vertical4X =  0x0004,
        /// <summary>
        /// Horizontal 4x binning.
        /// </summary>
        Horizontal4X =  0x0008,
        /// <summary>
        /// Vertical 3x binning.
        /// </summary>
        Vertical3X = 0x0010,
        /// <summary>
        /// Horizontal 3x binning.
        /// </summary>
        Horizontal3X = 0x0020,
        /// <summary>
        /// Vertical 5x binning.
        /// </summary>
        Vertical5X = 0x0040,
        /// <summary>
        /// Horizontal 5x binning.
        /// </summary>
        Horizontal5X = 0x0080,
        /// <summary>
        /// Vertical 6x binning.
        /// </summary>
        Vertical6X = 0x0100,
        /// <summary>
        /// Horizontal 6x binning.
        /// </summary>
        Horizontal6X = 0x0200,
        /// <summary>
        /// Vertical 8x binning.
        /// </summary>
        Vertical8X = 0x0400,
        /// <summary>
        /// Horizontal 8x binning.
        /// </summary>
        Horizontal8X = 0x0800,
        /// <summary>
        /// Vertical 16x binning,
        /// </summary>
        Vertical16X = 0x1000,
        /// <summary>
        /// Horizontal 16x binning.
        /// </summary>
        Horizontal16X = 0x2000,
        /// <summary>
        /// Disabled binning.
        /// </summary>
        Disable =	0x0000,		//!< disables binning
        /// <summary>
        /// Enabled colour binning.
        /// </summary>
        Color =		0x0001,		//!< enables colour binning
        /// <summary>
        /// Enabled monochrome binning.
        /// </summary>
        Mono =		0x0002		//!< enables monochrome binning
    }
}
