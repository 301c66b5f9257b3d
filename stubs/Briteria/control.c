/*
 * Stand-in for Briteria.dll (the touch-frame library): board control. The master's beeper, each
 * board's light, the protection of its flash, the reset to the power-on state, the status block
 * and the test flag.
 */
#include <stddef.h>
#include "briteria.h"

/* The beeper is on the master; it keeps the last beep and counts them. */
uint8_t BriteriaSetBeep(void *handle, uint8_t devId, BeepParameter beepParameter)
{
	board_t *b;
	frame_lock();
	b = master_of(handle, devId);
	if (b) {
		b->beep = beepParameter;
		b->beep_count++;
	}
	frame_unlock();
	return (uint8_t)(b != NULL);
}

uint8_t BriteriaSetDeviceLight(void *handle, uint8_t devId, uint8_t light)
{
	board_t *b;
	int ok;
	frame_lock();
	b = board_of(handle, devId);
	ok = b && light <= 1;
	if (ok)
		b->light = light;
	frame_unlock();
	return (uint8_t)ok;
}

/* Until the next power-on the board refuses to write its flash. */
uint8_t BriteriaSetProtectFlash(void *handle, uint8_t devId)
{
	board_t *b;
	frame_lock();
	b = board_of(handle, devId);
	if (b)
		b->flash_protected = 1;
	frame_unlock();
	return (uint8_t)(b != NULL);
}

/* A reset of the master restarts the whole frame; a camera board restarts alone. */
uint8_t BriteriaSetResetDevice(void *handle, uint8_t devId)
{
	board_t *b;
	int i;
	frame_lock();
	b = board_of(handle, devId);
	if (b)
		board_power_on(b);
	if (b == &frame.master)
		for (i = 0; i < SIM_CAMERA_COUNT; i++)
			board_power_on(&frame.cameras[i]);
	frame_unlock();
	return (uint8_t)(b != NULL);
}

/* The status block carries no fields (briteria.h); only the board is checked. */
uint8_t BriteriaGetDeviceStatus(void *handle, uint8_t devId, DeviceStatus *status)
{
	board_t *b;
	frame_lock();
	b = board_of(handle, devId);
	frame_unlock();
	return (uint8_t)(b && status);
}

uint8_t BriteriaSetDeviceStatus(void *handle, uint8_t devId, DeviceStatus status)
{
	board_t *b;
	frame_lock();
	b = board_of(handle, devId);
	frame_unlock();
	return (uint8_t)(b != NULL);
}

/* SetTest marks the board as tested; GetTest answers whether it was since power-on. */
uint8_t BriteriaSetTest(void *handle, uint8_t devId)
{
	board_t *b;
	frame_lock();
	b = board_of(handle, devId);
	if (b)
		b->tested = 1;
	frame_unlock();
	return (uint8_t)(b != NULL);
}

uint8_t BriteriaGetTest(void *handle, uint8_t devId)
{
	board_t *b;
	int tested;
	frame_lock();
	b = board_of(handle, devId);
	tested = b && b->tested;
	frame_unlock();
	return (uint8_t)tested;
}
