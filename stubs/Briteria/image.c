/*
 * Stand-in for Briteria.dll (the touch-frame library): the camera boards' image. A capture takes
 * IMAGE_HEIGHT sensor rows from the live start row; the lit bezel is a bright band a few rows
 * high whose brightness follows the live exposure and the master's light PWM (dark while the
 * master's or the camera's light is off), darkened where the simulated finger casts its shadow.
 * Processing derives the column maxima, the band's position and the run-length touch output,
 * which covers the columns from 0 and looks for the shadow only within the live edges. The master
 * streams the image of the camera board chosen by its address.
 */
#include <math.h>
#include <string.h>
#include "briteria.h"

#define IMAGE_BLOCK_COUNT (IMAGE_SIZE / IMAGE_BLOCK_SIZE)
#define BAND_HALF_HEIGHT 5.0

int image_capture(board_t *b)
{
	uint16_t start_row = get_u16(b->context + IP_START_ROW);
	double exposure = b->context[IP_EXPOSURE];
	const LedPwm *pwm = &frame.master.pwm_live;
	double light = frame.master.light && b->light && pwm->Period ? (double)pwm->Pulse / pwm->Period : 0.0;
	double x, y, shadow_column = -1000.0, shadow_width = 0.0;
	int r, c;

	if (touch_at(sim_time(), &x, &y))
		touch_seen_by(b->camera_index, x, y, &shadow_column, &shadow_width);
	for (c = 0; c < SENSOR_WIDTH; c++) {
		double centre = 236.0 + 12.0 * c / SENSOR_WIDTH + 2.0 * b->camera_index;
		double peak = (c >= 12 && c < SENSOR_WIDTH - 12)
			? exposure * 4.0 * light * (0.55 + 0.45 * sin(M_PI * (c + 0.5) / SENSOR_WIDTH)) : 0.0;
		double shade = fabs(c - shadow_column) <= shadow_width / 2 ? 0.15 : 1.0;
		for (r = 0; r < IMAGE_HEIGHT; r++) {
			int row = start_row + r;
			double d = (row - centre) / BAND_HALF_HEIGHT;
			double band = row < SENSOR_HEIGHT && fabs(d) < 1.0 ? peak * (1.0 - d * d) : 0.0;
			double base = ((c * 37 + row * 91) % 13) + exposure / 16.0;
			double v = base + band, v_ref;
			if (row >= SENSOR_HEIGHT)
				v = base = 0.0;
			v_ref = v > 255.0 ? 255.0 : v;
			v = base + band * shade;
			b->image[r * SENSOR_WIDTH + c] = (uint8_t)(v > 255.0 ? 255.0 : v);
			b->reference[r * SENSOR_WIDTH + c] = (uint8_t)v_ref;
		}
	}
	b->captured = 1;
	b->processed = 0;
	return 1;
}

int image_process(board_t *b)
{
	uint16_t left = get_u16(b->context + IP_EDGE), right = get_u16(b->context + IP_EDGE + 2);
	int r, c, runs = 0, shadows = 0, state = -1, length = 0;
	uint8_t *out = b->algorithm_output;

	if (!b->captured)
		return 0;
	for (c = 0; c < SENSOR_WIDTH; c++) {
		uint8_t m = 0, m_ref = 0, top = 0, height = 0;
		for (r = 0; r < IMAGE_HEIGHT; r++) {
			if (b->image[r * SENSOR_WIDTH + c] > m)
				m = b->image[r * SENSOR_WIDTH + c];
			if (b->reference[r * SENSOR_WIDTH + c] > m_ref)
				m_ref = b->reference[r * SENSOR_WIDTH + c];
		}
		/* The band is where the unshadowed column is above half its maximum. */
		if (m_ref >= 32)
			for (r = 0; r < IMAGE_HEIGHT; r++)
				if (b->reference[r * SENSOR_WIDTH + c] * 2 >= m_ref) {
					if (!height)
						top = (uint8_t)r;
					height++;
				}
		b->inner_max[c] = m;
		b->reference_max[c] = m_ref;
		b->position[c * 2] = top;
		b->position[c * 2 + 1] = height;
	}
	/* Touch output: runs of lit (0) and shadowed (1) columns from column 0 to the right edge;
	   columns left of the left edge are not searched and count as lit. */
	if (right > SENSOR_WIDTH)
		right = SENSOR_WIDTH;
	for (c = 0; c <= right && runs < MAX_DATA_SIZE - 2; c++) {
		int s = c < right ? (c >= left && b->inner_max[c] * 2 < b->reference_max[c]) : -1;
		if (s == state && length < 64) {
			length++;
			continue;
		}
		if (state >= 0) {
			out[2 + runs++] = (uint8_t)(((length - 1) << 2) | state);
			shadows += state;
		}
		state = s;
		length = 1;
	}
	out[0] = (uint8_t)runs;
	out[1] = (uint8_t)shadows;
	b->algorithm_output_size = 2 + runs;
	b->processed = 1;
	return 1;
}

uint8_t BriteriaSetCaptureImage(void *handle, uint8_t devId)
{
	board_t *b;
	int ok = 0;
	frame_lock();
	b = camera_of(handle, devId);
	if (b)
		ok = image_capture(b);
	frame_unlock();
	return (uint8_t)ok;
}

uint8_t BriteriaSetProcessImage(void *handle, uint8_t devId)
{
	board_t *b;
	int ok = 0;
	frame_lock();
	b = camera_of(handle, devId);
	if (b)
		ok = image_process(b);
	frame_unlock();
	return (uint8_t)ok;
}

uint8_t BriteriaGetImageInfo(void *handle, uint8_t devId, ImageInfo *info)
{
	board_t *b;
	frame_lock();
	b = camera_of(handle, devId);
	if (b && info) {
		info->ImageWidth = SENSOR_WIDTH;
		info->ImageHeight = IMAGE_HEIGHT;
		info->BlockCount = IMAGE_BLOCK_COUNT;
		info->BlockSize = IMAGE_BLOCK_SIZE;
	}
	frame_unlock();
	return (uint8_t)(b && info);
}

uint8_t BriteriaGetImageBlock(void *handle, uint8_t devId, uint16_t blockIndex, uint8_t *buffer, uint8_t bufferLength)
{
	board_t *b;
	int ok;
	frame_lock();
	b = camera_of(handle, devId);
	ok = b && b->captured && buffer && blockIndex < IMAGE_BLOCK_COUNT && bufferLength == IMAGE_BLOCK_SIZE;
	if (ok)
		memcpy(buffer, b->image + blockIndex * IMAGE_BLOCK_SIZE, IMAGE_BLOCK_SIZE);
	frame_unlock();
	return (uint8_t)ok;
}

/* The master streams the image of one camera board, chosen by its address. */
uint8_t ODT_SetImageDeviceId(void *handle, uint8_t devId, uint8_t imageDeviceId)
{
	board_t *b;
	int ok;
	frame_lock();
	b = master_of(handle, devId);
	ok = b && camera_of(handle, imageDeviceId);
	if (ok) {
		b->image_device = imageDeviceId;
		b->image_stream = 0;
	}
	frame_unlock();
	return (uint8_t)ok;
}

/* The stream info (no fields, see briteria.h) is for the chosen camera: refused before one is. */
uint8_t ODT_SetStreamDeviceInfo_Image(void *handle, uint8_t devId, StreamInfo *info)
{
	board_t *b;
	int ok;
	frame_lock();
	b = master_of(handle, devId);
	ok = b && b->image_device && info;
	if (ok)
		b->image_stream = 1;
	frame_unlock();
	return (uint8_t)ok;
}
