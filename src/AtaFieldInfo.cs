using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace BravaRex.Common
{
    /// <summary><para>Stores data for fields stored using byte strings within</para>
    /// <para>a drive's interface controller (IC).</para></summary>
    public class AtaFieldInfo
    {
        #region Constructors

        public AtaFieldInfo()
        {
        }

        #endregion

        #region Properties

        /// <summary>The entrypoint to the ATAFieldInfo class.  Returns a new
        /// object to chain the initializers on.</summary>
        public static AtaFieldInfo DescribedAs
        {
            // Every read builds a fresh instance, so chains started from here never share state
            // with one another or with any list entry.
            get
            {
                // The result carries default values until chained setters run, so any value left
                // unset reads as zero or null.
                return new AtaFieldInfo();
            }
        }

        /// <summary>Virtual memory field for this field.</summary>
        public UInt64 Address
        {
            // Zero unless AddressIs is chained, so a zero here cannot be told apart from an
            // address that was never set.
            get; private set;
        }

        /// <summary>Specifies the length of the field in bytes.</summary>
        public int Length
        {
            // Entries built without LengthIs report zero, which the resolver's command-only and
            // temperature entries do.
            get; private set;
        }

        /// <summary>The offset of the field from the base of the IDENTITY array.</summary>
        public int Offset
        {
            // Only set by OffsetIs; entries with an address but no offset call keep zero here.
            get; private set;
        }

        /// <summary>The number of 512 byte sectors to read from this field.</summary>
        public UInt16 SectorCount
        {
            // Unsigned 16-bit, so counts above 65535 cannot be stored; every entry in the resolver
            // sets it to 1.
            get; private set;
        }

        /// <summary>Identification code for the meaning of this field.</summary>
        public AtaFieldId Id
        {
            // Defaults to the first AtaFieldId value when IdIs is not chained, as with the
            // resolver's identity-based entries.
            get; private set;
        }

        /// <summary>Human readable string for associated identification code.</summary>
        public string Name
        {
            get; private set;
        }

        /// <summary>Read command for this field.</summary>
        public byte Command
        {
            get; private set;
        }
        
        /// <summary>SCT read command for this field (if any).</summary>
        public UInt16 SctReadCode
        {
            // Zero means no SCT read code was given, since the setter is the only way to change
            // it.
            get; private set;
        }

        /// <summary>SCT Write command for this field (if any).</summary>
        public UInt16 SctWriteCode
        {
            // Left at zero for read-only entries; the resolver sets it only on fields that also
            // carry a read code.
            get; private set;
        }

        /// <summary>Optional feature code for this read.</summary>
        public byte FeatureCode
        {
            // Zero when no feature code is chained; a real code of zero cannot be told apart from
            // that.
            get; private set;
        }
        #endregion

        #region Function Chainers

        /// <summary>Initializer input for Id.  Sets the code field and
        /// returns this same object.</summary>
        /// <param name="value">Identification code enumeration value.</param>
        /// <returns>Returns a pointer to the ATAFieldInfo object.</returns>
        public AtaFieldInfo IdIs(AtaFieldId value)
        {
            // Returning the same instance lets setters chain in any order, and a later call to the
            // same setter overwrites an earlier one.
            Id = value;
            return this;
        }

        /// <summary>Initializer input for Address.  Sets the field's memory
        /// address and returns this same object.</summary>
        /// <param name="value">The 64-bit virtual address of this field.</param>
        /// <returns>Pointer to the ATAFieldInfo object.</returns>
        public AtaFieldInfo AddressIs(UInt64 value)
        {
            // No range check is made, so any 64-bit value is kept as given.
            Address = value;
            return this;
        }

        /// <summary>Initializer input to Offset.  Sets the offset field and
        /// returns this same object.</summary>
        /// <param name="value">The index offset of the relevant data
        /// in the ATA Identify response array.</param>
        /// <returns>Returns a pointer to the AtaFieldInfo object.</returns>
        public AtaFieldInfo OffsetIs(int value)
        {
            // Not validated against Length or the 512-byte identify block, so callers must keep
            // Offset plus Length within the buffer.
            Offset = value;
            return this;
        }

        /// <summary>Initializer input to Length.  Sets the length field and
        /// returns this same object.</summary>
        /// <param name="value">The length, in bytes, of the field stored
        /// in the ATA Identify response array.</param>
        /// <returns>Returns a pointer to the AtaFieldInfo object.</returns>
        public AtaFieldInfo LengthIs(int value)
        {
            Length = value;
            return this;
        }

        /// <summary>Initializer input for the Name field.  Sets the Name
        /// field and returns a pointer to the same ATAFieldInfo object.</summary>
        /// <param name="value">Human readable field name to be set.</param>
        /// <returns>Returns a pointer to the ATAFieldInfo object.</returns>
        public AtaFieldInfo NameIs(string value)
        {
            // Null is accepted and stored as is.
            Name = value;
            return this;
        }

        /// <summary>Initializer input for the Command field.  Sets the
        /// Command field and returns a pointer to the same ATAFieldInfo
        /// object.</summary>
        /// <param name="value">The command code to be used to invoke this
        /// command.</param>
        /// <returns>Returns a pointer to the ATAFieldInfo object.</returns>
        public AtaFieldInfo CommandIs(byte value)
        {
            Command = value;
            return this;
        }

        /// <summary>Initializer input for the SectorCount field of a
        /// given Field.</summary>
        /// <param name="value">The number of 512-byte sectors to read from
        /// this field.</param>
        /// <returns>Returns a pointer to the same ATAFieldInfo object.</returns>
        public AtaFieldInfo SectorCountIs(UInt16 value)
        {
            // Stored as given; zero is not rejected here.
            SectorCount = value;
            return this;
        }

        /// <summary>Initializer input for the SctReadCode field.</summary>
        /// <param name="value">The SCT read command code for this Field.</param>
        /// <returns>Returns a pointer to the same AtaFieldInfo object.</returns>
        public AtaFieldInfo SctReadCodeIs(UInt16 value)
        {
            SctReadCode = value;
            return this;
        }

        /// <summary>Initializer input for the SctWriteCode value.</summary>
        /// <param name="value">The SCT API write code for this Field.</param>
        /// <returns>Returns a pointer to this AtaFieldInfo object.</returns>
        public AtaFieldInfo SctWriteCodeIs(UInt16 value)
        {
            SctWriteCode = value;
            return this;
        }

        /// <summary>Initializer input for the FeatureCode field.</summary>
        /// <param name="value">The feature code required to access this
        /// field.</param>
        /// <returns>Returns a pointer to the same ATAFieldInfo object.</returns>
        public AtaFieldInfo FeatureCodeIs(byte value)
        {
            FeatureCode = value;
            return this;
        }

        #endregion
    }
}
