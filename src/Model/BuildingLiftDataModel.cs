/*
 * Holds one building's lift configuration: floor and room counts, lifts keyed by string, room
 * properties keyed by string and lobbies keyed by int. ToJSONString, WriteToFile and LoadFromFile
 * round-trip it as indented JSON through Newtonsoft.Json. IsFirstLoad, SelectedFloor and
 * SelectedRoom carry JsonIgnore, so they stay out of the file, and a loaded object gets the
 * constructor values true, 0 and 0 for them. Clone makes a deep copy through BinaryFormatter,
 * which copies private fields and so keeps those three values as well.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;


namespace PCtool.Model
{
    [Serializable]
    public class BuildingLiftDataModel
    {
        private int _buildingNumber;
        private int _numberOfFloor;
        private int _maxNumberOfRoomPerFloor;
        private Dictionary<string, LiftIndividualModelInternal> _mapLift;
        private int _liftSignalTime;

        private Dictionary<string, LiftSettingRoomPropertiesModel> _mapRoomProperties;

        private Dictionary<int, LobbyOfBuildingProp> _mapLiftOfLobbyOfBuilding;

        private bool _isFirstLoad;

        private int _selectedFloor;

        private int _selectedRoom;

        public int BuildingNumber
        {
            get { return _buildingNumber; }
            set { _buildingNumber = value; }
        }

        public int NumberOfFloor
        {
            get { return _numberOfFloor; }
            set { _numberOfFloor = value; }
        }

        public int MaxNumberOfRoomPerFloor
        {
            get { return _maxNumberOfRoomPerFloor; }
            set { _maxNumberOfRoomPerFloor = value; }
        }

        public Dictionary<string, LiftIndividualModelInternal> MapLift
        {
            get { return _mapLift; }
            set { _mapLift = value; }
        }

        public int LiftSignalTime
        {
            get { return _liftSignalTime; }
            set { _liftSignalTime = value; }
        }

        public Dictionary<string, LiftSettingRoomPropertiesModel> MapRoomProperties
        {
            get { return _mapRoomProperties; }
            set { _mapRoomProperties = value; }
        }

        public Dictionary<int, LobbyOfBuildingProp> MapLiftOfLobbyOfBuilding
        {
            get { return _mapLiftOfLobbyOfBuilding; }
            set { _mapLiftOfLobbyOfBuilding = value; }
        }

        [JsonIgnoreAttribute]
        public bool IsFirstLoad
        {
            get { return _isFirstLoad; }
            set { _isFirstLoad = value; }
        }

        [JsonIgnoreAttribute]
        public int SelectedFloor
        {
            get { return _selectedFloor; }
            set { _selectedFloor = value; }
        }

        [JsonIgnoreAttribute]
        public int SelectedRoom
        {
            get { return _selectedRoom; }
            set { _selectedRoom = value; }
        }

        /// <summary>
        /// Newtonsoft.Json runs this constructor on load, so a map missing from the JSON stays an
        /// empty dictionary rather than null.
        /// </summary>
        public BuildingLiftDataModel()
        {
            MapLift = new Dictionary<String, LiftIndividualModelInternal>();
            MapRoomProperties = new Dictionary<string, LiftSettingRoomPropertiesModel>();
            MapLiftOfLobbyOfBuilding = new Dictionary<int, LobbyOfBuildingProp>();
            IsFirstLoad = true;

            SelectedFloor = 0;
            SelectedRoom = 0;
        }

        public string ToJSONString()
        {
            // Writes public properties only, minus the JsonIgnore ones; the empty settings object
            // leaves every serializer option at its default.
            return JsonConvert.SerializeObject(this, Formatting.Indented, new JsonSerializerSettings { });
        }

        public static void WriteToFile(string filePath, BuildingLiftDataModel buildingData)
        {
            // File.WriteAllText creates the file or overwrites it whole; I/O exceptions reach the
            // caller.
            File.WriteAllText(filePath, buildingData.ToJSONString());
        }

        public static BuildingLiftDataModel LoadFromFile(string filePath)
        {
            string text = File.ReadAllText(filePath);
            // A missing file or malformed JSON throws here instead of returning a partial model.
            BuildingLiftDataModel values = JsonConvert.DeserializeObject<BuildingLiftDataModel>(text);
            return values;
        }

        /// <summary>
        /// Serializes this object and everything it references into memory and reads it back, so
        /// the copy shares no dictionaries or items with the original. Every type reachable from
        /// the fields must be marked Serializable, or Serialize throws.
        /// </summary>
        public BuildingLiftDataModel Clone()
        {
            MemoryStream ms = new MemoryStream();
            BinaryFormatter bf1 = new BinaryFormatter();
            bf1.Serialize(ms, this);
            
            // Rewinds to the start; Deserialize would otherwise read from the end of the written
            // data and fail.
            ms.Position = 0;
            Object obj = bf1.Deserialize(ms);
            ms.Close();

            return obj as BuildingLiftDataModel;
        }
    }
}
