namespace uEye.Defines
{
    /// <summary>
    /// The numbers are the driver's format codes and are not ordered by bit depth, so a bit depth
    /// cannot be derived from a value.
    /// </summary>
    public enum ColorMode : int
    {
        /// <summary>
        /// mono
        /// </summary>
        MONO8 =		     (int)6,		// G8 						
        MONO12 =		 (int)26,		// G12						
        MONO16 =		 (int)28,		// G16						
        /// <summary>
        /// Bayer raw, BGGR pixel layout
        /// </summary>
        BAYER_RG8 =		 (int)11,		// RG_Line0 / GB_Line1		
        BAYER_RG12 =		 (int)27,		// RG12						
        BAYER_RG16 =		 (int)29,		// RG16						
        /// <summary>
        /// Bayer raw, BGGR pixel layout
        /// </summary>
        SENSOR_RAW8 =	 BAYER_RG8,
        /// <summary>
        /// Bayer raw, BGGR pixel layout
        /// </summary>
        SENSOR_RAW12 =	 BAYER_RG12,
        /// <summary>
        /// Bayer raw, BGGR pixel layout
        /// </summary>
        SENSOR_RAW16 =	 BAYER_RG16,
        BGR555_PACKED =  (int)3,		// B5 G5 R5  						
        BGR565_PACKED =  (int)2,		// B5 G6 R5						
        /// <summary>
        /// RGB and BGR variants of the same layout differ by 128 here, for example RGBA8_PACKED 128
        /// against BGRA8_PACKED 0.
        /// </summary>
        RGB8_PACKED =	 (int)129,		// R8 G8 B8						
        BGR8_PACKED =	 (int)1,		// B8 G8 R8						
        RGBA8_PACKED =	 (int)128,		// R8 G8 B8 A8					
        BGRA8_PACKED =	 (int)0,		// B8 G8 R8 A8					
        RGBY8_PACKED =	 (int)152,		// R8 G8 B8 Y8					
        BGRY8_PACKED =	 (int)24,		// B8 G8 R8 Y8						
        RGB10V2_PACKED = (int)153,		// R10 G10 B10					
        BGR10V2_PACKED = (int)25,		// B10 G10 R10						
        UYVY_PACKED =	 (int)12,		// U8 Y8(n) V8 Y8(n+1)			
        UYVY_MONO_PACKED=(int)13,		// monochrome, 2 px/32 bit		
        UYVY_BAYER_PACKED=(int)14,		// Bayer BGGR, 2 px/32 bit		
        CBYCRY_PACKED =		(int)23,		// intensity, CbYCrY = Cb (col0) 128, Y (col0), Cr (col0) 128, Y (col1)  
    }
}
