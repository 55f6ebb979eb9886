using System.Collections.Generic;

namespace PCtool.Model
{
    /// <summary>
    /// The equipment of one building, as generated from the settings.
    /// </summary>
    [System.Serializable]
    public class BuildingEquipInfoModel
    {
        private int _intBuildingNo;
        private string _strBuildingName;
        private List<EquipmentInfoModel> _lstEquipInfo;

        public int IntBuildingNo
        {
            get => _intBuildingNo;
            set => _intBuildingNo = value;
        }

        public string StrBuildingName
        {
            get => _strBuildingName;
            set => _strBuildingName = value;
        }

        /// <summary>
        /// Null until the caller assigns a list.
        /// </summary>
        public List<EquipmentInfoModel> LstEquipInfo
        {
            get => _lstEquipInfo;
            set => _lstEquipInfo = value;
        }
    }
}
