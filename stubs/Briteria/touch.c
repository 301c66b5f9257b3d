/*
 * Stand-in for Briteria.dll (the touch-frame library): the simulated finger and the camera
 * optics. The finger is an operator tuning the frame: from the start of the raw-data stream it
 * traces the Tuner's fit paths in their order, each stroke 2 s down followed by 1.5 s up, and
 * starts over after the last path. Also the raw point and the virtual keys of a point.
 */
#include <math.h>
#include "briteria.h"

#define STROKE_DOWN 2.0
#define STROKE_UP 1.5
#define FINGER_RADIUS 12.0
#define PATH_COUNT 8

/* Each camera sits on the bezel a little outside its corner; its sensor spans about a quarter
   turn and its centre column looks about at the screen's centre. */
static const struct { double out, aim, span; } optics[SIM_CAMERA_COUNT] = {
	{ 4.0, 0.010, 1.02 }, { 6.0, -0.015, 0.98 }, { 3.0, 0.020, 1.01 }, { 5.0, -0.010, 0.99 },
};

static double touch_origin;

void touch_restart(void)
{
	touch_origin = sim_time();
}

/*
 * The fit paths of a frame with four cameras as the Tuner lays them (a margin of a tenth of the
 * shorter side): the top, right, bottom and left edges clockwise, the middle lines, then the
 * diagonals from the top corners.
 */
int touch_at(double t, double *x, double *y)
{
	double w = SCREEN_WIDTH, h = SCREEN_HEIGHT, m = (w < h ? w : h) / 10.0;
	const double paths[PATH_COUNT][4] = {
		{ m, m, w - m, m }, { w - m, m, w - m, h - m }, { w - m, h - m, m, h - m }, { m, h - m, m, m },
		{ m, h / 2, w - m, h / 2 }, { w / 2, m, w / 2, h - m }, { m, m, w - m, h - m }, { w - m, m, m, h - m },
	};
	double period = STROKE_DOWN + STROKE_UP;
	long n;
	double phase, u;
	t -= touch_origin;
	n = (long)floor(t / period);
	phase = t - n * period;
	u = phase / STROKE_DOWN;
	if (phase >= STROKE_DOWN)
		return 0;
	n %= PATH_COUNT;
	*x = paths[n][0] + (paths[n][2] - paths[n][0]) * u;
	*y = paths[n][1] + (paths[n][3] - paths[n][1]) * u;
	return 1;
}

/*
 * The column grows with the angle between the frame's edge along the top (cameras 0, 1) or
 * bottom (cameras 2, 3) and the line from the camera to the point, SENSOR_WIDTH columns to
 * span * pi / 2; the centre column looks along the screen's diagonal turned by aim.
 */
void touch_seen_by(int camera_index, double x, double y, double *column, double *width)
{
	double out = optics[camera_index].out;
	double cx = (camera_index == 1 || camera_index == 2) ? SCREEN_WIDTH + out : -out;
	double cy = camera_index >= 2 ? SCREEN_HEIGHT + out : -out;
	double dx = fabs(x - cx), dy = fabs(y - cy);
	double d = sqrt(dx * dx + dy * dy);
	double per_radian = SENSOR_WIDTH / (optics[camera_index].span * M_PI / 2);
	double centre = atan2(SCREEN_HEIGHT, SCREEN_WIDTH) + optics[camera_index].aim;
	*column = SENSOR_WIDTH / 2 + per_radian * (atan2(dy, dx) - centre);
	*width = d > FINGER_RADIUS ? 2.0 * atan(FINGER_RADIUS / d) * per_radian : 2.0 * per_radian;
	if (*width < 1.0)
		*width = 1.0;
}

/*
 * Nominal optics: a camera at its corner whose centre column looks along the diagonal, its
 * sensor spanning a quarter turn. Each top camera's column gives the angle below the top edge;
 * the two angles cross at the point.
 */
void touch_raw_point(double x, double y, double *rx, double *ry)
{
	double column, width, t[2];
	int i;
	for (i = 0; i < 2; i++) {
		touch_seen_by(i, x, y, &column, &width);
		t[i] = tan(atan2(SCREEN_HEIGHT, SCREEN_WIDTH) + (column - SENSOR_WIDTH / 2) * (M_PI / 2) / SENSOR_WIDTH);
	}
	*rx = SCREEN_WIDTH * t[1] / (t[0] + t[1]);
	*ry = *rx * t[0];
}

int touch_keys(double x, double y)
{
	int i, keys = 0;
	for (i = 0; i < 4; i++) {
		double cx = (i == 1 || i == 2) ? SCREEN_WIDTH : 0.0, cy = i >= 2 ? SCREEN_HEIGHT : 0.0;
		if (hypot(x - cx, y - cy) <= KEY_RADIUS)
			keys |= 1 << i;
	}
	return keys;
}
