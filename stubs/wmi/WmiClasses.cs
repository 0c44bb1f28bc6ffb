// Stand-in for WMI: the rows of the WMI classes BravaRex.Common asks for, read from /proc and
// from the process's own user each time they are asked for.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace System.Management
{
    internal static class WmiClasses
    {
        /// <summary>
        /// The unit of the times in /proc/[pid]/stat: USER_HZ, which Linux fixes at 100.
        /// </summary>
        private const double ClockTicksPerSecond = 100;

        internal struct ProcessInfo
        {
            public uint Id;
            public uint ParentId;
            public string Name;
            public ulong PercentProcessorTime;
        }

        public static IEnumerable<Dictionary<string, object>> Rows(string className)
        {
            switch (className.ToLowerInvariant())
            {
                case "win32_process":
                    return Processes().Select(p => new Dictionary<string, object>
                    {
                        { "ProcessId", p.Id },
                        { "ParentProcessId", p.ParentId },
                        { "Name", p.Name }
                    });
                case "win32_perfformatteddata_perfproc_process":
                    return Processes().Select(p => new Dictionary<string, object>
                    {
                        { "IDProcess", p.Id },
                        { "PercentProcessorTime", p.PercentProcessorTime }
                    });
                case "win32_computersystem":
                    return new[]
                    {
                        new Dictionary<string, object> { { "UserName", Environment.MachineName + "\\" + Environment.UserName } }
                    };
                default:
                    throw new ManagementException("Invalid class: " + className);
            }
        }

        /// <summary>
        /// The processes running now; one that ends while it is read is left out.
        /// </summary>
        public static List<ProcessInfo> Processes()
        {
            double uptime = double.Parse(File.ReadAllText("/proc/uptime").Split(' ')[0], CultureInfo.InvariantCulture);
            var processes = new List<ProcessInfo>();
            foreach (string directory in Directory.GetDirectories("/proc"))
            {
                uint id;
                string stat;
                if (!uint.TryParse(Path.GetFileName(directory), out id))
                {
                    continue;
                }

                try
                {
                    stat = File.ReadAllText(Path.Combine(directory, "stat"));
                }
                catch (IOException)
                {
                    continue;
                }

                // The command name stands in parentheses and may itself hold spaces or
                // parentheses; the fields after it start with the state (field 3).
                int nameStart = stat.IndexOf('(') + 1, nameEnd = stat.LastIndexOf(')');
                string[] fields = stat.Substring(nameEnd + 2).Split(' ');
                double processorSeconds = (ulong.Parse(fields[11]) + ulong.Parse(fields[12])) / ClockTicksPerSecond;
                double lifeSeconds = uptime - ulong.Parse(fields[19]) / ClockTicksPerSecond;
                processes.Add(new ProcessInfo
                {
                    Id = id,
                    ParentId = uint.Parse(fields[1]),
                    Name = stat.Substring(nameStart, nameEnd - nameStart),
                    PercentProcessorTime = lifeSeconds > 0 ? (ulong)(processorSeconds * 100 / lifeSeconds) : 0
                });
            }

            return processes;
        }
    }
}
