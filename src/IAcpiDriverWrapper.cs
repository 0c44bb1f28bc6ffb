namespace BravaRex.Common
{
    /// <summary>
    /// The ACPI control driver, reached through the common driver contract.
    /// </summary>
    public interface IAcpiDriverWrapper : IDriverWrapper
    {
    }
}
