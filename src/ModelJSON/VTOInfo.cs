/*
 * Carries one station entry as plain properties with no validation. The strings stay null and Port
 * stays 0 until set, and Enable is false unless set.
 */
namespace PCtool.ModelJSON
{
    /// <summary>
    /// One lobby or door station as a room monitor sees it; Type is "Lobby", "Door" or empty.
    /// </summary>
    public class VTOInfo
    {
        private string strAddress;
        public string Address
        {
            get { return this.strAddress; }
            set { this.strAddress = value; }
        }

        private string strExtensionNo;
        public string ExtensionNo
        {
            get { return this.strExtensionNo; }
            set { this.strExtensionNo = value; }
        }

        private string strMachineAddress;
        public string MachineAddress
        {
            get { return this.strMachineAddress; }
            set { this.strMachineAddress = value; }
        }

        private int intPort;
        public int Port
        {
            get { return this.intPort; }
            set { this.intPort = value; }
        }

        private bool booEnable;
        public bool Enable
        {
            get { return this.booEnable; }
            set { this.booEnable = value; }
        }

        /// <summary>
        /// Held as plain text.
        /// </summary>
        private string strRtspPassword;
        public string RtspPassword
        {
            get { return this.strRtspPassword; }
            set { this.strRtspPassword = value; }
        }

        /// <summary>
        /// Type is an unchecked string, so any value other than the ones named in the summary is
        /// kept as given.
        /// </summary>
        private string strType;
        public string Type
        {
            get { return this.strType; }
            set { this.strType = value; }
        }
    }
}
