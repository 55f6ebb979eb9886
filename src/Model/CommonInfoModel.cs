using System.Collections.Generic;

namespace PCtool.Model
{
    /// <summary>
    /// The equipment shared by all buildings and the device counts of the common part.
    /// </summary>
    [System.Serializable]
    public class CommonInfoModel
    {
        private bool _booCB;
        private bool _booDHCP;
        private int _intLSCount;
        private int _intIPCCount;
        private int _intCCCount;
        private bool _booNVRCount;
        private List<EquipmentInfoModel> _lstEquipInfo;

        /// <summary>
        /// True when the system has a control box.
        /// </summary>
        public bool BooCB
        {
            get => _booCB;
            set => _booCB = value;
        }

        public bool BooDHCP
        {
            get => _booDHCP;
            set => _booDHCP = value;
        }

        public int IntLSCount
        {
            get => _intLSCount;
            set => _intLSCount = value;
        }

        public int IntIPCCount
        {
            get => _intIPCCount;
            set => _intIPCCount = value;
        }

        public int IntCCCount
        {
            get => _intCCCount;
            set => _intCCCount = value;
        }

        public bool BooNVRCount
        {
            get => _booNVRCount;
            set => _booNVRCount = value;
        }

        /// <summary>
        /// Null until the caller assigns a list.
        /// </summary>
        public List<EquipmentInfoModel> LstEquipInfo
        {
            get => _lstEquipInfo;
            set => _lstEquipInfo = value;
        }

        /// <summary>
        /// Empties the equipment list in place; a null list stays null. The other fields are kept.
        /// </summary>
        public void ClearData()
        {
            if (_lstEquipInfo != null)
            {
                _lstEquipInfo.Clear();
            }
        }
    }
}
