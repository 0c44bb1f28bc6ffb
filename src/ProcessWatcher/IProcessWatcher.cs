/*
 * Declares start and stop events for processes that are watched by the names Start receives.
 */
using System;

namespace BravaRex.Common.ProcessWatcher
{
    public interface IProcessWatcher
    {
        event EventHandler<ProcessEventArgs> ProcessStarted;
        event EventHandler<ProcessEventArgs> ProcessStopped;

        void Start(string[] processNames);
        void Stop();
    }
}
