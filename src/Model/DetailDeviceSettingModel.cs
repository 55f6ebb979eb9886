/*
 * Serializable settings for one room of a building: its location, current and previous room names,
 * a list of sensor settings, a door flag and a MAC address string.
 */
using System.Collections.Generic;

namespace PCtool.Model
{
    [System.Serializable]
    public class DetailDeviceSettingModel
    {
        public int IntBuildingNumber { get; set; }
        public string StrBuildingName { get; set; }
        public int IntFloorNumber { get; set; }
        public int IntRoomNo { get; set; }
        public string StrRoomName { get; set; }
        public string StrOldRoomName;

        public List<ManagementSensorSettingModel> ManagementSensorSettingModel { get; set; }

        public bool BooDoor { get; set; }

        public string StrMacAddress { get; set; }

        public DetailDeviceSettingModel()
        {
            this.ManagementSensorSettingModel = new List<ManagementSensorSettingModel>();
            // Five sensor entries are always created up front, each given an all-zero MAC-format
            // address, so the list never starts empty.
            for (int i = 0; i < 5; i++)
            {
                this.ManagementSensorSettingModel.Add(new ManagementSensorSettingModel()
                {
                    StrMacAddress = "00:00:00:00:00:00"
                });
            }
        }
    }
}
