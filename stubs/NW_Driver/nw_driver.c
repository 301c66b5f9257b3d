/*
 * Stand-in for NW_Driver.dll, the native touch-screen driver. It is no driver: it serves only the
 * exports the BlackBox jobs call (load, set up, connect, disconnect, unload, USB descriptor) for
 * one touch screen at instance 0.
 *
 * The touch screen is attached unless the environment variable NW_DRIVER_PLUG names a file: then
 * it is attached while that file exists, and removing the file pulls it out. The file's first
 * line, if any, is the product name the touch screen reports (its model); otherwise it reports
 * "NW Touch 65".
 *
 * The connected touch screen has two cameras of 568 pixels. While a waveform callback is set, a
 * thread streams each camera's unlit and backlit waveform ten times a second; a raster capture
 * hands over each camera's backlit pixel map (the bezel's bright band across the sensor rows).
 * Both are computed from the camera and pixel (and, for the unlit ambient, the frame count).
 */
#include <math.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define DEFAULT_PRODUCT "NW Touch 65"
#define CAMERAS 2
#define PIXELS 568
#define RASTER_ROWS 48

/* The USB descriptor as Durian.Interop.TouchScreen.UsbDevice lays it out (28060 bytes). */
typedef struct {
	uint32_t nVendorID;
	uint32_t nProductID;
	uint32_t nVersionNumber;
	uint16_t wstrManufacturer[256];
	uint16_t wstrProduct[256];
	uint16_t wstrSerialNo[256];
	uint8_t nNumCollections;
	uint8_t collections[28060 - 12 - 3 * 512 - 1];
} usb_device_t;

typedef void (*waveforms_cb)(uint32_t instance, void *param, uint8_t camera, uint8_t backlit, const uint8_t *pixels, uint32_t count);
typedef void (*raster_cb)(uint32_t instance, void *param, uint8_t camera, uint8_t backlit, uint8_t complete,
	const uint8_t *pixels, uint32_t width, uint32_t height);

static int loaded;
static int setUp;
static int connected;

/* Whether the touch screen is attached; its product name goes into name. */
static int attached(char *name, size_t size)
{
	const char *plug = getenv("NW_DRIVER_PLUG");
	snprintf(name, size, "%s", DEFAULT_PRODUCT);
	if (plug == NULL || plug[0] == '\0')
		return 1;
	FILE *file = fopen(plug, "r");
	if (file == NULL)
		return 0;
	char line[256];
	if (fgets(line, sizeof line, file) != NULL) {
		line[strcspn(line, "\r\n")] = '\0';
		if (line[0] != '\0')
			snprintf(name, size, "%s", line);
	}
	fclose(file);
	return 1;
}

static void widen(uint16_t *to, size_t count, const char *from)
{
	size_t i;
	for (i = 0; i + 1 < count && from[i] != '\0'; i++)
		to[i] = (uint8_t)from[i];
	to[i] = 0;
}

unsigned char NWDriver_Load(void)
{
	loaded = 1;
	return 1;
}

unsigned char NWDriver_Unload(int complete)
{
	(void)complete;
	loaded = setUp = connected = 0;
	return 1;
}

unsigned char NWDriver_Setup(uint32_t instance)
{
	char name[256];
	setUp = loaded && instance == 0 && attached(name, sizeof name);
	return (unsigned char)setUp;
}

unsigned char NWDriver_Connect(uint32_t instance)
{
	char name[256];
	connected = setUp && instance == 0 && attached(name, sizeof name);
	return (unsigned char)connected;
}

unsigned char NWDriver_Disconnect(void)
{
	int was = connected;
	connected = setUp = 0;
	return (unsigned char)was;
}

unsigned char NWDriver_GetUsbDevice(uint32_t instance, usb_device_t *device)
{
	char name[256];
	memset(device, 0, sizeof *device);
	if (!connected || instance != 0 || !attached(name, sizeof name)) {
		/* A touch screen pulled out is no longer connected. */
		connected = setUp = 0;
		return 0;
	}
	device->nVendorID = 0x2621;
	device->nProductID = 0x0065;
	device->nVersionNumber = 0x0100;
	widen(device->wstrManufacturer, 256, "NW");
	widen(device->wstrProduct, 256, name);
	return 1;
}

/* A camera's backlit level at a pixel: the bezel's light, dimmer towards the ends of the view. */
static uint8_t backlitLevel(int camera, int pixel)
{
	double across = sin(M_PI * (pixel + 0.5) / PIXELS);
	return (uint8_t)(30 + (190 - 20 * camera) * across);
}

static waveforms_cb onWaveforms;
static void *waveformsParam;
static pthread_mutex_t waveformsLock = PTHREAD_MUTEX_INITIALIZER;
static pthread_t waveformsThread;
static int streaming;

static void *streamWaveforms(void *unused)
{
	(void)unused;
	uint8_t pixels[PIXELS];
	for (unsigned frame = 0;; frame++) {
		pthread_mutex_lock(&waveformsLock);
		if (onWaveforms == NULL) {
			streaming = 0;
			pthread_mutex_unlock(&waveformsLock);
			return NULL;
		}
		if (connected) {
			for (int camera = 0; camera < CAMERAS; camera++) {
				for (int i = 0; i < PIXELS; i++)
					pixels[i] = (uint8_t)(12 + 6 * sin(2 * M_PI * i / PIXELS * 3 + frame * 0.3 + camera));
				onWaveforms(0, waveformsParam, (uint8_t)camera, 0, pixels, PIXELS);
				for (int i = 0; i < PIXELS; i++)
					pixels[i] = backlitLevel(camera, i);
				onWaveforms(0, waveformsParam, (uint8_t)camera, 1, pixels, PIXELS);
			}
		}
		pthread_mutex_unlock(&waveformsLock);
		usleep(100000);
	}
}

unsigned char NWDriver_SetRawWaveformsCallback(waveforms_cb callback, void *param)
{
	pthread_mutex_lock(&waveformsLock);
	int start = callback != NULL && !streaming;
	onWaveforms = callback;
	waveformsParam = param;
	if (start)
		streaming = pthread_create(&waveformsThread, NULL, streamWaveforms, NULL) == 0;
	if (start && streaming)
		pthread_detach(waveformsThread);
	pthread_mutex_unlock(&waveformsLock);
	return 1;
}

static raster_cb onRaster;
static void *rasterParam;

unsigned char NWDriver_SetRasterImageCallback(raster_cb callback, void *param)
{
	onRaster = callback;
	rasterParam = param;
	return 1;
}

unsigned char NWDriver_CaptureRasters(uint32_t instance, const uint16_t *filename, int count, unsigned char saveToFile)
{
	(void)filename;
	(void)saveToFile;
	if (!connected || instance != 0 || onRaster == NULL || count < 1)
		return 0;
	static uint8_t raster[RASTER_ROWS * PIXELS];
	for (int camera = 0; camera < CAMERAS; camera++) {
		/* The bezel is imaged onto a band of rows, a little lower on the second camera. */
		int top = 16 + 4 * camera, bottom = top + 12;
		for (int y = 0; y < RASTER_ROWS; y++)
			for (int x = 0; x < PIXELS; x++)
				raster[y * PIXELS + x] = y >= top && y < bottom ? backlitLevel(camera, x) : 8;
		for (int n = 0; n < count; n++)
			onRaster(instance, rasterParam, (uint8_t)camera, 1, camera == CAMERAS - 1 && n == count - 1,
				raster, PIXELS, RASTER_ROWS);
	}
	return 1;
}
