/*
 * Declares a code-access security attribute for classes or methods that demands the caller be in
 * the built-in Administrators group.
 */
using System;
using System.Security.Permissions;
using System.Security.Principal;

namespace BravaRex.Common
{
  [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method,
    AllowMultiple = true, Inherited = false)]
  [Serializable]
  [System.Runtime.InteropServices.ComVisible(false)]
  public sealed class RequireAdministrativePermissionAttribute : CodeAccessSecurityAttribute
  {
    private WellKnownSidType sidType = WellKnownSidType.BuiltinAdministratorsSid;

    public RequireAdministrativePermissionAttribute(SecurityAction action)
      : base(action)
    {
    }

    // This is where the magic happens
    public override System.Security.IPermission CreatePermission()
    {
      SecurityIdentifier sid = new SecurityIdentifier(sidType, null);
      // Translating the well-known SID gives the group's account name as this machine reports it,
      // so no literal group name is needed.
      string administrators = sid.Translate(typeof(NTAccount)).Value;
      return new PrincipalPermission(null, administrators);
    }
  }
}
