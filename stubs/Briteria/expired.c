/*
 * Stand-in for Briteria.dll (the touch-frame library): the older image-processor protocol. The
 * simulated boards speak the current protocol only, so they refuse the older commands; the
 * callers reach these only after a current command was refused.
 */
#include "briteria.h"

uint8_t ODT_Expired_GetAlgorithmCommandInfo(void *handle, uint8_t devId, uint8_t algCmdId, AlgInfoExpried *info)
{
	return 0;
}

uint8_t ODT_Expired_GetExeAlgorithmBufferByCache(void *handle, uint8_t devId, uint8_t cmdId, uint8_t *data, uint8_t *dataLength)
{
	return 0;
}
