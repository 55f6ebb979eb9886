namespace PCtool.ModelJSON.JSonConfigLobby
{
    public class Encode
    {
        /// <summary>
        /// Either stream may be null if its key is missing from the JSON.
        /// </summary>
        private FormatVideoMain mainFormat;
        /// <summary>
        /// Video sub Main Format
        /// </summary>
        public FormatVideoMain MainFormat
        {
            get { return this.mainFormat; }
            set { this.mainFormat = value; }
        }
        private FormatVideoExtra extraFormat;
        /// <summary>
        /// Video sub Extra Format(图像参数的设置选项：H264,H265)
        /// </summary>
        public FormatVideoExtra ExtraFormat
        {
            get { return this.extraFormat; }
            set { this.extraFormat = value; }
        }
    }
}
