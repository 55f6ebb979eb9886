using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using PCtool.Model;
using PCtool.ModelJSON.JSonConfigLobby;

namespace PCtool.Common
{
    /// <summary>
    /// Shared helpers: result messages, .bin files, the Config.ini readers, Version.txt handling,
    /// and the grid, zoom and search handlers that several forms attach.
    /// </summary>
    public static class CMFunction
    {
        public enum Result { OK, NG }

        /// <summary>
        /// Config.ini lies beside the program. A missing file, key or value leaves the defaults.
        /// </summary>
        private static readonly string CONFIG_FILE_PATH =
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CMConstant.FILE_CONFIG_NAME + ".ini");

        /// <summary>
        /// Keys of the [IPAddress] section, in the index order of IPAddressInfoModel.lstIPAddress.
        /// </summary>
        private static readonly string[] ARRAY_IP_ADDRESS_KEY =
            { "SipServerAddress", "StartAddress", "LSStartAddress", "LiftStartAddress", "GatewayAddress", "SubnetMask" };

        /// <summary>
        /// Version.txt codes: the VersionData counter and the file it counts. Codes from 15 are the
        /// control box files.
        /// </summary>
        private static readonly Dictionary<int, string[]> VERSION_ITEMS = new Dictionary<int, string[]>
        {
            { 1, new[] { nameof(VersionData.IntVerConfigData), CMConstant.JSON_FILE_CONFIG_DATA } },
            { 2, new[] { nameof(VersionData.IntVerExtensionNo), CMConstant.JSON_FILE_EXTENSION } },
            { 3, new[] { nameof(VersionData.IntVerDoorLobbyCamera), CMConstant.JSON_FILE_VTO_CAMERA } },
            { 4, new[] { nameof(VersionData.IntVerIPCCamera), CMConstant.JSON_FILE_IP_CAMERA } },
            { 6, new[] { nameof(VersionData.IntVerAccessByCard), CMConstant.JSON_FILE_IC_CARD } },
            { 7, new[] { nameof(VersionData.IntVerCallCenter), CMConstant.JSON_FILE_CALL_CENTER } },
            { 8, new[] { nameof(VersionData.IntVerPhonebook), CMConstant.JSON_FILE_PHONE_BOOK } },
            { 9, new[] { nameof(VersionData.IntVerServerInformation), CMConstant.JSON_FILE_SERVER_INFO } },
            { 10, new[] { nameof(VersionData.IntVerLiftInfo), CMConstant.JSON_FILE_LORVOLINLIFTINFO } },
            { 15, new[] { nameof(VersionData.IntVerIcdGroupMember), CMConstant.CSV_FILE_ICDG } },
            { 16, new[] { nameof(VersionData.IntVerNumberingPlane), CMConstant.CSV_FILE_NUMBERING_PLAN } },
            { 17, new[] { nameof(VersionData.IntVerSipExtension), CMConstant.CSV_FILE_SIP_EXT } },
            { 18, new[] { nameof(VersionData.IntVerUserContainer), CMConstant.CSV_FILE_USER_CONTAINER } }
        };

        private const int FIRST_CONTROL_BOX_VERSION_CODE = 15;
        private const int MAX_LIFT_FLOOR = 64;
        private const int MAX_COMMON_FLOOR_COUNT = 5;
        private const int DELETE_RETRY_WAIT = 100;

        #region Messages

        /// <summary>
        /// Shows the MESSAGE_TABLE text of intCode with strExtra added. SUCCESS shows nothing and a
        /// code without an entry shows ERR_UNKNOWN. A WARN code asks Yes/No and returns DIALOG_YES
        /// or DIALOG_NO; every other case returns SUCCESS. Called from a worker thread, the box is
        /// shown on the main window's thread: under Mono a box of another thread cannot be answered
        /// while that window's modal dialog is open.
        /// </summary>
        public static int HandleResult(int intCode, string strExtra = default)
        {
            Form frmMain = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (frmMain != null && frmMain.InvokeRequired)
            {
                return (int)frmMain.Invoke(new Func<int>(() => HandleResult(intCode, strExtra)));
            }
            if (intCode == CMReturnCode.SUCCESS)
            {
                return CMReturnCode.SUCCESS;
            }
            MessageInfo msgInfo = GetMessageInfo(intCode);
            string strMsg = AddExtraText(msgInfo.strMsg, strExtra);
            switch (msgInfo.intType)
            {
                case CMReturnCode.MSG_TYPE_WARN:
                    return MessageBox.Show(strMsg, CMConstant.STR_WARNING, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes
                        ? CMConstant.DIALOG_YES : CMConstant.DIALOG_NO;
                case CMReturnCode.MSG_TYPE_INFO:
                    MessageBox.Show(strMsg, CMConstant.STR_INFO, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                default:
                    MessageBox.Show(strMsg, CMConstant.STR_ERR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
            return CMReturnCode.SUCCESS;
        }

        /// <summary>
        /// Empties the queue and shows all its messages in one error box.
        /// </summary>
        public static void HandleResultMultiError(Queue<int> queCode, string strExtra)
        {
            List<string> lstMsg = new List<string>();
            while (queCode.Count > 0)
            {
                lstMsg.Add(GetMessageInfo(queCode.Dequeue()).strMsg);
            }
            MessageBox.Show(AddExtraText(string.Join("\n\n", lstMsg), strExtra), CMConstant.STR_ERR, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private static MessageInfo GetMessageInfo(int intCode)
        {
            MessageInfo msgInfo;
            return CMReturnCode.MESSAGE_TABLE.TryGetValue(intCode, out msgInfo) ? msgInfo : CMReturnCode.MESSAGE_TABLE[CMReturnCode.ERR_UNKNOWN];
        }

        /// <summary>
        /// A message ending in a space (e.g. "...Name): ") takes the extra text on the same line.
        /// </summary>
        private static string AddExtraText(string strMsg, string strExtra)
        {
            if (string.IsNullOrEmpty(strExtra))
            {
                return strMsg;
            }
            return strMsg + (strMsg.EndsWith(" ") ? string.Empty : "\n") + strExtra;
        }

        /// <summary>
        /// A message window without buttons that closes itself after timeout milliseconds.
        /// </summary>
        public class AutoClosingMessageBox
        {
            public static void Show(string text, string caption, int timeout)
            {
                using (Form frmBox = new Form())
                using (System.Windows.Forms.Timer tmrClose = new System.Windows.Forms.Timer())
                {
                    frmBox.Text = caption;
                    frmBox.FormBorderStyle = FormBorderStyle.FixedDialog;
                    frmBox.StartPosition = FormStartPosition.CenterScreen;
                    frmBox.MinimizeBox = false;
                    frmBox.MaximizeBox = false;
                    frmBox.ShowInTaskbar = false;
                    frmBox.AutoSize = true;
                    frmBox.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                    frmBox.Controls.Add(new Label { Text = text, AutoSize = true, Padding = new Padding(20) });
                    tmrClose.Interval = timeout;
                    tmrClose.Tick += (sender, e) => frmBox.Close();
                    tmrClose.Start();
                    frmBox.ShowDialog();
                }
            }
        }

        #endregion Messages

        #region Files

        /// <summary>
        /// Writes obj with BinaryFormatter, creating the folder if needed. Errors are thrown.
        /// </summary>
        public static void SerializeObject(object obj, string strFilePath)
        {
            string strFolder = Path.GetDirectoryName(strFilePath);
            if (!string.IsNullOrEmpty(strFolder))
            {
                Directory.CreateDirectory(strFolder);
            }
            using (FileStream stream = new FileStream(strFilePath, FileMode.Create))
            {
                new BinaryFormatter().Serialize(stream, obj);
            }
        }

        /// <summary>
        /// Returns null when the file is missing or cannot be read.
        /// </summary>
        public static object DeserializeObject(string strFilePath)
        {
            try
            {
                using (FileStream stream = File.OpenRead(strFilePath))
                {
                    return new BinaryFormatter().Deserialize(stream);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Names (not paths) of the subfolders, in name order as NTFS lists them (callers rely on
        /// Common_Data_of_All_Building coming first); empty when the folder does not exist.
        /// </summary>
        public static List<string> GetDirectoryNamesFromDirectory(string strFolderPath)
        {
            return Directory.Exists(strFolderPath)
                ? Directory.GetDirectories(strFolderPath).Select(Path.GetFileName).OrderBy(s => s, StringComparer.OrdinalIgnoreCase).ToList() : new List<string>();
        }

        /// <summary>
        /// Names (not paths) of the files; empty when the folder does not exist.
        /// </summary>
        public static List<string> GetFileNamesFromDirectory(string strFolderPath)
        {
            return Directory.Exists(strFolderPath)
                ? Directory.GetFiles(strFolderPath).Select(Path.GetFileName).ToList() : new List<string>();
        }

        /// <summary>
        /// Deletes the folder and its content, trying up to intTimes times. The last failure is
        /// thrown.
        /// </summary>
        public static void MutipleTryDeleteDirectory(DirectoryInfo dirInfo, int intTimes)
        {
            for (int i = 1; ; i++)
            {
                dirInfo.Refresh();
                if (!dirInfo.Exists)
                {
                    return;
                }
                try
                {
                    dirInfo.Delete(true);
                    return;
                }
                catch (Exception) when (i < intTimes)
                {
                    Thread.Sleep(DELETE_RETRY_WAIT);
                }
            }
        }

        /// <summary>
        /// Writes the helper files held by Datadll into the program folder. Empty entries and files
        /// already there are skipped; a file that cannot be written is skipped without a message,
        /// and nothing checks for it later (FtpIf.InstallToGAC does not look for gacutil.exe).
        /// </summary>
        public static void CreateFileDll()
        {
            Datadll datadll = new Datadll();
            Dictionary<string, byte[]> dicFile = new Dictionary<string, byte[]>
            {
                { "gacutil.exe", datadll.data_gacutil_exe },
                { "gacutil.exe.config", datadll.data_gacutil_exe_config == null ? null : Encoding.UTF8.GetBytes(datadll.data_gacutil_exe_config) },
                { "gacutlrc.dll", datadll.data_gacutlrc },
                { "sn.exe", datadll.data_sn_exe },
                { "sn.exe.config", datadll.data_sn_exe_config == null ? null : Encoding.UTF8.GetBytes(datadll.data_sn_exe_config) },
                { "snrc.dll", datadll.data_snrc },
                { "FirewallAPI.dll", datadll.data_FirewallAPI }
            };
            foreach (KeyValuePair<string, byte[]> file in dicFile)
            {
                string strPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file.Key);
                try
                {
                    if (file.Value != null && !File.Exists(strPath))
                    {
                        File.WriteAllBytes(strPath, file.Value);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Makes strProject, whose data the FTP site now serves, the current project.
        /// </summary>
        public static void SetCurrentProject(string strProject)
        {
            StrCurrentProject = strProject;
        }

        public static string StrCurrentProject { get; private set; }

        #endregion Files

        #region Config file

        /// <summary>
        /// Overwrites each address of the model that [IPAddress] sets to a valid a.b.c.d value.
        /// Keys that are missing or not valid keep the constructor's address. Returns SUCCESS,
        /// ERR_FTP_CANNOT_FIND_INI_FILE, or ERR_FTP_WRONG_IP_ADRR_FORMAT when a value is not an
        /// address; no message is shown, as this runs once per device.
        /// </summary>
        public static int GetIPAddressInfoFromConfigFile(IPAddressInfoModel ipAddressInfo)
        {
            if (!File.Exists(CONFIG_FILE_PATH))
            {
                return CMReturnCode.ERR_FTP_CANNOT_FIND_INI_FILE;
            }
            int intResult = CMReturnCode.SUCCESS;
            Dictionary<string, string> dicConfig = ReadConfigFile();
            for (int i = 0; i < ARRAY_IP_ADDRESS_KEY.Length; i++)
            {
                string strValue = GetConfigValue(dicConfig, "IPAddress", ARRAY_IP_ADDRESS_KEY[i]);
                string[] arrOctet = (strValue ?? string.Empty).Split('.');
                byte bytOctet;
                if (arrOctet.Length == 4 && arrOctet.All(s => byte.TryParse(s, out bytOctet)))
                {
                    ipAddressInfo.lstIPAddress[i] = arrOctet.Select(int.Parse).ToList();
                }
                else if (strValue != null)
                {
                    intResult = CMReturnCode.ERR_FTP_WRONG_IP_ADRR_FORMAT;
                }
            }
            return intResult;
        }

        /// <summary>
        /// Fills Address, Port, UserName and Password from [NAS]. Empty or missing keys, and a Port
        /// that is not a number, keep the model's value.
        /// </summary>
        public static void GetNasFromConfigFile(NAS nas)
        {
            Dictionary<string, string> dicConfig = ReadConfigFile();
            int intPort;
            nas.Address = GetConfigValue(dicConfig, "NAS", "Address") ?? nas.Address;
            nas.UserName = GetConfigValue(dicConfig, "NAS", "UserName") ?? nas.UserName;
            nas.Password = GetConfigValue(dicConfig, "NAS", "Password") ?? nas.Password;
            if (int.TryParse(GetConfigValue(dicConfig, "NAS", "Port"), out intPort))
            {
                nas.Port = intPort;
            }
        }

        /// <summary>
        /// AppVersion of [Version], or an empty string.
        /// </summary>
        public static string GetAppVersionFromConfigFile()
        {
            return GetConfigValue(ReadConfigFile(), "Version", "AppVersion") ?? string.Empty;
        }

        /// <summary>
        /// Reads "key=value" lines under "[section]" headers; lines starting with ';' are comments.
        /// The result is keyed "section.key", ignoring case, and is empty if the file cannot be read.
        /// </summary>
        private static Dictionary<string, string> ReadConfigFile()
        {
            Dictionary<string, string> dicConfig = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string[] arrLine;
            try
            {
                arrLine = File.ReadAllLines(CONFIG_FILE_PATH);
            }
            catch (Exception)
            {
                return dicConfig;
            }
            string strSection = string.Empty;
            foreach (string strLine in arrLine.Select(s => s.Trim()))
            {
                int intPos = strLine.IndexOf('=');
                if (strLine.StartsWith("[") && strLine.EndsWith("]"))
                {
                    strSection = strLine.Trim('[', ']').Trim();
                }
                else if (intPos > 0 && !strLine.StartsWith(";"))
                {
                    dicConfig[strSection + "." + strLine.Substring(0, intPos).Trim()] = strLine.Substring(intPos + 1).Trim();
                }
            }
            return dicConfig;
        }

        /// <summary>
        /// Null when the key is missing or its value is empty.
        /// </summary>
        private static string GetConfigValue(Dictionary<string, string> dicConfig, string strSection, string strKey)
        {
            string strValue;
            return dicConfig.TryGetValue(strSection + "." + strKey, out strValue) && strValue.Length > 0 ? strValue : null;
        }

        #endregion Config file

        #region Version data

        /// <summary>
        /// Loads the counters of a Version.txt ("01005,02012,..."). A missing file leaves them at
        /// -1. intMode is the device type (CMConstant.DEV_*): only DEV_CONTROL_BOX takes codes from
        /// 15. Any other content shows ERR_VERSION_FILE_WRONG_FORMAT and throws, which fails the
        /// data generation.
        /// </summary>
        public static void ReadVersionData(string strFilePath, VersionData versionData, int intMode)
        {
            if (!File.Exists(strFilePath))
            {
                return;
            }
            foreach (string strItem in File.ReadAllText(strFilePath).Split(',').Select(s => s.Trim()))
            {
                int intCode = 0, intVersion = 0;
                if (strItem.Length == 0)
                {
                    continue;
                }
                if (strItem.Length < 3 || !int.TryParse(strItem.Substring(0, 2), out intCode)
                    || !int.TryParse(strItem.Substring(2), out intVersion) || !VERSION_ITEMS.ContainsKey(intCode)
                    || (intCode >= FIRST_CONTROL_BOX_VERSION_CODE) != (intMode == CMConstant.DEV_CONTROL_BOX))
                {
                    HandleResult(CMReturnCode.ERR_VERSION_FILE_WRONG_FORMAT, strFilePath);
                    throw new FormatException(strFilePath);
                }
                SetVersion(versionData, intCode, intVersion);
            }
        }

        /// <summary>
        /// Writes MakeControlBoxVersion() when booControlBox is true, otherwise MakeVersion().
        /// </summary>
        public static void WriteVersionData(string strFilePath, VersionData versionData, bool booControlBox)
        {
            File.WriteAllText(strFilePath, booControlBox ? versionData.MakeControlBoxVersion() : versionData.MakeVersion());
        }

        /// <summary>
        /// Compares each file of the new data folder with the same file in the old zip (opened with
        /// strPassword). A changed or new file raises its counter by one, a removed file sets it to
        /// -1. Returns true when anything changed. A missing or unreadable zip counts as empty.
        /// </summary>
        public static bool IsUpDataVersion(string strFolderPath, string strZipName, string strDataFolderName, string strPassword, VersionData versionData, int intMode)
        {
            Dictionary<string, byte[]> dicOld = ReadZipEntries(Path.Combine(strFolderPath, strZipName), strPassword);
            string strDataFolder = Path.Combine(strFolderPath, strDataFolderName);
            bool booChanged = false;
            foreach (KeyValuePair<int, string[]> item in VERSION_ITEMS)
            {
                if ((item.Key >= FIRST_CONTROL_BOX_VERSION_CODE) == (intMode == CMConstant.DEV_CONTROL_BOX))
                {
                    byte[] arrOld;
                    dicOld.TryGetValue(item.Value[1].TrimStart('\\'), out arrOld);
                    booChanged |= UpVersion(versionData, item.Key, arrOld, ReadFileData(strDataFolder + item.Value[1]));
                }
            }
            return booChanged;
        }

        /// <summary>
        /// Same as IsUpDataVersion for the four control box CSV files, comparing the new folder
        /// with the backup folder. Without booHasIcdg the group member file counts as removed.
        /// </summary>
        public static bool IsControlBoxUpVersion(string strOldFolder, string strNewFolder, VersionData versionData, bool booHasIcdg)
        {
            bool booChanged = false;
            foreach (KeyValuePair<int, string[]> item in VERSION_ITEMS.Where(v => v.Key >= FIRST_CONTROL_BOX_VERSION_CODE))
            {
                byte[] arrNew = (booHasIcdg || item.Value[1] != CMConstant.CSV_FILE_ICDG) ? ReadFileData(strNewFolder + item.Value[1]) : null;
                booChanged |= UpVersion(versionData, item.Key, ReadFileData(strOldFolder + item.Value[1]), arrNew);
            }
            return booChanged;
        }

        private static bool UpVersion(VersionData versionData, int intCode, byte[] arrOld, byte[] arrNew)
        {
            if (arrOld == null ? arrNew == null : arrNew != null && arrOld.SequenceEqual(arrNew))
            {
                return false;
            }
            SetVersion(versionData, intCode, arrNew == null ? -1 : Math.Max(GetVersion(versionData, intCode), 0) + 1);
            return true;
        }

        private static int GetVersion(VersionData versionData, int intCode)
        {
            return (int)typeof(VersionData).GetProperty(VERSION_ITEMS[intCode][0]).GetValue(versionData);
        }

        private static void SetVersion(VersionData versionData, int intCode, int intVersion)
        {
            typeof(VersionData).GetProperty(VERSION_ITEMS[intCode][0]).SetValue(versionData, intVersion);
        }

        private static byte[] ReadFileData(string strFilePath)
        {
            return File.Exists(strFilePath) ? File.ReadAllBytes(strFilePath) : null;
        }

        /// <summary>
        /// File entries of the zip by file name; empty when the zip is missing or cannot be read.
        /// </summary>
        private static Dictionary<string, byte[]> ReadZipEntries(string strZipPath, string strPassword)
        {
            Dictionary<string, byte[]> dicEntry = new Dictionary<string, byte[]>();
            if (!File.Exists(strZipPath))
            {
                return dicEntry;
            }
            try
            {
                using (ZipFile zipFile = new ZipFile(strZipPath))
                {
                    zipFile.Password = strPassword;
                    foreach (ZipEntry entry in zipFile)
                    {
                        if (!entry.IsFile)
                        {
                            continue;
                        }
                        using (Stream stream = zipFile.GetInputStream(entry))
                        using (MemoryStream memory = new MemoryStream())
                        {
                            stream.CopyTo(memory);
                            dicEntry[Path.GetFileName(entry.Name.Replace('\\', '/'))] = memory.ToArray();
                        }
                    }
                }
            }
            catch (Exception)
            {
                dicEntry.Clear();
            }
            return dicEntry;
        }

        #endregion Version data

        #region Small helpers

        public static string AddQuoteString(string strValue)
        {
            return "\"" + strValue + "\"";
        }

        /// <summary>
        /// The name of the property in "() =&gt; obj.Property".
        /// </summary>
        public static string GetPropertyName<T>(Expression<Func<T>> propertyExpression)
        {
            return ((MemberExpression)propertyExpression.Body).Member.Name;
        }

        public static List<List<T>> CreateTwoDimensionList<T>(int intRows, int intColumns, T initialValue)
        {
            List<List<T>> lstResult = new List<List<T>>();
            for (int i = 0; i < intRows; i++)
            {
                lstResult.Add(Enumerable.Repeat(initialValue, intColumns).ToList());
            }
            return lstResult;
        }

        /// <summary>
        /// A new list holding a clone of each item.
        /// </summary>
        public static List<T> Clone<T>(List<T> lstSource) where T : ICloneable
        {
            return lstSource.Select(item => (T)item.Clone()).ToList();
        }

        /// <summary>
        /// A stream over the UTF-8 bytes of the text.
        /// </summary>
        public static Stream GenerateStreamFromString(string strText)
        {
            return new MemoryStream(Encoding.UTF8.GetBytes(strText ?? string.Empty));
        }

        /// <summary>
        /// The first four bytes of the MD5 of the stream content, so equal content gives an equal
        /// hash in every run.
        /// </summary>
        public static int Hash(Stream stream)
        {
            using (MD5 md5 = MD5.Create())
            {
                return BitConverter.ToInt32(md5.ComputeHash(stream), 0);
            }
        }

        /// <summary>
        /// A random password of intMinLength to intMaxLength characters, alphanumeric or, for
        /// CMConstant.NUMERIC_TYPE, digits only.
        /// </summary>
        public static string CreatePassword(int intMinLength, int intMaxLength, int intType)
        {
            string strChars = intType == CMConstant.NUMERIC_TYPE ? CMConstant.NUMBERIC_CHARACTER : CMConstant.ALPHANUMBERIC_CHARACTER;
            byte[] arrRandom = new byte[intMaxLength + 1];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(arrRandom);
            }
            int intLength = intMinLength + arrRandom[0] % (intMaxLength - intMinLength + 1);
            StringBuilder sbPassword = new StringBuilder();
            for (int i = 1; i <= intLength; i++)
            {
                sbPassword.Append(strChars[arrRandom[i] % strChars.Length]);
            }
            return sbPassword.ToString();
        }

        /// <summary>
        /// "0s/0s" followed by every "entry/exit" pair of CMConstant.ARRAY_TIME, e.g. "10s/30s".
        /// </summary>
        public static List<string> CreateAlarmSettingDelayOptions()
        {
            List<string> lstOption = new List<string> { CMConstant.DELAY_TIME };
            foreach (int intEntry in CMConstant.ARRAY_TIME)
            {
                lstOption.AddRange(CMConstant.ARRAY_TIME.Select(intExit => intEntry + "s/" + intExit + "s"));
            }
            return lstOption;
        }

        /// <summary>
        /// 0 for a common device, the building number (index + 1) for a building device and -1
        /// when no device has that terminal + name.
        /// </summary>
        public static int GetBuildingIndexOfDevice(List<EquipmentSettingModel> lstCommonEquipment, List<List<EquipmentSettingModel>> lstEquipment, string strDeviceName)
        {
            if (lstCommonEquipment.Any(m => m.StrTerminal + m.StrName == strDeviceName))
            {
                return 0;
            }
            for (int i = 0; i < lstEquipment.Count; i++)
            {
                if (lstEquipment[i].Any(m => m.StrTerminal + m.StrName == strDeviceName))
                {
                    return i + 1;
                }
            }
            return -1;
        }

        #endregion Small helpers

        #region Validation and search

        /// <summary>
        /// One floor number from 1 to 64.
        /// </summary>
        public static CMReturnCode.ValidationErrorCode ResidentFloorNumberValidation(string strFloor)
        {
            int intFloor;
            if (string.IsNullOrEmpty(strFloor) || !strFloor.All(c => c >= '0' && c <= '9'))
            {
                return CMReturnCode.ValidationErrorCode.RC_WRONG_INPUT;
            }
            return int.TryParse(strFloor, out intFloor) && intFloor >= 1 && intFloor <= MAX_LIFT_FLOOR
                ? CMReturnCode.ValidationErrorCode.RC_SUCCESS : CMReturnCode.ValidationErrorCode.RC_OUT_OF_RANGE;
        }

        /// <summary>
        /// Empty, or up to five floor numbers from 1 to 64 separated by commas, e.g. "1,2,10".
        /// </summary>
        public static CMReturnCode.ValidationErrorCode CommonFloorNumberValidation(string strFloors)
        {
            if (string.IsNullOrEmpty(strFloors))
            {
                return CMReturnCode.ValidationErrorCode.RC_SUCCESS;
            }
            if (!strFloors.All(c => (c >= '0' && c <= '9') || c == ','))
            {
                return CMReturnCode.ValidationErrorCode.RC_WRONG_INPUT;
            }
            string[] arrFloor = strFloors.Split(',');
            if (arrFloor.Any(s => s.Length == 0))
            {
                return CMReturnCode.ValidationErrorCode.RC_WRONG_FORMAT;
            }
            if (arrFloor.Length > MAX_COMMON_FLOOR_COUNT)
            {
                return CMReturnCode.ValidationErrorCode.RC_TOO_MANY_ELEMENTS;
            }
            return arrFloor.All(s => ResidentFloorNumberValidation(s) == CMReturnCode.ValidationErrorCode.RC_SUCCESS)
                ? CMReturnCode.ValidationErrorCode.RC_SUCCESS : CMReturnCode.ValidationErrorCode.RC_OUT_OF_RANGE;
        }

        /// <summary>
        /// Sets intIndex to the list position of the building named in the box, or returns
        /// ERR_CANNOT_FOUND_BUILDING and leaves intIndex.
        /// </summary>
        public static int CheckSearchBuildingContent(ComboBox cbbSearch, ref int intIndex)
        {
            int intFound = FindComboBoxItem(cbbSearch);
            if (intFound < 0)
            {
                return CMReturnCode.ERR_CANNOT_FOUND_BUILDING;
            }
            intIndex = intFound;
            return CMReturnCode.SUCCESS;
        }

        /// <summary>
        /// The box lists floor numbers; a listed floor n gives intIndex n - 1.
        /// </summary>
        public static int CheckSearchFloorContent(ComboBox cbbSearch, ref int intIndex)
        {
            int intFloor;
            if (FindComboBoxItem(cbbSearch) < 0 || !int.TryParse(cbbSearch.Text, out intFloor))
            {
                return CMReturnCode.ERR_CANNOT_FOUND_FLOOR;
            }
            intIndex = intFloor - 1;
            return CMReturnCode.SUCCESS;
        }

        /// <summary>
        /// The box lists every room of the floor in order, so the list position is the room index.
        /// booOption is not used: callers pass true or false with no difference in what they do
        /// with the result.
        /// </summary>
        public static int CheckSearchRoomContent(ComboBox cbbSearch, ref int intIndex, bool booOption)
        {
            int intFound = FindComboBoxItem(cbbSearch);
            if (intFound < 0)
            {
                return CMReturnCode.ERR_CANNOT_FOUND_ROOM;
            }
            intIndex = intFound;
            return CMReturnCode.SUCCESS;
        }

        private static int FindComboBoxItem(ComboBox cbbSearch)
        {
            for (int i = 0; i < cbbSearch.Items.Count; i++)
            {
                if (cbbSearch.Text.Length > 0 && cbbSearch.Text == cbbSearch.Items[i].ToString())
                {
                    return i;
                }
            }
            return -1;
        }

        #endregion Validation and search

        #region Grid handlers

        /// <summary>
        /// Puts cell in place of the grid's cell at (intColumn, intRow). Mono inserts it before the
        /// old cell instead of replacing it, so the old one is then taken out.
        /// </summary>
        public static void ReplaceCell(DataGridView dgvData, int intColumn, int intRow, DataGridViewCell cell)
        {
            dgvData[intColumn, intRow] = cell;
            if (dgvData.Rows[intRow].Cells.Count > dgvData.ColumnCount)
            {
                dgvData.Rows[intRow].Cells.RemoveAt(intColumn + 1);
            }
        }

        /// <summary>
        /// Adds a row of values as Rows.Add(values) does on .NET: no CellValueChanged, and values
        /// beyond the last column are left out (Mono raises the event and adds cells for them).
        /// </summary>
        public static int AddRow(DataGridView dgvData, params object[] values)
        {
            DataGridViewRow row = (DataGridViewRow)dgvData.RowTemplate.Clone();
            row.CreateCells(dgvData);
            for (int i = 0; i < values.Length && i < row.Cells.Count; i++)
            {
                row.Cells[i].Value = values[i];
            }
            return dgvData.Rows.Add(row);
        }

        /// <summary>
        /// Leaving the grid removes the highlight.
        /// </summary>
        public static void dgvBuildingData_Leave(object sender, EventArgs e)
        {
            DataGridView dgvData = sender as DataGridView;
            if (dgvData != null)
            {
                dgvData.ClearSelection();
            }
        }

        /// <summary>
        /// Leaving a cell removes its highlight, except while Ctrl or Shift extends the selection.
        /// </summary>
        public static void dgvBuildingSetting_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgvData = sender as DataGridView;
            if (dgvData != null && Control.ModifierKeys == Keys.None && e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.RowIndex < dgvData.RowCount)
            {
                dgvData[e.ColumnIndex, e.RowIndex].Selected = false;
            }
        }

        /// <summary>
        /// Ctrl+V pastes tab/newline separated text from the clipboard from the current cell on.
        /// Read-only cells are skipped; a value that a check box or combo box cell cannot take is
        /// left out and reported with INF_MESSAGE_DATA_PASTE_WRONG_FORMAT.
        /// </summary>
        public static void dgvBuildingData_KeyDown(object sender, KeyEventArgs e)
        {
            DataGridView dgvData = sender as DataGridView;
            if (dgvData == null || dgvData.CurrentCell == null || !e.Control || e.KeyCode != Keys.V)
            {
                return;
            }
            e.Handled = true;
            int intStartRow = dgvData.CurrentCell.RowIndex;
            int intStartColumn = dgvData.CurrentCell.ColumnIndex;
            bool booWrongFormat = false;
            string[] arrLine = Clipboard.GetText().TrimEnd('\r', CMConstant.CHAR_NEW_LINE).Split(CMConstant.CHAR_NEW_LINE);
            for (int i = 0; i < arrLine.Length && intStartRow + i < dgvData.RowCount; i++)
            {
                string[] arrValue = arrLine[i].TrimEnd('\r').Split(CMConstant.CHAR_TAB);
                for (int j = 0; j < arrValue.Length && intStartColumn + j < dgvData.ColumnCount; j++)
                {
                    DataGridViewCell cell = dgvData[intStartColumn + j, intStartRow + i];
                    bool booValue;
                    if (cell.ReadOnly || !cell.Visible)
                    {
                        continue;
                    }
                    if (cell is DataGridViewCheckBoxCell)
                    {
                        if (bool.TryParse(arrValue[j], out booValue))
                        {
                            cell.Value = booValue;
                        }
                        else
                        {
                            booWrongFormat = true;
                        }
                    }
                    else if (cell is DataGridViewComboBoxCell && !((DataGridViewComboBoxCell)cell).Items.Contains(arrValue[j]))
                    {
                        booWrongFormat = true;
                    }
                    else
                    {
                        cell.Value = arrValue[j];
                    }
                }
            }
            if (booWrongFormat)
            {
                HandleResult(CMReturnCode.INF_MESSAGE_DATA_PASTE_WRONG_FORMAT);
            }
        }

        /// <summary>
        /// Check box and combo box edits are committed at once, so CellValueChanged fires without
        /// leaving the cell. Text cells commit as usual.
        /// </summary>
        public static void dgvBuildingData_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView dgvData = sender as DataGridView;
            if (dgvData != null && dgvData.IsCurrentCellDirty && !(dgvData.CurrentCell is DataGridViewTextBoxCell))
            {
                dgvData.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Read-only combo box cells are painted without the drop-down button and read-only
        /// unchecked check box cells without the box.
        /// </summary>
        public static void dgvBuildingData_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            DataGridView dgvData = sender as DataGridView;
            DataGridViewCell cell = dgvData != null && e.RowIndex >= 0 && e.ColumnIndex >= 0 ? dgvData[e.ColumnIndex, e.RowIndex] : null;
            if (cell == null || !cell.ReadOnly)
            {
                return;
            }
            if (cell is DataGridViewComboBoxCell)
            {
                e.Paint(e.CellBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentBackground);
                e.Handled = true;
            }
            else if (cell is DataGridViewCheckBoxCell && !true.Equals(e.Value))
            {
                e.Paint(e.CellBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Monitor slot cells (bool values) are painted as plain cells: green where the monitor
        /// is set, blank where it is not.
        /// </summary>
        public static void dgvBuildingDataOfDeviceSettingControl_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || !(e.Value is bool))
            {
                return;
            }
            if ((bool)e.Value)
            {
                e.CellStyle.BackColor = CMConstant.GREEN_EDIT_COLOR;
            }
            e.Paint(e.CellBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
            e.Handled = true;
        }

        /// <summary>
        /// A value that cannot be committed shows ERR_DGV_COLUMN_WRONG_FORMAT instead of the
        /// default error dialog; the cell stays in edit.
        /// </summary>
        public static void dgvBuildingData_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if ((e.Context & DataGridViewDataErrorContexts.Commit) != 0)
            {
                HandleResult(CMReturnCode.ERR_DGV_COLUMN_WRONG_FORMAT);
            }
            e.ThrowException = false;
        }

        /// <summary>
        /// Removes the edit box's own context menu, so right-click uses the grid's copy/paste menu.
        /// </summary>
        public static void dgvBuildingData_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.ContextMenu = new ContextMenu();
        }

        #endregion Grid handlers

        #region Zoom

        /// <summary>
        /// Enter applies the typed zoom value.
        /// </summary>
        public static void nudZoom_KeyDown(object sender, KeyEventArgs e)
        {
            NumericUpDown nudZoom = sender as NumericUpDown;
            if (nudZoom != null && e.KeyCode == Keys.Enter)
            {
                ApplyZoomText(nudZoom);
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Leaving the box applies the typed zoom value, or shows the current one again when the
        /// text is not a number.
        /// </summary>
        public static void nudZoom_Leave(object sender, EventArgs e)
        {
            NumericUpDown nudZoom = sender as NumericUpDown;
            if (nudZoom != null)
            {
                ApplyZoomText(nudZoom);
            }
        }

        /// <summary>
        /// The typed value is kept in Minimum..Maximum and rounded down to a multiple of Increment.
        /// </summary>
        private static void ApplyZoomText(NumericUpDown nudZoom)
        {
            decimal decZoom;
            if (decimal.TryParse(nudZoom.Text, out decZoom))
            {
                if (nudZoom.Increment > 0)
                {
                    decZoom -= decZoom % nudZoom.Increment;
                }
                nudZoom.Value = Math.Max(nudZoom.Minimum, Math.Min(nudZoom.Maximum, decZoom));
            }
            nudZoom.Text = nudZoom.Value.ToString();
        }

        /// <summary>
        /// Scales the content panel (and the title panel when it is not inside it) from the last
        /// zoom to intZoom percent: sizes and positions, grid rows, fixed-width columns, grid and
        /// label fonts. intZoomOld, fltZoom (intZoom / 100), fltPreZoom (the zoom before) and booUp
        /// (zoomed in) are updated. arrLstControl lists the tab's building controls (may be null):
        /// those a search or the scroll bar took off the panels are scaled too, so that every
        /// building keeps the tab's zoom.
        /// </summary>
        public static void ZoomInZoomOut(Panel pnlConfig, Panel pnlContainer, Panel pnlTitle, int intZoom, ref int intZoomOld, ref float fltZoom, ref float fltPreZoom, ref bool booUp, params IEnumerable<Control>[] arrLstControl)
        {
            if (intZoom == intZoomOld)
            {
                return;
            }
            booUp = intZoom > intZoomOld;
            intZoomOld = intZoom;
            fltPreZoom = fltZoom;
            fltZoom = intZoom / 100f;
            float fltScale = fltZoom / fltPreZoom;
            pnlConfig.SuspendLayout();
            IEnumerable<Control> lstOffPanel = (arrLstControl ?? new IEnumerable<Control>[0]).SelectMany(l => l).Where(c => c.Parent == null);
            foreach (Control ctlZoom in new Control[] { pnlContainer, pnlTitle }.Concat(lstOffPanel))
            {
                if (ctlZoom != null && (ctlZoom == pnlContainer || !pnlContainer.Contains(ctlZoom)))
                {
                    ctlZoom.Scale(new SizeF(fltScale, fltScale));
                    ZoomChildControls(ctlZoom, fltScale);
                }
            }
            pnlConfig.ResumeLayout();
        }

        /// <summary>
        /// Control.Scale does not scale fonts, grid rows or grid columns, so they are scaled here.
        /// </summary>
        private static void ZoomChildControls(Control ctlParent, float fltScale)
        {
            foreach (Control ctl in ctlParent.Controls)
            {
                DataGridView dgvData = ctl as DataGridView;
                if (dgvData != null)
                {
                    dgvData.DefaultCellStyle.Font = ScaleFont(dgvData.DefaultCellStyle.Font ?? dgvData.Font, fltScale);
                    dgvData.ColumnHeadersDefaultCellStyle.Font = ScaleFont(dgvData.ColumnHeadersDefaultCellStyle.Font ?? dgvData.Font, fltScale);
                    dgvData.RowTemplate.Height = (int)Math.Round(dgvData.RowTemplate.Height * fltScale);
                    foreach (DataGridViewColumn col in dgvData.Columns)
                    {
                        if (col.InheritedAutoSizeMode == DataGridViewAutoSizeColumnMode.None)
                        {
                            col.Width = Math.Max(col.MinimumWidth, (int)Math.Round(col.Width * fltScale));
                        }
                    }
                    foreach (DataGridViewRow row in dgvData.Rows)
                    {
                        row.Height = Math.Max(row.MinimumHeight, (int)Math.Round(row.Height * fltScale));
                    }
                }
                else if (ctl is Label)
                {
                    ctl.Font = ScaleFont(ctl.Font, fltScale);
                }
                ZoomChildControls(ctl, fltScale);
            }
        }

        private static Font ScaleFont(Font font, float fltScale)
        {
            return new Font(font.FontFamily, font.Size * fltScale, font.Style, font.Unit);
        }

        /// <summary>
        /// Gives every row the recorded row height times the grid's current zoom, which is its
        /// width against the recorded (unzoomed) width. Used after rows are added again.
        /// </summary>
        public static void ZoomRowOfGrid(DataGridView dgvData, GridViewModel gridViewModel)
        {
            if (gridViewModel.FltRowHeight <= 0)
            {
                return;
            }
            float fltScale = gridViewModel.FltSizeWidth > 0 ? dgvData.Width / gridViewModel.FltSizeWidth : 1f;
            int intHeight = (int)Math.Round(gridViewModel.FltRowHeight * fltScale);
            foreach (DataGridViewRow row in dgvData.Rows)
            {
                row.Height = Math.Max(row.MinimumHeight, intHeight);
            }
        }

        #endregion Zoom
    }
}
