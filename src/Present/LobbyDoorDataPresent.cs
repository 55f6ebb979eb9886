/*
 * Keeps the lobby and door station lists for monitor settings: one row per building, holding the
 * stations its monitors may use and whether each is a main room monitor. The first constructor
 * works with the home settings form and static snapshots on HomeSettingForm. It rebuilds the rows
 * from equipment, carries over renamed stations and earlier choices, or keeps MAC addresses across
 * a rebuild after devices were added, then asks the form to display the rows. The second
 * constructor serves the detail monitor dialog, where btnOK_Click writes one edited entry back
 * into a flat list.
 */
using System.Collections.Generic;

using PCtool.Model;
using PCtool.View;

namespace PCtool.Present
{
    /// <summary>
    /// LobbyDoorDataPresent
    /// </summary>
    public class LobbyDoorDataPresent
    {
        #region Define Variable Field
        /// <summary>
        /// lstCommonEquipmentSettingModel
        /// </summary>
        public readonly List<EquipmentSettingModel> _lstCommonEquipmentSettingModel;

        /// <summary>
        /// _lstEquipmentSettingModel
        /// </summary>
        public readonly List<List<EquipmentSettingModel>> _lstEquipmentSettingModel;

        /// <summary>
        /// _lstLobbyDoorSettingModel
        /// </summary>
        public List<List<LobbyDoorSettingModel>> _lstLobbyDoorSettingModel;

        /// <summary>
        /// _frmHomeSettingForm
        /// </summary>
        private readonly HomeSettingForm _frmHomeSettingForm;

        /// <summary>
        /// _frmDetailMonitorSettingControlForm
        /// </summary>
        private DetailMonitorSettingControlForm _frmDetailMonitorSettingControlForm;

        /// <summary>
        /// _lstLobbyDoorSettingModelForm
        /// </summary>
        private List<LobbyDoorSettingModel> _lstLobbyDoorSettingModelForm;
        #endregion

        /// <summary>
        /// LobbyDoorDataPresent
        /// </summary>
        /// <param name="frmHomeSettingForm"></param>
        /// <param name="lstCommonEquipmentSettingModel"></param>
        /// <param name="lstEquipmentSettingModel"></param>
        /// <param name="lstLobbyDoorSettingModel"></param>
        public LobbyDoorDataPresent(HomeSettingForm frmHomeSettingForm,
            List<EquipmentSettingModel> lstCommonEquipmentSettingModel,
            List<List<EquipmentSettingModel>> lstEquipmentSettingModel,
            List<List<LobbyDoorSettingModel>> lstLobbyDoorSettingModel)
        {
            // With any null input the constructor stops before storing anything, leaving the
            // fields null and the form's lobby door display untouched.
            if (lstCommonEquipmentSettingModel == null || lstEquipmentSettingModel == null || lstLobbyDoorSettingModel == null)
            {
                return;
            }

            // 设置主窗体Form变量
            _frmHomeSettingForm = frmHomeSettingForm;

            // All three lists are held by reference, so the in-place Clear and Add calls below
            // change the caller's lists.
            _lstCommonEquipmentSettingModel = lstCommonEquipmentSettingModel;
            _lstEquipmentSettingModel = lstEquipmentSettingModel;
            _lstLobbyDoorSettingModel = lstLobbyDoorSettingModel;

            // Only new-or-import mode alters the data here. An empty list is always built fresh. A
            // non-empty one is rebuilt unless a previous snapshot exists and a monitor re-setting
            // is in progress; in that case the existing entries are updated from the snapshot
            // instead.
            if (_frmHomeSettingForm.booNewOrImportLobbyDoorSetting)
            {
                if (_lstLobbyDoorSettingModel.Count == 0)
                {
                    InitDataForlstLobbyDoorSettingModel();
                }
                else
                {
                    // _lstLobbyDoorSettingModelPre is a static snapshot on HomeSettingForm. Null
                    // means there are no earlier entries to carry over.
                    if (HomeSettingForm._lstLobbyDoorSettingModelPre == null)
                    {
                        // 打开New Project时，lstLobbyDoorSettingModel中有2个元素，需要重新刷新一遍数据
                        InitDataForlstLobbyDoorSettingModel();
                    }
                    else
                    {
                        // ReSettingMonitor时，保存之前Monitor的操作
                        if (HomeSettingForm.booReSettingMonitor)
                        {
                            // Keeps the current entries and pulls earlier main-monitor choices,
                            // MAC addresses and equipment renames from the snapshot.
                            ReSettingDataForlstLobbyDoorSettingModel();
                        }
                        else
                        {
                            InitDataForlstLobbyDoorSettingModel();
                        }
                    }
                }
            }

            // Runs after the branch above in every mode. When devices were added, the rows are
            // rebuilt once more while MAC addresses are kept, matched by station name.
            if (StartApplicationForm.booAddNewDevice)
            {
                UpdateLobbyDoorSettingModel();
            }

            // The display comes last, so the form shows the final state of
            // _lstLobbyDoorSettingModel.
            _frmHomeSettingForm.DisplaylstLobbyDoorSettingModel();
        }

        /// <summary>
        /// LobbyDoorDataPresent
        /// </summary>
        /// <param name="frmDetailMonitorSettingControlForm"></param>
        /// <param name="lstLobbyDoorSettingModel"></param>
        public LobbyDoorDataPresent(DetailMonitorSettingControlForm frmDetailMonitorSettingControlForm,
            List<LobbyDoorSettingModel> lstLobbyDoorSettingModel)
        {
            // This constructor leaves the home form and equipment fields null. On an instance made
            // this way, the public methods other than btnOK_Click return early.
            if (lstLobbyDoorSettingModel == null)
            {
                return;
            }

            // 设置主窗体Form变量
            _frmDetailMonitorSettingControlForm = frmDetailMonitorSettingControlForm;

            // Kept by reference, so replacing an element in btnOK_Click changes the dialog's own
            // list.
            _lstLobbyDoorSettingModelForm = lstLobbyDoorSettingModel;
        }

        /// <summary>
        /// btnOK_Click
        /// </summary>
        /// <param name="LobbyDoorSettingModel"></param>
        public void btnOK_Click(LobbyDoorSettingModel LobbyDoorSettingModel)
        {
            if (_lstLobbyDoorSettingModelForm == null || LobbyDoorSettingModel == null)
            {
                return;
            }

            // Entries are matched by StrLobbyDoor. Only the first match is replaced, by the passed
            // object itself, and an unmatched name changes nothing.
            for (int i = 0; i < _lstLobbyDoorSettingModelForm.Count; i++)
            {
                if (_lstLobbyDoorSettingModelForm[i].StrLobbyDoor == LobbyDoorSettingModel.StrLobbyDoor)
                {
                    // 更新LobbyDoorSettingModel数据
                    _lstLobbyDoorSettingModelForm[i] = LobbyDoorSettingModel;
                    return;
                }
            }
        }

        /// <summary>
        /// ReSettingDataForlstLobbyDoorSettingModel
        /// </summary>
        private void ReSettingDataForlstLobbyDoorSettingModel()
        {
            // The loops below read the static previous snapshot through this local.
            List<List<LobbyDoorSettingModel>> lstLobbyDoorSettingModel = new List<List<LobbyDoorSettingModel>>();
            lstLobbyDoorSettingModel = HomeSettingForm._lstLobbyDoorSettingModelPre;
            if (_lstCommonEquipmentSettingModel == null
                || _lstEquipmentSettingModel == null)
            {
                return;
            }

            // Walks the snapshot's shape, so _lstLobbyDoorSettingModel must have at least as many
            // rows, and as many entries per row, at each position. Entries are paired by position,
            // not by name.
            for (int i = 0; i < lstLobbyDoorSettingModel.Count; i++)
            {
                for (int j = 0; j < lstLobbyDoorSettingModel[i].Count; j++)
                {
                    // The snapshot's main-monitor choice always replaces the current value.
                    _lstLobbyDoorSettingModel[i][j].BooRoomMonitorMain = lstLobbyDoorSettingModel[i][j].BooRoomMonitorMain;

                    #region Building的terminal编号有变动（null-->(*)、(*)-->null) 跳过
                    // A MAC address is taken from the snapshot only when the current entry has
                    // none, so an address already present is kept.
                    if (string.IsNullOrEmpty(_lstLobbyDoorSettingModel[i][j].StrMacAddress))
                    {
                        _lstLobbyDoorSettingModel[i][j].StrMacAddress = lstLobbyDoorSettingModel[i][j].StrMacAddress;
                    }

                    // A station renamed since the snapshot still carries its earlier name in
                    // StrOldName. An entry whose name equals that old name is renamed to
                    // StrTerminal plus StrName and records the old name. Common equipment is
                    // checked first.
                    for (int m = 0; m < _lstCommonEquipmentSettingModel.Count; m++)
                    {
                        if (_lstCommonEquipmentSettingModel[m].StrEquipmentName.Equals("Lobby Station")
                            || _lstCommonEquipmentSettingModel[m].StrEquipmentName.Equals("Door Station"))
                        {
                            if (_lstLobbyDoorSettingModel[i][j].StrLobbyDoor.Equals(_lstCommonEquipmentSettingModel[m].StrOldName))
                            {
                                _lstLobbyDoorSettingModel[i][j].StrLobbyDoor = _lstCommonEquipmentSettingModel[m].StrTerminal + _lstCommonEquipmentSettingModel[m].StrName;
                                _lstLobbyDoorSettingModel[i][j].StrOldName = _lstCommonEquipmentSettingModel[m].StrOldName;
                                break;
                            }
                        }
                    }

                    // The same rename is tried against every building's equipment. The break
                    // leaves only the innermost loop, so later buildings are still compared with
                    // the possibly renamed value.
                    for (int m = 0; m < _lstEquipmentSettingModel.Count; m++)
                    {
                        for (int n = 0; n < _lstEquipmentSettingModel[m].Count; n++)
                        {
                            if (_lstEquipmentSettingModel[m][n].StrEquipmentName.Equals("Lobby Station")
                                || _lstEquipmentSettingModel[m][n].StrEquipmentName.Equals("Door Station"))
                            {
                                if (_lstLobbyDoorSettingModel[i][j].StrLobbyDoor.Equals(_lstEquipmentSettingModel[m][n].StrOldName))
                                {
                                    _lstLobbyDoorSettingModel[i][j].StrLobbyDoor = _lstEquipmentSettingModel[m][n].StrTerminal + _lstEquipmentSettingModel[m][n].StrName;
                                    _lstLobbyDoorSettingModel[i][j].StrOldName = _lstEquipmentSettingModel[m][n].StrOldName;
                                    break;
                                }
                            }
                        }
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// UpdateLobbyDoorSettingModel
        /// </summary>
        private void UpdateLobbyDoorSettingModel()
        {
            // Copies each row into a new list before InitDataForlstLobbyDoorSettingModel clears
            // the shared rows, so the earlier entries stay reachable.
            List<List<LobbyDoorSettingModel>> lstLobbyDoorSettingModelPre = new List<List<LobbyDoorSettingModel>>();
            foreach (List<LobbyDoorSettingModel> str in _lstLobbyDoorSettingModel)
            {
                LobbyDoorSettingModel[] copyMonitorSetModel = new LobbyDoorSettingModel[str.Count];
                str.CopyTo(copyMonitorSetModel);
                lstLobbyDoorSettingModelPre.Add(new List<LobbyDoorSettingModel>(copyMonitorSetModel));
            }

            // Rebuilds the rows from the current equipment, which leaves every MAC address empty.
            InitDataForlstLobbyDoorSettingModel();

            // Each earlier entry passes its MAC address to every rebuilt entry with the same name,
            // in any row. Stations that no longer exist are dropped, and new stations keep an
            // empty address.
            foreach (List<LobbyDoorSettingModel> lstLobbyDoorModel in lstLobbyDoorSettingModelPre)
            {
                foreach (LobbyDoorSettingModel lookingLobbyDoor in lstLobbyDoorModel)
                {
                    AssignMacAddress(lookingLobbyDoor);
                }
            }
        }

        /// <summary>
        /// InitDataForlstLobbyDoorSettingModel
        /// </summary>
        public void InitDataForlstLobbyDoorSettingModel()
        {
            // The static previous snapshot is read through this local, and only outside
            // new-or-import mode.
            List<List<LobbyDoorSettingModel>> lstLobbyDoorSettingModel = new List<List<LobbyDoorSettingModel>>();
            lstLobbyDoorSettingModel = HomeSettingForm._lstLobbyDoorSettingModelPre;
            if (this._lstCommonEquipmentSettingModel == null
                || this._lstEquipmentSettingModel == null)
            {
                return;
            }

            // booSelectZero holds the main-monitor value for the entry being built. It is set
            // again for each building's equipment and reset after each row.
            bool booSelectZero = false;

            // Cleared in place because the list is shared with the home form. The result has one
            // row per entry of _lstEquipmentSettingModel.
            this._lstLobbyDoorSettingModel.Clear();

            // Row i lists, in order: the common stations, then (outside new-or-import mode)
            // stations from the added common equipment, then the stations of every building. For
            // example, take one common Door Station and one Lobby Station in each of two
            // buildings. In new mode, row 0 holds common door true, building 1 lobby true,
            // building 2 lobby false. Row 1 is the same but with building 1 false and building 2
            // true.
            for (int i = 0; i < this._lstEquipmentSettingModel.Count; i++)
            {
                this._lstLobbyDoorSettingModel.Add(new List<LobbyDoorSettingModel>());

                #region 处理Common数据
                for (int i2 = 0; i2 < this._lstCommonEquipmentSettingModel.Count; i2++)
                {
                    // Only equipment whose StrEquipmentName is exactly "Lobby Station" or "Door
                    // Station" produces an entry. Its display name is StrTerminal followed by
                    // StrName.
                    if (this._lstCommonEquipmentSettingModel[i2].StrEquipmentName == "Lobby Station"
                        || this._lstCommonEquipmentSettingModel[i2].StrEquipmentName == "Door Station")
                    {
                        // In new-or-import mode every common station is a main monitor in every
                        // row, with no old name and an empty MAC address.
                        if (this._frmHomeSettingForm.booNewOrImportLobbyDoorSetting)
                        {
                            LobbyDoorSettingModel lobbyDoorSettingModel = new LobbyDoorSettingModel
                            {
                                StrLobbyDoor = this._lstCommonEquipmentSettingModel[i2].StrTerminal + this._lstCommonEquipmentSettingModel[i2].StrName,
                                StrOldName = null,
                                BooRoomMonitorMain = true,
                                StrMacAddress = string.Empty
                            };
                            this._lstLobbyDoorSettingModel[i].Add(lobbyDoorSettingModel);
                        }
                        else
                        {
                            // Otherwise a common station is kept only if the snapshot's row i
                            // already has an entry with the same name, and it inherits that
                            // entry's main-monitor value. Unmatched stations are left out. The
                            // snapshot must have a row i.
                            if (lstLobbyDoorSettingModel != null)
                            {
                                if (lstLobbyDoorSettingModel.Count > 0)
                                {
                                    for (int k = 0; k < lstLobbyDoorSettingModel[i].Count; k++)
                                    {
                                        // 显示修改后的名称
                                        if ((this._lstCommonEquipmentSettingModel[i2].StrTerminal + this._lstCommonEquipmentSettingModel[i2].StrName).Equals(lstLobbyDoorSettingModel[i][k].StrLobbyDoor))
                                        {
                                            booSelectZero = false;
                                            if (lstLobbyDoorSettingModel[i][k].BooRoomMonitorMain)
                                            {
                                                booSelectZero = true;
                                            }
                                            else
                                            {
                                                booSelectZero = false;
                                            }
                                            LobbyDoorSettingModel lobbyDoorSettingModel =
                                                new LobbyDoorSettingModel
                                                {
                                                    // 显示修改后的名称
                                                    StrLobbyDoor = this._lstCommonEquipmentSettingModel[i2].StrTerminal + this._lstCommonEquipmentSettingModel[i2].StrName,
                                                    BooRoomMonitorMain = booSelectZero,
                                                    StrOldName = null,
                                                    StrMacAddress = string.Empty
                                                };
                                            this._lstLobbyDoorSettingModel[i].Add(lobbyDoorSettingModel);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Outside new-or-import mode, stations from the static list of added common
                // equipment are appended to every row, never as main monitor.
                if (!this._frmHomeSettingForm.booNewOrImportLobbyDoorSetting)
                {
                    if (this._lstEquipmentSettingModel != null)
                    {
                        if (this._lstEquipmentSettingModel.Count > 0)
                        {
                            if (HomeSettingForm.lstAddCommonEquipmentSettingModelPre != null
                                && HomeSettingForm.lstAddCommonEquipmentSettingModelPre.Count > 0)
                            {
                                for (int p = 0; p < HomeSettingForm.lstAddCommonEquipmentSettingModelPre.Count; p++)
                                {
                                    if (HomeSettingForm.lstAddCommonEquipmentSettingModelPre[p].StrEquipmentName.Equals("Lobby Station")
                                        || HomeSettingForm.lstAddCommonEquipmentSettingModelPre[p].StrEquipmentName.Equals("Door Station"))
                                    {
                                        LobbyDoorSettingModel lobbyDoorSettingModel =
                                            new LobbyDoorSettingModel
                                            {
                                                StrLobbyDoor = HomeSettingForm.lstAddCommonEquipmentSettingModelPre[p].StrTerminal + HomeSettingForm.lstAddCommonEquipmentSettingModelPre[p].StrName,
                                                BooRoomMonitorMain = false,
                                                StrOldName = null,
                                                StrMacAddress = string.Empty
                                            };
                                        this._lstLobbyDoorSettingModel[i].Add(lobbyDoorSettingModel);
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion

                #region 处理BuildingEquipment数据
                // Every building's stations go into row i, not just building i's.
                for (int j = 0; j < this._lstEquipmentSettingModel.Count; j++)
                {
                    // In new-or-import mode a building's station is a main monitor only in that
                    // building's own row, because j equals i there.
                    if (i == j)
                    {
                        booSelectZero = true;
                    }
                    else
                    {
                        booSelectZero = false;
                    }

                    for (int j2 = 0; j2 < this._lstEquipmentSettingModel[j].Count; j2++)
                    {
                        if (this._lstEquipmentSettingModel[j][j2].StrEquipmentName == "Door Station"
                            || this._lstEquipmentSettingModel[j][j2].StrEquipmentName == "Lobby Station")
                        {
                            if (this._frmHomeSettingForm.booNewOrImportLobbyDoorSetting)
                            {
                                LobbyDoorSettingModel lobbyDoorSettingModel;

                                if (booSelectZero)
                                {
                                    lobbyDoorSettingModel = new LobbyDoorSettingModel
                                    {
                                        StrLobbyDoor = this._lstEquipmentSettingModel[j][j2].StrTerminal + this._lstEquipmentSettingModel[j][j2].StrName,
                                        StrOldName = null,
                                        BooRoomMonitorMain = true,
                                        StrMacAddress = string.Empty
                                    };
                                }
                                else
                                {
                                    lobbyDoorSettingModel = new LobbyDoorSettingModel
                                    {
                                        StrLobbyDoor = this._lstEquipmentSettingModel[j][j2].StrTerminal + this._lstEquipmentSettingModel[j][j2].StrName,
                                        StrOldName = null,
                                        BooRoomMonitorMain = false,
                                        StrMacAddress = string.Empty
                                    };
                                }
                                this._lstLobbyDoorSettingModel[i].Add(lobbyDoorSettingModel);
                            }
                            else
                            {
                                // Outside that mode a building station is kept only when the
                                // snapshot's row i has an entry with the same name, and it takes
                                // that entry's main-monitor value.
                                if (lstLobbyDoorSettingModel != null)
                                {
                                    for (int k = 0; k < lstLobbyDoorSettingModel[i].Count; k++)
                                    {
                                        // 显示修改后的名称
                                        if ((this._lstEquipmentSettingModel[j][j2].StrTerminal + this._lstEquipmentSettingModel[j][j2].StrName).Equals(lstLobbyDoorSettingModel[i][k].StrLobbyDoor))
                                        {
                                            booSelectZero = false;
                                            if (lstLobbyDoorSettingModel[i][k].BooRoomMonitorMain)
                                            {
                                                booSelectZero = true;
                                            }
                                            else
                                            {
                                                booSelectZero = false;
                                            }
                                            LobbyDoorSettingModel lobbyDoorSettingModel =
                                                new LobbyDoorSettingModel
                                                {
                                                    // 显示修改后的名称
                                                    StrLobbyDoor = this._lstEquipmentSettingModel[j][j2].StrTerminal + this._lstEquipmentSettingModel[j][j2].StrName,
                                                    StrOldName = null,
                                                    BooRoomMonitorMain = booSelectZero,
                                                    StrMacAddress = string.Empty
                                                };
                                            this._lstLobbyDoorSettingModel[i].Add(lobbyDoorSettingModel);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion

                booSelectZero = false;
            }

            #region 处理HomeEquipment数据
            // After all rows exist, stations from the static added-equipment snapshot go only into
            // the row with the same index k, never as main monitor. This needs a row for each k.
            if (!this._frmHomeSettingForm.booNewOrImportLobbyDoorSetting)
            {
                if (HomeSettingForm.lstAddEquipmentSettingModelPre != null
                    && HomeSettingForm.lstAddEquipmentSettingModelPre.Count > 0)
                {
                    for (int k = 0; k < HomeSettingForm.lstAddEquipmentSettingModelPre.Count; k++)
                    {
                        for (int j2 = 0; j2 < HomeSettingForm.lstAddEquipmentSettingModelPre[k].Count; j2++)
                        {
                            if (HomeSettingForm.lstAddEquipmentSettingModelPre[k][j2].StrEquipmentName.Equals("Lobby Station")
                                || HomeSettingForm.lstAddEquipmentSettingModelPre[k][j2].StrEquipmentName.Equals("Door Station"))
                            {
                                LobbyDoorSettingModel lobbyDoorSettingModel =
                                    new LobbyDoorSettingModel
                                    {
                                        StrLobbyDoor = HomeSettingForm.lstAddEquipmentSettingModelPre[k][j2].StrTerminal + HomeSettingForm.lstAddEquipmentSettingModelPre[k][j2].StrName,
                                        StrOldName = null,
                                        BooRoomMonitorMain = false,
                                        StrMacAddress = string.Empty
                                    };
                                this._lstLobbyDoorSettingModel[k].Add(lobbyDoorSettingModel);
                            }
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// dgvLobbyDoorOfMonitorSettingControl_CellValueChanged
        /// </summary>
        /// <param name="intBuilding"></param>
        /// <param name="StrLobbyDoor"></param>
        /// <param name="lobbyDoorSettingModel"></param>
        public void dgvLobbyDoorOfMonitorSettingControl_CellValueChanged(int intBuilding,
            string StrLobbyDoor,
            LobbyDoorSettingModel lobbyDoorSettingModel)
        {
            // Returns early when no rows exist, so a change made before the rows are built is
            // ignored.
            if (this._lstCommonEquipmentSettingModel == null
                || this._lstEquipmentSettingModel == null
                || this._lstLobbyDoorSettingModel == null
                || this._lstLobbyDoorSettingModel.Count == 0)
            {
                return;
            }

            // intBuilding is 1-based. The loop has no break, so every entry in that building's row
            // with the given name is replaced by the passed object.
            for (int i = 0; i < this._lstLobbyDoorSettingModel[intBuilding - 1].Count; i++)
            {
                if (StrLobbyDoor == this._lstLobbyDoorSettingModel[intBuilding - 1][i].StrLobbyDoor)
                {
                    this._lstLobbyDoorSettingModel[intBuilding - 1][i] = lobbyDoorSettingModel;
                }
            }
        }

        /// <summary>
        /// AssignMacAddress
        /// </summary>
        /// <param name="lookingLobbyDoorModel"></param>
        private void AssignMacAddress(LobbyDoorSettingModel lookingLobbyDoorModel)
        {
            // Searches every row, because a common or building station appears once in each row.
            // All copies get the same MAC address.
            foreach (List<LobbyDoorSettingModel> LLobbyDoorModel in _lstLobbyDoorSettingModel)
            {
                foreach (LobbyDoorSettingModel LobbyDoorModel in LLobbyDoorModel)
                {
                    if (lookingLobbyDoorModel.StrLobbyDoor.Equals(LobbyDoorModel.StrLobbyDoor))
                    {
                        LobbyDoorModel.StrMacAddress = lookingLobbyDoorModel.StrMacAddress;
                    }
                }
            }
        }
    }
}
