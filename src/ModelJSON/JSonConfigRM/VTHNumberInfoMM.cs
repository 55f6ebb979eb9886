/*
 * Holds a short number and a type, both plain strings with no set of allowed values checked here;
 * each reads null until set.
 */
using System;

namespace PCtool.ModelJSON.JSonConfigRM
{
    public class VTHNumberInfoMM
    {
        private string strShortNumber;
        /// <summary>
        /// short number
        /// </summary>
        public string ShortNumber
        {
            get { return this.strShortNumber; }
            set { this.strShortNumber = value; }
        }
        private string strType;
        /// <summary>
        /// type
        /// </summary>
        public string Type
        {
            get { return this.strType; }
            set { this.strType = value; }
        }
    }
}
