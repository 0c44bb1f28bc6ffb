/*
 * Stand-in for Windows' advapi32.dll: thread impersonation and the shutdown privilege. A
 * process running as root holds every privilege; any other user holds none. A thread token is
 * an event object of libkernel32.so, so CloseHandle closes it as it closes any kernel handle.
 */
#include <unistd.h>
#include "win32.h"

typedef struct
{
    uint32_t LowPart;
    int32_t HighPart;
} LUID;

typedef struct
{
    LUID Luid;
    DWORD Attributes;
} LUID_AND_ATTRIBUTES;

typedef struct
{
    DWORD PrivilegeCount;
    LUID_AND_ATTRIBUTES Privileges[1];
} TOKEN_PRIVILEGES;

#define SE_SHUTDOWN_PRIVILEGE 19

HANDLE CreateEventW(void *eventAttributes, BOOL manualReset, BOOL initialState, const WCHAR *name);

static __thread int impersonating;

BOOL ImpersonateSelf(int impersonationLevel)
{
    impersonating = 1;
    return TRUE;
}

BOOL RevertToSelf(void)
{
    impersonating = 0;
    return TRUE;
}

BOOL OpenThreadToken(HANDLE thread, DWORD desiredAccess, BOOL openAsSelf, HANDLE *token)
{
    if (thread != CURRENT_THREAD_PSEUDO_HANDLE)
        return fail_with(ERROR_INVALID_HANDLE);
    if (!impersonating)
        return fail_with(ERROR_NO_TOKEN);
    *token = CreateEventW(0, TRUE, FALSE, 0);
    return *token != INVALID_HANDLE_VALUE;
}

BOOL LookupPrivilegeValueW(const WCHAR *systemName, const WCHAR *name, LUID *luid)
{
    if (!wide_equals(name, "SeShutdownPrivilege"))
        return fail_with(ERROR_NO_SUCH_PRIVILEGE);
    luid->LowPart = SE_SHUTDOWN_PRIVILEGE;
    luid->HighPart = 0;
    return TRUE;
}

/* Like Windows, it succeeds without granting what the account lacks, and says so through the
 * last error. */
BOOL AdjustTokenPrivileges(HANDLE token, BOOL disableAllPrivileges, TOKEN_PRIVILEGES *newState,
                           DWORD bufferLength, TOKEN_PRIVILEGES *previousState, DWORD *returnLength)
{
    if (token == 0 || token == INVALID_HANDLE_VALUE)
        return fail_with(ERROR_INVALID_HANDLE);
    errno = geteuid() == 0 ? ERROR_SUCCESS : ERROR_NOT_ALL_ASSIGNED;
    return TRUE;
}
