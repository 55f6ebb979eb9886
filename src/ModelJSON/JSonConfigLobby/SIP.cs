namespace PCtool.ModelJSON.JSonConfigLobby
{
    /// <summary>
    /// Settings for SIP registration with a server.
    /// </summary>
    public class SIP
    {
        private string strAuthID;
        /// <summary>
        /// SIP server config : authorization ID
        /// </summary>
        public string AuthID
        {
            get { return this.strAuthID; }
            set { this.strAuthID = value; }
        }
        /// <summary>
        /// Held as plain text in the model.
        /// </summary>
        private string strAuthPassword;
        /// <summary>
        /// SIP server config : authorization password
        /// </summary>
        public string AuthPassword
        {
            get { return this.strAuthPassword; }
            set { this.strAuthPassword = value; }
        }
        private bool booEnable;
        /// <summary>
        /// SIP server config : enable
        /// </summary>
        public bool Enable
        {
            get { return this.booEnable; }
            set { this.booEnable = value; }
        }
        /// <summary>
        /// The local port and the server port are separate; both default to 0.
        /// </summary>
        private int intLocalSIPPort;
        /// <summary>
        /// SIP server config : local SIP port
        /// </summary>
        public int LocalSIPPort
        {
            get { return this.intLocalSIPPort; }
            set { this.intLocalSIPPort = value; }
        }
        private string strRegisterRealm;
        /// <summary>
        /// SIP server config : registration realm
        /// </summary>
        public string RegisterRealm
        {
            get { return this.strRegisterRealm; }
            set { this.strRegisterRealm = value; }
        }
        private string strSIPServer;
        /// <summary>
        /// SIP server config : SIP server
        /// </summary>
        public string SIPServer
        {
            get { return this.strSIPServer; }
            set { this.strSIPServer = value; }
        }
        private int intSIPServerPort;
        /// <summary>
        /// SIP server config : SIP server port
        /// </summary>
        public int SIPServerPort
        {
            get { return this.intSIPServerPort; }
            set { this.intSIPServerPort = value; }
        }
        private bool booUserEnable;
        /// <summary>
        /// SIP server config : user enable
        /// </summary>
        public bool UserEnable
        {
            get { return this.booUserEnable; }
            set { this.booUserEnable = value; }
        }
        private string strUserID;
        /// <summary>
        /// SIP server config : user ID
        /// </summary>
        public string UserID
        {
            get { return this.strUserID; }
            set { this.strUserID = value; }
        }
        /// <summary>
        /// 0 means Lobby Access Panel and 1 means wall station; other ints are not rejected.
        /// </summary>
        private int intUserType;
        /// <summary>
        /// SIP server config : user type(0:Lobby Access Panel；1:Wall station)
        /// </summary>
        public int UserType
        {
            get { return this.intUserType; }
            set { this.intUserType = value; }
        }
    }
}
