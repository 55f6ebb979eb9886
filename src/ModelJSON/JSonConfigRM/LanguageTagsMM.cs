namespace PCtool.ModelJSON.JSonConfigRM
{
    public class LanguageTagsMM
    {
        /// <summary>
        /// Same shape as the lobby LanguageTags.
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
