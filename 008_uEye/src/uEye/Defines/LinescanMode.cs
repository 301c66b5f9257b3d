namespace uEye.Defines
{
    public enum LinescanMode : int
    {
        /// <summary>
        /// The values start at 0x0004 and do not overlap each other.
        /// </summary>
        Fast =  0x0004,	//!< The sensor's height is reduces using increased fps.                
        Number = 0x0008      //!< Setting the amount of lines makes the camera calculate a fitting fps for selected sensor height,                 
    }
}
