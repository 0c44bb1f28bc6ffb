/*
 * Checks that a false Contract.Assert throws InvalidOperationException with the formatted message
 * and writes an ASSERT FAILURE line to Trace, that Log.LogError passes an argument-free message
 * through unformatted, and that ControlValidationManager collects results until it is cleared.
 */
using System;
using System.Diagnostics;
using System.Text;
using Xunit;

namespace BravaRex.Common.Tests
{
    public class ContractTests
    {
        /// <summary>
        /// Trace.Listeners is shared by the whole process, and xUnit runs test classes in parallel,
        /// so writes can arrive from other threads; the lock keeps each append whole.
        /// </summary>
        private class RecordingListener : TraceListener
        {
            public readonly StringBuilder Text = new StringBuilder();

            public override void Write(string message)
            {
                lock (Text) Text.Append(message);
            }

            public override void WriteLine(string message)
            {
                lock (Text) Text.AppendLine(message);
            }
        }

        [Fact]
        public void FalseConditionThrowsAndIsTraced()
        {
            var listener = new RecordingListener();
            Trace.Listeners.Add(listener);
            try
            {
                // A true condition must not throw, whatever its message.
                Contract.Assert(true, "never {0}", 1);
                var error = Assert.Throws<InvalidOperationException>(() => Contract.Assert(false, "value {0} out of range", 7));
                Assert.Equal("value 7 out of range", error.Message);

                // A finished message with no arguments is written as it is, braces and all.
                Log.LogError("System.Exception: {not a format}");
            }
            finally
            {
                // Removing the listener before the checks stops later trace output from landing in
                // the buffer.
                Trace.Listeners.Remove(listener);
            }

            // Contains rather than Equal, because other threads may have traced text while the
            // listener was attached.
            Assert.Contains("ASSERT FAILURE: value 7 out of range", listener.Text.ToString());
            Assert.Contains("System.Exception: {not a format}", listener.Text.ToString());
        }

        [Fact]
        public void ValidationResultsAreAddedThenCleared()
        {
            ControlValidationManager.Add(7, ValidationErrorType.InvalidId, "unknown control");
            ControlValidationManager.AddResult(new ControlValidationResult { Id = 8, Error = ValidationErrorType.DuplicateId });
            Assert.Contains(ControlValidationManager.ValidationResults,
                r => r.Id == 7 && r.Error == ValidationErrorType.InvalidId && r.Description == "unknown control");
            Assert.Contains(ControlValidationManager.ValidationResults, r => r.Id == 8);

            // The result list is static, so without Clear, entries from this test would still be
            // there for the next test that reads it.
            ControlValidationManager.Clear();
            Assert.Empty(ControlValidationManager.ValidationResults);
        }
    }
}
