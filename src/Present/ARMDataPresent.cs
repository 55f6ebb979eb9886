/*
 * Keeps per-building lists of ARM mode settings in step with the home settings form and the detail
 * sensor control form. The home-form constructor stores the caller's nested list, fills it with
 * four default modes per equipment entry when needed, then asks the form to display it; later cell
 * edits replace entries by mode name. The detail-form constructor only keeps a flat list of modes,
 * which btnOK_Click updates. Both constructors keep the caller's list objects rather than building
 * new ones, so every change is seen by whoever owns those lists.
 */
using System.Collections.Generic;
using PCtool.Model;
using PCtool.View;

namespace PCtool.Present
{
    public class ARMDataPresent
    {
        public HomeSettingForm _frmHomeSetting;
        public DetailSensorSettingControlForm _frmDetailSensorSettingControlForm;
        /// <summary>
        /// One entry per building; its count decides how many mode lists InitDataForARMSetting
        /// creates.
        /// </summary>
        public readonly List<List<EquipmentSettingModel>> _lstEquipmentSettingModel;

        // Write results
        public List<List<ARMSettingModel>> _lstARMSettingModel;
        /// <summary>
        /// Flat mode list from the detail form; only the second constructor sets it, so btnOK_Click
        /// does nothing on instances made by the first.
        /// </summary>
        private List<ARMSettingModel> _lstARMSettingModelForm;

        public ARMDataPresent(HomeSettingForm frmHomeSetting, List<List<EquipmentSettingModel>> lstEquipmentSettingModel, List<List<ARMSettingModel>> lstARMSettingModel)
        {
            // A null list leaves the instance unset and skips the display call entirely.
            if (lstEquipmentSettingModel == null || lstARMSettingModel == null)
                return;

            this._frmHomeSetting = frmHomeSetting;

            this._lstEquipmentSettingModel = lstEquipmentSettingModel;
            this._lstARMSettingModel = lstARMSettingModel;

            // A new or imported setting always resets to defaults; otherwise existing modes are
            // kept and defaults are filled in only when nothing was loaded.
            if (this._frmHomeSetting.booNewOrImportARMSetting)
            {
                InitDataForARMSetting();
            }
            else
            {
                if (this._lstARMSettingModel.Count == 0)
                {
                    InitDataForARMSetting();
                }
            }

            this._frmHomeSetting.DisplaylstARMSetting();
        }

        public ARMDataPresent(DetailSensorSettingControlForm frmDetailSensorSettingControlForm, List<ARMSettingModel> lstARMSettingModelForm)
        {
            if (lstARMSettingModelForm == null)
                return;

            this._frmDetailSensorSettingControlForm = frmDetailSensorSettingControlForm;
            this._lstARMSettingModelForm = lstARMSettingModelForm;
        }

        public void btnOK_Click(ARMSettingModel ARMSettingModel)
        {
            if (_lstARMSettingModelForm == null || ARMSettingModel == null)
                return;

            // Replaces the first mode whose StrARM matches; if none matches, the list is left as
            // it was.
            for (int i = 0; i < _lstARMSettingModelForm.Count; i++)
            {
                if (_lstARMSettingModelForm[i].StrARM == ARMSettingModel.StrARM)
                {
                    this._lstARMSettingModelForm[i] = ARMSettingModel;
                    return;
                }
            }
        }

        public void InitDataForARMSetting()
        {
            if (_lstEquipmentSettingModel == null || _lstARMSettingModel == null)
                return;

            // Cleared in place, so the caller holding this list sees the rebuilt contents. With
            // two equipment entries the result is two lists of four modes each, in the order AT
            // HOME, OUT, SLEEP, CUSTOM.
            this._lstARMSettingModel.Clear();
            ARMSettingModel ARMSettingModel;

            for (int i = 0; i < _lstEquipmentSettingModel.Count; i++)
            {
                this._lstARMSettingModel.Add(new List<ARMSettingModel>());

                ARMSettingModel = new Model.ARMSettingModel
                {
                    StrARM = "AT HOME",
                    StrUrgency = "ON",
                    StrEmergency = "ON",
                    StrDoorBell = "ON",
                    StrAlarm4 = "OFF",
                    StrAlarm5 = "OFF",
                    StrAlarm6 = "OFF"
                };

                this._lstARMSettingModel[i].Add(ARMSettingModel);

                ARMSettingModel = new ARMSettingModel
                {
                    StrARM = "OUT",
                    StrUrgency = "ON",
                    StrEmergency = "ON",
                    StrDoorBell = "ON",
                    StrAlarm4 = "ON",
                    StrAlarm5 = "ON",
                    StrAlarm6 = "ON"
                };

                this._lstARMSettingModel[i].Add(ARMSettingModel);

                ARMSettingModel = new ARMSettingModel
                {
                    StrARM = "SLEEP",
                    StrUrgency = "ON",
                    StrEmergency = "ON",
                    StrDoorBell = "ON",
                    StrAlarm4 = "ON",
                    StrAlarm5 = "ON",
                    StrAlarm6 = "OFF"
                };

                this._lstARMSettingModel[i].Add(ARMSettingModel);

                ARMSettingModel = new ARMSettingModel
                {
                    StrARM = "CUSTOM",
                    StrUrgency = "OFF",
                    StrEmergency = "OFF",
                    StrDoorBell = "OFF",
                    StrAlarm4 = "OFF",
                    StrAlarm5 = "OFF",
                    StrAlarm6 = "OFF"
                };

                this._lstARMSettingModel[i].Add(ARMSettingModel);
            }
        }

        public void dgvCallSensorReactionOfSensorSettingControl_CellValueChanged(int intBuilding, string StrARM, ARMSettingModel ARMSettingModel)
        {
            if (_lstEquipmentSettingModel == null || _lstARMSettingModel == null)
                return;
            // intBuilding is 1-based; a value outside 1 to the building count throws
            // ArgumentOutOfRangeException. Only the first entry whose mode name matches is
            // replaced.
            for (int i = 0; i < _lstARMSettingModel[intBuilding-1].Count; i++)
            {
                if (StrARM == _lstARMSettingModel[intBuilding - 1][i].StrARM)
                {
                    this._lstARMSettingModel[intBuilding - 1][i] = ARMSettingModel;
                    return;
                }
            }
        }
    }
}
