namespace BravaRex.Common
{
    /// <summary>
    /// The watchdog timer driver, reached through the common driver contract.
    /// </summary>
    public interface IWatchdogDriverWrapper : IDriverWrapper
    {
    }
}
