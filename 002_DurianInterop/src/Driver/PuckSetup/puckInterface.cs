using System;
using System.Runtime.InteropServices;

namespace Durian.Interop.Driver.PuckSetup
{
    #region Delegates

    /// <summary>
    /// Cdecl must match the native export; the delegate must be kept alive by the caller while the
    /// native side holds it, or the collector may free it.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void PuckSetupExportCallback(byte create,
        byte close,
        string fileName,
        string data);

    /// <summary>
    /// The message string is marshalled from native memory for this call only; keep a copy if it is
    /// used later.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void PuckSetupLogCallback(string msg);

    /// <summary>
    /// Progress is a percentage of the current task, and param1 and param2 only carry meaning for
    /// certain notification codes or states.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void PuckSetupNotifyCallback(
        puckSetupNotificationCode_t notificationCode,    // is the notification code indicating why the callback was called and what to display
        puckSetupState_t state,                          // is the current state of the PuckSetup state machine
        int progress,                        // is the percentage progress of the current task controlled by the state machine
        float param1,                        // is a floating point number that may hold more information on the state depending on the value of notificationCode or state
        int param2);                         // is a integer that may hold more information on the state depending on the value of notificationCode or state
    #endregion

    /// <summary>
    /// Values are positional and must stay in the native order; PL_NUM_MESSAGES is a count, not a
    /// message.
    /// </summary>
    public enum puckMessages_t
    {
        PL_MSG_NONE,
        PL_MSG_FINISH,
        PL_MSG_OK_CANCEL,
        PL_MSG_OK,
        PL_MSG_PROGRESS,
        PL_NUM_MESSAGES
    }

    /// <summary>
    /// Values map by position to the native state machine, so adding or reordering entries shifts
    /// every later value.
    /// </summary>
    public enum puckSetupState_t
    {
        PS_OFF,
        PS_START,
        PS_WAITING_TO_START,
        PS_ACQUISITION,
        PS_PROMPT_REMOVE_PUCK,
        PS_REMOVE_PUCK,     // prompts user to remove the puck from the screen before proceeding with initial linearisation
        PS_LINEARISATION,
        PS_COMMIT_LINEARISATION,
        PS_TRUE_CONTACT,
        PS_COMMIT_TRUE_CONTACT,
        PS_DEAD_ZONES,
        PS_COMMIT_DEAD_ZONES,
        PS_FINISHED,
        PS_SUCCEED,
        PS_FAILED,
        PS_ABORT
    };

    /// <summary>
    /// Order must match the native codes exactly; a new entry belongs only where the native list
    /// has it.
    /// </summary>
    public enum puckSetupNotificationCode_t
    {
        NO_MSG,
        PS_START_MSG,
        PS_REMOVE_PUCK_MSG,
        PS_LINEARISATION_MSG,
        PS_TRUE_CONTACT_MSG,
        PS_DEAD_ZONES_MSG,
        PS_FINISH_MSG,
        PS_PSF_FAIL_MSG,
        DZ_SUCCESS,
        DZ_WAIT,
        PC_OUTLIERS,
        PC_LARGE_ERROR,
        PC_FINISH,
        PC_WAIT,
        TC_SUCCESS,
        TC_DONT_MATCH,
        TC_WAIT
    }

    /// <summary>
    /// Field order, types and sizes form the native layout; changing any field breaks what the
    /// native side reads.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct PuckSetupSettings
    {
        [MarshalAs(UnmanagedType.U1)]
        public Byte bAdvancedMode;
        public Byte nNumOfCameras;
        [MarshalAs(UnmanagedType.U1)]
        public Byte bPuckMode;
        [MarshalAs(UnmanagedType.U1)]
        public Byte bZaxisOn;
        [MarshalAs(UnmanagedType.U1)]
        public Byte bDeadzonesOn;
        [MarshalAs(UnmanagedType.U1)]
        public Byte bCommitPuckCalib;
        [MarshalAs(UnmanagedType.U1)]
        public Byte bCommitZaxis;
        [MarshalAs(UnmanagedType.U1)]
        public Byte bCommitDeadzones;
        [MarshalAs(UnmanagedType.U1)]
        public Byte bNitroEnabled;
        // PuckCalib algorithm params
        public Byte uNumOfAngleBin;
        public Byte uNumOfRowBin;
        public Byte uNumOfColBin;
        public Byte uMinEdgesPerBin;
        public Byte uMinSamplesPerGrid;
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 uPanelWidth;
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 uPanelHeight;
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 uActiveAreaWidth;
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 uActiveAreaHeight;
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 uActiveAreaOffsetX;
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 uActiveAreaOffsetY;
        /// <summary>
        /// Doubles follow the UInt16 block; sequential layout adds padding to align them, which the
        /// native struct must match.
        /// </summary>
        public double dRadius;
        public double dRadUnc;
        public double dScreenDiameter;
        public double dPSFErrorThreshold;

        // XPS540 specific
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public float[] fCamX;
        /// <summary>
        /// Each of these arrays must hold exactly six elements before marshalling; a null or
        /// shorter array fails to marshal.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public float[] fCamY;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public float[] fCamR;
        
        // P10 pointalign specific
        // contains "Camera keystone compensation coefficients"
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 42)]
        public float[] fCamCoeffs;
        public Byte uCamMask;
    }
}
