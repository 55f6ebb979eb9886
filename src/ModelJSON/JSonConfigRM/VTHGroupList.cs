/*
 * Pairs a monitor number with an extension number, both strings that start null. The extension
 * property is spelled ExensionNo, and any code referring to it must use that exact spelling.
 */
namespace PCtool.ModelJSON.JSonConfigRM
{
    /// <summary>
    /// 群呼組
    /// </summary>
    public class VTHGroupList
    {
        private string strMonitorNo;
        /// <summary>
        /// Monitor number
        /// </summary>
        public string MonitorNo
        {
            get { return this.strMonitorNo; }
            set { this.strMonitorNo = value; }
        }
        private string strExensionNo ;
        /// <summary>
        /// Extension number
        /// </summary>
        public string ExensionNo
        {
            get { return this.strExensionNo; }
            set { this.strExensionNo = value; }
        }
    }
}
