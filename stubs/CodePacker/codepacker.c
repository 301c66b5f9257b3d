/*
 * STAND-IN for CodePacker.dll, the maker's native packer of the camera codes of the touch frame
 * (Gardenor.Client.Tuner.CodePackerHelper). Not the maker's code: written from its caller. It
 * gathers the code each camera reports for a frame and, by the pack mode, packs the codes of
 * one frame into the CodeCollection the fitter reads (Gardenor.Client.Helper.Code /
 * CodeCollection, LayoutKind.Sequential):
 *  - Null (0): no gathering; the collection holds only the code just given;
 *  - IndexMatch (1): a collection is packed when every camera has given its code for the same
 *    frame index;
 *  - CrossOverlap (2): as IndexMatch, but a code of the neighbouring frame (index one apart)
 *    still counts, so cameras whose frames overlap are packed together.
 * After a collection is packed the gathered codes are used up. Until a frame is complete the
 * collection is empty (Used = 0). Every export returns 1 on success, 0 on bad arguments.
 */
#include <stdint.h>
#include <string.h>

#if defined(_WIN32)
#define PACKER_API __declspec(dllexport)
#define PACKER_CALL __stdcall
#else
#define PACKER_API __attribute__((visibility("default")))
#define PACKER_CALL
#endif

#define MAX_CAMERA 8
#define MAX_CODE 4
#define CONTEXT_MAGIC 0x4B434150u

enum { PACK_NULL = 0, PACK_INDEX_MATCH = 1, PACK_CROSS_OVERLAP = 2 };

typedef struct { uint8_t Count; double Radians[MAX_CODE]; } Code;
typedef struct { uint8_t Used; uint8_t Counts[MAX_CAMERA]; double Radians[MAX_CAMERA * MAX_CODE]; } CodeCollection;

typedef struct
{
    uint32_t magic;
    uint8_t packMode;
    uint8_t cameraCount;
    uint8_t held[MAX_CAMERA];
    uint8_t frames[MAX_CAMERA];
    Code codes[MAX_CAMERA];
} PackerContext;

static void put_code(CodeCollection *collection, int camera, const Code *code)
{
    int n = code->Count > MAX_CODE ? MAX_CODE : code->Count;
    collection->Counts[camera] = (uint8_t)n;
    memcpy(&collection->Radians[camera * MAX_CODE], code->Radians, sizeof(double) * n);
}

/* Whether frame b belongs with frame a under the pack mode (frame indexes wrap at 256). */
static int same_frame(uint8_t mode, uint8_t a, uint8_t b)
{
    uint8_t d = (uint8_t)(a - b);
    return d == 0 || (mode == PACK_CROSS_OVERLAP && (d == 1 || d == 255));
}

PACKER_API int PACKER_CALL SizeOfContext(void)
{
    return (int)sizeof(PackerContext);
}

PACKER_API int PACKER_CALL Initialize(uint8_t packMode, uint8_t cameraCount, void *context)
{
    PackerContext *ctx = (PackerContext *)context;
    if (ctx == NULL || packMode > PACK_CROSS_OVERLAP || cameraCount == 0 || cameraCount > MAX_CAMERA)
    {
        return 0;
    }
    memset(ctx, 0, sizeof(*ctx));
    ctx->packMode = packMode;
    ctx->cameraCount = cameraCount;
    ctx->magic = CONTEXT_MAGIC;
    return 1;
}

PACKER_API int PACKER_CALL Process(uint8_t cameraIndex, uint8_t frameIndex, Code code, CodeCollection *collection, void *context)
{
    PackerContext *ctx = (PackerContext *)context;
    if (ctx == NULL || ctx->magic != CONTEXT_MAGIC || collection == NULL || cameraIndex >= ctx->cameraCount)
    {
        return 0;
    }
    memset(collection, 0, sizeof(*collection));
    if (ctx->packMode == PACK_NULL)
    {
        collection->Used = ctx->cameraCount;
        put_code(collection, cameraIndex, &code);
        return 1;
    }
    /* A held code of a frame that no longer belongs with this one is dropped. */
    for (int i = 0; i < ctx->cameraCount; i++)
    {
        if (ctx->held[i] && !same_frame(ctx->packMode, frameIndex, ctx->frames[i]))
        {
            ctx->held[i] = 0;
        }
    }
    ctx->held[cameraIndex] = 1;
    ctx->frames[cameraIndex] = frameIndex;
    ctx->codes[cameraIndex] = code;
    for (int i = 0; i < ctx->cameraCount; i++)
    {
        if (!ctx->held[i])
        {
            return 1;
        }
    }
    collection->Used = ctx->cameraCount;
    for (int i = 0; i < ctx->cameraCount; i++)
    {
        put_code(collection, i, &ctx->codes[i]);
        ctx->held[i] = 0;
    }
    return 1;
}
