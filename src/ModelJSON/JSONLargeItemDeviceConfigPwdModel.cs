using System.Collections.Generic;

namespace PCtool.ModelJSON
{
    /// <summary>
    /// Unlock password list file, one entry per room.
    /// </summary>
    public class JSONLargeItemDeviceConfigPwdModel
    {
        private List<JSONMiddleItemUnlockPwdModel> lstAccessControlCustomPassword;
        public List<JSONMiddleItemUnlockPwdModel> AccessControlCustomPassword
        {
            get { return this.lstAccessControlCustomPassword; }
            set { this.lstAccessControlCustomPassword = value; }
        }
    }
}
