/*
 * Holds one lift's settings plus three lookup maps, and offers two ways to copy them.
 * ToLiftIndividualModel copies only the eight scalar settings into a LiftIndividualModel and
 * leaves out the maps, index, ID and first-setting flag. Clone gives a separate copy whose maps
 * can be edited without touching the source.
 */
using System;
using System.Collections.Generic;

namespace PCtool.Model
{
    [Serializable()]
    public class LiftIndividualModelInternal
    {
        public int BaseFloorNo { get; set; }
        public bool CardReader { get; set; }
        public string CommonFloorNo { get; set; }
        public string IpAddress { get; set; }
        public int Port { get; set; }
        public string LiftName { get; set; }
        public bool Security { get; set; }
        public int SignalTime { get; set; }

        /// <summary>
        /// LiftIndex is skipped by Newtonsoft.Json, so it is not written to or read from JSON.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string LiftIndex { get; set; }

        public string LiftID { get; set; }

        public bool IsFirstSetting { get; set; }

        public Dictionary<string, string> MapRoomOfLift { get; set; }

        public Dictionary<string, string> MapCommonFloor { get; set; }

        public Dictionary<string, int> MapResidentFloor { get; set; }

        public LiftIndividualModelInternal()
        {
            // A new instance starts flagged as a first setting and with empty maps, so callers can
            // add entries without null checks.
            IsFirstSetting = true;
            MapRoomOfLift = new Dictionary<string, string>();
            MapCommonFloor = new Dictionary<string, string>();
            MapResidentFloor = new Dictionary<string, int>();
        }

        public LiftIndividualModel ToLiftIndividualModel()
        {
            return new LiftIndividualModel()
            {
                BaseFloorNo = this.BaseFloorNo,
                CardReader = this.CardReader,
                CommonFloorNo = this.CommonFloorNo,
                IpAddress = this.IpAddress,
                Port = this.Port,
                LiftName = this.LiftName,
                Security = this.Security,
                SignalTime = this.SignalTime,
            };
        }

        public LiftIndividualModelInternal Clone()
        {
            // MemberwiseClone shares the dictionaries with the source, so each one is rebuilt
            // below. Passing the source comparer keeps key matching the same, and a null map stays
            // null.
            var obj = (LiftIndividualModelInternal)this.MemberwiseClone();
            obj.MapRoomOfLift = MapRoomOfLift == null ? null : new Dictionary<string, string>(MapRoomOfLift, MapRoomOfLift.Comparer);
            obj.MapCommonFloor = MapCommonFloor == null ? null : new Dictionary<string, string>(MapCommonFloor, MapCommonFloor.Comparer);
            obj.MapResidentFloor = MapResidentFloor == null ? null : new Dictionary<string, int>(MapResidentFloor, MapResidentFloor.Comparer);
            return obj;
        }

    }
}
