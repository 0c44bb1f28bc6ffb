/*
 * Enables named privileges for the calling thread only. Elevate makes the thread impersonate its
 * own process token through ImpersonateSelf and opens that thread token for adjust and query
 * access. It then looks up and enables each privilege in turn and stops at the first failure.
 * Dispose reverts the impersonation and closes the token, so it acts on the thread that calls it,
 * because RevertToSelf reverts only the calling thread.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BravaRex.Common.Privileges
{
    /// <summary>
    /// Enables privileges on the current thread's token: the thread impersonates itself, opens
    /// its own token and adjusts it. Disposing reverts the thread to the process token.
    /// </summary>
    public class Privilege : IPrivilege
    {
        /// <summary>
        /// These are the Win32 TOKEN_ADJUST_PRIVILEGES, TOKEN_QUERY, SE_PRIVILEGE_ENABLED and
        /// ERROR_NOT_ALL_ASSIGNED values.
        /// </summary>
        private const UInt32 TokenAdjustPrivileges = 0x0020;
        private const UInt32 TokenQuery = 0x0008;
        private const UInt32 SePrivilegeEnabled = 0x00000002;
        private const int ErrorNotAllAssigned = 1300;

        /// <summary>
        /// The token and the impersonation flag persist across Elevate calls, so a second call
        /// reuses both instead of opening them again.
        /// </summary>
        private IntPtr threadToken = IntPtr.Zero;
        private bool impersonating;
        private bool disposed;

        [StructLayout(LayoutKind.Sequential)]
        private struct TOKEN_PRIVILEGES
        {
            public UInt32 PrivilegeCount;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)PrivilegeEnum.ANYSIZE_ARRAY)]
            public LUID_AND_ATTRIBUTES[] Privileges;
        }

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool ImpersonateSelf(SECURITY_IMPERSONATION_LEVEL impersonationLevel);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool RevertToSelf();

        [DllImport("kernel32.dll")]
        private static extern IntPtr GetCurrentThread();

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool OpenThreadToken(IntPtr threadHandle, UInt32 desiredAccess, bool openAsSelf, out IntPtr tokenHandle);

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool LookupPrivilegeValue(string systemName, string name, out Luid luid);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool AdjustTokenPrivileges(IntPtr tokenHandle, bool disableAllPrivileges, ref TOKEN_PRIVILEGES newState,
            UInt32 bufferLength, IntPtr previousState, IntPtr returnLength);

        /// <summary>
        /// True only when every requested privilege was granted.
        /// </summary>
        public bool IsElevated { get; private set; }

        /// <summary>
        /// Elevates the current thread; dispose the result to end the elevation.
        /// </summary>
        public static IPrivilege ElevatePrivileges(IEnumerable<string> privileges)
        {
            return new Privilege().Elevate(privileges);
        }

        public IPrivilege Elevate(IEnumerable<string> privileges)
        {
            IsElevated = false;
            // The short-circuit calls ImpersonateSelf only while not yet impersonating. Once the
            // flag is true, it stays true until Dispose.
            impersonating = impersonating || ImpersonateSelf(SECURITY_IMPERSONATION_LEVEL.SecurityImpersonation);
            // The token is opened only while threadToken is still zero. With openAsSelf false,
            // access is checked in the impersonated context.
            if (!impersonating ||
                (threadToken == IntPtr.Zero && !OpenThreadToken(GetCurrentThread(), TokenAdjustPrivileges | TokenQuery, false, out threadToken)))
            {
                // GetLastWin32Error can read the failed call's error only because the imports set
                // SetLastError.
                Log.LogError("Could not open the thread token, error {0}", Marshal.GetLastWin32Error());
                // IsElevated stays false, but the caller still has to dispose the result, because
                // impersonation may already have begun.
                return this;
            }

            foreach (string name in privileges)
            {
                // A fresh structure for each name means each AdjustTokenPrivileges call enables
                // one privilege, held in element 0.
                var newState = new TOKEN_PRIVILEGES
                {
                    PrivilegeCount = (UInt32)PrivilegeEnum.ANYSIZE_ARRAY,
                    Privileges = new LUID_AND_ATTRIBUTES[(int)PrivilegeEnum.ANYSIZE_ARRAY]
                };
                newState.Privileges[0].Attributes = SePrivilegeEnabled;

                // AdjustTokenPrivileges succeeds without granting a privilege the account lacks;
                // only its last error, ERROR_NOT_ALL_ASSIGNED, tells that apart.
                if (!LookupPrivilegeValue(null, name, out newState.Privileges[0].Luid) ||
                    !AdjustTokenPrivileges(threadToken, false, ref newState, 0, IntPtr.Zero, IntPtr.Zero) ||
                    Marshal.GetLastWin32Error() == ErrorNotAllAssigned)
                {
                    // Privileges enabled in earlier passes stay enabled. With SeDebugPrivilege
                    // then SeShutdownPrivilege, a failure on the second leaves the first enabled
                    // and IsElevated false.
                    Log.LogError("Privilege {0} was not granted, error {1}", name, Marshal.GetLastWin32Error());
                    return this;
                }
            }

            // This is reached only when every name in the sequence succeeded, so an empty sequence
            // also gives true.
            IsElevated = true;
            return this;
        }

        public void Dispose()
        {
            // The disposed flag makes a second Dispose do nothing.
            if (!disposed)
            {
                disposed = true;
                if (impersonating)
                {
                    // Reverting ends the impersonation, but the token handle remains open and
                    // still has to be closed.
                    RevertToSelf();
                }

                if (threadToken != IntPtr.Zero)
                {
                    NativeMethods.CloseHandle(threadToken);
                    threadToken = IntPtr.Zero;
                }
            }
        }
    }
}
