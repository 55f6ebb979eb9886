/*
 * Holds five password strings: user, unlock, arm, disarm and anti-hijack. They are independent
 * fields, so nothing here stops two from being equal or requires any of them to be set. Each reads
 * null on a new instance, and every value is stored exactly as given.
 */
namespace PCtool.ModelJSON.JSonConfigRM
{
    /// <summary>
    /// 室內機密碼
    /// </summary>
    public class VTHPassword
    {
        private string strUser;
        /// <summary>
        /// user password
        /// </summary>
        public string User
        {
            get { return this.strUser; }
            set { this.strUser = value; }
        }
        private string strSolution;
        /// <summary>
        /// unlock password
        /// </summary>
        public string Solution
        {
            get { return this.strSolution; }
            set { this.strSolution = value; }
        }
        private string strDefence;
        /// <summary>
        /// arm password
        /// </summary>
        public string Defence
        {
            get { return this.strDefence; }
            set { this.strDefence = value; }
        }
        private string strReleaseDefence;
        /// <summary>
        /// disarm password
        /// </summary>
        public string ReleaseDefence
        {
            get { return this.strReleaseDefence; }
            set { this.strReleaseDefence = value; }
        }
        /// <summary>
        /// PreventHijack is kept apart from Solution, and setting one does not change the other.
        /// </summary>
        private string strPreventHijack;
        /// <summary>
        /// anti-hijack password
        /// </summary>
        public string PreventHijack
        {
            get { return this.strPreventHijack; }
            set { this.strPreventHijack = value; }
        }
    }
}
