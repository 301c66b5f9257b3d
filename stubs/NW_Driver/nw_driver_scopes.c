/*
 * Stand-in for the scope and raster exports of NW_Driver.dll, the native touch-screen driver (the
 * rest of the stand-in is nw_driver.c). It serves only what BlackBox's scope and pixel-map windows
 * call: the raw waveform stream and the capture of one raster image per camera.
 *
 * The touch screen has two cameras in its top corners, each with a line sensor of MAX_PIXELS
 * pixels that spans a quarter turn from along the top edge to down the side. The backlit level of
 * a pixel is computed from the distance its ray travels to the bezel of a 16:9 screen (further
 * away is darker); unlit pixels see only a faint floor. A raster image is the sensor's rows: the
 * waveform spread over ROWS rows, brightest in the middle row.
 */
#include <math.h>
#include <pthread.h>
#include <stdint.h>
#include <string.h>
#include <unistd.h>

#define MAX_PIXELS 568
#define CAMERAS 2
#define ROWS 32
#define SCREEN_W 16.0
#define SCREEN_H 9.0
#define STREAM_INTERVAL_US 200000

typedef void (*waveforms_cb)(uint32_t instance, void *param, uint8_t camera, uint8_t backlit, const uint8_t *pixels, uint32_t count);
typedef void (*raster_cb)(uint32_t instance, void *param, uint8_t camera, uint8_t backlit, uint8_t complete,
	const uint8_t *pixels, uint32_t width, uint32_t height);

/* From nw_driver.c: whether the touch screen is connected (the descriptor is 28060 bytes). */
unsigned char NWDriver_GetUsbDevice(uint32_t instance, void *device);

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static waveforms_cb onWaveforms;
static void *waveformsParam;
static int streaming;
static pthread_t streamThread;
static raster_cb onRaster;
static void *rasterParam;

/* The waveform one camera sees, backlit or unlit. */
static void waveform(int camera, int backlit, uint8_t *pixels)
{
	for (int i = 0; i < MAX_PIXELS; i++) {
		double angle = (i + 0.5) / MAX_PIXELS * M_PI / 2;
		/* The ray from the corner runs into the bottom edge or the far side, whichever is nearer. */
		double toSide = SCREEN_W / cos(angle), toBottom = SCREEN_H / sin(angle);
		double distance = toSide < toBottom ? toSide : toBottom;
		double level = backlit ? 255.0 * SCREEN_H / (distance + SCREEN_H / 2) : 12.0;
		/* The second camera sits in the other corner: its sensor runs the other way. */
		pixels[camera == 0 ? i : MAX_PIXELS - 1 - i] = (uint8_t)(level > 255 ? 255 : level);
	}
}

static void *stream(void *unused)
{
	(void)unused;
	uint8_t pixels[MAX_PIXELS];
	for (;;) {
		pthread_mutex_lock(&lock);
		waveforms_cb callback = onWaveforms;
		void *param = waveformsParam;
		pthread_mutex_unlock(&lock);
		if (callback == NULL)
			break;
		for (int camera = 0; camera < CAMERAS; camera++) {
			for (int backlit = 0; backlit < 2; backlit++) {
				waveform(camera, backlit, pixels);
				callback(0, param, (uint8_t)camera, (uint8_t)backlit, pixels, MAX_PIXELS);
			}
		}
		usleep(STREAM_INTERVAL_US);
	}
	return NULL;
}

/* A callback starts the stream of waveforms (every camera, about five times a second); NULL stops it. */
unsigned char NWDriver_SetRawWaveformsCallback(waveforms_cb callback, void *param)
{
	pthread_mutex_lock(&lock);
	onWaveforms = callback;
	waveformsParam = param;
	int start = callback != NULL && !streaming;
	int stop = callback == NULL && streaming;
	streaming = callback != NULL;
	pthread_mutex_unlock(&lock);
	if (start)
		pthread_create(&streamThread, NULL, stream, NULL);
	if (stop)
		pthread_join(streamThread, NULL);
	return 1;
}

unsigned char NWDriver_SetRasterImageCallback(raster_cb callback, void *param)
{
	onRaster = callback;
	rasterParam = param;
	return 1;
}

/* Captures count rasters of every camera of the connected touch screen into the raster callback;
 * saving to a file is not served. */
unsigned char NWDriver_CaptureRasters(uint32_t instance, const uint16_t *filename, int count, unsigned char saveToFile)
{
	static uint8_t device[28060];
	(void)filename;
	if (saveToFile || onRaster == NULL || !NWDriver_GetUsbDevice(instance, device))
		return 0;
	uint8_t line[MAX_PIXELS], image[ROWS * MAX_PIXELS];
	for (int n = 0; n < count; n++) {
		for (int camera = 0; camera < CAMERAS; camera++) {
			waveform(camera, 1, line);
			for (int row = 0; row < ROWS; row++) {
				double off = (row - (ROWS - 1) / 2.0) / (ROWS / 4.0);
				for (int i = 0; i < MAX_PIXELS; i++)
					image[row * MAX_PIXELS + i] = (uint8_t)(line[i] * exp(-off * off));
			}
			onRaster(instance, rasterParam, (uint8_t)camera, 1, n == count - 1 && camera == CAMERAS - 1, image, MAX_PIXELS, ROWS);
		}
	}
	return 1;
}
