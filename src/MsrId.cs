/*
 * Identifies model-specific registers; TurboMsr is the only member, with value 0.
 */
namespace BravaRex.Common
{
    public enum MsrId
    {
        TurboMsr,
    }
}
