/*
 * Stand-in for Briteria.dll (the touch-frame library): the touch driver on the master board, its
 * version, mode and input mode (any byte is kept and read back).
 */
#include <stddef.h>
#include "briteria.h"

uint8_t BriteriaGetDriverVersion(void *handle, uint8_t devId, DriverVersion *version)
{
	board_t *b;
	frame_lock();
	b = master_of(handle, devId);
	if (b && version)
		*version = b->driver_version;
	frame_unlock();
	return (uint8_t)(b && version);
}

static uint8_t mode_get(void *handle, uint8_t devId, int input, uint8_t *mode)
{
	board_t *b;
	frame_lock();
	b = master_of(handle, devId);
	if (b && mode)
		*mode = input ? b->driver_input_mode : b->driver_mode;
	frame_unlock();
	return (uint8_t)(b && mode);
}

static uint8_t mode_set(void *handle, uint8_t devId, int input, uint8_t mode)
{
	board_t *b;
	frame_lock();
	b = master_of(handle, devId);
	if (b) {
		if (input)
			b->driver_input_mode = mode;
		else
			b->driver_mode = mode;
	}
	frame_unlock();
	return (uint8_t)(b != NULL);
}

uint8_t BriteriaGetDriverMode(void *handle, uint8_t devId, uint8_t *mode) { return mode_get(handle, devId, 0, mode); }
uint8_t BriteriaSetDriverMode(void *handle, uint8_t devId, uint8_t mode) { return mode_set(handle, devId, 0, mode); }
uint8_t BriteriaGetDriverInputMode(void *handle, uint8_t devId, uint8_t *mode) { return mode_get(handle, devId, 1, mode); }
uint8_t BriteriaSetDriverInputMode(void *handle, uint8_t devId, uint8_t mode) { return mode_set(handle, devId, 1, mode); }
