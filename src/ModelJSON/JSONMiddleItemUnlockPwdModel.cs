/*
 * Pairs a room number with its door password, both plain strings that stay null until set.
 */
namespace PCtool.ModelJSON
{
    /// <summary>
    /// Unlock password of one room.
    /// </summary>
    public class JSONMiddleItemUnlockPwdModel
    {
        private string strRoomNo;
        public string RoomNo
        {
            get { return this.strRoomNo; }
            set { this.strRoomNo = value; }
        }

        /// <summary>
        /// Held as plain text with no length or digit check.
        /// </summary>
        private string strOpenDoorPassword;
        public string OpenDoorPassword
        {
            get { return this.strOpenDoorPassword; }
            set { this.strOpenDoorPassword = value; }
        }
    }
}
