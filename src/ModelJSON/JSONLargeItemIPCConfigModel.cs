using System.Collections.Generic;

namespace PCtool.ModelJSON
{
    /// <summary>
    /// Camera list file; each key ("Ipc00", "Ipc01", ...) becomes a JSON property.
    /// </summary>
    public class JSONLargeItemIPCConfigModel
    {
        private Dictionary<string, JSONMiddleItemIPCInfoModel> dicVTHRemoteIPCInfo;
        public Dictionary<string, JSONMiddleItemIPCInfoModel> VTHRemoteIPCInfo
        {
            get { return this.dicVTHRemoteIPCInfo; }
            set { this.dicVTHRemoteIPCInfo = value; }
        }
    }
}
