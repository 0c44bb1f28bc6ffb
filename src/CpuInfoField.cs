using System.Runtime.CompilerServices;
using System.Management;
using System.Security.Principal;
using System.Security;
using System.Security.Permissions;

namespace BravaRex.Common
{
    /// <summary><para>Denotes a field in a cpu information structure.</para></summary>
    public enum CpuInfoField
    {
        /// <summary>
        /// Values are set explicitly, so reordering members does not change them.
        /// </summary>
        ProcessorFeatureInfo = 1,
        ProcessorTurboAvailable = 0x06,
        ProcessorTopology = 0x0b
    }
}
