namespace uEye.Defines
{
    public enum LinescanMode : int
    {
        /// <summary>
        /// The values start at 0x0004 and do not overlap each other.
        /// </summary>
        Fast =  0x0004,	//!< The sensor's height is reduces using increased fps.                
        Number = 0x0008,      //!< Setting the amount of lines makes the camera calculate a fitting fps for selected sensor height,                 
        // Enable, Vertical and Emulation have no numbers in this folder; they take free bits of the supported-features word.
        Enable = 0x0800,
        Vertical = 0x1000,
        Emulation = 0x2000
    }
}
