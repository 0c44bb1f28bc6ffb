using System;

namespace BravaRex.Common.Privileges
{
	/// <summary>
	/// A representation of SID and attributes
	/// </summary>
	internal struct SID_AND_ATTRIBUTES
	{
		/// <summary>
		/// A reference to the Security Identifiers
		/// </summary>
		public IntPtr Sid;

		/// <summary>
		/// The attributes
		/// </summary>
		public Int32 Attributes;
	}
}
