namespace uEye.Defines
{
    /// <summary>
    /// This enumeration is used to define the way the bitmaps will be placed in the display window
    /// </summary>
    public enum DisplayRenderMode : int
    {
        /// <summary>
        /// Bitmap appears without changes.                  
        /// </summary>
        Normal = 0x00000001,
        /// <summary>
        /// Size of bitmap is adjusted to the display window.
        /// </summary>
        FitToWindow = 0x00000002,
        /// <summary>
        /// Size of bitmap is adjusted to half the size of the display window.
        /// </summary>
        DownScale_1_2 = 0x00000004,
        /// <summary>
        /// Bitmap is mirrored up down.
        /// </summary>
        MirrorUpDown = 0x00000010
    }
}
