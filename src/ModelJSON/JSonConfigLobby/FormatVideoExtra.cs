namespace PCtool.ModelJSON.JSonConfigLobby
{
    public class FormatVideoExtra
    {
        private int intBitRate;
        /// <summary>
        /// Video sub Bit Rate
        /// </summary>
        public int BitRate
        {
            get { return this.intBitRate; }
            set { this.intBitRate = value; }
        }

        /// <summary>
        /// Width and Height are separate, for example 1280 by 720.
        /// </summary>
        private int intFPS;
        /// <summary>
        /// Video sub FPS
        /// </summary>
        public int FPS
        {
            get { return this.intFPS; }
            set { this.intFPS = value; }
        }

        private int intHeight;
        /// <summary>
        /// Video sub Height
        /// </summary>
        public int Height
        {
            get { return this.intHeight; }
            set { this.intHeight = value; }
        }

        private int intWidth;
        /// <summary>
        /// Video sub Width
        /// </summary>
        public int Width
        {
            get { return this.intWidth; }
            set { this.intWidth = value; }
        }
    }

}
