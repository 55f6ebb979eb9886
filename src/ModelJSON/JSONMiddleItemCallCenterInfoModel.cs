namespace PCtool.ModelJSON
{
    /// <summary>
    /// One call center: extension number, name and linked camera key.
    /// </summary>
    public class JSONMiddleItemCallCenterInfoModel
    {
        private string strExtensionNo;
        public string ExtensionNo
        {
            get { return this.strExtensionNo; }
            set { this.strExtensionNo = value; }
        }

        private string strNickName;
        public string NickName
        {
            get { return this.strNickName; }
            set { this.strNickName = value; }
        }

        /// <summary>
        /// Key of the camera in the camera list file, or empty.
        /// </summary>
        private string strIPC;
        public string IPC
        {
            get { return this.strIPC; }
            set { this.strIPC = value; }
        }
    }
}
