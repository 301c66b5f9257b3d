namespace uEye.Defines
{
    /// <summary>
    /// The values are bit flags, and Offset is a separate bit that can be combined with Enable.
    /// </summary>
    public enum BlackLevelMode : int
    { 
        Invalid =		0x0000,	//!< invalid black level mode
        Enable =		0x0001,	//!< enables black level clamping
        Offset =		0x0020	//!< black level offset
    }
}
