namespace uEye.Defines
{
    /// <summary>
    /// Codes 185 to 194 appear twice, once with the DR_ prefix and once without, so converting
    /// those values to text can give either name.
    /// </summary>
    public enum Status : int
    {
        //*
        // *	GENERAL ERROR MESSAGES
        // */
        LIBRARY_NOT_FOUND =					(185),
        /// <summary>
        /// The general values duplicate the direct renderer values 186 to 194 exactly.
        /// </summary>
        DEVICE_OUT_OF_MEMORY =				(186),
        CANNOT_CREATE_SURFACE =				(187),
        CANNOT_CREATE_VERTEX_BUFFER =		(188),
        CANNOT_CREATE_TEXTURE =				(189),
        CANNOT_LOCK_OVERLAY_SURFACE =		(190),
        CANNOT_UNLOCK_OVERLAY_SURFACE =		(191),
        CANNOT_GET_OVERLAY_DC =				(192),
        CANNOT_RELEASE_OVERLAY_DC =			(193),
        DEVICE_CAPS_INSUFFICIENT =			(194),

        //*
        // *	API ERROR MESSAGES
        // */
        NO_SUCCESS =							(-1),	// function call failed	
        /// <summary>
        /// Zero is the only success value; every method here compares the return against SUCCESS
        /// only.
        /// </summary>
        SUCCESS =								(  0),	// function call succeeded
        IO_REQUEST_FAILED =						(  2),	
        CANT_OPEN_DEVICE =						(  3),	
        CANT_CLOSE_DEVICE =						(  4),	
        CANT_SETUP_MEMORY =						(  5),	
        NO_HWND_FOR_ERROR_REPORT =				(  6),	
        ERROR_MESSAGE_NOT_CREATED =				(  7),	
        ERROR_STRING_NOT_FOUND =				(  8),	
        HOOK_NOT_CREATED =						(  9),	
        TIMER_NOT_CREATED =						( 10),
        CANT_OPEN_REGISTRY =					( 11),	
        CANT_READ_REGISTRY =					( 12),	
        CANT_VALIDATE_BOARD =					( 13),	
        CANT_GIVE_BOARD_ACCESS =				( 14),	
        NO_IMAGE_MEM_ALLOCATED =				( 15),	
        CANT_CLEANUP_MEMORY =					( 16),	
        CANT_COMMUNICATE_WITH_DRIVER =			( 17),	
        FUNCTION_NOT_SUPPORTED_YET =			( 18),	
        OPERATING_SYSTEM_NOT_SUPPORTED =		( 19),
        INVALID_VIDEO_IN =						( 20),
        INVALID_IMG_SIZE =						( 21),	
        INVALID_ADDRESS =						( 22),	
        INVALID_VIDEO_MODE =					( 23),
        INVALID_AGC_MODE =						( 24),	
        INVALID_GAMMA_MODE =					( 25),	
        INVALID_SYNC_LEVEL =					( 26),	
        INVALID_CBARS_MODE =					( 27),	
        INVALID_COLOR_MODE =					( 28),	
        INVALID_SCALE_FACTOR =					( 29),	
        INVALID_IMAGE_SIZE =					( 30),	
        INVALID_IMAGE_POS =						( 31),	
        INVALID_CAPTURE_MODE =					( 32),	
        INVALID_RISC_PROGRAM =					( 33),	
        INVALID_BRIGHTNESS =					( 34),	
        INVALID_CONTRAST =						( 35),	
        INVALID_SATURATION_U =					( 36),	
        INVALID_SATURATION_V =					( 37),	
        INVALID_HUE =							( 38),	
        INVALID_HOR_FILTER_STEP =				( 39),	
        INVALID_VERT_FILTER_STEP =				( 40),	
        INVALID_EEPROM_READ_ADDRESS =			( 41),	
        INVALID_EEPROM_WRITE_ADDRESS =			( 42),	
        INVALID_EEPROM_READ_LENGTH =			( 43),	
        INVALID_EEPROM_WRITE_LENGTH =			( 44),	
        INVALID_BOARD_INFO_POINTER =			( 45),	
        INVALID_DISPLAY_MODE =					( 46),		
        INVALID_ERR_REP_MODE =					( 47),	
        INVALID_BITS_PIXEL =					( 48),	
        INVALID_MEMORY_POINTER =				( 49),	
        FILE_WRITE_OPEN_ERROR =					( 50),	
        FILE_READ_OPEN_ERROR =					( 51),	
        FILE_READ_INVALID_BMP_ID =				( 52),	
        FILE_READ_INVALID_BMP_SIZE =			( 53),	
        FILE_READ_INVALID_BIT_COUNT =			( 54),	
        WRONG_KERNEL_VERSION =					( 55),	
        /// <summary>
        /// Gaps in the numbering, such as 56 to 59, have no name, so those values print as plain
        /// numbers.
        /// </summary>
        RISC_INVALID_XLENGTH =					( 60),	
        RISC_INVALID_YLENGTH =					( 61),	
        RISC_EXCEED_IMG_SIZE =					( 62),	
        DD_MAIN_FAILED =						( 70),	
        DD_PRIMSURFACE_FAILED =					( 71),	
        DD_SCRN_SIZE_NOT_SUPPORTED =			( 72),	
        DD_CLIPPER_FAILED =						( 73),	
        DD_CLIPPER_HWND_FAILED =				( 74),	
        DD_CLIPPER_CONNECT_FAILED =				( 75),	
        DD_BACKSURFACE_FAILED =					( 76),	
        DD_BACKSURFACE_IN_SYSMEM =				( 77),	
        DD_MDL_MALLOC_ERR =						( 78),	
        DD_MDL_SIZE_ERR =						( 79),	
        DD_CLIP_NO_CHANGE =						( 80),	
        DD_PRIMMEM_NULL =						( 81),	
        DD_BACKMEM_NULL =						( 82),	
        DD_BACKOVLMEM_NULL =					( 83),	
        DD_OVERLAYSURFACE_FAILED =				( 84),	
        DD_OVERLAYSURFACE_IN_SYSMEM =			( 85),	
        DD_OVERLAY_NOT_ALLOWED =				( 86),	
        DD_OVERLAY_COLKEY_ERR =					( 87),	
        DD_OVERLAY_NOT_ENABLED =				( 88),	
        DD_GET_DC_ERROR =						( 89),	
        DD_DDRAW_DLL_NOT_LOADED =				( 90),	
        DD_THREAD_NOT_CREATED =					( 91),	
        DD_CANT_GET_CAPS =						( 92),	
        DD_NO_OVERLAYSURFACE =					( 93),	
        DD_NO_OVERLAYSTRETCH =					( 94),	
        DD_CANT_CREATE_OVERLAYSURFACE =			( 95),	
        DD_CANT_UPDATE_OVERLAYSURFACE =			( 96),	
        DD_INVALID_STRETCH =					( 97),	
        EV_INVALID_EVENT_NUMBER =				( 100),	
        INVALID_MODE =							( 101),
        /// <summary>
        /// Both names share 102.
        /// </summary>
        CANT_FIND_FALCHOOK =					( 102),	
        CANT_FIND_HOOK =						( 102),	
        CANT_GET_HOOK_PROC_ADDR =				( 103),	
        CANT_CHAIN_HOOK_PROC =					( 104),
        CANT_SETUP_WND_PROC =					( 105),	
        HWND_NULL =								( 106),	
        INVALID_UPDATE_MODE =					( 107),	
        NO_ACTIVE_IMG_MEM =						( 108),	
        CANT_INIT_EVENT =						( 109),	
        FUNC_NOT_AVAIL_IN_OS =					( 110),	
        CAMERA_NOT_CONNECTED =					( 111),	
        SEQUENCE_LIST_EMPTY =					( 112),	
        CANT_ADD_TO_SEQUENCE =					( 113),	
        LOW_OF_SEQUENCE_RISC_MEM =				( 114),
        IMGMEM2FREE_USED_IN_SEQ =				( 115),	
        IMGMEM_NOT_IN_SEQUENCE_LIST =			( 116),	
        SEQUENCE_BUF_ALREADY_LOCKED =			( 117),	
        INVALID_DEVICE_ID =						( 118),
        INVALID_BOARD_ID =						( 119),	
        ALL_DEVICES_BUSY =						( 120),	
        HOOK_BUSY =								( 121),	
        TIMED_OUT =								( 122),	
        NULL_POINTER =							( 123),
        WRONG_HOOK_VERSION =					( 124),	
        INVALID_PARAMETER =						( 125),	// a parameter specified was invalid 
        NOT_ALLOWED =							( 126),	
        OUT_OF_MEMORY =							( 127),	
        INVALID_WHILE_LIVE =					( 128),	
        ACCESS_VIOLATION =						( 129),	// an internal exception occurred 
        UNKNOWN_ROP_EFFECT =					( 130),	
        INVALID_RENDER_MODE =					( 131),
        INVALID_THREAD_CONTEXT =				( 132),	
        NO_HARDWARE_INSTALLED =					( 133),	// no hardware installed
        INVALID_WATCHDOG_TIME =					( 134),	// watchdog time out of range
        INVALID_WATCHDOG_MODE =					( 135),	// undefined mode for watchdog function
        INVALID_PASSTHROUGH_IN =				( 136),	
        ERROR_SETTING_PASSTHROUGH_IN =			( 137),	
        FAILURE_ON_SETTING_WATCHDOG =			( 138),	
        NO_USB20 =								( 139),	// system is not usb2.0 capable
        CAPTURE_RUNNING =						( 140),	// there is already a capture running
        MEMORY_BOARD_ACTIVATED =				( 141),	
        MEMORY_BOARD_DEACTIVATED =				( 142),	
        NO_MEMORY_BOARD_CONNECTED =				( 143),	
        TOO_LESS_MEMORY =						( 144),	
        IMAGE_NOT_PRESENT =						( 145),	
        MEMORY_MODE_RUNNING =					( 146),	
        MEMORYBOARD_DISABLED =					( 147),	
        TRIGGER_ACTIVATED =						( 148),	
        /// <summary>
        /// 149 is not defined between TRIGGER_ACTIVATED and WRONG_KEY.
        /// </summary>
        WRONG_KEY =								( 150),	
        CRC_ERROR =								( 151),	
        NOT_YET_RELEASED =						( 152),	
        NOT_CALIBRATED =						( 153),	
        WAITING_FOR_KERNEL =					( 154),	
        NOT_SUPPORTED =							( 155),	
        TRIGGER_NOT_ACTIVATED =					( 156),	
        OPERATION_ABORTED =						( 157),	
        BAD_STRUCTURE_SIZE =					( 158),	
        INVALID_BUFFER_SIZE =					( 159),	
        INVALID_PIXEL_CLOCK =					( 160),	
        INVALID_EXPOSURE_TIME =					( 161),	
        AUTO_EXPOSURE_RUNNING =					( 162),	
        CANNOT_CREATE_BB_SURF =					( 163),
        CANNOT_CREATE_BB_MIX =					( 164),	
        BB_OVLMEM_NULL =						( 165),	
        CANNOT_CREATE_BB_OVL =					( 166),	
        NOT_SUPP_IN_OVL_SURF_MODE =				( 167),
        INVALID_SURFACE =						( 168),	
        SURFACE_LOST =							( 169),	
        RELEASE_BB_OVL_DC =						( 170),	
        BB_TIMER_NOT_CREATED =					( 171),	
        BB_OVL_NOT_EN =							( 172),	
        ONLY_IN_BB_MODE =						( 173),	
        INVALID_COLOR_FORMAT =					( 174),
        INVALID_WB_BINNING_MODE =				( 175),	// uncommon binning factor for this binning mode 
        INVALID_I2C_DEVICE_ADDRESS =			( 176),	// invalid I2C device address 
        COULD_NOT_CONVERT =						( 177),	
        TRANSFER_ERROR =						( 178),	// transfer failed 
        PARAMETER_SET_NOT_PRESENT =				( 179),	// the parameters are not present in the camera
        INVALID_CAMERA_TYPE =					( 180),	// the camera is of an invalid type
        INVALID_HOST_IP_HIBYTE =				( 181),	// oud of range
        CM_NOT_SUPP_IN_CURR_DISPLAYMODE =		( 182),	// [obsolete] color mode not support in current display mode
        NO_IR_FILTER =							( 183),
        STARTER_FW_UPLOAD_NEEDED =				( 184),	// device starter firmware is not compatible															

        //*
        // *	DIRECT RENDERER MESSAGES
        // */
        DR_LIBRARY_NOT_FOUND = 					(185),
        DR_DEVICE_OUT_OF_MEMORY = 				(186),
        DR_CANNOT_CREATE_SURFACE = 				(187),
        DR_CANNOT_CREATE_VERTEX_BUFFER = 		(188),
        DR_CANNOT_CREATE_TEXTURE = 				(189),
        DR_CANNOT_LOCK_OVERLAY_SURFACE = 		(190),
        DR_CANNOT_UNLOCK_OVERLAY_SURFACE = 		(191),
        DR_CANNOT_GET_OVERLAY_DC = 				(192),
        DR_CANNOT_RELEASE_OVERLAY_DC = 			(193),
        DR_DEVICE_CAPS_INSUFFICIENT = 			(194),
        /// <summary>
        /// The numbering continues past the renderer range without a gap, at 195 and 196.
        /// </summary>
        INCOMPATIBLE_SETTING =		   			(195), // Operation is not possible because of another incompatible setting
        DR_NOT_ALLOWED_WHILE_DC_IS_ACTIVE =		(196), // user observed enabled DC mode preventing the requested action

        //*
        // *	Device ERROR MESSAGES
        // */
        DEVICE_ALREADY_PAIRED =					(197), // The device is already paired to another IP address
        SUBNETMASK_MISMATCH =					(198), // Subnet mask mismatch
        SUBNET_MISMATCH =						(199), // Subnet mismatch
        INVALID_IP_CONFIGURATION =				(200), // Invalid IP configuration
        DEVICE_NOT_COMPATIBLE =					(201), // The target device is not compatible to the requested action
        NETWORK_FRAME_SIZE_INCOMPATIBLE =		(202), // The frame size of the network adapter is incompatible
        NETWORK_CONFIGURATION_INVALID =			(203), // The network configuration of the network adapter is invalid
        ERROR_CPU_IDLE_STATES_CONFIGURATION =   (204), // The setting of the CPU idle state configuration failed.

        //*
        // *	Codes the wrapper sets itself; the folder holds no numbers for them, so they follow the last code above
        // */
        ALREADY_OPENED =						(205), // Init was called on a camera object that is already open
        FUNCTION_NOT_SUPPORTED =				(206), // The function is not supported by this camera
        TARGET_SYSTEM_ERROR =					(207), // The call could not be made on the target system
    }
}
