/*
 * Holds the door station's access-control switches and timing values as plain fields with no
 * checks, so any int, including zero or a negative number, is stored unchanged. Unset bools read
 * false and unset ints read 0, so a new instance has every feature off and every interval at 0.
 */
namespace PCtool.ModelJSON.JSonConfigDoor
{
    /// <summary>
    /// JSON Json controller operation setting(checked)
    /// </summary>
    public class AccessControlGeneralDS
    {
        private bool booSnapshotUpload;
        /// <summary>
        /// Upload snapshot on unlocking
        /// </summary>
        public bool SnapshotUpload
        {
            get { return this.booSnapshotUpload; }
            set { this.booSnapshotUpload = value; }
        }
        private int intUnlockHoldInterval;
        /// <summary>
        /// Unlock Hold Interval (s)
        /// </summary>
        public int UnlockHoldInterval
        {
            get { return this.intUnlockHoldInterval; }
            set { this.intUnlockHoldInterval = value; }
        }
        private int intUnlockReloadInterval;
        /// <summary>
        /// Unlock Reload Interval(s)
        /// </summary>
        public int UnlockReloadInterval
        {
            get { return this.intUnlockReloadInterval; }
            set { this.intUnlockReloadInterval = value; }
        }
        private bool booOpenDoorByCardEnable;
        /// <summary>
        /// Enable Unlock By Card
        /// </summary>
        public bool OpenDoorByCardEnable
        {
            get { return this.booOpenDoorByCardEnable; }
            set { this.booOpenDoorByCardEnable = value; }
        }
        /// <summary>
        /// Paired with CheckSensorTime below, but this class does not make one depend on the other,
        /// so a time can be set while the check is off.
        /// </summary>
        private bool booCheckSensorBeforeLock;
        public bool CheckSensorBeforeLock { get => booCheckSensorBeforeLock; set => booCheckSensorBeforeLock = value; }
        /// <summary>
        /// Plain int with no unit stated and no range check; it reads 0 until assigned.
        /// </summary>
        private int intCheckSensorTime;
        public int CheckSensorTime { get => intCheckSensorTime; set => intCheckSensorTime = value; }
    }
}
