using System;
using System.Diagnostics.CodeAnalysis;

namespace BravaRex.Common.Privileges
{
    /// <summary>
    /// A representation of Luid and Attributes
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1815:OverrideEqualsAndOperatorEqualsOnValueTypes",
        Justification = "Not compared")]
    public struct LUID_AND_ATTRIBUTES
    {
        /// <summary>
        /// A Locally Unique IDentifier
        /// </summary>
        public Luid Luid;

        /// <summary>
        /// The attributes
        /// </summary>
        public UInt32 Attributes;

    }
}
