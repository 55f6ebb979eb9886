/*
 * Turns building, floor, room and equipment settings into info models and assigns SIP and ONVIF
 * passwords, extension codes and static IP addresses to room monitors, doors and equipment. The
 * constructor reads the values saved by an earlier run from the option folder, or deletes them for
 * a clean start. ConvertCommonInfo handles the common equipment. ConvertBuildingInfo, given that
 * result, handles the buildings, runs GenExtensionCode and then GenIP, and saves the merged maps
 * so that renamed items keep their values on the next run. The CSV and JSON writers then export
 * the finished models.
 */
using PCtool.Common;
using PCtool.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using PCtool.View;
using System.Xml;
using CSVFileLib;

namespace PCtool.Present
{
    /// <summary>
    /// All working state lives in instance maps that the constructor fills and the Convert methods
    /// change. The two static fields are the exception: every instance shares them, and other code
    /// can read them after a conversion.
    /// </summary>
    public class BuildingInfoConverting
    {
        /// <summary>
        /// Project path read once, when the object is created. The JSON writers put their files
        /// here and create the folder first if it is missing. A later change to
        /// StartApplicationForm.strCurProjectPath does not reach this instance.
        /// </summary>
        private string strJsonDirectory = StartApplicationForm.strCurProjectPath;
        /// <summary>
        /// Set in the constructor only when a project name exists; otherwise it stays empty.
        /// </summary>
        private string strFullPathPhonebook = string.Empty;
        /// <summary>
        /// Filled by CreateDirectory, which the constructor calls. Every CSV writer appends its
        /// file-name constant to this string, so the writers depend on construction having run
        /// CreateDirectory.
        /// </summary>
        private string strCsvDirectory = string.Empty;

        /// <summary>
        /// One group value per row of IP_Table.csv. The constructor pairs these values by position
        /// with the entries of _dicIPAddress.
        /// </summary>
        private List<string> lstGroup = new List<string>();
        /// <summary>
        /// Current SIP passwords. Equipment is keyed by terminal type plus name, monitors by "RM_"
        /// + room name + "_" + the 1-based device number, and doors by "Door_" + room name.
        /// ConvertCommonInfo and ConvertBuildingInfo both add to it, and ConvertBuildingInfo saves
        /// it.
        /// </summary>
        private Dictionary<string, string> _dicSIPPassword;
        private Dictionary<string, string> _dicONVIFPassword;
        /// <summary>
        /// Keys of the loaded SipPassword.csv in file order. The matching index field records the
        /// position last found with IndexOf; -1 means no lookup has hit yet.
        /// </summary>
        private List<string> lstKeySIPPassword = new List<string>();
        private int iIndexKeySIPPassword = -1;
        /// <summary>
        /// Current extension codes. Equipment is keyed by terminal type plus name, room codes by
        /// the bare room name, monitors by "RM_" + room name + "_" + the 0-based device index, and
        /// doors by "DS_" + room name.
        /// </summary>
        private Dictionary<string, string> _dicExtension7X;
        private List<string> lstKeyExtension = new List<string>();
        private int iIndexKeyExt = -1;
        /// <summary>
        /// Current static IP addresses. Monitors are keyed by "RM_" + room name + "_" + the 0-based
        /// index, doors by "DS_" + room name, and equipment by terminal type plus name.
        /// </summary>
        private Dictionary<string, string> _dicIPAddress;
        private int iIndexONVIFPassword = -1;
        /// <summary>
        /// Group label for each IP key, as GenIP sets it: "1" for the lobby server, "2" for
        /// addresses from the first range and "3" for addresses from the second range. It is
        /// written with the IP table.
        /// </summary>
        private Dictionary<string, string> _dicGroup;
        /// <summary>
        /// Counters where the extension and IP ranges stopped on the last run. A field holding -1
        /// means nothing was saved.
        /// </summary>
        private LastIPExtension _lastIPExtension = null;
        /// <summary>
        /// The Old maps come from the .bin files of the previous run. A renamed item looks up its
        /// old name here to carry its earlier password, extension or IP over to its new key.
        /// </summary>
        private Dictionary<string, string> _dicOldSIPPassword;
        private Dictionary<string, string> _dicOldExtension;
        private Dictionary<string, string> _dicOldOnVifPassword;
        private Dictionary<string, string> _dicOldIPAddress;

        private List<string> lstKeyOnVifPassword = new List<string>();
        private List<string> lstKeyIPAddress = new List<string>();


        /// <summary>
        /// Folder for every saved map, the IP table and the counters. The path is fixed when the
        /// object is created.
        /// </summary>
        private string strOptionFolderPath = Path.Combine(StartApplicationForm.strCurProjectPath, CMConstant.OPTION_FOLDER);

        /// <summary>
        /// Scratch holder for the password generated most recently.
        /// </summary>
        private string _strPassword = string.Empty;
        private CSVPresent csvPresent = new CSVPresent();

        /// <summary>
        /// Shared by all instances. At the end of a successful ConvertBuildingInfo it refers to the
        /// same dictionary object as that instance's extension map.
        /// </summary>
        public static Dictionary<string, string> dicExtensionNo = new Dictionary<string, string>();
        /// <summary>
        /// Shared result of StoreMonitorSetting_JSON. It holds one merged entry for the common
        /// equipment and one for each building that produced entries.
        /// </summary>
        public static List<TerminalJSONMonitorSetting> lstTerminalJSONMonitorSetting;
        /// <summary>
        /// booCleanData true deletes the saved files through CleanBackupData and leaves all maps
        /// empty. False loads each map from its file when that file exists. The null checks after
        /// the loads replace any map that was not read with an empty one.
        /// </summary>
        public BuildingInfoConverting(bool booCleanData)
        {
            // The current maps start as null so the checks below can tell "no file was read" apart
            // from "a file was read".
            _dicSIPPassword = null;
            _dicONVIFPassword = null;
            _dicExtension7X = null;
            _dicIPAddress = null;
            _dicGroup = null;
            // The old maps start empty. They are replaced only when their .bin file is read.
            _dicOldSIPPassword = new Dictionary<string, string>();
            _dicOldExtension = new Dictionary<string, string>();
            _dicOldOnVifPassword = new Dictionary<string, string>();
            _dicOldIPAddress = new Dictionary<string, string>();

            if(StartApplicationForm.strCurNameProject != null)
            {
                strFullPathPhonebook = Path.Combine(CMConstant.ROOT_FOLDER_PATH, StartApplicationForm.strCurNameProject, "PhoneBook");
            }

            // This runs before any load, and every load below also tests !booCleanData. A clean
            // start therefore never reads old values, even if a delete failed silently.
            if(booCleanData)
            {
                CleanBackupData();
            }

            // Keys are copied in file order into lstKeySIPPassword so later code can find a key's
            // position with IndexOf. The index is reset to -1 to mean no position found yet.
            if (!booCleanData && File.Exists(Path.Combine(strOptionFolderPath, "SipPassword.csv")))
            {
                _dicSIPPassword = csvPresent.ReadCSVFromDic(Path.Combine(strOptionFolderPath, "SipPassword.csv"));
                foreach (var lstKeySIP in _dicSIPPassword)
                {
                    lstKeySIPPassword.Add(lstKeySIP.Key);
                }
                iIndexKeySIPPassword = -1;
            }
            // Without a SIP password file, the old SIP map and the key list are reset as well. The
            // OldSipPassword.bin load comes after this reset, so a saved old SIP map still
            // survives.
            if (_dicSIPPassword == null)
            {
                _dicSIPPassword = new Dictionary<string, string>();
                _dicOldSIPPassword = new Dictionary<string, string>();
                lstKeySIPPassword = new List<string>();
                
            }

            // The .bin files hold the merged maps that ConvertBuildingInfo wrote last time. The
            // cast expects a string-to-string dictionary.
            if (!booCleanData && File.Exists(Path.Combine(strOptionFolderPath, "OldSipPassword.bin")))
            {
                _dicOldSIPPassword = (Dictionary<string, string>)CMFunction.DeserializeObject(Path.Combine(strOptionFolderPath, "OldSipPassword.bin"));
            }
            if (_dicOldSIPPassword == null)
            {
                _dicOldSIPPassword = new Dictionary<string, string>();
            }

            if (!booCleanData && File.Exists(Path.Combine(strOptionFolderPath, "OldExtension.bin")))
            {
                _dicOldExtension = (Dictionary<string, string>)CMFunction.DeserializeObject(Path.Combine(strOptionFolderPath, "OldExtension.bin"));
            }
            if (_dicOldExtension == null)
            {
                _dicOldExtension = new Dictionary<string, string>();
            }

            // The old ONVIF map is loaded here, before the check on OnvifPassword.csv. If that CSV
            // is missing, the reset below discards whatever was read.
            if (!booCleanData && File.Exists(Path.Combine(strOptionFolderPath, "OldOnvifPassword.bin")))
            {
                _dicOldOnVifPassword = (Dictionary<string, string>)CMFunction.DeserializeObject(Path.Combine(strOptionFolderPath, "OldOnvifPassword.bin"));
            }
            // The old IP map has no separate null fallback. It keeps the empty map from the top of
            // the constructor unless OldIP.bin is read. The IP.csv check below can then reset it.
            if (!booCleanData && File.Exists(Path.Combine(strOptionFolderPath, "OldIP.bin")))
            {
                _dicOldIPAddress = (Dictionary<string, string>)CMFunction.DeserializeObject(Path.Combine(strOptionFolderPath, "OldIP.bin"));
            }
            if (_dicOldOnVifPassword == null)
            {
                _dicOldOnVifPassword = new Dictionary<string, string>();
            }

            // ONVIF passwords follow the same pattern as SIP: keys are copied in file order and
            // the index starts at -1.
            if (!booCleanData && File.Exists(Path.Combine(strOptionFolderPath, "OnvifPassword.csv")))
            {
                _dicONVIFPassword = csvPresent.ReadCSVFromDic(Path.Combine(strOptionFolderPath, "OnvifPassword.csv"));
                foreach (var lstKeyONVIF in _dicONVIFPassword)
                {
                    lstKeyOnVifPassword.Add(lstKeyONVIF.Key);
                }
                iIndexONVIFPassword = -1;
            }
            if (_dicONVIFPassword == null)
            {
                _dicONVIFPassword = new Dictionary<string, string>();
                _dicOldOnVifPassword = new Dictionary<string, string>();
                lstKeyOnVifPassword = new List<string>();
            }

            // Extension codes load the same way. A missing Extension.csv also clears the old
            // extension map loaded above, because that reset comes after the OldExtension.bin
            // load.
            if (!booCleanData && File.Exists(Path.Combine(strOptionFolderPath, "Extension.csv")))
            {
                _dicExtension7X = csvPresent.ReadCSVFromDic(Path.Combine(strOptionFolderPath, "Extension.csv"));
                foreach (var lstKeyEx in _dicExtension7X)
                {
                    lstKeyExtension.Add(lstKeyEx.Key);
                }
                iIndexKeyExt = -1;
            }
            if (_dicExtension7X == null)
            {
                _dicExtension7X = new Dictionary<string, string>();
                _dicOldExtension = new Dictionary<string, string>();
                lstKeyExtension = new List<string>();
            }

            // IP keys are recorded in file order as well. GenIP keeps its IndexOf results in a
            // local variable, not in a field.
            if (!booCleanData && File.Exists(Path.Combine(strOptionFolderPath, "IP.csv")))
            {
                _dicIPAddress = csvPresent.ReadCSVFromDic(Path.Combine(strOptionFolderPath, "IP.csv"));
                foreach (var lstKeyIP in _dicIPAddress)
                {
                    lstKeyIPAddress.Add(lstKeyIP.Key);
                }
            }
            // The old IP map and the IP key list are cleared only when
            // StartApplicationForm.booAddNewDevice is set. Otherwise the addresses from OldIP.bin
            // still serve renamed devices even though IP.csv is missing.
            if (_dicIPAddress == null)
            {
                _dicIPAddress = new Dictionary<string, string>();
                if (StartApplicationForm.booAddNewDevice)
                {
                    _dicOldIPAddress = new Dictionary<string, string>();
                    lstKeyIPAddress = new List<string>();
                }
            }

            // Groups are paired with IPs by position, so they are used only when the group list is
            // non-empty and has exactly as many entries as the IP map. For example, three IPs and
            // three groups give the first IP key the first group, and so on in the IP map's
            // enumeration order. A count mismatch leaves _dicGroup empty.
            if (!booCleanData && File.Exists(Path.Combine(strOptionFolderPath, "IP_Table.csv")))
            {
                lstGroup = csvPresent.ReadCSVFromDicGroupIP(Path.Combine(strOptionFolderPath, "IP_Table.csv"));
                int index = 0;
                if (lstGroup.Count > 0 && _dicIPAddress.Count == lstGroup.Count)
                {
                    _dicGroup = new Dictionary<string, string>();
                    foreach (var valueIP in _dicIPAddress)
                    {
                        _dicGroup.Add(valueIP.Key, lstGroup[index].ToString());
                        index++;
                    }
                }                
            }
            if (_dicGroup == null)
            {
                _dicGroup = new Dictionary<string, string>();
            }

            // If no counter file is read, every field is set to -1. GenExtensionCode and GenIP
            // treat -1 as "start from the default or configured value".
            if(!booCleanData && File.Exists(Path.Combine(strOptionFolderPath, "LastIPExtension.bin")))
            {
                _lastIPExtension = (LastIPExtension)CMFunction.DeserializeObject((Path.Combine(strOptionFolderPath, "LastIPExtension.bin")));
            }
            if (_lastIPExtension == null)
            {
                _lastIPExtension = new LastIPExtension();
                _lastIPExtension.IntLastOutsideExtension = -1;
                _lastIPExtension.IntLastIPBlock3 = -1;
                _lastIPExtension.IntLastIPBlock4 = -1;
                _lastIPExtension.IntLobbyLastIPBlock3 = -1;
                _lastIPExtension.IntLobbyLastIPBlock4 = -1;
            }
            // Called here because it sets strCsvDirectory, which every CSV writer uses. Its
            // true/false result is ignored at this point.
            CreateDirectory();
        }

        /// <summary>
        /// Deletes each saved map, the IP table, LastIPExtension.bin, LobbyDevices.bin and
        /// DoorDevices.bin from the option folder. Each delete has its own try block. A file that
        /// cannot be deleted is left in place, the remaining deletes are still attempted, and no
        /// error reaches the caller.
        /// </summary>
        private void CleanBackupData()
        {
            if (File.Exists(Path.Combine(strOptionFolderPath, "SipPassword.csv")))
            {
                try
                {
                    File.Delete(Path.Combine(strOptionFolderPath, "SipPassword.csv"));
                }
                catch (Exception e)
                {

                }
            }

            if (File.Exists(Path.Combine(strOptionFolderPath, "OnvifPassword.csv")))
            {
                try
                {
                    File.Delete(Path.Combine(strOptionFolderPath, "OnvifPassword.csv"));
                }
                catch (Exception e)
                {

                }
            }

            if (File.Exists(Path.Combine(strOptionFolderPath, "Extension.csv")))
            {
                try
                {
                    File.Delete(Path.Combine(strOptionFolderPath, "Extension.csv"));
                }
                catch (Exception e)
                {

                }
            }

            if (File.Exists(Path.Combine(strOptionFolderPath, "IP.csv")))
            {
                try
                {
                    File.Delete(Path.Combine(strOptionFolderPath, "IP.csv"));
                }
                catch (Exception e)
                {

                }
            }

            if (File.Exists(Path.Combine(strOptionFolderPath, "IP_Table.csv")))
            {
                try
                {
                    File.Delete(Path.Combine(strOptionFolderPath, "IP_Table.csv"));
                }
                catch (Exception e)
                {

                }
            }

            if (File.Exists(Path.Combine(strOptionFolderPath, "LastIPExtension.bin")))
            {
                try
                {
                    File.Delete(Path.Combine(strOptionFolderPath, "LastIPExtension.bin"));
                }
                catch (Exception e)
                {

                }
            }

            if (File.Exists(Path.Combine(strOptionFolderPath, "OldSipPassword.bin")))
            {
                try
                {
                    File.Delete(Path.Combine(strOptionFolderPath, "OldSipPassword.bin"));
                }
                catch (Exception e)
                {

                }
            }

            if (File.Exists(Path.Combine(strOptionFolderPath, "OldExtension.bin")))
            {
                try
                {
                    File.Delete(Path.Combine(strOptionFolderPath, "OldExtension.bin"));
                }
                catch (Exception e)
                {

                }
            }

            if (File.Exists(Path.Combine(strOptionFolderPath, "OldOnvifPassword.bin")))
            {
                try
                {
                    File.Delete(Path.Combine(strOptionFolderPath, "OldOnvifPassword.bin"));
                }
                catch (Exception e)
                {

                }
            }

            if (File.Exists(Path.Combine(strOptionFolderPath, "OldIP.bin")))
            {
                try
                {
                    File.Delete(Path.Combine(strOptionFolderPath, "OldIP.bin"));
                }
                catch (Exception e)
                {

                }
            }

            if (File.Exists(Path.Combine(strOptionFolderPath, "LobbyDevices.bin")))
            {
                try
                {
                    File.Delete(Path.Combine(strOptionFolderPath, "LobbyDevices.bin"));
                }
                catch (Exception e)
                {

                }
            }

            if (File.Exists(Path.Combine(strOptionFolderPath, "DoorDevices.bin")))
            {
                try
                {
                    File.Delete(Path.Combine(strOptionFolderPath, "DoorDevices.bin"));
                }
                catch (Exception e)
                {

                }
            }
        }
        /// <summary>
        /// Copies the counts and flags, then builds one EquipmentInfoModel per common equipment
        /// entry with its SIP and ONVIF passwords. New passwords go into the shared _dicSIPPassword
        /// and _dicONVIFPassword, which ConvertBuildingInfo later saves. Any exception, such as Add
        /// meeting a key that already exists, makes the method call ClearData and return the model
        /// instead of throwing.
        /// </summary>
        public CommonInfoModel ConvertCommonInfo(bool booServerCB, bool booDHCP, BuildingDeviceSettingModel commonDeviceSettingModel, List<EquipmentSettingModel> lstCommonEquipmentSettingModel)
        {
            CommonInfoModel commonInfo = new CommonInfoModel();
            List<EquipmentInfoModel> lstEquipInfo = new List<EquipmentInfoModel>();
            try
            {
                // A null device setting leaves the flags and counts at their defaults, but the
                // equipment is still converted.
                if (commonDeviceSettingModel != null)
                {
                    commonInfo.BooDHCP = booDHCP;
                    commonInfo.BooCB = booServerCB;
                    commonInfo.IntLSCount = commonDeviceSettingModel.IntLobbyNumber;
                    commonInfo.IntIPCCount = commonDeviceSettingModel.IntIPCNumber;
                    commonInfo.IntCCCount = commonDeviceSettingModel.IntCallCenterNumber;
                    commonInfo.BooNVRCount = commonDeviceSettingModel.BooNVRNumber;
                }

                if (lstCommonEquipmentSettingModel != null && lstCommonEquipmentSettingModel.Count > 0)
                {
                    EquipmentInfoModel equipInfo;
                    for (int intOut = 0; intOut < lstCommonEquipmentSettingModel.Count; intOut++)
                    {
                        equipInfo = new EquipmentInfoModel();

                        equipInfo.StrEquipName = lstCommonEquipmentSettingModel[intOut].StrEquipmentName;
                        equipInfo.StrTerminalType = lstCommonEquipmentSettingModel[intOut].StrTerminal;
                        equipInfo.StrName = lstCommonEquipmentSettingModel[intOut].StrName;
                        // StrOldName falls back to terminal type plus name. An item that was never
                        // renamed therefore has StrOldName equal to its key, and a rename shows up
                        // as the two differing. For example, terminal "LS" and name "01" give key
                        // "LS01"; a stored old name "LS02" marks the item as renamed.
                        equipInfo.StrOldName = string.IsNullOrEmpty(lstCommonEquipmentSettingModel[intOut].StrOldName) ? lstCommonEquipmentSettingModel[intOut].StrTerminal + lstCommonEquipmentSettingModel[intOut].StrName : lstCommonEquipmentSettingModel[intOut].StrOldName;

                        // strTmp is the lookup key: the current key when the item was not renamed,
                        // otherwise the old name.
                        string strkey = equipInfo.StrTerminalType + equipInfo.StrName;
                        string strTmp = strkey;
                        if (!strTmp.Equals(equipInfo.StrOldName))
                        {
                            strTmp = equipInfo.StrOldName;
                        }

                        // Case one applies only to an item that was not renamed and already has a
                        // stored password. It reuses that password and records the key's position
                        // in the loaded key list. The second condition rules out renamed items
                        // even when their old name is stored.
                        if (_dicSIPPassword.ContainsKey(strTmp) && strkey.Equals(equipInfo.StrOldName))
                        {
                            equipInfo.StrPwd = _dicSIPPassword[strTmp];
                            iIndexKeySIPPassword = lstKeySIPPassword.IndexOf(strTmp);
                        }
                        else
                        {
                            // Case two covers a new item, or a renamed item with nothing saved
                            // under its old name: it gets a fresh password from
                            // CMFunction.CreatePassword(8, 15, 0). Case three covers a renamed
                            // item with a saved password: it copies that password so the device
                            // keeps its credentials. Either way the entry is added under the new
                            // key, and Add throws if that key is already present.
                            if (strkey.Equals(equipInfo.StrOldName) || !_dicOldSIPPassword.ContainsKey(equipInfo.StrOldName))
                            {
                                _strPassword = CMFunction.CreatePassword(8, 15, 0);
                                equipInfo.StrPwd = _strPassword;
                                _dicSIPPassword.Add(equipInfo.StrTerminalType + equipInfo.StrName, _strPassword);
                            }
                            else
                            {
                                string strOldPassord = _dicOldSIPPassword[equipInfo.StrOldName];
                                equipInfo.StrPwd = strOldPassord;
                                _dicSIPPassword.Add(equipInfo.StrTerminalType + equipInfo.StrName, strOldPassord);
                            }                            
                        }

                        // ONVIF passwords go through the same three cases against the ONVIF maps,
                        // so each item ends up with two independent passwords.
                        if (_dicONVIFPassword.ContainsKey(strTmp) && strkey.Equals(equipInfo.StrOldName))
                        {
                            equipInfo.StrONVIFpassword = _dicONVIFPassword[strTmp];
                            iIndexONVIFPassword = lstKeyOnVifPassword.IndexOf(strTmp);
                        }
                        else
                        {
                            if (strkey.Equals(equipInfo.StrOldName) || !_dicOldOnVifPassword.ContainsKey(equipInfo.StrOldName))
                            {
                                _strPassword = CMFunction.CreatePassword(8, 15, 0);
                                equipInfo.StrONVIFpassword = _strPassword;
                                _dicONVIFPassword.Add(equipInfo.StrTerminalType + equipInfo.StrName, _strPassword);
                            }
                            else
                            {
                                string strOldOnVifPassord = _dicOldOnVifPassword[equipInfo.StrOldName];
                                equipInfo.StrONVIFpassword = strOldOnVifPassord;
                                _dicONVIFPassword.Add(equipInfo.StrTerminalType + equipInfo.StrName, strOldOnVifPassord);
                            }
                        }
                        lstEquipInfo.Add(equipInfo);
                    }
                }

                // Assigned even when the input list was null or empty, so a successful call always
                // leaves a non-null equipment list.
                commonInfo.LstEquipInfo = lstEquipInfo;

            }
            catch (Exception e)
            {
                // The partly built equipment list is dropped. Passwords added to the maps before
                // the failure stay in them.
                commonInfo.ClearData();
            }

            return commonInfo;
        }

        /// <summary>
        /// Builds one BuildingInfoModel and one BuildingEquipInfoModel per building index and
        /// appends them to the caller's lists without clearing those lists first. It then runs
        /// GenExtensionCode and GenIP and writes the merged maps, IP table and counters to the
        /// option folder. The return value is the lstBuildingInfo list object itself, or null when
        /// there are no device settings. Any exception clears both lists and commonInfo.
        /// </summary>
        public List<BuildingInfoModel> ConvertBuildingInfo(bool booServerCB, bool booDHCP, List<List<EquipmentSettingModel>> lstEquipmentSettingModel, List<List<List<DeviceSettingModel>>> lstDeviceSettingModel,
                                                            List<BuildingDeviceSettingModel> lstBuildingDeviceSettingModel,
                                                            ref List<BuildingInfoModel> lstBuildingInfo, ref List<BuildingEquipInfoModel> lstBuildingEquipInfo, ref CommonInfoModel commonInfo)
        {
            try
            {
                // Returning here skips code and IP generation and every file write.
                if (lstDeviceSettingModel == null || lstDeviceSettingModel.Count <= 0)
                {
                    return null;
                }

                BuildingInfoModel buildingInfo;
                BuildingEquipInfoModel buildingEquipInfo;
                List<FloorInfoModel> lstFloorInfo;
                List<EquipmentInfoModel> lstEquipInfo;
                EquipmentInfoModel equipInfo;
                FloorInfoModel floorInfo;
                List<RoomInfoModel> lstRoomInfo;
                RoomInfoModel roomInfo;
                List<DeviceInfoModel> lstDeviceInfo;
                for (int intBuilding = 0; intBuilding < lstDeviceSettingModel.Count; intBuilding++)
                {
                    buildingInfo = new BuildingInfoModel();
                    buildingEquipInfo = new BuildingEquipInfoModel();

                    lstFloorInfo = new List<FloorInfoModel>();
                    lstEquipInfo = new List<EquipmentInfoModel>();
                    // Buildings are numbered from 1 by position. A building without floors still
                    // gets an empty model in both lists, so index i always refers to building i +
                    // 1.
                    buildingInfo.IntBuildingNo = intBuilding + 1;
                    buildingEquipInfo.IntBuildingNo = intBuilding + 1;
                    if (lstDeviceSettingModel[intBuilding].Count > 0)
                    {
                        // The name comes from the home settings only when that list reaches this
                        // index; otherwise StrBuildingName stays unset.
                        if (HomeSettingForm.lstBuildingSettingModel.Count > intBuilding)
                        {
                            buildingInfo.StrBuildingName = HomeSettingForm.lstBuildingSettingModel[intBuilding].StrBuildingName;
                            buildingEquipInfo.StrBuildingName = HomeSettingForm.lstBuildingSettingModel[intBuilding].StrBuildingName;
                        }

                        // The equipment settings are read at the same building index, so once that
                        // outer list is non-empty it needs an entry for every building that has
                        // floors.
                        if (lstEquipmentSettingModel != null && lstEquipmentSettingModel.Count > 0)
                        {
                            for (int intEquip = 0; intEquip < lstEquipmentSettingModel[intBuilding].Count; intEquip++)
                            {
                                equipInfo = new EquipmentInfoModel();
                                equipInfo.StrEquipName = lstEquipmentSettingModel[intBuilding][intEquip].StrEquipmentName;
                                equipInfo.StrTerminalType = lstEquipmentSettingModel[intBuilding][intEquip].StrTerminal;
                                equipInfo.StrName = lstEquipmentSettingModel[intBuilding][intEquip].StrName;
                                // The same old-name fallback as in ConvertCommonInfo applies: an
                                // empty StrOldName means the item was not renamed.
                                equipInfo.StrOldName = string.IsNullOrEmpty(lstEquipmentSettingModel[intBuilding][intEquip].StrOldName) ? lstEquipmentSettingModel[intBuilding][intEquip].StrTerminal + lstEquipmentSettingModel[intBuilding][intEquip].StrName : lstEquipmentSettingModel[intBuilding][intEquip].StrOldName;

                                string strkey = equipInfo.StrTerminalType + equipInfo.StrName;
                                string strTmp = strkey;
                                if (!strTmp.Equals(equipInfo.StrOldName))
                                {
                                    strTmp = equipInfo.StrOldName;
                                }

                                // The three password cases match ConvertCommonInfo and use the
                                // same maps. A building item whose key equals a common item's key
                                // would make Add throw unless that key was reused.
                                if (_dicSIPPassword.ContainsKey(strTmp) && strkey.Equals(equipInfo.StrOldName))
                                {
                                    equipInfo.StrPwd = _dicSIPPassword[strTmp];
                                    iIndexKeySIPPassword = lstKeySIPPassword.IndexOf(strTmp);
                                }
                                else
                                {
                                    if (strkey.Equals(equipInfo.StrOldName) || !_dicOldSIPPassword.ContainsKey(equipInfo.StrOldName))
                                    {
                                        _strPassword = CMFunction.CreatePassword(8, 15, 0);
                                        equipInfo.StrPwd = _strPassword;
                                        _dicSIPPassword.Add(equipInfo.StrTerminalType + equipInfo.StrName, _strPassword);
                                    }
                                    else
                                    {
                                        string strOldPassord = _dicOldSIPPassword[equipInfo.StrOldName];
                                        equipInfo.StrPwd = strOldPassord;
                                        _dicSIPPassword.Add(equipInfo.StrTerminalType + equipInfo.StrName, strOldPassord);
                                    }
                                }

                                if (_dicONVIFPassword.ContainsKey(strTmp) && strkey.Equals(equipInfo.StrOldName))
                                {
                                    equipInfo.StrONVIFpassword = _dicONVIFPassword[strTmp];
                                    iIndexONVIFPassword = lstKeyOnVifPassword.IndexOf(strTmp);
                                }
                                else
                                {
                                    if (strkey.Equals(equipInfo.StrOldName) || !_dicOldOnVifPassword.ContainsKey(equipInfo.StrOldName))
                                    {
                                        _strPassword = CMFunction.CreatePassword(8, 15, 0);
                                        equipInfo.StrONVIFpassword = _strPassword;
                                        _dicONVIFPassword.Add(equipInfo.StrTerminalType + equipInfo.StrName, _strPassword);
                                    }
                                    else
                                    {
                                        string strOldOnVifPassord = _dicOldOnVifPassword[equipInfo.StrOldName];
                                        equipInfo.StrONVIFpassword = strOldOnVifPassord;
                                        _dicONVIFPassword.Add(equipInfo.StrTerminalType + equipInfo.StrName, strOldOnVifPassord);
                                    }
                                }
                                lstEquipInfo.Add(equipInfo);
                            }
                        }
                        buildingEquipInfo.LstEquipInfo = lstEquipInfo;

                        // IntFloorNum equals the number of floor lists. GenIP uses it to walk the
                        // floors from the top down.
                        buildingInfo.IntFloorNum = lstDeviceSettingModel[intBuilding].Count;
                        for (int intFloor = 0; intFloor < lstDeviceSettingModel[intBuilding].Count; intFloor++)
                        {
                            floorInfo = new FloorInfoModel();
                            floorInfo.IntFloorNo = intFloor + 1;

                            floorInfo.IntRoomNum = lstDeviceSettingModel[intBuilding][intFloor].Count;

                            lstRoomInfo = new List<RoomInfoModel>();
                            // Each inner list is one floor's rooms, so a floor's room count is
                            // simply that list's length.
                            for (int intRoom = 0; intRoom < lstDeviceSettingModel[intBuilding][intFloor].Count; intRoom++)
                            {
                                roomInfo = new RoomInfoModel();
                                string strName = lstDeviceSettingModel[intBuilding][intFloor][intRoom].StrRoomName;
                                // With one building, room names stay as entered. With several,
                                // each name gets its building name and CMConstant.ONE_STAR_STRING
                                // in front, so rooms with the same name in different buildings
                                // produce different map keys. The old name is prefixed the same
                                // way, or equals the new name when no old name is recorded.
                                if (lstDeviceSettingModel.Count == 1)
                                {
                                    roomInfo.StrRoomName = strName;
                                    roomInfo.StrOldRoomName = string.IsNullOrEmpty(lstDeviceSettingModel[intBuilding][intFloor][intRoom].StrOldRoomName) ? roomInfo.StrRoomName : lstDeviceSettingModel[intBuilding][intFloor][intRoom].StrOldRoomName;
                                }
                                else
                                {
                                    roomInfo.StrRoomName = lstDeviceSettingModel[intBuilding][intFloor][intRoom].StrBuildingName + CMConstant.ONE_STAR_STRING + strName;
                                    roomInfo.StrOldRoomName = string.IsNullOrEmpty(lstDeviceSettingModel[intBuilding][intFloor][intRoom].StrOldRoomName) ? roomInfo.StrRoomName : lstDeviceSettingModel[intBuilding][intFloor][intRoom].StrBuildingName + CMConstant.ONE_STAR_STRING + lstDeviceSettingModel[intBuilding][intFloor][intRoom].StrOldRoomName;
                                }                                
                                roomInfo.IntRoomNo = intRoom + 1;
                                // This is a preliminary numbering plan: the floor number, preceded
                                // by the 1-based building number when there are several buildings,
                                // followed by CMConstant.TWO_STARS_STRING. Building 2, floor 3
                                // gives "23" plus that suffix. GenExtensionCode overwrites it from
                                // the room code.
                                if (lstDeviceSettingModel.Count == 1)
                                {
                                    roomInfo.StrNumberingPlan = floorInfo.IntFloorNo + CMConstant.TWO_STARS_STRING;
                                }
                                else
                                {
                                    roomInfo.StrNumberingPlan = (intBuilding + 1).ToString() + floorInfo.IntFloorNo + CMConstant.TWO_STARS_STRING;
                                }
                                // IntDoor is copied as given. Later steps differ on it: extensions
                                // and the SIP CSV treat any non-zero value as a door, while IP
                                // assignment and the user container CSV act only on exactly 1.
                                roomInfo.IntDoor = lstDeviceSettingModel[intBuilding][intFloor][intRoom].IntDoor;
                                roomInfo.IntDeviceNum = lstDeviceSettingModel[intBuilding][intFloor][intRoom].IntMonitor;

                                lstDeviceInfo = new List<DeviceInfoModel>();
                                // The check intDevice > 4 caps a room at five devices, numbered 1
                                // to 5, whatever IntMonitor says. IntDeviceNum itself keeps the
                                // unclamped count.
                                for (int intDevice = 0; intDevice < roomInfo.IntDeviceNum; intDevice++)
                                {
                                    if (intDevice > 4)
                                        break;

                                    DeviceInfoModel deviceInfor = new DeviceInfoModel();
                                    deviceInfor.IntDeviceNo = intDevice + 1;
                                    // Device password keys use the 1-based device number, while
                                    // the extension and IP maps use the 0-based list index in the
                                    // same pattern. So "RM_X_1" means the first device of room X
                                    // here but the second device in those maps.
                                    if (_dicSIPPassword.ContainsKey("RM_" + roomInfo.StrOldRoomName + "_" + deviceInfor.IntDeviceNo.ToString()) && roomInfo.StrRoomName.Equals(roomInfo.StrOldRoomName))
                                    {
                                        deviceInfor.StrPwd = _dicSIPPassword["RM_" + roomInfo.StrOldRoomName + "_" + deviceInfor.IntDeviceNo.ToString()];
                                        iIndexKeySIPPassword = lstKeySIPPassword.IndexOf("RM_" + roomInfo.StrOldRoomName + "_" + deviceInfor.IntDeviceNo.ToString());
                                    }
                                    else
                                    {
                                        string tmpKey = "RM_" + roomInfo.StrOldRoomName + "_" + deviceInfor.IntDeviceNo.ToString();
                                        // A renamed room with a password saved under the old key
                                        // copies it to the new key. Every other case gets a new
                                        // password.
                                        if (roomInfo.StrOldRoomName.Equals(roomInfo.StrRoomName) || !_dicOldSIPPassword.ContainsKey(tmpKey))
                                        {
                                            _strPassword = CMFunction.CreatePassword(8, 15, 0);
                                            deviceInfor.StrPwd = _strPassword;
                                            _dicSIPPassword.Add("RM_" + roomInfo.StrRoomName + "_" + deviceInfor.IntDeviceNo.ToString(), _strPassword);
                                        }
                                        else
                                        {
                                            deviceInfor.StrPwd = _dicOldSIPPassword[tmpKey];
                                            _dicSIPPassword.Add("RM_" + roomInfo.StrRoomName + "_" + deviceInfor.IntDeviceNo.ToString(), _dicOldSIPPassword[tmpKey]);
                                        }
                                    }

                                    if (_dicONVIFPassword.ContainsKey("RM_" + roomInfo.StrOldRoomName + "_" + deviceInfor.IntDeviceNo.ToString()) && roomInfo.StrRoomName.Equals(roomInfo.StrOldRoomName))
                                    {
                                        deviceInfor.StrONOVIFpassword = _dicONVIFPassword["RM_" + roomInfo.StrOldRoomName + "_" + deviceInfor.IntDeviceNo.ToString()];
                                        iIndexONVIFPassword = lstKeyOnVifPassword.IndexOf("RM_" + roomInfo.StrOldRoomName + "_" + deviceInfor.IntDeviceNo.ToString());
                                    }
                                    else
                                    {
                                        string tmpKey = "RM_" + roomInfo.StrOldRoomName + "_" + deviceInfor.IntDeviceNo.ToString();
                                        if (roomInfo.StrOldRoomName.Equals(roomInfo.StrRoomName) || !_dicOldOnVifPassword.ContainsKey(tmpKey))
                                        {
                                            _strPassword = CMFunction.CreatePassword(8, 15, 0);
                                            deviceInfor.StrONOVIFpassword = _strPassword;
                                            _dicONVIFPassword.Add("RM_" + roomInfo.StrRoomName + "_" + deviceInfor.IntDeviceNo.ToString(), _strPassword);
                                        }
                                        else
                                        {
                                            deviceInfor.StrONOVIFpassword = _dicOldOnVifPassword[tmpKey];
                                            _dicONVIFPassword.Add("RM_" + roomInfo.StrRoomName + "_" + deviceInfor.IntDeviceNo.ToString(), _dicOldOnVifPassword[tmpKey]);
                                        }
                                    }
                                    lstDeviceInfo.Add(deviceInfor);
                                }
                                // Every room gets a door password under "Door_" + room name,
                                // whether or not it has a door. For a renamed room the fallback
                                // looks in the current SIP map, not the old one, so it finds the
                                // old entry only if SipPassword.csv held it or it was added
                                // earlier in this run.
                                if (_dicSIPPassword.ContainsKey("Door_" + roomInfo.StrOldRoomName) && roomInfo.StrRoomName.Equals(roomInfo.StrOldRoomName))
                                {
                                    roomInfo.StrDoorPWD = _dicSIPPassword["Door_" + roomInfo.StrOldRoomName];
                                    iIndexKeySIPPassword = lstKeySIPPassword.IndexOf("Door_" + roomInfo.StrOldRoomName);
                                }
                                else
                                {
                                    string tmpKey = "Door_" + roomInfo.StrOldRoomName;
                                    if (roomInfo.StrOldRoomName.Equals(roomInfo.StrRoomName) || !_dicSIPPassword.ContainsKey(tmpKey))
                                    {
                                        _strPassword = CMFunction.CreatePassword(8, 15, 0);
                                        roomInfo.StrDoorPWD = _strPassword;
                                        _dicSIPPassword.Add("Door_" + roomInfo.StrRoomName, _strPassword);
                                    }
                                    else
                                    {
                                        roomInfo.StrDoorPWD = _dicSIPPassword[tmpKey];
                                        _dicSIPPassword.Add("Door_" + roomInfo.StrRoomName, _dicSIPPassword[tmpKey]);
                                    }
                                }
                                // Door ONVIF passwords follow the same steps, again checking the
                                // current ONVIF map for the old name.
                                if (_dicONVIFPassword.ContainsKey("Door_" + roomInfo.StrOldRoomName) && roomInfo.StrRoomName.Equals(roomInfo.StrOldRoomName))
                                {
                                    roomInfo.StrONOVIFpassword = _dicONVIFPassword["Door_" + roomInfo.StrOldRoomName];
                                    iIndexONVIFPassword = lstKeyOnVifPassword.IndexOf("Door_" + roomInfo.StrOldRoomName);
                                }
                                else
                                {
                                    string tmpKey = "Door_" + roomInfo.StrOldRoomName;
                                    if (roomInfo.StrOldRoomName.Equals(roomInfo.StrRoomName) || !_dicONVIFPassword.ContainsKey(tmpKey))
                                    {
                                        _strPassword = CMFunction.CreatePassword(8, 15, 0);
                                        roomInfo.StrONOVIFpassword = _strPassword;
                                        _dicONVIFPassword.Add("Door_" + roomInfo.StrRoomName, _strPassword);                                        
                                    }
                                    else
                                    {
                                        roomInfo.StrONOVIFpassword = _dicONVIFPassword[tmpKey];
                                        _dicONVIFPassword.Add("Door_" + roomInfo.StrRoomName, _dicONVIFPassword[tmpKey]);
                                    } 
                                }

                                // The device list holds at most five entries because of the cap
                                // above.
                                roomInfo.LstDeviceInfo = lstDeviceInfo;

                                lstRoomInfo.Add(roomInfo);
                            }
                            floorInfo.LstRoomInfo = lstRoomInfo;
                            lstFloorInfo.Add(floorInfo);
                        }
                        buildingInfo.LstFloorInfo = lstFloorInfo;
                    }

                    // Both models are added even for buildings without floors, which keeps the two
                    // lists the same length and in building order.
                    lstBuildingInfo.Add(buildingInfo);
                    lstBuildingEquipInfo.Add(buildingEquipInfo);
                }           

                // The order matters. GenExtensionCode fills room, monitor, door and equipment
                // codes; GenIP then assigns addresses. Both add to the maps that are saved below,
                // and both change the models in place through the ref lists.
                GenExtensionCode(ref lstBuildingInfo, ref lstBuildingEquipInfo, ref commonInfo, booServerCB);
                GenIP(ref lstBuildingInfo, ref lstBuildingEquipInfo, ref commonInfo, booDHCP, booServerCB);

                // On a clean first run the option folder may not exist yet.
                if(!Directory.Exists(strOptionFolderPath))
                {
                    Directory.CreateDirectory(strOptionFolderPath);
                }

                // MappingDataExt replaces dicTemp on each call, so each pair of writes below sees
                // only the map it just merged.
                Dictionary<string, string> dicTemp = new Dictionary<string, string>();
                

                // Each map is merged with its old counterpart and written twice. The CSV becomes
                // the current map on the next run, and the .bin becomes the old map that renamed
                // items fall back on.
                MappingDataExt(_dicOldSIPPassword, _dicSIPPassword, ref dicTemp);
                        
                csvPresent.WriteDictionaryToFile(dicTemp, Path.Combine(strOptionFolderPath, "SipPassword.csv"));
                CMFunction.SerializeObject(dicTemp, Path.Combine(strOptionFolderPath, "OldSipPassword.bin"));                
                
                MappingDataExt(_dicOldOnVifPassword, _dicONVIFPassword, ref dicTemp);
                    
                csvPresent.WriteDictionaryToFile(dicTemp, Path.Combine(strOptionFolderPath, "OnvifPassword.csv"));
                CMFunction.SerializeObject(dicTemp, Path.Combine(strOptionFolderPath, "OldOnvifPassword.bin"));               
                
                // The extension merge also includes the entries GenExtensionCode wrote back into
                // _dicOldExtension when it renumbered monitors.
                MappingDataExt(_dicOldExtension, _dicExtension7X, ref dicTemp);
                                
                csvPresent.WriteDictionaryToFile(dicTemp, Path.Combine(strOptionFolderPath, "Extension.csv"));
                CMFunction.SerializeObject(dicTemp, Path.Combine(strOptionFolderPath, "OldExtension.bin"));
                
                
                MappingDataExt(_dicOldIPAddress, _dicIPAddress, ref dicTemp);

                csvPresent.WriteDictionaryToFile(dicTemp, Path.Combine(strOptionFolderPath, "IP.csv"));
                CMFunction.SerializeObject(dicTemp, Path.Combine(strOptionFolderPath, "OldIP.bin"));

                // The IP table is written from the merged IP map together with the group labels,
                // and booDHCP and booServerCB are passed through as well.
                csvPresent.WriteIPTable(dicTemp, booDHCP, booServerCB, _dicGroup, Path.Combine(strOptionFolderPath, "IP_Table.csv"));
                
                // Saves the IP counters that GenIP advanced, so a later run with booAddNewDevice
                // can continue from them.
                CMFunction.SerializeObject(_lastIPExtension, Path.Combine(strOptionFolderPath, "LastIPExtension.bin"));

                // The static field now shares this dictionary object, so later changes to
                // _dicExtension7X show through it.
                dicExtensionNo = _dicExtension7X ;
            }
            catch(Exception e)
            {
                // The lists that were passed in are emptied. Files already written before the
                // failure are not rolled back.
                lstBuildingInfo.Clear();
                lstBuildingEquipInfo.Clear();
                commonInfo.ClearData();
            }
            return lstBuildingInfo;
        }

        /// <summary>
        /// Merges an earlier map with a newer one. intersectedItems holds the new pairs that are
        /// not present in dicOld with the same key and value. If no new pair is shared with dicOld,
        /// the result is just dicNew and keys found only in dicOld are dropped. Otherwise the
        /// result is dicOld without the keys in intersectedItems, plus those pairs: changed values
        /// win and old-only keys survive.
        /// </summary>
        public void MappingDataExt(Dictionary<string, string> dicOld, Dictionary<string, string> dicNew, ref Dictionary<string, string> dicResult)
        {
            bool booMatchOldPassword;
            Dictionary<string, string> dicTmpSIP;
            dicResult = new Dictionary<string, string>();
            var intersectedItems = dicNew.Except(dicOld);
            var exceptDict = intersectedItems.ToDictionary(keyItem => keyItem.Key, valueItem => valueItem.Value);
            // This is true when at least one pair of dicNew also exists unchanged in dicOld. An
            // empty dicNew gives false, because 0 == 0 and All over no keys is true, so the result
            // is then the empty dicNew.
            booMatchOldPassword = !(dicNew.Keys.Count == exceptDict.Keys.Count && dicNew.Keys.All(k => exceptDict.ContainsKey(k) &&
                               Object.Equals(exceptDict[k], dicNew[k])));

            if (booMatchOldPassword)
            {
                // For example, old {A:1, B:2} and new {A:1, C:3} give intersectedItems {C:3}; A:1
                // is shared, so the result is {A:1, B:2, C:3}. The old entries whose keys appear
                // in intersectedItems are filtered out first, so ToDictionary never meets a
                // duplicate key.
                dicTmpSIP = dicOld.Where(oldItem => intersectedItems.All(intersectedItem => !intersectedItem.Key.Equals(oldItem.Key))).Union(intersectedItems).ToDictionary(keyItem => keyItem.Key, valueItem => valueItem.Value);
                dicResult = dicTmpSIP;
            }
            else
            { 
                // With no shared pair the new map is passed through as the same object, not a
                // copy. For example, old {A:1} and new {A:9, B:2} give exactly the new map.
                dicResult = dicNew;
            }
        }

        /// <summary>
        /// Gives extension codes to the common equipment and then each building's equipment whose
        /// StrEquipName equals strDeviceType. The codes are written into the equipment objects and
        /// into dicExtension7X under terminal type plus name. intLobbyStartCode is shared by ref
        /// across the calls from GenExtensionCode, so all four device types draw from one running
        /// number.
        /// </summary>
        private void GenerateOtherDeviceType(string strDeviceType, ref int intLobbyStartCode, ref CommonInfoModel commonInfo, ref List<BuildingEquipInfoModel> lstBuildingEquipInfo, ref Dictionary<string, string> dicExtension7X)
        {
            EquipmentInfoModel equipInfo;
            string tmp;
            string strTemp;
            // Unlike the building loop below, this loop assumes commonInfo.LstEquipInfo is set
            // whenever commonInfo is not null.
            if (commonInfo != null)
            {
                foreach (var equipment in commonInfo.LstEquipInfo)
                {                    
                    equipInfo = equipment;                    
                    if (equipInfo.StrEquipName.Equals(strDeviceType))
                    {
                        tmp = equipInfo.StrTerminalType + equipInfo.StrName;
                        strTemp = tmp;
                        if (!strTemp.Equals(equipInfo.StrOldName))
                        {
                            strTemp = equipInfo.StrOldName;
                        }
                        // This is the reuse case again: the item was not renamed and already has a
                        // code in the map, so it keeps that code and records the key's position.
                        if (dicExtension7X.ContainsKey(strTemp) && tmp.Equals(equipInfo.StrOldName))
                        {
                            equipInfo.StrCode = dicExtension7X[strTemp];
                            iIndexKeyExt = lstKeyExtension.IndexOf(strTemp);
                        }
                        else 
                        {
                            // Skips every number already used as a value in the map. The counter
                            // is not advanced after a code is assigned; the next pass of this loop
                            // skips that code because it is now stored. For example, starting at
                            // 97010 with "97010" stored gives 97011, and the next new item skips
                            // 97011 and gets 97012.
                            while (dicExtension7X.ContainsValue(intLobbyStartCode.ToString()))
                            {
                                intLobbyStartCode += 1;
                            }
                            // A renamed item with a code saved under its old name keeps that code,
                            // even though the loop above may already have moved the counter.
                            if (tmp.Equals(equipInfo.StrOldName) || !_dicOldExtension.ContainsKey(equipInfo.StrOldName))
                            {                                
                                equipInfo.StrCode = intLobbyStartCode.ToString();
                                dicExtension7X.Add(equipInfo.StrTerminalType + equipInfo.StrName, equipInfo.StrCode);
                            }
                            else
                            {
                                string strOldExt = _dicOldExtension[equipInfo.StrOldName];
                                equipInfo.StrCode = strOldExt;
                                dicExtension7X.Add(equipInfo.StrTerminalType + equipInfo.StrName, equipInfo.StrCode);
                            }
                        }
                    }
                }
            }
            // Building equipment follows the same steps after all common equipment of this type,
            // so within one type common items come first in the numbering.
            for (int i = 0; i < lstBuildingEquipInfo.Count; i++)
            {
                if (lstBuildingEquipInfo[i].LstEquipInfo != null)
                {
                    foreach (var equipment in lstBuildingEquipInfo[i].LstEquipInfo)
                    {
                        equipInfo = equipment;
                        if (equipInfo.StrEquipName.Equals(strDeviceType))
                        {
                            tmp = equipInfo.StrTerminalType + equipInfo.StrName;
                            strTemp = tmp;
                            if (!strTemp.Equals(equipInfo.StrOldName))
                            {
                                strTemp = equipInfo.StrOldName;
                            }
                            if (dicExtension7X.ContainsKey(strTemp) && tmp.Equals(equipInfo.StrOldName))
                            {
                                equipInfo.StrCode = dicExtension7X[strTemp];
                                iIndexKeyExt = lstKeyExtension.IndexOf(strTemp);
                            }
                            else
                            {
                                while (dicExtension7X.ContainsValue(intLobbyStartCode.ToString()))
                                {
                                    intLobbyStartCode += 1;
                                }
                                if (tmp.Equals(equipInfo.StrOldName) || !_dicOldExtension.ContainsKey(equipInfo.StrOldName))
                                {
                                    equipInfo.StrCode = intLobbyStartCode.ToString();
                                    dicExtension7X.Add(equipInfo.StrTerminalType + equipInfo.StrName, equipInfo.StrCode);                                    
                                }
                                else
                                {
                                    string strOldExt = _dicOldExtension[equipInfo.StrOldName];
                                    equipInfo.StrCode = strOldExt;
                                    dicExtension7X.Add(equipInfo.StrTerminalType + equipInfo.StrName, equipInfo.StrCode);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Numbers the lobby station, door station, call center and SIP phone equipment from one
        /// counter. It then sets room codes, numbering plans and monitor and door extensions and
        /// records them in _dicExtension7X. Rooms are coded only when booMoreThanTenBuilding or
        /// booMoreThanTenFloor stays true, that is unless there are ten or more buildings and some
        /// building has ten or more floors. booServerCB chooses numeric monitor extensions over
        /// room code plus "-" and index.
        /// </summary>
        private void GenExtensionCode(ref List<BuildingInfoModel> lstBuildingInfo, ref List<BuildingEquipInfoModel> lstBuildingEquipInfo, ref CommonInfoModel commonInfo, bool booServerCB)
        {
            bool booMoreThanTenBuilding = true, booMoreThanTenFloor = true;
            string strTemp;
            // 9700 starts a separate pool. Monitors and doors take numbers from it once a floor
            // has run out of numbers below the first code of the floor above. 97010 is the default
            // start for the four equipment types.
            int intMonitorContinuousStartCode = 9700;
            int intLobbyStartCode = 97010;
            if (lstBuildingInfo == null || lstBuildingInfo.Count <= 0)
            {
                return;
            }

            if (lstBuildingInfo.Count >= 10)
            {
                booMoreThanTenBuilding = false;
            }
            // A saved IntLastOutsideExtension replaces the 97010 start.
            if (_lastIPExtension.IntLastOutsideExtension != -1)
            {
                intLobbyStartCode = _lastIPExtension.IntLastOutsideExtension;
            }
            foreach (var buildingInfo in lstBuildingInfo)
            {
                if (buildingInfo.LstFloorInfo == null)
                {
                    continue;
                }

                // booMoreThanTenFloor becomes false at the first building with ten or more floors.
                // Buildings without floors are skipped in this check.
                if (buildingInfo.IntFloorNum >= 10)
                {
                    booMoreThanTenFloor = false;
                    break;
                }
            }

            // The order of these calls sets the order of the shared counter: lobby stations first,
            // then door stations, call centers and SIP phones.
            GenerateOtherDeviceType("Lobby Station", ref intLobbyStartCode, ref commonInfo, ref lstBuildingEquipInfo, ref _dicExtension7X);
            GenerateOtherDeviceType("Door Station", ref intLobbyStartCode, ref commonInfo, ref lstBuildingEquipInfo, ref _dicExtension7X);
            GenerateOtherDeviceType("Call Center", ref intLobbyStartCode, ref commonInfo, ref lstBuildingEquipInfo, ref _dicExtension7X);
            GenerateOtherDeviceType("SIP Phone", ref intLobbyStartCode, ref commonInfo, ref lstBuildingEquipInfo, ref _dicExtension7X);

            if (booMoreThanTenBuilding || booMoreThanTenFloor)
            {
                for (int i = 0; i < lstBuildingInfo.Count; i++)
                {
                    if (lstBuildingInfo[i].LstFloorInfo == null)
                    {
                        continue;
                    }

                    // Floors are handled from the top down. When a floor is coded, the floor above
                    // already has room codes, and intNextCode reads the first of them as the upper
                    // limit for this floor's extra numbers.
                    for (int intFloorIndex = lstBuildingInfo[i].LstFloorInfo.Count - 1; intFloorIndex >= 0; intFloorIndex--)
                    {
                        int intLastCode;
                        int intNextCode;
                        for (int intRoomIndex = 0; intRoomIndex < lstBuildingInfo[i].LstFloorInfo[intFloorIndex].LstRoomInfo.Count; intRoomIndex++)
                        {
                            // With one building the code is the floor number followed by the room
                            // number formatted with CMConstant.TWO_DIGITS_FORMAT_STRING. The
                            // numbering plan becomes the code minus its last two characters plus
                            // TWO_STARS_STRING. If that format gives two digits, floor 3 room 5
                            // yields "305" and the plan "3" plus the suffix.
                            if (lstBuildingInfo.Count == 1)
                            {
                                lstBuildingInfo[i].LstFloorInfo[intFloorIndex].LstRoomInfo[intRoomIndex].StrRoomCode = (intFloorIndex + 1).ToString() + (intRoomIndex + 1).ToString(CMConstant.TWO_DIGITS_FORMAT_STRING);
                                strTemp = lstBuildingInfo[i].LstFloorInfo[intFloorIndex].LstRoomInfo[intRoomIndex].StrRoomCode;
                                lstBuildingInfo[i].LstFloorInfo[intFloorIndex].LstRoomInfo[intRoomIndex].StrNumberingPlan = strTemp.Substring(0, strTemp.Length - 2) + CMConstant.TWO_STARS_STRING;
                            }
                            else
                            {
                                // With up to nine buildings the code is a one-digit building
                                // number followed by the formatted floor and room numbers. Ten or
                                // more buildings reach the other branch only when every floor
                                // count is below ten, so the floor is written unformatted:
                                // building 12, floor 3 gives "123" followed by the room.
                                if (lstBuildingInfo.Count <= 9)
                                {
                                    lstBuildingInfo[i].LstFloorInfo[intFloorIndex].LstRoomInfo[intRoomIndex].StrRoomCode = (i + 1).ToString() + (intFloorIndex + 1).ToString(CMConstant.TWO_DIGITS_FORMAT_STRING) + (intRoomIndex + 1).ToString(CMConstant.TWO_DIGITS_FORMAT_STRING);
                                    strTemp = lstBuildingInfo[i].LstFloorInfo[intFloorIndex].LstRoomInfo[intRoomIndex].StrRoomCode;
                                    lstBuildingInfo[i].LstFloorInfo[intFloorIndex].LstRoomInfo[intRoomIndex].StrNumberingPlan = strTemp.Substring(0, strTemp.Length - 2) + CMConstant.TWO_STARS_STRING;
                                }
                                else
                                {
                                    lstBuildingInfo[i].LstFloorInfo[intFloorIndex].LstRoomInfo[intRoomIndex].StrRoomCode = (i + 1).ToString() + (intFloorIndex + 1).ToString() + (intRoomIndex + 1).ToString(CMConstant.TWO_DIGITS_FORMAT_STRING);
                                    strTemp = lstBuildingInfo[i].LstFloorInfo[intFloorIndex].LstRoomInfo[intRoomIndex].StrRoomCode;
                                    lstBuildingInfo[i].LstFloorInfo[intFloorIndex].LstRoomInfo[intRoomIndex].StrNumberingPlan = strTemp.Substring(0, strTemp.Length - 2) + CMConstant.TWO_STARS_STRING;
                                }
                            }

                            // Room codes are stored under the bare room name. A room that kept its
                            // name overwrites the stored value with the newly computed code. A
                            // renamed room with a code saved under its old name gets that old code
                            // in the map, while StrRoomCode keeps the computed one.
                            if (_dicExtension7X.ContainsKey(lstBuildingInfo[i].LstFloorInfo[intFloorIndex].LstRoomInfo[intRoomIndex].StrOldRoomName) && lstBuildingInfo[i].LstFloorInfo[intFloorIndex].LstRoomInfo[intRoomIndex].StrOldRoomName.Equals(lstBuildingInfo[i].LstFloorInfo[intFloorIndex].LstRoomInfo[intRoomIndex].StrRoomName))
                            {
                                _dicExtension7X[lstBuildingInfo[i].LstFloorInfo[intFloorIndex].LstRoomInfo[intRoomIndex].StrOldRoomName] = strTemp;
                                iIndexKeyExt = lstKeyExtension.IndexOf(lstBuildingInfo[i].LstFloorInfo[intFloorIndex].LstRoomInfo[intRoomIndex].StrOldRoomName);
                            }
                            else
                            {
                                string tmpKey = lstBuildingInfo[i].LstFloorInfo[intFloorIndex].LstRoomInfo[intRoomIndex].StrOldRoomName;
                                if (lstBuildingInfo[i].LstFloorInfo[intFloorIndex].LstRoomInfo[intRoomIndex].StrOldRoomName.Equals(lstBuildingInfo[i].LstFloorInfo[intFloorIndex].LstRoomInfo[intRoomIndex].StrRoomName) || !_dicOldExtension.ContainsKey(tmpKey))
                                {
                                    _dicExtension7X.Add(lstBuildingInfo[i].LstFloorInfo[intFloorIndex].LstRoomInfo[intRoomIndex].StrRoomName, strTemp);
                                }
                                else
                                {
                                    string strOldExt = _dicOldExtension[tmpKey];
                                    strTemp = strOldExt;
                                    _dicExtension7X.Add(lstBuildingInfo[i].LstFloorInfo[intFloorIndex].LstRoomInfo[intRoomIndex].StrRoomName, strTemp);
                                }
                            }
                        }

                        try
                        {
                            // intLastCode starts at the numeric value of the floor's last room
                            // code. A code that does not parse, or a floor with no rooms, gives 0.
                            intLastCode = int.Parse(lstBuildingInfo[i].LstFloorInfo[intFloorIndex].LstRoomInfo[lstBuildingInfo[i].LstFloorInfo[intFloorIndex].LstRoomInfo.Count - 1].StrRoomCode);
                        }
                        catch(Exception e)
                        {
                            intLastCode = 0;
                        }
                        intNextCode = 0;
                        // The top floor gets 98999 as its limit, and so does a floor whose upper
                        // neighbour has no rooms or a non-numeric first code. For example, floor 1
                        // with rooms 101 to 103 under a floor starting at 201 gives intLastCode
                        // 103 and intNextCode 201, which leaves 104 to 200 free.
                        if (intFloorIndex == lstBuildingInfo[i].LstFloorInfo.Count - 1)
                        {
                            intNextCode = 98999;
                        }
                        else
                        {
                            try
                            {
                                intNextCode = int.Parse(lstBuildingInfo[i].LstFloorInfo[intFloorIndex + 1].LstRoomInfo[0].StrRoomCode);
                            }
                            catch(Exception e)
                            {
                                intNextCode = 98999;
                            }
                        }

                        if (booServerCB)
                        {
                            // The first pass loads every monitor code already stored for this
                            // floor, keyed by old room name and 0-based index. It raises
                            // intLastCode to the largest numeric one, so new numbers start above
                            // any code handed out before.
                            foreach (var room in lstBuildingInfo[i].LstFloorInfo[intFloorIndex].LstRoomInfo)
                            {
                                int index = 0;
                                foreach (var monitor in room.LstDeviceInfo)
                                {
                                    if( _dicExtension7X.ContainsKey("RM_" + room.StrOldRoomName + "_" + index.ToString()))
                                    {
                                        monitor.StrDeviceCode = _dicExtension7X["RM_" + room.StrOldRoomName + "_" + index.ToString()];
                                        int intStoredCode;
                                        if (int.TryParse(monitor.StrDeviceCode, out intStoredCode))
                                        {
                                            intLastCode = Math.Max(intLastCode, intStoredCode);
                                        }
                                    }
                                    index++;
                                }
                            }

                            foreach (var room in lstBuildingInfo[i].LstFloorInfo[intFloorIndex].LstRoomInfo)
                            {
                                int index = 0;
                                foreach (var monitor in room.LstDeviceInfo)
                                {

                                    if (_dicExtension7X.ContainsKey("RM_" + room.StrOldRoomName + "_" + index.ToString()))
                                    {
                                        monitor.StrDeviceCode = _dicExtension7X["RM_" + room.StrOldRoomName + "_" + index.ToString()];
                                    }
                                    // Once the free range is used up, rooms with several monitors
                                    // take numbers from the 9700 pool and single-monitor rooms use
                                    // the room code itself.
                                    if (intLastCode >= intNextCode)
                                    {
                                        if (room.LstDeviceInfo.Count > 1)
                                        {
                                            monitor.StrDeviceCode = intMonitorContinuousStartCode.ToString();
                                            intMonitorContinuousStartCode += 1;
                                        }
                                        else
                                        {
                                            monitor.StrDeviceCode = room.StrRoomCode;
                                        }
                                    }
                                    else
                                    {
                                        // Inside the range, a monitor without a stored code in
                                        // both maps gets the next number. A stored code equal to
                                        // the room code is replaced by the next number, and that
                                        // number is written back into the old map so the merge in
                                        // ConvertBuildingInfo saves it. Any other stored code
                                        // stays as read above.
                                        if (room.LstDeviceInfo.Count > 1)
                                        {
                                            if (!_dicExtension7X.ContainsKey("RM_" + room.StrOldRoomName + "_" + index.ToString()) || !_dicOldExtension.ContainsKey("RM_" + room.StrOldRoomName + "_" + index.ToString()))
                                            {
                                                intLastCode += 1;
                                                monitor.StrDeviceCode = intLastCode.ToString();
                                            }
                                            else if (room.StrRoomCode.Equals(_dicExtension7X["RM_" + room.StrOldRoomName + "_" + index.ToString()]))
                                            {
                                                intLastCode += 1;
                                                monitor.StrDeviceCode = intLastCode.ToString();
                                                _dicOldExtension["RM_" + room.StrOldRoomName + "_" + index.ToString()] = monitor.StrDeviceCode;
                                            }
                                        }
                                        else 
                                        {
                                            // A single monitor shares its room's code, and no
                                            // number is used up.
                                            monitor.StrDeviceCode = room.StrRoomCode;
                                        }
                                    }
                                    // The map update follows the usual pattern. An unrenamed key
                                    // is overwritten with the final code. A renamed room takes the
                                    // code saved under its old key, replacing the code computed
                                    // above.
                                    if (_dicExtension7X.ContainsKey("RM_" + room.StrOldRoomName + "_" + index.ToString()) && room.StrRoomName.Equals(room.StrOldRoomName))
                                    {
                                        _dicExtension7X["RM_" + room.StrOldRoomName + "_" + index.ToString()] = monitor.StrDeviceCode;
                                        iIndexKeyExt = lstKeyExtension.IndexOf("RM_" + room.StrOldRoomName + "_" + index.ToString());
                                    }
                                    else
                                    {
                                        string tmpKey = "RM_" + room.StrOldRoomName + "_" + index.ToString();
                                        if (room.StrOldRoomName.Equals(room.StrRoomName) || !_dicOldExtension.ContainsKey(tmpKey))
                                        {
                                            _dicExtension7X.Add("RM_" + room.StrRoomName + "_" + index.ToString(), monitor.StrDeviceCode);
                                        }
                                        else
                                        {
                                            string strOldExt = _dicOldExtension[tmpKey];
                                            monitor.StrDeviceCode = strOldExt;
                                            _dicExtension7X.Add("RM_" + room.StrRoomName + "_" + index.ToString(), monitor.StrDeviceCode);
                                        }
                                    }
                                    index++;
                                }
                            }
                            // Doors are numbered after all monitors on the floor, each taking the
                            // next number, or a 9700-pool number once the range is used up. For
                            // example, rooms 101 to 103, each with one monitor and one door and
                            // nothing stored, get door codes 104, 105 and 106.
                            foreach (var room in lstBuildingInfo[i].LstFloorInfo[intFloorIndex].LstRoomInfo)
                            {
                                if (room.IntDoor != 0)
                                {
                                    intLastCode += 1;
                                    if (intLastCode >= intNextCode)
                                    {
                                        room.DoorCode = intMonitorContinuousStartCode.ToString();
                                        intMonitorContinuousStartCode += 1;
                                    }
                                    else
                                    {
                                        room.DoorCode = intLastCode.ToString();
                                    }

                                    // Door codes are stored under "DS_" + room name. An unrenamed
                                    // door always gets the freshly counted code, even when a
                                    // different one was stored.
                                    if (_dicExtension7X.ContainsKey("DS_" + room.StrOldRoomName) && room.StrRoomName.Equals(room.StrOldRoomName))
                                    {
                                        _dicExtension7X["DS_" + room.StrOldRoomName] = room.DoorCode;
                                        iIndexKeyExt = lstKeyExtension.IndexOf("DS_" + room.StrOldRoomName);
                                    }
                                    else
                                    {
                                        string tmpKey = "DS_" + room.StrOldRoomName;
                                        if (room.StrOldRoomName.Equals(room.StrRoomName) || !_dicOldExtension.ContainsKey(tmpKey))
                                        {
                                            _dicExtension7X.Add("DS_" + room.StrRoomName, room.DoorCode);
                                        }
                                        else
                                        {
                                            string strOldExt = _dicOldExtension[tmpKey];
                                            room.DoorCode = strOldExt;
                                            _dicExtension7X.Add("DS_" + room.StrRoomName, room.DoorCode);
                                        }
                                        
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Without a call server, doors use the same counter and limit as
                            // above, but monitors take room-based codes instead of numbers.
                            foreach (var room in lstBuildingInfo[i].LstFloorInfo[intFloorIndex].LstRoomInfo)
                            {
                                if (room.IntDoor != 0)
                                {
                                    intLastCode += 1;
                                    if (intLastCode >= intNextCode)
                                    {
                                        room.DoorCode = intMonitorContinuousStartCode.ToString();
                                        intMonitorContinuousStartCode += 1;
                                    }
                                    else
                                    {
                                        room.DoorCode = intLastCode.ToString();
                                    }
                                    if (_dicExtension7X.ContainsKey("DS_" + room.StrOldRoomName) && room.StrRoomName.Equals(room.StrOldRoomName))
                                    {
                                        _dicExtension7X["DS_" + room.StrOldRoomName] = room.DoorCode;
                                        iIndexKeyExt = lstKeyExtension.IndexOf("DS_" + room.StrOldRoomName);
                                    }
                                    else 
                                    {
                                        string tmpKey = "DS_" + room.StrOldRoomName;
                                        if (room.StrOldRoomName.Equals(room.StrRoomName) || !_dicOldExtension.ContainsKey(tmpKey))
                                        {
                                            _dicExtension7X.Add("DS_" + room.StrRoomName, room.DoorCode);
                                        }
                                        else
                                        {
                                            string strOldExt = _dicOldExtension[tmpKey];
                                            room.DoorCode = strOldExt;
                                            _dicExtension7X.Add("DS_" + room.StrRoomName, room.DoorCode);
                                        }                                        
                                    }
                                }
                                // A single monitor takes the room code. Several monitors take the
                                // room code plus "-" and the 0-based index, for example "305-0"
                                // and "305-1", so these are not purely numeric.
                                if (room.LstDeviceInfo.Count == 1)
                                {
                                    room.LstDeviceInfo[0].StrDeviceCode = room.StrRoomCode;
                                }
                                else
                                {
                                    for (int i2 = 0; i2 < room.LstDeviceInfo.Count; i2++)
                                    {
                                        string strDeviceCode = room.StrRoomCode + "-" + i2;
                                        room.LstDeviceInfo[i2].StrDeviceCode = strDeviceCode;
                                        if (_dicExtension7X.ContainsKey("RM_" + room.StrOldRoomName + "_" + i2.ToString()) && room.StrRoomName.Equals(room.StrOldRoomName)) 
                                        {
                                            _dicExtension7X["RM_" + room.StrOldRoomName + "_" + i2.ToString()] = strDeviceCode;
                                            iIndexKeyExt = lstKeyExtension.IndexOf("RM_" + room.StrOldRoomName + "_" + i2.ToString());
                                        }
                                        else
                                        {
                                            string tmpKey = "RM_" + room.StrOldRoomName + "_" + i2.ToString();
                                            if (room.StrOldRoomName.Equals(room.StrRoomName) || !_dicOldExtension.ContainsKey(tmpKey))
                                            {
                                                _dicExtension7X.Add("RM_" + room.StrRoomName + "_" + i2.ToString(), strDeviceCode);
                                            }
                                            else
                                            {
                                                string strOldExt = _dicOldExtension[tmpKey];
                                                room.LstDeviceInfo[i2].StrDeviceCode = strOldExt;
                                                _dicExtension7X.Add("RM_" + room.StrRoomName + "_" + i2.ToString(), room.LstDeviceInfo[i2].StrDeviceCode);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }           
        }

        /// <summary>
        /// Assigns static addresses in two ranges. The first starts at the configured START_ADDRESS
        /// and covers monitors, doors and equipment other than IP cameras, NVRs and lobby stations;
        /// it assigns nothing when booDHCP is set. The second starts at LS_START_ADDRESS and covers
        /// those three types even with DHCP. New addresses go into _dicIPAddress and _dicGroup, and
        /// the stopping point of each range is kept in _lastIPExtension.
        /// </summary>
        private void GenIP(ref List<BuildingInfoModel> lstBuildingInfo, ref List<BuildingEquipInfoModel> lstBuildingEquipInfo, ref CommonInfoModel commonInfo, bool booDHCP, bool booServerCB)
        {
            IPAddressInfoModel iPAddressInfoModel = new IPAddressInfoModel(booServerCB);
            // The octets come from the configuration file. Only the third and fourth octets ever
            // move; the first two stay fixed for the whole range.
            CMFunction.GetIPAddressInfoFromConfigFile(iPAddressInfoModel);
            int intDevicesBlock1 = iPAddressInfoModel.lstIPAddress[IPAddressInfoModel.START_ADDRESS][0];
            int intDevicesBlock2 = iPAddressInfoModel.lstIPAddress[IPAddressInfoModel.START_ADDRESS][1];
            int intDevicesBlock3 = iPAddressInfoModel.lstIPAddress[IPAddressInfoModel.START_ADDRESS][2];
            int intDevicesBlock4 = iPAddressInfoModel.lstIPAddress[IPAddressInfoModel.START_ADDRESS][3];
            string strIPAddress;
            int index = -1;

            if (lstBuildingInfo == null || lstBuildingInfo.Count <= 0)
            {
                return;
            }

            // The range resumes from the saved position only when adding new devices and a
            // position was saved. Otherwise it starts from the configured address and relies on
            // the used-address check to skip taken ones.
            if (_lastIPExtension.IntLastIPBlock3 != -1 && _lastIPExtension.IntLastIPBlock4 != -1 && StartApplicationForm.booAddNewDevice)
            {
                intDevicesBlock3 = _lastIPExtension.IntLastIPBlock3;
                intDevicesBlock4 = _lastIPExtension.IntLastIPBlock4;
            }


            foreach (var buildingInfo in lstBuildingInfo)
            {
                // Floors are visited from the top down, as in GenExtensionCode. The loop relies on
                // IntFloorNum matching the floor list.
                for (int i = buildingInfo.IntFloorNum - 1; i >= 0; i--)
                {
                    foreach (var room in buildingInfo.LstFloorInfo[i].LstRoomInfo)
                    {
                        for (int j = 0; j < room.LstDeviceInfo.Count; j++)
                        {
                            // Roll-over: the fourth octet runs from 1 to 254, and past that the
                            // third octet goes up by one and the fourth restarts at 1. For
                            // example, after third octet 5 and fourth 254 are handed out, the
                            // counter reads 255, so the next device gets 6 and 1.
                            if (intDevicesBlock4 > 254)
                            {
                                intDevicesBlock3++;
                                intDevicesBlock4 = 1;
                            }
                            if (!booDHCP)
                            {
                                // Monitor keys use the old room name and the 0-based index j. An
                                // unrenamed room that already has an address keeps it.
                                if (_dicIPAddress.ContainsKey("RM_" + room.StrOldRoomName + "_" + j.ToString()) && room.StrRoomName.Equals(room.StrOldRoomName))
                                {
                                    room.LstDeviceInfo[j].StrDeviceIp = _dicIPAddress["RM_" + room.StrOldRoomName + "_" + j.ToString()];
                                    index = lstKeyIPAddress.IndexOf("RM_" + room.StrOldRoomName + "_" + j.ToString());
                                }
                                else
                                {
                                    string tmpKey = "RM_" + room.StrOldRoomName + "_" + j.ToString();
                                    if (room.StrOldRoomName.Equals(room.StrRoomName) || !_dicOldIPAddress.ContainsKey(tmpKey))
                                    {
                                        // Skips addresses already used anywhere in the map, such
                                        // as ones loaded from IP.csv. It then takes the first free
                                        // address and moves the counter one past it.
                                        strIPAddress = intDevicesBlock1 + CMConstant.IP_DOT_STRING + intDevicesBlock2 + CMConstant.IP_DOT_STRING + intDevicesBlock3 + CMConstant.IP_DOT_STRING + intDevicesBlock4;
                                        while (_dicIPAddress.ContainsValue(strIPAddress))
                                        {
                                            intDevicesBlock4 += 1;
                                            if (intDevicesBlock4 > 254)
                                            {
                                                intDevicesBlock3 += 1;
                                                intDevicesBlock4 = 1;
                                            }
                                            strIPAddress = intDevicesBlock1 + CMConstant.IP_DOT_STRING + intDevicesBlock2 + CMConstant.IP_DOT_STRING + intDevicesBlock3 + CMConstant.IP_DOT_STRING + intDevicesBlock4;
                                        }
                                        room.LstDeviceInfo[j].StrDeviceIp = strIPAddress;
                                        _dicIPAddress.Add("RM_" + room.StrRoomName + "_" + j.ToString(), strIPAddress);
                                        // Every address from the first range is labelled group
                                        // "2". Add throws if the key already has a group, which
                                        // ends the whole conversion in ConvertBuildingInfo's
                                        // catch.
                                        _dicGroup.Add("RM_" + room.StrRoomName + "_" + j.ToString(), "2");   
                                        intDevicesBlock4 += 1;                                  
                                    }
                                    else
                                    {
                                        // A renamed room with an address saved under its old key
                                        // keeps that address, and the counter does not move.
                                        string strOldIPAddress = _dicOldIPAddress[tmpKey];
                                        room.LstDeviceInfo[j].StrDeviceIp = strOldIPAddress;
                                        _dicIPAddress.Add("RM_" + room.StrRoomName + "_" + j.ToString(), strOldIPAddress);
                                        _dicGroup.Add("RM_" + room.StrRoomName + "_" + j.ToString(), "2");
                                    }
                                }
                            }
                        }
                        // Only IntDoor == 1 gets a door address, keyed "DS_" + room name.
                        if (room.IntDoor == 1)
                        {
                            if (intDevicesBlock4 > 254)
                            {
                                intDevicesBlock3++;
                                intDevicesBlock4 = 1;
                            }
                            if (!booDHCP)
                            {
                                if (_dicIPAddress.ContainsKey("DS_" + room.StrOldRoomName) && room.StrRoomName.Equals(room.StrOldRoomName))
                                {
                                    room.StrDoorIp = _dicIPAddress["DS_" + room.StrOldRoomName];
                                    index = lstKeyIPAddress.IndexOf("DS_" + room.StrOldRoomName);
                                }
                                else 
                                {
                                    string tmpKey = "DS_" + room.StrOldRoomName;
                                    if (room.StrRoomName.Equals(room.StrOldRoomName) || !_dicOldIPAddress.ContainsKey(tmpKey))
                                    {
                                        strIPAddress = intDevicesBlock1 + CMConstant.IP_DOT_STRING + intDevicesBlock2 + CMConstant.IP_DOT_STRING + intDevicesBlock3 + CMConstant.IP_DOT_STRING + intDevicesBlock4;
                                        while (_dicIPAddress.ContainsValue(strIPAddress))
                                        {
                                            intDevicesBlock4 += 1;
                                            if (intDevicesBlock4 > 254)
                                            {
                                                intDevicesBlock3 += 1;
                                                intDevicesBlock4 = 1;
                                            }
                                            strIPAddress = intDevicesBlock1 + CMConstant.IP_DOT_STRING + intDevicesBlock2 + CMConstant.IP_DOT_STRING + intDevicesBlock3 + CMConstant.IP_DOT_STRING + intDevicesBlock4;
                                        }
                                        room.StrDoorIp = strIPAddress;
                                        _dicIPAddress.Add("DS_" + room.StrRoomName, strIPAddress);
                                        _dicGroup.Add("DS_" + room.StrRoomName, "2");
                                        intDevicesBlock4 += 1;
                                    }
                                    else
                                    {
                                        string strOldIPAddress = _dicOldIPAddress[tmpKey];
                                        room.StrDoorIp = strOldIPAddress;
                                        _dicIPAddress.Add("DS_" + room.StrRoomName, strOldIPAddress);
                                        _dicGroup.Add("DS_" + room.StrRoomName, "2");
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Common equipment comes next in the first range. Cameras, NVRs and lobby stations are
            // left for the second range.
            if (commonInfo != null)
            {
                EquipmentInfoModel equipment;
                foreach (var equipInfo in commonInfo.LstEquipInfo)
                {
                    equipment = equipInfo;
                    if (intDevicesBlock4 > 254)
                    {
                        intDevicesBlock3++;
                        intDevicesBlock4 = 1;
                    }
                    if (!booDHCP)
                    {
                        // The same reuse, fresh and renamed cases as for rooms, keyed by terminal
                        // type plus name with the usual old-name fallback.
                        if (!equipment.StrEquipName.Equals("IP Camera") && !equipment.StrEquipName.Equals("NVR") && !equipment.StrEquipName.Equals("Lobby Station"))
                        {
                            string strkey = equipment.StrTerminalType + equipment.StrName;
                            string strTmp = strkey;
                            if (!strTmp.Equals(equipment.StrOldName))
                            {
                                strTmp = equipment.StrOldName;
                            }

                            if (_dicIPAddress.ContainsKey(strTmp) && strkey.Equals(equipment.StrOldName))
                            {
                                equipment.StrIP = _dicIPAddress[strTmp];
                                index = lstKeyIPAddress.IndexOf(strTmp);
                            }
                            else
                            {
                                if (strkey.Equals(equipment.StrOldName) || !_dicOldIPAddress.ContainsKey(equipment.StrOldName))
                                {
                                    strIPAddress = intDevicesBlock1 + CMConstant.IP_DOT_STRING + intDevicesBlock2 + CMConstant.IP_DOT_STRING + intDevicesBlock3 + CMConstant.IP_DOT_STRING + intDevicesBlock4;
                                    while (_dicIPAddress.ContainsValue(strIPAddress))
                                    {
                                        intDevicesBlock4 += 1;
                                        if (intDevicesBlock4 > 254)
                                        {
                                            intDevicesBlock3 += 1;
                                            intDevicesBlock4 = 1;
                                        }
                                        strIPAddress = intDevicesBlock1 + CMConstant.IP_DOT_STRING + intDevicesBlock2 + CMConstant.IP_DOT_STRING + intDevicesBlock3 + CMConstant.IP_DOT_STRING + intDevicesBlock4;
                                    }
                                    equipment.StrIP = strIPAddress;
                                    _dicIPAddress.Add(equipment.StrTerminalType + equipment.StrName, strIPAddress);
                                    _dicGroup.Add(equipment.StrTerminalType + equipment.StrName, "2");
                                    intDevicesBlock4 += 1;
                                }
                                else
                                {
                                    string strOldIP = _dicOldIPAddress[equipment.StrOldName];
                                    equipment.StrIP = strOldIP;
                                    _dicIPAddress.Add(equipment.StrTerminalType + equipment.StrName, strOldIP);
                                    _dicGroup.Add(equipment.StrTerminalType + equipment.StrName, "2");
                                }
                            }
                        }
                    }
                }
            }

            // Building equipment follows the same steps after all common equipment, continuing
            // from the same counter.
            for (int i = 0; i < lstBuildingEquipInfo.Count; i++)
            {
                if (lstBuildingEquipInfo[i].LstEquipInfo != null)
                {
                    EquipmentInfoModel equipment;
                    foreach (var equipInfo in lstBuildingEquipInfo[i].LstEquipInfo)
                    {
                        equipment = equipInfo;
                        if (intDevicesBlock4 > 254)
                        {
                            intDevicesBlock3++;
                            intDevicesBlock4 = 1;
                        }
                        if (!booDHCP)
                        {
                            if (!equipment.StrEquipName.Equals("IP Camera") && !equipment.StrEquipName.Equals("NVR") && !equipment.StrEquipName.Equals("Lobby Station"))
                            {
                                string strkey = equipment.StrTerminalType + equipment.StrName;
                                string strTmp = strkey;
                                if (!strTmp.Equals(equipment.StrOldName))
                                {
                                    strTmp = equipment.StrOldName;
                                }

                                if (_dicIPAddress.ContainsKey(strTmp) && strkey.Equals(equipment.StrOldName))
                                {
                                    equipment.StrIP = _dicIPAddress[strTmp];
                                    index = lstKeyIPAddress.IndexOf(strTmp);
                                }
                                else
                                {
                                    if (strkey.Equals(equipment.StrOldName) || !_dicOldIPAddress.ContainsKey(equipment.StrOldName))
                                    {
                                        strIPAddress = intDevicesBlock1 + CMConstant.IP_DOT_STRING + intDevicesBlock2 + CMConstant.IP_DOT_STRING + intDevicesBlock3 + CMConstant.IP_DOT_STRING + intDevicesBlock4;
                                        while (_dicIPAddress.ContainsValue(strIPAddress))
                                        {
                                            intDevicesBlock4 += 1;
                                            if (intDevicesBlock4 > 254)
                                            {
                                                intDevicesBlock3 += 1;
                                                intDevicesBlock4 = 1;
                                            }
                                            strIPAddress = intDevicesBlock1 + CMConstant.IP_DOT_STRING + intDevicesBlock2 + CMConstant.IP_DOT_STRING + intDevicesBlock3 + CMConstant.IP_DOT_STRING + intDevicesBlock4;
                                        }
                                        equipment.StrIP = strIPAddress;
                                        _dicIPAddress.Add(equipment.StrTerminalType + equipment.StrName, strIPAddress);
                                        _dicGroup.Add(equipment.StrTerminalType + equipment.StrName, "2");
                                        intDevicesBlock4 += 1;
                                    }
                                    else
                                    {
                                        string strOldIP = _dicOldIPAddress[equipment.StrOldName];
                                        equipment.StrIP = strOldIP;
                                        _dicIPAddress.Add(equipment.StrTerminalType + equipment.StrName, strOldIP);
                                        _dicGroup.Add(equipment.StrTerminalType + equipment.StrName, "2");
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Saves where the first range stopped, so a later run can resume from it.
            _lastIPExtension.IntLastIPBlock3 = intDevicesBlock3;
            _lastIPExtension.IntLastIPBlock4 = intDevicesBlock4;

            // The second range starts from its own configured address. Only its third and fourth
            // octets are counted.
            intDevicesBlock1 = iPAddressInfoModel.lstIPAddress[IPAddressInfoModel.LS_START_ADDRESS][0];
            intDevicesBlock2 = iPAddressInfoModel.lstIPAddress[IPAddressInfoModel.LS_START_ADDRESS][1];
            intDevicesBlock3 = iPAddressInfoModel.lstIPAddress[IPAddressInfoModel.LS_START_ADDRESS][2];
            intDevicesBlock4 = iPAddressInfoModel.lstIPAddress[IPAddressInfoModel.LS_START_ADDRESS][3];

            // The saved lobby position is used under the same condition as the first range's saved
            // position.
            if (_lastIPExtension.IntLobbyLastIPBlock3 != -1 && _lastIPExtension.IntLobbyLastIPBlock4 != -1 && StartApplicationForm.booAddNewDevice)
            {
                intDevicesBlock3 = _lastIPExtension.IntLobbyLastIPBlock3;
                intDevicesBlock4 = _lastIPExtension.IntLobbyLastIPBlock4;
            }
            
            // Removes the first entry whose value equals the SIP server address, together with its
            // group. The loop stops right after Remove because changing a Dictionary while
            // enumerating it makes the next step throw.
            string strSeverIP = iPAddressInfoModel.GetIPAddress(IPAddressInfoModel.SIP_SERVER_ADDRESS);
            foreach (KeyValuePair<string, string> temp in _dicIPAddress)
            {
                if (temp.Value == strSeverIP)
                {
                    _dicIPAddress.Remove(temp.Key);
                    _dicGroup.Remove(temp.Key);
                    break;
                }
            }
            if (commonInfo != null)
            {
                EquipmentInfoModel equipment;
                foreach (var equipInfo in commonInfo.LstEquipInfo)
                {
                    equipment = equipInfo;
                    if (equipment.StrEquipName.Equals("IP Camera") || equipment.StrEquipName.Equals("NVR") || equipment.StrEquipName.Equals("Lobby Station"))
                    {
                        // Without a call server, the equipment named in
                        // HomeSettingForm.strLobbyServerName takes the SIP server address with
                        // group "1". This replaces any stored address and uses no number from the
                        // range; continue skips the normal assignment.
                        if (!booServerCB)
                        {
                            if (HomeSettingForm.strLobbyServerName != string.Empty && HomeSettingForm.strLobbyServerName == equipment.StrTerminalType + equipment.StrName)
                            {
                                equipment.StrIP = strSeverIP;
                                if (!_dicIPAddress.ContainsKey(equipment.StrTerminalType + equipment.StrName))
                                {
                                    _dicIPAddress.Add(equipment.StrTerminalType + equipment.StrName, equipment.StrIP);
                                    if (!_dicGroup.ContainsKey(equipment.StrTerminalType + equipment.StrName))
                                    {
                                        _dicGroup.Add(equipment.StrTerminalType + equipment.StrName, "1");
                                    }
                                    else
                                    {
                                        _dicGroup[equipment.StrTerminalType + equipment.StrName] = "1";
                                    }
                                }
                                else
                                {
                                    _dicIPAddress[equipment.StrTerminalType + equipment.StrName] = strSeverIP;
                                    if (!_dicGroup.ContainsKey(equipment.StrTerminalType + equipment.StrName))
                                    {
                                        _dicGroup.Add(equipment.StrTerminalType + equipment.StrName, "1");
                                    }
                                    else
                                    {
                                        _dicGroup[equipment.StrTerminalType + equipment.StrName] = "1";
                                    }
                                }
                                continue;
                            }
                        }
                        if (intDevicesBlock4 > 254)
                        {
                            intDevicesBlock3++;
                            intDevicesBlock4 = 1;
                        }
                        // Other cameras, NVRs and lobby stations go through the usual reuse, fresh
                        // and renamed cases, and each new address is labelled group "3".
                        string strkey = equipment.StrTerminalType + equipment.StrName;
                        string strTmp = strkey;
                        if (!strTmp.Equals(equipment.StrOldName))
                        {
                            strTmp = equipment.StrOldName;
                        }

                        if (_dicIPAddress.ContainsKey(strTmp) && strkey.Equals(equipment.StrOldName))
                        {
                            equipment.StrIP = _dicIPAddress[strTmp];
                            index = lstKeyIPAddress.IndexOf(strTmp);
                        }
                        else
                        {
                            if (strkey.Equals(equipment.StrOldName) || !_dicOldIPAddress.ContainsKey(equipment.StrOldName))
                            {
                                strIPAddress = intDevicesBlock1 + CMConstant.IP_DOT_STRING + intDevicesBlock2 + CMConstant.IP_DOT_STRING + intDevicesBlock3 + CMConstant.IP_DOT_STRING + intDevicesBlock4;
                                while (_dicIPAddress.ContainsValue(strIPAddress))
                                {
                                    intDevicesBlock4 += 1;
                                    if (intDevicesBlock4 > 254)
                                    {
                                        intDevicesBlock3 += 1;
                                        intDevicesBlock4 = 1;
                                    }
                                    strIPAddress = intDevicesBlock1 + CMConstant.IP_DOT_STRING + intDevicesBlock2 + CMConstant.IP_DOT_STRING + intDevicesBlock3 + CMConstant.IP_DOT_STRING + intDevicesBlock4;
                                }
                                equipment.StrIP = strIPAddress;
                                _dicIPAddress.Add(equipment.StrTerminalType + equipment.StrName, strIPAddress);
                                _dicGroup.Add(equipment.StrTerminalType + equipment.StrName, "3");
                                intDevicesBlock4 += 1;
                            }
                            else
                            {
                                string strOldIP = _dicOldIPAddress[equipment.StrOldName];
                                equipment.StrIP = strOldIP;
                                _dicIPAddress.Add(equipment.StrTerminalType + equipment.StrName, strOldIP);
                                _dicGroup.Add(equipment.StrTerminalType + equipment.StrName, "3");
                            }
                        }
                    }
                }
            }

            // Building cameras, NVRs and lobby stations follow the same rules after the common
            // ones, on the same counter.
            for (int i = 0; i < lstBuildingEquipInfo.Count; i++)
            {
                if (lstBuildingEquipInfo[i].LstEquipInfo != null)
                {
                    EquipmentInfoModel equipment;
                    foreach (var equipInfo in lstBuildingEquipInfo[i].LstEquipInfo)
                    {
                        equipment = equipInfo;
                        if (equipment.StrEquipName.Equals("IP Camera") || equipment.StrEquipName.Equals("NVR") || equipment.StrEquipName.Equals("Lobby Station"))
                        {
                            if (!booServerCB)
                            {
                                if (HomeSettingForm.strLobbyServerName != string.Empty && HomeSettingForm.strLobbyServerName == equipment.StrTerminalType + equipment.StrName)
                                {
                                    equipment.StrIP = strSeverIP;
                                    if (!_dicIPAddress.ContainsKey(equipment.StrTerminalType + equipment.StrName))
                                    {
                                        _dicIPAddress.Add(equipment.StrTerminalType + equipment.StrName, equipment.StrIP);
                                        if (!_dicGroup.ContainsKey(equipment.StrTerminalType + equipment.StrName))
                                        {
                                            _dicGroup.Add(equipment.StrTerminalType + equipment.StrName, "1");
                                        }
                                        else
                                        {
                                            _dicGroup[equipment.StrTerminalType + equipment.StrName] = "1";
                                        }
                                    }
                                    else
                                    {
                                        _dicIPAddress[equipment.StrTerminalType + equipment.StrName] = strSeverIP;
                                        if (!_dicGroup.ContainsKey(equipment.StrTerminalType + equipment.StrName))
                                        {
                                            _dicGroup.Add(equipment.StrTerminalType + equipment.StrName, "1");
                                        }
                                        else
                                        {
                                            _dicGroup[equipment.StrTerminalType + equipment.StrName] = "1";
                                        }
                                    }
                                    continue;
                                }
                            }
                            if (intDevicesBlock4 > 254)
                            {
                                intDevicesBlock3++;
                                intDevicesBlock4 = 1;
                            }
                            string strkey = equipment.StrTerminalType + equipment.StrName;
                            string strTmp = strkey;
                            if (!strTmp.Equals(equipment.StrOldName))
                            {
                                strTmp = equipment.StrOldName;
                            }

                            if (_dicIPAddress.ContainsKey(strTmp) && strkey.Equals(equipment.StrOldName))
                            {
                                equipment.StrIP = _dicIPAddress[strTmp];
                                index = lstKeyIPAddress.IndexOf(strTmp);
                            }
                            else
                            {
                                if (strkey.Equals(equipment.StrOldName) || !_dicOldIPAddress.ContainsKey(equipment.StrOldName))
                                {
                                    strIPAddress = intDevicesBlock1 + CMConstant.IP_DOT_STRING + intDevicesBlock2 + CMConstant.IP_DOT_STRING + intDevicesBlock3 + CMConstant.IP_DOT_STRING + intDevicesBlock4;
                                    while (_dicIPAddress.ContainsValue(strIPAddress))
                                    {
                                        intDevicesBlock4 += 1;
                                        if (intDevicesBlock4 > 254)
                                        {
                                            intDevicesBlock3 += 1;
                                            intDevicesBlock4 = 1;
                                        }
                                        strIPAddress = intDevicesBlock1 + CMConstant.IP_DOT_STRING + intDevicesBlock2 + CMConstant.IP_DOT_STRING + intDevicesBlock3 + CMConstant.IP_DOT_STRING + intDevicesBlock4;
                                    }
                                    equipment.StrIP = strIPAddress;
                                    _dicIPAddress.Add(equipment.StrTerminalType + equipment.StrName, strIPAddress);
                                    _dicGroup.Add(equipment.StrTerminalType + equipment.StrName, "3");
                                    intDevicesBlock4 += 1;
                                }
                                else
                                {
                                    string strOldIP = _dicOldIPAddress[equipment.StrOldName];
                                    equipment.StrIP = strOldIP;
                                    _dicIPAddress.Add(equipment.StrTerminalType + equipment.StrName, strOldIP);
                                    _dicGroup.Add(equipment.StrTerminalType + equipment.StrName, "3");
                                }
                            }
                        }
                    }
                }
            }
            // Saves where the second range stopped.
            _lastIPExtension.IntLobbyLastIPBlock3 = intDevicesBlock3;
            _lastIPExtension.IntLobbyLastIPBlock4 = intDevicesBlock4;
        }

        /// <summary>
        /// Builds strCsvDirectory by plain string concatenation of the project path and the data
        /// and CSV folder constants, so any path separator must come from those constants. It
        /// creates both folders as needed and returns false if creating them throws.
        /// strCsvDirectory is set either way.
        /// </summary>
        private bool CreateDirectory()
        {
            string curProject = StartApplicationForm.strCurProjectPath;
            string strDataDirectory = curProject + CMConstant.DATA_FOLDER;
            strCsvDirectory = strDataDirectory + CMConstant.CSV_FOLDER;
            try
            {
                if (!Directory.Exists(strDataDirectory))
                {
                    Directory.CreateDirectory(strDataDirectory);
                }
                // The CSV folder is created only once the data folder exists.
                if (Directory.Exists(strDataDirectory))
                {
                    if (!Directory.Exists(strCsvDirectory))
                    {
                        Directory.CreateDirectory(strCsvDirectory);
                    }
                }
            }
            catch (Exception e)
            {
                return false;
            }
            return true;
        }

        #region RM9700 IVS 4.0
        /// <summary>
        /// Writes the numbering plan CSV. Each row is one distinct leading number: every room,
        /// monitor, door, equipment and voice-mail code with its last two characters removed,
        /// marked "XX" for two more digits. For example, room codes 301 and 305 and door code 306
        /// all give "3", which is written once. Any exception ends the write silently.
        /// </summary>
        private void CreateCSV_NumberingPlan(List<BuildingInfoModel> lstBuildingInfo, CommonInfoModel commonInfo, List<BuildingEquipInfoModel> lstBuildingEquipInfo)
        {
            if (lstBuildingInfo == null)
            {
                return;
            }
            List<string> lstColumns;
            // Create CSV Numbering plan
            string strCSVFileName = strCsvDirectory + CMConstant.CSV_FILE_NUMBERING_PLAN;
            try
            {
                using (CsvFileWriter writer = new CsvFileWriter(strCSVFileName))
                {
                    lstColumns = new List<String>();
                    //Heading Column
                    lstColumns.Add(CMFunction.AddQuoteString("No."));
                    lstColumns.Add(CMFunction.AddQuoteString("Leading Number"));
                    lstColumns.Add(CMFunction.AddQuoteString("No. of Additional Digits"));
                    writer.WriteRow(lstColumns);
                    lstColumns.Clear();

                    int intCount = 1;
                    List<string> lstNumberingPlan = new List<string>();
                    foreach (var building in lstBuildingInfo)
                    {
                        foreach (var floor in building.LstFloorInfo)
                        {
                            foreach (var room in floor.LstRoomInfo)
                            {
                                // Codes of two characters or fewer add nothing, because no leading
                                // part would remain.
                                if (!string.IsNullOrEmpty(room.StrRoomCode) && room.StrRoomCode.Length > 2)
                                {
                                    lstNumberingPlan.Add(room.StrRoomCode.Substring(0, room.StrRoomCode.Length - 2));
                                }
                                foreach (var device in room.LstDeviceInfo)
                                {
                                    if (!string.IsNullOrEmpty(device.StrDeviceCode) && device.StrDeviceCode.Length > 2)
                                    {
                                        lstNumberingPlan.Add(device.StrDeviceCode.Substring(0, device.StrDeviceCode.Length - 2));
                                    }
                                }
                                if (!string.IsNullOrEmpty(room.DoorCode) && room.DoorCode.Length > 2)
                                {
                                    lstNumberingPlan.Add(room.DoorCode.Substring(0, room.DoorCode.Length - 2));
                                }
                            }
                        }
                    }
                    EquipmentInfoModel equipInfo;
                    foreach (var equipment in commonInfo.LstEquipInfo)
                    {
                        equipInfo = equipment;
                        if (!string.IsNullOrEmpty(equipInfo.StrCode) && equipInfo.StrCode.Length > 2)
                        {
                            lstNumberingPlan.Add(equipInfo.StrCode.Substring(0, equipInfo.StrCode.Length - 2));
                        }
                    }
                    foreach (var buildEquipment in lstBuildingEquipInfo)
                    {
                        foreach (var equipment in buildEquipment.LstEquipInfo)
                        {
                            equipInfo = equipment;
                            if (!string.IsNullOrEmpty(equipInfo.StrCode) && equipInfo.StrCode.Length > 2)
                            {
                                lstNumberingPlan.Add(equipInfo.StrCode.Substring(0, equipInfo.StrCode.Length - 2));
                            }
                        }
                    }
                    if (!string.IsNullOrEmpty(StartApplicationForm._roomMonitorModel.StrVoiceMailNo) && StartApplicationForm._roomMonitorModel.StrVoiceMailNo.Length > 2)
                    {
                        lstNumberingPlan.Add(StartApplicationForm._roomMonitorModel.StrVoiceMailNo.Substring(0, StartApplicationForm._roomMonitorModel.StrVoiceMailNo.Length - 2));
                    }
                    // Distinct keeps the first-seen order, so rows follow buildings, floors and
                    // rooms, then common and building equipment, then voice mail.
                    lstNumberingPlan = lstNumberingPlan.Distinct().ToList();
                    // "97001" minus its last two characters is "970", so the leading number "970"
                    // is always left out.
                    lstNumberingPlan.RemoveAll(x => x == "97001".Substring(0, "97001".Length - 2));
                    foreach (var plan in lstNumberingPlan)
                    {
                        lstColumns.Add(CMFunction.AddQuoteString(intCount.ToString()));
                        lstColumns.Add(CMFunction.AddQuoteString(plan));
                        lstColumns.Add(CMFunction.AddQuoteString("XX"));
                        intCount++;
                        writer.WriteRow(lstColumns);
                        lstColumns.Clear();

                        // Rows are capped at numbers 1 to 127: the loop stops when the next number
                        // would be 128. The filler loop below pads with empty "None" rows up to
                        // 127, so the file always has 127 data rows.
                        if (intCount == 128)
                        {
                            break;
                        }
                    }
                    for (int i = intCount; i < 128; i++)
                    {
                        lstColumns.Add(CMFunction.AddQuoteString(i.ToString()));
                        lstColumns.Add(CMFunction.AddQuoteString(string.Empty));
                        lstColumns.Add(CMFunction.AddQuoteString("None"));
                        writer.WriteRow(lstColumns);
                        lstColumns.Clear();
                    }
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Writes the ICD group CSV. After a header with group number, floating extension, group
        /// name and 128 member columns, it writes one group per room with more than one monitor,
        /// then empty groups up to number 256.
        /// </summary>
        private void CreateCSV_ICDG(List<BuildingInfoModel> lstBuildingInfo)
        {
            List<string> lstColumns;
            // Create CSV ICD Group
            bool IsICDGroup = false;
            if (lstBuildingInfo == null)
            {
                return;
            }
            string strCSVFileName = strCsvDirectory + CMConstant.CSV_FILE_ICDG;
            // break leaves only the room loop. The other loops keep running, but IsICDGroup stays
            // true once set.
            foreach (var buildingInfo in lstBuildingInfo)
            {
                foreach (var floorInfo in buildingInfo.LstFloorInfo)
                {
                    foreach (var roomInfo in floorInfo.LstRoomInfo)
                    {
                        if (roomInfo.LstDeviceInfo.Count > 1)
                        {
                            IsICDGroup = true;
                            break;
                        }
                    }
                }
            }

            if (IsICDGroup)
            {
                try
                {
                    using (CsvFileWriter writer = new CsvFileWriter(strCSVFileName))
                    {
                        lstColumns = new List<String>();
                        //Heading Column
                        lstColumns.Add(CMFunction.AddQuoteString("ICD Group Number"));
                        lstColumns.Add(CMFunction.AddQuoteString("Floating Extension Number"));
                        lstColumns.Add(CMFunction.AddQuoteString("Group Name"));
                        for (int i = 1; i <= 128; i++)
                        {
                            lstColumns.Add(CMFunction.AddQuoteString("Member" + i.ToString("000")));
                        }
                        writer.WriteRow(lstColumns);
                        lstColumns.Clear();

                        int intICDGroupCount = 1;

                        foreach (var buildingInfo in lstBuildingInfo)
                        {
                            foreach (var floorInfo in buildingInfo.LstFloorInfo)
                            {

                                foreach (var roomInfo in floorInfo.LstRoomInfo)
                                {
                                    if (roomInfo.LstDeviceInfo.Count > 1)
                                    {
                                        lstColumns.Add(CMFunction.AddQuoteString(intICDGroupCount.ToString()));
                                        // The room code is the group's floating extension. The
                                        // members are the room's monitor codes, padded with empty
                                        // cells to 128 columns.
                                        lstColumns.Add(CMFunction.AddQuoteString(roomInfo.StrRoomCode));
                                        lstColumns.Add(CMFunction.AddQuoteString("ICD Group " + intICDGroupCount.ToString(CMConstant.THREE_DIGITS_FORMAT_STRING)));

                                        for (int i = 1; i <= 128; i++)
                                        {
                                            if ((i - 1) < roomInfo.LstDeviceInfo.Count)
                                            {
                                                lstColumns.Add(CMFunction.AddQuoteString(roomInfo.LstDeviceInfo[i - 1].StrDeviceCode));
                                            }
                                            else
                                            {
                                                lstColumns.Add(CMFunction.AddQuoteString(string.Empty));
                                            }
                                        }
                                        writer.WriteRow(lstColumns);
                                        lstColumns.Clear();

                                        // The check runs before the increment and leaves only the
                                        // room loop, so the building and floor loops continue.
                                        if (intICDGroupCount > 256)
                                        {
                                            break;
                                        }
                                        intICDGroupCount++;
                                    }
                                }
                            }
                        }
                        // Pads with empty groups so the numbering always reaches 256.
                        // intICDGroupCount advances together with i, so the two hold the same
                        // number.
                        for (int i = intICDGroupCount; i <= 256; i++)
                        {
                            lstColumns.Add(CMFunction.AddQuoteString(intICDGroupCount.ToString()));
                            lstColumns.Add(CMFunction.AddQuoteString(string.Empty));
                            lstColumns.Add(CMFunction.AddQuoteString("ICD Group " + intICDGroupCount.ToString(CMConstant.THREE_DIGITS_FORMAT_STRING)));

                            for (int j = 1; j <= 128; j++)
                            {
                                lstColumns.Add(CMFunction.AddQuoteString(string.Empty));
                            }
                            writer.WriteRow(lstColumns);
                            lstColumns.Clear();
                            intICDGroupCount++;
                        }
                    }
                }
                catch (Exception e)
                {

                }
            }
            else
            {
                // With no multi-monitor room, the file still gets the header and 256 empty groups.
                try
                {
                    using (CsvFileWriter writer = new CsvFileWriter(strCSVFileName))
                    {
                        lstColumns = new List<String>();
                        //Heading Column
                        lstColumns.Add(CMFunction.AddQuoteString("ICD Group Number"));
                        lstColumns.Add(CMFunction.AddQuoteString("Floating Extension Number"));
                        lstColumns.Add(CMFunction.AddQuoteString("Group Name"));
                        for (int i = 1; i <= 128; i++)
                        {
                            lstColumns.Add(CMFunction.AddQuoteString("Member" + i.ToString("000")));
                        }
                        writer.WriteRow(lstColumns);
                        lstColumns.Clear();

                        int intICDGroupCount = 1;
                        for (int i = intICDGroupCount; i <= 256; i++)
                        {
                            lstColumns.Add(CMFunction.AddQuoteString(intICDGroupCount.ToString()));
                            lstColumns.Add(CMFunction.AddQuoteString(string.Empty));
                            lstColumns.Add(CMFunction.AddQuoteString("ICD Group " + intICDGroupCount.ToString(CMConstant.THREE_DIGITS_FORMAT_STRING)));

                            for (int j = 1; j <= 128; j++)
                            {
                                lstColumns.Add(CMFunction.AddQuoteString(string.Empty));
                            }
                            writer.WriteRow(lstColumns);
                            lstColumns.Clear();
                            intICDGroupCount++;
                        }
                    }
                }
                catch (Exception e)
                {

                }
            }
        }

        /// <summary>
        /// Writes the SIP extension CSV. The Location column holds a running row number, followed
        /// by each extension and its SIP password. Per floor, single-monitor rooms come first with
        /// the room code and device password, then every monitor of multi-monitor rooms, then
        /// doors. The four equipment types follow through GenerateSIPExtensionOutDevice, sharing
        /// the counter.
        /// </summary>
        private void CreateCSV_SIPExt(List<BuildingEquipInfoModel> lstBuildingEquipInfo, List<BuildingInfoModel> lstBuildingInfo, CommonInfoModel commonInfo)
        {
            if (lstBuildingEquipInfo == null)
            {
                return;
            }
            string strCSVFileName = strCsvDirectory + CMConstant.CSV_FILE_SIP_EXT;
            try
            {
                using (CsvFileWriter writer = new CsvFileWriter(strCSVFileName))
                {
                    List<String> lstColumns = new List<String>();
                    //Heading Column
                    lstColumns.Add(CMFunction.AddQuoteString("Location"));
                    lstColumns.Add(CMFunction.AddQuoteString("Extension Number"));
                    lstColumns.Add(CMFunction.AddQuoteString("Password"));
                    writer.WriteRow(lstColumns);
                    lstColumns.Clear();

                    int intCount = 1;
                    RoomInfoModel roomInfo;

                    for (int i = 0; i < lstBuildingInfo.Count; i++)
                    {
                        if (lstBuildingInfo[i].LstFloorInfo != null)
                        {
                            for (int j = 0; j < lstBuildingInfo[i].LstFloorInfo.Count; j++)
                            {
                                if (lstBuildingInfo[i].LstFloorInfo[j].LstRoomInfo != null)
                                {
                                    for (int k = 0; k < lstBuildingInfo[i].LstFloorInfo[j].LstRoomInfo.Count; k++)
                                    {
                                        roomInfo = lstBuildingInfo[i].LstFloorInfo[j].LstRoomInfo[k];
                                        // A single-monitor room is listed under its room code,
                                        // matching the code GenExtensionCode gave that monitor.
                                        if (roomInfo.LstDeviceInfo != null && roomInfo.LstDeviceInfo.Count == 1)
                                        {
                                            lstColumns.Add(CMFunction.AddQuoteString(intCount.ToString()));
                                            lstColumns.Add(CMFunction.AddQuoteString(roomInfo.StrRoomCode));
                                            lstColumns.Add(CMFunction.AddQuoteString(roomInfo.LstDeviceInfo[0].StrPwd));
                                            writer.WriteRow(lstColumns);
                                            lstColumns.Clear();
                                            intCount++;
                                        }
                                    }

                                    for (int k = 0; k < lstBuildingInfo[i].LstFloorInfo[j].LstRoomInfo.Count; k++)
                                    {
                                        roomInfo = lstBuildingInfo[i].LstFloorInfo[j].LstRoomInfo[k];
                                        if (roomInfo.LstDeviceInfo != null && roomInfo.LstDeviceInfo.Count > 1)
                                        {
                                            for (int m = 0; m < roomInfo.LstDeviceInfo.Count; m++)
                                            {
                                                lstColumns.Add(CMFunction.AddQuoteString(intCount.ToString()));
                                                lstColumns.Add(CMFunction.AddQuoteString(roomInfo.LstDeviceInfo[m].StrDeviceCode));
                                                lstColumns.Add(CMFunction.AddQuoteString(roomInfo.LstDeviceInfo[m].StrPwd));
                                                writer.WriteRow(lstColumns);
                                                lstColumns.Clear();
                                                intCount++;
                                            }
                                        }
                                    }

                                    for (int k = 0; k < lstBuildingInfo[i].LstFloorInfo[j].LstRoomInfo.Count; k++)
                                    {
                                        roomInfo = lstBuildingInfo[i].LstFloorInfo[j].LstRoomInfo[k];
                                        // Here a door is any IntDoor above 0. It is listed with
                                        // its door code and the door password from
                                        // ConvertBuildingInfo.
                                        if (roomInfo != null && roomInfo.IntDoor > 0)
                                        {
                                            lstColumns.Add(CMFunction.AddQuoteString(intCount.ToString()));
                                            lstColumns.Add(CMFunction.AddQuoteString(roomInfo.DoorCode));
                                            lstColumns.Add(CMFunction.AddQuoteString(roomInfo.StrDoorPWD));
                                            writer.WriteRow(lstColumns);
                                            lstColumns.Clear();
                                            intCount++;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    GenerateSIPExtensionOutDevice("Lobby Station", writer, ref intCount, commonInfo, lstBuildingEquipInfo);
                    GenerateSIPExtensionOutDevice("Door Station", writer, ref intCount, commonInfo, lstBuildingEquipInfo);
                    GenerateSIPExtensionOutDevice("Call Center", writer, ref intCount, commonInfo, lstBuildingEquipInfo);
                    GenerateSIPExtensionOutDevice("SIP Phone", writer, ref intCount, commonInfo, lstBuildingEquipInfo);
                }
            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// Appends one row for each common item of the given type, then for each building's items
        /// of that type. Rows are numbered from intCount, which this method advances for the
        /// caller.
        /// </summary>
        private void GenerateSIPExtensionOutDevice(string strDeviceType, CsvFileWriter writer, ref int intCount, CommonInfoModel commonInfo, List<BuildingEquipInfoModel> lstBuildingEquipInfo)
        {
            List<string> lstColumns = new List<string>();
            if (commonInfo.LstEquipInfo != null)
            {
                EquipmentInfoModel equipInfo;
                {
                    for (int i = 0; i < commonInfo.LstEquipInfo.Count; i++)
                    {
                        equipInfo = commonInfo.LstEquipInfo[i];
                        if (equipInfo != null && strDeviceType.Equals(equipInfo.StrEquipName))
                        {
                            lstColumns.Add(CMFunction.AddQuoteString(intCount.ToString()));
                            lstColumns.Add(CMFunction.AddQuoteString(equipInfo.StrCode));
                            lstColumns.Add(CMFunction.AddQuoteString(equipInfo.StrPwd));
                            writer.WriteRow(lstColumns);
                            lstColumns.Clear();
                            intCount++;
                        }
                    }
                }
            }
            // This loop assumes every building model has a non-null equipment list.
            // ConvertBuildingInfo sets that list only for buildings with floors.
            foreach (var buildEquip in lstBuildingEquipInfo)
            {
                foreach (var equip in buildEquip.LstEquipInfo)
                {
                    if (equip != null && strDeviceType.Equals(equip.StrEquipName))
                    {
                        lstColumns.Add(CMFunction.AddQuoteString(intCount.ToString()));
                        lstColumns.Add(CMFunction.AddQuoteString(equip.StrCode));
                        lstColumns.Add(CMFunction.AddQuoteString(equip.StrPwd));
                        writer.WriteRow(lstColumns);
                        lstColumns.Clear();
                        intCount++;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the user container CSV. Each room monitor becomes a user of type 1, named after
        /// the room, with its device code. A room with IntDoor == 1 adds a door user of type 3.
        /// Lobby stations (2), door stations (3), call centers (4) and SIP phones (4) follow. One
        /// running count numbers the rows and forms the login IDs.
        /// </summary>
        private void CreateCSV_UserContainer(List<BuildingInfoModel> lstBuildingInfo, List<BuildingEquipInfoModel> lstBuildingEquipInfo, CommonInfoModel commonInfo, string strNoAnswerTime)
        {
            if (lstBuildingInfo == null)
            {
                return;
            }
            // Create CSV User Container
            int intCount;
            string strCSVFileName = strCsvDirectory + CMConstant.CSV_FILE_USER_CONTAINER;
            try
            {
                using (CsvFileWriter writer = new CsvFileWriter(strCSVFileName))
                {
                    // The 64 header names must stay in step with the 64 values
                    // CreateContentUserContainer writes. For example, FWD No Answer Time is column
                    // 46 in both.
                    List<String> lstColumns = new List<String>();
                    //Heading Column
                    lstColumns.Add(CMFunction.AddQuoteString("User Container"));
                    lstColumns.Add(CMFunction.AddQuoteString("First Name (20 characters)"));
                    lstColumns.Add(CMFunction.AddQuoteString("Last Name (20 characters)"));
                    lstColumns.Add(CMFunction.AddQuoteString("Extension Number"));
                    lstColumns.Add(CMFunction.AddQuoteString("Login ID"));
                    lstColumns.Add(CMFunction.AddQuoteString("Class of Service (COS)"));
                    lstColumns.Add(CMFunction.AddQuoteString("User Group"));
                    lstColumns.Add(CMFunction.AddQuoteString("WebMC Language"));
                    lstColumns.Add(CMFunction.AddQuoteString("Type of User"));
                    lstColumns.Add(CMFunction.AddQuoteString("Admin Capability"));
                    lstColumns.Add(CMFunction.AddQuoteString("Sub Device - Number"));
                    lstColumns.Add(CMFunction.AddQuoteString("Sub Device - Delayed Ringing"));
                    lstColumns.Add(CMFunction.AddQuoteString("PS - Number"));
                    lstColumns.Add(CMFunction.AddQuoteString("PS - Delayed Ringing"));
                    lstColumns.Add(CMFunction.AddQuoteString("Quantity of Mobile devices"));
                    lstColumns.Add(CMFunction.AddQuoteString("Mobile 1 - Number"));
                    lstColumns.Add(CMFunction.AddQuoteString("Mobile 1 - Line Access Type"));
                    lstColumns.Add(CMFunction.AddQuoteString("Mobile 1 - Delayed Ringing"));
                    lstColumns.Add(CMFunction.AddQuoteString("Mobile 2 - Number"));
                    lstColumns.Add(CMFunction.AddQuoteString("Mobile 2 - Line Access Type"));
                    lstColumns.Add(CMFunction.AddQuoteString("Mobile 2 - Delayed Ringing"));
                    lstColumns.Add(CMFunction.AddQuoteString("Mobile 3 - Number"));
                    lstColumns.Add(CMFunction.AddQuoteString("Mobile 3 - Line Access Type"));
                    lstColumns.Add(CMFunction.AddQuoteString("Mobile 3 - Delayed Ringing"));
                    lstColumns.Add(CMFunction.AddQuoteString("Mobile 4 - Number"));
                    lstColumns.Add(CMFunction.AddQuoteString("Mobile 4 - Line Access Type"));
                    lstColumns.Add(CMFunction.AddQuoteString("Mobile 4 - Delayed Ringing"));
                    lstColumns.Add(CMFunction.AddQuoteString("Device in use (for CTI)")); 
                    lstColumns.Add(CMFunction.AddQuoteString("Email 1-Address"));
                    lstColumns.Add(CMFunction.AddQuoteString("Email 1-Use for missed call notification"));
                    lstColumns.Add(CMFunction.AddQuoteString("Email 1-Use for voice mail notification"));
                    lstColumns.Add(CMFunction.AddQuoteString("Email 2-Address"));
                    lstColumns.Add(CMFunction.AddQuoteString("Email 2-Use for missed call notification"));
                    lstColumns.Add(CMFunction.AddQuoteString("Email 2-Use for voice mail notification"));
                    lstColumns.Add(CMFunction.AddQuoteString("Email 3-Address"));
                    lstColumns.Add(CMFunction.AddQuoteString("Email 3-Use for missed call notification"));
                    lstColumns.Add(CMFunction.AddQuoteString("Email 3-Use for voice mail notification"));
                    lstColumns.Add(CMFunction.AddQuoteString("FWD -External-Condition"));
                    lstColumns.Add(CMFunction.AddQuoteString("FWD -External-DestType"));
                    lstColumns.Add(CMFunction.AddQuoteString("FWD -External-Dial"));
                    lstColumns.Add(CMFunction.AddQuoteString("DND -External"));
                    lstColumns.Add(CMFunction.AddQuoteString("FWD -Internal-Condition"));
                    lstColumns.Add(CMFunction.AddQuoteString("FWD -Internal-DestType"));
                    lstColumns.Add(CMFunction.AddQuoteString("FWD -Internal-Dial"));
                    lstColumns.Add(CMFunction.AddQuoteString("DND -Internal"));
                    lstColumns.Add(CMFunction.AddQuoteString("FWD No Answer Time (s)"));
                    lstColumns.Add(CMFunction.AddQuoteString("Remote FWD COS"));
                    lstColumns.Add(CMFunction.AddQuoteString("Call Waiting Mode - External"));
                    lstColumns.Add(CMFunction.AddQuoteString("Call Waiting Mode - Internal"));
                    lstColumns.Add(CMFunction.AddQuoteString("PT Display Language"));
                    lstColumns.Add(CMFunction.AddQuoteString("Station Dial Lock"));
                    lstColumns.Add(CMFunction.AddQuoteString("PT Display Lock"));
                    lstColumns.Add(CMFunction.AddQuoteString("Memo-1"));
                    lstColumns.Add(CMFunction.AddQuoteString("Memo-2"));
                    lstColumns.Add(CMFunction.AddQuoteString("Notify-Tel-Notify-Unreceived Call"));
                    lstColumns.Add(CMFunction.AddQuoteString("Notify-Tel-Dev#1-NotificationType"));
                    lstColumns.Add(CMFunction.AddQuoteString("Notify-Tel-Dev#2-NotificationType"));
                    lstColumns.Add(CMFunction.AddQuoteString("Notify-Tel-Dev#3-NotificationType"));
                    lstColumns.Add(CMFunction.AddQuoteString("Notify-Mail-Dev#1-NotificationType"));
                    lstColumns.Add(CMFunction.AddQuoteString("Notify-Mail-Dev#2-NotificationType"));
                    lstColumns.Add(CMFunction.AddQuoteString("Notify-Mail-Dev#3-NotificationType"));
                    lstColumns.Add(CMFunction.AddQuoteString("Notify-Mail-Dev#1-TitleString"));
                    lstColumns.Add(CMFunction.AddQuoteString("Notify-Mail-Dev#2-TitleString"));
                    lstColumns.Add(CMFunction.AddQuoteString("Notify-Mail-Dev#3-TitleString"));
                    writer.WriteRow(lstColumns);
                    lstColumns.Clear();

                    // The count starts at 1 and continues across rooms, doors and equipment, so
                    // login IDs are unique within the file.
                    intCount = 1;
                    foreach (var building in lstBuildingInfo)
                    {
                        if (building.LstFloorInfo != null)
                        {
                            foreach (var floor in building.LstFloorInfo)
                            {
                                if (floor.LstRoomInfo != null)
                                {
                                    foreach (var room in floor.LstRoomInfo)
                                    {
                                        foreach (var monitor in room.LstDeviceInfo)
                                        {
                                            CreateContentUserContainer(1, intCount, room.StrRoomName, monitor.StrDeviceCode, strNoAnswerTime, ref lstColumns);
                                            writer.WriteRow(lstColumns);
                                            lstColumns.Clear();

                                            intCount++;
                                        }
                                        if (room.IntDoor == 1)
                                        {
                                            CreateContentUserContainer(3, intCount, room.StrRoomName, room.DoorCode, strNoAnswerTime, ref lstColumns);
                                            writer.WriteRow(lstColumns);
                                            lstColumns.Clear();

                                            intCount++;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Door stations share type 3 with room doors, and call centers share type 4
                    // with SIP phones.
                    CreateUserContainerBaseDevice("Lobby Station", 2, ref intCount, strNoAnswerTime, writer, commonInfo, lstBuildingEquipInfo);
                    CreateUserContainerBaseDevice("Door Station", 3, ref intCount, strNoAnswerTime, writer, commonInfo, lstBuildingEquipInfo);
                    CreateUserContainerBaseDevice("Call Center", 4, ref intCount, strNoAnswerTime, writer, commonInfo, lstBuildingEquipInfo);
                    CreateUserContainerBaseDevice("SIP Phone", 4, ref intCount, strNoAnswerTime, writer, commonInfo, lstBuildingEquipInfo);
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Common equipment comes first, then each building's equipment. The user name is terminal
        /// type plus name, and the extension is the equipment code.
        /// </summary>
        private void CreateUserContainerBaseDevice(string strDeviceType, int intType, ref int intCount, string strNoAnswerTime, CsvFileWriter writer, CommonInfoModel commonInfo, List<BuildingEquipInfoModel> lstBuildingEquipInfo)
        {
            List<string> lstColumns = new List<string>();

            EquipmentInfoModel equipInfo;
            foreach (var equipComon in commonInfo.LstEquipInfo)
            {
                equipInfo = equipComon;
                if (equipInfo.StrEquipName.Equals(strDeviceType))
                {
                    CreateContentUserContainer(intType, intCount, equipInfo.StrTerminalType + equipInfo.StrName, equipInfo.StrCode, strNoAnswerTime, ref lstColumns);
                    writer.WriteRow(lstColumns);
                    lstColumns.Clear();
                    intCount++;
                }
            }

            foreach (var lobbyBuild in lstBuildingEquipInfo)
            {
                foreach (var equipComon in lobbyBuild.LstEquipInfo)
                {
                    equipInfo = equipComon;
                    if (equipInfo.StrEquipName.Equals(strDeviceType))
                    {
                        CreateContentUserContainer(intType, intCount, equipInfo.StrTerminalType + equipInfo.StrName, equipInfo.StrCode, strNoAnswerTime, ref lstColumns);
                        writer.WriteRow(lstColumns);
                        lstColumns.Clear();
                        intCount++;
                    }
                }
            }
        }
        /// <summary>
        /// Fills lstColumns with one 64-value row. The login ID is the row number in four digits,
        /// so 7 gives "0007". Type 4 sets Class of Service "2" and every other type "1"; the type
        /// has no other effect on the row. strNoAnswerTime fills the FWD No Answer Time column, and
        /// the remaining values are fixed.
        /// </summary>
        private void CreateContentUserContainer(int type, int index, string strUserName, string strExtension, string strNoAnswerTime, ref List<string> lstColumns)
        {
            if (lstColumns == null)
            {
                lstColumns = new List<string>();
            }

            // Cleared so a reused list does not keep the previous row.
            lstColumns.Clear();

            lstColumns.Add(CMFunction.AddQuoteString(index.ToString()));
            lstColumns.Add(CMFunction.AddQuoteString(strUserName));
            lstColumns.Add(CMFunction.AddQuoteString(string.Empty));
            lstColumns.Add(CMFunction.AddQuoteString("Dial=" + strExtension));
            if (type == 4)
            {
                lstColumns.Add(CMFunction.AddQuoteString(index.ToString("0000")));
                lstColumns.Add(CMFunction.AddQuoteString("2"));
            }
            else
            {
                lstColumns.Add(CMFunction.AddQuoteString(index.ToString("0000")));
                lstColumns.Add(CMFunction.AddQuoteString("1"));
            }
            lstColumns.Add(CMFunction.AddQuoteString("1"));
            lstColumns.Add(CMFunction.AddQuoteString("0"));
            lstColumns.Add(CMFunction.AddQuoteString("3"));
            lstColumns.Add(CMFunction.AddQuoteString("0"));
            lstColumns.Add(CMFunction.AddQuoteString("Dial="));
            lstColumns.Add(CMFunction.AddQuoteString("0"));
            lstColumns.Add(CMFunction.AddQuoteString("Dial="));
            lstColumns.Add(CMFunction.AddQuoteString("0"));
            lstColumns.Add(CMFunction.AddQuoteString("0"));
            lstColumns.Add(CMFunction.AddQuoteString("Dial="));
            lstColumns.Add(CMFunction.AddQuoteString("0"));
            lstColumns.Add(CMFunction.AddQuoteString("0"));
            lstColumns.Add(CMFunction.AddQuoteString("Dial="));
            lstColumns.Add(CMFunction.AddQuoteString("0"));
            lstColumns.Add(CMFunction.AddQuoteString("0"));
            lstColumns.Add(CMFunction.AddQuoteString("Dial="));
            lstColumns.Add(CMFunction.AddQuoteString("0"));
            lstColumns.Add(CMFunction.AddQuoteString("0"));
            lstColumns.Add(CMFunction.AddQuoteString("Dial="));
            lstColumns.Add(CMFunction.AddQuoteString("0"));
            lstColumns.Add(CMFunction.AddQuoteString("0"));
            lstColumns.Add(CMFunction.AddQuoteString("0"));
            lstColumns.Add(CMFunction.AddQuoteString(string.Empty)); 
            lstColumns.Add(CMFunction.AddQuoteString("0"));
            lstColumns.Add(CMFunction.AddQuoteString("0"));
            lstColumns.Add(CMFunction.AddQuoteString(string.Empty));
            lstColumns.Add(CMFunction.AddQuoteString("0"));
            lstColumns.Add(CMFunction.AddQuoteString("0"));
            lstColumns.Add(CMFunction.AddQuoteString(string.Empty));
            lstColumns.Add(CMFunction.AddQuoteString("0"));
            lstColumns.Add(CMFunction.AddQuoteString("0"));
            lstColumns.Add(CMFunction.AddQuoteString("0"));
            lstColumns.Add(CMFunction.AddQuoteString("0"));
            lstColumns.Add(CMFunction.AddQuoteString("Dial="));
            lstColumns.Add(CMFunction.AddQuoteString("0"));
            lstColumns.Add(CMFunction.AddQuoteString("0"));
            lstColumns.Add(CMFunction.AddQuoteString("0"));
            lstColumns.Add(CMFunction.AddQuoteString("Dial="));
            lstColumns.Add(CMFunction.AddQuoteString("0"));
            // This is column 46, matching "FWD No Answer Time (s)" in the header.
            lstColumns.Add(CMFunction.AddQuoteString(strNoAnswerTime)); 
            lstColumns.Add(CMFunction.AddQuoteString("0"));
            lstColumns.Add(CMFunction.AddQuoteString("1"));
            lstColumns.Add(CMFunction.AddQuoteString("1"));
            lstColumns.Add(CMFunction.AddQuoteString("0"));
            lstColumns.Add(CMFunction.AddQuoteString("0"));
            lstColumns.Add(CMFunction.AddQuoteString("0"));
            lstColumns.Add(CMFunction.AddQuoteString(string.Empty));
            lstColumns.Add(CMFunction.AddQuoteString(string.Empty));
            lstColumns.Add(CMFunction.AddQuoteString("0"));
            lstColumns.Add(CMFunction.AddQuoteString("0"));
            lstColumns.Add(CMFunction.AddQuoteString("0"));
            lstColumns.Add(CMFunction.AddQuoteString("0"));
            lstColumns.Add(CMFunction.AddQuoteString("0"));
            lstColumns.Add(CMFunction.AddQuoteString("0"));
            lstColumns.Add(CMFunction.AddQuoteString("0"));
            lstColumns.Add(CMFunction.AddQuoteString("Message Notification from UM"));
            lstColumns.Add(CMFunction.AddQuoteString("Message Notification from UM"));
            lstColumns.Add(CMFunction.AddQuoteString("Message Notification from UM"));
        }

        #endregion
        /// <summary>
        /// Writes the four RM9700 CSVs only when the data folders exist or can be created and
        /// commonInfo.BooCB is set; otherwise nothing is written. The codes and passwords must
        /// already be filled in by ConvertCommonInfo and ConvertBuildingInfo.
        /// </summary>
        public void AutoCreateCSV(List<BuildingInfoModel> lstBuildingInfo, List<BuildingEquipInfoModel> lstBuildingEquipInfo, CommonInfoModel commonInfo, string strNoAnswerTime)
        {
            if (CreateDirectory())
            {
                if (commonInfo.BooCB)
                {
                    CreateCSV_NumberingPlan(lstBuildingInfo, commonInfo, lstBuildingEquipInfo);
                    CreateCSV_SIPExt(lstBuildingEquipInfo, lstBuildingInfo, commonInfo);
                    CreateCSV_ICDG(lstBuildingInfo);
                    CreateCSV_UserContainer(lstBuildingInfo, lstBuildingEquipInfo, commonInfo, strNoAnswerTime);
                }
            }

        }
        /// <summary>
        /// Writes the building rooms, the building equipment and the call centers to three CSVs in
        /// the CSV folder, each with its own error handling.
        /// </summary>
        public void StoreBuildingInfoToFile_CSV(List<BuildingInfoModel> lstBuildingInfo, List<BuildingEquipInfoModel> lstBuildingEquipInfo, CommonInfoModel commonInfo)
        {
            StoreBuildingInfo_CSV(lstBuildingInfo);
            StoreBuildingTerminal_CSV(lstBuildingEquipInfo);
            StoreBuildingTerminalCallCenter_CSV(lstBuildingEquipInfo, commonInfo);
        }

        /// <summary>
        /// Writes one row per room: eleven building, floor, room and door columns, then an
        /// extension code and IP pair for each device, padded to five pairs. Unlike the RM9700
        /// exports, these values are not quoted.
        /// </summary>
        private void StoreBuildingInfo_CSV(List<BuildingInfoModel> lstBuildingInfo)
        {
            if (lstBuildingInfo == null)
            {
                return;
            }
            // Create CSV BuildingInfo.csv
            List<string> lstColumns;
            string strCSVFileName = strCsvDirectory + CMConstant.CSV_FILE_BUILDING_INFO;
            try
            {
                using (CsvFileWriter writer = new CsvFileWriter(strCSVFileName))
                {
                    lstColumns = new List<String>();
                    //Heading Column
                    lstColumns.Add("Building No.");
                    lstColumns.Add("Building Name");
                    lstColumns.Add("Floor Num");
                    lstColumns.Add("Floor No.");
                    lstColumns.Add("Numbering Plan");
                    lstColumns.Add("Room Num");
                    lstColumns.Add("Room No.");
                    lstColumns.Add("Room Ext Code");
                    lstColumns.Add("Door");
                    lstColumns.Add("Door Ext Code");
                    lstColumns.Add("Door IP");
                    lstColumns.Add("Device(Main) Ext Code");
                    lstColumns.Add("Device(Main) IP");
                    lstColumns.Add("Device(1) Ext Code");
                    lstColumns.Add("Device(1) IP");
                    lstColumns.Add("Device(2) Ext Code");
                    lstColumns.Add("Device(2) IP");
                    lstColumns.Add("Device(3) Ext Code");
                    lstColumns.Add("Device(3) IP");
                    lstColumns.Add("Device(4) Ext Code");
                    lstColumns.Add("Device(4) IP");
                    writer.WriteRow(lstColumns);
                    lstColumns.Clear();

                    int intLastIndex;
                    foreach (var building in lstBuildingInfo)
                    {
                        foreach (var floor in building.LstFloorInfo)
                        {
                            foreach (var room in floor.LstRoomInfo)
                            {
                                lstColumns.Add(building.IntBuildingNo.ToString());
                                if (building.StrBuildingName != null)
                                {
                                    lstColumns.Add(building.StrBuildingName.ToString());
                                }
                                else
                                {
                                    lstColumns.Add(string.Empty);
                                }
                                lstColumns.Add(building.IntFloorNum.ToString());
                                lstColumns.Add(floor.IntFloorNo.ToString());
                                if (room.StrNumberingPlan != null)
                                {
                                    lstColumns.Add(room.StrNumberingPlan.ToString());
                                }
                                else
                                {
                                    lstColumns.Add(string.Empty);
                                }
                                lstColumns.Add(floor.IntRoomNum.ToString());
                                lstColumns.Add(room.IntRoomNo.ToString());
                                if (room.StrRoomCode != null)
                                {
                                    lstColumns.Add(room.StrRoomCode.ToString());
                                }
                                else
                                {
                                    lstColumns.Add(string.Empty);
                                }
                                lstColumns.Add(room.IntDoor.ToString());
                                // The door code and IP are written only when IntDoor is exactly 1;
                                // otherwise two empty cells keep the columns aligned.
                                if (room.IntDoor == 1)
                                {
                                    if (room.DoorCode != null)
                                    {
                                        lstColumns.Add(room.DoorCode.ToString());
                                    }
                                    else 
                                    {
                                        lstColumns.Add(string.Empty);
                                    }
                                    if (room.StrDoorIp != null)
                                    {
                                        lstColumns.Add(room.StrDoorIp.ToString());
                                    }
                                    else 
                                    {
                                        lstColumns.Add(string.Empty);
                                    }
                                }
                                else
                                {
                                    lstColumns.Add(string.Empty);
                                    lstColumns.Add(string.Empty);
                                }

                                intLastIndex = 0;
                                if (room.LstDeviceInfo != null && room.LstDeviceInfo.Count > 0)
                                {
                                    for (int i = 0; i < room.LstDeviceInfo.Count; i++)
                                    {
                                        try
                                        {
                                            // intLastIndex is counted before anything can throw. A
                                            // device whose code is null still takes one slot: the
                                            // catch writes its two empty cells and the padding
                                            // stays right. For example, three devices leave 5 - 3
                                            // = 2 empty pairs.
                                            intLastIndex += 1;
                                            lstColumns.Add(room.LstDeviceInfo[i].StrDeviceCode.ToString());
                                            if (room.LstDeviceInfo[i].StrDeviceIp == null)
                                            {
                                                lstColumns.Add(string.Empty);
                                            }
                                            else
                                            {
                                                if (room.LstDeviceInfo[i].StrDeviceIp != null)
                                                {
                                                    lstColumns.Add(room.LstDeviceInfo[i].StrDeviceIp.ToString());
                                                }
                                                else
                                                {
                                                    lstColumns.Add(string.Empty);
                                                }
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            lstColumns.Add(string.Empty);
                                            lstColumns.Add(string.Empty);
                                        }
                                    }
                                    for (int i = 0; i < 5 - intLastIndex; i++)
                                    {
                                        lstColumns.Add(string.Empty);
                                        lstColumns.Add(string.Empty);
                                    }
                                }
                                else
                                {
                                    // A room without devices gets five empty cells here.
                                    lstColumns.Add(string.Empty);
                                    lstColumns.Add(string.Empty);
                                    lstColumns.Add(string.Empty);
                                    lstColumns.Add(string.Empty);
                                    lstColumns.Add(string.Empty);
                                }

                                writer.WriteRow(lstColumns);
                                lstColumns.Clear();
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {

            }
        }
        
        /// <summary>
        /// Collects every call center, common ones with Building "Common" and building ones with
        /// their building name. It writes them to the call center CSV, one row each in seven
        /// columns, with null values as empty cells.
        /// </summary>
        private void StoreBuildingTerminalCallCenter_CSV(List<BuildingEquipInfoModel> lstBuildingEquipInfo, CommonInfoModel commonInfo)
        {
            if (lstBuildingEquipInfo == null || commonInfo == null)
            {
                return;
            }
            string strDataPath;
            List<TerminalJSONModel> lstAllTerminal = new List<TerminalJSONModel>();
            EquipmentInfoModel equipInfo; 
            TerminalJSONModel terminal;
            if (commonInfo != null)
            {
                foreach (var equipment in commonInfo.LstEquipInfo)
                {
                    equipInfo = equipment;
                    if (equipInfo.StrEquipName.Equals("Call Center"))
                    {
                        terminal = new TerminalJSONModel();

                        terminal.Building = "Common";
                        terminal.Code = equipInfo.StrCode;
                        terminal.EquipName = equipInfo.StrEquipName;
                        terminal.IP = equipInfo.StrIP;
                        terminal.Name = equipInfo.StrName;
                        terminal.Pwd = equipInfo.StrPwd;
                        terminal.TerminalType = equipInfo.StrTerminalType;
                        lstAllTerminal.Add(terminal);
                    }
                }
            }
            if (lstBuildingEquipInfo != null)
            {
                foreach (var buildingEquipInfo in lstBuildingEquipInfo)
                {
                    if (buildingEquipInfo.LstEquipInfo != null)
                    {
                        foreach (var equipment in buildingEquipInfo.LstEquipInfo)
                        {
                            equipInfo = equipment;
                            if (equipInfo.StrEquipName.Equals("Call Center"))
                            {
                                terminal = new TerminalJSONModel();

                                terminal.Building = buildingEquipInfo.StrBuildingName;
                                terminal.Code = equipInfo.StrCode;
                                terminal.EquipName = equipInfo.StrEquipName;
                                terminal.IP = equipInfo.StrIP;
                                terminal.Name = equipInfo.StrName;
                                terminal.Pwd = equipInfo.StrPwd;
                                terminal.TerminalType = equipInfo.StrTerminalType;
                                lstAllTerminal.Add(terminal);
                            }
                        }
                    }
                }
            }
            // The file is written even when no call center was found, and then holds only the
            // header.
            strDataPath = strCsvDirectory + CMConstant.CSV_FILE_CALL_CENTER_TERMINAL;
            try
            {
                using (CsvFileWriter writer = new CsvFileWriter(strDataPath))
                {
                    List<string> lstColumns = new List<String>();
                    lstColumns.Add("StrBuilding");
                    lstColumns.Add("StrTerminalType");
                    lstColumns.Add("StrName");
                    lstColumns.Add("StrCode");
                    lstColumns.Add("StrEquipName");
                    lstColumns.Add("StrIP");
                    lstColumns.Add("StrPwd");
                    writer.WriteRow(lstColumns);
                    lstColumns.Clear();

                    foreach (var terminalAll in lstAllTerminal)
                    {
                        terminal = terminalAll;
                        if (terminal.Building != null)
                        {
                            lstColumns.Add(terminal.Building);
                        }
                        else
                        {
                            lstColumns.Add(string.Empty);
                        }
                        if (terminal.TerminalType != null)
                        {
                            lstColumns.Add(terminal.TerminalType);
                        }
                        else
                        {
                            lstColumns.Add(string.Empty);
                        }
                        if (terminal.Name != null)
                        {
                            lstColumns.Add(terminal.Name);
                        }
                        else
                        {
                            lstColumns.Add(string.Empty);
                        }
                        if (terminal.Code != null)
                        {
                            lstColumns.Add(terminal.Code);
                        }
                        else
                        {
                            lstColumns.Add(string.Empty);
                        }
                        if (terminal.EquipName != null)
                        {
                            lstColumns.Add(terminal.EquipName);
                        }
                        else
                        {
                            lstColumns.Add(string.Empty);
                        }
                        if (terminal.IP != null)
                        {
                            lstColumns.Add(terminal.IP);
                        }
                        else
                        {
                            lstColumns.Add(string.Empty);
                        }
                        if (terminal.Pwd != null)
                        {
                            lstColumns.Add(terminal.Pwd);
                        }
                        else
                        {
                            lstColumns.Add(string.Empty);
                        }
                        writer.WriteRow(lstColumns);
                        lstColumns.Clear();
                    }
                }
            }
            catch (Exception e)
            {
            }
        }
        
        /// <summary>
        /// Writes one row per building equipment item of any type, with building number and name,
        /// equipment name, terminal type, name, code and IP. Nulls become empty cells.
        /// </summary>
        private void StoreBuildingTerminal_CSV(List<BuildingEquipInfoModel> lstBuildingEquipInfo)
        {
            if (lstBuildingEquipInfo == null)
            {
                return;
            }
            string strCSVFileName = strCsvDirectory + CMConstant.CSV_FILE_BUILDING_TERMINAL;
            try
            {
                using (CsvFileWriter writer = new CsvFileWriter(strCSVFileName))
                {
                    List<string> lstColumns = new List<String>();
                    lstColumns.Add("IntBuildingNo");
                    lstColumns.Add("StrBuildingName");
                    lstColumns.Add("StrEquipName");
                    lstColumns.Add("StrTerminalType");
                    lstColumns.Add("StrName");
                    lstColumns.Add("StrCode");
                    lstColumns.Add("StrIP");
                    writer.WriteRow(lstColumns);
                    lstColumns.Clear();

                    // This assumes every building model has a non-null equipment list; a failure
                    // here ends the file through the catch.
                    foreach (var building in lstBuildingEquipInfo)
                    {
                        foreach (var equipment in building.LstEquipInfo)
                        {
                            lstColumns.Add(building.IntBuildingNo.ToString());
                            if (building.StrBuildingName != null)
                            {
                                lstColumns.Add(building.StrBuildingName.ToString());
                            }
                            else
                            {
                                lstColumns.Add(string.Empty);
                            }
                            if (equipment.StrEquipName != null)
                            {
                                lstColumns.Add(equipment.StrEquipName.ToString());
                            }
                            else
                            {
                                lstColumns.Add(string.Empty);
                            }
                            if (equipment.StrTerminalType != null)
                            {
                                lstColumns.Add(equipment.StrTerminalType.ToString());
                            }
                            else
                            {
                                lstColumns.Add(string.Empty);
                            }
                            if (equipment.StrName != null)
                            {
                                lstColumns.Add(equipment.StrName.ToString());
                            }
                            else
                            {
                                lstColumns.Add(string.Empty);
                            }
                            if (equipment.StrCode!= null)
                            {
                                lstColumns.Add(equipment.StrCode.ToString());
                            }
                            else
                            {
                                lstColumns.Add(string.Empty);
                            }
                            if (equipment.StrIP != null)
                            {
                                lstColumns.Add(equipment.StrIP.ToString());
                            }
                            else
                            {
                                lstColumns.Add(string.Empty);
                            }
                            writer.WriteRow(lstColumns);
                            lstColumns.Clear();
                        }
                    }
                }
            }
            catch (Exception e)
            {
            }
        }

        #region Write TOKCore Json File
        /// <summary>
        /// Writes the building JSON and the call center JSON, then builds the monitor settings,
        /// which are kept in memory only.
        /// </summary>
        public void StoreBuildingInfoToFile_JSON(List<BuildingInfoModel> lstBuildingInfo, List<BuildingEquipInfoModel> lstBuildingEquipInfo, CommonInfoModel commonInfo, List<List<CallCenterSettingModel>> lstCallCenterSettingModel, List<ReceptionCallLobbySettingModel> lstReceptionCallLobbySettingModel)
        {
            StoreBuildingInfo_JSON(lstBuildingInfo);
            StoreBuildingTerminal_JSON(lstBuildingEquipInfo, commonInfo);
            StoreMonitorSetting_JSON(lstBuildingInfo, lstBuildingEquipInfo, commonInfo, lstCallCenterSettingModel, lstReceptionCallLobbySettingModel);
        }

        /// <summary>
        /// Writes the whole building model list as indented JSON to strJsonDirectory plus
        /// JSON_FILE_BUILDING_INFO, overwriting any earlier file.
        /// </summary>
        private void StoreBuildingInfo_JSON(List<BuildingInfoModel> lstBuildingInfo)
        {
            if (lstBuildingInfo == null)
            {
                return;
            }

            if (!Directory.Exists(strJsonDirectory))
            {
                Directory.CreateDirectory(strJsonDirectory);
            }
            string strDataPath = strJsonDirectory + CMConstant.JSON_FILE_BUILDING_INFO;
            try
            {
                // The path is built by concatenation, so the file-name constant has to carry its
                // own separator.
                string output = Newtonsoft.Json.JsonConvert.SerializeObject(lstBuildingInfo, Newtonsoft.Json.Formatting.Indented);
                File.WriteAllText(strDataPath, output);
            }
            catch (Exception e)
            {
 
            }
        }
        /// <summary>
        /// Builds monitor settings, meaning lobby reception modes for call centers and the list of
        /// SIP phones, first for the common equipment and then for each building. The result goes
        /// into the static BuildingInfoConverting.lstTerminalJSONMonitorSetting; no file is
        /// written. The local list with the same name hides that field, which is why the final
        /// assignment names the class.
        /// </summary>
        private void StoreMonitorSetting_JSON(List<BuildingInfoModel> lstbuildingInfo, List<BuildingEquipInfoModel> lstBuildingEquiInfo, CommonInfoModel commonInfo, List<List<CallCenterSettingModel>> lstCallCenterSettingModel, List<ReceptionCallLobbySettingModel> lstReceptionCallLobbySettingModel)
        {
            List<TerminalJSONMonitorSetting> lstTerminalJSONMonitorSetting = new List<TerminalJSONMonitorSetting>();
            List<TerminalJSONMonitorSetting> lstTerminalJSONMonitorSettingResult = new List<TerminalJSONMonitorSetting>();
            List<SIPPhone> lstSIPPhone;
            List<LobbyNameReceptionMode> lstLobbyNameReceptionMode;
            TerminalJSONMonitorSetting TerminalJSONMonitorSetting;
            LobbyNameReceptionMode LobbyNameReceptionMode;
            SIPPhone SIPPhone;
            TerminalJSONMonitorSetting terminal;
            if (commonInfo != null)
            {
                lstSIPPhone = new List<SIPPhone>();
                lstLobbyNameReceptionMode = new List<LobbyNameReceptionMode>();
                TerminalJSONMonitorSetting = new TerminalJSONMonitorSetting();
                // intLobbyCallCenter counts call centers in order and picks the matching entry of
                // lstReceptionCallLobbySettingModel. The lobby names always come from entry 0.
                int intLobbyCallCenter = 0;
                EquipmentInfoModel equipInfo;
                foreach (var equipment in commonInfo.LstEquipInfo)
                {
                    equipInfo = equipment;
                    if (equipInfo.StrEquipName.Equals("Call Center"))
                    {
                        if (lstReceptionCallLobbySettingModel != null)
                        {
                            // Each lobby flagged true for this call center adds one entry with the
                            // lobby name, the call center's reception mode and the call center's
                            // extension. For example, flags true, false, true give entries for
                            // lobbies 0 and 2.
                            for (int i = 0; i < lstReceptionCallLobbySettingModel[intLobbyCallCenter].lstBooLobby.Count; i++)
                            {
                                if (lstReceptionCallLobbySettingModel[intLobbyCallCenter].lstBooLobby[i])
                                {
                                    LobbyNameReceptionMode = new LobbyNameReceptionMode();
                                    LobbyNameReceptionMode.LobbyName = lstReceptionCallLobbySettingModel[0].lstStrLobby[i].ToString();
                                    LobbyNameReceptionMode.ReceptionMode = lstReceptionCallLobbySettingModel[intLobbyCallCenter].StrCallCenter;
                                    LobbyNameReceptionMode.ExtensionNo = equipInfo.StrCode;
                                    lstLobbyNameReceptionMode.Add(LobbyNameReceptionMode);
                                    if (LobbyNameReceptionMode != null)
                                    {
                                        TerminalJSONMonitorSetting.lstLobbyNameReceptionMode = lstLobbyNameReceptionMode;
                                        // The same setting object is added once per entry, so the
                                        // list holds repeated references to one object that
                                        // carries the shared lobby list.
                                        lstTerminalJSONMonitorSetting.Add(TerminalJSONMonitorSetting);
                                    }
                                }
                            }
                        }
                        
                        intLobbyCallCenter++;
                    }
                    // SIP phones are listed by terminal type plus name with their extension code,
                    // again on the same shared object.
                    if (equipInfo != null && equipInfo.StrEquipName.Equals("SIP Phone"))
                    {
                        SIPPhone = new SIPPhone();
                        SIPPhone.strSIPPhoneName = equipInfo.StrTerminalType + equipInfo.StrName;
                        SIPPhone.strSIPPhoneNo = equipInfo.StrCode;
                        lstSIPPhone.Add(SIPPhone);
                        TerminalJSONMonitorSetting.lstSIPPhone = lstSIPPhone;
                        lstTerminalJSONMonitorSetting.Add(TerminalJSONMonitorSetting);
                    }
                }

                // The merge takes, in order, every list that is not null and keeps the last one
                // found. In the common part every entry is the same object, so one result entry
                // carries both shared lists.
                if (lstTerminalJSONMonitorSetting.Count > 0)
                {
                    terminal = new TerminalJSONMonitorSetting();
                    for (int i = 0; i < lstTerminalJSONMonitorSetting.Count; i++)
                    {
                        if (lstTerminalJSONMonitorSetting[i].lstLobbyNameReceptionMode != null)
                        {
                            terminal.lstLobbyNameReceptionMode = lstTerminalJSONMonitorSetting[i].lstLobbyNameReceptionMode;
                        }
                        if (lstTerminalJSONMonitorSetting[i].lstSIPPhone != null)
                        {
                            terminal.lstSIPPhone = lstTerminalJSONMonitorSetting[i].lstSIPPhone;
                        }
                    }
                    lstTerminalJSONMonitorSettingResult.Add(terminal);
                }
            }

            if (lstBuildingEquiInfo != null)
            {
                lstSIPPhone = new List<SIPPhone>();
                lstLobbyNameReceptionMode = new List<LobbyNameReceptionMode>();
                lstTerminalJSONMonitorSetting = new List<TerminalJSONMonitorSetting>();
                TerminalJSONMonitorSetting = new TerminalJSONMonitorSetting();

                // Building call centers continue the reception-setting index after the common
                // ones. The start is the common call center count from
                // StartApplicationForm._commonDeviceSettingModel, or 0 when that is null.
                int intLobbyCallCenter = 0;
                if (StartApplicationForm._commonDeviceSettingModel != null)
                {
                    intLobbyCallCenter = StartApplicationForm._commonDeviceSettingModel.IntCallCenterNumber;
                }

                foreach (var buildingEqiuInfo in lstBuildingEquiInfo)
                {
                    lstTerminalJSONMonitorSetting = new List<TerminalJSONMonitorSetting>();
                    lstSIPPhone = new List<SIPPhone>();
                    lstLobbyNameReceptionMode = new List<LobbyNameReceptionMode>();
                    if (buildingEqiuInfo.LstEquipInfo != null)
                    {
                        EquipmentInfoModel equipInfo;
                        foreach (var equipment in buildingEqiuInfo.LstEquipInfo)
                        {

                            equipInfo = equipment;
                            // Here each equipment item gets its own setting object. The lists set
                            // on these objects are the building's shared lists, so a building with
                            // several call centers or phones still yields one merged entry.
                            TerminalJSONMonitorSetting = new TerminalJSONMonitorSetting();
                            if (equipInfo.StrEquipName.Equals("Call Center"))
                            {
                                if (lstReceptionCallLobbySettingModel != null)
                                {
                                    for (int i = 0; i < lstReceptionCallLobbySettingModel[intLobbyCallCenter].lstBooLobby.Count; i++)
                                    {
                                        if (lstReceptionCallLobbySettingModel[intLobbyCallCenter].lstBooLobby[i])
                                        {
                                            LobbyNameReceptionMode = new LobbyNameReceptionMode();
                                            LobbyNameReceptionMode.LobbyName = lstReceptionCallLobbySettingModel[0].lstStrLobby[i].ToString();
                                            LobbyNameReceptionMode.ReceptionMode = lstReceptionCallLobbySettingModel[intLobbyCallCenter].StrCallCenter;
                                            LobbyNameReceptionMode.ExtensionNo = equipInfo.StrCode;
                                            lstLobbyNameReceptionMode.Add(LobbyNameReceptionMode);
                                            if (LobbyNameReceptionMode != null)
                                            {
                                                TerminalJSONMonitorSetting.lstLobbyNameReceptionMode = lstLobbyNameReceptionMode;
                                                lstTerminalJSONMonitorSetting.Add(TerminalJSONMonitorSetting);
                                            }
                                        }
                                    }
                                }
                                intLobbyCallCenter++;
                            }
                            if (equipInfo != null && equipInfo.StrEquipName.Equals("SIP Phone"))
                            {
                                SIPPhone = new SIPPhone();

                                SIPPhone.strSIPPhoneName = equipInfo.StrTerminalType + equipInfo.StrName;
                                SIPPhone.strSIPPhoneNo = equipInfo.StrCode;
                                lstSIPPhone.Add(SIPPhone);
                                TerminalJSONMonitorSetting.lstSIPPhone = lstSIPPhone;
                                lstTerminalJSONMonitorSetting.Add(TerminalJSONMonitorSetting);
                            }
                        }
                    }

                    // A building whose items added nothing produces no entry.
                    if (lstTerminalJSONMonitorSetting.Count > 0)
                    {
                        terminal = new TerminalJSONMonitorSetting();
                        for (int i = 0; i < lstTerminalJSONMonitorSetting.Count; i++)
                        {
                            if (lstTerminalJSONMonitorSetting[i].lstLobbyNameReceptionMode != null)
                            {
                                terminal.lstLobbyNameReceptionMode = lstTerminalJSONMonitorSetting[i].lstLobbyNameReceptionMode;
                            }
                            if (lstTerminalJSONMonitorSetting[i].lstSIPPhone != null)
                            {
                                terminal.lstSIPPhone = lstTerminalJSONMonitorSetting[i].lstSIPPhone;
                            }
                        }
                        lstTerminalJSONMonitorSettingResult.Add(terminal);
                    }
                }
            }

            BuildingInfoConverting.lstTerminalJSONMonitorSetting = lstTerminalJSONMonitorSettingResult;
        }

        /// <summary>
        /// Collects the same call centers as StoreBuildingTerminalCallCenter_CSV, common ones as
        /// "Common" and the rest with their building name, and writes them as indented JSON.
        /// </summary>
        private void StoreBuildingTerminal_JSON(List<BuildingEquipInfoModel> lstBuildingEquipInfo, CommonInfoModel commonInfo)
        {
            if (!Directory.Exists(strJsonDirectory))
            {
                Directory.CreateDirectory(strJsonDirectory);
            }
            List<TerminalJSONModel> lstAllTerminal = new List<TerminalJSONModel>();
            EquipmentInfoModel equipInfo;
            TerminalJSONModel terminal;
            if (commonInfo != null)
            {
                foreach (var equipment in commonInfo.LstEquipInfo)
                {
                    equipInfo = equipment;
                    if (equipInfo.StrEquipName.Equals("Call Center"))
                    {
                        terminal = new TerminalJSONModel();

                        terminal.Building = "Common";
                        terminal.Code = equipInfo.StrCode;
                        terminal.EquipName = equipInfo.StrEquipName;
                        terminal.IP = equipInfo.StrIP;
                        terminal.Name = equipInfo.StrName;
                        terminal.Pwd = equipInfo.StrPwd;
                        terminal.TerminalType = equipInfo.StrTerminalType;
                        lstAllTerminal.Add(terminal);
                    }
                }
            }
            if (lstBuildingEquipInfo != null)
            {
                foreach (var buildingEquipInfo in lstBuildingEquipInfo)
                {
                    if (buildingEquipInfo.LstEquipInfo != null)
                    {
                        foreach (var equipment in buildingEquipInfo.LstEquipInfo)
                        {
                            equipInfo = equipment;
                            if (equipInfo.StrEquipName.Equals("Call Center"))
                            {
                                terminal = new TerminalJSONModel();

                                terminal.Building = buildingEquipInfo.StrBuildingName;
                                terminal.Code = equipInfo.StrCode;
                                terminal.EquipName = equipInfo.StrEquipName;
                                terminal.IP = equipInfo.StrIP;
                                terminal.Name = equipInfo.StrName;
                                terminal.Pwd = equipInfo.StrPwd;
                                terminal.TerminalType = equipInfo.StrTerminalType;
                                lstAllTerminal.Add(terminal);
                            }
                        }
                    }
                }
            }

            // The file is written even for an empty list. Any failure while serializing or writing
            // is swallowed.
            string strDataPath = strJsonDirectory + CMConstant.JSON_FILE_CALL_CENTER_TERMINAL;
            try
            {
                string output = Newtonsoft.Json.JsonConvert.SerializeObject(lstAllTerminal, Newtonsoft.Json.Formatting.Indented);
                File.WriteAllText(strDataPath, output);
            }
            catch (Exception e)
            {
            }
        }
        #endregion

        #region RM9700
        /// <summary>
        /// Writes the common equipment to the common info CSV, one row per item with equipment
        /// name, terminal type, name, code and IP. Nulls become empty cells. It depends on
        /// strCsvDirectory, which is set during construction.
        /// </summary>
        public void StoreCommonInfo(CommonInfoModel commonInfo)
        {
            if (commonInfo == null)
            {
                return;
            }
            string strCSVFileName = strCsvDirectory + CMConstant.CSV_FILE_COMMON_INFO;
            try
            {
                using (CsvFileWriter writer = new CsvFileWriter(strCSVFileName))
                {
                    List<string> lstColumns = new List<String>();
                    lstColumns.Add("Equipment Name");
                    lstColumns.Add("Terminal Type");
                    lstColumns.Add("Name");
                    lstColumns.Add("Equipment Ext Code");
                    lstColumns.Add("Equipment IP");
                    writer.WriteRow(lstColumns);
                    lstColumns.Clear();

                    // This assumes LstEquipInfo is set, as ConvertCommonInfo leaves it after a
                    // successful run.
                    foreach (var equipment in commonInfo.LstEquipInfo)
                    {
                        if (equipment.StrEquipName != null)
                        {
                            lstColumns.Add(equipment.StrEquipName.ToString());
                        }
                        else
                        {
                            lstColumns.Add(string.Empty);
                        }
                        if (equipment.StrTerminalType != null)
                        {
                            lstColumns.Add(equipment.StrTerminalType.ToString());
                        }
                        else
                        {
                            lstColumns.Add(string.Empty);
                        }
                        if (equipment.StrName != null)
                        {
                            lstColumns.Add(equipment.StrName.ToString());
                        }
                        else
                        {
                            lstColumns.Add(string.Empty);
                        }
                        if (equipment.StrCode != null)
                        {
                            lstColumns.Add(equipment.StrCode.ToString());
                        }
                        else
                        {
                            lstColumns.Add(string.Empty);
                        }
                        if (equipment.StrIP != null)
                        {
                            lstColumns.Add(equipment.StrIP.ToString());
                        }
                        else
                        {
                            lstColumns.Add(string.Empty);
                        }
                        writer.WriteRow(lstColumns);
                        lstColumns.Clear();
                    }
                }
            }
            catch (Exception e)
            {
            }
        }
        #endregion

        #region Call Center Connect Lobby
        /// <summary>
        /// Each row holds the 1-based lobby number, the lobby name and then one cell per connected
        /// building, so rows can differ in length. A null building list gives one empty cell.
        /// </summary>
        public void StoreConnectedLobby_CSV(List<ConnectedLobbyModel> lstConnectedLobby)
        {
            if (lstConnectedLobby == null)
            {
                return;
            }
            // Create CSV Connected Lobby.csv
            string strCSVFileName = strCsvDirectory + CMConstant.CSV_FILE_CONNECT_LOBBY;
            try
            {
                using (CsvFileWriter writer = new CsvFileWriter(strCSVFileName))
                {
                    List<string> lstColumns = new List<String>();
                    //Heading Column
                    lstColumns.Add("Lobby No.");
                    lstColumns.Add("Lobby Name");
                    writer.WriteRow(lstColumns);
                    lstColumns.Clear();

                    // Lobby numbers come from list position, not from any field of the lobby
                    // model.
                    for (int i = 0; i < lstConnectedLobby.Count; i++)
                    {
                        lstColumns.Add((i + 1).ToString());
                        if (lstConnectedLobby[i].Name != null)
                        {
                            lstColumns.Add(lstConnectedLobby[i].Name.ToString());
                        }
                        else
                        {
                            lstColumns.Add(string.Empty);
                        }
                        if (lstConnectedLobby[i].LstConnectedBuilding != null)
                        {
                            for (int j = 0; j < lstConnectedLobby[i].LstConnectedBuilding.Count; j++)
                            {
                                if (lstConnectedLobby[i].LstConnectedBuilding[j] != null)
                                {
                                    lstColumns.Add(lstConnectedLobby[i].LstConnectedBuilding[j].ToString());
                                }
                                else
                                {
                                    lstColumns.Add(string.Empty);
                                }
                            }
                        }
                        else
                        {
                            lstColumns.Add(string.Empty);
                        }

                        writer.WriteRow(lstColumns);
                        lstColumns.Clear();
                    }
                }
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// For each lobby, lists every room of each connected building as a TelLobbyInfo, matching
        /// buildings by Equals on the name, then writes all lobbies as indented JSON. A name that
        /// matches no building adds nothing; a name shared by several buildings adds rooms from
        /// each. After a successful write the caller's list is cleared.
        /// </summary>
        public void StoreConnectedLobby_JSON(List<BuildingInfoModel> lstBuildingInfo, ref List<ConnectedLobbyModel> lstConnectedLobby)
        {
            if (lstConnectedLobby == null || lstBuildingInfo == null)
                return;
            int intTelLobbyCount = 1;
            List<TelLobbyInfo> lstTelLobbyInfo;
            TelLobbyInfo telLobby;
            foreach (var lobby in lstConnectedLobby)
            {
                lstTelLobbyInfo = new List<TelLobbyInfo>();
                // Numbering restarts for every lobby. For example, connected buildings with 4 and
                // 6 rooms give numbers 1 to 10.
                intTelLobbyCount = 1;
                foreach (var buliding in lobby.LstConnectedBuilding)
                {
                    foreach (var building in lstBuildingInfo)
                    {
                        // Buildings without floors are skipped. The room name stored here already
                        // includes the building prefix when there are several buildings.
                        if (buliding.Equals(building.StrBuildingName) && building.LstFloorInfo != null)
                        {
                            foreach (var floor in building.LstFloorInfo)
                            {
                                if (floor.LstRoomInfo != null)
                                {
                                    foreach (var room in floor.LstRoomInfo)
                                    {
                                        telLobby = new TelLobbyInfo();
                                        telLobby.BuildingName = buliding;
                                        telLobby.CustomerName = string.Empty;
                                        telLobby.TelLobbyNo = intTelLobbyCount;
                                        telLobby.RoomName = room.StrRoomName;
                                        lstTelLobbyInfo.Add(telLobby);
                                        intTelLobbyCount++;
                                    }
                                }
                            }
                        }
                    }
                }
                // The room list replaces any earlier list on the lobby model, so repeated calls do
                // not accumulate entries.
                lobby.LstTelLobbyInfo = lstTelLobbyInfo;
            }

            if (!Directory.Exists(strJsonDirectory))
            {
                Directory.CreateDirectory(strJsonDirectory);
            }

            string strDataPath = strJsonDirectory + CMConstant.JSON_FILE_CONNECT_LOBBY;
            try
            {
                string output = Newtonsoft.Json.JsonConvert.SerializeObject(lstConnectedLobby, Newtonsoft.Json.Formatting.Indented);
                File.WriteAllText(strDataPath, output);
                // The list is cleared only after the write succeeds. If serializing or writing
                // fails, the caller keeps the lobbies together with their new room lists.
                lstConnectedLobby.Clear();
            }
            catch (Exception e)
            {

            }
        }
        #endregion
    }
}
