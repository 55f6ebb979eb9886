/*
 * Bundles the Enable flag with four strings: a nickname number, an unlock password and two
 * reception values. Every setter stores its value as given, so an empty or null string is kept,
 * and none of the strings is tied to Enable.
 */
namespace PCtool.ModelJSON.JSonConfigLobby
{
    public class Dtmf
    {
        private bool booEnable;

        public bool Enable
        {
            get { return this.booEnable; }
            set { this.booEnable = value; }
        }

        private string strNickNameNumber;

        public string NickNameNumber
        {
            get { return this.strNickNameNumber; }
            set { this.strNickNameNumber = value; }
        }

        private string strOpenPassword;

        public string OpenPassword
        {
            get { return this.strOpenPassword; }
            set { this.strOpenPassword = value; }
        }

        /// <summary>
        /// ReceptionOn and ReceptionOff are strings, not bools, and are kept exactly as given.
        /// </summary>
        private string strReceptionOn;

        public string ReceptionOn
        {
            get { return this.strReceptionOn; }
            set { this.strReceptionOn = value; }
        }

        private string strReceptionOff;

        public string ReceptionOff
        {
            get { return this.strReceptionOff; }
            set { this.strReceptionOff = value; }
        }
    }
}
