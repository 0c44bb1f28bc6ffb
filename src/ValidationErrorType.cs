/*
 * Codes the results of validation checks; NoError is zero, so an unset or default value reads as
 * no error.
 */
namespace BravaRex.Common
{
    public enum ValidationErrorType
    {
        /// <summary>
        /// Failure codes run 1 through 18 without gaps, and every value is explicit, so a new
        /// member needs the next unused number.
        /// </summary>
        NoError = 0,
        NullObject = 1,
        InvalidId = 2,
        SupportedValuesNotUnique = 3,
        SupportedValueCountInvalid = 4,
        DefaultValueNotSupported = 5,
        InvalidMinMax = 6,
        InvalidDisplayStepSize = 7,
        InvalidStepSize = 8,
        SmiValueOutOfRange = 9,
        NoSmiValue = 10,
        ActiveValueNotSupported = 11,
        RealtimeValueNotSupported = 12,
        DuplicateId = 13,
        UnsupportedTurboRatio = 14,
        InvalidAcpi = 15,
        RealTimeNotSupportedForDynamicControls = 16,
        DynamicControlValuesListMustNotContainHwControlValue = 17,
        DynamicControlModeWhiteList = 18
    }
}
