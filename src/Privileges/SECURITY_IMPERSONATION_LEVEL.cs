namespace BravaRex.Common.Privileges
{
    /// <summary>
    /// A list of Security Impersonation levels
    /// </summary>
    public enum SECURITY_IMPERSONATION_LEVEL
    {
        /// <summary>
        /// Anonymous impersonation
        /// </summary>
        SecurityAnonymous,
        /// <summary>
        /// Identification level
        /// </summary>
        SecurityIdentification,
        /// <summary>
        /// Impersonation
        /// </summary>
        SecurityImpersonation,
        /// <summary>
        /// Delegation
        /// </summary>
        SecurityDelegation,
    }
}
