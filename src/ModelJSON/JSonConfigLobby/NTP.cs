/*
 * Holds time-server settings: address, enable flag, port, time-zone number and update period. Each
 * property simply reads or writes its field, and none range-checks, so a port of 0 or a negative
 * period is kept as given.
 */
using System;

namespace PCtool.ModelJSON.JSonConfigLobby
{
    /// <summary>
    /// NTP Setting
    /// </summary>
    public class NTP
    {
        private string strAddress;
        /// <summary>
        /// Server address
        /// </summary>
        public string Address
        {
            get { return this.strAddress; }
            set { this.strAddress = value; }
        }
        private bool booEnable;
        /// <summary>
        /// Enable
        /// </summary>
        public bool Enable
        {
            get { return this.booEnable; }
            set { this.booEnable = value; }
        }
        private int intPort;
        /// <summary>
        /// Server port
        /// </summary>
        public int Port
        {
            get { return this.intPort; }
            set { this.intPort = value; }
        }
        /// <summary>
        /// TimeZone is an int, so only whole numbers fit; its encoding is not defined in this
        /// class.
        /// </summary>
        private int intTimeZone;
        /// <summary>
        /// Time Zone
        /// </summary>
        public int TimeZone
        {
            get { return this.intTimeZone; }
            set { this.intTimeZone = value; }
        }
        /// <summary>
        /// No unit is stated for UpdatePeriod, and an unset instance reports 0.
        /// </summary>
        private int intUpdatePeriod;
        /// <summary>
        /// Update Period
        /// </summary>
        public int UpdatePeriod
        {
            get { return this.intUpdatePeriod; }
            set { this.intUpdatePeriod = value; }
        }
    }

}
