/*
 * Loads the saved lobby/door, equipment, common-equipment and room-device settings on a background
 * worker while a modal progress dialog is shown, then sorts each building's lobby/door entries
 * into lobby, door and unmatched lists. The lists passed to the constructor are cleared and
 * refilled in place, so the caller sees the loaded data; booInitOK and the dialog's completed flag
 * show whether every read succeeded. Afterwards the form reads terminal result text files from the
 * project's result folder, colors grid cells by their status and shows per-building counters that
 * callers raise through IncreaseProgress and IncreaseTerminalTotal. The static status list built
 * there is what ShowResultContentFile searches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using PCtool.Common;
using PCtool.Model;
using PCtool.View;
using ProgressBar = PCtool.View.ProgressBar;

namespace PCtool.Present
{
    public class ConfirmationFormPresent
    {
        public const string STATUS_OK = "OK";
        public const string STATUS_FAIL = "NG";
        private ConfirmationForm _frmConfirmation;
        private List<List<List<DetailDeviceSettingModel>>> _lstRoomDevices;
        private List<List<LobbyDoorSettingModel>> _lstLobbyDevices;
        private List<List<LobbyDoorSettingModel>> _lstDoorDevices;
        /// <summary>
        /// Filled by the worker from the common equipment settings; being static, it holds the last
        /// loaded list for every instance.
        /// </summary>
        public static List<EquipmentSettingModel> lstEquipCommon;
        private List<List<LobbyDoorSettingModel>> _lstLobbyDoorBackup;
        /// <summary>
        /// Counter grids of (door building count + 1) rows by 3 columns, indexed by building then
        /// terminal type, rebuilt by the constructor and ResetAllValue.
        /// </summary>
        private List<List<int>> _lstTerminalConfirmationProgress;
        private List<List<int>> _lstTerminalConfirmationTotal;
        /// <summary>
        /// Static list from the last UpdateTerminalSettingStatus call; ShowResultContentFile
        /// searches it, so that update must have run first.
        /// </summary>
        public static List<TerminalSettingStatusModel> _lstTerminalStatus;
        private CSVPresent _csvPresent;
        private string strTerminalSettingStatusFolder;
        /// <summary>
        /// Set true by the worker only after every read has succeeded and the entries are sorted.
        /// </summary>
        public bool booInitOK;
        /// <summary>
        /// The worker changes the shared lists only under this lock, after checking for
        /// cancellation; once the constructor has cancelled under it, the lists stay as they are.
        /// </summary>
        private readonly object _objDataLock = new object();

        public ConfirmationFormPresent(ConfirmationForm frmConfirmation,
           List<List<List<DetailDeviceSettingModel>>> lstRoomDevices, List<List<LobbyDoorSettingModel>> lstLobbyDevices,
            List<List<LobbyDoorSettingModel>> lstDoorDevices, string projectFolder)
        {
            booInitOK = false;
            _frmConfirmation = frmConfirmation;
            _lstRoomDevices = lstRoomDevices;
            _lstDoorDevices = lstDoorDevices;
            _lstLobbyDevices = lstLobbyDevices;
            _csvPresent = new CSVPresent();

            // Load data form file
            ProgressBar progess = new ProgressBar("Loading data...");
            // The worker gets the progress dialog as its argument and closes it itself, on success
            // or on the first failed read.
            BackgroundWorker bworkFileOpening = new BackgroundWorker();
            bworkFileOpening.WorkerReportsProgress = true;
            bworkFileOpening.WorkerSupportsCancellation = true;
            bworkFileOpening.DoWork += GetDataFromFile;
            bworkFileOpening.RunWorkerAsync(progess);
            // Add dummy percent
            progess.UpdateProgress(5);
            // ShowDialog blocks until the dialog is closed, so the lines below see loading either
            // finished or stopped.
            progess.ShowDialog();

            // Check interrupt files reading
            _frmConfirmation.IsCancelDisplay = !progess.BooCompleted;
            // If the worker is still running it is cancelled here, and it stops at its next locked
            // check without touching the lists again.
            lock (_objDataLock)
            {
                if (bworkFileOpening.IsBusy)
                {
                    bworkFileOpening.CancelAsync();
                }
            }

            // Rows come from the door list as loaded, plus one, each with three zeroed columns;
            // for example two buildings give a 3 by 3 grid.
            int intRows = _lstDoorDevices.Count;
            this._lstTerminalConfirmationProgress = CMFunction.CreateTwoDimensionList<int>(intRows + 1, 3, 0);
            this._lstTerminalConfirmationTotal = CMFunction.CreateTwoDimensionList<int>(intRows + 1, 3, 0);
            // Result files are read from ROOT_FOLDER_PATH, then projectFolder, then
            // FTP_RESULT_FOLDER.
            strTerminalSettingStatusFolder = Path.Combine(CMConstant.ROOT_FOLDER_PATH, projectFolder, CMConstant.FTP_RESULT_FOLDER);
        }

        /// <summary>
        /// Re-reads every result file on each call, so new or changed files are picked up; cells
        /// are colored per status before the grid is resized and the counters shown.
        /// </summary>
        public void UpdateTerminalSettingStatus()
        {
            _lstTerminalStatus = GetAllTerminalSettingStatus(strTerminalSettingStatusFolder);
            foreach (TerminalSettingStatusModel terminalSettingStatus in _lstTerminalStatus)
            {
                _frmConfirmation.ColorCell(terminalSettingStatus);
            }
            // Resize from columns then
            this._frmConfirmation.ResizeUnknownGridview();
            this._frmConfirmation.ShowSettingTerminalProgress(this._lstTerminalConfirmationProgress, this._lstTerminalConfirmationTotal);
        }

        /// <summary>
        /// The building index must be below the door building count plus one and the type within 0
        /// to 2, the sizes set by the constructor or ResetAllValue.
        /// </summary>
        public void IncreaseProgress(int intBuildingIndex, int intTerminalType)
        {
            this._lstTerminalConfirmationProgress[intBuildingIndex][intTerminalType]++;
        }

        public void IncreaseTerminalTotal(int intBuildingIndex, int intTerminalType)
        {
            this._lstTerminalConfirmationTotal[intBuildingIndex][intTerminalType]++;
        }

        /// <summary>
        /// Replaces both grids with zeroed ones sized from the current door list, so a changed
        /// building count resizes them.
        /// </summary>
        public void ResetAllValue()
        {
            int intRows = _lstDoorDevices.Count;
            this._lstTerminalConfirmationProgress = CMFunction.CreateTwoDimensionList<int>(intRows + 1, 3, 0);
            this._lstTerminalConfirmationTotal = CMFunction.CreateTwoDimensionList<int>(intRows + 1, 3, 0);
        }

        /// <summary>
        /// Runs on the worker thread. Each stage reads one CSV through CSVPresent and raises the
        /// dialog toward 20, 40, 60, 80 and 100; the first non-zero result is reported through
        /// CMFunction.HandleResult and ends the load with the dialog closed and BooCompleted left
        /// false.
        /// </summary>
        private void GetDataFromFile(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            ProgressBar progess = (ProgressBar)e.Argument;
            int intResult = 0;
            bool booResultA;
            bool booResultB;
            List<List<LobbyDoorSettingModel>> lstBuildingLobbyDoor = new List<List<LobbyDoorSettingModel>>();

            // Lobby Setting Data and Door Staion Setting Data
            intResult = this._csvPresent.ReadLobbyDoorSettingData(ref lstBuildingLobbyDoor);
            progess.UpdateProgress(20);
            LobbyDoorSettingModel lobbyDoor_;
            List<List<EquipmentSettingModel>> lstBuildingEquipment = new List<List<EquipmentSettingModel>>();
            lstEquipCommon = new List<EquipmentSettingModel>();
            _lstLobbyDoorBackup = new List<List<LobbyDoorSettingModel>>();
            // The shared lists are cleared right after the first read and before its result is
            // checked, so a failed load leaves them empty.
            lock (_objDataLock)
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                _lstRoomDevices.Clear();
                _lstDoorDevices.Clear();
                _lstLobbyDevices.Clear();
            }
            if (intResult != 0)
            {
                CMFunction.HandleResult(intResult, string.Empty);
                progess.CallClose();
            }
            else
            {
                // Equipment Setting Data
                intResult = this._csvPresent.ReadEquipmentSettingData(ref lstBuildingEquipment);
                progess.UpdateProgress(40);
                if (intResult != 0)
                {
                    CMFunction.HandleResult(intResult, string.Empty);
                    progess.CallClose();
                }
                else
                {
                    // Common Equipment Setting Data
                    progess.UpdateProgress(60);
                    // Fills the static common list that the sorting below also matches against.
                    intResult = this._csvPresent.ReadCommonEquipmentSettingData(ref lstEquipCommon);
                    if (intResult != 0)
                    {
                        CMFunction.HandleResult(intResult, string.Empty);
                        progess.CallClose();
                    }
                    else
                    {
                        // Detail Device Setting Data
                        lock (_objDataLock)
                        {
                            if (worker.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }
                            intResult = this._csvPresent.ReadAllDetailDeviceSettingData(ref _lstRoomDevices);
                        }
                        progess.UpdateProgress(80);
                        if (intResult != 0)
                        {
                            CMFunction.HandleResult(intResult, string.Empty);
                            progess.CallClose();
                        }
                        else
                        {

                            lock (_objDataLock)
                            {
                                if (worker.CancellationPending)
                                {
                                    e.Cancel = true;
                                    return;
                                }
                                // Buildings follow the lobby/door data, so the equipment list read
                                // earlier must have at least as many buildings.
                                for (int i = 0; i < lstBuildingLobbyDoor.Count; i++)
                                {
                                    List<EquipmentSettingModel> lstCurrentEquipmentSettingModel = lstBuildingEquipment[i];
                                    _lstLobbyDevices.Add(new List<LobbyDoorSettingModel>());
                                    _lstDoorDevices.Add(new List<LobbyDoorSettingModel>());
                                    _lstLobbyDoorBackup.Add(new List<LobbyDoorSettingModel>());
                                    for (int j = 0; j < lstBuildingLobbyDoor[i].Count; j++)
                                    {
                                        // booResultA records whether any equipment in this
                                        // building or the common list has terminal plus name equal
                                        // to the entry; booResultB stays true unless a matching
                                        // one is a "Lobby Station". Example: entry "T1" matching
                                        // terminal "T", name "1" of type "Lobby Station" goes to
                                        // the lobby list, the same match of another type goes to
                                        // the door list, and no match goes to the backup list.
                                        booResultA = false;
                                        booResultB = true;
                                        lobbyDoor_ = lstBuildingLobbyDoor[i][j];
                                        foreach (EquipmentSettingModel equipment in lstCurrentEquipmentSettingModel)
                                        {
                                            if (lobbyDoor_.StrLobbyDoor.Equals(equipment.StrTerminal + equipment.StrName))
                                            {
                                                booResultA = true;
                                                if (equipment.StrEquipmentName.Equals("Lobby Station"))
                                                {
                                                    booResultB = false;
                                                }
                                            }
                                        }
                                        foreach (EquipmentSettingModel equipmentCommon in lstEquipCommon)
                                        {
                                            if (lobbyDoor_.StrLobbyDoor.Equals(equipmentCommon.StrTerminal + equipmentCommon.StrName))
                                            {
                                                booResultA = true;

                                                if (equipmentCommon.StrEquipmentName.Equals("Lobby Station"))
                                                {
                                                    booResultB = false;
                                                }
                                            }
                                        }
                                        if (booResultA)
                                        {
                                            if (booResultB == false)
                                            {
                                                this._lstLobbyDevices[i].Add(lobbyDoor_);
                                            }
                                            else
                                            {
                                                this._lstDoorDevices[i].Add(lobbyDoor_);
                                            }
                                        }
                                        else
                                        {
                                            _lstLobbyDoorBackup[i].Add(lobbyDoor_);
                                        }

                                    }

                                }
                                // Set inside the lock together with the sorted lists, so a
                                // cancelled load never reports success.
                                this.booInitOK = true;
                            }
                            progess.UpdateProgress(100);
                            progess.BooCompleted = true;
                            // The full bar stays shown for 500 ms before the dialog closes, which
                            // lets the constructor go on.
                            Thread.Sleep(500);
                            progess.CallClose();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Skips files whose names give no known type and files without a "Room No." value; each
        /// kept file is opened once per key, three times in all.
        /// </summary>
        private List<TerminalSettingStatusModel> GetAllTerminalSettingStatus(string strFolderPath)
        {
            List<TerminalSettingStatusModel> lstTerminalSettingStatus = new List<TerminalSettingStatusModel>();
            List<string> lstFiles = CMFunction.GetFileNamesFromDirectory(strFolderPath);
            foreach (string strFile in lstFiles)
            {
                TerminalType terminalType = GetTypeResultFile(strFile);
                if (terminalType == TerminalType.UNKNOWN)
                {
                    continue;
                }
                string strResultFileFullPath = Path.Combine(strFolderPath, strFile);

                TerminalSettingStatusModel terminalSettingStatus = new TerminalSettingStatusModel(terminalType,
                    this.GetSectiontValueFromResultFile(strResultFileFullPath, "Room No.(LS/DS Name)="),
                    this.GetSectiontValueFromResultFile(strResultFileFullPath, "result="),
                    this.GetSectiontValueFromResultFile(strResultFileFullPath, "cause="),
                    strResultFileFullPath);
                if (terminalSettingStatus.StrIdentity != string.Empty)
                {
                    lstTerminalSettingStatus.Add(terminalSettingStatus);
                }
            }
            return lstTerminalSettingStatus;
        }

        /// <summary>
        /// Returns the text after the first '=' on the first line containing the key, cut at any
        /// further '=' and with double quotes removed; for example result="OK" gives OK. A missing
        /// file, missing key or read error gives an empty string.
        /// </summary>
        private string GetSectiontValueFromResultFile(string strFileName, string strSection)
        {
            string strLine;
            string StrContent = string.Empty;
            string[] strSpltArr = null;
            try
            {
                if (File.Exists(strFileName))
                {
                    StreamReader sr = new StreamReader(strFileName);
                    while ((strLine = sr.ReadLine()) != null)
                    {
                        if (strLine.IndexOf(strSection) != -1)
                        {
                            strSpltArr = strLine.Split('=');
                            StrContent = strSpltArr[1];
                            break;
                        }
                    }
                    sr.Close();
                }

            }
            catch (Exception)
            {

            }
            StrContent = StrContent.Replace("\"", "");
            return StrContent;
        }

        /// <summary>
        /// The name must contain ".txt" anywhere, then "LS", "DS" and "RM" are tried in that order,
        /// case-sensitive, so a name holding both "LS" and "DS" counts as a lobby station.
        /// </summary>
        private TerminalType GetTypeResultFile(string strFile)
        {
            if (strFile.Contains(".txt") == false)
            {
                return TerminalType.UNKNOWN;
            }
            if (strFile.Contains("LS"))
            {
                return TerminalType.LOBBY_STATION;
            }
            else if (strFile.Contains("DS"))
            {
                return TerminalType.DOOR_STATION;
            }
            else if (strFile.Contains("RM"))
            {
                return TerminalType.ROOM_MONITOR;
            }
            return TerminalType.UNKNOWN;
        }

        /// <summary>
        /// Matches when the given identity contains an item's identity as a substring and the types
        /// agree; the first such item in list order has its whole file shown, for example "101-2"
        /// matches identity "101".
        /// </summary>
        public static void ShowResultContentFile(string strIdentity, TerminalType terminalType)
        {
            foreach (TerminalSettingStatusModel item in _lstTerminalStatus)
            {
                if (strIdentity.Contains(item.StrIdentity) && item.TerminalType == terminalType)
                {
                    MessageBox.Show(File.ReadAllText(item.StrContentFile), item.StrIdentity, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            MessageBox.Show("Result file of this device doesn't exist!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
