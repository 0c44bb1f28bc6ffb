/*
 * Holds constants for ACPI control handling: two single-bit flag values, a hardware value and a
 * display value for dynamic mode, and a fixed list of control identifiers exposed as a read-only
 * enumeration.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace BravaRex.Common
{
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:Elements should be documented", Justification = "<WIP>")]
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1629:DocumentationTextMustEndWithAPeriod", Justification = "<WIP>")]
    public class AcpiControlFlags
    {
        /// <summary>
        /// RealTimeSupport and DynamicModeSupport occupy different bits, so both can be OR-combined
        /// into one byte and tested separately.
        /// </summary>
        public const byte RealTimeSupport = 0x01;

        public const byte DynamicModeSupport = 0x02;

        public const uint DynamicModeHardwareValue = 0xFFFFFFFE;

        /// <summary>
        /// decimal.MaxValue is far above uint.MaxValue, so no converted uint reading can ever equal
        /// this display value.
        /// </summary>
        public const decimal DynamicModeDisplayValue = decimal.MaxValue;

        /// <summary>
        /// The list is not in ascending order, so a lookup has to scan it linearly.
        /// </summary>
        private static IEnumerable<uint> disallowedDynamicControl = new uint[] {
            1, 29, 30, 31, 32, 42, 43, 96, 97, 107, 108,
            218, 219, 220, 221, 222, 223, 224, 225,
            0, 59, 36, 73, 19, 20, 69, 63, 101, 64, 41, 71, 55, 52, 26, 49, 72
        };

        public static IEnumerable<uint> DisallowedDynamicControls
        {
            get
            {
                return disallowedDynamicControl;
            }
        }
    }
}
