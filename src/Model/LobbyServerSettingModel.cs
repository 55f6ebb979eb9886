namespace PCtool.Model
{
    /// <summary>
    /// One lobby station row of the lobby server grid; BooSelect marks the station chosen as server.
    /// </summary>
    [System.Serializable]
    public class LobbyServerSettingModel
    {
        private string _strEquipmentName;
        private string _strTerminal;
        private string _strName;
        private bool _booSelect;

        public string StrEquipmentName
        {
            get => _strEquipmentName;
            set => _strEquipmentName = value;
        }

        public string StrTerminal
        {
            get => _strTerminal;
            set => _strTerminal = value;
        }

        public string StrName
        {
            get => _strName;
            set => _strName = value;
        }

        public bool BooSelect
        {
            get => _booSelect;
            set => _booSelect = value;
        }
    }
}
