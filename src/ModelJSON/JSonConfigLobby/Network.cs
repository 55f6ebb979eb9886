namespace PCtool.ModelJSON.JSonConfigLobby
{
    /// <summary>
    /// Network setting ,eg:DefaultInterface、eth0
    /// </summary>
    public class Network
    {
        /// <summary>
        /// Names an interface as a string, for example the eth0 object below.
        /// </summary>
        private string strDefaultInterface;
        /// <summary>
        /// Default Interface
        /// </summary>
        public string DefaultInterface
        {
            get { return this.strDefaultInterface; }
            set { this.strDefaultInterface = value; }
        }
        /// <summary>
        /// The property name eth0 equals its type name; this is legal C# and gives the JSON key
        /// eth0.
        /// </summary>
        private eth0 eth0V;
        /// <summary>
        /// VTO network setting(restart required)
        /// </summary>
        public eth0 eth0
        {
            get { return this.eth0V; }
            set { this.eth0V = value; }
        }
    }

}
