/*
 * Stand-in for Briteria.dll (the touch-frame library): the setting sectors (flash) of the camera
 * boards. Erasing a sector fills it with 0xFF; written blocks read back; a protected flash is
 * neither erased nor written.
 */
#include <string.h>
#include "briteria.h"

#define SETTING_BLOCK_COUNT (SETTING_SECTOR_SIZE / SETTING_BLOCK_SIZE)

uint8_t BriteriaGetSettingInfo(void *handle, uint8_t devId, SectorInfo *info)
{
	board_t *b;
	frame_lock();
	b = camera_of(handle, devId);
	if (b && info) {
		info->SectorCount = SETTING_SECTOR_COUNT;
		info->SectorSize = SETTING_SECTOR_SIZE;
		info->BlockCount = SETTING_BLOCK_COUNT;
		info->BlockSize = SETTING_BLOCK_SIZE;
	}
	frame_unlock();
	return (uint8_t)(b && info);
}

uint8_t BriteriaSetSettingErase(void *handle, uint8_t devId, uint16_t sectorIndex)
{
	board_t *b;
	int ok;
	frame_lock();
	b = camera_of(handle, devId);
	ok = b && !b->flash_protected && sectorIndex < SETTING_SECTOR_COUNT;
	if (ok)
		memset(b->setting + sectorIndex * SETTING_SECTOR_SIZE, 0xFF, SETTING_SECTOR_SIZE);
	frame_unlock();
	return (uint8_t)ok;
}

static uint8_t *block_of(board_t *b, DataIndex index, uint8_t length)
{
	if (!b || index.SectorIndex >= SETTING_SECTOR_COUNT || index.BlockIndex >= SETTING_BLOCK_COUNT
		|| length != SETTING_BLOCK_SIZE)
		return NULL;
	return b->setting + index.SectorIndex * SETTING_SECTOR_SIZE + index.BlockIndex * SETTING_BLOCK_SIZE;
}

uint8_t BriteriaGetSettingBlock(void *handle, uint8_t devId, DataIndex dataIndex, uint8_t *buffer, uint8_t bufferLength)
{
	uint8_t *block;
	frame_lock();
	block = block_of(camera_of(handle, devId), dataIndex, bufferLength);
	if (block && buffer)
		memcpy(buffer, block, bufferLength);
	frame_unlock();
	return (uint8_t)(block && buffer);
}

uint8_t BriteriaSetSettingBlock(void *handle, uint8_t devId, DataIndex dataIndex, const uint8_t *buffer, uint8_t bufferLength)
{
	board_t *b;
	uint8_t *block;
	frame_lock();
	b = camera_of(handle, devId);
	block = b && !b->flash_protected ? block_of(b, dataIndex, bufferLength) : NULL;
	if (block && buffer)
		memcpy(block, buffer, bufferLength);
	frame_unlock();
	return (uint8_t)(block && buffer);
}
