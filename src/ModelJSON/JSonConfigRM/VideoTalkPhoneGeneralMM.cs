/*
 * Holds call settings: a snapshot switch, monitor and record time caps, a ringtone path, ring and
 * talk volumes, and a TimeLimit object. Every setter stores its value unchecked, so keeping to the
 * stated 0-100 volume range and second units is up to callers. TimeLimit is the Lobby namespace
 * type and is null until assigned.
 */
namespace PCtool.ModelJSON.JSonConfigRM
{
    public class VideoTalkPhoneGeneralMM
    {
        private bool booAutoSnapshot;
        /// <summary>
        /// Enable Auto Snapshot
        /// </summary>
        public bool AutoSnapshot
        {
            get { return this.booAutoSnapshot; }
            set { this.booAutoSnapshot = value; }
        }
        private int intMaxMonitorTime;
        /// <summary>
        /// Max Monitor Time(s)
        /// </summary>
        public int MaxMonitorTime
        {
            get { return this.intMaxMonitorTime; }
            set { this.intMaxMonitorTime = value; }
        }
        private int intMaxRecordTime;
        /// <summary>
        /// Max Record Time(s)
        /// </summary>
        public int MaxRecordTime
        {
            get { return this.intMaxRecordTime; }
            set { this.intMaxRecordTime = value; }
        }
        /// <summary>
        /// RingFile is only a string, and this class does not check that the path exists.
        /// </summary>
        private string strRingFile;
        /// <summary>
        /// Ringtone file path
        /// </summary>
        public string RingFile
        {
            get { return this.strRingFile; }
            set { this.strRingFile = value; }
        }
        /// <summary>
        /// A RingVolume of 150 is stored as 150; nothing clamps it to the documented range.
        /// </summary>
        private int intRingVolume;
        /// <summary>
        /// Ring Volume(vaild value:0-100)
        /// </summary>
        public int RingVolume
        {
            get { return this.intRingVolume; }
            set { this.intRingVolume = value; }
        }
        private int intTalkVolume;
        /// <summary>
        /// Talk Volume(vaild value:0-100)
        /// </summary>
        public int TalkVolume
        {
            get { return this.intTalkVolume; }
            set { this.intTalkVolume = value; }
        }
        /// <summary>
        /// The setter stores the reference, so assigning one TimeLimit here and to another settings
        /// object shares it between them.
        /// </summary>
        private PCtool.ModelJSON.JSonConfigLobby.TimeLimit timeLimit;
        /// <summary>
        /// Time Limit
        /// </summary>
        public PCtool.ModelJSON.JSonConfigLobby.TimeLimit TimeLimit
        {
            get { return this.timeLimit; }
            set { this.timeLimit = value; }
        }
    }
}
