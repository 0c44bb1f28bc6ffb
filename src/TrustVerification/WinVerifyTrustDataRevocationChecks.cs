/*
 * Revocation choice stored as uint; None is zero, the default.
 */
namespace BravaRex.Common.TrustVerification
{
	internal enum WinVerifyTrustDataRevocationChecks :uint
	{
		None = 0x00000000,
		WholeChain = 0x00000001
	}
}
