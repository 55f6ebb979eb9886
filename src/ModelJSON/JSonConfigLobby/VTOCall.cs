namespace PCtool.ModelJSON.JSonConfigLobby
{
    public class VTOCall
    {
        /// <summary>
        /// Held as text so leading zeros are kept.
        /// </summary>
        private string strExtensionNo;
        /// <summary>
        /// VTO local call setting: Extension N
        /// </summary>
        public string ExtensionNo
        {
            get { return this.strExtensionNo; }
            set { this.strExtensionNo = value; }
        }

        private string strRoomNumber;
        /// <summary>
        /// VTO local call setting: Room Number
        /// </summary>
        public string RoomNumber
        {
            get { return this.strRoomNumber; }
            set { this.strRoomNumber = value; }
        }
    }

}
