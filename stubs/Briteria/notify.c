/*
 * Stand-in for Briteria.dll (the touch-frame library): notifications. A registered device
 * notification hears the arrival of the one device; a registered monitor notification receives
 * the input reports of the open handles (raw data, touch, virtual key, raw point; layouts in
 * briteria.h), computed from the simulated finger, until it is unregistered.
 */
#include <pthread.h>
#include <string.h>
#include <unistd.h>
#include "briteria.h"

typedef void (*device_callback_t)(int type, const char *path);
typedef void (*monitor_callback_t)(void *handle, const uint8_t *report, int length);

static pthread_mutex_t notify_mutex = PTHREAD_MUTEX_INITIALIZER;
static device_callback_t device_callback;
static pthread_t device_thread;
static int device_thread_running;
static monitor_callback_t monitor_callback;
static pthread_t monitor_thread;
static int monitor_running;

static void *device_main(void *arg)
{
	device_callback_t cb;
	usleep(50 * 1000);
	pthread_mutex_lock(&notify_mutex);
	cb = device_callback;
	pthread_mutex_unlock(&notify_mutex);
	if (cb)
		cb(0, SIM_DEVICE_PATH);   /* 0: arrival */
	return NULL;
}

/* Joins a notification thread unless called from it (a callback unregistering itself). */
static void join_thread(pthread_t thread)
{
	if (pthread_equal(thread, pthread_self()))
		pthread_detach(thread);
	else
		pthread_join(thread, NULL);
}

uint8_t BriteriaRegisterDeviceNotification(device_callback_t callback)
{
	int start;
	if (!callback)
		return 0;
	pthread_mutex_lock(&notify_mutex);
	device_callback = callback;
	start = !device_thread_running;
	if (start)
		device_thread_running = pthread_create(&device_thread, NULL, device_main, NULL) == 0;
	pthread_mutex_unlock(&notify_mutex);
	return 1;
}

uint8_t BriteriaUnRegisterDeviceNotification(void)
{
	int running;
	pthread_mutex_lock(&notify_mutex);
	device_callback = NULL;
	running = device_thread_running;
	device_thread_running = 0;
	pthread_mutex_unlock(&notify_mutex);
	if (running)
		join_thread(device_thread);
	return 1;
}

/* Builds the report of one camera for frame counter frame_no at time t. */
static int rawdata_report(int camera, uint8_t frame_no, double t, uint8_t *report)
{
	board_t *b = &frame.cameras[camera];
	uint16_t left = get_u16(b->context + IP_EDGE), right = get_u16(b->context + IP_EDGE + 2);
	double x, y, column, width;
	memset(report, 0, RAWDATA_REPORT_SIZE);
	report[0] = RAWDATA_REPORT_ID;
	report[1] = (uint8_t)camera;
	report[2] = frame_no;
	if (touch_at(t, &x, &y)) {
		touch_seen_by(camera, x, y, &column, &width);
		if (column >= left && column < right) {
			report[3] = 1;
			put_u16(report + 4, (uint16_t)(column * 16.0 + 0.5));
			put_u16(report + 6, (uint16_t)(width + 0.5));
		}
	}
	return RAWDATA_REPORT_SIZE;
}

static void put_point(uint8_t *report, double x, double y)
{
	put_u16(report + 3, (uint16_t)(x < 0.0 ? 0.0 : x > 65535.0 ? 65535.0 : x + 0.5));
	put_u16(report + 5, (uint16_t)(y < 0.0 ? 0.0 : y > 65535.0 ? 65535.0 : y + 0.5));
}

/* Builds the touch, virtual-key and raw-point reports of the finger at time t. */
static void point_reports(double t, uint8_t (*reports)[RAWDATA_REPORT_SIZE])
{
	double x, y, rx, ry;
	int down = touch_at(t, &x, &y);
	memset(reports, 0, 3 * RAWDATA_REPORT_SIZE);
	reports[0][0] = TOUCH_REPORT_ID;
	reports[1][0] = VIRTUALKEY_REPORT_ID;
	reports[2][0] = RAWPOINT_REPORT_ID;
	reports[0][1] = reports[2][1] = down ? TOUCH_STATUS_DOWN : TOUCH_STATUS_UP;
	if (down) {
		touch_raw_point(x, y, &rx, &ry);
		put_point(reports[0], x, y);
		reports[1][1] = (uint8_t)touch_keys(x, y);
		put_point(reports[2], rx, ry);
	}
}

static void *monitor_main(void *arg)
{
	uint8_t reports[SIM_CAMERA_COUNT + 3][RAWDATA_REPORT_SIZE];
	void *handles[16];
	uint8_t frame_no = 0;
	for (;;) {
		monitor_callback_t cb;
		double t = sim_time();
		int n, h, c;
		pthread_mutex_lock(&notify_mutex);
		cb = monitor_running ? monitor_callback : NULL;
		pthread_mutex_unlock(&notify_mutex);
		if (!cb)
			break;
		frame_lock();
		n = handle_list(handles, 16);
		for (c = 0; c < SIM_CAMERA_COUNT; c++)
			rawdata_report(c, frame_no, t, reports[c]);
		frame_unlock();
		point_reports(t, reports + SIM_CAMERA_COUNT);
		for (h = 0; h < n; h++)
			for (c = 0; c < SIM_CAMERA_COUNT + 3; c++)
				cb(handles[h], reports[c], RAWDATA_REPORT_SIZE);
		frame_no++;
		usleep(RAWDATA_PERIOD_MS * 1000);
	}
	return NULL;
}

uint8_t BriteriaRegisterMonitorNotification(monitor_callback_t callback)
{
	int ok = 1;
	if (!callback)
		return 0;
	pthread_mutex_lock(&notify_mutex);
	monitor_callback = callback;
	if (!monitor_running) {
		monitor_running = 1;
		touch_restart();
		ok = pthread_create(&monitor_thread, NULL, monitor_main, NULL) == 0;
		if (!ok)
			monitor_running = 0;
	}
	pthread_mutex_unlock(&notify_mutex);
	return (uint8_t)ok;
}

uint8_t BriteriaUnRegisterMonitorNotification(void)
{
	int running;
	pthread_mutex_lock(&notify_mutex);
	monitor_callback = NULL;
	running = monitor_running;
	monitor_running = 0;
	pthread_mutex_unlock(&notify_mutex);
	if (running)
		join_thread(monitor_thread);
	return 1;
}
