/*
 * Holds one lobby phone entry: an integer number plus customer, room and building names. Each is a
 * plain get/set property with no checks; the strings start null and the number 0.
 */
namespace PCtool.Model
{
    public class TelLobbyInfo
    {
        private int _telLobbyNo;
        private string _customerName;
        private string _roomName;
        private string _buildingName;

        public int TelLobbyNo
        {
            get { return _telLobbyNo; }
            set { _telLobbyNo = value; }
        }

        public string CustomerName
        {
            get { return _customerName; }
            set { _customerName = value; }
        }

        public string RoomName
        {
            get { return _roomName; }
            set { _roomName = value; }
        }

        public string BuildingName
        {
            get { return _buildingName; }
            set { _buildingName = value; }
        }
    }
}
