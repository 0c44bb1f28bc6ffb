/*
 * Names the numeric codes for an overclocking mailbox request: the domain it targets, the command
 * it issues, and the setting it reads or writes. All three enums are int-based, so a value casts
 * directly to and from an integer field of a request. Field identifiers form one flat index over
 * every setting, including per-core and memory timing entries.
 */
namespace BravaRex.Common.Oc
{
    /// <summary>
    /// Domain codes run 0x0 through 0x8 in order and then jump to 0xA; no member has 0x9, so
    /// casting 9 to this type yields an unnamed value that a switch over the members will not
    /// match.
    /// </summary>
    public enum MailboxDomain : int
    {
        IA = 0x0,
        GT = 0x1,
        CLR = 0x2,
        SA = 0x3,
        IOA = 0x4,
        IOD = 0x5,
        GTUnslice = 0x6,
        SAA = 0x7,
        VccU = 0x8,
        VccIN = 0xA
    }

    /// <summary>
    /// From 0x10 upward, commands come in pairs where the read code is even and its write code is
    /// the next odd number, e.g. VoltageFreqRead 0x10 and VoltageFreqWrite 0x11; the codes below
    /// 0x10 are reads with no write partner.
    /// </summary>
    public enum MailboxCommand:int
    {
        /// <summary>
        /// Zero is the invalid command, so a default-initialised MailboxCommand never names a real
        /// operation.
        /// </summary>
        InvalidCommand = 0x0,
        OCCapabilityRead = 0x1,
        PerCoreCapabilityRead = 0x2,
        ICCMaxVRRead = 0x4,
        ReferenceClkMonitorRead = 0x5,
        VoltageFreqRead = 0x10,
        VoltageFreqWrite = 0x11,
        SVIDConfigRead = 0x12,
        SVIDConfigWrite = 0x13,
        MiscGlobalConfigRead = 0x14,
        MiscGlobalConfigWrite = 0x15,
        ICCMaxRead = 0x16,
        ICCMaxWrite = 0x17,
        ResidencyStateRegulationRead = 0x18,
        ResidencyStateRegulationWrite = 0x19,
        AVXOffsetControlRead = 0x1A,
        AVXOffsetControlWrite = 0x1B,
        FavoredCoreRead = 0x1C,
        FavoredCoreWrite = 0x1D,
        RealTimeMemoryRead = 0x1E,
        RealTimeMemoryWrite = 0x1F
    }

    /// <summary>
    /// Field identifiers are contiguous from 0 to 202 with no gaps or duplicates, so they can serve
    /// as dense array indices or be iterated as a range.
    /// </summary>
    public enum MailboxFieldId:int
    {
        /// <summary>
        /// The first twelve fields repeat one order for the IA core, graphics and ring domains (max
        /// ratio, voltage target, voltage mode, voltage offset), so ClrVoltageMode is 4 * 2 + 2 =
        /// 10.
        /// </summary>
        IACoreMaxRatio = 0,
        IACoreVoltageTarget = 1,
        IACoreVoltageMode = 2,
        IACoreVoltageOffset = 3,
        GfxMaxRatio = 4,
        GfxVoltageTarget = 5,
        GfxVoltageMode = 6,
        GfxVoltageOffset = 7,
        ClrMaxRatio = 8,
        ClrVoltageTarget = 9,
        ClrVoltageMode = 10,
        ClrVoltageOffset = 11,
        SAVoltageOffset = 12,
        SAVoltageOffsetSKL = 13,
        IOAVoltageOffset = 14,
        IODVoltageOffset = 15,
        SVIDTarget = 16,
        SVIDDisable = 17,
        /// <summary>
        /// The IA, graphics and ring domains each have four capability fields in a fixed order
        /// (fused ratio limit, ratio supported, override supported, offset supported), starting at
        /// 18, 22 and 26.
        /// </summary>
        IAFusedMaxOCRatioLimit = 18,
        IARatioOCSupported = 19,
        IAVoltageOverrideSupported = 20,
        IAVoltageOffsetSupported = 21,
        GfxFusedMaxOCRatioLimit = 22,
        GfxRatioOCSupported = 23,
        GfxVoltageOverrideSupported = 24,
        GfxVoltageOffsetSupported = 25,
        ClrFusedMaxOCRatioLimit = 26,
        ClrRatioOCSupported = 27,
        ClrVoltageOverrideSupported = 28,
        ClrVoltageOffsetSupported = 29,
        SAVoltageOffsetSupported = 30,
        IOAVoltageOffsetSupported = 31,
        IODVoltageOffsetSupported = 32,
        /// <summary>
        /// The numbered fused limits sit at 32 plus their number, so FusedMaxCoreLimit1 is 33 and
        /// FusedMaxCoreLimit18 is 50.
        /// </summary>
        FusedMaxCoreLimit1 = 33,
        FusedMaxCoreLimit2 = 34,
        FusedMaxCoreLimit3 = 35,
        FusedMaxCoreLimit4 = 36,
        FusedMaxCoreLimit5 = 37,
        FusedMaxCoreLimit6 = 38,
        FusedMaxCoreLimit7 = 39,
        FusedMaxCoreLimit8 = 40,
        FusedMaxCoreLimit9 = 41,
        FusedMaxCoreLimit10 = 42,
        FusedMaxCoreLimit11 = 43,
        FusedMaxCoreLimit12 = 44,
        FusedMaxCoreLimit13 = 45,
        FusedMaxCoreLimit14 = 46,
        FusedMaxCoreLimit15 = 47,
        FusedMaxCoreLimit16 = 48,
        FusedMaxCoreLimit17 = 49,
        FusedMaxCoreLimit18 = 50,
        FIVRFaultEnable = 51,
        FIVREfficiencyMgmtEnable = 52,
        /// <summary>
        /// The trailing notes pair each value N with bit N+1 of capability word 66h, rolling into
        /// word 67h after bit 63, so 63 maps to 67h bit 0 and 68 to 67h bit 5.
        /// </summary>
        SAVoltageOffsetSupportedSKL = 53, // (OC_caps 66h [54] = Supported)
        SystemAgentIccMaxSVIDEnabled	= 54,	// (OC_caps 66h [55] = Supported)
        ProcessorGraphicsSliceIccMaxSVIDEnabled = 55, // (OC_caps 66h [56] = Supported)
        ProcessorGraphicsUnsliceIccMaxSVIDEnabled = 56, // (OC_caps 66h [57] = Supported)
        ProcessorCoreIccMaxSVIDEnabled = 57, // (OC_caps 66h [58] = Supported)
        ProcessorRingCacheIccMaxSVIDEnabled = 58, // (OC_caps 66h [59] = Supported)
        SystemAgentIccMaxVRAddress = 59,	// (OC_caps 66h [60] = Supported)
        ProcessorGraphicsSliceIccMaxVRAddress = 60, // (OC_caps 66h [61] = Supported)
        ProcessorGraphicsUnsliceIccMaxVRAddress = 61, // (OC_caps 66h [62] = Supported)
        ProcessorCoreIccMaxVRAddress = 62, // (OC_caps 66h [63] = Supported)
        ProcessorRingCacheIccMaxVRAddress = 63, // (OC_caps 67h [0] = Supported)
        SystemAgentIccMax = 64, // (OC_caps 67h [1] = Supported)
        ProcessorGraphicsSliceIccMax =	65,	// (OC_caps 67h [2] = Supported)
        ProcessorGraphicsUnsliceIccMax = 66, // (OC_caps 67h [3] = Supported)
        ProcessorCoreIccMax = 67, // (OC_caps 67h [4] = Supported)
        ProcessorRingCacheIccMax = 68, // (OC_caps 67h [5] = Supported)
        /// <summary>
        /// The unsliced graphics entries keep the order of the graphics fields at 4 to 7 and 22 to
        /// 25, combined into one run from 69 to 76.
        /// </summary>
        GfxUnsliceMaxRatio = 69,
        GfxUnsliceVoltageTarget = 70,
        GfxUnsliceVoltageMode = 71,
        GfxUnsliceVoltageOffset = 72,
        GfxUnsliceFusedMaxOcRatioLimit = 73,
        GfxUnsliceRatioOcSupported = 74,
        GfxUnsliceVoltageOverrideSupported = 75,
        GfxUnsliceVoltageOffsetSupported = 76,
        ReferenceClkRealTimeMonitor = 77,
        ResidencyStateRegulation = 78,
        VccUVoltageOffsetSupported = 79,
        VccUVoltageOffset = 80,
        VccINSupported = 81,
        VccIN = 82,
        AVXNegativeCoreRatioOffset = 83,
        AVX512NegativeCoreRatioOffset = 84,
        FavoredCoreRatioLimit = 85,
        /// <summary>
        /// Each per-core group below holds 18 entries for cores 0 to 17, so a core's field is the
        /// group's core-0 value plus the core index.
        /// </summary>
        ProcessorCore0RatioLimit = 86,
        ProcessorCore1RatioLimit = 87,
        ProcessorCore2RatioLimit = 88,
        ProcessorCore3RatioLimit = 89,
        ProcessorCore4RatioLimit = 90,
        ProcessorCore5RatioLimit = 91,
        ProcessorCore6RatioLimit = 92,
        ProcessorCore7RatioLimit = 93,
        ProcessorCore8RatioLimit = 94,
        ProcessorCore9RatioLimit = 95,
        ProcessorCore10RatioLimit = 96,
        ProcessorCore11RatioLimit = 97,
        ProcessorCore12RatioLimit = 98,
        ProcessorCore13RatioLimit = 99,
        ProcessorCore14RatioLimit = 100,
        ProcessorCore15RatioLimit = 101,
        ProcessorCore16RatioLimit = 102,
        ProcessorCore17RatioLimit = 103,
        /// <summary>
        /// The BDX-suffixed ratio limits form a second 18-entry block starting at 104, separate
        /// from the plain ratio limits at 86.
        /// </summary>
        ProcessorCore0RatioLimitBDX = 104,
        ProcessorCore1RatioLimitBDX = 105,
        ProcessorCore2RatioLimitBDX = 106,
        ProcessorCore3RatioLimitBDX = 107,
        ProcessorCore4RatioLimitBDX = 108,
        ProcessorCore5RatioLimitBDX = 109,
        ProcessorCore6RatioLimitBDX = 110,
        ProcessorCore7RatioLimitBDX = 111,
        ProcessorCore8RatioLimitBDX = 112,
        ProcessorCore9RatioLimitBDX = 113,
        ProcessorCore10RatioLimitBDX = 114,
        ProcessorCore11RatioLimitBDX = 115,
        ProcessorCore12RatioLimitBDX = 116,
        ProcessorCore13RatioLimitBDX = 117,
        ProcessorCore14RatioLimitBDX = 118,
        ProcessorCore15RatioLimitBDX = 119,
        ProcessorCore16RatioLimitBDX = 120,
        ProcessorCore17RatioLimitBDX = 121,
        /// <summary>
        /// Voltage override, offset and mode blocks start at 122, 140 and 158, each 18 apart, so
        /// ProcessorCore5VoltageOffset is 140 + 5 = 145 and core 17's mode is 158 + 17 = 175.
        /// </summary>
        ProcessorCore0VoltageOverride = 122,
        ProcessorCore1VoltageOverride = 123,
        ProcessorCore2VoltageOverride = 124,
        ProcessorCore3VoltageOverride = 125,
        ProcessorCore4VoltageOverride = 126,
        ProcessorCore5VoltageOverride = 127,
        ProcessorCore6VoltageOverride = 128,
        ProcessorCore7VoltageOverride = 129,
        ProcessorCore8VoltageOverride = 130,
        ProcessorCore9VoltageOverride = 131,
        ProcessorCore10VoltageOverride = 132,
        ProcessorCore11VoltageOverride = 133,
        ProcessorCore12VoltageOverride = 134,
        ProcessorCore13VoltageOverride = 135,
        ProcessorCore14VoltageOverride = 136,
        ProcessorCore15VoltageOverride = 137,
        ProcessorCore16VoltageOverride = 138,
        ProcessorCore17VoltageOverride = 139,
        ProcessorCore0VoltageOffset = 140,
        ProcessorCore1VoltageOffset = 141,
        ProcessorCore2VoltageOffset = 142,
        ProcessorCore3VoltageOffset = 143,
        ProcessorCore4VoltageOffset = 144,
        ProcessorCore5VoltageOffset = 145,
        ProcessorCore6VoltageOffset = 146,
        ProcessorCore7VoltageOffset = 147,
        ProcessorCore8VoltageOffset = 148,
        ProcessorCore9VoltageOffset = 149,
        ProcessorCore10VoltageOffset = 150,
        ProcessorCore11VoltageOffset = 151,
        ProcessorCore12VoltageOffset = 152,
        ProcessorCore13VoltageOffset = 153,
        ProcessorCore14VoltageOffset = 154,
        ProcessorCore15VoltageOffset = 155,
        ProcessorCore16VoltageOffset = 156,
        ProcessorCore17VoltageOffset = 157,
        ProcessorCore0VoltageMode = 158,
        ProcessorCore1VoltageMode = 159,
        ProcessorCore2VoltageMode = 160,
        ProcessorCore3VoltageMode = 161,
        ProcessorCore4VoltageMode = 162,
        ProcessorCore5VoltageMode = 163,
        ProcessorCore6VoltageMode = 164,
        ProcessorCore7VoltageMode = 165,
        ProcessorCore8VoltageMode = 166,
        ProcessorCore9VoltageMode = 167,
        ProcessorCore10VoltageMode = 168,
        ProcessorCore11VoltageMode = 169,
        ProcessorCore12VoltageMode = 170,
        ProcessorCore13VoltageMode = 171,
        ProcessorCore14VoltageMode = 172,
        ProcessorCore15VoltageMode = 173,
        ProcessorCore16VoltageMode = 174,
        ProcessorCore17VoltageMode = 175,
        PerCoreVoltageEnable = 176,
        realTimeMemoryEnabled= 177,
        /// <summary>
        /// The RT_ timing fields run from 178 to 202, right after realTimeMemoryEnabled at 177; the
        /// variants of one timing are consecutive, e.g. RT_tRDRD_sg to RT_tRDRD_dd are 185 to 188.
        /// </summary>
        RT_tREFI = 178,
        RT_tRFC = 179, 
        RT_tRP = 180,
        RT_tRAS = 181,
        RT_tFAW = 182,
        RT_tRRD_sg = 183, 
        RT_tRRD_dg = 184, 
        RT_tRDRD_sg = 185,
        RT_tRDRD_dg = 186,
        RT_tRDRD_dr = 187,
        RT_tRDRD_dd = 188,
        RT_tRDWR_sg = 189,
        RT_tRDWR_dg = 190,
        RT_tRDWR_dr = 191,
        RT_tRDWR_dd = 192,
        RT_tWRRD_sg = 193,
        RT_tWRRD_dg = 194,
        RT_tWRRD_dr = 195,
        RT_tWRRD_dd = 196,
        RT_tWRWR_sg = 197,
        RT_tWRWR_dg = 198,
        RT_tWRWR_dr = 199,
        RT_tWRWR_dd = 200,
        RT_tCKE = 201,
        RT_tCWL = 202
    }
}
