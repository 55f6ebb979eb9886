using System.Collections.Generic;

namespace PCtool.ModelJSON
{
    /// <summary>
    /// SIP client list file of the server.
    /// </summary>
    public class JSONLargeItemDeviceManagerModel
    {
        private List<JSONMiddleItemSipClientListModel> lstSipClientList;
        public List<JSONMiddleItemSipClientListModel> SipClientList
        {
            get { return this.lstSipClientList; }
            set { this.lstSipClientList = value; }
        }
    }
}
