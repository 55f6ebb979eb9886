/*
 * Serializable record for one room's lift settings; unlike the other numbers, the common floor
 * value is held as a string.
 */
using System;

namespace PCtool.Model
{
    [Serializable()]
    public class LiftSettingRoomPropertiesModel
    {
        public int FloorNumber { get; set; }
        public int RoomNumber { get; set; }
        public string Name { get; set; }
        public int ResidentFloorNumber { get; set; }
        public string CommonFloorNumber { get; set; }

        public LiftSettingRoomPropertiesModel()
        {

        }

    }
}
