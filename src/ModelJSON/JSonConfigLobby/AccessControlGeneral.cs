namespace PCtool.ModelJSON.JSonConfigLobby
{
    /// <summary>
    /// Access control setting (DataDomain Setting,IO Setting)
    /// </summary>
    public class AccessControlGeneral
    {
        /// <summary>
        /// Stored as given; the maximum length in the summary is not enforced here.
        /// </summary>
        private string strCommonPassword;
        /// <summary>
        /// System common password（Max:8）
        /// </summary>
        public string CommonPassword
        {
            get { return this.strCommonPassword; }
            set { this.strCommonPassword = value; }
        }
        private bool booCustomPasswordEnable;
        /// <summary>
        /// True:Unable to set custom password when unlocking by VTH
        /// False:Can set custom password when unlocking by VTH
        /// </summary>
        public bool CustomPasswordEnable
        {
            get { return this.booCustomPasswordEnable; }
            set { this.booCustomPasswordEnable = value; }
        }
        /// <summary>
        /// Goes together with DuressPassword; no check here ties the two together.
        /// </summary>
        private bool booDuressEnable;
        /// <summary>
        /// Enable Duress Password
        /// </summary>
        public bool DuressEnable
        {
            get { return this.booDuressEnable; }
            set { this.booDuressEnable = value; }
        }
        private string strDuressPassword;
        /// <summary>
        /// Duress Password
        /// </summary>
        public string DuressPassword
        {
            get { return this.strDuressPassword; }
            set { this.strDuressPassword = value; }
        }
        /// <summary>
        /// No length check here, so strings longer than the stated limit are kept as they are.
        /// </summary>
        private string strProjectPassword;
        /// <summary>
        /// Item password(Max:30 characters)
        /// </summary>
        public string ProjectPassword
        {
            get { return this.strProjectPassword; }
            set { this.strProjectPassword = value; }
        }
        /// <summary>
        /// As with CommonPassword, the length limit is not enforced in this class.
        /// </summary>
        private string strSendCardPassword;
        /// <summary>
        /// Password for inputting a card issuing command when unlocking（Max:8 characters）
        /// </summary>
        public string SendCardPassword
        {
            get { return this.strSendCardPassword; }
            set { this.strSendCardPassword = value; }
        }
        private bool booSnapshotUpload;
        /// <summary>
        /// Unlock Snapshot Send
        /// </summary>
        public bool SnapshotUpload
        {
            get { return this.booSnapshotUpload; }
            set { this.booSnapshotUpload = value; }
        }
        /// <summary>
        /// The unit is not stated here; the door model marks the matching field in seconds.
        /// </summary>
        private int intUnlockHoldInterval;
        /// <summary>
        /// Unlock Hold Interval
        /// </summary>
        public int UnlockHoldInterval
        {
            get { return this.intUnlockHoldInterval; }
            set { this.intUnlockHoldInterval = value; }
        }
        private bool booUnlockRecordUpload;
        /// <summary>
        /// Unlock Record Upload
        /// </summary>
        public bool UnlockRecordUpload
        {
            get { return this.booUnlockRecordUpload; }
            set { this.booUnlockRecordUpload = value; }
        }
        private int intUnlockReloadInterval;
        /// <summary>
        /// Unlock Reload Interval
        /// </summary>
        public int UnlockReloadInterval
        {
            get { return this.intUnlockReloadInterval; }
            set { this.intUnlockReloadInterval = value; }
        }
        private bool booNotifyEnable;
        /// <summary>
        /// Notify Enable
        /// </summary>
        public bool NotifyEnable
        {
            get { return this.booNotifyEnable; }
            set { this.booNotifyEnable = value; }
        }
        private bool booOpenDoorByCardEnable;
        /// <summary>
        /// Enable unlock by card
        /// </summary>
        public bool OpenDoorByCardEnable
        {
            get { return this.booOpenDoorByCardEnable; }
            set { this.booOpenDoorByCardEnable = value; }
        }
        /// <summary>
        /// This field and the one after it mirror the door-model properties of the same names.
        /// </summary>
        private bool booCheckSensorBeforeLock;
        public bool CheckSensorBeforeLock { get => booCheckSensorBeforeLock; set => booCheckSensorBeforeLock = value; }

        private int intCheckSensorTime;
        public int CheckSensorTime { get => intCheckSensorTime; set => intCheckSensorTime = value; }
    }
}
