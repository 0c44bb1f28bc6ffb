/*
 * Exercises the driver wrappers against the devices present on the test machine: a synchronous
 * echo through the ACPI device, a device path that does not exist, the watchdog driver, and an
 * overlapped request completed through an event handle.
 */
using System;
using System.Threading;
using Xunit;

namespace BravaRex.Common.Tests
{
    public class DriverWrapperTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this registration runs again before every
        /// test.
        /// </summary>
        public DriverWrapperTests()
        {
            IoC.Register<INativeMethodsWrapper>(new NativeMethodsWrapper());
        }

        [Fact]
        public void AcpiDriverEchoesTheBytesSent()
        {
            using (var driver = new AcpiDriverWrapper())
            {
                Assert.True(driver.IsValid);
                Assert.True(driver.IsDriverHandleValid());

                byte[] input = { 1, 2, 3, 4 };
                byte[] output = new byte[8];
                uint bytesReturned = 0;
                // The output buffer is twice the size of the input, so only the first 4 bytes are
                // filled and the rest stay zero, as the asserts below expect.
                long error = driver.DeviceIoControl((uint)XtuIocBiosConstants.IOCTL_OC_GET_VERSION, input, (uint)input.Length,
                    ref output, (uint)output.Length, ref bytesReturned, IntPtr.Zero);

                Assert.Equal(0, error);
                Assert.Equal(4u, bytesReturned);
                Assert.Equal(new byte[] { 1, 2, 3, 4, 0, 0, 0, 0 }, output);
            }
        }

        [Fact]
        public void DriverTheMachineLacksIsInvalid()
        {
            // The C# literal gives the device path \\.\NoSuchDevice, which names no device on the
            // machine.
            var driver = new DriverWrapper("\\\\.\\NoSuchDevice");
            Assert.False(driver.IsValid);
            Assert.False(driver.IsDriverHandleValid());
        }

        [Fact]
        public void WatchdogDriverIsFoundThroughItsDeviceInterface()
        {
            Assert.True(new WatchdogDriverWrapper().IsValid);
        }

        [Fact]
        public void OverlappedRequestCompletesThroughItsEvent()
        {
            var wrapper = new NativeMethodsWrapper();
            IntPtr completed = wrapper.CreateEvent(IntPtr.Zero, true, false, null);
            // The device handle is disposed at the end of this block, before the event is reset
            // and closed.
            using (var device = wrapper.OpenDriverForOverlapped("\\\\.\\AcpiCtl"))
            {
                Assert.False(device.IsInvalid);
                var overlapped = new NativeOverlapped { EventHandle = completed };
                byte[] input = { 9, 8, 7 };
                byte[] output = new byte[3];
                uint bytesReturned = 0;
                Assert.Equal(0, wrapper.DeviceIoControl(device, (uint)XtuIocBiosConstants.IOCTL_OC_READ_PCI, input, 3, ref output, 3,
                    ref bytesReturned, ref overlapped));

                uint transferred;
                // The final true makes the call wait until the request is done, so transferred and
                // output are complete when they are checked.
                Assert.Equal(0, wrapper.GetOverlappedResult(device.DangerousGetHandle(), ref overlapped, out transferred, true));
                Assert.Equal(3u, transferred);
                Assert.Equal(input, output);
            }

            Assert.Equal(0, wrapper.ResetEvent(completed));
            Assert.Equal(0, wrapper.CloseHandle(completed));
            // Closing the same handle a second time no longer gives 0, because the first close
            // already succeeded.
            Assert.Equal(6, wrapper.CloseHandle(completed));
        }
    }
}
