/*
 * One phone-book entry of three strings, exposed as ExtentionNo, NickName and IPC; serializers use
 * these property names, and JsonCallCenterModelPhoneBook holds a list of such entries.
 */
namespace PCtool.Model
{
    class CallCenterModelPhoneBook
    {
        private string strCallExtensionNo;
        private string strUserName;
        private string strIPCName;
        public string ExtentionNo
        {
            get { return strCallExtensionNo; }
            set { strCallExtensionNo = value; }
        }
        public string NickName
        {
            get { return strUserName; }
            set { strUserName = value; }
        }
        public string IPC
        {
            get { return strIPCName; }
            set { strIPCName = value; }
        }
    }
}
