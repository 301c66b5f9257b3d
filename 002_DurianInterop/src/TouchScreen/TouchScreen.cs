using System;
using System.Runtime.InteropServices;

namespace Durian.Interop.TouchScreen
{
    #region Touchscreen Structs

    // Lists the available debug output levels.
    public enum DebugLevel
    {
        None = 0,  // no debugging messages will be printed to the log file
        Error = 1,  // error output messages will be printed to the log file
        Warning = 2, // warning and error output messages will be printed to the log file
        Info = 3,  // info, warning, and error output messages will be printed to the log file
        Debug = 4, // debug, info, warning, and error output messages will be printed to the log file
        Trace = 5  // all messages including trace information will be printed to the log file
    };


    // Lists the types of variables in Settings and Controls.
    public enum TypeSpec
    {
        Nil = 0,
        Byte = 1,
        UShort = 2,
        UInt = 3,
        SByte = 4,
        Short = 5,
        Int = 6,
        Float = 7,
        PixMap = 8,
        SeqStep = 9
    };

    //DO NOT REORDER THIS LIST!
    public enum ChildNode
    {
        /// <summary>
        /// The range notes give the accepted value span for each setting, and the word integer,
        /// float or struct gives how its value is stored.
        /// </summary>
        CN_UNKNOWN = 0,                   // integer variable,    range from 0 to 4294967295
        CN_SerialNumber = 1,       // integer variable,    range from 0 to 65535
        CN_ModelNumber = 2,       // integer variable,    range from 0 to 65535
        CN_FirmwareVersion = 3,         // integer variable,    range from 0 to 65535
        CN_FactoryDate = 4,          // float variable,      range from 0 to 1000.
        CN_ReworkDate = 5,          // float variable,      range from 0 to 1000.
        CN_ReworkCount = 6,        // integer variable,    range from 0 to 100
        CN_Revision_Build = 7,        // integer variable,    range from 0 to 20
        CN_UniqueID = 8,                // WIDTH: 1 "array of length 'width' of Byte"
        CN_Protocol = 9,            // integer variable,    range from 0 to 255
        CN_ThresholdRate = 10,       // float variable,      range from -1e+9f to 1+9f
        CN_ThresholdUp = 11,         // float variable,      range from -1e+9f to 1+9f
        CN_ThresholdDown = 12,      // float variable,      range from 1e+9f to 1+9f
        CN_DeadBand = 13,         // float variable,      range from 0 to 1
        CN_Integration = 14,      // float variable,      range from 0 to 1e+9f
        CN_InFill = 15,          // float variable,      range from 0 to 1e-3f
        CN_HoldOff = 16,          // float variable,      range from 0 to 1
        CN_Properties = 17,       // float variable,      range from 0 to 1e+9f
        CN_X = 18,        // float variable,      range from 0 to 1
        CN_Y = 19,        // float variable,      range from 0 to 1
        CN_Shutter0 = 20,        // float variable,      range from -1e+6f to 1e+6f
        CN_Shutter1 = 21,        // float variable,      range from -1e+6f to 1e+6f
        CN_Angle = 22,       // float variable,      range from -1e+9f to 1e+9f
        CN_Aperture0 = 23,        // float variable,      range from 0 to 1e+9f
        CN_Aperture1 = 24,        // float variable,      range from 0 to 1e+9f
        CN_Coeff0 = 25,         // float variable,      range from -1e+9f to 1e+9f
        CN_Coeff1 = 26,         // float variable,      range from -1e+9f to 1e+9f
        CN_Coeff2 = 27,         // float variable,      range from -1e+9f to 1e+9f
        CN_Coeff3 = 28,         // float variable,      range from -1e+9f to 1e+9f
        CN_Coeff4 = 29,         // float variable,      range from -1e+9f to 1e+9f
        CN_Coeff5 = 30,         // float variable,      range from -1e+9f to 1e+9f
        CN_Coeff6 = 31,         // float variable,      range from -1e+9f to 1e+9f
        CN_PixelMap0 = 32,        // integer variable,    range from 0 to 4000000000
        CN_PixelMap1 = 33,        // integer variable,    range from 0 to 4000000000
        CN_PixelMap2 = 34,        // integer variable,    range from 0 to 4000000000
        CN_PixelMap3 = 35,        // integer variable,    range from 0 to 4000000000
        CN_PixelMap4 = 36,        // integer variable,    range from 0 to 4000000000
        CN_PixelMap5 = 37,        // integer variable,    range from 0 to 4000000000
        CN_PixelMap6 = 38,        // integer variable,    range from 0 to 4000000000
        CN_PixelMap7 = 39,        // integer variable,    range from 0 to 4000000000
        CN_PixelMap8 = 40,        // integer variable,    range from 0 to 4000000000
        CN_PixelMap9 = 41,        // integer variable,    range from 0 to 4000000000
        CN_NumberOfCalibrationPoints = 42,       // integer variable,    range from 0 to 10
        CN_From0X = 43,          // float variable,      range from -1e+9f to 1e+9f
        CN_From0Y = 44,          // float variable,      range from -1e+9f to 1e+9f
        CN_From1X = 45,          // float variable,      range from -1e+9f to 1e+9f
        CN_From1Y = 46,          // float variable,      range from -1e+9f to 1e+9f
        CN_From2X = 47,          // float variable,      range from -1e+9f to 1e+9f
        CN_From2Y = 48,          // float variable,      range from -1e+9f to 1e+9f
        CN_From3X = 49,          // float variable,      range from -1e+9f to 1e+9f
        CN_From3Y = 50,          // float variable,      range from -1e+9f to 1e+9f
        CN_To0X = 51,          // float variable,      range from -1e+9f to 1e+9f
        CN_To0Y = 52,          // float variable,      range from -1e+9f to 1e+9f
        CN_To1X = 53,          // float variable,      range from -1e+9f to 1e+9f
        CN_To1Y = 54,          // float variable,      range from -1e+9f to 1e+9f
        CN_To2X = 55,          // float variable,      range from -1e+9f to 1e+9f
        CN_To2Y = 56,          // float variable,      range from -1e+9f to 1e+9f
        CN_To3X = 57,          // float variable,      range from -1e+9f to 1e+9f
        CN_To3Y = 58,          // float variable,      range from -1e+9f to 1e+9f
        CN_NumberOfCameras = 59,         // integer variable,    range from 0 to 4000000000
        CN_FocalLength = 60,         // float variable,      range from 1e-2f to 1e+9f
        CN_ThresholdPercent = 61,        // float variable,      range from 0 to 1
        CN_Version_Major = 62,       // integer variable,    range from 0 to 10
        CN_Version_Minor = 63,        // integer variable,    range from 0 to 9
        CN_Gui_Flags = 64,      // integer variable,    range from 0 to 4000000000
        CN_TotalPixels = 65,             // integer variable,    range from 0 to 4000000000
        CN_Cam_Edges = 66,           // integer variable,    range from 0 to 15
        CN_Hardware = 67,            // integer variable,    range from 0 to 2
        CN_Serial_Mode = 68,         // integer variable,    range from 0 to 3
        CN_BaudRate = 69,            // integer variable,    range from 0 to 9
        CN_CamOrientation = 70,      // integer variable,    range from 0 to 3
        CN_Cal_Key = 71,             // integer variable,    range from 0 to 4000000000
        CN_Cal_Strokes = 72,             // integer variable,    range from 0 to 4000000000
        CN_RightClickDelay = 73,         // float variable,      range from 0 to 10.
        CN_DoubleClickTime = 74,         // float variable,      range from 0 to 10.
        CN_DragThreshold = 75,       // float variable,      range from 0 to 20
        CN_Buzzer_Time = 76,         // float variable,      range from 0 to 1000
        CN_Buzzer_Tone = 77,         // integer variable,    range from 0 to 4
        CN_LowSpeedTime = 78,        // integer variable,    range from 0 to 1000
        CN_LowSpeedPeriod = 79,       // integer variable,    range from 0 to 100
        CN_ReportType = 80,       // integer variable,    range from 0 to 2
        CN_Mode = 81,           // integer variable,    range from 0 to 5
        CN_Hysteresis = 82,          // float variable,      range from 0 to 1e-3f
        CN_ReTouch = 83,         // float variable,      range from 0 to 1e+9f
        CN_PostTouch = 84,       // float variable,      range from 0 to 1e+9f
        CN_Shutter = 85,            // float variable,      range from -1e+6f to 1e+6f
        CN_Gain = 86,               // float variable,      range from 0 to 1e+6f
        CN_ThresholdFloor = 87,      // float variable,      range from 0 to 1
        CN_Coeff7 = 88,         // float variable,      range from -1e+9f to 1e+9f
        CN_InFill_Delay = 89,      // float variable,      range from 0 to 1e-3f
        CN_InFill_OnTime = 90,     // float variable,      range from 0 to 1e-3f
        CN_Test_ID = 91,               // integer variable,    range from 0 to 4000000000
        CN_LED0Separation = 92,       // float variable,      range from 0 to 1e+9f
        CN_LED1Separation = 93,       // float variable,      range from 0 to 1e+9f
        CN_CornerPixel = 94,         // integer variable,    range from 0 to 4000000000
        CN_ReportMode = 95,          // integer variable,    range from 0 to 12
        CN_Left = 96,            // float variable,      range from -1e+9f to 1e+9f
        CN_Top = 97,             // float variable,      range from -1e+9f to 1e+9f
        CN_Right = 98,           // float variable,      range from -1e+9f to 1e+9f
        CN_Bottom = 99,          // float variable,      range from -1e+9f to 1e+9f
        CN_Min_Sample_Delay = 100,          // float variable,      range from 0 to 1
        CN_Mid_Sample_Delay = 101,          // float variable,      range from 0 to 1
        CN_Max_Sample_Delay = 102,          // float variable,      range from 0 to 1
        CN_Pen = 103,                // integer variable,    range from 0 to 4000000000
        CN_SingleTouch = 104,        // integer variable,    range from 0 to 4000000000
        CN_DoubleTouch = 105,        // integer variable,    range from 0 to 4000000000
        CN_MinPacketDelay = 106,     // float variable,      range from 0 to 1
        CN_PivotThreshold = 107,      // float variable,      range from 0 to 1e-2f
        CN_Enabled = 108,            // integer variable,    range from 0 to 4000000000
        CN_TouchSplitThreshold = 109,        // float variable,      range from -1 to 1
        CN_TouchSplitRate = 110,      // float variable,      range from -1 to 1
        CN_VersionMajor = 111,       // integer variable,    range from -1
        CN_VersionMinor = 112,        // integer variable,    range from -1
        CN_VersionRelease = 113,      // integer variable,    range from -1
        CN_VersionBuild = 114,       // integer variable,    range from -1
        CN_StatusLED = 115,         // integer variable,    range from 0 to 2
        CN_PixMap = 116,             // integer variable,    range from 0 to 4000000000
        CN_AmbientRate = 117,        // float variable,      range from 0 to 1
        CN_OffscreenMode = 118,      // integer variable,    range from 0 to 2
        CN_Touch0 = 119,             // integer variable,    range from 0 to 1
        CN_Touch1 = 120,             // integer variable,    range from 0 to 1
        CN_AmbientSubtraction = 121,          // integer variable,    range from 0 to 1
        CN_USBVendorID = 122,        // integer variable,    range from 0 to 65535
        CN_USBProductID = 123,       // integer variable,    range from 0 to 65535
        CN_USBRevision = 124,        // integer variable,    range from 0 to 65535
        CN_R = 125,         // float variable,      range from 0 to 1e+9f
        CN_IntegrationDate = 126,    // integer variable,    range from 0 to 4000000000
        CN_SystemDate = 127,         // integer variable,    range from 0 to 4000000000
        CN_ActiveAreaX = 128,        // float variable,      range from 0 to 1e+9f
        CN_ActiveAreaY = 129,       // float variable,      range from 0 to 1e+9f
        CN_ActiveOffsetX = 130,      // float variable,      range from -1e+9f to 1e+9f
        CN_ActiveOffsetY = 131,      // float variable,      range from -1e+9f to 1e+9f
        CN_DisplayResolutionX = 132,          // integer variable,    range from 0 to 4000000000
        CN_DisplayResolutionY = 133,         // integer variable,    range from 0 to 4000000000
        CN_RemoteWakeEnable = 134,   // integer variable,    range from 0 to 4000000000
        CN_RemoteWakeTime = 135,     // integer variable,    range from 0 to 4000000000
        CN_FeatureReportMode = 136,  // integer variable,    range from 0 to 4000000000
        CN_StreamingMode = 137,      // integer variable,    range from 0 to 4000000000
        CN_BlackSubtraction = 138,   // integer variable,    range from 0 to 4000000000
        CN_ThresholdTimeFast = 139,          // float variable,      range from 0 to 255
        CN_ThresholdTimeSlow = 140,          // float variable,      range from 0 to 255
        CN_ThresholdTouchSpeed = 141,     // float variable,      range from 0 to 10
        CN_SeqStep0 = 142,          // struct variable,     no range
        CN_SeqStep1 = 143,          // struct variable,     no range
        CN_SeqStep2 = 144,          // struct variable,     no range
        CN_SeqStep3 = 145,          // struct variable,     no range
        CN_SeqStep4 = 146,          // struct variable,     no range
        CN_SeqStep5 = 147,          // struct variable,     no range
        CN_SeqStep6 = 148,          // struct variable,     no range
        CN_SeqStep7 = 149,          // struct variable,     no range
        CN_SeqStep8 = 150,          // struct variable,     no range
        CN_SeqStep9 = 151,          // struct variable,     no range
        CN_SeqStep10 = 152,         // struct variable,     no range
        CN_SeqStep11 = 153,         // struct variable,     no range
        CN_SeqStep12 = 154,         // struct variable,     no range
        CN_SeqStep13 = 155,         // struct variable,     no range
        CN_SeqStep14 = 156,         // struct variable,     no range
        CN_SeqStep15 = 157,         // struct variable,     no range
        CN_NextSeq = 158,           // integer variable,    range from 0 to 3
        CN_SeqCountDown = 159,      // integer variable,    range from 0 to 16
        CN_NextSeqCountDown = 160,        // integer variable,    range from 0 to 16
        CN_DefaultSeq = 161,        // integer variable,    range from 0 to 3
        CN_PenSeq = 162,            // integer variable,    range from 0 to 3
        CN_SeqShutterOffset = 163,      // float variable,      range from 0 to 1e+6f
        CN_SVNRev = 164,            // integer variable,    range from 0 to 4000000000
        CN_FactoryTemp = 165,       // integer variable,    range from 0 to 40
        CN_FactoryTestDate = 166,   // integer variable,    range from 0 to 4000000000
        CN_FactoryTestStatus = 167,  // integer variable,    range from 0 to 3
        CN_SyncPeriod = 168,        // float variable,      range from 0 to 1e+9f
        CN_SendDriverEnable = 169,  // integer variable,    range from 0 to 2
        CN_ProcessWaveformEnable = 170,           // integer variable,    range from 0 to 2
        CN_ActiveSequence = 171,    // integer variable,    range from 0 to 3
        CN_DriverScopesMode = 172,  // integer variable,    range from 0 to 1
        CN_DriverSettingsMode = 173,         // integer variable,    range from 0 to 4
        CN_SeqStep16 = 174,        // struct variable,     no range
        CN_SeqStep17 = 175,        // struct variable,     no range
        CN_SeqStep18 = 176,        // struct variable,     no range
        CN_SeqStep19 = 177,        // struct variable,     no range
        CN_PenShutter = 178,       // float variable,      range from -1e+6f to 1e+6f
        CN_PenPixelMap = 179,      // integer variable,    range from 0 to 4000000000
        CN_PenGain = 180,          // float variable,      range from 0 to 1e+6f
        CN_USBMode = 181,            // integer variable,    range from 0 to 1
        CN_Timeout = 182,           // float variable,      range from 0 to 10
        CN_Threshold = 183,         // float variable,      range from 0 to 1
        CN_SettingsTime = 184,      // float variable,      range from 0 to 1e-3f
        CN_BufferLength = 185,      // float variable,      range from 0 to 1e-3f
        CN_Rate = 186,          // float variable,      range from 0 to 1e-3f
        CN_Correction = 187,        // float variable,      range from -1 to 1
        CN_CamSysTemperatureOffset = 188, // float variable,      range from -1e+9f to 1e+9f
        CN_DistancePower = 189,     // float variable,      range from -10 to 10
        CN_LuminanceScale = 190,    // float variable,      range from 0 to 2
        CN_ShutterUp = 191,         // float variable,      range from 0 to 255
        CN_ShutterDown = 192,       // float variable,      range from 0 to 255
        CN_ShutterMin = 193,        // integer variable,    range from 0 to 255
        CN_ShutterMax = 194,        // integer variable,    range from 0 to 255
        CN_ShutterRate = 195,       // integer variable,    range from 0 to 255
        CN_Type = 196,        // float variable,      range from 0 to 1
        CN_EdgeShift = 197,       // float variable,      range from -1 to 1
        CN_EdgeStretch = 198,     // float variable,      range from 0 to 2
        CN_Step = 199,       // float variable,      range from 0 to 1
        CN_USBPower = 200,          // float variable,      range from 0 to 500
        CN_TouchSeq = 201,          // integer variable,    range from 0 to 3
        CN_AutoCorrectSeq = 202,    // integer variable,    range from 0 to 0
        CN_LED0 = 203,           // integer variable,    range from 0 to 1
        CN_LED1 = 204,           // integer variable,    range from 0 to 1
        CN_LED2 = 205,           // integer variable,    range from 0 to 1
        CN_RefreshRate = 206,        // float variable,      range from 0 to 1e+9f
        CN_Width = 207,           // float variable,      range from 0 to 1e+9f
        CN_DeadZone0Start = 208,  // integer variable,    range from 0 to 2048
        CN_DeadZone0Stop = 209,        // integer variable,    range from 0 to 2048
        CN_DeadZone1Start = 210,          // integer variable,    range from 0 to 2048
        CN_DeadZone1Stop = 211,         // integer variable,    range from 0 to 2048
        CN_DeadZone2Start = 212,         // integer variable,    range from 0 to 2048
        CN_DeadZone2Stop = 213,        // integer variable,    range from 0 to 2048
        CN_MaxReportedTouches = 214,  // integer variable,    range from 1 to 10
        CN_NearFieldDistance = 215,  // float variable,      range from 0 to 2
        CN_TriggerMode = 216,          // integer variable,    range from 0 to 5
        CN_PSFCoeff0 = 217,         // float variable,     range from -1 to 1
        CN_PSFCoeff1 = 218,         // float variable,     range from -1 to 1
        CN_PSFCoeff2 = 219,         // float variable,     range from -1 to 1
        CN_BlackLevelCoeff0 = 220,       // float variable,      range from -255 to 255
        CN_BlackLevelCoeff1 = 221,       // float variable,      range from -255 to 255
        CN_BlackLevelCoeff2 = 222,       // float variable,      range from -255 to 255
        CN_BlackLevelCoeff3 = 223,       // float variable,      range from -255 to 255
        CN_MaxEnergyDelta = 224,   // float variable,      range from 0 to 255
        CN_MaxDelayFrames = 225,   // integer variable,    range from 0 to 100
        CN_NoiseSize = 226,   // integer variable,    range from 0 to 3
        CN_TouchMargin = 227,   // float variable,      range from -1e+9f to 1e+9f
    };

    //DO NOT REORDER THIS LIST!
    public enum ParentNode
    {
        PN_UNKNOWN = 0,                 //static values
        PN_My = 1,                      //CamMeasure,CamSysMeasure,registerslist
        PN_Panel = 2,                   //WidthInMeters,HeightInMeters,Orientation,FocalLength
        PN_CAM0 = 3,                    //AngleSlope,AngleYaxis
        PN_CAM1 = 4,
        PN_CAM2 = 5,
        PN_CAM3 = 6,
        PN_Calibration = 7,             //Coefficients,RMS/Max Error?
        PN_NearField = 8,               //NearFieldDistance,
        PN_Border = 9,                  //Edges,
        PN_Filters = 10,                 //TouchDelay,MovementFilter,
        PN_BackPropagation = 11,        //Smoothing,DAFreq,Step,Threshold,Sensitivity,Acceleration,MaxIterations,MaxPixErr,DirectionPersistence,DirectionImportance,ForceRegularization
        PN_Diameter_Threshold = 12,       //MinimumWidth,
        PN_Drag_Threshold = 13,                  //IsometricProjection,
        PN_Mouse = 14,                  //CursorEventThreshold,CursorJumpThreshold,CursorWakeUpTime,
        PN_ID = 15,                      //Calibrated,Manufacturer,Product,Description,SerialNumber
        PN_Production = 16,             //FactoryTimestamp,ReworkCount,Reworker,ReworkTimestamp
        PN_Protocol = 17,                //FirmwareVersion,MinDrvVersion,MaxDrvVersion,Checksum,Hardware
        PN_Sensor = 18,                  //Threshold Settings(set threshold percent, threshold rate,up, down??)
        PN_Buzzer = 19,
        PN_CSF = 20,
        PN_Seq0 = 21,                  //Sequence Sequence parameters and Step Settings
        PN_Seq1 = 22,
        PN_Seq2 = 23,
        PN_Seq3 = 24,
        PN_Seq4 = 25,
        PN_Seq5 = 26,
        PN_Seq6 = 27,
        PN_Seq7 = 28,
        PN_Seq8 = 29,
        PN_Seq9 = 30,
        PN_SysTemperature = 31,
        PN_Pen = 32,
        PN_CamCtrl = 33,
        PN_Bulk = 34,
        PN_Podium = 35,
        PN_CAM4 = 36,
        PN_CAM5 = 37,
        PN_CAM6 = 38,
        PN_CAM7 = 39,
        PN_AutoCorrect = 40,
        /// <summary>
        /// The per-camera sequence groups run in blocks of three consecutive numbers for CAM0 to
        /// CAM3 (41 to 52). The blocks for CAM4 to CAM7 resume at 54, after PN_SparkleFilter, so
        /// the values cannot be computed as one continuous run across all cameras.
        /// </summary>
        PN_CAM0Seq0 = 41,
        PN_CAM0Seq1 = 42,
        PN_CAM0Seq2 = 43,
        PN_CAM1Seq0 = 44,
        PN_CAM1Seq1 = 45,
        PN_CAM1Seq2 = 46,
        PN_CAM2Seq0 = 47,
        PN_CAM2Seq1 = 48,
        PN_CAM2Seq2 = 49,
        PN_CAM3Seq0 = 50,
        PN_CAM3Seq1 = 51,
        PN_CAM3Seq2 = 52,
        PN_SparkleFilter = 53,
        PN_CAM4Seq0 = 54,
        PN_CAM4Seq1 = 55,
        PN_CAM4Seq2 = 56,
        PN_CAM5Seq0 = 57,
        PN_CAM5Seq1 = 58,
        PN_CAM5Seq2 = 59,
        PN_CAM6Seq0 = 60,
        PN_CAM6Seq1 = 61,
        PN_CAM6Seq2 = 62,
        PN_CAM7Seq0 = 63,
        PN_CAM7Seq1 = 64,
        PN_CAM7Seq2 = 65,
        PN_Nitro = 66,
        PN_StickyFilter = 67,
        PN_Piezo = 68,
        PN_Developer = 69,
        PN_PenTray = 70,
        PN_Pretouch = 71,
        PN_LowPower = 72,
    };

    /// <summary>
    /// The values are sent as report mode numbers and match the 0 to 12 range stated for
    /// CN_ReportMode.
    /// </summary>
    public enum ReportMode
    {
        RM_None = 0,   // don't send report through any channel
        RM_Mouse = 1,  // send report through mouse HID channel (only z has valid report)
        RM_X_Multitouch = 2,  // send report through X side of multitouch HID channel (can have multiple fingers)
        RM_Digitizer = 3,     // send report through digitizer HID channel (only x and y has valid report)
        RM_Angles = 4,        // send report as S|cam|#1|angle1|...|#14|angle14|E
        RM_Win7_Multitouch = 5,  // send report through Win7 multitouch channel (can have multiple fingers)
        RM_Use_Feature_Report = 6, // use HID feature report (3 steps for host to get report, in stead of interrupt report)
        RM_Y_Multitouch = 7,  // send report through Y side of multitouch HID channel (can have multiple fingers)
        RM_Puck = 8,          // send report through puck HID channel (only i have valid report)
        RM_RPacket = 9,       // send R-Packet report
        RM_Offscreen_Touch = 10,  // send report through offscreen channel (can have multiple fingers)
        RM_Timestampled_Angles = 11, //send timestamped angle report
        RM_Z_Multitouch = 12,  // send report through Z side of multitouch HID channel (can have multiple fingers)
        /// <summary>
        /// Not a real mode. Taking the next implicit value (13), it counts the modes and marks the
        /// upper bound for validity checks, so new modes belong before it.
        /// </summary>
        RM_MaxReportMode
    }

    // Lists the available touch parameters.
    public enum Parameter
    {
        P_None,
        P_ReportMode, P_ExtendedReportMode, P_Mouse, P_OffscreenMode,
        P_USBMode, P_BulkEnable, P_PenPressure, P_I2CRead, P_ProcessWaveform,
        P_RightClickDelay, P_DoubleClickTime, P_DragThreshold,
        P_DriverVersionMajor, P_DriverVersionMinor, P_DriverVersionRelease, P_DriverVersionBuild,
        P_UseEdgesBetween, P_CamMask, P_Model, P_SerialNumber, P_FirmwareVersionMajor,
        P_FirmwareVersionMinor, P_FWChecksum, P_SettingsChecksumRAM, P_SettingsChecksumROM, P_TouchPositionFilters,
        P_I2CWrite, P_FlashRead, P_FlashWrite, P_FlashErase, P_GpioTest,
        /// <summary>
        /// A count sentinel, not a parameter. Keep it last.
        /// </summary>
        P_MaxParameter
    };

    /// <summary>
    /// Chooses which settings store an operation touches.
    /// </summary>
    public enum MemLocation
    {
        Both = 0,
        Rom = 1,
        Ram = 2,
        Invalid = 3
    }

    // Lists the error codes. They convey information about whether the returned result is good,
    // and also info about errors that may occur accross multiple edges (such as an error
    // in the panel level arc tracking or super-resolution).

    public enum DurianError
    {
        E_NONE = 0,   // perfect scenario
        E_ERROR,      // unknown error
        E_ABORTED,   // the operation was aborted
        E_COMMIT_FAILED,   // the commit (to ROM) has failed
        E_COULDNT_FIND_SETTING,  // settings in RAM are corrupted
        E_NO_MORE_REWRITES,
        E_SETTING_DOESNT_EXIST_AT_LOCATION,  // setting needs to be changed, but doesn't exist in RAM or ROM
        E_FAILED_SANITY_CHECK,   // a setting was attempted to save to flash, but failed sanity check
        E_SAME_AS_OLD_VALUE,
        E_SETTING_VALUE_NOT_EXPECTED_VALUE,
        E_TIMEOUT, // the call to a namedpipe function took longer than expected
        E_NOT_ALL_WAVEFORM_MAXIMA_FOUND, //waveform checker if all maxima is found
        E_TOO_MANY_MAXIMA_FOUND, //waveform checker if everything is in the correct time interval
        E_MAXIMA_PIXEL_RANGE_TOO_SMALL, //waveform checker if maxima pixels are too close together
        E_MAXLEVEL_IS_TOO_SMALL, //waveform checker if level of the maximum is too small
        E_RETICULEID_DOES_NOT_MATCH, //Case compare Sensor settings between hex files and camsys, to detect version mismatch
        E_MIN_PEAK_IS_BELOW_LIMIT, // measured min peak was below limit
        E_MAX_PEAK_IS_ABOVE_LIMIT, // measured max peak was above limit
        E_CAMERA_OFFSET_IS_ABOVE_LIMIT, //camera offset was above limit
        E_OUTER_ARC_RESIDUAL_IS_ABOVE_LIMIT,//outer arc residual was above limit
        E_INNER_ARC_RESIDUAL_IS_ABOVE_LIMIT,//inner arc residual was above limit
        E_LINEARISE_COEFF_IS_OUTSIDE_LIMIT,//coefficient for linearise was outside limit
        E_PIXMAP_DATA_NOT_AVAILABLE,//Pixel-map was not set or crossed-checking with camsys fails
        E_PIXMAP_STILL_SET_TO_DEFAULT,//Pixelmap settings were not updated!
        E_PIXMAP_HAS_GAP,//Pixelmap is not continuous, containing a gap
        E_PIXMAP_BIT_COUNT_WRONG,//Bit count for Pixelmap is defined wrong
        E_PIXMAP_BIT_COUNT_TOO_LOW,//Bit counkt is smaller than default
        E_PIXMAP_GRADIENT_TOO_STEEP,//Gradient of pixlemap is too steep
        E_PIXMAP_BOUNDARY_SET,
        E_HEDGEHOG_NOT_ENOUGH_CAMERAS,//Not enough cameras to check hedgehog
        E_HEDGEHOG_NO_TOUCHES_FOUND,//no touches found with hedgehog
        E_HEDGEHOG_NOT_ALL_TOUCHES_FOUND,//missing touches with hedgehog
        E_HEDGEHOG_POOR_JIG_TRIANGULATION,//residual is too big,no focal length given
        E_HEDGEHOG_POOR_JIG_FOCUS,//focus deviation is too big,no marker distance given
        E_HEDGEHOG_POOR_FOCUS,//no marker distance given
        E_HEDGEHOG_BIG_ROTATION,//camera tilting (panel rotated) too big
        E_AUTOCAM_LOW_SIGNAL, // finished autocam with signal lower than smallSignal
        E_AUTOCAM_LOW_SATURATION, // finished autocam with signal lower than smallSaturation
        E_AUTOCAM_SIGNAL_OUT_OF_RANGE, // finished autocam with signal between smallSignal and smallSaturation
        E_AUTOCAM_MAX_SHUTTER_EXCEEDED, // camera shutter value exceeded the max value, could mean the camera
        // is broken or is set to view too much ambient
        E_AUTOCAM_SIGNAL_TOO_HIGH, // finished autocam with signal higher than bigSignal
        E_DOUBLEARCLINEARISE_UNKNOWN_ERROR, // got an unknown error code back from _DoubleArcLinearise
        E_AUTOCAM_MAX_LOOPS, // autocam loop exceeded max loops.
        E_LINEARISE_PEAK_OUTSIDE_LIMIT, // finished linearise loop with error in peak outside the limit
        E_LINEARISE_BAD_RESIDUAL, // finished linearise with residual greater than limit
        E_AUTOCAM_SHUTTER_IS_SAME, //new shutter was the same as the previous., couldnt improve anymore
        E_RESPONSE_TOO_SHORT, // response received from the network was shorter than the expected length
        E_APERTURE_UNABLE_TO_FIND_4CAM_APERTURE,
        E_CHECKSCOPES_NO_SIGNAL, // signal was detected as flat on camera scopes checker
        E_DRAWTEST_SCREEN_PITCH_IS_ZERO,
        E_TASK_TIMEOUT, // the task for one step or more took longer than expected
        E_LEDAPERTURE_UNABLE_TO_FIND_LED,
        E_LEDAPERTURE_OUT_OF_BOUNDS,
        E_LEDAPERTURE_RANGE_TOO_SMALL,
        E_LINEARISE_TROUGH_TOO_HIGH, //bottom of the trough was too high
        E_LINEARISE_PEAK_GAP_TOO_SMALL,
        E_LINEARISE_PEAK_GAP_TOO_LARGE,
        E_LINEARISE_SLICE_TOO_SHORT,
        E_LINEARISE_SLICE_TOO_LONG,
        E_EXTRA_SECONDARY_SPECULAR_DETECTED,
        E_AUTOCAM_EXCEED_SATURATION_LIMIT,
        E_LEDDEADZONE_UNABLE_TO_FIND_LED,
        E_LEDDEADZONE_UNABLE_TO_FIND_DIP,
        E_LEDDEADZONE_DEADZONE_BEYOND_LIMIT,
        E_PIXMAP_MARGIN_SET, // Pixmap Percentage Margin is being considered in looking for overlaps between pixmap diaramholes
        E_CHECKSCOPES_FAULTY_SIGNAL,
        E_PUCKSETUP_SETTINGS_NOT_TRUE,
        E_PUCKSETUP_PSF_NOT_FOUND, 
        E_PIXMAP_SPAN_TOO_BIG,
        E_PIXMAP_LIGHT_LEAKAGE,
        E_CHECKSCOPES_FAULTY_SENSOR, // signal was detected as out of the normal range on camera scopes checker
        E_AUTOGAIN_LOW_SATURATION, // finished autogain with signal lower than smallSaturation
        E_LINEARISE_COEFF_IS_NOT_A_NUMBER, // result of PowerCurveFit returned a non number value (like Infinity)
        /// <summary>
        /// An end marker that equals the number of real codes. New codes go above it.
        /// </summary>
        E_ERROR_MAX // last in list
    };

    /// <summary>
    /// Carries one parameter value as four raw bytes whose meaning depends on eType. Every
    /// DurianParamType up to INT32 and FLOAT fits in four bytes, so a FLOAT or UINT32 fills the
    /// whole array and a UINT8 or INT8 uses only part of it.
    /// </summary>
    public struct DurianParam
    {
        public DurianParamType eType;

        /// <summary>
        /// ByValArray with SizeConst 4 makes this an inline four-byte field in the native struct.
        /// The managed array should hold exactly four bytes so the layout matches on both sides.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] aParam;
    }

    /// <summary>
    /// Values are implicit from 0 upward and travel with DurianParam across the native boundary.
    /// Appending is the only change that keeps existing numbers.
    /// </summary>
    public enum DurianParamType
    {
        Unknown = 0,
        BOOL,
        UINT8,
        UINT16,
        UINT32,
        INT8,
        INT16,
        INT32,
        FLOAT
    };

    /// <summary>
    /// The numeric values are passed to and from native code in the scope callbacks.
    /// </summary>
    public enum ScopeType
    {
        Normal = 0,
        Trigger = 1,
        NoAmbientSubtraction = 2,
        Ambient = 3,
        Led = 4, // NOT VALID FOR RECEIVING SCOPES
        /// <summary>
        /// Marks the number of scope types, not a type that can be requested.
        /// </summary>
        Max_ScopeType = 5,
    };

    /// <summary>
    /// Starts at 0 for Bin and 1 for Xml.
    /// </summary>
    public enum SettingFileFormat
    {
        Bin,
        Xml
    };

    // contain the device diagnostics information
    // diagnostics features are generally of UINT32.
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 16)]
    public struct DeviceInfo
    {
        public UInt32 nFirmwareChecksum;
        public UInt32 nSettingsRAMChecksum;
        public UInt32 nSettingsFlashChecksum;
        public UInt32 nTemperature;
    };

    /// <summary>
    /// Pack 1 removes padding, so the layout is a 4-byte count followed by nine 4-byte floats, 40
    /// bytes in total.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RawTouch
    {
        public uint nTouchCount;
        public float fLeading;
        public float fLeading1;
        public float fFLeading;
        public float fTrailing;
        public float fTrailing1;
        public float fFTrailing;
        public float fCenter;
        public float fCenter1;
        public float fFCenter;
    };

    /// <summary>
    /// With Pack 1 the bytes are 1 + 4 + 1 + 7 × 4 + 7 × 4 = 62. The timestamp therefore starts at
    /// offset 1, unaligned, exactly as the native packet is laid out.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RPacket
    {
        public byte nCamera;
        public uint nTimeStamp;
        public byte nTouchCount;
        /// <summary>
        /// Both arrays are fixed at seven entries inline. nTouchCount says how many of them are
        /// meaningful.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public float[] afTouchLeadingEdge;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public float[] afTouchTrailingEdge;
    };

    // This is a packet that depends off screen touch mode.
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct OffscreenTouch
    {
        /// the status of the touch
        public byte nStatus;

        /// the id for the position of the touch
        public byte nContactId;

        ///x-coordinate of the touch
        public float fX;
        public float fY;

        ///width and height of the touch as a pixel count along its two major axes
        public ushort nWidth;
        public ushort nHeight;

    };

    /// <summary>
    /// Pack 1 gives 1 + 1 + 4 × 2 = 10 bytes. The coordinates are integers here, unlike the float
    /// coordinates in OffscreenTouch.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct YPacket
    {
        public byte nStatus;

        /// the id for the position of the touch
        public byte nContactId;

        ///x-coordinate of the touch
        public ushort nX;
        public ushort nY;

        ///width and height of the touch as a pixel count along its two major axes
        public ushort nWidth;
        public ushort nHeight;
    };

    // Z is just an extension of Y. It's never really used, but it must exist for the
    // toggle feature
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ZPacket
    {
        public byte nStatus;

        /// the id for the position of the touch
        public byte nContactId;

        ///x-coordinate of the touch
        public ushort nX;
        public ushort nY;

        ///width and height of the touch as a pixel count along its two major axes
        public ushort nWidth;
        public ushort nHeight;

        /// <summary>
        /// This trailing byte makes the packet 11 bytes, one more than YPacket. The fields before
        /// it must stay identical to YPacket.
        /// </summary>
        public byte nReserved; // extends identically to Y
    };

    /// <summary>
    /// The 6-byte header (4 + 1 + 1) is followed by ten inline AnglesPacketTouch entries.
    /// nTouchCount tells how many of those entries are used.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TimestampedAnglesPacket
    {
        public UInt32 nTimestamp;
        public Byte nCamera;
        public Byte nTouchCount;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public AnglesPacketTouch[] aTouch;
    };

    /// <summary>
    /// Pack 1 gives 1 + 4 + 4 + 4 + 4 = 17 bytes per touch.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TouchPacket
    {
        public byte nStatus;
        public Single fX;
        public Single fY;
        public UInt32 nWidth;
        public UInt32 nHeight;
    };

    // a structure packaging each triangulation error.
    // error reporting at panel level.

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TriangulationError
    {
        public UInt16 nUsedCameras;//used cameras for panel triangulation
        public float fErrorAvg;
        public float fErrorMax;

        public byte nErrorMaxCamera;
        public float fErrorTopCams;
        public float fErrorRightCams;
        public float fErrorBottomCams;
        public float fErrorLeftCams;
    };

    /// <summary>
    /// The explicit Size fixes the native footprint at 5302 bytes. UsbDevice embeds five of these,
    /// so changing this size or the field list moves every field after it in UsbDevice.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 5302, CharSet = CharSet.Unicode)]
    public struct UsbCollection
    {
        /// <summary>
        /// Tells how many of the ten iface slots hold real data. The marshaller still copies all
        /// ten.
        /// </summary>
        public byte nNumIfaces;
        //non-fixed size arrays are not supported. Specify a maximum array size and shrink the actual size in the resulting C++ struct accordingly.
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.Struct, SizeConst = 10)]
        public UsbInterface[] iface;
    }

    /// <summary>
    /// With CharSet.Unicode the layout is 4 × UInt16 (8 bytes), then 2 bytes, then 260 UTF-16
    /// characters (520 bytes), which totals 8 + 2 + 520 = 530. That matches the explicit Size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 530, CharSet = CharSet.Unicode)]
    public struct UsbInterface
    {
        public UInt16 nUsage;
        public UInt16 nUsagePage;
        public UInt16 nInputReportByteLength;
        public UInt16 nOutputReportByteLength;
        public byte nNWReadHeader;
        public byte nNWWriteHeader;
        /// <summary>
        /// ByValTStr with Unicode reserves 260 two-byte characters inline. A longer path is
        /// truncated to fit the fixed buffer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string wstrPath;
    }

    /// <summary>
    /// The explicit Size pins the whole descriptor at 28060 bytes. The fields cover 3 × 4 + 3 × 512
    /// + 1 + 5 × 5302 = 28059 bytes, so the native side's struct must agree with this total.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 28060, CharSet = CharSet.Unicode)]
    public struct UsbDevice
    {
        public UInt32 nVendorID;
        public UInt32 nProductID;
        public UInt32 nVersionNumber;

        /// <summary>
        /// Each string is 256 UTF-16 characters, or 512 bytes, stored inline, and the three strings
        /// together take 1536 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string wstrManufacturer;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string wstrProduct;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string wstrSerialNo;
        //fixed number of collections - have to fill the rest with dummy values as with 'settings'
        public byte nNumCollections;

        //non-fixed size arrays are not supported. Specify a maximum array size and shrink the actual size in the resulting C++ struct accordingly.
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.Struct, SizeConst = 5)]
        public UsbCollection[] collection;
    }

    #endregion

    #region Touchscreen Callbacks
    //called when the device is disconnected
    public delegate void DeviceDisconnectedCallback(uint deviceId);

    //called when the device is connected
    public delegate void DeviceConnectedCallback(uint deviceId);

    //called when the device is added
    public delegate void DeviceAddedCallback(uint deviceId);

    //called when the device removed
    public delegate void DeviceRemovedCallback(uint deviceId);

    /// <summary>
    /// The text arrives as a raw pointer plus a length, so its bytes must be read out explicitly,
    /// for example with Marshal.Copy.
    /// </summary>
    public delegate void MessageCallback(IntPtr s, int size);

    /// <summary>
    /// SizeParamIndex is zero-based, so 3 points at p_nSize, which sets how many bytes are
    /// marshalled into p_pData.
    /// </summary>
    public delegate void ParameterDataCallback(uint deviceId, Durian.Interop.TouchScreen.Parameter p_eParameter, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] byte[] p_pData, UInt32 p_nSize, UInt32 p_eError);

    /// <summary>
    /// I1 marshals the flag as a single byte. The default for Boolean is a four-byte value, which
    /// would misread the native argument.
    /// </summary>
    public delegate void SettingsDataCallback(uint deviceId, [MarshalAs(UnmanagedType.I1)] System.Boolean driver, System.UInt32 parentNode, System.UInt32 childNode, System.UInt32 p_eError);
    public delegate void CommitCallback(uint deviceId, [MarshalAs(UnmanagedType.I1)] System.Boolean driver, System.UInt32 p_eError);
    public delegate void ForceAllSettingsCallback(uint deviceId, [MarshalAs(UnmanagedType.I1)] System.Boolean driver, System.UInt32 p_eError);
    public delegate void LoadFactoryDefaultsCallback(uint deviceId, [MarshalAs(UnmanagedType.I1)] System.Boolean driver, System.UInt32 p_eError);
    /// <summary>
    /// The packet is passed by reference, so it is read in place with the TimestampedAnglesPacket
    /// layout and its Pack 1 offsets.
    /// </summary>
    public delegate void TimestampedAnglesDataCallback(uint deviceId, ref TimestampedAnglesPacket anglesPacket);
    public delegate void OffscreenTouchCallback(uint deviceId, ref OffscreenTouch offscreenTouch);
    public delegate void DeviceInfoCallback(uint deviceId, ref Durian.Interop.TouchScreen.DeviceInfo diagnostics, uint size, uint p_eError);

    public delegate void MultitouchDataCallback(uint deviceId, ref TouchPacket touchPacket, uint p_nNumTouches);

    public delegate void TriggerUpdateCallback(uint deviceId);

    public delegate void PenShutterCallback(uint deviceId, uint nCamera, uint nPenShutter, uint p_eError);
    public delegate void ScopeChangeCallback(uint deviceId, uint camera, uint led, ScopeType scopeType, [MarshalAs(UnmanagedType.I1)] bool on);
    /// <summary>
    /// SizeParamIndex 4 refers to length, the fifth parameter, so length counts UInt32 elements,
    /// not bytes.
    /// </summary>
    public delegate void ScopeDataCallback(uint deviceId, byte camera, byte led, ScopeType scopeType, uint length, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] UInt32[] data);
    /// <summary>
    /// All three values arrive as pointer-and-size pairs and must be copied out explicitly. Each
    /// size belongs to the pointer just before it.
    /// </summary>
    public delegate void FileCallback(IntPtr filename, int fileNameSize, IntPtr extension, int extensionSize, IntPtr buffer, int bufferSize);


    /// <summary>
    /// Exactly three LED positions are passed as separate floats. numOfLedPos tells how many of
    /// them carry data.
    /// </summary>
    public delegate void LedPositionsCallback(uint deviceId, byte camera, byte numOfLedPos, float ledPos0, float ledPos1, float ledPos2, UInt32 error);

    #endregion
}
