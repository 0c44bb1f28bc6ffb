using System;

namespace BravaRex.Common.Privileges
{
    /// <summary>
    /// A list of Privileges that can be elevated
    /// </summary>
    public enum PrivilegeEnum : Int32
    {
        /// <summary>
        /// Only a count of one is defined here, used to size a single-entry privilege array.
        /// </summary>
        ANYSIZE_ARRAY = 1
    }
}
