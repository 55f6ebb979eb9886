using System.Collections.Generic;

namespace PCtool.ModelJSON
{
    /// <summary>
    /// IC card list file, one entry per room.
    /// </summary>
    public class JSONLargeItemDeviceConfigICCodeModel
    {
        private List<JSONMiddleItemUnlockICCodeModel> lstAccessControlCard;
        public List<JSONMiddleItemUnlockICCodeModel> AccessControlCard
        {
            get { return this.lstAccessControlCard; }
            set { this.lstAccessControlCard = value; }
        }
    }
}
