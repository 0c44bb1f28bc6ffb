/*
 * Holds the state of one tuning control: its active, default and boot-time values, whether it can
 * be set or needs a reboot, and its allowed values.
 */
using System.Collections.Generic;

namespace BravaRex.Common
{
    public class TuningControlData
    {
        public uint   ControlId { get; set; }
        public decimal   Active { get; set; }
        public decimal Default { get; set; }
        public decimal   AtBoot { get; set; }
        public bool RebootRequired { get; set; }
        public bool Settable { get; set; }
        public bool SupportsDynamicMode { get; set; }
        public IEnumerable<decimal> SupportedValues { get; set; }
    }
}
