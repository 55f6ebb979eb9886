/*
 * Serializable pair of room monitor strings plus a call flag, each a plain pass-through property;
 * BooCall starts false and both strings start null.
 */
namespace PCtool.Model
{
    [System.Serializable]
    public class RoomMonitorSettingModel
    {
        private string _strRoomMonitor;
        private string _strBuildingRoomMonitor;
        private bool _booCall;

        public string StrRoomMonitor
        {
            get => _strRoomMonitor;
            set => _strRoomMonitor = value;
        }

        public string StrBuildingRoomMonitor
        {
            get => _strBuildingRoomMonitor;
            set => _strBuildingRoomMonitor = value;
        }

        public bool BooCall
        {
            get => _booCall;
            set => _booCall = value;
        }
    }
}
