/*
 * Saves the settings tab that is currently selected to CSV files once it passes validation. It
 * also builds the derived building and common data on a background worker while a modal progress
 * dialog is shown. btnSave_Click picks its branch from SettingTabControl.SelectedIndex, and the
 * CSVPresent writers persist the form's model lists. CreateNumberingPlan starts bw_DoWork with the
 * dialog as its argument and blocks on ShowDialog. bw_DoWork runs DoGenerating, which converts the
 * models, publishes them to static fields of StartApplicationForm, serializes them into the
 * project's option folder, writes CSV and JSON output, and closes the dialog. bw_DoLoadCSV is a
 * worker body of the same shape for loading CSV data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using PCtool.Present;
using PCtool.Model;
using System.IO;
using PCtool.Common;
using Newtonsoft.Json;

namespace PCtool.View
{
    public partial class HomeSettingForm : Form
    {
        //======================================================================================================
        //MEMO        :Save button
        //======================================================================================================
        private void btnSave_Click(object sender, EventArgs e)
        {
            // A fresh CSVPresent is built from the building list on every click. Each case below
            // writes only the files belonging to the selected tab, so other tabs' unsaved edits
            // are not persisted here.
            preCSV = new CSVPresent(lstBuildingSettingModel);
            switch (SettingTabControl.SelectedIndex)
            {
                case 0:           //BuildingSetting
                    // Validator methods return 0 when no errors are found. Any other value skips
                    // the write and leaves the existing CSV files untouched.
                    if (Validator.CheckdgvBuildingSetting(dgvBuildingSetting) == 0)
                    {
                        preCSV.WriteBuildingSettingData(lstBuildingSettingModel);
                    }
                    break;                
                case 1:           //RoomSetting
                    if (Validator.CheckErrdgvRoomSetting(lstBuildingSettingModel, lstRoomSettingModel, lstRoomSettingTitleControl) == 0)
                    { 
                        preCSV.WriteRoomSettingData(lstRoomSettingModel);
                    }
                    break;
                case 2:           //DeviceSetting               
                    bool booHasDHCP = false;
                    // The DHCP flag passed to the device validator is taken from the first cell of
                    // dgvControlBoxcheck. A null cell leaves it false, and bool.Parse throws if
                    // the cell text is not a boolean string.
                    if (dgvControlBoxcheck.Rows[0].Cells[0].Value != null && bool.Parse(dgvControlBoxcheck.Rows[0].Cells[0].Value.ToString()) == true)
                    {
                        booHasDHCP = true;
                    }

                    // The device, building-device, common, other-building and other-common files
                    // are written only when this check returns 0.
                    if (Validator.CheckErrdgvDeviceSetting(commonDeviceSettingModel, otherCommonDeviceSettingModel, lstDeviceSettingModel, lstRoomSettingModel, lstBuildingDeviceSettingModel, lstOtherBuildingDeviceSettingModel, booHasDHCP, false) == 0)
                    {
                        preCSV.WriteDeviceSettingData(lstDeviceSettingModel);
                        preCSV.WriteBuildingDeviceSettingData(lstBuildingDeviceSettingModel);

                        preCSV.WriteBuildingCommonDeviceSettingData(commonDeviceSettingModel);
                        preCSV.WriteOtherBuildingDeviceSettingData(lstOtherBuildingDeviceSettingModel);
                        preCSV.WriteOtherBuildingCommonDeviceSettingData(otherCommonDeviceSettingModel);


                        // The control box, DHCP and language model is also persisted on a device
                        // save, not only from the Option tab.
                        preCSV.WriteControlBoxDHCPLanguageSettingData(controlBoxDHCPLanguageSettingModel);
                    }
                    break;
                case 3:           //LobbyServer
                    if (Validator.CheckdgvLobbyServerSetting(lstCommonLobbyServerSettingModel, lstLobbyServerSettingModel) == 0)
                    {
                        preCSV.WriteCommonLobbyServerSettingData(lstCommonLobbyServerSettingModel);
                        preCSV.WriteLobbyServerSettingData(lstLobbyServerSettingModel);
                    }
                    break;
                case 4:           //Equipment Setting
                    // The selected equipment sub-tab is kept in the field intEquipmentSettingIndex
                    // before the control is switched to sub-tab 0 for validation, and then to
                    // sub-tab 1 once the room names pass.
                    intEquipmentSettingIndex = tctEquipmentSetting.SelectedIndex;
                    tctEquipmentSetting.SelectedIndex = 0;

                    if (Validator.CheckErrdgvRoomNameSetting(lstRoomNameSettingModel) == 0)
                    {
                        tctEquipmentSetting.SelectedIndex = 1;
                        preCSV.WriteRoomNameSettingData(lstRoomNameSettingModel);
                        preCSV.WriteEquipmentSettingData(lstEquipmentSettingModel);
                        preCSV.WriteCommonEquipmentSettingData(lstCommonEquipmentSettingModel);
                        // Lobby server data is written here as well when the flag is set. Both
                        // flags are cleared before writing, so a later equipment save does not
                        // rewrite the lobby server files unless the flag is set again.
                        if (booWriteCSVLobbyServerSetting == true)
                        {
                            booWriteCSVLobbyServerSetting = false;
                            booNewOrImportLobbyServerSetting = false;
                            preCSV.WriteCommonLobbyServerSettingData(lstCommonLobbyServerSettingModel);
                            preCSV.WriteLobbyServerSettingData(lstLobbyServerSettingModel);
                        }
                    }
                    break;
                case 5:           //Alarm/ARM Setting
                        // This tab has no validation step, so its lists are always written.
                        preCSV.WriteAlarmSettingData(lstAlarmSettingModel);
                        preCSV.WriteARMSettingData(lstARMSettingModel);
                        preCSV.WriteCallOfSensorReactionAheadSettingData(lstCallOfSensorReactionAheadSettingModel);

                        // For each detail device file type, the old files are cleared before
                        // writing. Entries removed from lstDetailDeviceSettingModel therefore do
                        // not survive in files of types 1 and 2.
                        preCSV.ClearAllCSVDetailDeviceFile(1);
                        preCSV.WriteInvididualDeviceSettingData(lstDetailDeviceSettingModel, 1);
                        preCSV.ClearAllCSVDetailDeviceFile(2);
                        preCSV.WriteInvididualDeviceSettingData(lstDetailDeviceSettingModel, 2);
                    break;
                case 6:           //Monitor Setting 
                    if (Validator.CheckErrdgvMonitorSetting(lstCallCenterSettingModel, lstLobbyDoorSettingModel, lstIPCSettingModel, lstMonitorSettingTitleControl) == 0)
                    {
                        preCSV.WriteCallCenterSettingData(lstCallCenterSettingModel);
                        preCSV.WriteLobbyDoorSettingData(lstLobbyDoorSettingModel);
                        preCSV.WriteIPCSettingData(lstIPCSettingModel);
                        preCSV.WriteRoomMonitorSettingData(lstRoomMonitorSettingModel);

                        // Types 3, 4 and 5 follow the same clear-then-write order, and only when
                        // the monitor validation returns 0.
                        preCSV.ClearAllCSVDetailDeviceFile(3);
                        preCSV.WriteInvididualDeviceSettingData(lstDetailDeviceSettingModel, 3);

                        preCSV.ClearAllCSVDetailDeviceFile(4);
                        preCSV.WriteInvididualDeviceSettingData(lstDetailDeviceSettingModel, 4);

                        preCSV.ClearAllCSVDetailDeviceFile(5);
                        preCSV.WriteInvididualDeviceSettingData(lstDetailDeviceSettingModel, 5);
                    }
                    break;
                case 7:           //Lobby Setting  
                    // Only the call-center register list is validated, but all five lobby-related
                    // lists are written when it passes.
                    if (Validator.CheckErrLobbySetting(lstCallCenterRegisterLobbySettingModel) == 0)
                    {
                        preCSV.WriteReceptionCallLobbySettingData(lstReceptionCallLobbySettingModel);
                        preCSV.WriteCallCenterRegisterLobbySettingData(lstCallCenterRegisterLobbySettingModel);
                        preCSV.WriteRoomBuildingLobbyCallSettingData(lstRoomBuildingLobbyCallSettingModel);
                        preCSV.WriteCallCenterForDoorSettingData(lstCallCenterForDoorStationModel);
                        preCSV.WriteRoomCallingForDoorSettingData(lstRoomCallingForDoorStationModel);
                    }
                    break;  
                   
                case 8:           //Option Setting  
                    // When the static booFromAddDelete is set, the model is reloaded from CSV
                    // first, so only the language from cbbLanguageSetting replaces the stored
                    // values.
                    if (HomeSettingForm.booFromAddDelete == true)
                    {
                        preCSV.ReadControlBoxDHCPLanguageSettingData(ref controlBoxDHCPLanguageSettingModel);
                        controlBoxDHCPLanguageSettingModel.StrLanguage = cbbLanguageSetting.Text;
                    }
                    // Runs whether or not the reload happened, so the in-memory model is always
                    // written on this tab.
                    preCSV.WriteControlBoxDHCPLanguageSettingData(controlBoxDHCPLanguageSettingModel);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns true only when the worker marked the progress dialog as completed. ShowDialog
        /// blocks the calling thread until the worker calls CallClose, so the result is read after
        /// generation has finished or failed.
        /// </summary>
        private bool CreateNumberingPlan()
        {
            
            ProgressBar pgrBar = new ProgressBar("Generating data...");

            System.ComponentModel.BackgroundWorker bw = new BackgroundWorker();
            bw.WorkerReportsProgress = true;
            bw.WorkerSupportsCancellation = true;

            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            // The worker is started before ShowDialog because ShowDialog does not return until the
            // dialog is closed. Progress is reset to 0 before the dialog appears.
            bw.RunWorkerAsync(pgrBar);
            pgrBar.UpdateProgress(0);
            pgrBar.ShowDialog();
            // Cancellation is requested if the worker is still running when the dialog returns.
            if (bw.IsBusy)
            {
                bw.CancelAsync();
            }

            if (pgrBar.BooCompleted == true)
            {
                return true;

            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Builds one ConnectedLobbyModel per lobby column of dgvRoomLSCall, starting at column 1,
        /// with each row standing for a building. A non-null cell adds the building's name when its
        /// text equals "True" and an empty string otherwise, so positions stay aligned with
        /// buildings. A null cell adds nothing.
        /// </summary>
        public List<ConnectedLobbyModel> GetLobbyConnectToBuilding()
        {
            List<ConnectedLobbyModel> lstConnectedLobby = new List<ConnectedLobbyModel>();

            for (int j = 1; j < _LobbySettingControl.dgvRoomLSCall.ColumnCount; j++)     //column 0 is the building name
            {
                ConnectedLobbyModel tempConnectedLobbyModel = new ConnectedLobbyModel();
                tempConnectedLobbyModel.LstConnectedBuilding = new List<string>();
                tempConnectedLobbyModel.Name = _LobbySettingControl.dgvRoomLSCall.Columns[j].HeaderText;        
                // In descending sort the rows are in reverse building order, so row i is mapped to
                // building RowCount-(i+1). With 3 rows, row 0 maps to building 2 and row 2 maps to
                // building 0. The loop also runs from the last row down, so the names are still
                // added in building order.
                if (_LobbySettingControl.dgvRoomLSCall.SortOrder.Equals(SortOrder.Descending))
                {
                    for (int i = _LobbySettingControl.dgvRoomLSCall.RowCount - 1; i >= 0; i--)
                    {
                        if (_LobbySettingControl.dgvRoomLSCall.Rows[i].Cells[j].Value != null)
                        {
                            // Boolean.TrueString is "True" and Equals is case-sensitive, so only
                            // that exact text counts as connected.
                            if (_LobbySettingControl.dgvRoomLSCall.Rows[i].Cells[j].Value.ToString().Equals(Boolean.TrueString))
                            {
                                tempConnectedLobbyModel.LstConnectedBuilding.Add(lstBuildingSettingModel[_LobbySettingControl.dgvRoomLSCall.RowCount - (i + 1)].StrBuildingName);
                            }
                            else
                            {
                                tempConnectedLobbyModel.LstConnectedBuilding.Add("");
                            }
                        }
                    }
                }
                else
                {
                    // In any other sort state, row i is taken to be building i in
                    // lstBuildingSettingModel.
                    for (int i = 0; i < _LobbySettingControl.dgvRoomLSCall.RowCount; i++)
                    {
                        if (_LobbySettingControl.dgvRoomLSCall.Rows[i].Cells[j].Value != null)
                        {
                            if (_LobbySettingControl.dgvRoomLSCall.Rows[i].Cells[j].Value.ToString().Equals(Boolean.TrueString))
                            {
                                tempConnectedLobbyModel.LstConnectedBuilding.Add(lstBuildingSettingModel[i].StrBuildingName);
                            }
                            else
                            {
                                tempConnectedLobbyModel.LstConnectedBuilding.Add("");
                            }
                        }
                    }
                }
                lstConnectedLobby.Add(tempConnectedLobbyModel);
            }
            return lstConnectedLobby;
        }

        /// <summary>
        /// Runs on the worker thread and reports progress from 20 to 100 in stages. A failing stage
        /// reports its own result code through CMFunction.HandleResult and returns false, and
        /// bw_DoWork then closes the dialog with BooCompleted left false.
        /// </summary>
        private bool DoGenerating(ProgressBar pgrBar)
        {
            List<ConnectedLobbyModel> lstConnectedLobby = new List<ConnectedLobbyModel>();

            CommonInfoModel commonInfo = new CommonInfoModel();
            List<BuildingInfoModel> lstBuildingInfo = new List<BuildingInfoModel>();
            List<BuildingEquipInfoModel> lstBuildingEquipInfo = new List<BuildingEquipInfoModel>();
            BuildingInfoConverting infoConvert = new BuildingInfoConverting(booNeedCleanBackup);

            try
            {
                bool booHasDHCP = false;
                bool booHasControlBox = false;
                try
                {
                    // After an add/delete, the DHCP and control box flags come from the saved CSV
                    // rather than the grids. The static flag is cleared so the next run reads the
                    // grids.
                    if (booFromAddDelete == true)
                    {
                        CSVPresent csvCheck = new CSVPresent();
                        ControlBoxDHCPLanguageSettingModel controlBoxDHCPLanguageSettingModelTemp = new ControlBoxDHCPLanguageSettingModel();
                        booFromAddDelete = false;
                        csvCheck.ReadControlBoxDHCPLanguageSettingData(ref controlBoxDHCPLanguageSettingModelTemp);
                        booHasDHCP = controlBoxDHCPLanguageSettingModelTemp.BooDHCP;
                        booHasControlBox = controlBoxDHCPLanguageSettingModelTemp.BooControlbox;
                    }
                    else
                    {
                        // A null cell value throws here, which is caught below and reported as
                        // code 1100.
                        booHasDHCP = bool.Parse(dgvDHCPcheck.Rows[0].Cells[0].Value.ToString());
                        booHasControlBox = bool.Parse(dgvControlBoxcheck.Rows[0].Cells[0].Value.ToString());
                    }
                    
                 }
                 catch (Exception ex)
                {
                    CMFunction.HandleResult(1100, string.Empty);
                    return false;
                }
                try
                {
                    commonInfo = infoConvert.ConvertCommonInfo(booHasControlBox, booHasDHCP, commonDeviceSettingModel, lstCommonEquipmentSettingModel);
                    // The converted common info is published to StartApplicationForm before the
                    // building conversion, which receives commonInfo by ref.
                    StartApplicationForm._commonInfo = commonInfo;
                }
                catch (Exception ex)
                {
                    CMFunction.HandleResult(1101, string.Empty);
                    return false;
                }
                pgrBar.UpdateProgress(20);
                // When booControlBoxCheck is false, strLobbyServerName is set to terminal plus
                // name of a selected lobby server entry. The break only exits the inner loop, so a
                // later building list with a selection overwrites an earlier one. Any selected
                // common entry then overrides both. For example, with selections in building lists
                // 0 and 1 and in the common list, the common entry's name is kept.
                if (booControlBoxCheck == false)
                {
                    for (int i = 0; i < lstLobbyServerSettingModel.Count; i++)
                    {
                        for (int j = 0; j < lstLobbyServerSettingModel[i].Count; j++)
                        {
                            if (lstLobbyServerSettingModel[i][j].BooSelect == true)
                            {
                                strLobbyServerName = lstLobbyServerSettingModel[i][j].StrTerminal + lstLobbyServerSettingModel[i][j].StrName;
                                break;
                            }
                        }
                    }
                    for (int i = 0; i < lstCommonLobbyServerSettingModel.Count; i++)
                    {
                        if (lstCommonLobbyServerSettingModel[i].BooSelect == true)
                        {
                            strLobbyServerName = lstCommonLobbyServerSettingModel[i].StrTerminal + lstCommonLobbyServerSettingModel[i].StrName;
                            break;
                        }
                    }
                }
                string strPath;
                try
                {
                    // Fills lstBuildingInfo and lstBuildingEquipInfo and may update commonInfo.
                    // These and the form's model lists are then handed to StartApplicationForm's
                    // static fields.
                    infoConvert.ConvertBuildingInfo(booHasControlBox, booHasDHCP, lstEquipmentSettingModel, lstDeviceSettingModel, lstBuildingDeviceSettingModel, ref lstBuildingInfo, ref lstBuildingEquipInfo, ref commonInfo);
                    StartApplicationForm._lstBuildingInfo = lstBuildingInfo;
                    StartApplicationForm._lstBuildingEquipInfo = lstBuildingEquipInfo;
                    StartApplicationForm._lstDetailDeviceSettingModel = lstDetailDeviceSettingModel;
                    StartApplicationForm._lstRoomMonitorSettingModel = lstRoomMonitorSettingModel;
                    StartApplicationForm._lstLobbyDoorSettingModel = lstLobbyDoorSettingModel;
                    StartApplicationForm._lstCallOfSensorReactionAheadSettingModel = lstCallOfSensorReactionAheadSettingModel;
                    StartApplicationForm._lstReceptionCallLobbySettingModel = lstReceptionCallLobbySettingModel;
                    StartApplicationForm._controlBoxDHCPLanguageSettingModel = controlBoxDHCPLanguageSettingModel;
                    StartApplicationForm._lstLobbyServerSettingModel = lstLobbyServerSettingModel;
                    StartApplicationForm._lstCommonLobbyServerSettingModel = lstCommonLobbyServerSettingModel;
                    StartApplicationForm._lstDeviceSettingModel = lstDeviceSettingModel;
                    StartApplicationForm._lstCallCenterRegisterLobbySettingModel = lstCallCenterRegisterLobbySettingModel;
                    StartApplicationForm._lstCallCenterSettingModel = lstCallCenterSettingModel;
                    StartApplicationForm._lstRoomBuildingLobbyCallSettingModel = lstRoomBuildingLobbyCallSettingModel;
                    StartApplicationForm._lstCallCenterForDoorStationModel = lstCallCenterForDoorStationModel;
                    StartApplicationForm._lstRoomCallingForDoorStationModel = lstRoomCallingForDoorStationModel;

                    // Every model is serialized to a .bin file in the project's option folder. A
                    // failure in conversion, publishing or any of these writes is reported as
                    // 1102.
                    strPath = Path.Combine(StartApplicationForm.strCurProjectPath, CMConstant.OPTION_FOLDER);
                    CMFunction.SerializeObject(commonInfo, Path.Combine(strPath, "CommonInfo.bin"));
                    CMFunction.SerializeObject(lstBuildingInfo, Path.Combine(strPath, "BuildingInfo.bin"));
                    CMFunction.SerializeObject(lstBuildingEquipInfo, Path.Combine(strPath, "BuildingEquipInfo.bin"));
                    CMFunction.SerializeObject(lstDetailDeviceSettingModel, Path.Combine(strPath, "DetailDeviceSettingModel.bin"));
                    CMFunction.SerializeObject(lstRoomMonitorSettingModel, Path.Combine(strPath, "RoomMonitorSettingModel.bin"));
                    CMFunction.SerializeObject(lstLobbyDoorSettingModel, Path.Combine(strPath, "LobbyDoorSettingModel.bin"));
                    CMFunction.SerializeObject(lstCallOfSensorReactionAheadSettingModel, Path.Combine(strPath, "CallOfSensorReactionAheadSettingModel.bin"));
                    CMFunction.SerializeObject(lstReceptionCallLobbySettingModel, Path.Combine(strPath, "ReceptionCallLobbySettingModel.bin"));
                    CMFunction.SerializeObject(controlBoxDHCPLanguageSettingModel, Path.Combine(strPath, "ControlBoxDHCPLanguageSettingModel.bin"));
                    CMFunction.SerializeObject(lstCommonLobbyServerSettingModel, Path.Combine(strPath, "CommonLobbyServerSettingModel.bin"));
                    CMFunction.SerializeObject(lstLobbyServerSettingModel, Path.Combine(strPath, "LobbyServerSettingModel.bin"));
                    CMFunction.SerializeObject(lstCallCenterRegisterLobbySettingModel, Path.Combine(strPath, "CallCenterRegisterLobbySettingModel.bin"));
                    CMFunction.SerializeObject(lstCallCenterForDoorStationModel, Path.Combine(strPath, "CallCenterForDoorStationModel.bin"));
                    CMFunction.SerializeObject(lstRoomCallingForDoorStationModel, Path.Combine(strPath, "RoomCallingForDoorStationModel.bin"));
                    CMFunction.SerializeObject(lstRoomBuildingLobbyCallSettingModel, Path.Combine(strPath, "RoomBuildingLobbyCallSettingModel.bin"));

                    CMFunction.SerializeObject(lstCallCenterSettingModel, Path.Combine(strPath, "CallCenterSettingModel.bin"));
                    CMFunction.SerializeObject(otherCommonDeviceSettingModel, Path.Combine(strPath, "OtherCommonDeviceSettingModel.bin"));
                    CMFunction.SerializeObject(commonDeviceSettingModel, Path.Combine(strPath, "CommonDeviceSettingModel.bin"));
                    CMFunction.SerializeObject(lstDeviceSettingModel, Path.Combine(strPath, "DeviceSettingModel.bin"));
                    CMFunction.SerializeObject(lstIPCSettingModel, Path.Combine(strPath, "IPCSettingModel.bin"));
                 }
                catch (Exception ex)
                {
                    CMFunction.HandleResult(1102, string.Empty);
                    return false;
                }
                

                pgrBar.UpdateProgress(40);
                // Storing common info and building info is not wrapped in its own try. An
                // exception in these steps reaches the outer catch, which logs it and returns
                // false without a result code.
                if (commonInfo != null)
                {
                    infoConvert.StoreCommonInfo(commonInfo);
                }
                pgrBar.UpdateProgress(50);
                
                pgrBar.UpdateProgress(60);
                if (lstBuildingInfo != null)
                {
                    infoConvert.StoreBuildingInfoToFile_CSV(lstBuildingInfo, lstBuildingEquipInfo, commonInfo);
                    pgrBar.UpdateProgress(70);
                    infoConvert.StoreBuildingInfoToFile_JSON(lstBuildingInfo, lstBuildingEquipInfo, commonInfo, lstCallCenterSettingModel, lstReceptionCallLobbySettingModel);
                    // The terminal monitor JSON is written indented next to the .bin files. A
                    // failure while writing it is swallowed, so generation still continues.
                    if (BuildingInfoConverting.lstTerminalJSONMonitorSetting != null)
                    {
                        try
                        {
                            string JSONStringMonitorSetting = JsonConvert.SerializeObject(BuildingInfoConverting.lstTerminalJSONMonitorSetting, Newtonsoft.Json.Formatting.Indented);
                            File.WriteAllText(Path.Combine(strPath, "TerminalJSONMonitorSetting.json"), JSONStringMonitorSetting);
                        }
                        catch (Exception ex)
                        {
                            
                        }
                        
                    }
                }
                pgrBar.UpdateProgress(80);
                try
                {
                    // The lobby-to-building connections are read from the lobby grid and passed by
                    // ref to StoreConnectedLobby_JSON. A failure in either step is reported as
                    // 1103.
                    lstConnectedLobby = GetLobbyConnectToBuilding();
                    pgrBar.UpdateProgress(90);
                    infoConvert.StoreConnectedLobby_JSON(lstBuildingInfo, ref lstConnectedLobby);
                }
                catch (Exception ex)
                {
                    CMFunction.HandleResult(1103, string.Empty);
                    return false;
                }
                // This runs only when the lobby step succeeds. On failure, bw_DoWork closes the
                // modal dialog.
                pgrBar.UpdateProgress(100);
                // BooCompleted must be set before CallClose so that CreateNumberingPlan sees true
                // when ShowDialog returns.
                pgrBar.BooCompleted = true;
                pgrBar.CallClose();
                return true;
            }
            catch(Exception ex)
            {
                // Any exception not handled by the stage catches is only written to the console.
                // Returning false still makes bw_DoWork close the dialog.
                Console.WriteLine("Ex: ---" + ex);
                return false;

            }
        }

        /// <summary>
        /// The worker body for CreateNumberingPlan, with the progress dialog as its argument. On a
        /// false result it marks the dialog incomplete and closes it, ignoring any exception thrown
        /// while closing.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            ProgressBar pgrBar = (ProgressBar)e.Argument;

            if (DoGenerating(pgrBar) == false)
            {
                try
                {
                    pgrBar.BooCompleted = false;
                    pgrBar.CallClose();
                }
                catch (Exception ex)
                {

                }
            }


        }

        /// <summary>
        /// The worker body for loading CSV data. A false result from LoadAllDataFromCSV only queues
        /// message 2065 in queHandleMessage, while an exception marks the dialog incomplete and
        /// closes it here.
        /// </summary>
        private void bw_DoLoadCSV(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            ProgressBar pgrBar = (ProgressBar)e.Argument;
            try
            {
                if (LoadAllDataFromCSV(pgrBar) == false)
                {
                    queHandleMessage.Enqueue(2065);
                }

            }
            catch (Exception ex)
            {
                pgrBar.BooCompleted = false;
                pgrBar.CallClose();
            }
        }

    }
}
