namespace uEye.Defines
{
    /// <summary>
    /// Display mode.
    /// </summary>
    public enum DisplayMode : int
    { 
        /// <summary>
        /// With graphic support.                 
        /// </summary>
        DiB = 0x00001,
        /// <summary>
        /// With Direct 3D support.
        /// </summary>
        Direct3D = 0x00004,
        /// <summary>
        /// With OpenGL support.
        /// </summary>
        OpenGL = 0x00008,
        /// <summary>
        /// Mono and Bayer sit in higher bits and are meant to be combined with one of the rendering
        /// bits above.
        /// </summary>
        Mono = 0x00800,
        Bayer = 0x01000
    }
}
