/*
 * Holds storage-server connection settings: address, enable flag, credentials and port, all stored
 * without validation. Port reads 0 and the user name and password read null until assigned.
 */
namespace PCtool.ModelJSON.JSonConfigLobby
{
    public class NAS
    {
        /// <summary>
        /// The address starts from a fixed literal instead of null, so a new instance already has
        /// an address before anything is set.
        /// </summary>
        private string strAddress = "192.168.0.30";
        
        public string Address
        {
            get { return this.strAddress; }
            set { this.strAddress = value; }
        }

        private bool booEnable;
        
        public bool Enable
        {
            get { return this.booEnable; }
            set { this.booEnable = value; }
        }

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

        private string strUserName;
        
        public string UserName
        {
            get { return this.strUserName; }
            set { this.strUserName = value; }
        }
    }

}
