/*
 * Builds and keeps the grid data that says, per building row, which door stations are checked for
 * room calling. The constructor stores the caller's lists and, by form and application flags,
 * rebuilds every row from the current door stations, renames door columns in place from the saved
 * previous rows, or merges previous checks into freshly built rows, then has the form display
 * them. After a build or rename it clears the form's flag, so a later construction only merges
 * when the add-device flag is set. Edits from the grid come back through the cell handler, and
 * RoomBuildingForDoor holds one flattened previous cell during the merge.
 */
using PCtool.Common;
using PCtool.Model;
using PCtool.View;
using System.Collections.Generic;

namespace PCtool.Present
{
    public class RoomCallingForDoorPresent
    {
        private HomeSettingForm _frmHomeSettingForm;
        /// <summary>
        /// Scanned first for door stations, so their columns precede those from the nested lists.
        /// </summary>
        private List<EquipmentSettingModel> _lstCommonEquipmentSettingModel;
        /// <summary>
        /// Equipment in inner lists, scanned in order after the common list.
        /// </summary>
        private List<List<EquipmentSettingModel>> _lstEquipmentSettingModel;
        /// <summary>
        /// The caller's row list, changed in place by every method: cleared and refilled by Init
        /// and Update, renamed by ReSetting, and check lists swapped by the cell handler.
        /// </summary>
        private List<RoomCallingForDoorStationModel> _lstRoomCallingForDoorStationModel;
        /// <summary>
        /// One row is built per entry; its label is "Room in Building" with exactly one entry, else
        /// "Room in " plus its name.
        /// </summary>
        public List<BuildingSettingModel> _lstBuildingSettingModel;
        public RoomCallingForDoorPresent(HomeSettingForm frmHomeSettingForm, List<EquipmentSettingModel> lstCommonEquipmentSettingModel,
            List<List<EquipmentSettingModel>> lstEquipmentSettingModel, List<BuildingSettingModel> lstBuildingSettingModel,
            List<RoomCallingForDoorStationModel> lstRoomCallingForDoorStationModel)
        {
            // A null list stops construction before any field is set; the fields stay null,
            // nothing is displayed, and the other methods then return early on their null checks.
            if (lstCommonEquipmentSettingModel == null || lstEquipmentSettingModel == null ||
                lstBuildingSettingModel == null || lstRoomCallingForDoorStationModel == null)
                return;

            _frmHomeSettingForm = frmHomeSettingForm;
            _lstCommonEquipmentSettingModel = lstCommonEquipmentSettingModel;
            _lstEquipmentSettingModel = lstEquipmentSettingModel;
            _lstRoomCallingForDoorStationModel = lstRoomCallingForDoorStationModel;
            _lstBuildingSettingModel = lstBuildingSettingModel;

            // The form flag picks a full rebuild or a rename; without it the add-device flag picks
            // a merge, and with neither the rows are left as given.
            if (_frmHomeSettingForm.booNewOrImportRoomCallingForDoor)//Khi tạo mới hoặc lick vào nút Import
            {
                #region
                if (_lstRoomCallingForDoorStationModel.Count == 0)//Trường hợp lstRoomCallingForDoorStationModel mặc định=0
                {
                    InitDataForlstRoomCallingForDoorModel();
                }
                else if (HomeSettingForm.booReSettingLobbyDoor)
                {
                    // Rows are kept and only renamed when rows already exist and the static
                    // re-setting flag is set.
                    ReSettingDataForlstRoomCallingForDoorModel();
                }
                else
                {
                    InitDataForlstRoomCallingForDoorModel();
                }
                // Cleared after any build or rename, so the next construction takes the merge or
                // no-change path unless the form sets it again.
                _frmHomeSettingForm.booNewOrImportRoomCallingForDoor = false;
                #endregion
            }
            else if (StartApplicationForm.booAddNewDevice && !_frmHomeSettingForm.booNewOrImportRoomCallingForDoor)//Trường hợp khi thêm device vào.
            {
                UpdateDataForlstRoomCallingForDoorModel();
            }

            // Display happens on every path that passed the null check.
            _frmHomeSettingForm.DisplaylstCallingRoomDoorStationLobbySettingModel();
        }
        // Đặt lại tên door ở MN có thay đổi device name
        private void ReSettingDataForlstRoomCallingForDoorModel()
        {
            List<RoomCallingForDoorStationModel> lstRoomCallingForDoorStationModelPre = new List<RoomCallingForDoorStationModel>();
            lstRoomCallingForDoorStationModelPre = HomeSettingForm._lstRoomCallingForDoorStationModelPre;

            if (_lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null ||
               _lstBuildingSettingModel == null || _lstRoomCallingForDoorStationModel == null ||
               lstRoomCallingForDoorStationModelPre == null)
                return;

            // Rows are paired by position with the previous rows, so the current list must have at
            // least as many rows as the previous one.
            for (int i = 0; i < lstRoomCallingForDoorStationModelPre.Count; i++)
            {
                // The row takes over the previous row's check list object, so both rows share it.
                _lstRoomCallingForDoorStationModel[i].lstBooDoor = lstRoomCallingForDoorStationModelPre[i].lstBooDoor;
                for (int j = 0; j < _lstCommonEquipmentSettingModel.Count; j++)
                {
                    // For each door station, the first column whose text equals StrOldName becomes
                    // StrTerminal followed by StrName; e.g. terminal "T" and name "Front" turn the
                    // old column "D1" into "TFront".
                    if (_lstCommonEquipmentSettingModel[j].StrEquipmentName.Equals("Door Station"))
                    {
                        for (int a = 0; a < _lstRoomCallingForDoorStationModel[i].lstStrDoorName.Count; a++)
                        {
                            if (_lstRoomCallingForDoorStationModel[i].lstStrDoorName[a].ToString().Equals(_lstCommonEquipmentSettingModel[j].StrOldName))
                            {
                                _lstRoomCallingForDoorStationModel[i].lstStrDoorName[a] = _lstCommonEquipmentSettingModel[j].StrTerminal + _lstCommonEquipmentSettingModel[j].StrName;
                                break;
                            }
                        }
                    }
                }

                // Nested devices are applied after the common ones, so they can match a column's
                // already renamed text.
                for (int j = 0; j < _lstEquipmentSettingModel.Count; j++)
                {
                    for (int k = 0; k < _lstEquipmentSettingModel[j].Count; k++)
                    {
                        if (_lstEquipmentSettingModel[j][k].StrEquipmentName.Equals("Door Station"))
                        {
                            for (int a = 0; a < _lstRoomCallingForDoorStationModel[i].lstStrDoorName.Count; a++)
                            {
                                if (_lstRoomCallingForDoorStationModel[i].lstStrDoorName[a].ToString().Equals(_lstEquipmentSettingModel[j][k].StrOldName))
                                {
                                    _lstRoomCallingForDoorStationModel[i].lstStrDoorName[a] = _lstEquipmentSettingModel[j][k].StrTerminal + _lstEquipmentSettingModel[j][k].StrName;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True when any row has this door name at some column j and a true check at the same j; a
        /// row with fewer checks than names counts as unchecked there.
        /// </summary>
        private bool IsDoorHasConnect(string strDoorName)
        {
            for (int i = 0; i < _lstRoomCallingForDoorStationModel.Count; i++)
            {
                for (int j = 0; j < _lstRoomCallingForDoorStationModel[i].lstStrDoorName.Count; j++)
                {
                    if ((strDoorName.Equals(_lstRoomCallingForDoorStationModel[i].lstStrDoorName[j])) && _lstRoomCallingForDoorStationModel[i].lstBooDoor.Count > j
                        && _lstRoomCallingForDoorStationModel[i].lstBooDoor[j])
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        #region Event handle
        /// <summary>
        /// Replaces the check list of the first row whose strRoomCall equals strRoomCalling with
        /// the given model's list object and stops, so later rows with the same label keep theirs.
        /// </summary>
        public void dgvDoorRoomCallSettingControl_CellValueChanged(string strRoomCalling, RoomCallingForDoorStationModel roomCallingForDoorStationModel)
        {
            if (_lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null ||
               _lstRoomCallingForDoorStationModel == null)
                return;

            for (int i = 0; i < _lstRoomCallingForDoorStationModel.Count; i++)
            {
                if (_lstRoomCallingForDoorStationModel[i].strRoomCall == strRoomCalling)
                {
                    _lstRoomCallingForDoorStationModel[i].lstBooDoor = roomCallingForDoorStationModel.lstBooDoor;
                    return;
                }
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds the rows after devices are added: one row per building with the current door
        /// columns, keeping old checks where both the row label and door name existed before and
        /// defaulting the rest by building index; with no buildings the list ends up empty.
        /// </summary>
        public void UpdateDataForlstRoomCallingForDoorModel()
        {
            List<RoomCallingForDoorStationModel> lstRoomCallingForDoorStationModelPre = new List<RoomCallingForDoorStationModel>();

            EquipmentSettingModel equipmentSettingModel;
            RoomCallingForDoorStationModel roomCallingForDoorStationModel = new RoomCallingForDoorStationModel();
            RoomCallingForDoorStationModel roomCallingForDoorStationModelControl;
            // Collects the previous row labels (strRoomCall) to tell whether a building had a row
            // before.
            List<string> lstOldBuildNumber = new List<string>();
            // Previous door column names, taken from previous row 0.
            List<string> lstCommonDoor = new List<string>();
            List<RoomBuildingForDoor> lstRoomBuildingForDoor = new List<RoomBuildingForDoor>();

            lstRoomCallingForDoorStationModelPre = HomeSettingForm._lstRoomCallingForDoorStationModelPre;

            if (_lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null ||
                _lstBuildingSettingModel == null || _lstRoomCallingForDoorStationModel == null ||
                lstRoomCallingForDoorStationModelPre == null)
                return;

            // Emptied only after the null checks pass, so an early return leaves the old rows in
            // place.
            _lstRoomCallingForDoorStationModel.Clear();
            // Only this first row object gets "Call" and the door names;
            // roomCallingForDoorStationModelControl keeps pointing at it as the column source for
            // all later rows.
            roomCallingForDoorStationModel.strCall = "Call";


            for (int i = 0; i < _lstCommonEquipmentSettingModel.Count; i++)
            {
                equipmentSettingModel = _lstCommonEquipmentSettingModel[i];
                // Door columns are StrTerminal followed by StrName, common equipment first, then
                // each nested group in order.
                if ("Door Station".Equals(equipmentSettingModel.StrEquipmentName))
                {
                    roomCallingForDoorStationModel.AddDoorName(equipmentSettingModel.StrTerminal + equipmentSettingModel.StrName);
                }
            }
            for (int i = 0; i < _lstEquipmentSettingModel.Count; i++)
            {
                for (int j = 0; j < _lstEquipmentSettingModel[i].Count; j++)
                {
                    equipmentSettingModel = _lstEquipmentSettingModel[i][j];
                    if ("Door Station".Equals(equipmentSettingModel.StrEquipmentName))
                    {
                        roomCallingForDoorStationModel.AddDoorName(equipmentSettingModel.StrTerminal + equipmentSettingModel.StrName);
                    }
                }
            }

            for (int i = 0; i < lstRoomCallingForDoorStationModelPre.Count; i++)
            {
                // Unlabelled previous rows are skipped; column names always come from row 0 and
                // stay an empty list if no row has a label.
                if (lstRoomCallingForDoorStationModelPre[i].strRoomCall != null)
                {
                    lstOldBuildNumber.Add(lstRoomCallingForDoorStationModelPre[i].strRoomCall.ToString());
                    lstCommonDoor = lstRoomCallingForDoorStationModelPre[0].lstStrDoorName;
                }
            }

            for (int i = 0; i < lstRoomCallingForDoorStationModelPre.Count; i++)
            {
                // One record per previous cell: door name from row 0 column j, row label and
                // check, skipping columns past a row's check list; e.g. three rows by two doors
                // with full check lists give six records.
                for (int j = 0; j < lstRoomCallingForDoorStationModelPre[0].lstStrDoorName.Count; j++)
                {
                    if (lstRoomCallingForDoorStationModelPre[i].lstBooDoor.Count > j)
                    {
                        RoomBuildingForDoor rbc = new RoomBuildingForDoor();
                        if (lstRoomCallingForDoorStationModelPre[i].lstBooDoor[j])
                        {
                            rbc.strDoorName = lstRoomCallingForDoorStationModelPre[0].lstStrDoorName[j].ToString();
                            rbc.strCallCenter = lstRoomCallingForDoorStationModelPre[i].strRoomCall;
                            rbc.booCheck = true;
                        }
                        else
                        {
                            rbc.strDoorName = lstRoomCallingForDoorStationModelPre[0].lstStrDoorName[j].ToString();
                            rbc.strCallCenter = lstRoomCallingForDoorStationModelPre[i].strRoomCall;
                            rbc.booCheck = false;
                        }
                        lstRoomBuildingForDoor.Add(rbc);
                    }
                }
            }

            // i1 is the number of current door columns; each built row ends with i1 checks.
            int i1 = roomCallingForDoorStationModel.lstStrDoorName.Count;
            roomCallingForDoorStationModelControl = roomCallingForDoorStationModel;


            List<bool> lstBool = new List<bool>();
            List<string> lstNameDoor = new List<string>();

            int intBoolCount = 0;

            string strRoom = string.Empty;
            for (int i = 0; i < _lstBuildingSettingModel.Count; i++)
            {
                // With one building the label is fixed, so the old single row matches even after a
                // building rename.
                if (_lstBuildingSettingModel.Count == 1)
                {
                    strRoom = "Room in Building";
                    roomCallingForDoorStationModel.strRoomCall = "Room in Building";
                }
                else
                {
                    strRoom = "Room in " + _lstBuildingSettingModel[i].StrBuildingName;
                    roomCallingForDoorStationModel.strRoomCall = "Room in " + _lstBuildingSettingModel[i].StrBuildingName;
                }
                lstNameDoor = new List<string>();
                //Neu co roi thi so sanh lai o checkbox, neu chua thi them moi
                lstBool = new List<bool>();
                // Known label: merge old checks; new label: default every column.
                if (lstOldBuildNumber.Contains(strRoom))
                {
                    // For each old record of this label, existing columns are matched by name and
                    // copy the old check once found, while columns not in the old list get a
                    // default once, tracked in lstNameDoor. Example: old [A,B] checked true,false
                    // and current [C,A,B] give C default, A true, B false.
                    for (int j = 0; j < lstRoomBuildingForDoor.Count; j++)
                    {
                        if (strRoom.Equals(lstRoomBuildingForDoor[j].strCallCenter))
                        {
                            for (int k = 0; k < i1; k++)
                            {
                                if (lstCommonDoor.Contains(roomCallingForDoorStationModelControl.lstStrDoorName[k]))
                                {
                                    if (roomCallingForDoorStationModelControl.lstStrDoorName[k].Equals(lstRoomBuildingForDoor[j].strDoorName))
                                    {
                                        lstBool.Add(lstRoomBuildingForDoor[j].booCheck);
                                        lstNameDoor.Add(lstRoomBuildingForDoor[j].strDoorName);
                                        break;
                                    }
                                }
                                else
                                {
                                    bool booIsDoorNameExist = false;
                                    for (int m = 0; m < lstNameDoor.Count; m++)
                                    {
                                        if (roomCallingForDoorStationModelControl.lstStrDoorName[k] == lstNameDoor[m].ToString())
                                        {
                                            booIsDoorNameExist = true;
                                            break;
                                        }
                                    }
                                    if (!booIsDoorNameExist)
                                    {
                                        int indexOfSelectedDevice = CMFunction.GetBuildingIndexOfDevice(_lstCommonEquipmentSettingModel, _lstEquipmentSettingModel, roomCallingForDoorStationModelControl.lstStrDoorName[k]);
                                        // Default: checked when the device's building index equals
                                        // this building's IntBuildingNumber or is 0.
                                        if (indexOfSelectedDevice == _lstBuildingSettingModel[i].IntBuildingNumber || indexOfSelectedDevice == 0)
                                        {
                                            lstBool.Add(true);
                                        }
                                        else
                                        {
                                            lstBool.Add(false);
                                        }
                                        lstNameDoor.Add(roomCallingForDoorStationModelControl.lstStrDoorName[k]);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // No earlier row for this label: every column gets its default.
                    for (int j = 0; j < i1; j++)
                    {
                        int indexOfSelectedDevice = CMFunction.GetBuildingIndexOfDevice(_lstCommonEquipmentSettingModel, _lstEquipmentSettingModel, roomCallingForDoorStationModelControl.lstStrDoorName[j]);
                        if (indexOfSelectedDevice == _lstBuildingSettingModel[i].IntBuildingNumber || indexOfSelectedDevice == 0)
                        {
                            lstBool.Add(true);
                        }
                        else
                        {
                            lstBool.Add(false);
                        }
                    }
                }
                intBoolCount = lstBool.Count;
                // Remaining columns are defaulted by position from intBoolCount on, which fits
                // when the unmatched columns come last; e.g. old [A,B] and current [A,B,C] leave
                // only C for this step.
                if (intBoolCount < i1)
                {
                    for (int j = 0; j < i1 - intBoolCount; j++)
                    {
                        int indexOfSelectedDevice = CMFunction.GetBuildingIndexOfDevice(_lstCommonEquipmentSettingModel, _lstEquipmentSettingModel, roomCallingForDoorStationModelControl.lstStrDoorName[intBoolCount + j]);
                        if (indexOfSelectedDevice == _lstBuildingSettingModel[i].IntBuildingNumber || indexOfSelectedDevice == 0)
                        {
                            lstBool.Add(true);
                        }
                        else
                        {
                            lstBool.Add(false);
                        }
                    }
                }
                roomCallingForDoorStationModel.lstBooDoor = lstBool;
                _lstRoomCallingForDoorStationModel.Add(roomCallingForDoorStationModel);
                // Each building gets a new row object; only the first keeps the names and "Call".
                roomCallingForDoorStationModel = new RoomCallingForDoorStationModel();
            }
        }

        /// <summary>
        /// Builds rows for a reset: clears the list and creates one row per building whose checks
        /// are all defaults by building index, ignoring earlier rows; with no buildings nothing is
        /// added.
        /// </summary>
        private void InitDataForlstRoomCallingForDoorModel()
        {
            EquipmentSettingModel equipmentSettingModel;
            RoomCallingForDoorStationModel roomCallingForDoorStationModel = new RoomCallingForDoorStationModel();

            if (_lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null ||
                _lstBuildingSettingModel == null || _lstRoomCallingForDoorStationModel == null)
                return;

            _lstRoomCallingForDoorStationModel.Clear();
            roomCallingForDoorStationModel.strCall = "Call";

            RoomCallingForDoorStationModel roomCallingForDoorStationModelControl;

            for (int i = 0; i < _lstCommonEquipmentSettingModel.Count; i++)
            {
                equipmentSettingModel = _lstCommonEquipmentSettingModel[i];
                if ("Door Station".Equals(equipmentSettingModel.StrEquipmentName))
                {
                    roomCallingForDoorStationModel.AddDoorName(equipmentSettingModel.StrTerminal + equipmentSettingModel.StrName);
                }
            }
            for (int i = 0; i < _lstEquipmentSettingModel.Count; i++)
            {
                for (int j = 0; j < _lstEquipmentSettingModel[i].Count; j++)
                {
                    equipmentSettingModel = _lstEquipmentSettingModel[i][j];
                    if ("Door Station".Equals(equipmentSettingModel.StrEquipmentName))
                    {
                        roomCallingForDoorStationModel.AddDoorName(equipmentSettingModel.StrTerminal + equipmentSettingModel.StrName);
                    }
                }
            }

            int i1 = roomCallingForDoorStationModel.lstStrDoorName.Count;
            roomCallingForDoorStationModelControl = roomCallingForDoorStationModel;
            // Example: a door whose device reports building index 1 is checked only in the row of
            // building number 1; one reporting 0 is checked in every row.
            for (int i = 0; i < _lstBuildingSettingModel.Count; i++)
            {
                if (_lstBuildingSettingModel.Count == 1)
                {
                    roomCallingForDoorStationModel.strRoomCall = "Room in Building";
                }
                else
                {
                    roomCallingForDoorStationModel.strRoomCall = "Room in " + _lstBuildingSettingModel[i].StrBuildingName;
                }
                for (int o = 0; o < i1; o++)
                {
                    int indexOfSelectedDevice = CMFunction.GetBuildingIndexOfDevice(_lstCommonEquipmentSettingModel, _lstEquipmentSettingModel, roomCallingForDoorStationModelControl.lstStrDoorName[o]);
                    if (indexOfSelectedDevice == _lstBuildingSettingModel[i].IntBuildingNumber || indexOfSelectedDevice == 0)
                    {
                        roomCallingForDoorStationModel.AddValue(true);
                    }
                    else
                    {
                        roomCallingForDoorStationModel.AddValue(false);
                    }
                }
                _lstRoomCallingForDoorStationModel.Add(roomCallingForDoorStationModel);
                roomCallingForDoorStationModel = new RoomCallingForDoorStationModel();
            }
        }
    }

    /// <summary>
    /// Record of one previous cell: door column name, row label (strCallCenter) and check; used
    /// only while merging.
    /// </summary>
    class RoomBuildingForDoor
    {
        private string _strDoorName;
        private string _strCallCenter;
        private bool _booCheck;
        public string strDoorName
        {
            get
            {
                return _strDoorName;
            }

            set
            {
                _strDoorName = value;
            }
        }

        public string strCallCenter
        {
            get
            {
                return _strCallCenter;
            }

            set
            {
                _strCallCenter = value;
            }
        }

        public bool booCheck
        {
            get
            {
                return _booCheck;
            }

            set
            {
                _booCheck = value;
            }
        }
    }
}
