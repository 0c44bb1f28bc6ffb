using System;
using System.Collections.Generic;

namespace BravaRex.Common.Privileges
{
    /// <summary>
    /// This is the interface and implementation for elevating privileges of the current thread
    /// so that the current session thread will have Administrator privileges to carry out tasks
    /// that require higher access without the user having to start the application AsAdmin
    /// </summary>
    public interface IPrivilege : IDisposable
    {
        //Elevating requires a string so do not use the Enum
        /// <summary>
        /// Is the thread elevated or not
        /// </summary>
        bool IsElevated { get; }
        /// <summary>
        /// Elevate the current thread
        /// </summary>
        /// <param name="privileges">A list of privileges to request</param>
        IPrivilege Elevate(IEnumerable<string> privileges);
    }
}
