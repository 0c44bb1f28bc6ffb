using System;

namespace BravaRex.Common
{
    /// <summary>Describes an ATA drive addressed through low-level I/O function calls.</summary>
    public interface IAtaDrive
    {
        string DriveModel { get; }

        string SerialNum { get; }

        string FirmwareRev { get; }

        UInt32 ControlCode { get; }

        int RaidSetIndex { get; }

        int RaidSetType { get; }

        bool IsRaided { get; }
    }
}
