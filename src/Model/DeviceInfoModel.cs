/*
 * Plain serializable record of one room monitor's number, extension, IP address and two passwords;
 * the setters store any value unchanged, so numbering, format and uniqueness are left to the code
 * that fills it.
 */
namespace PCtool.Model
{
    /// <summary>
    /// One room monitor of a room, as generated from the settings.
    /// </summary>
    [System.Serializable]
    public class DeviceInfoModel
    {
        /// <summary>
        /// Zero on a new instance until a value is assigned.
        /// </summary>
        private int _intDeviceNo;
        private string _strDeviceCode;
        private string _strDeviceIp;
        /// <summary>
        /// Both passwords are stored as given alongside the other fields, so any serialized copy
        /// carries them unchanged.
        /// </summary>
        private string _strPwd;
        private string _strONOVIFpassword;

        public int IntDeviceNo
        {
            get => _intDeviceNo;
            set => _intDeviceNo = value;
        }

        /// <summary>
        /// Extension number.
        /// </summary>
        public string StrDeviceCode
        {
            get => _strDeviceCode;
            set => _strDeviceCode = value;
        }

        public string StrDeviceIp
        {
            get => _strDeviceIp;
            set => _strDeviceIp = value;
        }

        /// <summary>
        /// SIP password.
        /// </summary>
        public string StrPwd
        {
            get => _strPwd;
            set => _strPwd = value;
        }

        public string StrONOVIFpassword
        {
            get => _strONOVIFpassword;
            set => _strONOVIFpassword = value;
        }
    }
}
