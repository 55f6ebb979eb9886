using System.Collections.Generic;

namespace PCtool.Model
{
    /// <summary>
    /// One row of the room / lobby call grid: which lobbies call the rooms of StrBuilding.
    /// lstBooLobby and lstBooColor are matched to lstStrLobby by position.
    /// </summary>
    [System.Serializable]
    public class RoomBuildingLobbyCallSettingModel
    {
        private string _strCall;
        private string _strBuilding;
        private List<string> _lstStrLobby;
        private List<bool> _lstBooLobby;
        private List<bool> _lstBooColor;

        public string StrCall
        {
            get => _strCall;
            set => _strCall = value;
        }

        public string StrBuilding
        {
            get => _strBuilding;
            set => _strBuilding = value;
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

        public List<bool> lstBooColor
        {
            get => _lstBooColor;
            set => _lstBooColor = value;
        }

        /// <summary>
        /// All lists start empty, so the Add methods work on a new instance.
        /// </summary>
        public RoomBuildingLobbyCallSettingModel()
        {
            _lstStrLobby = new List<string>();
            _lstBooLobby = new List<bool>();
            _lstBooColor = new List<bool>();
        }

        public void AddLobbyName(string strLobbyName)
        {
            _lstStrLobby.Add(strLobbyName);
        }

        public void AddValue(bool booLobby)
        {
            _lstBooLobby.Add(booLobby);
        }

        public void AddColor(bool booColor)
        {
            _lstBooColor.Add(booColor);
        }
    }
}
