namespace BravaRex.Common
{
    /// <summary>
    /// Leaf numbers passed to the CPUID instruction. Extended leaves start at 0x80000000.
    /// </summary>
    public enum CpuInfoFunctionId : uint
    {
        PROCESSOR_FAMILY_MODEL = 0x00000001,
        /// <summary>
        /// Leaf 4 returns cache parameters. ECX chooses which cache is described.
        /// </summary>
        PROCESSOR_EDRAM_INFO = 4,
        PROCESSOR_TURBO_AVAILABLE = 0x00000006,
        /// <summary>
        /// Shares leaf 6 with turbo availability. Both flags come from one query and are read from
        /// different bits.
        /// </summary>
        PROCESSOR_DIGITAL_THERMAL_SENSOR_AVAILABLE = 0x00000006,
        PROCESSOR_CRYSTAL_CLOCK_TSC_RATE_RATIO = 0x00000015,
        PROCESSOR_TOPOLOGY = 0x0000000B,
        /// <summary>
        /// Returns the highest supported extended leaf. Check it before querying the leaves that
        /// follow.
        /// </summary>
        PROCESSOR_EXTENDED_FUNCTION_COUNT = 0x80000000,
        PROCESSOR_EXTENDED_FEATURES = 0x80000001,
        /// <summary>
        /// Leaves 0x80000002 to 0x80000004 each return part of the brand string. Join them in this
        /// order.
        /// </summary>
        PROCESSOR_BRAND_STRING_ONE = 0x80000002,
        PROCESSOR_BRAND_STRING_TWO = 0x80000003,
        PROCESSOR_BRAND_STRING_THREE = 0x80000004
    }

    /// <summary>
    /// Values placed in ECX before CPUID is run, for leaves that take a subleaf.
    /// </summary>
    public enum CpuInfoSubFunctionId : uint
    {
        /// <summary>
        /// Used with leaves that take no subleaf, so ECX does not carry an old value.
        /// </summary>
        PROCESSOR_SUBFUNCTION_ID_ECX_CLEAR = 0x00000000,
        /*NOTE:*/ /* Function 4 IS USED TO check the cache hiarchy; only need to check data cache with level=3 */
        /* For Jasper Forest, eDRAM info is the data cache with level =4 */
        PROCESSOR_EDRAM_INFO_ECX = 0x00000004
    }

}
