/*
 * Wraps extension-and-room pairs under RoomNoToExtensionNo; the list stays null until a caller or
 * deserializer sets it.
 */
using System.Collections.Generic;

namespace PCtool.Model
{
    class JsonExtensionNoModel
    {
        private List<ExtensionNoModelPhoneBook> lstExtensionNoModelPhoneBook;
        public List<ExtensionNoModelPhoneBook> RoomNoToExtensionNo
        {
            get { return lstExtensionNoModelPhoneBook; }
            set { lstExtensionNoModelPhoneBook = value; }
        }
    }
}
