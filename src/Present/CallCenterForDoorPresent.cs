/*
 * Builds and keeps up to date the table linking call centers to door stations. Each row is a
 * CallCenterForDoorStationModel for one "Call Center" equipment, and it holds parallel lists of
 * door names and checked flags. The constructor picks a rebuild path from flags on
 * HomeSettingForm: a full rebuild, a rename pass over a saved earlier table, or a merge that keeps
 * earlier checks while adding newly found doors. After that it asks the form to display the table.
 * Equipment comes from a common list, tagged building index 0, and from one list per building,
 * where outer index i becomes building index i + 1. Grid edits come back through the cell-changed
 * handler.
 */
using PCtool.Model;
using PCtool.View;
using System.Collections.Generic;
using System;

namespace PCtool.Present
{
    public class CallCenterForDoorPresent
    {
        /// <summary>
        /// Source of the path-selection flag and target of the display call made at the end of the
        /// constructor.
        /// </summary>
        private HomeSettingForm _frmHomeSettingForm;
        /// <summary>
        /// Equipment shared by all buildings; call centers found here get building index 0 in the
        /// table.
        /// </summary>
        private List<EquipmentSettingModel> _lstCommonEquipmentSettingModel;
        /// <summary>
        /// One inner list per building; outer position i is stored in the rows as building index i
        /// + 1, so list order defines building numbering.
        /// </summary>
        private List<List<EquipmentSettingModel>> _lstEquipmentSettingModel;
        /// <summary>
        /// The caller's own list, cleared and refilled in place by the rebuild methods, so the
        /// caller sees every change without a return value.
        /// </summary>
        private List<CallCenterForDoorStationModel> _lstCallCenterForDoorStationModel;

        /// <summary>
        /// If any list is null the constructor returns before storing anything, so every field
        /// stays null, and the cell-changed handler later returns at its own null check.
        /// </summary>
        public CallCenterForDoorPresent(HomeSettingForm frmHomeSettingForm, List<EquipmentSettingModel> lstCommonEquipmentSettingModel, List<List<EquipmentSettingModel>> lstEquipmentSettingModel, List<CallCenterForDoorStationModel> lstCallCenterForDoorStationModel)
        {
            if (lstCommonEquipmentSettingModel == null || lstEquipmentSettingModel == null || lstCallCenterForDoorStationModel == null)
            {
                return;
            }

            this._frmHomeSettingForm = frmHomeSettingForm;
            this._lstCommonEquipmentSettingModel = lstCommonEquipmentSettingModel;
            this._lstEquipmentSettingModel = lstEquipmentSettingModel;
            this._lstCallCenterForDoorStationModel = lstCallCenterForDoorStationModel;

            // A new or imported configuration rebuilds from scratch when the table is empty. A
            // non-empty table only keeps its old checks when the static lobby-door flag asks for
            // the rename pass; otherwise it is rebuilt too.
            if (_frmHomeSettingForm.booNewOrImportCallCenterForDoor == true)
            {
                if (_lstCallCenterForDoorStationModel.Count == 0)
                {
                    InitDataForlstCallCenterForDoorModel();
                }
                else
                {
                    if (HomeSettingForm.booReSettingLobbyDoor == true)
                    {
                        ReSettingDataForlstCallCenterForDoorModel();
                    }
                    else
                    {
                        InitDataForlstCallCenterForDoorModel();
                    }
                }

                // Clearing the flag means a later presenter on the same form skips this branch and
                // merges only when a device is being added, or else leaves the table as it is.
                _frmHomeSettingForm.booNewOrImportCallCenterForDoor = false;
            }
            else if (StartApplicationForm.booAddNewDevice && _frmHomeSettingForm.booNewOrImportCallCenterForDoor == false)
            {
                UpdateDataForlstCallCenterForDoorModel();
            }

            // Runs on every path, including when no rebuild happened, so the grid always shows the
            // table's current contents.
            _frmHomeSettingForm.DisplaylstCallDoorSettingModel();
        }

        /// <summary>
        /// 当改变Indoor和Outdoo连接关系的时候，针对导入csv，之前的关系已经无效，需要重新建立新的关系
        /// </summary>
        private void ReSettingDataForlstCallCenterForDoorModel()
        {
            // Keeps row positions and check patterns from the saved table and only rewrites names
            // that match an equipment's StrOldName. Row i of the saved table feeds row i of the
            // current one, so the current table is expected to have at least as many rows.
            List<CallCenterForDoorStationModel> _lstCallCenterForDoorStationModelPre = new List<CallCenterForDoorStationModel>();
            // Snapshot of the table as it stood before the connection change, held statically on
            // HomeSettingForm.
            _lstCallCenterForDoorStationModelPre = HomeSettingForm._lstCallCenterForDoorStationModelPre;

            if (_lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null || _lstCallCenterForDoorStationModel == null || _lstCallCenterForDoorStationModelPre == null)
            {
                return;
            }

            for (int i = 0; i < _lstCallCenterForDoorStationModelPre.Count; i++)
            {
                // Flags are carried over by position, so a door's check stays valid only if the
                // door columns are in the same order as before the rename.
                _lstCallCenterForDoorStationModel[i].LstBooDoor = _lstCallCenterForDoorStationModelPre[i].LstBooDoor;

                // A matching old name is replaced by terminal plus name with no separator. For
                // example, StrTerminal "T2" and StrName "CC" give "T2CC". The break keeps only the
                // first common match.
                for (int j = 0; j < _lstCommonEquipmentSettingModel.Count; j++)
                {
                    if (_lstCommonEquipmentSettingModel[j].StrEquipmentName.Equals("Call Center"))
                    {
                        if (_lstCallCenterForDoorStationModel[i].StrCallCenter.ToString().Equals(_lstCommonEquipmentSettingModel[j].StrOldName))
                        {
                            _lstCallCenterForDoorStationModel[i].StrCallCenter = _lstCommonEquipmentSettingModel[j].StrTerminal + _lstCommonEquipmentSettingModel[j].StrName;
                            break;
                        }
                    }
                }

                // For each door equipment, only the first door cell equal to its old name is
                // renamed; the break leaves any later duplicate cell unchanged.
                for (int j = 0; j < _lstCommonEquipmentSettingModel.Count; j++)
                {
                    if (_lstCommonEquipmentSettingModel[j].StrEquipmentName.Equals("Door Station"))
                    {
                        for (int k = 0; k < _lstCallCenterForDoorStationModel[i].LstStrDoorName.Count; k++)
                        {
                            if (_lstCallCenterForDoorStationModel[i].LstStrDoorName[k].ToString().Equals(_lstCommonEquipmentSettingModel[j].StrOldName))
                            {
                                _lstCallCenterForDoorStationModel[i].LstStrDoorName[k] = _lstCommonEquipmentSettingModel[j].StrTerminal + _lstCommonEquipmentSettingModel[j].StrName;
                                break;
                            }
                        }
                    }
                }

                // The same two passes run per building. The break ends only the k loop, so the
                // search resumes in the next building, now comparing against the already renamed
                // call center text.
                for (int j = 0; j < _lstEquipmentSettingModel.Count; j++)
                {
                    for (int k = 0; k < _lstEquipmentSettingModel[j].Count; k++)
                    {
                        if (_lstEquipmentSettingModel[j][k].StrEquipmentName.Equals("Call Center"))
                        {
                            if (_lstCallCenterForDoorStationModel[i].StrCallCenter.ToString().Equals(_lstEquipmentSettingModel[j][k].StrOldName))
                            {
                                _lstCallCenterForDoorStationModel[i].StrCallCenter = _lstEquipmentSettingModel[j][k].StrTerminal + _lstEquipmentSettingModel[j][k].StrName;
                                break;
                            }
                        }
                    }

                    for (int k = 0; k < _lstEquipmentSettingModel[j].Count; k++)
                    {
                        if (_lstEquipmentSettingModel[j][k].StrEquipmentName.Equals("Door Station"))
                        {
                            for (int l = 0; l < _lstCallCenterForDoorStationModel[i].LstStrDoorName.Count; l++)
                            {
                                if (_lstCallCenterForDoorStationModel[i].LstStrDoorName[l].ToString().Equals(_lstEquipmentSettingModel[j][k].StrOldName))
                                {
                                    _lstCallCenterForDoorStationModel[i].LstStrDoorName[l] = _lstEquipmentSettingModel[j][k].StrTerminal + _lstEquipmentSettingModel[j][k].StrName;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 判断当前的doorstation或者lobby是否已经存在与其他的callcenter建立了连接
        /// </summary>
        /// <param name="strDoorName"></param>
        /// <returns></returns>
        private Boolean IsDoorHasConnect(string strDoorName)
        {
            // Scans every row for a cell whose name equals strDoorName, has a flag at the same
            // position, and is checked. A row whose flag list is shorter than its name list is
            // skipped at the positions it lacks. The rebuild methods call this while filling rows,
            // so a door already checked in an earlier-filled row stays unchecked by default for
            // later rows.
            for (int i = 0; i < _lstCallCenterForDoorStationModel.Count; i++)
            {
                for (int j = 0; j < _lstCallCenterForDoorStationModel[i].LstStrDoorName.Count; j++)
                {
                    if (strDoorName.Equals(_lstCallCenterForDoorStationModel[i].LstStrDoorName[j]) && _lstCallCenterForDoorStationModel[i].LstBooDoor.Count > j)
                    {
                        if (_lstCallCenterForDoorStationModel[i].LstBooDoor[j] == true)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Looks up the first row whose call center text equals strCallCenter and takes the edited
        /// row's flags. Door names are not touched, so the flags must follow the row's existing
        /// door order. If no row matches, nothing changes.
        /// </summary>
        public void dgvDoorCallCenterSettingControl_CellValueChanged(string strCallCenter, CallCenterForDoorStationModel callCenterForDoorStationModel)
        {
            if (_lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null || _lstCallCenterForDoorStationModel == null)
            {
                return;
            }

            for (int i = 0; i < _lstCallCenterForDoorStationModel.Count; i++)
            {
                if (_lstCallCenterForDoorStationModel[i].StrCallCenter == strCallCenter)
                {
                    _lstCallCenterForDoorStationModel[i].LstBooDoor = callCenterForDoorStationModel.LstBooDoor;
                    break;
                }
            }
        }

        /// <summary>
        /// 需求变更了，当新增加了doorstation和lobby的时候，针对doorstation和lobby的选择变化不直接覆盖。
        /// 之前没有点选，现在点选了，才会出现呈现打勾的状态。
        /// 之前是打勾状态，现在新增加了设备，也不用变成不打勾的状态，还是依然呈现打勾的状态。
        /// 只有callstation变化之后，打勾状态才会变化
        /// 即只有callstation没变化之后，才需要要呈现打勾的状态。 
        /// </summary>
        public void UpdateDataForlstCallCenterForDoorModel()
        {
            // Rebuilds the rows from the current equipment and then fills each one. A call center
            // that existed before gets its old per-door flags back, and doors not seen before get
            // default flags.
            List<CallCenterForDoorStationModel> _lstCallCenterForDoorStationModelPre = new List<CallCenterForDoorStationModel>(); ;
            EquipmentSettingModel equipmentSettingModelTemp;
            List<string> lstStrCallCenterPre = new List<string>();
            List<string> lstStrDoorQuip = new List<string>();
            List<CallCenterForDoor> lstCallCenterForDoor = new List<CallCenterForDoor>();

            // Snapshot of the table before the device was added; a null snapshot aborts the method
            // before the table is cleared.
            _lstCallCenterForDoorStationModelPre = HomeSettingForm._lstCallCenterForDoorStationModelPre;

            if (_lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null || _lstCallCenterForDoorStationModel == null || _lstCallCenterForDoorStationModelPre == null)
            {
                return;
            }

            // Rows are recreated in the same order Init uses: common call centers with index 0
            // first, then building call centers with index i + 1, building by building.
            _lstCallCenterForDoorStationModel.Clear();
            for (int i = 0; i < _lstCommonEquipmentSettingModel.Count; ++i)
            {
                equipmentSettingModelTemp = _lstCommonEquipmentSettingModel[i];
                if ("Call Center".Equals(equipmentSettingModelTemp.StrEquipmentName))
                {
                    _lstCallCenterForDoorStationModel.Add(new CallCenterForDoorStationModel(0, equipmentSettingModelTemp.StrTerminal + equipmentSettingModelTemp.StrName));
                }
            }
            for (int i = 0; i < _lstEquipmentSettingModel.Count; ++i)
            {
                for (int j = 0; j < _lstEquipmentSettingModel[i].Count; ++j)
                {
                    equipmentSettingModelTemp = _lstEquipmentSettingModel[i][j];
                    if ("Call Center".Equals(equipmentSettingModelTemp.StrEquipmentName))
                    {
                        _lstCallCenterForDoorStationModel.Add(new CallCenterForDoorStationModel(i + 1, equipmentSettingModelTemp.StrTerminal + equipmentSettingModelTemp.StrName));
                    }
                }
            }

            // Collects the previous call center names. The previous door columns are read from row
            // 0 of the snapshot, so an empty snapshot leaves them empty and every door is treated
            // as new.
            for (int i = 0; i < _lstCallCenterForDoorStationModelPre.Count; i++)
            {
                lstStrCallCenterPre.Add(_lstCallCenterForDoorStationModelPre[i].StrCallCenter);
                lstStrDoorQuip = _lstCallCenterForDoorStationModelPre[0].LstStrDoorName;
            }

            // The old table is flattened into (door, call center, checked) triples. A previous row
            // with an empty checkbox list contributes nothing. A shorter list contributes only the
            // entries it has.
            for (int i = 0; i < _lstCallCenterForDoorStationModelPre.Count; i++)
            {
                for (int j = 0; j < _lstCallCenterForDoorStationModelPre[0].LstStrDoorName.Count; j++)
                {
                    if (_lstCallCenterForDoorStationModelPre[i].LstBooDoor.Count > j)
                    {
                        CallCenterForDoor callCenterForDoor = new CallCenterForDoor();
                        // Both branches record the pair. Keeping unchecked pairs lets a known door
                        // restore false instead of falling back to a default check.
                        if (_lstCallCenterForDoorStationModelPre[i].LstBooDoor[j] == true)
                        {
                            callCenterForDoor.strDoorName = _lstCallCenterForDoorStationModelPre[0].LstStrDoorName[j].ToString();
                            callCenterForDoor.strCallCenter = _lstCallCenterForDoorStationModelPre[i].StrCallCenter;
                            callCenterForDoor.booCheck = true;
                            lstCallCenterForDoor.Add(callCenterForDoor);
                        }
                        else
                        {
                            callCenterForDoor.strDoorName = _lstCallCenterForDoorStationModelPre[0].LstStrDoorName[j].ToString();
                            callCenterForDoor.strCallCenter = _lstCallCenterForDoorStationModelPre[i].StrCallCenter;
                            callCenterForDoor.booCheck = false;
                            lstCallCenterForDoor.Add(callCenterForDoor);
                        }
                    }
                }

            }

            // Each new row is filled one of two ways: merged from the old triples if its call
            // center text appears in the previous table, or built from defaults if not.
            foreach (CallCenterForDoorStationModel cs in _lstCallCenterForDoorStationModel)
            {
                if (lstStrCallCenterPre.Contains(cs.StrCallCenter))
                {
                    for (int i = 0; i < _lstCommonEquipmentSettingModel.Count; ++i)
                    {
                        equipmentSettingModelTemp = _lstCommonEquipmentSettingModel[i];
                        if ("Door Station".Equals(equipmentSettingModelTemp.StrEquipmentName))
                        {
                            string strDoorNameTemp = equipmentSettingModelTemp.StrTerminal + equipmentSettingModelTemp.StrName;
                            // For a known door, the first triple with the same door and call
                            // center supplies the flag. If none matches, for example because the
                            // old row's flag list was shorter, the door is left out of this row
                            // entirely, but names and flags are still added together, so the two
                            // lists stay parallel.
                            if (lstStrDoorQuip.Contains(strDoorNameTemp))
                            {
                                for (int j = 0; j < lstCallCenterForDoor.Count; j++)
                                {
                                    if (strDoorNameTemp.Equals(lstCallCenterForDoor[j].strDoorName) && cs.StrCallCenter.Equals(lstCallCenterForDoor[j].strCallCenter))
                                    {
                                        cs.LstStrDoorName.Add(lstCallCenterForDoor[j].strDoorName);
                                        cs.LstBooDoor.Add(lstCallCenterForDoor[j].booCheck);
                                        break;
                                    }
                                }
                            }

                            else//新增的doorstation,location,
                            {
                                // A common door not seen before is always unchecked here, whereas
                                // the full rebuild would default it to checked for call centers
                                // with index 0.
                                cs.LstStrDoorName.Add(equipmentSettingModelTemp.StrTerminal + equipmentSettingModelTemp.StrName);
                                cs.LstBooDoor.Add(false);
                            }
                        }
                    }

                    // Building doors follow the same known-door lookup; only newly found ones get
                    // a building-based default.
                    for (int i = 0; i < _lstEquipmentSettingModel.Count; ++i)
                    {
                        for (int j = 0; j < _lstEquipmentSettingModel[i].Count; ++j)
                        {
                            equipmentSettingModelTemp = _lstEquipmentSettingModel[i][j];
                            if ("Door Station".Equals(equipmentSettingModelTemp.StrEquipmentName))
                            {
                                string strDoorNameTemp = equipmentSettingModelTemp.StrTerminal + equipmentSettingModelTemp.StrName;
                                if (lstStrDoorQuip.Contains(strDoorNameTemp))
                                {
                                    for (int j1 = 0; j1 < lstCallCenterForDoor.Count; j1++)
                                    {
                                        if (strDoorNameTemp.Equals(lstCallCenterForDoor[j1].strDoorName) && cs.StrCallCenter.Equals(lstCallCenterForDoor[j1].strCallCenter))
                                        {
                                            cs.LstStrDoorName.Add(lstCallCenterForDoor[j1].strDoorName);
                                            cs.LstBooDoor.Add(lstCallCenterForDoor[j1].booCheck);
                                            break;
                                        }
                                    }
                                }

                                else//新增的doorstation,location,
                                {
                                    cs.LstStrDoorName.Add(equipmentSettingModelTemp.StrTerminal + equipmentSettingModelTemp.StrName);

                                    // A newly found building door defaults to checked only for a
                                    // call center in the same building that no other row has
                                    // already claimed. Example: a door in building list 1 belongs
                                    // to building 2, so a call center with IntBuildingIndex 2 gets
                                    // true if free, and one with index 0 gets false.
                                    if (cs.IntBuildingIndex == i + 1 && !IsDoorHasConnect(equipmentSettingModelTemp.StrTerminal + equipmentSettingModelTemp.StrName))
                                    {
                                        cs.LstBooDoor.Add(true);
                                    }
                                    else
                                    {
                                        cs.LstBooDoor.Add(false);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A call center absent from the snapshot gets fresh lists: common doors are
                    // all unchecked, and building doors follow the same-building, unclaimed rule.
                    List<String> lstDoorQup1 = new List<string>();
                    List<Boolean> lstBoo1 = new List<bool>();

                    for (int i = 0; i < _lstCommonEquipmentSettingModel.Count; ++i)
                    {
                        equipmentSettingModelTemp = _lstCommonEquipmentSettingModel[i];
                        if ("Door Station".Equals(equipmentSettingModelTemp.StrEquipmentName))
                        {
                            lstDoorQup1.Add(equipmentSettingModelTemp.StrTerminal + equipmentSettingModelTemp.StrName);
                            lstBoo1.Add(false);
                        }
                    }

                    for (int i = 0; i < _lstEquipmentSettingModel.Count; ++i)
                    {
                        for (int j = 0; j < _lstEquipmentSettingModel[i].Count; ++j)
                        {
                            equipmentSettingModelTemp = _lstEquipmentSettingModel[i][j];
                            if ("Door Station".Equals(equipmentSettingModelTemp.StrEquipmentName))
                            {
                                lstDoorQup1.Add(equipmentSettingModelTemp.StrTerminal + equipmentSettingModelTemp.StrName);
                                if (cs.IntBuildingIndex == i + 1 && !IsDoorHasConnect(equipmentSettingModelTemp.StrTerminal + equipmentSettingModelTemp.StrName))
                                {
                                    lstBoo1.Add(true);
                                }
                                else
                                {
                                    lstBoo1.Add(false);
                                }
                            }
                        }
                    }

                    // With no door equipment at all, the row's lists are left as they are rather
                    // than replaced with empty ones.
                    if (lstDoorQup1.Count > 0)
                    {
                        cs.LstStrDoorName = lstDoorQup1;
                        cs.LstBooDoor = lstBoo1;
                    }
                }
            }
        }

        /// <summary>
        /// Discards the table and rebuilds it entirely from the current equipment, ignoring any
        /// earlier checks.
        /// </summary>
        private void InitDataForlstCallCenterForDoorModel()
        {
            if (_lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null || _lstCallCenterForDoorStationModel == null)
            {
                return;
            }

            // Cleared in place, so the caller's list reference stays valid.
            _lstCallCenterForDoorStationModel.Clear();

            EquipmentSettingModel equipmentSettingModelTemp;
            //添加IM或Indoor得Call Center
            for (int i = 0; i < _lstCommonEquipmentSettingModel.Count; ++i)
            {
                equipmentSettingModelTemp = _lstCommonEquipmentSettingModel[i];
                if ("Call Center".Equals(equipmentSettingModelTemp.StrEquipmentName))
                {
                    _lstCallCenterForDoorStationModel.Add(new CallCenterForDoorStationModel(0, equipmentSettingModelTemp.StrTerminal + equipmentSettingModelTemp.StrName));
                }
            }

            for (int i = 0; i < _lstEquipmentSettingModel.Count; ++i)
            {
                for (int j = 0; j < _lstEquipmentSettingModel[i].Count; ++j)
                {
                    equipmentSettingModelTemp = _lstEquipmentSettingModel[i][j];
                    if ("Call Center".Equals(equipmentSettingModelTemp.StrEquipmentName))
                    {
                        _lstCallCenterForDoorStationModel.Add(new CallCenterForDoorStationModel(i + 1, equipmentSettingModelTemp.StrTerminal + equipmentSettingModelTemp.StrName));
                    }
                }
            }

            // Every row receives every door in the same order, common doors first and then
            // building by building. This keeps each row's columns aligned with the other rows and
            // with the grid.
            foreach (CallCenterForDoorStationModel cs in _lstCallCenterForDoorStationModel)
            {
                for (int i = 0; i < _lstCommonEquipmentSettingModel.Count; ++i)
                {
                    equipmentSettingModelTemp = _lstCommonEquipmentSettingModel[i];
                    if ("Door Station".Equals(equipmentSettingModelTemp.StrEquipmentName))
                    {
                        cs.LstStrDoorName.Add(equipmentSettingModelTemp.StrTerminal + equipmentSettingModelTemp.StrName);
                        // Common doors default to checked only for call centers with index 0 and
                        // only when no row filled earlier has already claimed the door.
                        if (cs.IntBuildingIndex == 0 && !IsDoorHasConnect(equipmentSettingModelTemp.StrTerminal + equipmentSettingModelTemp.StrName))
                        {
                            cs.LstBooDoor.Add(true);
                        }

                        else
                        {
                            cs.LstBooDoor.Add(false);
                        }
                    }
                }

                for (int i = 0; i < _lstEquipmentSettingModel.Count; ++i)
                {
                    for (int j = 0; j < _lstEquipmentSettingModel[i].Count; ++j)
                    {
                        equipmentSettingModelTemp = _lstEquipmentSettingModel[i][j];
                        if ("Door Station".Equals(equipmentSettingModelTemp.StrEquipmentName))
                        {
                            cs.LstStrDoorName.Add(equipmentSettingModelTemp.StrTerminal + equipmentSettingModelTemp.StrName);
                            // A building door defaults to checked for call centers of that
                            // building (index i + 1) if it is still unclaimed. Each door therefore
                            // starts checked in at most one call center of its own building.
                            if (cs.IntBuildingIndex == i + 1 && !IsDoorHasConnect(equipmentSettingModelTemp.StrTerminal + equipmentSettingModelTemp.StrName))
                            {
                                cs.LstBooDoor.Add(true);
                            }
                            else
                            {
                                cs.LstBooDoor.Add(false);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// One flattened (door, call center, checked) entry from the previous table, which the merge
    /// uses to look up an old flag by door name and call center name.
    /// </summary>
    class CallCenterForDoor
    {
        public String strDoorName
        {
            get;
            set;
        }
        public String strCallCenter
        {
            get;
            set;
        }
        public Boolean booCheck
        {
            get;
            set;
        }
    }
}
