/*
 * Stand-in for Briteria.dll (the touch-frame library): shared state of the simulated frame,
 * the lock around it, the table of open handles and small helpers. See briteria.h.
 */
#include <pthread.h>
#include <stdio.h>
#include <string.h>
#include <time.h>
#include "briteria.h"

frame_t frame;

static pthread_mutex_t frame_mutex = PTHREAD_MUTEX_INITIALIZER;
static pthread_once_t frame_once = PTHREAD_ONCE_INIT;

#define MAX_HANDLES 16
/* A handle is the address of one of these slots, so it is never zero. */
static int handle_slots[MAX_HANDLES];

uint16_t get_u16(const uint8_t *p)
{
	return (uint16_t)(p[0] | (p[1] << 8));
}

void put_u16(uint8_t *p, uint16_t v)
{
	p[0] = (uint8_t)v;
	p[1] = (uint8_t)(v >> 8);
}

static void chip_uid(uint8_t address, char *uid)
{
	/* 96-bit chip id as 24 hex digits, derived from the board address. */
	uint32_t x = 0x2F6A1C35u ^ (address * 0x9E3779B1u);
	int i;
	for (i = 0; i < 3; i++) {
		x ^= x << 13; x ^= x >> 17; x ^= x << 5;
		sprintf(uid + i * 8, "%08X", (unsigned)x);
	}
}

static void frame_init(void)
{
	int i;
	memset(&frame, 0, sizeof(frame));
	frame.master.address = MASTER_ADDRESS;
	frame.master.camera_index = -1;
	chip_uid(MASTER_ADDRESS, frame.master.chip.UID);
	frame.master.version.Major = 2;
	frame.master.version.Minor = 3;
	frame.master.version.Build = 17;
	frame.master.driver_version.Major = 3;
	frame.master.driver_version.Minor = 1;
	frame.master.driver_version.Build = 9;
	frame.master.pwm_setting.Frequence = 24000000;
	frame.master.pwm_setting.Period = 792;
	frame.master.pwm_setting.Pulse = 396;
	snprintf(frame.master.ccb_param.BoardSN.Value, sizeof(frame.master.ccb_param.BoardSN.Value),
		"CCB-%.8s", frame.master.chip.UID);
	for (i = 0; i < SIM_CAMERA_COUNT; i++) {
		board_t *b = &frame.cameras[i];
		b->address = (uint8_t)(i + 1);
		b->camera_index = i;
		chip_uid(b->address, b->chip.UID);
		b->version.Major = 1;
		b->version.Minor = 8;
		b->version.Build = 5;
		put_u16(b->setting + IP_START_ROW, 224);
		b->setting[IP_EXPOSURE] = 100;
		b->setting[IP_AUTO_EXPOSURE] = 0;
		put_u16(b->setting + IP_EDGE, (uint16_t)(40 + 4 * i));
		put_u16(b->setting + IP_EDGE + 2, (uint16_t)(600 - 4 * i));
		b->setting[IP_AUTO_ACTIVE_POSITION] = 1;
		b->setting[IP_CAMERA_QUALITY_EFFECT] = 0;
		memset(b->setting + IP_CAMERA_QUALITY, 128, IP_CAMERA_QUALITY_SIZE);
		board_power_on(b);
	}
	board_power_on(&frame.master);
}

void board_power_on(board_t *b)
{
	b->mode = 0;
	b->light = 1;
	b->tested = 0;
	b->flash_protected = 0;
	if (b->camera_index < 0) {
		b->pwm_cache = b->pwm_setting;
		b->pwm_live = b->pwm_setting;
		memset(&b->beep, 0, sizeof(b->beep));
		b->beep_count = 0;
		b->driver_mode = 0;
		b->driver_input_mode = 0;
		b->image_device = 0;
		b->image_stream = 0;
	} else {
		/* The caches and the live context start from the flash setting; no image yet. */
		memcpy(b->setting_cache, b->setting, SETTING_SIZE);
		memcpy(b->context, b->setting, SETTING_SIZE);
		memcpy(b->context_cache, b->setting, SETTING_SIZE);
		b->captured = 0;
		b->processed = 0;
	}
}

void frame_lock(void)
{
	pthread_once(&frame_once, frame_init);
	pthread_mutex_lock(&frame_mutex);
}

void frame_unlock(void)
{
	pthread_mutex_unlock(&frame_mutex);
}

int handle_is_open(void *handle)
{
	int i;
	for (i = 0; i < MAX_HANDLES; i++)
		if (handle == (void *)&handle_slots[i] && handle_slots[i])
			return 1;
	return 0;
}

void *handle_open(void)
{
	int i;
	for (i = 0; i < MAX_HANDLES; i++)
		if (!handle_slots[i]) {
			handle_slots[i] = 1;
			return &handle_slots[i];
		}
	return NULL;
}

int handle_close(void *handle)
{
	if (!handle_is_open(handle))
		return 0;
	*(int *)handle = 0;
	return 1;
}

int handle_list(void **handles, int max)
{
	int i, n = 0;
	for (i = 0; i < MAX_HANDLES && n < max; i++)
		if (handle_slots[i])
			handles[n++] = &handle_slots[i];
	return n;
}

board_t *board_of(void *handle, uint8_t devId)
{
	int i;
	if (!handle_is_open(handle))
		return NULL;
	if (devId == MASTER_ADDRESS)
		return &frame.master;
	for (i = 0; i < SIM_CAMERA_COUNT; i++)
		if (frame.cameras[i].address == devId)
			return &frame.cameras[i];
	return NULL;
}

board_t *master_of(void *handle, uint8_t devId)
{
	board_t *b = board_of(handle, devId);
	return b == &frame.master ? b : NULL;
}

board_t *camera_of(void *handle, uint8_t devId)
{
	board_t *b = board_of(handle, devId);
	return b && b->camera_index >= 0 ? b : NULL;
}

double sim_time(void)
{
	struct timespec ts;
	clock_gettime(CLOCK_MONOTONIC, &ts);
	return ts.tv_sec + ts.tv_nsec / 1e9;
}
