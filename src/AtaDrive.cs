using System;

namespace BravaRex.Common
{
    /// <summary><para>Describes an ATA drive addressed through low-level
    /// I/O function calls.</para></summary>
    public class AtaDrive : IAtaDrive
    {
        #region Members

        private string driveModel;
        private string serialNum;
        private string firmwareRev;
        private UInt32 controlCode;
        private int raidSetIndex;
        private int raidSetType;
        private bool raided;

        #endregion

        #region Constructors

        /// <param name="driveModel">Human readable model code for this ATA drive.</param>
        /// <param name="serial">Human readable serial number of the drive.</param>
        /// <param name="rev">Human readable firmware revision of this ATA drive.</param>
        /// <param name="code">The control code used to manage this device.</param>
        /// <param name="raidIndex">The RAID Set Index number of the set this
        /// drive is a member of.</param>
        /// <param name="raidType">The RAID type of the set this drive is a
        /// member of.</param>
        /// <param name="raided">Whether this drive is a member of a RAID set.</param>
        /// <summary><para>Parameterized constructor.  Requires the
        /// serial number, model number, firmware revision, drive management
        /// control code, and RAID set index and type identifiers.</para></summary>
        public AtaDrive(string driveModel, string serial, string rev, UInt32 code, int raidIndex,
                        int raidType, bool raided)
        {
            // All values are stored as given with no null or range checks, and there are no
            // setters, so they stay fixed for the life of the object.
            this.driveModel = driveModel;
            // The serial is kept exactly as passed in, with no trimming or validation.
            this.serialNum= serial;
            this.firmwareRev = rev;
            // Kept as an opaque unsigned value and only handed back through ControlCode.
            this.controlCode = code;
            // Stored even when raided is false, so read RaidSetIndex and RaidSetType only together
            // with IsRaided.
            this.raidSetIndex = raidIndex;
            this.raidSetType = raidType;
            this.raided = raided;
        }

        #endregion

        #region Properties

        /// <summary>Human readable model ID.</summary>
        public string DriveModel
        {
            get { return driveModel; }
        }

        /// <summary>Human readable serial number.</summary>
        public string SerialNum
        {
            get { return serialNum; }
        }

        /// <summary>Human readable firmware revision number.</summary>
        public string FirmwareRev
        {
            get { return firmwareRev; }
        }

        /// <summary>API control code.</summary>
        public UInt32 ControlCode
        {
            get { return controlCode; }
        }

        /// <summary>RAID set index.</summary>
        public int RaidSetIndex
        {
            get { return raidSetIndex; }
        }

        /// <summary>RAID set type.</summary>
        public int RaidSetType
        {
            get { return raidSetType; }
        }

        /// <summary>
        /// True only when the constructor was given true; nothing in this class derives it from the
        /// RAID index or type.
        /// </summary>
        public bool IsRaided
        {
            get { return raided; }
        }
        #endregion
    }
}
