/*
 * Builds the JSON configuration text for one door station and returns it through
 * strJSONConfigData. A JSONConfigDoorStation object is filled section by section from the
 * door-station model, the shared option model, common info and the per-door strings. Network and
 * NAS values are read from the config file through CMFunction, and many other values are fixed.
 * The object is serialized with Newtonsoft, escaping is adjusted, and two lists are passed to
 * TrimJsonList. Each call with a new door name also records that door's generated account password
 * in the shared _dicLobbyDoorRtspPassword dictionary.
 */
using CSVFileLib;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;
using PCtool.Common;
using PCtool.Model;
using PCtool.ModelJSON;
using JSonConfigLobby = PCtool.ModelJSON.JSonConfigLobby;
using JSonConfigDoor = PCtool.ModelJSON.JSonConfigDoor;
using System;
using System.Collections.Generic;
using System.Management;
using System.Net;
using System.Security.Cryptography;
using System.ServiceProcess;
using System.Windows.Forms;

namespace PCtool.Present
{
    public partial class FTPDataGenerationPresent
    {
        /// <summary>
        /// [Function]  :  Generate JSON config data for door station
        /// </summary>
        private int GenerateJSONConfigForDoorStation(CommonOptionModel commonOptionModel, DoorStationModel doorStationModel, CommonInfoModel commonInfo,
                                                string strDoorName, string strDoorCode, string strDoorIP, string strRoomCode, string strMacAddress, string strVillaCall, 
                                                string strRSTP, string strDoorPass, string strONVIFPass, string strLanguage, 
                                                string strBuildingName, string strCallConnectExtension, string strCallName, ref string strJSONConfigData)
        {
            // The address info is built with BooCB and then filled from the config file; it
            // supplies the gateway, the subnet mask and the SIP server address used further down.
            IPAddressInfoModel ipAddressInfo = new IPAddressInfoModel(commonInfo.BooCB);
            CMFunction.GetIPAddressInfoFromConfigFile(ipAddressInfo);
            JSONConfigDoorStation jsonConfigFileModel = new JSONConfigDoorStation();
            #region VideoTalkPhoneGeneral
            // The three time limits come from commonOptionModel, so every door station generated
            // with the same options gets the same talk, recording and ringing limits; only
            // AutoSnapshot is per door.
            jsonConfigFileModel.VideoTalkPhoneGeneral = new JSonConfigDoor.VideoTalkPhoneGeneralDS();
            jsonConfigFileModel.VideoTalkPhoneGeneral.AutoSnapshot = doorStationModel.BooTalkManagerAutoSnapshot;
            jsonConfigFileModel.VideoTalkPhoneGeneral.TimeLimit = new JSonConfigLobby.TimeLimit();
            jsonConfigFileModel.VideoTalkPhoneGeneral.TimeLimit.MaxConnectingTime = commonOptionModel.IntVTHTalkingTimeWithLobbyDoor;
            jsonConfigFileModel.VideoTalkPhoneGeneral.TimeLimit.MaxLeaveWordTime = commonOptionModel.IntVTHRecordingTimeByLobbyDoor;
            jsonConfigFileModel.VideoTalkPhoneGeneral.TimeLimit.MaxRingingTime
                                    = commonOptionModel.IntVTHCallingTimeFromLobbyDoor;
            #endregion
            #region Network
            jsonConfigFileModel.Network = new JSonConfigLobby.Network();
            jsonConfigFileModel.Network.DefaultInterface = "eth0";
            jsonConfigFileModel.Network.eth0 = new JSonConfigLobby.eth0();
            jsonConfigFileModel.Network.eth0.DefaultGateway = commonInfo.BooDHCP ? "0.0.0.0" : ipAddressInfo.GetIPAddress(IPAddressInfoModel.GATEWAY_ADDRESS);
            jsonConfigFileModel.Network.eth0.DhcpEnable = commonInfo.BooDHCP;
            // Two all-zero DNS entries are always written; the serialized "DnsServers" list is
            // passed to TrimJsonList after serialization.
            jsonConfigFileModel.Network.eth0.DnsServers = new List<string>() { "0.0.0.0", "0.0.0.0" };
            jsonConfigFileModel.Network.eth0.EnableDhcpReservedIP = commonInfo.BooDHCP;
            jsonConfigFileModel.Network.eth0.IPAddress = !string.IsNullOrEmpty(strDoorIP) && !commonInfo.BooDHCP ? strDoorIP : "0.0.0.0";
            jsonConfigFileModel.Network.eth0.SubnetMask = commonInfo.BooDHCP ? "0.0.0.0" : ipAddressInfo.GetIPAddress(IPAddressInfoModel.SUBNETMASK); 
            
            #endregion
            #region Web
            jsonConfigFileModel.Web = new JSonConfigLobby.Web();
            jsonConfigFileModel.Web.Port = doorStationModel.IntWebPort;
            #endregion
            #region RTSP
            jsonConfigFileModel.RTSP = new JSonConfigLobby.RTSP();
            // The RTSP port is a fixed 554 and is not read from the door station model.
            jsonConfigFileModel.RTSP.Port = 554;
            #endregion
            #region AccessControlGeneral
            jsonConfigFileModel.AccessControlGeneral = new JSonConfigDoor.AccessControlGeneralDS();
            jsonConfigFileModel.AccessControlGeneral.SnapshotUpload = doorStationModel.BooACManagerAutoSnapshot;

            // The unlock hold time and the reload interval are copied unchanged from the model,
            // with no range check here.
            jsonConfigFileModel.AccessControlGeneral.UnlockHoldInterval = doorStationModel.IntUnlockSignalOutputTime;
            jsonConfigFileModel.AccessControlGeneral.UnlockReloadInterval = doorStationModel.IntUnlockPermissionInterval;
            jsonConfigFileModel.AccessControlGeneral.OpenDoorByCardEnable = doorStationModel.BooCardReadEnable;
            jsonConfigFileModel.AccessControlGeneral.CheckSensorBeforeLock = doorStationModel.BooCheckDoorSensorSignalBeforeLock;
            // CheckSensorTime is fixed at 30 whatever the model holds; only the enable flag above
            // comes from the model.
            jsonConfigFileModel.AccessControlGeneral.CheckSensorTime = 30; //Default = 30: Depend on JSON
            #endregion
            #region Dtmf
            jsonConfigFileModel.Dtmf = new JSonConfigDoor.DtmfDS();
            jsonConfigFileModel.Dtmf.OpenPassword = doorStationModel.StrDoorOpeningCommand;
            #endregion
            #region NTP
            jsonConfigFileModel.NTP = new JSonConfigLobby.NTP();
            jsonConfigFileModel.NTP.Address = doorStationModel.StrNTPServer;
            jsonConfigFileModel.NTP.Enable = doorStationModel.BooNTPConfig;
            // TimeZone receives the model's index value, not a zone name or offset.
            jsonConfigFileModel.NTP.Port = doorStationModel.IntSystemTimePort;
            jsonConfigFileModel.NTP.TimeZone = doorStationModel.IntTimeZoneIndex;
            jsonConfigFileModel.NTP.UpdatePeriod = doorStationModel.IntUpdatePeriod;
          
            #endregion
            #region NAS
            // The NAS list always gets exactly two entries in this order: first the door station's
            // own network storage settings, then the server read from the config file.
            jsonConfigFileModel.NAS = new List<JSonConfigLobby.NAS>();
            var NASDoorStation = new JSonConfigLobby.NAS();
            NASDoorStation.Address = doorStationModel.StrNetworkConfigIPAddress;
            NASDoorStation.Enable = true;
            NASDoorStation.Password = doorStationModel.StrNetworkConfigPassword;
            NASDoorStation.Port = doorStationModel.IntNetworkConfigPort;
            NASDoorStation.UserName = doorStationModel.StrNetworkConfigUsername;
            var NASNasServer = new JSonConfigLobby.NAS();
            // The config file fills this entry first, and Enable is set afterwards, so it ends up
            // true whatever the file held.
            CMFunction.GetNasFromConfigFile(NASNasServer);
            NASNasServer.Enable = true;
            jsonConfigFileModel.NAS.Add(NASDoorStation);
            jsonConfigFileModel.NAS.Add(NASNasServer);
            #endregion
            #region Account
            // The account list is created even when LstUser is null, so the serialized JSON has an
            // empty Account array in that case.
            jsonConfigFileModel.Account = new List<JSonConfigLobby.Account>();
            if (doorStationModel.LstUser != null)
            {
                foreach (var item in doorStationModel.LstUser)
                {
                    // Users with a null or empty username are skipped. Group, remark and password
                    // are copied as they are, so a named user with an empty password still
                    // produces an account.
                    if (!string.IsNullOrEmpty(item.StrUsername))
                    {
                        var Account = new JSonConfigLobby.Account();
                        Account.Group = item.StrGroupname;
                        Account.Memo = item.StrRemark;
                        Account.Name = item.StrUsername;
                        Account.Password = item.StrPassword;
                        jsonConfigFileModel.Account.Add(Account);
                    }

                }
                // The generated account is inserted at index 1, or at index 0 when no named user
                // was collected above. It is added only when LstUser is non-null, so a
                // null user list yields no accounts and no stored stream password.
                int intGeneratedIndex = Math.Min(1, jsonConfigFileModel.Account.Count);
                jsonConfigFileModel.Account.Insert(intGeneratedIndex, CreateAccount888888(false, strDoorName));
                // That index is read back because that is where the generated account was inserted.
                // Only the first password stored for a door name is kept, so a later run with the
                // same strDoorName does not overwrite it.
                if (!_dicLobbyDoorRtspPassword.ContainsKey(strDoorName))
                {
                    _dicLobbyDoorRtspPassword.Add(strDoorName, jsonConfigFileModel.Account[intGeneratedIndex].Password);
                }
            }
            #endregion

            #region MyRegion
            // The extra stream reuses mainWidth and mainHeight as out targets. The main values
            // must therefore be copied into MainFormat before the second GetVideoResolution call
            // overwrites them.
            jsonConfigFileModel.Encode = new JSonConfigLobby.Encode();
            jsonConfigFileModel.Encode.MainFormat = new JSonConfigLobby.FormatVideoMain();
            jsonConfigFileModel.Encode.MainFormat.FPS = doorStationModel.IntFrameRateMain;
            jsonConfigFileModel.Encode.MainFormat.BitRate = GetBitRate(doorStationModel.StrBitRateMain);
            int mainWidth, mainHeight;
            GetVideoResolution(doorStationModel.StrVideoFormatMain, out mainWidth, out mainHeight);
            jsonConfigFileModel.Encode.MainFormat.Width = mainWidth;
            jsonConfigFileModel.Encode.MainFormat.Height = mainHeight;
            jsonConfigFileModel.Encode.ExtraFormat = new JSonConfigLobby.FormatVideoExtra();
            jsonConfigFileModel.Encode.ExtraFormat.BitRate = GetBitRate(doorStationModel.StrBitRateExtra);
            jsonConfigFileModel.Encode.ExtraFormat.FPS = doorStationModel.IntFrameRateExtra;
            // After this call the two variables hold the extra stream's resolution, not the main
            // one.
            GetVideoResolution(doorStationModel.StrVideoFormatExtra, out mainWidth, out mainHeight);
            jsonConfigFileModel.Encode.ExtraFormat.Width = mainWidth;
            jsonConfigFileModel.Encode.ExtraFormat.Height = mainHeight;

            #endregion
            #region VTOCall
            jsonConfigFileModel.VTOCall = new JSonConfigLobby.VTOCall();
            // The room code takes precedence. For example, strRoomCode "101" gives ExtensionNo
            // "101" and RoomNumber strDoorName, even if strCallConnectExtension is set. Only when
            // the room code is empty is the extension used, paired with strCallName. If both are
            // empty, both fields are empty strings.
            if (!string.IsNullOrEmpty(strRoomCode))
            {
                jsonConfigFileModel.VTOCall.ExtensionNo = strRoomCode;
                jsonConfigFileModel.VTOCall.RoomNumber = strDoorName;
            }
            else if(!string.IsNullOrEmpty(strCallConnectExtension))
            {
                jsonConfigFileModel.VTOCall.ExtensionNo = strCallConnectExtension;
                jsonConfigFileModel.VTOCall.RoomNumber = strCallName;
            }
            else
            {
                jsonConfigFileModel.VTOCall.ExtensionNo = string.Empty;
                jsonConfigFileModel.VTOCall.RoomNumber = string.Empty;
            }
               
            #endregion
            #region FlashLight
            jsonConfigFileModel.FlashLight = new JSonConfigLobby.FlashLight();
            jsonConfigFileModel.FlashLight.Sensitivity = doorStationModel.IntSensitivityOfFillLight;

            #endregion
            #region VideoColor
            
            // VideoColor is a list holding one inner list with two entries: the model's
            // brightness, contrast, hue and saturation first, then a second entry fixed at 50 for
            // all four.
            jsonConfigFileModel.VideoColor = new List<List<JSonConfigLobby.VideoColor>>();
            jsonConfigFileModel.VideoColor.Add(new List<JSonConfigLobby.VideoColor>());

            var videoColorJanSh = new JSonConfigLobby.VideoColor();
            videoColorJanSh.Brightness = doorStationModel.IntBrightness;
            videoColorJanSh.Contrast = doorStationModel.IntContrast;
            videoColorJanSh.Hue = doorStationModel.IntHue;
            videoColorJanSh.Saturation = doorStationModel.IntSaturation;

            var videoColor2 = new JSonConfigLobby.VideoColor();
            videoColor2.Brightness = 50;//Default
            videoColor2.Contrast = 50;//Default
            videoColor2.Hue = 50;//Default
            videoColor2.Saturation = 50;//Default

            jsonConfigFileModel.VideoColor[0].Add(videoColorJanSh);
            jsonConfigFileModel.VideoColor[0].Add(videoColor2);
           
            #endregion
            #region Registar
            jsonConfigFileModel.Registar = new List<Registar>();
            var registar = new Registar();
            // ServerType depends only on BooCB: true writes the first literal, false writes "VTO".
            registar.ServerType = commonInfo.BooCB ? "Panasonic" : "VTO";
            jsonConfigFileModel.Registar.Add(registar);
            #endregion
            #region AutoMaintain
            // All automatic maintenance values are fixed. Reboot is enabled with day 2, hour 2 and
            // minute 0, while shutdown and startup use day -1 with zero times. None of them come
            // from the model.
            jsonConfigFileModel.AutoMaintain = new JSonConfigLobby.AutoMaintain();
            jsonConfigFileModel.AutoMaintain.AutoRebootDay = 2;// Default
            jsonConfigFileModel.AutoMaintain.AutoRebootEnable = true;
            jsonConfigFileModel.AutoMaintain.AutoRebootHour = 2;
            jsonConfigFileModel.AutoMaintain.AutoRebootMinute = 0;
            jsonConfigFileModel.AutoMaintain.AutoShutdownDay = -1;
            jsonConfigFileModel.AutoMaintain.AutoShutdownHour = 0;
            jsonConfigFileModel.AutoMaintain.AutoShutdownMinute = 0;
            jsonConfigFileModel.AutoMaintain.AutoStartUpDay = -1;
            jsonConfigFileModel.AutoMaintain.AutoStartUpHour = 0;
            jsonConfigFileModel.AutoMaintain.AutoStartUpMinute = 0;
            #endregion
            #region Locales
            jsonConfigFileModel.Locales = new JSonConfigLobby.Locales();
            jsonConfigFileModel.Locales.DSTEnable = false; // Default
            // DST stays disabled, and its start and end times are fixed values not taken from the
            // model.
            jsonConfigFileModel.Locales.DSTEnd = new JSonConfigLobby.Time();
            jsonConfigFileModel.Locales.DSTEnd.Day = 2;
            jsonConfigFileModel.Locales.DSTEnd.Hour = 0;
            jsonConfigFileModel.Locales.DSTEnd.Minute = 0;
            jsonConfigFileModel.Locales.DSTEnd.Month = 1;
            jsonConfigFileModel.Locales.DSTEnd.Week = 0;
            jsonConfigFileModel.Locales.DSTEnd.Year = 2016;
            jsonConfigFileModel.Locales.DSTStart = new JSonConfigLobby.Time();
            jsonConfigFileModel.Locales.DSTStart.Day = 1;
            jsonConfigFileModel.Locales.DSTStart.Hour = 0;
            jsonConfigFileModel.Locales.DSTStart.Minute = 0;
            jsonConfigFileModel.Locales.DSTStart.Month = 1;
            jsonConfigFileModel.Locales.DSTStart.Week = 0;
            jsonConfigFileModel.Locales.DSTStart.Year = 2016;
            // TimeFormat is built in two steps: the date pattern is assigned here and the time
            // pattern is appended below. For example, "Day-Month-Year" with "12-Hour Standard"
            // yields "dd-MM-yyyy hh:mm:ss". StrDateFormat must not be null, because Equals is
            // called on it, and the match is exact and case-sensitive.
            if (doorStationModel.StrDateFormat.Equals("Year-Month-Day"))
                jsonConfigFileModel.Locales.TimeFormat = "yyyy-MM-dd";
            else if (doorStationModel.StrDateFormat.Equals("Month-Day-Year"))
                jsonConfigFileModel.Locales.TimeFormat = "MM-dd-yyyy";
            else if (doorStationModel.StrDateFormat.Equals("Day-Month-Year"))
                jsonConfigFileModel.Locales.TimeFormat = "dd-MM-yyyy";
            else
            {
                // After the message box, generation continues and the method still returns 0.
                // TimeFormat keeps whatever value it had, and the time pattern is still appended
                // below.
                MessageBox.Show("Date Format of Door Station is wrong, Please check!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The += runs whether or not a date pattern was matched above. StrTimeFormat must not
            // be null for the same reason as the date format.
            if (doorStationModel.StrTimeFormat.Equals("24-Hour Standard"))
                jsonConfigFileModel.Locales.TimeFormat += " HH:mm:ss";
            else if (doorStationModel.StrTimeFormat.Equals("12-Hour Standard"))
                jsonConfigFileModel.Locales.TimeFormat += " hh:mm:ss";
            else
            {
                // As with the date format, the error is only shown, and the date pattern alone
                // remains in TimeFormat.
                MessageBox.Show("Time Format of Door Station is wrong, Please check!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion
            #region VTOBasicInfo
            jsonConfigFileModel.VTOBasicInfo = new JSonConfigDoor.VTOBasicInfoDoor();
            // The door code is written here as the station number and is used again as the SIP
            // AuthID and UserID below.
            jsonConfigFileModel.VTOBasicInfo.Number = strDoorCode;

            #endregion
            #region VideoInOptions
            jsonConfigFileModel.VideoInOptions = new List<JSonConfigLobby.VideoInOptions>();
            var VideoInOption = new JSonConfigLobby.VideoInOptions();
            // Backlight maps "Off" to 0, "Backlight" to 1 and "Wide dynamic" to 2. Any other text,
            // including a different letter case, maps to 3.
            if (doorStationModel.StrBacklightMode.Equals("Off"))
            {
                VideoInOption.Backlight = 0;
            }
            else if (doorStationModel.StrBacklightMode.Equals("Backlight"))
            {
                VideoInOption.Backlight = 1;
            }
            else if (doorStationModel.StrBacklightMode.Equals("Wide dynamic"))
            {
                VideoInOption.Backlight = 2;
            }
            else
            {
                VideoInOption.Backlight = 3;
            }

            // DayNightColor maps "Colorful" to 0 and "Auto" to 1; every other value becomes 2.
            if (doorStationModel.StrDayNightMode.Equals("Colorful"))
            {
                VideoInOption.DayNightColor = 0;
            }
            else if (doorStationModel.StrDayNightMode.Equals("Auto"))
            {
                VideoInOption.DayNightColor = 1;
            }
            else
            {
                VideoInOption.DayNightColor = 2;
            }
            VideoInOption.Flip = doorStationModel.BooFlip;
            VideoInOption.Gain = doorStationModel.IntGainAuto;
            VideoInOption.Mirror = doorStationModel.BooMirror;
            // Only the exact text "Off" is rewritten to "Disable"; every other scene mode is
            // copied as it is. Because == is used, a null scene mode passes through as null
            // instead of throwing.
            VideoInOption.WhiteBalance = doorStationModel.StrSceneMode == "Off" ? "Disable" : doorStationModel.StrSceneMode;

            jsonConfigFileModel.VideoInOptions.Add(VideoInOption);
            #endregion
            #region VTOCallInfo
            jsonConfigFileModel.VTOCallInfo = new JSonConfigLobby.VTOCallInfo();
            jsonConfigFileModel.VTOCallInfo.GroupCallEnable = true;
            #endregion
            #region SIP
            jsonConfigFileModel.SIP = new JSonConfigLobby.SIP();
            // The SIP section is written with Enable false, but it still carries the door code
            // credentials, the SIP server address from the config file and port 5060 for both the
            // local and server sides.
            jsonConfigFileModel.SIP.AuthID = strDoorCode;
            jsonConfigFileModel.SIP.AuthPassword = strDoorPass;
            jsonConfigFileModel.SIP.Enable = false;
            jsonConfigFileModel.SIP.LocalSIPPort = 5060;
            jsonConfigFileModel.SIP.RegisterRealm = string.Empty;
            jsonConfigFileModel.SIP.SIPServer = ipAddressInfo.GetIPAddress(IPAddressInfoModel.SIP_SERVER_ADDRESS);
            jsonConfigFileModel.SIP.SIPServerPort = 5060;
            jsonConfigFileModel.SIP.UserEnable = true;
            jsonConfigFileModel.SIP.UserID = strDoorCode;
            jsonConfigFileModel.SIP.UserType = 0;

            #endregion
            #region AudioInputVolume
            // AudioInputVolume always has four entries: microphone, speaker, then two fixed 60
            // values. The serialized list is passed to TrimJsonList after serialization.
            jsonConfigFileModel.AudioInputVolume = new List<int>() { doorStationModel.IntMicVolume, doorStationModel.IntSpeakerVolume, 60, 60 };
            #endregion
            #region VandalProof

            jsonConfigFileModel.VandalProof = new JSonConfigLobby.VandalProof();
            // The alarm is enabled only for the exact, case-sensitive text "Auto", and
            // StrVandalProofSetting must not be null.
            jsonConfigFileModel.VandalProof.AlarmEnable = doorStationModel.StrVandalProofSetting.Equals("Auto");
            #endregion
            #region Building

            jsonConfigFileModel.Building = new JSonConfigDoor.BuildingDS();
            // BuildingName takes strDoorName, the same value used as the key for the stored
            // password.
            jsonConfigFileModel.Building.BuildingName = strDoorName;

            #endregion
            // The whole object is serialized once, with indented formatting. The string edits
            // below then run in order on that text, and the method returns 0 on every path, with
            // the result delivered only through the ref parameter.
            strJSONConfigData = JsonConvert.SerializeObject(jsonConfigFileModel, Formatting.Indented);
            // Newtonsoft escapes every backslash as two characters. As for the room monitors, only a
            // pair before a slash is collapsed into one, so "\\/" is written as "\/"; a value
            // containing "a\b" stays "a\\b".
            strJSONConfigData = strJSONConfigData.Replace("\\\\/", "\\/");
            // TrimJsonList is given the key with its quotes, as it appears in the serialized text,
            // and it runs after the escape replacement above; its result replaces the whole string
            // each time.
            strJSONConfigData = TrimJsonList(strJSONConfigData, "\"AudioInputVolume\"");
            strJSONConfigData = TrimJsonList(strJSONConfigData, "\"DnsServers\"");
            return 0;
        }
    }
}
