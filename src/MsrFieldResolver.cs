/*
 * Builds a fixed in-memory table of processor model-specific register fields. Each entry pairs an
 * MsrFieldId with a register address, a starting bit, a bit width, a display name, the processor
 * families it is tagged for and, on some entries, a real-time flag. The constructor puts an empty
 * list in Fields and then fills it through InitializeMsrFields, so a new resolver already exposes
 * the whole table and needs no separate setup call. Entries are created with the
 * MsrFieldInfo.DescribedAs fluent builder and appended in source order, and Fields keeps that
 * order. Many entries are different bit slices of one register, and a few describe the same slice
 * under different ids.
 */
using System.Collections.Generic;

namespace BravaRex.Common
{
    /// <summary>
    /// Owns the register field table. It takes no inputs, so every instance built by the
    /// constructor holds the same entries in the same order.
    /// </summary>
    public class MsrFieldResolver
    {
        /// <summary>
        /// Installs an empty list first and then builds the table synchronously, so construction
        /// finishes with Fields fully populated.
        /// </summary>
        public MsrFieldResolver()
        {
            // Placeholder that InitializeMsrFields replaces. It keeps Fields non-null before the
            // populated list is assigned.
            this.Fields = new List<MsrFieldInfo>();

            // The whole table is built here, inside construction, so each new resolver repeats the
            // build and the log call.
            this.InitializeMsrFields();
        }

        /// <summary>
        /// The getter hands out the list object itself, not a copy. That is why entries added to
        /// the local list after the assignment inside InitializeMsrFields still appear here. Only
        /// this class can replace the list.
        /// </summary>
        public List<MsrFieldInfo> Fields { get; private set; }

        /// <summary>
        /// Builds every entry into a local list and publishes it through Fields. In every entry,
        /// offset plus length is at most 64, so each slice fits inside one 64-bit register. For
        /// example, offset 56 with length 8 ends exactly at bit 63.
        /// </summary>
        private void InitializeMsrFields()
        {
            // Writes a marker through Log.LogImportant on each build. The method is called only
            // from the constructor, so this happens once per new resolver.
            Log.LogImportant("InitializeMsrFields called");
            // Holds this instance's monitor while the list is filled, assigned and extended. Any
            // other code that locks on the same resolver waits until the table is complete.
            lock (this)
            {
                // Entries collect here first. Fields keeps the constructor's empty list until the
                // assignment near the end swaps in this one.
                var fields = new List<MsrFieldInfo>();

                // Whole-register entry: offset 0 with length 64 spans bits 0 through 63 of address
                // 0x10. It carries all thirteen family tags that the broadly applicable entries in
                // this table use.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.Rdtsc)
                    .AddressIs(0x10)
                    .OffsetIs(0)
                    .LengthIs(64)
                    .NameIs("IA32_TIME_STAMP_COUNTER: Timestamp Count (R/W)")
                    .Nehalem
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake);
                // First of several slices of address 0xce; this one is bits 8 through 15. Other
                // entries take bits 27, 28, 29, 30, 33-34, 40-47 and 57 of the same register, and
                // none of these slices overlap.
                fields.Add(MsrFieldInfo.DescribedAs
                     .IdIs(MsrFieldId.MaxNonTurboRatio)
                    .AddressIs(0xce)
                    .OffsetIs(8)
                    .LengthIs(8)
                    .NameIs("PLATFORM_INFO: Max Non-Turbo Ratio (RO)")
                    .Nehalem
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake);
                // Takes the upper half of the register: offset 32 with length 32 spans bits 32
                // through 63. No entry in this table covers bits 0 through 31 of 0x8b.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.MicrocodeUpdate)
                    .AddressIs(0x8b) // The MSR_BIOS_SIGN_ID Ia32_Bios_Sign_Id
                    .OffsetIs(32)
                    .LengthIs(32)
                    .NameIs("IA32_BIOS_SIGN_ID: Microcode Update Signature (R/W)")
                    .Nehalem
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake);
                // Whole 64-bit value of address 0x38d, tagged for all thirteen families.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.FixedCtrControl)
                    .AddressIs(0x38d)
                    .OffsetIs(0)
                    .LengthIs(64)
                    .NameIs("IA32_FIXED_CTR_CTRL (R/W)")
                    .Nehalem
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake);
                // Whole 64-bit value of address 0x38f, tagged for the same thirteen families as
                // the counter-control entry above.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.PerfGlobalControl)
                    .AddressIs(0x38f)
                    .OffsetIs(0)
                    .LengthIs(64)
                    .NameIs("IA32_PERF_GLOBAL_CTRL (R/W)")
                    .Nehalem
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake);
                // Whole 64-bit value of address 0x30A. The next entry uses the neighbouring
                // address 0x30B with the same layout.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.FixedCtr1)
                    .AddressIs(0x30A)
                    .OffsetIs(0)
                    .LengthIs(64)
                    .NameIs("IA32_FIXED_CTR1 (R/W)")
                    .Nehalem
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake);

                // Same shape as FixedCtr1 one address higher: offset 0, length 64, all thirteen
                // families.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.FixedCtr2)
                    .AddressIs(0x30B)
                    .OffsetIs(0)
                    .LengthIs(64)
                    .NameIs("IA32_FIXED_CTR2 (R/W)")
                    .Nehalem
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake);

                // Whole-register entry for 0x19c. Its name text is reused by the next entry at a
                // different address.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.IA32ThermStatus)
                    .AddressIs(0x19c) // IA32_THERM_STATUS_ADDR
                    .OffsetIs(0)
                    .LengthIs(64)
                    .NameIs("IA32_THERM_STATUS (RO)")
                    .Nehalem
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake);
                // Has the same name text as the IA32ThermStatus entry above but reads address
                // 0x1B1, so only the id and address tell the two apart. Its tags start at
                // SandyBridge, so Nehalem is not tagged. Bits 16-22 of this register are also
                // described separately as IA32DigitalReadOut.
                fields.Add(MsrFieldInfo.DescribedAs
                     .IdIs(MsrFieldId.IA32PackageThermStatus)
                     .AddressIs(0x1B1)
                     .OffsetIs(0)
                     .LengthIs(64)
                     .NameIs("IA32_THERM_STATUS (RO)")
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake);

                // Starts eight byte-wide slices of address 0x1ad. TurboRatio1 at offset 0 takes
                // bits 0-7, and each following id moves up 8 bits, ending with TurboRatio8 at bits
                // 56-63. All eight set RealTimeIs(true).
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.TurboRatio1)
                    .AddressIs(0x1ad)
                    .OffsetIs(0)
                    .LengthIs(8)
                    .NameIs("TURBO_RATIO_LIMIT: MAX RATIO LIMIT 1C (R/W)")
                    .Nehalem
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake
                    .RealTimeIs(true));
                // Second byte of 0x1ad: offset 8, length 8, so bits 8 through 15. An 8-bit slice
                // holds 0 through 255.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.TurboRatio2)
                    .AddressIs(0x1ad)
                    .OffsetIs(8)
                    .LengthIs(8)
                    .NameIs("TURBO_RATIO_LIMIT: MAX RATIO LIMIT 2C (R/W)")
                    .Nehalem
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake
                    .RealTimeIs(true));
                // Third byte of 0x1ad, bits 16 through 23, following the 8-bit stride started by
                // TurboRatio1.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.TurboRatio3)
                    .AddressIs(0x1ad)
                    .OffsetIs(16)
                    .LengthIs(8)
                    .NameIs("TURBO_RATIO_LIMIT: MAX RATIO LIMIT 3C (R/W)")
                    .Nehalem
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake
                    .RealTimeIs(true));
                // Fourth byte of 0x1ad, bits 24 through 31, which completes the lower 32 bits of
                // the register.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.TurboRatio4)
                    .AddressIs(0x1ad)
                    .OffsetIs(24)
                    .LengthIs(8)
                    .NameIs("TURBO_RATIO_LIMIT: MAX RATIO LIMIT 4C (R/W)")
                    .Nehalem
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake
                    .RealTimeIs(true));
                // Fifth byte of 0x1ad, bits 32 through 39, the first slice in the upper half of
                // the register.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.TurboRatio5)
                    .AddressIs(0x1ad)
                    .OffsetIs(32)
                    .LengthIs(8)
                    .NameIs("TURBO_RATIO_LIMIT: MAX RATIO LIMIT 5C (R/W)")
                    .Nehalem
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake
                    .RealTimeIs(true));
                // Sixth byte of 0x1ad, bits 40 through 47.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.TurboRatio6)
                    .AddressIs(0x1ad)
                    .OffsetIs(40)
                    .LengthIs(8)
                    .NameIs("TURBO_RATIO_LIMIT: MAX RATIO LIMIT 6C (R/W)")
                    .Nehalem
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake
                    .RealTimeIs(true));
                // Seventh byte of 0x1ad, bits 48 through 55.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.TurboRatio7)
                    .AddressIs(0x1ad)
                    .OffsetIs(48)
                    .LengthIs(8)
                    .NameIs("TURBO_RATIO_LIMIT: MAX RATIO LIMIT 7C (R/W)")
                    .Nehalem
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake
                    .RealTimeIs(true));
                // Last byte of 0x1ad, bits 56 through 63. Together with TurboRatio1 through
                // TurboRatio7 it covers all 64 bits. The later TurboRatio entry reads the same 64
                // bits as one value for SkylakeE.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.TurboRatio8)
                    .AddressIs(0x1ad)
                    .OffsetIs(56)
                    .LengthIs(8)
                    .NameIs("TURBO_RATIO_LIMIT: MAX RATIO LIMIT 8C (R/W)")
                    .Nehalem
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake
                    .RealTimeIs(true));
                // Continues the numbering at the next address, 0x1ae, bits 0-7, and is tagged only
                // for BroadwellE and SkylakeE. The same register is also described whole by
                // TRLRange and at bit 63 by BiosPcuSemaphore.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.TurboRatio9)
                    .AddressIs(0x1ae)
                    .OffsetIs(0)
                    .LengthIs(8)
                    .NameIs("TURBO_RATIO_LIMIT: MAX RATIO LIMIT 9C (R/W)")
                    .BroadwellE
                    .SkylakeE
                    .RealTimeIs(true));
                // Bits 8 through 15 of 0x1ae, with the same two family tags as TurboRatio9.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.TurboRatio10)
                    .AddressIs(0x1ae)
                    .OffsetIs(8)
                    .LengthIs(8)
                    .NameIs("TURBO_RATIO_LIMIT: MAX RATIO LIMIT 10C (R/W)")
                    .BroadwellE
                    .SkylakeE
                    .RealTimeIs(true));
                // Upper 16-bit half of the low word of 0x35, bits 16 through 31. The next entry
                // takes bits 0-15 of the same register, so the two slices sit side by side without
                // overlap.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.CoreCount)
                    .AddressIs(0x35) //    // CORE_THREAD_COUNT_ADDR
                    .OffsetIs(16)
                    .LengthIs(16)
                    .NameIs("CORE_THREAD_COUNT: Core Count (RO)")
                     .Nehalem
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake);
                // Bits 0 through 15 of 0x35. A 16-bit slice holds 0 through 65535.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.ThreadCount)
                    .AddressIs(0x35) //    // CORE_THREAD_COUNT_ADDR
                     .OffsetIs(0)
                     .LengthIs(16)
                     .NameIs("CORE_THREAD_COUNT: Thread Count (RO)")
                     .Nehalem
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake);
                // Single bit 30 of 0xCE. C# hex literals ignore letter case, so 0xCE and 0xce are
                // the same register, and this flag sits beside the other PLATFORM_INFO slices.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.TccOffsetProgramable)
                    .AddressIs(0xCE)
                    .OffsetIs(30)
                    .LengthIs(1)
                    .NameIs("PLATFORM_INFO: Programmable TCC Activation Offset (RO)")
                    .Nehalem
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake);
                // Bits 24 through 27 of 0x1a2, a 4-bit value from 0 to 15. The
                // TccActivationOffset_HswUlx entry below starts at the same bit with width 6. For
                // the families tagged in both entries, two ids therefore describe overlapping
                // bits.
                fields.Add(MsrFieldInfo.DescribedAs
                     .IdIs(MsrFieldId.TccActivationOffset)
                     .AddressIs(0x1a2)
                     .OffsetIs(24)
                     .LengthIs(4)
                     .NameIs("TEMPERATURE_TARGET: TCC Activation Offset (R/W)")
                     .Nehalem
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake);
                // Bits 16 through 23 of 0x1a2, directly below the activation-offset slices that
                // begin at bit 24.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.IA32TemperatureTarget)
                    .AddressIs(0x1a2)
                    .OffsetIs(16)
                    .LengthIs(8)
                    .NameIs("IA32_TEMPERATURE_TARGET: TCC Activation Temperature (RO)")
                    .Nehalem
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake);
                // Bits 24 through 29 of 0x1a2, so values 0 to 63 against the 0 to 15 of the 4-bit
                // slice above. Tags start at Haswell and do not include Nehalem, SandyBridge,
                // SandyBridgeE, IvyBridge or IvyBridgeE.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.TccActivationOffset_HswUlx)
                    .AddressIs(0x1a2)
                    .OffsetIs(24)
                    .LengthIs(6)
                    .NameIs("TEMPERATURE_TARGET (ULX Only): TCC Activation Offset (R/W)")
                    .Haswell
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake);

                // Lies in the same register as IA32PackageThermStatus (address 0x1b1) and takes
                // bits 16 through 22. A 7-bit slice holds 0 through 127.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.IA32DigitalReadOut)
                    .AddressIs(0x1b1)
                    .OffsetIs(16)
                    .LengthIs(7)
                    .NameIs("TEMPERATURE_TARGET : Digital Read Out (RO)")
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake);
                // Single bit 28 of 0xce. Bits 27, 28, 29 and 30 of this register are four adjacent
                // one-bit entries.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.RatioLimitProgrammable)
                    .AddressIs(0xce)
                    .OffsetIs(28)
                    .LengthIs(1)
                    .NameIs("PLATFORM_INFO: Programmable Ratio Limits for Turbo Mode (RO)")
                    .Nehalem
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake);
                // Single bit 29 of 0xce, between the ratio-limit flag at 28 and the TCC-offset
                // flag at 30.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.PowerLimitEnable)
                     .AddressIs(0xce)
                     .OffsetIs(29)
                     .LengthIs(1)
                     .NameIs("PLATFORM_INFO: Power Limit Enable (RO)")
                     .Nehalem
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake);

                // Bits 33 and 34 of 0xCE, a 2-bit count from 0 to 3. It is the only slice of this
                // register in bits 32-39. Tags start at IvyBridge and do not include IvyBridgeE.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.NumConfigTdpLevels)
                     .AddressIs(0xCE)
                     .OffsetIs(33)
                     .LengthIs(2)
                     .NameIs("PLATFORM_INFO: Number of Config TDP levels (RO)")
                     .IvyBridge
                    .Haswell
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake);
                // Single bit 27 of 0xCE, the lowest of the four adjacent one-bit flags in this
                // register.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.EngineeringSample)
                     .AddressIs(0xCE)
                     .OffsetIs(27)
                     .LengthIs(1)
                     .NameIs("PLATFORM_INFO: Sample (RO)")
                     .Nehalem
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake);
                // Bit 38 of 0x1a0. NameIs comes after the family tags in this entry; the table
                // uses both orders of the chain.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.TurboModeDisable)
                    .AddressIs(0x1a0)
                    .OffsetIs(38)
                    .LengthIs(1)
                    .Nehalem
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake
                    .NameIs("IA32_MISC_ENABLES: Turbo Mode Disable (R/W)"));
                // Bit 16 of the same 0x1a0 register as TurboModeDisable.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.EistEnable)
                     .AddressIs(0x1A0)
                     .OffsetIs(16)
                     .LengthIs(1)
                     .Nehalem
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake
                    .NameIs("IA32_MISC_ENABLES: EIST Mode Enabled (RO)"));
                // First of four entries at 0x1ac tagged only for Nehalem. The layout is a power
                // limit in bits 0-14 with its enable at bit 15, and a current limit in bits 16-30
                // with its enable at bit 31. This entry is bit 15.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.TurboPowerOverrideEnable)
                    .AddressIs(0x1ac)
                    .OffsetIs(15)
                    .LengthIs(1)
                    .Nehalem
                    .NameIs("TURBO_POWER_CURRENT_LIMIT: TDP Limit Override Enable (RW)")
                    .RealTimeIs(true));
                // Bits 0 through 14 of 0x1ac, a 15-bit value from 0 to 32767. The enable bit at 15
                // is a separate entry.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.TurboPower)
                    .AddressIs(0x1ac)
                    .OffsetIs(0)
                    .LengthIs(15)
                    .Nehalem
                    .NameIs("TURBO_POWER_CURRENT_LIMIT: TDP Limit (RW)")
                    .RealTimeIs(true));
                // Bit 31 of 0x1ac, the enable bit that follows the current limit in bits 16-30.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.TurboCurrentOverrideEnable)
                    .AddressIs(0x1ac)
                    .OffsetIs(31)
                    .LengthIs(1)
                    .Nehalem
                    .NameIs("TURBO_POWER_CURRENT_LIMIT: TDC Limit Override Enable (RW)")
                    .RealTimeIs(true));
                // Bits 16 through 30 of 0x1ac. Address 0x1ac is also used at bit 63 by
                // BroadwellSemaphoreBit for BroadwellE, which these Nehalem entries don't overlap.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.TurboCurrent)
                    .AddressIs(0x1ac)
                    .OffsetIs(16)
                    .LengthIs(15)
                    .Nehalem
                    .NameIs("TURBO_POWER_CURRENT_LIMIT: TDC Limit (RW)")
                    .RealTimeIs(true));

                // Bit 20 of 0x194. Tags start at IvyBridge, while the bins entry below also
                // includes SandyBridge and SandyBridgeE.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.OverclockingLock)
                    .AddressIs(0x194)
                    .OffsetIs(20)
                    .LengthIs(1)
                    .NameIs("FLEX_RATIO: OC_LOCK (RW/L)")
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake
                    );

                // Bits 17 through 19 of 0x194, a 3-bit count from 0 to 7, directly below the lock
                // bit at 20.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.OverclockingBinsSupported)
                    .AddressIs(0x194)
                    .OffsetIs(17)
                    .LengthIs(3)
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake
                    .NameIs("FLEX_RATIO: Number of overclocking bins supported (RO)")
                    );

                // Bits 0 through 7 of 0x194. It is tagged only for SandyBridge, SandyBridgeE,
                // IvyBridge and IvyBridgeE, and is marked real-time.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.OverclockingExtraVoltage)
                    .AddressIs(0x194)
                    .OffsetIs(0)
                    .LengthIs(8)
                    .NameIs("FLEX_RATIO: Over Clocking Extra Voltage (R/W)")
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .IvyBridgeE
                    .RealTimeIs(true)
                    );
                // Bits 16 through 19 of 0x606. The three unit slices of this register are power in
                // bits 0-3, energy in bits 8-12 and time in bits 16-19.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.PackageTimeUnit)
                    .AddressIs(0x606)
                    .OffsetIs(16)
                    .LengthIs(4)
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake
                    .NameIs("PACKAGE_POWER_SKU_UNIT: TIME_UNIT (RO)")
             );

                // Bits 8 through 12 of 0x606, a 5-bit value from 0 to 31.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.PackageEnergyUnit)
                    .AddressIs(0x606)
                    .OffsetIs(8)
                    .LengthIs(5)
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake
                    .NameIs("PACKAGE_POWER_SKU_UNIT: ENERGY_UNIT (RO)")
                    );

                // Bits 0 through 3 of 0x606, a 4-bit value from 0 to 15.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.PackagePowerUnit)
                    .AddressIs(0x606)
                    .OffsetIs(0)
                    .LengthIs(4)
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake
                    .NameIs("PACKAGE_POWER_SKU_UNIT: POWER_UNIT (RO)")
                    );

                // Bits 0 through 14 of 0x610. Entries for this register take bits 0-14, 15, 17-23,
                // 32-46, 47, 49-55 and 63, so the upper limit, enable and time slices repeat the
                // lower ones 32 bits higher.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.PkgExtWinTdpLimit)
                    .AddressIs(0x610)
                    .OffsetIs(0)
                    .LengthIs(15)
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .BroadwellE
                    .Skylake
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake
                    .NameIs("TURBO_POWER_LIMIT: POWER_LIMIT_1 (RW/L)")
                    .RealTimeIs(true)
                    );

                // Bit 15 of 0x610. Unlike the limit and time slices next to it, this entry has no
                // RealTimeIs call.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.PkgExtWinTdpEnable)
                    .AddressIs(0x610)
                    .OffsetIs(15)
                    .LengthIs(1)
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .BroadwellE
                    .Skylake
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake
                    .NameIs("TURBO_POWER_LIMIT: POWER_LIMIT_1_EN (RO)")
                    );

                // Bits 17 through 23 of 0x610, a 7-bit value from 0 to 127. Bit 16 lies between
                // this slice and the enable bit and is not described.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.PkgExtWinTdpTime)
                    .AddressIs(0x610)
                    .OffsetIs(17)
                    .LengthIs(7)
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .BroadwellE
                    .Skylake
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake
                    .NameIs("TURBO_POWER_LIMIT: POWER_LIMIT_1_TIME (RW/L)")
                    .RealTimeIs(true)
                    );

                // Bits 32 through 46 of 0x610, the same 15-bit width as POWER_LIMIT_1 shifted up
                // by 32.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.PkgShortWinTdpLimit)
                    .AddressIs(0x610)
                    .OffsetIs(32)
                    .LengthIs(15)
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .BroadwellE
                    .Skylake
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake
                    .NameIs("TURBO_POWER_LIMIT: POWER_LIMIT_2 (RW/L)")
                    .RealTimeIs(true)
                    );

                // Bit 47 of 0x610. Its tags do not include HaswellE, BroadwellE or SkylakeE, which
                // the POWER_LIMIT_2 entry above carries.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.PkgShortWinTdpEnable)
                    .AddressIs(0x610)
                    .OffsetIs(47)
                    .LengthIs(1)
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .Skylake
                    .Kabylake
                    .CoffeeLake
                    .NameIs("TURBO_POWER_LIMIT: POWER_LIMIT_2_EN (RW/L)")
                    .RealTimeIs(true)
                    );

                // Bits 49 through 55 of 0x610, mirroring POWER_LIMIT_1_TIME 32 bits higher. It is
                // tagged only for SandyBridge, SandyBridgeE and IvyBridgeE.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.PkgShortWinTdpTime)
                    .AddressIs(0x610)
                    .OffsetIs(49)
                    .LengthIs(7)
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridgeE
                    .NameIs("TURBO_POWER_LIMIT: POWER_LIMIT_2_TIME (RW/L)")
                    .RealTimeIs(true)
                    );
                // Top bit of 0x610, offset 63 with length 1.
                fields.Add(MsrFieldInfo.DescribedAs
                   .IdIs(MsrFieldId.PkgTurboPowerLimitLock)
                   .AddressIs(0x610)
                   .OffsetIs(63)
                   .LengthIs(1)
                   .SandyBridge
                   .SandyBridgeE
                   .IvyBridge
                   .Haswell
                   .IvyBridgeE
                   .Broadwell
                   .HaswellE
                   .Skylake
                   .Kabylake
                   .BroadwellE
                   .SkylakeE
                   .CoffeeLake
                   .NameIs("TURBO_POWER_LIMIT: Lock (RW/L)")
                   );

                // Bits 0 through 31 of 0x611, so the slice holds values from 0 to 4294967295.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.PkgEnergyCounter)
                    .AddressIs(0x611)
                    .OffsetIs(0)
                    .LengthIs(32)
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .BroadwellE
                    .Skylake
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake
                    .NameIs("PACKAGE_ENERGY_STATUS: PACKAGE_ENERGY_COUNTER (RO)")
                    );

                // Bits 48 through 54 of 0x614. This register's entries take TDP in bits 0-14,
                // minimum in 16-30, maximum in 32-46 and maximum time in 48-54.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.PkgTimeLimitMax)
                    .AddressIs(0x614)
                    .OffsetIs(48)
                    .LengthIs(7)
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .BroadwellE
                    .Skylake
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake
                    .NameIs("PACKAGE_POWER_SKU: PACKAGE_MAX_TIME (RO)")
                    );

                // Bits 32 through 46 of 0x614, a 15-bit value.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.PkgPowerLimitMax)
                    .AddressIs(0x614)
                    .OffsetIs(32)
                    .LengthIs(15)
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake
                    .NameIs("PACKAGE_POWER_SKU: PACKAGE_MAX_POWER (RO)")
                    );

                // Bits 16 through 30 of 0x614, a 15-bit value.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.PkgPowerLimitMin)
                    .AddressIs(0x614)
                    .OffsetIs(16)
                    .LengthIs(15)
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake
                    .NameIs("PACKAGE_POWER_SKU: PACKAGE_MIN_POWER (RO)")
                    );

                // Bits 0 through 14 of 0x614, the lowest slice of the register.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.PkgTdpLimit)
                    .AddressIs(0x614)
                    .OffsetIs(0)
                    .LengthIs(15)
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake
                    .NameIs("PACKAGE_POWER_SKU: PACKAGE_TDP_POWER (RO)")
                    );

                // Bit 31 of 0x601. IACoreCurrentLimitLock below has the same address, offset and
                // length under a different id with a different family list.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.PackageCurrentLimitLock)
                    .AddressIs(0x601)
                    .OffsetIs(31)
                    .LengthIs(1)
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .BroadwellE
                    .SkylakeE
                    .NameIs("VR_CURRENT_CONFIG: CURRENT_LIMIT_LOCK (R/W-L)")
                    );

                // Bits 0 through 12 of 0x601, a 13-bit value from 0 to 8191. IACoreCurrentLimit
                // describes the same slice under another id.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.PackageCurrentLimit)
                    .AddressIs(0x601)
                    .OffsetIs(0)
                    .LengthIs(13)
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .BroadwellE
                    .SkylakeE
                    .NameIs("VR_CURRENT_CONFIG: CURRENT_LIMIT (R/W-L)")
                    .RealTimeIs(true)
                    );

                // Bit 31 of 0x638, tagged for SandyBridge, SandyBridgeE, IvyBridge and IvyBridgeE.
                // The 0x638 entries use the same offsets as the first half of 0x610: limit 0-14,
                // enable 15, time 17-23 and lock 31.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.IACoreTurboPowerLimitLock)
                    .AddressIs(0x638)
                    .OffsetIs(31)
                    .LengthIs(1)
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .IvyBridgeE
                    .NameIs("PRIMARY_PLANE_TURBO_POWER_LIMIT: Lock (RW/L)")
                );
                // Bits 17 through 23 of 0x638. There is no RealTimeIs call here, while the enable
                // and limit entries for this register set it to true.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.IACorePowerLimitTime)
                    .AddressIs(0x638)
                    .OffsetIs(17)
                    .LengthIs(7)
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .IvyBridgeE
                    .NameIs("PRIMARY_PLANE_TURBO_POWER_LIMIT: POWER_LIMIT_TIME (RW/L)")
                    );

                // Bit 15 of 0x638, directly above the 15-bit limit.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.IACorePowerLimitEnable)
                    .AddressIs(0x638)
                    .OffsetIs(15)
                    .LengthIs(1)
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .IvyBridgeE
                    .NameIs("PRIMARY_PLANE_TURBO_POWER_LIMIT: POWER_LIMIT_EN (RW/L)")
                    .RealTimeIs(true)
                    );

                // Bits 0 through 14 of 0x638, a 15-bit value from 0 to 32767.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.IACoreTurboPowerLimitMax)
                    .AddressIs(0x638)
                    .OffsetIs(0)
                    .LengthIs(15)
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .IvyBridgeE
                    .NameIs("PRIMARY_PLANE_TURBO_POWER_LIMIT: POWER_LIMIT (RW/L)")
                    .RealTimeIs(true)
                    );

                // Bits 0 through 31 of 0x639. It is tagged for every family except Nehalem, a
                // wider list than the 0x638 entries above.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.IACoreEnergyCount)
                    .AddressIs(0x639)
                    .OffsetIs(0)
                    .LengthIs(32)
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake
                    .NameIs("PRIMARY_PLANE_ENERGY_STARTUS: PRI_ENERGY_COUNTER (RO)")
                    );

                // Same slice as PackageCurrentLimitLock: bit 31 of 0x601. This list adds
                // SandyBridge, SandyBridgeE and IvyBridge, and does not include Skylake, Kabylake
                // or CoffeeLake.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.IACoreCurrentLimitLock)
                    .AddressIs(0x601)
                    .OffsetIs(31)
                    .LengthIs(1)
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .BroadwellE
                    .SkylakeE
                    .NameIs("PRIMARY_PLANE_CURRENT_CONFIG: CURRENT_LIMIT_LOCK (RW/L)")
                    );

                // Same bits 0 through 12 of 0x601 as PackageCurrentLimit, with that entry's family
                // list plus SandyBridge, SandyBridgeE and IvyBridge. Both entries are real-time.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.IACoreCurrentLimit)
                    .AddressIs(0x601)
                    .OffsetIs(0)
                    .LengthIs(13)
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .BroadwellE
                    .SkylakeE
                    .NameIs("PRIMARY_PLANE_CURRENT_CONFIG: CURRENT_LIMIT (RW/L)")
                    .RealTimeIs(true)
                    );

                // Offset 0 with length 63 covers bits 0 through 62 of 0x690 and leaves bit 63 out.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.IAEDPIccMaxStatus)
                    .AddressIs(0x690)
                    .OffsetIs(0)
                    .LengthIs(63)
                    .Haswell
                    .HaswellE
                    .Broadwell
                    .BroadwellE
                    .SkylakeE
                    .NameIs("IA_PERF_LIMIT_REASONS: EDP/ICCMAX STATUS (RO)")
                    );

                // Bits 0 through 62 of 0x64f, tagged for Skylake, Kabylake, SkylakeE and
                // CoffeeLake. The EDPclipping and VrTdcClipping entries at the end of the table
                // are single bits inside this slice.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.IAPerfLimitReason)
                    .AddressIs(0x64f)
                    .OffsetIs(0)
                    .LengthIs(63)
                    .Skylake
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake
                    .NameIs("IA_PERF_LIMIT_REASONS: EDP/ICCMAX STATUS (RO) Skylake")
                    );
                // Bit 31 of 0x640, tagged only for SandyBridge and IvyBridge. The four 0x640
                // entries use the same bit layout as the 0x638 entries.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.GfxCoreTurboPowerLimitLock)
                    .AddressIs(0x640)
                    .OffsetIs(31)
                    .LengthIs(1)
                    .SandyBridge
                    .IvyBridge
                    .NameIs("SECONDARY_PLANE_TURBO_POWER_LIMIT: Lock (RW/L)")
                    );

                // Bits 17 through 23 of 0x640, with no RealTimeIs call, the same as its 0x638
                // counterpart.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.GfxCorePowerLimitTime)
                    .AddressIs(0x640)
                    .OffsetIs(17)
                    .LengthIs(7)
                    .SandyBridge
                    .IvyBridge
                    .NameIs("SECONDARY_PLANE_TURBO_POWER_LIMIT: POWER_LIMIT_TIME (RW/L)")
                    );

                // Bit 15 of 0x640, marked real-time.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.GfxCorePowerLimitEnable)
                    .AddressIs(0x640)
                    .OffsetIs(15)
                    .LengthIs(1)
                    .SandyBridge
                    .IvyBridge
                    .NameIs("SECONDARY_PLANE_TURBO_POWER_LIMIT: POWER_LIMIT_EN (RW/L)")
                    .RealTimeIs(true)
                    );

                // Bits 0 through 14 of 0x640, marked real-time.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.GfxCoreTurboPowerLimitMax)
                    .AddressIs(0x640)
                    .OffsetIs(0)
                    .LengthIs(15)
                    .SandyBridge
                    .IvyBridge
                    .NameIs("SECONDARY_PLANE_TURBO_POWER_LIMIT: POWER_LIMIT (RW/L)")
                    .RealTimeIs(true)
                    );

                // Bits 0 through 31 of 0x641. It is tagged for SandyBridge, IvyBridge, Haswell,
                // Broadwell, Skylake, Kabylake and CoffeeLake, and for none of the family names
                // ending in E.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.GfxCoreEnergyCount)
                    .AddressIs(0x641)
                    .OffsetIs(0)
                    .LengthIs(32)
                    .SandyBridge
                    .IvyBridge
                    .Haswell
                    .Broadwell
                    .Skylake
                    .Kabylake
                    .CoffeeLake
                    .NameIs("SECONDARY_PLANE_ENERGY_STATUS: SECD_ENERGY_COUNTER (RO)")
                    );

                // Bit 31 of 0x602, the same position as the lock bit in the 0x601 entries.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.GfxCoreCurrentLimitLock)
                    .AddressIs(0x602)
                    .OffsetIs(31)
                    .LengthIs(1)
                    .SandyBridge
                    .IvyBridge
                    .NameIs("SECONDARY_PLANE_CURRENT_CONFIG: CURRENT_LIMIT_LOCK (RW/L)")
                    );

                // Bits 0 through 12 of 0x602, a 13-bit value from 0 to 8191, marked real-time.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.GfxCoreCurrentLimit)
                    .AddressIs(0x602)
                    .OffsetIs(0)
                    .LengthIs(13)
                    .SandyBridge
                    .IvyBridge
                    .NameIs("SECONDARY_PLANE_CURRENT_CONFIG: CURRENT_LIMIT (RW/L)")
                    .RealTimeIs(true)
                    );

                // Bits 0 through 62 of 0x6B0. The tags are those of GfxCoreEnergyCount without
                // SandyBridge and IvyBridge.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.GfxEDPIccMaxStatus)
                    .AddressIs(0x6B0)
                    .OffsetIs(0)
                    .LengthIs(63)
                    .Haswell
                    .Broadwell
                    .Skylake
                    .Kabylake
                    .CoffeeLake
                    .NameIs("GT_PERF_LIMIT_REASONS: EDP/ICCMAX STATUS (RO)")
                    );

                // Bit 31 of 0x64C. The ratio slice of the same register sits in bits 0 through 7.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.TurboActivationRatioLock)
                    .AddressIs(0x64C)
                    .OffsetIs(31)
                    .LengthIs(1)
                    .IvyBridge
                    .Haswell
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake
                    .NameIs("TURBO_ACTIVATION_RATIO: TURBO_ACTIVATION_RATIO_LOCK (RW/L)")
                    );

                // Bits 0 through 7 of 0x64C, a value from 0 to 255. The name text and the id
                // differ in wording, but both entries locate the same slice by address, offset and
                // length.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.MaxTurboActivationRatio)
                    .AddressIs(0x64C)
                    .OffsetIs(0)
                    .LengthIs(8)
                    .IvyBridge
                    .Haswell
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake
                    .NameIs("TURBO_ACTIVATION_RATIO: MAX_NON_TURBO_RATIO (RW/L)")
                    );

                // Bits 32 through 47 of 0x198. Tags start at Haswell, while the ratio slice of
                // this register below also includes SandyBridge and IvyBridge variants.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.PStateVoltage)
                   .AddressIs(0x198) // IA32_PERF_STATUS_ADDR
                   .OffsetIs(32)
                   .LengthIs(16)
                    .Haswell
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake
                    .NameIs("IA32_PERF_STS: P-STATE VOLTAGE (RO)")
                    );

                // Bits 8 through 15 of 0x198, an 8-bit value from 0 to 255.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.PStateRatio)
                    .AddressIs(0x198) // IA32_PERF_STATUS_ADDR
                   .OffsetIs(8)
                    .LengthIs(8)
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake
                    .NameIs("IA32_PERF_STS: P-STATE RATIO (RO)")
                    );

                // Bits 8 through 14 of 0x199. This is one bit narrower than the 8-bit ratio slice
                // of 0x198, which starts at the same offset.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.PStateTarget)
                    .AddressIs(0x199)
                   .OffsetIs(8)
                    .LengthIs(7)
                    .SandyBridge
                    .SandyBridgeE
                    .IvyBridge
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake
                    .NameIs("IA32_PERF_CTL: P-STATE TARGET (RW)")
                    .RealTimeIs(true)
                    );



                // Bits 8 through 14 of 0x620. The maximum-ratio entry takes bits 0-6, so bit 7
                // between them is not described. Both slices hold 0 through 127.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.UncoreMinRatio)
                    .AddressIs(0x620)
                    .OffsetIs(8)
                    .LengthIs(7)
                    .Haswell
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake
                    .NameIs("HSW_UNCORE_RATIO_MIN_LIMIT")
                    .RealTimeIs(true)
                    );

                // Bits 0 through 6 of 0x620, a 7-bit value.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.UncoreMaxRatio)
                    .AddressIs(0x620)
                    .OffsetIs(0)
                    .LengthIs(7)
                    .Haswell
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake
                    .NameIs("HSW_UNCORE_RATIO_MAX_LIMIT")
                    .RealTimeIs(true)
                    );

                // Bits 0 through 6 of 0x621. There is no RealTimeIs call, unlike the two 0x620
                // ratio entries.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.UncoreCurrentRatio)
                    .AddressIs(0x621)
                    .OffsetIs(0)
                    .LengthIs(7)
                    .Haswell
                    .Broadwell
                    .HaswellE
                    .BroadwellE
                    .Skylake
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake
                    .NameIs("HSW_UNCORE_PERF_STATUS: CURRENT_RATIO (R/W)")
                    );
                // Bits 40 through 47 of 0xce, with RealTimeIs(false) given explicitly. The tags
                // include IvyBridgeE but not IvyBridge.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.MaxEfficiencyRatio)
                    .AddressIs(0xce)    // MSR_PLATFORM_INFO_ADDR
                   .OffsetIs(40)
                    .LengthIs(8)
                    .Haswell
                    .IvyBridgeE
                    .Broadwell
                    .HaswellE
                    .Skylake
                    .BroadwellE
                    .Kabylake
                    .SkylakeE
                    .CoffeeLake
                    .NameIs("Maximum Efficiency Ratio (RO)")
                    .RealTimeIs(false));

                // Top bit of 0x1AE, tagged only for IvyBridgeE. It shares the register with
                // TurboRatio9, TurboRatio10 and TRLRange, which are tagged for other families.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.BiosPcuSemaphore)
                    .AddressIs(0x1AE)
                    .OffsetIs(63)
                    .LengthIs(1)
                    .IvyBridgeE
                    .NameIs("BIOS PCU Semaphore")
   .RealTimeIs(true)
                    );

                // Top bit of 0x1AF, tagged only for HaswellE.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.SemaphoreBitforTurboRatio)
                    .AddressIs(0x1AF)
                    .OffsetIs(63)
                    .LengthIs(1)
                    .HaswellE
                    .NameIs("Semaphore Bit for Turbo ratio")
   .RealTimeIs(true)
                    );

                // Top bit of 0x1AC, tagged only for BroadwellE. The Nehalem-only entries at the
                // same address use bits 0 through 31, so the slices don't overlap.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.BroadwellSemaphoreBit)
                    .AddressIs(0x1AC)
                    .OffsetIs(63)
                    .LengthIs(1)
                    .BroadwellE
                    .NameIs("Semaphore Bit of BDW-X for Turbo ratio")
   .RealTimeIs(true)
                    );

                // Bit 57 of 0xCE, the highest PLATFORM_INFO slice in this table. It explicitly
                // sets RealTimeIs(false).
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.EdRamEnable)
                    .AddressIs(0xCE)
                    .OffsetIs(57)
                    .LengthIs(1)
                    .Skylake
                    .Kabylake
                    .CoffeeLake
                    .NameIs("PLATFORM_INFO[EDRAM_ENABLE] MSR")
                    .RealTimeIs(false));

                // Bit 19 of 0x1FC, tagged for Skylake, Kabylake and CoffeeLake.
                fields.Add(MsrFieldInfo.DescribedAs
                    .IdIs(MsrFieldId.EnergyEfficiencyTurbo)
                    .AddressIs(0x1FC)
                    .OffsetIs(19)
                    .LengthIs(1)
                    .Skylake
                    .Kabylake
                    .CoffeeLake
                    .NameIs("EnergyEfficiencyTurbo")
   .RealTimeIs(true)
 );
                // Bit 0 of 0x770, a one-bit value.
                fields.Add(MsrFieldInfo.DescribedAs
                   .IdIs(MsrFieldId.IA32PMEnable)
                   .AddressIs(0x770) //  HWP_CONFIG_ADDR
                   .OffsetIs(0)
                   .LengthIs(1)
                   .BroadwellE
                   .Skylake
                   .Kabylake
                   .SkylakeE
                   .CoffeeLake
                   .NameIs("IA32_PM_ENABLE")
                   .RealTimeIs(true)
                   );
                // Bits 8 through 15 of 0x774. The next entry has the same name text, so only the
                // id and offset tell the two apart.
                fields.Add(MsrFieldInfo.DescribedAs
                   .IdIs(MsrFieldId.IA32HWPRequestMax)
                   .AddressIs(0x774) //   HWP_REQUEST_ADDR
                   .OffsetIs(8)
                   .LengthIs(8)
                   .BroadwellE
                   .Skylake
                   .Kabylake
                   .SkylakeE
                   .CoffeeLake
                   .NameIs("IA32_HWP_REQUEST")
                   .RealTimeIs(true)
                   );
                // Bits 16 through 23 of 0x774, directly above the slice of the previous entry.
                fields.Add(MsrFieldInfo.DescribedAs
                   .IdIs(MsrFieldId.IA32HWPRequestDesired)
                   .AddressIs(0x774) //  HWP_REQUEST_ADDR
                   .OffsetIs(16)
                   .LengthIs(8)
                   .BroadwellE
                   .Skylake
                   .Kabylake
                   .SkylakeE
                   .CoffeeLake
                   .NameIs("IA32_HWP_REQUEST")
                   .RealTimeIs(true)
                   );
                // Bit 6 of 0x1aa, a one-bit value marked real-time.
                fields.Add(MsrFieldInfo.DescribedAs
                        .IdIs(MsrFieldId.MiscPwrMgmtMsr)
                        .AddressIs(0x1aa) // MSR_MISC_PWR_MGMT_ADDR
                        .OffsetIs(6)
                        .LengthIs(1)
                        .BroadwellE
                        .Skylake
                        .Kabylake
                        .SkylakeE
                        .CoffeeLake
                        .NameIs("MSR_MISC_PWR_MGMT")
                        .RealTimeIs(true)
                        );
                // Whole 64-bit value of 0x1AE, tagged only for SkylakeE. For that family, the same
                // bits are also described as TurboRatio9 and TurboRatio10 byte slices.
                fields.Add(MsrFieldInfo.DescribedAs
                        .IdIs(MsrFieldId.TRLRange)
                        .AddressIs(0x1AE) // MSR_TRL_RANGE_ADDR
                        .OffsetIs(0)
                        .LengthIs(64)
                        .NameIs("TRLRange")
                        .SkylakeE
                        .RealTimeIs(true)
                        );
                // Whole 64-bit value of 0x1AD for SkylakeE only. It overlaps all eight TurboRatio1
                // through TurboRatio8 byte slices.
                fields.Add(MsrFieldInfo.DescribedAs
                       .IdIs(MsrFieldId.TurboRatio)
                       .AddressIs(0x1AD) // TURBO_RATIO_LIMIT_ADDR
                       .OffsetIs(0)
                       .LengthIs(64)
                       .NameIs("TURBO_RATIO_LIMIT")
                       .SkylakeE
                       .RealTimeIs(true));
                // Publishes the list reference. Fields and the local variable now point to the
                // same List, so the two Add calls below still land in Fields, and they run while
                // the lock is still held.
                this.Fields = fields;

                // Bit 24 of 0x64F, inside the bits 0 to 62 that IAPerfLimitReason describes,
                // tagged only for SkylakeE.
                fields.Add(MsrFieldInfo.DescribedAs
                     .IdIs(MsrFieldId.EDPclipping)
                     .AddressIs(0x64F)
                     .OffsetIs(24)
                     .LengthIs(1)
                     .NameIs("EDP clipping")
                     .SkylakeE
                     .RealTimeIs(true)
                     );
                // Bit 7 of 0x64F, tagged only for CoffeeLake. As the last Add, it ends up as the
                // final element of Fields.
                fields.Add(MsrFieldInfo.DescribedAs
                     .IdIs(MsrFieldId.VrTdcClipping)
                     .AddressIs(0x64F)
                     .OffsetIs(7)
                     .LengthIs(1)
                     .NameIs("VR TDC Clipping")
                     .CoffeeLake
                     .RealTimeIs(true)
                     );

            }
        }

    }
}
