/*
 * Stand-in for Windows' kernel32.dll and for the kernel drivers BravaRex.Common opens: two
 * devices (the ACPI control device and the watchdog's device interface) that echo DeviceIoControl
 * input back as output, and event objects. Event handles are slots of one table; a device handle
 * carries its device in its value and takes no slot.
 */
#include <pthread.h>
#include <string.h>
#include "win32.h"

typedef struct
{
    uintptr_t Internal;
    uintptr_t InternalHigh;
    DWORD Offset;
    DWORD OffsetHigh;
    HANDLE hEvent;
} OVERLAPPED;

enum kind { FREE, EVENT };

struct object
{
    enum kind kind;
    int signaled;
};

/*
 * Handle values lie far above any file descriptor number: Mono closes the descriptor of a
 * SafeFileHandle's value when it is disposed, and ignores a value no descriptor takes. Device
 * handles Mono releases that way never reach CloseHandle, so they hold nothing to release.
 */
#define HANDLE_BASE 0x40000000u
#define MAX_OBJECTS 4096
#define DEVICE_HANDLE_BASE 0x50000000u

enum device { ACPI_DEVICE, WATCHDOG_DEVICE, DEVICE_COUNT };

/* The index that a handle value of the range starting at base stands for, or -1. */
static long handle_index(HANDLE handle, uintptr_t base, unsigned count)
{
    uintptr_t value = (uintptr_t)handle;
    if (value < base || (value - base) % 4 != 0 || (value - base) / 4 >= count)
        return -1;
    return (long)((value - base) / 4);
}

static int is_device(HANDLE handle)
{
    return handle_index(handle, DEVICE_HANDLE_BASE, DEVICE_COUNT) >= 0;
}

static struct object objects[MAX_OBJECTS];
static pthread_mutex_t objects_lock = PTHREAD_MUTEX_INITIALIZER;

static HANDLE open_event(int signaled)
{
    HANDLE handle = INVALID_HANDLE_VALUE;
    pthread_mutex_lock(&objects_lock);
    for (unsigned i = 0; i < MAX_OBJECTS; i++)
    {
        if (objects[i].kind == FREE)
        {
            objects[i].kind = EVENT;
            objects[i].signaled = signaled;
            handle = (HANDLE)(uintptr_t)(HANDLE_BASE + i * 4);
            break;
        }
    }
    pthread_mutex_unlock(&objects_lock);
    if (handle == INVALID_HANDLE_VALUE)
        errno = ERROR_TOO_MANY_OPEN_FILES;
    return handle;
}

/* The event behind a handle this library handed out, or null. Call with objects_lock held. */
static struct object *find_object(HANDLE handle)
{
    long index = handle_index(handle, HANDLE_BASE, MAX_OBJECTS);
    return index >= 0 && objects[index].kind == EVENT ? &objects[index] : 0;
}

HANDLE CreateFileW(const WCHAR *fileName, DWORD desiredAccess, DWORD shareMode, void *securityAttributes,
                   DWORD creationDisposition, DWORD flagsAndAttributes, HANDLE templateFile)
{
    enum device device;
    if (wide_equals(fileName, ACPI_DEVICE_NAME))
        device = ACPI_DEVICE;
    else if (wide_equals(fileName, WATCHDOG_DEVICE_PATH))
        device = WATCHDOG_DEVICE;
    else
    {
        errno = ERROR_FILE_NOT_FOUND;
        return INVALID_HANDLE_VALUE;
    }
    return (HANDLE)(uintptr_t)(DEVICE_HANDLE_BASE + device * 4);
}

/* Event names are not kept: every event is a new, unnamed one. */
HANDLE CreateEventW(void *eventAttributes, BOOL manualReset, BOOL initialState, const WCHAR *name)
{
    return open_event(initialState != 0);
}

BOOL CloseHandle(HANDLE handle)
{
    if (is_device(handle))
        return TRUE;
    pthread_mutex_lock(&objects_lock);
    struct object *object = find_object(handle);
    if (object)
        object->kind = FREE;
    pthread_mutex_unlock(&objects_lock);
    return object ? TRUE : fail_with(ERROR_INVALID_HANDLE);
}

BOOL ResetEvent(HANDLE event)
{
    pthread_mutex_lock(&objects_lock);
    struct object *object = find_object(event);
    if (object)
        object->signaled = 0;
    pthread_mutex_unlock(&objects_lock);
    return object ? TRUE : fail_with(ERROR_INVALID_HANDLE);
}

/* The device echoes: as much of the input as fits is copied to the output. With an OVERLAPPED
 * the request completes at once, and its status, byte count and event say so. */
BOOL DeviceIoControl(HANDLE device, DWORD ioControlCode, const void *inBuffer, DWORD inBufferSize,
                     void *outBuffer, DWORD outBufferSize, DWORD *bytesReturned, OVERLAPPED *overlapped)
{
    if (!is_device(device))
        return fail_with(ERROR_INVALID_HANDLE);
    DWORD count = 0;
    if (inBuffer && outBuffer)
    {
        count = inBufferSize < outBufferSize ? inBufferSize : outBufferSize;
        memmove(outBuffer, inBuffer, count);
    }
    if (overlapped)
    {
        overlapped->Internal = 0;
        overlapped->InternalHigh = count;
        pthread_mutex_lock(&objects_lock);
        struct object *event = find_object(overlapped->hEvent);
        if (event)
            event->signaled = 1;
        pthread_mutex_unlock(&objects_lock);
    }
    if (bytesReturned)
        *bytesReturned = count;
    return TRUE;
}

BOOL GetOverlappedResult(HANDLE file, OVERLAPPED *overlapped, DWORD *numberOfBytesTransferred, BOOL wait)
{
    if (!is_device(file))
        return fail_with(ERROR_INVALID_HANDLE);
    *numberOfBytesTransferred = (DWORD)overlapped->InternalHigh;
    return overlapped->Internal == 0 ? TRUE : fail_with(ERROR_GEN_FAILURE);
}

HANDLE GetCurrentThread(void)
{
    return CURRENT_THREAD_PSEUDO_HANDLE;
}
