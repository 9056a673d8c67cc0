/* Stand-in for Silicon Labs' USBXpress library (SiUSBXp.dll), which DMSShare's SiUSBXpController
 * imports with [DllImport("SiUSBXp.dll")]. Built as libSiUSBXp.so beside DeviceServer.exe, where
 * Mono finds it under that name. The devices are the "usbxpress" entries of the device file (see
 * ../devices/devfile.h): SI_GetProductString gives their serials, SI_Write records the bytes and
 * queues the reply of the matching rule, SI_Read hands the queued bytes out and reports
 * SI_READ_TIMED_OUT when nothing is queued. */
#include "../devices/devfile.h"
#include <unistd.h>

#define SI_SUCCESS 0x00
#define SI_DEVICE_NOT_FOUND 0xFF
#define SI_INVALID_HANDLE 0x01
#define SI_READ_TIMED_OUT 0x0D

static int read_timeout, write_timeout;

int SI_GetNumDevices(int *num)
{
    *num = dev_count_kind("usbxpress");
    return SI_SUCCESS;
}

int SI_GetProductString(int index, char *buf, int flags)
{
    return dev_serial(index, buf) ? SI_SUCCESS : SI_DEVICE_NOT_FOUND;
}

int SI_Open(int index, int *handle)
{
    *handle = dev_open(index);
    return *handle ? SI_SUCCESS : SI_DEVICE_NOT_FOUND;
}

int SI_Close(int handle)
{
    if (!dev_valid(handle))
        return SI_INVALID_HANDLE;
    dev_close(handle);
    return SI_SUCCESS;
}

int SI_Write(int handle, unsigned char *buf, int n, int *written, void *overlapped)
{
    if (!dev_valid(handle))
        return SI_INVALID_HANDLE;
    dev_write(handle, buf, n);
    *written = n;
    return SI_SUCCESS;
}

int SI_Read(int handle, unsigned char *buf, int n, int *got, void *overlapped)
{
    *got = 0;
    if (!dev_valid(handle))
        return SI_INVALID_HANDLE;
    *got = dev_read(handle, buf, n);
    return *got ? SI_SUCCESS : SI_READ_TIMED_OUT;
}

int SI_FlushBuffers(int handle, unsigned char transmit, unsigned char receive)
{
    if (!dev_valid(handle))
        return SI_INVALID_HANDLE;
    if (receive)
        dev_handles[handle].queue.n = 0;
    return SI_SUCCESS;
}

int SI_SetTimeouts(int read_ms, int write_ms)
{
    read_timeout = read_ms;
    write_timeout = write_ms;
    return SI_SUCCESS;
}

int SI_GetTimeouts(int *read_ms, int *write_ms)
{
    *read_ms = read_timeout;
    *write_ms = write_timeout;
    return SI_SUCCESS;
}

void Sleep(long long ms)
{
    usleep(ms * 1000);
}
