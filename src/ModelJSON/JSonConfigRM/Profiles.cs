using System.Collections.Generic;

namespace PCtool.ModelJSON.JSonConfigRM
{
    /// <summary>
    /// 布防模式，對指報通道的設置
    /// </summary>
    public class Profiles
    {
        /// <summary>
        /// Nullable entries let a channel slot be null; each index is one alarm input.
        /// </summary>
        private List<int?> lstAlarmInChannels;
        /// <summary>
        /// Alarm in channel on or off
        /// </summary>
        public List<int?> AlarmInChannels
        {
            get { return this.lstAlarmInChannels; }
            set { this.lstAlarmInChannels = value; }
        }
        /// <summary>
        /// This Name is what CommGlobal.CurrentProfile refers to.
        /// </summary>
        private string strName;
        /// <summary>
        /// modle type name
        /// </summary>
        public string Name
        {
            get { return this.strName; }
            set { this.strName = value; }
        }
    }
}
