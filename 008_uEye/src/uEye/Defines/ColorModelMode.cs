namespace uEye.Defines
{
    public enum ColorModelMode : int
    {
        /// <summary>
        /// Each colour model is a separate bit.
        /// </summary>
        SRGB_D50 = 0x0001,
        SRGB_D65 = 0x0002,
        CIE_RGB_E = 0x0004,
        ECI_RGB_D50 = 0x0008,
        ADOBE_RGB_D65 = 0x0010,
        // No model bit set: the colour model follows the white balance.
        DefinedAtWhiteBalance = 0x0000
    }
}
