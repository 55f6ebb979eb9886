/*
 * Holds a single voice-mail number as a string, null until set and stored without a format check.
 */
namespace PCtool.ModelJSON.JSonConfigRM
{
    public class VoiceMail
    {
        private string strVoiceMailNo;
        /// <summary>
        /// voice mail number
        /// </summary>
        public string VoiceMailNo
        {
            get { return this.strVoiceMailNo; }
            set { this.strVoiceMailNo = value; }
        }
    }
}
