using System.Collections.Generic;

namespace PCtool.Model
{
    /// <summary>
    /// The floors and rooms of one building, as generated from the settings.
    /// </summary>
    [System.Serializable]
    public class BuildingInfoModel
    {
        private int _intBuildingNo;
        private string _strBuildingName;
        private int _intFloorNum;
        private List<FloorInfoModel> _lstFloorInfo;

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

        public int IntFloorNum
        {
            get => _intFloorNum;
            set => _intFloorNum = value;
        }

        /// <summary>
        /// Null until the caller assigns a list.
        /// </summary>
        public List<FloorInfoModel> LstFloorInfo
        {
            get => _lstFloorInfo;
            set => _lstFloorInfo = value;
        }
    }
}
