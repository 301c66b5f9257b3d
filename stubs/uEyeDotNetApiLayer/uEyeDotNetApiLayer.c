/*
 * STAND-IN for uEyeDotNetApiLayer.dll, the native camera driver layer that 008_uEye/src/uEye/Interface/C.cs
 * calls through P/Invoke. It is built as an ELF shared object under that DllImport name and simulates ONE
 * camera (camera ID 1 unless set otherwise, device ID 1, a colour sensor of 1280 x 1024). It holds only the
 * exports on the camera jobs' paths (open/close, list, camera/sensor info, camera ID, DLL version, colour mode,
 * AOI, exposure, gain, frame rate, image memory, its copy and image info, freeze, live capture and its
 * frame rate, software trigger, save and load an image file, save and load a parameter file, GPIO direction
 * and level), with the signatures C.cs declares. The other IO commands, flash, PWM, GigE, EEPROM, I2C, LUT,
 * HDR, display and the rest are not served.
 *
 * It keeps state per camera handle: open flag, colour mode, AOI, exposure, gain, frame rate, trigger mode, the
 * allocated memories and the active one. Every frame is computed from that state when it is taken (a test
 * scene seen through the AOI, brightness = exposure x gain, pixel layout per colour mode), so a changed setting
 * shows in the next frame. FreezeVideo takes one frame (in software trigger mode on the next ForceTrigger);
 * CaptureVideo starts a thread that takes a frame into the active memory every frame time until
 * StopLiveVideo (in trigger mode one on each ForceTrigger). g_lock guards the state between that thread and
 * the callers. ImageFile writes a memory to a 24-bit BMP file and reads such a file back into a memory;
 * ParameterSet writes the settings to a key=value text file and reads them back. Return codes are those of
 * Defines/Status.cs.
 */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <math.h>
#include <errno.h>
#include <time.h>

#define EXPORT __attribute__((visibility("default")))

/* status codes as in Defines/Status.cs */
#define NO_SUCCESS              (-1)
#define SUCCESS                 0
#define INVALID_CAMERA_HANDLE   1
#define CANT_OPEN_DEVICE        3
#define FILE_WRITE_OPEN_ERROR   50
#define FILE_READ_OPEN_ERROR    51
#define FILE_READ_INVALID_BMP_ID    52
#define FILE_READ_INVALID_BMP_SIZE  53
#define FILE_READ_INVALID_BIT_COUNT 54
#define NO_ACTIVE_IMG_MEM       108
#define ALL_DEVICES_BUSY        120
#define TIMED_OUT               122
#define NULL_POINTER            123
#define INVALID_PARAMETER       125
#define CAPTURE_RUNNING         140
#define IMAGE_NOT_PRESENT       145
#define NOT_SUPPORTED           155
#define TRIGGER_NOT_ACTIVATED   156
#define INVALID_BUFFER_SIZE     159
#define INVALID_COLOR_FORMAT    174

/* colour modes as in Defines/ColorMode.cs */
#define CM_BGRA8   0
#define CM_BGR8    1
#define CM_BGR565  2
#define CM_BGR555  3
#define CM_MONO8   6
#define CM_RGBA8   128
#define CM_RGB8    129

/* trigger modes as in Defines/TriggerMode.cs */
#define TRIGGER_OFF       0x0000
#define TRIGGER_SOFTWARE  0x1008

#define GET_QUERY  0x8000        /* DEFINES.Get: query instead of set */
#define GET_SUPPORTED_TRIGGER 0x8004   /* Trigger.GetSupported */
#define IGNORE_PARAMETER (-1)    /* DEFINES.COMMON.IGNORE_PARAMETER */

/* the simulated device */
#define CAM_HANDLE    1          /* the handle InitCamera gives */
#define VERSION_MAJOR 1          /* of this stand-in: GetDLLVersion, camera info */
#define VERSION_MINOR 0
#define VERSION_BUILD 0
#define DEVICE_ID     1
#define SENSOR_ID     0x0100
#define SENSOR_W      1280
#define SENSOR_H      1024
#define AOI_MIN_W     32
#define AOI_MIN_H     4
#define AOI_INC_W     4
#define AOI_INC_H     2
#define PIXEL_RATE    40.0e6     /* pixels per second read out: limits the frame rate by AOI size */
#define EXPOSURE_MIN  0.05       /* ms */
#define EXPOSURE_INC  0.05       /* ms */
#define FRAMETIME_MIN 0.005      /* s */
#define FRAMETIME_MAX 10.0       /* s */
#define FRAMETIME_INC 0.0001     /* s */
#define TRIGGER_WAIT  1.0        /* s: how long a waiting FreezeVideo in trigger mode waits for its trigger */
#define GPIOS         0x3        /* GPIO_1 and GPIO_2, each usable as input or output */

typedef struct mem {
    int32_t id, width, height, bpp, pitch;
    int32_t mode;                /* colour mode of the last frame written into it */
    int32_t imgW, imgH;          /* size of the image in it; 0 before the first frame or load */
    uint64_t frame, tick;        /* its frame number (0 for a loaded image), 0.1 us since the camera opened */
    struct timespec taken;       /* system time it was taken or loaded */
    char *data;
    struct mem *next;
} mem_t;

typedef struct {
    int open;
    int32_t colorMode;
    int32_t aoiX, aoiY, aoiW, aoiH;
    double exposureMs, fps;
    int32_t gain[4];             /* master, red, green, blue: 0..100 */
    mem_t *mems;
    int32_t activeMem, nextMemId;
    uint32_t events;             /* bit per event id set up with InitEvent */
    int32_t trigger;             /* TRIGGER_OFF or TRIGGER_SOFTWARE */
    uint32_t gpioDir, gpioLevel; /* bit per GPIO: 1 = output; level set for it (read as low while an input) */
    int live, armed;             /* live capture running; a FreezeVideo waiting for its trigger */
    uint64_t frames;             /* frames taken since the camera opened */
    uint64_t liveFrames;         /* frames of the running live capture, first and last at these times */
    double liveFirst, liveLast;
    double opened;               /* monotonic time the camera opened */
} cam_t;

static cam_t g_cam;              /* handle == CAM_HANDLE */
static int32_t g_cameraId = 1;   /* kept over close and open, as the camera keeps it */
static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t g_wake = PTHREAD_COND_INITIALIZER;   /* live thread and trigger waits */
static pthread_t g_liveThread;

static cam_t *cam_of(int32_t h) { return (h == CAM_HANDLE && g_cam.open) ? &g_cam : NULL; }

static void lock(void) { pthread_mutex_lock(&g_lock); }
static void unlock(void) { pthread_mutex_unlock(&g_lock); }

static double now_s(clockid_t clock)
{
    struct timespec t;
    clock_gettime(clock, &t);
    return t.tv_sec + t.tv_nsec / 1e9;
}

static struct timespec realtime_at(double t)
{
    struct timespec ts = { (time_t)t, (long)((t - floor(t)) * 1e9) };
    return ts;
}

static double min_frame_time(const cam_t *c)
{
    double t = (double)c->aoiW * c->aoiH / PIXEL_RATE;
    return t < FRAMETIME_MIN ? FRAMETIME_MIN : t;
}

static double max_exposure(const cam_t *c) { return 1000.0 / c->fps; }

static void clamp_to_frame_time(cam_t *c)
{
    double maxFps = 1.0 / min_frame_time(c);
    if (c->fps > maxFps) c->fps = maxFps;
    if (c->exposureMs > max_exposure(c)) c->exposureMs = max_exposure(c);
}

static void free_mems(cam_t *c)
{
    while (c->mems) { mem_t *n = c->mems->next; free(c->mems->data); free(c->mems); c->mems = n; }
    c->activeMem = 0;
}

static mem_t *find_mem(cam_t *c, int32_t id)
{
    for (mem_t *m = c->mems; m; m = m->next) if (m->id == id) return m;
    return NULL;
}

static int bytes_of_mode(int32_t mode)
{
    switch (mode) {
    case CM_MONO8: return 1;
    case CM_BGR565: case CM_BGR555: return 2;
    case CM_BGR8: case CM_RGB8: return 3;
    case CM_BGRA8: case CM_RGBA8: return 4;
    default: return 0;
    }
}

static int aoi_ok(int32_t x, int32_t y, int32_t w, int32_t h)
{
    return x >= 0 && y >= 0 && w >= AOI_MIN_W && h >= AOI_MIN_H && w % AOI_INC_W == 0 && h % AOI_INC_H == 0
        && x + w <= SENSOR_W && y + h <= SENSOR_H;
}

static void stop_live(cam_t *c);

/* ---------------------------------------------------------------- open / close / list / info */

EXPORT int32_t InitCamera(int32_t *phCam, int32_t hWnd)
{
    (void)hWnd;
    if (!phCam) return NULL_POINTER;
    int32_t id = *phCam & 0x7FFF;            /* 0 = first free camera; 0x8000 would select by device ID */
    if (id != 0 && id != g_cameraId) return CANT_OPEN_DEVICE;
    if (g_cam.open) return id == 0 ? ALL_DEVICES_BUSY : CANT_OPEN_DEVICE;
    memset(&g_cam, 0, sizeof g_cam);
    g_cam.open = 1;
    g_cam.colorMode = CM_BGR8;
    g_cam.aoiW = SENSOR_W; g_cam.aoiH = SENSOR_H;
    g_cam.fps = 20.0;
    g_cam.exposureMs = 10.0;
    g_cam.nextMemId = 1;
    g_cam.opened = now_s(CLOCK_MONOTONIC);
    clamp_to_frame_time(&g_cam);
    *phCam = CAM_HANDLE;
    return SUCCESS;
}

EXPORT int32_t ExitCamera(int32_t hCam)
{
    cam_t *c = cam_of(hCam);
    if (!c) return INVALID_CAMERA_HANDLE;
    stop_live(c);
    lock();
    free_mems(c);
    c->open = 0;
    unlock();
    return SUCCESS;
}

EXPORT int32_t InitEvent(int32_t hCam, void *hEvent, int32_t which)
{
    cam_t *c = cam_of(hCam);
    if (!c) return INVALID_CAMERA_HANDLE;
    if (!hEvent || which < 0 || which > 31) return INVALID_PARAMETER;
    c->events |= 1u << which;               /* this stand-in never signals the event */
    return SUCCESS;
}

EXPORT int32_t EnableEvent(int32_t hCam, int32_t which)
{
    cam_t *c = cam_of(hCam);
    if (!c) return INVALID_CAMERA_HANDLE;
    return (which >= 0 && which < 32 && (c->events & (1u << which))) ? SUCCESS : INVALID_PARAMETER;
}

EXPORT int32_t DisableEvent(int32_t hCam, int32_t which) { return EnableEvent(hCam, which); }

EXPORT int32_t ExitEvent(int32_t hCam, int32_t which)
{
    int32_t r = EnableEvent(hCam, which);
    if (r == SUCCESS) g_cam.events &= ~(1u << which);
    return r;
}

EXPORT int32_t GetNumberOfCameras(int32_t *pNum)
{
    if (!pNum) return NULL_POINTER;
    *pNum = 1;
    return SUCCESS;
}

static void put32(uint8_t *p, uint32_t v) { p[0] = v; p[1] = v >> 8; p[2] = v >> 16; p[3] = v >> 24; }

/* Buffer: 4-byte count (in: records that fit, out: records written), then 112-byte records:
 * camera ID, device ID, sensor ID, in use, serial[16], model[16], status, reserved. */
EXPORT int32_t GetCameraList(uint8_t *list)
{
    if (!list) return NULL_POINTER;
    uint32_t room = list[0] | list[1] << 8 | list[2] << 16 | (uint32_t)list[3] << 24;
    if (room < 1) return INVALID_PARAMETER;
    uint8_t *r = list + 4;
    memset(r, 0, 112);
    put32(r + 0, (uint32_t)g_cameraId);
    put32(r + 4, DEVICE_ID);
    put32(r + 8, SENSOR_ID);
    put32(r + 12, g_cam.open ? 1 : 0);
    snprintf((char *)r + 16, 16, "SIM%07d", DEVICE_ID);
    strncpy((char *)r + 32, "STANDIN-CAM", 16);
    put32(r + 48, 0);
    put32(list, 1);
    return SUCCESS;
}

/* 64 bytes: serial[12], id[20], version[10], date[12] "dd.mm.yyyy", select, board type (64 = USB) */
EXPORT int32_t GetCameraInfo(int32_t hCam, uint8_t *info)
{
    cam_t *c = cam_of(hCam);
    if (!c) return INVALID_CAMERA_HANDLE;
    if (!info) return NULL_POINTER;
    static const char *months = "JanFebMarAprMayJunJulAugSepOctNovDec";
    char mon[4] = {0}; int day = 1, year = 2000;
    sscanf(__DATE__, "%3s %d %d", mon, &day, &year);   /* build date of this stand-in */
    int m = (int)((strstr(months, mon) - months) / 3) + 1;
    memset(info, 0, 64);
    snprintf((char *)info + 0, 12, "SIM%07d", DEVICE_ID);
    strncpy((char *)info + 12, "Stand-in camera", 20);
    snprintf((char *)info + 32, 10, "V%d.%d", VERSION_MAJOR, VERSION_MINOR);
    char date[40];
    snprintf(date, sizeof date, "%02d.%02d.%04d", day, m, year);
    memcpy(info + 42, date, 10);
    info[54] = (uint8_t)g_cameraId;
    info[55] = 64;
    return SUCCESS;
}

/* 66 bytes: sensor ID u16, name[32], colour mode byte at 34, max width/height at 36/40, master/R/G/B gain and
 * global shutter flags (4-byte BOOLs) at 44..60, pixel size u16 at 64 (in 0.01 um). */
EXPORT int32_t GetSensorInfo(int32_t hCam, uint8_t *si)
{
    cam_t *c = cam_of(hCam);
    if (!c) return INVALID_CAMERA_HANDLE;
    if (!si) return NULL_POINTER;
    memset(si, 0, 66);
    si[0] = SENSOR_ID & 0xFF; si[1] = SENSOR_ID >> 8;
    strncpy((char *)si + 2, "STANDIN1280C", 32);
    si[34] = 2;                                          /* SensorColorMode.Bayer */
    put32(si + 36, SENSOR_W);
    put32(si + 40, SENSOR_H);
    put32(si + 44, 1); put32(si + 48, 1); put32(si + 52, 1); put32(si + 56, 1);
    put32(si + 60, 0);                                   /* rolling shutter */
    si[64] = 520 & 0xFF; si[65] = 520 >> 8;              /* 5.20 um */
    return SUCCESS;
}

/* 0x8000 reads the camera ID; 1..254 sets it (the camera list and InitCamera by ID then use it). */
EXPORT int32_t SetCameraID(int32_t hCam, int32_t id)
{
    cam_t *c = cam_of(hCam);
    if (!c) return INVALID_CAMERA_HANDLE;
    if (id == GET_QUERY) return g_cameraId;
    if (id < 1 || id > 254) return INVALID_PARAMETER;
    g_cameraId = id;
    return SUCCESS;
}

/* major in bits 24..31, minor in 16..23, build in 0..15 */
EXPORT int32_t GetDLLVersion(void)
{
    return VERSION_MAJOR << 24 | VERSION_MINOR << 16 | VERSION_BUILD;
}

/* ---------------------------------------------------------------- settings */

EXPORT int32_t SetColorMode(int32_t hCam, int32_t mode)
{
    cam_t *c = cam_of(hCam);
    if (!c) return INVALID_CAMERA_HANDLE;
    if (mode == GET_QUERY) return c->colorMode;
    if (!bytes_of_mode(mode)) return INVALID_COLOR_FORMAT;
    lock();
    c->colorMode = mode;
    unlock();
    return SUCCESS;
}

EXPORT int32_t AOI(int32_t hCam, uint32_t cmd, void *param, uint32_t size)
{
    cam_t *c = cam_of(hCam);
    if (!c) return INVALID_CAMERA_HANDLE;
    if (!param) return NULL_POINTER;
    int32_t *p = param;
    switch (cmd) {
    case 0x0001: {                                       /* IMAGE_SET_AOI: x, y, width, height */
        if (size != 16) return INVALID_BUFFER_SIZE;
        if (!aoi_ok(p[0], p[1], p[2], p[3])) return INVALID_PARAMETER;
        lock();
        c->aoiX = p[0]; c->aoiY = p[1]; c->aoiW = p[2]; c->aoiH = p[3];
        clamp_to_frame_time(c);
        unlock();
        return SUCCESS;
    }
    case 0x0002:                                         /* IMAGE_GET_AOI */
        if (size != 16) return INVALID_BUFFER_SIZE;
        p[0] = c->aoiX; p[1] = c->aoiY; p[2] = c->aoiW; p[3] = c->aoiH;
        return SUCCESS;
    case 0x0008: case 0x0010: case 0x0012:               /* IMAGE_GET_SIZE_MIN / _MAX / _INC */
        if (size != 8) return INVALID_BUFFER_SIZE;
        p[0] = cmd == 0x0008 ? AOI_MIN_W : cmd == 0x0010 ? SENSOR_W : AOI_INC_W;
        p[1] = cmd == 0x0008 ? AOI_MIN_H : cmd == 0x0010 ? SENSOR_H : AOI_INC_H;
        return SUCCESS;
    case 0x0020:                                         /* IMAGE_SET_POS_FAST: x, y; the size stays */
        if (size != 8) return INVALID_BUFFER_SIZE;
        if (!aoi_ok(p[0], p[1], c->aoiW, c->aoiH)) return INVALID_PARAMETER;
        lock();
        c->aoiX = p[0]; c->aoiY = p[1];
        unlock();
        return SUCCESS;
    default:
        return NOT_SUPPORTED;
    }
}

/* Exposure in ms; the range follows the frame rate (at most one frame time). */
EXPORT int32_t Exposure(int32_t hCam, uint32_t cmd, void *param, uint32_t size)
{
    cam_t *c = cam_of(hCam);
    if (!c) return INVALID_CAMERA_HANDLE;
    if (!param) return NULL_POINTER;
    double *d = param;
    switch (cmd) {
    case 1:                                              /* GET_CAPS: only CAP_EXPOSURE */
        if (size != 4) return INVALID_BUFFER_SIZE;
        *(uint32_t *)param = 1;
        return SUCCESS;
    case 2: case 3: case 4: case 5: case 7:              /* default, min, max, inc, current */
        if (size != 8) return INVALID_BUFFER_SIZE;
        *d = cmd == 2 ? fmin(10.0, max_exposure(c)) : cmd == 3 ? EXPOSURE_MIN : cmd == 4 ? max_exposure(c)
           : cmd == 5 ? EXPOSURE_INC : c->exposureMs;
        return SUCCESS;
    case 6:                                              /* GET_EXPOSURE_RANGE: min, max, inc */
        if (size != 24) return INVALID_BUFFER_SIZE;
        d[0] = EXPOSURE_MIN; d[1] = max_exposure(c); d[2] = EXPOSURE_INC;
        return SUCCESS;
    case 12: {                                           /* SET_EXPOSURE: rounded to the increment */
        if (size != 8) return INVALID_BUFFER_SIZE;
        double v = *d;
        if (v < EXPOSURE_MIN || v > max_exposure(c)) return INVALID_PARAMETER;
        v = EXPOSURE_MIN + floor((v - EXPOSURE_MIN) / EXPOSURE_INC + 0.5) * EXPOSURE_INC;
        lock();
        c->exposureMs = fmin(v, max_exposure(c));
        unlock();
        *d = c->exposureMs;
        return SUCCESS;
    }
    default:
        return NOT_SUPPORTED;
    }
}

/* Gains 0..100 per channel; -1 leaves a channel unchanged; 0x8000..0x8007 in the master slot query
 * current / default master, red, green, blue and return the value. */
EXPORT int32_t SetHardwareGain(int32_t hCam, int32_t master, int32_t red, int32_t green, int32_t blue)
{
    cam_t *c = cam_of(hCam);
    if (!c) return INVALID_CAMERA_HANDLE;
    if (master >= 0x8000 && master <= 0x8003) return c->gain[master - 0x8000];
    if (master >= 0x8004 && master <= 0x8007) return 0;
    int32_t v[4] = { master, red, green, blue };
    for (int i = 0; i < 4; i++)
        if (v[i] != IGNORE_PARAMETER && (v[i] < 0 || v[i] > 100)) return INVALID_PARAMETER;
    lock();
    for (int i = 0; i < 4; i++)
        if (v[i] != IGNORE_PARAMETER) c->gain[i] = v[i];
    unlock();
    return SUCCESS;
}

EXPORT int32_t GetFrameTimeRange(int32_t hCam, double *pMin, double *pMax, double *pInc)
{
    cam_t *c = cam_of(hCam);
    if (!c) return INVALID_CAMERA_HANDLE;
    if (!pMin || !pMax || !pInc) return NULL_POINTER;
    *pMin = min_frame_time(c); *pMax = FRAMETIME_MAX; *pInc = FRAMETIME_INC;
    return SUCCESS;
}

/* 0x8000 reads the current rate, 0x8001 the default; any other value sets the rate (limited by the
 * AOI's readout time) and writes the rate in effect. The exposure is cut to the new frame time. */
EXPORT int32_t SetFrameRate(int32_t hCam, double fps, double *pNewFps)
{
    cam_t *c = cam_of(hCam);
    if (!c) return INVALID_CAMERA_HANDLE;
    if (!pNewFps) return NULL_POINTER;
    if (fps == GET_QUERY) { *pNewFps = c->fps; return SUCCESS; }
    if (fps == GET_QUERY + 1) { *pNewFps = fmin(20.0, 1.0 / min_frame_time(c)); return SUCCESS; }
    if (fps <= 0) return INVALID_PARAMETER;
    lock();
    c->fps = fmax(fps, 1.0 / FRAMETIME_MAX);
    clamp_to_frame_time(c);
    unlock();
    *pNewFps = c->fps;
    return SUCCESS;
}

/* ---------------------------------------------------------------- image memory */

EXPORT int32_t AlloctedImageMem(int32_t hCam, int32_t w, int32_t h, int32_t bpp, int32_t *pId)
{
    cam_t *c = cam_of(hCam);
    if (!c) return INVALID_CAMERA_HANDLE;
    if (!pId) return NULL_POINTER;
    if (w <= 0 || h <= 0 || (bpp != 8 && bpp != 15 && bpp != 16 && bpp != 24 && bpp != 32)) return INVALID_PARAMETER;
    mem_t *m = calloc(1, sizeof *m);
    if (!m) return INVALID_PARAMETER;
    m->pitch = ((w * ((bpp + 7) / 8)) + 3) & ~3;         /* 15 bits take 2 bytes; rows padded to 4 bytes */
    m->data = calloc((size_t)m->pitch, (size_t)h);
    if (!m->data) { free(m); return INVALID_PARAMETER; }
    lock();
    m->id = c->nextMemId++;
    m->width = w; m->height = h; m->bpp = bpp; m->mode = c->colorMode;
    m->next = c->mems; c->mems = m;
    unlock();
    *pId = m->id;
    return SUCCESS;
}

EXPORT int32_t FreeMemory(int32_t hCam, int32_t id)
{
    cam_t *c = cam_of(hCam);
    if (!c) return INVALID_CAMERA_HANDLE;
    lock();
    for (mem_t **pp = &c->mems; *pp; pp = &(*pp)->next)
        if ((*pp)->id == id) {
            mem_t *m = *pp; *pp = m->next;
            if (c->activeMem == id) c->activeMem = 0;
            free(m->data); free(m);
            unlock();
            return SUCCESS;
        }
    unlock();
    return INVALID_PARAMETER;
}

EXPORT int32_t SetMemory(int32_t hCam, int32_t id)
{
    cam_t *c = cam_of(hCam);
    if (!c) return INVALID_CAMERA_HANDLE;
    if (!find_mem(c, id)) return INVALID_PARAMETER;
    lock();
    c->activeMem = id;
    unlock();
    return SUCCESS;
}

EXPORT int32_t InquireMemory(int32_t hCam, int32_t id, int32_t *pX, int32_t *pY, int32_t *pBpp, int32_t *pPitch)
{
    cam_t *c = cam_of(hCam);
    if (!c) return INVALID_CAMERA_HANDLE;
    mem_t *m = find_mem(c, id);
    if (!m) return INVALID_PARAMETER;
    if (pX) *pX = m->width;
    if (pY) *pY = m->height;
    if (pBpp) *pBpp = m->bpp;
    if (pPitch) *pPitch = m->pitch;
    return SUCCESS;
}

EXPORT int32_t GetActiveImageMem(int32_t hCam, int32_t *pId)
{
    cam_t *c = cam_of(hCam);
    if (!c) return INVALID_CAMERA_HANDLE;
    if (!pId) return NULL_POINTER;
    *pId = c->activeMem;
    return c->activeMem ? SUCCESS : NO_ACTIVE_IMG_MEM;
}

EXPORT int32_t GetImageMem(int32_t hCam, char **ppMem)
{
    cam_t *c = cam_of(hCam);
    if (!c) return INVALID_CAMERA_HANDLE;
    if (!ppMem) return NULL_POINTER;
    mem_t *m = find_mem(c, c->activeMem);
    *ppMem = m ? m->data : NULL;
    return m ? SUCCESS : NO_ACTIVE_IMG_MEM;
}

EXPORT int32_t GetMemPointer(int32_t hCam, char **ppMem, int32_t id)
{
    cam_t *c = cam_of(hCam);
    if (!c) return INVALID_CAMERA_HANDLE;
    if (!ppMem) return NULL_POINTER;
    mem_t *m = find_mem(c, id);
    *ppMem = m ? m->data : NULL;
    return m ? SUCCESS : INVALID_PARAMETER;
}

/* Copies memory id, whose data the source must be, to the destination: pitch x height bytes. */
EXPORT int32_t CopyImageMem(int32_t hCam, char *src, int32_t id, char *dst)
{
    cam_t *c = cam_of(hCam);
    if (!c) return INVALID_CAMERA_HANDLE;
    if (!src || !dst) return NULL_POINTER;
    lock();
    mem_t *m = find_mem(c, id);
    int32_t r = (m && m->data == src) ? SUCCESS : INVALID_PARAMETER;
    if (r == SUCCESS) memcpy(dst, src, (size_t)m->pitch * m->height);
    unlock();
    return r;
}

/* ---------------------------------------------------------------- capture */

/* The scene in sensor coordinates, channels 0..1: colour ramps, a bright disc in the middle and dark grid
 * lines every 128 pixels (off the centre). The AOI picks the part of it that reaches the image. */
static void scene(int x, int y, double rgb[3])
{
    double dx = x - SENSOR_W / 2.0, dy = y - SENSOR_H / 2.0;
    double r = (double)x / SENSOR_W, g = (double)y / SENSOR_H, b = 1.0 - r;
    if (dx * dx + dy * dy < (SENSOR_H / 5.0) * (SENSOR_H / 5.0)) r = g = b = 1.0;
    if ((x + 64) % 128 < 4 || (y + 64) % 128 < 4) r = g = b = 0.1;
    rgb[0] = r; rgb[1] = g; rgb[2] = b;
}

static uint8_t to8(double v) { return v <= 0 ? 0 : v >= 1 ? 255 : (uint8_t)(v * 255.0 + 0.5); }

/* one pixel in the layout of a colour mode */
static void put_rgb(uint8_t *p, int32_t mode, uint8_t R, uint8_t G, uint8_t B)
{
    switch (mode) {
    case CM_MONO8: p[0] = (uint8_t)(0.299 * R + 0.587 * G + 0.114 * B + 0.5); break;
    case CM_BGR8: p[0] = B; p[1] = G; p[2] = R; break;
    case CM_RGB8: p[0] = R; p[1] = G; p[2] = B; break;
    case CM_BGRA8: p[0] = B; p[1] = G; p[2] = R; p[3] = 255; break;
    case CM_RGBA8: p[0] = R; p[1] = G; p[2] = B; p[3] = 255; break;
    case CM_BGR565: { uint16_t v = (uint16_t)((R >> 3) << 11 | (G >> 2) << 5 | B >> 3); p[0] = v; p[1] = v >> 8; break; }
    case CM_BGR555: { uint16_t v = (uint16_t)((R >> 3) << 10 | (G >> 3) << 5 | B >> 3); p[0] = v; p[1] = v >> 8; break; }
    }
}

/* Takes one frame into the active memory (caller holds g_lock), counts it and wakes those waiting for it. */
static int32_t take_frame(cam_t *c)
{
    mem_t *m = find_mem(c, c->activeMem);
    if (!m) return NO_ACTIVE_IMG_MEM;
    double t = now_s(CLOCK_MONOTONIC);
    int bytes = bytes_of_mode(c->colorMode);
    /* brightness: 20 ms at gain 0 gives full scale; master gain 100 multiplies by 4, a colour gain
     * of 100 by 2 on its channel */
    double k = c->exposureMs / 20.0 * (1.0 + 3.0 * c->gain[0] / 100.0);
    double kc[3] = { k * (1.0 + c->gain[1] / 100.0), k * (1.0 + c->gain[2] / 100.0), k * (1.0 + c->gain[3] / 100.0) };
    int w = c->aoiW < m->pitch / bytes ? c->aoiW : m->pitch / bytes;
    int h = c->aoiH < m->height ? c->aoiH : m->height;
    memset(m->data, 0, (size_t)m->pitch * m->height);
    for (int y = 0; y < h; y++) {
        uint8_t *row = (uint8_t *)m->data + (size_t)y * m->pitch;
        for (int x = 0; x < w; x++) {
            double s[3];
            scene(c->aoiX + x, c->aoiY + y, s);
            put_rgb(row + (size_t)x * bytes, c->colorMode, to8(s[0] * kc[0]), to8(s[1] * kc[1]), to8(s[2] * kc[2]));
        }
    }
    m->mode = c->colorMode;
    m->imgW = w; m->imgH = h;
    m->frame = ++c->frames;
    m->tick = (uint64_t)((t - c->opened) * 1e7);
    clock_gettime(CLOCK_REALTIME, &m->taken);
    if (c->live) {
        if (!c->liveFrames++) c->liveFirst = t;
        c->liveLast = t;
    }
    pthread_cond_broadcast(&g_wake);
    return SUCCESS;
}

/* Without a trigger the frame is taken at once. In software trigger mode the freeze waits for the next
 * ForceTrigger: wait 0 returns at once (IsVideoFinish tells when the frame is in), any other wait returns
 * with the frame or TIMED_OUT after TRIGGER_WAIT. A running live capture stops first. */
EXPORT int32_t FreezeVideo(int32_t hCam, int32_t wait)
{
    cam_t *c = cam_of(hCam);
    if (!c) return INVALID_CAMERA_HANDLE;
    stop_live(c);
    lock();
    int32_t r = SUCCESS;
    if (!find_mem(c, c->activeMem)) r = NO_ACTIVE_IMG_MEM;
    else if (c->trigger == TRIGGER_OFF) r = take_frame(c);
    else {
        struct timespec until = realtime_at(now_s(CLOCK_REALTIME) + TRIGGER_WAIT);
        uint64_t before = c->frames;
        c->armed = 1;
        while (wait && c->armed)
            if (pthread_cond_timedwait(&g_wake, &g_lock, &until) == ETIMEDOUT) break;
        if (wait && c->frames == before) { c->armed = 0; r = TIMED_OUT; }
    }
    unlock();
    return r;
}

/* The live capture thread: a frame every frame time (1 / frame rate, later when taking one lasts longer)
 * while no trigger is set; in trigger mode it only waits, ForceTrigger takes the frames. */
static void *live_loop(void *arg)
{
    cam_t *c = arg;
    lock();
    double next = now_s(CLOCK_REALTIME);
    while (c->live) {
        if (c->trigger != TRIGGER_OFF) {
            pthread_cond_wait(&g_wake, &g_lock);
            next = now_s(CLOCK_REALTIME);
            continue;
        }
        if (now_s(CLOCK_REALTIME) >= next) {
            take_frame(c);
            next = fmax(next + 1.0 / c->fps, now_s(CLOCK_REALTIME));
        }
        struct timespec until = realtime_at(next);
        pthread_cond_timedwait(&g_wake, &g_lock, &until);
    }
    unlock();
    return NULL;
}

static void stop_live(cam_t *c)
{
    lock();
    int was = c->live;
    c->live = 0;
    pthread_cond_broadcast(&g_wake);
    unlock();
    if (was) pthread_join(g_liveThread, NULL);
}

/* Starts live capture into the active memory; a wait other than 0 returns with the first frame in (not in
 * trigger mode). */
EXPORT int32_t CaptureVideo(int32_t hCam, int32_t wait)
{
    cam_t *c = cam_of(hCam);
    if (!c) return INVALID_CAMERA_HANDLE;
    lock();
    int32_t r = c->live ? CAPTURE_RUNNING : !find_mem(c, c->activeMem) ? NO_ACTIVE_IMG_MEM : SUCCESS;
    if (r == SUCCESS) {
        c->live = 1; c->armed = 0; c->liveFrames = 0;
        if (pthread_create(&g_liveThread, NULL, live_loop, c)) { c->live = 0; r = NO_SUCCESS; }
        while (r == SUCCESS && wait && c->trigger == TRIGGER_OFF && !c->liveFrames)
            pthread_cond_wait(&g_wake, &g_lock);
    }
    unlock();
    return r;
}

EXPORT int32_t StopLiveVideo(int32_t hCam, int32_t wait)
{
    (void)wait;                                          /* stopped on return */
    cam_t *c = cam_of(hCam);
    if (!c) return INVALID_CAMERA_HANDLE;
    stop_live(c);
    lock();
    c->armed = 0;
    unlock();
    return SUCCESS;
}

EXPORT int32_t HasVideoStarted(int32_t hCam, int32_t *pValue)
{
    cam_t *c = cam_of(hCam);
    if (!c) return INVALID_CAMERA_HANDLE;
    if (!pValue) return NULL_POINTER;
    lock();
    *pValue = c->live;
    unlock();
    return SUCCESS;
}

/* 1 when no capture is under way: no live capture and no freeze waiting for its trigger */
EXPORT int32_t IsVideoFinish(int32_t hCam, int32_t *pValue)
{
    cam_t *c = cam_of(hCam);
    if (!c) return INVALID_CAMERA_HANDLE;
    if (!pValue) return NULL_POINTER;
    lock();
    *pValue = !c->live && !c->armed;
    unlock();
    return SUCCESS;
}

/* The rate the running live capture achieves: its frames over the time from its first to its last; 0 when
 * no live capture runs or it has taken fewer than two frames. */
EXPORT int32_t GetFramesPerSecond(int32_t hCam, double *pFps)
{
    cam_t *c = cam_of(hCam);
    if (!c) return INVALID_CAMERA_HANDLE;
    if (!pFps) return NULL_POINTER;
    lock();
    *pFps = c->live && c->liveFrames > 1 ? (c->liveFrames - 1) / (c->liveLast - c->liveFirst) : 0.0;
    unlock();
    return SUCCESS;
}

/* ---------------------------------------------------------------- software trigger */

/* 0x8000 reads the mode, 0x8004 the supported modes; TRIGGER_OFF and TRIGGER_SOFTWARE can be set. */
EXPORT int32_t SetExternalTrigger(int32_t hCam, int32_t mode)
{
    cam_t *c = cam_of(hCam);
    if (!c) return INVALID_CAMERA_HANDLE;
    if (mode == GET_QUERY) return c->trigger;
    if (mode == GET_SUPPORTED_TRIGGER) return TRIGGER_SOFTWARE;
    if (mode != TRIGGER_OFF && mode != TRIGGER_SOFTWARE) return INVALID_PARAMETER;
    lock();
    c->trigger = mode;
    c->armed = 0;
    pthread_cond_broadcast(&g_wake);
    unlock();
    return SUCCESS;
}

/* The trigger takes a frame for a waiting freeze or a live capture; with neither it is lost. */
EXPORT int32_t ForceTrigger(int32_t hCam)
{
    cam_t *c = cam_of(hCam);
    if (!c) return INVALID_CAMERA_HANDLE;
    lock();
    int32_t r = SUCCESS;
    if (c->trigger != TRIGGER_SOFTWARE) r = TRIGGER_NOT_ACTIVATED;
    else if (c->armed || c->live) {
        r = take_frame(c);
        c->armed = 0;
    }
    unlock();
    return r;
}

/* ---------------------------------------------------------------- GPIO */

/* IO commands as in Interface/DEFINES.cs (IO) 1..7: supported GPIOs, inputs and outputs; get and set the
 * direction mask; get and set the level mask. The other IO commands are not served. */
EXPORT int32_t IO(int32_t hCam, uint32_t cmd, void *param, uint32_t size)
{
    cam_t *c = cam_of(hCam);
    if (!c) return INVALID_CAMERA_HANDLE;
    if (!param) return NULL_POINTER;
    if (cmd < 1 || cmd > 7) return NOT_SUPPORTED;
    if (size != 4) return INVALID_BUFFER_SIZE;
    uint32_t *p = param;
    if ((cmd == 5 || cmd == 7) && (*p & ~(uint32_t)GPIOS)) return INVALID_PARAMETER;
    switch (cmd) {
    case 1: case 2: case 3: *p = GPIOS; break;
    case 4: *p = c->gpioDir; break;
    case 5: c->gpioDir = *p; break;
    case 6: *p = c->gpioLevel & c->gpioDir; break;
    default: c->gpioLevel = *p; break;
    }
    return SUCCESS;
}

/* ---------------------------------------------------------------- image info */

/* as DEFINES.IMAGEINFO (80 bytes) */
typedef struct {
    int32_t flags;
    uint8_t reserved1[4];
    uint64_t tickDevice;
    uint16_t year, month, day, hour, minute, second, milliseconds;
    uint8_t reserved2[10];
    int32_t ioStatus;
    int16_t aoiIndex, aoiCycle;
    uint64_t frameNumber;
    int32_t imageBuffers, imageBuffersInUse, reserved3, imageHeight, imageWidth;
} image_info_t;

/* The image in a memory: its frame number, device tick, system time and size; the memories allocated and
 * those holding an image. IMAGE_NOT_PRESENT before its first frame or load. */
EXPORT int32_t GetImageInfo(int32_t hCam, int32_t memId, image_info_t *info, int32_t size)
{
    cam_t *c = cam_of(hCam);
    if (!c) return INVALID_CAMERA_HANDLE;
    if (!info) return NULL_POINTER;
    if (size != (int32_t)sizeof *info) return INVALID_BUFFER_SIZE;
    lock();
    mem_t *m = find_mem(c, memId);
    int32_t r = !m ? INVALID_PARAMETER : !m->imgW ? IMAGE_NOT_PRESENT : SUCCESS;
    if (r == SUCCESS) {
        struct tm tm;
        localtime_r(&m->taken.tv_sec, &tm);
        memset(info, 0, sizeof *info);
        info->tickDevice = m->tick;
        info->year = tm.tm_year + 1900; info->month = tm.tm_mon + 1; info->day = tm.tm_mday;
        info->hour = tm.tm_hour; info->minute = tm.tm_min; info->second = tm.tm_sec;
        info->milliseconds = m->taken.tv_nsec / 1000000;
        info->frameNumber = m->frame;
        for (mem_t *n = c->mems; n; n = n->next) { info->imageBuffers++; info->imageBuffersInUse += n->imgW > 0; }
        info->imageWidth = m->imgW; info->imageHeight = m->imgH;
    }
    unlock();
    return r;
}

/* ---------------------------------------------------------------- image file */

static void rgb_at(const mem_t *m, int x, int y, uint8_t out[3])
{
    int bytes = bytes_of_mode(m->mode);
    const uint8_t *p = (const uint8_t *)m->data + (size_t)y * m->pitch + (size_t)x * bytes;
    uint16_t v = bytes == 2 ? (uint16_t)(p[0] | p[1] << 8) : 0;
    switch (m->mode) {
    case CM_MONO8: out[0] = out[1] = out[2] = p[0]; break;
    case CM_BGR8: case CM_BGRA8: out[0] = p[2]; out[1] = p[1]; out[2] = p[0]; break;
    case CM_RGB8: case CM_RGBA8: out[0] = p[0]; out[1] = p[1]; out[2] = p[2]; break;
    case CM_BGR565: out[0] = (v >> 11 & 31) << 3; out[1] = (v >> 5 & 63) << 2; out[2] = (v & 31) << 3; break;
    case CM_BGR555: out[0] = (v >> 10 & 31) << 3; out[1] = (v >> 5 & 31) << 3; out[2] = (v & 31) << 3; break;
    default: out[0] = out[1] = out[2] = 0;
    }
}

static int write_bmp(const char *path, const mem_t *m)
{
    int bytes = bytes_of_mode(m->mode);
    int w = m->pitch / bytes < m->width ? m->pitch / bytes : m->width, h = m->height;
    int rowLen = (w * 3 + 3) & ~3;
    uint32_t dataLen = (uint32_t)rowLen * h;
    uint8_t hdr[54] = { 'B', 'M' };
    put32(hdr + 2, 54 + dataLen); put32(hdr + 10, 54); put32(hdr + 14, 40);
    put32(hdr + 18, (uint32_t)w); put32(hdr + 22, (uint32_t)h);
    hdr[26] = 1; hdr[28] = 24; put32(hdr + 34, dataLen);
    put32(hdr + 38, 2835); put32(hdr + 42, 2835);
    FILE *f = fopen(path, "wb");
    if (!f) return FILE_WRITE_OPEN_ERROR;
    fwrite(hdr, 1, sizeof hdr, f);
    uint8_t *row = calloc(1, (size_t)rowLen);
    for (int y = h - 1; y >= 0; y--) {                   /* BMP rows run bottom-up, pixels B, G, R */
        for (int x = 0; x < w; x++) {
            uint8_t rgb[3];
            rgb_at(m, x, y, rgb);
            row[x * 3] = rgb[2]; row[x * 3 + 1] = rgb[1]; row[x * 3 + 2] = rgb[0];
        }
        fwrite(row, 1, (size_t)rowLen, f);
    }
    free(row);
    return fclose(f) == 0 ? SUCCESS : FILE_WRITE_OPEN_ERROR;
}

static uint32_t get32(const uint8_t *p) { return p[0] | p[1] << 8 | p[2] << 16 | (uint32_t)p[3] << 24; }

/* Reads a bottom-up 24-bit BMP (as write_bmp writes it) into a memory, in the current colour mode; the image
 * has to fit the memory. */
static int32_t read_bmp(const char *path, cam_t *c, mem_t *m)
{
    FILE *f = fopen(path, "rb");
    if (!f) return FILE_READ_OPEN_ERROR;
    uint8_t hdr[54], *pix = NULL;
    int32_t r = SUCCESS, w = 0, h = 0, bytes = bytes_of_mode(c->colorMode);
    size_t rowLen = 0;
    if (fread(hdr, 1, sizeof hdr, f) != sizeof hdr || hdr[0] != 'B' || hdr[1] != 'M') r = FILE_READ_INVALID_BMP_ID;
    else if ((hdr[28] | hdr[29] << 8) != 24 || get32(hdr + 30) != 0) r = FILE_READ_INVALID_BIT_COUNT;
    else {
        w = (int32_t)get32(hdr + 18); h = (int32_t)get32(hdr + 22);
        rowLen = ((size_t)w * 3 + 3) & ~(size_t)3;
        if (w <= 0 || h <= 0 || w > m->width || w * bytes > m->pitch || h > m->height) r = FILE_READ_INVALID_BMP_SIZE;
        else if (!(pix = malloc(rowLen * h)) || fseek(f, get32(hdr + 10), SEEK_SET)
                 || fread(pix, rowLen, (size_t)h, f) != (size_t)h) r = FILE_READ_INVALID_BMP_SIZE;
    }
    fclose(f);
    if (r == SUCCESS) {
        lock();
        memset(m->data, 0, (size_t)m->pitch * m->height);
        for (int y = 0; y < h; y++) {
            const uint8_t *src = pix + rowLen * (h - 1 - y);           /* pixels B, G, R */
            for (int x = 0; x < w; x++)
                put_rgb((uint8_t *)m->data + (size_t)y * m->pitch + (size_t)x * bytes, c->colorMode,
                        src[x * 3 + 2], src[x * 3 + 1], src[x * 3]);
        }
        m->mode = c->colorMode;
        m->imgW = w; m->imgH = h;
        m->frame = 0; m->tick = 0;
        clock_gettime(CLOCK_REALTIME, &m->taken);
        unlock();
    }
    free(pix);
    return r;
}

/* A file name comes as UTF-16 (C# char*); it is read up to its terminating 0 into UTF-8. 0 for none. */
static size_t utf8_name(const uint16_t *name, char *path, size_t size)
{
    size_t n = 0;
    for (size_t i = 0; name[i] && n + 4 < size; i++) {
        uint32_t u = name[i];
        if (u >= 0xD800 && u < 0xDC00 && name[i + 1] >= 0xDC00 && name[i + 1] < 0xE000)
            u = 0x10000 + ((u - 0xD800) << 10) + (name[++i] - 0xDC00);
        if (u < 0x80) path[n++] = (char)u;
        else if (u < 0x800) { path[n++] = (char)(0xC0 | u >> 6); path[n++] = (char)(0x80 | (u & 63)); }
        else if (u < 0x10000) { path[n++] = (char)(0xE0 | u >> 12); path[n++] = (char)(0x80 | (u >> 6 & 63)); path[n++] = (char)(0x80 | (u & 63)); }
        else { path[n++] = (char)(0xF0 | u >> 18); path[n++] = (char)(0x80 | (u >> 12 & 63)); path[n++] = (char)(0x80 | (u >> 6 & 63)); path[n++] = (char)(0x80 | (u & 63)); }
    }
    path[n] = 0;
    return n;
}

/* Command 1 loads a BMP into the memory given (0 = the active one), command 2 saves that memory as BMP
 * (file type 0); other types are not supported here. */
EXPORT int32_t ImageFile(int32_t hCam, uint32_t cmd, const uint16_t *name, int32_t fileType, int32_t quality, int32_t memId)
{
    (void)quality;
    cam_t *c = cam_of(hCam);
    if (!c) return INVALID_CAMERA_HANDLE;
    if (cmd != 1 && cmd != 2) return NOT_SUPPORTED;
    if (!name) return INVALID_PARAMETER;
    if (fileType != 0) return NOT_SUPPORTED;
    mem_t *m = find_mem(c, memId ? memId : c->activeMem);
    if (!m) return memId ? INVALID_PARAMETER : NO_ACTIVE_IMG_MEM;
    char path[4096];
    if (!utf8_name(name, path, sizeof path)) return INVALID_PARAMETER;
    if (cmd == 1) return read_bmp(path, c, m);
    lock();
    int32_t r = write_bmp(path, m);
    unlock();
    return r;
}

/* ---------------------------------------------------------------- parameter file */

/* Command 4 saves the settings to a file of key=value lines (colour mode, AOI, frame rate, exposure, gains),
 * command 2 loads such a file: every setting or none, so the next frame shows them. A missing file gives
 * FILE_READ_OPEN_ERROR; a missing, unknown or out-of-range key INVALID_PARAMETER. The EEPROM set (1, 3) is
 * not served. */
EXPORT int32_t ParameterSet(int32_t hCam, uint32_t cmd, const uint16_t *name, uint32_t size)
{
    (void)size;
    cam_t *c = cam_of(hCam);
    if (!c) return INVALID_CAMERA_HANDLE;
    if (cmd != 2 && cmd != 4) return NOT_SUPPORTED;
    char path[4096];
    if (!name || !utf8_name(name, path, sizeof path)) return INVALID_PARAMETER;
    FILE *f = fopen(path, cmd == 4 ? "w" : "r");
    if (!f) return cmd == 4 ? FILE_WRITE_OPEN_ERROR : FILE_READ_OPEN_ERROR;
    if (cmd == 4) {
        fprintf(f, "colour_mode=%d\naoi=%d,%d,%d,%d\nframe_rate=%.17g\nexposure=%.17g\ngain=%d,%d,%d,%d\n",
                c->colorMode, c->aoiX, c->aoiY, c->aoiW, c->aoiH, c->fps, c->exposureMs,
                c->gain[0], c->gain[1], c->gain[2], c->gain[3]);
        return fclose(f) == 0 ? SUCCESS : FILE_WRITE_OPEN_ERROR;
    }
    cam_t n = *c;
    int32_t *g = n.gain;
    char line[256];
    int got = 0, bad = 0;
    while (fgets(line, sizeof line, f)) {
        if (sscanf(line, "colour_mode=%d", &n.colorMode) == 1) got |= 1;
        else if (sscanf(line, "aoi=%d,%d,%d,%d", &n.aoiX, &n.aoiY, &n.aoiW, &n.aoiH) == 4) got |= 2;
        else if (sscanf(line, "frame_rate=%lf", &n.fps) == 1) got |= 4;
        else if (sscanf(line, "exposure=%lf", &n.exposureMs) == 1) got |= 8;
        else if (sscanf(line, "gain=%d,%d,%d,%d", &g[0], &g[1], &g[2], &g[3]) == 4) got |= 16;
        else if (line[strspn(line, " \t\r\n")]) bad = 1;           /* anything but a blank line */
    }
    fclose(f);
    for (int i = 0; i < 4; i++)
        if (g[i] < 0 || g[i] > 100) bad = 1;
    if (bad || got != 31 || !bytes_of_mode(n.colorMode) || !aoi_ok(n.aoiX, n.aoiY, n.aoiW, n.aoiH)
        || !(n.fps > 0) || !(n.exposureMs >= EXPOSURE_MIN))
        return INVALID_PARAMETER;
    lock();
    c->colorMode = n.colorMode;
    c->aoiX = n.aoiX; c->aoiY = n.aoiY; c->aoiW = n.aoiW; c->aoiH = n.aoiH;
    c->fps = fmax(n.fps, 1.0 / FRAMETIME_MAX);
    c->exposureMs = n.exposureMs;
    memcpy(c->gain, g, sizeof c->gain);
    clamp_to_frame_time(c);
    unlock();
    return SUCCESS;
}
