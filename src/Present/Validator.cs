using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PCtool.Common;
using PCtool.Model;
using PCtool.View;
using static PCtool.Common.CMConstant;
using static PCtool.Common.CMReturnCode;

namespace PCtool.Present
{
    /// <summary>
    /// Input checks. The wizard page checks (Check...Setting, CheckErrConnectedDevices) show the
    /// message of the first error through CMFunction.HandleResult and return its code, or
    /// SUCCESS. The CheckMatched...Data checks compare lists read from CSV, show nothing and
    /// return ERR_COMMON (-1) when their shapes disagree, or SUCCESS.
    /// </summary>
    public static class Validator
    {
        #region TextBox and MAC

        /// <summary>
        /// Digits only. The value is not range-checked, so it can still be too large for an int.
        /// </summary>
        public static bool IsValidIntegerFormat(TextBox txtNumber)
        {
            return Regex.IsMatch(txtNumber.Text, "^[0-9]+$");
        }

        public static bool IsInRange(int intValue, int intMin, int intMax)
        {
            return intValue >= intMin && intValue <= intMax;
        }

        /// <summary>
        /// One to six digits.
        /// </summary>
        public static bool IsSixDigitsOrLess(TextBox txtPassword)
        {
            return Regex.IsMatch(txtPassword.Text, "^[0-9]{1,6}$");
        }

        /// <summary>
        /// Zero to six digits, so an empty box passes.
        /// </summary>
        public static bool IsSixDigitstoZero(TextBox txtPassword)
        {
            return Regex.IsMatch(txtPassword.Text, "^[0-9]{0,6}$");
        }

        /// <summary>
        /// Four or five digits.
        /// </summary>
        public static bool IsValidVoiceMailNo(TextBox txtVoiceMailNo)
        {
            return Regex.IsMatch(txtVoiceMailNo.Text, "^[0-9]{4,5}$");
        }

        public static bool IsValidTextBox(TextBox txtText)
        {
            return !string.IsNullOrWhiteSpace(txtText.Text);
        }

        /// <summary>
        /// Four dot-separated numbers from 0 to 255, for example 0.0.0.0.
        /// </summary>
        public static bool IsIPAddress(TextBox txtIpAddr)
        {
            string[] arrPart = txtIpAddr.Text.Split('.');
            return arrPart.Length == 4 && arrPart.All(s => Regex.IsMatch(s, "^[0-9]{1,3}$") && int.Parse(s) <= 255);
        }

        /// <summary>
        /// Six hex pairs joined by colons, the form of MAC_ADDR_DEFAULT.
        /// </summary>
        public static bool IsValidMACAddress(string strMacAddr)
        {
            return strMacAddr != null && Regex.IsMatch(strMacAddr, "^([0-9A-Fa-f]{2}:){5}[0-9A-Fa-f]{2}$");
        }

        #endregion

        #region Grid cells

        /// <summary>
        /// Classifies a cell value as DGV_CELL_EMPTY, a positive, zero or negative int, or a
        /// string that is valid when it holds only ALPHANUMBERIC_CHARACTER letters and digits.
        /// </summary>
        public static int CheckDataGridViewCellType(DataGridViewCell cell)
        {
            object objValue = null;
            string strValue;
            int intValue;
            if (cell != null)
            {
                objValue = cell.Value;
            }
            strValue = Convert.ToString(objValue);
            if (strValue.Trim().Length == 0)
            {
                return DGV_CELL_EMPTY;
            }
            if (int.TryParse(strValue, out intValue))
            {
                return intValue > 0 ? DGV_CELL_POSITIVE_NUMBER : intValue == 0 ? DGV_CELL_NUMBER_ZERO : DGV_CELL_NEGATIVE_NUMBER;
            }
            return strValue.All(ALPHANUMBERIC_CHARACTER.Contains) ? DGV_CELL_VALID_STRING : DGV_CELL_INVALID_STRING;
        }

        /// <summary>
        /// One to MAXIMUM_BUILDING_NAME_LENGTH letters or digits.
        /// </summary>
        public static bool CheckBuildingNameValid(string strBuildingName)
        {
            return !string.IsNullOrEmpty(strBuildingName) && strBuildingName.Length <= MAXIMUM_BUILDING_NAME_LENGTH && strBuildingName.All(ALPHANUMBERIC_CHARACTER.Contains);
        }

        #endregion

        #region Wizard pages

        /// <summary>
        /// Building page: with more than one building each name must be valid (14) and unique
        /// (17). Floors must be from 1 to the limit of FloorError, rooms from 1 to 99 (16); a
        /// cell that is not a number gives 14.
        /// </summary>
        public static int CheckdgvBuildingSetting(DataGridView dgvBuildingSetting)
        {
            int intCount = dgvBuildingSetting.Rows.Count;
            List<string> lstName = new List<string>();
            for (int i = 0; i < intCount; i++)
            {
                DataGridViewCellCollection cells = dgvBuildingSetting.Rows[i].Cells;
                string strName = Convert.ToString(cells[0].Value).ToUpper();
                string strRow = (i + 1).ToString();
                int intFloor = NumberOf(cells[1]);
                int intRoom = NumberOf(cells[2]);
                if (intCount > 1 && !CheckBuildingNameValid(strName))
                {
                    return Show(ERR_DGV_COLUMN_WRONG_FORMAT, STRING_INPUT_BUILDING_ROW + strRow);
                }
                if (lstName.Contains(strName))
                {
                    return Show(ERR_DUPLICATE_BUILDING_NAME, STRING_INPUT_BUILDING_ROW + strRow);
                }
                if (intFloor < 0)
                {
                    return Show(ERR_DGV_COLUMN_WRONG_FORMAT, STRING_NUMBER_OF_FLOOR + strRow);
                }
                int intResult = FloorError(intCount, intFloor);
                if (intResult != SUCCESS)
                {
                    return Show(intResult, STRING_NUMBER_OF_FLOOR + strRow);
                }
                if (intRoom < 0)
                {
                    return Show(ERR_DGV_COLUMN_WRONG_FORMAT, STRING_NUMBER_OF_ROOM + "in Building " + strRow);
                }
                if (intRoom < MIN_NUMBER_ROOM || intRoom > MAX_NUMBER_ROOM)
                {
                    return Show(ERR_DGV_COLUMN_OUT_OF_RANGE_ROOM, STRING_NUMBER_OF_ROOM + "in Building " + strRow);
                }
                lstName.Add(strName);
            }
            return SUCCESS;
        }

        /// <summary>
        /// Room page: each building needs a ticked floor (59), and a ticked floor holds from 1 to
        /// the building's room count (61).
        /// </summary>
        public static int CheckErrdgvRoomSetting(List<BuildingSettingModel> lstBuilding, List<List<RoomSettingModel>> lstRoomSetting, List<BuildingNameControl> lstTitle)
        {
            for (int i = 0; i < lstRoomSetting.Count; i++)
            {
                string strTitle = lstTitle[i].label1.Text;
                int intMaxRoom = lstBuilding[i].IntNumberOfRoom;
                if (!lstRoomSetting[i].Any(r => r.BooCheck))
                {
                    return Show(ERR_NO_CHECK_ROOM, strTitle);
                }
                RoomSettingModel room = lstRoomSetting[i].FirstOrDefault(r => r.BooCheck && (r.IntRoom < MIN_NUMBER_ROOM || r.IntRoom > intMaxRoom));
                if (room != null)
                {
                    return Show(ERR_DGV_COLUMN_OUT_OF_RANGE, strTitle + STRING_FLOOR_COLON + room.IntFloor + STRING_MAXIMUM_ROOM_COLON + intMaxRoom);
                }
            }
            return SUCCESS;
        }

        /// <summary>
        /// Device page, in this order: monitors per room on ticked floors from 1 to 5 (18; skipped
        /// when booAddition, CheckErrConnectedDevices covers it), rooms with more than one monitor
        /// (ICD groups) up to 256 (1203), lobby, call center and IPC totals (19, 20, 21), the
        /// per-building limits of CheckBuildingTotals with the common devices counted in every
        /// building, then all devices up to 2000 with a control box (22) or 200 without (23).
        /// </summary>
        public static int CheckErrdgvDeviceSetting(BuildingDeviceSettingModel commonDevice, OtherBuildingDeviceSettingModel otherCommon,
            List<List<List<DeviceSettingModel>>> lstDevice, List<List<RoomSettingModel>> lstRoomSetting,
            List<BuildingDeviceSettingModel> lstBuildingDevice, List<OtherBuildingDeviceSettingModel> lstOther,
            bool booControlBox, bool booAddition)
        {
            List<DeviceSettingModel> lstRoom = lstDevice.SelectMany((b, i) => b.Where((f, j) => lstRoomSetting[i][j].BooCheck).SelectMany(f => f)).ToList();
            DeviceSettingModel room = lstRoom.FirstOrDefault(d => d.IntMonitor < INPUT_MINIMUM_MONITOR || d.IntMonitor > INPUT_MAXIMUM_MONITOR);
            if (!booAddition && room != null)
            {
                return Show(ERR_DGV_COLUMN_OUT_OF_RANGE_MONITOR, RoomText(room));
            }
            int intGroup = lstRoom.Count(d => d.IntMonitor > 1);
            if (intGroup > INPUT_MAXIMUM_ICDG)
            {
                return Show(ERR_ADDITION_ICDG_OUT_OF_RANGE, STRING_CURRENT_GROUP_NUMBER + intGroup);
            }

            List<BuildingDeviceSettingModel> lstAll = lstBuildingDevice.Concat(new[] { commonDevice }).ToList();
            int intLobby = lstAll.Sum(b => b.IntLobbyNumber);
            int intCall = lstAll.Sum(b => b.IntCallCenterNumber);
            int intIpc = lstAll.Sum(b => b.IntIPCNumber);
            if (intLobby > MAXIMUM_LOBBY_TOTAL)
            {
                return Show(ERR_DGV_COLUMN_OUT_OF_MAX_LOBBY, STRING_CURRENT_TOTAL + intLobby);
            }
            if (intCall > MAXIMUM_TERMINAL_TOTAL)
            {
                return Show(ERR_DGV_COLUMN_OUT_OF_MAX_TERMINAL, STRING_CURRENT_TOTAL + intCall);
            }
            if (intIpc > MAXIMUM_IPC_TOTAL)
            {
                return Show(ERR_DGV_COLUMN_OUT_OF_MAX_IPC, STRING_CURRENT_TOTAL + intIpc);
            }

            for (int i = 0; i < lstBuildingDevice.Count; i++)
            {
                BuildingDeviceSettingModel building = lstBuildingDevice[i];
                int intResult = CheckBuildingTotals(commonDevice.IntCallCenterNumber + building.IntCallCenterNumber,
                    commonDevice.IntLobbyNumber + otherCommon.IntDoorStationNumber + building.IntLobbyNumber + lstOther[i].IntDoorStationNumber,
                    commonDevice.IntIPCNumber + building.IntIPCNumber, HasRoomDoor(lstDevice[i]), booAddition, building.StrBuildingName);
                if (intResult != SUCCESS)
                {
                    return intResult;
                }
            }

            int intTotal = lstRoom.Sum(d => d.IntMonitor + d.IntDoor)
                + lstAll.Sum(b => b.IntLobbyNumber + b.IntCallCenterNumber + b.IntIPCNumber + (b.BooNVRNumber ? 1 : 0))
                + lstOther.Concat(new[] { otherCommon }).Sum(o => o.IntDoorStationNumber + o.IntSIPPhoneNumber);
            if (intTotal > (booControlBox ? MAXIMUM_DEVICE_TOTAL_CONTROLBOX : MAXIMUM_DEVICE_TOTAL_NO_CONTROLBOX))
            {
                return Show(booControlBox ? ERR_OUT_OF_MAX_OF_DEVIEC_CONTROLBOX : ERR_OUT_OF_MAX_OF_DEVIEC_NO_CONTROLBOX, STRING_TOTAL_DEVICE + intTotal);
            }
            return SUCCESS;
        }

        /// <summary>
        /// Devices connected to each room after an addition: no more monitors than the room's
        /// sensor slots in the detail list (1201), and at most one door station (1202).
        /// </summary>
        public static int CheckErrConnectedDevices(List<List<List<DeviceSettingModel>>> lstDevice, List<List<List<DetailDeviceSettingModel>>> lstDetail)
        {
            for (int i = 0; i < lstDevice.Count; i++)
            {
                for (int j = 0; j < lstDevice[i].Count; j++)
                {
                    for (int k = 0; k < lstDevice[i][j].Count; k++)
                    {
                        DeviceSettingModel room = lstDevice[i][j][k];
                        if (room.IntMonitor > lstDetail[i][j][k].ManagementSensorSettingModel.Count)
                        {
                            return Show(ERR_ADDITION_MONITOR_OUT_OF_RANGE, RoomText(room));
                        }
                        if (room.IntDoor > INPUT_MAXIMUM_DOOR)
                        {
                            return Show(ERR_ADDITION_DOOR_STATION_OUT_OF_RANGE, RoomText(room));
                        }
                    }
                }
            }
            return SUCCESS;
        }

        /// <summary>
        /// Lobby server page: at most one lobby station is the server (52), and one must be chosen
        /// when there is any lobby station (53).
        /// </summary>
        public static int CheckdgvLobbyServerSetting(List<LobbyServerSettingModel> lstCommonServer, List<List<LobbyServerSettingModel>> lstServer)
        {
            List<LobbyServerSettingModel> lstAll = lstCommonServer.Concat(lstServer.SelectMany(l => l)).ToList();
            int intSelect = lstAll.Count(l => l.BooSelect);
            if (intSelect > 1)
            {
                return Show(ERR_LOBBY_SERVER_OUT_OF_RANGE, STRING_CURRENT_TOTAL + intSelect);
            }
            if (intSelect == 0 && lstAll.Count > 0)
            {
                return Show(ERR_LOBBY_SERVER_NOT_SET, string.Empty);
            }
            return SUCCESS;
        }

        /// <summary>
        /// Room names: not empty and, with the building prefix, within MAXIMUM_ROOM_NAME_LENGTH
        /// (14); unique within a building (32).
        /// </summary>
        public static int CheckErrdgvRoomNameSetting(List<List<List<RoomNameSettingModel>>> lstRoomName)
        {
            foreach (List<List<RoomNameSettingModel>> lstBuilding in lstRoomName)
            {
                HashSet<string> setName = new HashSet<string>();
                foreach (RoomNameSettingModel room in lstBuilding.SelectMany(f => f))
                {
                    string strBuilding = string.Empty;
                    if (room.StrBuildingName != null)
                    {
                        strBuilding = room.StrBuildingName.TrimEnd('*');
                    }
                    string strRoom = STRING_BUILDING_COLON + strBuilding + STRING_FLOOR_COLON + room.IntFloor + STRING_ROOM_COLON + room.StrRoomName;
                    if (string.IsNullOrEmpty(room.StrRoomName) || (room.StrBuildingName + room.StrRoomName).Length > MAXIMUM_ROOM_NAME_LENGTH)
                    {
                        return Show(ERR_DGV_COLUMN_WRONG_FORMAT, strRoom);
                    }
                    if (!setName.Add(room.StrRoomName))
                    {
                        return Show(ERR_DUPLICATE_ROOM_NAME, strRoom);
                    }
                }
            }
            return SUCCESS;
        }

        /// <summary>
        /// Building equipment names (terminal plus name): not empty (14) and within
        /// MAXIMUM_DEVICE_NAME_LENGTH, so a long default name has to be renamed (60).
        /// </summary>
        public static int CheckErrdgvEquipmentSetting(List<List<EquipmentSettingModel>> lstEquip, List<BuildingSettingModel> lstBuilding)
        {
            for (int i = 0; i < lstEquip.Count; i++)
            {
                foreach (EquipmentSettingModel equipment in lstEquip[i])
                {
                    string strName = equipment.StrTerminal + equipment.StrName;
                    string strDetail = STRING_BUILDING_COLON + lstBuilding[i].StrBuildingName + STRING_EQUIPMENT_COLON + strName;
                    if (strName.Length == 0)
                    {
                        return Show(ERR_DGV_COLUMN_WRONG_FORMAT, strDetail);
                    }
                    if (strName.Length > MAXIMUM_DEVICE_NAME_LENGTH)
                    {
                        return Show(ERR_OVER_LENGTH_DEVIECE_NAME, strDetail);
                    }
                }
            }
            return SUCCESS;
        }

        /// <summary>
        /// Monitor page: the call centers, lobby/door stations and IP cameras ticked for the
        /// monitors of each building must keep within CheckBuildingTotals. Whether the building
        /// has a room door station is read from StartApplicationForm._lstDeviceSettingModel.
        /// </summary>
        public static int CheckErrdgvMonitorSetting(List<List<CallCenterSettingModel>> lstCallCenter, List<List<LobbyDoorSettingModel>> lstLobbyDoor,
            List<List<IPCSettingModel>> lstIPC, List<BuildingNameControl> lstTitle)
        {
            List<List<List<DeviceSettingModel>>> lstDevice = StartApplicationForm._lstDeviceSettingModel;
            for (int i = 0; i < lstCallCenter.Count; i++)
            {
                int intResult = CheckBuildingTotals(lstCallCenter[i].Count(c => c.BooRoomMonitorMain),
                    lstLobbyDoor[i].Count(l => l.BooRoomMonitorMain), lstIPC[i].Count(c => c.BooRoomMonitorMain),
                    lstDevice != null && i < lstDevice.Count && HasRoomDoor(lstDevice[i]), false, lstTitle[i].label1.Text);
                if (intResult != SUCCESS)
                {
                    return intResult;
                }
            }
            return SUCCESS;
        }

        /// <summary>
        /// Lobby page: each lobby station is registered with at most
        /// MAXIMUM_CALLCENTER_EACH_BUILDING call centers (24).
        /// </summary>
        public static int CheckErrLobbySetting(List<CallCenterRegisterLobbySettingModel> lstRegister)
        {
            if (lstRegister.Count == 0)
            {
                return SUCCESS;
            }
            List<string> lstLobby = lstRegister[0].lstStrLobby;
            for (int j = 0; j < lstLobby.Count; j++)
            {
                int intCall = lstRegister.Count(c => c.lstBooLobby.Count > j && c.lstBooLobby[j]);
                if (intCall > MAXIMUM_CALLCENTER_EACH_BUILDING)
                {
                    return Show(ERR_OUT_OF_MAX_CALLCENTER_BUILDING, STRING_CURRENT_TOTAL + intCall + STRING_IN_CALL_CENTER_OF + lstLobby[j]);
                }
            }
            return SUCCESS;
        }

        #endregion

        #region Loaded data

        /// <summary>
        /// 1 to 96 buildings, each with floors within FloorError and 1 to 99 rooms; with more than
        /// one building the names must be valid and unique.
        /// </summary>
        public static int CheckMatchedBuildingSettingData(List<BuildingSettingModel> lstBuilding)
        {
            int intCount = lstBuilding.Count;
            return Matched(intCount >= MIN_NUMBER_BUILDING && intCount <= MAX_NUMBER_BUILDING
                && lstBuilding.Select(b => b.StrBuildingName).Distinct().Count() == intCount
                && lstBuilding.All(b => (intCount == 1 || CheckBuildingNameValid(b.StrBuildingName)) && FloorError(intCount, b.IntNumberOfFloor) == SUCCESS
                    && b.IntNumberOfRoom >= MIN_NUMBER_ROOM && b.IntNumberOfRoom <= MAX_NUMBER_ROOM));
        }

        /// <summary>
        /// One room list per building, one entry per floor, none above the building's room count.
        /// </summary>
        public static int CheckMatchedRoomSettingData(List<BuildingSettingModel> lstBuilding, List<List<RoomSettingModel>> lstRoomSetting)
        {
            return Matched(lstRoomSetting.Count == lstBuilding.Count
                && lstBuilding.Zip(lstRoomSetting, (b, f) => f.Count == b.IntNumberOfFloor && f.All(r => r.IntRoom <= b.IntNumberOfRoom)).All(x => x));
        }

        /// <summary>
        /// Devices per building and floor, with one device entry per room of the floor.
        /// </summary>
        public static int CheckMatchedDeviceSettingData(List<BuildingSettingModel> lstBuilding, List<List<RoomSettingModel>> lstRoomSetting, List<List<List<DeviceSettingModel>>> lstDevice)
        {
            return Matched(lstRoomSetting.Count == lstBuilding.Count && lstDevice.Count == lstRoomSetting.Count
                && lstRoomSetting.Zip(lstDevice, (r, d) => d.Count == r.Count && r.Zip(d, (rf, df) => df.Count == rf.IntRoom).All(x => x)).All(x => x));
        }

        /// <summary>
        /// One detail entry per device, building by building and floor by floor.
        /// </summary>
        public static int CheckMatchedDetailDeviceSettingData(List<List<List<DeviceSettingModel>>> lstDevice, List<List<List<DetailDeviceSettingModel>>> lstDetail)
        {
            return Matched(lstDetail.Count == lstDevice.Count
                && lstDevice.Zip(lstDetail, (d, e) => e.Count == d.Count && d.Zip(e, (df, ef) => ef.Count == df.Count).All(x => x)).All(x => x));
        }

        /// <summary>
        /// A common entry and one entry per building, with the building's name.
        /// </summary>
        public static int CheckMatchedBuildingDeviceSettingData(List<BuildingSettingModel> lstBuilding, List<BuildingDeviceSettingModel> lstBuildingDevice, BuildingDeviceSettingModel commonDevice)
        {
            return Matched(commonDevice != null && lstBuildingDevice.Count == lstBuilding.Count
                && lstBuilding.Zip(lstBuildingDevice, (b, d) => (b.StrBuildingName ?? string.Empty) == (d.StrBuildingName ?? string.Empty)).All(x => x));
        }

        /// <summary>
        /// A common entry and one entry per building.
        /// </summary>
        public static int CheckMatchedOtherBuildingDeviceSettingData(List<BuildingSettingModel> lstBuilding, List<OtherBuildingDeviceSettingModel> lstOther, OtherBuildingDeviceSettingModel otherCommon)
        {
            return Matched(otherCommon != null && lstOther.Count == lstBuilding.Count);
        }

        /// <summary>
        /// One lobby server entry per lobby station, common and per building.
        /// </summary>
        public static int CheckMatchedLobbyServerSettingData(BuildingDeviceSettingModel commonDevice, List<BuildingDeviceSettingModel> lstBuildingDevice,
            List<LobbyServerSettingModel> lstCommonServer, List<List<LobbyServerSettingModel>> lstServer)
        {
            return Matched(lstCommonServer.Count == commonDevice.IntLobbyNumber && lstServer.Count == lstBuildingDevice.Count
                && lstBuildingDevice.Zip(lstServer, (d, l) => l.Count == d.IntLobbyNumber).All(x => x));
        }

        /// <summary>
        /// Equipment of each type, common and per building, as many as the device counts give.
        /// </summary>
        public static int CheckMatchedEquipmentSettingData(BuildingDeviceSettingModel commonDevice, List<BuildingDeviceSettingModel> lstBuildingDevice,
            OtherBuildingDeviceSettingModel otherCommon, List<OtherBuildingDeviceSettingModel> lstOther,
            List<EquipmentSettingModel> lstCommonEquip, List<List<EquipmentSettingModel>> lstEquip)
        {
            return Matched(lstEquip.Count == lstBuildingDevice.Count && lstOther.Count == lstBuildingDevice.Count
                && EquipmentMatched(lstCommonEquip, commonDevice, otherCommon)
                && lstEquip.Select((e, i) => EquipmentMatched(e, lstBuildingDevice[i], lstOther[i])).All(x => x));
        }

        /// <summary>
        /// One alarm list per building.
        /// </summary>
        public static int CheckMatchedAlarmSettingData(List<List<EquipmentSettingModel>> lstEquip, List<List<AlarmSettingModel>> lstAlarm)
        {
            return Matched(lstAlarm.Count == lstEquip.Count);
        }

        /// <summary>
        /// One ARM list per building.
        /// </summary>
        public static int CheckMatchedARMSettingData(List<List<EquipmentSettingModel>> lstEquip, List<List<ARMSettingModel>> lstARM)
        {
            return Matched(lstARM.Count == lstEquip.Count);
        }

        /// <summary>
        /// Per building, one entry for every call center, common and of all buildings.
        /// </summary>
        public static int CheckMatchedCallSensorSettingData(List<EquipmentSettingModel> lstCommonEquip, List<List<EquipmentSettingModel>> lstEquip,
            List<List<CallOfSensorReactionAheadSettingModel>> lstCallSensor)
        {
            return PerBuilding(lstCallSensor, lstEquip.Count, CountOf(lstCommonEquip, lstEquip, NAME_CALL_CENTER));
        }

        /// <summary>
        /// Per building, one entry for every call center, common and of all buildings.
        /// </summary>
        public static int CheckMatchedCallCenterSettingData(List<EquipmentSettingModel> lstCommonEquip, List<List<EquipmentSettingModel>> lstEquip,
            List<List<CallCenterSettingModel>> lstCallCenter)
        {
            return PerBuilding(lstCallCenter, lstEquip.Count, CountOf(lstCommonEquip, lstEquip, NAME_CALL_CENTER));
        }

        /// <summary>
        /// Per building, one entry for every lobby and door station, common and of all buildings.
        /// </summary>
        public static int CheckMatchedLobbyDoorSettingData(List<EquipmentSettingModel> lstCommonEquip, List<List<EquipmentSettingModel>> lstEquip,
            List<List<LobbyDoorSettingModel>> lstLobbyDoor)
        {
            return PerBuilding(lstLobbyDoor, lstEquip.Count, CountOf(lstCommonEquip, lstEquip, NAME_LOBBY, NAME_DOOR));
        }

        /// <summary>
        /// Per building, one entry for every IP camera, common and of all buildings.
        /// </summary>
        public static int CheckMatchedIPCSettingData(List<EquipmentSettingModel> lstCommonEquip, List<List<EquipmentSettingModel>> lstEquip,
            List<List<IPCSettingModel>> lstIPC)
        {
            return PerBuilding(lstIPC, lstEquip.Count, CountOf(lstCommonEquip, lstEquip, NAME_IPC));
        }

        /// <summary>
        /// Per building, one entry for every building.
        /// </summary>
        public static int CheckMatchedRoomMonitorSettingData(List<BuildingSettingModel> lstBuilding, List<List<RoomMonitorSettingModel>> lstRoomMonitor)
        {
            return PerBuilding(lstRoomMonitor, lstBuilding.Count, lstBuilding.Count);
        }

        /// <summary>
        /// One row per call center, each with a flag for every lobby station.
        /// </summary>
        public static int CheckMatchedReceptionCallLobbySettingData(List<EquipmentSettingModel> lstCommonEquip, List<List<EquipmentSettingModel>> lstEquip,
            List<ReceptionCallLobbySettingModel> lstReception)
        {
            return CallRows(lstReception.Select(r => Tuple.Create(r.StrCallCenter, r.lstBooLobby)), lstCommonEquip, lstEquip);
        }

        /// <summary>
        /// One row per call center, each with a flag for every lobby station.
        /// </summary>
        public static int CheckMatchedCallCenterRegisterLobbySettingData(List<EquipmentSettingModel> lstCommonEquip, List<List<EquipmentSettingModel>> lstEquip,
            List<CallCenterRegisterLobbySettingModel> lstRegister)
        {
            return CallRows(lstRegister.Select(r => Tuple.Create(r.StrCallCenter, r.lstBooLobby)), lstCommonEquip, lstEquip);
        }

        /// <summary>
        /// One row per building, each with a flag for every lobby station.
        /// </summary>
        public static int CheckMatchedRoomBuildingLobbyCallSettingData(List<BuildingSettingModel> lstBuilding, List<EquipmentSettingModel> lstCommonEquip,
            List<List<EquipmentSettingModel>> lstEquip, List<RoomBuildingLobbyCallSettingModel> lstRoomBuildingCall)
        {
            int intLobby = CountOf(lstCommonEquip, lstEquip, NAME_LOBBY);
            return Matched(lstRoomBuildingCall.Count == lstBuilding.Count && lstRoomBuildingCall.All(r => r.lstBooLobby.Count == intLobby));
        }

        #endregion

        #region Helpers

        private static int Show(int intCode, string strDetail)
        {
            CMFunction.HandleResult(intCode, strDetail);
            return intCode;
        }

        private static int Matched(bool booMatched)
        {
            return booMatched ? SUCCESS : ERR_COMMON;
        }

        /// <summary>
        /// The value of a cell holding a number of zero or more, otherwise -1.
        /// </summary>
        private static int NumberOf(DataGridViewCell cell)
        {
            int intType = CheckDataGridViewCellType(cell);
            return intType == DGV_CELL_POSITIVE_NUMBER || intType == DGV_CELL_NUMBER_ZERO ? int.Parse(cell.Value.ToString()) : -1;
        }

        /// <summary>
        /// Floors must be from 1 to 99 (15), 1 to 69 with 9 buildings (56) and 1 to 9 with 10 or
        /// more buildings (58).
        /// </summary>
        private static int FloorError(int intBuildings, int intFloor)
        {
            int intMax = intBuildings >= 10 ? INPUT_MAXIMUM_FLOOR_EACH_BUILDING : intBuildings == 9 ? MAX_NUMBER_FLOOR_CASE_2_9_BUILDING : MAX_NUMBER_FLOOR;
            if (intFloor >= MIN_NUMBER_FLOOR && intFloor <= intMax)
            {
                return SUCCESS;
            }
            return intBuildings >= 10 ? ERR_DGV_COLUMN_OUT_OF_RANGE_FLOOR_CASE_10_96_BUILDING : intBuildings == 9 ? ERR_DGV_COLUMN_OUT_OF_RANGE_FLOOR_CASE_2_9_BUILDING : ERR_DGV_COLUMN_OUT_OF_RANGE_FLOOR;
        }

        /// <summary>
        /// What the monitors of one building may hold: up to 18 call centers (24), 32 IP cameras
        /// (26) and 8 lobby/door stations (25), or 7 when a room of the building has its own door
        /// station, which takes one of the 8 slots (57). After an addition the lobby/door code is
        /// 1206.
        /// </summary>
        private static int CheckBuildingTotals(int intCall, int intLobbyDoor, int intIpc, bool booRoomDoor, bool booAddition, string strBuilding)
        {
            if (intCall > MAXIMUM_CALLCENTER_EACH_BUILDING)
            {
                return Show(ERR_OUT_OF_MAX_CALLCENTER_BUILDING, STRING_CURRENT_TOTAL + intCall + STRING_IN_CALL_CENTER_OF + strBuilding);
            }
            if (intLobbyDoor > (booRoomDoor ? MAXIMUM_LOBBY_DOOR_EACH_BUILDING_SEVEN : MAXIMUM_LOBBY_DOOR_EACH_BUILDING))
            {
                return Show(booAddition ? ERR_ADDITION_LOBBYDOOR_OUT_OF_RANGE : booRoomDoor ? ERR_OUT_OF_MAX_LOBBYDOOR_BUILDING_SEVEN : ERR_OUT_OF_MAX_LOBBYDOOR_BUILDING,
                    STRING_CURRENT_TOTAL + intLobbyDoor + STRING_IN_LOBBY_OF + strBuilding);
            }
            if (intIpc > MAXIMUM_IPC_EACH_BUILDING)
            {
                return Show(ERR_OUT_OF_MAX_IPC_BUILDING, STRING_CURRENT_TOTAL + intIpc + STRING_IN_IPC_OF + strBuilding);
            }
            return SUCCESS;
        }

        private static bool HasRoomDoor(List<List<DeviceSettingModel>> lstBuilding)
        {
            return lstBuilding.Any(f => f.Any(d => d.IntDoor > 0));
        }

        private static string RoomText(DeviceSettingModel room)
        {
            return STRING_BUILDING_COLON + room.StrBuildingName + STRING_FLOOR_COLON + room.IntFloorNumber + STRING_ROOM_COLON + room.StrRoomName;
        }

        /// <summary>
        /// Common and building equipment whose equipment name is one of strNames.
        /// </summary>
        private static int CountOf(List<EquipmentSettingModel> lstCommon, List<List<EquipmentSettingModel>> lstEquipment, params string[] strNames)
        {
            return lstCommon.Concat(lstEquipment.SelectMany(e => e)).Count(e => strNames.Contains(e.StrEquipmentName));
        }

        /// <summary>
        /// One inner list per building, each with intCount entries.
        /// </summary>
        private static int PerBuilding<T>(List<List<T>> lst, int intBuildings, int intCount)
        {
            return Matched(lst.Count == intBuildings && lst.All(l => l.Count == intCount));
        }

        /// <summary>
        /// Rows naming a call center must be one per call center, each with a flag per lobby
        /// station. A row without a call center is the placeholder kept when there is none.
        /// </summary>
        private static int CallRows(IEnumerable<Tuple<string, List<bool>>> rows, List<EquipmentSettingModel> lstCommon, List<List<EquipmentSettingModel>> lstEquipment)
        {
            int intLobby = CountOf(lstCommon, lstEquipment, NAME_LOBBY);
            List<Tuple<string, List<bool>>> lstRow = rows.Where(r => !string.IsNullOrEmpty(r.Item1)).ToList();
            return Matched(lstRow.Count == CountOf(lstCommon, lstEquipment, NAME_CALL_CENTER) && lstRow.All(r => r.Item2.Count == intLobby));
        }

        /// <summary>
        /// Per equipment name, as many entries as the device counts give; added devices may sit
        /// anywhere in the list.
        /// </summary>
        private static bool EquipmentMatched(List<EquipmentSettingModel> lst, BuildingDeviceSettingModel device, OtherBuildingDeviceSettingModel other)
        {
            string[] arrName = { NAME_LOBBY, NAME_CALL_CENTER, NAME_IPC, NAME_NVR, NAME_DOOR, NAME_PHONE };
            int[] arrCount = { device.IntLobbyNumber, device.IntCallCenterNumber, device.IntIPCNumber, device.BooNVRNumber ? 1 : 0, other.IntDoorStationNumber, other.IntSIPPhoneNumber };
            return lst.Count == arrCount.Sum() && arrName.Zip(arrCount, (n, c) => lst.Count(e => e.StrEquipmentName == n) == c).All(x => x);
        }

        #endregion
    }
}
