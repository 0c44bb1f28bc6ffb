/*
 * Execute is zero, so an unset field reads as Execute.
 */
namespace BravaRex.Common.TrustVerification
{
	internal enum WinVerifyTrustDataUiContext : uint
	{
		Execute = 0,
		Install = 1
	}
}
