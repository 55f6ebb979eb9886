/*
 * Pairs an alarm type and a call number, both strings, with an enable flag. Each value is stored
 * as given with no lookup or format check. A new instance has null strings and Enable false.
 */
namespace PCtool.ModelJSON.JSonConfigRM
{
    public class VTHAlarmSenseMethodCallNumber
    {
        private string strAlarmType;
        /// <summary>
        /// alarm type
        /// </summary>
        public string AlarmType
        {
            get { return this.strAlarmType; }
            set { this.strAlarmType = value; }
        }

        private string strCallNumber;
        /// <summary>
        /// call number
        /// </summary>
        public string CallNumber
        {
            get { return this.strCallNumber; }
            set { this.strCallNumber = value; }
        }

        private bool booEnable;
        /// <summary>
        /// enable
        /// </summary>
        public bool Enable
        {
            get { return this.booEnable; }
            set { this.booEnable = value; }
        }
    }
}
