/*
 * Holds the screen backlight level and the screen-saver time as ints. The 0-100 backlight range is
 * not enforced, so 120 is stored as 120, and both values read 0 when unset.
 */
namespace PCtool.ModelJSON.JSonConfigRM
{
    public class GUISetMM
    {
        private int intLCDBackLightLevel;
        /// <summary>
        /// LCD back-light level(vaild value:0-100)
        /// </summary>
        public int LCDBackLightLevel
        {
            get { return this.intLCDBackLightLevel; }
            set { this.intLCDBackLightLevel = value; }
        }
        private int intScreenSaveTime;
        /// <summary>
        /// screen saver time(s)
        /// </summary>
        public int ScreenSaveTime
        {
            get { return this.intScreenSaveTime; }
            set { this.intScreenSaveTime = value; }
        }
    }
}
