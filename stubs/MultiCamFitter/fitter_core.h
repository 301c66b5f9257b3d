/*
 * STAND-IN: the common part of the stand-ins for the native fitters C2Fitter.dll and
 * MultiCamFitter.dll (the maker's camera-parameter fitting), written from the callers in
 * 003_GardenorClientHelper (C2Fitter.cs, MultiCamFitter.cs, FitHelper.cs). It is not the
 * maker's algorithm. It works from its inputs only:
 *  - a camera i seeing a touch at its own radian r looks along the screen direction
 *    Angle[i] + Scale[i] * r from (X[i], Y[i]); a point is the crossing of the two rays of a
 *    couple of cameras;
 *  - the fit paths are straight lines laid over the screen from its size;
 *  - Fit moves X, Y, Angle and Scale of every camera (coordinate descent, halving the steps
 *    when nothing improves) so that the points of stroke k lie on fit path k, and reports each
 *    round through the progress callback.
 * The struct layouts mirror the C# structs of Gardenor.Client.Helper (LayoutKind.Sequential).
 * Each .c file defines FITTER_TWO_CAMERAS (1 for C2Fitter, 0 for MultiCamFitter) and includes this.
 */
#include <math.h>
#include <stdint.h>
#include <string.h>

#if defined(_WIN32)
#define FITTER_API __declspec(dllexport)
#define FITTER_CALL __stdcall
#else
#define FITTER_API __attribute__((visibility("default")))
#define FITTER_CALL
#endif

#define MAX_CAMERA 8
#define MAX_CODE 4
#define MAX_PATH_COUNT 8
#define MAX_ITERATION 100
#define CONTEXT_MAGIC 0x52544946u

enum { FIT_HORIZONTAL = 0, FIT_VERTICAL = 1, FIT_LINE = 2 };

typedef struct { double X, Y; } X_PointD;
typedef struct { uint8_t Camera0, Camera1; double Radian0, Radian1; } FittingRadians;
typedef struct { FittingRadians Couple; X_PointD Position; } FrameData;
typedef struct { uint16_t BeginIndex, EndIndex; uint8_t FitMode; } FitUnit;
typedef struct { uint8_t FitMode; X_PointD Begin, End; } FitPath;
typedef struct { double Width, Height; uint8_t CamCount; } ScreenParam;
typedef struct { uint8_t Used; double X[MAX_CAMERA], Y[MAX_CAMERA], Angle[MAX_CAMERA], Scale[MAX_CAMERA]; } CameraParamEdgeCollection;
typedef struct { uint8_t Used; uint8_t Counts[MAX_CAMERA]; double Radians[MAX_CAMERA * MAX_CODE]; } CodeCollection;

typedef void (FITTER_CALL *SendProgress)(int current, int max);
typedef void (FITTER_CALL *SendFrameData)(FrameData frameData, void *sender);

typedef struct
{
    uint32_t magic;
    ScreenParam screen;
    CameraParamEdgeCollection params;
    uint8_t pathCount;
    FitPath paths[MAX_PATH_COUNT];
} FitterContext;

static FitterContext *ready(void *context)
{
    FitterContext *ctx = (FitterContext *)context;
    return (ctx != NULL && ctx->magic == CONTEXT_MAGIC) ? ctx : NULL;
}

static int camera_count(const CameraParamEdgeCollection *p)
{
    int n = FITTER_TWO_CAMERAS ? 2 : p->Used;
    return n > MAX_CAMERA ? MAX_CAMERA : n;
}

static double *field(CameraParamEdgeCollection *p, int k)
{
    switch (k)
    {
    case 0: return p->X;
    case 1: return p->Y;
    case 2: return p->Angle;
    default: return p->Scale;
    }
}

/* The crossing of the rays of cameras a and b; 0 when a camera is not used or the rays are parallel. */
static int cross_rays(const CameraParamEdgeCollection *p, int a, double ra, int b, double rb, X_PointD *point)
{
    int n = camera_count(p);
    if (a >= n || b >= n || a == b)
    {
        return 0;
    }
    double ta = p->Angle[a] + p->Scale[a] * ra, tb = p->Angle[b] + p->Scale[b] * rb;
    double dax = cos(ta), day = sin(ta), dbx = cos(tb), dby = sin(tb);
    double det = dbx * day - dax * dby;
    if (fabs(det) < 1e-9)
    {
        return 0;
    }
    double ex = p->X[b] - p->X[a], ey = p->Y[b] - p->Y[a];
    double t = (dbx * ey - dby * ex) / det;
    point->X = p->X[a] + t * dax;
    point->Y = p->Y[a] + t * day;
    return 1;
}

static int triangulate(const CameraParamEdgeCollection *p, const FittingRadians *r, X_PointD *point)
{
    return cross_rays(p, r->Camera0, r->Radian0, r->Camera1, r->Radian1, point);
}

static void add_path(FitterContext *ctx, uint8_t mode, double x0, double y0, double x1, double y1)
{
    FitPath *path = &ctx->paths[ctx->pathCount++];
    path->FitMode = mode;
    path->Begin.X = x0; path->Begin.Y = y0;
    path->End.X = x1; path->End.Y = y1;
}

/* Two cameras sit on the top corners, where their rays meet too flat: their paths keep off the top. */
static void lay_paths(FitterContext *ctx)
{
    double w = ctx->screen.Width, h = ctx->screen.Height;
    double m = (w < h ? w : h) / 10.0;
    ctx->pathCount = 0;
    if (FITTER_TWO_CAMERAS)
    {
        add_path(ctx, FIT_HORIZONTAL, m, h / 2, w - m, h / 2);
        add_path(ctx, FIT_HORIZONTAL, w - m, h - m, m, h - m);
        add_path(ctx, FIT_VERTICAL, m, m, m, h - m);
        add_path(ctx, FIT_VERTICAL, w - m, h - m, w - m, m);
    }
    else
    {
        add_path(ctx, FIT_HORIZONTAL, m, m, w - m, m);
        add_path(ctx, FIT_VERTICAL, w - m, m, w - m, h - m);
        add_path(ctx, FIT_HORIZONTAL, w - m, h - m, m, h - m);
        add_path(ctx, FIT_VERTICAL, m, h - m, m, m);
        add_path(ctx, FIT_HORIZONTAL, m, h / 2, w - m, h / 2);
        add_path(ctx, FIT_VERTICAL, w / 2, m, w / 2, h - m);
    }
    add_path(ctx, FIT_LINE, m, m, w - m, h - m);
    add_path(ctx, FIT_LINE, w - m, m, m, h - m);
}

static double off_path(const FitPath *path, uint8_t mode, X_PointD pt)
{
    switch (mode)
    {
    case FIT_HORIZONTAL: return pt.Y - path->Begin.Y;
    case FIT_VERTICAL: return pt.X - path->Begin.X;
    default:
    {
        double dx = path->End.X - path->Begin.X, dy = path->End.Y - path->Begin.Y;
        double len = sqrt(dx * dx + dy * dy);
        if (len == 0)
        {
            return hypot(pt.X - path->Begin.X, pt.Y - path->Begin.Y);
        }
        return ((pt.X - path->Begin.X) * dy - (pt.Y - path->Begin.Y) * dx) / len;
    }
    }
}

/* Sum of the squared distances of the stroke points to their paths; a point the rays do not give costs the screen's diagonal squared. */
static double cost(const FitterContext *ctx, const CameraParamEdgeCollection *p, const FittingRadians *radians,
                   const FitUnit *units, int unitCount)
{
    double miss = ctx->screen.Width * ctx->screen.Width + ctx->screen.Height * ctx->screen.Height;
    double sum = 0;
    for (int u = 0; u < unitCount; u++)
    {
        const FitPath *path = &ctx->paths[u % ctx->pathCount];
        for (int i = units[u].BeginIndex; i < units[u].EndIndex; i++)
        {
            X_PointD pt;
            if (triangulate(p, &radians[i], &pt))
            {
                double d = off_path(path, units[u].FitMode, pt);
                sum += d * d;
            }
            else
            {
                sum += miss;
            }
        }
    }
    return sum;
}

static void default_camera(CameraParamEdgeCollection *p, int i, double x, double y, const ScreenParam *screen)
{
    p->X[i] = x;
    p->Y[i] = y;
    p->Angle[i] = atan2(screen->Height / 2 - y, screen->Width / 2 - x);
    p->Scale[i] = 1.0;
}

FITTER_API int FITTER_CALL SizeOfContext(void)
{
    return (int)sizeof(FitterContext);
}

FITTER_API int FITTER_CALL Initialize(const ScreenParam *screen, const CameraParamEdgeCollection *params, void *context)
{
    FitterContext *ctx = (FitterContext *)context;
    if (ctx == NULL || screen == NULL || params == NULL || screen->Width <= 0 || screen->Height <= 0)
    {
        return 0;
    }
    memset(ctx, 0, sizeof(*ctx));
    ctx->screen = *screen;
    ctx->params = *params;
    lay_paths(ctx);
    ctx->magic = CONTEXT_MAGIC;
    return 1;
}

/* The cameras at their places on the frame, each looking at the screen's centre. */
FITTER_API int FITTER_CALL Reset(const ScreenParam *screen, CameraParamEdgeCollection *params)
{
    if (screen == NULL || params == NULL)
    {
        return 0;
    }
    int n = FITTER_TWO_CAMERAS ? 2 : screen->CamCount;
    if (n < 2 || n > MAX_CAMERA)
    {
        return 0;
    }
    double w = screen->Width, h = screen->Height;
    const double places[MAX_CAMERA][2] = {
        { 0, 0 }, { w, 0 }, { w, h }, { 0, h }, { w / 2, 0 }, { w / 2, h }, { 0, h / 2 }, { w, h / 2 }
    };
    memset(params, 0, sizeof(*params));
    params->Used = (uint8_t)n;
    for (int i = 0; i < n; i++)
    {
        default_camera(params, i, places[i][0], places[i][1], screen);
    }
    return 1;
}

FITTER_API int FITTER_CALL Fit(const FittingRadians *radians, const FitUnit *units, uint8_t unitCount, void *context,
                               CameraParamEdgeCollection *params, SendProgress onSendProgress)
{
    FitterContext *ctx = ready(context);
    if (ctx == NULL || radians == NULL || units == NULL || params == NULL || unitCount == 0)
    {
        return 0;
    }
    CameraParamEdgeCollection p = ctx->params;
    int n = camera_count(&p);
    double s = (ctx->screen.Width < ctx->screen.Height ? ctx->screen.Width : ctx->screen.Height) / 50.0;
    double step[4] = { s, s, 0.02, 0.02 };
    double best = cost(ctx, &p, radians, units, unitCount);
    int round;
    for (round = 0; round < MAX_ITERATION && step[2] > 1e-7; round++)
    {
        int improved = 0;
        for (int i = 0; i < n; i++)
        {
            for (int k = 0; k < 4; k++)
            {
                for (int sign = 1; sign >= -1; sign -= 2)
                {
                    CameraParamEdgeCollection q = p;
                    field(&q, k)[i] += sign * step[k];
                    double c = cost(ctx, &q, radians, units, unitCount);
                    if (c < best)
                    {
                        p = q;
                        best = c;
                        improved = 1;
                        break;
                    }
                }
            }
        }
        if (!improved)
        {
            for (int k = 0; k < 4; k++)
            {
                step[k] /= 2;
            }
        }
        if (onSendProgress != NULL)
        {
            onSendProgress(round + 1, MAX_ITERATION);
        }
    }
    if (round < MAX_ITERATION && onSendProgress != NULL)
    {
        onSendProgress(MAX_ITERATION, MAX_ITERATION);
    }
    *params = p;
    return 1;
}

/* A point the rays do not give is NaN. */
FITTER_API int FITTER_CALL GetFittedPoints(const FittingRadians *radians, uint16_t count, const CameraParamEdgeCollection *params,
                                           void *context, X_PointD *points)
{
    if (ready(context) == NULL || params == NULL || points == NULL || (radians == NULL && count > 0))
    {
        return 0;
    }
    for (int i = 0; i < count; i++)
    {
        if (!triangulate(params, &radians[i], &points[i]))
        {
            points[i].X = points[i].Y = NAN;
        }
    }
    return 1;
}

/*
 * One reading a frame from its first touch: of the cameras that see it, the couple whose rays
 * cross the most squarely (with two cameras, cameras 0 and 1). No couple, no reading.
 */
FITTER_API int FITTER_CALL PreCalculate(const CodeCollection *codes, SendFrameData onFrameData, void *context)
{
    FitterContext *ctx = ready(context);
    if (ctx == NULL || codes == NULL)
    {
        return 0;
    }
    int n = camera_count(&ctx->params);
    if (codes->Used < n)
    {
        n = codes->Used;
    }
    FrameData best;
    double bestSin = 1e-6;
    for (int a = 0; a < n; a++)
    {
        for (int b = a + 1; b < n; b++)
        {
            if (codes->Counts[a] == 0 || codes->Counts[b] == 0)
            {
                continue;
            }
            FrameData fd;
            fd.Couple.Camera0 = (uint8_t)a;
            fd.Couple.Camera1 = (uint8_t)b;
            fd.Couple.Radian0 = codes->Radians[a * MAX_CODE];
            fd.Couple.Radian1 = codes->Radians[b * MAX_CODE];
            const CameraParamEdgeCollection *p = &ctx->params;
            double sn = fabs(sin((p->Angle[b] + p->Scale[b] * fd.Couple.Radian1) - (p->Angle[a] + p->Scale[a] * fd.Couple.Radian0)));
            if (sn > bestSin && triangulate(p, &fd.Couple, &fd.Position))
            {
                best = fd;
                bestSin = sn;
            }
        }
    }
    if (bestSin > 1e-6 && onFrameData != NULL)
    {
        onFrameData(best, context);
    }
    return 1;
}

FITTER_API int FITTER_CALL GetFitPath(int index, void *context, FitPath *fitPath)
{
    FitterContext *ctx = ready(context);
    if (ctx == NULL || fitPath == NULL || index < 0 || ctx->pathCount == 0)
    {
        return 0;
    }
    *fitPath = ctx->paths[index % ctx->pathCount];
    return 1;
}

FITTER_API uint8_t FITTER_CALL GetFitPathCount(void *context)
{
    FitterContext *ctx = ready(context);
    return ctx == NULL ? 0 : ctx->pathCount;
}
