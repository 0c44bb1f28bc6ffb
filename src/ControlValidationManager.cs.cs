using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace BravaRex.Common
{
    /// <summary>
    /// Manager for module validation tests
    /// </summary>
    public static class ControlValidationManager
    {
        /// <summary>
        /// Results of the validation tests per module
        /// </summary>
        public static List<ControlValidationResult> ValidationResults { get; private set; }

        /// <summary>
        /// Lock for the result manager
        /// </summary>
        static object resultLock;

        /// <summary>
        /// Constructor.  Initializes the list of validation results.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline", Justification = "Can't statically initialize a property")]
        static ControlValidationManager()
        {
            // The lock object is static and shared by every caller, so AddResult, Add and Clear
            // all serialize on the same monitor.
            resultLock = new object();
            ValidationResults = new List<ControlValidationResult>();
        }
        /// <summary>
        /// Adds the specified result to the list of validation results.
        /// </summary>
        /// <param name="result">Result for a control/module</param>
        public static void AddResult(ControlValidationResult result)
        {
            // List<T> is not thread-safe, and modules can report from several threads, so every
            // add and clear takes the same lock. A null result is stored as given.
            lock(resultLock)
            {
                ValidationResults.Add(result);
            }
        }
        /// <summary>
        /// Create and add a validation result.
        /// </summary>
        /// <param name="controlId">Module ID the validation result concerns</param>
        /// <param name="errType">See <see cref="ValidationErrorType"/></param>
        /// <param name="description">Report of the result of the validation</param>
        public static void Add(uint controlId, ValidationErrorType errType, string description)
        {
            lock(resultLock)
            {
                var result = new ControlValidationResult()
                {
                    Id = controlId,
                    Error = errType,
                    Description = description
                };
                ValidationResults.Add(result);
            }
        }

        /// <summary>
        /// Clears out the validation results in the list.
        /// </summary>
        public static void Clear()
        {
            lock(resultLock)
            {
                // Because clearing holds the same lock, a concurrent add lands either before the
                // clear and is dropped, or after it and is kept.
                ValidationResults.Clear();
            }
        }
    }
}
