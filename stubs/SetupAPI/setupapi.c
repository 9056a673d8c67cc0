/* Stand-in for the SetupAPI calls of Windows' setupapi.dll that DeviceServer's DeviceInfo makes to
 * list the present devices (SetupDiGetClassDevs, SetupDiEnumDeviceInfo, SetupDiGetDeviceRegistryProperty
 * for the friendly name, SetupDiGetDeviceInstanceId, SetupDiDestroyDeviceInfoList). Built as
 * libsetupapi.so beside DeviceServer.exe, where Mono finds it for [DllImport("setupapi.dll")]; the
 * string calls are the ANSI (A) exports, which Mono binds for CharSet.Auto on Linux, with UTF-8 char*.
 * The present devices are the Silicon Labs CP210x USB-to-UART cables, the "serial" entries of the
 * device file (../devices/devfile.h):  serial <cable serial> <port>
 * each with instance id USB\VID_10C4&PID_EA60\<cable serial> and friendly name
 * "Silicon Labs CP210x USB to UART Bridge (<port>)". */
#include "../devices/devfile.h"

typedef struct { unsigned int cbSize; unsigned char ClassGuid[16]; unsigned int DevInst; void *Reserved; } SP_DEVINFO_DATA;

#define SPDRP_FRIENDLYNAME 0x0C
#define REG_SZ 1

/* Copies the serial and port of cable index of the last loaded list; returns 0 when there is none. */
static int cable(unsigned int index, char *serial, char *port)
{
    int ok = 0;
    pthread_mutex_lock(&dev_lock);
    if (index < (unsigned int)dev_count) {
        strcpy(serial, dev_list[index].serial);
        strcpy(port, dev_list[index].port);
        ok = 1;
    }
    pthread_mutex_unlock(&dev_lock);
    return ok;
}

/* The list handle: the cables are reloaded from the device file at each call. */
void *SetupDiGetClassDevsA(const void *class_guid, const char *enumerator, void *parent, unsigned int flags)
{
    dev_count_kind("serial");
    return &dev_list;
}

int SetupDiEnumDeviceInfo(void *set, unsigned int index, SP_DEVINFO_DATA *data)
{
    char serial[256], port[256];
    if (!cable(index, serial, port))
        return 0;
    data->DevInst = index;
    return 1;
}

int SetupDiGetDeviceRegistryPropertyA(void *set, SP_DEVINFO_DATA *data, unsigned int property, unsigned int *type,
                                      char *buf, unsigned int size, unsigned int *required)
{
    char serial[256], port[256];
    unsigned int n;
    if (property != SPDRP_FRIENDLYNAME || !cable(data->DevInst, serial, port))
        return 0;
    n = snprintf(buf, size, "Silicon Labs CP210x USB to UART Bridge (%s)", port) + 1;
    if (type)
        *type = REG_SZ;
    if (required)
        *required = n;
    return n <= size;
}

int SetupDiGetDeviceInstanceIdA(void *set, SP_DEVINFO_DATA *data, char *buf, unsigned int size, unsigned int *required)
{
    char serial[256], port[256];
    unsigned int n;
    if (!cable(data->DevInst, serial, port))
        return 0;
    n = snprintf(buf, size, "USB\\VID_10C4&PID_EA60\\%s", serial) + 1;
    if (required)
        *required = n;
    return n <= size;
}

int SetupDiDestroyDeviceInfoList(void *set)
{
    return 1;
}
