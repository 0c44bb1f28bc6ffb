/*
 * Contract for checking or demanding that the caller has administrative rights.
 */
namespace BravaRex.Common
{
    public interface ISecurityCheck
    {
        void AssertAdministrativePrivilege();
        bool HasAdministrativeRights { get; }
    }
}
