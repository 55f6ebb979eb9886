using System.Collections.Generic;

namespace PCtool.Model
{
    /// <summary>
    /// One row of the call center / lobby grid: which lobbies the call center is registered with.
    /// lstBooLobby is matched to lstStrLobby by position.
    /// </summary>
    [System.Serializable]
    public class CallCenterRegisterLobbySettingModel
    {
        private string _strCall;
        private string _strCallCenter;
        private List<string> _lstStrLobby;
        private List<bool> _lstBooLobby;

        public string StrCall
        {
            get => _strCall;
            set => _strCall = value;
        }

        public string StrCallCenter
        {
            get => _strCallCenter;
            set => _strCallCenter = value;
        }

        public List<string> lstStrLobby
        {
            get => _lstStrLobby;
            set => _lstStrLobby = value;
        }

        public List<bool> lstBooLobby
        {
            get => _lstBooLobby;
            set => _lstBooLobby = value;
        }

        /// <summary>
        /// Both lists start empty, so the Add and Clear methods work on a new instance.
        /// </summary>
        public CallCenterRegisterLobbySettingModel()
        {
            _lstStrLobby = new List<string>();
            _lstBooLobby = new List<bool>();
        }

        /// <summary>
        /// Clears the flags only; the lobby names stay.
        /// </summary>
        public void ClearValue()
        {
            _lstBooLobby.Clear();
        }

        public void AddValue(bool booLobby)
        {
            _lstBooLobby.Add(booLobby);
        }

        public void AddLobbyName(string strLobbyName)
        {
            _lstStrLobby.Add(strLobbyName);
        }
    }
}
