/*
 * Turns project settings into the JSON texts that lobby stations, door stations and room monitors
 * load, and finds the call-center code linked to a door station. Each GenerateFull method calls
 * per-file generators in a fixed order, and each generator writes its serialized JSON into a ref
 * string owned by the caller. Only the lobby-station config.json builder has its body here; the
 * other generators it calls live elsewhere in this partial class. The methods read shared instance
 * state such as _commonInfo, _lstBuildingEquipInfo, _lstBuildingInfo and the liftSettingDataModel,
 * and static lists on StartApplicationForm. The lobby config builder also records each lobby's
 * generated account password in _dicLobbyDoorRtspPassword.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using PCtool.Model;
using PCtool.ModelJSON;
using System.Windows.Forms;
using PCtool.Common;
using System.Xml;
using PCtool.ModelJSON.JSonConfigLobby;
using System.Net.NetworkInformation;
using System.Net;
using PCtool.View;
using Microsoft.Win32;
using System.Management;
using CSVFileLib;
using Newtonsoft.Json;

namespace PCtool.Present
{
    public partial class FTPDataGenerationPresent
    {
        # region Find Connect Call Center Of Door Station
        /// <summary>
        /// Find Connect Call Center Of Door Station
        /// </summary>
        /// <param name="strDoorName"></param>
        /// <returns></returns>
        /// 
        private string FindConnectCallCenterOfDoor(string strDoorName)
        {
            // Stays empty unless a checked call center is found, and an empty result is the "no
            // call center" answer returned below.
            string strCallCenter = string.Empty;
            // -1 means the door name was not found in the shared door-name list.
            int intIndex = -1;
            try
            {
                // Get call center
                if (_lstCallCenterForDoorStationModel.Count > 0)
                {
                    // Door names are read only from the first model's LstStrDoorName, so every
                    // model's LstBooDoor is taken to follow that same column order. The loop does
                    // not break, so if a name appears twice the last position wins.
                    for (int j = 0; j < _lstCallCenterForDoorStationModel[0].LstStrDoorName.Count; j++)
                    {
                        // A null strDoorName throws here, and the catch below turns that into an
                        // empty result.
                        if (strDoorName.Equals(_lstCallCenterForDoorStationModel[0].LstStrDoorName[j]))
                        {
                            intIndex = j;
                        }
                    }
                }
                // The second pass runs only when the door name was found; otherwise the method
                // falls through to the final empty return.
                if (intIndex != -1)
                {
                    // The first model in list order with a true flag at the door's position wins.
                    // Example: names ["D1","D2"], model A flags [true,false], model B
                    // [false,true]; for "D2" the index is 1, A is skipped and B's StrCallCenter is
                    // taken.
                    for (int i = 0; i < _lstCallCenterForDoorStationModel.Count; i++)
                    {
                        // The count check lets a model with a shorter flag list be skipped instead
                        // of throwing an index error.
                        if (_lstCallCenterForDoorStationModel[i].LstBooDoor.Count > intIndex &&
                            _lstCallCenterForDoorStationModel[i].LstBooDoor[intIndex] == true)
                        {
                            // Call Center name
                            strCallCenter = _lstCallCenterForDoorStationModel[i].StrCallCenter;
                            // Stops at the first match, so later models that also check this door
                            // are ignored.
                            break;
                        }
                    }
                }

                // A call center whose StrCallCenter is empty is treated the same as no match.
                if (!string.IsNullOrEmpty(strCallCenter))
                {
                    //Find Property index call center
                    for (int i = 0; i < _commonInfo.LstEquipInfo.Count; i++)
                    {
                        // The key compared is terminal type and name joined with no separator,
                        // e.g. type "X" and name "01" give "X01", which must equal the stored
                        // call-center string exactly.
                        EquipmentInfoModel itemInfo = _commonInfo.LstEquipInfo[i];
                        if (strCallCenter.Equals(itemInfo.StrTerminalType + itemInfo.StrName))
                        {
                            // Common equipment is searched before per-building equipment, so a
                            // common entry wins when both share the same key.
                            return itemInfo.StrCode;
                        }
                    }

                    //Find property of building (call center)
                    for (int i = 0; i < _lstBuildingEquipInfo.Count; i++)
                    {
                        //Find property of lobby building
                        if (_lstBuildingEquipInfo[i].LstEquipInfo.Count > 0)
                        {
                            // Each building's equipment is scanned in list order; the first equal
                            // key returns its code.
                            for (int j = 0; j < _lstBuildingEquipInfo[i].LstEquipInfo.Count; j++)
                            {
                                EquipmentInfoModel itemInfo = _lstBuildingEquipInfo[i].LstEquipInfo[j];
                                // Same concatenated key test as for the common equipment above.
                                if (strCallCenter.Equals(itemInfo.StrTerminalType + itemInfo.StrName) == true)
                                {
                                    // Returns the building equipment's code; the remaining
                                    // buildings are not checked.
                                    return itemInfo.StrCode;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a null list or null door name, yields the same empty
                // string as "not found", so callers cannot tell the two apart.
                return string.Empty;
            }
            // Reached when the door is unknown, no model checks it, or no equipment matches the
            // call-center key.
            return string.Empty;
        }
        #endregion 

        #region Generate Json File

        /// <summary>
        /// Builds a lobby station's file set in order: config.json, Server.json (only for the lobby
        /// server), ICCard.json, CallCenter.json, then the room list, PhoneBook.json and the
        /// extension table. Only the ref strings whose generators run are written; the others keep
        /// the values passed in. Always returns 0 when it does not throw.
        /// </summary>
        private int GenerateFullJSONLobbyStationConfig(string strCallCenterName, 
                                                        CommonOptionModel commonOptionModel, 
                                                        LobbyStationModel lobbyStationModel, 
                                                        RoomMonitorModel roomMonitorModel,
                                                        string strBuildingNo, 
                                                        int buildingUnitNo,
                                                        CommonInfoModel commonInfo,
                                                        List<BuildingInfoModel> lstBuildingInfoOfLobby,
                                                        EquipmentInfoModel equipInfo,
                                                        List<BuildingEquipInfoModel> lstBuildingEquipInfo,
                                                        List<BuildingInfoModel> lstBuildingInfo,
                                                        string strOnvifIP_address,
                                                        string strMac_address,
                                                        string strstrExtensionRecCallCenter,
                                                        ControlBoxDHCPLanguageSettingModel controlBoxDHCPLanguageSettingModel,
                                                        string strLobbyServer,
                                                        string strLobbyName,
                                                        List<CallCenterRegisterLobbySettingModel> lstCallCenterRegisterLobbySettingModel,
                                                        List<ConnectedLobbyModel> lstConnectedLobby,
                                                        ref string strJSONConfigData, 
                                                        ref string strJSONServerInfo, 
                                                        ref string strJSONPassword, 
                                                        ref string strJSONICCard,
                                                        ref string strJSONCallCenter,
                                                        ref string strJSONExtensionNo, 
                                                        ref string strJSONPhoneBook)
        {
            // File: config.json
            GenerateJSONConfigForLobbyStation(strCallCenterName, commonOptionModel, lobbyStationModel, strBuildingNo, buildingUnitNo, commonInfo, equipInfo, strOnvifIP_address, strMac_address, strstrExtensionRecCallCenter, controlBoxDHCPLanguageSettingModel, strLobbyServer, ref strJSONConfigData);
            // File: Server.json
            if (strLobbyServer.Equals("On") && strLobbyName.Equals(equipInfo.StrTerminalType + equipInfo.StrName))
            {
                // Server.json is produced only when the lobby server option is exactly "On" and
                // this equipment's type plus name equals strLobbyName; otherwise strJSONServerInfo
                // keeps its incoming value.
                GenerateJSONServer(commonInfo, lstBuildingEquipInfo, lstBuildingInfo, ref strJSONServerInfo);
            }

            // File: ICCard.json
            GenerateJSONIC_Code(lstBuildingInfoOfLobby, ref strJSONICCard);

            // File: CallCenter.json
            GenerateJSONCallCenterLS(lstBuildingEquipInfo, commonInfo, lstCallCenterRegisterLobbySettingModel, strLobbyName, ref strJSONCallCenter);

            // Create Room List
            List<string> lstRoomName = new List<string>();
            // The first room/lobby call setting must exist and have a lobby list before the room
            // list can be built.
            if (StartApplicationForm._lstRoomBuildingLobbyCallSettingModel.Count > 0
                && StartApplicationForm._lstRoomBuildingLobbyCallSettingModel[0].lstStrLobby != null)
            {
                // The lobby list is stored on the instance field lobbyList before FindRoomNameList
                // and the phone-book generators run.
                this.lobbyList = StartApplicationForm._lstRoomBuildingLobbyCallSettingModel[0].lstStrLobby;
            }
            else
            {
                // This early return happens after config, server, IC card and call-center JSON are
                // already built, so only the phone book and extension table are left unset.
                return 0;
            }
            // Uses the instance field _lstBuildingInfo rather than the lstBuildingInfo parameter,
            // as the extension-table call below also does.
            FindRoomNameList(strLobbyName, _lstBuildingInfo, ref lstRoomName);

            // File: PhoneBook.json
            GenerateJSONTelBook(strLobbyName, lstRoomName, ref strJSONPhoneBook);

            // File: ExtensionNoTranslationTable.json
            GenerateJSONExtNumTranslationTableLS(strLobbyName, _lstBuildingInfo, ref strJSONExtensionNo);

            // Both exits return 0, so the return value does not signal whether the room-dependent
            // files were produced.
            return 0;
        }

        /// <summary>
        /// Builds a door station's config.json and phone book. A room door station gets its phone
        /// book by door name, and a general one by building and door index with the room-calling
        /// settings. strJSONServerInfo and strJSONICCard are not assigned here and keep their
        /// incoming values.
        /// </summary>
        private int GenerateFullJSONDoorStationConfig(int intBuildingIndex,
                                                        int index, 
                                                        bool booRoomDS,
                                                        CommonOptionModel commonOptionModel, 
                                                        DoorStationModel doorStationModel, 
                                                        RoomMonitorModel roomMonitorModel, 
                                                        CommonInfoModel commonInfo,
                                                        BuildingInfoModel buildingInfo,
                                                        List<BuildingInfoModel> lstBuildingInfoModel,
                                                        List<BuildingEquipInfoModel> lstEquipmentInfo,
                                                        List<RoomCallingForDoorStationModel> lstRoomCallingForDoorStationModel,
                                                        string strDoorName, 
                                                        string strDoorCode, 
                                                        string strDoorIP, 
                                                        string strRoomCode,
                                                        string strMacAddress,
                                                        string strVillaCall,
                                                        string strRSTP,
                                                        string strDoorPass,
                                                        string strLanguage,
                                                        string strONVIFPass,
                                                        string strBuildingName,
                                                        string strCallExtension,
                                                        string strCallName,
                                                        ref string strJSONConfigData,
                                                        ref string strJSONServerInfo,
                                                        ref string strJSONPhonebook,
                                                        ref string strJSONICCard)
        {
            // File: ConfigDS.txt => config.JSON
            GenerateJSONConfigForDoorStation(commonOptionModel, 
                doorStationModel, 
                commonInfo,
                strDoorName, 
                strDoorCode, 
                strDoorIP, 
                strRoomCode,
                strMacAddress, 
                strVillaCall,
                strRSTP,
                strDoorPass,
                strONVIFPass,
                strLanguage,
                strBuildingName,
                strCallExtension,
                strCallName,ref strJSONConfigData);

            // File:  PhoneDS.txt => PhoneBook.JSON
            if (booRoomDS == true)
            {
                // Room Door Station
                GenerateJSONPhoneBookRoomDoorStation(strDoorName, lstBuildingInfoModel, ref strJSONPhonebook);
            }
            else
            {
                // General Door Station
                GenerateJSONPhoneBookDoorStation(intBuildingIndex, index, 
                    lstBuildingInfoModel, 
                    lstRoomCallingForDoorStationModel, ref strJSONPhonebook);
            }
            // Returns 0 on every path that does not throw.
            return 0;
        }

        /// <summary>
        /// Builds a room monitor's files: config.json first, then VTO.json, IPC.json,
        /// CallCenter.json, the extension table and the phone book. intMonitorNo indexes
        /// detaildeviceInfo.ManagementSensorSettingModel for the call-center list, so it must be in
        /// range there.
        /// </summary>
        private int GenerateFullJSONRoomMonitorConfig(int intBuilding,
            CommonOptionModel commonOptionModel,
            RoomMonitorModel roomMonitorModel,
            CommonInfoModel commonInfo,
            RoomInfoModel roomInfo,
            DeviceInfoModel deviceInfo,
            DetailDeviceSettingModel detaildeviceInfo,
            List<AlarmSettingModel> lstAlarmSetting,
            List<ARMSettingModel> lstARMSettingModel,
            bool booMain,
            string strMasterIP,
            bool booMonitorEnableCall,
            string strMacAddress,
            List<BuildingEquipInfoModel> lstBuildingEquipInfo,
            List<BuildingInfoModel> lstBuildingInfo,
            List<LobbyDoorSettingModel> listLRoomLobbyDoor,
            string strExtEmergency,
            string strExtUrgency,
            ControlBoxDHCPLanguageSettingModel controlBoxDHCPLanguageSettingModel,
            int intMonitorNo,
            string strBuildingNo,
            List<List<CallOfSensorReactionAheadSettingModel>> lstCallOfSensorReactionAheadSettingModel,
            ref string strJSONConfigData,
            ref string strJSONVTO,
            ref string strJSONIPC,
            ref string strJSONCallCenter,
            ref string strJSONExtensionNo,
            ref string strJSONPhonebook)
        {
            // Filled by GenerateJSONRoomMonitorConfig through ref and then passed to
            // GenerateJSONVTO, so the config step must run first.
            string strSIPServer = string.Empty;
            //Create Lobby list
            List<EquipmentInfoModel> lstLobby = new List<EquipmentInfoModel>();

            // Create file Config.json
            GenerateJSONRoomMonitorConfig(commonOptionModel, roomMonitorModel,
                commonInfo, roomInfo, deviceInfo,
                detaildeviceInfo,
                lstAlarmSetting,
                lstARMSettingModel,
                lstCallOfSensorReactionAheadSettingModel,
                booMain, strMasterIP, booMonitorEnableCall, strMacAddress,
                strExtEmergency, strExtUrgency, controlBoxDHCPLanguageSettingModel, intMonitorNo,
                strBuildingNo,intBuilding,
                lstBuildingEquipInfo, ref  strSIPServer, ref strJSONConfigData);

            // One variable is reused for every equipment item in both loops below.
            EquipmentInfoModel data = null;
            //Main
            foreach (EquipmentInfoModel itemInfo in commonInfo.LstEquipInfo)
            {
                data = itemInfo;
                // Equals is case-sensitive, so only names spelled exactly "Lobby Station" or "Door
                // Station" are collected; a null StrEquipName would throw.
                if (data.StrEquipName.Equals("Lobby Station") || data.StrEquipName.Equals("Door Station"))
                {
                    // Common equipment is added before any building's equipment, so lstLobby keeps
                    // that order.
                    lstLobby.Add(data);
                }
            }

            //Sub
            foreach (BuildingEquipInfoModel itemEquip in lstBuildingEquipInfo)
            {
                // Buildings with a null equipment list are skipped, while a null
                // commonInfo.LstEquipInfo above would throw in its foreach.
                if (itemEquip.LstEquipInfo == null)
                {
                    continue;
                }
                foreach (EquipmentInfoModel itemInfo in itemEquip.LstEquipInfo)
                {
                    data = itemInfo;
                    // The same exact-name filter as for the common equipment.
                    if (data.StrEquipName.Equals("Lobby Station") || data.StrEquipName.Equals("Door Station"))
                    {
                        lstLobby.Add(data);
                    }
                }
            }

            // Create file VTO.json
            Dictionary<string, string> dicLobbyDoorPWD = new Dictionary<string, string>();
            // The dictionary created just above starts empty and is not passed to GenerateJSONVTO;
            // the same instance is handed to both the IPC and call-center generators.
            GenerateJSONVTO(roomInfo, 
                            lstLobby, 
                            listLRoomLobbyDoor, 
                            strSIPServer,
                            ref strJSONVTO);

            // Create file IPC.json
            GenerateJSONIPC(commonInfo, lstBuildingEquipInfo, detaildeviceInfo, intMonitorNo, dicLobbyDoorPWD, ref strJSONIPC);

            // Create file CallCenter.json
            GenerateJSONCallCenterMM(intBuilding, detaildeviceInfo.ManagementSensorSettingModel[intMonitorNo].lstCallCenterSettingModel,
                commonInfo, lstBuildingEquipInfo, dicLobbyDoorPWD, ref strJSONCallCenter);

            // Create file ExtensionNoTranslationTable.json
            GenerateJSONExtNumTranslationTable(intBuilding, lstBuildingInfo, StartApplicationForm._lstRoomMonitorSettingModel, ref strJSONExtensionNo);

            // Create file Phonebook.json
            GenerateJSONTelBookMM(intBuilding, 
                lstBuildingInfo, 
                ref strJSONPhonebook);

            // Reached only if every generator above returns without throwing; the value is always
            // 0.
            return 0;
        }
        #region Generate Config.json

        /// <summary>
        /// GenerateJSONConfigForLobbyStation
        /// </summary>
        /// <param name="commonOptionModel"></param>
        /// <param name="lobbyStationModel"></param>
        /// <returns></returns>
        private int GenerateJSONConfigForLobbyStation(string strCallCenterName,
            CommonOptionModel commonOptionModel,
            LobbyStationModel lobbyStationModel, 
            string strBuildingNo, 
            int buildingUnitNo,
            CommonInfoModel commonInfo,
            EquipmentInfoModel equipInfo, 
            string strOnvifIP_address,
            string strMacAddress,
            string strExtensionRecCallCenter,
            ControlBoxDHCPLanguageSettingModel controlBoxDHCPLanguageSettingModel,
            string strLobbyServer, ref string strJSONConfigData)
        {
            // Get IP Address infomation from current file setting
            IPAddressInfoModel data = new IPAddressInfoModel(commonInfo.BooCB);
            // Loads the intranet, lobby and netmask addresses used below; the model is built with
            // BooCB before loading.
            CMFunction.GetIPAddressInfoFromConfigFile(data);

            // Create object JSON
            JSONConfigModel_LobbyStation JSONData = new JSONConfigModel_LobbyStation();
            

            // The talk-manager snapshot and notify flags come from the lobby model, and the time
            // limits from the common options.
            JSONData.VideoTalkPhoneGeneral = new VideoTalkPhoneGeneral();
            JSONData.VideoTalkPhoneGeneral.AutoSnapshot = lobbyStationModel.BooTalkManagerAutoSnapshot;
            JSONData.VideoTalkPhoneGeneral.NotifyEnable = lobbyStationModel.BooTalkManagerAutoNotify;
            JSONData.VideoTalkPhoneGeneral.TimeLimit = new TimeLimit();
            JSONData.VideoTalkPhoneGeneral.TimeLimit.MaxConnectingTime = commonOptionModel.IntVTHTalkingTimeWithLobbyDoor;
            JSONData.VideoTalkPhoneGeneral.TimeLimit.MaxLeaveWordTime = commonOptionModel.IntVTHRecordingTimeByLobbyDoor;
            JSONData.VideoTalkPhoneGeneral.TimeLimit.MaxRingingTime = commonOptionModel.IntVTHCallingTimeFromLobbyDoor;

            JSONData.Network = new Network();
            JSONData.Network.DefaultInterface = "eth0";
            JSONData.Network.eth0 = new eth0();
            // The gateway is the intranet address from the config file, not a per-device value.
            JSONData.Network.eth0.DefaultGateway = data.GetIPAddress((int)IPAddressDefaultIndex.Intranet);
            JSONData.Network.eth0.DhcpEnable = false;
            JSONData.Network.eth0.DnsServers = new List<string>();
            JSONData.Network.eth0.DnsServers.Add("0.0.0.0");
            JSONData.Network.eth0.DnsServers.Add("0.0.0.0");
            JSONData.Network.eth0.EnableDhcpReservedIP = false;
            // The test is a case-sensitive compare with "On", as in the caller.
            if (strLobbyServer.Equals("On"))
            {
                // A lobby server always uses the shared lobby address from the config file.
                JSONData.Network.eth0.IPAddress = data.GetIPAddress((int)IPAddressDefaultIndex.Lobby);
            }
            else
            {
                JSONData.Network.eth0.IPAddress = equipInfo.StrIP == null ? "0.0.0.0" : equipInfo.StrIP;
            }
            JSONData.Network.eth0.SubnetMask = data.GetIPAddress((int)IPAddressDefaultIndex.LobbyNetmask);

            JSONData.Web = new Web();
            // The web port comes from the _lobbyStationModel field, not from the lobbyStationModel
            // parameter used elsewhere in this method.
            JSONData.Web.Port = _lobbyStationModel.IntWebPort;

            JSONData.RTSP = new RTSP();
            // The RTSP port is fixed at 554 and is not taken from the model.
            JSONData.RTSP.Port = 554;

            JSONData.AccessControlGeneral = new AccessControlGeneral();
            JSONData.AccessControlGeneral.CommonPassword = lobbyStationModel.StrUnlockPassword;
            // The device flag is written as the inverse of the common password option.
            JSONData.AccessControlGeneral.CustomPasswordEnable = !lobbyStationModel.BooCommonPasswordEnable;
            JSONData.AccessControlGeneral.DuressEnable = lobbyStationModel.BooMenacePasswordEnable;
            JSONData.AccessControlGeneral.DuressPassword = lobbyStationModel.StrMenacePassword;
            JSONData.AccessControlGeneral.ProjectPassword = lobbyStationModel.StrProjectPassword;
            JSONData.AccessControlGeneral.SendCardPassword = lobbyStationModel.StrIssueCardPassword;
            JSONData.AccessControlGeneral.SnapshotUpload = lobbyStationModel.BooACManagerAutoSnapshot;
            JSONData.AccessControlGeneral.UnlockHoldInterval = lobbyStationModel.IntUnlockSignalOutputTime;
            JSONData.AccessControlGeneral.UnlockRecordUpload = false;
            JSONData.AccessControlGeneral.UnlockReloadInterval = lobbyStationModel.IntUnlockPermissionInterval;
            JSONData.AccessControlGeneral.NotifyEnable = lobbyStationModel.BooACManagerAutoNotify;
            JSONData.AccessControlGeneral.OpenDoorByCardEnable = lobbyStationModel.BooBuildInCardSystem;
            JSONData.AccessControlGeneral.CheckSensorBeforeLock = lobbyStationModel.BooCheckDoorSensorSignalBeforeLock;
            // Upload of unlock records is always off and the sensor check time is a fixed 30,
            // whatever the model holds.
            JSONData.AccessControlGeneral.CheckSensorTime = 30;

            JSONData.Dtmf = new Dtmf();
            JSONData.Dtmf.Enable = false;
            // An empty call-center name becomes "-1"; a null name passes this test and is written
            // as null.
            JSONData.Dtmf.NickNameNumber = strCallCenterName != string.Empty ? strCallCenterName : "-1";
            JSONData.Dtmf.OpenPassword = lobbyStationModel.StrOpenDoorCommand;
            JSONData.Dtmf.ReceptionOn = lobbyStationModel.StrReceptionONDTMFCommand;
            JSONData.Dtmf.ReceptionOff = lobbyStationModel.StrReceptionOFFDTMFCommand;

            JSONData.NTP = new NTP();
            JSONData.NTP.Address = lobbyStationModel.StrNTPServer;
            JSONData.NTP.Enable = lobbyStationModel.BooNTPConfig;
            JSONData.NTP.Port = lobbyStationModel.IntSystemTimePort;
            JSONData.NTP.TimeZone = lobbyStationModel.IntTimeZoneIndex;
            JSONData.NTP.UpdatePeriod = lobbyStationModel.IntUpdatePeriod;

            // Nas
            JSONData.NAS = new List<NAS>();
            //  Make 1st item(Folder Setting only Lobby - other settings are not visible in the LCD panel menu.) from UI Setting
            NAS JSONNasSecondary = new NAS();
            // The first NAS entry comes from the UI network settings and is always enabled.
            JSONNasSecondary.Address = lobbyStationModel.StrNetworkConfigIPAddress;
            JSONNasSecondary.Enable = true;
            JSONNasSecondary.Password = lobbyStationModel.StrNetworkConfigPassword;
            JSONNasSecondary.Port = lobbyStationModel.IntNetworkConfigPort;
            JSONNasSecondary.UserName = lobbyStationModel.StrNetworkConfigUsername;
            //  Make 2nd item
            NAS JSONNasPrimaly = new NAS();
            // Enable is set after the file load, so the second entry is enabled whatever the load
            // set.
            CMFunction.GetNasFromConfigFile(JSONNasPrimaly);
            JSONNasPrimaly.Enable = true;

            // Order fixes the positions: the UI entry is at index 0 and the config-file entry at
            // index 1.
            JSONData.NAS.Add(JSONNasSecondary);
            JSONData.NAS.Add(JSONNasPrimaly);

            // In Account
            JSONData.Account = new List<Account>();
            // Common Account
            if (lobbyStationModel.LstUser != null)
            {
                // Users whose username is null or empty are left out of the account list.
                foreach (var item in lobbyStationModel.LstUser)
                {
                    if (!String.IsNullOrEmpty(item.StrUsername))
                    {
                        Account itemAccount = new Account();
                        itemAccount.Group = item.StrGroupname;
                        itemAccount.Memo = item.StrRemark;
                        itemAccount.Name = item.StrUsername;
                        itemAccount.Password = item.StrPassword;
                        JSONData.Account.Add(itemAccount);
                    }
                }

                // add an Item "888888", at index 1, or at index 0 when no named user was collected
                int intGeneratedIndex = Math.Min(1, JSONData.Account.Count);
                // Example: with named users "a" and "b" collected, the index is 1 and the list
                // becomes [a, generated, b]; with none it is 0 and the generated account is the
                // only one. This happens only when LstUser is not null.
                JSONData.Account.Insert(intGeneratedIndex, CreateAccount888888(false, equipInfo.StrTerminalType + equipInfo.StrName));
                // The password is read back from the inserted account. Dictionary.Add throws if
                // this lobby key is already present, so a second build of the same lobby needs the
                // dictionary cleared first.
                _dicLobbyDoorRtspPassword.Add(equipInfo.StrTerminalType + equipInfo.StrName, JSONData.Account[intGeneratedIndex].Password);
            }

            JSONData.Language = controlBoxDHCPLanguageSettingModel.StrLanguage;
            JSONData.LanguageTags = new LanguageTags();
            JSONData.LanguageTags.SetFlag = false;

            // AccountOnvif
            JSONData.AccountOnvif = new List<AccountOnvif>();
            // A single ONVIF "admin" account carries the equipment's ONVIF password.
            AccountOnvif itemAccOn = new AccountOnvif();
            itemAccOn.Group = "admin";
            itemAccOn.Memo = "admin 's account";
            itemAccOn.Name = "admin";
            itemAccOn.Password = equipInfo.StrONVIFpassword;
            JSONData.AccountOnvif.Add(itemAccOn);

            //Encode
            JSONData.Encode = new Encode();
            JSONData.Encode.MainFormat = new FormatVideoMain();
            // Bit rates are converted from the model's strings by GetBitRate.
            JSONData.Encode.MainFormat.BitRate = GetBitRate(lobbyStationModel.StrBitRateMain);
            JSONData.Encode.MainFormat.FPS = lobbyStationModel.IntFrameRateMain;
            int intWidth;
            int intHeigh;
            // The same width and height variables are reused for the extra stream, so each value
            // is copied out right after its call.
            GetVideoResolution(lobbyStationModel.StrVideoFormatMain, out intWidth, out intHeigh);
            JSONData.Encode.MainFormat.Width = intWidth;
            JSONData.Encode.MainFormat.Height = intHeigh;
            JSONData.Encode.ExtraFormat = new FormatVideoExtra();
            JSONData.Encode.ExtraFormat.BitRate = GetBitRate(lobbyStationModel.StrBitRateExtra);
            JSONData.Encode.ExtraFormat.FPS = lobbyStationModel.IntFrameRateExtra;
            GetVideoResolution(lobbyStationModel.StrVideoFormatExtra, out intWidth, out intHeigh);
            JSONData.Encode.ExtraFormat.Width = intWidth;
            JSONData.Encode.ExtraFormat.Height = intHeigh;

            JSONData.FlashLight = new FlashLight();
            JSONData.FlashLight.Sensitivity = lobbyStationModel.IntSensitivityOfFillLight;

            // One channel holds two colour entries: the UI values first, then a fixed entry of 50
            // for each field.
            JSONData.VideoColor = new List<List<VideoColor>>();

            List<VideoColor> vList = new List<VideoColor>();
            JSONData.VideoColor.Add(vList);
            VideoColor vVideoColor = new VideoColor();
            vVideoColor.Brightness = lobbyStationModel.IntBrightness;
            vVideoColor.Contrast = lobbyStationModel.IntContrast;
            vVideoColor.Hue = lobbyStationModel.IntHue;
            vVideoColor.Saturation = lobbyStationModel.IntSaturation;
            JSONData.VideoColor[0].Add(vVideoColor);
            VideoColor vVideoColor1 = new VideoColor();
            vVideoColor1.Brightness = 50;
            vVideoColor1.Contrast = 50;
            vVideoColor1.Hue = 50;
            vVideoColor1.Saturation = 50;
            JSONData.VideoColor[0].Add(vVideoColor1);

            // Registar
            JSONData.Registar = new List<Registar>();
            // One registrar entry is written.
            Registar item_Registar = new Registar();
            // BooCB chooses "Lorvolin" as the registrar server type; otherwise "VTO" is used.
            item_Registar.ServerType = commonInfo.BooCB ? "Lorvolin" : "VTO";
            JSONData.Registar.Add(item_Registar);

            // AutoMaintain
            JSONData.AutoMaintain = new AutoMaintain();
            // The reboot, shutdown and start-up schedule is fixed in code and does not come from
            // the lobby model.
            JSONData.AutoMaintain.AutoRebootDay = 2;
            JSONData.AutoMaintain.AutoRebootEnable = true;
            JSONData.AutoMaintain.AutoRebootHour = 2;
            JSONData.AutoMaintain.AutoRebootMinute = 0;
            JSONData.AutoMaintain.AutoShutdownDay = -1;
            JSONData.AutoMaintain.AutoShutdownHour = 0;
            JSONData.AutoMaintain.AutoShutdownMinute = 0;
            JSONData.AutoMaintain.AutoStartUpDay = -1;
            JSONData.AutoMaintain.AutoStartUpHour = 0;
            JSONData.AutoMaintain.AutoStartUpMinute = 0;

            // Locales
            JSONData.Locales = new Locales();
            // DST is disabled and its start and end are fixed values.
            JSONData.Locales.DSTEnable = false;
            JSONData.Locales.DSTEnd = new Time();
            JSONData.Locales.DSTEnd.Day = 2;
            JSONData.Locales.DSTEnd.Hour = 0;
            JSONData.Locales.DSTEnd.Minute = 0;
            JSONData.Locales.DSTEnd.Month = 1;
            JSONData.Locales.DSTEnd.Week = 0;
            JSONData.Locales.DSTEnd.Year = 2016;
            JSONData.Locales.DSTStart = new Time();
            JSONData.Locales.DSTStart.Day = 1;
            JSONData.Locales.DSTStart.Hour = 0;
            JSONData.Locales.DSTStart.Minute = 0;
            JSONData.Locales.DSTStart.Month = 1;
            JSONData.Locales.DSTStart.Week = 0;
            JSONData.Locales.DSTStart.Year = 2016;

            #region Time Format

            // Date
            if (lobbyStationModel.StrDateFormat.Equals("Year-Month-Day"))
                JSONData.Locales.TimeFormat = "yyyy-MM-dd";
            else if (lobbyStationModel.StrDateFormat.Equals("Month-Day-Year"))
                JSONData.Locales.TimeFormat = "MM-dd-yyyy";
            else if (lobbyStationModel.StrDateFormat.Equals("Day-Month-Year"))
                JSONData.Locales.TimeFormat = "dd-MM-yyyy";
            else
            {
                // An unknown date format only shows an error box and continues, so TimeFormat is
                // not assigned on this path and the time step appends to whatever it already
                // holds.
                MessageBox.Show("Date Format of Lobby Station is wrong, Please check!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            //Time
            if (lobbyStationModel.StrTimeFormat.Equals("24-Hour Standard"))
                JSONData.Locales.TimeFormat = JSONData.Locales.TimeFormat + " HH:mm:ss";
            else if (lobbyStationModel.StrTimeFormat.Equals("12-Hour Standard"))
                JSONData.Locales.TimeFormat = JSONData.Locales.TimeFormat + " hh:mm:ss";
            else
            {
                // Example: "Day-Month-Year" with "12-Hour Standard" gives "dd-MM-yyyy hh:mm:ss".
                // An unknown time format shows an error and leaves the date part alone.
                MessageBox.Show("Time Format of Lobby Station is wrong, Please check!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            #endregion

            // VTOBasicInfo
            JSONData.VTOBasicInfo = new VTOBasicInfo();
            // The equipment code is also used below as the SIP auth and user ID.
            JSONData.VTOBasicInfo.Number = equipInfo.StrCode;
            JSONData.VTOBasicInfo.PhoneBookEnable = lobbyStationModel.BooPhoneBookEnable;

            // VideoInOptions
            JSONData.VideoInOptions = new List<VideoInOptions>();
            VideoInOptions itemVideoIn = new VideoInOptions();

            // Any backlight text other than the three listed maps to 3; a null mode would throw.
            if (lobbyStationModel.StrBacklightMode.Equals("Off"))
                itemVideoIn.Backlight = 0;
            else if (lobbyStationModel.StrBacklightMode.Equals("Backlight"))
                itemVideoIn.Backlight = 1;
            else if (lobbyStationModel.StrBacklightMode.Equals("Wide dynamic"))
                itemVideoIn.Backlight = 2;
            else
                itemVideoIn.Backlight = 3;

            // Any day/night text other than "Colorful" or "Auto" maps to 2.
            if (lobbyStationModel.StrDayNightMode.Equals("Colorful"))
                itemVideoIn.DayNightColor = 0;
            else if (lobbyStationModel.StrDayNightMode.Equals("Auto"))
                itemVideoIn.DayNightColor = 1;
            else
                itemVideoIn.DayNightColor = 2;

            itemVideoIn.Flip = lobbyStationModel.BooFlip;
            itemVideoIn.Gain = lobbyStationModel.IntGainAuto;
            itemVideoIn.Mirror = lobbyStationModel.BooMirror;

            // "Off" becomes "Disable"; any other scene mode text is written unchanged.
            itemVideoIn.WhiteBalance = lobbyStationModel.StrSceneMode == "Off" ? "Disable" : lobbyStationModel.StrSceneMode;
            JSONData.VideoInOptions.Add(itemVideoIn);

            // VTOCallInfo
            JSONData.VTOCallInfo = new VTOCallInfo();
            JSONData.VTOCallInfo.GroupCallEnable = true;

            // Event
            JSONData.IIREvent = new IIREvent();
            JSONData.IIREvent.AutoSnapshot = lobbyStationModel.BooLocalConfigAutoSnapshot;
            JSONData.IIREvent.NotifyEnable = lobbyStationModel.BooLocalConfigAutoNotify;

            // SIP
            JSONData.SIP = new SIP();
            // SIP credentials come from the equipment, while SIP.Enable itself is written as
            // false.
            JSONData.SIP.AuthID = equipInfo.StrCode;
            JSONData.SIP.AuthPassword = equipInfo.StrPwd;
            JSONData.SIP.Enable = false;
            JSONData.SIP.LocalSIPPort = 5060;
            // A lobby server gets realm "VDP" and user type 2; other lobbies get an empty realm
            // and type 0. SIPServer is the config-file lobby address in both cases.
            JSONData.SIP.RegisterRealm = (strLobbyServer == "On") ? "VDP" : string.Empty;
            JSONData.SIP.SIPServer = data.GetIPAddress((int)IPAddressDefaultIndex.Lobby);
            JSONData.SIP.SIPServerPort = 5060;
            JSONData.SIP.UserEnable = true;
            JSONData.SIP.UserID = equipInfo.StrCode;
            JSONData.SIP.UserType = (strLobbyServer == "On") ? 2 : 0;

            //AudioInputVolume
            JSONData.AudioInputVolume = new List<int>() { lobbyStationModel.IntMicVolume, lobbyStationModel.IntSpeakerVolume, 60, 60 };

            //VandalProof
            JSONData.VandalProof = new VandalProof();
            // Alarm is enabled only when the vandal-proof setting is exactly "Auto".
            JSONData.VandalProof.AlarmEnable = lobbyStationModel.StrVandalProofSetting.Equals("Auto");

            JSONData.Building = new ModelJSON.JSonConfigRM.Building();
            JSONData.Building.BuildingName = equipInfo.StrTerminalType + equipInfo.StrName; // Set to value "Lobby Station 0000"
            // Example: a building number of "0" or an empty one is written as "", and "3" stays
            // "3".
            JSONData.Building.BuildingNumber = (string.IsNullOrEmpty(strBuildingNo) || strBuildingNo == "0") ? "" : strBuildingNo;

            //Lift Control
            bool bResult;
            // Lift IPs are generated before the map is read; bResult is not checked here.
            liftSettingDataModel.IPGeneration(out bResult, _commonInfo.BooCB);
            // Example: building number "3" uses key "3", and an empty building number uses
            // "Common".
            string strLiftBuildingKey = (string.IsNullOrEmpty(JSONData.Building.BuildingNumber) ||
                JSONData.Building.BuildingNumber == "0") ? "Common" : strBuildingNo;
            // The indexer throws if the key is missing, and this method has no catch.
            BuildingLiftDataModel buildingLiftData = liftSettingDataModel.mapBuildingLiftSettingCurrentProject[strLiftBuildingKey];
            // Only lobby entries whose LobbyName equals this station's type-plus-name are used.
            foreach (KeyValuePair<int, LobbyOfBuildingProp> itemLobby in buildingLiftData.MapLiftOfLobbyOfBuilding)
            {
                //Only add Lift consist on Lobby
                if (JSONData.Building.BuildingName == itemLobby.Value.LobbyName)
                {
                    foreach (LobbyLiftItem itemLift in itemLobby.Value.ListLift)
                    {
                        // Lifts that point to a building missing from the map are skipped without
                        // notice.
                        if (liftSettingDataModel.mapBuildingLiftSettingCurrentProject.ContainsKey(itemLift.BuildingName))
                        {
                            BuildingLiftDataModel liftBuildingData = liftSettingDataModel.mapBuildingLiftSettingCurrentProject[itemLift.BuildingName];
                            // LiftControl is not created in this method, so it relies on the JSON
                            // model's own initial value. MapLift must contain the LiftID, and a
                            // later lift with the same LiftIndex replaces an earlier one.
                            JSONData.LiftControl[itemLift.LiftIndex] = liftBuildingData.MapLift[itemLift.LiftID].ToLiftIndividualModel();
                        }
                    }
                }
            }

            //Convert To JSON
            strJSONConfigData = JsonConvert.SerializeObject(JSONData, Newtonsoft.Json.Formatting.Indented);
            // The serializer doubles every backslash inside strings; this turns each pair before a
            // slash back into a single backslash in the output, as for the room monitors.
            strJSONConfigData = strJSONConfigData.Replace("\\\\/", "\\/");
            // Post-processes the serialized text of the two short lists built above:
            // AudioInputVolume with four numbers and DnsServers with two placeholders. It runs
            // after the backslash replacement.
            strJSONConfigData = TrimJsonList(strJSONConfigData, "\"AudioInputVolume\"");
            strJSONConfigData = TrimJsonList(strJSONConfigData, "\"DnsServers\"");
            // The result is delivered only through strJSONConfigData; format errors shown by
            // message box do not change the returned 0.
            return 0;
        }
        #endregion
            #endregion
        }
    }
