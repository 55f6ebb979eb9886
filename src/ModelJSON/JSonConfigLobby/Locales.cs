/*
 * Groups the DST switch, the DST start and end points as Time objects, and a time-format string.
 * DSTStart and DSTEnd stay null until assigned, even when DSTEnable is true, so callers must check
 * them before reading Day or Hour through them.
 */
namespace PCtool.ModelJSON.JSonConfigLobby
{
    /// <summary>
    /// Time setting for the lobby
    /// </summary>
    public class Locales
    {
        private bool booDSTEnable;
        public bool DSTEnable
        {
            get { return this.booDSTEnable; }
            set { this.booDSTEnable = value; }
        }

        private Time dSTEnd;

        public Time DSTEnd
        {
            get { return this.dSTEnd; }
            set { this.dSTEnd = value; }
        }

        private Time dSTStart;

        public Time DSTStart
        {
            get { return this.dSTStart; }
            set { this.dSTStart = value; }
        }

        private string strTimeFormat;

        public string TimeFormat
        {
            get { return this.strTimeFormat; }
            set { this.strTimeFormat = value; }
        }
    }
}
