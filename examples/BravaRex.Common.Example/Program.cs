/*
 * Registers the native methods wrapper with IoC, opens the ACPI control driver, sends it one
 * IOCTL_OC_GET_VERSION request and prints the error code and the reply bytes. It then decodes a
 * fixed CPUID leaf 1 register set through CpuIdWrapper and prints the instruction sets, feature
 * flags and logical processor count. The registration comes first, because the library resolves
 * INativeMethodsWrapper from IoC. The exit code is 1 only when the driver cannot be opened.
 */
using System;
using System.Collections.Generic;

namespace BravaRex.Common.Example
{
    /// <summary>
    /// Sends one request to the ACPI control driver and decodes one CPUID register set, the way a
    /// client or service of the library does.
    /// </summary>
    internal static class Program
    {
        private static int Main()
        {
            IoC.Register<INativeMethodsWrapper>(new NativeMethodsWrapper());

            using (var acpi = new AcpiDriverWrapper())
            {
                // When the driver cannot be opened, nothing is sent, and the CPUID part is skipped
                // too.
                if (!acpi.IsValid)
                {
                    Console.Error.WriteLine("The ACPI control driver could not be opened.");
                    return 1;
                }

                byte[] request = { 0x01, 0x02, 0x03, 0x04 };
                // The reply buffer is as long as the request, so the driver can return at most
                // four bytes.
                byte[] reply = new byte[request.Length];
                uint bytesReturned = 0;
                long error = acpi.DeviceIoControl((uint)XtuIocBiosConstants.IOCTL_OC_GET_VERSION, request, (uint)request.Length,
                    ref reply, (uint)reply.Length, ref bytesReturned, IntPtr.Zero);
                // Only the first bytesReturned bytes are printed, so the hex dump is empty when
                // the driver returned nothing.
                Console.WriteLine("IOCTL_OC_GET_VERSION: error {0}, {1} bytes back: {2}",
                    error, bytesReturned, BitConverter.ToString(reply, 0, (int)bytesReturned));
            }

            // CPUID leaf 1 as one processor reports it: EAX, EBX, ECX, EDX.
            var registers = new List<uint> { 0x000906EA, 0x00100800, 0x7FFAFBFF, 0xBFEBFBFF };
            CpuIdWrapper.ProcessorInstructionSets instructionSets;
            CpuIdWrapper.EcxProcessorFeatureFlags ecxFeatures;
            CpuIdWrapper.EdxProcessorFeatureFlags edxFeatures;
            byte logicalProcessors;
            CpuIdWrapper.SetProcessorFeatureFlags(registers, out instructionSets, out ecxFeatures, out edxFeatures, out logicalProcessors);
            Console.WriteLine("Instruction sets: {0}", instructionSets);
            Console.WriteLine("ECX features: {0}", ecxFeatures);
            Console.WriteLine("EDX features: {0}", edxFeatures);
            Console.WriteLine("Logical processors per package: {0}", logicalProcessors);
            // Returns 0 even when the IOCTL reported an error, because that error is only printed.
            return 0;
        }
    }
}
