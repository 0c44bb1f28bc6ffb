/*
 * Describes one mailbox field: its id, name, read and write commands, two parameters, offset,
 * length, data format and the processor families it applies to. A description is built as one
 * fluent chain. DescribedAs returns a new empty instance, and then the ...Is methods and the
 * family properties are called on it. Each of those sets or adds a value on that same object and
 * returns it, so the chain keeps building one description. Outside the class, only Param1 can be
 * assigned directly; every other value is set through the chain.
 */
using System;
using BravaRex.Common.Oc;

namespace BravaRex.Common
{
    public class MailboxFieldInfo
    {
        public MailboxFieldInfo()
        {
            // The list is created here so the family getters never meet null. It starts empty, so
            // a description with no family in its chain lists no compatible families.
            CompatibleFamilies = new System.Collections.Generic.List<ProcessorFamily>();
        }

        /// <summary>
        /// Each read builds a fresh instance, so two chains started from DescribedAs never share
        /// fields or family lists.
        /// </summary>
        public static MailboxFieldInfo DescribedAs { get { return new MailboxFieldInfo(); } }

        public MailboxFieldId          Id               { get; private set; }
        public string                  Name             { get; private set; }
        public MailboxCommand          ReadCommand      { get; private set; }
        public MailboxCommand          WriteCommand     { get; private set; }
        public uint                    Param1           { get; set; }
        public uint                    Param2           { get; private set; }
        public uint                    Length           { get; private set; }
        public uint                    Offset           { get; private set; }

        public string                  DataFormat       { get; private set; }

        public System.Collections.Generic.List<ProcessorFamily> CompatibleFamilies { get; private set; }

        /// <summary>
        /// These family properties are getters with a side effect: reading one adds its family if
        /// absent and returns this. So `.Haswell.Skylake` adds two entries, while reading Haswell
        /// twice still leaves one entry.
        /// </summary>
        public MailboxFieldInfo Haswell
        {
            get { if (!CompatibleFamilies.Contains(ProcessorFamily.Haswell))     CompatibleFamilies.Add(ProcessorFamily.Haswell);     return this; }
        }

        public MailboxFieldInfo Broadwell
        {
            get { if (!CompatibleFamilies.Contains(ProcessorFamily.Broadwell))   CompatibleFamilies.Add(ProcessorFamily.Broadwell);   return this; }
        }

        public MailboxFieldInfo BroadwellE
        {
            get { if (!CompatibleFamilies.Contains(ProcessorFamily.BroadwellE))  CompatibleFamilies.Add(ProcessorFamily.BroadwellE);  return this; }
        }

        public MailboxFieldInfo HaswellE
        {
            get { if (!CompatibleFamilies.Contains(ProcessorFamily.HaswellE))    CompatibleFamilies.Add(ProcessorFamily.HaswellE);    return this; }
        }

        public MailboxFieldInfo Skylake
        {
            get { if (!CompatibleFamilies.Contains(ProcessorFamily.Skylake))     CompatibleFamilies.Add(ProcessorFamily.Skylake);     return this; }
        }

        public MailboxFieldInfo Kabylake
        {
            get { if (!CompatibleFamilies.Contains(ProcessorFamily.Kabylake))    CompatibleFamilies.Add(ProcessorFamily.Kabylake);    return this; }
        }


        public MailboxFieldInfo SkylakeE
        {
            get { if (!CompatibleFamilies.Contains(ProcessorFamily.SkylakeE))    CompatibleFamilies.Add(ProcessorFamily.SkylakeE);     return this; }
        }

        public MailboxFieldInfo CoffeeLake
        {
            get { if (!CompatibleFamilies.Contains(ProcessorFamily.CoffeeLake))  CompatibleFamilies.Add(ProcessorFamily.CoffeeLake);   return this; }
        }

        public MailboxFieldInfo CannonLake
        {
            get { if (!CompatibleFamilies.Contains(ProcessorFamily.CannonLake))  CompatibleFamilies.Add(ProcessorFamily.CannonLake);   return this; }
        }

        /// <summary>
        /// Each setter overwrites any earlier value, so if a chain repeats a call, the last value
        /// wins.
        /// </summary>
        public MailboxFieldInfo IdIs(MailboxFieldId value)              { Id = value;          return this;}
        public MailboxFieldInfo ReadCommandIs(MailboxCommand value)     { ReadCommand = value; return this;}
        public MailboxFieldInfo WriteCommandIs(MailboxCommand value)    { WriteCommand = value; return this;}
        public MailboxFieldInfo Param1Is(uint value)                    { Param1 = value;      return this;}
        public MailboxFieldInfo Param2Is(uint value)                    { Param2 = value;      return this;}
        /// <summary>
        /// OffsetIs and LengthIs take a byte, so chained offsets and lengths stay within 0–255
        /// although both properties are uint.
        /// </summary>
        public MailboxFieldInfo OffsetIs(byte value)                    { Offset = value;      return this;}
        public MailboxFieldInfo LengthIs(byte value)                    { Length = value;      return this;}
        public MailboxFieldInfo NameIs(string value)                    { Name = value;        return this;}
        public MailboxFieldInfo DataFormatIs(string value)              { DataFormat = value;  return this;}
    }
}
