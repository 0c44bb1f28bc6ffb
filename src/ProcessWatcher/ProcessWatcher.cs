/*
 * Watches for named processes starting and stopping through WMI trace event queries, and offers
 * static WMI lookups of process state and of descendant processes. Start builds one OR-joined name
 * filter that both watchers share, and their EventArrived handlers turn each event into a
 * ProcessState and raise ProcessStarted or ProcessStopped on a thread-pool thread. The static
 * lookups go through WmiSendQuery and pair Win32_Process rows with performance rows by process id.
 * Stop halts both watchers and Dispose releases them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Threading;
namespace BravaRex.Common.ProcessWatcher
{
    public class ProcessWatcher : IProcessWatcher
    {
        /// <summary>
        /// The id is inserted unquoted, and the Where filters below keep only rows whose IDProcess
        /// matches it.
        /// </summary>
        private const string ProcQueryFormat =
            "SELECT IDProcess, PercentProcessorTime FROM Win32_PerfFormattedData_PerfProc_Process WHERE IDProcess = {0}";

        /// <summary>
        /// The name sits inside single quotes, so callers pass it through EscapeWql before
        /// formatting.
        /// </summary>
        private const string ProcFormat =
            "SELECT ProcessID, ParentProcessId FROM Win32_Process WHERE Name = '{0}'";
        private readonly ManagementEventWatcher startedEventWatcher;
        private readonly ManagementEventWatcher stoppedEventWatcher;
        private bool disposed;

        /// <summary>
        /// Both watchers are created without a query, so Start must assign one before either can
        /// start.
        /// </summary>
        public ProcessWatcher()
        {
            startedEventWatcher = new ManagementEventWatcher();
            startedEventWatcher.EventArrived += StartedEventWatcherEventArrived;

            stoppedEventWatcher = new ManagementEventWatcher();
            stoppedEventWatcher.EventArrived += StoppedEventWatcherEventArrived;
        }

        #region System.Object overrides
        /// <summary>
        /// IDisposable Finalizer
        /// </summary>
        ~ProcessWatcher()
        {
            Dispose(false);
        }
        #endregion

        #region IProcessWatcher Members
        /// <summary>
        /// Raises whenever a process get started
        /// </summary>
        public event EventHandler<ProcessEventArgs> ProcessStarted = (sender, e) => { };

        /// <summary>
        /// Raises whenever a process gets completed
        /// </summary>
        public event EventHandler<ProcessEventArgs> ProcessStopped = (sender, e) => { };

        /// <summary>
        /// This method tells you whether a spefic process is running or not
        /// </summary>
        public static bool IsRunning(string processName)
        {
            // Count enumerates the full result, which runs one performance query for each process
            // found.
            return GetProcessState(processName).Count() > 0;
        }

        /// <summary>
        /// Retreieves all the instance of the process with the given process name
        /// </summary>
        public static IEnumerable<ProcessState> GetProcessState(string processName)
        {
            // The name query runs at once, but each per-process performance query runs only as the
            // result is enumerated, and again on every enumeration. A process that exits between
            // the two queries has no performance row, so it drops out. PercentProcessorTime is
            // read as UInt64 and then narrowed to uint.
            return WmiSendQuery(string.Format(ProcFormat, EscapeWql(processName)))
                .SelectMany(proc => WmiSendQuery(string.Format(ProcQueryFormat, proc["ProcessId"])),
                            (proc, performance) => new
                                {
                                    proc,
                                    performance
                                })
                .Where(c => (UInt32)c.proc["ProcessID"] == (UInt32)c.performance["IDProcess"])
                .Select(c =>
                        new ProcessState
                            {
                                Id = (UInt32)c.proc["ProcessId"],
                                ParentPid = (UInt32)c.proc["ParentProcessId"],
                                Name = processName,
                                PercentProcessorTime = (uint)(UInt64)c.performance["PercentProcessorTime"]
                            });
        }

        public static IEnumerable<UInt32> GetSpawnedProcesses(UInt32 processId)
        {
            // Returns the ids of the direct children of pid x, one WMI query per call.
            Func<UInt32, IEnumerable<UInt32>> getChildProcessList = x =>
            {
                var query = string.Format(
                    "SELECT ProcessId, ParentProcessId FROM Win32_Process WHERE ParentProcessId = {0}", x);

                return WmiSendQuery(query).Select(proc => (UInt32)proc["ProcessId"]);
            };

            // This is a breadth-first walk that runs lazily as the caller iterates. For example,
            // if 10 has children 20 and 30, and 20 has child 40, the list starts as [20,30].
            // Yielding 20 appends 40, so the order is 20, 30, 40.
            var childPids = getChildProcessList(processId).ToList();
            UInt32 nextPid;
            while (childPids.Count() > 0)
            {
                nextPid = childPids[0];
                childPids.RemoveAt(0);
                yield return nextPid;
                // Children of nextPid are queried only after the caller asks for the next item, so
                // processes spawned meanwhile can still appear.
                childPids.AddRange(getChildProcessList(nextPid));
            }
        }

        /// <summary>
        /// Returns null when no process has this id or when no performance row matches it. The name
        /// comes from the Win32_Process row.
        /// </summary>
        public static ProcessState GetProcessState(UInt32 processId)
        {
            var processes =
                WmiSendQuery(string.Format("SELECT * FROM Win32_Process WHERE ProcessID = '{0}'", processId))
                    .SelectMany(proc => WmiSendQuery(string.Format(ProcQueryFormat, proc["ProcessId"])),
                                (proc, performance) => new
                                {
                                    proc,
                                    performance
                                })
                    .Where(c => (UInt32)c.proc["ProcessID"] == (UInt32)c.performance["IDProcess"])
                    .Select(c =>
                            new ProcessState
                                {
                                    Id = processId,
                                    Name = (string)c.proc["Name"],
                                    ParentPid = (UInt32)c.proc["ParentProcessId"],
                                    PercentProcessorTime = (uint)(UInt64)c.performance["PercentProcessorTime"]
                                });
            return processes.FirstOrDefault();
        }

        /// <summary>
        /// Disposes the instance of ProcessWatcher
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // The watchers are already released, so the finalizer has nothing left to do.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This method starts the process watcher
        /// </summary>
        public void Start(string[] processNames)
        {
            // An empty array starts nothing. A null array throws from Count.
            if (processNames.Count() > 0)
            {
                //Had to do this since windows service doesn't seem to fire when using
                // wmi event query directly. Hence why query is constructed from list.
                string query =
                    string.Join(" OR ", processNames.Select(s => string.Format("ProcessName = '{0}'", EscapeWql(s))).ToArray());
                // For {"a.exe","b.exe"}, the filter is "ProcessName = 'a.exe' OR ProcessName =
                // 'b.exe'". WITHIN 0.250 sets the polling interval in seconds.
                startedEventWatcher.Query =
                    new WqlEventQuery(string.Format("SELECT * FROM Win32_ProcessStartTrace WITHIN 0.250 WHERE {0}",
                                                    query));
                startedEventWatcher.Start();

                //Make sure to start the stop event watcher.
                try
                {
                    stoppedEventWatcher.Query =
                        new WqlEventQuery(
                            string.Format("SELECT * FROM Win32_ProcessStopTrace WITHIN 0.250 WHERE {0}", query));
                    stoppedEventWatcher.Start();
                }
                catch
                {
                    // If the stop watcher fails to start, the start watcher is stopped again, so a
                    // failed Start leaves neither watcher running.
                    startedEventWatcher.Stop();
                    throw;
                }
            }
        }

        /// <summary>
        /// This method stops the process watcher
        /// </summary>
        public void Stop()
        {
            // The finally block stops the second watcher even if stopping the first one throws.
            try
            {
                startedEventWatcher.Stop();
            }
            finally
            {
                stoppedEventWatcher.Stop();
            }
        }
        #endregion

        #region Protected methods
        protected virtual void Dispose(bool disposing)
        {
            // Both watchers are disposed at most once. Later calls find disposed set and do
            // nothing.
            if (!disposed)
            {
                if (disposing)
                {
                    if (startedEventWatcher != null) startedEventWatcher.Dispose();
                    if (stoppedEventWatcher != null) stoppedEventWatcher.Dispose();
                    disposed = true;
                }
            }
        }

        private static IEnumerable<ManagementBaseObject> WmiSendQuery(string query)
        {
            // The results are copied into a list before the using blocks dispose the searcher and
            // collection, so callers can enumerate them afterwards.
            using (var searcher = new ManagementObjectSearcher("root\\CIMV2", query))
            using (var results = searcher.Get())
            {
                return results.OfType<ManagementBaseObject>().ToList();
            }
        }

        private static string EscapeWql(string value)
        {
            // Backslashes are doubled before quotes are escaped, so the backslash added for a
            // quote is not doubled itself. For example, O'Brien becomes O\'Brien. Null passes
            // through unchanged.
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "\\'");
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Makes a second WMI lookup to fill in the parent id and CPU, which the start event does
        /// not carry.
        /// </summary>
        private void StartedEventWatcherEventArrived(object sender, EventArrivedEventArgs e)
        {
            // A process that has already exited is reported with the id and name of its event.
            var psState = GetProcessState((UInt32)e.NewEvent["ProcessID"]) ?? new ProcessState
            {
                Id = (UInt32)e.NewEvent["ProcessID"],
                Name = (string)e.NewEvent["ProcessName"]
            };
            // ProcessStarted begins with an empty handler, so invoking it needs no null check.
            // Subscribers run on the thread pool, off the event-delivery thread.
            ThreadPool.QueueUserWorkItem(ctx => ProcessStarted(this, new ProcessEventArgs(psState)));
        }

        private void StoppedEventWatcherEventArrived(object sender, EventArrivedEventArgs e)
        {
            // No lookup is made, so ParentPid and PercentProcessorTime stay at their defaults.
            var psState = new ProcessState
            {
                Id = (UInt32)e.NewEvent["ProcessID"],
                Name = (string)e.NewEvent["ProcessName"]
            };
            ThreadPool.QueueUserWorkItem(ctx => ProcessStopped(this, new ProcessEventArgs(psState)));
        }
        #endregion
    }
}
