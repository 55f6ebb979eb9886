namespace PCtool.ModelJSON.JSonConfigDoor
{
    /// <summary>
    /// General setting for door station
    /// </summary>
    public class VideoTalkPhoneGeneralDS
    {
        /// <summary>
        /// Despite the file name, the class is VideoTalkPhoneGeneralDS, and that class name is what
        /// other code refers to.
        /// </summary>
        private bool booAutoSnapshot;
        /// <summary>
        /// Enable Auto Snapshot
        /// </summary>
        public bool AutoSnapshot
        {
            get { return this.booAutoSnapshot; }
            set { this.booAutoSnapshot = value; }
        }

        /// <summary>
        /// Reuses the lobby TimeLimit type, so changes to that class also change this door JSON.
        /// </summary>
        private PCtool.ModelJSON.JSonConfigLobby.TimeLimit timeLimit;

        /// <summary>
        /// Max connecting time when calling indoor monitor
        /// </summary>
        public PCtool.ModelJSON.JSonConfigLobby.TimeLimit TimeLimit
        {
            get { return this.timeLimit; }
            set { this.timeLimit = value; }
        }
    }
}
