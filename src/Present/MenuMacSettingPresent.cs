/*
 * Loads lobby, door and room device settings from the project's CSV data on a background worker,
 * lets the MAC-setting screen and its per-cell dialogs edit their MAC addresses, and writes
 * everything back. The constructor starts GetDataFromFile behind a progress bar. That worker sorts
 * each lobby/door entry into a lobby list, a door list or a backup list by matching it to
 * equipment records. The Save*MacAddress methods run every new address through ValidateMacAddr,
 * which checks the format and looks for the same address in the room, door and lobby lists.
 * SaveDataToFile merges and reorders the lobby/door lists before writing them, and
 * UpdateResultFolder deletes result files whose MAC is no longer assigned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using PCtool.Common;
using PCtool.Model;
using PCtool.View;
using ProgressBar = PCtool.View.ProgressBar;
using System.Drawing;
using System.Threading;

namespace PCtool.Present
{
    /// <summary>
    /// Keeps the loaded data as per-building nested lists; the outer index is the building index
    /// that the Save methods and cell-edit dialogs receive.
    /// </summary>
    public class MenuMacSettingPresent
    {
        private MenuMacSetting _frmMenuMacSetting = null;

        /// <summary>
        /// Room data nested three deep: building, then a group within it, then detail entries; each
        /// detail carries its own MAC and a list of management sensors with their own MACs.
        /// </summary>
        private List<List<List<DetailDeviceSettingModel>>> _lstRoomDevices = new List<List<List<DetailDeviceSettingModel>>>();
        private List<List<LobbyDoorSettingModel>> _lstLobbyDevices = new List<List<LobbyDoorSettingModel>>();
        private List<List<LobbyDoorSettingModel>> _lstDoorDevices = new List<List<LobbyDoorSettingModel>>();
        /// <summary>
        /// Equipment shared across buildings; GetDataFromFile matches lobby/door entries against it
        /// as well as against each building's own equipment.
        /// </summary>
        public static List<EquipmentSettingModel> lstEquipCommon = new List<EquipmentSettingModel>();
        /// <summary>
        /// MAC addresses already written; the full constructor replaces it with an empty list and
        /// ShowWrittenMac may reload it from file.
        /// </summary>
        public static List<string> lstWrittenMac = new List<string>();
        /// <summary>
        /// Lobby/door entries that matched no equipment record; they are not edited or validated
        /// against, but bw_SaveDataToFile and UpdateResultFolder still include them.
        /// </summary>
        private List<List<LobbyDoorSettingModel>> _lstLobbyDoorBackup = new List<List<LobbyDoorSettingModel>>();

        public static bool booInitOK = false;   // Variable to check if Init process done.
        public static bool booShowDescription = true;
        public static bool booWritten = false;

        private CSVPresent _csvPresent = null;

        /// <summary>
        /// Per-building counters sized after loading; IsAllMacNotSet treats the table as untouched
        /// while every value is 0.
        /// </summary>
        public static List<List<int>> lstSettingMacProgress;
        public static List<List<int>> lstSettingMacTotal;

        /// <summary>
        /// Every lobby/door entry per building in the order it was read; bw_SaveDataToFile uses it
        /// to restore that order after the entries were split by kind.
        /// </summary>
        List<List<LobbyDoorSettingModel>> lstOldLobbyDoor = new List<List<LobbyDoorSettingModel>>();

        public MenuMacSettingPresent() { }

        public MenuMacSettingPresent(MenuMacSetting frmMenuMacSetting,
                                List<List<List<DetailDeviceSettingModel>>> lstRoomDevices,
                                List<List<LobbyDoorSettingModel>> lstLobbyDevices,
                                List<List<LobbyDoorSettingModel>> lstDoorDevices,
                                bool isUserOpen = true)
        {
            // These public static flags keep their values from any earlier presenter, so they are
            // reset here; booInitOK becomes true again only when GetDataFromFile finishes every
            // read.
            booInitOK = false;
            booShowDescription = true;

            this._frmMenuMacSetting = frmMenuMacSetting;

            // The caller's list objects are stored rather than copied, so the Clear and Add calls
            // in GetDataFromFile fill the door and lobby lists the caller holds.
            this._lstRoomDevices = lstRoomDevices;
            this._lstDoorDevices = lstDoorDevices;
            this._lstLobbyDevices = lstLobbyDevices;

            this._csvPresent = new CSVPresent();
            lstWrittenMac = new List<string>();

            // The progress bar is passed to the worker as its argument; the worker updates and
            // closes it, and that close is what ends ShowDialog below.
            ProgressBar frmProgressBar = new ProgressBar("Loading data...");
            BackgroundWorker bwPresent = new BackgroundWorker();
            bwPresent.WorkerReportsProgress = true;
            bwPresent.WorkerSupportsCancellation = true;
            bwPresent.DoWork += new DoWorkEventHandler(GetDataFromFile);
            bwPresent.RunWorkerAsync(frmProgressBar);

            frmProgressBar.UpdateProgress(5);
            if (isUserOpen)
            {
                // ShowDialog blocks until the worker calls CallClose; BooCompleted is set only on
                // the success path, so any read failure leaves IsCancelDisplay true.
                frmProgressBar.ShowDialog();
                frmMenuMacSetting.IsCancelDisplay = !frmProgressBar.BooCompleted;
            }
            else
            {
                // Waits for the worker so the lists are complete before they are read below.
                while (bwPresent.IsBusy)
                {
                    // DoEvents keeps UI messages flowing while this thread waits, because in this
                    // branch the progress bar is never shown.
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            }

            if (bwPresent.IsBusy)
            {
                bwPresent.CancelAsync();
            }

            // The tables are sized only now, after loading, so intRowCount reflects the loaded
            // room data rather than the list passed in.
            int intRowCount = this._lstRoomDevices.Count;
            lstSettingMacProgress = CMFunction.CreateTwoDimensionList<int>(intRowCount, 3, 0);
            lstSettingMacTotal = CMFunction.CreateTwoDimensionList<int>(intRowCount, 3, 0);
        }

        /// <summary>
        /// Worker body started by the constructor; it reports progress only through the progress
        /// bar it receives as its argument, not through ReportProgress.
        /// </summary>
        private void GetDataFromFile(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker senderObj = sender as BackgroundWorker;
            ProgressBar frmProgressBar = (ProgressBar)e.Argument;

            int intResult = 0;

            List<List<LobbyDoorSettingModel>> lstLobbyDoor = new List<List<LobbyDoorSettingModel>>();
            List<List<EquipmentSettingModel>> lstEquipments = new List<List<EquipmentSettingModel>>();
            // Fresh lists are created and the shared ones cleared, so a reload never appends to
            // earlier data.
            lstEquipCommon = new List<EquipmentSettingModel>();
            _lstLobbyDoorBackup = new List<List<LobbyDoorSettingModel>>();
            lstOldLobbyDoor = new List<List<LobbyDoorSettingModel>>();
            _lstRoomDevices.Clear();
            _lstDoorDevices.Clear();
            _lstLobbyDevices.Clear();

            // Each read returns 0 on success; any other code goes to HandleResult, and the bar is
            // then closed without BooCompleted. The remaining reads and the classification are
            // skipped, which leaves booInitOK false.
            intResult = _csvPresent.ReadLobbyDoorSettingData(ref lstLobbyDoor);
            frmProgressBar.UpdateProgress(20);
            if (intResult != 0)
            {
                CMFunction.HandleResult(intResult);
                frmProgressBar.CallClose();
                return;
            }

            intResult = _csvPresent.ReadEquipmentSettingData(ref lstEquipments);
            frmProgressBar.UpdateProgress(40);
            if (intResult != 0)
            {
                CMFunction.HandleResult(intResult);
                frmProgressBar.CallClose();
                return;
            }

            frmProgressBar.UpdateProgress(60);
            intResult = _csvPresent.ReadCommonEquipmentSettingData(ref lstEquipCommon);
            if (intResult != 0)
            {
                CMFunction.HandleResult(intResult);
                frmProgressBar.CallClose();
                return;
            }

            intResult = _csvPresent.ReadAllDetailDeviceSettingData(ref _lstRoomDevices);
            frmProgressBar.UpdateProgress(80);
            if (intResult != 0)
            {
                CMFunction.HandleResult(intResult);

                frmProgressBar.CallClose();
                return;
            }

            // lstEquipments is indexed with the same building index i as lstLobbyDoor, so both
            // data sets must list their buildings in the same order.
            for (int i = 0; i < lstLobbyDoor.Count; i++)
            {
                List<EquipmentSettingModel> lstBuildingEquipments = lstEquipments[i];
                _lstLobbyDevices.Add(new List<LobbyDoorSettingModel>());
                _lstDoorDevices.Add(new List<LobbyDoorSettingModel>());
                _lstLobbyDoorBackup.Add(new List<LobbyDoorSettingModel>());
                lstOldLobbyDoor.Add(new List<LobbyDoorSettingModel>());
                for (int j = 0; j < lstLobbyDoor[i].Count; j++)
                {
                    // isFound records whether any equipment matched. isDoor starts true and is
                    // cleared by any match whose equipment name is Lobby Station, so a single such
                    // match makes the entry a lobby even if other matches are not lobbies.
                    bool isFound = false;
                    bool isDoor = true;
                    LobbyDoorSettingModel lobbyDoorSettingModel = lstLobbyDoor[i][j];
                    foreach (EquipmentSettingModel equipment in lstBuildingEquipments)
                    {
                        // The key joins terminal and name with nothing between them: terminal A
                        // with name 12 matches an entry named A12.
                        if (lobbyDoorSettingModel.StrLobbyDoor.Equals(equipment.StrTerminal + equipment.StrName))
                        {
                            isFound = true;
                            if (equipment.StrEquipmentName.Equals("Lobby Station"))
                            {
                                isDoor = false;
                            }
                        }
                    }
                    // Common equipment can also set isFound and clear isDoor; an entry that
                    // matches in both places is still added only once below.
                    foreach (EquipmentSettingModel equipment in lstEquipCommon)
                    {
                        if (lobbyDoorSettingModel.StrLobbyDoor.Equals(equipment.StrTerminal + equipment.StrName))
                        {
                            isFound = true;
                            if (equipment.StrEquipmentName.Equals("Lobby Station"))
                            {
                                isDoor = false;
                            }
                        }
                    }
                    // Matched entries go to the lobby or the door list according to isDoor, and
                    // unmatched ones go to the backup list; every entry is also recorded in
                    // lstOldLobbyDoor in read order.
                    if (isFound)
                    {
                        if (!isDoor)
                        {
                            _lstLobbyDevices[i].Add(lobbyDoorSettingModel);
                        }
                        else
                        {
                            _lstDoorDevices[i].Add(lobbyDoorSettingModel);
                        }
                    }
                    else
                    {
                        _lstLobbyDoorBackup[i].Add(lobbyDoorSettingModel);
                    }
                    lstOldLobbyDoor[i].Add(lobbyDoorSettingModel);
                }
            }

            // Reached only after all four reads succeed; BooCompleted is the value the constructor
            // copies into IsCancelDisplay.
            booInitOK = true;
            frmProgressBar.UpdateProgress(100);
            frmProgressBar.BooCompleted = true;

            // Holds the bar at 100 percent for half a second before the dialog closes.
            Thread.Sleep(500);

            frmProgressBar.CallClose();
        }

        /// <summary>
        /// Finds the first detail in the given building whose StrRoomName equals strRoomNo and
        /// stores the MAC in its sensor slot intDeviceNo. Errors are shown here through
        /// HandleResult and reported as -1. It returns 0 both on success and when no room matches
        /// or nothing is loaded.
        /// </summary>
        public int SaveRoomMacAddress(int intBuilding, string strRoomNo, int intDeviceNo, string strMacAdd)
        {
            // Save MacAddress,SequenceExecuted to data list
            if (this._lstRoomDevices.Count > 0)
            {
                DetailDeviceSettingModel DetailDeviceSettingModel;
                for (int i = 0; i < this._lstRoomDevices[intBuilding].Count; i++)
                {
                    for (int j = 0; j < this._lstRoomDevices[intBuilding][i].Count; j++)
                    {
                        DetailDeviceSettingModel = this._lstRoomDevices[intBuilding][i][j];
                        if (DetailDeviceSettingModel.StrRoomName.Equals(strRoomNo))
                        {
                            // ValidateMacAddr counts monitor-sensor MACs with no name exclusion,
                            // so it can report this slot's own current address as a duplicate; the
                            // comparison with the slot's current value lets an unchanged address
                            // through.
                            int result = ValidateMacAddr(strRoomNo, strMacAdd);
                            if (result == 45 && strMacAdd != DetailDeviceSettingModel.ManagementSensorSettingModel[intDeviceNo].StrMacAddress)
                            {
                                CMFunction.HandleResult(45);
                                return -1;
                            }
                            else if (result == 46)
                            {
                                CMFunction.HandleResult(46);
                                return -1;
                            }
                            // intDeviceNo is not range-checked here; it must be a valid index into
                            // the matched detail's sensor list.
                            DetailDeviceSettingModel.ManagementSensorSettingModel[intDeviceNo].StrMacAddress = strMacAdd;
                            return 0;
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Stores a door-station MAC and returns a code instead of showing one: 46 for a bad
        /// format, 45 for a duplicate other than the entry's current value, 1004 after storing, and
        /// 0 when nothing matches. Room entries are searched first, then the building's door list.
        /// </summary>
        public int SaveDSMacAddress(int intBuildingIndex, string strName, string strMacAdress)
        {
            bool isMatchToLabel = false;
            if (this._lstRoomDevices.Count > 0)
            {
                for (int j = 0; j < this._lstRoomDevices[intBuildingIndex].Count; j++)
                {
                    for (int k = 0; k < this._lstRoomDevices[intBuildingIndex][j].Count; k++)
                    {
                        string strRoomName = this._lstRoomDevices[intBuildingIndex][j][k].StrRoomName;
                        // Room entries that have a building name are matched as building,
                        // asterisk, room. For building B2 and room 101 the caller must pass
                        // B2*101, while a blank building name means just 101.
                        if (!string.IsNullOrEmpty(this._lstRoomDevices[intBuildingIndex][j][k].StrBuildingName))
                        {
                            strRoomName = this._lstRoomDevices[intBuildingIndex][j][k].StrBuildingName + "*" + strRoomName;
                        }
                        if (strRoomName.Equals(strName))
                        {
                            int result = ValidateMacAddr(strName, strMacAdress);
                            if (result == 45 && strMacAdress != this._lstRoomDevices[intBuildingIndex][j][k].StrMacAddress)
                            {
                                return 45;
                            }
                            else if (result == 46)
                            {
                                return 46;
                            }
                            // The door-station MAC lives on the room detail itself, not in its
                            // sensor list; ValidateMacAddr checks that field only where BooDoor is
                            // set.
                            this._lstRoomDevices[intBuildingIndex][j][k].StrMacAddress = strMacAdress;
                            return 1004;
                        }

                    }
                }
            }

            if (!isMatchToLabel)
            {
                // Reached only when no room entry matched, since a match returns above; door
                // entries are matched on StrLobbyDoor.
                if (this._lstDoorDevices.Count > 0)
                {
                    for (int i = 0; i < this._lstDoorDevices[intBuildingIndex].Count; i++)
                    {
                        if (this._lstDoorDevices[intBuildingIndex][i].StrLobbyDoor.Equals(strName))
                        {
                            int result = ValidateMacAddr(strName, strMacAdress);
                            if (result == 45 && strMacAdress != this._lstDoorDevices[intBuildingIndex][i].StrMacAddress)
                            {
                                return 45;
                            }
                            else if (result == 46)
                            {
                                return 46;
                            }
                            this._lstDoorDevices[intBuildingIndex][i].StrMacAddress = strMacAdress;
                            return 1004;
                        }
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// The caller gives the lobby entry's position directly, so no search happens. strName
        /// serves only to stop ValidateMacAddr from counting the entry's own address when it scans
        /// the door and lobby lists.
        /// </summary>
        public int SaveLSMacAddress(int intBuildingNumber, int intListIndex, string strName, string strMacAddress)
        {
            int result = ValidateMacAddr(strName, strMacAddress);
            if (result == 45 && strMacAddress != this._lstLobbyDevices[intBuildingNumber][intListIndex].StrMacAddress)
            {
                return 45;
            }
            else if (result == 46)
            {
                return 46;
            }
            else 
            {
                _lstLobbyDevices[intBuildingNumber][intListIndex].StrMacAddress = strMacAddress;
                return 1004;
            }
        }

        /// <summary>
        /// Runs bw_SaveDataToFile behind a modal progress bar. IsFinishTask is true only if the
        /// worker reached the end of its try block; an exception skips BooCompleted, while the
        /// finally block still closes the bar.
        /// </summary>
        public void SaveDataToFile()
        {
            ProgressBar frmProgressBar = new ProgressBar("Saving data...");

            BackgroundWorker bwPresent = new BackgroundWorker();
            bwPresent.WorkerReportsProgress = true;
            bwPresent.WorkerSupportsCancellation = true;
            bwPresent.DoWork += new DoWorkEventHandler(bw_SaveDataToFile);
            bwPresent.RunWorkerAsync(frmProgressBar);

            frmProgressBar.UpdateProgress(0);

            frmProgressBar.ShowDialog();
            _frmMenuMacSetting.IsFinishTask = frmProgressBar.BooCompleted;

            if (bwPresent.IsBusy)
            {
                bwPresent.CancelAsync();
            }
        }

        private void bw_SaveDataToFile(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker senderObj = sender as BackgroundWorker;
            ProgressBar frmProgressBar = (ProgressBar)e.Argument;

            // Builds one combined list per building in the order lobby, door, backup. This is what
            // goes to the lobby/door CSV, while the .bin files get only the lobby and door lists.
            List<List<LobbyDoorSettingModel>> lstSettingModel = new List<List<LobbyDoorSettingModel>>();
            for (int i = 0; i < this._lstLobbyDevices.Count; i++)
            {
                lstSettingModel.Add(new List<LobbyDoorSettingModel>());
                for (int j = 0; j < this._lstLobbyDevices[i].Count; j++)
                {
                    lstSettingModel[i].Add(this._lstLobbyDevices[i][j]);
                }
                for (int k = 0; k < this._lstDoorDevices[i].Count; k++)
                {
                    lstSettingModel[i].Add(this._lstDoorDevices[i][k]);
                }
                for (int k = 0; k < this._lstLobbyDoorBackup[i].Count; k++)
                {
                    lstSettingModel[i].Add(this._lstLobbyDoorBackup[i][k]);
                }
            }
            // The first pass reorders each building's combined list to follow lstOldLobbyDoor,
            // with rearrange true so no MAC is copied. Because of the i != j test, nothing runs
            // when there is only one building.
            for (int i = 0; i < lstSettingModel.Count; i++)
            {
                for (int j = 0; j < lstSettingModel.Count; j++)
                {
                    if (i != j)
                    {
                        SortLobbyDoorList(lstOldLobbyDoor[i], lstSettingModel[i], true);
                        SortLobbyDoorList(lstOldLobbyDoor[j], lstSettingModel[j], true);
                    }
                }
            }

            // The second pass walks every ordered pair of different buildings. It reorders list j
            // to follow list i and copies a MAC from i into a same-named entry in j that has none.
            for (int i = 0; i < lstSettingModel.Count; i++)
            {
                for (int j = 0; j < lstSettingModel.Count; j++)
                {
                    if (i != j)
                    {
                        SortLobbyDoorList(lstSettingModel[i], lstSettingModel[j]);
                    }
                }
            }

            try
            {
                // All outputs go under the current project's option folder; the two .bin files are
                // written before the CSV, and progress stays at 0 until those three writes finish.
                string strOptionFolderPath = Path.Combine(StartApplicationForm.strCurProjectPath, CMConstant.OPTION_FOLDER);
                CMFunction.SerializeObject(_lstLobbyDevices, Path.Combine(strOptionFolderPath, "LobbyDevices.bin"));
                CMFunction.SerializeObject(_lstDoorDevices, Path.Combine(strOptionFolderPath, "DoorDevices.bin"));
                _csvPresent.WriteLobbyDoorSettingData(lstSettingModel);

                frmProgressBar.UpdateProgress(20);
                _csvPresent.WriteWrittenMacData(lstWrittenMac);
                frmProgressBar.UpdateProgress(40);
                _csvPresent.WriteAllDetailDeviceSettingData(_lstRoomDevices);

                frmProgressBar.UpdateProgress(100);
                frmProgressBar.BooCompleted = true;

                Thread.Sleep(500);
            }
            finally
            {
                // Closing in finally ends the modal ShowDialog in SaveDataToFile even when a write
                // throws.
                frmProgressBar.CallClose();
            }
        }

        /// <summary>
        /// Each cell-edit handler opens its dialog modally and passes this presenter with the same
        /// lists that SaveDataToFile later writes; the call returns once the dialog closes.
        /// </summary>
        public void RoomMonitor_CellEdit(int intBuildingIndex, DataGridView dgvDataGridView)
        {
            MenuRMMacIndividual menuRMMacIndividual = new MenuRMMacIndividual(intBuildingIndex, dgvDataGridView, this, _lstRoomDevices);
            menuRMMacIndividual.ShowDialog();
        }

        public void DoorStation_CellEdit(int intBuildingIndex, DataGridView dgvGridview)
        {
            MenuDSMacIndividual menuDSMacIndividual = new MenuDSMacIndividual(intBuildingIndex, dgvGridview, this, _lstRoomDevices, _lstDoorDevices);
            menuDSMacIndividual.ShowDialog();
        }

        public void LobbyStation_CellEdit(int intBuildingIndex, DataGridView dgvGridview)
        {
            MenuLSMacIndividual menuLSMacIndividual = new MenuLSMacIndividual(intBuildingIndex, dgvGridview, this, _lstLobbyDevices);
            menuLSMacIndividual.ShowDialog();
        }

        /// <summary>
        /// Returns 46 when the address fails the format check, 45 when it is already in use, and 0
        /// otherwise. Room detail MACs count only where BooDoor is set and sensor MACs only where
        /// BooMonitor is set, with no exclusion by name. Door and lobby entries count only when
        /// their StrLobbyDoor differs from strEquipName, and backup entries are not searched.
        /// </summary>
        private int ValidateMacAddr(string strEquipName, string strMacAddr)
        {
            bool isDuplicat = false;
            if (!Validator.IsValidMACAddress(strMacAddr))
            {
                return 46;
            }
            {
                DetailDeviceSettingModel detailDeviceSettingModel;
                for (int i = 0; i < this._lstRoomDevices.Count; i++)
                {
                    for (int j = 0; j < this._lstRoomDevices[i].Count; j++)
                    {
                        for (int k = 0; k < this._lstRoomDevices[i][j].Count; k++)
                        {
                            detailDeviceSettingModel = this._lstRoomDevices[i][j][k];
                            if ((detailDeviceSettingModel.BooDoor) && strMacAddr.Equals(detailDeviceSettingModel.StrMacAddress))
                            {
                                isDuplicat = true;
                                break;
                            }
                            for (int l = 0; l < detailDeviceSettingModel.ManagementSensorSettingModel.Count; l++)
                            {
                                if (detailDeviceSettingModel.ManagementSensorSettingModel[l].BooMonitor && strMacAddr.Equals(detailDeviceSettingModel.ManagementSensorSettingModel[l].StrMacAddress))
                                {
                                    isDuplicat = true;
                                    break;
                                }
                            }
                            // Each break leaves only one loop level; these isDuplicat checks carry
                            // the stop outward, so the scan ends at the first hit.
                            if (isDuplicat)
                                break;
                        }
                        if (isDuplicat)
                            break;
                    }
                    if (isDuplicat)
                        break;
                }

                if (!isDuplicat)
                {
                    for (int i = 0; i < this._lstDoorDevices.Count; i++)
                    {
                        for (int j = 0; j < this._lstDoorDevices[i].Count; j++)
                        {
                            if (strMacAddr.Equals(this._lstDoorDevices[i][j].StrMacAddress) && !this._lstDoorDevices[i][j].StrLobbyDoor.Equals(strEquipName))
                            {
                                isDuplicat = true;
                                break;
                            }
                        }
                        if (isDuplicat)
                            break;
                    }
                }

                if (!isDuplicat)
                {
                    for (int i = 0; i < this._lstLobbyDevices.Count; i++)
                    {
                        for (int j = 0; j < this._lstLobbyDevices[i].Count; j++)
                        {
                            if (strMacAddr.Equals(this._lstLobbyDevices[i][j].StrMacAddress) && !this._lstLobbyDevices[i][j].StrLobbyDoor.Equals(strEquipName))
                            {
                                isDuplicat = true;
                                break;
                            }
                        }
                        if (isDuplicat)
                            break;
                    }
                }

                if (isDuplicat)
                {
                    return 45;
                }
            }

            return 0;
        }

        /// <summary>
        /// True only when every counter in lstSettingMacProgress is 0; an empty table also gives
        /// true.
        /// </summary>
        private bool IsAllMacNotSet()
        {
            foreach (List<int> lstBuilding in lstSettingMacProgress)
            {
                foreach (int intBuilding in lstBuilding)
                {
                    if (intBuilding != 0)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Reloads the written list from file only when some progress counter is nonzero; otherwise
        /// it keeps the in-memory list. Each written address then recolors matching cells in every
        /// MAC control's grids: columns 2 to 5 of the room monitor grid, column 2 of the door grid
        /// and column 1 of the lobby grid.
        /// </summary>
        public void ShowWrittenMac()
        {
            if (!IsAllMacNotSet())
            {
                lstWrittenMac = _csvPresent.ReadWrittenMacData();
            }

            foreach (string strMac in lstWrittenMac)
            {
                foreach (MenuMacControl frmMenuMacControl in MenuMacSetting.lstMenuMacControl)
                {
                    foreach (DataGridViewRow row in frmMenuMacControl.dgvRoomMonitor.Rows)
                    {
                        for (int i = 2; i < 6; i++)
                        {
                            // Matching uses exact string equality, so a difference in case or
                            // separator leaves the cell uncolored.
                            if (row.Cells[i].Value.ToString().Equals(strMac))
                            {
                                row.Cells[i].Style.BackColor = CMConstant.WRITTEN_COLOR;
                                row.Cells[i].Style.ForeColor = Color.White;
                            }
                        }
                    }
                    foreach (DataGridViewRow row in frmMenuMacControl.dgvDoorStation.Rows)
                    {
                        if (row.Cells[2].Value.ToString().Equals(strMac))
                        {
                            row.Cells[2].Style.BackColor = CMConstant.WRITTEN_COLOR;
                            row.Cells[2].Style.ForeColor = Color.White;
                        }
                    }
                    foreach (DataGridViewRow row in frmMenuMacControl.dgvLobbyStation.Rows)
                    {
                        if (row.Cells[1].Value.ToString().Equals(strMac))
                        {
                            row.Cells[1].Style.BackColor = CMConstant.WRITTEN_COLOR;
                            row.Cells[1].Style.ForeColor = Color.White;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reorders lstLobbyDoor2 so that entries named as in lstLobbyDoor sit at the same
        /// positions, by swapping each found entry into index i. For [A, B] against [B, A], index 0
        /// finds A at 1 and swaps, which gives [A, B]. With rearrange false it also fills missing
        /// MACs from the first list.
        /// </summary>
        private void SortLobbyDoorList(List<LobbyDoorSettingModel> lstLobbyDoor, 
                                        List<LobbyDoorSettingModel> lstLobbyDoor2, 
                                        bool rearrange = false)
        {
            
            for (int i = 0; i < lstLobbyDoor.Count && i < lstLobbyDoor2.Count; i++)
            {
                int intLookingIndex = FindLobbyDoor(lstLobbyDoor2, lstLobbyDoor[i]);
                // Nothing moves when the entry is already at i or its name is absent from
                // lstLobbyDoor2, which FindLobbyDoor reports as -1.
                if (i != intLookingIndex && intLookingIndex != -1)
                {
                    var lobbyDoorSettingModel = lstLobbyDoor2[i];
                    lstLobbyDoor2[i] = lstLobbyDoor2[intLookingIndex];
                    lstLobbyDoor2[intLookingIndex] = lobbyDoorSettingModel;
                }
                // This indexes lstLobbyDoor2[i], so the loop stops at the shorter list.
                if(rearrange == false)
                {
                    // Synchronize two list of Mac setting
                    if (!string.IsNullOrEmpty(lstLobbyDoor[i].StrMacAddress) && string.IsNullOrEmpty(lstLobbyDoor2[i].StrMacAddress)
                        && lstLobbyDoor[i].StrLobbyDoor.Equals(lstLobbyDoor2[i].StrLobbyDoor))
                    {
                        // The copy only fills an empty MAC and never overwrites one. It also
                        // requires both entries to share StrLobbyDoor, since position i is left
                        // unchanged when no match was found.
                        lstLobbyDoor2[i].StrMacAddress = lstLobbyDoor[i].StrMacAddress;
                    }
                }
            }
        }

        /// <summary>
        /// Linear search by StrLobbyDoor that returns the first matching index, or -1 when none
        /// matches.
        /// </summary>
        private int FindLobbyDoor(List<LobbyDoorSettingModel> lstLobbyDoor, LobbyDoorSettingModel lookingLobbyDoorSettingModel)
        {
            for (int i = 0; i < lstLobbyDoor.Count; i++)
            {
                if (lstLobbyDoor[i].StrLobbyDoor.Equals(lookingLobbyDoorSettingModel.StrLobbyDoor))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// These pass-through methods need the form given to the full constructor; with the
        /// parameterless constructor _frmMenuMacSetting stays null.
        /// </summary>
        public void MoveVerticalScroll(int intRowIndex)
        {
            _frmMenuMacSetting.MoveVerticalScrollRM(intRowIndex);
        }

        public void MoveVerticalScrollDS(int intRowIndex)
        {
            _frmMenuMacSetting.MoveVerticalScrollDS(intRowIndex);
        }

        public void UpdateSettingMacProgress()
        {
            _frmMenuMacSetting.UpdateSettingMacProgress();
        }

        /// <summary>
        /// Deletes result .txt files in the project's result folder whose MAC no longer belongs to
        /// any device. The kept set gathers non-blank MACs from lobby, door and backup entries and
        /// from every room detail whatever its BooDoor flag. Sensor MACs are kept only where
        /// BooMonitor is set.
        /// </summary>
        public void UpdateResultFolder()
        {
            string strResultFolderPath = Path.Combine(CMConstant.ROOT_FOLDER_PATH, StartApplicationForm.strCurNameProject, CMConstant.FTP_RESULT_FOLDER);
            if (Directory.Exists(strResultFolderPath))
            {
                HashSet<string> hashMacAddresses = new HashSet<string>();
                for (int i = 0; i < _lstLobbyDevices.Count; i++)
                {
                    for (int j = 0; j < _lstLobbyDevices[i].Count; j++)
                    {
                        if (!string.IsNullOrWhiteSpace(_lstLobbyDevices[i][j].StrMacAddress))
                        {
                            hashMacAddresses.Add(_lstLobbyDevices[i][j].StrMacAddress);
                        }
                    }
                    for (int j = 0; j < _lstDoorDevices[i].Count; j++)
                    {
                        if (!string.IsNullOrWhiteSpace(_lstDoorDevices[i][j].StrMacAddress))
                        {
                            hashMacAddresses.Add(_lstDoorDevices[i][j].StrMacAddress);
                        }
                    }
                    for (int j = 0; j < _lstLobbyDoorBackup[i].Count; j++)
                    {
                        if (!string.IsNullOrWhiteSpace(_lstLobbyDoorBackup[i][j].StrMacAddress))
                        {
                            hashMacAddresses.Add(_lstLobbyDoorBackup[i][j].StrMacAddress);
                        }
                    }
                }

                for (int i = 0; i < _lstRoomDevices.Count; i++)
                {
                    for (int j = 0; j < _lstRoomDevices[i].Count; j++)
                    {
                        for (int k = 0; k < _lstRoomDevices[i][j].Count; k++)
                        {
                            if (!string.IsNullOrWhiteSpace(_lstRoomDevices[i][j][k].StrMacAddress))
                            {
                                hashMacAddresses.Add(_lstRoomDevices[i][j][k].StrMacAddress);
                            }
                            for (int l = 0; l < _lstRoomDevices[i][j][k].ManagementSensorSettingModel.Count; l++)
                            {
                                if (!_lstRoomDevices[i][j][k].ManagementSensorSettingModel[l].BooMonitor)
                                {
                                    continue; // Go next
                                }
                                else if (!string.IsNullOrWhiteSpace(_lstRoomDevices[i][j][k].ManagementSensorSettingModel[l].StrMacAddress))
                                {
                                    hashMacAddresses.Add(_lstRoomDevices[i][j][k].ManagementSensorSettingModel[l].StrMacAddress);
                                }
                            }
                        }
                    }
                }

                List<string> lstFileNames = new List<string>(Directory.EnumerateFiles(strResultFolderPath, "*.txt"));
                foreach (string strFileName in lstFileNames)
                {
                    // Only names of exactly 20 characters are considered: 3 leading characters and
                    // then a 17-character MAC written with underscores. For example
                    // abc00_11_22_33_44_55 gives 00:11:22:33:44:55, which is then looked up as an
                    // exact, case-sensitive string.
                    if (Path.GetFileNameWithoutExtension(strFileName).Length != 20)
                    {
                        continue;
                    }
                    string strMacAddress = Path.GetFileNameWithoutExtension(strFileName).Substring(3).Replace("_", ":");
                    if (!hashMacAddresses.Contains(strMacAddress))
                    {
                        try
                        {
                            // Delete failures are swallowed, so one file that cannot be removed
                            // does not stop the rest of the loop.
                            File.Delete(strFileName);
                        }
                        catch
                        {
                        }
                    }

                }
            }
        }
    }
}
