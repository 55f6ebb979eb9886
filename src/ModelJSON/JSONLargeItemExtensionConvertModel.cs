/*
 * Wraps a single list whose public property name, ExtensionNoToRoomNo, is the name a
 * property-based JSON serializer writes; the list is null until a caller assigns one.
 */
using System.Collections.Generic;

namespace PCtool.ModelJSON
{
    /// <summary>
    /// Extension number to room number table file.
    /// </summary>
    public class JSONLargeItemExtensionConvertModel
    {
        private List<JSONMiddleItemExtesionConvertModel> lstExtensionNoToRoomNo;
        public List<JSONMiddleItemExtesionConvertModel> ExtensionNoToRoomNo
        {
            get { return this.lstExtensionNoToRoomNo; }
            set { this.lstExtensionNoToRoomNo = value; }
        }
    }
}
