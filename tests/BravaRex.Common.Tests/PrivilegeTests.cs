/*
 * Checks that Privilege.ElevatePrivileges reports elevation only when every named privilege is
 * granted, and that SystemMethods.Reboot passes fixed flags and a reason code to ExitWindowsEx,
 * recorded here by a fake that shuts nothing down.
 */
using BravaRex.Common.Privileges;
using Xunit;

namespace BravaRex.Common.Tests
{
    public class PrivilegeTests
    {
        /// <summary>
        /// Listing INativeMethodsWrapper again makes calls through that interface reach this new
        /// ExitWindowsEx instead of the base one; it records the arguments and reports success.
        /// </summary>
        private class RecordingNativeMethods : NativeMethodsWrapper, INativeMethodsWrapper
        {
            public int? Flags;
            public int? Reason;

            public new bool ExitWindowsEx(int flags, int reason)
            {
                Flags = flags;
                Reason = reason;
                return true;
            }
        }

        [Fact]
        public void ShutdownPrivilegeIsElevatedAndAnUnknownOneIsNot()
        {
            using (var privilege = Privilege.ElevatePrivileges(new[] { "SeShutdownPrivilege" }))
            {
                Assert.True(privilege.IsElevated);
            }

            // One unknown name is enough to make the whole request report not elevated.
            using (var privilege = Privilege.ElevatePrivileges(new[] { "SeShutdownPrivilege", "SeNoSuchPrivilege" }))
            {
                Assert.False(privilege.IsElevated);
            }
        }

        [Fact]
        public void RebootAsksForAForcedPlannedMaintenanceRestart()
        {
            var nativeMethods = new RecordingNativeMethods();
            new SystemMethods(nativeMethods).Reboot();

            Assert.Equal(0x00000012, nativeMethods.Flags);
            // 0x80000001 exceeds int.MaxValue, so it is cast unchecked to the negative int with
            // the same bits.
            Assert.Equal(unchecked((int)0x80000001), nativeMethods.Reason);
        }
    }
}
