/*
 * Stand-in for Windows and for the kernel drivers BravaRex.Common opens: the types and the two
 * devices shared by the stand-in libraries libkernel32.so, libadvapi32.so, libuser32.so and
 * libsetupapi.so. It lets the library's own interop code run on machines without Windows.
 */
#ifndef BRAVAREX_WIN32_STUB_H
#define BRAVAREX_WIN32_STUB_H

#include <errno.h>
#include <stdint.h>

typedef int BOOL;
typedef uint32_t DWORD;
typedef uint16_t WCHAR;
typedef void *HANDLE;

typedef struct
{
    uint32_t Data1;
    uint16_t Data2;
    uint16_t Data3;
    uint8_t Data4[8];
} GUID;

#define TRUE 1
#define FALSE 0
#define INVALID_HANDLE_VALUE ((HANDLE)(intptr_t)-1)
#define CURRENT_THREAD_PSEUDO_HANDLE ((HANDLE)(intptr_t)-2)

#define ERROR_SUCCESS 0
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_TOO_MANY_OPEN_FILES 4
#define ERROR_INVALID_HANDLE 6
#define ERROR_GEN_FAILURE 31
#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_NO_MORE_ITEMS 259
#define ERROR_NO_TOKEN 1008
#define ERROR_NOT_ALL_ASSIGNED 1300
#define ERROR_NO_SUCH_PRIVILEGE 1313
#define ERROR_INVALID_USER_BUFFER 1784

/* The ACPI control device, opened by its fixed name. */
#define ACPI_DEVICE_NAME "\\\\.\\AcpiCtl"

/* The one device interface of the watchdog's class, found through the SetupDi functions. */
#define WATCHDOG_DEVICE_PATH "\\\\?\\root#watchdog#0000#{c2e625a9-8693-4dea-bac4-b15ca98f9ee9}"
static const GUID watchdog_interface_guid =
    { 0xC2E625A9, 0x8693, 0x4DEA, { 0xBA, 0xC4, 0xB1, 0x5C, 0xA9, 0x8F, 0x9E, 0xE9 } };

/* Mono reads errno as the last Win32 error after a SetLastError import. */
static inline BOOL fail_with(DWORD error)
{
    errno = (int)error;
    return FALSE;
}

/* Compares a UTF-16 string with an ASCII one, ignoring ASCII case as Windows object names do. */
static inline int wide_equals(const WCHAR *wide, const char *ascii)
{
    if (wide == 0)
        return 0;
    for (; *wide && *ascii; wide++, ascii++)
    {
        WCHAR a = *wide, b = (unsigned char)*ascii;
        if (a >= 'A' && a <= 'Z') a += 'a' - 'A';
        if (b >= 'A' && b <= 'Z') b += 'a' - 'A';
        if (a != b)
            return 0;
    }
    return *wide == 0 && *ascii == 0;
}

#endif
