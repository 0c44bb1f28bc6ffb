/*
 * Builds a fixed catalog of drive fields to query, each holding the command, offsets and codes
 * needed to read it. The constructor creates the list and fills it once, and callers read the
 * entries through the Fields property. Entries are kept in insertion order.
 */
using System.Collections.Generic;

namespace BravaRex.Common
{
    /// <summary>Knows where to seek fields in an IDENTITY response array.</summary>
    public class AtaFieldResolver
    {
        #region Constructors

        /// <summary>Default constructor.  Invokes InitializeAtaFields to
        /// add entries to the Fields list.</summary>
        public AtaFieldResolver()
        {
            Fields = new List<AtaFieldInfo>();
            // InitializeAtaFields is public and only appends, so calling it again adds a second
            // copy of every entry.
            InitializeAtaFields();
        }

        #endregion

        #region Properties

        /// <summary>List of Fields to request and resolve memory locations for.</summary>
        public List<AtaFieldInfo> Fields
        {
            get; private set;
        }

        #endregion

        #region Functions

        /// <summary>Initializes virtual memory addresses in the list of Fields
        /// to request.</summary>
        public void InitializeAtaFields()
        {
            // Each entry starts from DescribedAs, which returns a new object, so no two entries
            // share state. This entry sets no LengthIs, so its Length stays 0.
            Fields.Add(AtaFieldInfo.DescribedAs.NameIs("NOP Command")
            .CommandIs(0x00).OffsetIs(0).SectorCountIs(1));

            // The first seven entries set no IdIs, so they all keep the enum's default Id and can
            // only be told apart by Name.
            Fields.Add(AtaFieldInfo.DescribedAs.NameIs("Identity").CommandIs(0xEC)
            .OffsetIs(0).LengthIs(512).SectorCountIs(1));

            // Offsets are byte positions in the 512-byte Identity response: 20 bytes from offset
            // 20 span bytes 20 to 39.
            Fields.Add(AtaFieldInfo.DescribedAs.NameIs("Drive Serial Number")
            .CommandIs(0xEC).OffsetIs(20).LengthIs(20).SectorCountIs(1));

            Fields.Add(AtaFieldInfo.DescribedAs.NameIs("Drive Model").CommandIs(0xEC)
            .OffsetIs(54).LengthIs(40).SectorCountIs(1));

            // Firmware Revision, at offset 46 for 8 bytes, ends at byte 53, just before Drive
            // Model starts at 54.
            Fields.Add(AtaFieldInfo.DescribedAs.NameIs("Firmware Revision")
            .CommandIs(0xEC).OffsetIs(46).LengthIs(8).SectorCountIs(1));

            Fields.Add(AtaFieldInfo.DescribedAs.NameIs("SCT Support").CommandIs(0xEC)
            .OffsetIs(412).LengthIs(1).SectorCountIs(1));

            Fields.Add(AtaFieldInfo.DescribedAs.NameIs("Read DMA Command")
            .CommandIs(0xC8).OffsetIs(0).LengthIs(512).SectorCountIs(1));

            Fields.Add(AtaFieldInfo.DescribedAs.IdIs(AtaFieldId.Temperature)
            .NameIs("Temperature").CommandIs(0xB0).AddressIs(0xC24F00)
            .SectorCountIs(1).FeatureCodeIs(0xD0).OffsetIs(163));

            Fields.Add(AtaFieldInfo.DescribedAs.IdIs(AtaFieldId.AccumPower)
            .NameIs("Accumulated Power").CommandIs(0x3F).AddressIs(0xE0)
            .SectorCountIs(1).SctReadCodeIs(0xD007));

            Fields.Add(AtaFieldInfo.DescribedAs.IdIs(AtaFieldId.Frequency)
            .NameIs("Microcontroller Frequency").CommandIs(0xB0).AddressIs(0xC24FE0)
            .FeatureCodeIs(0xD6).SectorCountIs(1).SctReadCodeIs(0xD006)
            .SctWriteCodeIs(0xD006));

            // Shares its command, address, feature and SCT read code with Microcontroller
            // Frequency, but sets no SCT write code, so SctWriteCode stays 0.
            Fields.Add(AtaFieldInfo.DescribedAs.IdIs(AtaFieldId.MaxFrequency)
            .NameIs("Max Frequency").CommandIs(0xB0).AddressIs(0xC24FE0)
            .FeatureCodeIs(0xD6).SectorCountIs(1).SctReadCodeIs(0xD006));

            Fields.Add(AtaFieldInfo.DescribedAs.IdIs(AtaFieldId.PowerMode)
            .NameIs("Power Mode").CommandIs(0x3F).AddressIs(0xE0).SectorCountIs(1)
            .SctReadCodeIs(0xD001).SctWriteCodeIs(0xD001));

            Fields.Add(AtaFieldInfo.DescribedAs.IdIs(AtaFieldId.NandFrequency)
            .NameIs("NAND Bus Frequency").CommandIs(0xB0).AddressIs(0xC24FE0)
            .FeatureCodeIs(0xD6).SectorCountIs(1).SctReadCodeIs(0xD007)
            .SctWriteCodeIs(0xD007));
        }

        #endregion
    }
}
