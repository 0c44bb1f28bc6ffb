/*
 * Decodes the four 32-bit register values from a CPUID feature query into three flag enums and a
 * logical processor count. SetProcessorFeatureFlags is the single entry point: it reads the ECX
 * and EDX words from the caller's list and tests bits at the positions named by the shift
 * constants. Each set bit is mapped to its own enum value through the CheckInstruction,
 * CheckECXFeature and CheckEDXFeature helpers. The results are OR-ed together, and the class keeps
 * no state between calls.
 */
using System;
using System.Collections.Generic;

namespace BravaRex.Common
{
    /// <summary>
    /// Wrapper class for the CPUID instruction which allows the caller to inspect a
    /// processor's supported features.
    /// </summary>
    public class CpuIdWrapper
    {
        #region Public Flags

        #region Processor Features Flags (EBX)

        /// <summary>
        /// The logical processor count sits in bits 16 to 23 of EBX, so the code shifts right by
        /// this amount and then masks off the low eight bits.
        /// </summary>
        private const byte ProcessorFeatureEbxShiftLogProcs = 16;

        #endregion

        #region Processor Features Flags (ECX)

        /// <summary>
        /// Processor feature flags in <b>ECX</b>.  Although these values are defined in 
        /// <b>EAX</b>, the flags we check for are in <b>ECX</b>.
        /// </summary>
        [Flags]
        public enum EcxProcessorFeatureFlags : uint
        {
            /// <summary>
            /// Each member is a distinct single bit, so members can be OR-ed together. These values
            /// only encode the result and are not register bit positions.
            /// </summary>
            VMX = 0x00000004,
            SMX = 0x00000008,
            EIST = 0x00000010,
            TM2 = 0x00000020,
            PCID = 0x00000200,
            DCA = 0x00000400,
            x2APIC = 0x00000800,
        };

        /// <summary>
        /// Bit positions read from the ECX word. The enum value written for a bit need not match
        /// its position: the bit at 21 is reported as x2APIC, 0x800.
        /// </summary>
        private const byte ProcessorFeatureEcxShiftAvx = 28;
        private const byte ProcessorFeatureEcxShiftAes = 25;
        private const byte ProcessorFeatureEcxShiftNni = 20;
        private const byte ProcessorFeatureEcxShiftApic = 21;
        private const byte ProcessorFeatureEcxShiftSni = 19;
        private const byte ProcessorFeatureEcxShiftDca = 18;
        private const byte ProcessorFeatureEcxShiftPcid = 17;
        private const byte ProcessorFeatureEcxShiftSsse3 = 9;
        private const byte ProcessorFeatureEcxShiftTm2 = 8;
        private const byte ProcessorFeatureEcxShiftEist = 7;
        private const byte ProcessorFeatureEcxShiftSme = 6;
        private const byte ProcessorFeatureEcxShiftVme = 5;
        private const byte ProcessorFeatureEcxShiftSse3 = 0;

        #endregion

        #region Processor Features Flags (EDX)

        /// <summary>
        /// Processor feature flags in <b>EDX</b>.  Although these values are defined in
        /// <b>EAX</b>, the flags we check for are in <b>EDX</b>.
        /// </summary>
        [Flags]
        public enum EdxProcessorFeatureFlags : uint
        {
            /// <summary>
            /// Single-bit output values. Their positions are unrelated to the EDX shift constants
            /// below.
            /// </summary>
            FPU = 0x00000001,
            VME = 0x00000002,
            PSE = 0x00000008,
            MSR = 0x00000010,
            PAE = 0x00000020,
            MCE = 0x00000040,
            APIC = 0x00000080,
            MTRR = 0x00000200,
            PAT = 0x00001000,
            PSE36 = 0x00002000,
            ACPI = 0x00010000,
            SS = 0x00020000,
            HTT = 0x00040000,
            TM = 0x00080000,
            EM64T = 0x00400000,
            DEP = 0x00800000,
        };

        /// <summary>
        /// Bit positions read from the EDX word. SSE, SSE2, MMX and TSC from this register feed the
        /// instruction-set flags rather than the EDX feature flags.
        /// </summary>
        private const byte ProcessorFeatureEdxShiftTm = 29;
        private const byte ProcessorFeatureEdxShiftHtt = 28;
        private const byte ProcessorFeatureEdxShiftSs = 27;
        private const byte ProcessorFeatureEdxShiftSse2 = 26;
        private const byte ProcessorFeatureEdxShiftSse = 25;
        private const byte ProcessorFeatureEdxShiftMmx = 23;
        private const byte ProcessorFeatureEdxShiftAcpi = 22;
        private const byte ProcessorFeatureEdxShiftPse36 = 17;
        private const byte ProcessorFeatureEdxShiftPat = 16;
        private const byte ProcessorFeatureEdxShiftMtrr = 12;
        private const byte ProcessorFeatureEdxShiftApic = 9;
        private const byte ProcessorFeatureEdxShiftMce = 7;
        private const byte ProcessorFeatureEdxShiftPae = 6;
        private const byte ProcessorFeatureEdxShiftMsr = 5;
        private const byte ProcessorFeatureEdxShiftTsc = 4;
        private const byte ProcessorFeatureEdxShiftPse = 3;
        private const byte ProcessorFeatureEdxShiftVme = 1;
        private const byte ProcessorFeatureEdxShiftFpu = 0;

        #endregion

        #region Processor Extended Features Flags (EDX)

        private const byte ProcessorExtFeatureEdxShiftX64 = 29;

        private const byte ProcessorExtFeatureEdxShiftDep = 20;

        #endregion

        #region Processor Instruction Sets

        /// <summary>
        /// Processor instruction sets as defined by the CPUID instruction
        /// </summary>
        [Flags]
        public enum ProcessorInstructionSets : uint
        {
            /// <summary>
            /// Instruction sets gathered from both ECX and EDX bits into one combined value.
            /// </summary>
            TSC = 0x00000001,
            MMX = 0x00000010,
            SSE = 0x00000040,
            SSE2 = 0x00000080,
            SSE3 = 0x00000100,
            SSSE3 = 0x00000800,
            SSE4_1 = 0x00002000,
            SSE4_2 = 0x00004000,
            AESNI = 0x00020000,
            AVX = 0x00100000,
        };

        #endregion //Prcoessor Instruction Sets

        #endregion //Public Flags

        #region Methods

        /// <summary>
        /// Expects cpuInfo to hold the register values in order EAX, EBX, ECX, EDX. Indexes 1 to 3
        /// are read, so a non-null list with fewer than four entries makes List indexing throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static void SetProcessorFeatureFlags(List<UInt32> cpuInfo, out ProcessorInstructionSets instrFlags, out EcxProcessorFeatureFlags ecxFlags, out EdxProcessorFeatureFlags edxFlags, out byte logicalProcsPerPackage)
        {
            Contract.Assert(cpuInfo != null, "CPU Info was null");
            // Every out parameter must be assigned before returning. A null list therefore yields
            // all-zero flags and a count of zero instead of an exception.
            if (cpuInfo == null)
            {
                instrFlags = 0;
                ecxFlags = 0;
                edxFlags = 0;
                logicalProcsPerPackage = 0;
                return;
            }

            // Index 2 is read as ECX and index 3 as EDX. Everything decoded below comes from these
            // two words, apart from the count, which comes from EBX.
            var cpuFeatureFlags = cpuInfo[2];
            var cpuExtFeatureFlags = cpuInfo[3];

            // Each helper call returns either its flag or zero, so OR-ing them yields exactly the
            // set of bits that were on. For example, ECX bits 28 and 0 with EDX bit 26 give AVX |
            // SSE3 | SSE2.
            instrFlags = CheckInstruction(cpuFeatureFlags, ProcessorFeatureEcxShiftAvx, ProcessorInstructionSets.AVX) |
                CheckInstruction(cpuFeatureFlags, ProcessorFeatureEcxShiftAes, ProcessorInstructionSets.AESNI) |
                CheckInstruction(cpuFeatureFlags, ProcessorFeatureEcxShiftNni, ProcessorInstructionSets.SSE4_2) |
                CheckInstruction(cpuFeatureFlags, ProcessorFeatureEcxShiftSni, ProcessorInstructionSets.SSE4_1) |
                CheckInstruction(cpuFeatureFlags, ProcessorFeatureEcxShiftSsse3, ProcessorInstructionSets.SSSE3) |
                CheckInstruction(cpuFeatureFlags, ProcessorFeatureEcxShiftSse3, ProcessorInstructionSets.SSE3) |
                CheckInstruction(cpuExtFeatureFlags, ProcessorFeatureEdxShiftSse2, ProcessorInstructionSets.SSE2) |
                CheckInstruction(cpuExtFeatureFlags, ProcessorFeatureEdxShiftSse, ProcessorInstructionSets.SSE) |
                CheckInstruction(cpuExtFeatureFlags, ProcessorFeatureEdxShiftMmx, ProcessorInstructionSets.MMX) |
                CheckInstruction(cpuExtFeatureFlags, ProcessorFeatureEdxShiftTsc, ProcessorInstructionSets.TSC);

            // Applies the same per-bit test to ECX, mapping each tested position to its feature
            // flag.
            ecxFlags = CheckECXFeature(cpuFeatureFlags, ProcessorFeatureEcxShiftApic, EcxProcessorFeatureFlags.x2APIC) |
                CheckECXFeature(cpuFeatureFlags, ProcessorFeatureEcxShiftDca, EcxProcessorFeatureFlags.DCA) |
                CheckECXFeature(cpuFeatureFlags, ProcessorFeatureEcxShiftPcid, EcxProcessorFeatureFlags.PCID) |
                CheckECXFeature(cpuFeatureFlags, ProcessorFeatureEcxShiftTm2, EcxProcessorFeatureFlags.TM2) |
                CheckECXFeature(cpuFeatureFlags, ProcessorFeatureEcxShiftEist, EcxProcessorFeatureFlags.EIST) |
                CheckECXFeature(cpuFeatureFlags, ProcessorFeatureEcxShiftSme, EcxProcessorFeatureFlags.SMX) |
                CheckECXFeature(cpuFeatureFlags, ProcessorFeatureEcxShiftVme, EcxProcessorFeatureFlags.VMX);

            // Fourteen EDX bits are tested. Bits with no call here, such as those for EM64T and
            // DEP, never appear in the result.
            edxFlags = CheckEDXFeature(cpuExtFeatureFlags, ProcessorFeatureEdxShiftTm, EdxProcessorFeatureFlags.TM) |
                CheckEDXFeature(cpuExtFeatureFlags, ProcessorFeatureEdxShiftHtt, EdxProcessorFeatureFlags.HTT) |
                CheckEDXFeature(cpuExtFeatureFlags, ProcessorFeatureEdxShiftSs, EdxProcessorFeatureFlags.SS) |
                CheckEDXFeature(cpuExtFeatureFlags, ProcessorFeatureEdxShiftAcpi, EdxProcessorFeatureFlags.ACPI) |
                CheckEDXFeature(cpuExtFeatureFlags, ProcessorFeatureEdxShiftPse36, EdxProcessorFeatureFlags.PSE36) |
                CheckEDXFeature(cpuExtFeatureFlags, ProcessorFeatureEdxShiftPat, EdxProcessorFeatureFlags.PAT) |
                CheckEDXFeature(cpuExtFeatureFlags, ProcessorFeatureEdxShiftMtrr, EdxProcessorFeatureFlags.MTRR) |
                CheckEDXFeature(cpuExtFeatureFlags, ProcessorFeatureEdxShiftApic, EdxProcessorFeatureFlags.APIC) |
                CheckEDXFeature(cpuExtFeatureFlags, ProcessorFeatureEdxShiftMce, EdxProcessorFeatureFlags.MCE) |
                CheckEDXFeature(cpuExtFeatureFlags, ProcessorFeatureEdxShiftPae, EdxProcessorFeatureFlags.PAE) |
                CheckEDXFeature(cpuExtFeatureFlags, ProcessorFeatureEdxShiftMsr, EdxProcessorFeatureFlags.MSR) |
                CheckEDXFeature(cpuExtFeatureFlags, ProcessorFeatureEdxShiftPse, EdxProcessorFeatureFlags.PSE) |
                CheckEDXFeature(cpuExtFeatureFlags, ProcessorFeatureEdxShiftVme, EdxProcessorFeatureFlags.VME) |
                CheckEDXFeature(cpuExtFeatureFlags, ProcessorFeatureEdxShiftFpu, EdxProcessorFeatureFlags.FPU);

            // Example: EBX = 0x00100800 shifted right 16 gives 0x0010, and masking with 0xFF gives
            // 16 logical processors. The mask also keeps the value within a byte before the cast.
            logicalProcsPerPackage = (byte)((cpuInfo[1] >> ProcessorFeatureEbxShiftLogProcs) & 0xFF);

            Log.LogImportant("Logical Processors Per Package = {0}", logicalProcsPerPackage);
        }

        #region Private Methods

        /// <summary>
        /// Returns featureFlag when bit featureShift of featureRegister is 1, otherwise zero.
        /// Callers rely on the zero so that OR-ing results leaves unset features out.
        /// </summary>
        private static EcxProcessorFeatureFlags CheckECXFeature(uint featureRegister, byte featureShift, EcxProcessorFeatureFlags featureFlag)
        {
            if (((featureRegister >> featureShift) & 1) == 0)
            {
                return 0;
            }

            return featureFlag;
        }

        /// <summary>
        /// Same bit test as CheckECXFeature, typed for the EDX flag enum so the results can be
        /// OR-ed without casts.
        /// </summary>
        private static EdxProcessorFeatureFlags CheckEDXFeature(uint featureRegister, byte featureShift, EdxProcessorFeatureFlags featureFlag)
        {
            if (((featureRegister >> featureShift) & 1) == 0)
            {
                return 0;
            }

            return featureFlag;
        }

        /// <summary>
        /// Checks a bit in a register (EAX, EBX, etc.) and returns the instruction flag value
        /// if the bit is set in the queried register, or zero if it is not set.
        /// </summary>
        private static ProcessorInstructionSets CheckInstruction(uint featureRegister, byte featureShift, ProcessorInstructionSets instrFlag)
        {
            // Example: a register of 0x10000000 with shift 28 gives (0x10000000 >> 28) & 1 = 1, so
            // the flag is returned. Any other bit set alone gives 0.
            return ((featureRegister >> featureShift) & 1) == 0 ? 0 : instrFlag;
        }

        #endregion //Private Methods

        #endregion //Methods
    }
}
