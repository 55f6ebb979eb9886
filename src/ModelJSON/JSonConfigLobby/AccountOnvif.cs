/*
 * Holds one account's group, memo, name and password as four independent strings, each null until
 * set. Unlike Account, it documents no allowed group values or length limits, and nothing here
 * enforces any.
 */
namespace PCtool.ModelJSON.JSonConfigLobby
{
    public class AccountOnvif
    {
        private string strGroup;
        public string Group
        {
            get { return this.strGroup; }
            set { this.strGroup = value; }
        }
        private string strMemo;
        public string Memo
        {
            get { return this.strMemo; }
            set { this.strMemo = value; }
        }
        private string strName;
        public string Name
        {
            get { return this.strName; }
            set { this.strName = value; }
        }
        private string strPassword;
        public string Password
        {
            get { return this.strPassword; }
            set { this.strPassword = value; }
        }
    }
}
