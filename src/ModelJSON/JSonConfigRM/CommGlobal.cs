/*
 * Holds the global alarm switch, the name of the current profile and a list of Profiles entries.
 * CurrentProfile is a plain string, and nothing here checks that it matches the Name of any entry.
 * The list is null until assigned and is returned as the same instance, so edits made through the
 * getter change this object.
 */
using System.Collections.Generic;

namespace PCtool.ModelJSON.JSonConfigRM
{
    /// <summary>
    /// 布防模式，對指報通道的設置
    /// </summary>
    public class CommGlobal
    {
        private bool booAlarmEnable;
        /// <summary>
        /// Enable alarm
        /// </summary>
        public bool AlarmEnable
        {
            get { return this.booAlarmEnable; }
            set { this.booAlarmEnable = value; }
        }

        private string strCurrentProfile;
        /// <summary>
        /// Current defense profile
        /// </summary>
        public string CurrentProfile
        {
            get { return this.strCurrentProfile; }
            set { this.strCurrentProfile = value; }
        }

        private List<Profiles> lstProfiles;
        /// <summary>
        /// Defense profile list
        /// </summary>
        public List<Profiles> Profiles
        {
            get { return this.lstProfiles; }
            set { this.lstProfiles = value; }
        }
    }
}
