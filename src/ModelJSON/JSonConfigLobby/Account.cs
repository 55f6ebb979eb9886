namespace PCtool.ModelJSON.JSonConfigLobby
{
    /// <summary>
    /// Account setting
    /// </summary>
    public class Account
    {
        /// <summary>
        /// Kept as free text; any string is accepted, not only the listed groups.
        /// </summary>
        private string strGroup;
        /// <summary>
        /// Account group :（admin,operator ,user,guest）
        /// </summary>
        public string Group
        {
            get { return this.strGroup; }
            set { this.strGroup = value; }
        }
        private string strMemo;
        /// <summary>
        /// Account memo
        /// </summary>
        public string Memo
        {
            get { return this.strMemo; }
            set { this.strMemo = value; }
        }
        private string strName;
        /// <summary>
        /// Account name(Max :30 character)
        /// </summary>
        public string Name
        {
            get { return this.strName; }
            set { this.strName = value; }
        }
        /// <summary>
        /// No length check, and the value is held as plain text in this model.
        /// </summary>
        private string strPassword;
        /// <summary>
        /// Password(Max:31 characters)
        /// </summary>
        public string Password
        {
            get { return this.strPassword; }
            set { this.strPassword = value; }
        }
    }

}
