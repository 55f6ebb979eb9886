/*
 * Builds per-lobby phone book JSON files under the project's PhoneBook folder from settings held
 * in static fields of StartApplicationForm. The constructor makes sure the folder exists and
 * removes its old subfolders. GeneratePhoneBookData takes lobby names from the first
 * room/building/lobby setting row. For each lobby that matches an equipment entry, it creates a
 * "<lobby>_<code>" folder and writes three files: the list of rooms, a room-to-extension map, and
 * the call centres registered for that lobby. Buildings are linked to a lobby through the lobby's
 * index in lobbyList, so lobbyList must be set by GeneratePhoneBookData before any helper that
 * uses it runs.
 */
using Newtonsoft.Json;
using PCtool.Common;
using PCtool.Model;
using PCtool.ModelJSON;
using PCtool.View;
using System;
using System.Collections.Generic;
using System.IO;

namespace PCtool.Present
{
    /// <summary>
    /// Phone book present
    /// </summary>
    public class PhoneBookPresent
    {
        private string strFolderPath;
        /// <summary>
        /// Set only by GeneratePhoneBookData. It holds the same list object as the first setting
        /// row, and its positions line up with each row's lstBooLobby flags.
        /// </summary>
        private List<string> lobbyList;
        /// <summary>
        /// File name, without extension, of the room-list phone book written in each lobby folder.
        /// </summary>
        private string fileName = "Phonebook";
        private string[] strarrDir;

        /// <summary>
        /// Constructor
        /// </summary>
        public PhoneBookPresent(string strProjectName)
        {
            // Gives ROOT_FOLDER_PATH\<project>\PhoneBook; the last part is appended as a literal
            // string.
            this.strFolderPath = Path.Combine(CMConstant.ROOT_FOLDER_PATH, strProjectName) + "\\PhoneBook";

            try
            {
	            if (!Directory.Exists(strFolderPath))
	            {
	               Directory.CreateDirectory(strFolderPath); // Create folder if not created already
	            }
                else
                {
                    // Removes every existing subfolder recursively so lobby folders from an
                    // earlier run do not remain. Files placed directly in PhoneBook are kept.
                    strarrDir = Directory.GetDirectories(strFolderPath);
                    if (strarrDir != null && strarrDir.Length > 0)
                    {
                        foreach (string strDir in strarrDir)
                        {
                            Directory.Delete(strDir, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any IO error is reported with code 2076 and construction still finishes, so the
                // object exists even if the folder could not be prepared.
                CMFunction.HandleResult(2076, String.Empty);
            }
        }
        
        /// <summary>
        /// Call center model data
        /// </summary>
        /// <param name="strLobby"> list Lobby Name </param>
        /// <param name="lstCallCenterSettingModel"> list callCenterSettingModel </param>
        /// <param name="commonInfo"> common infor </param>
        /// <param name="lstBuildingEquipInfo"> list buidingEquipInfo </param>
        /// <param name="lstCallCenterRegisterLobbySettingModel"> list CallCenterRegisterLobbyModel</param>
        /// <param name="strJSONCallCenter"> result</param>
        /// <returns></returns>
        private int GenerateDataCallCenter(string strLobby,
                                           List<List<CallCenterSettingModel>> lstCallCenterSettingModel,
                                           CommonInfoModel commonInfo,
                                           List<BuildingEquipInfoModel> lstBuildingEquipInfo,
                                           List<CallCenterRegisterLobbySettingModel> lstCallCenterRegisterLobbySettingModel,
                                           ref String strJSONCallCenter)
        {
            // The lobby's column is looked up only in the first registration row's lstStrLobby.
            // For example, with ["L1","L2"] and strLobby "L2", nPosition is 1.
            int nPosition = -1;
            if (lstCallCenterRegisterLobbySettingModel.Count > 0)
            {
                for (int j = 0; j < lstCallCenterRegisterLobbySettingModel[0].lstStrLobby.Count; ++j)
                {
                    if (strLobby.Equals(lstCallCenterRegisterLobbySettingModel[0].lstStrLobby[j]))
                    {
                        nPosition = j;
                        break;
                    }
                }
            }

            // With no registration rows or an unknown lobby, the method returns 0 without touching
            // strJSONCallCenter, so the caller's empty string is written.
            if (nPosition == -1)
            {
                return 0;
            }
            string strLobbyCallCenter;
            string strExtensionNo; // save and show extension No
            JsonCallCenterModelPhoneBook jsonCallCenterModelPhoneBook = new JsonCallCenterModelPhoneBook();
            List<CallCenterModelPhoneBook> lstCallCenterModelPhoneBook = new List<CallCenterModelPhoneBook>();

            

            // Each registration row is one call centre. The row is included when its flag at the
            // lobby's column is true, and rows with too few flags are skipped instead of indexed
            // past their end.
            for (int i = 0; i < lstCallCenterRegisterLobbySettingModel.Count; ++i)
            {
                strLobbyCallCenter = lstCallCenterRegisterLobbySettingModel[i].StrCallCenter;
                strExtensionNo = string.Empty;

                if (lstCallCenterRegisterLobbySettingModel[i].lstBooLobby.Count > nPosition &&
                    lstCallCenterRegisterLobbySettingModel[i].lstBooLobby[nPosition])
                {
                    // add CallCenter to item in Json
                    for (int j = 0; j < commonInfo.LstEquipInfo.Count; ++j)
                    {
                        // Equipment is matched on terminal type followed by name, so type "CC" and
                        // name "01" match a call centre called "CC01". Common equipment is
                        // searched first.
                        if (strLobbyCallCenter.Equals(commonInfo.LstEquipInfo[j].StrTerminalType + commonInfo.LstEquipInfo[j].StrName))
                        {
                            strExtensionNo = commonInfo.LstEquipInfo[j].StrCode;
                            break;
                        }
                    }

                    if (strExtensionNo == string.Empty)
                    {
                        // Building equipment is searched only if common equipment had no match.
                        // The break leaves only the inner loop, so scanning continues over later
                        // buildings and the last match found is kept.
                        for (int j = 0; j < lstBuildingEquipInfo.Count; ++j)
                        {
                            for (int k = 0; k < lstBuildingEquipInfo[j].LstEquipInfo.Count; ++k)
                            {
                                if (strLobbyCallCenter.Equals(lstBuildingEquipInfo[j].LstEquipInfo[k].StrTerminalType + lstBuildingEquipInfo[j].LstEquipInfo[k].StrName))
                                {
                                    strExtensionNo = lstBuildingEquipInfo[j].LstEquipInfo[k].StrCode;
                                    break;
                                }
                            }
                        }
                    }

                    // The entry is added even when no code was found, in which case ExtentionNo
                    // stays empty.
                    CallCenterModelPhoneBook callCenterModelPhoneBook = new CallCenterModelPhoneBook();
                    callCenterModelPhoneBook.ExtentionNo = strExtensionNo;
                    callCenterModelPhoneBook.NickName = strLobbyCallCenter;
                    callCenterModelPhoneBook.IPC = string.Empty;

                    lstCallCenterModelPhoneBook.Add(callCenterModelPhoneBook);
                }
            }

            jsonCallCenterModelPhoneBook.CallCenter = lstCallCenterModelPhoneBook;
            // The result goes back through the ref parameter; the return value is 0 on every path.
            strJSONCallCenter = JsonConvert.SerializeObject(jsonCallCenterModelPhoneBook, Formatting.Indented);
            return 0;
        }

        /// <summary>
        /// Writes a room-number-to-extension map for every room in every building linked to the
        /// lobby. A linked name matches a building with that name, and the placeholder "Building"
        /// matches any building whose name is null or empty. One building can therefore be matched
        /// more than once, and its rooms are then listed more than once.
        /// </summary>
        private int GenerateDataExtensionNo(string strLobby, List<BuildingInfoModel> lstBuildingInfo, String strJsonFilePath)
        {
            string strJSONExtensionNo;
            JsonExtensionNoModel jsonExtensionNoModel = new JsonExtensionNoModel();
            List<ExtensionNoModelPhoneBook> lstExtensionNoModelPhoneBook = new List<ExtensionNoModelPhoneBook>();

            List<string> buildingList = GetAllBuildingOfLobby(strLobby);
            foreach (string strBuilding in buildingList)
            {
                foreach (BuildingInfoModel buildingInfoModel in lstBuildingInfo)
                {
                    if (strBuilding.Equals(buildingInfoModel.StrBuildingName) ||
                        strBuilding.Equals("Building") && String.IsNullOrEmpty(buildingInfoModel.StrBuildingName))
                    {
                        foreach (var floorInfo in buildingInfoModel.LstFloorInfo)
                        {
                            foreach (var roomInfo in floorInfo.LstRoomInfo)
                            {
                                ExtensionNoModelPhoneBook extensionNoModelPhoneBook = new ExtensionNoModelPhoneBook();
                                extensionNoModelPhoneBook.RoomNo = roomInfo.StrRoomName;
                                extensionNoModelPhoneBook.ExtensionNo = roomInfo.StrRoomCode;
                                lstExtensionNoModelPhoneBook.Add(extensionNoModelPhoneBook);
                            }
                        }
                    }
                }
            }

            // write to file

            jsonExtensionNoModel.RoomNoToExtensionNo = lstExtensionNoModelPhoneBook;
            strJSONExtensionNo = JsonConvert.SerializeObject(jsonExtensionNoModel, Formatting.Indented);

            try
            {
                // Returns -1 if writing fails and 0 on success; GeneratePhoneBookData does not
                // read this value.
                File.WriteAllText(strJsonFilePath, strJSONExtensionNo);
                return 0; 
            }
            catch (Exception ex)
            {
                return -1;
            }
        }

        /// <summary>
        /// Generate Json data
        /// </summary>
        /// <param name="lstRoomName"> list roomName </param>
        /// <param name="strJSONPhoneBook"> result </param>
        /// <returns></returns>
        private int GenerateJSONTelBook(List<string> lstRoomName, ref string strJSONPhoneBook)
        {
            // One contact per room, each with an empty NickName. An empty room list gives an empty
            // VideoTalkContact array.
            JSONPhoneBookModel jsonPhoneBookModelList = new JSONPhoneBookModel();
            jsonPhoneBookModelList.VideoTalkContact = new List<JSONPhoneBookItem>(); // Create user-defined list def

            JSONPhoneBookItem jsonPhoneBookItem;
            foreach (string strRoomNoItem in lstRoomName)
            {
                jsonPhoneBookItem = new JSONPhoneBookItem();
                jsonPhoneBookItem.NickName = string.Empty;
                jsonPhoneBookItem.RoomNo = strRoomNoItem;

                jsonPhoneBookModelList.VideoTalkContact.Add(jsonPhoneBookItem);  // Add list def to list
            }

            strJSONPhoneBook = JsonConvert.SerializeObject(jsonPhoneBookModelList, Formatting.Indented);
            return 0;
        }

        /// <summary>
        /// Generate data
        /// </summary>
        public void GeneratePhoneBookData()
        {
            string strLobbyDir;
            string string_cal_center_PhoneBook_file_path;
            string string_extension_no_PhoneBook_file_path;
            string strPhoneBookFilePath = string.Empty;
            String strJSONCallCenter = string.Empty;
            List<string> roomNameList = new List<string>();

            // if has lobby phone image is setting, generate data, else stop function
            if (StartApplicationForm._lstRoomBuildingLobbyCallSettingModel.Count > 0 &&
                StartApplicationForm._lstRoomBuildingLobbyCallSettingModel[0].lstStrLobby != null)
            {
                // The lobby list is taken from row 0 only, and its positions index each row's
                // lstBooLobby in GetAllBuildingOfLobby.
                lobbyList = StartApplicationForm._lstRoomBuildingLobbyCallSettingModel[0].lstStrLobby;
            }
            else
            {
                // Without setting rows, nothing is written and the old subfolders removed by the
                // constructor stay gone.
                return;
            }


            foreach (string lobby in lobbyList)
            {
                // Lobbies with no equipment entry are skipped because the folder name needs that
                // entry's StrCode.
                EquipmentInfoModel model = FindEquipmentInfo(lobby);
                if (model != null) // if current Lobby is invalid, continue procedure
                {
                    try
                    {
                        // A fresh list per lobby; FindRoomNameList also replaces it through its
                        // ref parameter.
                        roomNameList = new List<string>();

                        // For example, lobby "LB1" with code "101" gives the folder "LB1_101".
                        strLobbyDir = Path.Combine(strFolderPath, lobby + "_" + model.StrCode);
                        // Create folder
                        Directory.CreateDirectory(strLobbyDir);
                        // Find RoomNameList
                        FindRoomNameList(lobby, ref roomNameList);
                        // Generate PhoneBook
                        string_cal_center_PhoneBook_file_path = Path.Combine(strLobbyDir, fileName);
                        // The ref argument receives the serialized JSON text despite its name, and
                        // that text is what gets written to the file.
                        GenerateJSONTelBook(roomNameList, ref strPhoneBookFilePath);
                        File.WriteAllText(string_cal_center_PhoneBook_file_path, strPhoneBookFilePath);

                        string_extension_no_PhoneBook_file_path = Path.Combine(strLobbyDir, CMConstant.JSON_FILE_EXTENSION_NO_PHONE_BOOK);
                        // Write errors inside this call are caught there and do not reach the
                        // catch below.
                        GenerateDataExtensionNo(lobby, StartApplicationForm._lstBuildingInfo, string_extension_no_PhoneBook_file_path);

                        string_cal_center_PhoneBook_file_path = Path.Combine(strLobbyDir, CMConstant.JSON_FILE_CALL_CENTER_PHONE_BOOK);
                        strJSONCallCenter = string.Empty;
                        GenerateDataCallCenter(lobby,
                                               StartApplicationForm._lstCallCenterSettingModel,
                                               StartApplicationForm._commonInfo,
                                               StartApplicationForm._lstBuildingEquipInfo,
                                               StartApplicationForm._lstCallCenterRegisterLobbySettingModel,
                                               ref strJSONCallCenter);
                        // strJSONCallCenter is declared outside the loop and cleared for each
                        // lobby. For a lobby that is not registered to any call centre, an empty
                        // text is written.
                        File.WriteAllText(string_cal_center_PhoneBook_file_path, strJSONCallCenter);
                    }
                    catch (Exception ex)
                    {
                        // ignore this phoneBook
                    }
                }
            }
        }

        /// <summary>
        /// Find Equipment Info
        /// </summary>
        /// <param name="lobby"> lobby </param>
        /// <returns> EquipmentInfoModel </returns>
        private EquipmentInfoModel FindEquipmentInfo(string lobby)
        {
            // The first match in common equipment wins over building equipment; null means the
            // lobby name matched nothing.
            EquipmentInfoModel equipmentInfoModel;

            foreach (EquipmentInfoModel model in StartApplicationForm._commonInfo.LstEquipInfo)
            {
                equipmentInfoModel = model;

                if (!lobby.Equals(equipmentInfoModel.StrTerminalType + equipmentInfoModel.StrName))
                {
                    continue;
                }

                return equipmentInfoModel;
            }

            foreach (BuildingEquipInfoModel buildingEquipInfoModel in StartApplicationForm._lstBuildingEquipInfo)
            {
                foreach (EquipmentInfoModel model in buildingEquipInfoModel.LstEquipInfo)
                {
                    equipmentInfoModel = model;

                    if (!lobby.Equals(equipmentInfoModel.StrTerminalType + equipmentInfoModel.StrName))
                    {
                        continue;
                    }

                    return equipmentInfoModel;
                }    
            }

            return null;
        }

        /// <summary>
        /// Find room name list
        /// </summary>
        /// <param name="lobby"> lobby </param>
        /// <param name="lstRoomName"> list of roomName result </param>
        private void FindRoomNameList(string lobby, ref List<string> lstRoomName)
        {
            // Replaces the caller's list through ref instead of adding to it.
            lstRoomName = new List<string>();

            List<string> buildingList = GetAllBuildingOfLobby(lobby);
            foreach (string strBuilding in buildingList)
            {
                foreach (BuildingInfoModel buildingInfoModel in StartApplicationForm._lstBuildingInfo)
                {
                    // if strBuilding == building name || == "Building" and building name is null, use roomNameList
                    if (strBuilding.Equals(buildingInfoModel.StrBuildingName) ||
                        strBuilding.Equals("Building") && String.IsNullOrEmpty(buildingInfoModel.StrBuildingName))
                    {
                        // Room names are appended in building, floor and room order, so one
                        // building linked twice adds its rooms twice.
                        lstRoomName.AddRange(GetAllRoomName(buildingInfoModel));
                    }
                }
            }
        }

        /// <summary>
        /// Get list of all buildings of Lobby
        /// </summary>
        /// <param name="lobby"> lobby </param>
        /// <returns> list of all buildings of lobby </returns>
        private List<string> GetAllBuildingOfLobby(string lobby)
        {
            List<string> lstBuildingOfLobby = new List<string>();
            // The lobby must be in lobbyList. An index of -1 would make the indexer below throw,
            // as would any row whose flag list is shorter than the index.
            int index = lobbyList.IndexOf(lobby);
            
            foreach (RoomBuildingLobbyCallSettingModel model in StartApplicationForm._lstRoomBuildingLobbyCallSettingModel)
            {
                // if lobby is in building, add to List
                if (model.lstBooLobby[index])
                {
                    // Each setting row stands for one building, and the building name is taken
                    // from its label.
                    lstBuildingOfLobby.Add(GetBuildingName(model.StrBuilding));
                }
            }

            return lstBuildingOfLobby;
        }

        private string GetBuildingName(string roomInBuilding)
        {
            // Drops the first eight characters, the length of "Room in ". "Room in Tower A" gives
            // "Tower A". The prefix text itself is not checked, and a shorter label throws.
            string buildingName = roomInBuilding.Substring("Room in ".Length);
            return buildingName;
        }

        /// <summary>
        /// Get all room name in this building
        /// </summary>
        /// <param name="buildingInfo"> building info </param>
        /// <returns> list all room name in this building </returns>
        private List<string> GetAllRoomName(BuildingInfoModel buildingInfo)
        {
            List<string> lstRoomName = new List<string>();

            foreach (FloorInfoModel floorModel in buildingInfo.LstFloorInfo)
            {
                foreach (RoomInfoModel roomModel in floorModel.LstRoomInfo)
                {
                    lstRoomName.Add(roomModel.StrRoomName);
                }
            }

            return lstRoomName;
        }

        private List<string> GetAllExtensionNo(BuildingInfoModel buildingInfo)
        {
            // Room codes are returned in the same floor and room order that GetAllRoomName uses
            // for names.
            List<string> lstExtensionNo = new List<string>();

            foreach (FloorInfoModel floorModel in buildingInfo.LstFloorInfo)
            {
                foreach (RoomInfoModel roomModel in floorModel.LstRoomInfo)
                {
                    lstExtensionNo.Add(roomModel.StrRoomCode);
                }
            }

            return lstExtensionNo;
        }

        /// <summary>
        /// Increase version up 1 level
        /// </summary>
        /// <param name="version"> version of nameTag </param>
        /// <returns> result version string </returns>
        private string IncreaseVersion(string version)
        {
            // float.Parse follows the current culture's decimal separator.
            float f = float.Parse(version);
            // Raises the value by one tenth: "1.9" gives 19 + 1 = 20, then 2.0, formatted as
            // "2.0".
            f = (f * 10 + 1) / 10;
            return f.ToString("0.0");
        }
    }
}
