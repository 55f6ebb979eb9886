/*
 * Holds one port number, 0 until assigned, stored without a range check.
 */
namespace PCtool.ModelJSON.JSonConfigLobby
{
    public class Web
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
