/*
 * Keeps per-building door-station and SIP-phone counts, plus one common count model, for the
 * general (other) buildings, and shares these lists and models by reference with the forms that
 * edit them. One constructor serves the settings dialog and has it build and show its grid. The
 * other serves the home form and, when that form flags a new or imported setting, resets the
 * counts to one zero entry per room group. The edit handlers write edited counts into the shared
 * models. The button handler opens the dialog, copies back what it saved, and raises
 * booCreateEquipmentSetting when the dialog asks for it.
 */
using System.Collections.Generic;
using PCtool.Model;
using PCtool.View;

namespace PCtool.Present
{
    public class OtherBuildingDeviceDataPresent
    {
        /// <summary>
        /// Each inner list is one building's room settings, so the outer count sets how many count
        /// entries initialisation creates.
        /// </summary>
        private readonly List<List<RoomSettingModel>> _lstRoomSettingModel;
        private OtherBuildingDeviceSettingModel _OtherCommonDeviceSettingModel;
        private List<OtherBuildingDeviceSettingModel> _lstOtherBuildingDeviceSettingModel;
        private readonly OtherSettingDeviceForm _frmOtherSettingDeviceForm;
        private readonly HomeSettingForm _frmHomeSettingForm;        
        /// <summary>
        /// Only btnOtherSetting_Click sets this, and only ever to true, so once raised it stays
        /// raised for later reads.
        /// </summary>
        public bool booCreateEquipmentSetting = false;

        #region 建構(Constructor)
        public OtherBuildingDeviceDataPresent(OtherSettingDeviceForm frmOtherSettingDeviceForm, List<List<RoomSettingModel>> lstRoomSettingModel, OtherBuildingDeviceSettingModel OtherCommonDeviceSettingModel, List<OtherBuildingDeviceSettingModel> lstOtherBuildingDeviceSettingModel)
        {
            // Unlike the home-form constructor, this one stores whatever it is given and then has
            // the dialog build and fill its grid.
            _frmOtherSettingDeviceForm = frmOtherSettingDeviceForm;
            this._lstRoomSettingModel = lstRoomSettingModel;
            this._OtherCommonDeviceSettingModel = OtherCommonDeviceSettingModel;
            this._lstOtherBuildingDeviceSettingModel = lstOtherBuildingDeviceSettingModel;
            _frmOtherSettingDeviceForm.CreateForOtherDeviceSettingControl(); //建立一般棟資料表
            _frmOtherSettingDeviceForm.DisplaylstOtherBuildingDeviceSettingModel(); //顯示更改後資料
        }

        public OtherBuildingDeviceDataPresent(HomeSettingForm frmHomeSettingForm, List<List<RoomSettingModel>> lstRoomSettingModel, OtherBuildingDeviceSettingModel OtherCommonDeviceSettingModel, List<OtherBuildingDeviceSettingModel> lstOtherBuildingDeviceSettingModel)
        {
            // An early return leaves every field null, so each later method hits its own null
            // guard and does nothing.
            if (lstRoomSettingModel == null || OtherCommonDeviceSettingModel == null || lstOtherBuildingDeviceSettingModel == null) return;
            _frmHomeSettingForm = frmHomeSettingForm;            
            this._lstRoomSettingModel = lstRoomSettingModel;
            this._OtherCommonDeviceSettingModel = OtherCommonDeviceSettingModel;
            this._lstOtherBuildingDeviceSettingModel = lstOtherBuildingDeviceSettingModel;
            //產生一般建物設定統計檔
            if (_frmHomeSettingForm.booNewOrImportOtherBuildingDeviceSetting)
            {
                // Without the new-or-import flag, the passed-in counts are kept as they are.
                InitOtherBuildingDeviceSettingModel();
            }
        }
        #endregion 建構(Constructor)

        #region 一般棟設備設定統計檔初始化
        //一般棟設備設定統計檔初始化
        private void InitOtherBuildingDeviceSettingModel()
        {
            if (_lstRoomSettingModel == null || _OtherCommonDeviceSettingModel == null || _lstOtherBuildingDeviceSettingModel == null) return;
            _OtherCommonDeviceSettingModel.IntDoorStationNumber = 0;
            _OtherCommonDeviceSettingModel.IntSIPPhoneNumber = 0;
            // Clearing and refilling keeps the same list instance, so callers holding it see the
            // reset. For example, three room groups give three entries of 0 door stations and 0
            // SIP phones.
            _lstOtherBuildingDeviceSettingModel.Clear();
            int i;
            for (i = 0; i < _lstRoomSettingModel.Count; i++)
            {
                OtherBuildingDeviceSettingModel u = new OtherBuildingDeviceSettingModel
                {
                    IntDoorStationNumber = 0,
                    IntSIPPhoneNumber = 0
                };                
                _lstOtherBuildingDeviceSettingModel.Add(u);
            }
        }
        #endregion 一般棟設備設定統計檔初始化
        //註原dgvBuildingData_CellValueChanged  改 dgvBuildingDataOfOtherDeviceSettingControl_CellValueChanged
        //DataGridView 的CellValueChanged這個事件觸發時機為修改後離開cell 才會引發 ,其觸發動作點為cell value changing時引發違反Encapsulation(把程式語為切開成Layers),故程式改用CellEndEdit
        public void dgvBuildingDataOfOtherDeviceSettingControl_CellEndEdit(int intBuilding, int intDoorStationNumber, int intGeneralPhoneNumber)
        {
            if (_lstRoomSettingModel == null || _OtherCommonDeviceSettingModel == null || _lstOtherBuildingDeviceSettingModel == null) return;
            //將此棟之門口機與SIP話機數量回填至lstOtherBuildingDeviceSettingModel
            OtherBuildingDeviceSettingModel ut = _lstOtherBuildingDeviceSettingModel[intBuilding - 1];
            ut.IntDoorStationNumber = intDoorStationNumber;
            ut.IntSIPPhoneNumber = intGeneralPhoneNumber;
        }
        //註原dgvBuildingData_CellValueChanged  改 dgvBuildingData_CellEndEdit
        //DataGridView 的CellValueChanged這個事件觸發時機為修改後離開cell 才會引發 ,其觸發動作點為cell value changing時引發違反Encapsulation(把程式語為切開成Layers),故程式改用CellEndEdit
        public void dgvBuildingData_CellEndEdit(int intDoorStationNumber, int intGeneralPhoneNumber)
        {
            if (_lstRoomSettingModel == null || _OtherCommonDeviceSettingModel == null || _lstOtherBuildingDeviceSettingModel == null) return;
            //將所有棟之門口機與SIP話機數量回填至_OtherCommonDeviceSettingModel
            OtherBuildingDeviceSettingModel ut = _OtherCommonDeviceSettingModel;
            // These values replace the previous common counts rather than adding to them.
            ut.IntDoorStationNumber = intDoorStationNumber;
            ut.IntSIPPhoneNumber = intGeneralPhoneNumber;
        }

        public void btnOtherSetting_Click()
        {
            if (_lstRoomSettingModel == null || _OtherCommonDeviceSettingModel == null || _lstOtherBuildingDeviceSettingModel == null) return;
            // The dialog receives the same list and model references that this presenter holds.
            OtherSettingDeviceForm frmOtherSettingDeviceForm = new OtherSettingDeviceForm(_lstRoomSettingModel, _OtherCommonDeviceSettingModel, _lstOtherBuildingDeviceSettingModel);            
            // ShowDialog blocks until the dialog closes, so the checks below read its final state.
            frmOtherSettingDeviceForm.ShowDialog();
            frmOtherSettingDeviceForm.Focus();            
            // Without the save flag, nothing is copied back here.
            if (frmOtherSettingDeviceForm.booSaveOtherBuildingDeviceSettingData)
            {
                _OtherCommonDeviceSettingModel.IntDoorStationNumber = frmOtherSettingDeviceForm
                    .otherCommonDeviceSettingModel.IntDoorStationNumber;
                _OtherCommonDeviceSettingModel.IntSIPPhoneNumber = frmOtherSettingDeviceForm.otherCommonDeviceSettingModel.IntSIPPhoneNumber;
                // The list is emptied and refilled in place, so its entries end up in the dialog's
                // order and number.
                _lstOtherBuildingDeviceSettingModel.Clear();
                for (int i = 0; i < frmOtherSettingDeviceForm.lstOtherBuildingDeviceSettingModel.Count; i++)
                {
                    _lstOtherBuildingDeviceSettingModel.Add(frmOtherSettingDeviceForm.lstOtherBuildingDeviceSettingModel[i]);
                }
                // A false value leaves any earlier true value untouched.
                if (frmOtherSettingDeviceForm.booCreateEquipmentSetting)
                {
                    booCreateEquipmentSetting = true;
                }
            }
        }
    }
}
