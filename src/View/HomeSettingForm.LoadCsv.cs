/*
 * Loads every saved configuration CSV into the form's model lists in a fixed order. Each step
 * validates its data against what earlier steps loaded, drives a progress bar, and decides which
 * sections must be treated as new and rewritten. Later steps read the building, equipment and
 * common-device lists filled by earlier ones, so the read order cannot be changed freely. The file
 * also holds monitor-tab button handlers, language-box validation, scroll handlers that keep
 * header panels pinned, background-worker hooks and the writers that save sensor and monitor
 * settings back to CSV.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PCtool.Common;
using PCtool.Present;
using PCtool.Model;
using System.Security.AccessControl;
using System.Threading;
using PCtool.View;

namespace PCtool.View
{
    public partial class HomeSettingForm : Form
    {
        /// <summary>
        /// Fills the shared model lists from CSV and returns true unless loading was aborted or
        /// threw. Two modes are driven by StartApplicationForm.intButtonPress: when it equals 1,
        /// any read or match failure sets booErrLoadData and returns false at once. Otherwise the
        /// failure is queued as a code in queHandleMessage and the matching booNewOrImport* and
        /// booWriteCSV* flags are set, so later code can rebuild and rewrite those sections. The
        /// finally block always completes and closes pgrBar, whichever way the method exits.
        /// </summary>
        private bool LoadAllDataFromCSV(ProgressBar pgrBar)
        {
            // Both fields are reset on every load, so messages from an earlier run never carry
            // over into this one.
            _msg = string.Empty;
            _strError = string.Empty;
            try
            {
                // Creating a new project skips every read. The flag is cleared here, so only the
                // first load after project creation is skipped; the next call reads the CSV files
                // normally. The method still returns true and the finally block still closes the
                // progress bar.
                if (StartApplicationForm.booCreateProject)
                {
                    _loadPrgBar = false;
                    StartApplicationForm.booCreateProject = false;
                }
                else
                {
                    // A new reader is built on each load. Every Read* call below treats a return
                    // value of 0 as success and any other value as a failed read.
                    preCSVReader = new CSVPresent();
                    //1. read controlbox, DHCP, Language setting
                    if (preCSVReader.ReadControlBoxDHCPLanguageSettingData(ref controlBoxDHCPLanguageSettingModel) == 0)
                    {
                        // Progress only advances on a successful read. After a failure the bar
                        // jumps straight to the next milestone that is reached.
                        pgrBar.UpdateProgress(10);
                        // False means the control box, DHCP and language data came from the file.
                        // When the read fails this flag is left as it was, and no message is
                        // queued.
                        booNewOrImportControlBoxDHCPLanguage = false;
                    }

                    //2. read building setting
                    if (preCSVReader.ReadBuildingSettingData(ref lstBuildingSettingModel) == 0)
                    {
                        pgrBar.UpdateProgress(20);

                        // Validators return -1 when the loaded rows do not agree with the data
                        // they depend on. A building mismatch skips steps 3 to 5 (rooms, devices,
                        // room names) entirely, but steps 6 onward still run against the building
                        // list.
                        if (Validator.CheckMatchedBuildingSettingData(lstBuildingSettingModel) == -1)
                        {
                            // This strict check repeats at every failure point below: setting
                            // booErrLoadData before returning lets the caller tell an aborted load
                            // from an exception, which returns false without setting it.
                            if (StartApplicationForm.intButtonPress == 1)
                            {
                                booErrLoadData = true;
                                return false;
                            }

                            //add message to show
                            queHandleMessage.Enqueue(33);

                            // The building data is marked for regeneration and rewrite. Rooms and
                            // devices are not read at all on this path, so their lists keep
                            // whatever they held before.
                            booNewOrImportBuildingSetting = true;
                            booWriteCSVBuildingSetting = true;
                        }
                        else
                        {
                            // Only a building list that matches lets the room data be read,
                            // because room validation counts rooms per building.
                            booNewOrImportBuildingSetting = false;

                            //3. read room
                            if (preCSVReader.ReadRoomSettingData(ref lstRoomSettingModel) == 0)
                            {
                                // Progress reaches 30 only when the room read succeeds.
                                pgrBar.UpdateProgress(30);

                                //check number of room base of building
                                if (Validator.CheckMatchedRoomSettingData(lstBuildingSettingModel, lstRoomSettingModel) == -1)
                                {
                                    // Strict mode aborts on a room mismatch before any message is
                                    // queued.
                                    if (StartApplicationForm.intButtonPress == 1)
                                    {
                                        booErrLoadData = true;
                                        return false;
                                    }

                                    // Queues code 34 and marks only the room data as new. The
                                    // device and room-name steps are skipped on this branch.
                                    queHandleMessage.Enqueue(34);
                                    booNewOrImportRoomSetting = true;

                                    booWriteCSVRoomSetting = true;
                                }
                                else
                                {
                                    // Devices and room names are read only when rooms match
                                    // buildings.
                                    booNewOrImportRoomSetting = false;

                                    //4. read device
                                    if (preCSVReader.ReadDeviceSettingData(ref lstDeviceSettingModel) == 0)
                                    {
                                        // Progress reaches 40 only when the device read succeeds.
                                        pgrBar.UpdateProgress(40);

                                        //check number of device base of building and number of building
                                        if (Validator.CheckMatchedDeviceSettingData(lstBuildingSettingModel, lstRoomSettingModel, lstDeviceSettingModel) == -1)
                                        {
                                            // Strict mode aborts on a device mismatch here.
                                            if (StartApplicationForm.intButtonPress == 1)
                                            {
                                                booErrLoadData = true;
                                                return false;
                                            }

                                            // Queues code 35 and flags the device-room data. The
                                            // detail-device read below is skipped on this branch.
                                            queHandleMessage.Enqueue(35);
                                            booNewOrImportDeviceSetting = true;

                                            booWriteCSVDeviceRoomSetting = true;
                                        }
                                        else
                                        {
                                            // Devices match, so the per-device detail files are
                                            // read and checked against the device list.
                                            booNewOrImportDeviceSetting = false;

                                            // The read result is kept because its exact value
                                            // selects which message is queued when loading fails.
                                            int iRet_12 = 0;
                                            iRet_12 = preCSVReader.ReadAllDetailDeviceSettingData(ref lstDetailDeviceSettingModel);
                                            // Both the read and the match must succeed. A read
                                            // returning 0 with a validator mismatch falls into the
                                            // else branch just like a failed read.
                                            if (iRet_12 == 0 && Validator.CheckMatchedDetailDeviceSettingData(lstDeviceSettingModel, lstDetailDeviceSettingModel) == 0)
                                            {
                                                booNewOrImportDetailDeviceSensorSetting = false;
                                                booNewOrImportDetailDeviceMonitorSetting = false;
                                            }
                                            else
                                            {
                                                // Strict mode aborts here on either a failed detail
                                                // read or a detail mismatch.
                                                if (StartApplicationForm.intButtonPress == 1)
                                                {
                                                    booErrLoadData = true;
                                                    return false;
                                                }

                                                // Only a read code of exactly 2064 is passed through
                                                // as its own message. For example, a read returning
                                                // 2064 queues 2064, while a read returning 0 with a
                                                // failed match, or any other non-zero code, queues
                                                // 2054.
                                                if (iRet_12 == 2064)
                                                {
                                                    queHandleMessage.Enqueue(2064);
                                                }
                                                else
                                                {
                                                    queHandleMessage.Enqueue(2054);
                                                }
                                                
                                                // Every section built from device details is marked
                                                // new and every dependent CSV is marked for rewrite.
                                                // This stops stale alarm, ARM, IPC, lobby-door,
                                                // call-center and call-ahead files from staying on
                                                // disk after the details are regenerated.
                                                booNewOrImportDetailDeviceSensorSetting = true;
                                                booNewOrImportDetailDeviceMonitorSetting = true;
                                                booNewOrImportAlarmSetting = true;
                                                booNewOrImportARMSetting = true;
                                                booNewOrImportCallCenterSetting = true;
                                                booNewOrImportIPCSetting = true;
                                                booNewOrImportLobbyDoorSetting = true;
                                                booWriteCSVSensorAlarmSetting = true;
                                                booWriteCSVSensorARMSetting = true;
                                                booWriteCSVMonitorIPCSetting = true;
                                                booWriteCSVMonitorLobbyDoorSetting = true;
                                                booWriteCSVMonitorCallCenterSetting = true;
                                                booWriteCSVSensorCallAheadSetting = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A failed device-file read (not a mismatch) lands here;
                                        // strict mode aborts.
                                        if (StartApplicationForm.intButtonPress == 1)
                                        {
                                            booErrLoadData = true;
                                            return false;
                                        }

                                        // Code 2014 marks the device data as new and flags every
                                        // device-derived CSV for rewrite, including room names,
                                        // even though the room-name step below still reads its
                                        // file.
                                        queHandleMessage.Enqueue(2014);
                                        booNewOrImportDeviceSetting = true;
                                        booWriteCSVDeviceRoomSetting = true;

                                        booWriteCSVSensorAlarmSetting = true;
                                        booWriteCSVSensorARMSetting = true;
                                        booWriteCSVMonitorIPCSetting = true;
                                        booWriteCSVMonitorLobbyDoorSetting = true;
                                        booWriteCSVMonitorCallCenterSetting = true;
                                        booWriteCSVSensorCallAheadSetting = true;
                                        booWriteCSVRoomNameSetting = true;
                                    }

                                    // Reached whether the device step matched, mismatched or
                                    // failed, as long as rooms matched buildings.
                                    pgrBar.UpdateProgress(60);
                                    //5. read room name
                                    if (preCSVReader.ReadRoomNameSettingData(ref lstRoomNameSettingModel) == 0)
                                    {
                                        // Room names loaded from file, so they are not
                                        // regenerated.
                                        booNewOrImportRoomNameSetting = false;
                                    }
                                    else
                                    {
                                        // A failed room-name read aborts in strict mode; otherwise
                                        // code 2024 is queued below.
                                        if (StartApplicationForm.intButtonPress == 1)
                                        {
                                            booErrLoadData = true;
                                            return false;
                                        }
                                        // The room-name file is flagged for rewrite, in addition
                                        // to any flag set by the device branch above.
                                        queHandleMessage.Enqueue(2024);
                                        booNewOrImportRoomNameSetting = true;

                                        booWriteCSVRoomNameSetting = true;
                                    }
                                }
                            }
                            else//read room fail
                            {
                                // A failed room-file read: strict mode aborts before anything is
                                // queued.
                                if (StartApplicationForm.intButtonPress == 1)
                                {
                                    booErrLoadData = true;
                                    return false;
                                }

                                // Without rooms nothing that refers to a room can be kept. Code
                                // 2012 is queued and every CSV keyed by room or built from room
                                // data is flagged for rewrite, including equipment and all
                                // lobby-call files.
                                queHandleMessage.Enqueue(2012);
                                booNewOrImportRoomSetting = true;
                                booWriteCSVRoomSetting = true;
                                booWriteCSVSensorAlarmSetting = true;
                                booWriteCSVSensorARMSetting = true;
                                booWriteCSVMonitorIPCSetting = true;
                                booWriteCSVMonitorLobbyDoorSetting = true;
                                booWriteCSVMonitorCallCenterSetting = true;
                                booWriteCSVSensorCallAheadSetting = true;
                                booWriteCSVDeviceRoomSetting = true;
                                booWriteCSVRoomNameSetting = true;
                                booWriteCSVEquipmentSetting = true;
                                booWriteCSVMonitorRoomMonitorSetting = true;
                                booWriteCSVReceptionCallLobbySetting = true;
                                booWriteCSVCallCenterLobbySetting = true;
                                booWriteCSVRoomBuildingLobbySetting = true;
                            }
                        }
                        // From here on, steps run whenever the building file itself was read, even
                        // after a building mismatch or a room failure above.
                        pgrBar.UpdateProgress(70);
                        //6. read building device
                        if (preCSVReader.ReadBuildingDeviceSettingData(ref lstBuildingDeviceSettingModel) == 0 &&
                            preCSVReader.ReadBuildingCommonDeviceSettingData(ref commonDeviceSettingModel) == 0)
                        {
                            // Runs only when both the per-building device file and the common
                            // device file read with 0, because && short-circuits. If the first
                            // read fails, the common file is not read at all.
                            if (Validator.CheckMatchedBuildingDeviceSettingData(lstBuildingSettingModel, lstBuildingDeviceSettingModel, commonDeviceSettingModel) == -1)
                            {
                                if (StartApplicationForm.intButtonPress == 1)
                                {
                                    booErrLoadData = true;
                                    return false;
                                }

                                queHandleMessage.Enqueue(36);
                                booNewOrImportBuildingDeviceSetting = true;
                                booWriteCSVDeviceBuildingSetting = true;
                            }
                            else
                            {
                                booNewOrImportBuildingDeviceSetting = false;
                            }
                        }
                        else
                        {
                            // Either device read failing lands here. Strict mode aborts; otherwise
                            // code 2016 is queued and the building-device CSV is flagged.
                            if (StartApplicationForm.intButtonPress == 1)
                            {
                                booErrLoadData = true;
                                return false;
                            }
                            queHandleMessage.Enqueue(2016);
                            booNewOrImportBuildingDeviceSetting = true;
                            booWriteCSVDeviceBuildingSetting = true;
                        }

                        //7. read other building device
                        pgrBar.UpdateProgress(72);
                        // Reading the common file first means a failure there skips the
                        // per-building read, and both cases end in the else branch below.
                        if (preCSVReader.ReadOtherBuildingCommonDeviceSettingData(ref otherCommonDeviceSettingModel) == 0
                            && preCSVReader.ReadOtherBuildingDeviceSettingData(ref lstOtherBuildingDeviceSettingModel) == 0)
                        {
                            // A mismatch between other-building devices and the building list
                            // aborts in strict mode.
                            if (Validator.CheckMatchedOtherBuildingDeviceSettingData(lstBuildingSettingModel, lstOtherBuildingDeviceSettingModel, otherCommonDeviceSettingModel) == -1)
                            {
                                if (StartApplicationForm.intButtonPress == 1)
                                {
                                    booErrLoadData = true;
                                    return false;
                                }
                                else
                                {
                                    // Shares booWriteCSVDeviceBuildingSetting with step 6, so
                                    // either step failing causes the building-device file set to
                                    // be rewritten.
                                    queHandleMessage.Enqueue(37);
                                    booNewOrImportOtherBuildingDeviceSetting = true;
                                    booWriteCSVDeviceBuildingSetting = true;
                                }
                            }
                            else
                            {
                                booNewOrImportOtherBuildingDeviceSetting = false;
                            }
                        }
                        else
                        {
                            // Unlike most steps, a failed read here never checks intButtonPress,
                            // so even strict mode continues after queuing code 2020.
                            queHandleMessage.Enqueue(2020);
                            booNewOrImportOtherBuildingDeviceSetting = true;
                            booWriteCSVDeviceBuildingSetting = true;
                        }

                        // Steps 8 to 21 run only when both device steps above left their
                        // NewOrImport flags false. A fresh flag from a failure or mismatch in step
                        // 6 or 7 skips lobby servers, equipment and every equipment-based step.
                        pgrBar.UpdateProgress(74);
                        //8. read LobbyServer
                        if (!booNewOrImportBuildingDeviceSetting && !booNewOrImportOtherBuildingDeviceSetting)
                        {
                            // Both lobby-server files must read with 0 before the match check
                            // runs.
                            if (preCSVReader.ReadCommonLobbyServerSettingData(ref lstCommonLobbyServerSettingModel) == 0
                                && preCSVReader.ReadLobbyServerSettingData(ref lstLobbyServerSettingModel) == 0)
                            {
                                // The lobby-server rows are checked against the common and
                                // per-building device data loaded in step 6.
                                int iRet = Validator.CheckMatchedLobbyServerSettingData(commonDeviceSettingModel, lstBuildingDeviceSettingModel, lstCommonLobbyServerSettingModel, lstLobbyServerSettingModel);
                                if (-1 == iRet)
                                {
                                    // Behaviour on a mismatch depends on the control-box setting
                                    // read in step 1. Without a control box, code 54 is queued and
                                    // the lobby-server data is regenerated. With a control box, no
                                    // message is queued and strict mode is not checked.
                                    if (!controlBoxDHCPLanguageSettingModel.BooControlbox)
                                    {
                                        queHandleMessage.Enqueue(54);
                                        booNewOrImportLobbyServerSetting = true;
                                        booWriteCSVLobbyServerSetting = true;
                                    }
                                    else
                                    {
                                        // With a control box, the flag is cleared only when at
                                        // least one lobby-server list has rows. If both are empty,
                                        // booNewOrImportLobbyServerSetting keeps the value it
                                        // already had.
                                        if (lstCommonLobbyServerSettingModel.Count > 0 || lstLobbyServerSettingModel.Count > 0)
                                        {
                                            booNewOrImportLobbyServerSetting = false;
                                        }
                                    }
                                }
                                else
                                {
                                    booNewOrImportLobbyServerSetting = false;
                                }
                            }
                            else
                            {
                                // The same control-box rule applies when a read fails, but the
                                // queued code is 2072 instead of 54.
                                if (!controlBoxDHCPLanguageSettingModel.BooControlbox)
                                {
                                    queHandleMessage.Enqueue(2072);
                                    booNewOrImportLobbyServerSetting = true;
                                    booWriteCSVLobbyServerSetting = true;
                                }
                                else
                                {
                                    if (lstCommonLobbyServerSettingModel.Count > 0 || lstLobbyServerSettingModel.Count > 0)
                                    {
                                        booNewOrImportLobbyServerSetting = false;
                                    }
                                }
                            }

                            //9. read Equipment
                            if (preCSVReader.ReadEquipmentSettingData(ref lstEquipmentSettingModel) == 0
                                && preCSVReader.ReadCommonEquipmentSettingData(ref lstCommonEquipmentSettingModel) == 0)
                            {
                                // The equipment check uses all four device collections from steps
                                // 6 and 7. A mismatch skips steps 10 to 21, because all of them
                                // validate against the equipment lists.
                                if (Validator.CheckMatchedEquipmentSettingData(commonDeviceSettingModel, lstBuildingDeviceSettingModel, otherCommonDeviceSettingModel, lstOtherBuildingDeviceSettingModel, lstCommonEquipmentSettingModel, lstEquipmentSettingModel) == -1)
                                {
                                    booNewOrImportEquipmentSetting = true;
                                    booWriteCSVEquipmentSetting = true;

                                    // An equipment mismatch never checks intButtonPress, so strict
                                    // mode does not abort here; code 51 is queued and loading
                                    // continues.
                                    queHandleMessage.Enqueue(51);
                                }
                                else
                                {
                                    booNewOrImportEquipmentSetting = false;

                                    // Steps 10 to 19 below share one shape: a read failure gives a
                                    // 20xx code, a validator -1 gives a two-digit code, each
                                    // aborts first in strict mode, and each sets its own
                                    // NewOrImport and WriteCSV flags.
                                    pgrBar.UpdateProgress(76);
                                    //10. read Alarm
                                    if (preCSVReader.ReadAlarmSettingData(ref lstAlarmSettingModel) == 0)
                                    {
                                        // Alarm rows are matched only against the per-building
                                        // equipment list, not the common equipment list.
                                        if (Validator.CheckMatchedAlarmSettingData(lstEquipmentSettingModel, lstAlarmSettingModel) == -1)
                                        {
                                            if (StartApplicationForm.intButtonPress == 1)
                                            {
                                                booErrLoadData = true;
                                                return false;
                                            }

                                            queHandleMessage.Enqueue(38);
                                            booNewOrImportAlarmSetting = true;

                                            booWriteCSVSensorAlarmSetting = true;
                                        }
                                        else
                                        {
                                            booNewOrImportAlarmSetting = false;
                                        }
                                    }
                                    else
                                    {
                                        if (StartApplicationForm.intButtonPress == 1)
                                        {
                                            booErrLoadData = true;
                                            return false;
                                        }

                                        queHandleMessage.Enqueue(2030);
                                        booNewOrImportAlarmSetting = true;
                                        booWriteCSVSensorAlarmSetting = true;
                                    }
                                    // Progress advances between steps whatever the previous step's
                                    // result, so the bar moves by 2 per step from 76 up to 94.
                                    pgrBar.UpdateProgress(78);
                                    //11. read ARM
                                    if (preCSVReader.ReadARMSettingData(ref lstARMSettingModel) == 0)
                                    {
                                        if (Validator.CheckMatchedARMSettingData(lstEquipmentSettingModel, lstARMSettingModel) == -1)
                                        {
                                            if (StartApplicationForm.intButtonPress == 1)
                                            {
                                                booErrLoadData = true;
                                                return false;
                                            }

                                            queHandleMessage.Enqueue(39);
                                            booNewOrImportARMSetting = true;
                                            booWriteCSVSensorARMSetting = true;
                                        }
                                        else
                                        {
                                            booNewOrImportARMSetting = false;
                                        }
                                    }
                                    else
                                    {
                                        if (StartApplicationForm.intButtonPress == 1)
                                        {
                                            booErrLoadData = true;
                                            return false;
                                        }

                                        queHandleMessage.Enqueue(2032);
                                        booNewOrImportARMSetting = true;
                                        booWriteCSVSensorARMSetting = true;
                                    }
                                    pgrBar.UpdateProgress(80);
                                    //12. read Call-Sensor Reaction AheadSetting
                                    if (preCSVReader.ReadCallOfSensorReactionAheadSettingData(ref lstCallOfSensorReactionAheadSettingModel) == 0)
                                    {
                                        // Call-ahead rows are checked against both equipment
                                        // lists. A mismatch queues code 40 and flags the
                                        // call-ahead CSV.
                                        if (Validator.CheckMatchedCallSensorSettingData(lstCommonEquipmentSettingModel, lstEquipmentSettingModel, lstCallOfSensorReactionAheadSettingModel) == -1)
                                        {
                                            if (StartApplicationForm.intButtonPress == 1)
                                            {
                                                booErrLoadData = true;
                                                return false;
                                            }

                                            queHandleMessage.Enqueue(40);
                                            booNewOrImportCallReactionAheadDataSetting = true;
                                            booWriteCSVSensorCallAheadSetting = true;
                                        }
                                        else
                                        {
                                            booNewOrImportCallReactionAheadDataSetting = false;
                                        }
                                    }
                                    else
                                    {
                                        if (StartApplicationForm.intButtonPress == 1)
                                        {
                                            booErrLoadData = true;
                                            return false;
                                        }

                                        queHandleMessage.Enqueue(2034);
                                        booNewOrImportCallReactionAheadDataSetting = true;
                                        booWriteCSVSensorCallAheadSetting = true;
                                    }
                                    pgrBar.UpdateProgress(82);
                                    //13. read CallCenter
                                    if (preCSVReader.ReadCallCenterSettingData(ref lstCallCenterSettingModel) == 0)
                                    {
                                        if (Validator.CheckMatchedCallCenterSettingData(lstCommonEquipmentSettingModel, lstEquipmentSettingModel, lstCallCenterSettingModel) == -1)
                                        {
                                            if (StartApplicationForm.intButtonPress == 1)
                                            {
                                                booErrLoadData = true;
                                                return false;
                                            }

                                            // A call-center problem also sets
                                            // booNewOrImportDetailDeviceMonitorSetting, so the
                                            // monitor detail data is regenerated along with the
                                            // call-center settings.
                                            queHandleMessage.Enqueue(41);
                                            booNewOrImportCallCenterSetting = true;
                                            booNewOrImportDetailDeviceMonitorSetting = true;
                                            booWriteCSVMonitorCallCenterSetting = true;
                                        }
                                        else
                                        {
                                            booNewOrImportCallCenterSetting = false;
                                        }
                                    }
                                    else
                                    {
                                        if (StartApplicationForm.intButtonPress == 1)
                                        {
                                            booErrLoadData = true;
                                            return false;
                                        }

                                        queHandleMessage.Enqueue(2040);
                                        booNewOrImportCallCenterSetting = true;
                                        booNewOrImportDetailDeviceMonitorSetting = true;
                                        booWriteCSVMonitorCallCenterSetting = true;
                                    }
                                    pgrBar.UpdateProgress(84);
                                    //14 read LobbyDoor
                                    if (preCSVReader.ReadLobbyDoorSettingData(ref lstLobbyDoorSettingModel) == 0)
                                    {
                                        // The lobby-door check follows the call-center pattern and
                                        // also marks monitor detail data as new on mismatch.
                                        if (Validator.CheckMatchedLobbyDoorSettingData(lstCommonEquipmentSettingModel, lstEquipmentSettingModel, lstLobbyDoorSettingModel) == -1)
                                        {
                                            if (StartApplicationForm.intButtonPress == 1)
                                            {
                                                booErrLoadData = true;
                                                return false;
                                            }

                                            queHandleMessage.Enqueue(42);
                                            booNewOrImportLobbyDoorSetting = true;
                                            booNewOrImportDetailDeviceMonitorSetting = true;
                                            booWriteCSVMonitorLobbyDoorSetting = true;
                                        }
                                        else
                                        {
                                            booNewOrImportLobbyDoorSetting = false;
                                        }
                                    }
                                    else
                                    {
                                        if (StartApplicationForm.intButtonPress == 1)
                                        {
                                            booErrLoadData = true;
                                            return false;
                                        }

                                        queHandleMessage.Enqueue(2042);
                                        booNewOrImportLobbyDoorSetting = true;
                                        booNewOrImportDetailDeviceMonitorSetting = true;
                                        booWriteCSVMonitorLobbyDoorSetting = true;
                                    }
                                    pgrBar.UpdateProgress(86);
                                    //15 read IPC
                                    if (preCSVReader.ReadIPCSettingData(ref lstIPCSettingModel) == 0)
                                    {
                                        // An IPC mismatch also sets the monitor-detail flag. The
                                        // failed-read branch below sets only the IPC flags.
                                        if (Validator.CheckMatchedIPCSettingData(lstCommonEquipmentSettingModel, lstEquipmentSettingModel, lstIPCSettingModel) == -1)
                                        {
                                            if (StartApplicationForm.intButtonPress == 1)
                                            {
                                                booErrLoadData = true;
                                                return false;
                                            }

                                            queHandleMessage.Enqueue(43);
                                            booNewOrImportIPCSetting = true;
                                            booNewOrImportDetailDeviceMonitorSetting = true;
                                            booWriteCSVMonitorIPCSetting = true;
                                        }
                                        else
                                        {
                                            booNewOrImportIPCSetting = false;
                                        }
                                    }
                                    else
                                    {
                                        if (StartApplicationForm.intButtonPress == 1)
                                        {
                                            booErrLoadData = true;
                                            return false;
                                        }

                                        // Code 2044 is queued for a failed IPC read.
                                        queHandleMessage.Enqueue(2044);
                                        booNewOrImportIPCSetting = true;
                                        booWriteCSVMonitorIPCSetting = true;
                                    }
                                    pgrBar.UpdateProgress(88);
                                    //16. read RoomMonitor
                                    if (preCSVReader.ReadRoomMonitorSettingData(ref lstRoomMonitorSettingModel) == 0)
                                    {
                                        // Room monitor rows are validated against the building
                                        // list rather than the equipment lists. Its flag is
                                        // booNewOrImportRoomBuildingSetting, which is not related
                                        // by name to the other steps.
                                        if (Validator.CheckMatchedRoomMonitorSettingData(lstBuildingSettingModel, lstRoomMonitorSettingModel) == -1)
                                        {
                                            if (StartApplicationForm.intButtonPress == 1)
                                            {
                                                booErrLoadData = true;
                                                return false;
                                            }

                                            queHandleMessage.Enqueue(44);
                                            booNewOrImportRoomBuildingSetting = true;
                                            booWriteCSVMonitorRoomMonitorSetting = true;
                                        }
                                        else
                                        {
                                            booNewOrImportRoomBuildingSetting = false;
                                        }
                                    }
                                    else
                                    {
                                        if (StartApplicationForm.intButtonPress == 1)
                                        {
                                            booErrLoadData = true;
                                            return false;
                                        }

                                        queHandleMessage.Enqueue(2046);
                                        booNewOrImportRoomBuildingSetting = true;
                                        booWriteCSVMonitorRoomMonitorSetting = true;
                                    }
                                    //17 read Call of Reception - Lobby
                                    pgrBar.UpdateProgress(90);
                                    // Reception-to-lobby calls read with 0 are checked against
                                    // equipment; mismatch queues 47 and a failed read queues 2002.
                                    if (preCSVReader.ReadReceptionCallLobbySettingData(ref lstReceptionCallLobbySettingModel) == 0)
                                    {
                                        if (Validator.CheckMatchedReceptionCallLobbySettingData(lstCommonEquipmentSettingModel, lstEquipmentSettingModel, lstReceptionCallLobbySettingModel) == -1)
                                        {
                                            if (StartApplicationForm.intButtonPress == 1)
                                            {
                                                booErrLoadData = true;
                                                return false;
                                            }

                                            queHandleMessage.Enqueue(47);
                                            booNewOrImportReceptionCallLobbySetting = true;
                                            booWriteCSVReceptionCallLobbySetting = true;
                                        }
                                        else
                                        {
                                            booNewOrImportReceptionCallLobbySetting = false;
                                        }
                                    }
                                    else
                                    {
                                        if (StartApplicationForm.intButtonPress == 1)
                                        {
                                            booErrLoadData = true;
                                            return false;
                                        }

                                        queHandleMessage.Enqueue(2002);
                                        booNewOrImportReceptionCallLobbySetting = true;
                                        booWriteCSVReceptionCallLobbySetting = true;
                                    }
                                    //18 read Call of CallCenter - Lobby
                                    pgrBar.UpdateProgress(92);
                                    // Call-center-to-lobby registration follows the same pattern,
                                    // with codes 48 and 2004.
                                    if (preCSVReader.ReadCallCenterRegisterLobbySettingData(ref lstCallCenterRegisterLobbySettingModel) == 0)
                                    {
                                        if (Validator.CheckMatchedCallCenterRegisterLobbySettingData(lstCommonEquipmentSettingModel, lstEquipmentSettingModel, lstCallCenterRegisterLobbySettingModel) == -1)
                                        {
                                            if (StartApplicationForm.intButtonPress == 1)
                                            {
                                                booErrLoadData = true;
                                                return false;
                                            }

                                            queHandleMessage.Enqueue(48);
                                            booNewOrImportCallCenterLobbySetting = true;
                                            booWriteCSVCallCenterLobbySetting = true;
                                        }
                                        else
                                        {
                                            booNewOrImportCallCenterLobbySetting = false;
                                        }
                                    }
                                    else
                                    {
                                        if (StartApplicationForm.intButtonPress == 1)
                                        {
                                            booErrLoadData = true;
                                            return false;
                                        }

                                        queHandleMessage.Enqueue(2004);
                                        booNewOrImportCallCenterLobbySetting = true;
                                        booWriteCSVCallCenterLobbySetting = true;
                                    }
                                    //19 read Call of Room-Building-Lobby
                                    pgrBar.UpdateProgress(94);
                                    // Room-building-lobby calls use code 49 on mismatch and 2006
                                    // on a failed read.
                                    if (preCSVReader.ReadRoomBuildingLobbyCallSettingData(ref lstRoomBuildingLobbyCallSettingModel) == 0)
                                    {
                                        // This is the only lobby-call check that also needs the
                                        // building list.
                                        if (Validator.CheckMatchedRoomBuildingLobbyCallSettingData(lstBuildingSettingModel, lstCommonEquipmentSettingModel, lstEquipmentSettingModel, lstRoomBuildingLobbyCallSettingModel) == -1)
                                        {
                                            if (StartApplicationForm.intButtonPress == 1)
                                            {
                                                booErrLoadData = true;
                                                return false;
                                            }

                                            queHandleMessage.Enqueue(49);
                                            booNewOrImportRoomLSCallSetting = true;
                                            booWriteCSVRoomBuildingLobbySetting = true;
                                        }
                                        else
                                        {
                                            booNewOrImportRoomLSCallSetting = false;
                                        }
                                    }
                                    else
                                    {
                                        if (StartApplicationForm.intButtonPress == 1)
                                        {
                                            booErrLoadData = true;
                                            return false;
                                        }

                                        queHandleMessage.Enqueue(2006);
                                        booNewOrImportRoomLSCallSetting = true;
                                        booWriteCSVRoomBuildingLobbySetting = true;
                                    }

                                    //20. read Call of Call-Center For DoorStation
                                    if (preCSVReader.ReadCallDoorSettingData(ref lstCallCenterForDoorStationModel) == 0)
                                    {
                                        // Steps 20 and 21 have no validator: an empty list is
                                        // treated as new data and flagged for rewrite. A failed
                                        // read changes no flags and queues nothing, and strict
                                        // mode never aborts in these two steps.
                                        if (lstCallCenterForDoorStationModel.Count > 0)
                                            booNewOrImportCallCenterForDoor = false;
                                        else
                                        {
                                            booNewOrImportCallCenterForDoor = true;
                                            booWriteCSVCallCenterForDoorSetting = true;
                                        }
                                    }


                                    //21. read Call of Room calling For DoorStation
                                    if (preCSVReader.ReadRoomCallingDoorSettingData(ref lstRoomCallingForDoorStationModel) == 0)
                                    {
                                        // Same count-only rule as step 20. With 0 rows the
                                        // room-calling data is regenerated; with 1 or more it is
                                        // kept.
                                        if (lstRoomCallingForDoorStationModel.Count > 0)
                                            booNewOrImportRoomCallingForDoor = false;
                                        else
                                        {
                                            booNewOrImportRoomCallingForDoor = true;
                                            booWriteCSVRoomCallingForDoorSetting = true;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Either equipment read failing (the common read is skipped if the
                                // first fails) aborts in strict mode.
                                if (StartApplicationForm.intButtonPress == 1)
                                {
                                    booErrLoadData = true;
                                    return false;
                                }

                                // Code 2026 flags only the equipment CSV. The NewOrImport
                                // equipment flag is not changed on this branch.
                                queHandleMessage.Enqueue(2026);
                                booWriteCSVEquipmentSetting = true;
                            }
                        }

                        // Marks the end of all building-dependent steps, reached only when the
                        // building file read succeeded.
                        pgrBar.UpdateProgress(96);
                    }
                    else
                    {
                        // A failed building-file read skips everything from step 2 on. Outside
                        // strict mode no message is queued and no flag is set here.
                        if (StartApplicationForm.intButtonPress == 1)
                        {
                            booErrLoadData = true;
                            return false;
                        }
                    }
                    // Reached on every non-aborted path through the read branch, so a load that
                    // skipped steps still shows 98 before the finally block.
                    pgrBar.UpdateProgress(98);
                }
            }
            catch (Exception)
            {
                // Any exception from a reader, validator or progress call ends the load with
                // false. booErrLoadData is not set, and the finally block still runs.
                return false;
            }
            finally
            {
                // Runs on every exit, including the early return false paths and the
                // create-project skip, so the bar is always driven to 100 and closed.
                pgrBar.UpdateProgress(100);
                // Blocks the calling thread for 500 ms so the full bar stays visible before it
                // closes.
                Thread.Sleep(500);
                // BooCompleted is set before CallClose, so the close call already sees the bar as
                // completed.
                pgrBar.BooCompleted = true;
                pgrBar.CallClose();
            }

            return true;
        }

        #region Monitor

        /// <summary>
        /// Splits the monitor settings through the device presenter, then moves the tab control to
        /// the tab the presenter picks.
        /// </summary>
        private void btnSeparateMS_Click(object sender, EventArgs e)
        {
            // Any non-zero result from the grid check stops the split before the presenter is
            // created or called.
            if (Validator.CheckErrdgvMonitorSetting(lstCallCenterSettingModel, lstLobbyDoorSettingModel, lstIPCSettingModel, lstMonitorSettingTitleControl) != 0)
                return;

            // The presenter is created once and reused on later clicks. The lists passed to its
            // constructor are the ones held at first use, but each call below passes the current
            // lists again.
            if (null == preDeviceDataPresent)
                preDeviceDataPresent = new DeviceDataPresent(this, lstRoomSettingModel, lstDeviceSettingModel, pgrBarAttached);

            // Passes the currently selected tab index, and reads back intTabIndex afterwards. The
            // presenter must set intTabIndex during this call for the next line to switch to the
            // intended tab.
            preDeviceDataPresent.btnSeparateMS_Click(lstRoomSettingModel, lstDeviceSettingModel, lstCallCenterSettingModel, lstLobbyDoorSettingModel, lstIPCSettingModel, lstDetailDeviceSettingModel, SettingTabControl.SelectedIndex);

            // The selected tab is always overwritten with the presenter's choice, even when that
            // is the tab already shown.
            SettingTabControl.SelectedIndex = preDeviceDataPresent.intTabIndex;
        }

        /// <summary>
        /// Finds the building chosen in the search combo box on the monitor tab and selects the
        /// first row of its first non-empty grid.
        /// </summary>
        private void btnSearchMS_Click(object sender, EventArgs e)
        {
            // Selection is cleared in all four grids of every building first, so at most one grid
            // ends up with a highlighted row.
            for (int i = 0; i < lstMonitorSettingControl.Count; i++)
            {
                lstMonitorSettingControl[i].dgvCallCenter.ClearSelection();
                lstMonitorSettingControl[i].dgvIPC.ClearSelection();
                lstMonitorSettingControl[i].dgvLobbyDoor.ClearSelection();
                lstMonitorSettingControl[i].dgvRoomMonitor.ClearSelection();
            }

            // The helper writes the found building position into _intBuildingIndex through ref. A
            // non-zero result returns early with the selections already cleared.
            if (CMFunction.CheckSearchBuildingContent(cbbBuildingSearchMS, ref _intBuildingIndex) != 0)
                return;

            // The horizontal scroll bar is shown only when the building panels need paging. The
            // visible panel is repainted for the found building and the bar value is set to the
            // same index, so both point at one building.
            if (hScrollBarMonitorSetting.Visible)
            {
                RePaintSRoomMonitorSetting(_intBuildingIndex);
                hScrollBarMonitorSetting.Value = _intBuildingIndex;
            }

            // Grids are tried in a fixed order: call center, then IPC, then lobby door, then room
            // monitor. For example, with 0 call-center rows and 3 IPC rows, the first IPC row is
            // selected and focused.
            if (lstMonitorSettingControl[_intBuildingIndex].dgvCallCenter.RowCount > 0)
            {
                lstMonitorSettingControl[_intBuildingIndex].dgvCallCenter.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                lstMonitorSettingControl[_intBuildingIndex].dgvCallCenter.Rows[0].Selected = true;
                lstMonitorSettingControl[_intBuildingIndex].dgvCallCenter.Focus();
            }
            else
                if (lstMonitorSettingControl[_intBuildingIndex].dgvIPC.RowCount > 0)
                {
                    // Full-row selection is set before the row is selected, so the whole first row
                    // is highlighted rather than a single cell.
                    lstMonitorSettingControl[_intBuildingIndex].dgvIPC.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    lstMonitorSettingControl[_intBuildingIndex].dgvIPC.Rows[0].Selected = true;
                    lstMonitorSettingControl[_intBuildingIndex].dgvIPC.Focus();
                }
                else
                    if (lstMonitorSettingControl[_intBuildingIndex].dgvLobbyDoor.RowCount > 0)
                    {
                        lstMonitorSettingControl[_intBuildingIndex].dgvLobbyDoor.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        lstMonitorSettingControl[_intBuildingIndex].dgvLobbyDoor.Rows[0].Selected = true;
                        lstMonitorSettingControl[_intBuildingIndex].dgvLobbyDoor.Focus();
                    }
                    else
                        if (lstMonitorSettingControl[_intBuildingIndex].dgvRoomMonitor.RowCount > 0)
                        {
                            lstMonitorSettingControl[_intBuildingIndex].dgvRoomMonitor.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                            lstMonitorSettingControl[_intBuildingIndex].dgvRoomMonitor.Rows[0].Selected = true;
                            lstMonitorSettingControl[_intBuildingIndex].dgvRoomMonitor.Focus();
                        }
        }


        #endregion

        /// <summary>
        /// Accepts a language only when the combo box text equals one of its items exactly. Only
        /// then is the change passed to the presenter.
        /// </summary>
        private void cbbLanguageSetting_TextChanged(object sender, EventArgs e)
        {
            bool booIsInStrictList = false;
            // While booCreateControlBoxDHCPLanguage is true every text change is ignored, with no
            // check and no message.
            if (booCreateControlBoxDHCPLanguage)
                return;

            // The comparison is ordinal and case-sensitive, using each item's ToString. For
            // example, "english" does not match an item "English".
            for (int i = 0; i < cbbLanguageSetting.Items.Count; i++)
            {
                if (cbbLanguageSetting.Text == cbbLanguageSetting.Items[i].ToString())
                {
                    booIsInStrictList = true;
                    break;
                }
            }

            // Each text that is not a full item, including text still being typed, shows result 50
            // and returns without updating the presenter.
            if (!booIsInStrictList)
            {
                CMFunction.HandleResult(50, string.Empty);
                return;
            }

            // The presenter receives only validated text, never a partial or unknown entry.
            preControlBoxDHCPLanguageDataPresent.cbbLanguageSetting_TextChanged(cbbLanguageSetting.Text);
        }

        /// <summary>
        /// Keeps the sensor header panel pinned at the top of the visible area while its config
        /// panel scrolls vertically.
        /// </summary>
        private void pnlSensorSettingConfig_Scroll(object sender, ScrollEventArgs e)
        {
            // Setting Y to VerticalScroll.Value moves the title down by the amount scrolled, so it
            // stays in view; X is kept unchanged. For example, scrolled 120 px down, the title
            // sits at Y = 120 inside the panel.
            pnlSensorSettingTitle.Location = new Point(pnlSensorSettingTitle.Location.X, pnlSensorSettingConfig.VerticalScroll.Value);
            // Only the scroll handler forces a layout of pnlSensorSetting; the mouse-wheel handler
            // below just moves the title.
            pnlSensorSetting.PerformLayout();
        }

        /// <summary>
        /// Same pinning rule for mouse-wheel scrolling, which can change the scroll position
        /// without a Scroll event being handled here.
        /// </summary>
        private void pnlSensorSettingConfig_MouseWheel(object sender, MouseEventArgs e)
        {
            pnlSensorSettingTitle.Location = new Point(pnlSensorSettingTitle.Location.X, pnlSensorSettingConfig.VerticalScroll.Value);
        }

        /// <summary>
        /// Pins the monitor header panel to the monitor config panel's vertical scroll position,
        /// with no extra layout pass.
        /// </summary>
        private void pnlMonitorSettingConfig_Scroll(object sender, ScrollEventArgs e)
        {
            pnlMonitorSettingTitle.Location = new Point(pnlMonitorSettingTitle.Location.X, pnlMonitorSettingConfig.VerticalScroll.Value);
        }

        /// <summary>
        /// Mouse-wheel counterpart of the monitor scroll handler, applying the same Y rule.
        /// </summary>
        private void pnlMonitorSettingConfig_MouseWheel(object sender, MouseEventArgs e)
        {
            pnlMonitorSettingTitle.Location = new Point(pnlMonitorSettingTitle.Location.X, pnlMonitorSettingConfig.VerticalScroll.Value);
        }

        /// <summary>
        /// DoWork runs on a thread-pool thread, so whatever processTabScreen does here must not
        /// touch controls without marshalling to the UI thread.
        /// </summary>
        private void bgrWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            processTabScreen();
        }

        /// <summary>
        /// The BackgroundWorker raises ProgressChanged on the thread that started it. The
        /// percentage is copied to pgrBarAttached as-is, with no clamping.
        /// </summary>
        private void bgrWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            pgrBarAttached.Value = e.ProgressPercentage;
        }

        private void bgrWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private void processTabScreen()
        {
        }

        /// <summary>
        /// Sets the attached bar directly with no Invoke, so callers must already be on the UI
        /// thread that owns pgrBarAttached.
        /// </summary>
        private void UpdateProgressBar(int value)
        {
            pgrBarAttached.Value = value;
        }

        /// <summary>
        /// Saves the sensor-side settings: alarm, ARM and call-ahead CSVs, then the detail-device
        /// files for categories 1 and 2.
        /// </summary>
        public void WriteSensorSettingsToCSV()
        {
            // A new writer is built from the current building list on each save and replaces
            // preCSV, so it uses the buildings as they are at save time.
            preCSV = new CSVPresent(lstBuildingSettingModel);

            preCSV.WriteAlarmSettingData(lstAlarmSettingModel);
            preCSV.WriteARMSettingData(lstARMSettingModel);
            preCSV.WriteCallOfSensorReactionAheadSettingData(lstCallOfSensorReactionAheadSettingModel);
            // Each category's files are cleared before that category is written, so rows removed
            // from lstDetailDeviceSettingModel do not remain on disk. The same shared list is
            // written once per category.
            preCSV.ClearAllCSVDetailDeviceFile(1);
            preCSV.WriteInvididualDeviceSettingData(lstDetailDeviceSettingModel, 1);
            preCSV.ClearAllCSVDetailDeviceFile(2);
            preCSV.WriteInvididualDeviceSettingData(lstDetailDeviceSettingModel, 2);
        }

        /// <summary>
        /// Saves the monitor-side settings: call center, lobby door, IPC and room monitor CSVs,
        /// then the detail-device files for categories 3, 4 and 5.
        /// </summary>
        public void WriteMonitorSettingsToCSV()
        {
            preCSV = new CSVPresent(lstBuildingSettingModel);

            preCSV.WriteCallCenterSettingData(lstCallCenterSettingModel);
            preCSV.WriteLobbyDoorSettingData(lstLobbyDoorSettingModel);
            preCSV.WriteIPCSettingData(lstIPCSettingModel);
            preCSV.WriteRoomMonitorSettingData(lstRoomMonitorSettingModel);
            // Same clear-then-write order as the sensor save, applied to each of categories 3, 4
            // and 5.
            preCSV.ClearAllCSVDetailDeviceFile(3);
            preCSV.WriteInvididualDeviceSettingData(lstDetailDeviceSettingModel, 3);
            preCSV.ClearAllCSVDetailDeviceFile(4);
            preCSV.WriteInvididualDeviceSettingData(lstDetailDeviceSettingModel, 4);
            preCSV.ClearAllCSVDetailDeviceFile(5);
            preCSV.WriteInvididualDeviceSettingData(lstDetailDeviceSettingModel, 5);
        }
    }
}
