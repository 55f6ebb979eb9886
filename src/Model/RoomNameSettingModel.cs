/*
 * Holds a room's floor, building name, number and name, plus a slot for a previous name. The
 * four-argument constructor fills all but StrOldRoomName. The empty constructor leaves every field
 * at its default.
 */
namespace PCtool.Model
{
    public class RoomNameSettingModel
    {
        private int _intFloor;
        private string _strBuildingName;
        private int _intRoomNumber;
        private string _strRoomName;
        private string _strOldRoomName;

        public int IntFloor
        {
            get => _intFloor;
            set => _intFloor = value;
        }

        public string StrBuildingName
        {
            get => _strBuildingName;
            set => _strBuildingName = value;
        }

        public int IntRoomNumber
        {
            get => _intRoomNumber;
            set => _intRoomNumber = value;
        }

        public string StrRoomName
        {
            get => _strRoomName;
            set => _strRoomName = value;
        }

        public string StrOldRoomName
        {
            get => _strOldRoomName;
            set => _strOldRoomName = value;
        }

        /// <summary>
        /// Leaves StrOldRoomName null; a caller sets it separately when needed.
        /// </summary>
        public RoomNameSettingModel(int intFloor, string strBuildingName, int intRoomNumber, string strRoomName)
        {
            IntFloor = intFloor;
            StrBuildingName = strBuildingName;
            IntRoomNumber = intRoomNumber;
            StrRoomName = strRoomName;
        }

        /// <summary>
        /// Leaves floor and number at 0 and all strings null; properties are then set one by one.
        /// </summary>
        public RoomNameSettingModel()
        {

        }
    }
}
