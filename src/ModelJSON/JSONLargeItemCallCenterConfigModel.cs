/*
 * Wraps the call center entries in one list property, CallCenter, which stays null until a list is
 * assigned.
 */
using System.Collections.Generic;

namespace PCtool.ModelJSON
{
    /// <summary>
    /// Call center list file.
    /// </summary>
    public class JSONLargeItemCallCenterConfigModel
    {
        private List<JSONMiddleItemCallCenterInfoModel> lstCallCenter;
        public List<JSONMiddleItemCallCenterInfoModel> CallCenter
        {
            get { return this.lstCallCenter; }
            set { this.lstCallCenter = value; }
        }
    }
}
