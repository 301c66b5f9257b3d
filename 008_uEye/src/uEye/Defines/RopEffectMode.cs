namespace uEye.Defines
{
    /// <summary>
    /// This enumeration is used to define which where effects will be used to rotate / mirror the image.                 
    /// </summary>
    public enum RopEffectMode : int
    { 
        /// <summary>
        /// No raster operation. Normal display.
        /// </summary>
        MirrorNone = 0x00000000,
        /// <summary>
        /// Mirror up down.                       
        /// </summary>
        UpDown = 0x00000008,
        /// <summary>
        /// Mirror up down in odd lines.  
        /// </summary>
        UpDown_Odd = 0x00000010,
        /// <summary>
        /// Mirror up down in even lines.                  
        /// </summary>
        UpDown_Even = 0x00000020,
        /// <summary>
        /// Mirror left right.                    
        /// </summary>
        LeftRight = 0x00000040
    }
}
