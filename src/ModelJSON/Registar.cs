/*
 * Holds a single server-type string, exposed as ServerType.
 */
namespace PCtool.ModelJSON
{
    public class Registar
    {
        private string strServerType;
        public string ServerType
        {
            get { return strServerType; }
            set { strServerType = value; }
        }
    }  
}
