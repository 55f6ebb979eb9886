/*
 * Carries one port number, 0 until assigned, with no range check on the setter.
 */
namespace PCtool.ModelJSON.JSonConfigLobby
{
    public class RTSP
    {
        private int intPort;
        /// <summary>
        /// Port
        /// </summary>
        public int Port
        {
            get { return this.intPort; }
            set { this.intPort = value; }
        }
    }
}
