/*
 * Builds per-device configuration packages for the current project. It first checks that every
 * input model is loaded and regenerates the CSV files. It then walks lobby stations, door stations
 * (common, per building and per room) and room monitors, and has the GenerateFullJSON* helpers
 * fill JSON strings through ref parameters. Each device's strings go into a download folder named
 * after its code and again after its MAC address; when the version check passes, that folder is
 * zipped with a password derived from the folder name, and the working folder is removed. The
 * method then refreshes the control-box CSVs and the old RTSP password CSV, and deletes every
 * project subfolder this run did not produce.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using PCtool.Model;
using PCtool.Common;
using PCtool.View;
using System.Threading;

namespace PCtool.Present
{
    /// <summary>
    /// FTPデータ生成クラス
    /// </summary>
    public partial class FTPDataGenerationPresent
    {
        /// <summary>
        /// FTPデータ生成処理
        /// </summary>
        /// <param name="pgrBar">プログレスステータスバーのコンポーネント</param>
        /// <returns>結果</returns>
        public int GenerateGeneralData(View.ProgressBar pgrBar)
        {
            // Only the room monitor loop reads this list. It is replaced with a fresh empty list
            // for every monitor sensor, so a monitor without lobby door settings gets an empty
            // list rather than the previous sensor's list.
            List<LobbyDoorSettingModel> lobbyDoorSettings = new List<LobbyDoorSettingModel>();
            // Used twice in this method: to regenerate the CSV files before any device data is
            // built, and near the end to merge the old RTSP password dictionaries into the CSV
            // written to the option folder.
            BuildingInfoConverting converting = new BuildingInfoConverting(false);

            //フォルダのパス
            string folderPath, folderName, folderZipPath;

            // A single compressor serves every package built below. Each CompressFolderToZip call
            // receives its own source folder, zip path and password, so no per-device state is
            // kept in this object between calls.
            AesEncryptFile aesEncrypt = new AesEncryptFile();

            //HAコンフィグデータ
            string haConfigData = string.Empty, callCenterData = string.Empty, phoneManualData = string.Empty, callCenterRoomData = string.Empty;
            // The GenerateFullJSON* helpers fill these strings through ref parameters. Each device
            // section resets the strings it writes before calling its generator, so a file whose
            // value the generator leaves untouched is written empty instead of with the previous
            // device's data.
            string haMonitorConfigData = string.Empty, haCameraVtoConfigData = string.Empty, ipCameraConfigData = string.Empty, extentionConfigData = string.Empty;
            string phoneBookData = string.Empty;

            // Holds the IP of the NVR when the last entry of the equipment list being scanned is
            // an NVR, otherwise empty. It is recomputed for every lobby station and handed to the
            // lobby generator.
            string hiddenCamera = string.Empty;
            // Passed unchanged to every room monitor generation; nothing in this method assigns it
            // again.
            bool hasGobackPageButton = true;
            // Set to false for each sensor of a room monitor and back to true only when n is 0. As
            // a result, only the first device of each room is generated with this flag set.
            bool reboot = true;
            // Becomes true only for the lobby station chosen as server when no control box is
            // configured. It selects the On or Off text passed to the lobby generator and gates
            // writing the server info file.
            bool booPassword = true;
            // serverLobbyDevice holds the TerminalType+Name key of the selected server lobby
            // station. It stays empty when a control box is configured or nothing is selected, and
            // is compared with each station's key further down.
            string callCenterName = string.Empty, serverLobbyDevice = string.Empty;

            // Each package password is this prefix followed by the name of the folder being
            // zipped. The password therefore depends only on the folder name, and a device gets
            // the same password on every run. The same value is passed to IsUpDataVersion and to
            // CompressFolderToZip.
            const string masterPasswordPrefix = "MASTER_PASSWORD_PLACEHOLDER_";

            //==================================================
            //１．入力チェック
            //==================================================
            //オプション数
            if (_commonOptionModel == null || _doorStationModel == null || _lobbyStationModel == null || _roomMonitorModel == null)
            {
                // A missing option or station model stops generation with -1 before anything is
                // written to disk.
                return -1;
            }
            // The common info and the building and building-equipment lists are walked by every
            // section below, so any of them being null returns -1 at once.
            if (_commonInfo == null || _lstBuildingInfo == null || _lstBuildingEquipInfo == null)
            {
                return -1;
            }
            // The room, lobby and door device lists supply the MAC addresses that name each
            // device's second output folder.
            if (_lstRoomDevices == null || _lstLobbyDevices == null || _lstDoorDevices == null)
            {
                return -1;
            }
            // The reception call settings decide which call center a lobby station dials; both
            // lobby loops index into them directly.
            if (_lstReceptionCallLobbySettingModel == null)
            {
                return -1;
            }

            // Thread.Sleep(0) gives up the rest of the current time slice so that other ready
            // threads can run. The same call appears between long steps throughout the method.
            Thread.Sleep(0);

            //==================================================
            //２．データ作成
            //==================================================


            //CSVインポート
            converting.AutoCreateCSV(_lstBuildingInfo, _lstBuildingEquipInfo, _commonInfo, (_commonOptionModel.IntVTHCallingTimeFromLobbyDoor + 15).ToString());

            #region プログレスバーを表示用

            // Recreated for every package. ReadVersionData fills it from that device folder's
            // Version.txt, IsUpDataVersion compares against it, and WriteVersionData persists it
            // when an update is made.
            VersionData vsData;

            // strAdd is the Version.txt path written after an update. strCompare and strObjVer
            // both hold a lobby station's TerminalType+Name key.
            string strAdd, strCompare, strObjVer;

            //機器合計数
            int countDeviceQuantitys = GetRoomQuantity();

            // Counts the room monitor sensors processed. Together with countDeviceQuantitys it
            // maps monitor progress onto the 20–100 percent range; for example, 10 of 40 devices
            // gives 20 + 10*80/40 = 40.
            int nTmpCount = 0;

            #endregion

            Thread.Sleep(0);

            #region 戸対機がコントローラーボックス。
            
            // The server lobby is looked up only when the DHCP/language settings have no control
            // box. Otherwise serverLobbyDevice stays empty and booPassword stays false for every
            // lobby station.
            if (!_controlBoxDHCPLanguageSettingModel.BooControlbox)
            {
                // Per-building server settings are scanned first. The break leaves only the inner
                // loop, so a selected entry in a later building replaces one found in an earlier
                // building.
                for (int i = 0; i < _lstLobbyServerSettingModel.Count; i++)
                {
                    for (int j = 0; j < _lstLobbyServerSettingModel[i].Count; j++)
                    {
                        if (_lstLobbyServerSettingModel[i][j].BooSelect)
                        {
                            // The key is TerminalType followed by Name, the same concatenation
                            // both lobby loops build for each station before comparing.
                            serverLobbyDevice = _lstLobbyServerSettingModel[i][j].StrTerminal + _lstLobbyServerSettingModel[i][j].StrName;
                            break;
                        }
                    }
                }
                // The common server list is searched only when no building has a selected server.
                // Here the first selected entry wins.
                if (serverLobbyDevice == string.Empty)
                {
                    for (int i = 0; i < _lstLobbyCommonServerSettingModel.Count; i++)
                    {
                        if (_lstLobbyCommonServerSettingModel[i].BooSelect)
                        {
                            serverLobbyDevice = _lstLobbyCommonServerSettingModel[i].StrTerminal + _lstLobbyCommonServerSettingModel[i].StrName;
                            break;
                        }
                    }
                }
            }
            #endregion

            //配下のフォルダを確認するため
            List<string> foldersName = new List<string>();
            // These are the folder names the final sweep keeps. Every device folder created later
            // is appended, and any other subfolder of the project folder is deleted at the end of
            // the method.
            foldersName.Add("PhoneBook");
            foldersName.Add("Result");

            //結果格納フォルダパス
            folderPath = Path.Combine(CMConstant.ROOT_FOLDER_PATH, strCurrProjectFolder);
            // This is the Result folder under the project folder. A failure to create it is
            // swallowed, and generation carries on.
            folderPath = Path.Combine(folderPath, "Result");

            Thread.Sleep(0);

            if (!Directory.Exists(folderPath))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(folderPath);
                }
                catch (System.Exception ex)
                {
                    //生成失敗
                }
            }


            Thread.Sleep(0);

            #region データ生成

            #region ロビー機

            // Common lobby stations: each entry named Lobby Station in the common equipment list
            // gets its own package, using i as its position in that list.
            if (_commonInfo != null && _commonInfo.LstEquipInfo != null)
            {
                for (int i = 0; i < _commonInfo.LstEquipInfo.Count; i++)
                {
                    if (_commonInfo.LstEquipInfo[i].StrEquipName.Equals("Lobby Station"))
                    {
                        // strObjVer identifies the station in the settings grids below and is also
                        // passed to the generator, the lift info writer and the server-mode check.
                        strObjVer = _commonInfo.LstEquipInfo[i].StrTerminalType + _commonInfo.LstEquipInfo[i].StrName;
                        // booPassword is reset for each station and turned on again only when this
                        // station is the server lobby and no control box is configured.
                        booPassword = false;
                        if (!_controlBoxDHCPLanguageSettingModel.BooControlbox && serverLobbyDevice.Equals(_commonInfo.LstEquipInfo[i].StrTerminalType + _commonInfo.LstEquipInfo[i].StrName))
                        {
                            booPassword = true;
                        }
                        callCenterName = string.Empty;
                        callCenterData = string.Empty;
                        strCompare = _commonInfo.LstEquipInfo[i].StrTerminalType + _commonInfo.LstEquipInfo[i].StrName;
                        // Row 0's lstStrLobby serves as the column header list for every row, and
                        // row j's lstBooLobby[k] flags whether call center j is reached from lobby
                        // k. The break leaves only the column loop, so a later row that also flags
                        // this station overwrites callCenterName. When no row flags the station,
                        // the name stays empty.
                        for (int j = 0; j < _lstReceptionCallLobbySettingModel.Count; j++)
                        {
                            for (int k = 0; k < _lstReceptionCallLobbySettingModel[0].lstStrLobby.Count; k++)
                            {
                                if (strCompare.Equals(_lstReceptionCallLobbySettingModel[0].lstStrLobby[k]) && _lstReceptionCallLobbySettingModel[j].lstBooLobby.Count > 0 && _lstReceptionCallLobbySettingModel[j].lstBooLobby[k])
                                {
                                    callCenterName = _lstReceptionCallLobbySettingModel[j].StrCallCenter;
                                    break;
                                }
                            }
                        }

                        Thread.Sleep(0);

                        //コールセンター呼出番号
                        foreach (var item in _commonInfo.LstEquipInfo)
                        {
                            // Resolves the chosen call center name to its code by matching Call
                            // Center entries on TerminalType+Name. The common list is searched
                            // first and the first match wins.
                            if (item.StrEquipName.Equals("Call Center") && callCenterName.Equals(item.StrTerminalType + item.StrName))
                            {
                                callCenterData = item.StrCode;
                                break;
                            }
                        }

                        Thread.Sleep(0);

                        //ghép tòa nếu trùng ở trên

                        if (callCenterData == string.Empty)
                        {
                            // Building equipment lists are searched only if the common list had no
                            // match, and buildings without a list are skipped. Because the break
                            // leaves only the inner loop, a match in a later building replaces one
                            // found in an earlier building.
                            for (int j = 0; j < _lstBuildingEquipInfo.Count; j++)
                            {
                                if (_lstBuildingEquipInfo[j].LstEquipInfo == null)
                                {
                                    continue;
                                }
                                foreach (var item in _lstBuildingEquipInfo[j].LstEquipInfo)
                                {
                                    if (item.StrEquipName.Equals("Call Center") && callCenterName.Equals(item.StrTerminalType + item.StrName))
                                    {
                                        callCenterData = item.StrCode;
                                        break;
                                    }
                                }
                            }
                        }

                        Thread.Sleep(0);
                        //ロビー機戸対機のMACアドレス
                        phoneManualData = GetLobbyDoorMacAddress(strCompare, _lstLobbyDevices);

                        // phoneManualData now holds this station's MAC from the lobby device list;
                        // it names the second folder and is passed to the generator. The hidden
                        // camera is the last common entry's IP, used only when that entry is an
                        // NVR.
                        hiddenCamera = string.Empty;
                        //隠しカメラ
                        if (_commonInfo.LstEquipInfo[_commonInfo.LstEquipInfo.Count - 1].StrEquipName.Equals("NVR"))
                        {
                            hiddenCamera = _commonInfo.LstEquipInfo[_commonInfo.LstEquipInfo.Count - 1].StrIP;
                        }

                        #region 棟別ロビー機呼出し設定を見つけて、部屋モニターの情報を取る

                        // BuildingLst collects the buildings whose rooms may call this lobby
                        // station and is handed to the generator. It stays empty when the
                        // room-building lobby call settings are null.
                        List<BuildingInfoModel> BuildingLst = new List<BuildingInfoModel>();
                        if (StartApplicationForm._lstRoomBuildingLobbyCallSettingModel != null)
                        {
                            List<string> buildingsLst = new List<string>();
                            foreach (RoomBuildingLobbyCallSettingModel item in StartApplicationForm._lstRoomBuildingLobbyCallSettingModel)
                            {
                                if (item.lstStrLobby != null && item.lstBooLobby != null)
                                {
                                    // As with the reception grid, row 0 supplies the lobby column
                                    // names. Each row whose flag at this station's column is set
                                    // adds its StrBuilding label, such as Room in A, to
                                    // buildingsLst; rows missing either list are skipped.
                                    for (int j = 0; j < StartApplicationForm._lstRoomBuildingLobbyCallSettingModel[0].lstStrLobby.Count; j++)
                                    {
                                        if (StartApplicationForm._lstRoomBuildingLobbyCallSettingModel[0].lstStrLobby[j].Equals(strObjVer) && item.lstBooLobby.Count > j && item.lstBooLobby[j])
                                        {
                                            buildingsLst.Add(item.StrBuilding);
                                        }
                                    }
                                }
                            }
                            // The collected labels are turned back into BuildingInfoModel objects
                            // in _lstBuildingInfo order. For example, a building named B is kept
                            // when the label Room in B was flagged.
                            for (int j = 0; j < _lstBuildingInfo.Count; j++)
                            {
                                // A building with an empty name matches the generic "Room in
                                // Building" label. The per-building lobby loop below uses the same
                                // fallback.
                                if (buildingsLst.Contains("Room in " + _lstBuildingInfo[j].StrBuildingName) || (_lstBuildingInfo[j].StrBuildingName.Equals(string.Empty) && buildingsLst.Contains("Room in Building")))
                                {
                                    BuildingLst.Add(_lstBuildingInfo[j]);
                                }
                            }
                        }

                        #endregion


                        // deIndex is this station's position in the common list. The generator
                        // receives deIndex + 1, so the third entry (i = 2) is passed as 3; the
                        // building loop below passes its own index j instead.
                        int deIndex = i;

                        #region 仕様書Excelに記載の通り、初期化にして生成処理を行います

                        // Every output string is cleared before generation, so a station for which
                        // the generator produces nothing writes an empty file rather than the
                        // previous station's content.
                        haConfigData = String.Empty;
                        haMonitorConfigData = String.Empty;
                        haCameraVtoConfigData = String.Empty;
                        ipCameraConfigData = String.Empty;
                        callCenterRoomData = String.Empty;
                        extentionConfigData = String.Empty;
                        phoneBookData = String.Empty;
                        #endregion

                        #region レコードを設定してデータ生成

                        // The generator fills the seven ref strings, and the server password flag
                        // travels as the text On or Off. Its int result is stored in resultLobby,
                        // but the packaging steps below run whatever that result is.
                        int resultLobby = GenerateFullJSONLobbyStationConfig(callCenterName, _commonOptionModel, _lobbyStationModel, _roomMonitorModel, string.Empty, deIndex + 1,
                            _commonInfo, BuildingLst, _commonInfo.LstEquipInfo[deIndex], _lstBuildingEquipInfo, _lstBuildingInfo, hiddenCamera, phoneManualData, callCenterData, _controlBoxDHCPLanguageSettingModel,
                            (booPassword ? "On" : "Off"), strObjVer, _lstCallCenterRegisterLobbySettingModel,_lstConnectedLobbyModel, ref haConfigData, ref haMonitorConfigData, ref haCameraVtoConfigData, ref ipCameraConfigData, ref callCenterRoomData, ref extentionConfigData, ref phoneBookData);
                        
                        #endregion

                        #region コンフィグデータを転送
                        
                        // Each station is packaged twice: once under its device code and once
                        // under its MAC with colons turned into underscores, so 00:1A:2B:3C:4D:5E
                        // becomes 00_1A_2B_3C_4D_5E. A copy is skipped when its source value is
                        // empty.
                        string folderName1 = string.Empty;
                        string folderName2 = string.Empty;
                        if (!string.IsNullOrEmpty(_commonInfo.LstEquipInfo[i].StrCode))
                        {
                            folderName1 = _commonInfo.LstEquipInfo[i].StrCode;
                        }
                        if (!string.IsNullOrEmpty(phoneManualData))
                        {
                            folderName2 = phoneManualData.Replace(':', '_');
                        }

                        Thread.Sleep(0);

                        if (!string.IsNullOrEmpty(folderName1))
                        {
                            // folderPath is shared by every block in the method, so it is rebuilt
                            // from the project root each time before the device folder name is
                            // appended.
                            folderPath = Path.Combine(CMConstant.ROOT_FOLDER_PATH, strCurrProjectFolder);
                            folderPath = Path.Combine(folderPath, folderName1);

                            if (!Directory.Exists(folderPath))
                            {
                                var resulttemp = Directory.CreateDirectory(folderPath);
                            }

                            #region 作成のフォルダが戻るのリスト

                            // Registering the name keeps this device folder out of the deletion
                            // sweep at the end of the method.
                            foldersName.Add(folderName1);

                            #endregion

                            //通信フォルダパス設定
                            folderName = Path.Combine(folderPath, CMConstant.DATA_DOWNLOAD_FOLDER);
                            // The zip sits beside the download folder and has the same name with
                            // .zip appended.
                            folderZipPath = folderName + ".zip";

                            #region フォルダ生成

                            // Directory.CreateDirectory returns the existing folder when it is
                            // already there. The returned DirectoryInfo is kept so the working
                            // folder can be deleted after zipping.
                            DirectoryInfo folder = System.IO.Directory.CreateDirectory(folderName);

                            #endregion

                            #region コンフィグ結果を結果フォルダに出力

                            // File names are appended to folderName by plain string concatenation,
                            // so each JSON_FILE_* constant decides where its file lands relative
                            // to the download folder. WriteAllText overwrites any file already
                            // there.
                            File.WriteAllText(folderName + CMConstant.JSON_FILE_CONFIG_DATA, haConfigData);
                            File.WriteAllText(folderName + CMConstant.JSON_FILE_EXTENSION, extentionConfigData);
                            // The lift info file for a common station is written with the building
                            // label Common; the building loop passes the building's name instead.
                            WriteLorvolinLiftInfo(folderName + CMConstant.JSON_FILE_LORVOLINLIFTINFO, strObjVer, "Common");

                            File.WriteAllText(folderName + CMConstant.JSON_FILE_CALL_CENTER, callCenterRoomData);

                            // The server info file, taken from haMonitorConfigData, is written
                            // only for the server lobby station when booPassword is set.
                            if (booPassword && serverLobbyDevice.Equals(strObjVer))
                            {
                                File.WriteAllText(folderName + CMConstant.JSON_FILE_SERVER_INFO, haMonitorConfigData);
                            }

                            File.WriteAllText(folderName + CMConstant.JSON_FILE_PHONE_BOOK, phoneBookData);

                            #endregion 

                            #region ロビ機と戸対機MANUALに分けてCRYPTO処理を行う

                            // The password for this package is the prefix followed by the
                            // device-code folder name.
                            strMasterPassword = masterPasswordPrefix + folderName1;

                            vsData = new VersionData();
                            int mode1;
                            // Server mode applies only when this station is the server lobby and
                            // the common info has no control box. Every other lobby station reads
                            // and compares its versions in normal mode.
                            if (strObjVer.Equals(serverLobbyDevice) && !_commonInfo.BooCB)
                            {
                                mode1 = CMConstant.DEV_LOBBY_STATION_SERVER;
                            }
                            else
                            {
                                mode1 = CMConstant.DEV_LOBBY_STATION_NORMAL;
                            }
                            // Version.txt lives in the device folder, outside the download folder.
                            // It survives the deletion of the working folder and is what the next
                            // run compares against.
                            CMFunction.ReadVersionData(Path.Combine(folderPath, "Version.txt"), vsData, mode1);

                            #endregion

                            //==================================================
                            //３．JASONファイルをファイルにアップ
                            //==================================================

                            #region 暗号化データ書込

                            Thread.Sleep(0);

                            // IsUpDataVersion gets the device folder, the zip and folder names,
                            // the password, the version data and the mode. Only when it returns
                            // true are Version.txt and the zip rewritten; otherwise both are left
                            // as they are.
                            if (CMFunction.IsUpDataVersion(folderPath, "DataDL.zip", "DataDL", strMasterPassword, vsData, mode1))
                            {
                                strAdd = Path.Combine(folderPath, "Version.txt");

                                Thread.Sleep(0);

                                // Version.txt is rewritten before the zip is rebuilt, so it
                                // reflects the package about to be created.
                                CMFunction.WriteVersionData(strAdd, vsData,false);

                                //圧縮
                                if (System.IO.File.Exists(folderZipPath))
                                {
                                    // An old zip is deleted first. If that fails, error 2066 is
                                    // reported with the zip path and the whole method returns -1,
                                    // leaving every later device unprocessed.
                                    FileInfo zipFile;
                                    try
                                    {
                                        zipFile = new FileInfo(folderZipPath);
                                        zipFile.Delete();
                                    }
                                    catch(System.Exception ex)
                                    {
                                        CMFunction.HandleResult(2066, folderZipPath);
                                        return -1;
                                    }
                                }

                                // The download folder is compressed into the zip under this
                                // folder's password.
                                aesEncrypt.CompressFolderToZip(folderName, folderZipPath, strMasterPassword);
                            }
                            #endregion

                            #region 生成のフォルダ削除

                            Thread.Sleep(0);

                            // The working download folder is removed whether or not a new zip was
                            // made, leaving only the zip and Version.txt in the device folder.
                            // MutipleTryDeleteDirectory receives 3 as its second argument.
                            if (Directory.Exists(folderName))
                            {
                                CMFunction.MutipleTryDeleteDirectory(folder, 3);
                            }

                            #endregion

                        }

                        Thread.Sleep(0);

                        // The MAC-named folder repeats the same steps with the same generated
                        // strings. Its password is derived from the MAC folder name rather than
                        // the device code.
                        if (!string.IsNullOrEmpty(folderName2))
                        {
                            folderPath = Path.Combine(CMConstant.ROOT_FOLDER_PATH, strCurrProjectFolder);
                            folderPath = Path.Combine(folderPath, folderName2);

                            if (!Directory.Exists(folderPath))
                            {
                                Directory.CreateDirectory(folderPath);
                            }

                            #region 作成のフォルダが戻るのリスト

                            foldersName.Add(folderName2);

                            #endregion

                            //通信フォルダパス設定
                            folderName = Path.Combine(folderPath, CMConstant.DATA_DOWNLOAD_FOLDER);
                            folderZipPath = folderName + ".zip";

                            #region フォルダ生成

                            DirectoryInfo folder = System.IO.Directory.CreateDirectory(folderName);

                            #endregion

                            #region コンフィグ結果を結果フォルダに出力

                            File.WriteAllText(folderName + CMConstant.JSON_FILE_CONFIG_DATA, haConfigData);
                            File.WriteAllText(folderName + CMConstant.JSON_FILE_EXTENSION, extentionConfigData);
                            WriteLorvolinLiftInfo(folderName + CMConstant.JSON_FILE_LORVOLINLIFTINFO, strObjVer, "Common");

                            File.WriteAllText(folderName + CMConstant.JSON_FILE_CALL_CENTER, callCenterRoomData);

                            if (booPassword && serverLobbyDevice.Equals(strObjVer))
                            {
                                File.WriteAllText(folderName + CMConstant.JSON_FILE_SERVER_INFO, haMonitorConfigData);
                            }

                            Thread.Sleep(0);

                            File.WriteAllText(folderName + CMConstant.JSON_FILE_PHONE_BOOK, phoneBookData);

                            #endregion

                            #region ロビ機と戸対機MANUALに分けてCRYPTO処理を行う

                            // This copy's password uses the MAC folder name, for example the
                            // prefix followed by 00_1A_2B_3C_4D_5E.
                            strMasterPassword = masterPasswordPrefix + folderName2;

                            vsData = new VersionData();
                            int mode1;
                            // The mode is chosen by the same server-lobby and control-box test as
                            // for the code-named folder.
                            if (strObjVer.Equals(serverLobbyDevice) && !_commonInfo.BooCB)
                            {
                                mode1 = CMConstant.DEV_LOBBY_STATION_SERVER;
                            }
                            else
                            {
                                mode1 = CMConstant.DEV_LOBBY_STATION_NORMAL;
                            }
                            CMFunction.ReadVersionData(Path.Combine(folderPath, "Version.txt"), vsData, mode1);

                            #endregion

                            //==================================================
                            //３．JASONファイルをファイルにアップ
                            //==================================================

                            #region 暗号化データ書込

                            Thread.Sleep(0);

                            // The version comparison runs separately for this folder's own
                            // Version.txt, so the two copies of a station can update
                            // independently.
                            if (CMFunction.IsUpDataVersion(folderPath, "DataDL.zip", "DataDL", strMasterPassword, vsData, mode1))
                            {
                                strAdd = Path.Combine(folderPath, "Version.txt");

                                CMFunction.WriteVersionData(strAdd, vsData,false);
                                //圧縮
                                if (System.IO.File.Exists(folderZipPath))
                                {
                                    FileInfo zipFile;
                                    try
                                    {
                                        zipFile = new FileInfo(folderZipPath);
                                        zipFile.Delete();
                                    }
                                    catch(System.Exception ex)
                                    {
                                        CMFunction.HandleResult(2066, folderZipPath);
                                        return -1;
                                    }
                                }

                                aesEncrypt.CompressFolderToZip(folderName, folderZipPath, strMasterPassword);
                            }
                            #endregion

                            #region 生成のフォルダ削除

                            Thread.Sleep(0);

                            if (Directory.Exists(folderName))
                            {
                                CMFunction.MutipleTryDeleteDirectory(folder, 3);
                            }

                            #endregion

                        }

                        #endregion

                    }
                }
            }

            #endregion

            Thread.Sleep(0);

            // Per-building lobby stations follow the same steps as the common ones. The
            // differences are that the hidden camera comes from the building's own list and the
            // output is tagged with the building's name. Buildings without an equipment list are
            // skipped.
            foreach (BuildingEquipInfoModel item in _lstBuildingEquipInfo)
            {
                if (null == item.LstEquipInfo)
                {
                    continue;
                }

                Thread.Sleep(0);

                for (int j = 0; j < item.LstEquipInfo.Count; j++)
                {
                    if (item.LstEquipInfo[j].StrEquipName.Equals("Lobby Station"))
                    {
                        #region ロビー機

                        // The station key, server flag and call center lookups are rebuilt for
                        // each building station with the same rules as the common loop.
                        strObjVer = item.LstEquipInfo[j].StrTerminalType + item.LstEquipInfo[j].StrName;
                        booPassword = false;
                        if (!_controlBoxDHCPLanguageSettingModel.BooControlbox && serverLobbyDevice.Equals(item.LstEquipInfo[j].StrTerminalType + item.LstEquipInfo[j].StrName))
                        {
                            booPassword = true;
                        }
                        callCenterName = string.Empty;
                        callCenterData = string.Empty;
                        strCompare = item.LstEquipInfo[j].StrTerminalType + item.LstEquipInfo[j].StrName;
                        // Row 0 again supplies the lobby column names. A later row that also flags
                        // this station overwrites the call center name.
                        for (int k = 0; k < _lstReceptionCallLobbySettingModel.Count; k++)
                        {
                            for (int l = 0; l < _lstReceptionCallLobbySettingModel[0].lstStrLobby.Count; l++)
                            {
                                if (strCompare.Equals(_lstReceptionCallLobbySettingModel[0].lstStrLobby[l]) && _lstReceptionCallLobbySettingModel[k].lstBooLobby.Count > 0 && _lstReceptionCallLobbySettingModel[k].lstBooLobby[l])
                                {
                                    callCenterName = _lstReceptionCallLobbySettingModel[k].StrCallCenter;
                                    break;
                                }
                            }
                        }

                        //コールセンター呼出番号
                        foreach (var single in _commonInfo.LstEquipInfo)
                        {
                            if (single.StrEquipName.Equals("Call Center") && callCenterName.Equals(single.StrTerminalType + single.StrName))
                            {
                                callCenterData = single.StrCode;
                                break;
                            }
                        }

                        //ghép tòa nếu trùng ở trên
                        if (callCenterData == string.Empty)
                        {
                            // The fallback search covers every building's equipment list, not only
                            // this station's building.
                            for (int k = 0; k < _lstBuildingEquipInfo.Count; k++)
                            {
                                if (_lstBuildingEquipInfo[k].LstEquipInfo == null)
                                {
                                    continue;
                                }
                                foreach (var single in _lstBuildingEquipInfo[k].LstEquipInfo)
                                {
                                    if (single.StrEquipName.Equals("Call Center") && callCenterName.Equals(single.StrTerminalType + single.StrName))
                                    {
                                        callCenterData = single.StrCode;
                                        break;
                                    }
                                }
                            }
                        }

                        //ロビー機戸対機のMACアドレス
                        phoneManualData = GetLobbyDoorMacAddress(strCompare, _lstLobbyDevices);

                        // Here the NVR check looks at the last entry of this building's equipment
                        // list.
                        hiddenCamera = string.Empty;
                        //隠しカメラ
                        if (item.LstEquipInfo[item.LstEquipInfo.Count - 1].StrEquipName.Equals("NVR"))
                        {
                            hiddenCamera = item.LstEquipInfo[item.LstEquipInfo.Count - 1].StrIP;
                        }

                        #region 棟別ロビー機呼出し設定を見つけて、部屋モニターの情報を取る

                        // The buildings whose rooms may call this station are gathered exactly as
                        // in the common loop, with the same fallback for an empty building name.
                        List<BuildingInfoModel> BuildingLst = new List<BuildingInfoModel>();
                        if (StartApplicationForm._lstRoomBuildingLobbyCallSettingModel != null)
                        {
                            List<string> buildingsLst = new List<string>();
                            foreach (RoomBuildingLobbyCallSettingModel single in StartApplicationForm._lstRoomBuildingLobbyCallSettingModel)
                            {
                                if (single.lstStrLobby != null && single.lstBooLobby != null)
                                {
                                    for (int k = 0; k < StartApplicationForm._lstRoomBuildingLobbyCallSettingModel[0].lstStrLobby.Count; k++)
                                    {
                                        if (StartApplicationForm._lstRoomBuildingLobbyCallSettingModel[0].lstStrLobby[k].Equals(strObjVer) && single.lstBooLobby.Count > k && single.lstBooLobby[k])
                                        {
                                            buildingsLst.Add(single.StrBuilding);
                                        }
                                    }
                                }
                            }
                            for (int k = 0; k < _lstBuildingInfo.Count; k++)
                            {
                                if (buildingsLst.Contains("Room in " + _lstBuildingInfo[k].StrBuildingName) || (_lstBuildingInfo[k].StrBuildingName.Equals(string.Empty) && buildingsLst.Contains("Room in Building")))
                                {
                                    BuildingLst.Add(_lstBuildingInfo[k]);
                                }
                            }
                        }

                        #endregion

                        #region 仕様書Excelに記載の通り、初期化にして生成処理を行います

                        haConfigData = String.Empty;
                        haMonitorConfigData = String.Empty;
                        haCameraVtoConfigData = String.Empty;
                        ipCameraConfigData = String.Empty;
                        callCenterRoomData = String.Empty;
                        extentionConfigData = String.Empty;
                        phoneBookData = String.Empty;

                        // buildingName stays empty when the building has no name. It is passed to
                        // the generator and written into the lift info file.
                        string buildingName = "";
                        if (item.StrBuildingName != string.Empty)
                        {
                            buildingName = item.StrBuildingName;
                        }
                        #endregion

                        #region レコードを設定してデータ生成

                        // j is the station's 0-based position in this building's equipment list,
                        // and buildingName replaces the empty string that the common loop passes.
                        int resultLobby = GenerateFullJSONLobbyStationConfig(callCenterName, _commonOptionModel, _lobbyStationModel, _roomMonitorModel, buildingName, j,
                            _commonInfo, BuildingLst, item.LstEquipInfo[j], _lstBuildingEquipInfo, _lstBuildingInfo, hiddenCamera, phoneManualData, callCenterData, _controlBoxDHCPLanguageSettingModel,
                            (booPassword ? "On" : "Off"), strObjVer, _lstCallCenterRegisterLobbySettingModel,_lstConnectedLobbyModel,ref haConfigData, ref haMonitorConfigData, ref haCameraVtoConfigData, ref ipCameraConfigData, ref callCenterRoomData, ref extentionConfigData, ref phoneBookData);

                        #endregion

                        #region コンフィグデータを転送

                        string folderName1 =  string.Empty;
                        string folderName2 = string.Empty;
                        if (!string.IsNullOrEmpty(item.LstEquipInfo[j].StrCode))
                        {
                            folderName1 = item.LstEquipInfo[j].StrCode;
                        }
                        if (!string.IsNullOrEmpty(phoneManualData))
                        {
                            folderName2 = phoneManualData.Replace(':', '_');
                        }

                        if (!string.IsNullOrEmpty(folderName1))
                        {
                            folderPath = Path.Combine(CMConstant.ROOT_FOLDER_PATH, strCurrProjectFolder);
                            folderPath = Path.Combine(folderPath, folderName1);

                            if (!Directory.Exists(folderPath))
                            {
                                Directory.CreateDirectory(folderPath);
                            }

                            #region 作成のフォルダが戻るのリスト

                            foldersName.Add(folderName1);

                            #endregion

                            //通信フォルダパス設定
                            folderName = Path.Combine(folderPath, CMConstant.DATA_DOWNLOAD_FOLDER);
                            folderZipPath = folderName + ".zip";

                            #region フォルダ生成

                            DirectoryInfo folder = System.IO.Directory.CreateDirectory(folderName);

                            #endregion

                            #region コンフィグ結果を結果フォルダに出力

                            File.WriteAllText(folderName + CMConstant.JSON_FILE_CONFIG_DATA, haConfigData);
                            File.WriteAllText(folderName + CMConstant.JSON_FILE_EXTENSION, extentionConfigData);
                            // The lift info file carries this building's name rather than Common.
                            WriteLorvolinLiftInfo(folderName + CMConstant.JSON_FILE_LORVOLINLIFTINFO, strObjVer, buildingName);

                            File.WriteAllText(folderName + CMConstant.JSON_FILE_CALL_CENTER, callCenterRoomData);

                            if (booPassword && serverLobbyDevice.Equals(strObjVer))
                            {
                                File.WriteAllText(folderName + CMConstant.JSON_FILE_SERVER_INFO, haMonitorConfigData);
                            }

                            File.WriteAllText(folderName + CMConstant.JSON_FILE_PHONE_BOOK, phoneBookData);

                            #endregion

                            #region ロビ機と戸対機MANUALに分けてCRYPTO処理を行う

                            // As before, the password is the prefix followed by the device-code
                            // folder name.
                            strMasterPassword = masterPasswordPrefix + folderName1;

                            vsData = new VersionData();
                            int mode1;
                            if (strObjVer.Equals(serverLobbyDevice) && !_commonInfo.BooCB)
                            {
                                mode1 = CMConstant.DEV_LOBBY_STATION_SERVER;
                            }
                            else
                            {
                                mode1 = CMConstant.DEV_LOBBY_STATION_NORMAL;
                            }
                            CMFunction.ReadVersionData(Path.Combine(folderPath, "Version.txt"), vsData, mode1);

                            #endregion

                            #region 暗号化データ書込

                            Thread.Sleep(0);

                            // When this returns false, the existing zip and Version.txt for the
                            // building station stay as they were.
                            if (CMFunction.IsUpDataVersion(folderPath, "DataDL.zip", "DataDL", strMasterPassword, vsData, mode1))
                            {
                                strAdd = Path.Combine(folderPath, "Version.txt");

                                Thread.Sleep(0);

                                CMFunction.WriteVersionData(strAdd, vsData,false);

                                //圧縮
                                if (System.IO.File.Exists(folderZipPath))
                                {
                                    FileInfo zipFile;
                                    try
                                    {
                                        zipFile = new FileInfo(folderZipPath);
                                        zipFile.Delete();
                                    }
                                    catch(System.Exception ex)
                                    {
                                        CMFunction.HandleResult(2066, folderZipPath);
                                        return -1;
                                    }
                                }

                                aesEncrypt.CompressFolderToZip(folderName, folderZipPath, strMasterPassword);
                            }
                            #endregion

                            #region 生成のフォルダ削除

                            Thread.Sleep(0);

                            if (Directory.Exists(folderName))
                            {
                                CMFunction.MutipleTryDeleteDirectory(folder, 3);
                            }

                            #endregion

                        }
                        // This is the second package, under the MAC-derived folder name of the
                        // building station, with its own password and version file.
                        if (!string.IsNullOrEmpty(folderName2))
                        {
                            folderPath = Path.Combine(CMConstant.ROOT_FOLDER_PATH, strCurrProjectFolder);
                            folderPath = Path.Combine(folderPath, folderName2);

                            if (!Directory.Exists(folderPath))
                            {
                                Directory.CreateDirectory(folderPath);
                            }

                            #region 作成のフォルダが戻るのリスト

                            foldersName.Add(folderName2);

                            #endregion

                            //通信フォルダパス設定
                            folderName = Path.Combine(folderPath, CMConstant.DATA_DOWNLOAD_FOLDER);
                            folderZipPath = folderName + ".zip";

                            #region フォルダ生成

                            DirectoryInfo folder = System.IO.Directory.CreateDirectory(folderName);

                            #endregion

                            #region コンフィグ結果を結果フォルダに出力

                            File.WriteAllText(folderName + CMConstant.JSON_FILE_CONFIG_DATA, haConfigData);
                            File.WriteAllText(folderName + CMConstant.JSON_FILE_EXTENSION, extentionConfigData);
                            WriteLorvolinLiftInfo(folderName + CMConstant.JSON_FILE_LORVOLINLIFTINFO, strObjVer, buildingName);

                            File.WriteAllText(folderName + CMConstant.JSON_FILE_CALL_CENTER, callCenterRoomData);

                            if (booPassword && serverLobbyDevice.Equals(strObjVer))
                            {
                                File.WriteAllText(folderName + CMConstant.JSON_FILE_SERVER_INFO, haMonitorConfigData);
                            }

                            File.WriteAllText(folderName + CMConstant.JSON_FILE_PHONE_BOOK, phoneBookData);

                            #endregion

                            #region ロビ機と戸対機MANUALに分けてCRYPTO処理を行う

                            strMasterPassword = masterPasswordPrefix + folderName2;

                            vsData = new VersionData();
                            int mode1;
                            if (strObjVer.Equals(serverLobbyDevice) && !_commonInfo.BooCB)
                            {
                                mode1 = CMConstant.DEV_LOBBY_STATION_SERVER;
                            }
                            else
                            {
                                mode1 = CMConstant.DEV_LOBBY_STATION_NORMAL;
                            }
                            CMFunction.ReadVersionData(Path.Combine(folderPath, "Version.txt"), vsData, mode1);

                            #endregion

                            #region 暗号化データ書込

                            if (CMFunction.IsUpDataVersion(folderPath, "DataDL.zip", "DataDL", strMasterPassword, vsData, mode1))
                            {
                                strAdd = Path.Combine(folderPath, "Version.txt");

                                CMFunction.WriteVersionData(strAdd, vsData,false);

                                //圧縮
                                if (System.IO.File.Exists(folderZipPath))
                                {
                                    FileInfo zipFile;
                                    try
                                    {
                                        zipFile = new FileInfo(folderZipPath);
                                        zipFile.Delete();
                                    }
                                    catch(System.Exception ex)
                                    {
                                        CMFunction.HandleResult(2066, folderZipPath);
                                        return -1;
                                    }
                                }

                                aesEncrypt.CompressFolderToZip(folderName, folderZipPath, strMasterPassword);
                            }

                            #endregion

                            CMFunction.MutipleTryDeleteDirectory(folder, 3);

                        }

                        #endregion
                        #endregion
                    }
                }
            }

            // Lobby stations account for the first 10 percent of progress.
            pgrBar.UpdateProgress(10);

            Thread.Sleep(0);

            #region 戸対機

            // Common door stations: each Door Station entry in the common list is packaged with
            // only the config and phone book files.
            if (_commonInfo != null && _commonInfo.LstEquipInfo != null)
            {
                // nIdxDoorStation numbers common door stations from 0 in list order and is passed
                // to the generator as the station index.
                int nIdxDoorStation = 0;

                for (int i = 0; i < _commonInfo.LstEquipInfo.Count; i++)
                {
                    Thread.Sleep(0);

                    if (_commonInfo.LstEquipInfo[i].StrEquipName.Equals("Door Station"))
                    {
                        int deIndex = i;

                        haConfigData = string.Empty;
                        haMonitorConfigData = string.Empty;
                        haCameraVtoConfigData = string.Empty;
                        ipCameraConfigData = string.Empty;

                        // A door station's MAC comes from the door device list, not from the lobby
                        // list.
                        phoneManualData = GetLobbyDoorMacAddress(_commonInfo.LstEquipInfo[i].StrTerminalType + _commonInfo.LstEquipInfo[i].StrName, _lstDoorDevices);

                        string strTerminalType = string.Empty;
                        string strConName = string.Empty;
                        // The door call center lookup uses row 0's LstStrDoorName as its columns.
                        // Unlike the lobby lookup, the outer loop stops at the first row that
                        // flags this door. The lookup is skipped entirely when the door call
                        // center settings are null.
                        if (this._lstCallCenterForDoorStationModel != null)
                        {
                            foreach (CallCenterForDoorStationModel model in _lstCallCenterForDoorStationModel)
                            {
                                if (model.LstStrDoorName != null)
                                {
                                    for (int k = 0; k < _lstCallCenterForDoorStationModel[0].LstStrDoorName.Count; k++)
                                    {
                                        if ((_commonInfo.LstEquipInfo[i].StrTerminalType + _commonInfo.LstEquipInfo[i].StrName).Equals(_lstCallCenterForDoorStationModel[0].LstStrDoorName[k]) && model.LstBooDoor != null && model.LstBooDoor.Count > k && model.LstBooDoor[k])
                                        {
                                            strConName = model.StrCallCenter;
                                            break;
                                        }
                                    }
                                }
                                if (!string.IsNullOrEmpty(strConName))
                                {
                                    break;
                                }
                            }
                            if (!string.IsNullOrEmpty(strConName))
                            {
                                // GetCallcenterByName turns the name into an equipment entry. That
                                // entry's StrCode is stored in strTerminalType and passed to the
                                // generator alongside strConName; both stay empty when nothing
                                // matches.
                                EquipmentInfoModel equipment = GetCallcenterByName(strConName, _commonInfo, _lstBuildingEquipInfo);
                                if (equipment != null)
                                {
                                    strTerminalType = equipment.StrCode;
                                }
                            }
                        }

                        Thread.Sleep(0);

                        // A common door station is generated with building index -1, a null
                        // building, false as the third argument and "0" in the building name slot.
                        // FindConnectCallCenterOfDoor supplies a further call center value for
                        // this door.
                        int resultDoorStations = GenerateFullJSONDoorStationConfig(-1, nIdxDoorStation, false, _commonOptionModel, _doorStationModel, _roomMonitorModel,
                            _commonInfo, null, _lstBuildingInfo, _lstBuildingEquipInfo, _lstRoomCallingForDoorStationModel, _commonInfo.LstEquipInfo[i].StrTerminalType + _commonInfo.LstEquipInfo[i].StrName,
                            _commonInfo.LstEquipInfo[deIndex].StrCode, _commonInfo.LstEquipInfo[i].StrIP, string.Empty, phoneManualData,
                            FindConnectCallCenterOfDoor(_commonInfo.LstEquipInfo[i].StrTerminalType + _commonInfo.LstEquipInfo[i].StrName), _commonInfo.LstEquipInfo[i].StrRTSPpassword, _commonInfo.LstEquipInfo[i].StrPwd, _controlBoxDHCPLanguageSettingModel.StrLanguage, _commonInfo.LstEquipInfo[i].StrONVIFpassword, "0", strTerminalType,strConName,
                            ref haConfigData, ref haMonitorConfigData, ref phoneBookData, ref ipCameraConfigData);

                        // The counter is incremented after each door station, so the next station
                        // gets the following index.
                        nIdxDoorStation++;

                        string folderName1 = string.Empty;
                        string folderName2 = string.Empty;
                        if (!string.IsNullOrEmpty(_commonInfo.LstEquipInfo[i].StrCode))
                        {
                            folderName1 = _commonInfo.LstEquipInfo[i].StrCode;
                        }
                        if (!string.IsNullOrEmpty(phoneManualData))
                        {
                            folderName2 = phoneManualData.Replace(':', '_');
                        }

                        if (!string.IsNullOrEmpty(folderName1))
                        {
                            folderPath = Path.Combine(CMConstant.ROOT_FOLDER_PATH, strCurrProjectFolder);
                            folderPath = Path.Combine(folderPath, folderName1);

                            if (!Directory.Exists(folderPath))
                            {
                                Directory.CreateDirectory(folderPath);
                            }

                            #region 作成のフォルダが戻るのリスト

                            foldersName.Add(folderName1);

                            #endregion

                            //通信フォルダパス設定
                            folderName = Path.Combine(folderPath, CMConstant.DATA_DOWNLOAD_FOLDER);
                            folderZipPath = folderName + ".zip";

                            #region フォルダ生成

                            DirectoryInfo folder = System.IO.Directory.CreateDirectory(folderName);

                            #endregion

                            #region コンフィグ結果を結果フォルダに出力

                            // Door packages contain only the config and phone book files, with no
                            // extension, call center or lift info file.
                            File.WriteAllText(folderName + CMConstant.JSON_FILE_CONFIG_DATA, haConfigData); 

                            File.WriteAllText(folderName + CMConstant.JSON_FILE_PHONE_BOOK, phoneBookData);

                            #endregion

                            #region  戸対機MANUALに分けてCRYPTO処理を行う

                            strMasterPassword = masterPasswordPrefix + folderName1;

                            vsData = new VersionData();

                            // Door stations read and compare versions in DEV_DOOR_STATION mode.
                            CMFunction.ReadVersionData(Path.Combine(folderPath, "Version.txt"), vsData, CMConstant.DEV_DOOR_STATION);

                            #endregion

                            //==================================================
                            //３．JASONファイルをファイルにアップ
                            //==================================================
                            #region 暗号化データ書込

                            if (CMFunction.IsUpDataVersion(folderPath, "DataDL.zip", "DataDL", strMasterPassword, vsData, CMConstant.DEV_DOOR_STATION))
                            {
                                strAdd = Path.Combine(folderPath, "Version.txt");

                                CMFunction.WriteVersionData(strAdd, vsData,false);

                                //圧縮
                                if (System.IO.File.Exists(folderZipPath))
                                {
                                    FileInfo zipFile;
                                    try
                                    {
                                        zipFile = new FileInfo(folderZipPath);
                                        zipFile.Delete();
                                    }
                                    catch(System.Exception ex)
                                    {
                                        CMFunction.HandleResult(2066, folderZipPath);
                                        return -1;
                                    }
                                }

                                aesEncrypt.CompressFolderToZip(folderName, folderZipPath, strMasterPassword);
                            }

                            #endregion

                            #region フォルダ削除

                            Thread.Sleep(0);

                            if (Directory.Exists(folderName))
                            {
                                CMFunction.MutipleTryDeleteDirectory(folder, 3);
                            }

                            #endregion

                        }

                        // The MAC copy of the door package uses the same generated strings, with a
                        // password derived from the MAC folder name.
                        if (!string.IsNullOrEmpty(folderName2))
                        {
                            folderPath = Path.Combine(CMConstant.ROOT_FOLDER_PATH, strCurrProjectFolder);
                            folderPath = Path.Combine(folderPath, folderName2);

                            if (!Directory.Exists(folderPath))
                            {
                                Directory.CreateDirectory(folderPath);
                            }

                            #region 作成のフォルダが戻るのリスト

                            foldersName.Add(folderName2);

                            #endregion

                            //通信フォルダパス設定
                            folderName = Path.Combine(folderPath, CMConstant.DATA_DOWNLOAD_FOLDER);
                            folderZipPath = folderName + ".zip";

                            #region フォルダ生成

                            DirectoryInfo folder = System.IO.Directory.CreateDirectory(folderName);

                            #endregion

                            #region コンフィグ結果を結果フォルダに出力

                            File.WriteAllText(folderName + CMConstant.JSON_FILE_CONFIG_DATA, haConfigData);

                            File.WriteAllText(folderName + CMConstant.JSON_FILE_PHONE_BOOK, phoneBookData);

                            #endregion

                            #region 戸対機MANUALに分けてCRYPTO処理を行う

                            strMasterPassword = masterPasswordPrefix + folderName2;

                            vsData = new VersionData();

                            CMFunction.ReadVersionData(Path.Combine(folderPath, "Version.txt"), vsData, CMConstant.DEV_DOOR_STATION);

                            #endregion

                            //==================================================
                            //３．JASONファイルをファイルにアップ
                            //==================================================
                            #region 暗号化データ書込

                            if (CMFunction.IsUpDataVersion(folderPath, "DataDL.zip", "DataDL", strMasterPassword, vsData, CMConstant.DEV_DOOR_STATION))
                            {
                                strAdd = Path.Combine(folderPath, "Version.txt");

                                CMFunction.WriteVersionData(strAdd, vsData,false);

                                //圧縮
                                if (System.IO.File.Exists(folderZipPath))
                                {
                                    FileInfo zipFile;
                                    try
                                    {
                                        zipFile = new FileInfo(folderZipPath);
                                        zipFile.Delete();
                                    }
                                    catch(System.Exception ex)
                                    {
                                        CMFunction.HandleResult(2066, folderZipPath);
                                        return -1;
                                    }
                                }

                                aesEncrypt.CompressFolderToZip(folderName, folderZipPath, strMasterPassword);
                            }

                            #endregion

                            #region フォルダ削除

                            CMFunction.MutipleTryDeleteDirectory(folder, 3);

                            #endregion
                        }
                    }
                }
            }

            #endregion

            Thread.Sleep(0);

            // Building door stations are numbered on from IntDoorStationNumber in the other common
            // device settings, or from 0 when those settings are null. For example, 2 gives the
            // first building door the index 2, and the counter keeps running across all buildings.
            int nIdxConnectBox = 0;
            if (PCtool.View.StartApplicationForm._otherCommonDeviceSettingModel != null)
            {
                nIdxConnectBox = PCtool.View.StartApplicationForm._otherCommonDeviceSettingModel.IntDoorStationNumber;
            }

            #region 棟別の戸対機
            foreach (BuildingEquipInfoModel item in _lstBuildingEquipInfo)
            {
                if (null == item.LstEquipInfo)
                {
                    continue;
                }
                for (int j = 0; j < item.LstEquipInfo.Count; j++)
                {
                    if (item.LstEquipInfo[j].StrEquipName.Equals("Door Station"))
                    {
                        int deIndex = j;

                        haConfigData = string.Empty;
                        haMonitorConfigData = string.Empty;
                        haCameraVtoConfigData = string.Empty;
                        ipCameraConfigData = string.Empty;

                        phoneManualData = GetLobbyDoorMacAddress(item.LstEquipInfo[j].StrTerminalType + item.LstEquipInfo[j].StrName, _lstDoorDevices);
                        string strTerminalType = string.Empty;
                        string strConName = string.Empty;
                        if (this._lstCallCenterForDoorStationModel != null)
                        {
                            foreach (CallCenterForDoorStationModel model in _lstCallCenterForDoorStationModel)
                            {
                                if (model.LstStrDoorName != null)
                                {
                                    for (int k = 0; k < _lstCallCenterForDoorStationModel[0].LstStrDoorName.Count; k++)
                                    {
                                        if ((item.LstEquipInfo[j].StrTerminalType + item.LstEquipInfo[j].StrName).Equals(_lstCallCenterForDoorStationModel[0].LstStrDoorName[k]) && model.LstBooDoor != null && model.LstBooDoor.Count > k && model.LstBooDoor[k])
                                        {
                                            strConName = model.StrCallCenter;
                                            break;
                                        }
                                    }
                                }
                                if (!string.IsNullOrEmpty(strConName))
                                {
                                    break;
                                }
                            }
                            if (!string.IsNullOrEmpty(strConName))
                            {
                                EquipmentInfoModel equipment = GetCallcenterByName(strConName, _commonInfo, _lstBuildingEquipInfo);
                                if (equipment != null)
                                {
                                    strTerminalType = equipment.StrCode;
                                }
                            }
                        }

                        // The building index is IntBuildingNo - 1, so building 3 passes 2, and the
                        // building's name fills the slot where the common loop passed "0".
                        int resultDoorStations = GenerateFullJSONDoorStationConfig(item.IntBuildingNo - 1, nIdxConnectBox, false, _commonOptionModel, _doorStationModel, _roomMonitorModel,
                            _commonInfo, null, _lstBuildingInfo, _lstBuildingEquipInfo, _lstRoomCallingForDoorStationModel, item.LstEquipInfo[j].StrTerminalType + item.LstEquipInfo[j].StrName,
                            item.LstEquipInfo[deIndex].StrCode, item.LstEquipInfo[j].StrIP, string.Empty, phoneManualData,
                            FindConnectCallCenterOfDoor(item.LstEquipInfo[j].StrTerminalType + item.LstEquipInfo[j].StrName), item.LstEquipInfo[j].StrRTSPpassword, item.LstEquipInfo[j].StrPwd, _controlBoxDHCPLanguageSettingModel.StrLanguage, item.LstEquipInfo[j].StrONVIFpassword, item.StrBuildingName, strTerminalType,strConName,
                            ref haConfigData, ref haMonitorConfigData, ref phoneBookData, ref ipCameraConfigData);

                        nIdxConnectBox++;

                        string folderName1 = string.Empty;
                        string folderName2 = string.Empty;
                        if (!string.IsNullOrEmpty(item.LstEquipInfo[j].StrCode))
                        {
                            folderName1 = item.LstEquipInfo[j].StrCode;
                        }
                        if (!string.IsNullOrEmpty(phoneManualData))
                        {
                            folderName2 = phoneManualData.Replace(':', '_');
                        }

                        // The code-named and MAC-named packages are produced exactly as for common
                        // door stations.
                        if (!string.IsNullOrEmpty(folderName1))
                        {
                            folderPath = Path.Combine(CMConstant.ROOT_FOLDER_PATH, strCurrProjectFolder);
                            folderPath = Path.Combine(folderPath, folderName1);

                            if (!Directory.Exists(folderPath))
                            {
                                Directory.CreateDirectory(folderPath);
                            }

                            #region 作成のフォルダが戻るのリスト

                            foldersName.Add(folderName1);

                            #endregion

                            //通信フォルダパス設定
                            folderName = Path.Combine(folderPath, CMConstant.DATA_DOWNLOAD_FOLDER);
                            folderZipPath = folderName + ".zip";

                            #region フォルダ生成

                            DirectoryInfo folder = System.IO.Directory.CreateDirectory(folderName);

                            #endregion

                            #region コンフィグ結果を結果フォルダに出力

                            File.WriteAllText(folderName + CMConstant.JSON_FILE_CONFIG_DATA, haConfigData);

                            File.WriteAllText(folderName + CMConstant.JSON_FILE_PHONE_BOOK, phoneBookData);

                            #endregion

                            #region 戸対機MANUALに分けてCRYPTO処理を行う

                            strMasterPassword = masterPasswordPrefix + folderName1;

                            vsData = new VersionData();

                            CMFunction.ReadVersionData(Path.Combine(folderPath, "Version.txt"), vsData, CMConstant.DEV_DOOR_STATION);

                            #endregion

                            //==================================================
                            //３．JASONファイルをファイルにアップ
                            //==================================================
                            #region 暗号化データ書込

                            if (CMFunction.IsUpDataVersion(folderPath, "DataDL.zip", "DataDL", strMasterPassword, vsData, CMConstant.DEV_DOOR_STATION))
                            {
                                strAdd = Path.Combine(folderPath, "Version.txt");

                                CMFunction.WriteVersionData(strAdd, vsData, false);

                                //圧縮
                                if (System.IO.File.Exists(folderZipPath))
                                {
                                    FileInfo zipFile;
                                    try
                                    {
                                        zipFile = new FileInfo(folderZipPath);
                                        zipFile.Delete();
                                    }
                                    catch (System.Exception ex)
                                    {
                                        CMFunction.HandleResult(2066, folderZipPath);
                                        return -1;
                                    }
                                }

                                aesEncrypt.CompressFolderToZip(folderName, folderZipPath, strMasterPassword);
                            }

                            #endregion

                            #region フォルダ削除

                            Thread.Sleep(0);

                            if (Directory.Exists(folderName))
                            {
                                CMFunction.MutipleTryDeleteDirectory(folder, 3);
                            }

                            #endregion

                        }

                        if (!string.IsNullOrEmpty(folderName2))
                        {
                            folderPath = Path.Combine(CMConstant.ROOT_FOLDER_PATH, strCurrProjectFolder);
                            folderPath = Path.Combine(folderPath, folderName2);

                            if (!Directory.Exists(folderPath))
                            {
                                Directory.CreateDirectory(folderPath);
                            }

                            #region 作成のフォルダが戻るのリスト

                            foldersName.Add(folderName2);

                            #endregion

                            //通信フォルダパス設定
                            folderName = Path.Combine(folderPath, CMConstant.DATA_DOWNLOAD_FOLDER);
                            folderZipPath = folderName + ".zip";

                            #region フォルダ生成

                            DirectoryInfo folder = System.IO.Directory.CreateDirectory(folderName);

                            #endregion

                            #region コンフィグ結果を結果フォルダに出力

                            File.WriteAllText(folderName + CMConstant.JSON_FILE_CONFIG_DATA, haConfigData);

                            File.WriteAllText(folderName + CMConstant.JSON_FILE_PHONE_BOOK, phoneBookData);

                            #endregion

                            #region 戸対機MANUALに分けてCRYPTO処理を行う

                            strMasterPassword = masterPasswordPrefix + folderName2;

                            vsData = new VersionData();

                            CMFunction.ReadVersionData(Path.Combine(folderPath, "Version.txt"), vsData, CMConstant.DEV_DOOR_STATION);

                            #endregion

                            //==================================================
                            //３．JASONファイルをファイルにアップ
                            //==================================================
                            #region 暗号化データ書込

                            if (CMFunction.IsUpDataVersion(folderPath, "DataDL.zip", "DataDL", strMasterPassword, vsData, CMConstant.DEV_DOOR_STATION))
                            {
                                strAdd = Path.Combine(folderPath, "Version.txt");

                                CMFunction.WriteVersionData(strAdd, vsData, false);

                                //圧縮
                                if (System.IO.File.Exists(folderZipPath))
                                {
                                    FileInfo zipFile;
                                    try
                                    {
                                        zipFile = new FileInfo(folderZipPath);
                                        zipFile.Delete();
                                    }
                                    catch (System.Exception ex)
                                    {
                                        CMFunction.HandleResult(2066, folderZipPath);
                                        return -1;
                                    }
                                }

                                aesEncrypt.CompressFolderToZip(folderName, folderZipPath, strMasterPassword);
                            }

                            #endregion

                            CMFunction.MutipleTryDeleteDirectory(folder, 3);
                        }
                    }
                }
            }
            #endregion

            #region 部屋の戸対機
            // Room door stations: every room with IntDoor equal to 1 gets a door package named
            // after its DoorCode and another named after its MAC.
            foreach (BuildingInfoModel building in _lstBuildingInfo)
            {
                if (null == building.LstFloorInfo)
                {
                    continue;
                }

                foreach (FloorInfoModel floor in building.LstFloorInfo)
                {
                    if (null == floor.LstRoomInfo)
                    {
                        continue;
                    }

                    foreach (RoomInfoModel room in floor.LstRoomInfo)
                    {
                        if (room.IntDoor != 1)
                        {
                            continue;
                        }

                        // Building, floor and room numbers are 1-based, so subtracting 1 gives
                        // indexes into _lstRoomDevices. For example, building 1, floor 2, room 3
                        // maps to [0][1][2].
                        int buildingIndex = building.IntBuildingNo - 1;
                        int floorIndex = floor.IntFloorNo - 1;
                        int roomIndex = room.IntRoomNo - 1;

                        haConfigData = string.Empty;
                        haMonitorConfigData = string.Empty;
                        haCameraVtoConfigData = string.Empty;
                        ipCameraConfigData = string.Empty;
                        phoneManualData = string.Empty;

                        // The MAC is read only when every level of _lstRoomDevices holds the
                        // entry; otherwise phoneManualData stays empty.
                        if (_lstRoomDevices.Count > buildingIndex && _lstRoomDevices[buildingIndex] != null &&
                            _lstRoomDevices[buildingIndex].Count > floorIndex && _lstRoomDevices[buildingIndex][floorIndex] != null &&
                            _lstRoomDevices[buildingIndex][floorIndex].Count > roomIndex &&
                            _lstRoomDevices[buildingIndex][floorIndex][roomIndex].StrMacAddress != null)
                        {
                            phoneManualData = _lstRoomDevices[buildingIndex][floorIndex][roomIndex].StrMacAddress.ToString();
                        }

                        // The true argument marks a room door. It receives station index 0, the
                        // room's own building, name, codes, IP and passwords, and empty call
                        // center values; its return value is not used.
                        GenerateFullJSONDoorStationConfig(buildingIndex, 0, true, _commonOptionModel, _doorStationModel, _roomMonitorModel,
                            _commonInfo, building, _lstBuildingInfo, _lstBuildingEquipInfo, _lstRoomCallingForDoorStationModel, room.StrRoomName,
                            room.DoorCode, room.StrDoorIp, room.StrRoomCode, phoneManualData,
                            string.Empty, room.StrRSTPpassword, room.StrDoorPWD, _controlBoxDHCPLanguageSettingModel.StrLanguage, room.StrONOVIFpassword, building.StrBuildingName, string.Empty, string.Empty,
                            ref haConfigData, ref haMonitorConfigData, ref phoneBookData, ref ipCameraConfigData);

                        string folderName1 = string.Empty;
                        string folderName2 = string.Empty;
                        if (!string.IsNullOrEmpty(room.DoorCode))
                        {
                            folderName1 = room.DoorCode;
                        }
                        // The MAC folder name comes from the same room device entry, with colons
                        // replaced by underscores.
                        if (_lstRoomDevices.Count > buildingIndex &&
                            _lstRoomDevices[buildingIndex].Count > floorIndex &&
                            _lstRoomDevices[buildingIndex][floorIndex].Count > roomIndex &&
                            !string.IsNullOrEmpty(_lstRoomDevices[buildingIndex][floorIndex][roomIndex].StrMacAddress))
                        {
                            folderName2 = _lstRoomDevices[buildingIndex][floorIndex][roomIndex].StrMacAddress.Replace(':', '_');
                        }

                        if (!string.IsNullOrEmpty(folderName1))
                        {
                            folderPath = Path.Combine(CMConstant.ROOT_FOLDER_PATH, strCurrProjectFolder);
                            folderPath = Path.Combine(folderPath, folderName1);

                            if (!Directory.Exists(folderPath))
                            {
                                Directory.CreateDirectory(folderPath);
                            }

                            #region 作成のフォルダが戻るのリスト

                            foldersName.Add(folderName1);

                            #endregion

                            //通信フォルダパス設定
                            folderName = Path.Combine(folderPath, CMConstant.DATA_DOWNLOAD_FOLDER);
                            folderZipPath = folderName + ".zip";

                            #region フォルダ生成

                            DirectoryInfo folder = System.IO.Directory.CreateDirectory(folderName);

                            #endregion

                            #region コンフィグ結果を結果フォルダに出力

                            File.WriteAllText(folderName + CMConstant.JSON_FILE_CONFIG_DATA, haConfigData);

                            File.WriteAllText(folderName + CMConstant.JSON_FILE_PHONE_BOOK, phoneBookData);

                            #endregion

                            #region 戸対機MANUALに分けてCRYPTO処理を行う

                            strMasterPassword = masterPasswordPrefix + folderName1;

                            vsData = new VersionData();

                            CMFunction.ReadVersionData(Path.Combine(folderPath, "Version.txt"), vsData, CMConstant.DEV_DOOR_STATION);

                            #endregion

                            //==================================================
                            //３．JASONファイルをファイルにアップ
                            //==================================================
                            #region 暗号化データ書込

                            if (CMFunction.IsUpDataVersion(folderPath, "DataDL.zip", "DataDL", strMasterPassword, vsData, CMConstant.DEV_DOOR_STATION))
                            {
                                strAdd = Path.Combine(folderPath, "Version.txt");

                                CMFunction.WriteVersionData(strAdd, vsData, false);

                                //圧縮
                                if (System.IO.File.Exists(folderZipPath))
                                {
                                    FileInfo zipFile;
                                    try
                                    {
                                        zipFile = new FileInfo(folderZipPath);
                                        zipFile.Delete();
                                    }
                                    catch (System.Exception ex)
                                    {
                                        CMFunction.HandleResult(2066, folderZipPath);
                                        return -1;
                                    }
                                }

                                aesEncrypt.CompressFolderToZip(folderName, folderZipPath, strMasterPassword);
                            }

                            #endregion

                            #region フォルダ削除

                            Thread.Sleep(0);

                            if (Directory.Exists(folderName))
                            {
                                CMFunction.MutipleTryDeleteDirectory(folder, 3);
                            }

                            #endregion

                        }

                        if (!string.IsNullOrEmpty(folderName2))
                        {
                            folderPath = Path.Combine(CMConstant.ROOT_FOLDER_PATH, strCurrProjectFolder);
                            folderPath = Path.Combine(folderPath, folderName2);

                            if (!Directory.Exists(folderPath))
                            {
                                Directory.CreateDirectory(folderPath);
                            }

                            #region 作成のフォルダが戻るのリスト

                            foldersName.Add(folderName2);

                            #endregion

                            //通信フォルダパス設定
                            folderName = Path.Combine(folderPath, CMConstant.DATA_DOWNLOAD_FOLDER);
                            folderZipPath = folderName + ".zip";

                            #region フォルダ生成

                            DirectoryInfo folder = System.IO.Directory.CreateDirectory(folderName);

                            #endregion

                            #region コンフィグ結果を結果フォルダに出力

                            File.WriteAllText(folderName + CMConstant.JSON_FILE_CONFIG_DATA, haConfigData);

                            File.WriteAllText(folderName + CMConstant.JSON_FILE_PHONE_BOOK, phoneBookData);

                            #endregion

                            #region 戸対機MANUALに分けてCRYPTO処理を行う

                            strMasterPassword = masterPasswordPrefix + folderName2;

                            vsData = new VersionData();

                            CMFunction.ReadVersionData(Path.Combine(folderPath, "Version.txt"), vsData, CMConstant.DEV_DOOR_STATION);

                            #endregion

                            //==================================================
                            //３．JASONファイルをファイルにアップ
                            //==================================================
                            #region 暗号化データ書込

                            if (CMFunction.IsUpDataVersion(folderPath, "DataDL.zip", "DataDL", strMasterPassword, vsData, CMConstant.DEV_DOOR_STATION))
                            {
                                strAdd = Path.Combine(folderPath, "Version.txt");

                                CMFunction.WriteVersionData(strAdd, vsData,false);

                                //圧縮
                                if (System.IO.File.Exists(folderZipPath))
                                {
                                    FileInfo zipFile;
                                    try
                                    {
                                        zipFile = new FileInfo(folderZipPath);
                                        zipFile.Delete();
                                    }
                                    catch (System.Exception ex)
                                    {
                                        CMFunction.HandleResult(2066, folderZipPath);
                                        return -1;
                                    }
                                }

                                aesEncrypt.CompressFolderToZip(folderName, folderZipPath, strMasterPassword);
                            }

                            #endregion

                            CMFunction.MutipleTryDeleteDirectory(folder, 3);
                        }
                    }
                }
            }

            #endregion

            // Door stations bring progress to 20 percent; room monitors fill the remaining range.
            pgrBar.UpdateProgress(20);

            Thread.Sleep(0);

            #region 屋外・屋内モニター

            // Room monitors are generated for each building i, floor k and room p of
            // _lstDetailDeviceSettingModel. The same indexes are used directly on _lstBuildingInfo
            // and _lstRoomDevices.
            for (int i = 0; i < _lstDetailDeviceSettingModel.Count; i++)//building
            {
                // The emergency and urgency call codes are resolved once per building and shared
                // by all of its monitors. They stay empty when no row is flagged or no equipment
                // matches.
                string reactionCallBuildingEmergency = string.Empty;
                string reactionCallBuildingUrgency = string.Empty;
                if (_lstCallOfSensorReactionAheadSettingModel.Count > i && _lstCallOfSensorReactionAheadSettingModel[i] != null)
                {
                    // The first flagged row whose StrCall equals an equipment entry's Name
                    // followed by EquipName supplies the code, and later rows leave it unchanged.
                    // The key order here is Name then EquipName, not TerminalType then Name.
                    for (int j = 0; j < _lstCallOfSensorReactionAheadSettingModel[i].Count; j++)
                    {
                        if (reactionCallBuildingEmergency.Equals(string.Empty))
                        {
                            if (_lstCallOfSensorReactionAheadSettingModel[i][j].BooEmergency)
                            {
                                for (int k = 0; k < _commonInfo.LstEquipInfo.Count; k++)
                                {
                                    if ((_commonInfo.LstEquipInfo[k].StrName + _commonInfo.LstEquipInfo[k].StrEquipName).Equals(_lstCallOfSensorReactionAheadSettingModel[i][j].StrCall))
                                    {
                                        reactionCallBuildingEmergency = _commonInfo.LstEquipInfo[k].StrCode;
                                        break;
                                    }
                                }
                            }
                        }

                        // The fallback loop searches the building's own equipment list for a
                        // flagged row.
                        if (reactionCallBuildingEmergency.Equals(string.Empty) && _lstCallOfSensorReactionAheadSettingModel[i][j].BooEmergency && _lstBuildingEquipInfo.Count > i)
                        {
                            for (int k = 0; k < _lstBuildingEquipInfo[i].LstEquipInfo.Count; k++)
                            {
                                if ((_lstBuildingEquipInfo[i].LstEquipInfo[k].StrName + _lstBuildingEquipInfo[i].LstEquipInfo[k].StrEquipName).Equals(_lstCallOfSensorReactionAheadSettingModel[i][j].StrCall))
                                {
                                    reactionCallBuildingEmergency = _lstBuildingEquipInfo[i].LstEquipInfo[k].StrCode;
                                    break;
                                }
                            }
                        }

                        // Urgency uses the same two-step search as emergency, common list first
                        // and then the building's own list, driven by BooUrgencySensor.
                        if (reactionCallBuildingUrgency.Equals(string.Empty))
                        {
                            if (_lstCallOfSensorReactionAheadSettingModel[i][j].BooUrgencySensor)
                            {
                                for (int k = 0; k < _commonInfo.LstEquipInfo.Count; k++)
                                {
                                    if ((_commonInfo.LstEquipInfo[k].StrName + _commonInfo.LstEquipInfo[k].StrEquipName).Equals(_lstCallOfSensorReactionAheadSettingModel[i][j].StrCall))
                                    {
                                        reactionCallBuildingUrgency = _commonInfo.LstEquipInfo[k].StrCode;
                                        break;
                                    }
                                }
                            }

                            if (reactionCallBuildingUrgency.Equals(string.Empty) && _lstCallOfSensorReactionAheadSettingModel[i][j].BooUrgencySensor && _lstBuildingEquipInfo.Count > i)
                            {
                                for (int k = 0; k < _lstBuildingEquipInfo[i].LstEquipInfo.Count; k++)
                                {
                                    if ((_lstBuildingEquipInfo[i].LstEquipInfo[k].StrName + _lstBuildingEquipInfo[i].LstEquipInfo[k].StrEquipName).Equals(_lstCallOfSensorReactionAheadSettingModel[i][j].StrCall))
                                    {
                                        reactionCallBuildingUrgency = _lstBuildingEquipInfo[i].LstEquipInfo[k].StrCode;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                for (int k = 0; k < _lstDetailDeviceSettingModel[i].Count; k++)// floor k
                {
                    for (int p = 0; p < _lstDetailDeviceSettingModel[i][k].Count; p++)
                    {
                        #region 部屋モニターコンフィグ

                        string macPhoneForAlarm = string.Empty;

                        // Each ManagementSensorSettingModel entry n is one device of the room.
                        // Entries with BooMonitor false are skipped and do not advance the
                        // progress counter.
                        for (int n = 0; n < _lstDetailDeviceSettingModel[i][k][p].ManagementSensorSettingModel.Count; n++)
                        {
                            reboot = false;

                            if (_lstDetailDeviceSettingModel[i][k].Count < p || !_lstDetailDeviceSettingModel[i][k][p].ManagementSensorSettingModel[n].BooMonitor)
                                continue;

                            // Nothing is generated when there are no building equipment entries at
                            // all or this building has no floor list.
                            if (_lstBuildingEquipInfo.Count == 0 || _lstBuildingInfo[i].LstFloorInfo == null)
                            {
                                continue;
                            }

                            // roomCallCenter takes the StrDeviceIp of the room's first device, or
                            // empty when it is null, and the same value is passed for every device
                            // of the room.
                            string roomCallCenter = (_lstBuildingInfo[i].LstFloorInfo[k].LstRoomInfo[p].LstDeviceInfo[0].StrDeviceIp == null) ? string.Empty : _lstBuildingInfo[i].LstFloorInfo[k].LstRoomInfo[p].LstDeviceInfo[0].StrDeviceIp;

                            #region 仕様書Excelに記載の通り、初期化にして生成処理を行います

                            // haMonitorConfigData and phoneBookData are not cleared here, and
                            // neither is written to the monitor folders below.
                            haConfigData = String.Empty;
                            haCameraVtoConfigData = String.Empty;
                            ipCameraConfigData = String.Empty;
                            callCenterRoomData = String.Empty;
                            extentionConfigData = String.Empty;

                            macPhoneForAlarm = string.Empty;
                            // The sensor MAC is read only when every nested level exists and is
                            // non-null; otherwise macPhoneForAlarm stays empty for the generator.
                            if (_lstRoomDevices.Count > i && _lstRoomDevices[i] != null &&
                                _lstRoomDevices[i].Count > k && _lstRoomDevices[i][k] != null &&
                                _lstRoomDevices[i][k].Count > p && _lstRoomDevices[i][k][p] != null &&
                                _lstRoomDevices[i][k][p].ManagementSensorSettingModel != null
                                && _lstRoomDevices[i][k][p].ManagementSensorSettingModel.Count > n && _lstRoomDevices[i][k][p].ManagementSensorSettingModel[n] != null)
                            {
                                if (_lstRoomDevices[i][k][p].ManagementSensorSettingModel[n].StrMacAddress != null)
                                    macPhoneForAlarm = _lstRoomDevices[i][k][p].ManagementSensorSettingModel[n].StrMacAddress.ToString();
                            }

                            #endregion

                            if (n == 0)
                            {
                                reboot = true;
                            }

                            #region レコードを設定してデータ生成

                            // When this building has no lobby door settings, or the device has
                            // none, an empty list is passed.
                            lobbyDoorSettings = new List<LobbyDoorSettingModel>();
                            if (
                                _lstLobbyDoorSettingModel != null
                                &&
                                _lstLobbyDoorSettingModel.Count > i
                                && _lstLobbyDoorSettingModel[i] != null)
                            {
                                // The settings come from StartApplicationForm's static detail
                                // device list, indexed with the same i, k, p and n as the instance
                                // list the loops walk.
                                if (StartApplicationForm._lstDetailDeviceSettingModel[i][k][p].ManagementSensorSettingModel[n].lstLobbyDoorSettingModel != null)
                                {
                                    lobbyDoorSettings = StartApplicationForm._lstDetailDeviceSettingModel[i][k][p].ManagementSensorSettingModel[n].lstLobbyDoorSettingModel;
                                }
                            }

                            // The generator receives building index i, the room and its n-th
                            // device, the sensor's alarm and ARM settings, the building's reaction
                            // codes and name, and device index n. It fills the ref strings, and
                            // all of them except phoneBookData are written below.
                            GenerateFullJSONRoomMonitorConfig(i, _commonOptionModel, _roomMonitorModel,
                                _commonInfo, _lstBuildingInfo[i].LstFloorInfo[k].LstRoomInfo[p], 
                                _lstBuildingInfo[i].LstFloorInfo[k].LstRoomInfo[p].LstDeviceInfo[n],
                                _lstDetailDeviceSettingModel[i][k][p],
                                _lstDetailDeviceSettingModel[i][k][p].ManagementSensorSettingModel[n].lstAlarmSettingModel, 
                                _lstDetailDeviceSettingModel[i][k][p].ManagementSensorSettingModel[n].lstARMSettingModel, reboot,
                                roomCallCenter, hasGobackPageButton,
                                macPhoneForAlarm, _lstBuildingEquipInfo, _lstBuildingInfo,
                                lobbyDoorSettings, reactionCallBuildingEmergency, reactionCallBuildingUrgency,
                                _controlBoxDHCPLanguageSettingModel, n, _lstBuildingInfo[i].StrBuildingName,_lstCallOfSensorReactionAheadSettingModel,
                                ref haConfigData, ref haCameraVtoConfigData, ref ipCameraConfigData, ref callCenterRoomData, ref extentionConfigData, ref phoneBookData);

                            #endregion

                            #region コンフィグデータを転送

                            // The code folder name is the room name with * replaced by _, plus _n
                            // when the room has more than one device. For example, room 1*01 with
                            // two devices and n = 1 gives 1_01_1.
                            string folderName1 = string.Empty;
                            string folderName2 = string.Empty;
                            if (!string.IsNullOrEmpty(_lstBuildingInfo[i].LstFloorInfo[k].LstRoomInfo[p].StrRoomName))
                            {
                                folderName1 = _lstBuildingInfo[i].LstFloorInfo[k].LstRoomInfo[p].StrRoomName.Replace('*', '_');

                                if (_lstBuildingInfo[i].LstFloorInfo[k].LstRoomInfo[p].LstDeviceInfo.Count > 1)
                                {
                                    folderName1 = folderName1 + "_" + n;
                                }
                            }

                            // folderName2 is this sensor's MAC with colons replaced by
                            // underscores.
                            if (!string.IsNullOrEmpty(_lstRoomDevices[i][k][p].ManagementSensorSettingModel[n].StrMacAddress))
                            {
                                folderName2 = _lstRoomDevices[i][k][p].ManagementSensorSettingModel[n].StrMacAddress.Replace(':', '_');
                            }

                            if (!string.IsNullOrEmpty(folderName1))
                            {
                                folderPath = Path.Combine(CMConstant.ROOT_FOLDER_PATH, strCurrProjectFolder);
                                folderPath = Path.Combine(folderPath, folderName1);

                                if (!Directory.Exists(folderPath))
                                {
                                    Directory.CreateDirectory(folderPath);
                                }

                                #region 作成のフォルダが戻るのリスト

                                foldersName.Add(folderName1);

                                #endregion

                                //通信フォルダパス設定
                                folderName = Path.Combine(folderPath, CMConstant.DATA_DOWNLOAD_FOLDER);
                                folderZipPath = folderName + ".zip";

                                #region フォルダ生成

                                DirectoryInfo folder = System.IO.Directory.CreateDirectory(folderName);

                                #endregion

                                #region コンフィグ結果を結果フォルダに出力

                                // Monitor packages hold the config, extension, VTO camera, IP
                                // camera and call center files.
                                File.WriteAllText(folderName + CMConstant.JSON_FILE_CONFIG_DATA, haConfigData);
                                File.WriteAllText(folderName + CMConstant.JSON_FILE_EXTENSION, extentionConfigData);
                                File.WriteAllText(folderName + CMConstant.JSON_FILE_VTO_CAMERA, haCameraVtoConfigData);

                                //Extra Camera
                                File.WriteAllText(folderName + CMConstant.JSON_FILE_IP_CAMERA, ipCameraConfigData);

                                File.WriteAllText(folderName + CMConstant.JSON_FILE_CALL_CENTER, callCenterRoomData);

                                #endregion

                                #region 戸対機MANUALに分けてCRYPTO処理を行う

                                strMasterPassword = masterPasswordPrefix + folderName1;

                                vsData = new VersionData();

                                // Room monitors read and compare versions in DEV_ROOM_MONITOR
                                // mode.
                                CMFunction.ReadVersionData(Path.Combine(folderPath, "Version.txt"), vsData, CMConstant.DEV_ROOM_MONITOR);

                                #endregion

                                //==================================================
                                //３．JASONファイルをファイルにアップ
                                //==================================================
                                #region 暗号化データ書込

                                if (CMFunction.IsUpDataVersion(folderPath, "DataDL.zip", "DataDL", strMasterPassword, vsData, CMConstant.DEV_ROOM_MONITOR))
                                {
                                    strAdd = Path.Combine(folderPath, "Version.txt");

                                    CMFunction.WriteVersionData(strAdd, vsData,false);

                                    //圧縮
                                    if (System.IO.File.Exists(folderZipPath))
                                    {
                                        FileInfo zipFile;
                                        try
                                        {
                                            zipFile = new FileInfo(folderZipPath);
                                            zipFile.Delete();
                                        }
                                        catch(System.Exception ex)
                                        {
                                            CMFunction.HandleResult(2066, folderZipPath);
                                            return -1;
                                        }
                                    }
                                    aesEncrypt.CompressFolderToZip(folderName, folderZipPath, strMasterPassword);
                                }

                                #endregion

                                #region フォルダ削除

                                Thread.Sleep(0);

                                if (Directory.Exists(folderName))
                                {
                                    CMFunction.MutipleTryDeleteDirectory(folder, 3);
                                }

                                #endregion
                            }

                            // The MAC-named copy of the monitor package carries the same five
                            // files under its own password.
                            if (!string.IsNullOrEmpty(folderName2))
                            {
                                folderPath = Path.Combine(CMConstant.ROOT_FOLDER_PATH, strCurrProjectFolder);
                                folderPath = Path.Combine(folderPath, folderName2);

                                if (!Directory.Exists(folderPath))
                                {
                                    Directory.CreateDirectory(folderPath);
                                }

                                #region 作成のフォルダが戻るのリスト

                                foldersName.Add(folderName2);

                                #endregion

                                //通信フォルダパス設定
                                folderName = Path.Combine(folderPath, CMConstant.DATA_DOWNLOAD_FOLDER);
                                folderZipPath = folderName + ".zip";

                                #region フォルダ生成

                                DirectoryInfo folder = System.IO.Directory.CreateDirectory(folderName);

                                #endregion

                                #region コンフィグ結果を結果フォルダに出力

                                File.WriteAllText(folderName + CMConstant.JSON_FILE_CONFIG_DATA, haConfigData);
                                File.WriteAllText(folderName + CMConstant.JSON_FILE_EXTENSION, extentionConfigData);
                                File.WriteAllText(folderName + CMConstant.JSON_FILE_VTO_CAMERA, haCameraVtoConfigData);

                                //Extra Camera
                                File.WriteAllText(folderName + CMConstant.JSON_FILE_IP_CAMERA, ipCameraConfigData);

                                File.WriteAllText(folderName + CMConstant.JSON_FILE_CALL_CENTER, callCenterRoomData);

                                #endregion

                                #region 戸対機MANUALに分けてCRYPTO処理を行う

                                strMasterPassword = masterPasswordPrefix + folderName2;

                                vsData = new VersionData();

                                CMFunction.ReadVersionData(Path.Combine(folderPath, "Version.txt"), vsData, CMConstant.DEV_ROOM_MONITOR);

                                #endregion

                                //==================================================
                                //３．JASONファイルをファイルにアップ
                                //==================================================
                                #region 暗号化データ書込

                                if (CMFunction.IsUpDataVersion(folderPath, "DataDL.zip", "DataDL", strMasterPassword, vsData, CMConstant.DEV_ROOM_MONITOR))
                                {
                                    strAdd = Path.Combine(folderPath, "Version.txt");
                                    CMFunction.WriteVersionData(strAdd, vsData,false);

                                    //圧縮
                                    if (System.IO.File.Exists(folderZipPath))
                                    {
                                        FileInfo zipFile;
                                        try
                                        {
                                            zipFile = new FileInfo(folderZipPath);
                                            zipFile.Delete();
                                        }
                                        catch(System.Exception ex)
                                        {
                                            CMFunction.HandleResult(2066, folderZipPath);
                                            return -1;
                                        }
                                    }
                                    aesEncrypt.CompressFolderToZip(folderName, folderZipPath, strMasterPassword);
                                }

                                #endregion

                                #region フォルダ削除

                                Thread.Sleep(0);

                                CMFunction.MutipleTryDeleteDirectory(folder, 3);

                                #endregion
                            }

                            #endregion

                            // Progress advances once per generated sensor and is capped at 100.
                            // With 40 devices, the 30th gives 20 + 30*80/40 = 80.
                            nTmpCount++;
                            if (20 + nTmpCount * 80 / countDeviceQuantitys > 100)
                                pgrBar.UpdateProgress(100);
                            else
                                pgrBar.UpdateProgress(20 + nTmpCount * 80 / countDeviceQuantitys);
                        }
                        #endregion
                    }
                }

            }

            #endregion

            #region 古いのパスワードを配置

            Thread.Sleep(0);

            // OldRtspPassword.csv in the option folder is deleted, with any error ignored, and is
            // then rewritten from the merge of the before and current lobby/door RTSP password
            // dictionaries.
            CSVPresent cSVPresent = new CSVPresent();

            if (System.IO.File.Exists(Path.Combine(strOptionFolderPath, "OldRtspPassword.csv")))
            {
                try
                {
                    File.Delete(Path.Combine(strOptionFolderPath, "OldRtspPassword.csv"));
                }
                catch(System.Exception ex)
                {}
            }
            // The option folder is created when missing so that the CSV write has a target.
            if (!Directory.Exists(strOptionFolderPath))
            {
                System.IO.Directory.CreateDirectory(strOptionFolderPath);
            }
            Dictionary<string, string> dictionaryTemp = new Dictionary<string, string>();
            // MappingDataExt builds the combined dictionary into dictionaryTemp through its ref
            // parameter.
            converting.MappingDataExt(StartApplicationForm.dicBeforeOldLobbyDoorRtspPassword, StartApplicationForm.dicOldLobbyDoorRtspPassword, ref dictionaryTemp);
            cSVPresent.WriteDictionaryToFile(dictionaryTemp, Path.Combine(strOptionFolderPath, "OldRtspPassword.csv"));
            // Clears the shared version update flag on StartApplicationForm once all device
            // packages are built.
            StartApplicationForm.boolUpdateVersion = false;
            #endregion

            #region CTLボックス用データ生成

            // Control box data is produced only when the common info has BooCB set. It is a
            // versioned CSV folder, and no zip is created for it here.
            if (_commonInfo.BooCB)
            {
                haMonitorConfigData = string.Empty;

                folderPath = Path.Combine(CMConstant.ROOT_FOLDER_PATH, strCurrProjectFolder);
                folderPath = Path.Combine(folderPath, CMConstant.CONTROL_BOX_FOLDER);

                if (!Directory.Exists(folderPath))
                {
                    Directory.CreateDirectory(folderPath);
                }

                #region 作成のフォルダが戻るのリスト

                foldersName.Add(CMConstant.CONTROL_BOX_FOLDER);

                #endregion

                // The CSVs sit directly in the control box folder, not in a download subfolder.
                folderName = folderPath;
                folderZipPath = folderName + ".zip";

                #region フォルダ生成

                DirectoryInfo folder = System.IO.Directory.CreateDirectory(folderName);

                #endregion

                #region コンフィグ結果を結果フォルダに出力

                // orgFolder is the project's CSV data folder, built by plain concatenation of the
                // project path, DATA_FOLDER and CSV_FOLDER.
                string orgFolder = StartApplicationForm.strCurProjectPath + PCtool.Common.CMConstant.DATA_FOLDER + PCtool.Common.CMConstant.CSV_FOLDER;
                // saveFolder is the control box path with Data_Bak appended. It receives copies of
                // the current control box CSVs so that they can be restored.
                string saveFolder = folderPath + "Data_Bak";
                bool hasIcdg = false;
                // Backup copies overwrite older backups, and any failure during the backup is
                // ignored.
                try
                {
                    System.IO.Directory.CreateDirectory(saveFolder);
                    //Copy
                    
                    if (File.Exists(folderPath + CMConstant.CSV_FILE_USER_CONTAINER))
                        System.IO.File.Copy(folderPath + CMConstant.CSV_FILE_USER_CONTAINER, saveFolder + CMConstant.CSV_FILE_USER_CONTAINER, true);
                    if (File.Exists(folderPath + CMConstant.CSV_FILE_NUMBERING_PLAN))
                        System.IO.File.Copy(folderPath + CMConstant.CSV_FILE_NUMBERING_PLAN, saveFolder + CMConstant.CSV_FILE_NUMBERING_PLAN, true);
                    if (File.Exists(folderPath + CMConstant.CSV_FILE_SIP_EXT))
                        System.IO.File.Copy(folderPath + CMConstant.CSV_FILE_SIP_EXT, saveFolder + CMConstant.CSV_FILE_SIP_EXT, true);
                    if (File.Exists(folderPath + CMConstant.CSV_FILE_ICDG))
                        System.IO.File.Copy(folderPath + CMConstant.CSV_FILE_ICDG, saveFolder + CMConstant.CSV_FILE_ICDG, true);
                }
                catch(Exception ex)
                {}

                // Fresh CSVs are copied from the project data folder, overwriting the old ones.
                // hasIcdg records whether an ICDG file was copied, and an ICDG file left from
                // before is deleted when the source has none.
                try
                {
                    if (File.Exists(orgFolder + CMConstant.CSV_FILE_USER_CONTAINER))
                        System.IO.File.Copy(orgFolder + CMConstant.CSV_FILE_USER_CONTAINER, folderPath + CMConstant.CSV_FILE_USER_CONTAINER, true);
                    if (File.Exists(orgFolder + CMConstant.CSV_FILE_NUMBERING_PLAN))
                        System.IO.File.Copy(orgFolder + CMConstant.CSV_FILE_NUMBERING_PLAN, folderPath + CMConstant.CSV_FILE_NUMBERING_PLAN, true);
                    if (File.Exists(orgFolder + CMConstant.CSV_FILE_SIP_EXT))
                        System.IO.File.Copy(orgFolder + CMConstant.CSV_FILE_SIP_EXT, folderPath + CMConstant.CSV_FILE_SIP_EXT, true);

                    if (File.Exists(orgFolder + CMConstant.CSV_FILE_ICDG))
                    {
                        System.IO.File.Copy(orgFolder + CMConstant.CSV_FILE_ICDG, folderPath + CMConstant.CSV_FILE_ICDG, true);
                        hasIcdg = true;
                    }
                    else
                        System.IO.File.Delete(folderPath + CMConstant.CSV_FILE_ICDG);
                    
                }
                catch(Exception ex)
                {}

                #endregion

                #region コントローラーボックスの処理を行う

                // The control box version data is read from its Version.txt in DEV_CONTROL_BOX
                // mode.
                vsData = new VersionData();

                CMFunction.ReadVersionData(Path.Combine(folderPath, "Version.txt"), vsData, CMConstant.DEV_CONTROL_BOX);

                #endregion

                //==================================================
                //３．JASONファイルをファイルにアップ
                //==================================================
                #region データ転送
                
                if (CMFunction.IsControlBoxUpVersion(saveFolder, folderPath, vsData, hasIcdg))
                {
                    // When IsControlBoxUpVersion, given the backup folder, the new folder, the
                    // version data and hasIcdg, reports an update, the new CSVs stay and
                    // Version.txt is written with true as its last argument.
                    strAdd = Path.Combine(folderPath, "Version.txt");
                    CMFunction.WriteVersionData(strAdd, vsData, true);
                }
                else
                {
                    // Otherwise the backed-up CSVs are copied back over the new ones and the
                    // backup folder is deleted, retrying once after a 1 ms pause; any error is
                    // ignored.
                    try
                    {
                        if (File.Exists(saveFolder + CMConstant.CSV_FILE_USER_CONTAINER))
                            System.IO.File.Copy(saveFolder + CMConstant.CSV_FILE_USER_CONTAINER, folderPath + CMConstant.CSV_FILE_USER_CONTAINER, true);
                        if (File.Exists(saveFolder + CMConstant.CSV_FILE_NUMBERING_PLAN))
                            System.IO.File.Copy(saveFolder + CMConstant.CSV_FILE_NUMBERING_PLAN, folderPath + CMConstant.CSV_FILE_NUMBERING_PLAN, true);
                        if (File.Exists(saveFolder + CMConstant.CSV_FILE_SIP_EXT))
                            System.IO.File.Copy(saveFolder + CMConstant.CSV_FILE_SIP_EXT, folderPath + CMConstant.CSV_FILE_SIP_EXT, true);
                        if (File.Exists(saveFolder + CMConstant.CSV_FILE_ICDG))
                            System.IO.File.Copy(saveFolder + CMConstant.CSV_FILE_ICDG, folderPath + CMConstant.CSV_FILE_ICDG, true);

                        #region フォルダ削除

                        try
                        {
                            Directory.Delete(saveFolder, true);
                        }
                        catch
                        {
                            Thread.Sleep(1);
                            Directory.Delete(saveFolder, true);
                        }

                        #endregion
                    }
                    catch(Exception ex)
                    {}
                }
                

                #endregion
            }

            #endregion

            #region 結果以外のフォルダを削除

            // FTP_RESULT_FOLDER is added so the sweep keeps it as well.
            foldersName.Add(CMConstant.FTP_RESULT_FOLDER);

            // Every direct subfolder of the project folder whose name is not in foldersName is
            // deleted, so folders of devices no longer in the project disappear. The comparison
            // with == is case-sensitive.
            DirectoryInfo di = new DirectoryInfo(Path.Combine(CMConstant.ROOT_FOLDER_PATH, strCurrProjectFolder));
            DirectoryInfo[] dirs = di.GetDirectories();

            for (int i = 0; i < dirs.Length; i++)
            {
                DirectoryInfo item = dirs[i];

                bool booSame = false;
                for (int j = 0; j < foldersName.Count; j++)
                {
                    if (item.Name == foldersName[j].ToString())
                    {
                        booSame = true;
                        break;
                    }
                }

                if (!booSame)
                {
                    Thread.Sleep(0);

                    CMFunction.MutipleTryDeleteDirectory(item, 3);
                }
            }

            #endregion

            #endregion

            // 0 means the whole run finished. -1 comes only from a failed input check or a zip
            // that could not be deleted.
            return 0;
        }
    }
}
