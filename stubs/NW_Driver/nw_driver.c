/*
 * Stand-in for NW_Driver.dll, the native touch-screen driver. It is no driver: it serves only the
 * exports the BlackBox jobs call (load, set up, connect, disconnect, unload, USB descriptor) for
 * one touch screen at instance 0.
 *
 * The touch screen is attached unless the environment variable NW_DRIVER_PLUG names a file: then
 * it is attached while that file exists, and removing the file pulls it out. The file's first
 * line, if any, is the product name the touch screen reports (its model); otherwise it reports
 * "NW Touch 65".
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define DEFAULT_PRODUCT "NW Touch 65"

/* The USB descriptor as Durian.Interop.TouchScreen.UsbDevice lays it out (28060 bytes). */
typedef struct {
	uint32_t nVendorID;
	uint32_t nProductID;
	uint32_t nVersionNumber;
	uint16_t wstrManufacturer[256];
	uint16_t wstrProduct[256];
	uint16_t wstrSerialNo[256];
	uint8_t nNumCollections;
	uint8_t collections[28060 - 12 - 3 * 512 - 1];
} usb_device_t;

static int loaded;
static int setUp;
static int connected;

/* Whether the touch screen is attached; its product name goes into name. */
static int attached(char *name, size_t size)
{
	const char *plug = getenv("NW_DRIVER_PLUG");
	snprintf(name, size, "%s", DEFAULT_PRODUCT);
	if (plug == NULL || plug[0] == '\0')
		return 1;
	FILE *file = fopen(plug, "r");
	if (file == NULL)
		return 0;
	char line[256];
	if (fgets(line, sizeof line, file) != NULL) {
		line[strcspn(line, "\r\n")] = '\0';
		if (line[0] != '\0')
			snprintf(name, size, "%s", line);
	}
	fclose(file);
	return 1;
}

static void widen(uint16_t *to, size_t count, const char *from)
{
	size_t i;
	for (i = 0; i + 1 < count && from[i] != '\0'; i++)
		to[i] = (uint8_t)from[i];
	to[i] = 0;
}

unsigned char NWDriver_Load(void)
{
	loaded = 1;
	return 1;
}

unsigned char NWDriver_Unload(int complete)
{
	(void)complete;
	loaded = setUp = connected = 0;
	return 1;
}

unsigned char NWDriver_Setup(uint32_t instance)
{
	char name[256];
	setUp = loaded && instance == 0 && attached(name, sizeof name);
	return (unsigned char)setUp;
}

unsigned char NWDriver_Connect(uint32_t instance)
{
	char name[256];
	connected = setUp && instance == 0 && attached(name, sizeof name);
	return (unsigned char)connected;
}

unsigned char NWDriver_Disconnect(void)
{
	int was = connected;
	connected = setUp = 0;
	return (unsigned char)was;
}

unsigned char NWDriver_GetUsbDevice(uint32_t instance, usb_device_t *device)
{
	char name[256];
	memset(device, 0, sizeof *device);
	if (!connected || instance != 0 || !attached(name, sizeof name)) {
		/* A touch screen pulled out is no longer connected. */
		connected = setUp = 0;
		return 0;
	}
	device->nVendorID = 0x2621;
	device->nProductID = 0x0065;
	device->nVersionNumber = 0x0100;
	widen(device->wstrManufacturer, 256, "NW");
	widen(device->wstrProduct, 256, name);
	return 1;
}
