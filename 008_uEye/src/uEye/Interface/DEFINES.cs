using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security;


namespace uEye.Interface
{
    /// <summary>
    /// Flat holder for the native camera API's command codes, return codes, sensor IDs and interop
    /// layouts. Nested structs act only as namespaces for constants unless they declare instance
    /// fields, and those field layouts must match the native side byte for byte.
    /// </summary>
    public class DEFINES
    {
        /// <summary>
        /// Additional Parameter for extended functions 
        /// </summary>
        public const int GET_CAMERA_ID = 0x8000;
 
        /// <summary>
        /// Reset Status
        /// </summary>
        public const int CAPTURE_STATUS_INFO_CMD_RESET = 1;
 
        /// <summary>
        /// Get Status
        /// </summary>
        public const int CAPTURE_STATUS_INFO_CMD_GET = 2;

        /// <summary>
        /// General query argument of the older set/get calls: passed instead of a value, it makes
        /// the call return the current setting (the GET_* codes of 0x8000 below use the same number).
        /// </summary>
        public const int Get = 0x8000;

        /// <summary>
        /// Commands of is_ImageFile() and is_ParameterSet(). The folder holds no numbers for them,
        /// so they are numbered here from 1.
        /// </summary>
        public const uint IS_IMAGE_FILE_CMD_LOAD = 1;
        public const uint IS_IMAGE_FILE_CMD_SAVE = 2;
        public const uint IS_PARAMETERSET_CMD_LOAD_EEPROM = 1;
        public const uint IS_PARAMETERSET_CMD_LOAD_FILE = 2;
        public const uint IS_PARAMETERSET_CMD_SAVE_EEPROM = 3;
        public const uint IS_PARAMETERSET_CMD_SAVE_FILE = 4;

        /// <summary>
        /// Flat names for commands held under nested names below.
        /// </summary>
        public const uint IS_CONVERT_CMD_APPLY_PARAMS_AND_CONVERT_BUFFER = CONVERT_COMMANDS.APPLY_PARAMS_AND_CONVERT_BUFFER;
        public const uint IS_AOI_MULTI_GET_SUPPORTED_MODES = AOI.MULTI_GET_SUPPORTED_MODES;
        public const uint IS_AOI_SEQUENCE_GET_SUPPORTED = AOI.SEQUENCE_GET_SUPPORTED;
        public const uint IS_AOI_SEQUENCE_SET_PARAMS = AOI.SEQUENCE_SET_PARAMS;
        public const uint IS_AOI_SEQUENCE_GET_PARAMS = AOI.SEQUENCE_GET_PARAMS;
        public const uint IS_AOI_SEQUENCE_SET_ENABLE = AOI.SEQUENCE_SET_ENABLE;
        public const uint IS_AOI_SEQUENCE_GET_ENABLE = AOI.SEQUENCE_GET_ENABLE;

        #region Return values

        /// <summary>
        /// This function has no success. This status code has no equivalent in uc480. 
        /// </summary>
        public const int NO_SUCCESS = -1;

        /// <summary>
        /// Function executed successfully.
        /// </summary>
        public const int SUCCESS = 0;

		/// <summary>
		/// The camera handle is not valid or not open any more.
		/// </summary>
		public const int INVALID_CAMERA_HANDLE = 1;

        /// <summary>
        /// The camera handle is not valid or not open any more.
        /// </summary>
        public const int INVALID_HANDLE = 1;
		
		/// <summary>
		/// The exposure timeout has expired without any captured image
		/// </summary>
		public const int TRIGGER_TIMEOUT = (0);
		#endregion

        #region Functional definitions
		/// <summary>
		/// Constants used for ueye_man_aoi().
		/// </summary>
		public struct AOI
		{
			public const int IMAGE_SET_AOI					= 0x0001;
			public const int IMAGE_GET_AOI					= 0x0002;
			public const int IMAGE_SET_POS					= 0x0003;
			public const int IMAGE_GET_POS					= 0x0004;
			public const int IMAGE_SET_SIZE					= 0x0005;
			public const int IMAGE_GET_SIZE					= 0x0006;
			public const int IMAGE_GET_POS_MIN				= 0x0007;
			public const int IMAGE_GET_SIZE_MIN				= 0x0008;
			public const int IMAGE_GET_POS_MAX				= 0x0009;
			public const int IMAGE_GET_SIZE_MAX				= 0x0010;
			public const int IMAGE_GET_POS_INC				= 0x0011;
			public const int IMAGE_GET_SIZE_INC				= 0x0012;
			public const int IMAGE_GET_POS_X_ABS			= 0x0013;
			public const int IMAGE_GET_POS_Y_ABS			= 0x0014;
			public const int IMAGE_GET_ORIGINAL_AOI			= 0x0015;

			/// <summary>
			/// Bit 28 sits far above every position range the other AOI commands use. It is ORed
			/// into an X or Y position value to mark that position as absolute, and masked off
			/// again when reading, e.g. 0x10000000 | 16 = 0x10000010.
			/// </summary>
			public const int IMAGE_POS_ABSOLUTE				= (0x10000000);

			public const int IMAGE_SET_POS_FAST				= 0x0020;
			public const int IMAGE_SET_POS_FAST_SUPPORTED	= 0x0021; 			

			public const int AUTO_BRIGHTNESS_SET_AOI		= 0x0030; 	
			public const int AUTO_BRIGHTNESS_GET_AOI		= 0x0031; 
			public const int AUTO_WHITEBALANCE_SET_AOI		= 0x0032;  
			public const int AUTO_WHITEBALANCE_GET_AOI		= 0x0033;

			/// <summary>
			/// The MULTI_* commands are single bits (0x100, 0x200, 0x400, 0x800), so they stay
			/// distinct from the plain AOI command numbers below 0x100.
			/// </summary>
			public const int MULTI_GET_SUPPORTED_MODES		= 0x0100; 
			public const int MULTI_SET_AOI					= 0x0200;
			public const int MULTI_GET_AOI					= 0x0400;
			public const int MULTI_DISABLE_AOI				= 0x0800;
			public const int MULTI_MODE_AXES				= 0x0001;

			public const int SEQUENCE_GET_SUPPORTED			= 0x0050;
			public const int SEQUENCE_SET_PARAMS			= 0x0051;
			public const int SEQUENCE_GET_PARAMS			= 0x0052;
			public const int SEQUENCE_SET_ENABLE			= 0x0053;
			public const int SEQUENCE_GET_ENABLE			= 0x0054;

			public const int SEQUENCE_INDEX_AOI_1			= 0x0000; 
			public const int SEQUENCE_INDEX_AOI_2			= 0x0001; 
			public const int SEQUENCE_INDEX_AOI_3			= 0x0002; 
			public const int SEQUENCE_INDEX_AOI_4			= 0x0004; 
		}


		/// <summary>
		/// Defines the structure containing AOI sequence parameters used by uc480_aoi_sequence().
		/// </summary>
		public struct AOI_SEQUENCE_PARAMS
		{
            /// <summary>
            /// Field order and types must match the native structure exactly. A reorder or type
            /// change shifts every later field, and the native side then reads the wrong bytes.
            /// </summary>
            public int s32AOIIndex;						// index: range 0 .. 3
            public int s32NumberOfCycleRepetitions;		// n cycles of this AOI; range 0 .. 15
            public int s32X;
            public int s32Y;
            public double f64Exposure;
            public int s32Gain;
            public int s32BinningMode;					// binning
            public int s32SubsamplingMode;				// sub sampling
            public int s32DetachImageParameters;		// 0 = image params transferred, 1 = detached: default when setting these new parameters
            public double f64ScalerFactor;				// for IPE
            /// <summary>
            /// Fixed buffer, so the struct has to be compiled with unsafe code enabled. The 64
            /// bytes keep the total size equal to what the native side expects, so they must not be
            /// shortened.
            /// </summary>
            public unsafe fixed byte byReserved[64];
		}

		/// <summary>
		/// Constants used for uc480_auto_antiflicker().
		/// </summary>
		public struct AUTO_ANTIFLICK
		{
			public const int	OFF				= 0x00;
			public const int	SENSOR_AUTO		= 0x01;
			public const int	SENSOR_50_FIXED	= 0x02;
			public const int	SENSOR_60_FIXED	= 0x04;
		}

		/// <summary>
		/// Defines the structure containing AUTO_BRIGHTNESS structures
		/// </summary>
		public struct AUTO_BRIGHT_STATUS
		{
			/// <summary>
			/// Four 64-bit values with no padding between them. This struct is embedded inside
			/// UEYE_AUTO_INFO, so its size also fixes the offsets of that struct's later fields.
			/// </summary>
			public Int64	s64CurValue;			
			public Int64	s64CurError;			
			public Int64	s64CurController;		
			public Int64	s64CurCtrlStatus;		
		}

		/// <summary>
		/// Constants used for uc480_auto_control().
		/// </summary>
		public struct AUTO_CONTROL
		{
            public const int SET_ENABLE_AUTO_GAIN					= 0x00008800;
            public const int GET_ENABLE_AUTO_GAIN					= 0x00008801;
            public const int SET_ENABLE_AUTO_SHUTTER				= 0x00008802;
            public const int GET_ENABLE_AUTO_SHUTTER				= 0x00008803;
            public const int SET_ENABLE_AUTO_WHITEBALANCE			= 0x00008804;
            public const int GET_ENABLE_AUTO_WHITEBALANCE			= 0x00008805;
            public const int SET_ENABLE_AUTO_FRAMERATE				= 0x00008806;
            public const int GET_ENABLE_AUTO_FRAMERATE				= 0x00008807;	

            public const int SET_ENABLE_AUTO_SENSOR_GAIN			= 0x00008808;
            public const int GET_ENABLE_AUTO_SENSOR_GAIN			= 0x00008809;
            public const int SET_ENABLE_AUTO_SENSOR_SHUTTER			= 0x00008810;
            public const int GET_ENABLE_AUTO_SENSOR_SHUTTER			= 0x00008811;
            public const int SET_ENABLE_AUTO_SENSOR_GAIN_SHUTTER	= 0x00008812;
            public const int GET_ENABLE_AUTO_SENSOR_GAIN_SHUTTER	= 0x00008813;
            public const int SET_ENABLE_AUTO_SENSOR_FRAMERATE		= 0x00008814;
            public const int GET_ENABLE_AUTO_SENSOR_FRAMERATE		= 0x00008815;
            public const int SET_ENABLE_AUTO_SENSOR_WHITEBALANCE	= 0x00008816;
            public const int GET_ENABLE_AUTO_SENSOR_WHITEBALANCE	= 0x00008817;  	

            public const int SET_AUTO_REFERENCE						= 0x00008000;
            public const int GET_AUTO_REFERENCE						= 0x00008001;
            public const int SET_AUTO_GAIN_MAX						= 0x00008002;
            public const int GET_AUTO_GAIN_MAX						= 0x00008003;
            public const int SET_AUTO_SHUTTER_MAX					= 0x00008004;
            public const int GET_AUTO_SHUTTER_MAX					= 0x00008005;
            public const int SET_AUTO_SPEED							= 0x00008006;
            public const int GET_AUTO_SPEED							= 0x00008007;
            public const int SET_AUTO_WB_OFFSET						= 0x00008008;
            public const int GET_AUTO_WB_OFFSET						= 0x00008009;
            public const int SET_AUTO_WB_GAIN_RANGE					= 0x0000800A;
            public const int GET_AUTO_WB_GAIN_RANGE					= 0x0000800B;
            public const int SET_AUTO_WB_SPEED						= 0x0000800C;
            public const int GET_AUTO_WB_SPEED						= 0x0000800D;
            public const int SET_AUTO_WB_ONCE						= 0x0000800E;
            public const int GET_AUTO_WB_ONCE						= 0x0000800F;
            public const int SET_AUTO_BRIGHTNESS_ONCE				= 0x00008010;
            public const int GET_AUTO_BRIGHTNESS_ONCE				= 0x00008011;
            public const int SET_AUTO_HYSTERESIS					= 0x00008012;
            public const int GET_AUTO_HYSTERESIS					= 0x00008013;
            public const int GET_AUTO_HYSTERESIS_RANGE				= 0x00008014;
            public const int SET_AUTO_WB_HYSTERESIS					= 0x00008015;
            public const int GET_AUTO_WB_HYSTERESIS					= 0x00008016;
            public const int GET_AUTO_WB_HYSTERESIS_RANGE			= 0x00008017;
            public const int SET_AUTO_SKIPFRAMES					= 0x00008018;
            public const int GET_AUTO_SKIPFRAMES					= 0x00008019;
            public const int GET_AUTO_SKIPFRAMES_RANGE				= 0x0000801A;
            public const int SET_AUTO_WB_SKIPFRAMES					= 0x0000801B;
            public const int GET_AUTO_WB_SKIPFRAMES					= 0x0000801C;
            public const int GET_AUTO_WB_SKIPFRAMES_RANGE			= 0x0000801D;
            public const int SET_SENS_AUTO_SHUTTER_PHOTOM			= 0x0000801E;
            public const int SET_SENS_AUTO_GAIN_PHOTOM				= 0x0000801F;
            public const int GET_SENS_AUTO_SHUTTER_PHOTOM			= 0x00008020;
            public const int GET_SENS_AUTO_GAIN_PHOTOM				= 0x00008021;
            public const int GET_SENS_AUTO_SHUTTER_PHOTOM_DEF		= 0x00008022;
            public const int GET_SENS_AUTO_GAIN_PHOTOM_DEF			= 0x00008023;

            public const int SET_SENS_AUTO_CONTRAST_CORRECTION		= 0x00008024;
            public const int GET_SENS_AUTO_CONTRAST_CORRECTION		= 0x00008025;
            public const int GET_SENS_AUTO_CONTRAST_CORRECTION_RANGE= 0x00008026;
            public const int GET_SENS_AUTO_CONTRAST_CORRECTION_INC	= 0x00008027;
            public const int GET_SENS_AUTO_CONTRAST_CORRECTION_DEF	= 0x00008028;
            public const int SET_SENS_AUTO_CONTRAST_FDT_AOI_ENABLE	= 0x00008029;
            public const int GET_SENS_AUTO_CONTRAST_FDT_AOI_ENABLE	= 0x00008030;

            public const int SET_SENS_AUTO_BACKLIGHT_COMP			= 0x00008031;
            public const int GET_SENS_AUTO_BACKLIGHT_COMP			= 0x00008032;
            public const int GET_SENS_AUTO_BACKLIGHT_COMP_RANGE		= 0x00008033;
            public const int GET_SENS_AUTO_BACKLIGHT_COMP_INC		= 0x00008034;
            public const int GET_SENS_AUTO_BACKLIGHT_COMP_DEF		= 0x00008035;

            public const int SET_ANTI_FLICKER_MODE					= 0x00008036;
            public const int GET_ANTI_FLICKER_MODE					= 0x00008037;
            public const int GET_ANTI_FLICKER_MODE_DEF				= 0x00008038;	

            public const int MIN_AUTO_BRIGHT_REFERENCE              = 0;
            public const int MAX_AUTO_BRIGHT_REFERENCE              = 255;
            public const int DEFAULT_AUTO_BRIGHT_REFERENCE          = 128;

            public const int MIN_AUTO_SPEED                         = 0;
            public const int MAX_AUTO_SPEED                         = 100;
            public const int DEFAULT_AUTO_SPEED                     = 50;

            public const int DEFAULT_AUTO_WB_OFFSET                 = 0;
            public const int MIN_AUTO_WB_OFFSET                     = -50;
            public const int MAX_AUTO_WB_OFFSET                     = 50;

            public const int DEFAULT_AUTO_WB_SPEED                  = 50;
            public const int MIN_AUTO_WB_SPEED                      = 0;
            public const int MAX_AUTO_WB_SPEED                      = 100;

            public const int MIN_AUTO_WB_REFERENCE                  = 0;
            public const int MAX_AUTO_WB_REFERENCE                  = 255;
        }

        public struct AUTO_EXIT
        {
            public const int DISABLE = (0);
            public const int ENABLE = (1);
            public const int GET_ENABLED = (0x8000);
        }

        /// <summary>
		/// Constants used for uc480_auto_gain().
		/// </summary>
		public struct AUTO_GAIN
		{
			public const int SENSOR_NONE = 0x0000;
			public const int SENSOR_CENTER_WEIGHTED	= 0x0001;
			public const int SENSOR_CENTER_SPOT = 0x0002;
			public const int SENSOR_PORTRAIT = 0x0004;
			public const int SENSOR_LANDSCAPE = 0x0008;
		}

		/// <summary>
		/// Constants used for uc480_auto_shutter().
		/// </summary>
		public struct AUTO_SHUTTER
		{
			public const int SENSOR_NONE = 0x0000;
			public const int SENSOR_CENTER_WEIGHTED	= 0x0001;
			public const int SENSOR_CENTER_SPOT = 0x0002;
			public const int SENSOR_PORTRAIT = 0x0004;
			public const int SENSOR_LANDSCAPE = 0x0008;
		}


		/// <summary>
		/// Defines the structure containing AUTO_BRIGHTNESS structures
		/// </summary>
		public struct AUTO_WB_CHANNEL_STATUS
		{
			/// <summary>
			/// Three 64-bit values. Three of these are embedded in AUTO_WB_STATUS, so adding a
			/// field here shifts every later channel and the controller field.
			/// </summary>
			public Int64	s64CurValue;			
			public Int64	s64CurError;			
			public Int64	s64CurCtrlStatus;		
		}

		/// <summary>
		/// The red, green and blue channel blocks are laid out in that order, followed by one
		/// shared controller value.
		/// </summary>
		public struct AUTO_WB_STATUS
		{
			public AUTO_WB_CHANNEL_STATUS	RedChannel;
			public AUTO_WB_CHANNEL_STATUS	GreenChannel;
			public AUTO_WB_CHANNEL_STATUS	BlueChannel;
			public Int64	s64CurController;
		}

		/// <summary>
		/// Constants used for uc480_binning().
		/// </summary>
		public struct BINNING
		{
			/// <summary>
			/// Each factor and direction has its own bit, so one horizontal and one vertical factor
			/// can be combined with OR, e.g. _2X_VERTICAL | _2X_HORIZONTAL = 0x03.
			/// </summary>
			public const int _2X_VERTICAL = 0x01;
			public const int _2X_HORIZONTAL = 0x02;
			public const int _4X_VERTICAL = 0x04;
			public const int _4X_HORIZONTAL = 0x08;
			public const int _3X_VERTICAL = 0x10;
			public const int _3X_HORIZONTAL = 0x20;
			public const int _5X_VERTICAL = 0x40;
			public const int _5X_HORIZONTAL = 0x80;
			public const int _6X_VERTICAL = 0x100;
			public const int _6X_HORIZONTAL = 0x200;
			public const int _8X_VERTICAL = 0x400;
			public const int _8X_HORIZONTAL = 0x800;
			public const int _16X_VERTICAL = 0x1000;
			public const int _16X_HORIZONTAL = 0x2000;

			/// <summary>
			/// The query codes start at 0x8000. That is above the highest mode bit (0x2000), so a
			/// query can never be mistaken for a mode value.
			/// </summary>
			public const int GET = 0x8000;
			public const int GET_MODE = 0x8001;
			public const int GET_SUPPORTED = 0x8001;
			public const int GET_TYPE = 0x8002;
			public const int GET_FACTOR_HORIZONTAL = 0x8004;
			public const int GET_FACTOR_VERTICAL = 0x8008;

			public const int DISABLE = 0;
			public const int COLOR = 1;
			public const int MONO = 2;			

			/// <summary>
			/// This is the OR of every vertical bit: 0x1+0x4+0x10+0x40+0x100+0x400+0x1000 = 5461.
			/// Masking a mode with it leaves only the vertical part.
			/// </summary>
			public const int MASK_VERTICAL = 5461;			// 0x1555
			/// <summary>
			/// This is the OR of every horizontal bit: 0x2+0x8+0x20+0x80+0x200+0x800+0x2000 =
			/// 10922. Together with MASK_VERTICAL it covers all 14 factor bits without any overlap.
			/// </summary>
			public const int MASK_HORIZONTAL = 10922;		// 0x2AAA

			public const int VERT = 1;
			public const int HOR = 2;
		}

		/// <summary>
		/// Constants used for uc480_blacklevel_compensation().
		/// </summary>
		public struct BLACKLEVEL_COMPENSATION
		{
			public const int GET = 0x8000;
			public const int GET_OFFSET = 0x8001;
			public const int GET_DEFAULT_MODE = 0x8002;
			public const int GET_DEFAULT_OFFSET = 0x8003;
			public const int GET_SUPPORTED_MODE = 0x8004;

			public const int DISABLE = 0;
			public const int ENABLE = 1;

			public const int OFFSET  = 0x20;		
			public const int MIN_OFFSET = 0;		
			public const int MAX_OFFSET = 255;		
		}

		/// <summary>
		/// Constants used for ueye_man_boardtype().
		/// </summary>
		public struct BOARDTYPE
		{
			public const int FALCON = 0x01;
			public const int EAGLE = 0x02;
			public const int FALCON2 = 0x03;
			public const int FALCON_PLUS = 0x07;
			public const int FALCON_QUATTRO = 0x09;
			public const int FALCON_DUO = 0x0A;
			public const int EAGLE_QUATTRO = 0x0B;
			public const int EAGLE_DUO = 0x0C;
			//--------------------
			// new values for UI 
			public const int UEYE_USB = 0x40;
            /// <summary>
            /// Several model names share one value, so the model variant cannot be told apart from
            /// this code alone.
            /// </summary>
            public const int UEYE_USB_SE = 0x40;
            public const int UEYE_USB_RE = 0x40;
            public const int UEYE_USB_ME = 0x41;
            public const int UEYE_USB_LE = 0x42;
            public const int UEYE_USB_XS = 0x43;
			public const int UEYE_ETH = 0x80;
            public const int UEYE_ETH_HE = 0x80;
            public const int UEYE_ETH_SE = 0x81;
            public const int UEYE_ETH_RE = 0x81;
		    public const int UEYE_ETH_CP = 0x84;
		}

		public struct BOOTBOOST
		{
			/// <summary>
			/// IDs 0x01 to 0xFE may be set by hand. 0x00 and 0xFF are reserved (see ID_NONE and
			/// ID_ALL), so they must not be passed as serial-based IDs.
			/// </summary>
			public const UInt32	ID_MIN		    = 0x01;					// lowest  manually definable boot boost id (inclusive)
			public const UInt32	ID_MAX		    = 0xFE;					// highest manually definable boot boost id (inclusive)
			public const UInt32	ID_NONE		    = 0x00;					// reserved for disk drive     (see greatly info driver)
			public const UInt32	ID_ALL		    = 0xFF;					// reserved for input devices  (see greatly info driver)

			public const UInt32	ENABLE		    = 0x00010001;			// enable uc480 boot boost functionality
			public const UInt32	DISABLE		    = 0x00010011;			// disable uc480 boot boost functionality
			public const UInt32	GET_ENABLED	    = 0x20010021;			// get current enabled/disabled state of uc480 boot boost functionality

			/// <summary>
			/// The ID passed with ADD_ID and REMOVE_ID is the device serial number, as stated here.
			/// </summary>
			public const UInt32	ADD_ID		    = 0x10100001;			// add one manually defined boot boost id, the id is the devices serial number
			public const UInt32	SET_IDLIST	    = 0x10100005;			// set completely manually defined boot boost id list
			public const UInt32	REMOVE_ID	    = 0x10100011;			// remove one manually defined boot boost id, the id is the devices serial number
			public const UInt32	CLEAR_IDLIST	= 0x00100015;			// clear complete list of manually defined boot boost ids
			public const UInt32	GET_IDLIST	    = 0x30100021;			// get complete list of manually defined boot boost ids
			//----------------------------------
			public const UInt32	GET_IDLIST_SIZE = 0x20100022;			// get size of complete list of manually defined boot boost ids   
		}
		
		/// <summary>
		/// Variable-length layout. The native side writes u32NumberOfEntries IDs starting at List.
		/// The managed declaration holds only one byte, so any list with more entries has to be
		/// read through a pointer into a buffer big enough for every entry.
		/// </summary>
		public struct BOOTBOOST_IDLIST
		{
            /// <summary>
            /// number of ids <p type="restriction"><i>[number ids] = sizeof(BOOTBOOST_IDLIST) + (n-1) * sizeof(ueye_bootboost_id)</i> with n as number of ids</p>
            /// </summary>
            public int u32NumberOfEntries;
		    
            /// <summary>
            /// ids 
            /// </summary>
            public unsafe fixed byte List[1];
		}

		/// <summary>
		/// Defines the structure containing image conversion parameters.
		/// </summary>
		public struct BUFFER_CONVERSION_PARAMS
		{
            /// <summary>
            /// Pointer to the buffer to convert.
            /// </summary>
            public IntPtr pSourceBuffer;

            /// <summary>
            /// Pointer to the resulting buffer.
            /// </summary>
            public IntPtr pDestBuffer;

            /// <summary>
            /// Target color format
            /// </summary>
            public int s32DestPixelFormat;
            
            /// <summary>
            /// Defines the color converter to use for color conversion
            /// </summary>
            public int s32DestPixelConverter;
            
            /// <summary>
            /// Gamma LUT value.
            /// </summary>
            public int s32DestGamma;
            
            /// <summary>
            /// Color edge enhancement value
            /// </summary>
            public int s32DestEdgeEnhancement;
            
            /// <summary>
            /// Color correction mode
            /// </summary>
            public int s32DestColorCorrectionMode;
            
            /// <summary>
            /// Matrix corrdinate element source: IS_SATURATION_U, type: S32 (-100..100), Default: 0
            /// </summary>
            public int s32DestSaturationU;
            
            /// <summary>
            /// Matrix corrdinate element source: IS_SATURATION_V, type: S32 (-100..100), Default: 0
            /// </summary>
            public int s32DestSaturationV;
        }

		/// <summary>
		/// Defines the structure containing camera informations.
		/// </summary>
		public struct CAMERAINFO
		{
			public const int GET_STATUS = 0x8000;

			public const int EXT_TRIGGER_EVENT_CNT = 0x00;
			public const int FIFO_OVR_CNT = 0x01;
			public const int SEQUENCE_CNT = 0x02;
			public const int LAST_FRAME_FIFO_OVR = 0x03;

			public const int SEQUENCE_SIZE = 0x04;
			public const int STEAL_FINISHED = 0x06;
			public const int BOARD_REVISION = 0x09;
			public const int MIRROR_BITMAP_UPDOWN = 0x0A;

			public const int BUS_OVR_CNT = 0x0B;
			public const int STEAL_ERROR_CNT = 0x0C;

			public const int WAIT_TIMEOUT = 0x13;
			public const int TRIGGER_MISSED = 0x14;
			public const int LAST_CAPTURE_ERROR = 0x15;
			public const int PARAMETER_SET_1 = 0x16;
			public const int PARAMETER_SET_2 = 0x17;
			public const int STANDBY = 0x18;
			public const int STANDBY_SUPPORTED = 0x19;

			public const int QUEUED_IMAGE_EVENT_CNT = 0x1A;
		}


        public struct CAMERATYPE
        {
            public const int UEYE_USB = 0x40;
            public const int UEYE_USB_SE = 0x40;
            public const int UEYE_USB_RE = 0x40;
            public const int UEYE_USB_ME = 0x41;
            public const int UEYE_USB_LE = 0x42;
            public const int UEYE_ETH = 0x80;
            public const int UEYE_ETH_HE = 0x80;
            public const int UEYE_ETH_SE = 0x81;
            public const int UEYE_ETH_RE = 0x81;
            public const int UEYE_ETH_CP = 0x84;
        }
        /// <summary>
        /// Defines the structure containing informations about the connected camera
        /// </summary> 
        public struct CAMERA_INFO
        {
            /// <summary>
            /// Camera handle, returned from is_InitCamera()
            /// </summary>
            public Int64 s64CameraID;
            
            /// <summary>
            /// Device ID of the camera in UCxxx mode
            /// </summary>
            public Int64 s64DeviceID;
            
            /// <summary>
            /// Sensor ID
            /// </summary>
            public Int64 s64SensorID;
            
            /// <summary>
            /// Reserved
            /// </summary>
            public Int64 s64InUse;
            
            /// <summary>
            /// Serial number, NULL-terminated string (any trailing spaces have been cut off)
            /// </summary>
            public string strSerNo;

            /// <summary>
            /// Model name, NULL-terminated string
            /// </summary>
            public string strModel;

            /// <summary>
            /// Bit field for getting information on the conneceted camera: e.g. using another instance of uEye API
            /// </summary>
            public Int64 s64Status;
        }

		/// <summary>
		/// Constants used for uc480_set_cameralut_mode().
		/// </summary>
		public struct CAMERA_LUT 
		{
			public const int ENABLE = 0x0001;
			public const int SET_VALUES = 0x0002;
			/// <summary>
			/// Has an effect only when it is ORed together with ENABLE.
			/// </summary>
			public const int ENABLE_RGB_GRAYSCALE = 0x0004;				// (only used in conjunction with ENABLE option)
			public const int GET_USER = 0x0008;
			public const int GET_COMPLETE = 0x0010;
			public const int GET_SUPPORTED_CHANNELS = 0x0020;

			public const int IDENTITY = 0x0100;
			public const int NEGATIV = 0x0200;
			public const int GLOW1 = 0x0400;
			public const int GLOW2 = 0x0800;
			public const int ASTRO1 = 0x1000;
			public const int RAINBOW1 = 0x2000;
			public const int MAP1 = 0x4000;
			public const int COLD_HOT = 0x8000;

			/// <summary>
			/// The effect presets go on upward in single bits from 0x0100, so they do not overlap
			/// the control flags in the low byte.
			/// </summary>
			public const int SEPIC = 0x010000;
			public const int ONLY_RED = 0x020000;
			public const int ONLY_GREEN = 0x040000;
			public const int ONLY_BLUE = 0x080000;

			/// <summary>
			/// Plain counts used as sizes, not flags.
			/// </summary>
			public const int _64 = 64;
			public const int _128 = 128;
		}

		/// <summary>
		/// Defines the structure containing camera informations.
		/// </summary>
		public struct CAMINFO
		{
            /// <summary>
            /// Serial number of the camera
            /// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
			public string strSerNo;

            /// <summary>
            /// Unique Identification-Number
            /// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
			public string strId;

            /// <summary>
            /// Hardware version of the camera
            /// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
			public string strVersion;

			/// <summary>
			/// Last Repair date
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
			public string strDate;

            /// <summary>
            /// Selection number of the camera
            /// </summary>
			public byte bySelect;

            /// <summary>
            /// Interface type of the camera @see INTERFACE_TYPE
            /// </summary>
			public byte byType;
            
            /// <summary>
            /// Reserved
            /// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
			public string strReserverd;
		}


		/// <summary>
		/// Constants used for uc480_set_color_mode()/  
		/// </summary>
		public struct COLORMODE
		{
			/// <summary>
			/// 0x8000 is the shared "query current value" code across many of these groups. It lies
			/// above every color mode value, so it cannot collide with a mode.
			/// </summary>
			public const int GET_MODE = 0x8000;

			// defines for old color modes start at 0
			private const int SET_RGB32 = 0;
			/// <summary>
			/// The legacy mode numbers are private. Callers use the public names below, which are
			/// built from them.
			/// </summary>
			private const int SET_RGB24 = 1;
			private const int SET_RGB16 = 2;
			private const int SET_RGB15 = 3;
			private const int SET_Y8 = 6;
			private const int SET_RGB8 = 7;
			private const int SET_BAYER = 11;
			private const int SET_UYVY = 12;
			private const int SET_UYVY_MONO = 13;
			private const int SET_UYVY_BAYER = 14;
			private const int SET_CBYCRY = 23;
			private const int SET_RGBY =  24;
			private const int SET_RGB30 = 25;
			private const int SET_Y12 =  26;
			private const int SET_BAYER12 = 27;
			private const int SET_Y16 = 28;
			private const int SET_BAYER16 = 29;

            // Color modes
			public const int MODE_MASK		=	0x007F;             // Mask for color mode
			
            // Planar vs packed format
			public const int FORMAT_PACKED	=	0x0000;             // The following formats are packed formats.
			public const int FORMAT_PLANAR	=	0x2000;             // The following formats are planar formats
			public const int FORMAT_MASK	=	0x2000;             // Mask for planar packed format
			
            // BGR vs RGB order
			public const int ORDER_BGR		=	0x0000;
			/// <summary>
			/// A separate bit ORed onto a base mode picks the channel order, e.g. RGB8_PACKED = 1 |
			/// 0x80 = 0x81, while BGR8_PACKED stays 1.
			/// </summary>
			public const int ORDER_RGB		=	0x0080;
			public const int ORDER_MASK		=	0x0080;

			public const int MONO8          =	SET_Y8;
			public const int MONO12         =	SET_Y12;
			public const int MONO16         =	SET_Y16;
			
            public const int BAYER_RG8      =	SET_BAYER;
			public const int BAYER_RG12     =	SET_BAYER12;
			public const int BAYER_RG16     =	SET_BAYER16;
			
            /// <summary>
            /// These are aliases of the Bayer codes and carry the same values, so a switch
            /// statement cannot list both names as cases.
            /// </summary>
            public const int SENSOR_RAW8    =	BAYER_RG8;	   
			public const int SENSOR_RAW12   =	BAYER_RG12;	   
			public const int SENSOR_RAW16   =	BAYER_RG16;	   
			public const int BGR555_PACKED  =	SET_RGB15;
			public const int BGR565_PACKED  =	SET_RGB16;
			/// <summary>
			/// Masking with MODE_MASK gives back the base mode, e.g. 0x81 &amp; 0x7F = 1. Masking
			/// with ORDER_MASK tells RGB and BGR apart.
			/// </summary>
			public const int RGB8_PACKED    =	(SET_RGB24 | ORDER_RGB);
			public const int BGR8_PACKED    =	(SET_RGB24 | ORDER_BGR);
			public const int RGBA8_PACKED   =	(SET_RGB32 | ORDER_RGB);
			public const int BGRA8_PACKED   =	(SET_RGB32 | ORDER_BGR);
			public const int RGBY8_PACKED   =	(SET_RGBY | ORDER_RGB);
			public const int BGRY8_PACKED   =	(SET_RGBY | ORDER_BGR);
			public const int RGB10V2_PACKED =	(SET_RGB30 | ORDER_RGB);
			public const int BGR10V2_PACKED =   (SET_RGB30 | ORDER_BGR);
			
            public const int UYVY_PACKED		=	SET_UYVY;
			public const int UYVY_MONO_PACKED	=	SET_UYVY_MONO;
			public const int UYVY_BAYER_PACKED	=	SET_UYVY_BAYER;
			public const int CBYCRY_PACKED		=	SET_CBYCRY;   
			/// <summary>
			/// All 16 low bits set. This goes beyond MODE_MASK | ORDER_MASK | FORMAT_MASK.
			/// </summary>
			public const int ALL_POSSIBLE		=	0xFFFF;
		}

		/// <summary>
		/// Currently obsolete uc480 color converter.
		/// </summary>
		public struct COLOR_CONVERTER_MODES
		{
			public const int NONE	= 0x0000;                           // no conversion
			public const int SOFTWARE = 0x0001;                         // separate conversion pass
			public const int SOFTWARE_3X3 = 0x0002;               // separate conversion pass, 3x3 neighbourhood
			public const int SOFTWARE_5X5 = 0x0004;               // separate conversion pass, 5x5 neighbourhood
			public const int HARDWARE_3X3 = 0x0008;               // (not available)
			public const int OPENCL_3X3 = 0x0020;                 // Bayer opencl (needs opencl package installed)
			public const int OPENCL_5X5 = 0x0040;                 // Bayer opencl (needs opencl package installed)
		};

		/// <summary>
		/// Constants used for uc480_color_correction().
		/// </summary>
		public struct COLOR_CORRECTION
		{
			public const int GET_MODE = 0x8000;
			public const int GET_SUPPORTED_MODE	= 0x8001;
			public const int GET_DEFAULT_MODE = 0x8002;
			public const int GET_FACTOR = 0x8003;
			public const int GET_FACTOR_MIN	= 0x8004;
			public const int GET_FACTOR_MAX	= 0x8005;
			public const int GET_FACTOR_DEFAULT = 0x8006;

			public const int DISABLE = 0x0000; 
			public const int ENABLE = 0x0001; 
			public const int ENABLE_NORMAL		  =  1;
			public const int ENABLE_BG40_ENHANCED =  2;
			public const int ENABLE_HQ_ENHANCED	  =  4;
			
			public const int SET_IR_AUTOMATIC = 0x0080;	 

			public const int FACTOR = 0x0100;
			/// <summary>
			/// Covers ENABLE_NORMAL, ENABLE_BG40_ENHANCED and ENABLE_HQ_ENHANCED (1|2|4). The IR
			/// and FACTOR bits lie above it.
			/// </summary>
			public const int ENABLE_MASK = 7;			// bit0...2
		}
		
        public struct COLOR_TEMPERATURE
		{
			public const uint SET_TEMPERATURE = 0;
			public const uint SET_RGB_COLOR_MODEL = 1;
			public const uint GET_SUPPORTED_RGB_COLOR_MODELS = 2;
			public const uint GET_TEMPERATURE = 3;
			public const uint GET_RGB_COLOR_MODEL = 4;
			public const uint GET_TEMPERATURE_MIN = 5;
			public const uint GET_TEMPERATURE_MAX = 6;
			public const uint GET_TEMPERATURE_INC = 7;
			public const uint GET_TEMPERATURE_DEFAULT = 8;
			public const uint GET_RGB_COLOR_MODEL_DEFAULT = 9;
        };

		public struct COMMON
		{
			public const int OFF = 0;
			public const int ON = 1;
			/// <summary>
			/// Passing -1 leaves that argument unchanged, unlike 0 or 1.
			/// </summary>
			public const int IGNORE_PARAMETER = -1;
		}

		/// <summary>
		/// Constants used for ueye_man_config().
		/// </summary>
		public struct CONFIG
		{
			public const uint CPU_IDLE_STATES_BIT_AC_VALUE	= 0x00000001;   // value low bit
			public const uint CPU_IDLE_STATES_BIT_DC_VALUE	= 0x00000002;   // value high bit
			
			public const uint OPEN_MP_DISABLE		= 0x00000000;
			public const uint OPEN_MP_ENABLE		= 0x00000001;
			
			public const uint INITIAL_PARAMETERSET_NONE	= 0x00000000;
			public const uint INITIAL_PARAMETERSET_1	= 0x00000001;
			public const uint INITIAL_PARAMETERSET_2	= 0x00000002;

			//--- command types -------------------------------------
			public const uint GET_CAPABILITIES			= 0x00000001;

			public const uint CPU_IDLE_STATES_CMD_GET_ENABLE = 0x00000002; 
			public const uint CPU_IDLE_STATES_CMD_SET_DISABLE_ON_OPEN = 0x00000004; 
			public const uint CPU_IDLE_STATES_CMD_GET_DISABLE_ON_OPEN = 0x00000005; 

			public const uint OPEN_MP_CMD_GET_ENABLE	= 0x00000006; 
			public const uint OPEN_MP_CMD_SET_ENABLE	= 0x00000007; 
			public const uint OPEN_MP_CMD_GET_ENABLE_DEFAULT= 0x00000008; 

			public const uint INITIAL_PARAMETERSET_CMD_SET = 0x00000009; 
			public const uint INITIAL_PARAMETERSET_CMD_GET = 0x0000000A; 
			//---------------------------------------------------------
			// command capability flags for PML_CONFIG_CMD_GET_CAPABILITIES
			public const uint CPU_IDLE_STATES_CAP_SUPPORTED   = 0x00000001;   // supported bit 0
			public const uint OPEN_MP_CAP_SUPPORTED  		  = 0x00000002;   // supported bit 1
			public const uint INITIAL_PARAMETERSET_CAP_SUPPORTED = 0x00000004;   // supported bit 2
			 
			public const uint CMD_GET_CAPABILITIES 		      = 0x00000001;  
		};


		public struct CONVERT_COMMANDS   
		{
			// parameter to pass to ueye_ipe_convert_buffer()
			public const int APPLY_PARAMS_AND_CONVERT_BUFFER	= 0x00000001;
		};

		/// <summary>
		/// Constants used for uc480_get_camera_list().
		/// </summary>
		public struct DEVICE_ENUMERATION
		{ 
			public const int USE_DEVICE_ID = 0x8000;
			public const int ALLOW_STARTER_FW_UPLOAD = 0x10000;
		}

		public struct DEVICE_FEATURE
		{
			public const uint GET_SUPPORTED_FEATURES = 0x01;
			/// <summary>
			/// Only 0 and 1 are valid here, as the note says.
			/// </summary>
			public const uint SET_LINESCAN_MODE = 0x02;//valid values are 0 (normal) and 1 (fast)
			public const uint GET_LINESCAN_MODE = 0x03;

			public const uint SET_LINESCAN_NUMBER = 0x04;
			public const uint GET_LINESCAN_NUMBER = 0x05;

			public const uint SET_SHUTTER_MODE = 0x06; //valid values are IS_ROLLING_GLOBAL_SHUTTER, IS_GLOBAL or IS_ROLLING
			public const uint GET_SHUTTER_MODE = 0x07;

			public const uint SET_PREFER_XS_HS_MODE = 0x08;
			public const uint GET_PREFER_XS_HS_MODE = 0x09;
			public const uint GET_DEFAULT_PREFER_XS_HS_MODE = 0x0A;
			 
			/// <summary>
			/// CAP_* bits are read from the GET_SUPPORTED_FEATURES result and tested with AND.
			/// </summary>
			public const uint CAP_SHUTTER_MODE_ROLLING			= 0x01;
			public const uint CAP_SHUTTER_MODE_GLOBAL			= 0x02;
			public const uint CAP_LINESCAN_MODE_FAST			= 0x04;
			public const uint CAP_LINESCAN_NUMBER				= 0x08;
			public const uint CAP_PREFER_XS_HS_MODE				= 0x10;
		};

		public struct DEVICE_PARAMETER
		{
			public const int	GET_LIVE		= 0x8000;
			/// <summary>
			/// Kept only for compatibility. It has the value 1, while DONT_WAIT is 0.
			/// </summary>
			public const int	WAIT			= 0x0001;			// = DONT_WAIT, only for compatibility - do not use
			public const int	DONT_WAIT		= 0x0000;
			public const int	FORCE_VIDEO_STOP = 0x4000;			// stops live capture - frame_info selectable - uc480_init(), uc480_capture_video() (on) and uc480_exit() only
			public const int	FORCE_VIDEO_START = 0x4000;			// starts live capture - frame_info selectable - uc480_init(), uc480_capture_video() (off)
		}
		
		/// <summary>
		/// Constants used for uc480_direct_renderer().
		/// </summary>
		public struct DIRECT_RENDERER 
		{
		    public const int GET_OVERLAY_DC = 1;
		    public const int GET_MAX_OVERLAY_SIZE = 2;
		    public const int GET_OVERLAY_KEY_COLOR = 3;
		    public const int RELEASE_OVERLAY_DC = 4;
		    public const int SHOW_OVERLAY = 5;
		    public const int HIDE_OVERLAY = 6;
		    public const int SET_OVERLAY_SIZE = 7;
		    public const int SET_OVERLAY_POSITION = 8;
		    public const int SET_OVERLAY_KEY_COLOR = 9;
		    public const int SET_HWND = 10;
		    public const int ENABLE_SCALING = 11;
		    public const int DISABLE_SCALING = 12;
		    public const int CLEAR_OVERLAY = 13;
		    public const int ENABLE_SEMI_TRANSPARENT_OVERLAY = 14;
		    public const int DISABLE_SEMI_TRANSPARENT_OVERLAY = 15;
		    public const int CHECK_COMPATIBILITY = 16;
		    public const int SET_VSYNC_OFF = 17;
		    public const int SET_VSYNC_AUTO = 18;
		    public const int SET_USER_SYNC = 19;
		    public const int GET_USER_SYNC_POSITION_RANGE = 20;
		    public const int LOAD_OVERLAY_FROM_FILE = 21;
		    public const int STEAL_NEXT_FRAME = 22;
		    public const int SET_STEAL_FORMAT = 23;
		    public const int GET_STEAL_FORMAT = 24;
		    public const int ENABLE_IMAGE_SCALING = 25;
		    public const int GET_OVERLAY_SIZE = 26;
		    public const int CHECK_COLOR_MODE_SUPPORT = 27;
		    public const int GET_OVERLAY_DATA = 28;
		    public const int UPDATE_OVERLAY_DATA = 29;
		    public const int GET_SUPPORTED = 30;
		};

		/// <summary>
		/// Constants for uc480_set_display_mode() and uc480_get_display_mode().
		/// </summary>
		public struct DISPLAY_MODE
		{
			/// <summary>
			/// The GET_* codes reuse 0x8000 and 0x8001 across size, position and mode. Which
			/// meaning applies depends on the call they are passed to.
			/// </summary>
			public const int GET_DISPLAY_MODE = 0x8000;
			public const int GET_DISPLAY_SIZE_X = 0x8000;
			public const int GET_DISPLAY_SIZE_Y = 0x8001;
			public const int GET_DISPLAY_POS_X = 0x8000;
			public const int GET_DISPLAY_POS_Y = 0x8001;

			// values in the 0x000X range are mode values
			public const int SET_DM_DIB = 0x0001;	// Use DIB display mode.	
			public const int SET_DM_DIRECTDRAW = 0x0002;	// Use DirectDraw for display.	
			public const int SET_DM_DIRECT3D = 0x0004;	// Use Direct3D for display.	
			public const int SET_DM_OPENGL = 0x0008;	// Use OpenGL for display.	

			// additional bits for display mode
			public const int SET_DM_ALLOW_SYSMEM = 0x0040;	// Allow device memory to be used for display.	
			public const int SET_DM_ALLOW_PRIMARY = 0x0080;	// Allow allocating the primary surface. 	
			public const int GET_DD_OVERLAY_SCALE = 0x8000;	// Returns the overlay scaling	
			public const int SET_DM_ALLOW_OVERLAY = 0x0100;	// Allow allocating the overlay surface.	
			public const int SET_DM_ALLOW_SCALING = 0x0200;	// Allow upscaling of images.	
			public const int SET_DM_MONO = 0x0800;	// switch to monochrome mode	
			public const int SET_DM_BAYER = 0x1000;	// switch to bayer color using bayer RGB		
			public const int SET_DM_YCBCR = 0x4000;	// switch to bayer color using bayer RGB		
			public const int SET_DM_BACKBUFFER = 0x2000;	// switch to direct3d backbuffer mode: Direct3D only	
		};


		/// <summary>
		/// Constants used for uc480_edge_enhancement() and is_Gamma().
		/// </summary>
		public struct EDGE_ENHANCEMENT
		{
			public const int GET = 0x8000;
			public const int DISABLE = 0;
			public const int STRONG = 1;
			public const int WEAK = 2;
		}

		/// <summary>
		/// Return and error codes.
		/// </summary>
		public struct ERROR
		{
			/// <summary>
			/// The same numbers appear again as DR_* below. Both names map to one code.
			/// </summary>
			public const int LIBRARY_NOT_FOUND = 185;	// DirectRenderer.dll not found	
			public const int DEVICE_OUT_OF_MEMORY = 186;	// Not enough device memory available	
			public const int CANNOT_CREATE_SURFACE = 187;	// Cannot create DirectRenderer surface	
			public const int CANNOT_CREATE_VERTEX_BUFFER = 188;	// Cannot create DirectRenderer vertex buffer	
			public const int CANNOT_CREATE_TEXTURE = 189;	// Cannot create DirectRenderer texture	
			public const int CANNOT_LOCK_OVERLAY_SURFACE = 190;	// Cannot lock DirectRenderer overlay surface	
			public const int CANNOT_UNLOCK_OVERLAY_SURFACE = 191;	// Cannot unlock DirectRenderer overlay surface	
			public const int CANNOT_GET_OVERLAY_DC = 192;	// Cannot get DirectRenderer display context	
			public const int CANNOT_RELEASE_OVERLAY_DC = 193;	// Cannot release DirectRenderer display context	
			public const int DEVICE_CAPS_INSUFFICIENT = 194;	// DirectRenderer: display adaptor with insufficient capabilities

			/// <summary>
			/// These return codes are the values to check after every native call. 0 means success
			/// and -1 means a general failure.
			/// </summary>
			public const int NO_SUCCESS = (-1);/* function not successful						*/
			public const int SUCCESS = (0);
			public const int INVALID_CAMERA_HANDLE = (1);
			/// <summary>
			/// Has the same value as INVALID_CAMERA_HANDLE, so the two names cannot both appear as
			/// switch cases.
			/// </summary>
			public const int INVALID_HANDLE = (1);/* camera handle invalid					*/
			public const int IO_REQUEST_FAILED = (2);/* an io request to the driver failed		*/
			public const int CANT_OPEN_DEVICE = (3);/* returned by i_InitCamera					*/
			public const int CANT_CLOSE_DEVICE = (4);
			public const int CANT_SETUP_MEMORY = (5);
			public const int NO_HWND_FOR_ERROR_REPORT = (6);
			public const int ERROR_MESSAGE_NOT_CREATED = (7);
			public const int ERROR_STRING_NOT_FOUND = (8);
			public const int HOOK_NOT_CREATED = (9);
			public const int TIMER_NOT_CREATED = (10);
			public const int CANT_OPEN_REGISTRY = (11);
			public const int CANT_READ_REGISTRY = (12);
			public const int CANT_VALIDATE_BOARD = (13);
			public const int CANT_GIVE_BOARD_ACCESS = (14);
			public const int NO_IMAGE_MEM_ALLOCATED = (15);
			public const int CANT_CLEANUP_MEMORY = (16);
			public const int CANT_COMMUNICATE_WITH_DRIVER = (17);
			public const int FUNCTION_NOT_SUPPORTED_YET = (18);
			public const int OPERATING_SYSTEM_NOT_SUPPORTED = (19);
			public const int INVALID_VIDEO_IN = (20);
			public const int INVALID_IMG_SIZE = (21);
			public const int INVALID_ADDRESS = (22);
			public const int INVALID_VIDEO_MODE = (23);
			public const int INVALID_AGC_MODE = (24);
			public const int INVALID_GAMMA_MODE = (25);
			public const int INVALID_SYNC_LEVEL = (26);
			public const int INVALID_CBARS_MODE = (27);
			public const int INVALID_COLOR_MODE = (28);
			public const int INVALID_SCALE_FACTOR = (29);
			public const int INVALID_IMAGE_SIZE = (30);
			public const int INVALID_IMAGE_POS = (31);
			public const int INVALID_CAPTURE_MODE = (32);
			public const int INVALID_RISC_PROGRAM = (33);
			public const int INVALID_BRIGHTNESS = (34);
			public const int INVALID_CONTRAST = (35);
			public const int INVALID_SATURATION_U = (36);
			public const int INVALID_SATURATION_V = (37);
			public const int INVALID_HUE = (38);
			public const int INVALID_HOR_FILTER_STEP = (39);
			public const int INVALID_VERT_FILTER_STEP = (40);
			public const int INVALID_EEPROM_READ_ADDRESS = (41);
			public const int INVALID_EEPROM_WRITE_ADDRESS = (42);
			public const int INVALID_EEPROM_READ_LENGTH = (43);
			public const int INVALID_EEPROM_WRITE_LENGTH = (44);
			public const int INVALID_BOARD_INFO_POINTER = (45);
			public const int INVALID_DISPLAY_MODE = (46);
			public const int INVALID_ERR_REP_MODE = (47);
			public const int INVALID_BITS_PIXEL = (48);
			public const int INVALID_MEMORY_POINTER = (49);
			public const int FILE_WRITE_OPEN_ERROR = (50);
			public const int FILE_READ_OPEN_ERROR = (51);
			public const int FILE_READ_INVALID_BMP_ID = (52);
			public const int FILE_READ_INVALID_BMP_SIZE = (53);
			public const int FILE_READ_INVALID_BIT_COUNT = (54);
			public const int WRONG_KERNEL_VERSION = (55);
			public const int RISC_INVALID_XLENGTH = (60);
			public const int RISC_INVALID_YLENGTH = (61);
			public const int RISC_EXCEED_IMG_SIZE = (62);
			public const int DD_MAIN_FAILED = (70);
			public const int DD_PRIMSURFACE_FAILED = (71);
			public const int DD_SCRN_SIZE_NOT_SUPPORTED = (72);
			public const int DD_CLIPPER_FAILED = (73);
			public const int DD_CLIPPER_HWND_FAILED = (74);
			public const int DD_CLIPPER_CONNECT_FAILED = (75);
			public const int DD_BACKSURFACE_FAILED = (76);
			public const int DD_BACKSURFACE_IN_SYSMEM = (77);
			public const int DD_MDL_MALLOC_ERR = (78);
			public const int DD_MDL_SIZE_ERR = (79);
			public const int DD_CLIP_NO_CHANGE = (80);
			public const int DD_PRIMMEM_NULL = (81);
			public const int DD_BACKMEM_NULL = (82);
			public const int DD_BACKOVLMEM_NULL = (83);
			public const int DD_OVERLAYSURFACE_FAILED = (84);
			public const int DD_OVERLAYSURFACE_IN_SYSMEM = (85);
			public const int DD_OVERLAY_NOT_ALLOWED = (86);
			public const int DD_OVERLAY_COLKEY_ERR = (87);
			public const int DD_OVERLAY_NOT_ENABLED = (88);
			public const int DD_GET_DC_ERROR = (89);
			public const int DD_DDRAW_DLL_NOT_LOADED = (90);
			public const int DD_THREAD_NOT_CREATED = (91);
			public const int DD_CANT_GET_CAPS = (92);
			public const int DD_NO_OVERLAYSURFACE = (93);
			public const int DD_NO_OVERLAYSTRETCH = (94);
			public const int DD_CANT_CREATE_OVERLAYSURFACE = (95);
			public const int DD_CANT_UPDATE_OVERLAYSURFACE = (96);
			public const int DD_INVALID_STRETCH = (97);
			public const int EV_INVALID_EVENT_NUMBER = (100);
			public const int INVALID_MODE = (101);
			public const int CANT_FIND_FALCHOOK = (102);
			/// <summary>
			/// The same code as CANT_FIND_FALCHOOK.
			/// </summary>
			public const int CANT_FIND_HOOK = (102);
			public const int CANT_GET_HOOK_PROC_ADDR = (103);
			public const int CANT_CHAIN_HOOK_PROC = (104);
			public const int CANT_SETUP_WND_PROC = (105);
			public const int HWND_NULL = (106);
			public const int INVALID_UPDATE_MODE = (107);
			public const int NO_ACTIVE_IMG_MEM = (108);
			public const int CANT_INIT_EVENT = (109);
			public const int FUNC_NOT_AVAIL_IN_OS = (110);
			public const int CAMERA_NOT_CONNECTED = (111);
			public const int SEQUENCE_LIST_EMPTY = (112);
			public const int CANT_ADD_TO_SEQUENCE = (113);
			public const int LOW_OF_SEQUENCE_RISC_MEM = (114);
			public const int IMGMEM2FREE_USED_IN_SEQ = (115);
			public const int IMGMEM_NOT_IN_SEQUENCE_LIST = (116);
			public const int SEQUENCE_BUF_ALREADY_LOCKED = (117);
			public const int INVALID_DEVICE_ID = (118);
			public const int INVALID_BOARD_ID = (119);
			public const int ALL_DEVICES_BUSY = (120);
			public const int HOOK_BUSY = (121);
			public const int TIMED_OUT = (122);
			public const int NULL_POINTER = (123);
			public const int WRONG_HOOK_VERSION = (124);
			public const int INVALID_PARAMETER = (125);/* a parameter specified was invalid		*/
			public const int NOT_ALLOWED = (126);
			public const int OUT_OF_MEMORY = (127);
			public const int INVALID_WHILE_LIVE = (128);
			public const int ACCESS_VIOLATION = (129);/* an internal exception occurred 			*/
			public const int UNKNOWN_ROP_EFFECT = (130);
			public const int INVALID_RENDER_MODE = (131);
			public const int INVALID_THREAD_CONTEXT = (132);
			public const int NO_HARDWARE_INSTALLED = (133);
			public const int INVALID_WATCHDOG_TIME = (134);
			public const int INVALID_WATCHDOG_MODE = (135);
			public const int INVALID_PASSTHROUGH_IN = (136);
			public const int ERROR_SETTING_PASSTHROUGH_IN = (137);
			public const int FAILURE_ON_SETTING_WATCHDOG = (138);
			public const int NO_USB20 = (139);/* the usb port doesnt support usb 2.0		*/
			public const int CAPTURE_RUNNING = (140);/* there is already a capture running		*/
			public const int MEMORY_BOARD_ACTIVATED = (141);/* operation could not execute while mboard enabled */
			public const int MEMORY_BOARD_DEACTIVATED = (142);/* operation could not execute while mboard disabled */
			public const int NO_MEMORY_BOARD_CONNECTED = (143);/* no memory board connected			*/
			public const int TOO_LESS_MEMORY = (144);/* image size is above memory capacity		*/
			public const int IMAGE_NOT_PRESENT = (145);/* requested image is no longer present 	*/
			public const int MEMORY_MODE_RUNNING = (146);
			public const int MEMORYBOARD_DISABLED = (147);
			public const int TRIGGER_ACTIVATED = (148);
			public const int WRONG_KEY = (150);
			public const int CRC_ERROR = (151);
			public const int NOT_YET_RELEASED = (152);/* this feature is not available yet		*/
			public const int NOT_CALIBRATED = (153);/* the camera is not calibrated			*/
			public const int WAITING_FOR_KERNEL = (154);/* a request to the kernel exceeded		*/
			public const int NOT_SUPPORTED = (155);/* operation mode is not supported			*/
			public const int TRIGGER_NOT_ACTIVATED = (156);/* operation could not execute while trigger is disabled	*/
			public const int OPERATION_ABORTED = (157);
			public const int BAD_STRUCTURE_SIZE = (158);
			public const int INVALID_BUFFER_SIZE = (159);
			public const int INVALID_PIXEL_CLOCK = (160);
			public const int INVALID_EXPOSURE_TIME = (161);
			public const int AUTO_EXPOSURE_RUNNING = (162);
			public const int CANNOT_CREATE_BB_SURF = (163);/* error creating backbuffer surface		*/
			public const int CANNOT_CREATE_BB_MIX = (164);/* backbuffer mixer surfaces can not be created			*/
			public const int BB_OVLMEM_NULL = (165);/* backbuffer overlay mem could not be locked		*/
			public const int CANNOT_CREATE_BB_OVL = (166);/* backbuffer overlay mem could not be created		*/
			public const int NOT_SUPP_IN_OVL_SURF_MODE = (167);/* function not supported in overlay surface mode	*/
			public const int INVALID_SURFACE = (168);/* surface invalid									*/
			public const int SURFACE_LOST = (169);/* surface was lost									*/
			public const int RELEASE_BB_OVL_DC = (170);/* error releasing backbuffer overlay DC			*/
			public const int BB_TIMER_NOT_CREATED = (171);/* backbuffer timer could not be created			*/
			public const int BB_OVL_NOT_EN = (172);/* backbuffer overlay has not been enabled		*/
			public const int ONLY_IN_BB_MODE = (173);/* only possible in backbuffer mode					*/
			public const int INVALID_COLOR_FORMAT = (174);/* invalid color format							*/
			public const int INVALID_WB_BINNING_MODE = (175);/* invalid binning mode for AWB							*/
			public const int INVALID_I2C_DEVICE_ADDRESS = (176);/* invalid I2C device address by camera						*/
			public const int COULD_NOT_CONVERT = (177);/* current image couldn't be converted					*/
			public const int TRANSFER_ERROR = (178);/* transfer failed											*/
			public const int PARAMETER_SET_NOT_PRESENT = (179);/* parameter set not available									*/
			public const int INVALID_CAMERA_TYPE = (180);/* Camera type in eeprom.ini does not match				*/
			public const int INVALID_HOST_IP_HIBYTE = (181);/* HIBYTE of host's IP address is 0			*/
			public const int CM_NOT_SUPP_IN_CURR_DISPLAYMODE = (182);/* color mode is not supported in the current displaymode					*/ 
			public const int NO_IR_FILTER = (183);
			public const int STARTER_FW_UPLOAD_NEEDED = (184);		/* device starter firmware is not compatible		*/
			/// <summary>
			/// The DR_* codes share their values (185 to 194) with the unprefixed names at the top
			/// of this struct.
			/// </summary>
			public const int DR_LIBRARY_NOT_FOUND = (185);		/* DirectRenderer.dll not found						*/ 
			public const int DR_DEVICE_OUT_OF_MEMORY = (186);		/* Not enough device memory available				*/ 
			public const int DR_CANNOT_CREATE_SURFACE = (187);		/* Cannot create DirectRenderer surface				*/
			public const int DR_CANNOT_CREATE_VERTEX_BUFFER = (188);		/* Cannot create DirectRenderer vertex buffer		*/
			public const int DR_CANNOT_CREATE_TEXTURE = (189);		/* Cannot create DirectRenderer texture				*/ 
			public const int DR_CANNOT_LOCK_OVERLAY_SURFACE = (190);		/* Cannot lock DirectRenderer overlay surface		*/ 
			public const int DR_CANNOT_UNLOCK_OVERLAY_SURFACE = (191);		/* Cannot unlock DirectRenderer overlay surface		*/ 
			public const int DR_CANNOT_GET_OVERLAY_DC = (192);		/* Cannot get DirectRenderer display context		*/ 
			public const int DR_CANNOT_RELEASE_OVERLAY_DC = (193);		/* Cannot release DirectRenderer display context	*/ 
			public const int DR_DEVICE_CAPS_INSUFFICIENT = (194);		/* DirectRenderer: display adaptor with insufficient capabilities */
			public const int INCOMPATIBLE_SETTING = (195);		/* Operation is not possible because of another incompatible setting */
			public const int DR_NOT_ALLOWED_WHILE_DC_IS_ACTIVE = (196);		/* Operation is not possible while the display DC is active	*/
			public const int DEVICE_ALREADY_PAIRED = (197);		/* the device is already paired to another PC				*/
			public const int SUBNETMASK_MISMATCH = (198);		/* the device's subnetmask does not fit to the PC's subnetmask	*/
			public const int SUBNET_MISMATCH = (199);		/* the device and host are not located on the same subnet	*/
			public const int INVALID_IP_CONFIGURATION = (200);		/* the device's IP configuration does not fit to the PC's IP configuration	*/
			public const int DEVICE_NOT_COMPATIBLE = (201);		/* this camera model will not support this functionality, consider contacting sales/support for the availability of this functionality in other camera models */
			public const int NETWORK_FRAME_SIZE_INCOMPATIBLE = (202);		/* the image settings (heigth, width, color depth) exceed the bandwith of the Ethernet connection (network packet size to small or Jumbo frames wrong configured)	*/
			public const int NETWORK_CONFIGURATION_INVALID = (203);		/* something is wrong with the network configuration (e.g. mtu size)	*/
			public const int ERROR_CPU_IDLE_STATES_CONFIGURATION = (204);		/* desired CPU idle state setting could not be set	*/
		}


		/// <summary>
        /// Defines the values for error reporting used in uc480_ErrReportMode().
		/// </summary>
		public struct ERROR_REPORT
		{
			/// <summary>
			/// 0x8000 reads the current mode instead of setting it.
			/// </summary>
			public const int GETMODE = (0x8000);
			public const int DISABLE = (0);
			public const int ENABLE = (1);
		}

	
        /// <summary>
        /// Defines the structure containing relevant device information concerning adapter configuration
        /// </summary>
        public struct ETH_ADAPTER_INFO
        {
            /// <summary>
            /// ID of the Ethernet adapter
            /// </summary>
            public UInt32 u32AdapterID;	
            
            /// <summary>
            /// Ethernet configuration of this device adapter
            /// </summary>
            public ETH_ETHERNET_CONFIGURATION Ethcfg;	
            
            /// <summary>
            /// DHCP feature for host port's network interface
            /// </summary>
            public bool bIsEnabledDHCP;	
            
            /// <summary>
            /// host port's automatic IP address setup
            /// </summary>
            public ETH_AUTOCFG_IP_SETUP AutoCfgIp;	
            
            /// <summary>
            /// true: the automatic IP range is valid
            /// </summary>
            public bool bIsValidAutoCfgIpRange;	

            /// <summary>
            /// count of known devices 
            /// </summary>
            public UInt32 u32CntDevicesKnown;	
            
            /// <summary>
            /// count of paired/used devices
            /// </summary>
            public UInt32 u32CntDevicesPaired;	
            
            /// <summary>
            /// packet filter 
            /// </summary>
            public UInt16 u16PacketFilter;	
        }


        /// <summary>
        /// Defines an IP4 address, each octet is accessible 
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public struct ETH_ADDR_IPV4
        {
            /// <summary>
            /// octet 1
            /// </summary>
            [FieldOffset(0)]
            public byte by1;

            /// <summary>
            /// octet 2
            /// </summary>
            [FieldOffset(1)]
            public byte by2;

            /// <summary>
            /// octet 3
            /// </summary>
            [FieldOffset(2)]
            public byte by3;

            /// <summary>
            /// octet 4
            /// </summary>
            [FieldOffset(3)]
            public byte by4;

            /// <summary>
            /// IP address - all octets packed 
            /// </summary>
            [FieldOffset(0)]
            public UInt32 u16Addr;
        }


        /// <summary>
        /// Defines a MAC address
        /// </summary>
        public struct ETH_ADDR_MAC
        {
            /// <summary>
            /// the octets of the hardware address
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
            public string abyOctet;
        }

        /// <summary>
        /// setup automatic ip address configuration, the automatic IP is selected out of the Auto-IP range
        /// </summary>
        public struct ETH_AUTOCFG_IP_SETUP
        {
            /// <summary>
            /// startaddress of automatic IP address configuration
            /// </summary>
            public ETH_ADDR_IPV4 IpAutoCfgIpRangeBegin;

            /// <summary>
            /// endaddress of automatic IP address configuration
            /// </summary>
            public ETH_ADDR_IPV4 IpAutoCfgIpRangeEnd;
        }

        /// <summary>
        /// Defines the structure containing relevant device information
        /// </summary>
        public struct ETH_DEVICE_INFO
        {
            /// <summary>
            /// heartbeat info section
            /// </summary>
            public ETH_DEVICE_INFO_HEARTBEAT InfoDevHeartbeat;

            /// <summary>
            /// control info section
            /// </summary>
            public ETH_DEVICE_INFO_CONTROL InfoDevControl;

            /// <summary>
            ///Adapter info section 
            /// </summary>
            public ETH_ADAPTER_INFO InfoAdapter;

            /// <summary>
            ///driver info section 
            /// </summary>
            public ETH_DRIVER_INFO InfoDriver;
        }


        /// <summary>
        ///Data of control section (TCP) of device info
        /// </summary>
        public struct ETH_DEVICE_INFO_CONTROL
        {
            /// <summary>
            ///device ID
            /// </summary>
            public UInt32 u32DeviceID;
            
            /// <summary>
            ///device control status
            /// </summary>
            public UInt32 u32ControlStatus;
        }

        /// <summary>
        ///Data of heartbeat section (UDP)of device info
        /// </summary>
        public struct ETH_DEVICE_INFO_HEARTBEAT
        {
            /// <summary>
            ///serial number
            /// </summary>
            public string strAbySerialNumber;
            
            /// <summary>
            ///device type
            /// </summary>
            public byte byDeviceType;
            
            /// <summary>
            ///camera id
            /// </summary>
            public byte byCameraID;
            
            /// <summary>
            ///sensor id
            /// </summary>
            public UInt16 u16SensorID;
            
            /// <summary>
            ///size of frame memory
            /// </summary>
            public UInt16 u16SizeImgMem_MB;
            
            /// <summary>
            ///version of starter firmware
            /// </summary>
            public UInt32 u32VerStarterFirmware;
            
            /// <summary>
            ///version of runtime firmware
            /// </summary>
            public UInt32 u32VerRuntimeFirmware;
            
            /// <summary>
            ///camera status
            /// </summary>
            public UInt32 u32Status;
            
            /// <summary>
            ///device temperature value
            /// </summary>
            public UInt16 u16Temperature;
            
            /// <summary>
            ///link speed [Mb]
            /// </summary>
            public UInt16 u16LinkSpeed_Mb;
            
            /// <summary>
            ///ethernet module address
            /// </summary>
            public ETH_ADDR_MAC MacDevice;
            
            /// <summary>
            ///offset from heartbeat port
            /// </summary>
            public UInt16 u16ComportOffset;
            
            /// <summary>
            ///persistent ip config
            /// </summary>
            public ETH_IP_CONFIGURATION IpcfgPersistentIpCfg;
            
            /// <summary>
            ///current ip config
            /// </summary>
            public ETH_IP_CONFIGURATION IpcfgCurrentIpCfg;
            
            /// <summary>
            ///mac address of paired PC
            /// </summary>
            public ETH_ADDR_MAC MacPairedHost;
            
            /// <summary>
            ///ip address of paired PC
            /// </summary>
            public ETH_ADDR_IPV4 IpPairedHostIp;
            
            /// <summary>
            ///real start of automatic IP address configuration
            /// </summary>
            public ETH_ADDR_IPV4 IpAutoCfgIpRangeBegin;
            
            /// <summary>
            ///real end of automatic IP address configuration
            /// </summary>
            public ETH_ADDR_IPV4 IpAutoCfgIpRangeEnd;
            
            /// <summary>
            /// user data
            /// </summary>
            public string strAbyUserSpace;
        }


        /// <summary>
        /// Defines the structure containing relevant device information concerning the driver
        /// </summary>
        public struct ETH_DRIVER_INFO
        {
            /// <summary>
            ///minimum version of starter firmware
            /// </summary>
            public UInt32 u32MinVerStarterFirmware;
            
            /// <summary>
            ///maximum version of starter firmware
            /// </summary>
            public UInt32 u32MaxVerStarterFirmware;
        }

        /// <summary>
        /// configuration of Ip and Mac address
        /// </summary>
        public struct ETH_ETHERNET_CONFIGURATION
        {
            /// <summary>
            ///IP configuration
            /// </summary>
            public ETH_IP_CONFIGURATION Ipcfg;
            
            /// <summary>
            ///MAC address
            /// </summary>
            public ETH_ADDR_MAC Mac;
        }


        /// <summary>
        /// configuration of Ip address and subnetmask
        /// </summary>
        public struct ETH_IP_CONFIGURATION
        {
            /// <summary>
            ///ip address
            /// </summary>
            public ETH_ADDR_IPV4 IpAddress;

            /// <summary>
            ///subnetmask
            /// </summary>
            public ETH_ADDR_IPV4 IpSubnetmask;
        }


		/// <summary>
		/// Constants used for message events.
		/// </summary>
		public struct EVENT
		{
			// is_InitEvent() parameters
			public const int SET_FRAME = 2;
			public const int SET_EXTTRIG = 3;
			public const int SET_VSYNC = 4;
			public const int SET_SEQ = 5;
			public const int SET_STEAL = 6;
			public const int SET_TRANSFER_FAILED = 8;			
			/// <summary>
			/// Has the same value as SET_TRANSFER_FAILED. These are two names for one event.
			/// </summary>
			public const int SET_CAPTURE_STATUS = 8;			
			public const int SET_DEVICE_RECONNECTED = 9;
			public const int SET_MEMORY_MODE_FINISH = 10;
			public const int SET_FRAME_RECEIVED = 11;
			public const int SET_WB_FINISHED = 12;
			public const int SET_AUTOBRIGHTNESS_FINISHED = 13;
			public const int SET_OVERLAY_DATA_LOST = 16;

			// hotplug extenalion for device list
			public const int SET_REMOVE = 128;
			public const int SET_REMOVAL = 129;
			public const int SET_NEW_DEVICE = 130;
		}

		/// <summary>
		/// Constants for uc480_exposure().
		/// </summary>
		public struct EXPOSURE
		{
			/// <summary>
			/// These commands run in sequence from 1 to 18. The CAP_* bits below are a different
			/// set: they are results to test with AND, not commands.
			/// </summary>
			public const uint GET_CAPS = 1;   	// get supported caps
			public const uint GET_EXPOSURE_DEFAULT = 2;	// get exposure default value
			public const uint GET_EXPOSURE_RANGE_MIN = 3;	// get min exposure value
			public const uint GET_EXPOSURE_RANGE_MAX = 4;	// get max exposure value
			public const uint GET_EXPOSURE_RANGE_INC = 5;	// get increment exposure value
			public const uint GET_EXPOSURE_RANGE = 6;	// get increment exposure value
			public const uint GET_EXPOSURE = 7;	// get exposure value
			public const uint GET_FINE_INCREMENT_RANGE_MIN = 8;	// get min range of exposure value when FINE INCREMENT is enabled
			public const uint GET_FINE_INCREMENT_RANGE_MAX = 9;	// get max range of exposure value when FINE INCREMENT is enabled
			public const uint GET_FINE_INCREMENT_RANGE_INC = 10;	// get increment of exposure value  when FINE INCREMENT is enabled
			public const uint GET_FINE_INCREMENT_RANGE = 11;	// get range exposure value  when FINE INCREMENT is enabled
			public const uint SET_EXPOSURE = 12;	// set exposure value
			public const uint GET_LONG_EXPOSURE_RANGE_MIN = 13;	// get min range of exposure value when LONG_EXPOSURE is enabled
			public const uint GET_LONG_EXPOSURE_RANGE_MAX = 14;	// get max range of exposure value when LONG_EXPOSURE is enabled
			public const uint GET_LONG_EXPOSURE_RANGE_INC = 15;	// get increment of exposure value  when LONG_EXPOSURE is enabled
			public const uint GET_LONG_EXPOSURE_RANGE = 16;	// get range exposure value  when LONG_EXPOSURE is enabled
			public const uint GET_LONG_EXPOSURE_ENABLE = 17;	// get current state of long shutter (enabled/disabled)
			public const uint SET_LONG_EXPOSURE_ENABLE = 18;	// enable/disable long exposure	

			public const uint CAP_EXPOSURE = 0x0001;		// exposure time can be changed
			public const uint CAP_FINE_INCREMENT = 0x0002; 		// fine increment mode supported
			public const uint CAP_LONG_EXPOSURE = 0x0004;		// long exposure mode supported

			/// <summary>
			/// The older query codes in the 0x8000 range belong to a different call from the
			/// numbered commands above.
			/// </summary>
			public const int GET_EXPOSURE_TIME			= 0x8000;
			public const int GET_DEFAULT_EXPOSURE		= 0x8001;
			public const int GET_EXPOSURE_MIN_VALUE		= 0x8002;
			public const int GET_EXPOSURE_MAX_VALUE	 	= 0x8003;
			public const int GET_EXPOSURE_INCREMENT		= 0x8004;
			public const int GET_EXPOSURE_FINE_INCREMENT = 0x8005;
		}

		/// <summary>
		/// Constants for uc480_facedetection()
		/// </summary>
		public struct FACEDETECTION 
		{
			// io commands for uc480_facedetection()
			public const uint GET_CAPABILITIES        = 0x00000000;   	// retrieves information of current area of interest support
			                                              			 
			public const uint SET_DISABLE             = 0x00000001;   	// deactivate face detection
			public const uint SET_ENABLE              = 0x00000002;   	// activate face detection
			                                              			 
			public const uint SET_SEARCH_ANGLE        = 0x00000003;   	// set new search angle
			public const uint GET_SEARCH_ANGLE        = 0x00000004;   	// get current search angle
			                                              			 
			public const uint SET_SEARCH_ANGLE_ENABLE = 0x00000005;   	// enable angle dependency
			public const uint SET_SEARCH_ANGLE_DISABLE= 0x00000006;   	// disable angle dependency
			public const uint GET_SEARCH_ANGLE_ENABLE = 0x00000007;   	// get current state
			 
			public const uint SET_SEARCH_AOI    	  = 0x00000008;   	// set search window
			public const uint GET_SEARCH_AOI    	  = 0x00000009;   	// get search window
			 
			public const uint GET_FACE_LIST    	      = 0x0000000A;  	// get information on currently detected faces
			public const uint GET_NUMBER_FACES        = 0x0000000B;  	// get information on the number of currently detected faces
			 
			public const uint SET_SUSPEND             = 0x0000000C;  	// stop FD temporarily
			public const uint SET_RESUME              = 0x0000000D;  	// continue previously stopped FD
			 
			/// <summary>
			/// A higher face count raises the CPU load of detection.
			/// </summary>
			public const uint GET_MAX_NUM_FACES       = 0x0000000E;   	//specifies the maximum number of faces detected in the current image. ATTENTION: The CPU utilization of the algorithm could be extreme with high number of faces
			public const uint SET_INFO_MAX_NUM_OVL    = 0x0000000F;     // set the maximum number of overlays to be rendered
			public const uint GET_INFO_MAX_NUM_OVL    = 0x00000010;     // get the maximum number of overlays to be rendered
			public const uint SET_INFO_OVL_LINE_WIDTH = 0x00000011;     // set the width of a face indicating frame in pixels
			public const uint GET_INFO_OVL_LINE_WIDTH = 0x00000012;     // get the width of a face indicating frame in pixels
			                                            			 
			public const uint GET_ENABLE              = 0x00000013;   	// check if FD is actually running
			public const uint GET_SUSPEND             = 0x00000014;   	// check if FD is actually suspended
			                                            			 
			public const uint GET_HORIZONTAL_RESOLUTION = 0x00000015;  	// get the horizontal resolution of the sensor
			public const uint GET_VERTICAL_RESOLUTION   = 0x00000016; 	// get the vertical resolution of the sensor
		}

		/// <summary>
		/// Defines the respecive structure of the face entries
		/// </summary>
		public struct FDT_INFO_EL
		{
			// position of face
			public Int32 s32FacePosX;
			public Int32 s32FacePosY;

			// size
			public Int32 s32FaceWidth;
			public Int32 s32FaceHeight;

			// head angle in degree 
			public Int32 s32Angle;
			
			// head posture in degree no data available at the moment
			public UInt32 u32Posture;

			//system timestamp
			public UEYETIME TimestampSystem;			

			// reserved for future use
			public UInt64 u64Reserved;
			/// <summary>
			/// Fixed buffer, so unsafe code is needed. 4 uints = 16 bytes, which keeps the entry
			/// size that the native list stride depends on.
			/// </summary>
			public unsafe fixed uint Reserved2[4];
		}
        
		/// <summary>
		/// Defines the respecive structure of the face lists
		/// </summary>
		public struct FDT_INFO_LIST
		{
			// size of list in byte including ist header with nReserved
			public UInt32 nSizeOfListEntry;
		    
			// total number of faces that have been detected, _this_ might be larger than nNumListElements
			public UInt32 nNumDetectedFaces;
		    
			// actual number of list elements
			public UInt32 nNumListElements;
		    
			// reserved
			public unsafe fixed uint nReserved[4];
            
			// detected faces list
			public FDT_INFO_EL FaceEntry;
		} 

		/// <summary>
		/// Constants for uc480_focus
		/// </summary>
			
		public struct FOCUS
		{
			// capability flags
			public const uint CAP_INVALID        = 0x00000000;
			/// <summary>
			/// CAP_* bits come back ORed together from GET_CAPABILITIES, and each one is tested
			/// with AND.
			/// </summary>
			public const uint CAP_AUTOFOCUS_SUPPORTED 	= 0x00000001;		// autofocus can be switched on
			public const uint CAP_MANUAL_SUPPORTED 	    = 0x00000002;		// manual focus can be switched on
			public const uint CAP_GET_DISTANCE 			= 0x00000004;		// object distance can be determined
			public const uint CAP_SET_AUTOFOCUS_RANGE 	= 0x00000008;		// autofocus range can be set
		    public const uint CAP_AUTOFOCUS_FDT_AOI 	= 0x00000010;		// FD AOI can be set
		 
			// value of range (only for UC480::AF::AutofocusRange)
		    public const uint RANGE_NORMAL     = 0x00000001;		// focus in range in normal mode (distance depending on lens 20cm - infinity)
		    public const uint RANGE_ALLRANGE   = 0x00000002;		// focus in all possible range (distance depending on lens 10cm - infinity)
		    public const uint RANGE_MACRO      = 0x00000004;		// focus in macro range with specific settings (distance depending on lens 10 - 50cm)
		 
			// mode for uc480_auto_focus
			public const uint GET_CAPABILITIES         = 0x00000000;    // get supported focus capabilities
			public const uint SET_DISABLE_AUTOFOCUS    = 0x00000001;    // switch off autofocus
			public const uint SET_ENABLE_AUTOFOCUS     = 0x00000002;    // switch on autofocus
			public const uint GET_AUTOFOCUS_ENABLE     = 0x00000003;    // get current autofocus state
			public const uint SET_AUTOFOCUS_RANGE      = 0x00000004;    // set focus searching range
			public const uint GET_AUTOFOCUS_RANGE      = 0x00000005;    // get focus searching range
			public const uint GET_DISTANCE             = 0x00000006;    // get estimated distance
			public const uint SET_MANUAL_FOCUS         = 0x00000007;    // set manual focus value
			public const uint GET_MANUAL_FOCUS         = 0x00000008;    // get manual focus value
			public const uint GET_MANUAL_FOCUS_MIN     = 0x00000009;    // get manual focus value range min
			public const uint GET_MANUAL_FOCUS_MAX     = 0x0000000A;    // get manual focus value range max
			public const uint GET_MANUAL_FOCUS_INC     = 0x0000000B;    // get manual focus value range increment
		    public const uint SET_ENABLE_AF_FDT_AOI    = 0x0000000C;    // enable FD AOI usage for autofocus
		    public const uint SET_DISABLE_AF_FDT_AOI   = 0x0000000D;    // disable FD AOI usage for autofocus
		    public const uint GET_AF_FDT_AOI_ENABLE    = 0x0000000E;    // get FD AOI usage state for autofocus
		}

		/// <summary>
		/// Constants used for framerate
		/// </summary>
		public struct FRAMERATE
		{
			public const int GET_FRAMERATE = (0x8000);
			public const int GET_DEFAULT_FRAMERATE = (0x8001);
		}

		/// <summary>
		/// Constants used for uc480_gain().
		/// </summary>
		public struct GAIN
		{
			public const int GET_MASTER	= 0x8000;
			public const int GET_RED = 0x8001;
			public const int GET_GREEN = 0x8002;
			public const int GET_BLUE = 0x8003;
			public const int GET_DEFAULT_MASTER = 0x8004;
			public const int GET_DEFAULT_RED = 0x8005;
			public const int GET_DEFAULT_GREEN = 0x8006;
			public const int GET_DEFAULT_BLUE = 0x8007;

			public const int GET_BOOST = 0x8008;
			public const int SET_BOOST_ON = 1;
			public const int SET_BOOST_OFF = 0;
			public const int GET_SUPPORTED_BOOST = 2;
		}

		/// <summary>
		/// Constants used for uc480_gain_factor().
		/// </summary>
		public struct GAIN_FACTOR
		{
			/// <summary>
			/// Values are percentages in 16.16 fixed point. For example, 100 % is 100 &lt;&lt; 16 =
			/// 6553600, and 1.5 % is 0x00018000.
			/// </summary>
			public const int GET_MASTER = 0x8000;	// return master gain factor in % (fixpoint 16.16)
			public const int GET_RED = 0x8001;		// return red gain factor in % (fixpoint 16.16)
			public const int GET_GREEN = 0x8002;	// return green gain factor in % (fixpoint 16.16)
			public const int GET_BLUE = 0x8003;	// return blue gain factor in % (fixpoint 16.16)
			public const int SET_MASTER = 0x8004;	// set master gain factor in % (fixpoint 16.16)
			public const int SET_RED = 0x8005;		// set red channel gain factor in % (fixpoint 16.16)
			public const int SET_GREEN = 0x8006;	// set green channel gain factor in % (fixpoint 16.16)
			public const int SET_BLUE = 0x8007;	// set blue channel gain factor in % (fixpoint 16.16)
			public const int GET_DEFAULT_MASTER = 0x8008;	// return default master gain factor in % (fixpoint 16.16)
			public const int GET_DEFAULT_RED = 0x8009;	// return default red gain factor in % (fixpoint 16.16)
			public const int GET_DEFAULT_GREEN = 0x800a;		// return default green gain factor in % (fixpoint 16.16)
			public const int GET_DEFAULT_BLUE = 0x800b;	// return default blue gain factor in % (fixpoint 16.16)
			public const int INQUIRE_MASTER = 0x800c;	// return master gain indicated if it were applied to the sensor in % (fixpoint 16.16)
			public const int INQUIRE_RED = 0x800d;	// return red gain indicated if it were applied to the sensor in % (fixpoint 16.16)
			public const int INQUIRE_GREEN = 0x800e;		// return green gain indicated if it were applied to the sensor in % (fixpoint 16.16)
			public const int INQUIRE_BLUE = 0x800f;	// return blue gain indicated if it were applied to the sensor in % (fixpoint 16.16)
		}

		/// <summary>
		/// Constants used for uc480_global_shutter().
		/// </summary>
		public struct GLOBAL_SHUTTER
		{
			public const int SET_GLOBAL_SHUTTER_ON	= 1;
			public const int SET_GLOBAL_SHUTTER_OFF	= 0;
			public const int GET_GLOBAL_SHUTTER	= 0x0010;
			public const int GET_SUPPORTED_GLOBAL_SHUTTER = 0x0020;
		}

		public struct HARDWARE
		{
			// constants used in uc480_hardware_gamma
			public const int GET_HW_GAMMA					= 0x8000;
			public const int GET_HW_SUPPORTED_GAMMA			= 0x8001;
			public const int SET_HW_GAMMA_OFF				= 0;
			public const int SET_HW_GAMMA_ON				= 1;			
		}

        /// <summary>
		/// Constants used for uc480_hdr().
		/// </summary>
		public struct HDR
		{
			// operation modes

			// no HDR capable operation mode
			public const int NOT_SUPPORTED = 0;

			// operation via kneepoint curve
			public const int KNEEPOINTS = 1;

			public const int DISABLE = 0;

			public const int ENABLE = 1;
		}


		/// <summary>
		/// Constants used for uc480_hotpixel().
		/// </summary>
		public struct HOTPIXEL
		{
			public const int DISABLE_CORRECTION = 0x0000;
			public const int ENABLE_SENSOR_CORRECTION = 0x0001;
			public const int ENABLE_CAMERA_CORRECTION = 0x0002;
			public const int ENABLE_SOFTWARE_USER_CORRECTION = 0x0004;
			public const int DISABLE_SENSOR_CORRECTION = 0x0008;
		                   
			public const int GET_CORRECTION_MODE = 0x8000;
			public const int GET_SUPPORTED_CORRECTION_MODES = 0x8001;
		                   
			public const int GET_SOFTWARE_USER_LIST_EXISTS = 0x8100;
			public const int GET_SOFTWARE_USER_LIST_NUMBER = 0x8101;
			public const int GET_SOFTWARE_USER_LIST = 0x8102;
			public const int SET_SOFTWARE_USER_LIST = 0x8103;
			public const int SAVE_SOFTWARE_USER_LIST = 0x8104;
			public const int LOAD_SOFTWARE_USER_LIST = 0x8105;
			public const int SAVE_SOFTWARE_USER_LIST_UNICODE = 0x8111;
			public const int LOAD_SOFTWARE_USER_LIST_UNICODE = 0x8112;
		                   
			public const int GET_CAMERA_FACTORY_LIST_EXISTS = 0x8106;
			public const int GET_CAMERA_FACTORY_LIST_NUMBER = 0x8107;
			public const int GET_CAMERA_FACTORY_LIST = 0x8108;
		                   
			public const int GET_CAMERA_USER_LIST_EXISTS = 0x8109;
			public const int GET_CAMERA_USER_LIST_NUMBER = 0x810A;
			public const int GET_CAMERA_USER_LIST = 0x810B;
			public const int SET_CAMERA_USER_LIST = 0x810C;
		    public const int GET_CAMERA_USER_LIST_MAX_NUMBER = 0x810D;
			public const int DELETE_CAMERA_USER_LIST = 0x810E;
		                   
			public const int GET_MERGED_CAMERA_LIST_NUMBER = 0x810F;
			public const int GET_MERGED_CAMERA_LIST = 0x8110;
		}

		/// <summary>
		/// Constants for uc480_imageformat().
		/// </summary>
		public struct IMAGEFORMAT 
		{
			// image formatting commands
			public const uint GET_NUM_ENTRIES      	= 0x01;     // get number of supported image formats
			public const uint GET_LIST             	= 0x02;     // get list of supported image formats
			public const uint SET_FORMAT           	= 0x03;     // set current format (default = IMG_IMAGE_FORMAT_FREERUN)
			/// <summary>
			/// When this is supported, arbitrary AOI sizes must be multiples of 4, so 1282 is
			/// invalid and 1280 is valid.
			/// </summary>
			public const uint GET_ARBITRARY_AOI_SUPPORTED = 0x04;  // uc480 XS only: resolution of arbitrary AOIs has to be a multiple of 4 to access any AOI position
			public const uint GET_FORMAT_INFO = 0x05;  // get additional information on the queried format
		}

		/// <summary>
		/// Defines the respecive structure of the image info
		/// </summary>
		public struct IMAGEINFO
		{
			// internal use only
			public Int32	s32Flags;

			// reserved
			public unsafe fixed byte Reserved1[4];

			// device timestamp
			public UInt64 u64TimestampDevice;

			// system timestamp
			public UEYETIME TimestampSystem;			

			// io-port status at capture time
			public Int32	s32IoStatus;

			// index of active area of interest / memory
			public Int16	s16AOIIndex;

			// # of cycle of multi memory capture
			public Int16	s16AOICycle;

			// frame number
			public UInt64 u64FrameNumber;

			// number of allocated image buffers (only for internal use)
			public Int32	s32ImageBuffers;

			// number of currently used image buffers (only for internal use)
			public Int32	s32ImageBuffersInUse;

			// used for stride alignment
			public Int32	s32Reserved3;

			//Actual image height
			public Int32	s32ImageHeight;

			//Actual image width
			public Int32	s32ImageWidth;
		}

		/// <summary>
		/// Defines image file types
		/// 【ImageParameters.s32Type】
		/// </summary>
		public struct IMAGE_FILE_TYPES 
		{
			public const int BMP = 0;
			public const int JPG = 1;
			public const int PNG = 2;
			public const int RAW = 4;
			public const int TIF = 8;			 			
		}

		/// <summary>
		/// Defines the respecive structure of the image format information
		/// </summary>
		public struct IMAGE_FORMAT_INFO 
		{
			/// <summary>
			/// 64 name bytes plus 88 reserved bytes (22 uints) keep this struct at the native size.
			/// </summary>
			public Int32 s32FormatId;					// ID of the format // U sed to Set and Get the format
			public UInt32 u32Width;						// width of the format
			public UInt32 u32Height;					// height of the format
			public Int32 s32X0;							// x position in the sensor array (left) // see IS_AOI_IMAGE_GET_POS_X
			public Int32 s32Y0;							// y position in the sensor array (top)	// see IS_AOI_IMAGE_GET_POS_Y
			public UInt32 u32SupportedCaptureModes;		// IS_CM_...	// see UEYE_IMAGEFORMAT_SUPPORTED_XXX
			public UInt32 u32BinningMode;				// 0 or IS_BINNING_...
			public UInt32 u32SubsamplingMode;			// 0 or IS_SUBSAMPLING_...

			// overall captions for the image format
			public unsafe fixed byte strFormatName[64];

			/// <summary>
			/// A factor below 1 shrinks the image, e.g. 0.5 turns 1280 pixels into 640.
			/// </summary>
			public double f64SensorScalerFactor;		// e.g. 0.5, 0.5, 0,25, 2.75  // see IS_AOI_IMAGE_GET_SIZE...

			// reserved 
			public unsafe fixed uint u32Reserved[88 / 4];
		};

		/// <summary>
		///  Defines the respecitive list of available image formats
		/// </summary>
		public struct IMAGE_FORMAT_LIST
		{
			/// <summary>
			/// Only the first element of the list is declared. The rest follow at strides of
			/// sizeof(IMAGE_FORMAT_INFO), with the count taken from GET_NUM_ENTRIES.
			/// </summary>
			public IMAGE_FORMAT_INFO FormatInfo;
		};

		/// <summary>
		/// Constants used for uc480_image_Parameters().
		/// </summary>
		public struct IMAGE_PARAMETERS
		{
			public const int GET_BRIGHTNESS = 0x8000;

			public const int MIN_BRIGHTNESS = 0;
			public const int MAX_BRIGHTNESS = 255;
			public const int DEFAULT_BRIGHTNESS = -1;

			public const int GET_CONTRAST = 0x8000;

			public const int MIN_CONTRAST = 0;
			public const int MAX_CONTRAST = 511;
			public const int DEFAULT_CONTRAST = -1;

			public const int GET_GAMMA = 0x8000;

			public const int MIN_GAMMA = 1;
			public const int MAX_GAMMA = 1000;
			public const int DEFAULT_GAMMA = -1;
		}

		/// <summary> Constants used for Dynamic Image Stabilization
		/// </summary>
		public struct IMAGE_STABILIZATION
		{
			// capability flags
			public const uint CAP_INVALID                 = 0x0;
			public const uint CAP_SUPPORTED 	          = 0x1;	// supported

			// commands for uc480_image_stabilization 
			public const uint GET_CAPABILITIES            = 0x00000000;
			public const uint SET_DISABLE                 = 0x00000001;
			public const uint SET_ENABLE                  = 0x00000002;
			public const uint GET_ENABLE                  = 0x00000003;	
		}

		/// <summary>
		/// Constants used for the interface type
		/// </summary>
		public struct INTERFACETYPE
		{
			/// <summary>
			/// The same values as the UEYE_USB and UEYE_ETH base codes in BOARDTYPE and CAMERATYPE.
			/// </summary>
			public const int USB = 0x40;
			public const int ETH = 0x80;
		}


		/// <summary>
		/// Constants used for uc480_io().
		/// </summary>
		public struct IO
		{
			// GPIO bit definitions (usually used for commands uc480 GPIOs)
			public const uint GPIO_1                    		= 0x00000001;	// bit 0
			public const uint GPIO_2                    		= 0x00000002;	// bit 1
			public const uint GPIO_3                    		= 0x00000004;	// bit 2
			public const uint GPIO_4                    		= 0x00000008;	// bit 3

			// commands for uc480_io_get_gpio_configuration/uc480_io_set_gpio_configuration/uc480_io_get_supported_gpios commands
			public const uint GPIOS_GET_SUPPORTED       		= 0x00000001;	// get supported GPIO configurations      
			public const uint GPIOS_GET_SUPPORTED_INPUTS    	= 0x00000002;	// get supported GPIO input configurations
			public const uint GPIOS_GET_SUPPORTED_OUTPUTS   	= 0x00000003;	// get supported GPIO output configurations
			public const uint GPIOS_GET_DIRECTION       		= 0x00000004;	// get direction bit mask (input/output)   
			public const uint GPIOS_SET_DIRECTION       		= 0x00000005;	// set direction bit mask (input/output)   
			public const uint GPIOS_GET_STATE           		= 0x00000006;	// get state bit mask (high/low)           
			public const uint GPIOS_SET_STATE           		= 0x00000007;	// set state bit mask for used outputs (high/low)

			// general commands for uc480_io_led commands
			public const uint LED_STATE_1               		= 0x00000000;	// 'static green' with older cameras (UI 103x, UI106x, UI124x)
			public const uint LED_STATE_2               		= 0x00000001;	// 'static red' with older cameras (UI 103x, UI106x, UI124x)
			public const uint LED_GET_STATE             		= 0x00000008;	// get current LED state
			public const uint LED_SET_STATE             		= 0x00000009;	// set current LED state
			public const uint LED_TOGGLE_STATE              	= 0x0000000A;	// toggle current LED state            
			
			// mode settings (applying a mode --> GPIO automatically switches to a fixed direction/function)
			public const uint FLASH_MODE_OFF                	= 0x00000000;	// use GPIO as regular I/O 
			public const uint FLASH_MODE_TRIGGER_LO_ACTIVE  	= 0x00000001;	// low active flash signal, pulse length (flash duration) can be configured
			public const uint FLASH_MODE_TRIGGER_HI_ACTIVE  	= 0x00000002;	// high active flash signal, pulse length (flash duration) can be configured
			public const uint FLASH_MODE_CONSTANT_HIGH      	= 0x00000003;	// state of GPIO is constantly high
			public const uint FLASH_MODE_CONSTANT_LOW       	= 0x00000004;	// state of GPIO is constantly low
			public const uint FLASH_MODE_FREERUN_LO_ACTIVE  	= 0x00000005;	// low active flash signal, flash signal is high during sensor integration (exposure) period, max exposure time is limited to max. flash duration TFlashMax
			public const uint FLASH_MODE_FREERUN_HI_ACTIVE  	= 0x00000006;	// high active flash signal, flash signal is high during sensor integration (exposure) period, max exposure time is limited to max. flash duration TFlashMax
			/// <summary>
			/// 0x8000 lies outside both the low mode numbers and the GPIO mask, so it can be
			/// combined with a FLASH_MODE_GPIO_* bit.
			/// </summary>
			public const uint FLASH_MODE_PWM             	= 0x00008000;	// pulse width modulation mode with configurable duty cycle and frequency
			
			// additionally available gpios as FLASH or PWM ports (if not defined, the parameters are set to GPIO_1)
			public const uint FLASH_MODE_GPIO_1    = 0x00000010;			// CAUTION: only for mode FLASH_MODE_PWM!
			public const uint FLASH_MODE_GPIO_2    = 0x00000020;			// CAUTION: only for mode FLASH_MODE_PWM!
			public const uint FLASH_MODE_GPIO_3    = 0x00000040;			// CAUTION: only for mode FLASH_MODE_PWM!
			public const uint FLASH_MODE_GPIO_4    = 0x00000080;			// CAUTION: only for mode FLASH_MODE_PWM!
			/// <summary>
			/// Covers the four GPIO selection bits 0x10 to 0x80. It is ORed with a mode, and (value
			/// &amp; 0xF0) gives the GPIO back.
			/// </summary>
			public const uint FLASH_GPIO_PORT_MASK = 0x000000F0;			// mask value for GPIO selection for the command uc480_io_flash_set_mode() three high bits for GPIO number --> MaxNumberOfUsableGPIOs = 2^3 = 8
			
			// commands for FLASH functions for uc480_io_flash commands (only for trigger signal flash mode)
			public const uint FLASH_GET_GLOBAL_PARAMS            	= 0x0000000B;	// get current global flash delay and duration
			public const uint FLASH_APPLY_GLOBAL_PARAMS            	= 0x0000000C;	// apply current global flash delay and duration to current sensor shutter settings (global shutter mode only)

			// commands for FLASH functions for uc480_io_flash commands (general)
			public const uint FLASH_GET_SUPPORTED_GPIOS				= 0x0000000D;	// get flash supported GPIOs
			public const uint FLASH_GET_PARAMS_MIN                	= 0x0000000E;	// get minimum settable FLASH Delay and Duration
			public const uint FLASH_GET_PARAMS_MAX                	= 0x0000000F;	// get maximum settable FLASH Delay and Duration
			public const uint FLASH_GET_PARAMS_INC                	= 0x00000010;	// get FLASH Delay and Duration granularity
			public const uint FLASH_GET_PARAMS                    	= 0x00000011;	// get current FLASH Delay and Duration for a specified GPIO
			public const uint FLASH_SET_PARAMS                    	= 0x00000012;	// set FLASH Delay and Duration for a specified GPIO
			public const uint FLASH_GET_MODE                    	= 0x00000013;	// get current flash mode of a specified GPIO
			public const uint FLASH_SET_MODE                    	= 0x00000014;	// set flash mode of a specified GPIO

			// commands for PWM functions for uc480_io_pwm commands
			public const uint PWM_GET_SUPPORTED_GPIOS				= 0x00000015;	// get pwm supported GPIOs
			public const uint PWM_GET_PARAMS_MIN                	= 0x00000016;	// get minimum settable PWM frequency and duty cycle
			public const uint PWM_GET_PARAMS_MAX                	= 0x00000017;	// get maximum settable PWM frequency and duty cycle
			public const uint PWM_GET_PARAMS_INC                	= 0x00000018;	// get PWM frequency and duty cycle granularity
			public const uint PWM_GET_PARAMS                    	= 0x00000019;	// get current PWM frequency and duty cycle for a specified GPIO
			public const uint PWM_SET_PARAMS                    	= 0x0000001A;	// set PWM frequency and duty cycle for a specified GPIO
			public const uint PWM_GET_MODE                    		= 0x0000001B;	// get current mode of a specified GPIO
			public const uint PWM_SET_MODE                    		= 0x0000001C;	// set mode of a specified GPIO
		};

        /// <summary>
        /// Defines the respecitive structure for flash firmware functions
        /// </summary>
		public struct IO_FLASH_PARAMS
		{
			// IO PORT
			public UInt32 u32Delay;					// delay time in us
			public UInt32 u32Duration;				// duration time in us --> Preferred use: ignored in freerun mode 
		};
        
        /// <summary>
        /// Defines the respecitive structure for PWM firmware functions
        /// </summary>
		public struct IO_PWM_PARAMS
		{
			// LED
			public double f64Frequency_Hz;			// frequency in Hertz (Hz), see uc480.ini for minimum/maximum values
			/// <summary>
			/// A ratio from 0 to 1, not a percentage. 0.25 means on for a quarter of each period.
			/// </summary>
			public double f64DutyCycle;				// duty cycle (%) --> ratio between on and off state: 0 .. 1 (0..100%)
		};

		/// <summary>
		/// Constants for uc480_ip_config() --> only valid for model UI144xEth
		/// </summary>
		public struct IPCONFIG
		{
			// command
			public const uint QUERY_CAPABILITIES   		    = 0x00000000;

			// value
			public const uint SET_PERSISTENT_IP   		    = 0x01010000;
			/// <summary>
			/// The high byte picks set (0x01) or get (0x02), and the next byte picks persistent
			/// (0x01) or auto-config (0x04), e.g. GET_AUTOCONFIG_IP = 0x02040000.
			/// </summary>
			public const uint SET_AUTOCONFIG_IP     	    = 0x01040000;
			                                        	    
			public const uint GET_PERSISTENT_IP     	    = 0x02010000;
			public const uint GET_AUTOCONFIG_IP     	    = 0x02040000;
			                                        	    
			/// <summary>
			/// Same as SET_AUTOCONFIG_IP with 0x100 added for the per-device variant.
			/// </summary>
			public const uint SET_AUTOCONFIG_IP_BYDEVICE    = 0x01040100;
			public const uint GET_AUTOCONFIG_IP_BYDEVICE    = 0x02040100;

			// CAP-flags
			public const uint CAP_PERSISTENT_IP_SUPPORTED   = 0x00000001;      
			public const uint CAP_AUTOCONFIG_IP_SUPPORTED   = 0x00000004;
		}

		#region Basic

		/// <summary>
		/// Two ints with no padding. It is passed by reference to native calls, so the field order
		/// matters.
		/// </summary>
		public struct IS_POINT_2D
		{
			public int s32X;
			public int s32Y;
		}

		/// <summary>
		/// X, Y, width, height in that order, matching the native rectangle.
		/// </summary>
		public struct IS_RECT			// old function: ueye_man_rect;
		{
			public int s32X;
			public int s32Y;
			public int s32Width;
			public int s32Height;
		}

		public struct IS_SIZE_2D
		{
			public int s32Width;
			public int s32Height;
		}
		#endregion

		/// <summary>
		/// Defines a single kneepoint
		/// </summary>
		public struct KNEEPOINT
		{
            /// <summary>
            /// X value
            /// </summary>
			public double f64X;
		
            /// <summary>
            /// Y value
            /// </summary>
			public double f64Y;
		};

		/// <summary>
		/// Defines a kneepoint array
		/// </summary>
		public struct KNEEPOINTARRAY
		{
            /// <summary>
            /// Number of used kneepoints
            /// </summary>
			public int s32NumberOfUsedKneepoints;
		
            /// <summary>
            /// Kneepoint array
            /// </summary>
			public KNEEPOINT[] Kneepoint;
		};

		/// <summary>
		/// Defines the structure containing technical kneepoint values as well as a custom config in kneepoint mode
		/// </summary>
		public struct KNEEPOINTINFO
		{
            /// <summary>
            /// Maximum number of supported kneepoints
            /// </summary>
			public int s32NumberOfSupportedKneepoints;
			
            /// <summary>
            /// Minimum number of necessary kneepoints
            /// </summary>
			public int s32NumberOfUsedKneepoints;
			
            /// <summary>
            /// Minimum value for the X value
            /// </summary>
			public double f64MinValueX;
			
            /// <summary>
            /// Maximum value for the X value
            /// </summary>
			public double f64MaxValueX;
			
            /// <summary>
            /// Minimum value for the Y value
            /// </summary>
			public double f64MinValueY;
			
            /// <summary>
            /// Maximum value for the Y value
            /// </summary>
			public double f64MaxValueY;
			
            /// <summary>
            /// Defines the two default kneepoints
            /// </summary>
			public KNEEPOINT[] DefaultKneepoint;
			
            /// <summary>
            /// Reserved
            /// </summary>
			public unsafe fixed int Reserved[10];
		}

        /// <summary>
        /// Constants used for callbacks.
        /// </summary>
        public struct MESSAGE
        {
            /// <summary>
            /// The callback message ID, which is distinct from the sub-codes below. The sub-codes
            /// are compared against the message parameter.
            /// </summary>
            public const int UEYE_MESSAGE = 1280;

            public const int FRAME = 0;
            public const int SEQUENCE = 1;
            public const int TRIGGER = 2;
            public const int TRANSFER_FAILED = 3;
            /// <summary>
            /// The same value as TRANSFER_FAILED.
            /// </summary>
            public const int CAPTURE_STATUS = 3;
            public const int DEVICE_RECONNECTED = 4;
            public const int MEMORY_MODE_FINISH = 5;
            public const int FRAME_RECEIVED = 6;
            public const int GENERIC_ERROR = 7;
            public const int STEAL_VIDEO = 8;
            public const int WB_FINISHED = 9;
            public const int AUTOBRIGHTNESS_FINISHED = 10;
            public const int OVERLAY_DATA_LOST = 11;

            // hotplug extension for device list
            public const int DEVICE_REMOVED = 0x1000;
            public const int DEVICE_REMOVAL = 0x1001;
            public const int NEW_DEVICE = 0x1002;
        }
        
        /// <summary>
        /// Constants for uc480_io_set_packet_filter().
        /// </summary>
        public struct PACKETFILTER
        {
            public const int ETH_PCKTFLT_PASSALL = 0x00000000;
            public const int ETH_PCKTFLT_BLOCKUEGET = 0x00000001;
            public const int ETH_PCKTFLT_BLOCKALL = 0x00000002;
        }

		/// <summary>
		/// Constants used for uc480_PixelClock().
		/// </summary>
		public struct PIXELCLOCK
		{
			/// <summary>
			/// 0x8005 lies in the older query range. The other codes are plain command numbers from
			/// 1 to 6.
			/// </summary>
			public const int GET_INC = 0x8005;
			public const int GET_NUMBER = 1;
			public const int GET_LIST = 2;
			public const int GET_RANGE = 3;
			public const int GET_DEFAULT = 4;
			public const int GET = 5;
			public const int SET = 6;
		}

		#region Basic
		/// <summary>
		/// Five consecutive uints, 20 bytes in all. Native calls fill this in place, so the fields
		/// must not be reordered.
		/// </summary>
		public struct RANGE_OF_VALUES_U32
		{
			public UInt32 u32Minimum;
			public UInt32 u32Maximum;
			public UInt32 u32Increment;
			public UInt32 u32Default;
			public UInt32 u32Infinite;
		}

		#endregion

		/// <summary>
		/// Constants used for uc480_render().
		/// </summary>
		public struct RENDER
		{
			public const int GET_MODE = 0x8000;

			public const int DISABLED			= 0x0000;
			public const int NORMAL				= 0x0001;		// fit image into window, keep aspect ratio
			public const int FIT_TO_WINDOW		= 0x0002;		// stretch image to fill window
			/// <summary>
			/// For example, 1280x1024 becomes 640x512.
			/// </summary>
			public const int DOWNSCALE_1_2		= 0x0004;		// downscales image eg 1280x1024 to 640x512
			public const int MIRROR_UPDOWN		= 0x0010;		// flips the image upside down
			public const int DOUBLE_HEIGHT		= 0x0020;           // the image will be resized to double hight
			public const int IHALF_HEIGHT		= 0x0040;		// the image will be resized to half size
			/// <summary>
			/// The two USE_AS_* bits change how the handle or parameter argument is interpreted, so
			/// they are ORed onto a display mode.
			/// </summary>
			public const int USE_AS_DC_HANDLE	= 0x8000;		// the handle will be used as the destination DC
			public const int USE_AS_DC_STRUCTURE = 0x4000;		// the param will be used as IPRWinDCParam structure	(see ueye_h.de)
		}

		/// <summary>
		/// Defines RGB color models
		/// </summary>
		public struct RGB_COLOR_MODEL
		{
			public const uint SRGB_D50 = 0x1;
			public const uint SRGB_D65 = 0x2;
			public const uint CIE_RGB_E = 0x4;
			public const uint ECI_RGB_D50 = 0x8;
			public const uint ADOBE_RGB_D65 = 0x10;
		}

		/// <summary>
		/// Constants used for uc480_ropEffect().
		/// </summary>
		public struct ROP_EFFECT
		{
			public const int GET = 0x8000;
			public const int GET_SUPPORTED = 0x8001;

			public const int SET_MIRROR_NONE = 0;
			public const int SET_MIRROR_UPDOWN = 0x0008;
			public const int SET_MIRROR_UPDOWN_ODD = 0x0010;
			public const int SET_MIRROR_UPDOWN_EVEN = 0x0020;
			public const int SET_MIRROR_LEFTRIGHT = 0x0040;
		}

		/// <summary>
		/// Constants used for uc480_saturation().
		/// </summary>
		public struct SATURATION
		{
			// capability flags
			public const uint CAP_INVALID           	= 0x0;
			public const uint CAP_SATURATION_SUPPORTED	= 0x1;
		 
			// commands for uc480_saturation
			public const uint GET_CAPABILITIES         	= 0x0;		// returns information on additional features
			public const uint GET_VALUE   	            = 0x1;		// returns current saturation value
			public const uint GET_MIN_VALUE   	     	= 0x2;		// returns min. saturation value
			public const uint GET_MAX_VALUE   	     	= 0x3;		// returns max. saturation value
			public const uint GET_INCREMENT 	        = 0x4;		// returns the increment of the saturation adjustment
			public const uint GET_DEFAULT_VALUE   	    = 0x5;		// returns default setting value
			public const uint SET_VALUE        	     	= 0x6;		// set new saturation value
		}

		/// <summary>
		/// Constants used for uc480_scene().
		/// </summary>
		public struct SCENE
		{
			public const uint GET_SUPPORTED_PRESETS         = 0x00000001;   // get supported presets
			public const uint SET_PRESET                    = 0x00000002;   // set new preset
			public const uint GET_PRESET                    = 0x00000003;   // get currently active preset
			public const uint GET_DEFAULT_PRESET            = 0x00000004;   // get default preset

			// gain caps
			public const uint INVALID                       = 0x0;          // no caps
			public const uint SENSOR_AUTOMATIC              = 0x00000001;   // automatic scene detection
			public const uint SENSOR_PORTRAIT               = 0x00000002;
			public const uint SENSOR_SUNNY                  = 0x00000004;
			public const uint SENSOR_ENTERTAINMENT          = 0x00000008;
			public const uint SENSOR_NIGHT                  = 0x00000010;
			public const uint SENSOR_SPORTS                 = 0x00000040;
			public const uint SENSOR_LANDSCAPE              = 0x00000080;
		}

		/// <summary>
		/// Contains constants for all currently available sensor names
		/// </summary>
		public struct SENSOR
		{
			public const int INVALID        = 0x00000;
			public const int UI141X_M       = 0x00001;
			public const int UI141X_C       = 0x00002;
			public const int UI144X_M       = 0x00003;
			public const int UI144X_C       = 0x00004;
			public const int UI145X_C       = 0x00008;
			public const int UI146X_C       = 0x0000A;
			public const int UI148X_M       = 0x0000B;
			public const int UI148X_C       = 0x0000C;
            /// <summary>
            /// IDs do not run in order by model. Always compare against these named values, not
            /// against ranges.
            /// </summary>
            public const int UI149X_M = 0x0003E;
            public const int UI149X_C = 0x0003F;
			public const int UI121X_M       = 0x00010;
			public const int UI121X_C       = 0x00011;
			public const int UI122X_M       = 0x00012;
			public const int UI122X_C       = 0x00013;
			public const int UI164X_C       = 0x00015;
			public const int UI155X_C       = 0x00017;
            public const int UI1225_M = 0x00022;
            public const int UI1225_C = 0x00023;
            public const int UI1645_C = 0x00025;
            public const int UI1555_C = 0x00027;
			public const int UI1545_M       = 0x00028;
			public const int UI1545_C       = 0x00029;
			public const int UI1455_C       = 0x0002B;
			public const int UI1465_C       = 0x0002D;
			public const int UI1485_M       = 0x0002E;
			public const int UI1485_C       = 0x0002F;
            public const int UI1495_M = 0x00040;
            public const int UI1495_C = 0x00041;
			public const int UI112X_M       = 0x0004A;
			public const int UI112X_C       = 0x0004B;
			public const int UI1008_M       = 0x0004C;
			public const int UI1008_C       = 0x0004D;
			public const int UI1240_M       = 0x00050;
			public const int UI1240_C       = 0x00051;
			public const int UI154X_M       = 0x00030;
			public const int UI154X_C       = 0x00031;
			public const int UI1543_M       = 0x00032;
			public const int UI1543_C       = 0x00033;
			public const int UI1453_C       = 0x00035;
			public const int UI1463_C       = 0x00037;
			public const int UI1483_M       = 0x00038;
			public const int UI1483_C       = 0x00039;
            public const int UI1493_M = 0x0004E;
            public const int UI1493_C = 0x0004F;
			public const int UI1544_C       = 0x0003B;
			public const int UI1543_M_WO    = 0x0003C;
			public const int UI1543_C_WO    = 0x0003D;
			public const int UI1463_M_WO    = 0x00044;
			public const int UI1463_C_WO    = 0x00045;
			public const int UI1553_C_WN    = 0x00047;
			public const int UI1483_M_WO    = 0x00048;
			public const int UI1483_C_WO    = 0x00049;
			public const int UI223X_M       = 0x00080;
			public const int UI223X_C       = 0x00081;
			public const int UI241X_M       = 0x00082;
			public const int UI241X_C       = 0x00083;
			public const int UI234X_M       = 0x00084;
			public const int UI234X_C       = 0x00085;
			public const int UI233X_M       = 0x00086;
			public const int UI233X_C       = 0x00087;
			public const int UI221X_M       = 0x00088;
			public const int UI221X_C       = 0x00089;
			public const int UI231X_M       = 0x00090;
			public const int UI231X_C       = 0x00091;
			public const int UI222X_M       = 0x00092;
			public const int UI222X_C       = 0x00093;
			public const int UI224X_M       = 0x00096;
			public const int UI224X_C       = 0x00097;
			public const int UI225X_M       = 0x00098;
			public const int UI225X_C       = 0x00099;
			public const int UI214X_M       = 0x0009A;
			public const int UI214X_C       = 0x0009B;
			public const int UI228X_M       = 0x0009C;
			public const int UI228X_C       = 0x0009D;
		}
		
		/// <summary>
		/// Defines the structure containing of relevant sensor informations.
		/// </summary>
		public struct SENSORINFO
		{
            /// <summary>
            /// Sensor ID
            /// </summary>
			public Int32 s32SensorId;

            /// <summary>
            /// Name of the sensor
            /// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
			public string strSensorName;

            /// <summary>
			/// Sensor color mode
            /// </summary>
			public byte byColorMode;

            /// <summary>
            /// Maximum image width of the sensor
            /// </summary>
			public Int32 s32MaxWidth;

            /// <summary>
            /// Maximum image height of the sensor
            /// </summary>
			public Int32 s32MaxHeight;

            /// <summary>
            /// True: Master gain available
            /// </summary>
			public bool bMasterGain;

            /// <summary>
            /// True: Red gain available
            /// </summary>
			public bool bRGain;

            /// <summary>
            /// True: Green gain available
            /// </summary>
			public bool bGGain;

            /// <summary>
            /// True: Blue gain available
            /// </summary>
			public bool bBGain;

            /// <summary>
            /// True: Global shutter available
            /// </summary>
			public bool bGlobShutter;

            /// <summary>
            /// Sensor's pixel size in [10 nm]
            /// </summary>
			public UInt16 u16PixelSize;

            /// <summary>
            /// Reserved
            /// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = (15 - 1))]
			public string strReserved;
		}

		/// <summary>
		/// Constants used for uc480_SetSensorScaler().
		/// </summary>
		public struct SENSORSCALER
		{
			/// <summary>
			/// Bit flags that can be combined, e.g. 0x03 enables both.
			/// </summary>
			public const int ENABLE_SENSOR_SCALER = 0x01;
			public const int ENABLE_ANTI_ALIASING = 0x02;
		}

		/// <summary>
		/// Defines the structure containing of relevant sensor scaler informations.
		/// </summary>
		public struct SENSORSCALERINFO
		{
            /// <summary>
            /// Current operation mode; bitmap of e_sensor_scaler_application (e_sensor_scaler_application_sensor_scaler --> use scaler, e_sensor_scaler_application_anti_aliasing --> use anti aliasing, e_sensor_scaler_application_iniFile_based --> default setting --> use uc480.ini file to apply settings)
            /// </summary>
			public Int32 s32CurrMode;
            
            /// <summary>
            /// Number of additional resolution steps due to sensor scaler activation (independent from scaler: if it were in mode off, e.g. half width/height ... eg. UI1225: S32NumberOfSteps = 3 --> 100% full resolution; 75%, 50%, 25%)
            /// </summary>
			public Int32 s32NumberOfSteps;
            
            /// <summary>
            /// Increment per additional resolution step --> e.g. 25%
            /// </summary>
			public double f64FactorIncrement;
            
            /// <summary>
            /// minimum: 0.25 --> quarter resolution --> default smalles sensor resolution for AOIs
            /// </summary>
			public double f64MinFactor;
            
            /// <summary>
            /// Enhances range of AOI settings from 2x up to 12x --> e.g. 12 --> 0.083333348 --> not absolutely correct in this case but it shows roughly the max. possible range
            /// </summary>
			public double f64MaxFactor;
            
            /// <summary>
            /// Current factor --> 2x, 4x, 6x 1.25, 3.75 etc.
            /// </summary>
			public double f64CurrFactor;

            /// <summary>
            /// Reserved
            /// </summary>
			public byte[] bReserved;
		}

		/// <summary>
		/// Constants used for uc480_setation(u).
		/// </summary>
		public struct SET_SATURATION
		{
			public const int GET_SATURATION_U	= 0x8000;
			public const int MIN_SATURATION_U= 0;
			public const int MAX_SATURATION_U= 200;
			public const int DEFAULT_SATURATION_U= 100;

			public const int GET_SATURATION_V	= 0x8001;
			public const int MIN_SATURATION_V= 0;
			public const int MAX_SATURATION_V= 200;
			public const int DEFAULT_SATURATION_V= 100;
		}

		/// <summary>
		/// Constants used for uc480_sharpness().
		/// </summary>
		public struct SHARPNESS
		{
			public const uint GET_CAPABILITIES	= 0x00000000;		// returns supported functions
			public const uint GET_VALUE = 0x00000001;		// get sharpnes value
			public const uint GET_MIN_VALUE = 0x00000002;		// get min sharpness
			public const uint GET_MAX_VALUE = 0x00000003;		// get max sharpness
			public const uint GET_INCREMENT = 0x00000004;		// returns read/write data of the add-on (legacy, not in use)
			public const uint GET_DEFAULT_VALUE = 0x00000005;		// get default_value
			public const uint SET_VALUE = 0x00000006;		// set sharpness value
	
			// Sharpness capability flags
			public const uint CAP_INVALID = 0x00000000;
			public const uint CAP_SUPPORTED = 0x00000001;		// returns supported functions		
		}

		/// <summary>
		/// Constants used for uc480_starter_firmware_upload()
		/// </summary>
		public struct STARTER_FIRMWARE
		{
			public const int SE_UPLOAD = 0x0001;
			public const int CP_UPLOAD = 0x0002;
			public const int UPLOAD = 0x0004;
		}

		/// <summary>
		/// Constants used for uc480_SetSubsampling and uc480_GetSubsampling.
		/// </summary>
		public struct SUBSAMPLING
		{
			/// <summary>
			/// The same bit layout as BINNING, so the masks work the same way: 5461 selects the
			/// vertical bits and 10922 the horizontal ones.
			/// </summary>
			public const int _2X_VERTICAL = 0x01;
			public const int _2X_HORIZONTAL = 0x02;
			public const int _4X_VERTICAL = 0x04;
			public const int _4X_HORIZONTAL = 0x08;
			public const int _3X_VERTICAL = 0x10;
			public const int _3X_HORIZONTAL = 0x20;
			public const int _5X_VERTICAL = 0x40;
			public const int _5X_HORIZONTAL = 0x80;
			public const int _6X_VERTICAL = 0x100;
			public const int _6X_HORIZONTAL = 0x200;
			public const int _8X_VERTICAL = 0x400;
			public const int _8X_HORIZONTAL = 0x800;
			public const int _16X_VERTICAL = 0x1000;
			public const int _16X_HORIZONTAL = 0x2000;

			public const int GET = 0x8000;
			public const int GET_MODE = 0x8001;
			public const int GET_SUPPORTED = 0x8001;
			public const int GET_TYPE = 0x8002;
			public const int GET_FACTOR_HORIZONTAL = 0x8004;
			public const int GET_FACTOR_VERTICAL = 0x8008;

			public const int DISABLE = 0;
			public const int COLOR = 1;
			public const int MONO = 2;

			/// <summary>
			/// OR of 0x1, 0x4, 0x10, 0x40, 0x100, 0x400, 0x1000 = 5461.
			/// </summary>
			public const int MASK_VERTICAL = 5461;		// 0x1555
			public const int MASK_HORIZONTAL = 10922;		// 0x2AAA

			public const int VERT = 1;
			public const int HOR = 2;
		}

		/// <summary>
		/// Constants used for uc480_set_test_image().
		/// </summary>
		public struct TEST_IMAGE
		{
			public const int NONE = 0x00000000;
			public const int WHITE = 0x00000001;
			public const int BLACK = 0x00000002;
			public const int HORIZONTAL_GREYSCALE = 0x00000004;
			public const int VERTICAL_GREYSCALE = 0x00000008;
			public const int DIAGONAL_GREYSCALE = 0x00000010;
			public const int WEDGE_GRAY = 0x00000020;
			public const int WEDGE_COLOR = 0x00000040;
			public const int ANIMATED_WEDGE_GRAY = 0x00000080;
			public const int ANIMATED_WEDGE_COLOR = 0x00000100;
			public const int MONO_BARS = 0x00000200;
			public const int COLOR_BARS1 = 0x00000400;
			public const int COLOR_BARS2 = 0x00000800;
			public const int GREYSCALE1 = 0x00001000;
			public const int GREY_AND_COLOR_BARS = 0x00002000;
			public const int MOVING_GREY_AND_COLOR_BARS = 0x00004000;
			public const int ANIMATED_LINE = 0x00008000;
			public const int ALTERNATE_PATTERN = 0x00010000;
			public const int VARIABLE_GREY = 0x00020000;
			public const int MONOCHROME_HORIZONTAL_BARS = 0x00040000;
			public const int MONOCHROME_VERTICAL_BARS = 0x00080000;
			public const int CURSOR_H = 0x00100000;
			public const int CURSOR_V = 0x00200000;
			public const int COLDPIXEL_GRID = 0x00400000;
			public const int HOTPIXEL_GRID = 0x00800000;
			public const int VARIABLE_RED_PART = 0x01000000;
			public const int VARIABLE_GREEN_PART = 0x02000000;
			public const int VARIABLE_BLUE_PART = 0x04000000;
			public const int SHADING_IMAGE = 0x08000000;
			public const int WEDGE_GRAY_SENSOR = 0x10000000;
			public const int ANIMATED_WEDGE_GRAY_SENSOR = 0x20000000;
			public const int RAMPING_PATTERN = 0x40000000;
		}

		/// <summary>
		/// Constants used with uc480_timing().
		/// </summary>
		public struct TIMING
		{
			public const int BEST_PCLK_RUN_ONCE = 0x00000000;
		}

		/// <summary>
		/// CAP_* bits come back from QUERY_CAPABILITIES. The commands below are plain numbers
		/// grouped by thousands: 1000 for set, 2000 for get, 3000 for range.
		/// </summary>
		public struct TRANSFER
		{
			// capability flags
			public const uint CAP_IMAGEDELAY                = 0x00000001;   // image delay
			public const uint CAP_PACKETINTERVAL       		= 0x00000020;   // packet interval
		    
			public const uint QUERY_CAPABILITIES            = 0x00000000;   // query commands --> result is one or multiple CAP flags
			/// <summary>
			/// 1000 and 1005 set image delay and packet interval. The matching get and range
			/// commands add 1000 and 2000 to these.
			/// </summary>
			public const uint SET_IMAGEDELAY_US        		= 1000;   // set specific value
			public const uint SET_PACKETINTERVAL_US        	= 1005;   // set specific value
			public const uint GET_IMAGEDELAY_US         	= 2000;   // get current value
			public const uint GET_PACKETINTERVAL_US         = 2005;   // get current value
			public const uint GETRANGE_IMAGEDELAY_US        = 3000;   // get limits and current value settings
			public const uint GETRANGE_PACKETINTERVAL_US    = 3005;   // get limits and current value settings
			
		};

		public struct TRIGGER
		{ 
			// IS_GET_EXTERNALTRIGGER or IoParam must be set to any value from IS_GET_TRIGGER_DELAY to IS_SET_TRIG_MASK., IS_SET_
			public const uint GET_BURST_SIZE_SUPPORTED = 0x1;	// Burst mode feature supported
			public const uint GET_BURST_SIZE_RANGE = 0x2;	// Burst mode range
			public const uint GET_BURST_SIZE = 0x3;	// Burst mode
			public const uint SET_BURST_SIZE = 0x4;
			/// <summary>
			/// The SET_TRIGGER_* forms are the SET_TRIG_* values with 0x1000 added, e.g. 0x1001
			/// versus 0x0001. Bit 0x1000 selects continuous triggering.
			/// </summary>
			public const int SET_TRIGGER_CONTINUOUS = 0x1000;	// Sets continuous sensor trigger with pre-detected trigger (low for pre-detected trigger and then high (LH))	
			public const int SET_TRIGGER_OFF = 0x0000;	// Trigger off; shortcut: SetExternalTrigger(IS_SET_TRIGGER_OFF);
			public const int SET_TRIGGER_HI_LO = 0x1001;	// High->Low triggering; shortcut: SetExternalTrigger(IS_SET_TRIGGER_HI_LO);
			public const int SET_TRIGGER_LO_HI = 0x1002;	// Low->High triggering; shortcut: SetExternalTrigger(IS_SET_TRIGGER_LO_HI);
			public const int SET_TRIGGER_SOFTWARE = 0x1008;	// Shortcut: SetExternalTrigger(IS_SET_TRIGGER_SOFTWARE);
			public const int SET_TRIGGER_HI_LO_SYNC = 0x0010;	// Acquisition ongoing: Trigger is ignored; first trigger event after acquisition end: exposure of next frame starts high to lo transition of trigger signal; shortcut: SetExternalTrigger(IS_SET_TRIGGER_HI_LO_SYNC);
			public const int SET_TRIGGER_LO_HI_SYNC = 0x0020;	// Same as above but vide versa; shortcut: SetExternalTrigger(IS_SET_TRIGGER_HI_LO_SYNC);

			public const int GET_TRIGGER_DELAY = 0x8000;
			public const int GET_MIN_TRIGGER_DELAY = 0x8001;
			public const int GET_MAX_TRIGGER_DELAY = 0x8002;
			public const int GET_TRIGGER_DELAY_GRANULARITY = 0x8003;

			/// <summary>
			/// 0x8000 is also GET_TRIGGER_DELAY and GET_TRIGGER_COUNTER. The meaning depends on
			/// which call receives it.
			/// </summary>
			public const int GET_EXTERNALTRIGGER = 0x8000;
			public const int GET_TRIGGER_STATUS = 0x8001;
			public const int GET_TRIGGER_MASK = 0x8002;
			public const int GET_TRIGGER_INPUTS = 0x8003;
			public const int GET_SUPPORTED_TRIGGER_MODE = 0x8004;
			public const int GET_TRIGGER_COUNTER = 0x8000;

			public const int SET_TRIG_OFF = 0x0000;	// Trigger off; shortcut: SetExternalTrigger(IS_SET_TRIGGER_OFF);
			public const int SET_TRIG_HI_LO = 0x0001;	// High->Low triggering; shortcut: SetExternalTrigger(IS_SET_TRIGGER_HI_LO);
			public const int SET_TRIG_LO_HI = 0x0002;	// Low->High triggering; shortcut: SetExternalTrigger(IS_SET_TRIGGER_LO_HI);
			public const int SET_TRIG_SOFTWARE = 0x0008;	// Shortcut: SetExternalTrigger(IS_SET_TRIGGER_SOFTWARE);
			public const int SET_TRIG_HI_LO_SYNC = 0x0010;	// Acquisition ongoing: Trigger is ignored; first trigger event after acquisition end: exposure of next frame starts high to lo transition of trigger signal; shortcut: SetExternalTrigger(IS_SET_TRIGGER_HI_LO_SYNC);
			public const int SET_TRIG_LO_HI_SYNC = 0x0020;	// Same as above but vide versa; shortcut: SetExternalTrigger(IS_SET_TRIGGER_HI_LO_SYNC);
			public const int SET_TRIG_MASK = 0x0100;	// Reserved see IS_SET_TRIGGER_CONTINUOUS
		}

		/// <summary>
		/// Constants used for uc480_trigger_debounce 
		/// </summary>
		public struct TRIGGER_DEBOUNCE
		{
			// debounce modes
			public const uint MODE_NONE                     =  0x00000000; 		// debouncing disabled
			public const uint MODE_FALLING_EDGE    		    =  0x00000001;		// static low active signals
			public const uint MODE_RISING_EDGE        	    =  0x00000002;		// static high active signals
			public const uint MODE_BOTH_EDGES             	=  0x00000004;		// dynamic low/high or high/low transitions do debounce  
			public const uint MODE_AUTOMATIC                =  0x00000008;		// auto debouncing

            // commands for uc480_trigger_debounce
			public const uint SET_MODE			    	    =	0x0000; 		// set new debounce mode
			public const uint SET_DELAY_TIME			    =	0x0001;			// set new debounce delay time
			public const uint GET_SUPPORTED_MODES			=	0x0002;			// get supported debounce modes
			public const uint GET_MODE						=   0x0003;			// get current debounce mode
			public const uint GET_DELAY_TIME				=   0x0004;			// get current debounce delay time
			public const uint GET_DELAY_TIME_MIN			=   0x0005;			// get minimum debounce delay time value
			public const uint GET_DELAY_TIME_MAX			=   0x0006;			// get maximum debounce delay time value
			public const uint GET_DELAY_TIME_INC			=   0x0007;			// get debounce delay time granularity
			public const uint GET_DEFAULT_MODE				=	0x0008;			// get default debounce mode
			public const uint GET_DELAY_TIME_DEFAULT		=	0x0009;			// get default debounce delay time
		}

		/// <summary>
		/// Defines the respecitive structure of the time format
		/// </summary>
		public struct UEYETIME
		{
			/// <summary>
			/// Seven UInt16 fields followed by 10 reserved bytes make 24 bytes. This struct is
			/// embedded in IMAGEINFO and FDT_INFO_EL, so its size fixes their later offsets.
			/// </summary>
			public UInt16 u16Year;
			public UInt16 u16Month;
			public UInt16 u16Day;
			public UInt16 u16Hour;
			public UInt16 u16Minute;
			public UInt16 u16Second;
			public UInt16 u16Milliseconds;

			// reserved for future use
			public unsafe fixed byte Reserved[10];
		}

		/// <summary>
		/// Defines the structure containing information about the progress and capabilities of the available auto features
		/// </summary>
		public struct UEYE_AUTO_INFO
		{
			// All supported auto modi indicated in a bitfield are indicated by this value.
			public Int64 s64AutoAbility;

			//Auto Brightness status
			public AUTO_BRIGHT_STATUS sBrightCtrlStatus;

			//Auto White balance status
			public AUTO_WB_STATUS sWBCtrlStatus;

			/// <summary>
			/// These capability fields come right after the nested status structs, so any change in
			/// the size of those structs moves them.
			/// </summary>
			public Int64 s64AShutterPhotomCaps;

			public Int64 s64AGainPhotomCaps;

			public Int64 s64AAntiFlickerCaps;

			public Int64 s64SensorWBModeCaps;

			// reserved for future use
			public unsafe fixed char strReserved[8];
		}

		/// <summary>
        /// Constants used for uc480_set_wb_mode()
		/// </summary>
		public struct WHITEBALACNE
		{
			/// <summary>
			/// Modes above AUTO are single bits.
			/// </summary>
			public const int MODE_DISABLE = 0;
			public const int MODE_AUTO = 1;
			public const int MODE_ALL_PULLIN = 2;
			public const int MODE_INCANDESCENT_LAMP = 4;
			public const int MODE_FLUORESCENT_DL = 8;
			public const int MODE_OUTDOOR_CLEAR_SKY = 16;
			public const int MODE_OUTDOOR_CLOUDY = 32;
		}

		/// <summary>
        /// Constants used for uc480_digital_zoom()
		/// </summary>
		public struct ZOOM
		{
			// capability flags
			public const uint CAP_INVALID           = 0x0;
			/// <summary>
			/// Capability bit from GET_CAPABILITIES, tested with AND.
			/// </summary>
			public const uint CAP_DIGITAL_ZOOM      = 0x1;
			
			public const uint GET_CAPABILITIES		= 0x0;
			/// <summary>
			/// Query the entry count first, so the buffer passed to DIGITAL_GET_LIST can be sized
			/// to fit.
			/// </summary>
			public const uint DIGITAL_GET_NUM_LIST_ENTRIES 	= 0x1;
			public const uint DIGITAL_GET_LIST        = 0x2;
			public const uint DIGITAL_SET_VALUE       = 0x3;
			public const uint DIGITAL_GET_VALUE       = 0x4;
		}
        #endregion
	}
}
