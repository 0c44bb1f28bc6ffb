/*
 * Stand-in for Windows' user32.dll: ExitWindowsEx never restarts or shuts down anything; it
 * writes one line with its flags and reason to standard error and reports success.
 */
#include <stdio.h>
#include "win32.h"

BOOL ExitWindowsEx(unsigned flags, DWORD reason)
{
    fprintf(stderr, "ExitWindowsEx: flags 0x%08X, reason 0x%08X\n", flags, (unsigned)reason);
    return TRUE;
}
