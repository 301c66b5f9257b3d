/*
 * Stand-in for NW_DrawTest.dll, the native draw test of the touch screen. It serves only the
 * exports BlackBox calls. The test has four lines along the edges of the active area (inset by a
 * twentieth of its larger side) and the four corners where they meet. Each stroke fed in (touch
 * down, moves, up) is judged against the line it runs nearest to: it passes the line when it stays
 * within the tolerance of it and covers nine tenths of its length, and fails the line (and the
 * test) when it strays or falls short. A corner passes when a stroke comes within the tolerance of
 * it. The test completes when every line and corner has passed, or at the first failed line.
 */
#include <math.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

enum { DTS_WAITING, DTS_PASS, DTS_FAIL };
enum { E_NONE = 0, E_ERROR = 1 };

/* The settings as Durian.Interop.DrawTest.DrawTestSettings lays them out. */
typedef struct {
	uint8_t bLogger, bLoggerCommitSettings;
	uint32_t nMask, nTolerance;
	uint8_t bToTop;
	uint32_t nTopOffset;
	uint8_t bStartCalibration, bRedrawAfterAdjust, bAdjustAfterDraw, bAutoFinish, bTopCornerCheck;
	uint32_t nTopCornerCheckSize;
	uint8_t bRequireTopCorners, bConfirm, bPointCount;
	float fPixelPitch;
	uint8_t bAutomationEnabled, bTurnOffP9CamSync;
	uint32_t nSetTriggers;
	float fAngleOffsetLimit;
	uint8_t bDisableMouseInput, bRecordMultitouchLog;
	double dBottomCornerSizeMultiplier;
	uint32_t nBottomCornerSizeX, nBottomCornerSizeY;
	float fFunnelWidth1, fFunnelWidth2, fFunnelWidth3, fFunnelWidthLower, fFunnelHeight1;
	float fBottomSpec, fSideSpec, fFunnelExtensible;
	uint16_t nActiveAreaX, nActiveAreaY;
	float fFilterCalibrationChanges;
	uint8_t bAutoCalibration;
	uint32_t nCentreFilter, nMinRegressionY, nMaxRegressionY, nMinTestRegressionY;
	uint8_t bUseRPackets, bEnforceLineStraightening;
} settings_t;

typedef void (*corner_cb)(uint32_t, int, int);
typedef void (*msg_cb)(uint32_t, const uint16_t *, int);
typedef void (*line_cb)(uint32_t, float, float, float, float, const uint16_t *, int);
typedef void (*clear_cb)(uint32_t);
typedef void (*complete_cb)(uint32_t, uint32_t, void *, uint32_t);

static settings_t settings = { .nTolerance = 30, .nActiveAreaX = 1920, .nActiveAreaY = 1080 };

static corner_cb onCorner;
static msg_cb onMsg;
static line_cb onLine;
static clear_cb onClear;
static complete_cb onComplete;

static int running;
static float lines[4][4];
static int lineState[4];
static float corners[4][2];
static int cornerState[4];
static float (*stroke)[2];
static size_t strokeLength, strokeCapacity;

static const char *stateNames[] = { "waiting", "pass", "fail" };
static const char *lineNames[] = { "top", "bottom", "left", "right" };

static void send(uint32_t device, void (*deliver)(uint32_t, const uint16_t *, int, int), int index, const char *text)
{
	uint16_t wide[256];
	int n = 0;
	for (; text[n] != '\0' && n < 255; n++)
		wide[n] = (uint8_t)text[n];
	wide[n] = 0;
	deliver(device, wide, n, index);
}

static void deliverMsg(uint32_t device, const uint16_t *text, int n, int index)
{
	(void)index;
	if (onMsg)
		onMsg(device, text, n);
}

static void deliverLine(uint32_t device, const uint16_t *text, int n, int i)
{
	if (onLine)
		onLine(device, lines[i][0], lines[i][1], lines[i][2], lines[i][3], text, n);
}

static void setLine(uint32_t device, int i, int state)
{
	lineState[i] = state;
	send(device, deliverLine, i, stateNames[state]);
}

static void setCorner(uint32_t device, int i, int state)
{
	cornerState[i] = state;
	if (onCorner)
		onCorner(device, i, state);
}

static void message(uint32_t device, const char *text)
{
	send(device, deliverMsg, 0, text);
}

static void complete(uint32_t device, uint32_t error)
{
	running = 0;
	if (onComplete)
		onComplete(device, error, NULL, 0);
}

static float tolerance(void)
{
	return settings.nTolerance ? (float)settings.nTolerance : 30.0f;
}

unsigned char NWDrawTest_GetSettings(settings_t *to, uint32_t *size)
{
	if (*size < sizeof settings)
		return 0;
	*to = settings;
	*size = sizeof settings;
	return 1;
}

unsigned char NWDrawTest_SetSettings(const settings_t *from, uint32_t size)
{
	if (size < sizeof settings)
		return 0;
	settings = *from;
	return 1;
}

unsigned char NWDrawTest_Start(uint32_t device, void *funnel, corner_cb corner, void *mode, void *angle, void *delta,
	msg_cb msg, line_cb line, clear_cb clear, complete_cb done)
{
	(void)funnel; (void)mode; (void)angle; (void)delta;
	float w = settings.nActiveAreaX, h = settings.nActiveAreaY;
	float in = fmaxf(w, h) / 20;
	if (w <= 2 * in || h <= 2 * in)
		return 0;
	onCorner = corner;
	onMsg = msg;
	onLine = line;
	onClear = clear;
	onComplete = done;

	float l[4][4] = {
		{ in, in, w - in, in },         /* top */
		{ in, h - in, w - in, h - in }, /* bottom */
		{ in, in, in, h - in },         /* left */
		{ w - in, in, w - in, h - in }, /* right */
	};
	float c[4][2] = { { in, in }, { w - in, in }, { in, h - in }, { w - in, h - in } };
	memcpy(lines, l, sizeof lines);
	memcpy(corners, c, sizeof corners);
	memset(lineState, 0, sizeof lineState);
	memset(cornerState, 0, sizeof cornerState);
	strokeLength = 0;
	running = 1;

	if (onClear)
		onClear(device);
	message(device, "Draw along each line from corner to corner.");
	for (int i = 0; i < 4; i++)
		setCorner(device, i, DTS_WAITING);
	for (int i = 0; i < 4; i++)
		setLine(device, i, DTS_WAITING);
	return 1;
}

unsigned char NWDrawTest_End(uint32_t device)
{
	(void)device;
	running = 0;
	return 1;
}

unsigned char NWDrawTest_CheckIfPass(uint32_t device)
{
	(void)device;
	for (int i = 0; i < 4; i++)
		if (lineState[i] != DTS_PASS || cornerState[i] != DTS_PASS)
			return 0;
	return 1;
}

static void addPoint(uint32_t x, uint32_t y)
{
	if (strokeLength == strokeCapacity) {
		strokeCapacity = strokeCapacity ? strokeCapacity * 2 : 256;
		stroke = realloc(stroke, strokeCapacity * sizeof *stroke);
	}
	stroke[strokeLength][0] = (float)x;
	stroke[strokeLength][1] = (float)y;
	strokeLength++;
}

unsigned char NWDrawTest_TouchDown(uint32_t device, uint32_t x, uint32_t y)
{
	(void)device;
	if (!running)
		return 0;
	strokeLength = 0;
	addPoint(x, y);
	return 1;
}

unsigned char NWDrawTest_TouchMove(uint32_t device, uint32_t x, uint32_t y)
{
	(void)device;
	if (!running || strokeLength == 0)
		return 0;
	addPoint(x, y);
	return 1;
}

/* Distance of the point from line i, and where along the line it falls (0 to its length). */
static float distance(int i, const float *p, float *along)
{
	float ax = lines[i][0], ay = lines[i][1], dx = lines[i][2] - ax, dy = lines[i][3] - ay;
	float length = hypotf(dx, dy);
	float t = ((p[0] - ax) * dx + (p[1] - ay) * dy) / length;
	t = fminf(fmaxf(t, 0), length);
	*along = t;
	return hypotf(p[0] - (ax + dx * t / length), p[1] - (ay + dy * t / length));
}

unsigned char NWDrawTest_TouchUp(uint32_t device, uint32_t x, uint32_t y)
{
	if (!running || strokeLength == 0)
		return 0;
	addPoint(x, y);
	float tol = tolerance();
	char text[160];

	for (int c = 0; c < 4; c++)
		for (size_t p = 0; p < strokeLength && cornerState[c] != DTS_PASS; p++)
			if (hypotf(stroke[p][0] - corners[c][0], stroke[p][1] - corners[c][1]) <= tol)
				setCorner(device, c, DTS_PASS);

	int nearest = -1;
	float nearestMean = 0, along;
	for (int i = 0; i < 4; i++) {
		float sum = 0;
		for (size_t p = 0; p < strokeLength; p++)
			sum += distance(i, stroke[p], &along);
		if (nearest < 0 || sum / strokeLength < nearestMean) {
			nearest = i;
			nearestMean = sum / strokeLength;
		}
	}

	if (nearestMean > 3 * tol) {
		message(device, "The stroke follows no line; draw along a line.");
	} else {
		float worst = 0, from = 1e9f, to = -1e9f;
		float length = hypotf(lines[nearest][2] - lines[nearest][0], lines[nearest][3] - lines[nearest][1]);
		for (size_t p = 0; p < strokeLength; p++) {
			worst = fmaxf(worst, distance(nearest, stroke[p], &along));
			from = fminf(from, along);
			to = fmaxf(to, along);
		}
		if (worst > tol) {
			snprintf(text, sizeof text, "The stroke left the %s line by %.0f, more than %.0f.", lineNames[nearest], worst, tol);
			setLine(device, nearest, DTS_FAIL);
		} else if (to - from < 0.9f * length) {
			snprintf(text, sizeof text, "The stroke covered only %.0f%% of the %s line.", 100 * (to - from) / length, lineNames[nearest]);
			setLine(device, nearest, DTS_FAIL);
		} else {
			snprintf(text, sizeof text, "The %s line passed.", lineNames[nearest]);
			setLine(device, nearest, DTS_PASS);
		}
		message(device, text);
	}
	strokeLength = 0;
	if (nearestMean <= 3 * tol && lineState[nearest] == DTS_FAIL) {
		complete(device, E_ERROR);
	} else if (NWDrawTest_CheckIfPass(device)) {
		message(device, "Every line and corner passed.");
		complete(device, E_NONE);
	}
	return 1;
}
