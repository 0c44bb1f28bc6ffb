/*
 * Names power-management events by fixed 16-bit codes, which are not consecutive.
 */
namespace BravaRex.Common
{
	internal enum PowerManagementEvent : ushort
	{
		EnteringSuspend = 0x0004,
		ResumeFromSuspend = 0x0007,
		PowerStatusChange = 0x000A,
		OemEvent = 0x000B,
		ResumeAutomatic = 0x0012
	}
}
