/*
 * Wraps the contact entries in one list property, VideoTalkContact, which stays null until a list
 * is assigned.
 */
using System.Collections.Generic;

namespace PCtool.ModelJSON
{
    /// <summary>
    /// Phone book file.
    /// </summary>
    public class JSONPhoneBookModel
    {
        private List<JSONPhoneBookItem> lstVideoTalkContact;
        public List<JSONPhoneBookItem> VideoTalkContact
        {
            get { return this.lstVideoTalkContact; }
            set { this.lstVideoTalkContact = value; }
        }
    }
}
