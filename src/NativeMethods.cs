/*
 * Declares the kernel32, user32 and setupapi imports for Win32 file, event, overlapped I/O,
 * shutdown and device enumeration calls, plus the access and share constants passed to CreateFile.
 * GetDriverPath calls the SetupDi functions in a fixed order. It gets an information set of
 * present interfaces of one class and enumerates the first interface. It then asks the size of
 * that interface's detail data and fetches the detail into an unmanaged buffer to read the device
 * path. The buffer and the information set are both released in finally blocks on every return
 * path.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32.SafeHandles;

namespace BravaRex.Common
{
    /// <summary>
    /// The Win32 imports behind NativeMethodsWrapper, and the device interface lookup that
    /// WatchdogDriverWrapper uses to find its driver.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// These are the Win32 GENERIC_*, FILE_SHARE_*, OPEN_EXISTING and FILE_ATTRIBUTE_NORMAL
        /// values, combined with | for the uint CreateFile overload.
        /// </summary>
        internal const UInt32 GenericRead = 0x80000000;
        internal const UInt32 GenericWrite = 0x40000000;
        internal const UInt32 FileShareRead = 0x00000001;
        internal const UInt32 FileShareWrite = 0x00000002;
        internal const UInt32 OpenExisting = 3;
        internal const UInt32 FileAttributeNormal = 0x00000080;
        /// <summary>
        /// It has the same value as GenericWrite but belongs in flagsAndAttributes, not
        /// desiredAccess, so the two must not be swapped.
        /// </summary>
        internal const UInt32 FileFlagOverlapped = 0x40000000;

        /// <summary>
        /// Together these make SetupDiGetClassDevs read the GUID as an interface class and list
        /// only devices present now.
        /// </summary>
        private const UInt32 DigcfPresent = 0x00000002;
        private const UInt32 DigcfDeviceInterface = 0x00000010;
        /// <summary>
        /// SetupDiGetClassDevs signals failure with INVALID_HANDLE_VALUE (-1), not with a null
        /// handle.
        /// </summary>
        private static readonly IntPtr InvalidHandleValue = new IntPtr(-1);

        /// <summary>
        /// Reserved is pointer-sized, so the marshaled size is 28 bytes on 32-bit and 32 bytes on
        /// 64-bit. cbSize must carry that size before the enumerate call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct SP_DEVICE_INTERFACE_DATA
        {
            public UInt32 cbSize;
            public Guid InterfaceClassGuid;
            public UInt32 Flags;
            public IntPtr Reserved;
        }

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        internal static extern IntPtr CreateFile(string fileName, UInt32 desiredAccess, UInt32 shareMode, IntPtr securityAttributes,
            UInt32 creationDisposition, UInt32 flagsAndAttributes, IntPtr templateFile);

        /// <summary>
        /// Each .NET enum argument is marshaled as a 4-byte unsigned value, the width CreateFile
        /// expects.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        internal static extern IntPtr CreateFile(string fileName, [MarshalAs(UnmanagedType.U4)] FileAccess desiredAccess,
            [MarshalAs(UnmanagedType.U4)] FileShare shareMode, IntPtr securityAttributes,
            [MarshalAs(UnmanagedType.U4)] FileMode creationDisposition,
            [MarshalAs(UnmanagedType.U4)] FileAttributes flagsAndAttributes, IntPtr templateFile);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        internal static extern IntPtr CreateEvent(IntPtr eventAttributes, bool manualReset, bool initialState, string name);

        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool CloseHandle(IntPtr handleObject);

        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool GetOverlappedResult(IntPtr fileHandle, ref NativeOverlapped overlapped, out uint numberOfBytesTransferred, bool wait);

        /// <summary>
        /// [Out] makes the marshaler copy the driver's output back into the managed array when the
        /// call returns.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool DeviceIoControl(SafeFileHandle device, uint ioControlCode, byte[] inputBuffer, uint inputBufferSize,
            [Out] byte[] outBuffer, uint outBufferSize, ref uint bytesReturned, IntPtr overlapped);

        /// <summary>
        /// This overload is for overlapped calls, where GetOverlappedResult later reports how many
        /// bytes moved.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool DeviceIoControl(SafeFileHandle device, uint ioControlCode, byte[] inputBuffer, uint inputBufferSize,
            [Out] byte[] outBuffer, uint outBufferSize, ref uint bytesReturned, ref NativeOverlapped overlapped);

        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool ResetEvent(IntPtr eventHandle);

        [DllImport("user32.dll", SetLastError = true)]
        internal static extern bool ExitWindowsEx(int flags, int reason);

        [DllImport("setupapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern IntPtr SetupDiGetClassDevs(ref Guid classGuid, IntPtr enumerator, IntPtr parentWindow, UInt32 flags);

        [DllImport("setupapi.dll", SetLastError = true)]
        private static extern bool SetupDiEnumDeviceInterfaces(IntPtr deviceInfoSet, IntPtr deviceInfoData, ref Guid interfaceClassGuid,
            UInt32 memberIndex, ref SP_DEVICE_INTERFACE_DATA deviceInterfaceData);

        [DllImport("setupapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool SetupDiGetDeviceInterfaceDetail(IntPtr deviceInfoSet, ref SP_DEVICE_INTERFACE_DATA deviceInterfaceData,
            IntPtr deviceInterfaceDetailData, UInt32 deviceInterfaceDetailDataSize, out UInt32 requiredSize, IntPtr deviceInfoData);

        [DllImport("setupapi.dll", SetLastError = true)]
        private static extern bool SetupDiDestroyDeviceInfoList(IntPtr deviceInfoSet);

        /// <summary>
        /// Returns the device path of the first present device interface of the given class, or
        /// null when the class has none.
        /// </summary>
        internal static string GetDriverPath(Guid interfaceGuid)
        {
            // With DigcfDeviceInterface set, the GUID names a device interface class rather than a
            // setup class.
            IntPtr deviceInfoSet = SetupDiGetClassDevs(ref interfaceGuid, IntPtr.Zero, IntPtr.Zero, DigcfPresent | DigcfDeviceInterface);
            if (deviceInfoSet == InvalidHandleValue)
            {
                // Failure here gives null rather than an exception, as every failure in this
                // method does.
                return null;
            }

            try
            {
                var interfaceData = new SP_DEVICE_INTERFACE_DATA();
                interfaceData.cbSize = (UInt32)Marshal.SizeOf(interfaceData);
                // Member index 0 asks only for the first interface. The call returns false when
                // the class has none.
                if (!SetupDiEnumDeviceInterfaces(deviceInfoSet, IntPtr.Zero, ref interfaceGuid, 0, ref interfaceData))
                {
                    return null;
                }

                // The first call only reports the size the detail data needs.
                UInt32 requiredSize;
                // The false return of this sizing call is expected and ignored. Only requiredSize
                // is used.
                SetupDiGetDeviceInterfaceDetail(deviceInfoSet, ref interfaceData, IntPtr.Zero, 0, out requiredSize, IntPtr.Zero);
                // The buffer holds the cbSize DWORD followed by the null-terminated UTF-16 path,
                // so requiredSize covers both.
                IntPtr detailData = Marshal.AllocHGlobal((int)requiredSize);
                try
                {
                    // cbSize of SP_DEVICE_INTERFACE_DETAIL_DATA_W: a DWORD and one WCHAR, padded to
                    // 8 bytes on 64-bit and packed to 6 on 32-bit. The path follows the DWORD.
                    Marshal.WriteInt32(detailData, IntPtr.Size == 8 ? 8 : 6);
                    // The second call passes the same requiredSize as the buffer length and gets
                    // the size again through the same variable.
                    if (!SetupDiGetDeviceInterfaceDetail(deviceInfoSet, ref interfaceData, detailData, requiredSize, out requiredSize, IntPtr.Zero))
                    {
                        return null;
                    }

                    // Skipping the 4-byte cbSize reaches the path. PtrToStringUni copies it into a
                    // managed string before the finally block frees the buffer.
                    return Marshal.PtrToStringUni(IntPtr.Add(detailData, 4));
                }
                finally
                {
                    Marshal.FreeHGlobal(detailData);
                }
            }
            finally
            {
                // This runs after the inner finally, so the detail buffer is freed before the
                // information set is destroyed.
                SetupDiDestroyDeviceInfoList(deviceInfoSet);
            }
        }
    }
}
