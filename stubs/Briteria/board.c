/*
 * Stand-in for Briteria.dll (the touch-frame library): board identity and mode, the slave list
 * of the master, the master's light-source PWM (flash setting, cache, live value) and the
 * boards' parameter blocks (written, read and emptied).
 */
#include <stddef.h>
#include <string.h>
#include "briteria.h"

uint8_t BriteriaGetAllSlaveID(void *handle, uint8_t devId, uint8_t *devIds, uint8_t *count)
{
	board_t *b;
	int i, ok = 0;
	frame_lock();
	b = board_of(handle, devId);
	if (b && b == &frame.master && devIds && count) {
		for (i = 0; i < SIM_CAMERA_COUNT; i++)
			devIds[i] = frame.cameras[i].address;
		*count = SIM_CAMERA_COUNT;
		ok = 1;
	}
	frame_unlock();
	return (uint8_t)ok;
}

uint8_t BriteriaGetChipInformation(void *handle, uint8_t devId, ChipInformation *ci)
{
	board_t *b;
	frame_lock();
	b = board_of(handle, devId);
	if (b && ci)
		*ci = b->chip;
	frame_unlock();
	return (uint8_t)(b && ci);
}

uint8_t BriteriaGetDeviceVersion(void *handle, uint8_t devId, DeviceVersion *version)
{
	board_t *b;
	frame_lock();
	b = board_of(handle, devId);
	if (b && version)
		*version = b->version;
	frame_unlock();
	return (uint8_t)(b && version);
}

uint8_t BriteriaGetDeviceMode(void *handle, uint8_t devId, uint8_t *mode)
{
	board_t *b;
	frame_lock();
	b = board_of(handle, devId);
	if (b && mode)
		*mode = b->mode;
	frame_unlock();
	return (uint8_t)(b && mode);
}

uint8_t BriteriaSetDeviceMode(void *handle, uint8_t devId, uint8_t mode)
{
	board_t *b;
	frame_lock();
	b = board_of(handle, devId);
	/* Two modes exist: 0 working, 1 PC tool mode. */
	if (b && mode <= 1)
		b->mode = mode;
	frame_unlock();
	return (uint8_t)(b && mode <= 1);
}

uint8_t BriteriaSetCacheLoadFromCcbSetting(void *handle, uint8_t devId)
{
	board_t *b;
	frame_lock();
	b = master_of(handle, devId);
	if (b)
		b->pwm_cache = b->pwm_setting;
	frame_unlock();
	return (uint8_t)(b != NULL);
}

/* Saving writes the cache to flash; the light takes the saved PWM at once. */
uint8_t BriteriaSetCacheSaveToCcbSetting(void *handle, uint8_t devId)
{
	board_t *b;
	int ok;
	frame_lock();
	b = master_of(handle, devId);
	ok = b && !b->flash_protected;
	if (ok) {
		b->pwm_setting = b->pwm_cache;
		b->pwm_live = b->pwm_setting;
	}
	frame_unlock();
	return (uint8_t)ok;
}

/* The light-source PWM lives on the master only: the cache of the flash setting (pwm_cache) and
   the live value that drives the light now (pwm_live), each at its offset in board_t. */
static uint8_t pwm_get(void *handle, uint8_t devId, size_t field, LedPwm *pwm)
{
	board_t *b;
	frame_lock();
	b = master_of(handle, devId);
	if (b && pwm)
		*pwm = *(LedPwm *)((uint8_t *)b + field);
	frame_unlock();
	return (uint8_t)(b && pwm);
}

/* A pulse longer than the period is refused. */
static uint8_t pwm_set(void *handle, uint8_t devId, size_t field, LedPwm pwm)
{
	board_t *b;
	int ok;
	frame_lock();
	b = master_of(handle, devId);
	ok = b && pwm.Period > 0 && pwm.Pulse <= pwm.Period;
	if (ok)
		*(LedPwm *)((uint8_t *)b + field) = pwm;
	frame_unlock();
	return (uint8_t)ok;
}

uint8_t BriteriaGetSettingLightSourcePwm(void *handle, uint8_t devId, LedPwm *pwm)
{
	return pwm_get(handle, devId, offsetof(board_t, pwm_cache), pwm);
}

uint8_t BriteriaSetSettingLightSourcePwm(void *handle, uint8_t devId, LedPwm pwm)
{
	return pwm_set(handle, devId, offsetof(board_t, pwm_cache), pwm);
}

uint8_t BriteriaGetLightSourcePwm(void *handle, uint8_t devId, LedPwm *pwm)
{
	return pwm_get(handle, devId, offsetof(board_t, pwm_live), pwm);
}

uint8_t BriteriaSetLightSourcePwm(void *handle, uint8_t devId, LedPwm pwm)
{
	return pwm_set(handle, devId, offsetof(board_t, pwm_live), pwm);
}

uint8_t ODT_GetCcbParam(void *handle, CcbParam *param)
{
	board_t *b;
	frame_lock();
	b = board_of(handle, MASTER_ADDRESS);
	if (b && param)
		*param = b->ccb_param;
	frame_unlock();
	return (uint8_t)(b && param);
}

uint8_t ODT_SetCcbParam(void *handle, const CcbParam *param)
{
	board_t *b;
	frame_lock();
	b = board_of(handle, MASTER_ADDRESS);
	if (b && param) {
		b->ccb_param = *param;
		b->ccb_param.BoardSN.Value[sizeof(b->ccb_param.BoardSN.Value) - 1] = 0;
	}
	frame_unlock();
	return (uint8_t)(b && param);
}

/* The camera boards' parameter block has no fields; only the board is checked. */
uint8_t ODT_GetFcbParam(void *handle, uint8_t devId, void *param)
{
	board_t *b;
	frame_lock();
	b = board_of(handle, devId);
	frame_unlock();
	return (uint8_t)(b && b->camera_index >= 0 && param);
}

uint8_t ODT_SetFcbParam(void *handle, uint8_t devId, const void *param)
{
	return ODT_GetFcbParam(handle, devId, (void *)param);
}

uint8_t ODT_ExeCcbEmptyParam(void *handle)
{
	board_t *b;
	frame_lock();
	b = board_of(handle, MASTER_ADDRESS);
	if (b)
		memset(&b->ccb_param, 0, sizeof(b->ccb_param));
	frame_unlock();
	return (uint8_t)(b != NULL);
}

/* The camera boards' block has no fields: there is nothing to empty. */
uint8_t ODT_ExeFcbEmptyParam(void *handle, uint8_t devId)
{
	board_t *b;
	frame_lock();
	b = board_of(handle, devId);
	frame_unlock();
	return (uint8_t)(b && b->camera_index >= 0);
}
