namespace PCtool.Model
{
    /// <summary>
    /// Device counts of one building, or of the common part when StrBuildingName is "Common ".
    /// </summary>
    [System.Serializable]
    public class BuildingDeviceSettingModel
    {
        private string _strBuildingName;
        private int _intLobbyNumber;
        private int _intCallCenterNumber;
        private int _intIPCNumber;
        private bool _booNVRNumber;

        public string StrBuildingName
        {
            get => _strBuildingName;
            set => _strBuildingName = value;
        }

        public int IntLobbyNumber
        {
            get => _intLobbyNumber;
            set => _intLobbyNumber = value;
        }

        public int IntCallCenterNumber
        {
            get => _intCallCenterNumber;
            set => _intCallCenterNumber = value;
        }

        public int IntIPCNumber
        {
            get => _intIPCNumber;
            set => _intIPCNumber = value;
        }

        /// <summary>
        /// True when the building has a network video recorder.
        /// </summary>
        public bool BooNVRNumber
        {
            get => _booNVRNumber;
            set => _booNVRNumber = value;
        }
    }
}
