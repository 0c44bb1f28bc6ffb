/*
 * Checks that StructSerializer turns a packed struct into bytes and back, reading from an offset,
 * that it returns default when the buffer is too short, and that SafePinnedObject exposes an
 * array's own memory and refuses an object with automatic layout.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

namespace BravaRex.Common.Tests
{
    public class InteropTests
    {
        /// <summary>
        /// Pack = 1 leaves no padding after Command, so the struct is 5 bytes: 0x17 followed by
        /// Value in little-endian order, 4, 3, 2, 1.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct Request
        {
            public byte Command;
            public uint Value;
        }

        [Fact]
        public void StructRoundTripsThroughBytes()
        {
            byte[] bytes = StructSerializer.RawSerialize(new Request { Command = 0x17, Value = 0x01020304 });
            Assert.Equal(new byte[] { 0x17, 4, 3, 2, 1 }, bytes);

            var padded = new byte[] { 0xFF, 0x17, 4, 3, 2, 1 };
            // Offset 1 skips the leading 0xFF, so the struct is read from the last five bytes.
            var request = StructSerializer.RawDeserialize<Request>(padded, 1);
            Assert.Equal(0x17, request.Command);
            Assert.Equal(0x01020304u, request.Value);
        }

        [Fact]
        public void BufferTooShortForTheStructGivesDefault()
        {
            // From offset 1 only 4 bytes remain, one short of the struct's 5, so nothing is read.
            var request = StructSerializer.RawDeserialize<Request>(new byte[] { 0x17, 4, 3, 2, 1 }, 1);
            Assert.Equal(default(Request), request);
        }

        [Fact]
        public void PinsAnArrayAtItsAddress()
        {
            var buffer = new int[] { 1, 2, 3 };
            using (var pinned = new SafePinnedObject(buffer))
            {
                // Three ints of 4 bytes each give 12.
                Assert.Equal(12, pinned.Size);
                // Byte offset 4 is the second int, so the write must show up in buffer[1].
                Marshal.WriteInt32(pinned.BufferAddr, 4, 42);
                Assert.Equal(42, buffer[1]);
            }
        }

        /// <summary>
        /// A class has automatic layout unless marked otherwise, which is what the constructor
        /// below is expected to reject.
        /// </summary>
        private class AutoLayout
        {
            public int Value = 1;
        }

        [Fact]
        public void RefusesAnAutoLayoutObject()
        {
            Assert.Throws<ArgumentException>(() => new SafePinnedObject(new AutoLayout()));
        }
    }
}
