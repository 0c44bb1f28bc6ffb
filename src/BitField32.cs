using System;
using System.Linq;

namespace BravaRex.Common
{
    /// <summary>
    /// Represents a contiguous set of bits within a UInt32 
    /// </summary>
    public class BitField32
    {
        /// <summary>
        /// Creates a new BitField32 object for the spcified offset+size bits within a UInt32
        /// </summary>
        /// <param name="offset">The offset from LSB where the bitfield starts from, i.e., number of 0's on the right</param>
        /// <param name="size">The number of bits in this bitfield</param>
        public BitField32(uint offset, uint size)
        {
            // Sum is unsigned, so a huge offset plus size could wrap past this check.
            if (offset + size > 32)
            {
                // The requested bit field falls entirely outside the bounds of a bitfield
                throw new ArgumentException(String.Format("Bitfield requested is outside the bounds of a {0}", typeof(UInt32).ToString()));
            }

            this.Offset = offset;
            this.Size = size;
            // Size 32 is special-cased because shifting an int by 32 is masked to a shift by 0 in
            // C#. Example: offset 4, size 3 gives mask 0x70.
            this.Mask = (UInt32)(((size == 32 ? -1 : (1 << (int)size) - 1)) << (int)offset);
        }

        /// <summary>
        /// The offset from the LSB where this bitfield begins
        /// </summary>
        public readonly uint Offset;

        /// <summary>
        /// The size of this bitfield
        /// </summary>
        public readonly uint Size;

        /// <summary>
        /// A mask that specifies this bitfield within a DWORD
        /// </summary>
        public readonly uint Mask;

        /// <summary>
        /// Returns the bitfield-specific portion of the give DWORD
        /// </summary>
        /// <param name="value">The DWORD value</param>
        /// <returns>The bitfield-specific portion of the DWORD</returns>
        public uint Get(uint value)
        {
            return (value & Mask) >> (int)Offset;
        }

        /// <summary>
        /// Zeroes out everything but the bitfield-specific portion of the given DWORD, leaving it in place
        /// </summary>
        /// <param name="value">The DWORD value</param>
        /// <returns>The DWORD with only the bitfield bits kept</returns>
        public uint Filter(uint value)
        {
            return value & Mask;
        }

        /// <summary>
        /// Returns the value ready to be for inserted into the DWORD
        /// </summary>
        /// <param name="value">The DWORD value</param>
        /// <returns>The DWORD value ready for insertion</returns>
        public uint Value(uint value)
        {
            // Field bits wider than Size are dropped by the mask rather than spilling into
            // neighbouring bits.
            return (value << (int)Offset) & Mask;
        }

        /// <summary>
        /// Sets the bitfield within the value to the inputted bitfield
        /// </summary>
        /// <param name="value">The DWORD value</param>
        /// <param name="field">The bitfield</param>
        public void Set(ref uint value, uint field)
        {
            // XOR merge: bits outside Mask keep their old value, bits inside take the shifted
            // field. Example: offset 4, size 3, value 0xFF, field 2 gives 0xAF.
            value = value ^ ((value ^ (field << (int)Offset)) & Mask);
        }

        /// <summary>
        /// A convenience method that returns the inputted value with the bitfield replaced with the inputted bitfield
        /// </summary>
        /// <param name="value">The DWORD value</param>
        /// <param name="field">The bitfield</param>
        /// <returns>The DWORD value with the bitfield inserted</returns>
        public uint Insert(uint value, uint field)
        {
            // Same merge as Set but returns the result; excess field bits are masked off.
            return (Mask & ((field << (int)Offset) ^ value)) ^ value;
        }
    }
}
