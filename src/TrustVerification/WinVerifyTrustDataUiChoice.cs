/*
 * Has no zero member, so an unset field matches no named value.
 */
namespace BravaRex.Common.TrustVerification
{
	internal enum WinVerifyTrustDataUiChoice : uint
	{
		All = 1,
		None = 2,
		NoBad = 3,
		NoGood = 4
	}
}
