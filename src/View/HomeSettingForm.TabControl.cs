/***************** System ******************/
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.IO;
using System.Management;
using System.Net.Sockets;

using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;

/***************** Common File ******************/
using PCtool.Common;
using PCtool.Model;
using PCtool.Present;

namespace PCtool.View
{
    public partial class HomeSettingForm : Form
    {
        #region SettingTabControl_----- การทำงาน SettingTabControl -----

        /// <param name="sender"> แท็บอะไก็ได้ </param>
        /// <param name="e"> event </param>
        private void SettingTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The Save button is shown on every tab change, whichever tab is entered, including
            // tab 0.
            btnSave.Show();
            // Restyles each header label in _lstTabNext by its position. The label whose index
            // equals SelectedIndex becomes bold and white, and every other label becomes regular
            // and GreenYellow. If the list has fewer entries than there are tabs, selecting a
            // later tab leaves no label highlighted.
            for (int a = 0; a < _lstTabNext.Count; a++)
            {
                if (a == SettingTabControl.SelectedIndex)
                {
                    // A new Font is built from the old family and size because a Font's style
                    // cannot be changed in place. Only the style differs between the two branches.
                    _lstTabNext[a].Font = new Font(_lstTabNext[a].Font.FontFamily, _lstTabNext[a].Font.Size, FontStyle.Bold);
                    _lstTabNext[a].ForeColor = Color.White;
                }
                else
                {
                    _lstTabNext[a].Font = new Font(_lstTabNext[a].Font.FontFamily, _lstTabNext[a].Font.Size, FontStyle.Regular);
                    _lstTabNext[a].ForeColor = Color.GreenYellow;
                }
            }
            // Back is disabled only on the first tab (index 0), since there is no earlier page to
            // return to. It is enabled on every other tab.
            if (SettingTabControl.SelectedIndex == 0)
            {
                btnBack.Enabled = false;
            }
            else
            {
                btnBack.Enabled = true;
            }
            // The progress bar is shown and reset to 0 before any work starts. The values passed
            // to UpdateProgressBar inside the cases are not always increasing (tab 3 can go 10,
            // 20, 25, 30, then 5). The bar always ends at 100 and is hidden after the switch.
            pgrBarAttached.Show();
            UpdateProgressBar(0);
            // A fresh CSVPresent is made from the building list on every tab change. Each case
            // uses it to write only the sections whose booWriteCSV... flag is still set.
            preCSV = new CSVPresent(lstBuildingSettingModel);
            // Each case follows the same pattern when a tab is entered. First it writes to CSV any
            // data that earlier pages marked as changed with a booWriteCSV... flag, then clears
            // that flag. Then it rebuilds the presenters for the page being entered if its
            // booCreate... flag is set. Rebuilding a page raises the booCreate flags of the pages
            // that depend on it, so edits flow forward through later tabs.
            switch (SettingTabControl.SelectedIndex)
            {
                // Tab 0 needs no writing or rebuilding. Only the header styling, Back state and
                // progress bar above apply.
                case 0:
                    break;
                case 1:

                    // On entering tab 1, the building settings are written if they changed.
                    // booNeedCleanBackup records that a CSV file was rewritten.
                    if (booWriteCSVBuildingSetting)
                    {
                        preCSV.WriteBuildingSettingData(lstBuildingSettingModel); //เขียน BuildingSetting ลง CSV
                        booWriteCSVBuildingSetting = false;
                        booNeedCleanBackup = true;
                    }

                    // Rebuilds the room page when its flag is set. Zoom is put back to 100
                    // percent: the spinner shows 100, and the current, previous and old scale
                    // values all match it (1F and 100). The old room controls are removed before
                    // the new RoomDataPresent is made. The device, room-name, control-box and
                    // lobby-server pages all depend on rooms, so their rebuild flags are raised.
                    if (booCreateRoomSetting)
                    {
                        nudZoomRS.Value = 100; _fltPreZoomRS = 1F; _fltZoomRS = 1F; _intZoomOldRS = 100;
                        RemoveForlstRoomSettingControl();

                        preRoomDataPresent = new RoomDataPresent(this, lstBuildingSettingModel, lstRoomSettingModel);

                        booCreateRoomSetting = false;
                        booCreateDeviceSetting = true;
                        booCreateRoomNameSetting = true;
                        booCreateControlBoxDHCPLanguage = true;
                        booCreateLobbyServerSetting = true;
                        UpdateProgressBar(90);
                        // Draws the room page again from position 0 once the presenter exists.
                        RePaintRoomSetting(0);
                    }
                    
                  

                    break;
                case 2:
                    // On entering tab 2, room settings are written first, so that the device
                    // presenters below read the same rooms that are now on disk.
                    if (booWriteCSVRoomSetting)
                    {
                        preCSV.WriteRoomSettingData(lstRoomSettingModel); //เขียน RoomSetting ลง CSV
                        UpdateProgressBar(50);
                        booWriteCSVRoomSetting = false;
                        booNeedCleanBackup = true;
                    }

                    // The control-box/DHCP/language presenter is built only while its flag is set.
                    // The room rebuild at tab 1 raises that flag, and tab 8 clears it.
                    if (booCreateControlBoxDHCPLanguage)
                    {
                        preControlBoxDHCPLanguageDataPresent = new ControlBoxDHCPLanguageDataPresent(this, controlBoxDHCPLanguageSettingModel);
                        booCreateControlBoxDHCPLanguage = false;
                    }


                    // Rebuilds the device page. All three presenters are given the same
                    // lstRoomSettingModel, and each stands for one device group: per room,
                    // building, and other building. Zoom is reset as on tab 1 and old controls are
                    // removed first. The equipment page depends on devices, so its rebuild is
                    // requested.
                    if (booCreateDeviceSetting)
                    {
                        nudZoomDS.Value = 100; _fltPreZoomDS = 1F; _fltZoomDS = 1F; _intZoomOldDS = 100;
                        RemoveForlstDeviceSettingControl();

                        preDeviceDataPresent = new DeviceDataPresent(this, lstRoomSettingModel, lstDeviceSettingModel, pgrBarAttached);
                        UpdateProgressBar(93);
                        preBuildingDeviceDataPresent = new BuildingDeviceDataPresent(this, lstRoomSettingModel, commonDeviceSettingModel, lstBuildingDeviceSettingModel);
                        UpdateProgressBar(96);
                        preOtherBuildingDeviceDataPresent = new OtherBuildingDeviceDataPresent(this, lstRoomSettingModel, otherCommonDeviceSettingModel, lstOtherBuildingDeviceSettingModel);
                        UpdateProgressBar(99);
                        RePaintDeviceSetting(0);

                        booCreateDeviceSetting = false;
                        booCreateEquipmentSetting = true;
                        // Clears the row selection in both check grids so that no row is
                        // preselected when the rebuilt page first appears.
                        dgvDHCPcheck.ClearSelection(); dgvControlBoxcheck.ClearSelection();
                    }
                    else if (booNameDeviceSetting)
                    {
                        // Reached only when no full rebuild is needed. booNameDeviceSetting is
                        // raised after room names were saved into the device list (tabs 5 and 6).
                        // Here only the device grid is redrawn from index 0, and the presenters
                        // are not rebuilt.
                        booNameDeviceSetting = false;
                        DisplaylstDeviceSettingdgvBuildingData(pgrBarAttached, 0);
                        UpdateProgressBar(90);
                    }
                    
                    break;
                case 3:
                    // On entering tab 3, the four building-device files are written together
                    // because they share one change flag: building devices, their common settings,
                    // other-building devices and their common settings. The lobby-server page
                    // reads these lists, so its rebuild is requested.
                    if (booWriteCSVDeviceBuildingSetting)
                    {
                        preCSV.WriteBuildingDeviceSettingData(lstBuildingDeviceSettingModel); //เขียน BuildingDeviceSetting ลง CSV
                        UpdateProgressBar(10);
                        preCSV.WriteBuildingCommonDeviceSettingData(commonDeviceSettingModel); //เขียน BuildingCommonDeviceSetting ลง CSV
                        UpdateProgressBar(20);
                        preCSV.WriteOtherBuildingDeviceSettingData(lstOtherBuildingDeviceSettingModel); //เขียน OtherBuildingDeviceSetting ลง CSV
                        UpdateProgressBar(25);
                        preCSV.WriteOtherBuildingCommonDeviceSettingData(otherCommonDeviceSettingModel); //เขียน OtherBuildingCommonDeviceSetting ลง CSV
                        UpdateProgressBar(30);

                        booWriteCSVDeviceBuildingSetting = false;
                        booCreateLobbyServerSetting = true;
                        booNeedCleanBackup = true;
                    }

                    // Per-room device settings have their own change flag. They also feed the
                    // lobby server, so writing them requests a lobby-server rebuild as well.
                    if (booWriteCSVDeviceRoomSetting)
                    {
                        preCSV.WriteDeviceSettingData(lstDeviceSettingModel); //เขียน DeviceSetting ลง CSV
                        UpdateProgressBar(5);
                        booWriteCSVDeviceRoomSetting = false;
                        booCreateLobbyServerSetting = true;
                        booNeedCleanBackup = true;
                    }

                    // Writes the control-box/DHCP/language settings if changed. This flag does not
                    // set booNeedCleanBackup.
                    if (booWriteCSVDeviceControlBoxDHCPLanguageSetting)
                    {
                        preCSV.WriteControlBoxDHCPLanguageSettingData(controlBoxDHCPLanguageSettingModel);
                        booWriteCSVDeviceControlBoxDHCPLanguageSetting = false;
                    }

                    // Rebuilds the lobby-server page from the common and building device lists
                    // once the writes above have run. Zoom is reset and old controls are removed
                    // first.
                    if (booCreateLobbyServerSetting)
                    {
                        nudZoomLSS.Value = 100; _fltPreZoomLSS = 1F; _fltZoomLSS = 1F; _intZoomOldLSS = 100;
                        RemoveForlstLobbyServerSettingControl();

                        preLobbyServerDataPresent = new LobbyServerDataPresent(this, commonDeviceSettingModel, lstBuildingDeviceSettingModel, lstCommonLobbyServerSettingModel, lstLobbyServerSettingModel);

                        booCreateLobbyServerSetting = false;
                    }

                    
                    break;
                case 4:
                    // On entering tab 4, the same device flags are checked again, so that changes
                    // reach CSV whichever tab was left to get here. Each flag is cleared after its
                    // write, so a section already written on tab 3 is not written twice.
                    if (booWriteCSVDeviceBuildingSetting)
                    {
                        preCSV.WriteBuildingDeviceSettingData(lstBuildingDeviceSettingModel); //เขียน BuildingDeviceSetting ลง CSV
                        preCSV.WriteBuildingCommonDeviceSettingData(commonDeviceSettingModel); //เขียน BuildingCommonDeviceSetting ลง CSV
                        preCSV.WriteOtherBuildingDeviceSettingData(lstOtherBuildingDeviceSettingModel); //เขียน OtherBuildingDeviceSetting ลง CSV
                        preCSV.WriteOtherBuildingCommonDeviceSettingData(otherCommonDeviceSettingModel); //เขียน OtherBuildingCommonDeviceSetting ลง CSV

                        booWriteCSVDeviceBuildingSetting = false;
                        booCreateLobbyServerSetting = true;
                        booNeedCleanBackup = true;
                    }

                    if (booWriteCSVDeviceRoomSetting)
                    {
                        preCSV.WriteDeviceSettingData(lstDeviceSettingModel); //เขียน DeviceSetting ลง CSV
                        UpdateProgressBar(5);
                        booWriteCSVDeviceRoomSetting = false;
                        booCreateLobbyServerSetting = true;
                        booNeedCleanBackup = true;
                    }

                    // Lobby-server data is written here in both common and per-server form. Both
                    // writes share one flag.
                    if (booWriteCSVLobbyServerSetting)
                    {
                        preCSV.WriteCommonLobbyServerSettingData(lstCommonLobbyServerSettingModel); //เขียน CommonLobbyServerSetting ลง CSV
                        preCSV.WriteLobbyServerSettingData(lstLobbyServerSettingModel); //เขียน LobbyServerSetting ลง CSV
                        booWriteCSVLobbyServerSetting = false;
                    }

                    if (booWriteCSVDeviceControlBoxDHCPLanguageSetting)
                    {
                        preCSV.WriteControlBoxDHCPLanguageSettingData(controlBoxDHCPLanguageSettingModel);
                        booWriteCSVDeviceControlBoxDHCPLanguageSetting = false;
                    }

                    // Rebuilds the room-name page from the device list, with zoom reset and the
                    // old controls removed first, then draws it from position 0.
                    if (booCreateRoomNameSetting)
                    {
                        nudZoomRNS.Value = 100; _fltPreZoomRNS = 1F; _fltZoomRNS = 1F; _intZoomOldRNS = 100;
                        RemoveForlstRoomNameSettingControl();
                        preRoomNameDataPresent = new RoomNameDataPresent(this, lstDeviceSettingModel, lstRoomNameSettingModel, pgrBarAttached);

                        RePaintNameSettingRoom(0);
                        booCreateRoomNameSetting = false;
                    }

                    // Rebuilds the equipment page from the device, building-device and
                    // other-building-device lists. The sensor, monitor and lobby pages all read
                    // equipment, so their rebuild flags are raised.
                    if (booCreateEquipmentSetting)
                    {
                        nudZoomEQ.Value = 100; _fltPreZoomEQ = 1F; _fltZoomEQ = 1F; _intZoomOldEQ = 100; RemoveForlstEquipmentSettingControl();
                        preEquipmentDataPresent = new EquipmentDataPresent(this, lstDeviceSettingModel, commonDeviceSettingModel, lstBuildingDeviceSettingModel, 
                                                    otherCommonDeviceSettingModel, lstOtherBuildingDeviceSettingModel, lstCommonEquipmentSettingModel, lstEquipmentSettingModel);
                        booCreateEquipmentSetting = false;
                        booCreateSensorSetting = true;
                        booCreateMonitorSetting = true;
                        booCreateLobbySetting = true;
                        UpdateProgressBar(90);
                        RePaintNameSettingTerminal(0);
                    }


                    break;
                case 5:
                    // On entering tab 5, room names are written if changed. Unlike the other
                    // sections, this write does not set booNeedCleanBackup.
                    if (booWriteCSVRoomNameSetting)
                    {
                        preCSV.WriteRoomNameSettingData(lstRoomNameSettingModel);
                        UpdateProgressBar(5);
                        booWriteCSVRoomNameSetting = false;
                    }

                    // Equipment and common equipment are written together under one flag.
                    if (booWriteCSVEquipmentSetting)
                    {
                        preCSV.WriteEquipmentSettingData(lstEquipmentSettingModel); //เขียน EquipmentSetting ลง CSV
                        UpdateProgressBar(10);
                        preCSV.WriteCommonEquipmentSettingData(lstCommonEquipmentSettingModel); //เขียน CommonEquipmentSetting ลง CSV
                        UpdateProgressBar(15);
                        booWriteCSVEquipmentSetting = false;

                        // The lobby-server files are rewritten here only inside the equipment
                        // block. A pending lobby-server change with no equipment change stays
                        // pending until a tab that checks it alone (4 or 8 in add-new mode).
                        if (booWriteCSVLobbyServerSetting) //ถ้าEquipmentมีการแก้ ให้LobbyServerเขียนใหม่ด้วย
                        {
                            preCSV.WriteCommonLobbyServerSettingData(lstCommonLobbyServerSettingModel);
                            preCSV.WriteLobbyServerSettingData(lstLobbyServerSettingModel);
                            booWriteCSVLobbyServerSetting = false;
                        }
                    }

                    // When room names were edited, SaveRoomNameChanged applies them first. This
                    // call relies on preRoomNameDataPresent having been built on tab 4 or 6. The
                    // device list is then written again, and booNameDeviceSetting makes tab 2
                    // refresh its grid on the next visit.
                    if (booNameChangedSetting)
                    {
                        preRoomNameDataPresent.SaveRoomNameChanged();

                        preCSV = new CSVPresent(lstBuildingSettingModel);
                        preCSV.WriteDeviceSettingData(lstDeviceSettingModel); //เขียน DeviceSetting ลง CSV
                        UpdateProgressBar(70);
                        booNameChangedSetting = false;
                        booNameDeviceSetting = true;
                    }

                    // Rebuilds the sensor page. The controls are created before the presenters
                    // that fill them. DetailDeviceDataPresent comes last because it takes the
                    // alarm and ARM lists that the two presenters before it work on. The scroll
                    // bar is reset to 0 to match the redraw from position 0.
                    if (booCreateSensorSetting)
                    {
                        nudZoomSS.Value = 100; _fltPreZoomSS = 1F; _fltZoomSS = 1F; _intZoomOldSS = 100;
                        RemoveForlstSensorSettingControl();

                        CreateForlstSensorSettingControl();
                        preAlarmDataPresent = new AlarmDataPresent(this, lstEquipmentSettingModel, lstAlarmSettingModel);
                        UpdateProgressBar(75);
                        preARMDataPresent = new ARMDataPresent(this, lstEquipmentSettingModel, lstARMSettingModel);
                        UpdateProgressBar(80);
                        preCallOfSensorReactionAheadDataPresent = new CallOfSensorReactionAheadDataPresent(this, lstCommonEquipmentSettingModel, lstEquipmentSettingModel, lstCallOfSensorReactionAheadSettingModel);
                        UpdateProgressBar(85);
                        preDetailDeviceDataPresent = new DetailDeviceDataPresent(this, lstDeviceSettingModel, lstAlarmSettingModel, lstARMSettingModel, lstDetailDeviceSettingModel);

                        booCreateSensorSetting = false;
                        hScrollBarSensorSetting.Value = 0;
                        UpdateProgressBar(90);
                        RePaintSensorSetting(0);
                    }
                    else
                    {
                        // Even when the sensor page is not rebuilt, the detail-device presenter is
                        // made again on every visit. It is then built from the current device,
                        // alarm and ARM lists.
                        preDetailDeviceDataPresent = new DetailDeviceDataPresent(this, lstDeviceSettingModel, lstAlarmSettingModel, lstARMSettingModel, lstDetailDeviceSettingModel);
                    }

                    //เพื่อไม่ให้ตอนกลับปุ่ม sensorสี่เหลียมขาว ไมมัน error "pictureboxเก่าเด้งไปหน้าจอใหม่รึเปล่า?"
                    foreach (SensorSettingControl _ctr in lstSensorSettingControl)
                    {
                        // Paints both grids of every sensor control white at once through
                        // CreateGraphics. Such drawing is not kept, so the grids' next normal
                        // paint draws over it.
                        _ctr.dgvBuildingData.CreateGraphics().Clear(Color.White); _ctr.dgvARMSetting.CreateGraphics().Clear(Color.White);
                    }
                   
                    UpdateProgressBar(95);
                    break;
                case 6:

                    // In add-new-device mode, tab 6 also does the room-name, equipment and sensor
                    // builds that tabs 4 and 5 normally do. The equipment rebuild sets
                    // booCreateSensorSetting, so the sensor page is rebuilt in the same pass.
                    // Room-name and equipment CSV writes are left for tab 8 in this mode.
                    if (StartApplicationForm.booAddNewDevice)
                    {
                        if (booCreateRoomNameSetting)
                        {
                            nudZoomRNS.Value = 100; _fltPreZoomRNS = 1F; _fltZoomRNS = 1F; _intZoomOldRNS = 100;
                            RemoveForlstRoomNameSettingControl();
                            preRoomNameDataPresent = new RoomNameDataPresent(this, lstDeviceSettingModel, lstRoomNameSettingModel, pgrBarAttached);

                            RePaintNameSettingRoom(0);
                            booCreateRoomNameSetting = false;
                        }

                        if (booCreateEquipmentSetting)
                        {
                            nudZoomEQ.Value = 100; _fltPreZoomEQ = 1F; _fltZoomEQ = 1F; _intZoomOldEQ = 100; RemoveForlstEquipmentSettingControl();
                            preEquipmentDataPresent = new EquipmentDataPresent(this, lstDeviceSettingModel, commonDeviceSettingModel, lstBuildingDeviceSettingModel,
                                                        otherCommonDeviceSettingModel, lstOtherBuildingDeviceSettingModel, lstCommonEquipmentSettingModel, lstEquipmentSettingModel);
                            booCreateEquipmentSetting = false;
                            booCreateSensorSetting = true;
                            booCreateMonitorSetting = true;
                            booCreateLobbySetting = true;
                            UpdateProgressBar(90);
                            RePaintNameSettingTerminal(0);
                        }


                        // Same room-name handling as on tab 5. Names are applied to the device
                        // list, devices are written again, and tab 2 is told to refresh its grid.
                        if (booNameChangedSetting)
                        {
                            preRoomNameDataPresent.SaveRoomNameChanged();

                            preCSV = new CSVPresent(lstBuildingSettingModel);
                            preCSV.WriteDeviceSettingData(lstDeviceSettingModel); //เขียน DeviceSetting ลง CSV
                            UpdateProgressBar(70);
                            booNameChangedSetting = false;
                            booNameDeviceSetting = true;
                        }

                        // Same sensor-page build as on tab 5, with controls first and the
                        // detail-device presenter last because it needs the alarm and ARM lists.
                        if (booCreateSensorSetting)
                        {
                            nudZoomSS.Value = 100; _fltPreZoomSS = 1F; _fltZoomSS = 1F; _intZoomOldSS = 100;
                            RemoveForlstSensorSettingControl();

                            CreateForlstSensorSettingControl();
                            preAlarmDataPresent = new AlarmDataPresent(this, lstEquipmentSettingModel, lstAlarmSettingModel);
                            UpdateProgressBar(75);
                            preARMDataPresent = new ARMDataPresent(this, lstEquipmentSettingModel, lstARMSettingModel);
                            UpdateProgressBar(80);
                            preCallOfSensorReactionAheadDataPresent = new CallOfSensorReactionAheadDataPresent(this, lstCommonEquipmentSettingModel, lstEquipmentSettingModel, lstCallOfSensorReactionAheadSettingModel);
                            UpdateProgressBar(85);

                            preDetailDeviceDataPresent = new DetailDeviceDataPresent(this, lstDeviceSettingModel, lstAlarmSettingModel, lstARMSettingModel, lstDetailDeviceSettingModel);


                            booCreateSensorSetting = false;
                            hScrollBarSensorSetting.Value = 0;
                            UpdateProgressBar(90);
                            RePaintSensorSetting(0);
                        }
                        else
                        {
                            preDetailDeviceDataPresent = new DetailDeviceDataPresent(this, lstDeviceSettingModel, lstAlarmSettingModel, lstARMSettingModel, lstDetailDeviceSettingModel);
                        }

                        //เพื่อไม่ให้ตอนกลับปุ่ม sensorสี่เหลียมขาว ไมมัน error "pictureboxเก่าเด้งไปหน้าจอใหม่รึเปล่า?"
                        foreach (SensorSettingControl _ctr in lstSensorSettingControl)
                        {
                            _ctr.dgvBuildingData.CreateGraphics().Clear(Color.White); _ctr.dgvARMSetting.CreateGraphics().Clear(Color.White);
                        }

                        UpdateProgressBar(95);
                    }

                    // For alarms, the main file is written, then the detail file of kind 1 is
                    // cleared and written out in full from lstDetailDeviceSettingModel. Clearing
                    // first means entries dropped from the list do not remain in the file.
                    if (booWriteCSVSensorAlarmSetting)
                    {
                        preCSV.WriteAlarmSettingData(lstAlarmSettingModel); //เขียน EquipmentAlarmSetting ลง CSV
                        UpdateProgressBar(10);
                        preCSV.ClearAllCSVDetailDeviceFile(1); //เพื่อจะเคลียร์ไฟล์DetailDeviceIDAlarmขึ้นมาใหม่
                        UpdateProgressBar(15);
                        preCSV.WriteInvididualDeviceSettingData(lstDetailDeviceSettingModel, 1); //เขียน DetailDeviceIDAlarm ลงCSV
                        UpdateProgressBar(25);
                        booWriteCSVSensorAlarmSetting = false;

                    }
                    // The same write-clear-write order is used for ARM data with detail kind 2.
                    if (booWriteCSVSensorARMSetting)
                    {
                        preCSV.WriteARMSettingData(lstARMSettingModel); //เขียน ARMLogicSetting ลง CSV
                        UpdateProgressBar(35);
                        preCSV.ClearAllCSVDetailDeviceFile(2); //เพื่อจะเคลียร์ไฟล์DetailDeviceIDARM ขึ้นมาใหม่
                        UpdateProgressBar(40);
                        preCSV.WriteInvididualDeviceSettingData(lstDetailDeviceSettingModel, 2); //เขียน DetailDeviceIDARM ลงCSV
                        booWriteCSVSensorARMSetting = false;
                        UpdateProgressBar(50);

                    }
                    // Call-ahead settings are written to one file and have no detail-device file.
                    if (booWriteCSVSensorCallAheadSetting)
                    {
                        preCSV.WriteCallOfSensorReactionAheadSettingData(lstCallOfSensorReactionAheadSettingModel); //เขียน ReactionAheadSetting ลง CSV
                        UpdateProgressBar(60);
                        booWriteCSVSensorCallAheadSetting = false;

                    }
                    
                    // Rebuilds the monitor page: controls first, then the call-center, lobby-door,
                    // IPC and room-monitor presenters. The DetailDeviceDataPresent made at the end
                    // uses the overload that takes the call-center, lobby-door and IPC lists, so
                    // it must follow the presenters that prepare them.
                    if (booCreateMonitorSetting)
                    {
                        nudZoomMS.Value = 100; _fltPreZoomMS = 1F; _fltZoomMS = 1F; _intZoomOldMS = 100;
                        RemoveForlstMonitorSettingControl();

                        CreateForlstMonitorSettingControl();
                        preIPCDataPresent = new IPCDataPresent(this, lstCommonEquipmentSettingModel, lstEquipmentSettingModel, lstIPCSettingModel, false);
                        preCallCenterDataPresent = new CallCenterDataPresent(this, lstCommonEquipmentSettingModel, lstEquipmentSettingModel, lstCallCenterSettingModel);
                        UpdateProgressBar(75);
                        preLobbyDoorDataPresent = new LobbyDoorDataPresent(this, lstCommonEquipmentSettingModel, lstEquipmentSettingModel, lstLobbyDoorSettingModel);
                        UpdateProgressBar(80);
                        preIPCDataPresent = new IPCDataPresent(this, lstCommonEquipmentSettingModel, lstEquipmentSettingModel, lstIPCSettingModel, true);
                        UpdateProgressBar(85);
                        preRoomMonitorDataPresent = new RoomMonitorDataPresent(this, lstBuildingSettingModel, lstRoomMonitorSettingModel);
                        UpdateProgressBar(90);
                        preDetailDeviceDataPresent = new DetailDeviceDataPresent(this, lstDeviceSettingModel, lstCallCenterSettingModel, lstLobbyDoorSettingModel, lstIPCSettingModel, lstDetailDeviceSettingModel);

                        booCreateMonitorSetting = false;
                        hScrollBarMonitorSetting.Value = 0;
                        UpdateProgressBar(95);
                        // Draws the monitor page from position 0, matching the scroll bar reset
                        // just above.
                        RePaintSRoomMonitorSetting(0);
                    }

                    break;
                case 7:
                    // In add-new-device mode, tab 7 only builds the lobby page. The monitor CSV
                    // writes done in the other branch are left for tab 8 in this mode.
                    if (StartApplicationForm.booAddNewDevice)
                    {


                        if (booCreateLobbySetting)
                        {
                            // Builds the lobby page: controls first, then five presenters over the
                            // equipment lists. The room-building call and room-calling-for-door
                            // presenters also take the building list.
                            nudZoomLS.Value = 100; _fltPreZoomLS = 1F; _fltZoomLS = 1F; _intZoomOldLS = 100;
                            RemoveForLobbySettingControl();

                            CreateForLobbySettingControl();
                            preReceptionCallLobbyDataPresent = new ReceptionCallLobbyDataPresent(this, lstCommonEquipmentSettingModel, lstEquipmentSettingModel, lstReceptionCallLobbySettingModel);
                            UpdateProgressBar(90); preCallCenterRegisterLobbyDataPresent = new CallCenterRegisterLobbyDataPresent(this, lstCommonEquipmentSettingModel, lstEquipmentSettingModel, lstCallCenterRegisterLobbySettingModel);
                    
                            UpdateProgressBar(93); preRoomBuildingLobbyCallDataPresent = new RoomBuildingLobbyCallDataPresent(this, lstCommonEquipmentSettingModel, lstEquipmentSettingModel, lstBuildingSettingModel, lstRoomBuildingLobbyCallSettingModel);
                            
                            preCallCenterForDoor = new CallCenterForDoorPresent(this, lstCommonEquipmentSettingModel, lstEquipmentSettingModel, lstCallCenterForDoorStationModel);
                            preRoomCallingForDoor = new RoomCallingForDoorPresent(this, lstCommonEquipmentSettingModel, lstEquipmentSettingModel, lstBuildingSettingModel, lstRoomCallingForDoorStationModel);

                            booCreateLobbySetting = false;
                            UpdateProgressBar(95);
                        }
                       
                    }
                    else
                    {
                        // In normal mode, each monitor section writes its main file and then
                        // clears and rewrites its own detail file: call center uses kind 3, lobby
                        // door kind 4, and IPC kind 5. Room monitor has no detail file.
                        if (booWriteCSVMonitorCallCenterSetting)
                        {
                            preCSV.WriteCallCenterSettingData(lstCallCenterSettingModel); //เขียน CallCenterSetting ลง CSV
                            UpdateProgressBar(5);
                            preCSV.ClearAllCSVDetailDeviceFile(3); //เพื่อจะเคลียร์ไฟล์DetailDeviceIDCallCenter ขึ้นมาใหม่
                            UpdateProgressBar(10);
                            preCSV.WriteInvididualDeviceSettingData(lstDetailDeviceSettingModel, 3); //เขียน DetailDeviceIDCallCenter ลงCSV
                            UpdateProgressBar(25);
                            booWriteCSVMonitorCallCenterSetting = false;
                        }
                        if (booWriteCSVMonitorLobbyDoorSetting)
                        {
                            preCSV.WriteLobbyDoorSettingData(lstLobbyDoorSettingModel); //เขียน LobbyDoorSetting ลง CSV
                            UpdateProgressBar(35);
                            preCSV.ClearAllCSVDetailDeviceFile(4); //เพื่อจะเคลียร์ไฟล์DetailDeviceIDLobbyDoor ขึ้นมาใหม่
                            UpdateProgressBar(40);
                            preCSV.WriteInvididualDeviceSettingData(lstDetailDeviceSettingModel, 4); //เขียน DetailDeviceIDLobbyDoor ลงCSV
                            UpdateProgressBar(50);
                            booWriteCSVMonitorLobbyDoorSetting = false;
                        }
                        if (booWriteCSVMonitorIPCSetting)
                        {
                            preCSV.WriteIPCSettingData(lstIPCSettingModel); //เขียน IPCSetting ลง CSV
                            UpdateProgressBar(60);
                            preCSV.ClearAllCSVDetailDeviceFile(5); //เพื่อจะเคลียร์ไฟล์DetailDeviceIDIPC ขึ้นมาใหม่
                            UpdateProgressBar(65);
                            preCSV.WriteInvididualDeviceSettingData(lstDetailDeviceSettingModel, 5); //เขียน DetailDeviceIDIPC ลงCSV
                            booWriteCSVMonitorIPCSetting = false;
                            UpdateProgressBar(75);

                        }
                        if (booWriteCSVMonitorRoomMonitorSetting)
                        {
                            preCSV.WriteRoomMonitorSettingData(lstRoomMonitorSettingModel); //เขียน RoomMonitorSetting ลง CSV
                            UpdateProgressBar(85);
                            booWriteCSVMonitorRoomMonitorSetting = false;
                        }

                        // Same lobby-page build as in add-new mode. Each section's rebuild needs
                        // booCreateLobbySetting, which only an equipment rebuild raises.
                        if (booCreateLobbySetting)
                        {
                            nudZoomLS.Value = 100; _fltPreZoomLS = 1F; _fltZoomLS = 1F; _intZoomOldLS = 100;
                            RemoveForLobbySettingControl();

                            CreateForLobbySettingControl();
                            preReceptionCallLobbyDataPresent = new ReceptionCallLobbyDataPresent(this, lstCommonEquipmentSettingModel, lstEquipmentSettingModel, lstReceptionCallLobbySettingModel);
                            UpdateProgressBar(90); preCallCenterRegisterLobbyDataPresent = new CallCenterRegisterLobbyDataPresent(this, lstCommonEquipmentSettingModel, lstEquipmentSettingModel, lstCallCenterRegisterLobbySettingModel);
                            UpdateProgressBar(93); preRoomBuildingLobbyCallDataPresent = new RoomBuildingLobbyCallDataPresent(this, lstCommonEquipmentSettingModel, lstEquipmentSettingModel, lstBuildingSettingModel, lstRoomBuildingLobbyCallSettingModel);
                           
                            preCallCenterForDoor = new CallCenterForDoorPresent(this, lstCommonEquipmentSettingModel, lstEquipmentSettingModel, lstCallCenterForDoorStationModel);
                            preRoomCallingForDoor = new RoomCallingForDoorPresent(this, lstCommonEquipmentSettingModel, lstEquipmentSettingModel, lstBuildingSettingModel, lstRoomCallingForDoorStationModel);

                            booCreateLobbySetting = false;
                            UpdateProgressBar(95);
                        }
                    }
                    //ทำให้กดcolumนอื่น ๆ ได้หลังจากที่กดtabอื่นก่อน
                    ActiveControl = LobbySettingTab;
                    break;
                case 8:
                    // In add-new-device mode, all writes deferred by tabs 6 and 7 happen here:
                    // building devices, devices, lobby server, room names, equipment and monitors.
                    // booNeedCleanBackup is not set in this branch. booCreateLobbyServerSetting is
                    // raised, but the rebuild only happens on the next visit to tab 3.
                    if (StartApplicationForm.booAddNewDevice)
                    {
                        if (booWriteCSVDeviceBuildingSetting)
                        {
                            preCSV.WriteBuildingDeviceSettingData(lstBuildingDeviceSettingModel); //เขียน BuildingDeviceSetting ลง CSV
                            preCSV.WriteBuildingCommonDeviceSettingData(commonDeviceSettingModel); //เขียน BuildingCommonDeviceSetting ลง CSV
                            preCSV.WriteOtherBuildingDeviceSettingData(lstOtherBuildingDeviceSettingModel); //เขียน OtherBuildingDeviceSetting ลง CSV
                            preCSV.WriteOtherBuildingCommonDeviceSettingData(otherCommonDeviceSettingModel); //เขียน OtherBuildingCommonDeviceSetting ลง CSV

                            booWriteCSVDeviceBuildingSetting = false;
                            booCreateLobbyServerSetting = true;
                        }

                        if (booWriteCSVDeviceRoomSetting)
                        {
                            preCSV.WriteDeviceSettingData(lstDeviceSettingModel); //เขียน DeviceSetting ลง CSV
                            UpdateProgressBar(5);
                            booWriteCSVDeviceRoomSetting = false;
                            booCreateLobbyServerSetting = true;
                        }

                        if (booWriteCSVLobbyServerSetting)
                        {
                            preCSV.WriteCommonLobbyServerSettingData(lstCommonLobbyServerSettingModel); //เขียน CommonLobbyServerSetting ลง CSV
                            preCSV.WriteLobbyServerSettingData(lstLobbyServerSettingModel); //เขียน LobbyServerSetting ลง CSV
                            booWriteCSVLobbyServerSetting = false;
                        }


                        if (booWriteCSVRoomNameSetting)
                        {
                            preCSV.WriteRoomNameSettingData(lstRoomNameSettingModel);
                            UpdateProgressBar(5);
                            booWriteCSVRoomNameSetting = false;
                        }

                        if (booWriteCSVEquipmentSetting)
                        {
                            preCSV.WriteEquipmentSettingData(lstEquipmentSettingModel); //เขียน EquipmentSetting ลง CSV
                            UpdateProgressBar(10);
                            preCSV.WriteCommonEquipmentSettingData(lstCommonEquipmentSettingModel); //เขียน CommonEquipmentSetting ลง CSV
                            UpdateProgressBar(15);
                            booWriteCSVEquipmentSetting = false;

                            // As on tab 5, the lobby-server files are rewritten together with
                            // equipment only if they are still flagged after the standalone
                            // lobby-server write above.
                            if (booWriteCSVLobbyServerSetting) //ถ้าEquipmentมีการแก้ ให้LobbyServerเขียนใหม่ด้วย
                            {
                                preCSV.WriteCommonLobbyServerSettingData(lstCommonLobbyServerSettingModel);
                                preCSV.WriteLobbyServerSettingData(lstLobbyServerSettingModel);
                                booWriteCSVLobbyServerSetting = false;
                            }
                        }


                        if (booWriteCSVMonitorCallCenterSetting)
                        {
                            preCSV.WriteCallCenterSettingData(lstCallCenterSettingModel); //เขียน CallCenterSetting ลง CSV
                            UpdateProgressBar(5);
                            preCSV.ClearAllCSVDetailDeviceFile(3); //เพื่อจะเคลียร์ไฟล์DetailDeviceIDCallCenter ขึ้นมาใหม่
                            UpdateProgressBar(10);
                            preCSV.WriteInvididualDeviceSettingData(lstDetailDeviceSettingModel, 3); //เขียน DetailDeviceIDCallCenter ลงCSV
                            UpdateProgressBar(25);
                            booWriteCSVMonitorCallCenterSetting = false;
                        }
                        if (booWriteCSVMonitorLobbyDoorSetting)
                        {
                            preCSV.WriteLobbyDoorSettingData(lstLobbyDoorSettingModel); //เขียน LobbyDoorSetting ลง CSV
                            UpdateProgressBar(35);
                            preCSV.ClearAllCSVDetailDeviceFile(4); //เพื่อจะเคลียร์ไฟล์DetailDeviceIDLobbyDoor ขึ้นมาใหม่
                            UpdateProgressBar(40);
                            preCSV.WriteInvididualDeviceSettingData(lstDetailDeviceSettingModel, 4); //เขียน DetailDeviceIDLobbyDoor ลงCSV
                            UpdateProgressBar(50);
                            booWriteCSVMonitorLobbyDoorSetting = false;
                        }
                        if (booWriteCSVMonitorIPCSetting)
                        {
                            preCSV.WriteIPCSettingData(lstIPCSettingModel); //เขียน IPCSetting ลง CSV
                            UpdateProgressBar(60);
                            preCSV.ClearAllCSVDetailDeviceFile(5); //เพื่อจะเคลียร์ไฟล์DetailDeviceIDIPC ขึ้นมาใหม่
                            UpdateProgressBar(65);
                            preCSV.WriteInvididualDeviceSettingData(lstDetailDeviceSettingModel, 5); //เขียน DetailDeviceIDIPC ลงCSV
                            booWriteCSVMonitorIPCSetting = false;
                            UpdateProgressBar(75);

                        }
                        if (booWriteCSVMonitorRoomMonitorSetting)
                        {
                            preCSV.WriteRoomMonitorSettingData(lstRoomMonitorSettingModel); //เขียน RoomMonitorSetting ลง CSV
                            UpdateProgressBar(85);
                            booWriteCSVMonitorRoomMonitorSetting = false;
                        }
                    }

                    // The five lobby sections are written in both modes, each under its own flag.
                    if (booWriteCSVReceptionCallLobbySetting)
                    {
                        preCSV.WriteReceptionCallLobbySettingData(lstReceptionCallLobbySettingModel); //เขียน ReceptionCallLobbySetting ลง CSV
                        UpdateProgressBar(20);
                        booWriteCSVReceptionCallLobbySetting = false;
                    }
                    if (booWriteCSVCallCenterLobbySetting)
                    {
                        preCSV.WriteCallCenterRegisterLobbySettingData(lstCallCenterRegisterLobbySettingModel); //เขียน CallCenterRegisterLobbySetting ลง CSV
                        UpdateProgressBar(50);
                        booWriteCSVCallCenterLobbySetting = false;
                    }
                    if (booWriteCSVRoomBuildingLobbySetting)
                    {
                        preCSV.WriteRoomBuildingLobbyCallSettingData(lstRoomBuildingLobbyCallSettingModel); //เขียน RoomBuildingLobbyCallSetting ลง CSV
                        UpdateProgressBar(80);
                        booWriteCSVRoomBuildingLobbySetting = false;
                    }
                    if (booWriteCSVCallCenterForDoorSetting)
                    {
                        preCSV.WriteCallCenterForDoorSettingData(lstCallCenterForDoorStationModel); //เขียน CallCenterForDoorSetting ลง CSV
                        UpdateProgressBar(90);
                        booWriteCSVCallCenterForDoorSetting = false;
                    }
                    if (booWriteCSVRoomCallingForDoorSetting)
                    {
                        preCSV.WriteRoomCallingForDoorSettingData(lstRoomCallingForDoorStationModel); //เขียน RoomCallingForDoorSetting ลง CSV
                        UpdateProgressBar(95);
                        booWriteCSVRoomCallingForDoorSetting = false;
                    }
                    //ไม่งั้นแก้ไม่ได้ ตอนเข้าTab 9ก่อน  พอเข้าTab 1 จะnullreferenceมีใน isColumnbox
                    //สรุปมันไม่ใช่ Tab 9 ที่ต้องใช้ตัวนี้ isColumbox
                    if (preControlBoxDHCPLanguageDataPresent == null)
                    {
                        // The flag is raised just around the constructor and lowered right after
                        // it. On exit it is therefore false, and a later visit to tab 2 keeps this
                        // instance instead of building another.
                        booCreateControlBoxDHCPLanguage = true;
                        preControlBoxDHCPLanguageDataPresent = new ControlBoxDHCPLanguageDataPresent(this, controlBoxDHCPLanguageSettingModel);
                        booCreateControlBoxDHCPLanguage = false;
                    }

                    break;
            }
            // The bar is always driven to 100 and hidden, whichever case ran.
            UpdateProgressBar(100);

            pgrBarAttached.Hide();

        }

        #endregion

        #region SettingTabControl_DrawItem ----- การวาด SettingTabControl -----

        /// <param name="sender"> แท็บอะไรก็ได้ </param>
        /// <param name="e"> event </param>

        private void SettingTabControl_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Owner-draws one tab header. This event fires only when the control's DrawMode is an
            // owner-draw mode. e.Index picks the tab whose text and font are used.
            Graphics g = e.Graphics;
            Brush _textBrush;
            // Get the item from the collection.
            TabPage _tabPage = SettingTabControl.TabPages[e.Index];
            // The state is compared with ==, so this branch is taken only when Selected is the
            // only flag set. A state that also carries other flags, such as focus, is drawn as
            // unselected.
            if (e.State == DrawItemState.Selected)
            {
                // Draw a different background color, and don't paint a focus rectangle.
                _textBrush = new SolidBrush(Color.White);
                // The selected tab is filled gray and drawn with white text. No focus rectangle is
                // drawn.
                g.FillRectangle(Brushes.Gray, e.Bounds);
            }
            else
            {
                // Unselected tabs use the event's default background and foreground colour.
                _textBrush = new SolidBrush(e.ForeColor);
                e.DrawBackground();
            }

            // The text is centred both ways inside GetTabRect for this tab rather than inside
            // e.Bounds. The StringFormat is copied into a new instance when it is passed to
            // DrawString.
            StringFormat _sf = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            g.DrawString(_tabPage.Text, _tabPage.Font, _textBrush, SettingTabControl.GetTabRect(e.Index), new StringFormat(_sf));
        }

        #endregion


    }
}
