using System;
using System.IO;
using System.Threading;
using Microsoft.Win32.SafeHandles;

namespace BravaRex.Common
{
    /// <summary>
    /// The native calls the library makes, behind an interface so that callers can replace them.
    /// </summary>
    public interface INativeMethodsWrapper
    {
        IntPtr CreateFile(string fileName, UInt32 desiredAccess, UInt32 shareMode, IntPtr securityAttributes, UInt32 creationDisposition, UInt32 flagsAndAttributes, IntPtr templateFile);

        IntPtr CreateFile(string fileName, FileAccess desiredAccess, FileShare shareMode, IntPtr securityAttributes, FileMode creationDisposition, FileAttributes flagsAndAttributes, IntPtr templateFile);

        IntPtr CreateEvent(IntPtr ptrEventAttributes, bool manualReset, bool initialState, string strName);

        long CloseHandle(IntPtr handleObject);

        long GetOverlappedResult(IntPtr fileHandle, ref NativeOverlapped overlapped, out uint numberOfBytesTransferred, bool wait);

        long DeviceIoControl(SafeFileHandle handle, uint function, byte[] inputBuffer, uint inputBufferSize, ref byte[] outBuffer, uint outBufferSize, ref uint bytesReturned, IntPtr overlapped);

        long DeviceIoControl(SafeFileHandle device, uint deviceIoControlCode, byte[] inputBuffer, uint inputBufferSize, ref byte[] outBuffer, uint outBufferSize, ref uint bytesReturned, ref NativeOverlapped overlapped);

        long ResetEvent(IntPtr eventHandle);

        Boolean ExitWindowsEx(int flags, int reason);

        /// <summary>
        /// Opens the named device for synchronous reads and writes.
        /// </summary>
        SafeFileHandle OpenDriver(string driverName);

        /// <summary>
        /// Opens the named device for overlapped reads and writes.
        /// </summary>
        SafeFileHandle OpenDriverForOverlapped(string driverName);
    }
}
