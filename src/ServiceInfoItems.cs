namespace BravaRex.Common
{
    /// <summary>
    /// Service info item names.
    /// </summary>
    public static class ServiceInfoItems
    {
        /// <summary>
        /// Indicates if this processor is an engineering sample.
        /// </summary>
        public const string IsEngineeringSample = "IsEngineeringSample";

        /// <summary>
        /// Indicates if this processor model is unlocked for advanced overclocking features.
        /// </summary>
        public const string IsUnlockedPart = "IsUnlockedPart";

        /// <summary>
        /// The total number of physical CPU cores on this platform.
        /// </summary>
        public const string NumPhysicalCpuCores = "NumPhysicalCpuCores";

        /// <summary>
        /// The total number of logical CPU cores on this platform.
        /// </summary>
        public const string NumLogicalCpuCores = "NumLogicalCpuCores";

        /// <summary>
        /// Microprocessor family (SandyBridge, Westmere, etc.)
        /// </summary>
        public const string ProcessorFamily = "ProcessorFamily";

        /// <summary>
        /// The number of allowed overclocking turbo bins.
        /// </summary>
        public const string NumAllowedOCTurboBins = "NumAllowedOCTurboBins";

        /// <summary>
        /// Indicates if a hardware watchdog timer is present on the platform and available for OC use.
        /// </summary>
        public const string WatchdogPresent = "WatchdogPresent";

        /// <summary>
        /// Indicates if the watchdog is running.
        /// </summary>
        public const string WatchdogRunning = "WatchdogRunning";

        /// <summary>
        /// Indicates if the previous watchdog failed.
        /// </summary>
        public const string WatchdogFailed = "WatchdogFailed";

        /// <summary>
        /// Indicates if the processor can be overclocked using Turbo.
        /// </summary>
        public const string TurboOverclockable = "TurboOverclockable";

        /// <summary>
        /// Indicates if the processor has integrated graphics.
        /// </summary>
        public const string IsIntegratedGraphicsPresent = "IsIntegratedGraphicsPresent";

        /// <summary>
        /// The CPUID feature flags for this processor.
        /// </summary>
        public const string FeatureFlags = "FeatureFlags";

        /// <summary>
        /// The list of instruction sets supported by the processor.
        /// </summary>
        public const string InstructionSets = "InstructionSets";

        /// <summary>
        /// C-string brand ID, e.g. "Intel(R) Core(TM) i7-6700T CPU @ 2.80GHz".
        /// </summary>
        public const string BrandString = "BrandString";

        /// <summary>
        /// The microcode revision currently loaded on the processor.
        /// </summary>
        public const string MicrocodeUpdate = "MicrocodeUpdate";

        /// <summary>
        /// The XTU Service's export control protection session ID.
        /// </summary>
        public const string ServiceSessionId = "ServiceSessionId";

        /// <summary>
        /// The XTU Service's version
        /// </summary>
        public const string ServiceVersion = "ServiceVersion";

        /// <summary>
        /// The XTU Client's version
        /// </summary>
        public const string ClientVersion = "ClientVersion";

        /// <summary>
        /// The loaded Iocbios KMDF's driver version
        /// </summary>
        public const string IocbiosDriverVersion = "IocbiosDriverVersion";

        /// <summary>
        /// The Acpi agent's driver version
        /// </summary>
        public const string AcpiDriverVersion = "AcpiDriverVersion";

        /// <summary>
        /// The Watchdog agent's driver version
        /// </summary>
        public const string WdtDriverVersion = "WdtDriverVersion";

        /// <summary>
        /// Specifes if EIST is enabled
        /// </summary>
        public const string EistIsEnabled = "EistIsEnabled";

        /// <summary>
        /// Specifes if CPU Boost is enabled
        /// </summary>
        public const string TurboIsEnabled = "TurboIsEnabled";

        /// <summary>
        /// Specifes whether this CPU is turbo capable
        /// </summary>
        public const string IsTurboCapable = "IsTurboCapable";

        /// <summary>
        /// Specifies if overclocking is enabled
        /// </summary>
        public const string OverclockingIsEnabled = "OverclockingIsEnabled";

        /// <summary>
        /// Specifies if overclocking is locked via MSR
        /// </summary>
        public const string ProcessorGfxOCEnabled = "ProcessorGfxOCEnabled";

        /// <summary>
        /// Specifies if the BIOS settings are supported.
        /// </summary>
        public const string BiosSupported = "BiosSupported";

        /// <summary>
        /// Specifies if Core OC Ratio is enabled
        /// </summary>
        public const string ProcessorIACoreOCEnabled = "ProcessorIACoreOCEnabled";

        /// <summary>
        /// Specifes if Clr is enabled
        /// </summary>
        public const string ProcessorClrOCEnabled = "ProcessorClrOCEnabled";

        /// <summary>
        /// Specifies whether the favored core feature is supported or not
        /// </summary>
        public const string FavoredCoreSupported = "FavoredCoreSupported";

        /// <summary>
        /// Is Hardware P-States enabled
        /// </summary>
        public const string HwpEnabled = "HwpEnabled";

        /// <summary>
        /// Indicates if per core voltage is enabled for this CPU.
        /// </summary>
        public const string IsPerCoreVoltageEnabled = "IsPerCoreVoltageEnabled";
    }
}
