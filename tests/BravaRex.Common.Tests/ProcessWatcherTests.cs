/*
 * Runs copies of /bin/sleep under a random name and checks, through ProcessWatcher, start and stop
 * events for a child, that no events come after Stop, lookups by name, id and parent, and the
 * logged-on user name; each test gets its own copy, deleted by Dispose.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using BravaRex.Common.ProcessWatcher;
using Xunit;

namespace BravaRex.Common.Tests
{
    public class ProcessWatcherTests : IDisposable
    {
        /// <summary>
        /// bxsleep plus six digits is 13 characters, within the 15 that Linux keeps of a command
        /// name, so the name reads back in full and no other process is likely to have it.
        /// </summary>
        private readonly string name = "bxsleep" + new Random().Next(100000, 999999);
        private readonly string program;

        /// <summary>
        /// A copy of sleep under a name of its own, so that no other process shares it.
        /// </summary>
        public ProcessWatcherTests()
        {
            program = Path.Combine(Path.GetTempPath(), name);
            File.Copy("/bin/sleep", program);
        }

        public void Dispose()
        {
            File.Delete(program);
        }

        private Process StartChild(string seconds)
        {
            return Process.Start(new ProcessStartInfo(program, seconds) { UseShellExecute = false });
        }

        /// <summary>
        /// Polls every 100 ms, up to 100 times (about 10 seconds), then returns one last check, so
        /// a slow machine gives false rather than hanging.
        /// </summary>
        private static bool WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 100 && !condition(); i++)
            {
                Thread.Sleep(100);
            }

            return condition();
        }

        [Fact]
        public void ReportsTheChildStartingAndStoppingUntilStopped()
        {
            var started = new ConcurrentQueue<ProcessState>();
            var stopped = new ConcurrentQueue<ProcessState>();
            var watcher = new ProcessWatcher.ProcessWatcher();
            try
            {
                // The handlers are attached before Start so that no event can fire before they are
                // in place.
                watcher.ProcessStarted += (sender, e) => started.Enqueue(e.ProcessState);
                watcher.ProcessStopped += (sender, e) => stopped.Enqueue(e.ProcessState);
                watcher.Start(new[] { name });

                // Another instance of the same name is running, and is not the one reported.
                using (var other = StartChild("5"))
                using (var child = StartChild("1.5"))
                {
                    uint id = (uint)child.Id;
                    Assert.True(WaitFor(() => started.Any(p => p.Id == id && p.Name == name)));
                    Assert.True(WaitFor(() => stopped.Any(p => p.Id == id && p.Name == name)));
                    other.Kill();
                    other.WaitForExit();
                }

                watcher.Stop();
                // The pause lets events already in flight arrive before the count is taken.
                Thread.Sleep(500);
                int events = started.Count + stopped.Count;
                using (var child = StartChild("0.5"))
                {
                    child.WaitForExit();
                }

                // The child has exited by now; the wait gives a watcher that was still running
                // time to report it, which would change the count.
                Thread.Sleep(1000);
                Assert.Equal(events, started.Count + stopped.Count);
            }
            finally
            {
                watcher.Dispose();
            }
        }

        [Fact]
        public void FindsTheChildByNameByIdAndAsSpawned()
        {
            using (var child = StartChild("5"))
            {
                uint id = (uint)child.Id;
                Assert.True(WaitFor(() => ProcessWatcher.ProcessWatcher.IsRunning(name)));

                var byName = ProcessWatcher.ProcessWatcher.GetProcessState(name).Single();
                Assert.Equal(id, byName.Id);
                // The child was started directly by the test process, so that process is its
                // parent.
                Assert.Equal((uint)Process.GetCurrentProcess().Id, byName.ParentPid);

                var byId = ProcessWatcher.ProcessWatcher.GetProcessState(id);
                Assert.Equal(name, byId.Name);
                Assert.Equal(byName.ParentPid, byId.ParentPid);

                Assert.Contains(id, ProcessWatcher.ProcessWatcher.GetSpawnedProcesses((uint)Process.GetCurrentProcess().Id));
                child.Kill();
            }

            Assert.False(ProcessWatcher.ProcessWatcher.IsRunning(name + "x"));
            Assert.Empty(ProcessWatcher.ProcessWatcher.GetProcessState(name + "x"));
            // No Linux process id reaches uint.MaxValue, so the lookup must give null.
            Assert.Null(ProcessWatcher.ProcessWatcher.GetProcessState(uint.MaxValue));
        }

        [Fact]
        public void LoggedOnUserNameHasNoMachinePrefix()
        {
            Assert.Equal(Environment.UserName, new ComputerSystemInfo().GetLoggedOnUserName());
        }
    }
}
