using System;

namespace BravaRex.Common.ProcessWatcher
{
	/// <summary>
	/// Describes the power status of the system
	/// </summary>
	public enum PowerLineStatus
	{
		/// <summary>
		/// The system is not plugged into AC power
		/// </summary>
		Offline = 0,
		/// <summary>
		/// The system is plugged into AC power
		/// </summary>
		Online = 1,
		/// <summary>
		/// Matches the 255 value reported when the AC line state cannot be read.
		/// </summary>
		Unknown = 0xff
	}

	/// <summary>
	/// Reports AC line and battery state and raises an event when the AC line status changes.
	/// </summary>
	public interface IPowerWatcher
	{
		event EventHandler<PowerLineStatusEventArgs> PowerStatusChanged;

		PowerLineStatus PowerLineStatus { get; }

		float BatteryLifePercent { get; }
	}
}
