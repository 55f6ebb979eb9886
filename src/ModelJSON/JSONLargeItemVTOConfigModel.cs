using System.Collections.Generic;

namespace PCtool.ModelJSON
{
    /// <summary>
    /// Lobby/door station list file; each key ("Vto1", ...) becomes a JSON property.
    /// </summary>
    public class JSONLargeItemVTOConfigModel
    {
        private Dictionary<string, VTOInfo> dicVTOInfo;
        public Dictionary<string, VTOInfo> VTOInfo
        {
            get { return this.dicVTOInfo; }
            set { this.dicVTOInfo = value; }
        }
    }
}
