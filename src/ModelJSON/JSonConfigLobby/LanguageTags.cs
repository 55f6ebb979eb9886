namespace PCtool.ModelJSON.JSonConfigLobby
{
    /// <summary>
    /// Language Support Setting (such as integrated setting and config export)
    /// </summary>
    public class LanguageTags
    {
        /// <summary>
        /// The JSON key is SetFlag, not the field name.
        /// </summary>
        private bool booEnSetFlagable;
        ///<summary>
        /// True:Support English False:Not support English
        /// </summary>
        public bool SetFlag
        {
            get { return booEnSetFlagable; }
            set { this.booEnSetFlagable = value; }
        }
    }
}
