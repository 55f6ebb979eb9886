/*
 * Holds one building row: a number, a name, a check flag, and floor and room values. Unlike the
 * alarm and room info models it is not marked serializable.
 */
namespace PCtool.Model
{
    public class RoomSettingModel
    {
        private int _intBuildingNumber;
        private string _strBuildingName;
        private bool _booCheck;
        private int _intFloor;
        private int _intRoom;

        public int IntBuildingNumber
        {
            get => _intBuildingNumber;
            set => _intBuildingNumber = value;
        }

        public string StrBuildingName
        {
            get => _strBuildingName;
            set => _strBuildingName = value;
        }

        public bool BooCheck
        {
            get => _booCheck;
            set => _booCheck = value;
        }

        public int IntFloor
        {
            get => _intFloor;
            set => _intFloor = value;
        }

        public int IntRoom
        {
            get => _intRoom;
            set => _intRoom = value;
        }

        /// <summary>
        /// Leaves the numbers at 0, the flag false and the name null until properties are set.
        /// </summary>
        public RoomSettingModel()
        {

        }

        /// <summary>
        /// Copies the five arguments straight through the setters in declaration order, with no
        /// checks on negative numbers or a null name.
        /// </summary>
        public RoomSettingModel(int intBuildingNumber, string strBuildingName, bool booCheck, int intFloor, int intRoom)
        {
            IntBuildingNumber = intBuildingNumber;
            StrBuildingName = strBuildingName;
            BooCheck = booCheck;
            IntFloor = intFloor;
            IntRoom = intRoom;
        }
    }
}
