namespace uEye.Defines
{
    /// <summary>
    /// The values are bits, so more than one colour mode can be reported together.
    /// </summary>
    public enum SensorColorMode : int
    { 
        /// <summary>
        /// standard greyscale frames, incl. binned greyscale frames
        /// </summary>
        Monochrome = 0x00000001,	//!< standard greyscale frames, incl. binned greyscale frames
        /// <summary>
        /// Bayer raw frames (sensor mosaic), incl. binned Bayer frames
        /// </summary>
        Bayer = 0x00000002,			//!< Bayer raw frames (sensor mosaic), incl. binned Bayer frames
        /// <summary>
        /// YCbCr output is reported as its own bit next to mono and Bayer.
        /// </summary>
        CBYCRY = 0x00000004
    }
}
