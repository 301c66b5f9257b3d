using System.Runtime.InteropServices;

namespace Durian.Interop.PuckSetup
{
    /// <summary>
    /// All eight-element arrays must be allocated with exactly their SizeConst length before
    /// marshalling, or marshalling fails; fCamCoeffs holds 56 values, seven per camera across eight
    /// cameras.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct PuckSetupSettings
    {
        /// <summary>
        /// Flags here are bytes, not bools, so set them to 0 or 1.
        /// </summary>
        public byte    uMaxSensors;         //!< [in] Max # of cameras to be supported in setup
        public byte    bAdvancedMode;       //!< [in] Advanced mode
        public byte    nNumOfCameras;       //!< [in] Number of Cameras
        public byte    bPuckMode;           //!< [in] Setup from Puck or Stylus
        public byte    bFullPuckSetup;      //!< [in] Full Puck setup (with linearization) or only bin calculation
        public byte    bNitroEnabled;       //!< [in] Is Feature Nitro Enabled?
        public byte    uNumOfAngleBin;      //!< [in] Number of Angle Bins
        public byte    uNumOfRowBin;        //!< [in] Number of Row Bins
        public byte    uNumOfColBin;        //!< [in] Number of Column Bins
        public byte    uMinEdgesPerBin;     //!< [in] Min edges to collect per bin
        public byte    uMinSamplesPerGrid;  //!< [in] Min number of samples to collect per grid
        public byte    uPuckTrigger;        //!< [in] Is puck triggered?
        public ushort  uPanelWidth;         //!< [in] Panel Width
        public ushort  uPanelHeight;        //!< [in] Panel Height
        public ushort  uActiveAreaWidth;    //!< [in] Active area width
        public ushort  uActiveAreaHeight;   //!< [in] Active area height
        public ushort  uActiveAreaOffsetX;  //!< [in] Active area offset X
        public ushort  uActiveAreaOffsetY;  //!< [in] Active area offset Y
        public double  dRadius;             //!< [in] Puck Jig Radius
        public double  dScreenDiameter;     //!< [in] Screen Diameter
        /// <summary>
        /// ByValArray places the eight floats inline in the struct rather than as a pointer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public float[] fCamX;               //!< [in] X position of the camera
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public float[] fCamY;               //!< [in] Y position of the camera
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public float[] fCamR;               //!< [in] Orientation of the camera
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 56)]
        public float[] fCamCoeffs;          //!< [in] Camera Tilt Coeffs
        public byte bDirectionMode;         //!< [in] Direction Mode
    };

    /// <summary>
    /// Values follow declaration order from 0 and must match the native error codes.
    /// </summary>
    public enum PUCK_ERR_CODE
    {
        PS_ERR_NO_ERROR,
        PS_ERR_OUTLIER,        
        PS_ERR_LINEARISATION,  
    };

    /// <summary>
    /// Values 0 to 6 by position; PS_NUM_MESG is a count marker, not a state.
    /// </summary>
    public enum PUCK_MSG_CODE
    {
        PS_INIT,
        PS_ACQUISITION,
        PS_COMPUTATION,
        PS_COMPUTING,
        PS_SUCCESS,
        PS_FAIL,
        PS_ABORT,
        PS_NUM_MESG
    };

    /// <summary>
    /// With no MarshalAs on msg, the Unicode CharSet does not apply to delegates, so msg arrives as
    /// an ANSI string.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void NWPuckSetupNotification(
        string msg,
        int progress);
}
