/*
 * Groups two lists for a terminal's monitor setting: lobby entries, each with a reception mode and
 * extension number, and SIP phone entries, each with a name and a number. Both lists start null
 * and nothing here creates them, so a caller must assign a list before adding to it.
 */
using System.Collections.Generic;

namespace PCtool.Model
{
    public class TerminalJSONMonitorSetting
    {
        private List<LobbyNameReceptionMode> _lstLobbyNameReceptionMode = null;
        private List<SIPPhone> _lstSIPPhone = null;

        public List<LobbyNameReceptionMode> lstLobbyNameReceptionMode
        {
            get { return _lstLobbyNameReceptionMode; }
            set { _lstLobbyNameReceptionMode = value; }
        }

        public List<SIPPhone> lstSIPPhone
        {
            get { return _lstSIPPhone; }
            set { _lstSIPPhone = value; }
        }
    }

    /// <summary>
    /// One SIP phone entry; both values are strings and start null.
    /// </summary>
    public class SIPPhone
    {
        private string _strSIPPhoneName = null;
        private string _strSIPPhoneNo = null;

        public string strSIPPhoneName
        {
            get { return _strSIPPhoneName; }
            set { _strSIPPhoneName = value; }
        }

        public string strSIPPhoneNo
        {
            get { return _strSIPPhoneNo; }
            set { _strSIPPhoneNo = value; }
        }

    }

    /// <summary>
    /// One lobby entry; the reception mode and extension number are kept as strings, so no format
    /// is checked here.
    /// </summary>
    public class LobbyNameReceptionMode
    {
        private string _lobbyName;
        private string _receptionMode;
        private string _extensionNo;

        public string LobbyName
        {
            get { return _lobbyName; }
            set { _lobbyName = value; }
        }

        public string ReceptionMode
        {
            get { return _receptionMode; }
            set { _receptionMode = value; }
        }

        public string ExtensionNo
        {
            get { return _extensionNo; }
            set { _extensionNo = value; }
        }
    }
}
