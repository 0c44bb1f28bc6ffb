using System;
using System.Diagnostics;
using System.Globalization;

namespace BravaRex.Common
{
    /// <summary>
    /// Writes the library's messages to System.Diagnostics.Trace, so they reach whatever trace
    /// listeners the hosting process has configured.
    /// </summary>
    public static class Log
    {
        public static void LogError(string format, params object[] args)
        {
            Trace.TraceError(Format(format, args));
        }

        public static void LogInformation(string format, params object[] args)
        {
            Trace.TraceInformation(Format(format, args));
        }

        public static void LogImportant(string format, params object[] args)
        {
            Trace.WriteLine(Format(format, args), "Important");
        }

        /// <summary>
        /// With no arguments the message is written as it is, so a finished string that holds
        /// braces (an exception's text, say) is not taken for a format string.
        /// </summary>
        private static string Format(string format, object[] args)
        {
            if (args == null || args.Length == 0)
            {
                return format;
            }

            return String.Format(CultureInfo.InvariantCulture, format, args);
        }
    }
}
