/*
 * Pairs an extension number with a room number as two independent strings; both start null, and
 * neither setter checks the format or links one value to the other.
 */
namespace PCtool.ModelJSON
{
    public class JSONMiddleItemExtesionConvertModel
    {
        private string strExtensionNo;
        public string ExtensionNo
        {
            get { return this.strExtensionNo; }
            set { this.strExtensionNo = value; }
        }
        private string strRoomNo;
        public string RoomNo
        {
            get { return this.strRoomNo; }
            set { this.strRoomNo = value; }
        }
    }
}
