/*
 * Pairs a device number string with a phone-book flag. The number is null and the flag false until
 * set, and the setters do not check either value.
 */
namespace PCtool.ModelJSON.JSonConfigLobby
{
    public class VTOBasicInfo
    {
        private string strNumber;
        /// <summary>
        /// Device SN
        /// </summary>
        public string Number
        {
            get { return this.strNumber; }
            set { this.strNumber = value; }
        }

        private bool booPhoneBookEnable;
        /// <summary>
        /// VTO Contact Book Enable
        /// </summary>
        public bool PhoneBookEnable
        {
            get { return this.booPhoneBookEnable; }
            set { this.booPhoneBookEnable = value; }
        }
    }
}
