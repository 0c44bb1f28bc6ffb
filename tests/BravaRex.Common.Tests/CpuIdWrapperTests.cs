/*
 * Feeds SetProcessorFeatureFlags four register values and checks how their bits are split among
 * instruction sets, ECX and EDX feature flags, and the logical processor count; each of the eight
 * set bits turns up in exactly one of the outputs.
 */
using System.Collections.Generic;
using Xunit;
using static BravaRex.Common.CpuIdWrapper;

namespace BravaRex.Common.Tests
{
    public class CpuIdWrapperTests
    {
        [Fact]
        public void DecodesFeaturesAndLogicalProcessorCount()
        {
            // Under the CPUID leaf 1 layout, bits 16-23 of EBX hold the logical processor count,
            // here 0x08, which gives the 8 asserted below.
            uint ebx = 0x00080800;
            uint ecx = (1u << 28) | (1u << 21) | (1u << 5) | 1u;
            uint edx = (1u << 28) | (1u << 26) | (1u << 4) | 1u;

            ProcessorInstructionSets instructionSets;
            EcxProcessorFeatureFlags ecxFeatures;
            EdxProcessorFeatureFlags edxFeatures;
            byte logicalProcessors;
            SetProcessorFeatureFlags(new List<uint> { 0, ebx, ecx, edx }, out instructionSets, out ecxFeatures, out edxFeatures, out logicalProcessors);

            Assert.Equal(ProcessorInstructionSets.AVX | ProcessorInstructionSets.SSE3 | ProcessorInstructionSets.SSE2 | ProcessorInstructionSets.TSC,
                instructionSets);
            Assert.Equal(EcxProcessorFeatureFlags.x2APIC | EcxProcessorFeatureFlags.VMX, ecxFeatures);
            Assert.Equal(EdxProcessorFeatureFlags.HTT | EdxProcessorFeatureFlags.FPU, edxFeatures);
            Assert.Equal(8, logicalProcessors);
        }
    }
}
