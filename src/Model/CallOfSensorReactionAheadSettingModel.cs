namespace PCtool.Model
{
    /// <summary>
    /// One row of the sensor reaction call grid: the equipment called and for which sensor kinds.
    /// </summary>
    [System.Serializable]
    public class CallOfSensorReactionAheadSettingModel
    {
        private string _strCall;
        private bool _booEmergency;
        private bool _booUrgencySensor;

        public string StrCall
        {
            get => _strCall;
            set => _strCall = value;
        }

        public bool BooEmergency
        {
            get => _booEmergency;
            set => _booEmergency = value;
        }

        public bool BooUrgencySensor
        {
            get => _booUrgencySensor;
            set => _booUrgencySensor = value;
        }
    }
}
