using System;
using System.Security.Permissions;

namespace BravaRex.Common
{
    /// <summary>
    /// Wraps the driver found through the device interface GUID below; all I/O and validity
    /// handling comes from DriverWrapper.
    /// </summary>
    public class WatchdogDriverWrapper: DriverWrapper, IWatchdogDriverWrapper
    {
        /// <summary>
        /// Device interface class used to look up the driver path. Both constructors resolve it, so
        /// changing it moves every instance to another device.
        /// </summary>
        private static Guid iccWdtDevInterfaceGuid = new Guid("C2E625A9-8693-4dea-BAC4-B15CA98F9EE9");

        /// <summary>In addition to calling the DriverWrapper class constructor, this method initializes
        /// the DriverWrapper.DevicePath property to the value of
        /// NativeMethods.GetDriverPath called with an iccWdtDevInterfaceGuid value.
        /// </summary>
        public WatchdogDriverWrapper()
            : base(NativeMethods.GetDriverPath(iccWdtDevInterfaceGuid))
        { }

        /// <summary>
        /// Same path lookup as the default constructor, but native calls go through the given
        /// wrapper so they can be replaced.
        /// </summary>
        public WatchdogDriverWrapper(INativeMethodsWrapper wrapper)
            : base(NativeMethods.GetDriverPath(iccWdtDevInterfaceGuid), wrapper)
        {  }
    }
}
