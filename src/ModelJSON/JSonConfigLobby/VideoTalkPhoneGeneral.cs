/*
 * Combines two bools, snapshot and notify, with a TimeLimit object holding the call limits.
 * TimeLimit is null on a new instance and the setter stores the reference, so code reading
 * MaxRingingTime through it must assign a TimeLimit first.
 */
namespace PCtool.ModelJSON.JSonConfigLobby
{
    public class VideoTalkPhoneGeneral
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

        private bool booNotifyEnable;
        /// <summary>
        /// Notify Enable
        /// </summary>
        public bool NotifyEnable
        {
            get { return this.booNotifyEnable; }
            set { this.booNotifyEnable = value; }
        }

        private TimeLimit timeLimit;
        /// <summary>
        /// Time Limit
        /// </summary>
        public TimeLimit TimeLimit
        {
            get { return this.timeLimit; }
            set { this.timeLimit = value; }
        }
    }

}
