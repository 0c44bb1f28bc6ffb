/*
 * Declares a single operation, Reboot, for restarting the system.
 */
using System.ServiceModel;

namespace BravaRex.Common
{
    public interface ISystemMethods
    {
        void Reboot();
    }
}
