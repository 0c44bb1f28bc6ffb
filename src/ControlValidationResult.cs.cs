using System;

namespace BravaRex.Common
{
    /// <summary>
    /// Structure representing the results of module validation
    /// </summary>
    public class ControlValidationResult
    {
        #region public members

        /// <summary>
        /// Identity of the module whose results this class represents
        /// </summary>
        public uint Id { get; set; }

        /// <summary>
        /// Type of validation error encountered
        /// </summary>
        public ValidationErrorType Error { get; set; }

        /// <summary>
        /// Error details
        /// </summary>
        public string Description { get; set; }

        #endregion

    }
}
