using System;

namespace BravaRex.Common.ProcessWatcher
{
    /// <summary>
    /// Carries the state of the process that started or stopped.
    /// </summary>
    public class ProcessEventArgs : EventArgs
    {
        public ProcessEventArgs(ProcessState processState)
        {
            ProcessState = processState;
        }

        public ProcessState ProcessState { get; private set; }
    }
}
