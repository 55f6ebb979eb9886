/*
 * Pairs a message string with an Int32 held in intType; the constructor sets both, and both stay
 * writable through plain properties.
 */
using System;

namespace PCtool.Common
{
    public class MessageInfo
    {
        private Int32 _intType;
        public Int32 intType
        {
            get { return _intType; }
            set { _intType = value; }
        }

        /// <summary>
        /// The string of message
        /// </summary>
        private string _strMsg;
        public string strMsg
        {
            get { return _strMsg; }
            set { _strMsg = value; }
        }

        public MessageInfo(Int32 intType, string strMsg) {
            // Parameters share the property names, so this. is needed to reach the properties.
            this.intType = intType;
            this.strMsg = strMsg;
        }
    }
}
