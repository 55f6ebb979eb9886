using System;

namespace PCtool.ModelJSON.JSonConfigLobby
{
    /// <summary>
    /// General Re-starting Setting
    /// </summary>
    public class AutoMaintain
    {
        /// <summary>
        /// 0 means any day, 1 to 6 Monday to Saturday, and 7 Sunday; other values are not rejected.
        /// </summary>
        private int intAutoRebootDay;
        /// <summary>
        /// Auto reboot daly(0 meas any day) 1－6: Monday to Saturday; 7: Sunda
        /// </summary>
        public int AutoRebootDay
        {
            get { return this.intAutoRebootDay; }
            set { this.intAutoRebootDay = value; }
        }
        private bool booAutoRebootEnable;
        /// <summary>
        /// Enable auto-reboot
        /// </summary>
        public bool AutoRebootEnable
        {
            get { return this.booAutoRebootEnable; }
            set { this.booAutoRebootEnable = value; }
        }
        /// <summary>
        /// Hour and minute are separate ints, so 7:05 is stored as Hour 7 and Minute 5.
        /// </summary>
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
        /// <summary>
        /// Uses the same day coding as AutoRebootDay.
        /// </summary>
        private int intAutoShutdownDay;
        /// <summary>
        /// Auto shutdown daly(0 meas any day) 1－6: Monday to Saturda; 7: Sunday
        /// </summary>
        public int AutoShutdownDay
        {
            get { return this.intAutoShutdownDay; }
            set { this.intAutoShutdownDay = value; }
        }
        private int intAutoShutdownHour;
        /// <summary>
        /// Object Type:Hour（0－23）
        /// </summary>
        public int AutoShutdownHour
        {
            get { return this.intAutoShutdownHour; }
            set { this.intAutoShutdownHour = value; }
        }
        private int intAutoShutdownMinute;
        /// <summary>
        /// Object type: Minute（0－59）
        /// </summary>
        public int AutoShutdownMinute
        {
            get { return this.intAutoShutdownMinute; }
            set { this.intAutoShutdownMinute = value; }
        }
        /// <summary>
        /// The range is not stated here; presumably it follows the other day fields, but nothing in
        /// this class enforces it.
        /// </summary>
        private int intAutoStartUpDay;
        /// <summary>
        /// Auto startup day
        /// </summary>
        public int AutoStartUpDay
        {
            get { return this.intAutoStartUpDay; }
            set { this.intAutoStartUpDay = value; }
        }
        private int intAutoStartUpHour;
        /// <summary>
        /// Object Type:Hour（0－23）
        /// </summary>
        public int AutoStartUpHour
        {
            get { return this.intAutoStartUpHour; }
            set { this.intAutoStartUpHour = value; }
        }
        private int intAutoStartUpMinute;
        /// <summary>
        /// Object type: Minute（0－59）
        /// </summary>
        public int AutoStartUpMinute
        {
            get { return this.intAutoStartUpMinute; }
            set { this.intAutoStartUpMinute = value; }
        }
    }

}
