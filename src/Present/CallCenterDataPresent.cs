/*
 * Builds and maintains, per building, the grid of call-center entries (StrCall,
 * BooRoomMonitorMain, StrIPCConnect) that the home setting form displays. The first constructor
 * picks one of three paths from form and static flags. InitData rebuilds the grid from the
 * equipment lists. ReSetting keeps the previous grid's choices while applying device and IPC
 * renames. UpdateCallCenterSettingModel rebuilds from the previous grid plus newly added devices,
 * and then the form is asked to display the result. The second constructor serves the detail
 * monitor form, whose OK handler replaces one entry by name, while grid edits arrive through the
 * cell-changed handler, which numbers buildings from 1.
 */
using System.Collections.Generic;
using PCtool.Model;
using PCtool.View;

namespace PCtool.Present
{
    /// <summary>
    /// Works on the list instances the forms pass in and changes them in place through Clear, Add
    /// and index assignment, so callers see the result without any return value.
    /// </summary>
    public class CallCenterDataPresent
    {
        /// <summary>
        /// Equipment shared by all buildings; only entries whose StrEquipmentName is "Call Center"
        /// produce call-center rows.
        /// </summary>
        public readonly List<EquipmentSettingModel> _lstCommonEquipmentSettingModel;
        /// <summary>
        /// Equipment per building: the outer index is the building (0-based here), the inner index
        /// is the device.
        /// </summary>
        public readonly List<List<EquipmentSettingModel>> _lstEquipmentSettingModel;
        /// <summary>
        /// The outer index matches the building index of _lstEquipmentSettingModel; each inner list
        /// holds that building's call-center rows.
        /// </summary>
        public List<List<CallCenterSettingModel>> _lstCallCenterSettingModel;
        private readonly HomeSettingForm _frmHomeSettingForm;
        public DetailMonitorSettingControlForm _frmDetailMonitorSettingControlForm;
        /// <summary>
        /// Set only by the detail-monitor constructor; btnOK_Click does nothing while it is null.
        /// </summary>
        public List<CallCenterSettingModel> _lstCallCenterSettingModelForm;

        /// <summary>
        /// If any list is null, this returns before storing anything, so every field stays null and
        /// no display happens. New/import with an empty grid runs InitData. New/import with
        /// existing rows runs ReSetting when HomeSettingForm.booReSettingMonitor is set, else
        /// InitData. Otherwise UpdateCallCenterSettingModel runs only when
        /// StartApplicationForm.booAddNewDevice is set; with no flag set, the grid is shown
        /// unchanged.
        /// </summary>
        public CallCenterDataPresent(HomeSettingForm frmHomeSettingForm, List<EquipmentSettingModel> lstCommonEquipmentSettingModel,
            List<List<EquipmentSettingModel>> lstEquipmentSettingModel, List<List<CallCenterSettingModel>> lstCallCenterSettingModel)
        {
            if (lstCommonEquipmentSettingModel == null || lstEquipmentSettingModel == null ||
                lstCallCenterSettingModel == null)
                return;

            _frmHomeSettingForm = frmHomeSettingForm;
            _lstCommonEquipmentSettingModel = lstCommonEquipmentSettingModel;
            _lstEquipmentSettingModel = lstEquipmentSettingModel;
            _lstCallCenterSettingModel = lstCallCenterSettingModel;

            if (_frmHomeSettingForm.booNewOrImportCallCenterSetting)
            {
                if (_lstCallCenterSettingModel.Count == 0)
                {
                    InitDataForlstCallCenterSettingModel();
                }
                else
                {
                    if (HomeSettingForm.booReSettingMonitor)
                    {
                        ReSettingDataForlstCallCenterSettingModel();
                    }
                    else
                    {
                        InitDataForlstCallCenterSettingModel();
                    }
                }
            }
            else
            {
                if (StartApplicationForm.booAddNewDevice && !_frmHomeSettingForm.booNewOrImportCallCenterSetting)
                {
                    UpdateCallCenterSettingModel();
                }
            }
            // Runs after whichever branch ran, so the form shows the grid as that branch left it.
            _frmHomeSettingForm.DisplaylstCallCenterSettingModel();
        }

        /// <summary>
        /// Leaves the equipment fields and _lstCallCenterSettingModel null, so the other methods
        /// stop at their null checks and only btnOK_Click acts on an instance built here.
        /// </summary>
        public CallCenterDataPresent(DetailMonitorSettingControlForm frmDetailMonitorSettingControlForm,
            List<CallCenterSettingModel> lstCallCenterSettingModel)
        {
            if(lstCallCenterSettingModel == null)
                return;

            _frmDetailMonitorSettingControlForm = frmDetailMonitorSettingControlForm;
            _lstCallCenterSettingModelForm = lstCallCenterSettingModel;
        }

        /// <summary>
        /// Matches by StrCall and replaces only the first match with the given object; if no entry
        /// has that StrCall, the list is left as it is.
        /// </summary>
        public void btnOK_Click(CallCenterSettingModel CallCenterSettingModel)
        {
            if (_lstCallCenterSettingModelForm == null || CallCenterSettingModel == null)
                return;

            for (int i = 0; i < _lstCallCenterSettingModelForm.Count; i++)
            {
                if (_lstCallCenterSettingModelForm[i].StrCall == CallCenterSettingModel.StrCall)
                {
                    _lstCallCenterSettingModelForm[i] = CallCenterSettingModel;
                    break;
                }
            }
        }
        /// <summary>
        /// Keeps the current grid's shape and walks the previous grid from
        /// HomeSettingForm._lstCallCenterSettingModelPre by index. The current grid therefore needs
        /// at least as many buildings, and rows per building, as the previous one. For each entry
        /// it restores BooRoomMonitorMain, remaps StrIPCConnect and renames StrCall.
        /// </summary>
        private void ReSettingDataForlstCallCenterSettingModel()
        {
            List<List<CallCenterSettingModel>> lstCallCenterSettingModelPre = new List<List<CallCenterSettingModel>>();
            lstCallCenterSettingModelPre = HomeSettingForm._lstCallCenterSettingModelPre;

            if (_lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null || _lstCallCenterSettingModel == null ||
                lstCallCenterSettingModelPre == null)
            {
                return;
            }

            for (int i = 0; i < lstCallCenterSettingModelPre.Count; i++)
            {
                for (int j = 0; j < lstCallCenterSettingModelPre[i].Count; j++)
                {
                    _lstCallCenterSettingModel[i][j].BooRoomMonitorMain = lstCallCenterSettingModelPre[i][j].BooRoomMonitorMain;

                    // With a reset IPC list, an entry whose StrIPCConnect equals an item's
                    // StrOldName takes that item's StrIPC. Every item is checked, so if two items
                    // share an old name, the last one wins. Without the list, the previous value
                    // is copied back.
                    if(HomeSettingForm.lstReSettingIPCSettingModel != null)
                    {
                        for(int k = 0; k < HomeSettingForm.lstReSettingIPCSettingModel.Count; k++)
                        {
                            for (int l = 0; l < HomeSettingForm.lstReSettingIPCSettingModel[k].Count; l++)
                            {
                                if (HomeSettingForm.lstReSettingIPCSettingModel[k][l].StrOldName != null)
                                {
                                    if (_lstCallCenterSettingModel[i][j].StrIPCConnect.Equals(HomeSettingForm.lstReSettingIPCSettingModel[k][l].StrOldName))
                                    {
                                        _lstCallCenterSettingModel[i][j].StrIPCConnect = HomeSettingForm.lstReSettingIPCSettingModel[k][l].StrIPC;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        _lstCallCenterSettingModel[i][j].StrIPCConnect = lstCallCenterSettingModelPre[i][j].StrIPCConnect;
                    }

                    // Rename pass: a call center whose StrCall equals a call-center device's
                    // StrOldName becomes that device's StrTerminal + StrName.
                    for (int k = 0; k < _lstCommonEquipmentSettingModel.Count; k++)
                    {
                        if (_lstCommonEquipmentSettingModel[k].StrEquipmentName.Equals("Call Center"))
                        {
                            if (_lstCallCenterSettingModel[i][j].StrCall.Equals(_lstCommonEquipmentSettingModel[k].StrOldName))
                            {
                                _lstCallCenterSettingModel[i][j].StrCall = _lstCommonEquipmentSettingModel[k].StrTerminal + _lstCommonEquipmentSettingModel[k].StrName;
                                break;
                            }
                        }
                    }

                    // Runs even after a common match, comparing against the possibly renamed
                    // StrCall; its break leaves only the inner loop, so later buildings are still
                    // checked.
                    for (int k = 0; k < _lstEquipmentSettingModel.Count; k++)
                    {
                        for (int j1 = 0; j1 < _lstEquipmentSettingModel[k].Count; j1++)
                        {
                            if (_lstEquipmentSettingModel[k][j1].StrEquipmentName.Equals("Call Center"))
                            {
                                if (_lstCallCenterSettingModel[i][j].StrCall.Equals(_lstEquipmentSettingModel[k][j1].StrOldName))
                                {
                                    _lstCallCenterSettingModel[i][j].StrCall = _lstEquipmentSettingModel[k][j1].StrTerminal + _lstEquipmentSettingModel[k][j1].StrName;
                                    break;
                                }
                            }
                        }

                    }
                }
            }

            // Stores the reset IPC list as the previous IPC list for the next run; this happens
            // whenever the null check passes, even if lstReSettingIPCSettingModel is null.
            HomeSettingForm._lstIPCSettingModelPre = HomeSettingForm.lstReSettingIPCSettingModel;
        }

        /// <summary>
        /// Discards the current grid and rebuilds one row per building in
        /// _lstEquipmentSettingModel, reading the previous grid at the same building index, so the
        /// previous grid needs at least that many rows. Each row first gets copies of its previous
        /// entries, then one entry per newly added common call center, with BooRoomMonitorMain
        /// false and an empty StrIPCConnect.
        /// </summary>
        public void UpdateCallCenterSettingModel()
        {
            List<List<CallCenterSettingModel>> lstCallCenterSettingModelPre = new List<List<CallCenterSettingModel>>();
            lstCallCenterSettingModelPre = HomeSettingForm._lstCallCenterSettingModelPre;

            if (_lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null ||
                _lstCallCenterSettingModel == null || lstCallCenterSettingModelPre == null)
            {
                return;
            }

            // Clearing comes before the loops, so the grid ends up empty when there are no
            // buildings.
            _lstCallCenterSettingModel.Clear();
            
            for (int i = 0; i < _lstEquipmentSettingModel.Count; i++)
            {
                _lstCallCenterSettingModel.Add(new List<CallCenterSettingModel>());
                for (int j = 0; j < lstCallCenterSettingModelPre[i].Count; j++)
                {
                    // A new object is built from the previous entry's values instead of adding the
                    // previous entry itself.
                    CallCenterSettingModel callCenterSettingModel = new CallCenterSettingModel
                    {
                        StrCall = lstCallCenterSettingModelPre[i][j].StrCall,
                        BooRoomMonitorMain = lstCallCenterSettingModelPre[i][j].BooRoomMonitorMain,
                        StrIPCConnect = lstCallCenterSettingModelPre[i][j].StrIPCConnect
                    };
                    _lstCallCenterSettingModel[i].Add(callCenterSettingModel);
                }

                if (HomeSettingForm.lstAddCommonEquipmentSettingModelPre != null &&
                    HomeSettingForm.lstAddCommonEquipmentSettingModelPre.Count > 0)
                {
                    for (int i1 = 0; i1 < HomeSettingForm.lstAddCommonEquipmentSettingModelPre.Count; i1++)
                    {
                        if (HomeSettingForm.lstAddCommonEquipmentSettingModelPre[i1].StrEquipmentName.Equals("Call Center"))
                        {
                            CallCenterSettingModel callCenterSettingModel = new CallCenterSettingModel
                            {
                                StrCall =
                                    HomeSettingForm.lstAddCommonEquipmentSettingModelPre[i1].StrTerminal +
                                    HomeSettingForm.lstAddCommonEquipmentSettingModelPre[i1].StrName,
                                BooRoomMonitorMain = false,
                                StrIPCConnect = string.Empty
                            };
                            _lstCallCenterSettingModel[i].Add(callCenterSettingModel);
                        }
                    }
                }
            }

            // An added per-building device goes to the row whose index equals its outer index in
            // lstAddEquipmentSettingModelPre, so that list must not have more buildings than the
            // rows just built.
            if (HomeSettingForm.lstAddEquipmentSettingModelPre != null && HomeSettingForm.lstAddEquipmentSettingModelPre.Count > 0)
            {
                for (int i = 0; i < HomeSettingForm.lstAddEquipmentSettingModelPre.Count; i++)
                {
                    for (int j = 0; j < HomeSettingForm.lstAddEquipmentSettingModelPre[i].Count; j++)
                    {
                        if (HomeSettingForm.lstAddEquipmentSettingModelPre[i][j].StrEquipmentName.Equals("Call Center"))
                        {
                            CallCenterSettingModel callCenterSettingModel = new CallCenterSettingModel
                            {
                                StrCall =
                                    HomeSettingForm.lstAddEquipmentSettingModelPre[i][j].StrTerminal +
                                    HomeSettingForm.lstAddEquipmentSettingModelPre[i][j].StrName,
                                BooRoomMonitorMain = false,
                                StrIPCConnect = string.Empty
                            };
                            _lstCallCenterSettingModel[i].Add(callCenterSettingModel);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each building i, builds a row of every common call center followed by every
        /// building's call centers in building order. BooRoomMonitorMain is true for common centers
        /// and for those in building i, and false for the rest. Example: with common center C and
        /// one center per building, B1 and B2, row 0 is [C true, B1 true, B2 false] and row 1 is [C
        /// true, B1 false, B2 true].
        /// </summary>
        private void InitDataForlstCallCenterSettingModel()
        {
            if(_lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null || 
               _lstCallCenterSettingModel == null)
                return;
            bool booFlag = false;
            _lstCallCenterSettingModel.Clear();
            
            for (int i = 0; i < _lstEquipmentSettingModel.Count; i++)
            {
                _lstCallCenterSettingModel.Add(new List<CallCenterSettingModel>());
                for (int j = 0; j < _lstCommonEquipmentSettingModel.Count; j++)
                {
                    if (_lstCommonEquipmentSettingModel[j].StrEquipmentName == "Call Center")
                    {
                        CallCenterSettingModel callCenterSettingModel = new CallCenterSettingModel {StrCall = _lstCommonEquipmentSettingModel[j].StrTerminal + _lstCommonEquipmentSettingModel[j].StrName, BooRoomMonitorMain = true, StrIPCConnect = string.Empty};
                        _lstCallCenterSettingModel[i].Add(callCenterSettingModel);
                    }
                }

                // booFlag is set again for every j, so its reset at the end of each row does not
                // affect the result.
                for (int j = 0; j < _lstEquipmentSettingModel.Count; j++)
                {
                    if (i == j)
                    {
                        booFlag = true;
                    }
                    else
                    {
                        booFlag = false;
                    }
                    for (int k = 0; k < _lstEquipmentSettingModel[j].Count; k++)
                    {
                        if (_lstEquipmentSettingModel[j][k].StrEquipmentName == "Call Center")
                        {
                            CallCenterSettingModel callCenterSettingModel;
                            if (booFlag)
                            {
                                callCenterSettingModel = new CallCenterSettingModel { StrCall = _lstEquipmentSettingModel[j][k].StrTerminal + _lstEquipmentSettingModel[j][k].StrName, BooRoomMonitorMain = true, StrIPCConnect = string.Empty };
                            }
                            else
                            {
                                callCenterSettingModel = new CallCenterSettingModel { StrCall = _lstEquipmentSettingModel[j][k].StrTerminal + _lstEquipmentSettingModel[j][k].StrName, BooRoomMonitorMain = false, StrIPCConnect = string.Empty };
                            }
                            _lstCallCenterSettingModel[i].Add(callCenterSettingModel);
                        }
                    }
                }
                booFlag = false;
            }
        }

        /// <summary>
        /// intBuilding is 1-based (1 selects row 0); values outside 1 to the row count throw. Every
        /// entry whose StrCall matches is replaced by the same given object, whereas btnOK_Click
        /// stops at the first.
        /// </summary>
        public void dgvCallCenterOfMonitorSettingControl_CellValueChanged(int intBuilding, string StrCall, CallCenterSettingModel callCenterSettingModel)
        {
            if(_lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null ||
               _lstCallCenterSettingModel == null)
                return;
            for(int i = 0; i < _lstCallCenterSettingModel[intBuilding - 1].Count; i++)
            {
                if (StrCall == _lstCallCenterSettingModel[intBuilding - 1][i].StrCall)
                {
                    _lstCallCenterSettingModel[intBuilding - 1][i] = callCenterSettingModel;
                }
            }
        }
    }
}
