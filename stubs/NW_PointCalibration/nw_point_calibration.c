/*
 * Stand-in for NW_PointCalibration.dll, the native point calibration of the two top cameras. It
 * serves only the exports BlackBox calls. Each camera sits at its given position in a top corner
 * and maps the angle below the top edge (0 to 90 degrees) linearly onto its aperture's pixels; a
 * touch casts a shadow of the jig's radius. For each pin the stand-in works out the shadow's
 * centre and edges as the camera sees the operator's touch, fits each camera's pixel-to-angle
 * curve (six polynomial coefficients) to the pins' true angles, and gives each pin's error as the
 * position the fit triangulates minus the pin.
 */
#include <math.h>
#include <stdint.h>
#include <string.h>

#define CAMERAS 2
#define COEFFS 6
#define MAX_PINS 64

enum { EdgeCollecting, PinSwitch, OutputReady, OutputFailure };

static int width, height;
static double jigRadius;
static double camPos[CAMERAS][2];
static double aperture[CAMERAS][2];
static double pinXY[MAX_PINS][2], touchXY[MAX_PINS][2];

static int outBoundary[CAMERAS][2];
static int outThreshold[CAMERAS];
static double outProjection[CAMERAS][2];
static double outPosition[CAMERAS][2];
static double outPosition2[CAMERAS][2];
static double outCoefficient1[CAMERAS * 2][COEFFS];
static double outCoefficient2[CAMERAS][COEFFS];
static double outErrorX[CAMERAS][MAX_PINS], outErrorY[CAMERAS][MAX_PINS];

void pxi_otm_cali_input(int w, int h, double radius, const double *position, const uint16_t *apertures)
{
	width = w;
	height = h;
	jigRadius = radius;
	for (int c = 0; c < CAMERAS; c++) {
		camPos[c][0] = position[c * 2];
		camPos[c][1] = position[c * 2 + 1];
		aperture[c][0] = apertures[c * 2];
		aperture[c][1] = apertures[c * 2 + 1];
	}
}

void pxi_otm_cali_input_pin(int index, double pinX, double pinY, double touchX, double touchY)
{
	if (index < 0 || index >= MAX_PINS)
		return;
	pinXY[index][0] = pinX;
	pinXY[index][1] = pinY;
	touchXY[index][0] = touchX;
	touchXY[index][1] = touchY;
}

/* The camera in the left half looks right, the other looks left. */
static int facesRight(int c) { return camPos[c][0] < width / 2.0; }

static double angleOf(int c, double x, double y)
{
	double dx = facesRight(c) ? x - camPos[c][0] : camPos[c][0] - x;
	return atan2(y - camPos[c][1], dx);
}

static double pixelOf(int c, double angle)
{
	return aperture[c][0] + (aperture[c][1] - aperture[c][0]) * angle / (M_PI / 2);
}

/* The pixel as a fraction of the aperture, the fit's variable. */
static double unitOf(int c, double pixel)
{
	return (pixel - aperture[c][0]) / (aperture[c][1] - aperture[c][0]);
}

static double poly(const double *k, double u)
{
	double v = 0;
	for (int i = COEFFS - 1; i >= 0; i--)
		v = v * u + k[i];
	return v;
}

/* Least squares fit of y on a polynomial in u; 0 when the points do not determine it. */
static int fit(const double *u, const double *y, int n, double *k)
{
	double a[COEFFS][COEFFS + 1];
	memset(a, 0, sizeof a);
	for (int p = 0; p < n; p++) {
		double pw[2 * COEFFS];
		pw[0] = 1;
		for (int i = 1; i < 2 * COEFFS; i++)
			pw[i] = pw[i - 1] * u[p];
		for (int r = 0; r < COEFFS; r++) {
			for (int c = 0; c < COEFFS; c++)
				a[r][c] += pw[r + c];
			a[r][COEFFS] += pw[r] * y[p];
		}
	}
	for (int col = 0; col < COEFFS; col++) {
		int best = col;
		for (int r = col + 1; r < COEFFS; r++)
			if (fabs(a[r][col]) > fabs(a[best][col]))
				best = r;
		if (fabs(a[best][col]) < 1e-12)
			return 0;
		for (int c = 0; c <= COEFFS; c++) {
			double t = a[col][c];
			a[col][c] = a[best][c];
			a[best][c] = t;
		}
		for (int r = 0; r < COEFFS; r++) {
			if (r == col)
				continue;
			double f = a[r][col] / a[col][col];
			for (int c = col; c <= COEFFS; c++)
				a[r][c] -= f * a[col][c];
		}
	}
	for (int i = 0; i < COEFFS; i++)
		k[i] = a[i][COEFFS] / a[i][i];
	return 1;
}

/* Where the rays of the two cameras at their angles cross. */
static void triangulate(double a0, double a1, double *x, double *y)
{
	double d0x = facesRight(0) ? cos(a0) : -cos(a0), d0y = sin(a0);
	double d1x = facesRight(1) ? cos(a1) : -cos(a1), d1y = sin(a1);
	double bx = camPos[1][0] - camPos[0][0], by = camPos[1][1] - camPos[0][1];
	double det = d0x * -d1y + d1x * d0y;
	double t = (bx * -d1y + d1x * by) / det;
	*x = camPos[0][0] + t * d0x;
	*y = camPos[0][1] + t * d0y;
}

int pxi_otm_cali_run(int pins)
{
	double centre[CAMERAS][MAX_PINS], left[CAMERAS][MAX_PINS], right[CAMERAS][MAX_PINS];
	double truth[CAMERAS][MAX_PINS], fitted[CAMERAS][MAX_PINS];

	if (pins < COEFFS || pins > MAX_PINS)
		return OutputFailure;
	for (int c = 0; c < CAMERAS; c++) {
		double minLeft = 1e9, maxRight = -1e9, minHalf = 1e9;
		for (int p = 0; p < pins; p++) {
			double tx = touchXY[p][0], ty = touchXY[p][1];
			double distance = hypot(tx - camPos[c][0], ty - camPos[c][1]);
			double half = asin(fmin(1.0, jigRadius / fmax(distance, jigRadius)));
			double angle = angleOf(c, tx, ty);
			centre[c][p] = unitOf(c, pixelOf(c, angle));
			left[c][p] = unitOf(c, pixelOf(c, angle - half));
			right[c][p] = unitOf(c, pixelOf(c, angle + half));
			truth[c][p] = angleOf(c, pinXY[p][0], pinXY[p][1]);
			minLeft = fmin(minLeft, pixelOf(c, angle - half));
			maxRight = fmax(maxRight, pixelOf(c, angle + half));
			minHalf = fmin(minHalf, pixelOf(c, angle + half) - pixelOf(c, angle));
		}
		if (!fit(centre[c], truth[c], pins, outCoefficient1[c * 2])
			|| !fit(left[c], truth[c], pins, outCoefficient1[c * 2 + 1])
			|| !fit(right[c], truth[c], pins, outCoefficient2[c]))
			return OutputFailure;
		for (int p = 0; p < pins; p++)
			fitted[c][p] = poly(outCoefficient1[c * 2], centre[c][p]);
		outBoundary[c][0] = (int)floor(minLeft);
		outBoundary[c][1] = (int)ceil(maxRight);
		outThreshold[c] = (int)lround(minHalf);
		outProjection[c][0] = poly(outCoefficient1[c * 2], 0.0);
		outProjection[c][1] = poly(outCoefficient1[c * 2], 1.0);
		outPosition[c][0] = camPos[c][0];
		outPosition[c][1] = camPos[c][1];
	}
	for (int c = 0; c < CAMERAS; c++) {
		double sumX = 0, sumY = 0;
		for (int p = 0; p < pins; p++) {
			double x, y;
			/* This camera's fitted angle against the other camera's true one. */
			if (c == 0)
				triangulate(fitted[0][p], truth[1][p], &x, &y);
			else
				triangulate(truth[0][p], fitted[1][p], &x, &y);
			outErrorX[c][p] = x - pinXY[p][0];
			outErrorY[c][p] = y - pinXY[p][1];
			triangulate(fitted[0][p], fitted[1][p], &x, &y);
			sumX += x;
			sumY += y;
		}
		outPosition2[c][0] = sumX / pins;
		outPosition2[c][1] = sumY / pins;
	}
	return OutputReady;
}

int *pxi_otm_cali_output_boundary(int c) { return outBoundary[c]; }
int pxi_otm_cali_output_threshold(int c) { return outThreshold[c]; }
double *pxi_otm_cali_output_projection(int c) { return outProjection[c]; }
double *pxi_otm_cali_output_position(int c) { return outPosition[c]; }
double *pxi_otm_cali_output_position2(int c) { return outPosition2[c]; }
double *pxi_otm_cali_output_coefficient1(int row) { return outCoefficient1[row]; }
double *pxi_otm_cali_output_coefficient2(int c) { return outCoefficient2[c]; }
double *pxi_otm_cali_output_coefferrorx(int c) { return outErrorX[c]; }
double *pxi_otm_cali_output_coefferrory(int c) { return outErrorY[c]; }
