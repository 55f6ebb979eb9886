namespace PCtool.ModelJSON.JSonConfigRM
{
    /// <summary>
    /// Basic Setting
    /// </summary>
    public class VideoTalkPhoneBasic
    {
        /// <summary>
        /// Defaults to false when missing.
        /// </summary>
        private bool booEachCallEnable;
        /// <summary>
        /// enable calling indoor monitor separately
        /// </summary>
        public bool EachCallEnable
        {
            get { return this.booEachCallEnable; }
            set { this.booEachCallEnable = value; }
        }
    }
}
