namespace PCtool.Model
{
    /// <summary>
    /// The control box and DHCP switches and the device language of the project.
    /// </summary>
    [System.Serializable]
    public class ControlBoxDHCPLanguageSettingModel
    {
        private bool _booControlbox;
        private bool _booDHCP;
        private string _strLanguage;

        public bool BooControlbox
        {
            get => _booControlbox;
            set => _booControlbox = value;
        }

        public bool BooDHCP
        {
            get => _booDHCP;
            set => _booDHCP = value;
        }

        public string StrLanguage
        {
            get => _strLanguage;
            set => _strLanguage = value;
        }
    }
}
