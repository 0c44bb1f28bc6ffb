/*
 * Looks up single entries in the MSR, mailbox and ATA field tables by id or name and checks their
 * addresses, bit positions, commands and the processor families each entry is listed for.
 */
using System;
using System.Linq;
using BravaRex.Common.Oc;
using Xunit;

namespace BravaRex.Common.Tests
{
    public class FieldResolverTests
    {
        [Fact]
        public void MsrFieldIsFoundByIdWithItsBitsAndFamilies()
        {
            // Single also proves that the id appears exactly once in the list.
            var field = new MsrFieldResolver().Fields.Single(f => f.Id == MsrFieldId.MaxNonTurboRatio);

            // The field covers bits 8-15 of the MSR at address 0xCE: offset 8, length 8.
            Assert.Equal(0xCEu, field.Address);
            Assert.Equal(8u, field.Offset);
            Assert.Equal(8u, field.Length);
            Assert.Equal("PLATFORM_INFO: Max Non-Turbo Ratio (RO)", field.Name);
            Assert.False(field.RealTime);
            Assert.Equal(13, field.CompatibleFamilies.Count);
            Assert.Contains(ProcessorFamily.Nehalem, field.CompatibleFamilies);
            Assert.DoesNotContain(ProcessorFamily.CannonLake, field.CompatibleFamilies);

            // Entries added after the list is published are part of it too.
            var clipping = new MsrFieldResolver().Fields.Single(f => f.Id == MsrFieldId.VrTdcClipping);
            Assert.True(clipping.RealTime);
            Assert.Equal(ProcessorFamily.CoffeeLake, Assert.Single(clipping.CompatibleFamilies));

            // On Nehalem the power (TDP) limit is bits 0-14 and the current (TDC) limit bits 16-30.
            var nehalem = new MsrFieldResolver().Fields.Where(f => f.CompatibleFamilies.Contains(ProcessorFamily.Nehalem)).ToList();
            // Filtering by family first lets Single require exactly one TurboPower entry for
            // Nehalem, whatever entries other families have.
            Assert.Equal(0u, nehalem.Single(f => f.Id == MsrFieldId.TurboPower).Offset);
            Assert.Equal(16u, nehalem.Single(f => f.Id == MsrFieldId.TurboCurrent).Offset);
        }

        [Fact]
        public void MailboxFieldIsFoundByIdWithItsCommandsAndFamilies()
        {
            var field = new MailboxFieldResolver().Fields.Single(f => f.Id == MailboxFieldId.IACoreVoltageTarget);

            Assert.Equal(MailboxCommand.VoltageFreqRead, field.ReadCommand);
            Assert.Equal(MailboxCommand.VoltageFreqWrite, field.WriteCommand);
            Assert.Equal(0u, field.Param1);
            Assert.Equal(8u, field.Offset);
            // Offset 8 and length 12 place the value in bits 8-19.
            Assert.Equal(12u, field.Length);
            Assert.Equal("U12.2.10", field.DataFormat);
            Assert.Equal(8, field.CompatibleFamilies.Count);
            Assert.DoesNotContain(ProcessorFamily.CannonLake, field.CompatibleFamilies);
        }

        [Fact]
        public void VoltageDomainSelectorsFollowTheFamily()
        {
            var fields = new MailboxFieldResolver().Fields;
            // Collects the distinct Param1 selectors of the entries with the given name that list
            // the family; Distinct merges repeated selectors, so comparing with a one-element
            // array requires a single selector.
            Func<ProcessorFamily, string, uint[]> selectors = (family, name) => fields
                .Where(f => f.Name == name && f.CompatibleFamilies.Contains(family)).Select(f => f.Param1).Distinct().ToArray();

            // Selector 3 is the System Agent on Haswell and the graphics unslice from Skylake on.
            Assert.Equal(new[] { 1u }, selectors(ProcessorFamily.Haswell, "Graphics Core Voltage Target Mode"));
            Assert.Equal(new[] { 3u }, selectors(ProcessorFamily.Haswell, "System Agent Voltage Offset"));
            // From Kabylake on, the System Agent uses selector 4 instead of 3.
            Assert.Equal(new[] { 4u }, selectors(ProcessorFamily.Kabylake, "System Agent Voltage Offset"));
            Assert.Equal(new[] { 4u }, selectors(ProcessorFamily.CoffeeLake, "System Agent Voltage Offset"));
        }

        [Fact]
        public void AtaFieldIsFoundByIdWithItsCommandCodes()
        {
            var field = new AtaFieldResolver().Fields.Single(f => f.Id == AtaFieldId.Frequency);

            Assert.Equal("Microcontroller Frequency", field.Name);
            Assert.Equal(0xB0, field.Command);
            Assert.Equal(0xC24FE0ul, field.Address);
            Assert.Equal(0xD6, field.FeatureCode);
            Assert.Equal(0xD006, field.SctReadCode);
            Assert.Equal(0xD006, field.SctWriteCode);
        }
    }
}
