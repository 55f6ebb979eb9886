/*
 * Carries one SIP client record as four string properties with no checks; every field is null
 * until set.
 */
namespace PCtool.ModelJSON
{
    /// <summary>
    /// One SIP client; Type is "VTH", "VTO" or "SipPhone".
    /// </summary>
    public class JSONMiddleItemSipClientListModel
    {
        private string strGroupNumber;
        public string GroupNumber
        {
            get { return this.strGroupNumber; }
            set { this.strGroupNumber = value; }
        }

        private string strSipUserID;
        public string SipUserID
        {
            get { return this.strSipUserID; }
            set { this.strSipUserID = value; }
        }

        /// <summary>
        /// Type is an unchecked string, so a value outside the three named in the summary is kept
        /// as given.
        /// </summary>
        private string strType;
        public string Type
        {
            get { return this.strType; }
            set { this.strType = value; }
        }

        /// <summary>
        /// Stored as plain text.
        /// </summary>
        private string strRegisterPassword;
        public string RegisterPassword
        {
            get { return this.strRegisterPassword; }
            set { this.strRegisterPassword = value; }
        }
    }
}
