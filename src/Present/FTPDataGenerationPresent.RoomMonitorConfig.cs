/*
 * Builds two JSON texts and hands them back through ref strings: the configuration for one room
 * monitor and the SIP client list for the server. GenerateJSONRoomMonitorConfig copies
 * room-monitor, common-option, device, alarm, arm-profile and call-target settings into a
 * JSONRoomMonitorConfigModel one section at a time. It reads network and SIP addresses from an
 * IPAddressInfoModel that is loaded from the config file first, serializes the model with
 * Newtonsoft.Json, and then edits the resulting text. GetCallcenterByName resolves call-target
 * names for the alarm call-number section. GenerateJSONServer walks buildings, floors, rooms and
 * equipment to collect indoor, door and phone SIP accounts, and emits them grouped in that order.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;

using PCtool.Common;
using PCtool.Model;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using PCtool.ModelJSON;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

#endregion

namespace PCtool.Present
{
    /// <summary>
    /// FTPData生成界面クラス。
    /// </summary>
    public partial class FTPDataGenerationPresent
    {

        /// <summary>
        /// Fills a fresh JSONRoomMonitorConfigModel section by section from the inputs and writes
        /// two results back to the caller: strEth0Address, which gets the eth0 address put in the
        /// config, and strJSONConfigData, which gets the post-edited JSON text. The method does not
        /// modify the input models. Its only return statement gives 0. An exception raised while
        /// reading the inputs is not caught here, except in the delay parsing, and goes to the
        /// caller.
        /// </summary>
        private int GenerateJSONRoomMonitorConfig(CommonOptionModel commonOptionModel, RoomMonitorModel roomMonitorModel, CommonInfoModel commonInfo, RoomInfoModel roomInfo, DeviceInfoModel deviceInfo, DetailDeviceSettingModel detaildeviceInfo, List<AlarmSettingModel> lstAlarmSetting, List<ARMSettingModel> lstARMSettingModel, List<List<CallOfSensorReactionAheadSettingModel>> lstCallOfSensorReactionAheadSettingModel, Boolean booMain, string strMasterIP, Boolean booMonitorEnableCall, string strMacAddress, string strExtEmergency, string strExtUrgency, ControlBoxDHCPLanguageSettingModel controlBoxDHCPLanguageSettingModel, int intMonitorNo, string strBuildingNo, int intBuildingNo, List<BuildingEquipInfoModel> lstBuildingEquipInfo, ref string strEth0Address, ref string strJSONConfigData)
        {
            // The model is built with the BooCB flag and handed to
            // CMFunction.GetIPAddressInfoFromConfigFile before any GetIPAddress call. The gateway,
            // subnet mask and SIP server reads below therefore see whatever that call loaded.
            IPAddressInfoModel objIPAddressInfoModel = new IPAddressInfoModel(commonInfo.BooCB);
            CMFunction.GetIPAddressInfoFromConfigFile(objIPAddressInfoModel);

            JSONRoomMonitorConfigModel jsonRoomMonitorConfigModel = new JSONRoomMonitorConfigModel();

            #region VideoTalkPhoneGeneral

            jsonRoomMonitorConfigModel.VideoTalkPhoneGeneral = new PCtool.ModelJSON.JSonConfigRM.VideoTalkPhoneGeneralMM();
            jsonRoomMonitorConfigModel.VideoTalkPhoneGeneral.AutoSnapshot = roomMonitorModel.BooAutoSnapshot;
            jsonRoomMonitorConfigModel.VideoTalkPhoneGeneral.MaxMonitorTime = roomMonitorModel.IntMonitorTime;
            jsonRoomMonitorConfigModel.VideoTalkPhoneGeneral.MaxRecordTime = roomMonitorModel.IntRecordTime;
            // The path is built with escaped slashes. The Replace after serialization depends on
            // this form. For a StrPhoneRing of "ring1.wav", the final file carries
            // "\/mnt\/data\/Sounds\/phoneRing\/ring1.wav".
            jsonRoomMonitorConfigModel.VideoTalkPhoneGeneral.RingFile = "\\/mnt\\/data\\/Sounds\\/phoneRing\\/" + roomMonitorModel.StrPhoneRing;
            // The volumes are stored on a scale ten times the model value, so an IntRingVol of 5
            // becomes 50. The talk volume and the alarm volume below use the same factor.
            jsonRoomMonitorConfigModel.VideoTalkPhoneGeneral.RingVolume = roomMonitorModel.IntRingVol * 10;
            jsonRoomMonitorConfigModel.VideoTalkPhoneGeneral.TalkVolume = roomMonitorModel.IntSpeakerVolume * 10;
            jsonRoomMonitorConfigModel.VideoTalkPhoneGeneral.TimeLimit = new ModelJSON.JSonConfigLobby.TimeLimit();
            // These three time limits come from the project-wide common options, not from the
            // per-monitor settings, so every room monitor gets the same values.
            jsonRoomMonitorConfigModel.VideoTalkPhoneGeneral.TimeLimit.MaxConnectingTime = commonOptionModel.IntVTHTalkingTimeWithLobbyDoor;
            jsonRoomMonitorConfigModel.VideoTalkPhoneGeneral.TimeLimit.MaxLeaveWordTime = commonOptionModel.IntVTHRecordingTimeByLobbyDoor;
            jsonRoomMonitorConfigModel.VideoTalkPhoneGeneral.TimeLimit.MaxRingingTime = commonOptionModel.IntVTHCallingTimeFromLobbyDoor;

            #endregion

            #region Network

            jsonRoomMonitorConfigModel.Network = new ModelJSON.JSonConfigLobby.Network();
            jsonRoomMonitorConfigModel.Network.DefaultInterface = "eth0";
            jsonRoomMonitorConfigModel.Network.eth0 = new ModelJSON.JSonConfigLobby.eth0();
            jsonRoomMonitorConfigModel.Network.eth0.DhcpEnable = commonInfo.BooDHCP;
            // Under DHCP the gateway and the subnet mask are written as 0.0.0.0. Otherwise both
            // come from the IP address info loaded at the start.
            jsonRoomMonitorConfigModel.Network.eth0.DefaultGateway = commonInfo.BooDHCP ? "0.0.0.0" : objIPAddressInfoModel.GetIPAddress(IPAddressInfoModel.GATEWAY_ADDRESS);
            jsonRoomMonitorConfigModel.Network.eth0.DnsServers = new List<string>() { "0.0.0.0", "0.0.0.0" };
            jsonRoomMonitorConfigModel.Network.eth0.EnableDhcpReservedIP = commonInfo.BooDHCP;
            // A static address is used only when the device has an IP and DHCP is off. In every
            // other case, including a null StrDeviceIp with DHCP off, the address is 0.0.0.0.
            jsonRoomMonitorConfigModel.Network.eth0.IPAddress = (deviceInfo.StrDeviceIp != null && !commonInfo.BooDHCP) ? deviceInfo.StrDeviceIp : "0.0.0.0";
            jsonRoomMonitorConfigModel.Network.eth0.SubnetMask = commonInfo.BooDHCP ? "0.0.0.0" : objIPAddressInfoModel.GetIPAddress(IPAddressInfoModel.SUBNETMASK);

            strEth0Address = jsonRoomMonitorConfigModel.Network.eth0.IPAddress;

            #endregion

            #region GUISet

            jsonRoomMonitorConfigModel.GUISet = new List<PCtool.ModelJSON.JSonConfigRM.GUISetMM>();
            PCtool.ModelJSON.JSonConfigRM.GUISetMM guiSet = new PCtool.ModelJSON.JSonConfigRM.GUISetMM();
            guiSet.LCDBackLightLevel = roomMonitorModel.IntBrightness;
            // The screensaver setting is multiplied by 30, so a setting of 4 becomes 120.
            guiSet.ScreenSaveTime = roomMonitorModel.IntScreensaverTime * 30;
            jsonRoomMonitorConfigModel.GUISet.Add(guiSet);

            #endregion

            #region Sound

            jsonRoomMonitorConfigModel.Sound = new ModelJSON.JSonConfigLobby.Sound();
            jsonRoomMonitorConfigModel.Sound.AlarmSound = "\\/mnt\\/data\\/Sounds\\/alarm\\/" + roomMonitorModel.StrAlarmRing;
            jsonRoomMonitorConfigModel.Sound.AlarmSoundVolume = roomMonitorModel.IntAlarmVol * 10;
            jsonRoomMonitorConfigModel.Sound.TouchScreenSound = roomMonitorModel.BooTouchRing;

            #endregion

            #region Web

            jsonRoomMonitorConfigModel.Web = new ModelJSON.JSonConfigLobby.Web();
            jsonRoomMonitorConfigModel.Web.Port = roomMonitorModel.IntWebPort;

            #endregion

            #region NAS

            // Exactly two NAS entries are written, in a fixed order. The first has fixed values
            // and is disabled. The second is filled from the config file.
            jsonRoomMonitorConfigModel.NAS = new List<ModelJSON.JSonConfigLobby.NAS>();
            PCtool.ModelJSON.JSonConfigLobby.NAS nas1 = new ModelJSON.JSonConfigLobby.NAS();
            nas1.Address = "0.0.0.0";
            nas1.Enable = false;
            nas1.Password = "123456";
            nas1.Port = 21;
            nas1.UserName = "test";

            ModelJSON.JSonConfigLobby.NAS nas2 = new ModelJSON.JSonConfigLobby.NAS();
            // Enable is set after the config-file read, so the second entry is enabled whatever
            // that read put there.
            CMFunction.GetNasFromConfigFile(nas2);
            nas2.Enable = true;

            jsonRoomMonitorConfigModel.NAS.Add(nas1);
            jsonRoomMonitorConfigModel.NAS.Add(nas2);

            #endregion

            #region Account

            jsonRoomMonitorConfigModel.Account = new List<PCtool.ModelJSON.JSonConfigLobby.Account>();
            // When LstUser is null, the Account list stays empty and the CreateAccount888888 entry
            // is not inserted either. Otherwise that entry is inserted at index Math.Min(1,
            // count): at position 0 when no user qualified, and just after the first user
            // otherwise.
            if (roomMonitorModel.LstUser != null)
            {
                for (int i = 0; i < roomMonitorModel.LstUser.Count; i++)
                {
                    // Users with a null or empty name are skipped. The remaining users keep their
                    // list order, and their fields are copied unchanged.
                    if (!string.IsNullOrEmpty(roomMonitorModel.LstUser[i].StrUsername))
                    {
                        PCtool.ModelJSON.JSonConfigLobby.Account objAccount = new PCtool.ModelJSON.JSonConfigLobby.Account();
                        objAccount.Name = roomMonitorModel.LstUser[i].StrUsername;
                        objAccount.Group = roomMonitorModel.LstUser[i].StrGroupname;
                        objAccount.Memo = roomMonitorModel.LstUser[i].StrRemark;
                        objAccount.Password = roomMonitorModel.LstUser[i].StrPassword;

                        jsonRoomMonitorConfigModel.Account.Add(objAccount);
                    }
                }

                //888888
                jsonRoomMonitorConfigModel.Account.Insert(Math.Min(1, jsonRoomMonitorConfigModel.Account.Count), this.CreateAccount888888(true, string.Empty));
            }
            #endregion

            #region VTHNumberInfo

            jsonRoomMonitorConfigModel.VTHNumberInfo = new ModelJSON.JSonConfigRM.VTHNumberInfoMM();
            // A room with more than one device gets "#" and the monitor number appended. For
            // example, room "101" with intMonitorNo 2 gives "101#2". A single-device room, or a
            // null device list, gives just "101".
            if (roomInfo.LstDeviceInfo != null && roomInfo.LstDeviceInfo.Count > 1)
            {
                jsonRoomMonitorConfigModel.VTHNumberInfo.ShortNumber = roomInfo.StrRoomName + "#" + intMonitorNo.ToString();
            }
            else
            {
                jsonRoomMonitorConfigModel.VTHNumberInfo.ShortNumber = roomInfo.StrRoomName;
            }
            // booMain selects "Main"; every other monitor in the room is written as "Sub".
            jsonRoomMonitorConfigModel.VTHNumberInfo.Type = booMain ? "Main" : "Sub";

            #endregion

            #region VTHPassword

            jsonRoomMonitorConfigModel.VTHPassword = new ModelJSON.JSonConfigRM.VTHPassword();
            jsonRoomMonitorConfigModel.VTHPassword.User = roomMonitorModel.StrUser;
            jsonRoomMonitorConfigModel.VTHPassword.Solution = roomMonitorModel.StrProjectPassword;
            jsonRoomMonitorConfigModel.VTHPassword.Defence = roomMonitorModel.StrArmDisarm;
            // Defence and ReleaseDefence are both taken from the single StrArmDisarm value.
            jsonRoomMonitorConfigModel.VTHPassword.ReleaseDefence = roomMonitorModel.StrArmDisarm;
            jsonRoomMonitorConfigModel.VTHPassword.PreventHijack = roomMonitorModel.StrAntiHijack;

            #endregion

            #region VTHGroupList

            // The group list is built only for rooms with more than one device. MonitorNo is the
            // device's zero-based index as text ("0", "1", …), and ExensionNo is that device's
            // code.
            if (roomInfo.LstDeviceInfo.Count > 1)
            {
                jsonRoomMonitorConfigModel.VTHGroupList = new List<ModelJSON.JSonConfigRM.VTHGroupList>();

                for (int intMonitorNoTemp = 0; intMonitorNoTemp < roomInfo.LstDeviceInfo.Count; intMonitorNoTemp++)
                {
                    PCtool.ModelJSON.JSonConfigRM.VTHGroupList objVTHGroupList = new ModelJSON.JSonConfigRM.VTHGroupList();
                    objVTHGroupList.MonitorNo = intMonitorNoTemp.ToString();
                    objVTHGroupList.ExensionNo = roomInfo.LstDeviceInfo[intMonitorNoTemp].StrDeviceCode;

                    jsonRoomMonitorConfigModel.VTHGroupList.Add(objVTHGroupList);
                }
            }

            #endregion

            #region Language

            jsonRoomMonitorConfigModel.Language = controlBoxDHCPLanguageSettingModel.StrLanguage;

            #endregion

            #region LanguageTags

            jsonRoomMonitorConfigModel.LanguageTags = new ModelJSON.JSonConfigRM.LanguageTagsMM();
            // SetFlag is written as false for every monitor.
            jsonRoomMonitorConfigModel.LanguageTags.SetFlag = false;

            #endregion

            #region Alarm

            #region Alarm

            jsonRoomMonitorConfigModel.Alarm = new List<ModelJSON.JSonConfigRM.Alarm>();
            // One Alarm is written per setting, in list order. The position matters: the first
            // three entries are forced to EnableAlways, and only entry 0 gets a BeepTime.
            for (int i = 0; i < lstAlarmSetting.Count; i++)
            {
                PCtool.ModelJSON.JSonConfigRM.Alarm objAlarm = new ModelJSON.JSonConfigRM.Alarm();

                // Every "s" is removed, and the text is then split on "/". For example, "10s/20s"
                // gives DisableDelay 10 and Delay 20. A value like "5s" has no second part, so
                // indexing it throws, the catch runs, and Delay becomes 0. Non-numeric text also
                // falls back to 0.
                string[] strDelayTemp = lstAlarmSetting[i].StrDelay.Replace("s", "").Split('/');

                try
                {
                    objAlarm.DisableDelay = int.Parse(strDelayTemp[0]);
                }
                catch
                {
                    objAlarm.DisableDelay = 0;
                }

                try
                {
                    objAlarm.Delay = int.Parse(strDelayTemp[1]);
                }
                catch
                {
                    objAlarm.Delay = 0;
                }

                #region EnableControl

                // Entries 0–2 are enabled unconditionally. From index 3 on, both "No-Delay Alarm"
                // and "Delay Alarm" map to Normal, "Off(Once)" maps to DisableOnce, and any other
                // timing text maps to DisableAlways.
                if (i < 3)
                {
                    objAlarm.EnableControl = "EnableAlways";
                }
                else
                {
                    if (lstAlarmSetting[i].StrAlarmTiming.Equals("No-Delay Alarm") || lstAlarmSetting[i].StrAlarmTiming.Equals("Delay Alarm"))
                    {
                        objAlarm.EnableControl = "Normal";
                    }
                    else if (lstAlarmSetting[i].StrAlarmTiming.Equals("Off(Once)"))
                    {
                        objAlarm.EnableControl = "DisableOnce";
                    }
                    else
                    {
                        objAlarm.EnableControl = "DisableAlways";
                    }
                }

                #endregion

                #region SenseMethod

                // Translates the UI sensor labels into the device's names. An unknown label
                // becomes an empty string, which is still written, because it is not null.
                switch (lstAlarmSetting[i].StrTypeSensor)
                {
                    case "Urgency":
                        objAlarm.SenseMethod = "Urgency";
                        break;
                    case "Emergency":
                        objAlarm.SenseMethod = "Emergency";
                        break;
                    case "Door Bell":
                        objAlarm.SenseMethod = "DoorBell";
                        break;
                    case "IR":
                        objAlarm.SenseMethod = "Infrared";
                        break;
                    case "Gas Sensor":
                        objAlarm.SenseMethod = "GasSensor";
                        break;
                    case "Sensor":
                        objAlarm.SenseMethod = "SmokingSensor";
                        break;
                    case "Door Sensor":
                        objAlarm.SenseMethod = "DoorSensor";
                        break;
                    case "Stolen Alarm":
                        objAlarm.SenseMethod = "Steal";
                        break;
                    case "Perimeter":
                        objAlarm.SenseMethod = "Perimeter";
                        break;
                    case "Water Leak":
                        objAlarm.SenseMethod = "WaterLeak";
                        break;
                    default:
                        objAlarm.SenseMethod = string.Empty;
                        break;

                }

                #endregion

                // A setting of "NO" is written as "NC", and any other value is written as "NO".
                objAlarm.SensorType = lstAlarmSetting[i].StrType == "NO" ? "NC" : "NO";
                // Only the first alarm carries the monitor's ringing time. The others get null,
                // which the serializer settings then leave out of the JSON.
                if (i == 0)
                {
                    objAlarm.BeepTime = roomMonitorModel.IntRingingTime;
                }
                else
                {
                    objAlarm.BeepTime = null;
                }

                jsonRoomMonitorConfigModel.Alarm.Add(objAlarm);
            }

            #endregion

            #region Profiles

            // AlarmEnable and CurrentProfile are fixed here and do not depend on the arm settings.
            jsonRoomMonitorConfigModel.CommGlobal = new ModelJSON.JSonConfigRM.CommGlobal();
            jsonRoomMonitorConfigModel.CommGlobal.AlarmEnable = false;
            jsonRoomMonitorConfigModel.CommGlobal.CurrentProfile = "Outdoor";
            List<ModelJSON.JSonConfigRM.Profiles> lstProfiles = new List<ModelJSON.JSonConfigRM.Profiles>();
            for (int i = 0; i < lstARMSettingModel.Count; i++)
            {
                PCtool.ModelJSON.JSonConfigRM.Profiles objProfiles = new PCtool.ModelJSON.JSonConfigRM.Profiles();

                // A StrARM value that is not one of the four labels leaves Name unset on that
                // profile.
                switch (lstARMSettingModel[i].StrARM)
                {
                    case "AT HOME":
                        objProfiles.Name = "AtHome";
                        break;
                    case "OUT":
                        objProfiles.Name = "Outdoor";
                        break;
                    case "SLEEP":
                        objProfiles.Name = "Sleeping";
                        break;
                    case "CUSTOM":
                        objProfiles.Name = "Custom";
                        break;
                }

                // The ON flags are mapped to input channel numbers in a fixed order: Urgency→0,
                // Emergency→1, DoorBell→2, Alarm4–Alarm6→3–5. For example, Urgency and Alarm5 ON
                // give [0, 4].
                objProfiles.AlarmInChannels = new List<int?>();
                if (lstARMSettingModel[i].StrUrgency.Equals("ON"))
                {
                    objProfiles.AlarmInChannels.Add(0);
                }
                if (lstARMSettingModel[i].StrEmergency.Equals("ON"))
                {
                    objProfiles.AlarmInChannels.Add(1);
                }
                if (lstARMSettingModel[i].StrDoorBell.Equals("ON"))
                {
                    objProfiles.AlarmInChannels.Add(2);
                }
                if (lstARMSettingModel[i].StrAlarm4.Equals("ON"))
                {
                    objProfiles.AlarmInChannels.Add(3);
                }
                if (lstARMSettingModel[i].StrAlarm5.Equals("ON"))
                {
                    objProfiles.AlarmInChannels.Add(4);
                }
                if (lstARMSettingModel[i].StrAlarm6.Equals("ON"))
                {
                    objProfiles.AlarmInChannels.Add(5);
                }

                // A profile with no channels gets a single null entry. This serializes as [null],
                // which the final Replace turns into null.
                if (objProfiles.AlarmInChannels.Count == 0)
                {
                    objProfiles.AlarmInChannels.Add(null);
                }

                lstProfiles.Add(objProfiles);
            }

            //ご要望により、処理を追加ます
            //当HMI側が方式切替の「自宅」ボタンが表示の順番と、当プロファイルの順番が一致するため、
            //前の2つのプロファイルを交換する
            if (lstProfiles.Count >= 2)
            {
                // The first two profiles swap their names and channel lists, using a temporary
                // copy. New lists are created, so no two profiles share a list. For example, AT
                // HOME then OUT becomes Outdoor then AtHome.
                ModelJSON.JSonConfigRM.Profiles objProfiles = new PCtool.ModelJSON.JSonConfigRM.Profiles();
                objProfiles.Name = lstProfiles[0].Name;
                objProfiles.AlarmInChannels = new List<int?>(lstProfiles[0].AlarmInChannels);

                lstProfiles[0].Name = lstProfiles[1].Name;
                lstProfiles[0].AlarmInChannels = new List<int?>(lstProfiles[1].AlarmInChannels);

                lstProfiles[1].Name = objProfiles.Name;
                lstProfiles[1].AlarmInChannels = new List<int?>(objProfiles.AlarmInChannels);

                // Profiles is assigned only inside this branch. With fewer than two arm settings,
                // this method never sets CommGlobal.Profiles.
                jsonRoomMonitorConfigModel.CommGlobal.Profiles = new List<ModelJSON.JSonConfigRM.Profiles>(lstProfiles);
            }

            #endregion

            #endregion

            #region VideoTalkPhoneBasic

            jsonRoomMonitorConfigModel.VideoTalkPhoneBasic = new PCtool.ModelJSON.JSonConfigRM.VideoTalkPhoneBasic();
            // Per-monitor call enabling comes straight from the caller's flag.
            jsonRoomMonitorConfigModel.VideoTalkPhoneBasic.EachCallEnable = booMonitorEnableCall;

            #endregion

            //Registar
            jsonRoomMonitorConfigModel.Registar = new ModelJSON.Registar();
            // The registrar type follows the BooCB flag of the common info.
            jsonRoomMonitorConfigModel.Registar.ServerType = commonInfo.BooCB ? "Panasonic" : "VTO";

            #region VTHAlarmSenseMethodCallNumber

            jsonRoomMonitorConfigModel.VTHAlarmSenseMethodCallNumber = new List<ModelJSON.JSonConfigRM.VTHAlarmSenseMethodCallNumber>();

            // The call-number section is filled only when there is a reaction list for this
            // building index. Otherwise the list stays empty, and no placeholder entries are
            // added.
            if (lstCallOfSensorReactionAheadSettingModel.Count > intBuildingNo)
            {
                foreach (CallOfSensorReactionAheadSettingModel itemTemp in lstCallOfSensorReactionAheadSettingModel[intBuildingNo])
                {
                    if (itemTemp.BooEmergency)
                    {
                        // Each flagged setting is resolved by name. When both flags are set, the
                        // same StrCall is looked up twice, and it can yield both an Emergency and
                        // a Sensor entry. A name that resolves to nothing adds no entry.
                        EquipmentInfoModel objEquipmentInfoModel = GetCallcenterByName(itemTemp.StrCall, commonInfo, lstBuildingEquipInfo);

                        if (objEquipmentInfoModel != null)
                        {
                            PCtool.ModelJSON.JSonConfigRM.VTHAlarmSenseMethodCallNumber objVTHAlarmSenseMethodCallNumber = new ModelJSON.JSonConfigRM.VTHAlarmSenseMethodCallNumber();

                            objVTHAlarmSenseMethodCallNumber.AlarmType = "Emergency";
                            objVTHAlarmSenseMethodCallNumber.CallNumber = objEquipmentInfoModel.StrCode;
                            objVTHAlarmSenseMethodCallNumber.Enable = true;

                            jsonRoomMonitorConfigModel.VTHAlarmSenseMethodCallNumber.Add(objVTHAlarmSenseMethodCallNumber);
                        }
                    }

                    if (itemTemp.BooUrgencySensor)
                    {
                        EquipmentInfoModel objEquipmentInfoModel = GetCallcenterByName(itemTemp.StrCall, commonInfo, lstBuildingEquipInfo);

                        if (objEquipmentInfoModel != null)
                        {
                            PCtool.ModelJSON.JSonConfigRM.VTHAlarmSenseMethodCallNumber objVTHAlarmSenseMethodCallNumber = new ModelJSON.JSonConfigRM.VTHAlarmSenseMethodCallNumber();

                            objVTHAlarmSenseMethodCallNumber.AlarmType = "Sensor";
                            objVTHAlarmSenseMethodCallNumber.CallNumber = objEquipmentInfoModel.StrCode;
                            objVTHAlarmSenseMethodCallNumber.Enable = true;

                            jsonRoomMonitorConfigModel.VTHAlarmSenseMethodCallNumber.Add(objVTHAlarmSenseMethodCallNumber);
                        }
                    }
                }

                //Add Emergency
                if (jsonRoomMonitorConfigModel.VTHAlarmSenseMethodCallNumber.Count(x => x.AlarmType == "Emergency") == 0)
                {
                    // When no Emergency target was resolved, a disabled Emergency entry with an
                    // empty number is added, so this branch always leaves at least one entry of
                    // that type.
                    PCtool.ModelJSON.JSonConfigRM.VTHAlarmSenseMethodCallNumber objVTHAlarmSenseMethodCallNumber = new ModelJSON.JSonConfigRM.VTHAlarmSenseMethodCallNumber();

                    objVTHAlarmSenseMethodCallNumber.AlarmType = "Emergency";
                    objVTHAlarmSenseMethodCallNumber.CallNumber = string.Empty;
                    objVTHAlarmSenseMethodCallNumber.Enable = false;

                    jsonRoomMonitorConfigModel.VTHAlarmSenseMethodCallNumber.Add(objVTHAlarmSenseMethodCallNumber);
                }

                //Add Sensor
                if (jsonRoomMonitorConfigModel.VTHAlarmSenseMethodCallNumber.Count(x => x.AlarmType == "Sensor") == 0)
                {
                    // This does the same for Sensor, so both alarm types are present after this
                    // branch.
                    PCtool.ModelJSON.JSonConfigRM.VTHAlarmSenseMethodCallNumber objVTHAlarmSenseMethodCallNumber = new ModelJSON.JSonConfigRM.VTHAlarmSenseMethodCallNumber();

                    objVTHAlarmSenseMethodCallNumber.AlarmType = "Sensor";
                    objVTHAlarmSenseMethodCallNumber.CallNumber = string.Empty;
                    objVTHAlarmSenseMethodCallNumber.Enable = false;

                    jsonRoomMonitorConfigModel.VTHAlarmSenseMethodCallNumber.Add(objVTHAlarmSenseMethodCallNumber);
                }
            }

            #endregion

            #region AutoMaintain

            jsonRoomMonitorConfigModel.AutoMaintain = new ModelJSON.JSonConfigRM.AutoMaintainMM();
            // The automatic reboot schedule is written with the same fixed values for every
            // monitor.
            jsonRoomMonitorConfigModel.AutoMaintain.AutoRebootDay = 2;
            jsonRoomMonitorConfigModel.AutoMaintain.AutoRebootEnable = true;
            jsonRoomMonitorConfigModel.AutoMaintain.AutoRebootHour = 2;
            jsonRoomMonitorConfigModel.AutoMaintain.AutoRebootMinute = 0;

            #endregion

            #region Locales

            jsonRoomMonitorConfigModel.Locales = new ModelJSON.JSonConfigLobby.Locales();
            // DST is written as disabled, and its start and end fields get fixed values.
            jsonRoomMonitorConfigModel.Locales.DSTEnable = false;

            jsonRoomMonitorConfigModel.Locales.DSTEnd = new ModelJSON.JSonConfigLobby.Time();
            jsonRoomMonitorConfigModel.Locales.DSTEnd.Day = 2;
            jsonRoomMonitorConfigModel.Locales.DSTEnd.Hour = 0;
            jsonRoomMonitorConfigModel.Locales.DSTEnd.Minute = 0;
            jsonRoomMonitorConfigModel.Locales.DSTEnd.Month = 1;
            jsonRoomMonitorConfigModel.Locales.DSTEnd.Week = 0;
            jsonRoomMonitorConfigModel.Locales.DSTEnd.Year = 2016;

            jsonRoomMonitorConfigModel.Locales.DSTStart = new ModelJSON.JSonConfigLobby.Time();
            jsonRoomMonitorConfigModel.Locales.DSTStart.Day = 1;
            jsonRoomMonitorConfigModel.Locales.DSTStart.Hour = 0;
            jsonRoomMonitorConfigModel.Locales.DSTStart.Minute = 0;
            jsonRoomMonitorConfigModel.Locales.DSTStart.Month = 1;
            jsonRoomMonitorConfigModel.Locales.DSTStart.Week = 0;
            jsonRoomMonitorConfigModel.Locales.DSTStart.Year = 2016;

            // This initial format is replaced when the date format is recognized. The time part is
            // then appended. For example, "Year-Month-Day" with "12-Hour Standard" gives
            // "yyyy-MM-dd hh:mm:ss".
            jsonRoomMonitorConfigModel.Locales.TimeFormat = "dd-MM-yyyy HH:mm:ss";

            if (roomMonitorModel.StrDateFormat.Equals("Year-Month-Day"))
                jsonRoomMonitorConfigModel.Locales.TimeFormat = "yyyy-MM-dd";
            else if (roomMonitorModel.StrDateFormat.Equals("Month-Day-Year"))
                jsonRoomMonitorConfigModel.Locales.TimeFormat = "MM-dd-yyyy";
            else if (roomMonitorModel.StrDateFormat.Equals("Day-Month-Year"))
                jsonRoomMonitorConfigModel.Locales.TimeFormat = "dd-MM-yyyy";
            else
            {
                // An unrecognized date format only shows an error dialog. Generation continues
                // with the format already set.
                MessageBox.Show("Date Format of Room Monitor is wrong, Please check!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (roomMonitorModel.StrTimeFormat.Equals("24-Hour Standard"))
                jsonRoomMonitorConfigModel.Locales.TimeFormat = jsonRoomMonitorConfigModel.Locales.TimeFormat + " HH:mm:ss";
            else if (roomMonitorModel.StrTimeFormat.Equals("12-Hour Standard"))
                jsonRoomMonitorConfigModel.Locales.TimeFormat = jsonRoomMonitorConfigModel.Locales.TimeFormat + " hh:mm:ss";
            else
            {
                // An unrecognized time format likewise shows a dialog and appends nothing.
                MessageBox.Show("Time Format of Room Monitor is wrong, Please check!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            #endregion

            #region SIP

            jsonRoomMonitorConfigModel.SIP = new ModelJSON.JSonConfigRM.SIPMM();
            // The SIP account uses this device's code and password. Both the local port and the
            // server port are 5060. The server address comes from the IP address info loaded at
            // the start.
            jsonRoomMonitorConfigModel.SIP.AuthPassword = deviceInfo.StrPwd;
            jsonRoomMonitorConfigModel.SIP.Enable = true;
            jsonRoomMonitorConfigModel.SIP.LocalSIPPort = 5060;
            jsonRoomMonitorConfigModel.SIP.SIPServer = objIPAddressInfoModel.GetIPAddress(IPAddressInfoModel.SIP_SERVER_ADDRESS);
            jsonRoomMonitorConfigModel.SIP.SIPServerPort = 5060;
            jsonRoomMonitorConfigModel.SIP.UserEnable = true;
            jsonRoomMonitorConfigModel.SIP.UserID = deviceInfo.StrDeviceCode;
            jsonRoomMonitorConfigModel.SIP.UserType = 0;

            #endregion

            #region VoiceMail
            jsonRoomMonitorConfigModel.VoiceMail = new PCtool.ModelJSON.JSonConfigRM.VoiceMail();
            jsonRoomMonitorConfigModel.VoiceMail.VoiceMailNo = roomMonitorModel.StrVoiceMailNo;
            #endregion

            #region Building
            jsonRoomMonitorConfigModel.Building = new PCtool.ModelJSON.JSonConfigRM.BuildingMM();
            // An empty, null or "0" building number is written as an empty string. Any other value
            // is written as given.
            jsonRoomMonitorConfigModel.Building.BuildingNumber = (string.IsNullOrEmpty(strBuildingNo) || strBuildingNo == "0") ? "" : strBuildingNo;
            #endregion

            #region 填写JsonConfig.txt文件

            // Null properties are omitted from the output, so unset sections and the nulled
            // BeepTime values do not appear.
            strJSONConfigData = JsonConvert.SerializeObject(jsonRoomMonitorConfigModel, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
            // The sound paths are written with escaped slashes ("\\/mnt\\/..."); serialization
            // doubles each backslash, and this collapses the pairs before a slash back so the file
            // carries "\/mnt\/...". A backslash elsewhere in a value stays escaped.
            strJSONConfigData = strJSONConfigData.Replace("\\\\/", "\\/");
            // TrimJsonList is applied to the DnsServers and AlarmInChannels keys, after the slash
            // fix and before the [null] replacement.
            strJSONConfigData = this.TrimJsonList(strJSONConfigData, "\"DnsServers\"");
            strJSONConfigData = this.TrimJsonList(strJSONConfigData, "\"AlarmInChannels\"");
            // Any literal [null] left in the text becomes a bare null, as set up for channel-less
            // profiles.
            strJSONConfigData = strJSONConfigData.Replace("[null]", "null");

            #endregion

            // This is the only return statement, so a call that completes always returns 0.
            return 0;
        }

        /// <summary>
        /// Finds the first equipment whose StrTerminalType and StrName, concatenated, equal
        /// strName. For example, "CC" plus "Front" matches "CCFront". The common equipment list is
        /// searched first, then each building's list in order. Returns null when nothing matches.
        /// </summary>
        private EquipmentInfoModel GetCallcenterByName(string strName, CommonInfoModel commonInfo, List<BuildingEquipInfoModel> lstBuildingEquipInfo)
        {
            EquipmentInfoModel objEquipmentInfoModel = null;

            // A null commonInfo or a null equipment list skips the common search and goes on to
            // the buildings.
            if (commonInfo != null && commonInfo.LstEquipInfo != null)
            {
                foreach (EquipmentInfoModel item in commonInfo.LstEquipInfo)
                {
                    objEquipmentInfoModel = item;

                    if (strName.Equals(objEquipmentInfoModel.StrTerminalType + objEquipmentInfoModel.StrName))
                    {
                        return objEquipmentInfoModel;
                    }
                }
            }

            if (lstBuildingEquipInfo != null)
            {
                for (int i = 0; i < lstBuildingEquipInfo.Count; i++)
                {
                    // A building whose equipment list is null is skipped.
                    if (lstBuildingEquipInfo[i].LstEquipInfo != null)
                    {
                        foreach (EquipmentInfoModel item in lstBuildingEquipInfo[i].LstEquipInfo)
                        {
                            objEquipmentInfoModel = item;

                            if (strName.Equals(objEquipmentInfoModel.StrTerminalType + objEquipmentInfoModel.StrName))
                            {
                                return objEquipmentInfoModel;
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// SIPクライアント一覧のJSONデータを生成する。
        /// </summary>
        /// <param name="commonInfo">共通情報</param>
        /// <param name="lstBuildingEquipInfo">棟機器情報</param>
        /// <param name="lstBuildingInfo">棟情報</param>
        /// <param name="strJSONServerInfo">JSONデータ</param>
        /// <returns>0：成功</returns>
        private int GenerateJSONServer(CommonInfoModel commonInfo, List<BuildingEquipInfoModel> lstBuildingEquipInfo, List<BuildingInfoModel> lstBuildingInfo, ref string strJSONServerInfo)
        {
            #region 填写Server.txt文件

            // Collects entries into three separate lists, so the output can be grouped by kind no
            // matter the order in which buildings and equipment are visited.
            JSONLargeItemDeviceManagerModel largeItemDeviceManagerModel = new JSONLargeItemDeviceManagerModel();
            largeItemDeviceManagerModel.SipClientList = new List<JSONMiddleItemSipClientListModel>();

            List<JSONMiddleItemSipClientListModel> sipClientListModelDoor = new List<JSONMiddleItemSipClientListModel>();
            List<JSONMiddleItemSipClientListModel> sipClientListModelVTH = new List<JSONMiddleItemSipClientListModel>();
            List<JSONMiddleItemSipClientListModel> sipClientListModelCall = new List<JSONMiddleItemSipClientListModel>();

            JSONMiddleItemSipClientListModel sipClientListModel;

            // Walks buildings → floors → rooms. A null or empty level at any depth is skipped.
            if (lstBuildingInfo != null && lstBuildingInfo.Count > 0)//一棟連棟
            {
                for (int i = 0; i < lstBuildingInfo.Count; i++)//集中棟
                {
                    if (lstBuildingInfo[i].LstFloorInfo != null && lstBuildingInfo[i].LstFloorInfo.Count > 0)
                    {
                        for (int j = 0; j < lstBuildingInfo[i].LstFloorInfo.Count; j++)//階
                        {
                            if (lstBuildingInfo[i].LstFloorInfo[j].LstRoomInfo != null && lstBuildingInfo[i].LstFloorInfo[j].LstRoomInfo.Count > 0)
                            {
                                for (int k = 0; k < lstBuildingInfo[i].LstFloorInfo[j].LstRoomInfo.Count; k++)//部屋(部屋情報)
                                {
                                    RoomInfoModel roomInfo = lstBuildingInfo[i].LstFloorInfo[j].LstRoomInfo[k];
                                    // Each room with a door code contributes one VTO entry to the
                                    // door group, with GroupNumber "-1".
                                    if (!string.IsNullOrEmpty(roomInfo.DoorCode))
                                    {
                                        sipClientListModel = new JSONMiddleItemSipClientListModel();

                                        sipClientListModel.GroupNumber = "-1";
                                        sipClientListModel.SipUserID = roomInfo.DoorCode;
                                        sipClientListModel.Type = "VTO";
                                        sipClientListModel.RegisterPassword = roomInfo.StrDoorPWD;

                                        sipClientListModelDoor.Add(sipClientListModel);
                                    }

                                    if (roomInfo.LstDeviceInfo != null && roomInfo.LstDeviceInfo.Count > 0)
                                    {
                                        for (int l = 0; l < roomInfo.LstDeviceInfo.Count; l++)
                                        {
                                            if (!string.IsNullOrEmpty(roomInfo.LstDeviceInfo[l].StrDeviceCode))
                                            {
                                                sipClientListModel = new JSONMiddleItemSipClientListModel();

                                                // Devices in a room with more than one device share
                                                // the room code as GroupNumber. A lone device gets
                                                // "-1". Devices with no code are skipped.
                                                if (roomInfo.LstDeviceInfo.Count > 1)
                                                {
                                                    sipClientListModel.GroupNumber = roomInfo.StrRoomCode;
                                                }
                                                else
                                                {
                                                    sipClientListModel.GroupNumber = "-1";
                                                }

                                                sipClientListModel.SipUserID = roomInfo.LstDeviceInfo[l].StrDeviceCode;
                                                sipClientListModel.Type = "VTH";
                                                sipClientListModel.RegisterPassword = roomInfo.LstDeviceInfo[l].StrPwd;

                                                sipClientListModelVTH.Add(sipClientListModel);
                                            }
                                        }
                                    }


                                }
                            }
                        }
                    }
                }
            }

            if (commonInfo != null && commonInfo.LstEquipInfo.Count > 0)
            {
                for (int i = 0; i < commonInfo.LstEquipInfo.Count; i++)
                {
                    // Lobby and door stations from the common equipment are written as VTO
                    // entries. Call centers and SIP phones are written as SipPhone entries. Other
                    // equipment names add nothing.
                    if (commonInfo.LstEquipInfo[i].StrEquipName.Equals("Lobby Station") || commonInfo.LstEquipInfo[i].StrEquipName.Equals("Door Station"))
                    {
                        sipClientListModel = new JSONMiddleItemSipClientListModel();

                        sipClientListModel.GroupNumber = "-1";
                        sipClientListModel.SipUserID = commonInfo.LstEquipInfo[i].StrCode;
                        sipClientListModel.Type = "VTO";
                        sipClientListModel.RegisterPassword = commonInfo.LstEquipInfo[i].StrPwd;

                        sipClientListModelDoor.Add(sipClientListModel);
                    }

                    if (commonInfo.LstEquipInfo[i].StrEquipName.Equals("Call Center") || commonInfo.LstEquipInfo[i].StrEquipName.Equals("SIP Phone"))
                    {
                        sipClientListModel = new JSONMiddleItemSipClientListModel();

                        sipClientListModel.GroupNumber = "-1";
                        sipClientListModel.SipUserID = commonInfo.LstEquipInfo[i].StrCode;
                        sipClientListModel.Type = "SipPhone";
                        sipClientListModel.RegisterPassword = commonInfo.LstEquipInfo[i].StrPwd;

                        sipClientListModelCall.Add(sipClientListModel);
                    }
                }
            }

            // Each building's equipment is classified by the same name rules as the common
            // equipment. Null buildings and null lists are skipped.
            if (lstBuildingEquipInfo != null && lstBuildingEquipInfo.Count > 0)
            {
                for (int i = 0; i < lstBuildingEquipInfo.Count; i++)
                {
                    if (lstBuildingEquipInfo[i] != null && lstBuildingEquipInfo[i].LstEquipInfo != null)
                    {
                        for (int j = 0; j < lstBuildingEquipInfo[i].LstEquipInfo.Count; j++)
                        {
                            if (lstBuildingEquipInfo[i].LstEquipInfo[j].StrEquipName.Equals("Lobby Station") || lstBuildingEquipInfo[i].LstEquipInfo[j].StrEquipName.Equals("Door Station"))
                            {
                                sipClientListModel = new JSONMiddleItemSipClientListModel();

                                sipClientListModel.GroupNumber = "-1";
                                sipClientListModel.SipUserID = lstBuildingEquipInfo[i].LstEquipInfo[j].StrCode;
                                sipClientListModel.Type = "VTO";
                                sipClientListModel.RegisterPassword = lstBuildingEquipInfo[i].LstEquipInfo[j].StrPwd;

                                sipClientListModelDoor.Add(sipClientListModel);
                            }

                            if (lstBuildingEquipInfo[i].LstEquipInfo[j].StrEquipName.Equals("Call Center") || lstBuildingEquipInfo[i].LstEquipInfo[j].StrEquipName.Equals("SIP Phone"))
                            {
                                sipClientListModel = new JSONMiddleItemSipClientListModel();

                                sipClientListModel.GroupNumber = "-1";
                                sipClientListModel.SipUserID = lstBuildingEquipInfo[i].LstEquipInfo[j].StrCode;
                                sipClientListModel.Type = "SipPhone";
                                sipClientListModel.RegisterPassword = lstBuildingEquipInfo[i].LstEquipInfo[j].StrPwd;

                                sipClientListModelCall.Add(sipClientListModel);
                            }
                        }
                    }
                }
            }


            // Indoor units come first, then door stations, then phones. Within each group, the
            // order is the order of discovery.
            largeItemDeviceManagerModel.SipClientList.AddRange(sipClientListModelVTH);
            largeItemDeviceManagerModel.SipClientList.AddRange(sipClientListModelDoor);
            largeItemDeviceManagerModel.SipClientList.AddRange(sipClientListModelCall);

            // No NullValueHandling is set here, so null fields such as a missing password are
            // written out as null.
            strJSONServerInfo = JsonConvert.SerializeObject(largeItemDeviceManagerModel, Newtonsoft.Json.Formatting.Indented);
            #endregion

            // Returns 0 whenever the method completes.
            return 0;
        }

    }
}
