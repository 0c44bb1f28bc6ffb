namespace BravaRex.Common
{
    using BravaRex.Common.Privileges;
    using System.Management;

    /// <summary>
    /// Restarts the machine through the injected native wrapper, so tests can substitute the call
    /// and avoid a real reboot.
    /// </summary>
    public class SystemMethods : ISystemMethods
    {
        // Toggle with SHTDN_REASON_FLAG_PLANNED flag to indicate whether this is a planned shutdown.
        internal const int EwxReboot = 0x00000002;
        internal const int EwxForceIfHung = 0x00000010;
        internal const int EwxReasonMinorMaintenance = 0x00000001;
        internal const int EwxReasonPlanned = unchecked((int)0x80000000);

        private INativeMethodsWrapper nativeMethods;

        public SystemMethods(INativeMethodsWrapper nativeMethods)
        {
			Contract.Assert(null != nativeMethods, "Provided nativeMethods must not be null");
			this.nativeMethods = nativeMethods;
        }

		public void Reboot()
		{
            // ExitWindowsEx fails without the shutdown privilege; disposing the scope ends the
            // elevation when the block exits.
            using (var privilege = Privilege.ElevatePrivileges(new[] { "SeShutdownPrivilege" }))
            {
                // If elevation fails, nothing happens and no error reaches the caller.
                if (privilege.IsElevated)
                {
                    var winFlags = EwxReboot | EwxForceIfHung;
                    // Reason code combining minor maintenance with the planned flag, 0x80000001,
                    // so the restart is logged as planned maintenance.
                    var reason = EwxReasonMinorMaintenance | EwxReasonPlanned;
                    this.nativeMethods.ExitWindowsEx(winFlags, reason);
                }
            }
        }
    }
}
