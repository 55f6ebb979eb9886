/*
 * Holds the auto-reboot schedule: an enable flag plus day, hour and minute ints. The hour and
 * minute ranges in the property comments are not enforced, so setting AutoRebootHour to 24 stores
 * 24. A new instance reads day 0, hour 0 and minute 0 with rebooting off.
 */
using System;

namespace PCtool.ModelJSON.JSonConfigRM
{
    public class AutoMaintainMM
    {
        /// <summary>
        /// No day numbering is defined in this class; the value is stored as given.
        /// </summary>
        private int intAutoRebootDay;
        /// <summary>
        /// Auto reboot daly
        /// </summary>
        public int AutoRebootDay
        {
            get { return this.intAutoRebootDay; }
            set { this.intAutoRebootDay = value; }
        }
        private bool booAutoRebootEnable;
        /// <summary>
        /// Enable auto reboot
        /// </summary>
        public bool AutoRebootEnable
        {
            get { return this.booAutoRebootEnable; }
            set { this.booAutoRebootEnable = value; }
        }
        private int intAutoRebootHour;
        /// <summary>
        /// Object Type:Hour（0－23）
        /// </summary>
        public int AutoRebootHour
        {
            get { return this.intAutoRebootHour; }
            set { this.intAutoRebootHour = value; }
        }
        private int intAutoRebootMinute;
        /// <summary>
        /// Object type: Minute（0－59）
        /// </summary>
        public int AutoRebootMinute
        {
            get { return this.intAutoRebootMinute; }
            set { this.intAutoRebootMinute = value; }
        }
    }
}
