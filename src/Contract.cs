/*
 * Supplies one assertion helper that formats a message, logs it as an error and throws
 * InvalidOperationException when the condition is false; a true condition does nothing.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace BravaRex.Common
{
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:Elements should be documented", Justification = "<WIP>")]
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1629:DocumentationTextMustEndWithAPeriod", Justification = "<WIP>")]
    public static class Contract
    {
        public static void Assert(bool condition, string message, params object[] parameters)
        {
            if (!condition)
            {
                // Formatting happens only on failure; too few parameters for the placeholders
                // makes String.Format throw FormatException instead.
                string messageOut = String.Format(message, parameters);
                Log.LogError("ASSERT FAILURE: {0}", messageOut);
                throw new InvalidOperationException(messageOut);
            }
        }
    }
}
