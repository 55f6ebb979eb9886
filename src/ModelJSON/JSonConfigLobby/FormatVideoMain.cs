namespace PCtool.ModelJSON.JSonConfigLobby
{
    /// <summary>
    /// Same fields as FormatVideoExtra, kept as a separate type for the main stream.
    /// </summary>
    public class FormatVideoMain
    {
        /// <summary>
        /// The summaries say sub, but this is the main stream.
        /// </summary>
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
        /// Zero remains when the key is absent.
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
