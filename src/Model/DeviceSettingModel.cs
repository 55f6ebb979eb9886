/*
 * Serializable per-room record of building, floor and room identifiers plus integer monitor and
 * door values; it can be built empty and filled through the property setters, or filled in one
 * step through the full constructor.
 */
namespace PCtool.Model
{
    [System.Serializable]
    public class DeviceSettingModel
    {
        public int IntBuildingNumber { get; set; }
        public string StrBuildingName { get; set; }
        public int IntFloorNumber { get; set; }
        public int IntRoomNo { get; set; }
        public string StrRoomName { get; set; }
        public string StrOldRoomName { get; set; }
        public int IntMonitor { get; set; }
        public int IntDoor { get; set; }

        public DeviceSettingModel()
        {
        }

        /// <summary>
        /// Sets every property except StrOldRoomName, which stays null until it is assigned
        /// separately.
        /// </summary>
        public DeviceSettingModel(int intBuildingNumber, string strBuildingName, int intFloorNumber, int intRoomNo, string strRoomName, int intMonitor, int intDoor)
        {
            this.IntBuildingNumber = intBuildingNumber;
            this.StrBuildingName = strBuildingName;
            this.IntFloorNumber = intFloorNumber;
            this.IntRoomNo = intRoomNo;
            this.StrRoomName = strRoomName;
            this.IntMonitor = intMonitor;
            this.IntDoor = intDoor;
        }
    }
}
