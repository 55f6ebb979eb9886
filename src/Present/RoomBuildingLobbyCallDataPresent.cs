/*
 * Builds and keeps the grid data that says, per building row, which lobby stations a room may
 * call. The constructor stores the caller's lists and, depending on form and application flags,
 * rebuilds every row from the current lobby stations, renames lobby columns in place from the
 * saved previous rows, or merges previous checks into freshly built rows. It then asks the form to
 * display the result. All changes are made in place on the list the caller passed, so the form
 * sees them without any return value. Cell edits from the grid flow back through the event
 * handler, and RoomBuildingCalling holds one flattened previous cell while merging.
 */
using PCtool.Common;
using PCtool.Model;
using PCtool.View;
using System.Collections.Generic;

namespace PCtool.Present
{
    public class RoomBuildingLobbyCallDataPresent
    {
        private readonly HomeSettingForm _frmHomeSettingForm;
        /// <summary>
        /// Equipment list scanned first for lobby stations, so its lobby columns come before those
        /// from the nested lists.
        /// </summary>
        public readonly List<EquipmentSettingModel> _lstCommonEquipmentSettingModel;
        /// <summary>
        /// Equipment grouped in inner lists, scanned group by group in order after the common list
        /// when collecting lobby columns.
        /// </summary>
        public readonly List<List<EquipmentSettingModel>> _lstEquipmentSettingModel;
        /// <summary>
        /// The caller's own row list, changed in place: Init and Update clear and refill it,
        /// ReSetting edits its rows, and the cell handler swaps check lists, so the caller only
        /// sees results while this stays the same instance.
        /// </summary>
        public List<RoomBuildingLobbyCallSettingModel> _lstRoomBuildingLobbyCallSettingModel;
        /// <summary>
        /// One output row is built per entry, labelled "Room in Building" when there is exactly one
        /// entry, else "Room in " plus its name.
        /// </summary>
        public List<BuildingSettingModel> _lstBuildingSettingModel;

        public RoomBuildingLobbyCallDataPresent(HomeSettingForm frmHomeSettingForm, List<EquipmentSettingModel> lstCommonEquipmentSettingModel,
            List<List<EquipmentSettingModel>> lstEquipmentSettingModel, List<BuildingSettingModel> lstBuildingSettingModel,
            List<RoomBuildingLobbyCallSettingModel> lstRoomBuildingLobbyCallSettingModel)
        {
            // Any null list ends construction before anything is stored, so every field stays
            // null, the form is not displayed, and each method's own null check later makes it a
            // no-op.
            if (lstCommonEquipmentSettingModel == null || lstEquipmentSettingModel == null ||
                lstBuildingSettingModel == null || lstRoomBuildingLobbyCallSettingModel == null)
                return;

            _frmHomeSettingForm = frmHomeSettingForm;
            _lstCommonEquipmentSettingModel = lstCommonEquipmentSettingModel;
            _lstEquipmentSettingModel = lstEquipmentSettingModel;
            _lstBuildingSettingModel = lstBuildingSettingModel;
            _lstRoomBuildingLobbyCallSettingModel = lstRoomBuildingLobbyCallSettingModel;

            // The form flag chooses a full build or a rename; otherwise the add-device flag
            // chooses a merge with the previous rows, and with neither set the list is left as
            // given.
            if (_frmHomeSettingForm.booNewOrImportRoomLSCallSetting)
            {
                #region Khi tạo mới hoặc lick vào nút Import
                if (_lstRoomBuildingLobbyCallSettingModel.Count == 0)//Khi tạo mới trường hợp lstRoomBuildingLobbyCallSettingModel == 0
                {
                    InitDataForlstRoomBuildingLobbyCallSettingModel();
                }
                else if (HomeSettingForm.booReSettingLobbyDoor)
                {
                    // Rows are kept and only their lobby names renamed when rows already exist and
                    // the static re-setting flag is set.
                    ReSettingDataForlstRoomBuildingLobbyCallSettingModel();
                }
                else
                {
                    InitDataForlstRoomBuildingLobbyCallSettingModel();
                }
                #endregion
            }
            else if (StartApplicationForm.booAddNewDevice && !_frmHomeSettingForm.booNewOrImportRoomLSCallSetting)//Trường hợp khi thêm device vào.
            {
                UpdateDataForlstRoomBuildingLobbyCallSettingModel();
            }

            // Display runs on every path past the null check, including when no rebuild happened.
            _frmHomeSettingForm.DisplaylstRoomBuildingLobbyCallSettingModel();

        }
        // Đặt lại tên lobby,door có device name thay đổi ở MN
        private void ReSettingDataForlstRoomBuildingLobbyCallSettingModel()
        {
            List<RoomBuildingLobbyCallSettingModel> lstRoomBuildingLobbyCallSettingModelPre = new List<RoomBuildingLobbyCallSettingModel>();
            lstRoomBuildingLobbyCallSettingModelPre = HomeSettingForm._lstRoomBuildingLobbyCallSettingModelPre;

            if (_lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null ||
               _lstBuildingSettingModel == null || _lstRoomBuildingLobbyCallSettingModel == null ||
               lstRoomBuildingLobbyCallSettingModelPre == null)
                return;

            // Rows are paired by position: previous row i fixes current row i, so the current list
            // needs at least as many rows as the previous one.
            for (int i = 0; i < lstRoomBuildingLobbyCallSettingModelPre.Count; i++)
            {
                // The row takes over the previous row's check list object, so both rows now share
                // the same list.
                _lstRoomBuildingLobbyCallSettingModel[i].lstBooLobby = lstRoomBuildingLobbyCallSettingModelPre[i].lstBooLobby;

                for (int j = 0; j < _lstCommonEquipmentSettingModel.Count; j++)
                {
                    // Only lobby stations count; a column is renamed when its text equals the
                    // device's StrOldName and becomes StrTerminal followed by StrName, e.g.
                    // terminal "T" and name "Gate" turn the old column "L1" into "TGate".
                    if (_lstCommonEquipmentSettingModel[j].StrEquipmentName.Equals("Lobby Station"))
                    {
                        for (int a = 0; a < _lstRoomBuildingLobbyCallSettingModel[i].lstStrLobby.Count; a++)
                        {
                            if (_lstRoomBuildingLobbyCallSettingModel[i].lstStrLobby[a].ToString().Equals(_lstCommonEquipmentSettingModel[j].StrOldName))
                            {
                                _lstRoomBuildingLobbyCallSettingModel[i].lstStrLobby[a] = _lstCommonEquipmentSettingModel[j].StrTerminal + _lstCommonEquipmentSettingModel[j].StrName;
                                // Only the first matching column is renamed for each device.
                                break;
                            }
                        }
                    }
                }

                // Nested devices are applied after the common ones, so a column already renamed
                // above can be matched again here by its new text.
                for (int j = 0; j < _lstEquipmentSettingModel.Count; j++)
                {
                    for (int k = 0; k < _lstEquipmentSettingModel[j].Count; k++)
                    {
                        if (_lstEquipmentSettingModel[j][k].StrEquipmentName.Equals("Lobby Station"))
                        {
                            for (int a = 0; a < _lstRoomBuildingLobbyCallSettingModel[i].lstStrLobby.Count; a++)
                            {
                                if (_lstRoomBuildingLobbyCallSettingModel[i].lstStrLobby[a].ToString().Equals(_lstEquipmentSettingModel[j][k].StrOldName))
                                {
                                    _lstRoomBuildingLobbyCallSettingModel[i].lstStrLobby[a] = _lstEquipmentSettingModel[j][k].StrTerminal + _lstEquipmentSettingModel[j][k].StrName;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        // Cap nhat du lieu moi (Uh thi them lobby, uh thi them building, uh thi them ca 2)
        public void UpdateDataForlstRoomBuildingLobbyCallSettingModel()
        {
            List<RoomBuildingLobbyCallSettingModel> lstRoomBuildingLobbyCallSettingModelPre = new List<RoomBuildingLobbyCallSettingModel>();
            lstRoomBuildingLobbyCallSettingModelPre = HomeSettingForm._lstRoomBuildingLobbyCallSettingModelPre;

            if (_lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null ||
                _lstBuildingSettingModel == null || _lstRoomBuildingLobbyCallSettingModel == null ||
                lstRoomBuildingLobbyCallSettingModelPre == null)
                return;

            // Emptied only after the null checks pass; the list is then refilled with one row per
            // building, keeping old checks where a building label and lobby name existed before
            // and computing defaults for the rest.
            _lstRoomBuildingLobbyCallSettingModel.Clear();

            // This first row object also acts as the template: only it receives the lobby names,
            // and roomBuildingLobbyCallSettingControl keeps pointing at it after later rows are
            // created.
            RoomBuildingLobbyCallSettingModel roomBuildingLobbyCallSettingModel = new RoomBuildingLobbyCallSettingModel();
            RoomBuildingLobbyCallSettingModel roomBuildingLobbyCallSettingControl;

            // StrCall is set only on the first row; later rows are fresh objects on which it is
            // not set here.
            roomBuildingLobbyCallSettingModel.StrCall = "Call";

            List<RoomBuildingCalling> lstRoomBuildingCalling = new List<RoomBuildingCalling>();
            // Labels of previous rows, used to tell whether a building had a row before.
            List<string> lstBuildingName = new List<string>();
            // Previous lobby column names, taken from the first previous row.
            List<string> lstCommonLobbyName = new List<string>();

            //Lay ten Lobby duoi dang talbe_[name]
            for (int i = 0; i < _lstCommonEquipmentSettingModel.Count; i++)
            {
                // Lobby columns in order: common equipment first, then each nested group; each
                // column name is StrTerminal followed by StrName.
                if (_lstCommonEquipmentSettingModel[i].StrEquipmentName == "Lobby Station")
                {
                    roomBuildingLobbyCallSettingModel.AddLobbyName(_lstCommonEquipmentSettingModel[i].StrTerminal + _lstCommonEquipmentSettingModel[i].StrName);
                }
            }
            for (int i = 0; i < _lstEquipmentSettingModel.Count; i++)
            {
                for (int j = 0; j < _lstEquipmentSettingModel[i].Count; j++)
                {
                    if (_lstEquipmentSettingModel[i][j].StrEquipmentName == "Lobby Station")
                    {
                        roomBuildingLobbyCallSettingModel.AddLobbyName(_lstEquipmentSettingModel[i][j].StrTerminal + _lstEquipmentSettingModel[i][j].StrName);
                    }
                }
            }

            for (int i = 0; i < lstRoomBuildingLobbyCallSettingModelPre.Count; i++)
            {
                // Rows with a null label are skipped; the column names always come from previous
                // row 0 and stay an empty list if no previous row has a label.
                if (lstRoomBuildingLobbyCallSettingModelPre[i].StrBuilding != null)
                {
                    lstBuildingName.Add(lstRoomBuildingLobbyCallSettingModelPre[i].StrBuilding.ToString());
                    lstCommonLobbyName = lstRoomBuildingLobbyCallSettingModelPre[0].lstStrLobby;
                }
            }
            //Lay danh sach gia tri check box va ten lobby la tao mang cac doi tuong
            for (int i = 0; i < lstRoomBuildingLobbyCallSettingModelPre.Count; i++)
            {
                // Flattens the previous grid into one record per cell (lobby name from row 0
                // column j, row label, check), skipping columns beyond a row's check list; two
                // rows by two lobbies with full check lists give four records.
                for (int j = 0; j < lstRoomBuildingLobbyCallSettingModelPre[0].lstStrLobby.Count; j++)
                {
                    if (lstRoomBuildingLobbyCallSettingModelPre[i].lstBooLobby.Count > j)
                    {
                        RoomBuildingCalling rbc = new RoomBuildingCalling();
                        if (lstRoomBuildingLobbyCallSettingModelPre[i].lstBooLobby[j])
                        {
                            rbc.strLobby = lstRoomBuildingLobbyCallSettingModelPre[0].lstStrLobby[j].ToString();
                            rbc.strBuilding = lstRoomBuildingLobbyCallSettingModelPre[i].StrBuilding;
                            rbc.booCheck = true;
                        }
                        else
                        {
                            rbc.strLobby = lstRoomBuildingLobbyCallSettingModelPre[0].lstStrLobby[j].ToString();
                            rbc.strBuilding = lstRoomBuildingLobbyCallSettingModelPre[i].StrBuilding;
                            rbc.booCheck = false;
                        }
                        lstRoomBuildingCalling.Add(rbc);
                    }
                }
            }

            // ii is the current number of lobby columns; every row built below ends with exactly
            // ii checks and ii colors.
            int ii = roomBuildingLobbyCallSettingModel.lstStrLobby.Count;
            roomBuildingLobbyCallSettingControl = roomBuildingLobbyCallSettingModel;

            List<bool> lstBool = new List<bool>();
            List<string> lstNameLobby = new List<string>();

            int intBoolCount = 0;
            string strBuildingName = string.Empty;
            for (int i = 0; i < _lstBuildingSettingModel.Count; i++)
            {
                // With a single building the label is fixed, so an old single-building row matches
                // it even if the building was renamed.
                if (_lstBuildingSettingModel.Count == 1)
                {
                    strBuildingName = "Room in Building";
                    roomBuildingLobbyCallSettingModel.StrBuilding = "Room in Building";
                }
                else
                {
                    strBuildingName = "Room in " + _lstBuildingSettingModel[i].StrBuildingName;
                    roomBuildingLobbyCallSettingModel.StrBuilding = "Room in " + _lstBuildingSettingModel[i].StrBuildingName;
                }

                //Neu co roi thi so sanh lai o checkbox, neu chua thi them moi
                lstNameLobby = new List<string>();
                lstBool = new List<bool>();
                // Known label: checks are merged from the old records; new label: every column
                // gets a default.
                if (lstBuildingName.Contains(strBuildingName))
                {
                    // For each old record of this label, columns that existed before are matched
                    // by name and copy the old check, while new columns get a default once,
                    // tracked in lstNameLobby. Example: old [A,B] checked true,false and current
                    // [C,A,B] give C default, then A true, then B false.
                    for (int j = 0; j < lstRoomBuildingCalling.Count; j++)
                    {
                        if (strBuildingName.Equals(lstRoomBuildingCalling[j].strBuilding))
                        {
                            for (int k = 0; k < ii; k++)
                            {
                                if (lstCommonLobbyName.Contains(roomBuildingLobbyCallSettingControl.lstStrLobby[k]))
                                {
                                    if (roomBuildingLobbyCallSettingControl.lstStrLobby[k].Equals(lstRoomBuildingCalling[j].strLobby))
                                    {
                                        lstBool.Add(lstRoomBuildingCalling[j].booCheck);
                                        lstNameLobby.Add(lstRoomBuildingCalling[j].strLobby);
                                        break;
                                    }
                                }
                                else
                                {
                                    bool booIsLobbyNameExist = false;
                                    for (int m = 0; m < lstNameLobby.Count; m++)
                                    {
                                        if (roomBuildingLobbyCallSettingControl.lstStrLobby[k] == lstNameLobby[m].ToString())
                                        {
                                            booIsLobbyNameExist = true;
                                            break;
                                        }
                                    }
                                    if (!booIsLobbyNameExist)
                                    {
                                        // Default check: true when the device's building index
                                        // equals this building's IntBuildingNumber or is 0, else
                                        // false.
                                        int indexOfSelectedDevice = CMFunction.GetBuildingIndexOfDevice(_lstCommonEquipmentSettingModel, _lstEquipmentSettingModel, roomBuildingLobbyCallSettingControl.lstStrLobby[k]);
                                        if (indexOfSelectedDevice == _lstBuildingSettingModel[i].IntBuildingNumber || indexOfSelectedDevice == 0)
                                        {
                                            lstBool.Add(true);
                                        }
                                        else
                                        {
                                            lstBool.Add(false);
                                        }
                                        lstNameLobby.Add(roomBuildingLobbyCallSettingControl.lstStrLobby[k]);

                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // No earlier row for this label, so each column gets the default by building
                    // index.
                    for (int k = 0; k < ii; k++)
                    {
                        int indexOfSelectedDevice = CMFunction.GetBuildingIndexOfDevice(_lstCommonEquipmentSettingModel, _lstEquipmentSettingModel, roomBuildingLobbyCallSettingControl.lstStrLobby[k]);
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
                // Columns still without a check are filled by position from index intBoolCount on,
                // which lines up when the unmatched columns are the last ones. Example: old [A,B],
                // current [A,B,C] give two merged checks, then C is defaulted here.
                if (intBoolCount < ii)
                {
                    for (int j = 0; j < ii - intBoolCount; j++)
                    {
                        int indexOfSelectedDevice = CMFunction.GetBuildingIndexOfDevice(_lstCommonEquipmentSettingModel, _lstEquipmentSettingModel, roomBuildingLobbyCallSettingControl.lstStrLobby[intBoolCount + j]);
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
                for (int j = 0; j < ii; j++)
                {
                    // Every column gets a true color flag, regardless of its check.
                    roomBuildingLobbyCallSettingModel.AddColor(true);
                }
                roomBuildingLobbyCallSettingModel.lstBooLobby = lstBool;
                _lstRoomBuildingLobbyCallSettingModel.Add(roomBuildingLobbyCallSettingModel);
                // A new object is started for the next building, so each added row is its own
                // instance.
                roomBuildingLobbyCallSettingModel = new RoomBuildingLobbyCallSettingModel();
            }

            // With no buildings the untouched template row, holding the lobby names and "Call" but
            // no label or checks, is added so the list ends non-empty.
            if (_lstRoomBuildingLobbyCallSettingModel.Count == 0)
            {
                _lstRoomBuildingLobbyCallSettingModel.Add(roomBuildingLobbyCallSettingModel);
            }
        }
        // Trường hợp reset, khởi tạo dữ liệu mới
        private void InitDataForlstRoomBuildingLobbyCallSettingModel()
        {
            if (_lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null ||
                _lstBuildingSettingModel == null || _lstRoomBuildingLobbyCallSettingModel == null)
                return;

            // Discards all earlier rows and checks; only current devices and buildings drive the
            // result.
            _lstRoomBuildingLobbyCallSettingModel.Clear();
            RoomBuildingLobbyCallSettingModel roomBuildingLobbyCallSettingModel = new RoomBuildingLobbyCallSettingModel();
            roomBuildingLobbyCallSettingModel.StrCall = "Call";
            RoomBuildingLobbyCallSettingModel roomBuildingLobbyCallSettingControl;

            //Tao tu bat dau den bay gio
            for (int i = 0; i < _lstCommonEquipmentSettingModel.Count; i++)
            {
                // Same column order as in the merge: common lobby stations first, then the nested
                // groups.
                if (_lstCommonEquipmentSettingModel[i].StrEquipmentName == "Lobby Station")
                {
                    roomBuildingLobbyCallSettingModel.AddLobbyName(_lstCommonEquipmentSettingModel[i].StrTerminal + _lstCommonEquipmentSettingModel[i].StrName);
                }
            }
            for (int i = 0; i < _lstEquipmentSettingModel.Count; i++)
            {
                for (int j = 0; j < _lstEquipmentSettingModel[i].Count; j++)
                {
                    if (_lstEquipmentSettingModel[i][j].StrEquipmentName == "Lobby Station")
                    {
                        roomBuildingLobbyCallSettingModel.AddLobbyName(_lstEquipmentSettingModel[i][j].StrTerminal + _lstEquipmentSettingModel[i][j].StrName);
                    }
                }
            }
            int ii = roomBuildingLobbyCallSettingModel.lstStrLobby.Count;
            roomBuildingLobbyCallSettingControl = roomBuildingLobbyCallSettingModel;
            // One row per building; each column gets a default check and a true color, and as in
            // the merge only the first row holds the lobby names.
            for (int i = 0; i < _lstBuildingSettingModel.Count; i++)
            {
                if (_lstBuildingSettingModel.Count == 1)
                {
                    roomBuildingLobbyCallSettingModel.StrBuilding = "Room in Building";
                }
                else
                {
                    roomBuildingLobbyCallSettingModel.StrBuilding = "Room in " + _lstBuildingSettingModel[i].StrBuildingName;
                }
                for (int o = 0; o < ii; o++)
                {
                    // Example: a lobby whose device reports building index 2 is checked in the row
                    // of building number 2 and unchecked elsewhere; one reporting 0 is checked in
                    // every row.
                    int indexOfSelectedDevice = CMFunction.GetBuildingIndexOfDevice(_lstCommonEquipmentSettingModel, _lstEquipmentSettingModel, roomBuildingLobbyCallSettingControl.lstStrLobby[o]);
                    if (indexOfSelectedDevice == _lstBuildingSettingModel[i].IntBuildingNumber || indexOfSelectedDevice == 0)
                    {
                        roomBuildingLobbyCallSettingModel.AddValue(true);
                    }
                    else
                    {
                        roomBuildingLobbyCallSettingModel.AddValue(false);
                    }
                    roomBuildingLobbyCallSettingModel.AddColor(true);
                }
                _lstRoomBuildingLobbyCallSettingModel.Add(roomBuildingLobbyCallSettingModel);
                roomBuildingLobbyCallSettingModel = new RoomBuildingLobbyCallSettingModel();
            }
            // No buildings: the template row alone is added.
            if (_lstRoomBuildingLobbyCallSettingModel.Count == 0)
            {
                _lstRoomBuildingLobbyCallSettingModel.Add(roomBuildingLobbyCallSettingModel);
            }
        }

        #region Event handle
        /// <summary>
        /// Replaces the check list of every row whose label equals strBuilding with the given
        /// model's list object, not a copy; the label comparison is ordinal and case-sensitive.
        /// </summary>
        public void dgvRoomLSCallOfLobbySettingControl_CellValueChanged(string strBuilding, RoomBuildingLobbyCallSettingModel roomBuildingLobbyCallSettingModel)
        {
            if (_lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null ||
                 _lstBuildingSettingModel == null || _lstRoomBuildingLobbyCallSettingModel == null)
                return;

            for (int i = 0; i < _lstRoomBuildingLobbyCallSettingModel.Count; i++)
            {
                if (_lstRoomBuildingLobbyCallSettingModel[i].StrBuilding == strBuilding)
                {
                    _lstRoomBuildingLobbyCallSettingModel[i].lstBooLobby = roomBuildingLobbyCallSettingModel.lstBooLobby;
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Record of one previous grid cell: lobby column name, row label and whether it was checked;
    /// used only during the merge.
    /// </summary>
    class RoomBuildingCalling
    {
        private string _strLobby;
        private string _strBuilding;
        private bool _booCheck;
        public string strLobby
        {
            get
            {
                return _strLobby;
            }

            set
            {
                _strLobby = value;
            }
        }

        public string strBuilding
        {
            get
            {
                return _strBuilding;
            }

            set
            {
                _strBuilding = value;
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
