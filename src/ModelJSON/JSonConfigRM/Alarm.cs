using System;

namespace PCtool.ModelJSON.JSonConfigRM
{
    /// <summary>
    /// alarm in channle setting
    /// </summary>
    public class Alarm
    {
        /// <summary>
        /// DisableDelay and Delay are separate; the unit is not stated.
        /// </summary>
        private int intDisableDelay;
        /// <summary>
        /// disable delay time
        /// </summary>
        public int DisableDelay
        {
            get { return this.intDisableDelay; }
            set { this.intDisableDelay = value; }
        }

        private int intDelay;
        /// <summary>
        /// enable delay time
        /// </summary>
        public int Delay
        {
            get { return this.intDelay; }
            set { this.intDelay = value; }
        }

        /// <summary>
        /// Kept as a string; any value is accepted.
        /// </summary>
        private string strEnableControl;
        /// <summary>
        /// alarm normally open or normally closed
        /// </summary>
        public string EnableControl
        {
            get { return this.strEnableControl; }
            set { this.strEnableControl = value; }
        }

        private string strSenseMethod;
        /// <summary>
        /// alarm to NO or NC
        /// </summary>
        public string SenseMethod
        {
            get { return this.strSenseMethod; }
            set { this.strSenseMethod = value; }
        }

        /// <summary>
        /// Despite its name, it carries the alarm type.
        /// </summary>
        private string strSensorType;
        /// <summary>
        /// passive/informative (called SensorType, but actually means Type)
        /// </summary>
        public string SensorType
        {
            get { return this.strSensorType; }
            set { this.strSensorType = value; }
        }

        /// <summary>
        /// Nullable, so a missing key stays null instead of 0; writers may then emit null.
        /// </summary>
        private int? intBeepTime;
        /// <summary>
        /// How long the alarm goes off
        /// </summary>
        public int? BeepTime
        {
            get { return this.intBeepTime; }
            set { this.intBeepTime = value; }
        }
    }
}
