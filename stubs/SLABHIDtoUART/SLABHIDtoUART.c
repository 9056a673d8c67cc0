/* Stand-in for Silicon Labs' CP2110 HID-to-UART library (SLABHIDtoUART.dll), which DMSShare's
 * HidUartController imports with [DllImport("SLABHIDtoUART.dll")]. Built as libSLABHIDtoUART.so
 * beside DeviceServer.exe, where Mono finds it under that name. The cables are the "hiduart" entries
 * of the device file (see ../devices/devfile.h): HidUart_GetString gives their serials, HidUart_Write
 * records the bytes and queues the reply of the matching rule, HidUart_Read hands the queued bytes
 * out and reports HID_UART_READ_TIMED_OUT when nothing is queued. */
#include "../devices/devfile.h"

#define HID_UART_SUCCESS 0x00
#define HID_UART_DEVICE_NOT_FOUND 0x01
#define HID_UART_INVALID_HANDLE 0x02
#define HID_UART_READ_TIMED_OUT 0x12

int HidUart_GetNumDevices(int *num, int vid, int pid)
{
    *num = dev_count_kind("hiduart");
    return HID_UART_SUCCESS;
}

int HidUart_GetString(int index, int vid, int pid, char *buf, int options)
{
    return dev_serial(index, buf) ? HID_UART_SUCCESS : HID_UART_DEVICE_NOT_FOUND;
}

int HidUart_Open(int *handle, int index, int vid, int pid)
{
    *handle = dev_open(index);
    return *handle ? HID_UART_SUCCESS : HID_UART_DEVICE_NOT_FOUND;
}

int HidUart_Close(int handle)
{
    if (!dev_valid(handle))
        return HID_UART_INVALID_HANDLE;
    dev_close(handle);
    return HID_UART_SUCCESS;
}

int HidUart_SetUartConfig(int handle, int baud, unsigned char bits, unsigned char parity, unsigned char stop, unsigned char flow)
{
    return dev_valid(handle) ? HID_UART_SUCCESS : HID_UART_INVALID_HANDLE;
}

int HidUart_SetTimeouts(int handle, int read_ms, int write_ms)
{
    return dev_valid(handle) ? HID_UART_SUCCESS : HID_UART_INVALID_HANDLE;
}

int HidUart_Write(int handle, unsigned char *buf, int n, int *written)
{
    if (!dev_valid(handle))
        return HID_UART_INVALID_HANDLE;
    dev_write(handle, buf, n);
    *written = n;
    return HID_UART_SUCCESS;
}

int HidUart_Read(int handle, unsigned char *buf, int n, int *got)
{
    *got = 0;
    if (!dev_valid(handle))
        return HID_UART_INVALID_HANDLE;
    *got = dev_read(handle, buf, n);
    return *got == n ? HID_UART_SUCCESS : HID_UART_READ_TIMED_OUT;
}

int HidUart_FlushBuffers(int handle, int tx, int rx)
{
    if (!dev_valid(handle))
        return HID_UART_INVALID_HANDLE;
    if (rx)
        dev_handles[handle].queue.n = 0;
    return HID_UART_SUCCESS;
}
