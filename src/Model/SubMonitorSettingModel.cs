/*
 * Holds the building, floor and room that a sub-monitor setting belongs to, plus monitor and door
 * values that both constructors set to zero.
 */
namespace PCtool.Model
{
    public class SubMonitorSettingModel
    {
        private int _intBuildingNumber = 0;
        private int _intFloorNumber = 0;
        private int _intRoomNo = 0;
        private int _intMonitor = 0;
        private int _intDoor = 0;

        public int IntBuildingNumber
        {
            get { return _intBuildingNumber; }
            set { _intBuildingNumber = value; }
        }

        public int IntFloorNumber
        {
            get { return _intFloorNumber; }
            set { _intFloorNumber = value; }
        }

        public int IntRoomNo
        {
            get { return _intRoomNo; }
            set { _intRoomNo = value; }
        }

        public int IntMonitor
        {
            get { return _intMonitor; }
            set { _intMonitor = value; }
        }

        public int IntDoor
        {
            get { return _intDoor; }
            set { _intDoor = value; }
        }

        /// <summary>
        /// The parameterless form marks building, floor and room as unset with -1, which differs
        /// from 0, the field initializer value.
        /// </summary>
        public SubMonitorSettingModel()
        {
            this.IntBuildingNumber = -1;
            this.IntFloorNumber = -1;
            this.IntRoomNo = -1;
            this.IntMonitor = 0;
            this.IntDoor = 0;
        }

        /// <summary>
        /// Takes the location as given, with no range check, and resets monitor and door to 0 in
        /// the same way as the parameterless form.
        /// </summary>
        public SubMonitorSettingModel(int buildingNo, int floorNo, int roomNo)
        {
            this.IntBuildingNumber = buildingNo;
            this.IntFloorNumber = floorNo;
            this.IntRoomNo = roomNo;
            this.IntMonitor = 0;
            this.IntDoor = 0;
        }

    }
}
