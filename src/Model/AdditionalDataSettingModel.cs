/*
 * Holds lookup tables of string, int and tuple keys as lists and dictionaries behind plain get/set
 * properties. None of the ten collections exists until InitData runs, so before that every
 * property returns null. InitData replaces all of them with new empty collections and drops any
 * earlier contents. The tuple-keyed dictionaries rely on Tuple comparing by component value, so a
 * tuple built later from the same parts finds the same entry.
 */
using System;
using System.Collections.Generic;

namespace PCtool.Model
{
    public class AdditionalDataSettingModel
    {
        private List<string> _availableBuildingRM;
        private List<string> _availableBuildingDS;
        /// <summary>
        /// Keyed by a (string, int) Tuple; because Tuple equality compares components, new
        /// Tuple&lt;string, int&gt;("A", 3) finds an entry stored under another tuple with the same
        /// two values.
        /// </summary>
        private Dictionary<Tuple<string, int>, List<string>> _availableRoomDS;
        private Dictionary<string, List<int>> _availableFloorRM;
        private Dictionary<string, List<int>> _availableFloorDS;
        /// <summary>
        /// The key is a nested Tuple of a string and an (int, string) pair, so a lookup must build
        /// the same nested shape; a flat three-item Tuple never matches.
        /// </summary>
        private Dictionary<Tuple<string, Tuple<int, string>>, int> _numberOfDeviceInRoom;
        /// <summary>
        /// Uses the same nested key shape as numberOfDeviceInRoom and also stores an int per key.
        /// </summary>
        private Dictionary<Tuple<string, Tuple<int, string>>, int> _hasDoorStationInRoom;
        private Dictionary<string, int> _buildingNoByName;
        private Dictionary<string, int> _roomNoByName;
        /// <summary>
        /// Keyed by a (string, string) Tuple; both strings must match for a hit.
        /// </summary>
        private Dictionary<Tuple<string, string>, int> _floorNoByBuildingAndRoom;

        public List<string> availableBuildingRM
        {
            get { return _availableBuildingRM; }
            set { _availableBuildingRM = value; }
        }
        public List<string> availableBuildingDS
        {
            get { return _availableBuildingDS; }
            set { _availableBuildingDS = value; }
        }
        public Dictionary<Tuple<string, int>, List<string>> availableRoomDS
        {
            get { return _availableRoomDS; }
            set { _availableRoomDS = value; }
        }
        public Dictionary<string, List<int>> availableFloorRM
        {
            get { return _availableFloorRM; }
            set { _availableFloorRM = value; }
        }
        public Dictionary<string, List<int>> availableFloorDS
        {
            get { return _availableFloorDS; }
            set { _availableFloorDS = value; }
        }
        public Dictionary<Tuple<string, Tuple<int, string>>, int> numberOfDeviceInRoom
        {
            get { return _numberOfDeviceInRoom; }
            set { _numberOfDeviceInRoom = value; }
        }
        public Dictionary<Tuple<string, Tuple<int, string>>, int> hasDoorStationInRoom
        {
            get { return _hasDoorStationInRoom; }
            set { _hasDoorStationInRoom = value; }
        }
        public Dictionary<string, int> buildingNoByName
        {
            get { return _buildingNoByName; }
            set { _buildingNoByName = value; }
        }
        public Dictionary<string, int> roomNoByName
        {
            get { return _roomNoByName; }
            set { _roomNoByName = value; }
        }
        public Dictionary<Tuple<string, string>, int> floorNoByBuildingAndRoom
        {
            get { return _floorNoByBuildingAndRoom; }
            set { _floorNoByBuildingAndRoom = value; }
        }
        /// <summary>
        /// Call this before using any property; calling it again clears all tables, and any outside
        /// reference to an old collection keeps the old data.
        /// </summary>
        public void InitData()
        {
            availableBuildingRM = new List<string>();
            availableBuildingDS = new List<string>();
            availableRoomDS = new Dictionary<Tuple<string, int>, List<string>>();
            availableFloorRM = new Dictionary<string, List<int>>();
            availableFloorDS = new Dictionary<string, List<int>>();
            numberOfDeviceInRoom = new Dictionary<Tuple<string, Tuple<int, string>>, int>();
            hasDoorStationInRoom = new Dictionary<Tuple<string, Tuple<int, string>>, int>();
            buildingNoByName = new Dictionary<string, int>();
            roomNoByName = new Dictionary<string, int>();
            floorNoByBuildingAndRoom = new Dictionary<Tuple<string, string>, int>();
        }
    }
}
