/*
 * Stand-in for Briteria.dll (the touch-frame library): HID access. One device is present, at
 * SIM_DEVICE_PATH; opening it gives a handle to the simulated frame. Strings cross as UTF-16,
 * as the C# side declares CharSet.Unicode.
 */
#include <string.h>
#include "briteria.h"

static int utf16_equals_ascii(const uint16_t *w, const char *s)
{
	if (!w)
		return 0;
	while (*s) {
		if (*w != (uint8_t)*s)
			return 0;
		w++;
		s++;
	}
	return *w == 0;
}

static int ascii_to_utf16(const char *s, uint16_t *w, int capacity)
{
	int n = (int)strlen(s), i;
	if (!w || capacity <= n)
		return 0;
	for (i = 0; i <= n; i++)
		w[i] = (uint8_t)s[i];
	return 1;
}

uint8_t ODT_HID_OpenDevice(const uint16_t *path, void **handle)
{
	void *h;
	if (!handle || !utf16_equals_ascii(path, SIM_DEVICE_PATH))
		return 0;
	frame_lock();
	h = handle_open();
	frame_unlock();
	if (!h)
		return 0;
	*handle = h;
	return 1;
}

uint8_t ODT_HID_CloseDevice(void *handle)
{
	int ok;
	frame_lock();
	ok = handle_close(handle);
	frame_unlock();
	return (uint8_t)ok;
}

uint8_t ODT_HID_GetSerialNumber(void *handle, uint16_t *serialNumber, int capacity)
{
	char sn[40];
	int ok = 0;
	frame_lock();
	if (handle_is_open(handle)) {
		memcpy(sn, "SIM", 3);
		memcpy(sn + 3, frame.master.chip.UID + 12, 12);
		sn[15] = 0;
		ok = ascii_to_utf16(sn, serialNumber, capacity);
	}
	frame_unlock();
	return (uint8_t)ok;
}

uint8_t ODT_HID_GetDeviceCount(uint8_t reportId, int *count)
{
	if (!count)
		return 0;
	/* The one device has the feature interface (the command protocol) only. */
	*count = reportId == FEATURE_REPORT_ID ? 1 : 0;
	return 1;
}

uint8_t ODT_HID_GetDevicePath(uint8_t reportId, int index, uint16_t *path, int capacity)
{
	if (reportId != FEATURE_REPORT_ID || index != 0)
		return 0;
	return (uint8_t)ascii_to_utf16(SIM_DEVICE_PATH, path, capacity);
}
