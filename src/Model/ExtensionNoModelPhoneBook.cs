/*
 * Pairs an extension number with a room number, both strings; JsonExtensionNoModel keeps a list of
 * these pairs.
 */
namespace PCtool.Model
{
    class ExtensionNoModelPhoneBook
    {
        private string strExtensionNo;
        private string strRoomNo;
        public string ExtensionNo
        {
            get { return strExtensionNo; }
            set { strExtensionNo = value; }
        }
        public string RoomNo
        {
            get { return strRoomNo; }
            set { strRoomNo = value; }
        }
    }
}
