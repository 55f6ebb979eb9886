namespace PCtool.Model
{
    /// <summary>
    /// Call timings shared by lobby and door stations. The option form fills it; a new instance
    /// holds zeros.
    /// </summary>
    [System.Serializable]
    public class CommonOptionModel
    {
        private int _intVTHCallingTimeFromLobbyDoor;
        private int _intVTHTalkingTimeWithLobbyDoor;
        private int _intVTHRecordingTimeByLobbyDoor;

        public int IntVTHCallingTimeFromLobbyDoor
        {
            get => _intVTHCallingTimeFromLobbyDoor;
            set => _intVTHCallingTimeFromLobbyDoor = value;
        }

        /// <summary>
        /// In seconds; the option form shows it in minutes.
        /// </summary>
        public int IntVTHTalkingTimeWithLobbyDoor
        {
            get => _intVTHTalkingTimeWithLobbyDoor;
            set => _intVTHTalkingTimeWithLobbyDoor = value;
        }

        public int IntVTHRecordingTimeByLobbyDoor
        {
            get => _intVTHRecordingTimeByLobbyDoor;
            set => _intVTHRecordingTimeByLobbyDoor = value;
        }
    }
}
