using System;

namespace BravaRex.Common.ProcessWatcher
{
	/// <summary>
	/// Raised by IPowerWatcher when the AC line status changes.
	/// </summary>
	public class PowerLineStatusEventArgs : EventArgs
	{
	}
}
