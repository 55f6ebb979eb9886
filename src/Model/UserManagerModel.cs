/*
 * Serializable record for one user entry: a number, user name, group name, password and remark,
 * each exposed through a property over a private field with no checks.
 */
using System;

namespace PCtool.Model
{
    [Serializable()]
    public class UserManagerModel
    {
        private int _intNo = 0;
        private string _strUsername = null;
        private string _strGroupname = null;
        /// <summary>
        /// The password is kept as a plain string exactly as set; nothing here hashes or checks it.
        /// </summary>
        private string _strPassword = null;
        private string _strRemark = null;

        public int IntNo
        {
            get { return this._intNo; }
            set { this._intNo = value; }
        }

        public string StrUsername
        {
            get { return this._strUsername; }
            set { this._strUsername = value; }
        }

        public string StrGroupname
        {
            get { return this._strGroupname; }
            set { this._strGroupname = value; }
        }

        public string StrPassword
        {
            get { return this._strPassword; }
            set { this._strPassword = value; }
        }

        public string StrRemark
        {
            get { return this._strRemark; }
            set { this._strRemark = value; }
        }


    }
}
