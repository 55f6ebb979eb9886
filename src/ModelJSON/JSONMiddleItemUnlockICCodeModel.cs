/*
 * Carries one card record as plain properties. The card and room numbers are strings, while type
 * and status are ints that default to 0 when never set.
 */
namespace PCtool.ModelJSON
{
    /// <summary>
    /// One IC card entry of a room.
    /// </summary>
    public class JSONMiddleItemUnlockICCodeModel
    {
        private string strCardNo;
        public string CardNo
        {
            get { return this.strCardNo; }
            set { this.strCardNo = value; }
        }

        private string strRoomNo;
        public string RoomNo
        {
            get { return this.strRoomNo; }
            set { this.strRoomNo = value; }
        }

        /// <summary>
        /// No set of allowed values is defined here; any int is accepted.
        /// </summary>
        private int intCardType;
        public int CardType
        {
            get { return this.intCardType; }
            set { this.intCardType = value; }
        }

        private int intCardStatus;
        public int CardStatus
        {
            get { return this.intCardStatus; }
            set { this.intCardStatus = value; }
        }
    }
}
