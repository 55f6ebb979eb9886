using System.Collections.Generic;

namespace PCtool.Model
{
    /// <summary>
    /// A lobby station and the buildings it is connected to. Written to and read from JSON, not
    /// to a .bin file.
    /// </summary>
    public class ConnectedLobbyModel
    {
        private string _name;
        private List<string> _lstConnectedBuilding;
        private List<TelLobbyInfo> _lstTelLobbyInfo;

        public string Name
        {
            get => _name;
            set => _name = value;
        }

        /// <summary>
        /// Null until the caller assigns a list.
        /// </summary>
        public List<string> LstConnectedBuilding
        {
            get => _lstConnectedBuilding;
            set => _lstConnectedBuilding = value;
        }

        public List<TelLobbyInfo> LstTelLobbyInfo
        {
            get => _lstTelLobbyInfo;
            set => _lstTelLobbyInfo = value;
        }
    }
}
