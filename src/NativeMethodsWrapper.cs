/*
 * Exposes Win32 file, event, device-I/O and shutdown calls through an instance that implements
 * INativeMethodsWrapper, with each method forwarding to the static NativeMethods class.
 * CloseHandle, GetOverlappedResult, ResetEvent and both DeviceIoControl overloads turn the Win32
 * boolean result into a long: 0 on success, otherwise the thread's last Win32 error. OpenDriver
 * and OpenDriverForOverlapped open an existing device path for read and write and wrap it in an
 * owning SafeFileHandle. Only a handle from the overlapped variant suits the NativeOverlapped
 * DeviceIoControl overload and GetOverlappedResult. The wrapper holds no state of its own.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32.SafeHandles;

namespace BravaRex.Common
{
    public class NativeMethodsWrapper : INativeMethodsWrapper
    {
        /// <summary>
        /// Flag values pass through unchanged as raw Win32 constants, and the raw handle is
        /// returned, so the caller owns it and must close it.
        /// </summary>
        public IntPtr CreateFile(string fileName, UInt32 desiredAccess, UInt32 shareMode, IntPtr securityAttributes, UInt32 creationDisposition, UInt32 flagsAndAttributes, IntPtr templateFile)
        {
            return NativeMethods.CreateFile(fileName, desiredAccess, shareMode, securityAttributes, creationDisposition, flagsAndAttributes, templateFile);
        }

        public IntPtr CreateFile(string fileName, [MarshalAs(UnmanagedType.U4)] FileAccess desiredAccess,
             [MarshalAs(UnmanagedType.U4)]FileShare shareMode, IntPtr securityAttributes,
             [MarshalAs(UnmanagedType.U4)]FileMode creationDisposition,
             [MarshalAs(UnmanagedType.U4)]FileAttributes flagsAndAttributes, IntPtr templateFile)
        {
            return NativeMethods.CreateFile(fileName, desiredAccess, shareMode, securityAttributes, creationDisposition, flagsAndAttributes, templateFile);
        }

        /// <summary>
        /// With manualReset true, the event stays signaled until ResetEvent is called.
        /// </summary>
        public IntPtr CreateEvent(IntPtr ptrEventAttributes, bool manualReset, bool initialState, string strName)
        {
            return NativeMethods.CreateEvent(ptrEventAttributes, manualReset, initialState, strName);
        }

        public long CloseHandle(IntPtr handleObject)
        {
            bool retVal = NativeMethods.CloseHandle(handleObject);
            // The error is read straight after the native call, before any later interop can
            // overwrite it. It is read even on success but returned only on failure.
            long lastError = System.Runtime.InteropServices.Marshal.GetLastWin32Error();
            if (retVal == false)
            {
                return lastError;
            }
            else
            {
                // Zero matches ERROR_SUCCESS, so callers test the result against zero.
                return 0;
            }
        }

        /// <summary>
        /// With wait set to false, an operation that is still pending fails here, and its error
        /// code comes back instead of zero.
        /// </summary>
        public long GetOverlappedResult(IntPtr fileHandle, ref NativeOverlapped overlapped, out uint numberOfBytesTransferred, bool wait)
        {
            bool retVal = NativeMethods.GetOverlappedResult(fileHandle, ref overlapped, out numberOfBytesTransferred, wait);
            long lastError = System.Runtime.InteropServices.Marshal.GetLastWin32Error();
            if (retVal == false)
            {
                return lastError;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Pass IntPtr.Zero as overlapped for a plain blocking call. The bytesReturned argument is
        /// updated by reference.
        /// </summary>
        public long DeviceIoControl(SafeFileHandle handle, uint function, byte[] inputBuffer, uint inputBufferSize,
            ref byte[] outBuffer, uint outBufferSize, ref uint bytesReturned, IntPtr overlapped)
        {
            bool retVal = NativeMethods.DeviceIoControl(handle, function, inputBuffer, inputBufferSize, outBuffer, outBufferSize, ref bytesReturned, overlapped);
            long lastError = System.Runtime.InteropServices.Marshal.GetLastWin32Error();
            if (retVal == false)
            {
                return lastError;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// On an overlapped handle, a request that has not finished yet returns the pending I/O
        /// error code. A nonzero result here is therefore not always a failure, and completion is
        /// then collected through GetOverlappedResult.
        /// </summary>
        public long DeviceIoControl(SafeFileHandle device, uint deviceIoControlCode,
                                                                    byte[] inputBuffer,
                                                                    uint inputBufferSize,
                                                                    ref byte[] outBuffer,
                                                                    uint outBufferSize,
                                                                    ref uint bytesReturned,
                                                                    ref NativeOverlapped overlapped)
        {
            bool retVal = NativeMethods.DeviceIoControl(device, deviceIoControlCode, inputBuffer, inputBufferSize, outBuffer, outBufferSize, ref bytesReturned, ref overlapped);
            long lastError = System.Runtime.InteropServices.Marshal.GetLastWin32Error();
            if (retVal == false)
            {
                return lastError;
            }
            else
            {
                return 0;
            }
        }

        public long ResetEvent(IntPtr eventHandle)
        {
            bool retVal = NativeMethods.ResetEvent(eventHandle);
            long lastError = System.Runtime.InteropServices.Marshal.GetLastWin32Error();
            if (retVal == false)
            {
                return lastError;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Unlike the other calls, this returns the raw boolean with no error code.
        /// </summary>
        public Boolean ExitWindowsEx(int flags, int reason)
        {
            return NativeMethods.ExitWindowsEx(flags, reason);
        }

        public SafeFileHandle OpenDriver(string driverName)
        {
            // Normal attributes give a synchronous handle.
            return OpenDriver(driverName, NativeMethods.FileAttributeNormal);
        }

        public SafeFileHandle OpenDriverForOverlapped(string driverName)
        {
            // The overlapped flag lets the handle be used for asynchronous DeviceIoControl.
            return OpenDriver(driverName, NativeMethods.FileFlagOverlapped);
        }

        /// <summary>
        /// The returned handle may be invalid; callers check IsInvalid before using it.
        /// </summary>
        private static SafeFileHandle OpenDriver(string driverName, UInt32 flagsAndAttributes)
        {
            // OPEN_EXISTING makes the call fail rather than create anything when the device path
            // is absent. Read and write sharing lets other handles open it at the same time.
            IntPtr handle = NativeMethods.CreateFile(driverName, NativeMethods.GenericRead | NativeMethods.GenericWrite,
                NativeMethods.FileShareRead | NativeMethods.FileShareWrite, IntPtr.Zero,
                NativeMethods.OpenExisting, flagsAndAttributes, IntPtr.Zero);
            // ownsHandle is true, so disposing the SafeFileHandle closes the native handle.
            return new SafeFileHandle(handle, true);
        }
    }
}
