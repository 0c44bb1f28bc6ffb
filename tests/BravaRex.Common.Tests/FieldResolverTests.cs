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
            var field = new MsrFieldResolver().Fields.Single(f => f.Id == MsrFieldId.MaxNonTurboRatio);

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
        }

        [Fact]
        public void MailboxFieldIsFoundByIdWithItsCommandsAndFamilies()
        {
            var field = new MailboxFieldResolver().Fields.Single(f => f.Id == MailboxFieldId.IACoreVoltageTarget);

            Assert.Equal(MailboxCommand.VoltageFreqRead, field.ReadCommand);
            Assert.Equal(MailboxCommand.VoltageFreqWrite, field.WriteCommand);
            Assert.Equal(0u, field.Param1);
            Assert.Equal(8u, field.Offset);
            Assert.Equal(12u, field.Length);
            Assert.Equal("U12.2.10", field.DataFormat);
            Assert.Equal(8, field.CompatibleFamilies.Count);
            Assert.DoesNotContain(ProcessorFamily.CannonLake, field.CompatibleFamilies);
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
