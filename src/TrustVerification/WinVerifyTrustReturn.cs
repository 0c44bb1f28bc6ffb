/*
 * Uses uint because codes such as 0x800B0004 exceed the int range.
 */
namespace BravaRex.Common.TrustVerification
{
	internal enum WinVerifyTrustReturn : uint
	{
		Success = 0x00000000,
		SubjectNotTrusted = 0x800B0004,
		ProviderUnknown = 0x800B0001,
		ActionUnknown = 0x800B0002,
		SubjectFormUnknown = 0x800B0003
	}
}
