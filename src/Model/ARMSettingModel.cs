/*
 * Each grid row is held as seven strings behind plain get/set properties, with no checks or
 * defaults, so every field is null until assigned. If the type is saved with .NET binary
 * serialization, which [Serializable] allows, the private fields are stored by name, so renaming
 * one can stop saved rows from loading.
 */
namespace PCtool.Model
{
    /// <summary>
    /// One row of the ARM grid: the mode name and the ON/OFF text of each alarm column.
    /// </summary>
    [System.Serializable]
    public class ARMSettingModel
    {
        private string _strARM;
        private string _strUrgency;
        private string _strEmergency;
        private string _strDoorBell;
        /// <summary>
        /// StrAlarm4 to StrAlarm6 hold their column's text the same way as the named alarms; the
        /// setter accepts any string, not only ON or OFF.
        /// </summary>
        private string _strAlarm4;
        private string _strAlarm5;
        private string _strAlarm6;

        public string StrARM
        {
            get => _strARM;
            set => _strARM = value;
        }

        public string StrUrgency
        {
            get => _strUrgency;
            set => _strUrgency = value;
        }

        public string StrEmergency
        {
            get => _strEmergency;
            set => _strEmergency = value;
        }

        public string StrDoorBell
        {
            get => _strDoorBell;
            set => _strDoorBell = value;
        }

        public string StrAlarm4
        {
            get => _strAlarm4;
            set => _strAlarm4 = value;
        }

        public string StrAlarm5
        {
            get => _strAlarm5;
            set => _strAlarm5 = value;
        }

        public string StrAlarm6
        {
            get => _strAlarm6;
            set => _strAlarm6 = value;
        }
    }
}
