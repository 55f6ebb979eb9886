/*
 * Keeps the IP camera settings for each building in sync with the equipment lists, and updates
 * monitor grids when a camera's stream or type is edited. The first constructor builds, re-maps or
 * extends _lstIPCSettingModel in place, depending on static flags on HomeSettingForm and
 * StartApplicationForm. It can then ask the form to display the result. The second constructor
 * only wraps a flat camera list for the detail form, which btnOK_Click edits.
 */
using System;
using System.Collections.Generic;
using PCtool.Model;
using PCtool.View;

namespace PCtool.Present
{
    public class IPCDataPresent
    {
        #region Members

        /// <summary>
        /// Common equipment, whose IP cameras appear in every building's camera list.
        /// </summary>
        public readonly List<EquipmentSettingModel> _lstCommonEquipmentSettingModel;
        /// <summary>
        /// Equipment per building; its count sets how many building lists the camera list gets.
        /// </summary>
        public readonly List<List<EquipmentSettingModel>> _lstEquipmentSettingModel;
        /// <summary>
        /// Camera settings per building, outer index = building. The constructor changes the
        /// caller's list in place rather than replacing it.
        /// </summary>
        public List<List<IPCSettingModel>> _lstIPCSettingModel;
        private readonly HomeSettingForm _frmHomeSettingForm;
        /// <summary>
        /// Shared flag that is true only while dgvIPCOfMonitorSettingControl_CellValueChanged
        /// writes values into the monitor grids.
        /// </summary>
        public static bool IsNotUserChange;

        public List<IPCSettingModel> _lstIPCSettingModelForm;
        private DetailMonitorSettingControlForm _frmDetailMonitorSettingControlForm;

        #endregion

        #region Constructor

        public IPCDataPresent(HomeSettingForm frmHomeSettingForm,
                              List<EquipmentSettingModel> lstCommonEquipmentSettingModel,
                              List<List<EquipmentSettingModel>> lstEquipmentSettingModel,
                              List<List<IPCSettingModel>> lstIPCSettingModel, bool booDisplayData)
        {
            // If any list is null, construction stops with every field unset, including the form,
            // and nothing is displayed.
            if (lstCommonEquipmentSettingModel == null || lstEquipmentSettingModel == null ||
                lstIPCSettingModel == null)
                return;
            _frmHomeSettingForm = frmHomeSettingForm;
            _lstCommonEquipmentSettingModel = lstCommonEquipmentSettingModel;
            _lstEquipmentSettingModel = lstEquipmentSettingModel;
            _lstIPCSettingModel = lstIPCSettingModel;

            // For a new or imported setup, cameras are rebuilt from the equipment unless a
            // previous snapshot exists and a re-setting is requested. In that case the snapshot's
            // values are re-mapped and the list is published back to HomeSettingForm.
            if (_frmHomeSettingForm.booNewOrImportIPCSetting)
            {
                if (_lstIPCSettingModel.Count == 0)
                {
                    InitDataForlstIPCSettingModel();
                }

                else if ((HomeSettingForm._lstIPCSettingModelPre == null))
                {
                    InitDataForlstIPCSettingModel();
                }
                else if (HomeSettingForm.booReSettingMonitor)
                {
                    ReSettingDataForlstIPCSettingModel();
                    HomeSettingForm.lstReSettingIPCSettingModel = this._lstIPCSettingModel;
                }
                else
                {
                    InitDataForlstIPCSettingModel();
                }
            }

            // Only when not rebuilding does adding a new device extend the existing camera lists.
            if (StartApplicationForm.booAddNewDevice && !_frmHomeSettingForm.booNewOrImportIPCSetting)
            {
                UpdateDataForlstIPCSettingModel();
            }

            if (booDisplayData)
            {
                _frmHomeSettingForm.DisplaylstIPCSettingModel();
            }
        }

        /// <summary>
        /// Detail-form mode: only _lstIPCSettingModelForm is set, so only btnOK_Click can be used
        /// on this instance.
        /// </summary>
        public IPCDataPresent(DetailMonitorSettingControlForm frmDetailMonitorSettingControlForm,
                              List<IPCSettingModel> lstIPCSettingModel)
        {
            if (lstIPCSettingModel == null)
                return;
            _frmDetailMonitorSettingControlForm = frmDetailMonitorSettingControlForm;
            _lstIPCSettingModelForm = lstIPCSettingModel;
        }

        #endregion

        #region Functions

        /// <summary>
        /// Update main roomMonitor,Include in 'DetailMonitorSettingControlForm'
        /// </summary>
        /// <param name="IPCSettingModel">Select data include some IP camera selected properties</param>
        public void btnOK_Click(IPCSettingModel IPCSettingModel)
        {
            // Replaces the first entry with the same StrIPC; if no entry matches, nothing changes.
            if (_lstIPCSettingModelForm == null || IPCSettingModel == null)
                return;
            int i = 0;
            for (; i < _lstIPCSettingModelForm.Count; i++)
            {
                if (_lstIPCSettingModelForm[i].StrIPC == IPCSettingModel.StrIPC)
                {
                    _lstIPCSettingModelForm[i] = IPCSettingModel;
                    break;
                }
            }
        }

        /// <summary>
        /// Copies each previous entry's values onto the entry at the same building and position in
        /// _lstIPCSettingModel. The current lists must be at least as long as the snapshot's. A
        /// camera whose name equals an IP Camera's StrOldName then takes that equipment's new name,
        /// terminal plus name.
        /// </summary>
        private void ReSettingDataForlstIPCSettingModel()
        {
            List<List<IPCSettingModel>> lstIPCSettingModelPre = new List<List<IPCSettingModel>>();

            lstIPCSettingModelPre = HomeSettingForm._lstIPCSettingModelPre;

            // The snapshot is read before this check, but it is only indexed after it.
            if (_lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null || _lstIPCSettingModel == null)
                return;

            for (var i = 0; i < lstIPCSettingModelPre.Count; i++)
            {
                for (var j = 0; j < lstIPCSettingModelPre[i].Count; j++)
                {
                    this._lstIPCSettingModel[i][j].StrIPC = lstIPCSettingModelPre[i][j].StrIPC;
                    this._lstIPCSettingModel[i][j].IntStream = lstIPCSettingModelPre[i][j].IntStream;
                    this._lstIPCSettingModel[i][j].BooRoomMonitorMain = lstIPCSettingModelPre[i][j].BooRoomMonitorMain;
                    this._lstIPCSettingModel[i][j].StrType = lstIPCSettingModelPre[i][j].StrType;
                    this._lstIPCSettingModel[i][j].StrOldName = lstIPCSettingModelPre[i][j].StrOldName;

                    // Common equipment is checked first. Once a camera has been renamed, no
                    // further match is applied to it.
                    bool booRenamed = false;
                    for (var k = 0; k < this._lstCommonEquipmentSettingModel.Count; k++)
                    {

                        if (this._lstCommonEquipmentSettingModel[k].StrEquipmentName.Equals("IP Camera"))
                        {
                            if (this._lstIPCSettingModel[i][j].StrIPC.Equals(
                            this._lstCommonEquipmentSettingModel[k].StrOldName))
                            {
                                this._lstIPCSettingModel[i][j].StrIPC = this._lstCommonEquipmentSettingModel[k].StrTerminal
                                                                        + this._lstCommonEquipmentSettingModel[k].StrName;
                                this._lstIPCSettingModel[i][j].IntStream = lstIPCSettingModelPre[i][j].IntStream;
                                this._lstIPCSettingModel[i][j].BooRoomMonitorMain = lstIPCSettingModelPre[i][j].BooRoomMonitorMain;
                                this._lstIPCSettingModel[i][j].StrType = lstIPCSettingModelPre[i][j].StrType;
                                this._lstIPCSettingModel[i][j].StrOldName = this._lstCommonEquipmentSettingModel[k].StrOldName;
                                booRenamed = true;

                                break;
                            }
                        }

                    }

                    // Building equipment is searched only if no common camera matched. For
                    // example, an entry named like a camera's old name, whose terminal is "02" and
                    // name "Cam", becomes "02Cam".
                    for (var k = 0; k < this._lstEquipmentSettingModel.Count && !booRenamed; k++)
                    {
                        for (var m = 0; m < this._lstEquipmentSettingModel[k].Count; m++)
                        {
                            if (this._lstEquipmentSettingModel[k][m].StrEquipmentName.Equals("IP Camera"))
                            {
                                if (this._lstIPCSettingModel[i][j].StrIPC.Equals(
                                this._lstEquipmentSettingModel[k][m].StrOldName))
                                {
                                    this._lstIPCSettingModel[i][j].StrIPC = this._lstEquipmentSettingModel[k][m].StrTerminal
                                                                            + this._lstEquipmentSettingModel[k][m].StrName;
                                    this._lstIPCSettingModel[i][j].IntStream = lstIPCSettingModelPre[i][j].IntStream;
                                    this._lstIPCSettingModel[i][j].BooRoomMonitorMain = lstIPCSettingModelPre[i][j].BooRoomMonitorMain;
                                    this._lstIPCSettingModel[i][j].StrType = lstIPCSettingModelPre[i][j].StrType;
                                    this._lstIPCSettingModel[i][j].StrOldName = this._lstEquipmentSettingModel[k][m].StrOldName;
                                    booRenamed = true;

                                    // This break leaves the inner loop; the flag stops the scan of
                                    // the other buildings.
                                    break;
                                }
                            }
                        }

                    }

                }

            }
        }

        /// <summary>
        /// Rebuilds the lists from the previous snapshot and appends newly added cameras with
        /// defaults: not main, stream 1, type "Main", no old name. Newly added common cameras go
        /// into every building. Building-specific ones go into the building with the same index,
        /// which must already exist.
        /// </summary>
        private void UpdateDataForlstIPCSettingModel()
        {
            if (_lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null || _lstIPCSettingModel == null)
                return;

            List<List<IPCSettingModel>> lstIPCSettingModelPre = new List<List<IPCSettingModel>>();

            lstIPCSettingModelPre = HomeSettingForm._lstIPCSettingModelPre;

            // Clearing keeps the same list object, so the caller's reference stays valid.
            _lstIPCSettingModel.Clear();

            for (var i = 0; i < _lstEquipmentSettingModel.Count; i++)
            {
                _lstIPCSettingModel.Add(new List<IPCSettingModel>());

                if (lstIPCSettingModelPre != null)
                {
                    // The snapshot is indexed by the current building index, so it needs at least
                    // as many buildings as _lstEquipmentSettingModel.
                    for (var j = 0; j < lstIPCSettingModelPre[i].Count; j++)
                    {
                        IPCSettingModel objIPCSettingModel = new IPCSettingModel()
                            {
                                StrIPC = lstIPCSettingModelPre[i][j].StrIPC,
                                BooRoomMonitorMain = lstIPCSettingModelPre[i][j].BooRoomMonitorMain,
                                IntStream = lstIPCSettingModelPre[i][j].IntStream,
                                StrType = lstIPCSettingModelPre[i][j].StrType,
                                StrOldName = lstIPCSettingModelPre[i][j].StrOldName,
                            };
                        _lstIPCSettingModel[i].Add(objIPCSettingModel);
                    }
                }


                if (HomeSettingForm.lstAddCommonEquipmentSettingModelPre != null
                    && HomeSettingForm.lstAddCommonEquipmentSettingModelPre.Count > 0)
                {
                    for (var j = 0; j < HomeSettingForm.lstAddCommonEquipmentSettingModelPre.Count; j++)
                    {
                        if (HomeSettingForm.lstAddCommonEquipmentSettingModelPre[j].StrEquipmentName.Equals("IP Camera"))
                        {
                            IPCSettingModel objIPCSettingModel = new IPCSettingModel()
                                {
                                    StrIPC = HomeSettingForm.lstAddCommonEquipmentSettingModelPre[j].StrTerminal
                                    + HomeSettingForm.lstAddCommonEquipmentSettingModelPre[j].StrName,
                                    BooRoomMonitorMain = false,
                                    IntStream = 1,
                                    StrType = "Main",
                                    StrOldName = null,
                                };
                            _lstIPCSettingModel[i].Add(objIPCSettingModel);
                        }
                    }
                }
            }

            if (HomeSettingForm.lstAddEquipmentSettingModelPre != null
                && HomeSettingForm.lstAddEquipmentSettingModelPre.Count > 0)
            {
                for (var k = 0; k < HomeSettingForm.lstAddEquipmentSettingModelPre.Count; k++)
                {
                    for (var l = 0; l < HomeSettingForm.lstAddEquipmentSettingModelPre[k].Count; l++)
                    {
                        if (HomeSettingForm.lstAddEquipmentSettingModelPre[k][l].StrEquipmentName.Equals("IP Camera"))
                        {
                            IPCSettingModel objIPCSettingModel = new IPCSettingModel()
                                {
                                    StrIPC = HomeSettingForm.lstAddEquipmentSettingModelPre[k][l].StrTerminal
                                    + HomeSettingForm.lstAddEquipmentSettingModelPre[k][l].StrName,
                                    BooRoomMonitorMain = false,
                                    IntStream = 1,
                                    StrType = "Main",
                                    StrOldName = null,
                                };
                            _lstIPCSettingModel[k].Add(objIPCSettingModel);
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Gives every building a list of all cameras in the project: common cameras first, then
        /// each building's own cameras in building order. Common cameras and the building's own
        /// cameras are marked main; cameras of other buildings are not. With common camera C, A1 in
        /// building 1 and B1 in building 2, building 1 gets [C main, A1 main, B1 not main] and
        /// building 2 gets [C main, A1 not main, B1 main].
        /// </summary>
        private void InitDataForlstIPCSettingModel()
        {
            if (_lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null || _lstIPCSettingModel == null)
                return;

            bool booRoomMonitorMain = false;

            // Cleared in place so the caller's list reference keeps the rebuilt data.
            _lstIPCSettingModel.Clear();

            for (var i = 0; i < _lstEquipmentSettingModel.Count; i++)
            {
                _lstIPCSettingModel.Add(new List<IPCSettingModel>());

                for (var j = 0; j < _lstCommonEquipmentSettingModel.Count; j++)
                {
                    if (_lstCommonEquipmentSettingModel[j].StrEquipmentName == "IP Camera")
                    {
                        IPCSettingModel objIPCSettingModel = new IPCSettingModel()
                            {
                                StrIPC = _lstCommonEquipmentSettingModel[j].StrTerminal
                                + _lstCommonEquipmentSettingModel[j].StrName,
                                BooRoomMonitorMain = true,
                                IntStream = 1,
                                StrType = "Main",
                                StrOldName = null,
                            };
                        _lstIPCSettingModel[i].Add(objIPCSettingModel);
                    }
                }

                for (var j = 0; j < _lstEquipmentSettingModel.Count; j++)
                {

                    // Only the building whose list is being filled marks its own cameras as main.
                    if (i == j)
                    {
                        booRoomMonitorMain = true;
                    }
                    else
                    {
                        booRoomMonitorMain = false;
                    }

                    for (var k = 0; k < _lstEquipmentSettingModel[j].Count; k++)
                    {
                        if (_lstEquipmentSettingModel[j][k].StrEquipmentName == "IP Camera")
                        {
                            IPCSettingModel objIPCSettingModel;
                            if (booRoomMonitorMain)
                            {
                                objIPCSettingModel = new IPCSettingModel()
                                    {
                                        StrIPC = _lstEquipmentSettingModel[j][k].StrTerminal
                                        + _lstEquipmentSettingModel[j][k].StrName,
                                        BooRoomMonitorMain = true,
                                        IntStream = 1,
                                        StrType = "Main",
                                        StrOldName = null,
                                    };
                            }
                            else
                            {
                                objIPCSettingModel = new IPCSettingModel()
                                    {
                                        StrIPC = _lstEquipmentSettingModel[j][k].StrTerminal
                                        + _lstEquipmentSettingModel[j][k].StrName,
                                        BooRoomMonitorMain = false,
                                        IntStream = 1,
                                        StrType = "Main",
                                        StrOldName = null,
                                    };
                            }
                            _lstIPCSettingModel[i].Add(objIPCSettingModel);
                        }

                    }

                }
                booRoomMonitorMain = false;

            }
        }

        /// <summary>
        /// Update stream and type of the selected IP camera in every building
        /// </summary>
        /// <param name="intBuilding">building number</param>
        /// <param name="StrIPC">selected IP</param>
        public void dgvIPCOfMonitorSettingControl_CellValueChanged(int intBuilding, string StrIPC,
                                                                   IPCSettingModel iPCSettingModel)
        {
            if (_lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null || _lstIPCSettingModel == null)
                return;

            int k = 0;
            for (; k < _lstIPCSettingModel[intBuilding - 1].Count; k++)
            {
                if (StrIPC == _lstIPCSettingModel[intBuilding - 1][k].StrIPC)
                {
                    _lstIPCSettingModel[intBuilding - 1][k] = iPCSettingModel;
                    break;
                }
            }
            // Raised before the grid cells are written and cleared afterwards, so the flag reads
            // true only during these programmatic edits.
            IsNotUserChange = true;
            k = 0;
            for (; k < _lstIPCSettingModel.Count; k++)
            {
                for (int j = 0; j < _lstIPCSettingModel[k].Count; j++)
                {
                    if (StrIPC == _lstIPCSettingModel[k][j].StrIPC)
                    {
                        _lstIPCSettingModel[k][j].IntStream = iPCSettingModel.IntStream;
                        _lstIPCSettingModel[k][j].StrType = iPCSettingModel.StrType;
                        HomeSettingForm.lstMonitorSettingControl[k].dgvIPC.Rows[j].Cells[2].Value =
                            iPCSettingModel.IntStream.ToString();
                        HomeSettingForm.lstMonitorSettingControl[k].dgvIPC.Rows[j].Cells[3].Value =
                            iPCSettingModel.StrType;
                        break;
                    }
                }
            }

            IsNotUserChange = false;
        }

        #endregion
    }
}
