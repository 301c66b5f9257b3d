namespace uEye.Defines
{
    public enum ColorConvertMode : int
    {
        /// <summary>
        /// The values are single bits, and 0x0010 is left unused between Hardware3X3 and OpenCL3X3.
        /// </summary>
        None = 0x0000,
        /// <summary>
        /// normal bilinear conversion
        /// </summary>
        Software = 0x0001,  //!< normal bilinear conversion
        /// <summary>
        /// optimized bilinear conversion
        /// </summary>
        Software3X3 = 0x0002,  //!< optimized bilinear conversion
        /// <summary>
        /// optimized bicubic conversion
        /// </summary>
        Software5X5 = 0x0004,  //!< optimized bicubic conversion
        /// <summary>
        /// on board bilinear conversion
        /// </summary>
        Hardware3X3 = 0x0008,  //!< on board bilinear conversion
        /// <summary>
        /// OpenCL bilinear conversion
        /// </summary>
        OpenCL3X3 = 0x0020,    //!< OpenCL bilinear conversion
        /// <summary>
        /// OpenCL bicubic conversion
        /// </summary>
        OpenCL5X5 = 0x0040     //!< OpenCL bicubic conversion
    }
}
