namespace PCtool.ModelJSON.JSonConfigLobby
{
    /// <summary>
    /// Touch Sound Setting
    /// </summary>
    public class Sound
    {
        /// <summary>
        /// The value is a string naming the sound.
        /// </summary>
        private string strAlarmSound;
        /// <summary>
        /// Description：alarm sound hint music
        /// </summary>
        public string AlarmSound
        {
            get { return this.strAlarmSound; }
            set { this.strAlarmSound = value; }
        }
        /// <summary>
        /// The range is not defined here.
        /// </summary>
        private int intAlarmSoundVolume;
        /// <summary>
        /// Description：alarm sound volume
        /// </summary>
        public int AlarmSoundVolume
        {
            get { return this.intAlarmSoundVolume; }
            set { this.intAlarmSoundVolume = value; }
        }
        private bool booTouchScreenSound;
        /// <summary>
        /// Description：touch screen sound
        /// </summary>
        public bool TouchScreenSound
        {
            get { return this.booTouchScreenSound; }
            set { this.booTouchScreenSound = value; }
        }
    }
}
