/*
 * Checks a three-bit field starting at bit 4 of a 32-bit value, and that a field reaching past bit
 * 31 is refused.
 */
using System;
using Xunit;

namespace BravaRex.Common.Tests
{
    public class BitField32Tests
    {
        [Fact]
        public void ReadsInsertsAndSetsAField()
        {
            var field = new BitField32(4, 3);
            Assert.Equal(0x70u, field.Mask);
            Assert.Equal(5u, field.Get(0xD5));
            Assert.Equal(0xAFu, field.Insert(0xFF, 2));

            uint value = 0xFF;
            // 0xA does not fit in three bits; only its low bits, 2, land in the field, so the
            // result matches Insert(0xFF, 2).
            field.Set(ref value, 0xA);
            Assert.Equal(0xAFu, value);
        }

        [Fact]
        public void RefusesAFieldPastBit31()
        {
            Assert.Throws<ArgumentException>(() => new BitField32(30, 3));
        }
    }
}
