/*
 * Holds one alarm entry's settings as a serializable plain data class: an integer alarm number
 * plus sensor type, type, timing and delay. The last four are kept as strings, so no range or
 * format is checked here.
 */
namespace PCtool.Model
{
    [System.Serializable]
    public class AlarmSettingModel
    {
        /// <summary>
        /// Stays 0 until set; the class has no constructor, so every string field starts as null.
        /// </summary>
        private int _intAlarmNum;
        private string _strTypeSensor;
        private string _strType;
        private string _strAlarmTiming;
        private string _strDelay;

        public int IntAlarmNum
        {
            get => _intAlarmNum;
            set => _intAlarmNum = value;
        }

        public string StrTypeSensor
        {
            get => _strTypeSensor;
            set => _strTypeSensor = value;
        }

        public string StrType
        {
            get => _strType;
            set => _strType = value;
        }

        public string StrAlarmTiming
        {
            get => _strAlarmTiming;
            set => _strAlarmTiming = value;
        }

        public string StrDelay
        {
            get => _strDelay;
            set => _strDelay = value;
        }
    }
}
