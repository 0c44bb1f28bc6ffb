/*
 * Describes one bit field of a model-specific register through a fluent chain. DescribedAs hands
 * out an empty instance. Each Is setter stores one value and returns the same instance, and each
 * family property adds one processor family and returns it too, so a whole description fits in one
 * expression. A setter called twice keeps the last value. A family named twice is listed once.
 */
namespace BravaRex.Common
{
    /// <summary>
    /// Describes one bit range of a model-specific register, built by chaining the setters and
    /// family properties below onto DescribedAs.
    /// </summary>
    public class MsrFieldInfo
    {
        /// <summary>
        /// The list is created here, so a family property never meets a null list.
        /// </summary>
        public MsrFieldInfo()
        {
            CompatibleFamilies = new System.Collections.Generic.List<ProcessorFamily>();
        }

        /// <summary>
        /// Returns a fresh instance on every access, so each chain starts from empty state.
        /// </summary>
        public static MsrFieldInfo DescribedAs { get { return new MsrFieldInfo(); } }

        /// <summary>
        /// The setters are private, so once a description is built, only its own chain methods can
        /// change these values.
        /// </summary>
        public MsrFieldId              Id               { get; private set; }
        public uint                    Address          { get; private set; }
        public uint                    Offset           { get; private set; }
        public uint                    Length           { get; private set; }
        public string                  Name             { get; private set; }
        public bool                    RealTime         { get; private set; }

        /// <summary>
        /// Filled only through the family properties below, which skip duplicates.
        /// </summary>
        public System.Collections.Generic.List<ProcessorFamily> CompatibleFamilies { get; private set; }

        /// <summary>
        /// Reading one of these properties changes the object, because it appends its family.
        /// Written as getters, they let a chain read as .Haswell.Skylake without parentheses.
        /// </summary>
        public MsrFieldInfo Nehalem      { get { return Family(ProcessorFamily.Nehalem); } }
        public MsrFieldInfo SandyBridge  { get { return Family(ProcessorFamily.SandyBridge); } }
        public MsrFieldInfo SandyBridgeE { get { return Family(ProcessorFamily.SandyBridgeE); } }
        public MsrFieldInfo IvyBridge    { get { return Family(ProcessorFamily.IvyBridge); } }
        public MsrFieldInfo IvyBridgeE   { get { return Family(ProcessorFamily.IvyBridgeE); } }
        public MsrFieldInfo Haswell      { get { return Family(ProcessorFamily.Haswell); } }
        public MsrFieldInfo HaswellE     { get { return Family(ProcessorFamily.HaswellE); } }
        public MsrFieldInfo Broadwell    { get { return Family(ProcessorFamily.Broadwell); } }
        public MsrFieldInfo BroadwellE   { get { return Family(ProcessorFamily.BroadwellE); } }
        public MsrFieldInfo Skylake      { get { return Family(ProcessorFamily.Skylake); } }
        public MsrFieldInfo Kabylake     { get { return Family(ProcessorFamily.Kabylake); } }
        public MsrFieldInfo SkylakeE     { get { return Family(ProcessorFamily.SkylakeE); } }
        public MsrFieldInfo CoffeeLake   { get { return Family(ProcessorFamily.CoffeeLake); } }

        /// <summary>
        /// Each setter overwrites its value and returns this, so IdIs(a).IdIs(b) leaves Id equal to
        /// b.
        /// </summary>
        public MsrFieldInfo IdIs(MsrFieldId value)       { Id = value;       return this; }
        public MsrFieldInfo AddressIs(uint value)        { Address = value;  return this; }
        public MsrFieldInfo OffsetIs(uint value)         { Offset = value;   return this; }
        public MsrFieldInfo LengthIs(uint value)         { Length = value;   return this; }
        public MsrFieldInfo NameIs(string value)         { Name = value;     return this; }
        public MsrFieldInfo RealTimeIs(bool value)       { RealTime = value; return this; }

        /// <summary>
        /// The Contains check keeps the list free of duplicates. For example,
        /// .Haswell.Haswell.Skylake gives two entries, not three.
        /// </summary>
        private MsrFieldInfo Family(ProcessorFamily family)
        {
            if (!CompatibleFamilies.Contains(family)) CompatibleFamilies.Add(family);
            return this;
        }
    }
}
