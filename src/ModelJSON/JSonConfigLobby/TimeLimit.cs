/*
 * Holds three call time limits: connecting, leave-word and ringing. VideoTalkPhoneGeneral,
 * VideoTalkPhoneGeneralDS and VideoTalkPhoneGeneralMM each reference this type. One object
 * assigned to two of them is shared, so a change through one shows in the other. No unit or range
 * is enforced.
 */
namespace PCtool.ModelJSON.JSonConfigLobby
{
    public class TimeLimit
    {
        private int intMaxConnectingTime;
        /// <summary>
        ///Max Connecting Time
        /// </summary>
        public int MaxConnectingTime
        {
            get { return this.intMaxConnectingTime; }
            set { this.intMaxConnectingTime = value; }
        }
        private int intMaxLeaveWordTime;
        /// <summary>
        /// Max LeaveWord Time
        /// </summary>
        public int MaxLeaveWordTime
        {
            get { return this.intMaxLeaveWordTime; }
            set { this.intMaxLeaveWordTime = value; }
        }
        private int intMaxRingingTime;
        /// <summary>
        /// Max Ringing Time
        /// </summary>
        public int MaxRingingTime
        {
            get { return this.intMaxRingingTime; }
            set { this.intMaxRingingTime = value; }
        }
    }

}
