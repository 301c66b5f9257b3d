/*
 * Stand-in for Briteria.dll, the native library of the optical touch frame (HID access and the
 * board protocol). It replaces the real device library and the frame behind it: it simulates one
 * frame in memory and answers the exports of Gardenor.Device (005) that its DeviceManager calls
 * reach. Every export returns a byte, 1 on success and 0 on failure, as the callers expect.
 *
 * This header holds the simulated frame state shared by the .c files of the stand-in; each .c
 * file serves one topic. A missing export can be added as a new .c file that includes this
 * header (take frame_lock() / frame_unlock() around state access).
 *
 * The simulated frame
 *   - one HID device, path SIM_DEVICE_PATH, serial number from the master chip UID;
 *   - a master board (CCB) at address 128 and SIM_CAMERA_COUNT camera boards (FCB) whose slave
 *     ids are 1..SIM_CAMERA_COUNT; camera i (0-based, in slave-id order) sits at a screen
 *     corner: 0 top-left, 1 top-right, 2 bottom-right, 3 bottom-left;
 *   - each board: chip UID, firmware version, mode, light on/off (the image is lit while both the
 *     master's and the camera's light are on), test flag (set by SetTest, read by GetTest),
 *     flash protection (after SetProtectFlash the board refuses to write its flash: setting
 *     sectors, stored PWM, stored image-processor setting); a reset of the master brings every
 *     board back to its power-on state (flash kept, the rest taken from it, see board_power_on);
 *   - master: light-source PWM (setting in flash, a cache loaded/saved from it, and the live
 *     value), parameter block (CcbParam: board serial number; emptied by ExeCcbEmptyParam),
 *     beeper (last beep, beep count), touch driver (version, mode and input mode, any byte,
 *     0 at power-on), image stream (the camera board whose image it streams, chosen by
 *     SetImageDeviceId, and whether its stream info was given since; refused before a camera is
 *     chosen);
 *   - camera: setting sectors (flash, SETTING_SECTOR_COUNT x SETTING_SECTOR_SIZE bytes) that
 *     hold the image-processor setting (layout IP_*), a setting cache, the live image-processor
 *     context (same layout) and a context cache, a sensor of SENSOR_WIDTH x SENSOR_HEIGHT from
 *     which IMAGE_HEIGHT rows starting at the context's start row are captured; the image shows
 *     the lit bezel as a bright band whose brightness follows exposure and the light PWM, with
 *     the shadow of the simulated touch point; processing (within the context's edges) gives the
 *     results read by the result commands.
 *   - a simulated finger (touch.c) tracing strokes over a SCREEN_WIDTH x SCREEN_HEIGHT screen,
 *     the Tuner's form that the frame lies on, in its pixels: from the start of the monitor
 *     stream, 2 s down and 1.5 s up, along the Tuner's fit paths in their order.
 *
 * Image-processor command ids (AlgInfo.CommandID; type 0x11 get, 0x22 set):
 *   setting (flash setting; direct = flash, by-cache = setting cache), get/set:
 *     VOID 0x10/0x11 (0 bytes), START_ROW 0x12/0x13 (u16), EXPOSURE 0x14/0x15 (u8),
 *     IS_AUTO_EXPOSURE 0x16/0x17 (u8 0/1), EDGE 0x18/0x19 (u16 left, u16 right),
 *     IS_AUTO_ACTIVE_POSITION 0x1A/0x1B (u8), CAMERA_QUALITY 0x1C/0x1D (32 bytes),
 *     IS_CAMERA_QUALITY_EFFECT 0x1E/0x1F (u8)
 *   setting information (get only, reply = field description, see below):
 *     CAMERA_QUALITY 0x2C, IS_CAMERA_QUALITY_EFFECT 0x2E
 *   context (live values; direct = live, by-cache = context cache): the setting ids + 0x40,
 *     i.e. VOID 0x50/0x51, START_ROW 0x52/0x53, EXPOSURE 0x54/0x55, IS_AUTO_EXPOSURE 0x56/0x57,
 *     EDGE 0x58/0x59, IS_AUTO_ACTIVE_POSITION 0x5A/0x5B, CAMERA_QUALITY 0x5C/0x5D,
 *     IS_CAMERA_QUALITY_EFFECT 0x5E/0x5F
 *   context information: CAMERA_QUALITY 0x6C, IS_CAMERA_QUALITY_EFFECT 0x6E
 *   results of the last processed image (get only):
 *     ACTIVE_INNER_MAX 0x70 (u8 per column, 640), REFERENCE_INNER_MAX 0x71 (640),
 *     ALGORITHM_OUTPUT 0x72 (up to 60: u8 run count, u8 shadow count, then one byte per run of
 *       columns from column 0 to the right edge: (length - 1) << 2 | state, state 1 = shadow,
 *       0 = lit; columns left of the left edge are lit), CURRENT_SETTING 0x73 (the live context in
 *       the 512-byte setting layout),
 *     ACTIVE_POSITION_AND_WIDTH 0x74 (per column u8 top row in the image, u8 height of the band).
 *   A field description (information commands) is 6 bytes: u16 offset in the setting layout,
 *   u16 size, u8 minimum, u8 maximum.
 *
 * Debug context (GetDebugContextInformation / GetDebugContextBlock): 20 bytes in blocks of 8,
 * computed from the board when read: [0] address, [1] mode, [2] light, [3] flash protected,
 * [4] tested; master: [5] driver mode, [6] driver input mode, [7] address of the streamed camera
 * (0 none), [8] stream info given, u16 at [10] beep count, [12] last beep period, [14] last beep
 * length, [16] live PWM period, [18] live PWM pulse; camera: [5] captured, [6] processed, and of
 * the last processed image [7] shadow count, u16 at [8] centre column of the first shadow
 * (0xFFFF none), [10] the brightest column of the image without the shadow.
 *
 * Monitor stream (started by BriteriaRegisterMonitorNotification, stopped by its
 * unregistration): every RAWDATA_PERIOD_MS, for each open handle, input reports of
 * RAWDATA_REPORT_SIZE bytes (zero padded), the report id first: one raw-data report per camera,
 * then one touch, one virtual-key and one raw-point report. The native registration is one for
 * all kinds (CallbackManager hands each report to the subscribers of its kind), so every kind is
 * sent while it is registered. Raw data:
 *   [0] report id 0x04 (ODT_ReportID.ReportID_Rawdata), [1] camera index (0-based, slave-id
 *   order), [2] frame counter (u8, the same for the cameras of one frame), [3] code count n
 *   (0 while the finger is up, else 1), then n codes of 4 bytes: u16 centre column in 1/16
 *   pixel, u16 width in pixels (little endian). The column where a camera sees a point is
 *   SENSOR_WIDTH / 2 + (a - atan(H / W) - aim) * SENSOR_WIDTH / (span * pi / 2), a being the
 *   angle between the screen edge along the top (cameras 0, 1) or bottom (cameras 2, 3) and the
 *   line from the camera to the point; the camera sits a few pixels outside its corner and aim,
 *   span are its optics (touch.c, aim within 0.02 rad, span within 2% of 1); a code is reported
 *   only when its column lies between the camera's live edges.
 * Touch (0x01, ReportID_Touch): [1] status (TouchStatus: 0x07 down while the finger touches,
 *   0x04 up), [2] contact id 0, u16 at [3] x and at [5] y of the finger in screen pixels (0 while
 *   up). Raw point (0x03, ReportID_Rawpoint): the same layout, the point as the frame finds it
 *   before tuning: triangulated from the columns of cameras 0 and 1 taking their optics as
 *   nominal (at the corner, aim 0, span 1), so it lies a few pixels off the finger. Virtual key
 *   (0x02, ReportID_VirtualKey): [1] bitmap of the keys the finger is on, bit i for the round key
 *   of KEY_RADIUS pixels at corner i (numbered as the cameras).
 */
#ifndef BRITERIA_STAND_IN_H
#define BRITERIA_STAND_IN_H

#include <stdint.h>

/* Helpers shared by the files of the stand-in; not exported from the library. */
#define INTERNAL __attribute__((visibility("hidden")))

#define MASTER_ADDRESS 128
#define SIM_CAMERA_COUNT 4
#define SIM_DEVICE_PATH "\\\\?\\hid#vid_ffff&pid_0001&col02#sim-frame-1#{feature}"
#define FEATURE_REPORT_ID 0x05
#define TOUCH_REPORT_ID 0x01
#define VIRTUALKEY_REPORT_ID 0x02
#define RAWPOINT_REPORT_ID 0x03
#define RAWDATA_REPORT_ID 0x04
#define RAWDATA_REPORT_SIZE 64
#define RAWDATA_PERIOD_MS 10
#define TOUCH_STATUS_DOWN 0x07
#define TOUCH_STATUS_UP 0x04
#define KEY_RADIUS 160.0

#define SCREEN_WIDTH 1024.0
#define SCREEN_HEIGHT 768.0

#define MAX_DATA_SIZE 60

#define SENSOR_WIDTH 640
#define SENSOR_HEIGHT 480
#define IMAGE_HEIGHT 32
#define IMAGE_SIZE (SENSOR_WIDTH * IMAGE_HEIGHT)
#define IMAGE_BLOCK_SIZE 40

#define SETTING_SECTOR_COUNT 2
#define SETTING_SECTOR_SIZE 256
#define SETTING_BLOCK_SIZE 32
#define SETTING_SIZE (SETTING_SECTOR_COUNT * SETTING_SECTOR_SIZE)
#define IP_BLOCK_SIZE 32

/* Image-processor setting layout (setting sectors, setting cache, context, context cache). */
#define IP_START_ROW 0
#define IP_EXPOSURE 2
#define IP_AUTO_EXPOSURE 3
#define IP_EDGE 4
#define IP_AUTO_ACTIVE_POSITION 8
#define IP_CAMERA_QUALITY_EFFECT 9
#define IP_CAMERA_QUALITY 10
#define IP_CAMERA_QUALITY_SIZE 32

#define CMD_TYPE_GET 0x11
#define CMD_TYPE_SET 0x22

#pragma pack(push, 1)
typedef struct { uint32_t Frequence; uint16_t Period; uint16_t Pulse; } LedPwm;
typedef struct { uint8_t Major; uint8_t Minor; uint16_t Build; } DeviceVersion;
typedef struct { uint8_t Major; uint8_t Minor; uint16_t Build; } DriverVersion;
typedef struct { uint16_t Period, Length; } BeepParameter;
/* No fields on the C# side: no bytes cross (Mono passes none), only the board is checked. */
typedef struct { } DeviceStatus;
typedef struct { } StreamInfo;
typedef struct { char UID[32]; } ChipInformation;
typedef struct { uint16_t SectorCount, SectorSize, BlockCount, BlockSize; } SectorInfo;
typedef struct { uint16_t SectorIndex, BlockIndex; } DataIndex;
typedef struct { uint16_t ImageWidth, ImageHeight, BlockCount, BlockSize; } ImageInfo;
typedef struct { uint8_t CommandID; uint8_t CommandType; uint16_t DataSize, BlockCount, BlockSize; } AlgInfo;
typedef struct { uint16_t DataSize, BlockCount, BlockSize; } AlgInfoExpried;
typedef struct { uint16_t DataSize, BlockCount, BlockSize; } PacketInformation;
typedef struct { char Value[32]; } BoardSN;
typedef struct { BoardSN BoardSN; } CcbParam;
#pragma pack(pop)

typedef struct board {
	uint8_t address;
	int camera_index;               /* -1 for the master */
	ChipInformation chip;
	DeviceVersion version;
	uint8_t mode;
	uint8_t light;
	uint8_t tested;
	uint8_t flash_protected;
	/* master */
	LedPwm pwm_setting, pwm_cache, pwm_live;
	CcbParam ccb_param;
	BeepParameter beep;
	uint16_t beep_count;
	DriverVersion driver_version;
	uint8_t driver_mode, driver_input_mode;
	uint8_t image_device, image_stream;
	/* camera */
	uint8_t setting[SETTING_SIZE];       /* setting sectors (flash) */
	uint8_t setting_cache[SETTING_SIZE];
	uint8_t context[SETTING_SIZE];       /* live image-processor values */
	uint8_t context_cache[SETTING_SIZE];
	int captured, processed;
	uint8_t image[IMAGE_SIZE];
	uint8_t reference[IMAGE_SIZE];       /* the same capture without the touch shadow */
	uint8_t inner_max[SENSOR_WIDTH];
	uint8_t reference_max[SENSOR_WIDTH];
	uint8_t position[SENSOR_WIDTH * 2];
	uint8_t algorithm_output[MAX_DATA_SIZE];
	int algorithm_output_size;
	uint8_t command_param[2048];         /* blocks of SetImageProcessorCommandParam */
	uint8_t command_result[2048];        /* reply of the last executed get command */
	uint16_t command_result_size, command_result_block;
} board_t;

typedef struct frame {
	board_t master;
	board_t cameras[SIM_CAMERA_COUNT];
} frame_t;

/* state.c */
INTERNAL extern frame_t frame;
INTERNAL void frame_lock(void);
INTERNAL void frame_unlock(void);
/* Looks up an open handle and the board at devId; NULL if either is unknown. Call locked. */
INTERNAL board_t *board_of(void *handle, uint8_t devId);
/* The same for the master only, or for a camera board only. */
INTERNAL board_t *master_of(void *handle, uint8_t devId);
INTERNAL board_t *camera_of(void *handle, uint8_t devId);
INTERNAL int handle_is_open(void *handle);
INTERNAL void *handle_open(void);
INTERNAL int handle_close(void *handle);
INTERNAL int handle_list(void **handles, int max);
INTERNAL double sim_time(void);
/* Brings a board back to its power-on state: its flash stays, the rest starts over from it. */
INTERNAL void board_power_on(board_t *b);
INTERNAL uint16_t get_u16(const uint8_t *p);
INTERNAL void put_u16(uint8_t *p, uint16_t v);

/* touch.c */
/* Starts the finger over at the first fit path (the raw-data stream starts). */
INTERNAL void touch_restart(void);
/* Position of the simulated finger at time t; returns 1 while it touches the screen. */
INTERNAL int touch_at(double t, double *x, double *y);
/* Where camera camera_index sees point (x, y): centre column and width in columns of its sensor
   (the optics of each camera differ a little, see touch.c). */
INTERNAL void touch_seen_by(int camera_index, double x, double y, double *column, double *width);
/* Where the frame finds point (x, y) before tuning (the raw point, see above). */
INTERNAL void touch_raw_point(double x, double y, double *rx, double *ry);
/* Bitmap of the virtual keys at point (x, y). */
INTERNAL int touch_keys(double x, double y);

/* image.c */
INTERNAL int image_capture(board_t *b);
INTERNAL int image_process(board_t *b);

/* improc.c */
typedef struct command {
	uint8_t id;
	uint8_t type;        /* CMD_TYPE_GET / CMD_TYPE_SET */
	uint8_t area;        /* AREA_* */
	uint16_t offset;
	uint16_t size;
} command_t;
enum { AREA_SETTING, AREA_CONTEXT, AREA_SETTING_INFO, AREA_CONTEXT_INFO, AREA_RESULT };
INTERNAL const command_t *command_find(uint8_t id);

#endif
