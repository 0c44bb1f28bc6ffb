using System;

namespace BravaRex.Common.ProcessWatcher
{
    /// <summary>
    /// One running process as the process watcher reports it.
    /// </summary>
    public class ProcessState
    {
        public UInt32 Id { get; set; }

        public UInt32 ParentPid { get; set; }

        public string Name { get; set; }

        public uint PercentProcessorTime { get; set; }
    }
}
