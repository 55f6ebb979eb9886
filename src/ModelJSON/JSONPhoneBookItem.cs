/*
 * Pairs a contact's display name with a room number, both plain strings that stay null until set
 * and are stored without checks.
 */
namespace PCtool.ModelJSON
{
    /// <summary>
    /// One phone book contact.
    /// </summary>
    public class JSONPhoneBookItem
    {
        private string strNickName;
        public string NickName
        {
            get { return this.strNickName; }
            set { this.strNickName = value; }
        }

        private string strRoomNo;
        public string RoomNo
        {
            get { return this.strRoomNo; }
            set { this.strRoomNo = value; }
        }
    }
}
