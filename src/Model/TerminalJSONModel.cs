/*
 * Describes one terminal with seven string fields: equipment name, type, name, code, IP address,
 * password and building. The public properties drop the Str prefix of their backing fields, so
 * EquipName reads _strEquipName.
 */
namespace PCtool.Model
{
    public class TerminalJSONModel
    {
        private string _strEquipName;
        private string _strTerminalType;
        private string _strName;
        private string _strCode;
        /// <summary>
        /// Stored as text exactly as given; nothing here parses or validates the address.
        /// </summary>
        private string _strIP;
        private string _strPwd;
        /// <summary>
        /// Backs Building; like the others it starts null until set.
        /// </summary>
        private string strBuilding;

        public string EquipName
        {
            get { return _strEquipName; }
            set { _strEquipName = value; }
        }

        public string TerminalType
        {
            get { return _strTerminalType; }
            set { _strTerminalType = value; }
        }

        public string Name
        {
            get { return _strName; }
            set { _strName = value; }
        }
        public string Code
        {
            get { return _strCode; }
            set { _strCode = value; }
        }

        public string IP
        {
            get { return _strIP; }
            set { _strIP = value; }
        }

        public string Pwd
        {
            get { return _strPwd; }
            set { _strPwd = value; }
        }

        public string Building
        {
            get { return strBuilding; }
            set { strBuilding = value; }
        }
    }
}
