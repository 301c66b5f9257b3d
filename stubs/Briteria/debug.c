/*
 * Stand-in for Briteria.dll (the touch-frame library): the debug context of a board, computed
 * from the board's state each time it is read (layout in briteria.h).
 */
#include <string.h>
#include "briteria.h"

#define DEBUG_SIZE 20
#define DEBUG_BLOCK_SIZE 8
#define DEBUG_BLOCK_COUNT ((DEBUG_SIZE + DEBUG_BLOCK_SIZE - 1) / DEBUG_BLOCK_SIZE)

/* Centre column of the first shadow in the last touch output; 0xFFFF if there is none. */
static uint16_t first_shadow(const board_t *b)
{
	int i, column = 0;
	for (i = 0; i < b->algorithm_output[0]; i++) {
		uint8_t run = b->algorithm_output[2 + i];
		int length = (run >> 2) + 1;
		if (run & 3)
			return (uint16_t)(column + length / 2);
		column += length;
	}
	return 0xFFFF;
}

static void debug_context(const board_t *b, uint8_t *d)
{
	int c;
	memset(d, 0, DEBUG_BLOCK_COUNT * DEBUG_BLOCK_SIZE);
	d[0] = b->address;
	d[1] = b->mode;
	d[2] = b->light;
	d[3] = b->flash_protected;
	d[4] = b->tested;
	if (b->camera_index < 0) {
		d[5] = b->driver_mode;
		d[6] = b->driver_input_mode;
		d[7] = b->image_device;
		d[8] = b->image_stream;
		put_u16(d + 10, b->beep_count);
		put_u16(d + 12, b->beep.Period);
		put_u16(d + 14, b->beep.Length);
		put_u16(d + 16, b->pwm_live.Period);
		put_u16(d + 18, b->pwm_live.Pulse);
	} else {
		d[5] = (uint8_t)b->captured;
		d[6] = (uint8_t)b->processed;
		if (b->processed) {
			d[7] = b->algorithm_output[1];
			put_u16(d + 8, first_shadow(b));
			for (c = 0; c < SENSOR_WIDTH; c++)
				if (b->reference_max[c] > d[10])
					d[10] = b->reference_max[c];
		}
	}
}

uint8_t BriteriaGetDebugContextInformation(void *handle, uint8_t devId, PacketInformation *pi)
{
	board_t *b;
	frame_lock();
	b = board_of(handle, devId);
	if (b && pi) {
		pi->DataSize = DEBUG_SIZE;
		pi->BlockCount = DEBUG_BLOCK_COUNT;
		pi->BlockSize = DEBUG_BLOCK_SIZE;
	}
	frame_unlock();
	return (uint8_t)(b && pi);
}

uint8_t BriteriaGetDebugContextBlock(void *handle, uint8_t devId, uint16_t blockIndex, uint8_t *data, uint8_t *dataLength)
{
	uint8_t context[DEBUG_BLOCK_COUNT * DEBUG_BLOCK_SIZE];
	board_t *b;
	int ok;
	frame_lock();
	b = board_of(handle, devId);
	ok = b && data && dataLength && *dataLength >= DEBUG_BLOCK_SIZE && blockIndex < DEBUG_BLOCK_COUNT;
	if (ok) {
		debug_context(b, context);
		memcpy(data, context + blockIndex * DEBUG_BLOCK_SIZE, DEBUG_BLOCK_SIZE);
		*dataLength = DEBUG_BLOCK_SIZE;
	}
	frame_unlock();
	return (uint8_t)ok;
}
