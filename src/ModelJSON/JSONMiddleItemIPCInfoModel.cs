/*
 * Carries the connection details of one camera entry as plain string and int properties with no
 * validation. Channel and Port are ints and default to 0 when never set, while the string fields
 * default to null.
 */
namespace PCtool.ModelJSON
{
    /// <summary>
    /// One camera as a room monitor sees it.
    /// </summary>
    public class JSONMiddleItemIPCInfoModel
    {
        private string strAddress;
        public string Address
        {
            get { return this.strAddress; }
            set { this.strAddress = value; }
        }

        private int intChannel;
        public int Channel
        {
            get { return this.intChannel; }
            set { this.intChannel = value; }
        }

        private string strMachineAddress;
        public string MachineAddress
        {
            get { return this.strMachineAddress; }
            set { this.strMachineAddress = value; }
        }

        /// <summary>
        /// Password and UserName are held as plain strings and returned unchanged by their getters.
        /// </summary>
        private string strPassword;
        public string Password
        {
            get { return this.strPassword; }
            set { this.strPassword = value; }
        }

        private int intPort;
        public int Port
        {
            get { return this.intPort; }
            set { this.intPort = value; }
        }

        /// <summary>
        /// StreamType is free text; nothing here limits it to a set of values.
        /// </summary>
        private string strStreamType;
        public string StreamType
        {
            get { return this.strStreamType; }
            set { this.strStreamType = value; }
        }

        private string strUserName;
        public string UserName
        {
            get { return this.strUserName; }
            set { this.strUserName = value; }
        }
    }
}
