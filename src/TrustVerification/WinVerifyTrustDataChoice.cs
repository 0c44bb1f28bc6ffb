/*
 * Has no zero member, so default(WinVerifyTrustDataChoice) matches no named value.
 */
namespace BravaRex.Common.TrustVerification
{
	internal enum WinVerifyTrustDataChoice :uint
	{
		File =  1,
		Catalog = 2,
		Blob = 3,
		Signer = 4,
		Certificate = 5
	}
}
