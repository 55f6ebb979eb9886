namespace PCtool.ModelJSON.JSonConfigLobby
{
    public class VideoInOptions
    {
        /// <summary>
        /// Backlight and DayNightColor are int codes whose meanings are not shown.
        /// </summary>
        private int intBacklight;
        /// <summary>
        /// VD video setting : backlight
        /// </summary>
        public int Backlight
        {
            get { return this.intBacklight; }
            set { this.intBacklight = value; }
        }
        private int intDayNightColor;
        /// <summary>
        /// VD video setting : DayNight Color
        /// </summary>
        public int DayNightColor
        {
            get { return this.intDayNightColor; }
            set { this.intDayNightColor = value; }
        }
        private bool booFlip;
        /// <summary>
        /// VD video setting : Flip
        /// </summary>
        public bool Flip
        {
            get { return this.booFlip; }
            set { this.booFlip = value; }
        }
        private int intGain;
        /// <summary>
        /// VD video setting : Gain
        /// </summary>
        public int Gain
        {
            get { return this.intGain; }
            set { this.intGain = value; }
        }
        private bool booMirror;
        /// <summary>
        /// VD video setting : Mirror
        /// </summary>
        public bool Mirror
        {
            get { return this.booMirror; }
            set { this.booMirror = value; }
        }
        /// <summary>
        /// Valid values are Auto, DaysShine, WarmLight and NaturalLight; any other string is not
        /// rejected.
        /// </summary>
        private string strWhiteBalance;
        /// <summary>
        /// VD video setting : White Balance(vaild value :: Auto:Auto mode；DaysShine:Sunlight,WarmLight:Warm,NaturalLight:Natural light)
        /// </summary>
        public string WhiteBalance
        {
            get { return this.strWhiteBalance; }
            set { this.strWhiteBalance = value; }
        }
    }

}
