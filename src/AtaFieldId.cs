namespace BravaRex.Common
{
    /// <summary>Identifies the meaning of an ATA field.</summary>
    public enum AtaFieldId
    {
        Temperature,
        AccumPower,
        Frequency,
        MaxFrequency,
        PowerMode,
        NandFrequency
    }
}
