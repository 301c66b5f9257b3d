/*
 * Stand-in for Briteria.dll (the touch-frame library): the simulated finger and the camera
 * optics. The finger traces four strokes in turn, each 2 s down followed by 1.2 s up.
 */
#include <math.h>
#include "briteria.h"

#define STROKE_DOWN 2.0
#define STROKE_UP 1.2
#define FINGER_RADIUS 12.0

int touch_at(double t, double *x, double *y)
{
	double period = STROKE_DOWN + STROKE_UP;
	long n = (long)floor(t / period);
	double phase = t - n * period, u = phase / STROKE_DOWN;
	if (phase >= STROKE_DOWN)
		return 0;
	switch (n % 4) {
	case 0: *x = SCREEN_WIDTH * (0.1 + 0.8 * u); *y = SCREEN_HEIGHT * 0.3; break;
	case 1: *x = SCREEN_WIDTH * (0.9 - 0.8 * u); *y = SCREEN_HEIGHT * 0.7; break;
	case 2: *x = SCREEN_WIDTH * 0.3; *y = SCREEN_HEIGHT * (0.1 + 0.8 * u); break;
	default: *x = SCREEN_WIDTH * 0.7; *y = SCREEN_HEIGHT * (0.9 - 0.8 * u); break;
	}
	return 1;
}

void touch_seen_by(int camera_index, double x, double y, double *column, double *width)
{
	double cx = (camera_index == 1 || camera_index == 2) ? SCREEN_WIDTH : 0.0;
	double cy = camera_index >= 2 ? SCREEN_HEIGHT : 0.0;
	double dx = fabs(x - cx), dy = fabs(y - cy);
	double d = sqrt(dx * dx + dy * dy);
	double c0 = 48.0 + 3.0 * camera_index, c90 = 592.0 - 5.0 * camera_index;
	double per_radian = (c90 - c0) / (M_PI / 2);
	*column = c0 + per_radian * atan2(dy, dx);
	*width = d > FINGER_RADIUS ? 2.0 * atan(FINGER_RADIUS / d) * per_radian : 2.0 * per_radian;
	if (*width < 1.0)
		*width = 1.0;
}
