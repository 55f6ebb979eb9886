/*
 * Wraps CallCenterModelPhoneBook entries under the name CallCenter; no constructor creates the
 * list, so it is null until assigned.
 */
using System.Collections.Generic;

namespace PCtool.Model
{
    class JsonCallCenterModelPhoneBook
    {
        private List<CallCenterModelPhoneBook> jsonLstCallCenterModelPhoneBook;
        public List<CallCenterModelPhoneBook> CallCenter
        {
            get { return jsonLstCallCenterModelPhoneBook; }
            set { jsonLstCallCenterModelPhoneBook = value; }
        }
    }
}
