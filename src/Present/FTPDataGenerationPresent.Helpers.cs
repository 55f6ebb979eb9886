/*
 * Builds the JSON phone book for one building or for all buildings, turns bit-rate and
 * video-standard strings into numbers, and compacts JSON list sections onto one line. It also sets
 * up the 888888 account with an RTSP password held in a shared dictionary. GetDataFromFile loads
 * the CSV settings and sorts each building's lobby and door entries into _lstLobbyDevices and
 * _lstDoorDevices, which GetLobbyDoorMacAddress can then search. GetRoomQuantity totals room
 * counts from _lstBuildingInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using PCtool.Common;
using PCtool.Model;
using PCtool.ModelJSON;
using PCtool.ModelJSON.JSonConfigLobby;
using PCtool.View;
using Newtonsoft.Json;

namespace PCtool.Present
{
    public partial class FTPDataGenerationPresent
    {
        #region Private

        #region Private functions
        /// <summary>
        /// Lists one contact per room, with an empty NickName and the room name as RoomNo, in
        /// building, floor, room order. A valid intBuildingIndex limits the book to that building;
        /// any other index, such as -1, takes every building. Floors or rooms that are null are
        /// skipped, and the result is always 0.
        /// </summary>
        private int GenerateJSONTelBookMM(int intBuildingIndex, List<BuildingInfoModel> lstbuildingInfo,
                                          ref string strJSONPhoneBook)
        {
            JSONPhoneBookModel objJsonModel = new JSONPhoneBookModel();
            objJsonModel.VideoTalkContact = new List<JSONPhoneBookItem>();
            if (intBuildingIndex >= 0 && intBuildingIndex < lstbuildingInfo.Count
                && lstbuildingInfo[intBuildingIndex].LstFloorInfo != null)
            {
                for (int i = 0; i < lstbuildingInfo[intBuildingIndex].LstFloorInfo.Count; i++)
                {
                    if (lstbuildingInfo[intBuildingIndex].LstFloorInfo[i].LstRoomInfo != null)
                    {
                        for (int j = 0; j < lstbuildingInfo[intBuildingIndex].LstFloorInfo[i].LstRoomInfo.Count; j++)
                        {
                            JSONPhoneBookItem objJSONPhoneBookItem = new JSONPhoneBookItem();
                            RoomInfoModel objRoom = lstbuildingInfo[intBuildingIndex].LstFloorInfo[i].LstRoomInfo[j];
                            objJSONPhoneBookItem.NickName = string.Empty;
                            objJSONPhoneBookItem.RoomNo = objRoom.StrRoomName;
                            objJsonModel.VideoTalkContact.Add(objJSONPhoneBookItem);
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < lstbuildingInfo.Count; i++)
                {
                    if (lstbuildingInfo[i].LstFloorInfo != null)
                    {
                        for (int j = 0; j < lstbuildingInfo[i].LstFloorInfo.Count; j++)
                        {
                            if (lstbuildingInfo[i].LstFloorInfo[j].LstRoomInfo != null)
                            {
                                for (int k = 0; k < lstbuildingInfo[i].LstFloorInfo[j].LstRoomInfo.Count; k++)
                                {
                                    JSONPhoneBookItem objJSONPhoneBookItem = new JSONPhoneBookItem();
                                    RoomInfoModel objRoom = lstbuildingInfo[i].LstFloorInfo[j].LstRoomInfo[k];
                                    objJSONPhoneBookItem.NickName = string.Empty;
                                    objJSONPhoneBookItem.RoomNo = objRoom.StrRoomName;
                                    objJsonModel.VideoTalkContact.Add(objJSONPhoneBookItem);
                                }
                            }
                        }
                    }
                }
            }
            // Indented output puts list items on separate lines, which is the layout TrimJsonList
            // can later collapse.
            strJSONPhoneBook = JsonConvert.SerializeObject(objJsonModel, Newtonsoft.Json.Formatting.Indented);
            return 0;
        }

        /// <summary>
        /// Drops the last four characters and parses the rest as an integer, so int.Parse throws if
        /// what is left is not a number.
        /// </summary>
        private int GetBitRate(string strBitRate)
        {
            if (strBitRate.Contains("Mbps"))
            {
                // For example "2Mbps" becomes "2", giving 2 * 1024 = 2048.
                return 1024 * int.Parse(strBitRate.Substring(0, strBitRate.Length - 4));
            }
            else
            {
                // Any other value is also assumed to end in a four-character unit, and the number
                // in front is returned unscaled.
                return int.Parse(strBitRate.Substring(0, strBitRate.Length - 4));
            }
        }

        /// <summary>
        /// Each standard is matched by exact, case-sensitive equality.
        /// </summary>
        private void GetVideoResolution(string strVideoStandard, out int intWidth, out int intHeight)
        {
            #region Convert video standard to resolution
            if (strVideoStandard == "HVGAW")
            {
                intWidth = 640;
                intHeight = 360;
            }
            else if (strVideoStandard == "720p")
            {
                intWidth = 1280;
                intHeight = 720;
            }
            else if (strVideoStandard == "WVGA")
            {
                intWidth = 800;
                intHeight = 480;
            }
            else if (strVideoStandard == "D1")
            {
                intWidth = 704;
                intHeight = 576;
            }
            else
            {
                // Any unmatched string, including null, falls back to 320x240.
                intWidth = 320;
                intHeight = 240;
            }
            #endregion
        }

        /// <summary>
        /// Rewrites every list that starts at an occurrence of strSection so it sits on one line.
        /// The slice runs from the section name to the first ']' after it. All spaces and CRLFs are
        /// removed, then one space is put back after the first colon. For example "\"Cs\": [\r\n
        /// 1,\r\n  2\r\n]" becomes "\"Cs\": [1,2]". Spaces inside string values in that slice are
        /// removed as well, and each occurrence needs a ']' after it for the Substring to succeed.
        /// </summary>
        private string TrimJsonList(string strJson, string strSection)
        {
            int indexOfSectionCs;
            int indexOfCsEndOfList;
            int intIndexOfJson = 0;
            while (true)
            {
                indexOfSectionCs = strJson.IndexOf(strSection, intIndexOfJson);
                if (-1 == indexOfSectionCs)
                    break;
                // Moves the search start past this match before the rewrite, so the next IndexOf
                // cannot find the same section name again.
                intIndexOfJson += strSection.Length + 2;
                indexOfCsEndOfList = -1;
                for (var i = indexOfSectionCs; i < strJson.Length; i++)
                {
                    if (strJson[i] == ']')
                    {
                        indexOfCsEndOfList = i;
                        break;
                    }
                }
                var strOldContent = strJson.Substring(indexOfSectionCs,
                                                      indexOfCsEndOfList - indexOfSectionCs + 1);
                var strNewContent = strOldContent.Replace(" ", "");
                strNewContent = strNewContent.Replace("\r\n", "");
                strNewContent = strNewContent.Insert(strNewContent.IndexOf(":") + 1,
                                                     " ");
                // string.Replace changes every identical copy of the old slice, not just the one
                // found here.
                strJson = strJson.Replace(strOldContent, strNewContent);
                // Searching for the compacted text from the current start and stepping past it
                // resumes the scan after the rewritten list.
                intIndexOfJson = strJson.IndexOf(strNewContent, intIndexOfJson) +
                                 strNewContent.Length;
            }
            return strJson;
        }

        /// <summary>
        /// Room-monitor accounts get a fixed password. Otherwise the password is stored per
        /// strItems in StartApplicationForm.dicOldLobbyDoorRtspPassword, so later calls for the
        /// same key reuse it unless boolUpdateVersion is set.
        /// </summary>
        private Account CreateAccount888888(bool isRoomMonitor, string strItems)
        {
            Account account = new Account();
            account.Group = "admin";
            account.Memo = "888888's account";
            account.Name = "888888";
            if (isRoomMonitor)
            {
                account.Password = "<room-monitor-password>";
            }
            else
            {
                if (StartApplicationForm.boolUpdateVersion)
                {
                    // In update mode a new password is generated on every call, but the dictionary
                    // keeps the first password stored for the key.
                    account.Password = CMFunction.CreatePassword(8, 15, 0);
                    if (!StartApplicationForm.dicOldLobbyDoorRtspPassword.ContainsKey(strItems))
                    {
                        StartApplicationForm.dicOldLobbyDoorRtspPassword.Add(strItems, account.Password);
                    }
                }
                else
                {
                    if (StartApplicationForm.dicOldLobbyDoorRtspPassword.ContainsKey(strItems))
                    {
                        account.Password = StartApplicationForm.dicOldLobbyDoorRtspPassword[strItems];
                    }
                    else
                    {
                        // With no stored password, the first key in dicExtensionNo that shares
                        // strItems' extension number is looked up, so devices with the same
                        // extension share one password. That key can be strItems itself.
                        string strNewItems = string.Empty;
                        if (BuildingInfoConverting.dicExtensionNo.Count > 0 || BuildingInfoConverting.dicExtensionNo != null)
                        {
                            if (BuildingInfoConverting.dicExtensionNo.ContainsKey(strItems))
                            {
                                string strValue = BuildingInfoConverting.dicExtensionNo[strItems];
                                foreach (KeyValuePair<string, string> kvp in BuildingInfoConverting.dicExtensionNo)
                                {
                                    if (kvp.Value.Equals(strValue))
                                    {
                                        strNewItems = kvp.Key;
                                        break;
                                    }
                                }
                            }
                        }
                        if (StartApplicationForm.dicOldLobbyDoorRtspPassword.ContainsKey(strNewItems))
                        {
                            account.Password = StartApplicationForm.dicOldLobbyDoorRtspPassword[strNewItems];
                            StartApplicationForm.dicOldLobbyDoorRtspPassword.Add(strItems, account.Password);
                        }
                        else
                        {
                            // No related password exists, so a new one is generated and remembered
                            // under strItems.
                            account.Password = CMFunction.CreatePassword(8, 15, 0);
                            StartApplicationForm.dicOldLobbyDoorRtspPassword.Add(strItems, account.Password);
                        }
                    }                    
                }
            }
            return account;
        }

        /// <summary>
        /// Adds up each floor's IntRoomNum across all buildings, which is the declared count rather
        /// than the length of its room list.
        /// </summary>
        private int GetRoomQuantity()
        {
            int intRoomNumSum = 0;
            foreach (BuildingInfoModel building in _lstBuildingInfo)
            {
                foreach (FloorInfoModel floor in building.LstFloorInfo)
                {
                    intRoomNumSum += floor.IntRoomNum;
                }
            }

            return intRoomNumSum;
        }
        #endregion

        #endregion

        #region Function
        /// <summary>
        /// Reads the lobby/door, per-building equipment, common equipment and room-device data in
        /// that order. It stops at the first nonzero result after passing it to
        /// CMFunction.HandleResult. The three device fields are reset first, so after an early
        /// return the lobby and door lists are empty.
        /// </summary>
        private void GetDataFromFile()
        {
            CSVPresent csvPreset = new CSVPresent();
            int intResult = 0;
            _lstRoomDevices = new List<List<List<DetailDeviceSettingModel>>>();
            _lstDoorDevices = new List<List<LobbyDoorSettingModel>>();
            _lstLobbyDevices = new List<List<LobbyDoorSettingModel>>();

            List<List<LobbyDoorSettingModel>> lstLobbyDoorSettingModel = new List<List<LobbyDoorSettingModel>>();
            intResult = csvPreset.ReadLobbyDoorSettingData(ref lstLobbyDoorSettingModel);
            if (intResult != 0)
            {
                CMFunction.HandleResult(intResult, string.Empty);
                return;
            }
            List<List<EquipmentSettingModel>> lstEquipmentSettingModel = new List<List<EquipmentSettingModel>>();
            intResult = csvPreset.ReadEquipmentSettingData(ref lstEquipmentSettingModel);
            if (intResult != 0)
            {
                CMFunction.HandleResult(intResult, string.Empty);
                return;
            }
            List<EquipmentSettingModel> lstCommonEquipmentSettingModel = new List<EquipmentSettingModel>();
            intResult = csvPreset.ReadCommonEquipmentSettingData(ref lstCommonEquipmentSettingModel);
            if (intResult != 0)
            {
                CMFunction.HandleResult(intResult, string.Empty);
                return;
            }
            intResult = csvPreset.ReadAllDetailDeviceSettingData(ref _lstRoomDevices);
            if (intResult != 0)
            {
                CMFunction.HandleResult(intResult, string.Empty);
                return;
            }

            List<EquipmentSettingModel> lstEquipmentSettingModelItem;
            // Buildings are paired by index, so the equipment data needs at least as many
            // buildings as the lobby/door data.
            for (int i = 0; i < lstLobbyDoorSettingModel.Count; i++)
            {
                lstEquipmentSettingModelItem = lstEquipmentSettingModel[i];
                _lstLobbyDevices.Add(new List<LobbyDoorSettingModel>());
                _lstDoorDevices.Add(new List<LobbyDoorSettingModel>());
                for (int j = 0; j < lstLobbyDoorSettingModel[i].Count; j++)
                {
                    bool booFindFlag = false;
                    bool lobbyorDoor = true;

                    LobbyDoorSettingModel lobbyDoor = lstLobbyDoorSettingModel[i][j];
                    // The entry's name is compared with terminal plus name for both this
                    // building's equipment and the common equipment. If any match is a "Lobby
                    // Station" the entry counts as a lobby; otherwise it counts as a door.
                    foreach (EquipmentSettingModel equipmentInfoItem in lstEquipmentSettingModelItem)
                    {
                        if (lobbyDoor.StrLobbyDoor.Equals(equipmentInfoItem.StrTerminal + equipmentInfoItem.StrName))
                        {
                            booFindFlag = true;
                            if (equipmentInfoItem.StrEquipmentName
                                                .Equals("Lobby Station"))
                            {
                                lobbyorDoor = false;
                            }
                        }
                    }
                    foreach (EquipmentSettingModel equipmentInfoItem in lstCommonEquipmentSettingModel)
                    {
                        if (lobbyDoor.StrLobbyDoor.Equals(equipmentInfoItem.StrTerminal + equipmentInfoItem.StrName))
                        {
                            booFindFlag = true;
                            if (equipmentInfoItem.StrEquipmentName
                                                .Equals("Lobby Station"))
                            {
                                lobbyorDoor = false;
                            }
                        }
                    }

                    // Entries with no matching equipment are dropped from both lists.
                    if (booFindFlag)
                    {
                        if (!lobbyorDoor)
                        {
                            _lstLobbyDevices[i].Add(lobbyDoor);
                        }
                        else
                        {
                            _lstDoorDevices[i].Add(lobbyDoor);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the MAC address of the first entry, across all buildings, whose name matches
        /// exactly, or an empty string if none does.
        /// </summary>
        private string GetLobbyDoorMacAddress(string lobbyDoorName, List<List<LobbyDoorSettingModel>> lstLobbyDoor)
        {
            string strLobbyMacAddress = string.Empty;
            for (int i = 0; i < lstLobbyDoor.Count; i++)
            {
                for (int j = 0; j < lstLobbyDoor[i].Count; j++)
                {
                    if (lstLobbyDoor[i][j].StrLobbyDoor == lobbyDoorName)
                    {
                        strLobbyMacAddress = lstLobbyDoor[i][j].StrMacAddress;
                        return strLobbyMacAddress;
                    }
                }
            }
            return strLobbyMacAddress;
        }

        #endregion
    }
}
