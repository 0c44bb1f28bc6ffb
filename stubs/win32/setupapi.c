/*
 * Stand-in for Windows' setupapi.dll: the device interface classes of this machine, where the
 * watchdog's class holds one present interface and every other class holds none.
 */
#include <stddef.h>
#include <stdlib.h>
#include <string.h>
#include "win32.h"

typedef struct
{
    DWORD cbSize;
    GUID InterfaceClassGuid;
    DWORD Flags;
    uintptr_t Reserved;
} SP_DEVICE_INTERFACE_DATA;

typedef struct
{
    DWORD cbSize;
    WCHAR DevicePath[1];
} SP_DEVICE_INTERFACE_DETAIL_DATA_W;

#define SPINT_ACTIVE 1

struct device_info_set
{
    GUID interface_class;
};

static int is_watchdog_class(const GUID *guid)
{
    return guid && memcmp(guid, &watchdog_interface_guid, sizeof(GUID)) == 0;
}

void *SetupDiGetClassDevsW(const GUID *classGuid, const WCHAR *enumerator, void *parentWindow, DWORD flags)
{
    struct device_info_set *set = calloc(1, sizeof *set);
    if (set && classGuid)
        set->interface_class = *classGuid;
    return set ? (void *)set : INVALID_HANDLE_VALUE;
}

BOOL SetupDiEnumDeviceInterfaces(void *deviceInfoSet, void *deviceInfoData, const GUID *interfaceClassGuid,
                                 DWORD memberIndex, SP_DEVICE_INTERFACE_DATA *deviceInterfaceData)
{
    struct device_info_set *set = deviceInfoSet;
    if (set == 0 || set == INVALID_HANDLE_VALUE)
        return fail_with(ERROR_INVALID_HANDLE);
    if (deviceInterfaceData->cbSize != sizeof(SP_DEVICE_INTERFACE_DATA))
        return fail_with(ERROR_INVALID_USER_BUFFER);
    if (memberIndex != 0 || !is_watchdog_class(&set->interface_class) || !is_watchdog_class(interfaceClassGuid))
        return fail_with(ERROR_NO_MORE_ITEMS);
    deviceInterfaceData->InterfaceClassGuid = *interfaceClassGuid;
    deviceInterfaceData->Flags = SPINT_ACTIVE;
    deviceInterfaceData->Reserved = 0;
    return TRUE;
}

BOOL SetupDiGetDeviceInterfaceDetailW(void *deviceInfoSet, SP_DEVICE_INTERFACE_DATA *deviceInterfaceData,
                                      SP_DEVICE_INTERFACE_DETAIL_DATA_W *detail, DWORD detailSize,
                                      DWORD *requiredSize, void *deviceInfoData)
{
    const char *path = WATCHDOG_DEVICE_PATH;
    size_t length = strlen(path);
    DWORD needed = (DWORD)(offsetof(SP_DEVICE_INTERFACE_DETAIL_DATA_W, DevicePath) + (length + 1) * sizeof(WCHAR));
    if (deviceInfoSet == 0 || deviceInfoSet == INVALID_HANDLE_VALUE)
        return fail_with(ERROR_INVALID_HANDLE);
    if (!is_watchdog_class(&deviceInterfaceData->InterfaceClassGuid))
        return fail_with(ERROR_NO_MORE_ITEMS);
    if (requiredSize)
        *requiredSize = needed;
    if (detail == 0 || detailSize < needed)
        return fail_with(ERROR_INSUFFICIENT_BUFFER);
    if (detail->cbSize != sizeof(SP_DEVICE_INTERFACE_DETAIL_DATA_W))
        return fail_with(ERROR_INVALID_USER_BUFFER);
    for (size_t i = 0; i <= length; i++)
        detail->DevicePath[i] = (unsigned char)path[i];
    return TRUE;
}

BOOL SetupDiDestroyDeviceInfoList(void *deviceInfoSet)
{
    if (deviceInfoSet == 0 || deviceInfoSet == INVALID_HANDLE_VALUE)
        return fail_with(ERROR_INVALID_HANDLE);
    free(deviceInfoSet);
    return TRUE;
}
