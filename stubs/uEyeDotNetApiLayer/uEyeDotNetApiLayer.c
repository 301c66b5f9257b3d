/*
 * STAND-IN for uEyeDotNetApiLayer.dll, the native camera driver layer that 008_uEye/src/uEye/Interface/C.cs
 * calls through P/Invoke. It is built as an ELF shared object under that DllImport name and simulates ONE
 * camera (camera ID 1, device ID 1, a colour sensor of 1280 x 1024). It holds only the exports on the camera
 * jobs' paths (open/close, list, camera/sensor info, colour mode, AOI, exposure, gain, frame rate, image
 * memory, freeze, save to file), with the signatures C.cs declares.
 *
 * It keeps state per camera handle: open flag, colour mode, AOI, exposure, gain, frame rate, the allocated
 * memories and the active one. Every frame is computed from that state at FreezeVideo time (a test scene seen
 * through the AOI, brightness = exposure x gain, pixel layout per colour mode), so a changed setting shows in
 * the next frame. ImageFile writes a memory to a 24-bit BMP file. Return codes are those of Defines/Status.cs.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <math.h>

#define EXPORT __attribute__((visibility("default")))

/* status codes as in Defines/Status.cs */
#define SUCCESS                 0
#define INVALID_CAMERA_HANDLE   1
#define CANT_OPEN_DEVICE        3
#define FILE_WRITE_OPEN_ERROR   50
#define NO_ACTIVE_IMG_MEM       108
#define ALL_DEVICES_BUSY        120
#define NULL_POINTER            123
#define INVALID_PARAMETER       125
#define NOT_SUPPORTED           155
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

#define GET_QUERY  0x8000        /* DEFINES.Get: query instead of set */
#define IGNORE_PARAMETER (-1)    /* DEFINES.COMMON.IGNORE_PARAMETER */

/* the simulated device */
#define CAMERA_ID     1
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

typedef struct mem {
    int32_t id, width, height, bpp, pitch;
    int32_t mode;                /* colour mode of the last frame written into it */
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
} cam_t;

static cam_t g_cam;              /* handle == CAMERA_ID */

static cam_t *cam_of(int32_t h) { return (h == CAMERA_ID && g_cam.open) ? &g_cam : NULL; }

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

static int bits_of_mode(int32_t mode)
{
    switch (mode) {
    case CM_MONO8: return 8;
    case CM_BGR565: case CM_BGR555: return 16;
    case CM_BGR8: case CM_RGB8: return 24;
    case CM_BGRA8: case CM_RGBA8: return 32;
    default: return 0;
    }
}

/* ---------------------------------------------------------------- open / close / list / info */

EXPORT int32_t InitCamera(int32_t *phCam, int32_t hWnd)
{
    (void)hWnd;
    if (!phCam) return NULL_POINTER;
    int32_t id = *phCam & 0x7FFF;            /* 0 = first free camera; 0x8000 would select by device ID */
    if (id != 0 && id != CAMERA_ID) return CANT_OPEN_DEVICE;
    if (g_cam.open) return id == 0 ? ALL_DEVICES_BUSY : CANT_OPEN_DEVICE;
    memset(&g_cam, 0, sizeof g_cam);
    g_cam.open = 1;
    g_cam.colorMode = CM_BGR8;
    g_cam.aoiW = SENSOR_W; g_cam.aoiH = SENSOR_H;
    g_cam.fps = 20.0;
    g_cam.exposureMs = 10.0;
    g_cam.nextMemId = 1;
    clamp_to_frame_time(&g_cam);
    *phCam = CAMERA_ID;
    return SUCCESS;
}

EXPORT int32_t ExitCamera(int32_t hCam)
{
    cam_t *c = cam_of(hCam);
    if (!c) return INVALID_CAMERA_HANDLE;
    free_mems(c);
    c->open = 0;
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
    put32(r + 0, CAMERA_ID);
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
    strncpy((char *)info + 32, "V1.0", 10);
    char date[40];
    snprintf(date, sizeof date, "%02d.%02d.%04d", day, m, year);
    memcpy(info + 42, date, 10);
    info[54] = CAMERA_ID;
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

/* ---------------------------------------------------------------- settings */

EXPORT int32_t SetColorMode(int32_t hCam, int32_t mode)
{
    cam_t *c = cam_of(hCam);
    if (!c) return INVALID_CAMERA_HANDLE;
    if (mode == GET_QUERY) return c->colorMode;
    if (!bits_of_mode(mode)) return INVALID_COLOR_FORMAT;
    c->colorMode = mode;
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
        int32_t x = p[0], y = p[1], w = p[2], h = p[3];
        if (x < 0 || y < 0 || w < AOI_MIN_W || h < AOI_MIN_H || w % AOI_INC_W || h % AOI_INC_H
            || x + w > SENSOR_W || y + h > SENSOR_H)
            return INVALID_PARAMETER;
        c->aoiX = x; c->aoiY = y; c->aoiW = w; c->aoiH = h;
        clamp_to_frame_time(c);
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
        c->exposureMs = fmin(v, max_exposure(c));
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
    for (int i = 0; i < 4; i++)
        if (v[i] != IGNORE_PARAMETER) c->gain[i] = v[i];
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
    c->fps = fmax(fps, 1.0 / FRAMETIME_MAX);
    clamp_to_frame_time(c);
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
    m->id = c->nextMemId++;
    m->width = w; m->height = h; m->bpp = bpp; m->mode = c->colorMode;
    m->next = c->mems; c->mems = m;
    *pId = m->id;
    return SUCCESS;
}

EXPORT int32_t FreeMemory(int32_t hCam, int32_t id)
{
    cam_t *c = cam_of(hCam);
    if (!c) return INVALID_CAMERA_HANDLE;
    for (mem_t **pp = &c->mems; *pp; pp = &(*pp)->next)
        if ((*pp)->id == id) {
            mem_t *m = *pp; *pp = m->next;
            if (c->activeMem == id) c->activeMem = 0;
            free(m->data); free(m);
            return SUCCESS;
        }
    return INVALID_PARAMETER;
}

EXPORT int32_t SetMemory(int32_t hCam, int32_t id)
{
    cam_t *c = cam_of(hCam);
    if (!c) return INVALID_CAMERA_HANDLE;
    if (!find_mem(c, id)) return INVALID_PARAMETER;
    c->activeMem = id;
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

EXPORT int32_t FreezeVideo(int32_t hCam, int32_t wait)
{
    (void)wait;                                          /* the frame is always complete on return */
    cam_t *c = cam_of(hCam);
    if (!c) return INVALID_CAMERA_HANDLE;
    mem_t *m = find_mem(c, c->activeMem);
    if (!m) return NO_ACTIVE_IMG_MEM;
    int bytes = bits_of_mode(c->colorMode) / 8;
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
            uint8_t R = to8(s[0] * kc[0]), G = to8(s[1] * kc[1]), B = to8(s[2] * kc[2]);
            uint8_t *p = row + (size_t)x * bytes;
            switch (c->colorMode) {
            case CM_MONO8: p[0] = (uint8_t)(0.299 * R + 0.587 * G + 0.114 * B + 0.5); break;
            case CM_BGR8: p[0] = B; p[1] = G; p[2] = R; break;
            case CM_RGB8: p[0] = R; p[1] = G; p[2] = B; break;
            case CM_BGRA8: p[0] = B; p[1] = G; p[2] = R; p[3] = 255; break;
            case CM_RGBA8: p[0] = R; p[1] = G; p[2] = B; p[3] = 255; break;
            case CM_BGR565: { uint16_t v = (uint16_t)((R >> 3) << 11 | (G >> 2) << 5 | B >> 3); p[0] = v; p[1] = v >> 8; break; }
            case CM_BGR555: { uint16_t v = (uint16_t)((R >> 3) << 10 | (G >> 3) << 5 | B >> 3); p[0] = v; p[1] = v >> 8; break; }
            }
        }
    }
    m->mode = c->colorMode;
    return SUCCESS;
}

/* ---------------------------------------------------------------- image file */

static void rgb_at(const mem_t *m, int x, int y, uint8_t out[3])
{
    const uint8_t *p = (const uint8_t *)m->data + (size_t)y * m->pitch + (size_t)x * (bits_of_mode(m->mode) / 8);
    uint16_t v = (uint16_t)(p[0] | p[1] << 8);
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
    int bytes = bits_of_mode(m->mode) / 8;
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

/* The file name comes as UTF-16 (C# char*); it is read up to its terminating 0. Command 2 saves the
 * memory given (0 = the active one) as BMP (file type 0); other types are not supported here. */
EXPORT int32_t ImageFile(int32_t hCam, uint32_t cmd, const uint16_t *name, int32_t fileType, int32_t quality, int32_t memId)
{
    (void)quality;
    cam_t *c = cam_of(hCam);
    if (!c) return INVALID_CAMERA_HANDLE;
    if (cmd != 2) return NOT_SUPPORTED;
    if (!name) return INVALID_PARAMETER;
    if (fileType != 0) return NOT_SUPPORTED;
    mem_t *m = find_mem(c, memId ? memId : c->activeMem);
    if (!m) return memId ? INVALID_PARAMETER : NO_ACTIVE_IMG_MEM;
    if (!bits_of_mode(m->mode)) return INVALID_COLOR_FORMAT;
    char path[4096];
    size_t n = 0;
    for (size_t i = 0; name[i] && n + 4 < sizeof path; i++) {   /* UTF-16 to UTF-8 */
        uint32_t u = name[i];
        if (u >= 0xD800 && u < 0xDC00 && name[i + 1] >= 0xDC00 && name[i + 1] < 0xE000)
            u = 0x10000 + ((u - 0xD800) << 10) + (name[++i] - 0xDC00);
        if (u < 0x80) path[n++] = (char)u;
        else if (u < 0x800) { path[n++] = (char)(0xC0 | u >> 6); path[n++] = (char)(0x80 | (u & 63)); }
        else if (u < 0x10000) { path[n++] = (char)(0xE0 | u >> 12); path[n++] = (char)(0x80 | (u >> 6 & 63)); path[n++] = (char)(0x80 | (u & 63)); }
        else { path[n++] = (char)(0xF0 | u >> 18); path[n++] = (char)(0x80 | (u >> 12 & 63)); path[n++] = (char)(0x80 | (u >> 6 & 63)); path[n++] = (char)(0x80 | (u & 63)); }
    }
    path[n] = 0;
    if (n == 0) return INVALID_PARAMETER;
    return write_bmp(path, m);
}
