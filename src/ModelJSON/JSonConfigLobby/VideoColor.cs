namespace PCtool.ModelJSON.JSonConfigLobby
{
    /// <summary>
    /// Ranges are not defined in this class.
    /// </summary>
    public class VideoColor
    {
        private int intBrightness;
        /// <summary>
        /// VD video setting : Brightness
        /// </summary>
        public int Brightness
        {
            get { return this.intBrightness; }
            set { this.intBrightness = value; }
        }

        private int intContrast;
        /// <summary>
        /// VD video setting : Contrast
        /// </summary>
        public int Contrast
        {
            get { return this.intContrast; }
            set { this.intContrast = value; }
        }

        private int intHue;
        /// <summary>
        /// VD video setting : Hue
        /// </summary>
        public int Hue
        {
            get { return this.intHue; }
            set { this.intHue = value; }
        }

        private int intSaturation;
        /// <summary>
        /// VD video setting : Saturation
        /// </summary>
        public int Saturation
        {
            get { return this.intSaturation; }
            set { this.intSaturation = value; }
        }
    }

}
