/*
 * Builds device configuration JSON texts: per-room unlock passwords and IC card slots, call-center
 * lists, extension-to-room tables, VTO lobby/door tables, IPC camera tables and phone books. Each
 * Generate method walks the building, floor and room models or the equipment lists, fills a JSON
 * model object, and serializes it with Newtonsoft.Json in indented form into its ref string. Every
 * int-returning method returns 0. Equipment is matched everywhere by the key StrTerminalType +
 * StrName, searched first in the common equipment list and then building by building.
 * GenerateJSONIPC fills the name-to-IPC-key dictionary that GenerateJSONCallCenterMM reads, and
 * GenerateJSONVTO reads and updates the static RTSP password store on StartApplicationForm, so
 * state is shared across calls and rooms.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using PCtool.Model;
using PCtool.ModelJSON;
using PCtool.View;

namespace PCtool.Present
{
    public partial class FTPDataGenerationPresent
    {
        /// <summary>
        /// Generate json file password
        /// </summary>
        /// <param name="strOpenDoorCode"></param>
        /// <param name="strJSONPassword"></param>
        /// <returns></returns>
        private int GenerateJSONPassword(List<BuildingInfoModel> lstBuildingInfo, string strOpenDoorCode, ref string strJSONPassword)
        {
            // The outer JSON object holds a single list, AccessControlCustomPassword, with one
            // entry per room.
            JSONLargeItemDeviceConfigPwdModel largeItemDeviceConfigPwd =
               new JSONLargeItemDeviceConfigPwdModel();
            List<JSONMiddleItemUnlockPwdModel> middleItemUnlockPwdModels = new List<JSONMiddleItemUnlockPwdModel>();
            JSONMiddleItemUnlockPwdModel middleItemUnlockPwdModel;
            // Buildings without a floor list and floors without a room list are skipped and add no
            // entries. An empty building list still serializes an object with an empty array.
            foreach (BuildingInfoModel item_BuildingInfoModel in lstBuildingInfo)
            {
                List<FloorInfoModel> listFloorInfoModel = item_BuildingInfoModel.LstFloorInfo;
                if (listFloorInfoModel != null)
                {
                    foreach (FloorInfoModel item_FloorInfoModel in listFloorInfoModel)
                    {
                        List<RoomInfoModel> listRoomInfoModel = item_FloorInfoModel.LstRoomInfo;
                        if (listRoomInfoModel != null)
                        {
                            foreach (RoomInfoModel item_RoomInfoModel in listRoomInfoModel)
                            {
                                middleItemUnlockPwdModel = new JSONMiddleItemUnlockPwdModel();
                                middleItemUnlockPwdModel.RoomNo = item_RoomInfoModel.StrRoomName;
                                // Every room gets the same strOpenDoorCode, so entries differ only
                                // by RoomNo. Two rooms with the same name in different buildings
                                // produce two identical entries.
                                middleItemUnlockPwdModel.OpenDoorPassword = strOpenDoorCode;
                                middleItemUnlockPwdModels.Add(middleItemUnlockPwdModel);
                            }
                        }
                    }
                }
            }

            largeItemDeviceConfigPwd.AccessControlCustomPassword = middleItemUnlockPwdModels;

            strJSONPassword = JsonConvert.SerializeObject(largeItemDeviceConfigPwd, Newtonsoft.Json.Formatting.Indented);

            return 0;
        }

        /// <summary>
        /// GenerateJSONIC_Code
        /// </summary>
        /// <param name="lstBuildingInfo"></param>
        /// <param name="strJSONICCard"></param>
        /// <returns></returns>
        private int GenerateJSONIC_Code(List<BuildingInfoModel> lstBuildingInfo, ref string strJSONICCard)
        {
            // The card table has one placeholder entry per room. It walks buildings, floors and
            // rooms in the same order, with the same null skipping, as the password table.
            JSONLargeItemDeviceConfigICCodeModel largeItemDeviceConfigIC =
              new JSONLargeItemDeviceConfigICCodeModel();

            List<JSONMiddleItemUnlockICCodeModel> middleItemUnlockIC_Codes = new List<JSONMiddleItemUnlockICCodeModel>();
            JSONMiddleItemUnlockICCodeModel middleItemUnlockIC_Code;
            foreach (BuildingInfoModel item_BuildingInfoModel in lstBuildingInfo)
            {
                List<FloorInfoModel> listFloorInfoModel = item_BuildingInfoModel.LstFloorInfo;
                if (listFloorInfoModel != null)
                {
                    foreach (FloorInfoModel item_FloorInfoModel in listFloorInfoModel)
                    {
                        List<RoomInfoModel> listRoomInfoModel = item_FloorInfoModel.LstRoomInfo;
                        if (listRoomInfoModel != null)
                        {
                            foreach (RoomInfoModel item_RoomInfoModel in listRoomInfoModel)
                            {
                                middleItemUnlockIC_Code = new JSONMiddleItemUnlockICCodeModel();
                                // No card number is known here, so CardNo stays empty and CardType
                                // and CardStatus are set to 0 for each room. Only RoomNo comes
                                // from the model.
                                middleItemUnlockIC_Code.CardNo = string.Empty;
                                middleItemUnlockIC_Code.RoomNo = item_RoomInfoModel.StrRoomName;
                                middleItemUnlockIC_Code.CardType = 0;
                                middleItemUnlockIC_Code.CardStatus = 0;
                                middleItemUnlockIC_Codes.Add(middleItemUnlockIC_Code);
                            }
                        }

                    }
                }
            }

            largeItemDeviceConfigIC.AccessControlCard = middleItemUnlockIC_Codes;

            strJSONICCard = JsonConvert.SerializeObject(largeItemDeviceConfigIC, Newtonsoft.Json.Formatting.Indented);

            return 0;
        }

        #region Call Center - Only for Large-scale System

        /// <summary>
        /// Generate json file Call Center For LS
        /// </summary>
        /// <param name="strJSONCallCenter"></param>
        /// <returns></returns>
        private int GenerateJSONCallCenterLS(List<BuildingEquipInfoModel> lstBuildingEquipInfo, CommonInfoModel commonInfo, List<CallCenterRegisterLobbySettingModel> lstCallCenterRegisterLobbySettingModel, string strLobbyName, ref string strJSONCallCenter)
        {
            // indexLobby is the position of strLobbyName among the lobby names held by the first
            // setting row. Every row's lstBooLobby flags are then read at that same position.
            int indexLobby = -1;
            // An empty settings list leaves indexLobby at -1 without reading row 0.
            if (lstCallCenterRegisterLobbySettingModel.Count > 0)
            {
                for (int i = 0; i < lstCallCenterRegisterLobbySettingModel[0].lstStrLobby.Count; i++)
                {
                    if (strLobbyName.Equals(lstCallCenterRegisterLobbySettingModel[0].lstStrLobby[i]))
                    {
                        indexLobby = i;
                        break;
                    }
                }
            }
            // When the lobby is not found, or there are no settings, the method returns before
            // assigning strJSONCallCenter, so the caller's string keeps the value it had.
            if (indexLobby == -1)
            {
                return 0;
            }

            JSONLargeItemCallCenterConfigModel largeItemCallCenterConfigModel =
                new JSONLargeItemCallCenterConfigModel();

            List<JSONMiddleItemCallCenterInfoModel> middleItemCallCenterInfoModels = new List<JSONMiddleItemCallCenterInfoModel>();
            string strCallCenterPostition;
            string strCallCenterExtendNumber;
            // Each call-center row is included only if it has a flag at indexLobby and that flag
            // is true. For example, with lobbies A, B, C and strLobbyName B, indexLobby is 1, and
            // a row whose lstBooLobby is [true, false, true] is left out.
            for (int i = 0; i < lstCallCenterRegisterLobbySettingModel.Count; i++)
            {
                strCallCenterPostition = lstCallCenterRegisterLobbySettingModel[i].StrCallCenter;
                strCallCenterExtendNumber = string.Empty;
                if (lstCallCenterRegisterLobbySettingModel[i].lstBooLobby.Count > indexLobby
                    && lstCallCenterRegisterLobbySettingModel[i].lstBooLobby[indexLobby])
                {
                    // The extension number is looked up by StrTerminalType + StrName, first among
                    // the common equipment, where the first match wins and stops the search.
                    for (int j = 0; j < commonInfo.LstEquipInfo.Count; j++)
                    {
                        if (strCallCenterPostition.Equals(commonInfo.LstEquipInfo[j].StrTerminalType + commonInfo.LstEquipInfo[j].StrName))
                        {
                            strCallCenterExtendNumber = commonInfo.LstEquipInfo[j].StrCode;
                            break;
                        }
                    }
                    // The building lists are searched only when the common list had no match. The
                    // break leaves only the inner loop, so a match in a later building replaces
                    // one found in an earlier building.
                    if (strCallCenterExtendNumber == string.Empty)
                    {
                        for (int j = 0; j < lstBuildingEquipInfo.Count; j++)
                        {
                            for (int k = 0; k < lstBuildingEquipInfo[j].LstEquipInfo.Count; k++)
                            {
                                if (strCallCenterPostition.Equals(lstBuildingEquipInfo[j].LstEquipInfo[k].StrTerminalType + lstBuildingEquipInfo[j].LstEquipInfo[k].StrName))
                                {
                                    strCallCenterExtendNumber = lstBuildingEquipInfo[j].LstEquipInfo[k].StrCode;
                                    break;
                                }
                            }

                        }
                    }
                    // A row that is enabled but matches no equipment is still added, with an empty
                    // ExtensionNo. IPC is always empty in this large-scale variant.
                    JSONMiddleItemCallCenterInfoModel middleItemCallCenterInfoModel = new JSONMiddleItemCallCenterInfoModel();
                    middleItemCallCenterInfoModel.ExtensionNo = strCallCenterExtendNumber;
                    middleItemCallCenterInfoModel.NickName = strCallCenterPostition;
                    middleItemCallCenterInfoModel.IPC = string.Empty;
                    middleItemCallCenterInfoModels.Add(middleItemCallCenterInfoModel);
                }
            }

            largeItemCallCenterConfigModel.CallCenter = middleItemCallCenterInfoModels;

            strJSONCallCenter = JsonConvert.SerializeObject(largeItemCallCenterConfigModel, Newtonsoft.Json.Formatting.Indented);

            return 0;
        }

        #endregion - Only for Large-scale System

        #region Call Center
        public int GenerateJSONCallCenterMM(int intBuildingIndex, List<CallCenterSettingModel> lstCallCenterSettingModel, CommonInfoModel commonInfo, List<BuildingEquipInfoModel> lstBuildingEquipInfo, Dictionary<string, string> dicMapNameIPC, ref string strJSONCallCenter)
        {
            // The CallCenter list is created before the null check, so a null settings list
            // serializes as an empty array rather than null.
            JSONLargeItemCallCenterConfigModel largeItemCallCenterConfigModel = new JSONLargeItemCallCenterConfigModel();

            largeItemCallCenterConfigModel.CallCenter = new List<JSONMiddleItemCallCenterInfoModel>();
            if (lstCallCenterSettingModel != null)
            {
                CallCenterSettingModel item_CallCenterSettingModel;
                JSONMiddleItemCallCenterInfoModel middleItemCallCenterInfo;
                for (int i = 0; i < lstCallCenterSettingModel.Count; i++)
                {
                    item_CallCenterSettingModel = lstCallCenterSettingModel[i];
                    // Only rows marked BooRoomMonitorMain are written. The others are skipped
                    // without leaving a placeholder.
                    if (item_CallCenterSettingModel.BooRoomMonitorMain)
                    {
                        middleItemCallCenterInfo = new JSONMiddleItemCallCenterInfoModel();
                        middleItemCallCenterInfo.NickName = item_CallCenterSettingModel.StrCall;
                        // dicMapNameIPC maps an IPC equipment name to the key it received in the
                        // IPC table, such as "Ipc02", and GenerateJSONIPC is what fills it. If
                        // that has not run on the same dictionary, or the connection name is empty
                        // or unknown, IPC comes out empty.
                        if (!string.IsNullOrEmpty(item_CallCenterSettingModel.StrIPCConnect)
                            && dicMapNameIPC.ContainsKey(item_CallCenterSettingModel.StrIPCConnect))
                        {
                            middleItemCallCenterInfo.IPC = dicMapNameIPC[item_CallCenterSettingModel.StrIPCConnect];
                        }
                        else
                        {
                            middleItemCallCenterInfo.IPC = string.Empty;
                        }

                        // The extension comes from GetExtensionNumberOfCallCenter, which returns
                        // the first match across common and building equipment. An empty string
                        // means no equipment matched.
                        middleItemCallCenterInfo.ExtensionNo = GetExtensionNumberOfCallCenter(item_CallCenterSettingModel.StrCall, commonInfo, lstBuildingEquipInfo);

                        largeItemCallCenterConfigModel.CallCenter.Add(middleItemCallCenterInfo);
                    }
                }
            }
            strJSONCallCenter = JsonConvert.SerializeObject(largeItemCallCenterConfigModel, Newtonsoft.Json.Formatting.Indented);

            return 0;
        }

        /// <summary>
        /// Get extension number of call center
        /// </summary>
        /// <param name="strCallName"></param>
        /// <returns></returns>
        private string GetExtensionNumberOfCallCenter(string strCallName, CommonInfoModel commonInfo, List<BuildingEquipInfoModel> lstBuildingEquipInfo)
        {
            // The search order is fixed: common equipment first, then each building in list order.
            // The first entry whose StrTerminalType + StrName equals strCallName returns its
            // StrCode.
            for (int k = 0; k < commonInfo.LstEquipInfo.Count; k++)
            {
                if (strCallName.Equals(commonInfo.LstEquipInfo[k].StrTerminalType + commonInfo.LstEquipInfo[k].StrName))
                {
                    return commonInfo.LstEquipInfo[k].StrCode;
                }
            }
            for (int k = 0; k < lstBuildingEquipInfo.Count; k++)
            {
                for (int l = 0; l < lstBuildingEquipInfo[k].LstEquipInfo.Count; l++)
                {
                    if (strCallName.Equals(lstBuildingEquipInfo[k].LstEquipInfo[l].StrTerminalType + lstBuildingEquipInfo[k].LstEquipInfo[l].StrName))
                    {
                        return lstBuildingEquipInfo[k].LstEquipInfo[l].StrCode;
                    }
                }
            }
            // An empty string signals no match, and the caller writes it out unchanged as the
            // extension number.
            return string.Empty;
        }

        #endregion Call Center

        #region Extension Number Translation Table

        /// <summary>
        /// Generate json file Extension Number Translation Table
        /// </summary>
        /// <param name="strJSONExtensionNo"></param>
        /// <returns></returns>
        private int GenerateJSONExtNumTranslationTable(int indexBuilding, List<BuildingInfoModel> lstBuildingInfo, List<List<RoomMonitorSettingModel>> lstRoomMonitorSettingModel, ref string strJSONExtensionNo)
        {
            // Builds the room-name to room-code table for the rooms of the buildings that building
            // indexBuilding is marked as calling.
            JSONLargeItemExtensionConvertModel largettemExtensionConvertModel = new JSONLargeItemExtensionConvertModel();

            List<JSONMiddleItemExtesionConvertModel> list_Middle_Item_Models = new List<JSONMiddleItemExtesionConvertModel>();

            // indexCalledBuilding must stay within lstRoomMonitorSettingModel[indexBuilding]. A
            // row shorter than the number of buildings that have floor lists makes the list
            // indexer throw ArgumentOutOfRangeException.
            int indexCalledBuilding = 0;
            if (lstBuildingInfo != null)
            {
                foreach (BuildingInfoModel item_BuildingInfoModel in lstBuildingInfo)
                {
                    List<FloorInfoModel> listFloorInfoModel = item_BuildingInfoModel.LstFloorInfo;
                    if (listFloorInfoModel != null)
                    {
                        foreach (FloorInfoModel item_FloorInfoModel in listFloorInfoModel)
                        {
                            List<RoomInfoModel> listRoomInfoModel = item_FloorInfoModel.LstRoomInfo;
                            if (listRoomInfoModel != null)
                            {
                                foreach (RoomInfoModel item_RoomInfoModel in listRoomInfoModel)
                                {
                                    // lstRoomMonitorSettingModel[indexBuilding][n] says whether
                                    // building indexBuilding calls the rooms of building n.
                                    // indexCalledBuilding is n, counted once per building that has
                                    // a floor list.
                                    if (lstRoomMonitorSettingModel[indexBuilding][indexCalledBuilding].BooCall)
                                    {
                                        JSONMiddleItemExtesionConvertModel middleItemExtesionConvertModel = new JSONMiddleItemExtesionConvertModel();
                                        middleItemExtesionConvertModel.RoomNo = item_RoomInfoModel.StrRoomName;
                                        // Each entry pairs the room's StrRoomName with its
                                        // StrRoomCode. The BooCall check above is the same for
                                        // every room of a building, so a building is included or
                                        // left out as a whole.
                                        middleItemExtesionConvertModel.ExtensionNo = item_RoomInfoModel.StrRoomCode;
                                        list_Middle_Item_Models.Add(middleItemExtesionConvertModel);
                                    }
                                }
                            }
                        }
                        indexCalledBuilding++;
                    }
                }
            }

            largettemExtensionConvertModel.ExtensionNoToRoomNo = list_Middle_Item_Models;

            strJSONExtensionNo = JsonConvert.SerializeObject(largettemExtensionConvertModel, Newtonsoft.Json.Formatting.Indented);

            return 0;
        }
        /// <summary>
        /// Generate json file Extension Number Translation Table For LS
        /// </summary>
        /// <param name="strJSONExtensionNo"></param>
        /// <returns></returns>
        private int GenerateJSONExtNumTranslationTableLS(string strLobby, List<BuildingInfoModel> lstBuildingInfo, ref string strJSONExtensionNo)
        {
            // Large-scale variant: instead of a call matrix, the rooms come from every building
            // linked to strLobby through GetAllBuildingOfLobby.
            JSONLargeItemExtensionConvertModel largettemExtensionConvertModel = new JSONLargeItemExtensionConvertModel();

            List<JSONMiddleItemExtesionConvertModel> list_Middle_Item_Models = new List<JSONMiddleItemExtesionConvertModel>();

            // GetAllBuildingOfLobby requires strLobby to be present in lobbyList. It is called
            // even when lstBuildingInfo is null.
            List<string> lstBuildingName = GetAllBuildingOfLobby(strLobby);

            if (lstBuildingInfo != null)
            {
                // Output order follows the lobby's building list first, then the building model
                // list. A building name that appears twice in either list adds its rooms twice.
                foreach (string strBuildingName in lstBuildingName)
                {
                    foreach (BuildingInfoModel item_BuildingInfoModel in lstBuildingInfo)
                    {
                        List<FloorInfoModel> listFloorInfoModel = item_BuildingInfoModel.LstFloorInfo;
                        if (listFloorInfoModel != null)
                        {
                            // A building model with an empty name is matched by the name
                            // "Building", the same rule FindRoomNameList applies.
                            if (strBuildingName.Equals(item_BuildingInfoModel.StrBuildingName)
                                || (strBuildingName.Equals("Building") && string.IsNullOrEmpty(item_BuildingInfoModel.StrBuildingName)))
                            {
                                foreach (FloorInfoModel item_FloorInfoModel in listFloorInfoModel)
                                {
                                    List<RoomInfoModel> listRoomInfoModel = item_FloorInfoModel.LstRoomInfo;
                                    if (listRoomInfoModel != null)
                                    {
                                        foreach (RoomInfoModel item_RoomInfoModel in listRoomInfoModel)
                                        {
                                            JSONMiddleItemExtesionConvertModel middleItemExtesionConvertModel = new JSONMiddleItemExtesionConvertModel();
                                            middleItemExtesionConvertModel.RoomNo = item_RoomInfoModel.StrRoomName;
                                            middleItemExtesionConvertModel.ExtensionNo = item_RoomInfoModel.StrRoomCode;
                                            list_Middle_Item_Models.Add(middleItemExtesionConvertModel);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            largettemExtensionConvertModel.ExtensionNoToRoomNo = list_Middle_Item_Models;

            strJSONExtensionNo = JsonConvert.SerializeObject(largettemExtensionConvertModel, Newtonsoft.Json.Formatting.Indented);

            return 0;
        }

        #endregion

        #region VTO - Lobby/Door

        /// <summary>
        /// Generate json file VTO
        /// </summary>
        /// <param name=""></param>
        /// <returns></returns>
        private int GenerateJSONVTO(RoomInfoModel roomInfo, List<EquipmentInfoModel> lstEquipInfo, List<LobbyDoorSettingModel> listLRoomLobbyDoor, string strEth0IpAddress, ref string strJSONVTO)
        {
            // Produces the VTO table for one room in three stages. The room's own door device
            // comes first when it has one. Then come the enabled lobby/door rows that match
            // equipment, followed by disabled placeholders up to 8 entries.
            JSONLargeItemVTOConfigModel largeItemVTOConfigModel = new JSONLargeItemVTOConfigModel();

            Dictionary<string, VTOInfo> dicMiddleItemVTOs = new Dictionary<string, VTOInfo>();
            // count is the number of enabled lobby/door rows. Together with doorIndexOffset, it
            // decides where the padding numbering starts.
            int count = 0;
            for (int i = 0; i < listLRoomLobbyDoor.Count; i++)
            {
                if (listLRoomLobbyDoor[i].BooRoomMonitorMain)
                {
                    count++;
                }
            }
            int countVto = 0;
            int doorIndexOffset = 0;
            bool isDoorDevice = false;
            // The room has its own door device when some entry in the three-level device settings
            // has IntDoor equal to 1 and a name equal to roomInfo.StrRoomName.
            if (StartApplicationForm._lstDeviceSettingModel != null)
            {
                for (int i = 0; i < StartApplicationForm._lstDeviceSettingModel.Count; i++)
                {
                    for (int j = 0; j < StartApplicationForm._lstDeviceSettingModel[i].Count; j++)
                    {
                        for (int k = 0; k < StartApplicationForm._lstDeviceSettingModel[i][j].Count; k++)
                        {
                            string nameToCompare = "";
                            // With a single outer list, the name to compare is the room name
                            // alone. Otherwise it is building and room joined by "*", for example
                            // "B1*101", and StrRoomName must be in that same form to match.
                            if (StartApplicationForm._lstDeviceSettingModel.Count == 1)
                            {
                                nameToCompare = StartApplicationForm._lstDeviceSettingModel[i][j][k].StrRoomName;
                            }
                            else
                            {
                                nameToCompare = StartApplicationForm._lstDeviceSettingModel[i][j][k].StrBuildingName + "*" + StartApplicationForm._lstDeviceSettingModel[i][j][k].StrRoomName;
                            }
                            if (StartApplicationForm._lstDeviceSettingModel[i][j][k].IntDoor == 1
                                && nameToCompare.Equals(roomInfo.StrRoomName))
                            {
                                isDoorDevice = true;
                                break;
                            }
                        }
                        // The flag carries the match out of all three loops, so the search stops
                        // at the first matching entry.
                        if (isDoorDevice)
                            break;
                    }
                    if (isDoorDevice)
                        break;
                }
            }
            if (isDoorDevice)
            {
                VTOInfo vtoInfoDoor = new VTOInfo();
                vtoInfoDoor.Address = roomInfo.StrDoorIp == null ? "0.0.0.0" : roomInfo.StrDoorIp;
                vtoInfoDoor.ExtensionNo = roomInfo.DoorCode;
                vtoInfoDoor.MachineAddress = "Door";
                vtoInfoDoor.Port = 5000;
                vtoInfoDoor.Enable = true;
                // RTSP passwords are kept per device name: _dicLobbyDoorRtspPassword holds the
                // current one and StartApplicationForm.dicOldLobbyDoorRtspPassword the one already
                // issued. With boolUpdateVersion set, the current password is used and recorded if
                // not yet present. Otherwise an issued password is reused, and only an unknown
                // name takes the current one and records it. The indexer throws
                // KeyNotFoundException if the name is missing from _dicLobbyDoorRtspPassword.
                if (StartApplicationForm.boolUpdateVersion)
                {
                    vtoInfoDoor.RtspPassword = _dicLobbyDoorRtspPassword[roomInfo.StrRoomName];
                    if (!StartApplicationForm.dicOldLobbyDoorRtspPassword.ContainsKey(roomInfo.StrRoomName))
                    {
                        StartApplicationForm.dicOldLobbyDoorRtspPassword.Add(roomInfo.StrRoomName, vtoInfoDoor.RtspPassword);
                    }
                }
                else
                {
                    if (StartApplicationForm.dicOldLobbyDoorRtspPassword.ContainsKey(roomInfo.StrRoomName))
                    {
                        vtoInfoDoor.RtspPassword = StartApplicationForm.dicOldLobbyDoorRtspPassword[roomInfo.StrRoomName];
                    }
                    else
                    {
                        vtoInfoDoor.RtspPassword = _dicLobbyDoorRtspPassword[roomInfo.StrRoomName];
                        StartApplicationForm.dicOldLobbyDoorRtspPassword.Add(roomInfo.StrRoomName, vtoInfoDoor.RtspPassword);
                    }
                }

                vtoInfoDoor.Type = "Door";
                // Keys are "Vto" followed by the running countVto, so they stay consecutive
                // whether or not the room's door was added.
                dicMiddleItemVTOs.Add("Vto" + countVto.ToString(), vtoInfoDoor);
                countVto++;
                doorIndexOffset = 1;
            }

            // Subtracting doorIndexOffset means rows 0 to Count-1 are read whatever the offset.
            // Key numbers come from countVto, not from i.
            for (int i = doorIndexOffset; i < listLRoomLobbyDoor.Count + doorIndexOffset; i++)
            {
                foreach (EquipmentInfoModel item_EquipInfoModel in lstEquipInfo)
                {
                    // A row is written only when it is enabled and some equipment's
                    // StrTerminalType + StrName equals its StrLobbyDoor. The first such equipment
                    // is used, and the break ends the equipment search.
                    if (item_EquipInfoModel.StrTerminalType + item_EquipInfoModel.StrName == listLRoomLobbyDoor[i - doorIndexOffset].StrLobbyDoor
                         && listLRoomLobbyDoor[i - doorIndexOffset].BooRoomMonitorMain)
                    {
                        VTOInfo vtoInfoDoor = new VTOInfo();
                        vtoInfoDoor.Address = item_EquipInfoModel.StrIP == null ? "0.0.0.0" : item_EquipInfoModel.StrIP;
                        vtoInfoDoor.ExtensionNo = item_EquipInfoModel.StrCode;
                        vtoInfoDoor.MachineAddress = listLRoomLobbyDoor[i - doorIndexOffset].StrLobbyDoor;
                        vtoInfoDoor.Port = 5000;
                        vtoInfoDoor.Enable = listLRoomLobbyDoor[i - doorIndexOffset].BooRoomMonitorMain;
                        if (StartApplicationForm.boolUpdateVersion)
                        {
                            vtoInfoDoor.RtspPassword = _dicLobbyDoorRtspPassword[listLRoomLobbyDoor[i - doorIndexOffset].StrLobbyDoor];
                            // The store is checked by StrLobbyDoor but written under
                            // StrTerminalType + StrName. Both are the same string because of the
                            // match condition above.
                            if (!StartApplicationForm.dicOldLobbyDoorRtspPassword.ContainsKey(listLRoomLobbyDoor[i - doorIndexOffset].StrLobbyDoor))
                            {
                                StartApplicationForm.dicOldLobbyDoorRtspPassword.Add(item_EquipInfoModel.StrTerminalType + item_EquipInfoModel.StrName, vtoInfoDoor.RtspPassword);
                            }
                        }
                        else
                        {
                            if (StartApplicationForm.dicOldLobbyDoorRtspPassword.ContainsKey(listLRoomLobbyDoor[i - doorIndexOffset].StrLobbyDoor))
                            {
                                vtoInfoDoor.RtspPassword = StartApplicationForm.dicOldLobbyDoorRtspPassword[listLRoomLobbyDoor[i - doorIndexOffset].StrLobbyDoor];
                            }
                            else
                            {
                                vtoInfoDoor.RtspPassword = _dicLobbyDoorRtspPassword[listLRoomLobbyDoor[i - doorIndexOffset].StrLobbyDoor];
                                StartApplicationForm.dicOldLobbyDoorRtspPassword.Add(item_EquipInfoModel.StrTerminalType + item_EquipInfoModel.StrName, vtoInfoDoor.RtspPassword);
                            }
                        }
                        // Equipment whose StrEquipName is "Door Station" is typed Door, and any
                        // other matched equipment is typed Lobby.
                        if (item_EquipInfoModel.StrEquipName.Equals("Door Station"))
                        {
                            vtoInfoDoor.Type = "Door";
                        }
                        else
                        {
                            vtoInfoDoor.Type = "Lobby";
                        }
                        dicMiddleItemVTOs.Add("Vto" + countVto.ToString(), vtoInfoDoor);
                        countVto++;
                        break;
                    }
                }
            }

            // Padding assumes every enabled row matched equipment. For example, with the room's
            // door and 3 enabled rows, Vto0 to Vto3 are filled and i runs 4 to 7, giving
            // Lobby/Door-5 to Lobby/Door-8. An enabled row with no match is neither written nor
            // padded, so the table then has fewer than 8 entries. Once count plus the offset
            // reaches 8, no padding is added.
            if (count + doorIndexOffset < 8)
            {
                for (int i = count + doorIndexOffset; i < 8; i++)
                {
                    VTOInfo vtoInfoDoor = new VTOInfo();
                    vtoInfoDoor.Address = "0.0.0.0";
                    vtoInfoDoor.ExtensionNo = string.Empty;
                    vtoInfoDoor.MachineAddress = "Lobby/Door-" + (i + 1).ToString();
                    vtoInfoDoor.Port = 5000;
                    vtoInfoDoor.Enable = false;
                    vtoInfoDoor.RtspPassword = "888888";
                    vtoInfoDoor.Type = string.Empty;
                    dicMiddleItemVTOs.Add("Vto" + countVto.ToString(), vtoInfoDoor);
                    countVto++;
                }
            }

            largeItemVTOConfigModel.VTOInfo = dicMiddleItemVTOs;

            strJSONVTO = JsonConvert.SerializeObject(largeItemVTOConfigModel, Newtonsoft.Json.Formatting.Indented);

            return 0;
        }

        #endregion

        #region IPC

        /// <summary>
        /// Generate json file IPC
        /// </summary>
        /// <param name="detaildeviceInfo"></param>
        /// <param name="intMonitorNo"></param>
        /// <param name="strJSONIPC"></param>
        /// <returns></returns>
        private int GenerateJSONIPC(CommonInfoModel commonInfo, List<BuildingEquipInfoModel> lstBuildingEquipInfo, DetailDeviceSettingModel detaildeviceInfo, int intMonitorNo, Dictionary<string, string> dicMapNameIPC, ref string strJSONIPC)
        {
            // Produces the remote IPC table for one monitor: the enabled cameras of monitor
            // intMonitorNo first, then placeholder slots up to 32.
            JSONLargeItemIPCConfigModel largeItemIPCConfig = new JSONLargeItemIPCConfigModel();

            Dictionary<string, JSONMiddleItemIPCInfoModel> dicMiddleItemIPCConfig = new Dictionary<string, JSONMiddleItemIPCInfoModel>();

            int count = 0;
            JSONMiddleItemIPCInfoModel ipcInfo;

            // The guard skips straight to padding when there is no detail setting, no sensor row
            // at intMonitorNo, or no IPC list, so an unconfigured monitor still gets 32
            // placeholder slots.
            if (detaildeviceInfo != null && detaildeviceInfo.ManagementSensorSettingModel != null && detaildeviceInfo.ManagementSensorSettingModel.Count > intMonitorNo && detaildeviceInfo.ManagementSensorSettingModel[intMonitorNo] != null && detaildeviceInfo.ManagementSensorSettingModel[intMonitorNo].lstIPCSettingModel != null && detaildeviceInfo.ManagementSensorSettingModel[intMonitorNo].lstIPCSettingModel.Count > 0)
            {
                foreach (IPCSettingModel ipcInfoSetting in detaildeviceInfo.ManagementSensorSettingModel[intMonitorNo].lstIPCSettingModel)
                {
                    if (ipcInfoSetting.BooRoomMonitorMain)
                    {
                        ipcInfo = new JSONMiddleItemIPCInfoModel();
                        EquipmentInfoModel equipForIPC = GetEquipmentInfoBasedOnName(ipcInfoSetting.StrIPC, commonInfo, lstBuildingEquipInfo);
                        // An enabled camera whose name matches no equipment is skipped and does
                        // not take a slot number.
                        if (equipForIPC != null)
                        {
                            ipcInfo.Address = equipForIPC.StrIP == null ? "0.0.0.0" : equipForIPC.StrIP;
                            ipcInfo.Channel = ipcInfoSetting.IntStream;
                            ipcInfo.MachineAddress = ipcInfoSetting.StrIPC;
                            ipcInfo.Password = equipForIPC.StrPwd;
                            ipcInfo.Port = 554;
                            ipcInfo.StreamType = ipcInfoSetting.StrType;
                            ipcInfo.UserName = "monitor";
                            // Keys have two-digit numbers: Ipc00, Ipc01 and so on. The same key is
                            // stored in dicMapNameIPC under the camera's name for
                            // GenerateJSONCallCenterMM. A camera listed twice, or a name already
                            // in dicMapNameIPC, makes Dictionary.Add throw ArgumentException.
                            dicMiddleItemIPCConfig.Add("Ipc" + count.ToString("00"), ipcInfo);
                            dicMapNameIPC.Add(equipForIPC.StrTerminalType + equipForIPC.StrName, "Ipc" + count.ToString("00"));
                            count++;
                        }
                    }
                }
            }
            // Padding continues numbering from count, so with 3 cameras the placeholders are Ipc03
            // to Ipc31. With 32 or more cameras, none are added.
            for (int i = count; i < 32; i++)
            {
                ipcInfo = new JSONMiddleItemIPCInfoModel();
                ipcInfo.Address = "0.0.0.0";
                ipcInfo.Channel = 1;
                ipcInfo.MachineAddress = string.Empty;
                ipcInfo.Password = "Admin";
                ipcInfo.Port = 554;
                ipcInfo.StreamType = "Main";
                ipcInfo.UserName = "monitor";
                dicMiddleItemIPCConfig.Add("Ipc" + i.ToString("00"), ipcInfo);
            }

            largeItemIPCConfig.VTHRemoteIPCInfo = dicMiddleItemIPCConfig;

            strJSONIPC = JsonConvert.SerializeObject(largeItemIPCConfig, Newtonsoft.Json.Formatting.Indented);

            return 0;
        }

        /// <summary>
        /// Get Info of a equipment: Camera, Door,...
        /// </summary>
        /// <param name="strName"></param>
        /// <returns></returns>
        private EquipmentInfoModel GetEquipmentInfoBasedOnName(string strName, CommonInfoModel commonInfo, List<BuildingEquipInfoModel> lstBuildingEquipInfo)
        {
            // Uses the same search order as GetExtensionNumberOfCallCenter but returns the whole
            // equipment entry. Null means no entry's StrTerminalType + StrName equals strName.
            EquipmentInfoModel result = null;
            for (int k = 0; k < commonInfo.LstEquipInfo.Count; k++)
            {
                if (strName.Equals(commonInfo.LstEquipInfo[k].StrTerminalType + commonInfo.LstEquipInfo[k].StrName))
                {
                    result = commonInfo.LstEquipInfo[k];
                    return result;
                }
            }
            foreach (BuildingEquipInfoModel item_BuildingEquipInfoModel in lstBuildingEquipInfo)
            {
                foreach (EquipmentInfoModel equipInfoModel in item_BuildingEquipInfoModel.LstEquipInfo)
                {
                    if (strName.Equals(equipInfoModel.StrTerminalType + equipInfoModel.StrName))
                    {
                        result = equipInfoModel;
                        return result;
                    }
                }
            }
            return result;
        }

        #endregion

        #region Phone Book

        /// <summary>
        /// Get all room name from building
        /// </summary>
        /// <param name="buildingInfo"></param>
        /// <returns></returns>
        private List<string> GetAllRoomName(BuildingInfoModel buildingInfo)
        {
            // This walk has no null checks, unlike the JSON generators, so LstFloorInfo and every
            // LstRoomInfo must be non-null or the foreach throws.
            List<string> roomNameList = new List<string>();
            foreach (FloorInfoModel item_FloorInfoModel in buildingInfo.LstFloorInfo)
            {
                foreach (RoomInfoModel item_RoomInfoModel in item_FloorInfoModel.LstRoomInfo)
                {
                    roomNameList.Add(item_RoomInfoModel.StrRoomName);
                }
            }
            return roomNameList;
        }

        /// <summary>
        /// Get name of building from "Room in"
        /// </summary>
        /// <param name="roomInBuilding">Room in Building 1</param>
        /// <returns></returns>
        private string GetBuildingName(string roomInBuilding)
        {
            // Drops the fixed 8-character "Room in " prefix without checking that it is there. For
            // example, "Room in Building 1" gives "Building 1", and input shorter than 8
            // characters throws ArgumentOutOfRangeException.
            string result = roomInBuilding.Substring("Room in ".Length);
            return result;
        }

        /// <summary>
        /// Get all building from Lobby
        /// </summary>
        /// <param name="lobby"></param>
        /// <returns></returns>
        private List<string> GetAllBuildingOfLobby(string lobby)
        {
            List<string> result = new List<string>();
            // The lobby's position in lobbyList selects the flag in each row's lstBooLobby. A
            // lobby not in the list gives -1, and indexing with it throws.
            int indexLobby = lobbyList.IndexOf(lobby);
            foreach (RoomBuildingLobbyCallSettingModel item in StartApplicationForm._lstRoomBuildingLobbyCallSettingModel)
            {
                // Rows are read in the order of the static StartApplicationForm list, and each
                // flagged row contributes its building name, so the result follows that order.
                if (item.lstBooLobby[indexLobby])
                {
                    result.Add(GetBuildingName(item.StrBuilding));
                }
            }
            return result;
        }

        /// <summary>
        /// Find all room name relate from lobby name and list building information
        /// </summary>
        /// <param name="lstRoomName"></param>
        private void FindRoomNameList(string lobby, List<BuildingInfoModel> _lstBuildingInfoModel, ref List<string> lstRoomName)
        {
            // The ref list is replaced, not appended to, so anything the caller passed in is
            // discarded.
            lstRoomName = new List<string>();
            List<string> lstBuildingName = GetAllBuildingOfLobby(lobby);
            // For each building
            foreach (string strBuildingName in lstBuildingName)
            {
                foreach (BuildingInfoModel item_BuildingInfoModel in _lstBuildingInfoModel)
                {
                    // One name from the lobby can match several building models, and each match
                    // adds all of that building's rooms.
                    if (strBuildingName.Equals(item_BuildingInfoModel.StrBuildingName) || (strBuildingName.Equals("Building") && string.IsNullOrEmpty(item_BuildingInfoModel.StrBuildingName)))
                    {
                        lstRoomName.AddRange(GetAllRoomName(item_BuildingInfoModel));
                    }
                }
            }
        }

        /// <summary>
        /// Generate json string tel book
        /// </summary>
        /// <param name="strLobbyName"></param>
        /// <param name="lstRoomName"></param>
        /// <param name="strJSONPhoneBook"></param>
        /// <returns></returns>
        private int GenerateJSONTelBook(string strLobbyName, List<string> lstRoomName, ref string strJSONPhoneBook)
        {
            // Each room name becomes one contact with an empty NickName, in the order of
            // lstRoomName.
            JSONPhoneBookModel phoneBookModel = new JSONPhoneBookModel();
            phoneBookModel.VideoTalkContact = new List<JSONPhoneBookItem>();
            JSONPhoneBookItem phoneBookItem;
            foreach (string item in lstRoomName)
            {
                phoneBookItem = new JSONPhoneBookItem();
                phoneBookItem.NickName = string.Empty;
                phoneBookItem.RoomNo = item;
                phoneBookModel.VideoTalkContact.Add(phoneBookItem);
            }

            strJSONPhoneBook = JsonConvert.SerializeObject(phoneBookModel, Newtonsoft.Json.Formatting.Indented);

            return 0;
        }

        /// <summary>
        /// Generate for door station which is DoorStation_1, DoorStation_2 or DoorStation_3
        /// </summary>
        /// <param name="strDoorName"></param>
        /// <param name="lstbuildingInfo"></param>
        /// <param name="strJSONPhoneBook"></param>
        /// <returns></returns>
        private int GenerateJSONPhoneBookRoomDoorStation(string strDoorName, List<BuildingInfoModel> lstbuildingInfo, ref string strJSONPhoneBook)
        {
            // The phone book holds exactly one contact, whose RoomNo is strDoorName.
            JSONPhoneBookModel phoneBookModel = new JSONPhoneBookModel();
            phoneBookModel.VideoTalkContact = new List<JSONPhoneBookItem>();
            JSONPhoneBookItem phoneBookItem = new JSONPhoneBookItem();
            phoneBookItem.NickName = string.Empty;
            phoneBookItem.RoomNo = strDoorName;
            phoneBookModel.VideoTalkContact.Add(phoneBookItem);

            strJSONPhoneBook = JsonConvert.SerializeObject(phoneBookModel, Newtonsoft.Json.Formatting.Indented);

            return 0;
        }

        /// <summary>
        /// Generate json for door stations which is DoorStation_1, DoorStation_2 or DoorStation_3
        /// </summary>
        /// <param name="index"></param>
        /// <param name="lstbuildingInfo"></param>
        /// <param name="strJSONPhoneBook"></param>
        /// <returns></returns>
        private int GenerateJSONPhoneBookDoorStation(int intBuildingIndex, int index, List<BuildingInfoModel> lstbuildingInfo, List<RoomCallingForDoorStationModel> lstRoomCallingForDoorStationModel, ref string strJSONPhoneBook)
        {
            // Collects the rooms of every building whose row in lstRoomCallingForDoorStationModel
            // has a true flag at position index.
            JSONPhoneBookModel phoneBookModel = new JSONPhoneBookModel();
            phoneBookModel.VideoTalkContact = new List<JSONPhoneBookItem>();
            JSONPhoneBookItem phoneBookItem;
            RoomInfoModel roomInfo;
            if (intBuildingIndex >= 0 && intBuildingIndex < lstbuildingInfo.Count && lstbuildingInfo[intBuildingIndex].LstFloorInfo != null)
            {
                // index is checked against the door count before it is used below. This branch and
                // the else branch produce the same rooms.
                if (index < lstRoomCallingForDoorStationModel[0].lstBooDoor.Count)
                {
                    // Row 0's door count bounds index for all rows, so the list must be non-empty
                    // and each row needs at least that many flags. Row i is paired with
                    // lstbuildingInfo[i] by position, so the two lists must line up.
                    for (int i = 0; i < lstRoomCallingForDoorStationModel.Count; i++)
                    {
                        if (lstRoomCallingForDoorStationModel[i].lstBooDoor[index])
                        {
                            if (lstbuildingInfo[i].LstFloorInfo != null)
                            {
                                for (int j = 0; j < lstbuildingInfo[i].LstFloorInfo.Count; j++)
                                {
                                    if (lstbuildingInfo[i].LstFloorInfo[j].LstRoomInfo != null)
                                    {
                                        for (int k = 0; k < lstbuildingInfo[i].LstFloorInfo[j].LstRoomInfo.Count; k++)
                                        {
                                            phoneBookItem = new JSONPhoneBookItem();
                                            roomInfo = lstbuildingInfo[i].LstFloorInfo[j].LstRoomInfo[k];
                                            phoneBookItem.NickName = string.Empty;
                                            phoneBookItem.RoomNo = roomInfo.StrRoomName;
                                            phoneBookModel.VideoTalkContact.Add(phoneBookItem);
                                        }
                                    }

                                }
                            }

                        }
                    }
                }
            }
            else
            {
                if (index < lstRoomCallingForDoorStationModel[0].lstBooDoor.Count)
                {
                    for (int i = 0; i < lstRoomCallingForDoorStationModel.Count; i++)
                    {
                        if (lstRoomCallingForDoorStationModel[i].lstBooDoor[index])
                        {
                            if (lstbuildingInfo[i].LstFloorInfo != null)
                            {
                                for (int j = 0; j < lstbuildingInfo[i].LstFloorInfo.Count; j++)
                                {
                                    if (lstbuildingInfo[i].LstFloorInfo[j].LstRoomInfo != null)
                                    {
                                        for (int k = 0; k < lstbuildingInfo[i].LstFloorInfo[j].LstRoomInfo.Count; k++)
                                        {
                                            phoneBookItem = new JSONPhoneBookItem();
                                            roomInfo = lstbuildingInfo[i].LstFloorInfo[j].LstRoomInfo[k];
                                            phoneBookItem.NickName = string.Empty;
                                            phoneBookItem.RoomNo = roomInfo.StrRoomName;
                                            phoneBookModel.VideoTalkContact.Add(phoneBookItem);
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }

            // With no flagged rows, or an index past the door count, the phone book is serialized
            // with an empty contact list.
            strJSONPhoneBook = JsonConvert.SerializeObject(phoneBookModel, Newtonsoft.Json.Formatting.Indented);

            return 0;
        }

        #endregion
    }
}
