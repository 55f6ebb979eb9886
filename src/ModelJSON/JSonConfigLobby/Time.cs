/*
 * Holds a date and time as six separate ints: day, hour, minute, month, week and year. Nothing
 * checks the ranges or the consistency between fields, so a Month of 13 or a Day of 31 with Month
 * 2 is stored as given. A new instance reads 0 for all six.
 */
namespace PCtool.ModelJSON.JSonConfigLobby
{
    public class Time
    {
        private int intDay;
        /// <summary>
        /// System day
        /// </summary>
        public int Day
        {
            get { return this.intDay; }
            set { this.intDay = value; }
        }

        private int intHour;
        /// <summary>
        /// System hour
        /// </summary>
        public int Hour
        {
            get { return this.intHour; }
            set { this.intHour = value; }
        }

        private int intMinute;
        /// <summary>
        /// System minute
        /// </summary>
        public int Minute
        {
            get { return this.intMinute; }
            set { this.intMinute = value; }
        }

        private int intMonth;
        /// <summary>
        /// System month
        /// </summary>
        public int Month
        {
            get { return this.intMonth; }
            set { this.intMonth = value; }
        }

        /// <summary>
        /// Week is stored alongside Day and is not derived from the other date fields.
        /// </summary>
        private int intWeek;
        /// <summary>
        /// System week
        /// </summary>
        public int Week
        {
            get { return this.intWeek; }
            set { this.intWeek = value; }
        }

        private int intYear;
        /// <summary>
        /// System year
        /// </summary>
        public int Year
        {
            get { return this.intYear; }
            set { this.intYear = value; }
        }
    }

}
