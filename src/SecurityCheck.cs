using System;
using System.Security.Principal;
using System.Threading;

namespace BravaRex.Common
{
    /// <summary>
    /// Class responsible for doing high-level security checks
    /// </summary>
    public class SecurityCheck : ISecurityCheck
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SecurityCheck()
        {
            // Must take effect before Thread.CurrentPrincipal is first read. Otherwise the
            // identity may not be a WindowsIdentity and the cast below throws.
            AppDomain.CurrentDomain.SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);
        }


        /// <summary>
        /// Property denoting whether the curren user has Administrative rights or not
        /// </summary>
        public bool HasAdministrativeRights
        {
            get
            {
                try
                {
                    var principal = new WindowsPrincipal((WindowsIdentity) Thread.CurrentPrincipal.Identity);
                    return principal.IsInRole(WindowsBuiltInRole.Administrator);
                }
                catch (Exception e)
                {
                    // Logs and rethrows the same exception; no result is returned on failure.
                    Log.LogError(e + "Security Administrative Privilege Assertion Failed");
                    throw;
                }
            }
        }

        /// <summary>
        /// Method to assert whether the current user has adminitrative privilege or not.
        /// If the current user does not have administrative privileges an Exception gets
        /// thrown
        /// </summary>
        /// <exception cref="InvalidOperationException"></exception>
        public void AssertAdministrativePrivilege()
        {
            if (!HasAdministrativeRights)
            {
                throw new InvalidOperationException("Operation requires administrative permissions");
            }
        }
    }
}
