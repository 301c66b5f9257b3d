/*
 * Stand-in for Briteria.dll (the touch-frame library): the image-processor commands of the
 * camera boards (ids and layouts in briteria.h). Setting commands act on the flash setting
 * (direct and block paths) or on the setting cache (by-cache path); context commands act on the
 * live context or on the context cache; result commands read the last processed image.
 */
#include <string.h>
#include "briteria.h"

#define IP_BLOCK_COUNT (SETTING_SIZE / IP_BLOCK_SIZE)

static const command_t commands[] = {
	/* setting */
	{ 0x10, CMD_TYPE_GET, AREA_SETTING, 0, 0 }, { 0x11, CMD_TYPE_SET, AREA_SETTING, 0, 0 },
	{ 0x12, CMD_TYPE_GET, AREA_SETTING, IP_START_ROW, 2 }, { 0x13, CMD_TYPE_SET, AREA_SETTING, IP_START_ROW, 2 },
	{ 0x14, CMD_TYPE_GET, AREA_SETTING, IP_EXPOSURE, 1 }, { 0x15, CMD_TYPE_SET, AREA_SETTING, IP_EXPOSURE, 1 },
	{ 0x16, CMD_TYPE_GET, AREA_SETTING, IP_AUTO_EXPOSURE, 1 }, { 0x17, CMD_TYPE_SET, AREA_SETTING, IP_AUTO_EXPOSURE, 1 },
	{ 0x18, CMD_TYPE_GET, AREA_SETTING, IP_EDGE, 4 }, { 0x19, CMD_TYPE_SET, AREA_SETTING, IP_EDGE, 4 },
	{ 0x1A, CMD_TYPE_GET, AREA_SETTING, IP_AUTO_ACTIVE_POSITION, 1 }, { 0x1B, CMD_TYPE_SET, AREA_SETTING, IP_AUTO_ACTIVE_POSITION, 1 },
	{ 0x1C, CMD_TYPE_GET, AREA_SETTING, IP_CAMERA_QUALITY, IP_CAMERA_QUALITY_SIZE },
	{ 0x1D, CMD_TYPE_SET, AREA_SETTING, IP_CAMERA_QUALITY, IP_CAMERA_QUALITY_SIZE },
	{ 0x1E, CMD_TYPE_GET, AREA_SETTING, IP_CAMERA_QUALITY_EFFECT, 1 }, { 0x1F, CMD_TYPE_SET, AREA_SETTING, IP_CAMERA_QUALITY_EFFECT, 1 },
	/* setting information: a 6-byte description of a setting field */
	{ 0x2C, CMD_TYPE_GET, AREA_SETTING_INFO, IP_CAMERA_QUALITY, 6 },
	{ 0x2E, CMD_TYPE_GET, AREA_SETTING_INFO, IP_CAMERA_QUALITY_EFFECT, 6 },
	/* context */
	{ 0x50, CMD_TYPE_GET, AREA_CONTEXT, 0, 0 }, { 0x51, CMD_TYPE_SET, AREA_CONTEXT, 0, 0 },
	{ 0x52, CMD_TYPE_GET, AREA_CONTEXT, IP_START_ROW, 2 }, { 0x53, CMD_TYPE_SET, AREA_CONTEXT, IP_START_ROW, 2 },
	{ 0x54, CMD_TYPE_GET, AREA_CONTEXT, IP_EXPOSURE, 1 }, { 0x55, CMD_TYPE_SET, AREA_CONTEXT, IP_EXPOSURE, 1 },
	{ 0x56, CMD_TYPE_GET, AREA_CONTEXT, IP_AUTO_EXPOSURE, 1 }, { 0x57, CMD_TYPE_SET, AREA_CONTEXT, IP_AUTO_EXPOSURE, 1 },
	{ 0x58, CMD_TYPE_GET, AREA_CONTEXT, IP_EDGE, 4 }, { 0x59, CMD_TYPE_SET, AREA_CONTEXT, IP_EDGE, 4 },
	{ 0x5A, CMD_TYPE_GET, AREA_CONTEXT, IP_AUTO_ACTIVE_POSITION, 1 }, { 0x5B, CMD_TYPE_SET, AREA_CONTEXT, IP_AUTO_ACTIVE_POSITION, 1 },
	{ 0x5C, CMD_TYPE_GET, AREA_CONTEXT, IP_CAMERA_QUALITY, IP_CAMERA_QUALITY_SIZE },
	{ 0x5D, CMD_TYPE_SET, AREA_CONTEXT, IP_CAMERA_QUALITY, IP_CAMERA_QUALITY_SIZE },
	{ 0x5E, CMD_TYPE_GET, AREA_CONTEXT, IP_CAMERA_QUALITY_EFFECT, 1 }, { 0x5F, CMD_TYPE_SET, AREA_CONTEXT, IP_CAMERA_QUALITY_EFFECT, 1 },
	/* context information */
	{ 0x6C, CMD_TYPE_GET, AREA_CONTEXT_INFO, IP_CAMERA_QUALITY, 6 },
	{ 0x6E, CMD_TYPE_GET, AREA_CONTEXT_INFO, IP_CAMERA_QUALITY_EFFECT, 6 },
	/* results of the last processed image */
	{ 0x70, CMD_TYPE_GET, AREA_RESULT, 0, SENSOR_WIDTH },
	{ 0x71, CMD_TYPE_GET, AREA_RESULT, 0, SENSOR_WIDTH },
	{ 0x72, CMD_TYPE_GET, AREA_RESULT, 0, MAX_DATA_SIZE },
	{ 0x73, CMD_TYPE_GET, AREA_RESULT, 0, SETTING_SIZE },
	{ 0x74, CMD_TYPE_GET, AREA_RESULT, 0, SENSOR_WIDTH * 2 },
};

const command_t *command_find(uint8_t id)
{
	size_t i;
	for (i = 0; i < sizeof(commands) / sizeof(commands[0]); i++)
		if (commands[i].id == id)
			return &commands[i];
	return NULL;
}

/* The area a setting or context command works on: the stored values, or their cache. */
static uint8_t *area_of(board_t *b, const command_t *cmd, int by_cache)
{
	if (cmd->area == AREA_SETTING)
		return by_cache ? b->setting_cache : b->setting;
	if (cmd->area == AREA_CONTEXT)
		return by_cache ? b->context_cache : b->context;
	return NULL;
}

/* Reads the value of a get command into out; returns its size, or -1 on refusal. */
static int command_read(board_t *b, const command_t *cmd, int by_cache, uint8_t *out)
{
	const uint8_t *src = NULL;
	if (cmd->type != CMD_TYPE_GET)
		return -1;
	switch (cmd->area) {
	case AREA_SETTING:
	case AREA_CONTEXT:
		memcpy(out, area_of(b, cmd, by_cache) + cmd->offset, cmd->size);
		return cmd->size;
	case AREA_SETTING_INFO:
	case AREA_CONTEXT_INFO:
		if (by_cache)
			return -1;
		put_u16(out, cmd->offset);
		put_u16(out + 2, cmd->offset == IP_CAMERA_QUALITY ? IP_CAMERA_QUALITY_SIZE : 1);
		out[4] = 0;
		out[5] = cmd->offset == IP_CAMERA_QUALITY ? 255 : 1;
		return 6;
	default:
		if (by_cache || !b->processed)
			return -1;
		switch (cmd->id) {
		case 0x70: src = b->inner_max; break;
		case 0x71: src = b->reference_max; break;
		case 0x72:
			memcpy(out, b->algorithm_output, b->algorithm_output_size);
			return b->algorithm_output_size;
		case 0x73: src = b->context; break;
		default: src = b->position; break;
		}
		memcpy(out, src, cmd->size);
		return cmd->size;
	}
}

/* Writes the value of a set command; values out of the sensor's range, and writes to a protected
   flash setting, are refused. */
static int command_write(board_t *b, const command_t *cmd, int by_cache, const uint8_t *data, int length)
{
	uint8_t *dst;
	if (cmd->type != CMD_TYPE_SET || length != cmd->size)
		return 0;
	if (cmd->offset == IP_START_ROW && cmd->size == 2 && get_u16(data) > SENSOR_HEIGHT - IMAGE_HEIGHT)
		return 0;
	if (cmd->offset == IP_EDGE && (get_u16(data) >= get_u16(data + 2) || get_u16(data + 2) > SENSOR_WIDTH))
		return 0;
	if (cmd->size == 1 && cmd->offset != IP_EXPOSURE && data[0] > 1)
		return 0;
	if (cmd->area == AREA_SETTING && !by_cache && b->flash_protected)
		return 0;
	dst = area_of(b, cmd, by_cache);
	memcpy(dst + cmd->offset, data, cmd->size);
	return 1;
}

uint8_t BriteriaGetImageProcessorCommandInfo(void *handle, uint8_t devId, uint8_t cmdId, AlgInfo *info)
{
	board_t *b;
	const command_t *cmd = command_find(cmdId);
	frame_lock();
	b = camera_of(handle, devId);
	if (b && cmd && info) {
		info->CommandID = cmd->id;
		info->CommandType = cmd->type;
		info->DataSize = cmd->size;
		info->BlockSize = IP_BLOCK_SIZE;
		info->BlockCount = (uint16_t)((cmd->size + IP_BLOCK_SIZE - 1) / IP_BLOCK_SIZE);
	}
	frame_unlock();
	return (uint8_t)(b && cmd && info);
}

/* One exchange of at most MAX_DATA_SIZE bytes, on the live values or (by_cache) on the caches. */
static uint8_t command_get(void *handle, uint8_t devId, uint8_t algCmdId, int by_cache, uint8_t *data, uint8_t *dataLength)
{
	uint8_t value[MAX_DATA_SIZE];
	const command_t *cmd = command_find(algCmdId);
	board_t *b;
	int n = -1;
	if (!cmd || cmd->size > MAX_DATA_SIZE || !data || !dataLength)
		return 0;
	frame_lock();
	b = camera_of(handle, devId);
	if (b)
		n = command_read(b, cmd, by_cache, value);
	frame_unlock();
	if (n < 0 || n > *dataLength)
		return 0;
	memcpy(data, value, n);
	*dataLength = (uint8_t)n;
	return 1;
}

static uint8_t command_set(void *handle, uint8_t devId, const command_t *cmd, int by_cache, const uint8_t *data, uint8_t *dataLength)
{
	board_t *b;
	int ok = 0;
	if (!cmd || !dataLength || (*dataLength && !data))
		return 0;
	frame_lock();
	b = camera_of(handle, devId);
	if (b)
		ok = command_write(b, cmd, by_cache, data, *dataLength);
	frame_unlock();
	return (uint8_t)ok;
}

/* Direct path: the whole value in one exchange of at most MAX_DATA_SIZE bytes. */
uint8_t BriteriaGetExecuteImageProcessorCommandDirect(void *handle, uint8_t devId, uint8_t algCmdId, uint8_t *data, uint8_t *dataLength)
{
	return command_get(handle, devId, algCmdId, 0, data, dataLength);
}

uint8_t BriteriaSetExecuteImageProcessorCommandDirect(void *handle, uint8_t devId, uint8_t algCmdId, const uint8_t *data, uint8_t *dataLength)
{
	const command_t *cmd = command_find(algCmdId);
	if (cmd && cmd->size > MAX_DATA_SIZE)
		return 0;
	return command_set(handle, devId, cmd, 0, data, dataLength);
}

/* Block path: parameter blocks first, then the command; a get command's reply is read back in
   blocks of the command's block size. */
uint8_t BriteriaSetImageProcessorCommandParam(void *handle, uint8_t devId, uint16_t blockIndex, const uint8_t *data, uint8_t bufferLength)
{
	board_t *b;
	int ok;
	frame_lock();
	b = camera_of(handle, devId);
	ok = b && data && bufferLength && bufferLength <= MAX_DATA_SIZE
		&& (blockIndex + 1) * bufferLength <= (int)sizeof(b->command_param);
	if (ok)
		memcpy(b->command_param + blockIndex * bufferLength, data, bufferLength);
	frame_unlock();
	return (uint8_t)ok;
}

uint8_t BriteriaSetExecuteImageProcessorCommand(void *handle, uint8_t devId, uint8_t cmdId)
{
	const command_t *cmd = command_find(cmdId);
	board_t *b;
	int ok = 0, n;
	frame_lock();
	b = camera_of(handle, devId);
	if (b && cmd) {
		if (cmd->type == CMD_TYPE_SET) {
			ok = command_write(b, cmd, 0, b->command_param, cmd->size);
		} else {
			memset(b->command_result, 0, sizeof(b->command_result));
			n = command_read(b, cmd, 0, b->command_result);
			if (n >= 0) {
				b->command_result_size = (uint16_t)n;
				b->command_result_block = IP_BLOCK_SIZE;
				ok = 1;
			}
		}
	}
	frame_unlock();
	return (uint8_t)ok;
}

uint8_t BriteriaGetImageProcessorCommandResult(void *handle, uint8_t devId, uint16_t blockIndex, uint8_t *data, uint8_t *dataLength)
{
	board_t *b;
	int ok;
	frame_lock();
	b = camera_of(handle, devId);
	ok = b && data && dataLength && b->command_result_block && *dataLength >= b->command_result_block
		&& blockIndex * b->command_result_block < b->command_result_size;
	if (ok) {
		memcpy(data, b->command_result + blockIndex * b->command_result_block, b->command_result_block);
		*dataLength = (uint8_t)b->command_result_block;
	}
	frame_unlock();
	return (uint8_t)ok;
}

/* By-cache path: setting and context commands on the caches. */
uint8_t BriteriaGetExecuteImageProcessorCommandByCache(void *handle, uint8_t devId, uint8_t algCmdId, uint8_t *data, uint8_t *dataLength)
{
	return command_get(handle, devId, algCmdId, 1, data, dataLength);
}

uint8_t BriteriaSetExecuteImageProcessorCommandByCache(void *handle, uint8_t devId, uint8_t algCmdId, const uint8_t *data, uint8_t *dataLength)
{
	const command_t *cmd = command_find(algCmdId);
	if (cmd && cmd->area != AREA_SETTING && cmd->area != AREA_CONTEXT)
		return 0;
	return command_set(handle, devId, cmd, 1, data, dataLength);
}

/* Caches: load from / save to the flash setting and the live context. */
static uint8_t cache_copy(void *handle, uint8_t devId, int context, int save)
{
	board_t *b;
	int ok;
	frame_lock();
	b = camera_of(handle, devId);
	ok = b && !(save && !context && b->flash_protected);
	if (ok) {
		uint8_t *stored = context ? b->context : b->setting;
		uint8_t *cache = context ? b->context_cache : b->setting_cache;
		if (save)
			memcpy(stored, cache, SETTING_SIZE);
		else
			memcpy(cache, stored, SETTING_SIZE);
	}
	frame_unlock();
	return (uint8_t)ok;
}

uint8_t BriteriaSetCacheLoadFromImageProcessorSetting(void *handle, uint8_t devId) { return cache_copy(handle, devId, 0, 0); }
uint8_t BriteriaSetCacheSaveToImageProcessorSetting(void *handle, uint8_t devId) { return cache_copy(handle, devId, 0, 1); }
uint8_t BriteriaSetCacheLoadFromImageProcessorContext(void *handle, uint8_t devId) { return cache_copy(handle, devId, 1, 0); }
uint8_t BriteriaSetCacheSaveToImageProcessorContext(void *handle, uint8_t devId) { return cache_copy(handle, devId, 1, 1); }

static uint8_t cache_information(void *handle, uint8_t devId, PacketInformation *info)
{
	board_t *b;
	frame_lock();
	b = camera_of(handle, devId);
	if (b && info) {
		info->DataSize = SETTING_SIZE;
		info->BlockCount = IP_BLOCK_COUNT;
		info->BlockSize = IP_BLOCK_SIZE;
	}
	frame_unlock();
	return (uint8_t)(b && info);
}

uint8_t BriteriaGetImageProcessorSettingInformation(void *handle, uint8_t devId, PacketInformation *info) { return cache_information(handle, devId, info); }
uint8_t BriteriaGetImageProcessorContextInformation(void *handle, uint8_t devId, PacketInformation *info) { return cache_information(handle, devId, info); }

static uint8_t cache_block(void *handle, uint8_t devId, int context, uint8_t blockIndex, uint8_t *data, uint8_t *readLength, uint8_t writeLength)
{
	board_t *b;
	int ok;
	frame_lock();
	b = camera_of(handle, devId);
	ok = b && data && blockIndex < IP_BLOCK_COUNT
		&& (readLength ? *readLength >= IP_BLOCK_SIZE : writeLength == IP_BLOCK_SIZE);
	if (ok) {
		uint8_t *block = (context ? b->context_cache : b->setting_cache) + blockIndex * IP_BLOCK_SIZE;
		if (readLength) {
			memcpy(data, block, IP_BLOCK_SIZE);
			*readLength = IP_BLOCK_SIZE;
		} else {
			memcpy(block, data, IP_BLOCK_SIZE);
		}
	}
	frame_unlock();
	return (uint8_t)ok;
}

uint8_t BriteriaGetCacheOfImageProcessorSetting(void *handle, uint8_t devId, uint8_t blockIndex, uint8_t *data, uint8_t *dataLength)
{
	return dataLength ? cache_block(handle, devId, 0, blockIndex, data, dataLength, 0) : 0;
}

uint8_t BriteriaSetCacheOfImageProcessorSetting(void *handle, uint8_t devId, uint8_t blockIndex, uint8_t *data, uint8_t dataLength)
{
	return cache_block(handle, devId, 0, blockIndex, data, NULL, dataLength);
}

uint8_t BriteriaGetCacheOfImageProcessorContext(void *handle, uint8_t devId, uint8_t blockIndex, uint8_t *data, uint8_t *dataLength)
{
	return dataLength ? cache_block(handle, devId, 1, blockIndex, data, dataLength, 0) : 0;
}

uint8_t BriteriaSetCacheOfImageProcessorContext(void *handle, uint8_t devId, uint8_t blockIndex, uint8_t *data, uint8_t dataLength)
{
	return cache_block(handle, devId, 1, blockIndex, data, NULL, dataLength);
}
