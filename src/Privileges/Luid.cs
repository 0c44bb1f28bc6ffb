using System;
using System.Diagnostics.CodeAnalysis;

namespace BravaRex.Common.Privileges
{
    /// <summary>
    /// A representation of Luids
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1815:OverrideEqualsAndOperatorEqualsOnValueTypes",
        Justification = "Not Compared")]
    public struct Luid
    {
        /// <summary>
        /// The first part of the Luid
        /// </summary>
        public UInt32 LowPart;

        /// <summary>
        /// The second part of the Luid
        /// </summary>
        public Int32 HighPart;


    }
}
