using System.Runtime.InteropServices;

namespace Durian.Interop.DrawTest
{
    /// <summary>
    /// Draw Test settings
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct DrawTestSettings
    {
        /// <summary>Enable logger</summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool bLogger;
        /// <summary>Commit settings to logger</summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool bLoggerCommitSettings;
        /// <summary>Mask</summary>
        public uint nMask;
        /// <summary>Tolerance</summary>
        public uint nTolerance;
        /// <summary>Bring border to top of screen</summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool bToTop;
        /// <summary>Top Offset</summary>
        public uint nTopOffset;
        /// <summary>Start calibration</summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool bStartCalibration;
        /// <summary>Redraw After Adjustment</summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool bRedrawAfterAdjust;
        /// <summary>Adjustment after drawing</summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool bAdjustAfterDraw;
        
        /// <summary>Auto finishing</summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool bAutoFinish;
        /// <summary>Corner check</summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool bTopCornerCheck;
        /// <summary>Top corner size</summary>
        public uint nTopCornerCheckSize;
        /// <summary>Require top corners</summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool bRequireTopCorners;
        /// <summary>Confirm each action</summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool bConfirm;
        /// <summary>Detect Pointcount</summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool bPointCount;
        /// <summary>Sensor pixel pitch</summary>
        public float fPixelPitch;
        /// <summary>Automation check</summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool bAutomationEnabled;
        /// <summary>Turn Off P9 Camera Sync</summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool bTurnOffP9CamSync;
        /// <summary>Camera triggers commit adjustment</summary>
        public uint nSetTriggers;
        /// <summary>Angle offset limit</summary>
        public float fAngleOffsetLimit;
        /// <summary>Disable Mouse Input</summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool bDisableMouseInput;
        /// <summary>Record multitouch log</summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool bRecordMultitouchLog;
/*
 * Draw Test Regression Data
 */
        /// <summary>Bottom corner size multiplier</summary>
        public double dBottomCornerSizeMultiplier;
        /// <summary>Bottom corner size X</summary>
        public uint nBottomCornerSizeX;
        ///<summary>Bottom Corner size Y</summary>
        public uint nBottomCornerSizeY;
        ///<summary>Funnel width 1</summary>
        public float fFunnelWidth1;
        ///<summary>Funnel width 2</summary>
        public float fFunnelWidth2;
        ///<summary>Funnel width 3</summary>
        public float fFunnelWidth3;
        ///<summary>Funnel lower width</summary>
        public float fFunnelWidthLower;
        ///<summary>Funnel height 1</summary>
        public float fFunnelHeight1;
        ///<summary>Bottom edge straightness spec</summary>
        public float fBottomSpec;
        ///<summary>Side edge straightness spec</summary>
        public float fSideSpec;
        /// <summary>Funnel extensible</summary>
        public float fFunnelExtensible;
        ///<summary>Active width X</summary>
        public ushort nActiveAreaX;
        ///<summary>Active width Y</summary>
        public ushort nActiveAreaY;
        ///<summary>Filter calibration changes</summary>
        public float fFilterCalibrationChanges;
        /// <summary>Auto calibration</summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool bAutoCalibration;
        /// <summary>Centre filter</summary>
        public uint nCentreFilter;
        /// <summary>Minimum Regression Y percentage</summary>
        public uint nMinRegressionY;
        /// <summary>Maximum Regression Y percentage</summary>
        public uint nMaxRegressionY;
        /// <summary>Minimum Regression Y percentage for test</summary>
        public uint nMinTestRegressionY;
        /// <summary>Use R Packets</summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool bUseRPackets;
        /// <summary>Enforce line straightening</summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool bEnforceLineStraightening;
    }

    /// <summary>
    /// Current state of draw test
    /// </summary>
    public enum DrawTestState
    {
        /// <summary>Draw test is active</summary>
        DTS_WAITING,
        /// <summary>Draw test passed</summary>
        DTS_PASS,
        /// <summary>Draw test failed</summary>
        DTS_FAIL
    };
}
