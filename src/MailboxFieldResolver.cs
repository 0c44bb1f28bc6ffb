/*
 * Builds a fixed table of mailbox field descriptions and exposes it through the Fields property.
 * Each entry comes from one chained builder expression. The chain gives a field id, a display
 * name, a read command and, where present, a write command, a Param1 value, a bit offset and
 * length, sometimes a data format string, and the platform members the entry applies to. The
 * constructor does all the work: it calls InitializeMailboxFields, which logs, builds the whole
 * list while holding a lock on the instance, assigns the list to Fields, and logs again. Nothing
 * here sends a command or looks up an entry; the table is data for other code.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using BravaRex.Common.Oc;


namespace BravaRex.Common
{
    /// <summary>
    /// Holds one List of MailboxFieldInfo per instance. There are no static members, so two
    /// resolvers each build and own a separate table. The class has no lookup or filtering methods.
    /// Code that needs the entry for a given id, command or platform has to search Fields itself.
    /// Where two entries share a command, Param1 and bit range, it has to tell them apart by their
    /// platform list. For example, SAVoltageOffsetSKL and IOAVoltageOffset both use Param1 0x4,
    /// offset 21, length 11, but they list different platforms.
    /// </summary>
    public class MailboxFieldResolver
    {
        /// <summary>
        /// The table is complete as soon as construction returns, because the constructor calls
        /// InitializeMailboxFields directly. No separate initialize call is needed before reading
        /// Fields. Any exception thrown while building the table, such as from Log or from a
        /// builder call, escapes the constructor, and no resolver object is produced. Every
        /// construction repeats the full build and writes both log lines, so creating resolvers
        /// repeatedly repeats that cost and that log output.
        /// </summary>
        public MailboxFieldResolver()
        {
            // Gives Fields a non-null value before the table is built. InitializeMailboxFields
            // then assigns a new list to Fields rather than adding to this one. Once construction
            // finishes, Fields refers to the built table, and this empty list is no longer
            // referenced.
            Fields = new List<MailboxFieldInfo>();
            // Must run after the assignment above only if something reads Fields during the build.
            // In the shown code nothing does, because the initializer never reads Fields. The call
            // is the only place the table is filled. Removing it leaves Fields as the empty list
            // from the previous line for the lifetime of the object.
            InitializeMailboxFields();
        }

        /// <summary>
        /// The private setter means only this class can replace the list. The getter hands out the
        /// List itself, so any caller holding it can add, remove or reorder entries, and every
        /// other reader of the same resolver sees those changes. List order follows the
        /// initializer. Groups of related fields, such as the four per-domain voltage fields,
        /// appear next to each other. An index-based reader depends on that order staying the same.
        /// </summary>
        public List<MailboxFieldInfo> Fields { get; private set; }

        /// <summary>
        /// Suppresses code analysis rule CA1505 for this one method. That rule reports methods
        /// whose maintainability is measured as too low, and the single collection initializer
        /// below is several hundred lines long. Splitting the table into smaller methods would be
        /// needed to satisfy the rule without the attribute. The attribute has no effect on what
        /// the code does at run time.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode", Justification = "No other way")]
        private void InitializeMailboxFields()
        {
            // This message and the one after the lock bracket the build. If the start message is
            // logged but the finish message is not, an exception was thrown somewhere inside the
            // initializer, because the finish log call is only reached after the whole list has
            // been built and assigned. Both calls sit outside the lock, so logging does not extend
            // the time the lock is held.
            Log.LogImportant("Initializing MailboxFields");

            // Locks on the resolver instance itself. Any other code that locks the same object
            // waits until the new list has been built and assigned to Fields. Because the object
            // is public, code outside this class can also take this same lock. The lock only
            // covers building the list and assigning it to Fields. Reads of Fields that do not
            // lock the instance are not held back by it.
            lock(this)
            {
                Fields = new List<MailboxFieldInfo>
                {
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.IACoreMaxRatio)
                                        .NameIs("IA Core Max OC Ratio")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead).WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0).OffsetIs(0).LengthIs(8)
                                        .Haswell.Broadwell.HaswellE.Skylake.BroadwellE.Kabylake.SkylakeE.CoffeeLake,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.IACoreVoltageTarget)
                                        .NameIs("IA Core Voltage Target")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead).WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0).OffsetIs(8).LengthIs(12)
                                        .DataFormatIs("U12.2.10")
                                      .Haswell.Broadwell.HaswellE.Skylake.BroadwellE.Kabylake.CoffeeLake.SkylakeE,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.IACoreVoltageMode)
                                        .NameIs("IA Core Voltage Target Mode")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead).WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0).OffsetIs(20).LengthIs(1)
                                        .Haswell.Broadwell.HaswellE.Skylake.BroadwellE.Kabylake.SkylakeE.CoffeeLake,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.IACoreVoltageOffset)
                                        .NameIs("IA Core Voltage Offset")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead).WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0).OffsetIs(21).LengthIs(11)
                                        .DataFormatIs("S11.0.10")
                                      .Haswell.Broadwell.HaswellE.Skylake.BroadwellE.Kabylake.CoffeeLake.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.GfxMaxRatio)
                                        .NameIs("Graphics Core Max OC Ratio")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead).WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(1).OffsetIs(0).LengthIs(8)
                                        .Haswell.Broadwell.Skylake.Kabylake.CoffeeLake,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.GfxVoltageTarget)
                                        .NameIs("Graphics Core Voltage Target")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead).WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(1).OffsetIs(8).LengthIs(12)
                                        .DataFormatIs("U12.2.10")
                                      .Haswell.Broadwell.Skylake.Kabylake.CoffeeLake,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.GfxVoltageMode)
                                        .NameIs("Graphics Core Voltage Target Mode")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead).WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(1).OffsetIs(20).LengthIs(1)
                                        .Haswell.Broadwell.Skylake.Kabylake.CoffeeLake,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.GfxVoltageOffset)
                                        .NameIs("Graphics Core Voltage Offset")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead).WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(1).OffsetIs(21).LengthIs(11)
                                        .DataFormatIs("S11.0.10")
                                      .Haswell.Broadwell.Skylake.Kabylake.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ClrMaxRatio)
                                        .NameIs("Ring Max OC Ratio")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead).WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(2).OffsetIs(0).LengthIs(8)
                                        .Haswell.Broadwell.HaswellE.Skylake.BroadwellE.Kabylake.SkylakeE.CoffeeLake,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ClrVoltageTarget)
                                        .NameIs("Ring Voltage Target")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead).WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(2).OffsetIs(8).LengthIs(12)
                                        .DataFormatIs("U12.2.10")
                                      .Haswell.Broadwell.HaswellE.Skylake.BroadwellE.Kabylake.CoffeeLake.SkylakeE,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ClrVoltageMode)
                                        .NameIs("Ring Voltage Target Mode")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead).WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(2).OffsetIs(20).LengthIs(1)
                                        .Haswell.Broadwell.HaswellE.Skylake.BroadwellE.Kabylake.SkylakeE.CoffeeLake,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ClrVoltageOffset)
                                        .NameIs("Ring Voltage Offset")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead).WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(2).OffsetIs(21).LengthIs(11)
                                        .DataFormatIs("S11.0.10")
                                      .Haswell.Broadwell.HaswellE.Skylake.BroadwellE.Kabylake.CoffeeLake.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.SAVoltageOffset)
                                        .NameIs("System Agent Voltage Offset")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead).WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(3).OffsetIs(21).LengthIs(11)
                                        .DataFormatIs("S11.0.10")
                                      .Haswell.Broadwell.HaswellE.BroadwellE.SkylakeE,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.SAVoltageOffsetSKL)
                                        .NameIs("System Agent Voltage Offset")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead).WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x4).OffsetIs(21).LengthIs(11)
                                        .DataFormatIs("S11.0.10")
                                      .Skylake.Kabylake.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.IOAVoltageOffset)
                                        .NameIs("Analog I/O Voltage Offset")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead).WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x4).OffsetIs(21).LengthIs(11)
                                        .DataFormatIs("S11.0.10")
                                      .Haswell.Broadwell.HaswellE.BroadwellE.SkylakeE,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.IODVoltageOffset)
                                        .NameIs("Digital I/O Voltage Offset")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead).WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(5).OffsetIs(21).LengthIs(11)
                                        .DataFormatIs("S11.0.10")
                                      .Haswell.Broadwell.HaswellE.BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.IAFusedMaxOCRatioLimit)
                                        .NameIs("IA Core Fused Max OC Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.OCCapabilityRead)
                                        .Param1Is(0).OffsetIs(0).LengthIs(8)
                                        .Haswell.Broadwell.HaswellE.Skylake.BroadwellE.Kabylake.SkylakeE.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.IARatioOCSupported)
                                        .NameIs("IA Core Ratio OC Supported")
                                        .ReadCommandIs(MailboxCommand.OCCapabilityRead)
                                        .Param1Is(0).OffsetIs(8).LengthIs(1)
                                        .Haswell.Broadwell.HaswellE.Skylake.BroadwellE.Kabylake.SkylakeE.CoffeeLake,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.IAVoltageOverrideSupported)
                                        .NameIs("IA Core Voltage Override Supported")
                                        .ReadCommandIs(MailboxCommand.OCCapabilityRead)
                                        .Param1Is(0).OffsetIs(9).LengthIs(1)
                                        .Haswell.Broadwell.HaswellE.Skylake.BroadwellE.Kabylake.SkylakeE.CoffeeLake,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.IAVoltageOffsetSupported)
                                        .NameIs("IA Core Voltage Offset Supported")
                                        .ReadCommandIs(MailboxCommand.OCCapabilityRead)
                                        .Param1Is(0).OffsetIs(10).LengthIs(1)
                                        .Haswell.Broadwell.HaswellE.Skylake.BroadwellE.Kabylake.SkylakeE.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.GfxFusedMaxOCRatioLimit)
                                        .NameIs("Graphics Core Fused Max OC Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.OCCapabilityRead)
                                        .Param1Is(1).OffsetIs(0).LengthIs(8)
                                        .Haswell.Broadwell.Skylake.Kabylake.CoffeeLake,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.GfxRatioOCSupported)
                                        .NameIs("Graphics Core Ratio OC Supported")
                                        .ReadCommandIs(MailboxCommand.OCCapabilityRead)
                                        .Param1Is(1).OffsetIs(8).LengthIs(1)
                                        .Haswell.Broadwell.Skylake.Kabylake.CoffeeLake,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.GfxVoltageOverrideSupported)
                                        .NameIs("Graphics Core Voltage Override Supported")
                                        .ReadCommandIs(MailboxCommand.OCCapabilityRead)
                                        .Param1Is(1).OffsetIs(9).LengthIs(1)
                                        .Haswell.Broadwell.Skylake.Kabylake.CoffeeLake,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.GfxVoltageOffsetSupported)
                                        .NameIs("Graphics Core Voltage Offset Supported")
                                        .ReadCommandIs(MailboxCommand.OCCapabilityRead)
                                        .Param1Is(1).OffsetIs(10).LengthIs(1)
                                        .Haswell.Broadwell.Skylake.Kabylake.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ClrFusedMaxOCRatioLimit)
                                        .NameIs("Ring Fused Max OC Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.OCCapabilityRead)
                                        .Param1Is(2).OffsetIs(0).LengthIs(8)
                                        .Haswell.Broadwell.HaswellE.Skylake.BroadwellE.Kabylake.SkylakeE.CoffeeLake,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ClrRatioOCSupported)
                                        .NameIs("Ring Ratio OC Supported")
                                        .ReadCommandIs(MailboxCommand.OCCapabilityRead)
                                        .Param1Is(2).OffsetIs(8).LengthIs(1)
                                        .Haswell.Broadwell.HaswellE.Skylake.BroadwellE.Kabylake.SkylakeE.CoffeeLake,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ClrVoltageOverrideSupported)
                                        .NameIs("Ring Voltage Override Supported")
                                        .ReadCommandIs(MailboxCommand.OCCapabilityRead)
                                        .Param1Is(2).OffsetIs(9).LengthIs(1)
                                        .Haswell.Broadwell.HaswellE.Skylake.BroadwellE.Kabylake.SkylakeE.CoffeeLake,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ClrVoltageOffsetSupported)
                                        .NameIs("Ring Voltage Offset Supported")
                                        .ReadCommandIs(MailboxCommand.OCCapabilityRead)
                                        .Param1Is(2).OffsetIs(10).LengthIs(1)
                                        .Haswell.Broadwell.HaswellE.Skylake.BroadwellE.Kabylake.SkylakeE.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.SAVoltageOffsetSupported)
                                        .NameIs("System Agent Voltage Offset Supported")
                                        .ReadCommandIs(MailboxCommand.OCCapabilityRead)
                                        .Param1Is(0x3).OffsetIs(10).LengthIs(1)
                                      .Haswell.Broadwell.HaswellE.BroadwellE.SkylakeE,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.SAVoltageOffsetSupportedSKL)
                                        .NameIs("System Agent Voltage Offset Supported")
                                        .ReadCommandIs(MailboxCommand.OCCapabilityRead)
                                        .Param1Is(0x4).OffsetIs(10).LengthIs(1)
                                      .Skylake.Kabylake.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.IOAVoltageOffsetSupported)
                                        .NameIs("Analog I/O Voltage Offset Supported")
                                        .ReadCommandIs(MailboxCommand.OCCapabilityRead)
                                        .Param1Is(0x4).OffsetIs(10).LengthIs(1)
                                      .Haswell.Broadwell.HaswellE.BroadwellE.SkylakeE,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.IODVoltageOffsetSupported)
                                        .NameIs("Digital I/O Voltage Offset Supported")
                                        .ReadCommandIs(MailboxCommand.OCCapabilityRead)
                                        .Param1Is(5).OffsetIs(10).LengthIs(1)
                                      .Haswell.Broadwell.HaswellE.BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.FusedMaxCoreLimit1)
                                        .NameIs("Fused Max 1C OC Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.PerCoreCapabilityRead)
                                        .Param1Is(0).OffsetIs(0).LengthIs(8)
                                      .Haswell.Broadwell.HaswellE.Skylake.BroadwellE.Kabylake.SkylakeE.CoffeeLake,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.FusedMaxCoreLimit2)
                                        .NameIs("Fused Max 2C OC Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.PerCoreCapabilityRead)
                                        .Param1Is(0).OffsetIs(8).LengthIs(8)
                                      .Haswell.Broadwell.HaswellE.Skylake.BroadwellE.Kabylake.SkylakeE.CoffeeLake,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.FusedMaxCoreLimit3)
                                        .NameIs("Fused Max 3C OC Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.PerCoreCapabilityRead)
                                        .Param1Is(0).OffsetIs(16).LengthIs(8)
                                      .Haswell.Broadwell.HaswellE.Skylake.BroadwellE.Kabylake.SkylakeE.CoffeeLake,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.FusedMaxCoreLimit4)
                                        .NameIs("Fused Max 4C OC Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.PerCoreCapabilityRead)
                                        .Param1Is(0).OffsetIs(24).LengthIs(8)
                                      .Haswell.Broadwell.HaswellE.Skylake.BroadwellE.Kabylake.SkylakeE.CoffeeLake,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.FusedMaxCoreLimit5)
                                        .NameIs("Fused Max 5C OC Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.PerCoreCapabilityRead)
                                        .Param1Is(1).OffsetIs(0).LengthIs(8)
                                        .HaswellE.BroadwellE.SkylakeE.CoffeeLake,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.FusedMaxCoreLimit6)
                                        .NameIs("Fused Max 6C OC Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.PerCoreCapabilityRead)
                                        .Param1Is(1).OffsetIs(8).LengthIs(8)
                                        .HaswellE.BroadwellE.SkylakeE.CoffeeLake,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.FusedMaxCoreLimit7)
                                        .NameIs("Fused Max 7C OC Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.PerCoreCapabilityRead)
                                        .Param1Is(1).OffsetIs(16).LengthIs(8)
                                        .HaswellE.BroadwellE.SkylakeE.CoffeeLake,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.FusedMaxCoreLimit8)
                                        .NameIs("Fused Max 8C OC Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.PerCoreCapabilityRead)
                                        .Param1Is(1).OffsetIs(24).LengthIs(8)
                                        .HaswellE.BroadwellE.SkylakeE.CoffeeLake,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.FusedMaxCoreLimit9)
                                        .NameIs("Fused Max 9C OC Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.PerCoreCapabilityRead)
                                        .Param1Is(2).OffsetIs(0).LengthIs(8)
                                        .BroadwellE.SkylakeE.CoffeeLake,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.FusedMaxCoreLimit10)
                                        .NameIs("Fused Max 10C OC Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.PerCoreCapabilityRead)
                                        .Param1Is(2).OffsetIs(8).LengthIs(8)
                                        .BroadwellE.SkylakeE.CoffeeLake,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.FusedMaxCoreLimit11)
                                        .NameIs("Fused Max 11C OC Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.PerCoreCapabilityRead)
                                        .Param1Is(2).OffsetIs(16).LengthIs(8)
                                        .BroadwellE.SkylakeE.CoffeeLake,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.FusedMaxCoreLimit12)
                                        .NameIs("Fused Max 12C OC Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.PerCoreCapabilityRead)
                                        .Param1Is(2).OffsetIs(24).LengthIs(8)
                                        .BroadwellE.SkylakeE.CoffeeLake,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.FusedMaxCoreLimit13)
                                        .NameIs("Fused Max 13C OC Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.PerCoreCapabilityRead)
                                        .Param1Is(3).OffsetIs(0).LengthIs(8)
                                        .BroadwellE.SkylakeE.CoffeeLake,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.FusedMaxCoreLimit14)
                                        .NameIs("Fused Max 14C OC Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.PerCoreCapabilityRead)
                                        .Param1Is(3).OffsetIs(8).LengthIs(8)
                                        .BroadwellE.SkylakeE.CoffeeLake,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.FusedMaxCoreLimit15)
                                        .NameIs("Fused Max 15C OC Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.PerCoreCapabilityRead)
                                        .Param1Is(3).OffsetIs(16).LengthIs(8)
                                        .BroadwellE.SkylakeE.CoffeeLake,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.FusedMaxCoreLimit16)
                                        .NameIs("Fused Max 16C OC Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.PerCoreCapabilityRead)
                                        .Param1Is(3).OffsetIs(24).LengthIs(8)
                                        .BroadwellE.SkylakeE.CoffeeLake,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.FusedMaxCoreLimit17)
                                        .NameIs("Fused Max 17C OC Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.PerCoreCapabilityRead)
                                        .Param1Is(4).OffsetIs(0).LengthIs(8)
                                        .BroadwellE.SkylakeE.CoffeeLake,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.FusedMaxCoreLimit18)
                                        .NameIs("Fused Max 18C OC Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.PerCoreCapabilityRead)
                                        .Param1Is(4).OffsetIs(8).LengthIs(8)
                                        .BroadwellE.SkylakeE.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.SVIDTarget)
                                        .NameIs("SVID Voltage Target")
                                        .ReadCommandIs(MailboxCommand.SVIDConfigRead)
                                        .WriteCommandIs(MailboxCommand.SVIDConfigWrite)
                                        .Param1Is(0x0).OffsetIs(0).LengthIs(12)
                                        .DataFormatIs("U12.2.10")
                                      .Haswell.Broadwell.HaswellE.BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.SVIDDisable)
                                        .NameIs("SVID Disable")
                                        .ReadCommandIs(MailboxCommand.SVIDConfigRead)
                                        .WriteCommandIs(MailboxCommand.SVIDConfigWrite)
                                        .Param1Is(0x0).OffsetIs(31).LengthIs(1)
                                      .Haswell.Broadwell.HaswellE.BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.FIVRFaultEnable)
                                        .NameIs("Disable FIVR Faults")
                                        .ReadCommandIs(MailboxCommand.MiscGlobalConfigRead)
                                        .WriteCommandIs(MailboxCommand.MiscGlobalConfigWrite)
                                        .Param1Is(0x0).OffsetIs(0).LengthIs(1)
                                      .Haswell.Broadwell.HaswellE.Skylake.BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.FIVREfficiencyMgmtEnable)
                                        .NameIs("Disable FIVR Efficiency Management")
                                        .ReadCommandIs(MailboxCommand.MiscGlobalConfigRead)
                                        .WriteCommandIs(MailboxCommand.MiscGlobalConfigWrite)
                                        .Param1Is(0x0).OffsetIs(1).LengthIs(1)
                                       .Haswell.Broadwell.HaswellE.Skylake.BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCoreIccMaxSVIDEnabled)
                                        .NameIs("Processor Core IccMax SVID Enabled")
                                        .ReadCommandIs(MailboxCommand.ICCMaxVRRead)
                                        .Param1Is(0x0).OffsetIs(9).LengthIs(01)
                                      .Skylake.Kabylake.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorGraphicsSliceIccMaxSVIDEnabled)
                                        .NameIs("Processor Graphics Slice IccMax SVID Enabled")
                                        .ReadCommandIs(MailboxCommand.ICCMaxVRRead)
                                        .Param1Is(0x0).OffsetIs(24).LengthIs(01)
                                      .Skylake.Kabylake.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorGraphicsUnsliceIccMaxSVIDEnabled)
                                        .NameIs("Processor Graphics Unslice IccMax SVID Enabledd")
                                        .ReadCommandIs(MailboxCommand.ICCMaxVRRead)
                                        .Param1Is(0x0).OffsetIs(19).LengthIs(1)
                                      .Skylake.Kabylake.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorRingCacheIccMaxSVIDEnabled)
                                        .NameIs("Processor RingCache IccMax SVID Enabled")
                                        .ReadCommandIs(MailboxCommand.ICCMaxVRRead)
                                        .Param1Is(0x0).OffsetIs(14).LengthIs(1)
                                      .Skylake.Kabylake.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.SystemAgentIccMaxSVIDEnabled)
                                        .NameIs("System Agent IccMax SVID Enabled")
                                        .ReadCommandIs(MailboxCommand.ICCMaxVRRead)
                                        .Param1Is(0x0).OffsetIs(0x4).LengthIs(1)
                                      .Skylake.Kabylake.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.SystemAgentIccMaxVRAddress)
                                        .NameIs("SystemAgentIccMaxVRAddress")
                                        .ReadCommandIs(MailboxCommand.ICCMaxVRRead)
                                        .Param1Is(0x0).OffsetIs(0).LengthIs(4)
                                      .Skylake.Kabylake.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorGraphicsSliceIccMaxVRAddress)
                                        .NameIs("ProcessorGraphicsSliceIccMaxVRAddress")
                                        .ReadCommandIs(MailboxCommand.ICCMaxVRRead)
                                        .Param1Is(0x0).OffsetIs(20).LengthIs(4)
                                      .Skylake.Kabylake.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorGraphicsUnsliceIccMaxVRAddress)
                                        .NameIs("ProcessorGraphicsUnsliceIccMaxVRAddress")
                                        .ReadCommandIs(MailboxCommand.ICCMaxVRRead)
                                        .Param1Is(0x0).OffsetIs(15).LengthIs(4)
                                      .Skylake.Kabylake.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCoreIccMaxVRAddress)
                                        .NameIs("ProcessorCoreIccMaxVRAddress")
                                        .ReadCommandIs(MailboxCommand.ICCMaxVRRead)
                                        .Param1Is(0x0).OffsetIs(5).LengthIs(4)
                                      .Skylake.Kabylake.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorRingCacheIccMaxVRAddress)
                                        .NameIs("ProcessorRingCacheIccMaxVRAddress")
                                        .ReadCommandIs(MailboxCommand.ICCMaxVRRead)
                                        .Param1Is(0x0).OffsetIs(0x0A).LengthIs(4)
                                      .Skylake.Kabylake.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.SystemAgentIccMax)
                                        .NameIs("System Agent Icc Max")
                                        .ReadCommandIs(MailboxCommand.ICCMaxRead)
                                        .WriteCommandIs(MailboxCommand.ICCMaxWrite)
                                        .OffsetIs(0)
                                        .DataFormatIs("U10.0.2")
                                        .LengthIs(10)
                                       .Skylake.Kabylake.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorGraphicsSliceIccMax)
                                        .NameIs("Processo Graphics Slice IccMax ")
                                        .ReadCommandIs(MailboxCommand.ICCMaxRead)
                                        .WriteCommandIs(MailboxCommand.ICCMaxWrite)
                                        .OffsetIs(0)
                                        .DataFormatIs("U10.0.2")
                                        .LengthIs(10)
                                       .Skylake.Kabylake.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorGraphicsUnsliceIccMax)
                                        .NameIs("Processor Graphics UnSlice Icc Max")
                                        .ReadCommandIs(MailboxCommand.ICCMaxRead)
                                        .WriteCommandIs(MailboxCommand.ICCMaxWrite)
                                        .OffsetIs(0)
                                        .DataFormatIs("U10.0.2")
                                        .LengthIs(10)
                                       .Skylake.Kabylake.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCoreIccMax)
                                        .NameIs("Processor Core Icc Max")
                                        .ReadCommandIs(MailboxCommand.ICCMaxRead)
                                        .WriteCommandIs(MailboxCommand.ICCMaxWrite)
                                        .OffsetIs(0).LengthIs(10)
                                        .DataFormatIs("U10.0.2")
                                       .Skylake.Kabylake.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorRingCacheIccMax)
                                        .NameIs("Processor Ring Cache Icc Max")
                                        .ReadCommandIs(MailboxCommand.ICCMaxRead)
                                        .WriteCommandIs(MailboxCommand.ICCMaxWrite)
                                        .OffsetIs(0)
                                        .DataFormatIs("U10.0.2")
                                        .LengthIs(10)
                                       .Skylake.Kabylake.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.GfxUnsliceFusedMaxOcRatioLimit)
                                        .NameIs("Graphics Core Fused Max OC Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.OCCapabilityRead)
                                        .Param1Is(0x3).OffsetIs(0).LengthIs(8)
                                      .Skylake.Kabylake.CoffeeLake,

                    MailboxFieldInfo
                                        .DescribedAs.IdIs(MailboxFieldId.GfxUnsliceRatioOcSupported)
                                        .NameIs("Graphics Core Ratio OC Supported")
                                        .ReadCommandIs(MailboxCommand.OCCapabilityRead)
                                        .Param1Is(0x3).OffsetIs(0x8).LengthIs(1)
                                      .Skylake.Kabylake.CoffeeLake,

                    MailboxFieldInfo
                                        .DescribedAs.IdIs(MailboxFieldId.GfxUnsliceVoltageOverrideSupported)
                                        .NameIs("Graphics Core Voltage Override Supported")
                                        .ReadCommandIs(MailboxCommand.OCCapabilityRead)
                                        .Param1Is(0x3).OffsetIs(0x9).LengthIs(1)
                                      .Skylake.Kabylake.CoffeeLake,

                    MailboxFieldInfo
                                        .DescribedAs.IdIs(MailboxFieldId.GfxUnsliceVoltageOffsetSupported)
                                        .NameIs("Graphics Core Voltage Offset Supported")
                                        .ReadCommandIs(MailboxCommand.OCCapabilityRead)
                                        .Param1Is(0x3).OffsetIs(0xA).LengthIs(1)
                                      .Skylake.Kabylake.CoffeeLake,

                    MailboxFieldInfo
                                        .DescribedAs.IdIs(MailboxFieldId.GfxUnsliceMaxRatio)
                                        .NameIs("Graphics Core Max OC Ratio")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x3).OffsetIs(0).LengthIs(8)
                                      .Skylake.Kabylake.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.GfxUnsliceVoltageTarget)
                                        .NameIs("Graphics Core Voltage Target")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x3).OffsetIs(8).LengthIs(12)
                                        .DataFormatIs("U12.2.10")
                                      .Skylake.Kabylake.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.GfxUnsliceVoltageMode)
                                        .NameIs("Graphics Core Voltage Target Mode")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x3).OffsetIs(20).LengthIs(1)
                                      .Skylake.Kabylake.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.GfxUnsliceVoltageOffset)
                                        .NameIs("Graphics Core Voltage Offset")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x3).OffsetIs(21).LengthIs(11)
                                        .DataFormatIs("S11.0.10")
                                      .Skylake.Kabylake.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ReferenceClkRealTimeMonitor)
                                        .NameIs("Real time Reference Clock Frequency")
                                        .ReadCommandIs(MailboxCommand.ReferenceClkMonitorRead)
                                        .OffsetIs(0).LengthIs(32)
                                      .Skylake.Kabylake.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ResidencyStateRegulation)
                                        .NameIs("IA Core Ratio OC Supported")
                                        .ReadCommandIs(MailboxCommand.ResidencyStateRegulationRead)
                                        .WriteCommandIs(MailboxCommand.ResidencyStateRegulationWrite)
                                        .Param1Is(0x0).OffsetIs(0).LengthIs(1)
                                        .Skylake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.VccUVoltageOffset)
                                        .NameIs("VccU Voltage Offset")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead).WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x4).OffsetIs(21).LengthIs(11)
                                        .DataFormatIs("S11.0.10")
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.VccUVoltageOffsetSupported)
                                        .NameIs("VccU Voltage Offset Supported")
                                        .ReadCommandIs(MailboxCommand.OCCapabilityRead)
                                        .Param1Is(0x4).OffsetIs(10).LengthIs(1)
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.VccINSupported)
                                        .NameIs("Vcc IN Supported")
                                        .ReadCommandIs(MailboxCommand.SVIDConfigRead)
                                        .Param1Is(0x0).OffsetIs(31).LengthIs(1)
                                      .SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.VccIN)
                                        .NameIs("Vcc IN")
                                        .ReadCommandIs(MailboxCommand.SVIDConfigRead).WriteCommandIs(MailboxCommand.SVIDConfigWrite)
                                        .Param1Is(0X0).OffsetIs(0).LengthIs(12)
                                        .DataFormatIs("U12.2.10")
                                      .SkylakeE,

                    // AVX Fields
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.AVXNegativeCoreRatioOffset)
                                        .NameIs("AVX Negative Core Ratio Offset")
                                        .ReadCommandIs(MailboxCommand.AVXOffsetControlRead)
                                        .WriteCommandIs(MailboxCommand.AVXOffsetControlWrite)
                                        .OffsetIs(5).LengthIs(5)
                                      .BroadwellE.Kabylake.SkylakeE.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.AVX512NegativeCoreRatioOffset)
                                        .NameIs("AVX512 Negative Core Ratio Offset")
                                        .ReadCommandIs(MailboxCommand.AVXOffsetControlRead)
                                        .WriteCommandIs(MailboxCommand.AVXOffsetControlWrite)
                                        .OffsetIs(0x00A).LengthIs(5)
                                       .SkylakeE,

                    // Favored Core Fields
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.FavoredCoreRatioLimit)
                                        .NameIs("Fused Max Core Ratio")
                                        .ReadCommandIs(MailboxCommand.FavoredCoreRead)
                                        .WriteCommandIs(MailboxCommand.FavoredCoreWrite)
                                        .Param1Is(0x00).Param2Is(0x00)
                                        .OffsetIs(8).LengthIs(8)
                                       .BroadwellE.SkylakeE,

                    // Favored Core Ratio Limit Per core fields
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore0RatioLimit)
                                        .NameIs("Processor Core 0 Ratio Limit")
                                        .ReadCommandIs( MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x00).LengthIs(08)
                                        .BroadwellE.SkylakeE,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore1RatioLimit)
                                        .NameIs("Processor Core 1 Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x00).LengthIs(08)
                                        .BroadwellE.SkylakeE,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore2RatioLimit)
                                        .NameIs("Processor Core 2 Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x00).LengthIs(08)
                                        .BroadwellE.SkylakeE,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore3RatioLimit)
                                        .NameIs("Processor Core 3 Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x00).LengthIs(08)
                                      .BroadwellE.SkylakeE,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore4RatioLimit)
                                        .NameIs("Processor Core 4 Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x00).LengthIs(08)
                                      .BroadwellE.SkylakeE,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore5RatioLimit)
                                        .NameIs("Processor Core 5 Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x00).LengthIs(08)
                                      .BroadwellE.SkylakeE,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore6RatioLimit)
                                        .NameIs("Processor Core 6 Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x00).LengthIs(08)
                                      .BroadwellE.SkylakeE,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore7RatioLimit)
                                        .NameIs("Processor Core 7 Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x00).LengthIs(08)
                                      .BroadwellE.SkylakeE,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore8RatioLimit)
                                        .NameIs("Processor Core 8 Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x00).LengthIs(08)
                                      .BroadwellE.SkylakeE,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore9RatioLimit)
                                        .NameIs("Processor Core 9 Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x00).LengthIs(08)
                                      .BroadwellE.SkylakeE,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore10RatioLimit)
                                        .NameIs("Processor Core 10 Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x00).LengthIs(08)
                                      .BroadwellE.SkylakeE,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore11RatioLimit)
                                        .NameIs("Processor Core 11 Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x00).LengthIs(08)
                                      .BroadwellE.SkylakeE,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore12RatioLimit)
                                        .NameIs("Processor Core 12 Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x00).LengthIs(08)
                                      .BroadwellE.SkylakeE,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore13RatioLimit)
                                        .NameIs("Processor Core 13 Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x00).LengthIs(08)
                                      .BroadwellE.SkylakeE,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore14RatioLimit)
                                        .NameIs("Processor Core 14 Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x00).LengthIs(08)
                                      .BroadwellE.SkylakeE,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore15RatioLimit)
                                        .NameIs("Processor Core 15 Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x00).LengthIs(08)
                                      .BroadwellE.SkylakeE,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore16RatioLimit)
                                        .NameIs("Processor Core 16 Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x00).LengthIs(08)
                                      .BroadwellE.SkylakeE,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore17RatioLimit)
                                        .NameIs("Processor Core 17 Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x00).LengthIs(08)
                                      .BroadwellE.SkylakeE,

                    // Favored Core Ratio Limit For Broadwelll-Part 2
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore0RatioLimitBDX)
                                        .NameIs("Processor Core 0 Ratio Limit").ReadCommandIs(MailboxCommand.FavoredCoreRead)
                                        .WriteCommandIs(MailboxCommand.FavoredCoreWrite)
                                        .Param1Is(0x00).OffsetIs(0x00).LengthIs(08)
                                      .BroadwellE.SkylakeE.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore1RatioLimitBDX)
                                        .NameIs("Processor Core 1 Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.FavoredCoreRead)
                                        .WriteCommandIs(MailboxCommand.FavoredCoreWrite)
                                        .Param1Is(0x00).OffsetIs(0x00).LengthIs(08)
                                      .BroadwellE.SkylakeE.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore2RatioLimitBDX)
                                        .NameIs("Processor Core 2 Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.FavoredCoreRead)
                                        .WriteCommandIs(MailboxCommand.FavoredCoreWrite)
                                        .Param1Is(0x00).OffsetIs(0x00).LengthIs(08)
                                      .BroadwellE.SkylakeE.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore3RatioLimitBDX)
                                        .NameIs("Processor Core 3 Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.FavoredCoreRead)
                                        .WriteCommandIs(MailboxCommand.FavoredCoreWrite)
                                        .Param1Is(0x00).OffsetIs(0x00).LengthIs(08)
                                      .BroadwellE.SkylakeE.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore4RatioLimitBDX)
                                        .NameIs("Processor Core 4 Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.FavoredCoreRead)
                                        .WriteCommandIs(MailboxCommand.FavoredCoreWrite)
                                        .Param1Is(0x00).OffsetIs(0x00).LengthIs(08)
                                      .BroadwellE.SkylakeE.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore5RatioLimitBDX)
                                        .NameIs("Processor Core 5 Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.FavoredCoreRead)
                                        .WriteCommandIs(MailboxCommand.FavoredCoreWrite)
                                        .Param1Is(0x00).OffsetIs(0x00).LengthIs(08)
                                      .BroadwellE.SkylakeE.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore6RatioLimitBDX)
                                        .NameIs("Processor Core 6 Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.FavoredCoreRead)
                                        .WriteCommandIs(MailboxCommand.FavoredCoreWrite)
                                        .Param1Is(0x00).OffsetIs(0x00).LengthIs(08)
                                      .BroadwellE.SkylakeE.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore7RatioLimitBDX)
                                        .NameIs("Processor Core 7 Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.FavoredCoreRead).WriteCommandIs(MailboxCommand.FavoredCoreWrite)
                                        .Param1Is(0x00).OffsetIs(0x00).LengthIs(08)
                                      .BroadwellE.SkylakeE.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore8RatioLimitBDX)
                                        .NameIs("Processor Core 8 Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.FavoredCoreRead).WriteCommandIs(MailboxCommand.FavoredCoreWrite)
                                        .Param1Is(0x00).OffsetIs(0x00).LengthIs(08)
                                      .BroadwellE.SkylakeE.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore9RatioLimitBDX)
                                        .NameIs("Processor Core 9 Ratio Limit").ReadCommandIs(MailboxCommand.FavoredCoreRead)
                                        .WriteCommandIs(MailboxCommand.FavoredCoreWrite)
                                        .Param1Is(0x00).OffsetIs(0x00).LengthIs(08)
                                      .BroadwellE.SkylakeE.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore10RatioLimitBDX)
                                        .NameIs("Processor Core 10 Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.FavoredCoreRead)
                                        .WriteCommandIs(MailboxCommand.FavoredCoreWrite)
                                        .Param1Is(0x00).OffsetIs(0x00).LengthIs(08)
                                      .BroadwellE.SkylakeE.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore11RatioLimitBDX)
                                        .NameIs("Processor Core 11 Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.FavoredCoreRead)
                                        .WriteCommandIs(MailboxCommand.FavoredCoreWrite)
                                        .Param1Is(0x00).OffsetIs(0x00).LengthIs(08)
                                      .BroadwellE.SkylakeE.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore12RatioLimitBDX)
                                        .NameIs("Processor Core 12 Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.FavoredCoreRead)
                                        .WriteCommandIs(MailboxCommand.FavoredCoreWrite)
                                        .Param1Is(0x00).OffsetIs(0x00).LengthIs(08)
                                      .BroadwellE.SkylakeE.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore13RatioLimitBDX)
                                        .NameIs("Processor Core 13 Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.FavoredCoreRead)
                                        .WriteCommandIs(MailboxCommand.FavoredCoreWrite)
                                        .Param1Is(0x00).OffsetIs(0x00).LengthIs(08)
                                      .BroadwellE.SkylakeE.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore14RatioLimitBDX)
                                        .NameIs("Processor Core 14 Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.FavoredCoreRead)
                                        .WriteCommandIs(MailboxCommand.FavoredCoreWrite)
                                        .Param1Is(0x00).OffsetIs(0x00).LengthIs(08)
                                      .BroadwellE.SkylakeE.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore15RatioLimitBDX)
                                        .NameIs("Processor Core 15 Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.FavoredCoreRead)
                                        .WriteCommandIs(MailboxCommand.FavoredCoreWrite)
                                        .Param1Is(0x00).OffsetIs(0x00).LengthIs(08)
                                      .BroadwellE.SkylakeE.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore16RatioLimitBDX)
                                        .NameIs("Processor Core 16 Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.FavoredCoreRead)
                                        .WriteCommandIs(MailboxCommand.FavoredCoreWrite)
                                        .Param1Is(0x00).OffsetIs(0x00).LengthIs(08)
                                      .BroadwellE.SkylakeE.CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore17RatioLimitBDX)
                                        .NameIs("Processor Core 17 Ratio Limit")
                                        .ReadCommandIs(MailboxCommand.FavoredCoreRead)
                                        .WriteCommandIs(MailboxCommand.FavoredCoreWrite)
                                        .Param1Is(0x00).OffsetIs(0x00).LengthIs(08)
                                      .BroadwellE.SkylakeE.CoffeeLake,

                    // Processor Core voltage override field
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore0VoltageOverride)
                                        .NameIs("Processor Core 0 Voltage Override")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x08).LengthIs(0x0c)
                                        .DataFormatIs("U12.2.10")
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore1VoltageOverride)
                                        .NameIs("Processor Core 1 Voltage Override")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x08).LengthIs(0x0c)
                                        .DataFormatIs("U12.2.10")
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore2VoltageOverride)
                                        .NameIs("Processor Core 2 Voltage Override")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x08).LengthIs(0x0c)
                                        .DataFormatIs("U12.2.10")
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore3VoltageOverride)
                                        .NameIs("Processor Core 3 Voltage Override")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x08).LengthIs(0x0c)
                                        .DataFormatIs("U12.2.10")
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore4VoltageOverride)
                                        .NameIs("Processor Core 4 Voltage Override")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x08).LengthIs(0x0c)
                                        .DataFormatIs("U12.2.10")
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore5VoltageOverride)
                                        .NameIs("Processor Core 5 Voltage Override")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x08).LengthIs(0x0c)
                                        .DataFormatIs("U12.2.10")
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore6VoltageOverride)
                                        .NameIs("Processor Core 6 Voltage Override")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x08).LengthIs(0x0c)
                                        .DataFormatIs("U12.2.10")
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore7VoltageOverride)
                                        .NameIs("Processor Core 7 Voltage Override")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x08).LengthIs(0x0c)
                                        .DataFormatIs("U12.2.10")
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore8VoltageOverride)
                                        .NameIs("Processor Core 8 Voltage Override")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x08).LengthIs(0x0c)
                                        .DataFormatIs("U12.2.10")
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore9VoltageOverride)
                                        .NameIs("Processor Core 9 Voltage Override")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x08).LengthIs(0x0c)
                                        .DataFormatIs("U12.2.10")
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore10VoltageOverride)
                                        .NameIs("Processor Core 10 Voltage Override")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x08).LengthIs(0x0c)
                                        .DataFormatIs("U12.2.10")
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore11VoltageOverride)
                                        .NameIs("Processor Core 11 Voltage Override")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x08).LengthIs(0x0c)
                                        .DataFormatIs("U12.2.10")
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore12VoltageOverride)
                                        .NameIs("Processor Core 12 Voltage Override")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x08).LengthIs(0x0c)
                                        .DataFormatIs("U12.2.10")
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore13VoltageOverride)
                                        .NameIs("Processor Core 13 Voltage Override")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x08).LengthIs(0x0c)
                                        .DataFormatIs("U12.2.10")
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore14VoltageOverride)
                                        .NameIs("Processor Core 14 Voltage Override")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x08).LengthIs(0x0c)
                                        .DataFormatIs("U12.2.10")
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore15VoltageOverride)
                                        .NameIs("Processor Core 15 Voltage Override")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x08).LengthIs(0x0c)
                                        .DataFormatIs("U12.2.10")
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore16VoltageOverride)
                                        .NameIs("Processor Core 16 Voltage Override")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x08).LengthIs(0x0c)
                                        .DataFormatIs("U12.2.10")
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore17VoltageOverride)
                                        .NameIs("Processor Core 17 Voltage Override")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x08).LengthIs(0x0c)
                                        .DataFormatIs("U12.2.10")
                                      .BroadwellE.SkylakeE,

                    // Processor Core Voltage Offset fields
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore0VoltageOffset)
                                        .NameIs("Processor Core 0 Voltage Offset")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x15).LengthIs(0x0B)
                                        .DataFormatIs("S11.0.10")
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore1VoltageOffset)
                                        .NameIs("Processor Core 1 Voltage Offset")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x15).LengthIs(0x0B)
                                        .DataFormatIs("S11.0.10")
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore2VoltageOffset)
                                        .NameIs("Processor Core 2 Voltage Offset")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x15).LengthIs(0x0B)
                                        .DataFormatIs("S11.0.10")
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore3VoltageOffset)
                                        .NameIs("Processor Core 3 Voltage Offset")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x15).LengthIs(0x0B)
                                        .DataFormatIs("S11.0.10")
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore4VoltageOffset)
                                        .NameIs("Processor Core 4 Voltage Offset")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x15).LengthIs(0x0B)
                                        .DataFormatIs("S11.0.10")
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore5VoltageOffset)
                                        .NameIs("Processor Core 5 Voltage Offset")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x15).LengthIs(0x0B)
                                        .DataFormatIs("S11.0.10")
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore6VoltageOffset)
                                        .NameIs("Processor Core 6 Voltage Offset")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x15).LengthIs(0x0B)
                                        .DataFormatIs("S11.0.10")
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore7VoltageOffset)
                                        .NameIs("Processor Core 7 Voltage Offset")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x15).LengthIs(0x0B)
                                        .DataFormatIs("S11.0.10")
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore8VoltageOffset)
                                        .NameIs("Processor Core 8 Voltage Offset")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x15).LengthIs(0x0B)
                                        .DataFormatIs("S11.0.10")
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore9VoltageOffset)
                                        .NameIs("Processor Core 9 Voltage Offset")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x15).LengthIs(0x0B)
                                        .DataFormatIs("S11.0.10")
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore10VoltageOffset)
                                        .NameIs("Processor Core 10 Voltage Offset")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x15).LengthIs(0x0B)
                                        .DataFormatIs("S11.0.10")
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore11VoltageOffset)
                                        .NameIs("Processor Core 11 Voltage Offset")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x15).LengthIs(0x0B)
                                        .DataFormatIs("S11.0.10")
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore12VoltageOffset)
                                        .NameIs("Processor Core 12 Voltage Offset")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x15).LengthIs(0x0B)
                                        .DataFormatIs("S11.0.10")
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore13VoltageOffset)
                                        .NameIs("Processor Core 13 Voltage Offset")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x15).LengthIs(0x0B)
                                        .DataFormatIs("S11.0.10")
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore14VoltageOffset)
                                        .NameIs("Processor Core 14 Voltage Offset")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x15).LengthIs(0x0B)
                                        .DataFormatIs("S11.0.10")
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore15VoltageOffset)
                                        .NameIs("Processor Core 15 Voltage Offset")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x15).LengthIs(0x0B)
                                        .DataFormatIs("S11.0.10")
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore16VoltageOffset)
                                        .NameIs("Processor Core 16 Voltage Offset")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x15).LengthIs(0x0B)
                                        .DataFormatIs("S11.0.10")
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore17VoltageOffset)
                                        .NameIs("Processor Core 17 Voltage Offset")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x15).LengthIs(0x0B)
                                        .DataFormatIs("S11.0.10")
                                      .BroadwellE.SkylakeE,

                    // Processor Core Voltage Mode
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore0VoltageMode)
                                        .NameIs("Processor Core 0 Voltage Mode")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead).WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x14).LengthIs(0x01)
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore1VoltageMode)
                                        .NameIs("Processor Core 1 Voltage Mode")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x14).LengthIs(0x01)
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore2VoltageMode)
                                        .NameIs("Processor Core 2 Voltage Mode")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x14).LengthIs(0x01)
                                      .BroadwellE.SkylakeE,
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore3VoltageMode)
                                        .NameIs("Processor Core 3 Voltage Mode")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x14).LengthIs(0x01)
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore4VoltageMode)
                                        .NameIs("Processor Core 4 Voltage Mode")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x14).LengthIs(0x01)
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore5VoltageMode)
                                        .NameIs("Processor Core 5 Voltage Mode")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x14).LengthIs(0x01)
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore6VoltageMode)
                                        .NameIs("Processor Core 6 Voltage Mode")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x14).LengthIs(0x01)
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore7VoltageMode)
                                        .NameIs("Processor Core 7 Voltage Mode")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x14).LengthIs(0x01)
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore8VoltageMode)
                                        .NameIs("Processor Core 8 Voltage Mode")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x14).LengthIs(0x01)
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore9VoltageMode)
                                        .NameIs("Processor Core 9 Voltage Mode")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x14).LengthIs(0x01)
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore10VoltageMode)
                                        .NameIs("Processor Core 10 Voltage Mode")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x14).LengthIs(0x01)
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore11VoltageMode)
                                        .NameIs("Processor Core 11 Voltage Mode")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x14).LengthIs(0x01)
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore12VoltageMode)
                                        .NameIs("Processor Core 12 Voltage Mode")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x14).LengthIs(0x01)
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore13VoltageMode)
                                        .NameIs("Processor Core 13 Voltage Mode")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x14).LengthIs(0x01)
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore14VoltageMode)
                                        .NameIs("Processor Core 14 Voltage Mode")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x14).LengthIs(0x01)
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore15VoltageMode)
                                        .NameIs("Processor Core 15 Voltage Mode")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x14).LengthIs(0x01)
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore16VoltageMode)
                                        .NameIs("Processor Core 16 Voltage Mode")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x14).LengthIs(0x01)
                                      .BroadwellE.SkylakeE,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.ProcessorCore17VoltageMode)
                                        .NameIs("Processor Core 17 Voltage Mode")
                                        .ReadCommandIs(MailboxCommand.VoltageFreqRead)
                                        .WriteCommandIs(MailboxCommand.VoltageFreqWrite)
                                        .Param1Is(0x00).OffsetIs(0x14).LengthIs(0x01)
                                      .BroadwellE.SkylakeE,

                    // Real Time Memory Fields
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.realTimeMemoryEnabled)
                                        .NameIs("real Time Memory Enabled")
                                        .ReadCommandIs(MailboxCommand.MiscGlobalConfigRead)
                                        .WriteCommandIs(MailboxCommand.MiscGlobalConfigWrite)
                                        .Param1Is(0x00).OffsetIs(3).LengthIs(1)
                                      .CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.RT_tREFI)
                                        .NameIs("tREFI")
                                        .ReadCommandIs(MailboxCommand.RealTimeMemoryRead)
                                        .WriteCommandIs(MailboxCommand.RealTimeMemoryWrite)
                                        .Param1Is(0x01).OffsetIs(0).LengthIs(16)
                                      .CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.RT_tRFC)
                                        .NameIs("tRFC")
                                        .ReadCommandIs(MailboxCommand.RealTimeMemoryRead)
                                        .WriteCommandIs(MailboxCommand.RealTimeMemoryWrite)
                                        .Param1Is(0x01).OffsetIs(16).LengthIs(10)
                                      .CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.RT_tRP)
                                        .NameIs("tRP")
                                        .ReadCommandIs(MailboxCommand.RealTimeMemoryRead)
                                        .WriteCommandIs(MailboxCommand.RealTimeMemoryWrite)
                                        .Param1Is(0x07).OffsetIs(0).LengthIs(6)
                                      .CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.RT_tRAS)
                                        .NameIs("tRAS")
                                        .ReadCommandIs(MailboxCommand.RealTimeMemoryRead)
                                        .WriteCommandIs(MailboxCommand.RealTimeMemoryWrite)
                                        .Param1Is(0x07).OffsetIs(8).LengthIs(7)
                                      .CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.RT_tFAW)
                                        .NameIs("tFAW")
                                        .ReadCommandIs(MailboxCommand.RealTimeMemoryRead)
                                        .WriteCommandIs(MailboxCommand.RealTimeMemoryWrite)
                                        .Param1Is(0x08).OffsetIs(0).LengthIs(6)
                                      .CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.RT_tRRD_sg)
                                        .NameIs("tRRD_sg")
                                        .ReadCommandIs(MailboxCommand.RealTimeMemoryRead)
                                        .WriteCommandIs(MailboxCommand.RealTimeMemoryWrite)
                                        .Param1Is(0x08).OffsetIs(8).LengthIs(4)
                                      .CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.RT_tRRD_dg)
                                        .NameIs("tRRD_dg")
                                        .ReadCommandIs(MailboxCommand.RealTimeMemoryRead)
                                        .WriteCommandIs(MailboxCommand.RealTimeMemoryWrite)
                                        .Param1Is(0x08).OffsetIs(12).LengthIs(4)
                                      .CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.RT_tRDRD_sg)
                                        .NameIs("tRDRD_sg")
                                        .ReadCommandIs(MailboxCommand.RealTimeMemoryRead)
                                        .WriteCommandIs(MailboxCommand.RealTimeMemoryWrite)
                                        .Param1Is(0x09).OffsetIs(0).LengthIs(6)
                                      .CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.RT_tRDRD_dg)
                                        .NameIs("tRDRD_dg")
                                        .ReadCommandIs(MailboxCommand.RealTimeMemoryRead)
                                        .WriteCommandIs(MailboxCommand.RealTimeMemoryWrite)
                                        .Param1Is(0x09).OffsetIs(8).LengthIs(6)
                                      .CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.RT_tRDRD_dr)
                                        .NameIs("tRDRD_dr")
                                        .ReadCommandIs(MailboxCommand.RealTimeMemoryRead)
                                        .WriteCommandIs(MailboxCommand.RealTimeMemoryWrite)
                                        .Param1Is(0x09).OffsetIs(16).LengthIs(6)
                                      .CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.RT_tRDRD_dd)
                                        .NameIs("tRDRD_dd")
                                        .ReadCommandIs(MailboxCommand.RealTimeMemoryRead)
                                        .WriteCommandIs(MailboxCommand.RealTimeMemoryWrite)
                                        .Param1Is(0x09).OffsetIs(24).LengthIs(6)
                                      .CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.RT_tRDWR_sg)
                                        .NameIs("tRDWR_sg")
                                        .ReadCommandIs(MailboxCommand.RealTimeMemoryRead)
                                        .WriteCommandIs(MailboxCommand.RealTimeMemoryWrite)
                                        .Param1Is(0x0A).OffsetIs(0).LengthIs(6)
                                      .CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.RT_tRDWR_dg)
                                        .NameIs("tRDWR_dg")
                                        .ReadCommandIs(MailboxCommand.RealTimeMemoryRead)
                                        .WriteCommandIs(MailboxCommand.RealTimeMemoryWrite)
                                        .Param1Is(0x0A).OffsetIs(8).LengthIs(6)
                                      .CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.RT_tRDWR_dr)
                                        .NameIs("tRDWR_dr")
                                        .ReadCommandIs(MailboxCommand.RealTimeMemoryRead)
                                        .WriteCommandIs(MailboxCommand.RealTimeMemoryWrite)
                                        .Param1Is(0x0A).OffsetIs(16).LengthIs(6)
                                      .CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.RT_tRDWR_dd)
                                        .NameIs("tRDWR_dd")
                                        .ReadCommandIs(MailboxCommand.RealTimeMemoryRead)
                                        .WriteCommandIs(MailboxCommand.RealTimeMemoryWrite)
                                        .Param1Is(0x0A).OffsetIs(24).LengthIs(6)
                                      .CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.RT_tWRRD_sg)
                                        .NameIs("tWRRD_sg")
                                        .ReadCommandIs(MailboxCommand.RealTimeMemoryRead)
                                        .WriteCommandIs(MailboxCommand.RealTimeMemoryWrite)
                                        .Param1Is(0x0B).OffsetIs(0).LengthIs(7)
                                      .CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.RT_tWRRD_dg)
                                        .NameIs("tWRRD_dg")
                                        .ReadCommandIs(MailboxCommand.RealTimeMemoryRead)
                                        .WriteCommandIs(MailboxCommand.RealTimeMemoryWrite)
                                        .Param1Is(0x0B).OffsetIs(8).LengthIs(6)
                                      .CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.RT_tWRRD_dr)
                                        .NameIs("tWRRD_dr")
                                        .ReadCommandIs(MailboxCommand.RealTimeMemoryRead)
                                        .WriteCommandIs(MailboxCommand.RealTimeMemoryWrite)
                                        .Param1Is(0x0B).OffsetIs(16).LengthIs(6)
                                      .CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.RT_tWRRD_dd)
                                        .NameIs("tWRRD_dd")
                                        .ReadCommandIs(MailboxCommand.RealTimeMemoryRead)
                                        .WriteCommandIs(MailboxCommand.RealTimeMemoryWrite)
                                        .Param1Is(0x0B).OffsetIs(24).LengthIs(6)
                                      .CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.RT_tWRWR_sg)
                                        .NameIs("tWRWR_sg")
                                        .ReadCommandIs(MailboxCommand.RealTimeMemoryRead)
                                        .WriteCommandIs(MailboxCommand.RealTimeMemoryWrite)
                                        .Param1Is(0x0C).OffsetIs(0).LengthIs(6)
                                      .CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.RT_tWRWR_dg)
                                        .NameIs("tWRWR_dg")
                                        .ReadCommandIs(MailboxCommand.RealTimeMemoryRead)
                                        .WriteCommandIs(MailboxCommand.RealTimeMemoryWrite)
                                        .Param1Is(0x0C).OffsetIs(8).LengthIs(6)
                                      .CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.RT_tWRWR_dr)
                                        .NameIs("tWRWR_dr")
                                        .ReadCommandIs(MailboxCommand.RealTimeMemoryRead)
                                        .WriteCommandIs(MailboxCommand.RealTimeMemoryWrite)
                                        .Param1Is(0x0C).OffsetIs(16).LengthIs(6)
                                      .CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.RT_tWRWR_dd)
                                        .NameIs("tWRWR_dd")
                                        .ReadCommandIs(MailboxCommand.RealTimeMemoryRead)
                                        .WriteCommandIs(MailboxCommand.RealTimeMemoryWrite)
                                        .Param1Is(0x0C).OffsetIs(24).LengthIs(6)
                                      .CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.RT_tCKE)
                                        .NameIs("tCKE")
                                        .ReadCommandIs(MailboxCommand.RealTimeMemoryRead)
                                        .WriteCommandIs(MailboxCommand.RealTimeMemoryWrite)
                                        .Param1Is(0x11).OffsetIs(0).LengthIs(4)
                                      .CoffeeLake,

                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.RT_tCWL)
                                        .NameIs("tCWL")
                                        .ReadCommandIs(MailboxCommand.RealTimeMemoryRead)
                                        .WriteCommandIs(MailboxCommand.RealTimeMemoryWrite)
                                        .Param1Is(0x14).OffsetIs(21).LengthIs(5)
                                      .CoffeeLake,

                    // PerCore Voltage Enable RW
                    MailboxFieldInfo.DescribedAs.IdIs(MailboxFieldId.PerCoreVoltageEnable)
                                        .NameIs("PerCore Voltage Enable")
                                        .ReadCommandIs(MailboxCommand.MiscGlobalConfigRead)
                                        .WriteCommandIs(MailboxCommand.MiscGlobalConfigWrite)
                                        .Param1Is(0x00).OffsetIs(3).LengthIs(1)
                                      .BroadwellE.SkylakeE
                };

            }
            
            // Reached only after the initializer has finished and Fields holds the new list, and
            // after the lock has been released. When this message appears, the table has been
            // built and assigned. When only the start message appears, the build stopped with an
            // exception and the constructor did not return an object.
            Log.LogImportant("MailboxFields Initialized");

        }

    }
}
