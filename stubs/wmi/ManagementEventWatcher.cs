// Stand-in for WMI: process start and stop trace events, found by looking at /proc every WITHIN
// seconds on a thread of the watcher's own.
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace System.Management
{
    public delegate void EventArrivedEventHandler(object sender, EventArrivedEventArgs e);

    public class EventArrivedEventArgs : EventArgs
    {
        internal EventArrivedEventArgs(ManagementBaseObject newEvent)
        {
            NewEvent = newEvent;
        }

        public ManagementBaseObject NewEvent { get; private set; }
    }

    public class EventQuery
    {
        internal EventQuery(string queryString)
        {
            QueryString = queryString;
        }

        internal string QueryString { get; private set; }
    }

    public class WqlEventQuery : EventQuery
    {
        public WqlEventQuery(string queryString)
            : base(queryString)
        {
        }
    }

    public class ManagementEventWatcher : ComponentModel.Component
    {
        private readonly object sync = new object();
        private Thread thread;
        private ManualResetEvent stopping;

        public event EventArrivedEventHandler EventArrived;

        public EventQuery Query { get; set; }

        /// <summary>
        /// Takes its first look at once, so a process that starts or stops after Start returns is
        /// reported.
        /// </summary>
        public void Start()
        {
            var query = WqlQuery.Parse(Query.QueryString);
            bool started = string.Equals(query.ClassName, "Win32_ProcessStartTrace", StringComparison.OrdinalIgnoreCase);
            if (!started && !string.Equals(query.ClassName, "Win32_ProcessStopTrace", StringComparison.OrdinalIgnoreCase))
            {
                throw new ManagementException("Invalid class: " + query.ClassName);
            }

            lock (sync)
            {
                if (thread != null)
                {
                    return;
                }

                // Without WITHIN, this stub polls every second. The real trace classes are
                // extrinsic events, delivered as processes start or stop without polling.
                var interval = TimeSpan.FromSeconds(query.Within ?? 1);
                var stop = stopping = new ManualResetEvent(false);
                var lastLook = Look();
                thread = new Thread(() =>
                {
                    while (!stop.WaitOne(interval))
                    {
                        var look = Look();
                        var changed = started ? look.Where(p => !lastLook.ContainsKey(p.Key)) : lastLook.Where(p => !look.ContainsKey(p.Key));
                        foreach (var process in changed.ToList())
                        {
                            // Each event here carries only ProcessName and ProcessID. The real
                            // Win32_ProcessTrace events also carry ParentProcessID and other
                            // properties.
                            var newEvent = new ManagementBaseObject(new Dictionary<string, object>
                            {
                                { "ProcessName", process.Value },
                                { "ProcessID", process.Key }
                            });
                            if (query.Matches(newEvent) && !stop.WaitOne(0))
                            {
                                Raise(newEvent);
                            }
                        }

                        lastLook = look;
                    }
                });
                thread.IsBackground = true;
                thread.Start();
            }
        }

        public void Stop()
        {
            Thread stopped;
            lock (sync)
            {
                stopped = thread;
                thread = null;
                if (stopped != null)
                {
                    stopping.Set();
                }
            }

            if (stopped != null && stopped != Thread.CurrentThread)
            {
                stopped.Join();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Stop();
            }

            base.Dispose(disposing);
        }

        private static Dictionary<uint, string> Look()
        {
            return WmiClasses.Processes().ToDictionary(p => p.Id, p => p.Name);
        }

        /// <summary>
        /// A subscriber's exception ends neither the watcher's thread nor the process.
        /// </summary>
        private void Raise(ManagementBaseObject newEvent)
        {
            var handler = EventArrived;
            try
            {
                if (handler != null)
                {
                    handler(this, new EventArrivedEventArgs(newEvent));
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
