/*
 * Keeps a project's settings as CSV files under StartApplicationForm.strCurProjectPath, in one
 * common folder plus one folder per building. A constructor fills parallel arrays of folder paths,
 * building names and building numbers, and every later read or write finds its file by indexing
 * those arrays. When the settings-list constructor was used, slot 0 is the common folder and slot
 * i+1 is building i. Writers overwrite a fixed file per setting kind. Readers skip the first line
 * as a header and parse the rest by column position into models, and most methods return 0 or a
 * fixed error code from a catch. The detailed-device methods encode building, floor, room and
 * monitor in file names and rebuild the nesting from sorted names on read, while building from a
 * settings list also creates missing folders and deletes unmatched ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using PCtool.Model;
using PCtool.View;
using PCtool.Common;
using CSVFileLib;

namespace PCtool.Present
{
    /// <summary>
    /// The arrays are assigned only by a constructor, and after that the public methods run
    /// independently of each other. The one exception is ReadAllDetailDeviceSettingData, which
    /// reorders the path array in place and so changes which folder every later index points to.
    /// </summary>
    public class CSVPresent
    {
        /// <summary>
        /// Full folder paths. With the settings-list constructor its length is the building count
        /// plus one: index 0 is the common folder and index i+1 belongs to building i, an offset
        /// most per-building methods rely on. With the parameterless constructor it holds the
        /// matching folders in listing order.
        /// </summary>
        private string[] _strBuildingFolderPath;
        /// <summary>
        /// Building names. With the settings-list constructor, entry i belongs to path i+1 and to
        /// _strBuildingNo[i]; with the parameterless constructor, it holds the text after the last
        /// underscore of each building folder name.
        /// </summary>
        private string[] _strBuildingName;
        /// <summary>
        /// Building numbers, set only by the settings-list constructor; the parameterless
        /// constructor leaves it null. Formatted with "00", they form part of each building folder
        /// name.
        /// </summary>
        private int[] _strBuildingNo;
        /// <summary>
        /// Match flag used only inside DeleteUnusedFolders and reset before each subfolder is
        /// tested; its value between calls is not read anywhere.
        /// </summary>
        private bool bUsedFolder = false;

        /// <summary>
        /// Builds the arrays from folders that already exist in the project directory without
        /// creating or deleting anything, so it fits loading a saved project whose building list is
        /// not yet known.
        /// </summary>
        public CSVPresent()
        {
            // Only folder names are used from this result; the full path is rebuilt below with
            // Path.Combine.
            List<string> fileFolders = CMFunction.GetDirectoryNamesFromDirectory(StartApplicationForm.strCurProjectPath);
            List<string> buildingNames = new List<string>();
            List<string> folderPaths = new List<string>();

            foreach (string fileFolderName in fileFolders)
            {
                // Contains is a substring test, so any folder whose name includes either marker is
                // taken, in whatever order the names were listed.
                if (fileFolderName.Contains("Common_Data_of_All_Building") ||
                    fileFolderName.Contains("Data_of_Building_"))
                {
                    folderPaths.Add(Path.Combine(StartApplicationForm.strCurProjectPath, fileFolderName));

                    // Only building folders contribute a name, so when the common folder exists
                    // the name array is one entry shorter than the path array.
                    if (fileFolderName.Contains("Data_of_Building_"))
                    {
                        // The name is the last underscore-separated piece:
                        // "Data_of_Building_03_East" gives "East". A building name that itself
                        // contains an underscore keeps only its final part.
                        string[] split = fileFolderName.Split(new Char[] { '_' });
                        buildingNames.Add(split[split.Length - 1]);
                    }
                }
            }

            //设置全局变量的值 Building数量 + Common文件夹
            _strBuildingName = buildingNames.ToArray();
            // Paths keep listing order, so the common folder is at index 0 only if it was listed
            // first. Methods that search for it by name do not depend on this; those that use
            // index 0 directly do.
            _strBuildingFolderPath = folderPaths.ToArray();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="lstBuildingSettingModel"></param>
        public CSVPresent(List<BuildingSettingModel> lstBuildingSettingModel)
        {
            // With a null list, code 2063 is passed to CMFunction.HandleResult and construction
            // ends with all three arrays still null; no folder is created or deleted.
            if (lstBuildingSettingModel == null)
            {
                CMFunction.HandleResult(2063, string.Empty);
                return;
            }
            int count = lstBuildingSettingModel.Count;

            //设置全局变量的值 Building数量 + Common文件夹
            _strBuildingFolderPath = new string[count + 1];
            _strBuildingName = new string[count];
            _strBuildingNo = new int[count];
            // Slot 0 is the common folder under this layout; readers such as
            // ReadBuildingSettingData use index 0 directly without searching for it.
            _strBuildingFolderPath[0] = Path.Combine(
                    StartApplicationForm.strCurProjectPath, "Common_Data_of_All_Building");

            for (int i = 0; i < count; i++)
            {
                _strBuildingName[i] = lstBuildingSettingModel[i].StrBuildingName;
                _strBuildingNo[i] = lstBuildingSettingModel[i].IntBuildingNumber;
                // Folder name is "Data_of_Building_" plus the number padded to two digits, an
                // underscore and the name; number 3 and name "East" give
                // "Data_of_Building_03_East". Numbers of 100 and more keep all three digits.
                // DeleteUnusedFolders rebuilds exactly this string to decide which folders to
                // keep.
                _strBuildingFolderPath[i + 1] = Path.Combine(StartApplicationForm.strCurProjectPath, "Data_of_Building_" + _strBuildingNo[i].ToString("00") + "_" + _strBuildingName[i]);
            }

            //创建Folder路径
            try
            {
                // Folders are created before the sweep so every expected folder already exists
                // when DeleteUnusedFolders compares names. Only UnauthorizedAccessException is
                // caught here; it passes 2060 to HandleResult and skips the sweep.
                CreateDataFolders();
            }
            catch (UnauthorizedAccessException)
            {
                CMFunction.HandleResult(2060, string.Empty);
                return;
            }
            //删除未使用的Folder
            try
            {
                // IOException passes 2062 with its message and SecurityException passes 2061; any
                // other exception type leaves the constructor.
                DeleteUnusedFolders();
            }
            catch (IOException ioEx)
            {
                CMFunction.HandleResult(2062, ioEx.Message);
            }
            catch (System.Security.SecurityException)
            {
                CMFunction.HandleResult(2061, string.Empty);
            }
        }

        /// <summary>
        /// Creates each path in the array that is missing, the common folder included; existing
        /// folders and their files are left as they are.
        /// </summary>
        private void CreateDataFolders()
        {
            int arrayLength = _strBuildingFolderPath.Length;

            for (int i = 0; i < arrayLength; i++)
            {
                // Directory.CreateDirectory also builds missing parent folders; the returned
                // DirectoryInfo is not used afterwards.
                if (!Directory.Exists(_strBuildingFolderPath[i]))
                {
                    DirectoryInfo buildingFolder =
                        Directory.CreateDirectory(_strBuildingFolderPath[i]);
                }
            }
        }

        /// <summary>
        /// Recursively deletes each direct subfolder of the project directory, except
        /// CMConstant.OPTION_FOLDER, whose name equals neither the common folder name nor any name
        /// built from _strBuildingNo and _strBuildingName.
        /// </summary>
        private void DeleteUnusedFolders()
        {
            int nBuildingCnt = _strBuildingName.Length;

            DirectoryInfo projectDirInfo =
                new DirectoryInfo(StartApplicationForm.strCurProjectPath);

            // Only direct subfolders are listed, so nothing nested inside a kept folder is
            // examined.
            foreach (DirectoryInfo folderDirInfo in projectDirInfo.GetDirectories())
            {
                bUsedFolder = false;

                // The option folder is skipped before any name test and is never deleted by this
                // method.
                if (folderDirInfo.Name != CMConstant.OPTION_FOLDER)
                {
                    // The common-folder test sits inside the building loop, so it only counts when
                    // there is at least one building. With zero buildings, every subfolder except
                    // the option folder is deleted, including the common folder that
                    // CreateDataFolders made a moment earlier.
                    for (int i = 0; i < nBuildingCnt; i++)
                    {
                        // Exact, case-sensitive comparison: a folder named
                        // "Data_of_Building_3_East" or "data_of_building_03_East" does not match
                        // "Data_of_Building_03_East" and is therefore deleted.
                        if (folderDirInfo.Name == "Common_Data_of_All_Building" ||
                            folderDirInfo.Name == "Data_of_Building_" + _strBuildingNo[i].ToString("00") + "_" + _strBuildingName[i])
                        {
                            bUsedFolder = true;
                        }
                    }

                    if (!bUsedFolder)
                    {
                        // Delete(true) removes the folder together with every file and subfolder
                        // in it.
                        folderDirInfo.Delete(true);
                    }
                }
            }
        }

        #region 共通设定CSV文件处理

        /// <summary>
        /// 共通设定（大楼数设定）的CSV文件输出
        /// </summary>
        /// <param name="_lstBuildingSettingModel"></param>
        /// <returns></returns>
        public int WriteBuildingSettingData(List<BuildingSettingModel> _lstBuildingSettingModel)
        {
            // Writes Building_Settings.csv into path slot 0: a header row, then name, floor count
            // and room count for each building in list order. Any exception, including a null
            // list, returns 2009, and the file may be partly written by then.
            try
            {
                string strFilePath = Path.Combine(_strBuildingFolderPath[0], "Building_Settings.csv");
                using (CsvFileWriter writer = new CsvFileWriter(strFilePath))
                {
                    List<string> writedRow = CreateCSVRow("Building Name", "Number of Floors", "Maximun Number of Rooms In Floor");
                    writer.WriteRow(writedRow);

                    // Row order matters because ReadBuildingSettingData numbers buildings 1, 2, 3
                    // from the line position, not from a stored number.
                    for (int i = 0; i < _lstBuildingSettingModel.Count; i++)
                    {
                        writedRow = CreateCSVRow
                            (_lstBuildingSettingModel[i].StrBuildingName,
                                _lstBuildingSettingModel[i].IntNumberOfFloor.ToString(),
                                _lstBuildingSettingModel[i].IntNumberOfRoom.ToString());

                        writer.WriteRow(writedRow);
                    }
                }

                return 0;
            }
            catch (Exception)
            {
                return 2009;
            }
        }

        /// <summary>
        /// 共通设定（大楼数设定）的CSV文件读取
        /// </summary>
        /// <param name="_lstBuildingSettingModel"></param>
        /// <returns></returns>
        public int ReadBuildingSettingData(ref List<BuildingSettingModel> _lstBuildingSettingModel)
        {
            // A null argument is replaced by a new list; a non-null one is appended to, so calling
            // twice with the same list doubles its entries.
            if (_lstBuildingSettingModel == null)
            {
                _lstBuildingSettingModel = new List<BuildingSettingModel>();
            }
            string strFilePath;
            int nLineCnt = 0;
            try
            {
                // An empty path array returns -1 before any file is touched; a null array throws
                // on Length and is caught as 2010.
                if (_strBuildingFolderPath.Length <= 0)
                {
                    return -1;
                }

                strFilePath = Path.Combine(_strBuildingFolderPath[0], "Building_Settings.csv");
                // A missing file makes the StreamReader constructor throw, which returns 2010 with
                // the list unchanged.
                using (StreamReader sr = new StreamReader(strFilePath))
                {
                    nLineCnt = 0;
                    while (!sr.EndOfStream)
                    {
                        // Fields come from a plain comma split with no quote handling. A building
                        // name containing a comma moves the numbers into later columns, and
                        // int.Parse then throws, giving 2010.
                        string[] items = sr.ReadLine().Split(',');
                        if (nLineCnt > 0)
                        {
                            // The 1-based line position nLineCnt is the first constructor
                            // argument, so the third data line gives 3 whatever the file says.
                            // Buildings added before a line that fails to parse stay in the list
                            // when 2010 is returned.
                            _lstBuildingSettingModel.Add(new BuildingSettingModel(nLineCnt,
                                items[0], int.Parse(items[1]), int.Parse(items[2])));
                        }
                        nLineCnt++;
                    }
                }
            }
            catch (Exception)
            {
                return 2010;
            }
            return 0;
        }

        /// <summary>
        /// 共通设定（房间设定）的CSV文件输出
        /// </summary>
        /// <param name="_lstRoomSettingModel"></param>
        /// <returns></returns>
        public int WriteRoomSettingData(List<List<RoomSettingModel>> _lstRoomSettingModel)
        {
            string strFilePath;
            try
            {
                // Writes one Room_Settings.csv per building, with outer index i going to path slot
                // i+1, so the outer list must not be longer than the building count. An overrun or
                // a null list throws and returns 2011, with the files of earlier buildings already
                // rewritten.
                for (int i = 0; i < _lstRoomSettingModel.Count; i++)
                {
                    strFilePath = Path.Combine(_strBuildingFolderPath[i + 1], "Room_Settings.csv");

                    using (CsvFileWriter writer = new CsvFileWriter(strFilePath))
                    {
                        List<string> writedRow = CreateCSVRow("Building Name", "Enable Status", "Floor No", "Number of Rooms");
                        writer.WriteRow(writedRow);

                        for (int j = 0; j < _lstRoomSettingModel[i].Count; j++)
                        {
                            // BooCheck is written with bool.ToString(), giving "True" or "False",
                            // which bool.Parse in ReadRoomSettingData accepts.
                            writedRow = CreateCSVRow
                                (_lstRoomSettingModel[i][j].StrBuildingName,
                                    _lstRoomSettingModel[i][j].BooCheck.ToString(),
                                    _lstRoomSettingModel[i][j].IntFloor.ToString(),
                                    _lstRoomSettingModel[i][j].IntRoom.ToString());
                            writer.WriteRow(writedRow);
                        }
                    }
                }

                return 0;
            }
            catch (Exception)
            {
                return 2011;
            }
        }

        /// <summary>
        /// 共通设定（房间设定）的CSV文件读取
        /// </summary>
        /// <param name="_lstRoomSettingModel"></param>
        /// <returns></returns>
        public int ReadRoomSettingData(ref List<List<RoomSettingModel>> _lstRoomSettingModel)
        {
            // A null list is replaced. Rows are added at index i counted from the start of the
            // list, so the list is expected to arrive empty for building i to line up with folder
            // i+1.
            if (_lstRoomSettingModel == null)
            {
                _lstRoomSettingModel = new List<List<RoomSettingModel>>();
            }
            string strFilePath;
            int nLineCnt = 0;
            try
            {
                // Runs once per building folder, that is the path count minus the common slot. The
                // inner list is added before the file is opened, so a missing file still leaves an
                // empty entry for that building when 2012 is returned.
                for (int i = 0; i < _strBuildingFolderPath.Length - 1; i++)
                {
                    strFilePath = Path.Combine(_strBuildingFolderPath[i + 1], "Room_Settings.csv");
                    _lstRoomSettingModel.Add(new List<RoomSettingModel>());

                    using (StreamReader sr = new StreamReader(strFilePath))
                    {
                        nLineCnt = 0;
                        while (!sr.EndOfStream)
                        {
                            string[] items = sr.ReadLine().Split(',');
                            if (nLineCnt > 0)
                            {
                                // IntBuildingNumber comes from the folder position i+1, not from
                                // the file; the building name comes from the first column.
                                _lstRoomSettingModel[i].Add(new RoomSettingModel()
                                {
                                    IntBuildingNumber = i + 1,
                                    StrBuildingName = items[0],
                                    BooCheck = bool.Parse(items[1]),
                                    IntFloor = int.Parse(items[2]),
                                    IntRoom = int.Parse(items[3])
                                });
                            }
                            nLineCnt++;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return 2012;
            }

            return 0;
        }

        /// <summary>
        /// 共通设定（门口机设定）的CSV文件输出
        /// </summary>
        /// <param name="_lstDeviceSettingModel"></param>
        /// <returns></returns>
        public int WriteDeviceSettingData(List<List<List<DeviceSettingModel>>> _lstDeviceSettingModel)
        {
            string strFilePath;

            try
            {
                int nRoomCnt;
                // Writes Device_Settings_Room_Device.csv per building from a building, floor, room
                // nesting: one row per room, each carrying its own floor number in the third
                // column. Failure returns 2013.
                for (int i = 0; i < _lstDeviceSettingModel.Count; i++)
                {
                    strFilePath = Path.Combine(_strBuildingFolderPath[i + 1], "Device_Settings_Room_Device.csv");

                    //开始写Setting文件
                    using (CsvFileWriter writer = new CsvFileWriter(strFilePath))
                    {
                        List<string> writedRow = CreateCSVRow("Building No", "Building Name",
                                "Floor No", "Room No", "Room ID", "Monitor Count", "Door Count");
                        writer.WriteRow(writedRow);

                        for (int j = 0; j < _lstDeviceSettingModel[i].Count; j++)
                        {
                            nRoomCnt = _lstDeviceSettingModel[i][j].Count;
                            // A floor with rooms writes one row per room. An empty floor writes a
                            // placeholder with floor j+1 and room "0" so the reader can still
                            // create that floor. Floors holding 2, 0 and 1 rooms give two rows for
                            // floor 1, a placeholder for floor 2, then one row for floor 3.
                            if (nRoomCnt != 0)
                            {
                                for (int k = 0; k < nRoomCnt; k++)
                                {
                                    writedRow = CreateCSVRow(
                                                       _lstDeviceSettingModel[i][j][k].IntBuildingNumber.ToString(),
                                                       _lstDeviceSettingModel[i][j][k].StrBuildingName,
                                                       _lstDeviceSettingModel[i][j][k].IntFloorNumber.ToString(),
                                                       _lstDeviceSettingModel[i][j][k].IntRoomNo.ToString(),
                                                       _lstDeviceSettingModel[i][j][k].StrRoomName,
                                                       _lstDeviceSettingModel[i][j][k].IntMonitor.ToString(),
                                                       _lstDeviceSettingModel[i][j][k].IntDoor.ToString());
                                    writer.WriteRow(writedRow);
                                }
                            }
                            else
                            {
                                writedRow = CreateCSVRow(string.Empty, string.Empty,
                                                           (j + 1).ToString(), "0", string.Empty, string.Empty, string.Empty);
                                writer.WriteRow(writedRow);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                return 2013;
            }
            return 0;
        }

        /// <summary>
        /// 共通设定（门口机设定）的CSV文件读取
        /// </summary>
        /// <param name="_lstDeviceSettingModel"></param>
        /// <returns></returns>
        public int ReadDeviceSettingData(ref List<List<List<DeviceSettingModel>>> _lstDeviceSettingModel)
        {
            // A null list is replaced. The building, floor, room nesting is rebuilt from the floor
            // column, and index i must match the newly added building entry, so the list should
            // arrive empty.
            if (_lstDeviceSettingModel == null)
            {
                _lstDeviceSettingModel = new List<List<List<DeviceSettingModel>>>();
            }
            string strFilePath;
            int nLineCnt = 0;
            int nFloorNum = 0;
            int nRoomCnt;
            string strFileName = "Device_Settings_Room_Device.csv";
            try
            {
                for (int i = 0; i < _strBuildingFolderPath.Length - 1; i++)
                {
                    _lstDeviceSettingModel.Add(new List<List<DeviceSettingModel>>());
                    //开始读Setting文件
                    strFilePath = Path.Combine(_strBuildingFolderPath[i + 1], strFileName);

                    using (StreamReader sr = new StreamReader(strFilePath))
                    {
                        nLineCnt = 0;
                        // The highest floor seen restarts at 0 for each building file.
                        nFloorNum = 0;
                        while (!sr.EndOfStream)
                        {
                            string[] items = sr.ReadLine().Split(',');
                            if (nLineCnt > 0)
                            {
                                // When a row's floor exceeds the highest seen so far, enough empty
                                // floor lists are appended to reach it. For floors 1, 1, 3, the
                                // first row adds one list, the second none and the third two, so
                                // floor 2 exists and stays empty.
                                int floorNo = int.Parse(items[2]);
                                nRoomCnt = floorNo - nFloorNum;
                                if (nRoomCnt > 0)
                                {
                                    for (int j = 1; j <= nRoomCnt; j++)
                                    {
                                        _lstDeviceSettingModel[i].Add(new List<DeviceSettingModel>());
                                    }
                                }
                                // Rows are expected in ascending floor order; a lower floor number
                                // adds no list, and its room goes into that earlier floor.
                                nFloorNum = floorNo;
                                // Placeholder rows with room "0" only create the floor. Their
                                // other columns are empty and would fail int.Parse.
                                if (!"0".Equals(items[3]))
                                {
                                    // Floor numbers map to index floorNo-1, so floor 0 or a
                                    // negative floor throws and returns 2014.
                                    _lstDeviceSettingModel[i][floorNo - 1].Add(new DeviceSettingModel()
                                    {
                                        IntBuildingNumber = int.Parse(items[0]),
                                        StrBuildingName = items[1],
                                        IntFloorNumber = int.Parse(items[2]),
                                        IntRoomNo = int.Parse(items[3]),
                                        StrRoomName = items[4],
                                        IntMonitor = int.Parse(items[5]),
                                        IntDoor = int.Parse(items[6])
                                    });
                                }
                            }
                            nLineCnt++;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return 2014;
            }
            return 0;
        }

        /// <summary>
        /// 共通设定（门口机设定）的CSV文件输出
        /// </summary>
        /// <param name="_lstBuildingDeviceSettingModel"></param>
        /// <returns></returns>
        public int WriteBuildingDeviceSettingData(List<BuildingDeviceSettingModel> _lstBuildingDeviceSettingModel)
        {
            string strFilePath;
            try
            {
                // Writes Device_Settings_Building_Device.csv per building: a header and exactly
                // one data row, taking item i into slot i+1. A list longer than the building count
                // throws and returns 2015.
                for (int i = 0; i < _lstBuildingDeviceSettingModel.Count; i++)
                {
                    strFilePath = Path.Combine(_strBuildingFolderPath[i + 1], "Device_Settings_Building_Device.csv");

                    using (CsvFileWriter writer = new CsvFileWriter(strFilePath))
                    {
                        List<string> writedRow = CreateCSVRow("Building Name", "Number of Lobby Stations",
                                "Number of Call Centers", "Number of IP Cameras", "Number of NVRs");
                        writer.WriteRow(writedRow);
                        //开始写Setting文件
                        writedRow = CreateCSVRow(_lstBuildingDeviceSettingModel[i].StrBuildingName,
                                    _lstBuildingDeviceSettingModel[i].IntLobbyNumber.ToString(),
                                    _lstBuildingDeviceSettingModel[i].IntCallCenterNumber.ToString(),
                                    _lstBuildingDeviceSettingModel[i].IntIPCNumber.ToString(),
                                    _lstBuildingDeviceSettingModel[i].BooNVRNumber.ToString());
                        // The NVR column holds BooNVRNumber as "True" or "False"; both readers
                        // parse it back with bool.Parse.
                        writer.WriteRow(writedRow);

                    }
                }
            }
            catch (Exception)
            {
                return 2015;
            }
            return 0;
        }

        /// <summary>
        /// 共通设定（设备设定）的CSV文件输出
        /// </summary>
        /// <param name="_CommonDeviceSettingModel"></param>
        /// <returns></returns>
        public int WriteBuildingCommonDeviceSettingData(BuildingDeviceSettingModel _CommonDeviceSettingModel)
        {
            string strFilePath;
            try
            {
                // Same single-row layout as the per-building file, written to path slot 0; failure
                // returns 2017.
                strFilePath = Path.Combine(_strBuildingFolderPath[0], "Device_Settings_Building_Device.csv");

                using (CsvFileWriter writer = new CsvFileWriter(strFilePath))
                {
                    List<string> writedRow = CreateCSVRow("Building Name", "Number of Lobby Stations",
                            "Number of Call Centers", "Number of IP Cameras", "Number of NVRs");
                    writer.WriteRow(writedRow);

                    //开始写Setting文件
                    writedRow = CreateCSVRow(_CommonDeviceSettingModel.StrBuildingName,
                                _CommonDeviceSettingModel.IntLobbyNumber.ToString(),
                                _CommonDeviceSettingModel.IntCallCenterNumber.ToString(),
                                _CommonDeviceSettingModel.IntIPCNumber.ToString(),
                                _CommonDeviceSettingModel.BooNVRNumber.ToString());
                    writer.WriteRow(writedRow);
                }
            }
            catch (Exception)
            {
                return 2017;
            }
            return 0;
        }

        /// <summary>
        /// 共通设定（门口机设定）的CSV文件读取
        /// </summary>
        /// <param name="_lstBuildingDeviceSettingModel"></param>
        /// <returns></returns>
        public int ReadBuildingDeviceSettingData(ref List<BuildingDeviceSettingModel> _lstBuildingDeviceSettingModel)
        {
            if (_lstBuildingDeviceSettingModel == null)
            {
                _lstBuildingDeviceSettingModel = new List<BuildingDeviceSettingModel>();
            }
            string strFilePath;
            int nLineCnt = 0;
            string strFileName = "Device_Settings_Building_Device.csv";
            try
            {
                // Every building's data rows go into one flat list with no building index. List
                // position k therefore matches building k+1 only while each file has exactly one
                // data row; a missing file returns 2016.
                for (int i = 0; i < _strBuildingFolderPath.Length - 1; i++)
                {
                    //开始读Setting文件
                    strFilePath = Path.Combine(_strBuildingFolderPath[i + 1], strFileName);

                    using (StreamReader sr = new StreamReader(strFilePath))
                    {
                        nLineCnt = 0;
                        while (!sr.EndOfStream)
                        {
                            string[] items = sr.ReadLine().Split(',');
                            if (nLineCnt > 0)
                            {
                                _lstBuildingDeviceSettingModel.Add(new BuildingDeviceSettingModel()
                                {
                                    StrBuildingName = items[0],
                                    IntLobbyNumber = int.Parse(items[1]),
                                    IntCallCenterNumber = int.Parse(items[2]),
                                    IntIPCNumber = int.Parse(items[3]),
                                    BooNVRNumber = bool.Parse(items[4])
                                });
                            }
                            nLineCnt++;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return 2016;
            }
            return 0;
        }

        /// <summary>
        /// 共通设定（设备设定）的CSV文件读取
        /// </summary>
        /// <param name="_CommonDeviceSettingModel"></param>
        /// <returns></returns>
        public int ReadBuildingCommonDeviceSettingData(ref BuildingDeviceSettingModel _CommonDeviceSettingModel)
        {
            if (_CommonDeviceSettingModel == null)
            {
                _CommonDeviceSettingModel = new BuildingDeviceSettingModel();
            }
            string strFilePath;
            int nLineCnt = 0;
            string strFileName = "Device_Settings_Building_Device.csv";
            try
            {
                //开始读Setting文件
                strFilePath = Path.Combine(_strBuildingFolderPath[0], strFileName);

                using (StreamReader sr = new StreamReader(strFilePath))
                {
                    nLineCnt = 0;
                    // Each data row overwrites the same fields, so the last row wins. A
                    // header-only file leaves the model with its earlier values and still returns
                    // 0, and a missing file returns 2018.
                    while (!sr.EndOfStream)
                    {
                        string[] items = sr.ReadLine().Split(',');
                        if (nLineCnt > 0)
                        {
                            _CommonDeviceSettingModel.StrBuildingName = items[0];
                            _CommonDeviceSettingModel.IntLobbyNumber = int.Parse(items[1]);
                            _CommonDeviceSettingModel.IntCallCenterNumber = int.Parse(items[2]);
                            _CommonDeviceSettingModel.IntIPCNumber = int.Parse(items[3]);
                            _CommonDeviceSettingModel.BooNVRNumber = bool.Parse(items[4]);
                        }
                        nLineCnt++;
                    }
                }
            }
            catch (Exception)
            {
                return 2018;
            }
            return 0;
        }

        /// <summary>
        /// 共通设定（门口机设定）的CSV文件输出
        /// </summary>
        /// <param name="_lstOtherBuildingDeviceSettingModel"></param>
        /// <returns></returns>
        public int WriteOtherBuildingDeviceSettingData(List<OtherBuildingDeviceSettingModel> _lstOtherBuildingDeviceSettingModel)
        {
            string strFilePath;
            try
            {
                // Writes the two-column door-station and telephone file per building, item i into
                // slot i+1; failure returns 2019.
                for (int i = 0; i < _lstOtherBuildingDeviceSettingModel.Count; i++)
                {
                    strFilePath = Path.Combine(_strBuildingFolderPath[i + 1], "Device_Settings_Building_Other_Device.csv");

                    using (CsvFileWriter writer = new CsvFileWriter(strFilePath))
                    {
                        List<string> writedRow = CreateCSVRow("Number of Door Stations", "Number of General Telephones");
                        writer.WriteRow(writedRow);
                        //开始写Setting文件
                        writedRow = CreateCSVRow(_lstOtherBuildingDeviceSettingModel[i].IntDoorStationNumber.ToString(),
                                    _lstOtherBuildingDeviceSettingModel[i].IntSIPPhoneNumber.ToString());
                        writer.WriteRow(writedRow);
                    }

                }
            }
            catch (Exception)
            {
                return 2019;
            }
            return 0;
        }

        /// <summary>
        /// 共通设定（设备设定）的CSV文件输出
        /// </summary>
        /// <param name="_OtherCommonDeviceSettingModel"></param>
        /// <returns></returns>
        public int WriteOtherBuildingCommonDeviceSettingData(OtherBuildingDeviceSettingModel _OtherCommonDeviceSettingModel)
        {
            string strFilePath;

            try
            {
                // Common-folder version of the same two-column file; failure returns 2021.
                strFilePath = Path.Combine(_strBuildingFolderPath[0], "Device_Settings_Building_Other_Device.csv");

                using (CsvFileWriter writer = new CsvFileWriter(strFilePath))
                {
                    List<string> writedRow = CreateCSVRow("Number of Door Stations", "Number of General Telephones");
                    writer.WriteRow(writedRow);
                    //开始写Setting文件
                    writedRow = CreateCSVRow(_OtherCommonDeviceSettingModel.IntDoorStationNumber.ToString(),
                                _OtherCommonDeviceSettingModel.IntSIPPhoneNumber.ToString());
                    writer.WriteRow(writedRow);
                }
            }
            catch (Exception)
            {
                return 2021;
            }
            return 0;
        }

        /// <summary>
        /// 共通设定（设备设定）的CSV文件读取
        /// </summary>
        /// <param name="_lstOtherBuildingDeviceSettingModel"></param>
        /// <returns></returns>
        public int ReadOtherBuildingDeviceSettingData(ref List<OtherBuildingDeviceSettingModel> _lstOtherBuildingDeviceSettingModel)
        {
            if (_lstOtherBuildingDeviceSettingModel == null)
            {
                _lstOtherBuildingDeviceSettingModel = new List<OtherBuildingDeviceSettingModel>();
            }
            string strFilePath;
            int nLineCnt = 0;
            string strFileName = "Device_Settings_Building_Other_Device.csv";
            try
            {
                // Builds one flat list across buildings, like ReadBuildingDeviceSettingData. A
                // missing file in any building returns 2020 after earlier buildings were already
                // appended.
                for (int i = 0; i < _strBuildingFolderPath.Length - 1; i++)
                {
                    //开始读Setting文件
                    strFilePath = Path.Combine(_strBuildingFolderPath[i + 1], strFileName);

                    using (StreamReader sr = new StreamReader(strFilePath))
                    {
                        nLineCnt = 0;
                        while (!sr.EndOfStream)
                        {
                            string[] items = sr.ReadLine().Split(',');
                            if (nLineCnt > 0)
                            {
                                _lstOtherBuildingDeviceSettingModel.Add(new OtherBuildingDeviceSettingModel()
                                {
                                    IntDoorStationNumber = int.Parse(items[0]),
                                    IntSIPPhoneNumber = int.Parse(items[1])
                                });
                            }
                            nLineCnt++;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return 2020;
            }
            return 0;
        }

        /// <summary>
        /// 共通设定（设备设定）的CSV文件读取
        /// </summary>
        /// <param name="_OtherCommonDeviceSettingModel"></param>
        /// <returns></returns>
        public int ReadOtherBuildingCommonDeviceSettingData(ref OtherBuildingDeviceSettingModel _OtherCommonDeviceSettingModel)
        {
            if (_OtherCommonDeviceSettingModel == null)
            {
                _OtherCommonDeviceSettingModel = new OtherBuildingDeviceSettingModel();
            }
            string strFilePath;
            int nLineCnt = 0;
            string strFileName = "Device_Settings_Building_Other_Device.csv";
            try
            {
                //开始读Setting文件
                strFilePath = Path.Combine(_strBuildingFolderPath[0], strFileName);

                using (StreamReader sr = new StreamReader(strFilePath))
                {
                    nLineCnt = 0;
                    // The last data row wins, and a header-only file keeps the model's earlier
                    // values; failure returns 2022.
                    while (!sr.EndOfStream)
                    {
                        string[] items = sr.ReadLine().Split(',');
                        if (nLineCnt > 0)
                        {
                            _OtherCommonDeviceSettingModel.IntDoorStationNumber = int.Parse(items[0]);
                            _OtherCommonDeviceSettingModel.IntSIPPhoneNumber = int.Parse(items[1]);
                        }
                        nLineCnt++;
                    }
                }
            }
            catch (Exception)
            {
                return 2022;
            }
            return 0;
        }

        #endregion

        #region 个别设定CSV文件处理

        /// <summary>
        /// 个别设定（居室名称设定）的CSV文件输出
        /// </summary>
        /// <param name="_lstRoomNameSettingModel"></param>
        /// <returns></returns>
        public int WriteRoomNameSettingData(List<List<List<RoomNameSettingModel>>> _lstRoomNameSettingModel)
        {
            string strFilePath;
            try
            {
                // Writes Name_Settings_Room_Name.csv per building by flattening floors and rooms
                // into rows. An empty floor writes nothing, so the reader recreates it only if a
                // higher floor follows, and empty floors at the top are not restored. Failure
                // returns 2023.
                for (int i = 0; i < _lstRoomNameSettingModel.Count; i++)
                {
                    strFilePath = Path.Combine(_strBuildingFolderPath[i + 1], "Name_Settings_Room_Name.csv");

                    using (CsvFileWriter writer = new CsvFileWriter(strFilePath))
                    {
                        List<string> writedRow = CreateCSVRow("Building Name", "Floor No", "Room Number", "Room ID");
                        writer.WriteRow(writedRow);

                        for (int j = 0; j < _lstRoomNameSettingModel[i].Count; j++)
                        {
                            for (int k = 0; k < _lstRoomNameSettingModel[i][j].Count; k++)
                            {
                                writedRow = CreateCSVRow
                                    (_lstRoomNameSettingModel[i][j][k].StrBuildingName,
                                     _lstRoomNameSettingModel[i][j][k].IntFloor.ToString(),
                                     _lstRoomNameSettingModel[i][j][k].IntRoomNumber.ToString(),
                                     _lstRoomNameSettingModel[i][j][k].StrRoomName);

                                writer.WriteRow(writedRow);
                            }
                        }
                    }
                }

            }
            catch (Exception)
            {
                return 2023;
            }
            return 0;
        }

        /// <summary>
        /// 个别设定（居室名称设定）的CSV文件读取
        /// </summary>
        /// <param name="_lstRoomNameSettingModel"></param>
        /// <returns></returns>
        public int ReadRoomNameSettingData(ref List<List<List<RoomNameSettingModel>>> _lstRoomNameSettingModel)
        {
            // A null list is replaced. The building, floor, room nesting is rebuilt from the floor
            // column with the same lazy floor creation as ReadDeviceSettingData, and index i
            // assumes the list arrives empty.
            if (_lstRoomNameSettingModel == null)
            {
                _lstRoomNameSettingModel = new List<List<List<RoomNameSettingModel>>>();
            }
            string strFilePath;
            int nLineCnt = 0;
            int nMonitorNum;
            int nFloorNum;
            string strFileName = "Name_Settings_Room_Name.csv";
            try
            {
                for (int i = 0; i < _strBuildingFolderPath.Length - 1; i++)
                {
                    _lstRoomNameSettingModel.Add(new List<List<RoomNameSettingModel>>());

                    strFilePath = Path.Combine(_strBuildingFolderPath[i + 1], strFileName);

                    using (StreamReader sr = new StreamReader(strFilePath))
                    {
                        nFloorNum = 0;
                        nLineCnt = 0;
                        while (!sr.EndOfStream)
                        {
                            string[] items = sr.ReadLine().Split(',');
                            if (nLineCnt > 0)
                            {
                                // nMonitorNum here is just the number of floors to add: a previous
                                // highest floor of 2 and a row on floor 5 add three lists.
                                nMonitorNum = int.Parse(items[1]);
                                nMonitorNum = nMonitorNum - nFloorNum;

                                if (nMonitorNum > 0)
                                {
                                    for (int j = 1; j <= nMonitorNum; j++)
                                    {
                                        _lstRoomNameSettingModel[i].Add(new List<RoomNameSettingModel>());
                                    }
                                }
                                nFloorNum = int.Parse(items[1]);
                                // Each room is placed at floor index items[1]-1, so floor 0 throws
                                // and returns 2024.
                                _lstRoomNameSettingModel[i][int.Parse(items[1]) - 1].Add(new RoomNameSettingModel()
                                {
                                    StrBuildingName = items[0],
                                    IntFloor = int.Parse(items[1]),
                                    IntRoomNumber = int.Parse(items[2]),
                                    StrRoomName = items[3]
                                });
                            }
                            nLineCnt++;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return 2024;
            }
            return 0;
        }

        /// <summary>
        /// 个别设定（设备名称设定）的CSV文件输出
        /// </summary>
        /// <param name="_lstEquipmentSettingModel"></param>
        /// <returns></returns>
        public int WriteEquipmentSettingData(List<List<EquipmentSettingModel>> _lstEquipmentSettingModel)
        {
            string strFilePath;
            try
            {
                // Writes the three-column device-name file per building. Loop variable k is the
                // building, so item k goes to slot k+1; failure returns 2025.
                for (int k = 0; k < _lstEquipmentSettingModel.Count; k++)
                {
                    strFilePath = Path.Combine(_strBuildingFolderPath[k + 1], "Name_Settings_Device_Name.csv");

                    using (CsvFileWriter writer = new CsvFileWriter(strFilePath))
                    {
                        List<string> writedRow = CreateCSVRow("Equipment Type", "Terminal", "Equipment Name");
                        writer.WriteRow(writedRow);

                        for (int i = 0; i < _lstEquipmentSettingModel[k].Count; i++)
                        {
                            writedRow = CreateCSVRow
                                (_lstEquipmentSettingModel[k][i].StrEquipmentName,
                                 _lstEquipmentSettingModel[k][i].StrTerminal,
                                 _lstEquipmentSettingModel[k][i].StrName);

                            writer.WriteRow(writedRow);
                        }
                    }
                }
            }
            catch (Exception)
            {
                return 2025;
            }
            return 0;
        }

        /// <summary>
        /// 共通设定（设备名称设定）的CSV文件输出
        /// </summary>
        /// <param name="_lstCommonEquipmentSettingModel"></param>
        /// <returns></returns>
        public int WriteCommonEquipmentSettingData(List<EquipmentSettingModel> _lstCommonEquipmentSettingModel)
        {
            string strFilePath;
            try
            {
                // Same three-column layout written into path slot 0; failure returns 2027.
                strFilePath = Path.Combine(_strBuildingFolderPath[0], "Name_Settings_Device_Name.csv");

                using (CsvFileWriter writer = new CsvFileWriter(strFilePath))
                {
                    List<string> writedRow = CreateCSVRow("Equipment Type", "Terminal", "Equipment Name");
                    writer.WriteRow(writedRow);

                    for (int i = 0; i < _lstCommonEquipmentSettingModel.Count; i++)
                    {
                        writedRow = CreateCSVRow
                            (_lstCommonEquipmentSettingModel[i].StrEquipmentName,
                             _lstCommonEquipmentSettingModel[i].StrTerminal,
                             _lstCommonEquipmentSettingModel[i].StrName);
                        writer.WriteRow(writedRow);
                    }
                }
            }
            catch (Exception)
            {
                return 2027;
            }
            return 0;
        }

        /// <summary>
        /// 个别设定（设备名称设定）的CSV文件读取
        /// </summary>
        /// <param name="_lstEquipmentSettingModel"></param>
        /// <returns></returns>
        public int ReadEquipmentSettingData(ref List<List<EquipmentSettingModel>> _lstEquipmentSettingModel)
        {
            if (_lstEquipmentSettingModel == null)
            {
                _lstEquipmentSettingModel = new List<List<EquipmentSettingModel>>();
            }
            string strFilePath;
            int nLineCnt = 0;
            string strFileName = "Name_Settings_Device_Name.csv";
            try
            {
                // Adds one inner list per building folder before opening its file, and the list is
                // indexed by i, so it should arrive empty. A missing file returns 2026.
                for (int i = 0; i < _strBuildingFolderPath.Length - 1; i++)
                {
                    _lstEquipmentSettingModel.Add(new List<EquipmentSettingModel>());

                    strFilePath = Path.Combine(_strBuildingFolderPath[i + 1], strFileName);

                    using (StreamReader sr = new StreamReader(strFilePath))
                    {
                        nLineCnt = 0;
                        while (!sr.EndOfStream)
                        {
                            string[] items = sr.ReadLine().Split(',');
                            if (nLineCnt > 0)
                            {
                                // StrOldName is not stored in the file and is reset to an empty
                                // string for every loaded item.
                                _lstEquipmentSettingModel[i].Add(new EquipmentSettingModel()
                                {
                                    StrEquipmentName = items[0],
                                    StrTerminal = items[1],
                                    StrName = items[2],
                                    StrOldName = ""
                                });
                            }
                            nLineCnt++;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return 2026;
            }
            return 0;
        }

        /// <summary>
        /// 共通设定（设备名称设定）的CSV文件读取
        /// </summary>
        /// <param name="_lstCommonEquipmentSettingModel"></param>
        /// <returns></returns>
        public int ReadCommonEquipmentSettingData(ref List<EquipmentSettingModel> _lstCommonEquipmentSettingModel)
        {
            if (_lstCommonEquipmentSettingModel == null)
            {
                _lstCommonEquipmentSettingModel = new List<EquipmentSettingModel>();
            }
            string strFilePath;
            int nLineCnt = 0;
            string strFileName = "Name_Settings_Device_Name.csv";
            try
            {
                // Reads the device-name file in path slot 0 into a flat list, where StrOldName
                // again starts empty; failure returns 2028.
                strFilePath = Path.Combine(_strBuildingFolderPath[0], strFileName);

                using (StreamReader sr = new StreamReader(strFilePath))
                {
                    nLineCnt = 0;
                    while (!sr.EndOfStream)
                    {
                        string[] items = sr.ReadLine().Split(',');
                        if (nLineCnt > 0)
                        {
                            _lstCommonEquipmentSettingModel.Add(new EquipmentSettingModel()
                            {
                                StrEquipmentName = items[0],
                                StrTerminal = items[1],
                                StrName = items[2],
                                StrOldName = ""
                            });
                        }
                        nLineCnt++;
                    }
                }
            }
            catch (Exception)
            {
                return 2028;
            }
            return 0;
        }

        /// <summary>
        /// 个别设定（大堂机服务器设定）CSV文件输出
        /// </summary>
        /// <param name="_lstLobbyServerSettingModel"></param>
        /// <returns></returns>
        public int WriteLobbyServerSettingData(List<List<LobbyServerSettingModel>> _lstLobbyServerSettingModel)
        {
            string strFilePath;
            try
            {
                // Writes Lobby_Server_Settings.csv per building, with the Server column taken from
                // BooSelect. Failure returns 2071, the same code as
                // WriteCommonLobbyServerSettingData, so the code alone does not tell which of the
                // two failed.
                for (int nBuilding = 0; nBuilding < _lstLobbyServerSettingModel.Count; nBuilding++)
                {
                    strFilePath = Path.Combine(_strBuildingFolderPath[nBuilding + 1], "Lobby_Server_Settings.csv");

                    using (CsvFileWriter writer = new CsvFileWriter(strFilePath))
                    {
                        List<string> writedRow = CreateCSVRow("Device", "Terminal", "Name", "Server");
                        writer.WriteRow(writedRow);

                        for (int j = 0; j < _lstLobbyServerSettingModel[nBuilding].Count; j++)
                        {
                            writedRow = CreateCSVRow(
                                     _lstLobbyServerSettingModel[nBuilding][j].StrEquipmentName,
                                     _lstLobbyServerSettingModel[nBuilding][j].StrTerminal,
                                     _lstLobbyServerSettingModel[nBuilding][j].StrName,
                                     _lstLobbyServerSettingModel[nBuilding][j].BooSelect.ToString());

                            writer.WriteRow(writedRow);
                        }
                    }
                }
            }
            catch (Exception)
            {
                return 2071;
            }
            return 0;
        }

        /// <summary>
        /// 共通设定（大堂机服务器设定）CSV文件输出
        /// </summary>
        /// <param name="_lstCommonLobbyServerSettingModel"></param>
        /// <returns></returns>
        public int WriteCommonLobbyServerSettingData(List<LobbyServerSettingModel> _lstCommonLobbyServerSettingModel)
        {
            string strFilePath;
            try
            {
                // Path-slot-0 version of the lobby-server file.
                strFilePath = Path.Combine(_strBuildingFolderPath[0], "Lobby_Server_Settings.csv");

                using (CsvFileWriter writer = new CsvFileWriter(strFilePath))
                {
                    List<string> writedRow = CreateCSVRow("Device", "Terminal", "Name", "Server");
                    writer.WriteRow(writedRow);

                    for (int j = 0; j < _lstCommonLobbyServerSettingModel.Count; j++)
                    {
                        writedRow = CreateCSVRow(
                                 _lstCommonLobbyServerSettingModel[j].StrEquipmentName,
                                 _lstCommonLobbyServerSettingModel[j].StrTerminal,
                                 _lstCommonLobbyServerSettingModel[j].StrName,
                                 _lstCommonLobbyServerSettingModel[j].BooSelect.ToString());

                        writer.WriteRow(writedRow);
                    }

                }
            }
            catch (Exception)
            {
                return 2071;
            }
            return 0;
        }

        /// <summary>
        /// 个别设定（大堂机服务器设定）CSV文件读取
        /// </summary>
        /// <param name="_lstLobbyServerSettingModel"></param>
        /// <returns></returns>
        public int ReadLobbyServerSettingData(ref List<List<LobbyServerSettingModel>> _lstLobbyServerSettingModel)
        {
            if (_lstLobbyServerSettingModel == null)
            {
                _lstLobbyServerSettingModel = new List<List<LobbyServerSettingModel>>();
            }
            string strFilePath;
            int nLineCnt = 0;
            string strFileName = "Lobby_Server_Settings.csv";
            try
            {
                for (int i = 0; i < _strBuildingFolderPath.Length - 1; i++)
                {
                    _lstLobbyServerSettingModel.Add(new List<LobbyServerSettingModel>());

                    strFilePath = Path.Combine(_strBuildingFolderPath[i + 1], strFileName);

                    // Unlike the other per-building readers, a missing file is skipped here,
                    // leaving that building's list empty instead of returning an error.
                    if (File.Exists(strFilePath))
                    { 
                        using (StreamReader sr = new StreamReader(strFilePath))
                        {
                            nLineCnt = 0;
                            while (!sr.EndOfStream)
                            {
                                string[] items = sr.ReadLine().Split(',');
                                if (nLineCnt > 0)
                                {
                                    _lstLobbyServerSettingModel[i].Add(new LobbyServerSettingModel()
                                    {
                                        StrEquipmentName = items[0],
                                        StrTerminal = items[1],
                                        StrName = items[2],
                                        BooSelect = bool.Parse(items[3])
                                    });
                                }
                                nLineCnt++;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                return 2072;
            }
            return 0;
        }

        /// <summary>
        /// 共通设定（大堂机服务器设定）CSV文件读取
        /// </summary>
        /// <param name="_lstCommonLobbyServerSettingModel"></param>
        /// <returns></returns>
        public int ReadCommonLobbyServerSettingData(ref List<LobbyServerSettingModel> _lstCommonLobbyServerSettingModel)
        {
            if (_lstCommonLobbyServerSettingModel == null)
            {
                _lstCommonLobbyServerSettingModel = new List<LobbyServerSettingModel>();
            }
            string strFilePath;
            int nLineCnt = 0;
            string strFileName = "Lobby_Server_Settings.csv";
            try
            {
                // Common-folder lobby-server reader. Here a missing file is an error and returns
                // 2070.
                strFilePath = Path.Combine(_strBuildingFolderPath[0], strFileName);

                using (StreamReader sr = new StreamReader(strFilePath))
                {
                    nLineCnt = 0;
                    while (!sr.EndOfStream)
                    {
                        string[] items = sr.ReadLine().Split(',');
                        if (nLineCnt > 0)
                        {
                            _lstCommonLobbyServerSettingModel.Add(new LobbyServerSettingModel()
                            {
                                StrEquipmentName = items[0],
                                StrTerminal = items[1],
                                StrName = items[2],
                                BooSelect = bool.Parse(items[3])
                            });
                        }
                        nLineCnt++;
                    }
                }
            }
            catch (Exception)
            {
                return 2070;
            }
            return 0;
        }

        /// <summary>
        /// 个别设定（传感器触发时反应设定）的CSV文件输出
        /// </summary>
        /// <param name="_lstAlarmSettingModel"></param>
        /// <returns></returns>
        public int WriteAlarmSettingData(List<List<AlarmSettingModel>> _lstAlarmSettingModel)
        {
            string strFilePath;
            try
            {
                for (int k = 0; k < _lstAlarmSettingModel.Count; k++)
                {
                    // Writes the five-column alarm file per building, alarm number first; failure
                    // returns 2029.
                    strFilePath = Path.Combine(_strBuildingFolderPath[k + 1], "Sensor_Settings_Alarm_Settings.csv");

                    using (CsvFileWriter writer = new CsvFileWriter(strFilePath))
                    {
                        List<string> writedRow = CreateCSVRow("Alarm No", "Sensor Type", "Type", "Alarm Timing", "Delay");
                        writer.WriteRow(writedRow);

                        for (int i = 0; i < _lstAlarmSettingModel[k].Count; i++)
                        {
                            writedRow = CreateCSVRow
                                (_lstAlarmSettingModel[k][i].IntAlarmNum.ToString(),
                                 _lstAlarmSettingModel[k][i].StrTypeSensor,
                                 _lstAlarmSettingModel[k][i].StrType,
                                 _lstAlarmSettingModel[k][i].StrAlarmTiming,
                                 _lstAlarmSettingModel[k][i].StrDelay);

                            writer.WriteRow(writedRow);
                        }
                    }
                }
            }
            catch (Exception)
            {
                return 2029;
            }
            return 0;
        }

        /// <summary>
        /// 个别设定（传感器触发时反应设定）的CSV文件读取
        /// </summary>
        /// <param name="_lstAlarmSettingModel"></param>
        /// <returns></returns>
        public int ReadAlarmSettingData(ref List<List<AlarmSettingModel>> _lstAlarmSettingModel)
        {
            if (_lstAlarmSettingModel == null)
            {
                _lstAlarmSettingModel = new List<List<AlarmSettingModel>>();
            }
            string strFilePath;
            int nLineCnt = 0;
            string strFileName = "Sensor_Settings_Alarm_Settings.csv";
            try
            {
                for (int i = 0; i < _strBuildingFolderPath.Length - 1; i++)
                {
                    strFilePath = Path.Combine(_strBuildingFolderPath[i + 1], strFileName);

                    // Per-building alarm list added before the file is opened, so a missing file
                    // leaves an empty entry when 2030 is returned; the list is indexed by i and
                    // should arrive empty.
                    _lstAlarmSettingModel.Add(new List<AlarmSettingModel>());

                    using (StreamReader sr = new StreamReader(strFilePath))
                    {
                        nLineCnt = 0;
                        while (!sr.EndOfStream)
                        {
                            string[] items = sr.ReadLine().Split(',');
                            if (nLineCnt > 0)
                            {
                                // Only the alarm number is parsed; sensor type, type, timing and
                                // delay stay as text and round-trip unchanged.
                                _lstAlarmSettingModel[i].Add(new AlarmSettingModel()
                                {
                                    IntAlarmNum = int.Parse(items[0]),
                                    StrTypeSensor = items[1],
                                    StrType = items[2],
                                    StrAlarmTiming = items[3],
                                    StrDelay = items[4]
                                });
                            }
                            nLineCnt++;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return 2030;
            }
            return 0;
        }

        /// <summary>
        /// 个别设定（ARM_Type触发时反应设定）的CSV文件输出
        /// </summary>
        /// <param name="_lstARMSettingModel"></param>
        /// <returns></returns>
        public int WriteARMSettingData(List<List<ARMSettingModel>> _lstARMSettingModel)
        {
            string strFilePath;
            try
            {
                for (int i = 0; i < _lstARMSettingModel.Count; i++)
                {
                    // Writes the seven-column ARM file per building. Every value is already text,
                    // so nothing is converted; failure returns 2031.
                    strFilePath = Path.Combine(_strBuildingFolderPath[i + 1], "Sensor_Settings_ARM_Settings.csv");

                    using (CsvFileWriter writer = new CsvFileWriter(strFilePath))
                    {
                        List<string> writedRow = CreateCSVRow("ARM", "Urgency", "Emergency", "Door Bell", "Alarm 4", "Alarm 5", "Alarm 6");
                        writer.WriteRow(writedRow);

                        for (int j = 0; j < _lstARMSettingModel[i].Count; j++)
                        {
                            writedRow = CreateCSVRow
                                (_lstARMSettingModel[i][j].StrARM,
                                 _lstARMSettingModel[i][j].StrUrgency,
                                 _lstARMSettingModel[i][j].StrEmergency,
                                 _lstARMSettingModel[i][j].StrDoorBell,
                                 _lstARMSettingModel[i][j].StrAlarm4,
                                 _lstARMSettingModel[i][j].StrAlarm5,
                                 _lstARMSettingModel[i][j].StrAlarm6);

                            writer.WriteRow(writedRow);
                        }
                    }
                }
            }
            catch (Exception)
            {
                return 2031;
            }
            return 0;
        }

        /// <summary>
        /// 个别设定（ARM_Type触发时反应设定）的CSV文件读取
        /// </summary>
        /// <param name="_lstARMSettingModel"></param>
        /// <returns></returns>
        public int ReadARMSettingData(ref List<List<ARMSettingModel>> _lstARMSettingModel)
        {
            if (_lstARMSettingModel == null)
            {
                _lstARMSettingModel = new List<List<ARMSettingModel>>();
            }
            string strFilePath;
            int nLineCnt = 0;
            string strFileName = "Sensor_Settings_ARM_Settings.csv";
            try
            {
                for (int i = 0; i < _strBuildingFolderPath.Length - 1; i++)
                {
                    strFilePath = Path.Combine(_strBuildingFolderPath[i + 1], strFileName);

                    _lstARMSettingModel.Add(new List<ARMSettingModel>());

                    using (StreamReader sr = new StreamReader(strFilePath))
                    {
                        nLineCnt = 0;
                        while (!sr.EndOfStream)
                        {
                            string[] items = sr.ReadLine().Split(',');
                            if (nLineCnt > 0)
                            {
                                // All seven fields are copied as strings, so a row needs at least
                                // seven fields, otherwise indexing throws and 2032 is returned.
                                _lstARMSettingModel[i].Add(new ARMSettingModel()
                                {
                                    StrARM = items[0],
                                    StrUrgency = items[1],
                                    StrEmergency = items[2],
                                    StrDoorBell = items[3],
                                    StrAlarm4 = items[4],
                                    StrAlarm5 = items[5],
                                    StrAlarm6 = items[6]
                                });
                            }
                            nLineCnt++;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return 2032;
            }
            return 0;
        }

        /// <summary>
        /// 个别设定（呼叫感应器反应设定）的CSV文件输出
        /// </summary>
        /// <param name="_lstCallOfSensorReactionAheadSettingModel"></param>
        /// <returns></returns>
        public int WriteCallOfSensorReactionAheadSettingData(List<List<CallOfSensorReactionAheadSettingModel>> _lstCallOfSensorReactionAheadSettingModel)
        {
            string strFilePath;
            try
            {
                for (int i = 0; i < _lstCallOfSensorReactionAheadSettingModel.Count; i++)
                {
                    // Writes call, emergency flag and urgency flag per building, the two flags as
                    // "True" or "False"; failure returns 2033.
                    strFilePath = Path.Combine(_strBuildingFolderPath[i + 1], "Sensor_Settings_Call_Of_Sensor_Reaction_Ahead.csv");

                    using (CsvFileWriter writer = new CsvFileWriter(strFilePath))
                    {
                        List<string> writedRow = CreateCSVRow("Call", "Emergency", "Urgency");
                        writer.WriteRow(writedRow);

                        for (int j = 0; j < _lstCallOfSensorReactionAheadSettingModel[i].Count; j++)
                        {
                            writedRow = CreateCSVRow
                                       (_lstCallOfSensorReactionAheadSettingModel[i][j].StrCall,
                                        _lstCallOfSensorReactionAheadSettingModel[i][j].BooEmergency.ToString(),
                                        _lstCallOfSensorReactionAheadSettingModel[i][j].BooUrgencySensor.ToString());

                            writer.WriteRow(writedRow);
                        }
                    }
                }
            }
            catch (Exception)
            {
                return 2033;
            }
            return 0;
        }

        /// <summary>
        /// 个别设定（呼叫感应器反应设定）的CSV文件读取
        /// </summary>
        /// <param name="_lstCallOfSensorReactionAheadSettingModel"></param>
        /// <returns></returns>
        public int ReadCallOfSensorReactionAheadSettingData(ref List<List<CallOfSensorReactionAheadSettingModel>> _lstCallOfSensorReactionAheadSettingModel)
        {
            if (_lstCallOfSensorReactionAheadSettingModel == null)
            {
                _lstCallOfSensorReactionAheadSettingModel = new List<List<CallOfSensorReactionAheadSettingModel>>();
            }
            string strFilePath;
            int nLineCnt = 0;
            string strFileName = "Sensor_Settings_Call_Of_Sensor_Reaction_Ahead.csv";
            try
            {
                for (int i = 0; i < _strBuildingFolderPath.Length - 1; i++)
                {
                    _lstCallOfSensorReactionAheadSettingModel.Add(new List<CallOfSensorReactionAheadSettingModel>());

                    strFilePath = Path.Combine(_strBuildingFolderPath[i + 1], strFileName);

                    using (StreamReader sr = new StreamReader(strFilePath))
                    {
                        nLineCnt = 0;
                        while (!sr.EndOfStream)
                        {
                            string[] items = sr.ReadLine().Split(',');
                            if (nLineCnt > 0)
                            {
                                // Both flags go through bool.Parse, so any other text in those
                                // columns returns 2034.
                                _lstCallOfSensorReactionAheadSettingModel[i].Add(new CallOfSensorReactionAheadSettingModel()
                                {
                                    StrCall = items[0],
                                    BooEmergency = bool.Parse(items[1]),
                                    BooUrgencySensor = bool.Parse(items[2])
                                });
                            }
                            nLineCnt++;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return 2034;
            }
            return 0;
        }

        /// <summary>
        /// 个别设定（呼叫感应器反应设定）的CSV文件输出
        /// </summary>
        /// <param name="_lstCallCenterSettingModel"></param>
        /// <returns></returns>
        public int WriteCallCenterSettingData(List<List<CallCenterSettingModel>> _lstCallCenterSettingModel)
        {
            string strFilePath;
            try
            {
                for (int i = 0; i < _lstCallCenterSettingModel.Count; i++)
                {
                    // Writes call center, main-monitor flag and IPC connection per building;
                    // failure returns 2039.
                    strFilePath = Path.Combine(_strBuildingFolderPath[i + 1], "Monitor_Settings_Call_Center_On_Monitor.csv");

                    using (CsvFileWriter writer = new CsvFileWriter(strFilePath))
                    {
                        List<string> writedRow = CreateCSVRow("Call Center", "Main Room Monitor", "Connect IPC");
                        writer.WriteRow(writedRow);

                        for (int j = 0; j < _lstCallCenterSettingModel[i].Count; j++)
                        {
                            writedRow = CreateCSVRow
                                        (_lstCallCenterSettingModel[i][j].StrCall,
                                         _lstCallCenterSettingModel[i][j].BooRoomMonitorMain.ToString(),
                                         _lstCallCenterSettingModel[i][j].StrIPCConnect);

                            writer.WriteRow(writedRow);
                        }
                    }
                }
            }
            catch (Exception)
            {
                return 2039;
            }
            return 0;
        }

        /// <summary>
        /// 个别设定（呼叫感应器反应设定）的CSV文件读取
        /// </summary>
        /// <param name="_lstCallCenterSettingModel"></param>
        /// <returns></returns>
        public int ReadCallCenterSettingData(ref List<List<CallCenterSettingModel>> _lstCallCenterSettingModel)
        {
            if (_lstCallCenterSettingModel == null)
            {
                _lstCallCenterSettingModel = new List<List<CallCenterSettingModel>>();
            }
            string strFilePath;
            int nLineCnt = 0;
            string strFileName = "Monitor_Settings_Call_Center_On_Monitor.csv";
            try
            {
                for (int i = 0; i < _strBuildingFolderPath.Length - 1; i++)
                {
                    _lstCallCenterSettingModel.Add(new List<CallCenterSettingModel>());
                    // nLineCnt is reset per building before the file opens, so each file's first
                    // line is treated as its own header. Failure returns 2040.
                    nLineCnt = 0;

                    strFilePath = Path.Combine(_strBuildingFolderPath[i + 1], strFileName);

                    using (StreamReader sr = new StreamReader(strFilePath))
                    {
                        while (!sr.EndOfStream)
                        {
                            string[] items = sr.ReadLine().Split(',');
                            if (nLineCnt > 0)
                            {
                                _lstCallCenterSettingModel[i].Add(new CallCenterSettingModel()
                                {
                                    StrCall = items[0],
                                    BooRoomMonitorMain = bool.Parse(items[1]),
                                    StrIPCConnect = items[2]
                                });
                            }
                            nLineCnt++;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return 2040;
            }
            return 0;
        }

        /// <summary>
        /// 个别设定（大堂/门设定）的CSV文件输出
        /// </summary>
        /// <param name="_lstLobbyDoorSettingModel"></param>
        /// <returns></returns>
        public int WriteLobbyDoorSettingData(List<List<LobbyDoorSettingModel>> _lstLobbyDoorSettingModel)
        {
            string strFilePath;
            try
            {
                for (int i = 0; i < _lstLobbyDoorSettingModel.Count; i++)
                {
                    // Writes lobby door, main-monitor flag, MAC address and old name per building;
                    // failure returns 2041.
                    strFilePath = Path.Combine(_strBuildingFolderPath[i + 1], "Monitor_Settings_Lobby_Door_On_Monitor.csv");

                    using (CsvFileWriter writer = new CsvFileWriter(strFilePath))
                    {
                        List<string> writedRow = CreateCSVRow("Lobby Door", "Main Room Monitor", "MAC Address", "Old Name");
                        writer.WriteRow(writedRow);

                        for (int j = 0; j < _lstLobbyDoorSettingModel[i].Count; j++)
                        {
                            writedRow = CreateCSVRow
                                (_lstLobbyDoorSettingModel[i][j].StrLobbyDoor,
                                 _lstLobbyDoorSettingModel[i][j].BooRoomMonitorMain.ToString(),
                                 _lstLobbyDoorSettingModel[i][j].StrMacAddress,
                                 _lstLobbyDoorSettingModel[i][j].StrOldName);

                            writer.WriteRow(writedRow);
                        }
                    }
                }
            }
            catch (Exception)
            {
                return 2041;
            }
            return 0;
        }

        /// <summary>
        /// 个别设定（大堂/门设定）的CSV文件读取
        /// </summary>
        /// <param name="lstLobbyDoorSettingModel"></param>
        /// <returns></returns>
        public int ReadLobbyDoorSettingData(ref List<List<LobbyDoorSettingModel>> lstLobbyDoorSettingModel)
        {
            if (lstLobbyDoorSettingModel == null)
            {
                lstLobbyDoorSettingModel = new List<List<LobbyDoorSettingModel>>();
            }
            string strFilePath;
            int nLineCnt = 0;
            string strFileName = "Monitor_Settings_Lobby_Door_On_Monitor.csv";
            // The list is replaced unconditionally, so anything the caller passed, not only null,
            // is discarded before reading.
            lstLobbyDoorSettingModel = new List<List<LobbyDoorSettingModel>>();
            try
            {
                LobbyDoorSettingModel model;
                for (int i = 0; i < _strBuildingFolderPath.Length - 1; i++)
                {
                    lstLobbyDoorSettingModel.Add(new List<LobbyDoorSettingModel>());
                    nLineCnt = 0;

                    strFilePath = Path.Combine(_strBuildingFolderPath[i + 1], strFileName);

                    using (StreamReader sr = new StreamReader(strFilePath))
                    {
                        while (!sr.EndOfStream)
                        {
                            string[] items = sr.ReadLine().Split(',');
                            if (nLineCnt > 0)
                            {
                                model = new LobbyDoorSettingModel();
                                model.StrLobbyDoor = items[0];
                                model.BooRoomMonitorMain = bool.Parse(items[1]);
                                model.StrMacAddress = items[2];
                                // Rows with only three fields still load, with an empty old name;
                                // failure returns 2042.
                                model.StrOldName = items.Length >= 4 ? items[3] : string.Empty;

                                lstLobbyDoorSettingModel[i].Add(model);
                            }
                            nLineCnt++;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return 2042;
            }
            return 0;
        }

        /// <summary>
        /// 个别设定（IPC设定）的CSV文件输出
        /// </summary>
        /// <param name="_lstIPCSettingModel"></param>
        /// <returns></returns>
        public int WriteIPCSettingData(List<List<IPCSettingModel>> _lstIPCSettingModel)
        {
            string strFilePath;
            try
            {
                for (int i = 0; i < _lstIPCSettingModel.Count; i++)
                {
                    // Writes IP camera, main-monitor flag, stream number and type per building;
                    // failure returns 2043.
                    strFilePath = Path.Combine(_strBuildingFolderPath[i + 1], "Monitor_Settings_IPC_On_Monitor.csv");

                    using (CsvFileWriter writer = new CsvFileWriter(strFilePath))
                    {
                        List<string> writedRow = CreateCSVRow("IP Camera", "Main Room Monitor", "Stream", "Type");
                        writer.WriteRow(writedRow);

                        for (int j = 0; j < _lstIPCSettingModel[i].Count; j++)
                        {
                            writedRow = CreateCSVRow
                                         (_lstIPCSettingModel[i][j].StrIPC,
                                         _lstIPCSettingModel[i][j].BooRoomMonitorMain.ToString(),
                                         _lstIPCSettingModel[i][j].IntStream.ToString(),
                                         _lstIPCSettingModel[i][j].StrType);

                            writer.WriteRow(writedRow);
                        }
                    }
                }
            }
            catch (Exception)
            {
                return 2043;
            }
            return 0;
        }

        /// <summary>
        /// 个别设定（IPC设定）的CSV文件读取
        /// </summary>
        /// <param name="_lstIPCSettingModel"></param>
        /// <returns></returns>
        public int ReadIPCSettingData(ref List<List<IPCSettingModel>> _lstIPCSettingModel)
        {
            if (_lstIPCSettingModel == null)
            {
                _lstIPCSettingModel = new List<List<IPCSettingModel>>();
            }
            string strFilePath;
            int nLineCnt = 0;
            string strFileName = "Monitor_Settings_IPC_On_Monitor.csv";
            try
            {
                for (int i = 0; i < _strBuildingFolderPath.Length - 1; i++)
                {
                    strFilePath = Path.Combine(_strBuildingFolderPath[i + 1], strFileName);

                    _lstIPCSettingModel.Add(new List<IPCSettingModel>());
                    nLineCnt = 0;

                    using (StreamReader sr = new StreamReader(strFilePath))
                    {
                        while (!sr.EndOfStream)
                        {
                            string[] items = sr.ReadLine().Split(',');
                            if (nLineCnt > 0)
                            {
                                // Stream is parsed as an int and type stays text; failure returns
                                // 2044.
                                _lstIPCSettingModel[i].Add(new IPCSettingModel()
                                {
                                    StrIPC = items[0],
                                    BooRoomMonitorMain = bool.Parse(items[1]),
                                    IntStream = int.Parse(items[2]),
                                    StrType = items[3]
                                });
                            }
                            nLineCnt++;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return 2044;
            }
            return 0;
        }

        /// <summary>
        /// 个别设定（室内机设定）的CSV文件输出
        /// </summary>
        /// <param name="_lstRoomMonitorSettingModel"></param>
        /// <returns></returns>
        public int WriteRoomMonitorSettingData(List<List<RoomMonitorSettingModel>> _lstRoomMonitorSettingModel)
        {
            string strFilePath;
            try
            {
                for (int i = 0; i < _lstRoomMonitorSettingModel.Count; i++)
                {
                    // Writes room monitor, call flag and building room monitor per building;
                    // failure returns 2045.
                    strFilePath = Path.Combine(_strBuildingFolderPath[i + 1], "Monitor_Settings_Room_In_Building_Of_RM_Call.csv");

                    using (CsvFileWriter writer = new CsvFileWriter(strFilePath))
                    {
                        List<string> writedRow = CreateCSVRow("Room Monitor", "Call", "Building Room Monitor");
                        writer.WriteRow(writedRow);

                        for (int j = 0; j < _lstRoomMonitorSettingModel[i].Count; j++)
                        {
                            writedRow = CreateCSVRow
                                        (_lstRoomMonitorSettingModel[i][j].StrRoomMonitor,
                                         _lstRoomMonitorSettingModel[i][j].BooCall.ToString(),
                                         _lstRoomMonitorSettingModel[i][j].StrBuildingRoomMonitor);

                            writer.WriteRow(writedRow);
                        }
                    }
                }
            }
            catch (Exception)
            {
                return 2045;
            }
            return 0;
        }

        /// <summary>
        /// 个别设定（室内机设定）的CSV文件读取
        /// </summary>
        /// <param name="_lstRoomMonitorSettingModel"></param>
        /// <returns></returns>
        public int ReadRoomMonitorSettingData(ref List<List<RoomMonitorSettingModel>> _lstRoomMonitorSettingModel)
        {
            if (_lstRoomMonitorSettingModel == null)
            {
                _lstRoomMonitorSettingModel = new List<List<RoomMonitorSettingModel>>();
            }
            string strFilePath;
            int nLineCnt = 0;
            string strFileName = "Monitor_Settings_Room_In_Building_Of_RM_Call.csv";
            try
            {
                for (int i = 0; i < _strBuildingFolderPath.Length - 1; i++)
                {
                    strFilePath = Path.Combine(_strBuildingFolderPath[i + 1], strFileName);

                    _lstRoomMonitorSettingModel.Add(new List<RoomMonitorSettingModel>());
                    nLineCnt = 0;

                    using (StreamReader sr = new StreamReader(strFilePath))
                    {
                        while (!sr.EndOfStream)
                        {
                            string[] items = sr.ReadLine().Split(',');
                            if (nLineCnt > 0)
                            {
                                // The call flag goes through bool.Parse, so any other text in that
                                // column returns 2046.
                                _lstRoomMonitorSettingModel[i].Add(new RoomMonitorSettingModel()
                                {
                                    StrRoomMonitor = items[0],
                                    BooCall = bool.Parse(items[1]),
                                    StrBuildingRoomMonitor = items[2]
                                });
                            }
                            nLineCnt++;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return 2046;
            }
            return 0;
        }

        #endregion

        /// <summary>
        /// 领收处台帐设定的CSV文件输出
        /// </summary>
        /// <param name="_lstReceptionCallLobbySettingModel"></param>
        /// <returns></returns>
        public int WriteReceptionCallLobbySettingData(List<ReceptionCallLobbySettingModel> _lstReceptionCallLobbySettingModel)
        {
            // Writes Lobby_Settings_Reception_Call_Form_Lobby.csv into the common folder as a
            // matrix. The header is the first model's StrCall followed by its lobby names, and
            // each model with a call-center name gives a row of that name and its lobby flags.
            // Failure returns 2001.
            string strFilePath = string.Empty;
            string strFileName = "Lobby_Settings_Reception_Call_Form_Lobby.csv";
            try
            {
                //Header行
                string strData;

                // Only a per-row string buffer; its length equals the model count, so index j is
                // always in range.
                string[] strArrayData = new string[_lstReceptionCallLobbySettingModel.Count];
                
                // The common folder is found by name rather than assumed at slot 0, so this also
                // works with the parameterless constructor's listing order. If no path matches,
                // strFilePath stays empty and File.CreateText throws, returning 2001.
                for (int num1 = 0; num1 < _strBuildingFolderPath.Length; num1++)
                {
                    if (_strBuildingFolderPath[num1].Contains("Common_Data_of_All_Building"))
                    {
                        strFilePath = Path.Combine(_strBuildingFolderPath[num1], strFileName);
                        break;
                    }
                }
                
                // File.CreateText creates or truncates the file, so the old matrix is gone from
                // this point even if a later step fails.
                using (StreamWriter sw = File.CreateText(strFilePath))
                {
                    // The header comes from item 0 only; an empty list throws here and returns
                    // 2001 after the file has already been emptied.
                    strData = _lstReceptionCallLobbySettingModel[0].StrCall;
                    for (int i = 0; i < _lstReceptionCallLobbySettingModel[0].lstStrLobby.Count; i++)
                    {
                        strData = strData + "," + _lstReceptionCallLobbySettingModel[0].lstStrLobby[i];
                    }
                    sw.WriteLine(strData);

                    for (int j = 0; j < _lstReceptionCallLobbySettingModel.Count; j++)
                    {
                        // Models without a call-center name write no row. The reader's first model
                        // carries the header and the first data row together, so it contributes
                        // both lines.
                        if (_lstReceptionCallLobbySettingModel[j].StrCallCenter != null)
                        {
                            strArrayData[j] = _lstReceptionCallLobbySettingModel[j].StrCallCenter;
                            for (int i = 0; i < _lstReceptionCallLobbySettingModel[j].lstBooLobby.Count; i++)
                            {
                                strArrayData[j] = strArrayData[j] + "," + _lstReceptionCallLobbySettingModel[j].lstBooLobby[i].ToString();
                            }
                            sw.WriteLine(strArrayData[j]);
                        }
                    }
                }
            }
            catch (Exception)
            {
                return 2001;
            }

            return 0;
        }

        /// <summary>
        /// 门口机设定互联站台帐的CSV文件输出
        /// </summary>
        /// <param name="_lstCallCenterForDoorStationModel"></param>
        /// <returns></returns>
        public int WriteCallCenterForDoorSettingData(List<CallCenterForDoorStationModel> _lstCallCenterForDoorStationModel)
        {
            string strFilePath = string.Empty;
            string strFileName = "Door_Settings_Connect_Call_Center.csv";
            try
            {
                // Writes Door_Settings_Connect_Call_Center.csv into the common folder. An empty
                // list writes nothing and returns 0, so any earlier file stays as it was.
                if (_lstCallCenterForDoorStationModel.Count > 0)
                {
                    string strData;
                    string[] strArrayData = new string[_lstCallCenterForDoorStationModel.Count];
                    for (int num1 = 0; num1 < _strBuildingFolderPath.Length; num1++)
                    {
                        if (_strBuildingFolderPath[num1].Contains("Common_Data_of_All_Building"))
                        {
                            strFilePath = Path.Combine(_strBuildingFolderPath[num1], strFileName);
                            break;
                        }
                    }

                    using (StreamWriter sw = File.CreateText(strFilePath))
                    {
                        // The header's first cell is the fixed text "Call"; the door names come
                        // from the first model.
                        strData = "Call";
                        for (int i = 0; i < _lstCallCenterForDoorStationModel[0].LstStrDoorName.Count; i++)
                        {
                            strData = strData + "," + _lstCallCenterForDoorStationModel[0].LstStrDoorName[i];
                        }
                        sw.WriteLine(strData);

                        for (int j = 0; j < _lstCallCenterForDoorStationModel.Count; j++)
                        {
                            // Rows are written only for models with a call-center name, with the
                            // door flags in list order under the header's door names.
                            if (_lstCallCenterForDoorStationModel[j].StrCallCenter != null)
                            {
                                strArrayData[j] = _lstCallCenterForDoorStationModel[j].StrCallCenter;
                                for (int i = 0; i < _lstCallCenterForDoorStationModel[j].LstBooDoor.Count; i++)
                                {
                                    strArrayData[j] = strArrayData[j] + "," + _lstCallCenterForDoorStationModel[j].LstBooDoor[i].ToString();
                                }
                                sw.WriteLine(strArrayData[j]);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                return 2001;
            }

            return 0;
        }

        /// <summary>
        /// 门口机设定互联室内機台帐的CSV文件输出
        /// </summary>
        /// <param name="_lstRoomCallingForDoorStationModel"></param>
        /// <returns></returns>
        public int WriteRoomCallingForDoorSettingData(List<RoomCallingForDoorStationModel> _lstRoomCallingForDoorStationModel)
        {
            string strFilePath = string.Empty;
            string strFileName = "Door_Settings_Connect_Room_Calling.csv";
            try
            {
                //Header行
                string strData;

                // Writes Door_Settings_Connect_Room_Calling.csv: a header from the first model's
                // strCall and door names, then one row per model that has a room-call name. An
                // empty list throws at index 0 and returns 2001.
                string[] strArrayData = new string[_lstRoomCallingForDoorStationModel.Count];

                for (int num1 = 0; num1 < _strBuildingFolderPath.Length; num1++)
                {
                    if (_strBuildingFolderPath[num1].Contains("Common_Data_of_All_Building"))
                    {
                        strFilePath = Path.Combine(_strBuildingFolderPath[num1], strFileName);
                        break;
                    }
                }

                using (StreamWriter sw = File.CreateText(strFilePath))
                {
                    strData = _lstRoomCallingForDoorStationModel[0].strCall;
                    for (int i = 0; i < _lstRoomCallingForDoorStationModel[0].lstStrDoorName.Count; i++)
                    {
                        strData = strData + "," + _lstRoomCallingForDoorStationModel[0].lstStrDoorName[i];
                    }
                    sw.WriteLine(strData);

                    for (int j = 0; j < _lstRoomCallingForDoorStationModel.Count; j++)
                    {
                        if (_lstRoomCallingForDoorStationModel[j].strRoomCall != null)
                        {
                            strArrayData[j] = _lstRoomCallingForDoorStationModel[j].strRoomCall;
                            for (int i = 0; i < _lstRoomCallingForDoorStationModel[j].lstBooDoor.Count; i++)
                            {
                                strArrayData[j] = strArrayData[j] + "," + _lstRoomCallingForDoorStationModel[j].lstBooDoor[i].ToString();
                            }
                            sw.WriteLine(strArrayData[j]);
                        }
                    }
                }
            }
            catch (Exception)
            {
                return 2001;
            }

            return 0;
        }

        /// <summary>
        /// 领收处台帐设定的CSV文件读取
        /// </summary>
        /// <param name="lstReceptionCallLobbySettingModel"></param>
        /// <returns></returns>
        public int ReadReceptionCallLobbySettingData(ref List<ReceptionCallLobbySettingModel> lstReceptionCallLobbySettingModel)
        {
            // Rebuilds the reception matrix from the first file found. The list should arrive
            // empty, because the clean-up at the end removes index 0 of the whole list.
            if (lstReceptionCallLobbySettingModel == null)
            {
                lstReceptionCallLobbySettingModel = new List<ReceptionCallLobbySettingModel>();
            }

            // This first model receives the header and is reused for the first data row, so the
            // result's first item carries the lobby names as well as the first call center.
            ReceptionCallLobbySettingModel model = new ReceptionCallLobbySettingModel();
            model.lstBooLobby = new List<bool>();
            model.lstStrLobby = new List<string>();
            string strFileName = "Lobby_Settings_Reception_Call_Form_Lobby.csv";
            //获取第一个Call按钮
            string strCall = "Call";
            model.StrCall = strCall;
            int nLineCnt = 0;
            try
            {
                List<bool> lstBooLobby;
                List<string> lstStrLobby;
                string strFilePath;
                // The loop starts at slot 0, the common folder under the settings-list layout, and
                // stops after the first existing file. It runs Length-1 times, so with no
                // buildings (one path) nothing is read and 0 is returned.
                for (int i = 0; i < _strBuildingFolderPath.Length - 1; i++)
                {
                    strFilePath = Path.Combine(_strBuildingFolderPath[i], strFileName);
                    if (!File.Exists(strFilePath))
                    {
                        continue;
                    }
                    using (StreamReader sr = new StreamReader(strFilePath))
                    {
                        nLineCnt = 0;
                        while (!sr.EndOfStream)
                        {
                            // Fresh lists are made for every line; the header line fills only
                            // lstStrLobby and a data line fills only lstBooLobby.
                            lstBooLobby = new List<bool>();
                            lstStrLobby = new List<string>();
                            string[] items = sr.ReadLine().Split(',');
                            // 只是用于区分是否读取Header行
                            if (nLineCnt == 0)
                            {
                                for (int j = 0; j < items.Length; j++)
                                {
                                    if (j == 0)
                                    {
                                        model.StrCall = items[j];
                                        continue;
                                    }
                                    lstStrLobby.Add(items[j]);
                                }
                                model.lstStrLobby = lstStrLobby;
                            }
                            else
                            {
                                if (nLineCnt > 1)
                                {
                                    model = new ReceptionCallLobbySettingModel();
                                    model.lstStrLobby = new List<string>();
                                    model.lstBooLobby = new List<bool>();
                                }
                                for (int j = 0; j < items.Length; j++)
                                {
                                    if (j == 0)
                                    {
                                        model.StrCallCenter = items[j];
                                        continue;
                                    }
                                    lstBooLobby.Add(bool.Parse(items[j]));
                                }
                                model.lstBooLobby = lstBooLobby;
                            }
                            // Every line, the header included, adds the current model. For
                            // "Call,L1,L2", "CC1,True,False" and "CC2,False,True", the list
                            // becomes [m0, m0, m2], with m0 added twice.
                            lstReceptionCallLobbySettingModel.Add(model);
                            nLineCnt++;
                        }
                    }
                    break;
                }
                // Removing index 0 drops the duplicate, so [m0, m0, m2] becomes [m0, m2]. A
                // header-only file leaves [m0] with no call-center name, which
                // WriteReceptionCallLobbySettingData turns into a header line with no data rows.
                if (lstReceptionCallLobbySettingModel.Count > 1)
                {
                    lstReceptionCallLobbySettingModel.RemoveAt(0);
                }
                return 0;
            }
            catch (Exception)
            {
                // Any read or parse failure returns 2002, with the lines read so far already in
                // the list.
                return 2002;
            }
        }

        /// <summary>
        /// 门口机设定互联站台帐的CSV文件读取
        /// </summary>
        /// <param name="lstCallCenterForDoorStationModel"></param>
        /// <returns></returns>
        public int ReadCallDoorSettingData(ref List<CallCenterForDoorStationModel> lstCallCenterForDoorStationModel)
        {
            if (lstCallCenterForDoorStationModel == null)
            {
                lstCallCenterForDoorStationModel = new List<CallCenterForDoorStationModel>();
            }

            // Same header-plus-first-row model scheme as ReadReceptionCallLobbySettingData,
            // applied to the door and call-center matrix.
            CallCenterForDoorStationModel model = new CallCenterForDoorStationModel();
            model.LstBooDoor = new List<bool>();
            model.LstStrDoorName = new List<string>();
            string strFileName = "Door_Settings_Connect_Call_Center.csv";

            int nLineCnt = 0;
            try
            {
                List<bool> lstBooLobby;
                List<string> lstStrLobby;
                string strFilePath;
                for (int i = 0; i < _strBuildingFolderPath.Length - 1; i++)
                {
                    strFilePath = Path.Combine(_strBuildingFolderPath[i], strFileName);
                    if (!File.Exists(strFilePath))
                    {
                        continue;
                    }
                    using (StreamReader sr = new StreamReader(strFilePath))
                    {
                        nLineCnt = 0;
                        while (!sr.EndOfStream)
                        {
                            lstBooLobby = new List<bool>();
                            lstStrLobby = new List<string>();
                            string[] items = sr.ReadLine().Split(',');
                            // 只是用于区分是否读取Header行
                            if (nLineCnt == 0)
                            {
                                for (int j = 0; j < items.Length; j++)
                                {
                                    if (j == 0)
                                    {
                                        model.StrCallCenter = items[j];
                                        continue;
                                    }
                                    lstStrLobby.Add(items[j]);
                                }
                                model.LstStrDoorName = lstStrLobby;
                            }
                            else
                            {
                                if (nLineCnt > 1)
                                {
                                    model = new CallCenterForDoorStationModel();
                                    model.LstStrDoorName = new List<string>();
                                    model.LstBooDoor = new List<bool>();
                                }
                                for (int j = 0; j < items.Length; j++)
                                {
                                    if (j == 0)
                                    {
                                        model.StrCallCenter = items[j];
                                        continue;
                                    }
                                    lstBooLobby.Add(bool.Parse(items[j]));
                                }
                                model.LstBooDoor = lstBooLobby;
                            }
                            lstCallCenterForDoorStationModel.Add(model);
                            nLineCnt++;
                        }
                    }
                    break;
                }

                if (lstCallCenterForDoorStationModel.Count > 1)
                {
                    lstCallCenterForDoorStationModel.RemoveAt(0);
                }
                return 0;
            }
            catch (Exception)
            {
                // Shares code 2002 with the reception reader, so the code alone does not say which
                // file failed.
                return 2002;
            }
        }

        /// <summary>
        /// 门口机设定互联室内機台帐的CSV文件读取
        /// </summary>
        /// <param name="lstRoomCallingForDoorStationModel"></param>
        /// <returns></returns>
        public int ReadRoomCallingDoorSettingData(ref List<RoomCallingForDoorStationModel> lstRoomCallingForDoorStationModel)
        {
            if (lstRoomCallingForDoorStationModel == null)
            {
                lstRoomCallingForDoorStationModel = new List<RoomCallingForDoorStationModel>();
            }

            // Room-calling version. The header's first cell fills strCall and each data row's
            // first cell fills strRoomCall, so unlike the door and call-center reader, the header
            // text is kept in its own field.
            RoomCallingForDoorStationModel model = new RoomCallingForDoorStationModel();
            model.lstBooDoor = new List<bool>();
            model.lstStrDoorName = new List<string>();
            string strFileName = "Door_Settings_Connect_Room_Calling.csv";

            int nLineCnt = 0;
            try
            {
                List<bool> lstBooLobby;
                List<string> lstStrLobby;
                string strFilePath;
                for (int i = 0; i < _strBuildingFolderPath.Length - 1; i++)
                {
                    strFilePath = Path.Combine(_strBuildingFolderPath[i], strFileName);
                    if (!File.Exists(strFilePath))
                    {
                        continue;
                    }
                    using (StreamReader sr = new StreamReader(strFilePath))
                    {
                        nLineCnt = 0;
                        while (!sr.EndOfStream)
                        {
                            lstBooLobby = new List<bool>();
                            lstStrLobby = new List<string>();
                            string[] items = sr.ReadLine().Split(',');
                            // 只是用于区分是否读取Header行
                            if (nLineCnt == 0)
                            {
                                for (int j = 0; j < items.Length; j++)
                                {
                                    if (j == 0)
                                    {
                                        model.strCall = items[j];
                                        continue;
                                    }
                                    lstStrLobby.Add(items[j]);
                                }
                                model.lstStrDoorName = lstStrLobby;
                            }
                            else
                            {
                                if (nLineCnt > 1)
                                {
                                    model = new RoomCallingForDoorStationModel();
                                    model.lstStrDoorName = new List<string>();
                                    model.lstBooDoor = new List<bool>();
                                }
                                for (int j = 0; j < items.Length; j++)
                                {
                                    if (j == 0)
                                    {
                                        model.strRoomCall = items[j];
                                        continue;
                                    }
                                    lstBooLobby.Add(bool.Parse(items[j]));
                                }
                                model.lstBooDoor = lstBooLobby;
                            }
                            lstRoomCallingForDoorStationModel.Add(model);
                            nLineCnt++;
                        }
                    }
                    break;
                }

                if (lstRoomCallingForDoorStationModel.Count > 1)
                {
                    lstRoomCallingForDoorStationModel.RemoveAt(0);
                }
                return 0;
            }
            catch (Exception)
            {
                return 2002;
            }
        }

        /// <summary>
        /// 台帐登录设定的CSV文件输出
        /// </summary>
        /// <param name="_lstCallCenterRegisterLobbySettingModel"></param>
        /// <returns></returns>
        public int WriteCallCenterRegisterLobbySettingData(List<CallCenterRegisterLobbySettingModel> _lstCallCenterRegisterLobbySettingModel)
        {
            string strFilePath = string.Empty;
            string strFileName = "Lobby_Settings_Call_Center_On_Lobby.csv";
            try
            {
                //Header行
                string strData;

                // Same matrix layout as the reception file, written to
                // Lobby_Settings_Call_Center_On_Lobby.csv in the common folder; failure returns
                // 2003.
                string[] strArrayData = new string[_lstCallCenterRegisterLobbySettingModel.Count];


                for (int num1 = 0; num1 < _strBuildingFolderPath.Length; num1++)
                {
                    if (_strBuildingFolderPath[num1].Contains("Common_Data_of_All_Building"))
                    {
                        strFilePath = Path.Combine(_strBuildingFolderPath[num1], strFileName);
                        break;
                    }
                }

                using (StreamWriter sw = File.CreateText(strFilePath))
                {
                    strData = _lstCallCenterRegisterLobbySettingModel[0].StrCall;
                    for (int i = 0; i < _lstCallCenterRegisterLobbySettingModel[0].lstStrLobby.Count; i++)
                    {
                        strData = strData + "," + _lstCallCenterRegisterLobbySettingModel[0].lstStrLobby[i].ToString();
                    }
                    sw.WriteLine(strData);

                    for (int j = 0; j < _lstCallCenterRegisterLobbySettingModel.Count; j++)
                    {
                        if (_lstCallCenterRegisterLobbySettingModel[j].StrCallCenter != null)
                        {
                            strArrayData[j] = _lstCallCenterRegisterLobbySettingModel[j].StrCallCenter.ToString();
                            for (int i = 0; i < _lstCallCenterRegisterLobbySettingModel[j].lstBooLobby.Count; i++)
                            {
                                strArrayData[j] = strArrayData[j] + "," + _lstCallCenterRegisterLobbySettingModel[j].lstBooLobby[i].ToString();
                            }
                            sw.WriteLine(strArrayData[j]);
                        }
                    }
                }
            }
            catch (Exception)
            {
                return 2003;
            }

            return 0;
        }

        /// <summary>
        /// 台帐登录设定的CSV文件读取
        /// </summary>
        /// <param name="lstCallCenterRegisterLobbySettingModel"></param>
        /// <returns></returns>
        public int ReadCallCenterRegisterLobbySettingData(ref List<CallCenterRegisterLobbySettingModel> lstCallCenterRegisterLobbySettingModel)
        {
            if (lstCallCenterRegisterLobbySettingModel == null)
            {
                lstCallCenterRegisterLobbySettingModel = new List<CallCenterRegisterLobbySettingModel>();
            }

            // Same reuse-then-remove scheme as ReadReceptionCallLobbySettingData, reading from
            // slot 0 first; failure returns 2004.
            CallCenterRegisterLobbySettingModel model = new CallCenterRegisterLobbySettingModel();
            model.lstBooLobby = new List<bool>();
            model.lstStrLobby = new List<string>();
            string strFileName = "Lobby_Settings_Call_Center_On_Lobby.csv";
            //获取首个Call
            string strCall = "Call";
            model.StrCall = strCall;
            int nLineCnt = 0;
            try
            {
                List<bool> lstBooLobby;
                List<string> lstStrLobby;
                string strFilePath;
                for (int i = 0; i < _strBuildingFolderPath.Length - 1; i++)
                {
                    strFilePath = Path.Combine(_strBuildingFolderPath[i], strFileName);
                    if (!File.Exists(strFilePath))
                    {
                        continue;
                    }
                    using (StreamReader sr = new StreamReader(strFilePath))
                    {
                        nLineCnt = 0;
                        while (!sr.EndOfStream)
                        {
                            lstBooLobby = new List<bool>();
                            lstStrLobby = new List<string>();
                            //获取每一行的标签内容
                            string[] items = sr.ReadLine().Split(',');
                            //判断是否为第一行标签行
                            if (nLineCnt == 0)
                            {
                                for (int j = 0; j < items.Length; j++)
                                {
                                    //第一行第一列标签
                                    if (j == 0)
                                    {
                                        model.StrCall = items[j];
                                        continue;
                                    }
                                    //第一行其他列标签
                                    lstStrLobby.Add(items[j]);
                                }
                                model.lstStrLobby = lstStrLobby;
                            }
                            //第二行及其以后
                            else
                            {
                                if (nLineCnt > 1)
                                {
                                    model = new CallCenterRegisterLobbySettingModel();
                                    model.lstStrLobby = new List<string>();
                                    model.lstBooLobby = new List<bool>();
                                }
                                for (int j = 0; j < items.Length; j++)
                                {
                                    //获取CallCenter
                                    if (j == 0)
                                    {
                                        model.StrCallCenter = items[j];
                                        continue;
                                    }
                                    //其他每一列
                                    lstBooLobby.Add(bool.Parse(items[j]));
                                }
                                model.lstBooLobby = lstBooLobby;
                            }
                            lstCallCenterRegisterLobbySettingModel.Add(model);
                            nLineCnt++;
                        }
                    }
                    break;
                }

                // The duplicated first model is dropped here, which assumes the list arrived
                // empty.
                if (lstCallCenterRegisterLobbySettingModel.Count > 1)
                {
                    lstCallCenterRegisterLobbySettingModel.RemoveAt(0);
                }
                return 0;
            }
            catch (Exception)
            {
                return 2004;
            }
        }

        /// <summary>
        /// 大楼间管理（台帐登录设定：呼叫用）的CSV文件输出
        /// </summary>
        /// <param name="_lstRoomBuildingLobbyCallSettingModel"></param>
        /// <returns></returns>
        public int WriteRoomBuildingLobbyCallSettingData(List<RoomBuildingLobbyCallSettingModel> _lstRoomBuildingLobbyCallSettingModel)
        {
            string strFilePath = string.Empty;
            string strFileName = "Lobby_Settings_Room_In_Building_Of_LS_Call.csv";
            // Writes Lobby_Settings_Room_In_Building_Of_LS_Call.csv into the common folder with
            // two columns per lobby, a call flag and a colour flag. Lobbies [A, B] give the header
            // "Call,A,A_color,B,B_color" and a row such as "Bldg1,True,False,False,True". Failure
            // returns 2005.
            string strData = "Call";
            try
            {
                string[] strArrayData = new string[_lstRoomBuildingLobbyCallSettingModel.Count];

                for (int num1 = 0; num1 < _strBuildingFolderPath.Length; num1++)
                {
                    if (_strBuildingFolderPath[num1].Contains("Common_Data_of_All_Building"))
                    {
                        strFilePath = Path.Combine(_strBuildingFolderPath[num1], strFileName);
                        break;
                    }
                }

                using (StreamWriter sw = File.CreateText(strFilePath))
                {
                    // Header names come from the first model only; an empty list throws and
                    // returns 2005.
                    for (int i = 0; i < _lstRoomBuildingLobbyCallSettingModel[0].lstStrLobby.Count; i++)
                    {
                        // Header
                        strData = strData + ","
                            + _lstRoomBuildingLobbyCallSettingModel[0].lstStrLobby[i].ToString()
                            + "," + _lstRoomBuildingLobbyCallSettingModel[0].lstStrLobby[i] + "_color";
                    }
                    sw.WriteLine(strData);

                    // Every model writes a row, with no null check, so a null StrBuilding throws
                    // on ToString and returns 2005. lstBooColor is indexed by the lobby-flag
                    // count, so it must be at least as long as lstBooLobby.
                    for (int j = 0; j < _lstRoomBuildingLobbyCallSettingModel.Count; j++)
                    {
                        strArrayData[j] = _lstRoomBuildingLobbyCallSettingModel[j].StrBuilding.ToString();
                        for (int i = 0; i < _lstRoomBuildingLobbyCallSettingModel[j].lstBooLobby.Count; i++)
                        {
                            strArrayData[j] = strArrayData[j] + "," +
                                _lstRoomBuildingLobbyCallSettingModel[j].lstBooLobby[i].ToString() + "," +
                                _lstRoomBuildingLobbyCallSettingModel[j].lstBooColor[i];
                        }
                        sw.WriteLine(strArrayData[j]);
                    }
                }
            }
            catch (Exception)
            {
                return 2005;
            }

            return 0;
        }

        /// <summary>
        /// 大楼间管理（台帐登录设定：呼叫用）的CSV文件读取
        /// </summary>
        /// <param name="lstRoomBuildingLobbyCallSettingModel"></param>
        /// <returns></returns>
        public int ReadRoomBuildingLobbyCallSettingData(ref List<RoomBuildingLobbyCallSettingModel> lstRoomBuildingLobbyCallSettingModel)
        {
            if (lstRoomBuildingLobbyCallSettingModel == null)
            {
                lstRoomBuildingLobbyCallSettingModel = new List<RoomBuildingLobbyCallSettingModel>();
            }

            // Reads the two-columns-per-lobby matrix back. Unlike the other matrix readers, the
            // header line adds nothing to the result, so no leading entry needs removing
            // afterwards.
            RoomBuildingLobbyCallSettingModel model = new RoomBuildingLobbyCallSettingModel();
            model.lstBooColor = new List<bool>();
            model.lstBooLobby = new List<bool>();
            model.lstStrLobby = new List<string>();
            string strFileName = "Lobby_Settings_Room_In_Building_Of_LS_Call.csv";
            //获取第一个Call
            string strCall = "Call";
            model.StrCall = strCall;
            int nLineCnt = 0;
            try
            {
                List<bool> lstBooLobby;
                List<bool> lstBooColor;
                List<string> lstStrLobby;
                string strFilePath = string.Empty;
                for (int i = 0; i < _strBuildingFolderPath.Length - 1; i++)
                {
                    strFilePath = Path.Combine(_strBuildingFolderPath[i], strFileName);
                    if (!File.Exists(strFilePath))
                    {
                        continue;
                    }
                    using (StreamReader sr = new StreamReader(strFilePath))
                    {
                        nLineCnt = 0;
                        while (!sr.EndOfStream)
                        {
                            lstBooLobby = new List<bool>();
                            lstBooColor = new List<bool>();
                            lstStrLobby = new List<string>();
                            //获取每一行的标签内容
                            string[] items = sr.ReadLine().Split(',');
                            //第一行的标签
                            if (nLineCnt == 0)
                            {
                                // Steps by two and takes the cell before each even index, so only
                                // the plain lobby names are kept. For "Call,A,A_color,B,B_color",
                                // j=0 sets StrCall, j=2 takes item 1 "A" and j=4 takes item 3 "B".
                                for (int j = 0; j < items.Length; j = j + 2)
                                {
                                    //第一列
                                    if (j == 0)
                                    {
                                        model.StrCall = items[j];
                                        continue;
                                    }
                                    //其他每一列
                                    lstStrLobby.Add(items[j - 1]);
                                }
                                model.lstStrLobby = lstStrLobby;
                            }
                            //第二行后
                            else
                            {
                                if (nLineCnt > 1)
                                {
                                    model = new RoomBuildingLobbyCallSettingModel();
                                    model.lstStrLobby = new List<string>();
                                    model.lstBooColor = new List<bool>();
                                    model.lstBooLobby = new List<bool>();
                                }
                                // After the building name in column 0, odd columns are call flags
                                // and even columns are colour flags: "Bldg1,True,False,False,True"
                                // gives lobby [True, False] and colour [False, True].
                                for (int j = 0; j < items.Length; j++)
                                {
                                    //获取Building
                                    if (j == 0)
                                    {
                                        model.StrBuilding = items[j];
                                        continue;
                                    }
                                    //其他每一列
                                    if (j % 2 == 0)
                                    {
                                        lstBooColor.Add(bool.Parse(items[j]));
                                    }
                                    else
                                    {
                                        lstBooLobby.Add(bool.Parse(items[j]));
                                    }
                                }
                                model.lstBooColor = lstBooColor;
                                model.lstBooLobby = lstBooLobby;

                                lstRoomBuildingLobbyCallSettingModel.Add(model);
                            }
                            nLineCnt++;
                        }
                    }
                    break;
                }
                return 0;
            }
            catch (Exception)
            {
                return 2006;
            }
        }

        /// <summary>
        /// Control Box 和 DHCP设定的CSV文件输出
        /// </summary>
        /// <param name="controlBoxDHCPLanguageSettingModel"></param>
        /// <returns></returns>
        public int WriteControlBoxDHCPLanguageSettingData(ControlBoxDHCPLanguageSettingModel controlBoxDHCPLanguageSettingModel)
        {
            string strFilePath = string.Empty;
            string strFileName = "ControlBox_DHCP_Language_Settings.csv";
            try
            {
                // Writes ControlBox_DHCP_Language_Settings.csv, a header and one row, into the
                // folder found by name. If no path matches, the path stays empty and 2007 is
                // returned.
                for (int i = 0; i < _strBuildingFolderPath.Length; i++)
                {
                    if (_strBuildingFolderPath[i].Contains("Common_Data_of_All_Building"))
                    {
                        strFilePath = Path.Combine(_strBuildingFolderPath[i], strFileName);
                        break;
                    }
                }

                using (CsvFileWriter writer = new CsvFileWriter(strFilePath))
                {
                    // 设定Header行
                    List<string> writedRow = new List<string>();
                    writedRow = CreateCSVRow("Control Box", "DHCP", "Language");
                    writer.WriteRow(writedRow);
                    writedRow.Clear();

                    // 设定对应的值
                    writedRow = CreateCSVRow(controlBoxDHCPLanguageSettingModel.BooControlbox.ToString(),
                        controlBoxDHCPLanguageSettingModel.BooDHCP.ToString(),
                        controlBoxDHCPLanguageSettingModel.StrLanguage);
                    writer.WriteRow(writedRow);
                    writedRow.Clear();
                }

                return 0;
            }
            catch (Exception)
            {
                return 2007;
            }
        }

        /// <summary>
        /// Control Box和DHCP设定的CSV文件读取
        /// </summary>
        /// <param name="controlBoxDHCPLanguageSettingModel"></param>
        /// <returns></returns>
        public int ReadControlBoxDHCPLanguageSettingData(ref ControlBoxDHCPLanguageSettingModel controlBoxDHCPLanguageSettingModel)
        {
            if (controlBoxDHCPLanguageSettingModel == null)
            {
                controlBoxDHCPLanguageSettingModel = new ControlBoxDHCPLanguageSettingModel();
            }

            string strFileName = "ControlBox_DHCP_Language_Settings.csv";

            int nLineCnt = 0;
            try
            {
                string strFilePath;
                // 获取兼具读取的部分，因为大栋数可能还没有进行设定
                strFilePath = Path.Combine(_strBuildingFolderPath[0], strFileName);

                // Reads from slot 0 without searching, and the last data row's three values win; a
                // parse failure or missing file returns 2008.
                using (CsvFileReader reader = new CsvFileReader(strFilePath, EmptyLineBehavior.NoColumns))
                {
                    List<string> row = new List<string>();
                    while (reader.ReadRow(row))
                    {
                        // 只是用于区分是否读取Header行
                        if (nLineCnt > 0)
                        {
                            //修改 对Control Box和DHCP的值进行赋值
                            controlBoxDHCPLanguageSettingModel.BooControlbox = bool.Parse(row[0]);
                            controlBoxDHCPLanguageSettingModel.BooDHCP = bool.Parse(row[1]);
                            //这里赋值，应该可以直接修改传入参数的内容,
                            controlBoxDHCPLanguageSettingModel.StrLanguage = row[2];
                        }
                        nLineCnt++;
                    }
                }

                return 0;
            }
            catch (Exception)
            {
                return 2008;
            }
        }
        #region write all CSV file
        /// <summary>
        /// Turns its arguments into a row list, replacing each null with an empty string so the
        /// writer never receives null. CreateCSVRow("a", null) gives ["a", ""], and a null argument
        /// array gives an empty list.
        /// </summary>
        private List<string> CreateCSVRow(params string[] strValues)
        {
            List<string> list = new List<string>();

            if (strValues != null)
            {
                int nLength = strValues.Length;
                for (int i = 0; i < nLength; i++)
                {
                    if (strValues[i] == null)
                    {
                        list.Add(string.Empty);
                    }
                    else
                    {
                        list.Add(strValues[i]);
                    }
                }
            }
            return list;
        }

        #endregion
        
        #region 大楼间管理：个别情报CSV文件处理
        /// <summary>
        /// Deletes generated files in every folder whose path contains "Data_of_Building_". Detail
        /// and no-room files go regardless of type, plus the individual monitor files of the kind
        /// chosen by type (1 sensor, 2 ARM, 3 call center, 4 lobby door, 5 IPC). Other type values
        /// delete only the detail files.
        /// </summary>
        public void ClearAllCSVDetailDeviceFile(int type)
        {
            try
            {
                for (int i = 0; i < _strBuildingFolderPath.Length; i++)
                {
                    if (_strBuildingFolderPath[i].Contains("Data_of_Building_"))
                    {
                        string[] allFiles = Directory.GetFiles(_strBuildingFolderPath[i]);
                        string fileName;

                        foreach (string file in allFiles)
                        {
                            fileName = file;

                            // Generated names start with a "(...)" or "[...]" key. The test runs
                            // on the full path, and a file must also contain one of the kind
                            // markers below to be deleted.
                            if ((fileName.Contains("(") && fileName.Contains(")"))
                                || (fileName.Contains("[") && fileName.Contains("]")))
                            {
                                if (fileName.Contains("Detail_Device_For_Room")
                                    || fileName.Contains("Detail_Device_For_No_Room"))
                                {
                                    // A file that cannot be deleted is skipped silently and the
                                    // sweep goes on; an exception from listing a folder ends the
                                    // whole sweep without notice.
                                    try
                                    {
                                        File.Delete(fileName);
                                    }
                                    catch (Exception)
                                    {

                                    }
                                }

                                switch (type)
                                {
                                    case 1:
                                        if (fileName.Contains("Individual_Sensor_For_Monitor"))
                                        {
                                            try
                                            {
                                                File.Delete(fileName);
                                            }
                                            catch (Exception)
                                            {

                                            }
                                        }
                                        break;
                                    case 2:
                                        if (fileName.Contains("Individual_ARM_For_Monitor"))
                                        {
                                            try
                                            {
                                                File.Delete(fileName);
                                            }
                                            catch (Exception)
                                            {

                                            }
                                        }
                                        break;
                                    case 3:
                                        if (fileName.Contains("Individual_Call_Center_For_Monitor"))
                                        {
                                            try
                                            {
                                                File.Delete(fileName);
                                            }
                                            catch (Exception)
                                            {

                                            }
                                        }
                                        break;
                                    case 4:
                                        if (fileName.Contains("Individual_Lobby_Door_For_Monitor"))
                                        {
                                            try
                                            {
                                                File.Delete(fileName);
                                            }
                                            catch (Exception)
                                            {

                                            }
                                        }
                                        break;
                                    case 5:
                                        if (fileName.Contains("Individual_IPC_For_Monitor"))
                                        {
                                            try
                                            {
                                                File.Delete(fileName);
                                            }
                                            catch (Exception)
                                            {

                                            }
                                        }
                                        break;
                                }

                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// For every building i, floor j and room k, writes the room's detail file, then one
        /// individual file of kind intCase for each monitor flagged BooMonitor. Returns 0, 2053 if
        /// a detail file fails, or a kind-specific code if an individual file fails, stopping at
        /// the first failure with earlier files already written.
        /// </summary>
        public int WriteInvididualDeviceSettingData(List<List<List<DetailDeviceSettingModel>>> lstDetailDeviceSettingModel, int intCase)
        {
            string strCSVFile = string.Empty;
            string strFileName = string.Empty;
            string strBNO = string.Empty;
            string[] str;
            int handled = 0;

            for (int i = 0; i < lstDetailDeviceSettingModel.Count; i++)
            {
                for (int j = 0; j < lstDetailDeviceSettingModel[i].Count; j++)
                {
                    for (int k = 0; k < lstDetailDeviceSettingModel[i][j].Count; k++)
                    {
                        #region 处理Detail_Device_For_Room
                        strBNO = string.Empty;
                        str = _strBuildingFolderPath[i + 1].Split('_');
                        strBNO = str[str.Length - 2];

                        strFileName = string.Empty;
                        // Room files are keyed by position: building number from the model, then
                        // floor j+1 and room k+1, each padded to two digits. Building 1, floor 2,
                        // room 3 with room name "201" gives
                        // "(01#02#03#detail)Detail_Device_For_Room201.csv".
                        // ReadAllDetailDeviceSettingData parses these keys back.
                        strFileName = "("
                            + lstDetailDeviceSettingModel[i][j][k].IntBuildingNumber.ToString("00")
                            + "#" + (j + 1).ToString("00") + "#" + (k + 1).ToString("00") + "#detail)";

                        strFileName = strFileName + "Detail_Device_For_Room" + lstDetailDeviceSettingModel[i][j][k].StrRoomName + ".csv";

                        strCSVFile = Path.Combine(_strBuildingFolderPath[i + 1], strFileName);

                        // Detail files are rewritten on each of the five passes made by
                        // WriteAllDetailDeviceSettingData.
                        handled = WriteRoomDeviceSettingData(lstDetailDeviceSettingModel[i][j][k], strCSVFile);

                        if (handled == 2053)
                        {
                            return handled;
                        }
                        #endregion

                        #region 处理sensor/ARM/Call Center/Lobby/Door/IPC
                        for (int t = 0; t < lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel.Count; t++)
                        {
                            ManagementSensorSettingModel mngSenSetModel = lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel[t];
                            strFileName = string.Empty;

                            // Monitors not flagged BooMonitor get no file, but slot number t is
                            // still used for the remaining monitors, so flagged slots 0 and 2
                            // become "main" and "sub2".
                            if (!mngSenSetModel.BooMonitor)
                            {
                                continue;
                            }

                            // Slot 0 is "main" and slot t is "sub" plus t; slot 2 of the room
                            // above gives the prefix "(01#02#03#sub2)". On read, "detail" sorts
                            // before "main", which sorts before "sub1" to "sub4".
                            if (t == 0)
                            {
                                strFileName = "("
                                    + lstDetailDeviceSettingModel[i][j][k].IntBuildingNumber.ToString("00")
                                    + "#" + (j + 1).ToString("00") + "#" + (k + 1).ToString("00") + "#main)";
                            }
                            else
                            {
                                strFileName = "("
                                    + lstDetailDeviceSettingModel[i][j][k].IntBuildingNumber.ToString("00") + "#"
                                    + (j + 1).ToString("00") + "#" + (k + 1).ToString("00") + "#sub" + t
                                    + ")";
                            }

                            // intCase selects the kind part of the name, matching GetFileType and
                            // ClearAllCSVDetailDeviceFile. Any other value leaves the kind out,
                            // and the dispatcher below writes nothing.
                            switch (intCase)
                            {
                                case 1:
                                    strFileName = strFileName + "Individual_Sensor_For_Monitor";
                                    break;
                                case 2:
                                    strFileName = strFileName + "Individual_ARM_For_Monitor";
                                    break;
                                case 3:
                                    strFileName = strFileName + "Individual_Call_Center_For_Monitor";
                                    break;
                                case 4:
                                    strFileName = strFileName + "Individual_Lobby_Door_For_Monitor";
                                    break;
                                case 5:
                                    strFileName = strFileName + "Individual_IPC_For_Monitor";
                                    break;
                            }

                            strFileName = strFileName + "_Room" + lstDetailDeviceSettingModel[i][j][k].StrRoomName + ".csv";

                            //开始写Detail Information文件
                            strCSVFile = Path.Combine(_strBuildingFolderPath[i + 1], strFileName);
                            int result = WriteInvididualDeviceSettingData(mngSenSetModel, strCSVFile, intCase);

                            // Every per-kind writer fails with 2000; that code is turned into
                            // 2035, 2037, 2047, 2049 or 2051 for cases 1 to 5, so the caller
                            // learns which kind failed.
                            if (result == 2000)
                            {
                                switch (intCase)
                                {
                                    case 1:
                                        handled = 2035;
                                        break;
                                    case 2:
                                        handled = 2037;
                                        break;
                                    case 3:
                                        handled = 2047;
                                        break;
                                    case 4:
                                        handled = 2049;
                                        break;
                                    case 5:
                                        handled = 2051;
                                        break;
                                }

                                return handled;
                            }
                        }
                        #endregion
                    }

                    // A floor without rooms gets an empty marker file, so the reader can put an
                    // empty floor back at that position.
                    if (lstDetailDeviceSettingModel[i][j].Count == 0)
                    {
                        #region 处理Detail_Device_For_No_Room
                        strBNO = string.Empty;
                        // The building number is the second-to-last underscore piece of the folder
                        // path: "Data_of_Building_03_East" gives "03". Unlike room files, this
                        // number comes from the folder name rather than from a model value.
                        str = _strBuildingFolderPath[i + 1].Split('_');
                        strBNO = str[str.Length - 2];

                        strFileName = string.Empty;
                        // Floor 2 of that building gives
                        // "[03#02#00#detail]Detail_Device_For_No_Room.csv", which is written with
                        // no content.
                        strFileName = "["
                            + strBNO + "#" + (j + 1).ToString("00") + "#00#detail]";

                        strFileName = strFileName + "Detail_Device_For_No_Room";

                        strFileName = strFileName + ".csv";

                        strCSVFile = Path.Combine(_strBuildingFolderPath[i + 1], strFileName);

                        File.WriteAllText(strCSVFile, string.Empty);
                        #endregion
                    }

                }
            }

            // On success this holds the last detail-file result, which is 0.
            return handled;
        }

        /// <summary>
        /// Writes the individual files kind by kind, from 1 to 5, and stops at the first nonzero
        /// result, so kinds after a failing one are not written. Detail and no-room files are
        /// rewritten in every pass.
        /// </summary>
        public int WriteAllDetailDeviceSettingData(List<List<List<DetailDeviceSettingModel>>> lstDetailDeviceSettingModel)
        {
            int handled = WriteInvididualDeviceSettingData(lstDetailDeviceSettingModel, 1);

            if (handled != 0)
            {
                return handled;
            }

            handled = WriteInvididualDeviceSettingData(lstDetailDeviceSettingModel, 2);

            if (handled != 0)
            {
                return handled;
            }

            handled = WriteInvididualDeviceSettingData(lstDetailDeviceSettingModel, 3);

            if (handled != 0)
            {
                return handled;
            }

            handled = WriteInvididualDeviceSettingData(lstDetailDeviceSettingModel, 4);

            if (handled != 0)
            {
                return handled;
            }


            handled = WriteInvididualDeviceSettingData(lstDetailDeviceSettingModel, 5);

            return handled;
        }

        /// <summary>
        /// Rebuilds the building, floor, room detail models from the generated file names. There is
        /// no try block, so listing or parsing errors propagate; per-file readers return codes that
        /// end the method early, leaving already-read buildings in the list.
        /// </summary>
        public int ReadAllDetailDeviceSettingData(ref List<List<List<DetailDeviceSettingModel>>> lstBuildingDetailDeviceSettingModel)
        {
            int endIndex = 0;
            int nRoom = 0;

            //行索引
            int m, t;

            string[] items;

            string strTemp = string.Empty;

            string strFNO = string.Empty;
            string strRNO = string.Empty;
            string strMNO = string.Empty;

            string fileName;

            int fileType;

            List<string> saveCSVRoomDevice_Detail;
            List<string> saveCSVSub;

            List<List<string>> saveCSVMonitorSub;
            List<List<List<string>>> saveCSVRoomSub;
            List<List<List<List<string>>>> saveCSVFloorSub;

            // Shared across all buildings; the no-room markers are applied only after every
            // building has been read.
            List<string> saveCSVNoRoom = new List<string>();

            if (lstBuildingDetailDeviceSettingModel == null)
            {
                lstBuildingDetailDeviceSettingModel = new List<List<List<DetailDeviceSettingModel>>>();
            }
            // Sorts the shared path array in place, so buildings come in name order and every
            // later call on this instance sees the new order. Two-digit padding keeps numbers 1 to
            // 99 in numeric order, but "Data_of_Building_100_X" sorts before
            // "Data_of_Building_20_X".
            Array.Sort(_strBuildingFolderPath);

            List<List<DetailDeviceSettingModel>> tmpList1;
            List<DetailDeviceSettingModel> tmpList2;
            List<ManagementSensorSettingModel> tmpList3;

            DetailDeviceSettingModel tmpModel1;

            for (t = 0; t < _strBuildingFolderPath.Length; t++ )
            {
                // Only building folders are read; the common folder fails this name test.
                if (_strBuildingFolderPath[t].Contains("Data_of_Building_"))
                {
                    strFNO = string.Empty;
                    strRNO = string.Empty;
                    strMNO = string.Empty;

                    // Fresh grouping lists and empty floor, room and monitor keys for each
                    // building.
                    saveCSVFloorSub = new List<List<List<List<string>>>>();
                    saveCSVRoomSub = new List<List<List<string>>>();
                    saveCSVMonitorSub = new List<List<string>>();
                    saveCSVSub = new List<string>();

                    saveCSVRoomDevice_Detail = new List<string>();

                    string[] allFiles = Directory.GetFiles(_strBuildingFolderPath[t]);
                    // The grouping below needs the files in name order, as NTFS lists them.
                    Array.Sort(allFiles, StringComparer.OrdinalIgnoreCase);

                    for (m = 0; m < allFiles.Length; m++)
                    {
                        fileName = allFiles[m];

                        // No-room markers are collected across all buildings for the insertion
                        // step at the end.
                        if (fileName.Contains("Detail_Device_For_No_Room"))
                        {
                            saveCSVNoRoom.Add(allFiles[m]);
                        }

                        if (fileName.Contains("(") && fileName.Contains(")"))
                        {
                            // Keys are read between the first "(" and the first ")" of the full
                            // path and split on '#'. "(01#02#03#sub2)..." gives ["01", "02", "03",
                            // "sub2"], that is building, floor, room and monitor.
                            endIndex = fileName.IndexOf("(") + 1;
                            nRoom = fileName.IndexOf(")");

                            strTemp = fileName.Substring(endIndex, nRoom - endIndex);
                            items = strTemp.Split('#');

                            // Detail files go to their own list in sorted order, and
                            // ReadRoomDeviceSettingData later consumes them one per room.
                            if (items[3].Equals("detail"))
                            {
                                saveCSVRoomDevice_Detail.Add(fileName);
                            }
                            else if (strFNO.Equals(string.Empty))
                            {
                                // The first individual file opens the first group and sets the
                                // current floor, room and monitor keys.
                                strFNO = items[1];
                                strRNO = items[2];
                                strMNO = items[3];

                                saveCSVSub.Add(allFiles[m]);
                            }
                            else
                            {
                                // A new floor closes the open monitor, room and floor lists and
                                // starts fresh ones.
                                if (!strFNO.Equals(items[1]))
                                {
                                    saveCSVMonitorSub.Add(saveCSVSub);
                                    saveCSVRoomSub.Add(saveCSVMonitorSub);
                                    saveCSVFloorSub.Add(saveCSVRoomSub);

                                    saveCSVRoomSub = new List<List<List<string>>>();
                                    saveCSVMonitorSub = new List<List<string>>();
                                    saveCSVSub = new List<string>();

                                    strFNO = items[1];
                                    strRNO = items[2];
                                    strMNO = items[3];

                                    saveCSVSub.Add(allFiles[m]);
                                }
                                else if (strFNO.Equals(items[1]) && !strRNO.Equals(items[2]))
                                {
                                    // Same floor but a new room: the monitor list closes into the
                                    // room list and a new room starts, while the floor list stays
                                    // open.
                                    saveCSVMonitorSub.Add(saveCSVSub);
                                    saveCSVRoomSub.Add(saveCSVMonitorSub);

                                    saveCSVMonitorSub = new List<List<string>>();
                                    saveCSVSub = new List<string>();

                                    strRNO = items[2];
                                    strMNO = items[3];

                                    saveCSVSub.Add(allFiles[m]);
                                }
                                else if (strFNO.Equals(items[1]) && strRNO.Equals(items[2]) && !strMNO.Equals(items[3]))
                                {
                                    // Same room but a new monitor slot: only the current monitor's
                                    // file list closes.
                                    saveCSVMonitorSub.Add(saveCSVSub);

                                    saveCSVSub = new List<string>();

                                    strMNO = items[3];
                                    saveCSVSub.Add(allFiles[m]);
                                }
                                else if (strFNO.Equals(items[1]) && strRNO.Equals(items[2]) && strMNO.Equals(items[3]))
                                {
                                    // Same floor, room and monitor: another kind of file for that
                                    // monitor joins its list, so one monitor group holds up to
                                    // five files, one per kind.
                                    saveCSVSub.Add(allFiles[m]);
                                }

                                // When the next file is missing or has no parentheses, the open
                                // lists are closed into the floor list. With ordinal sorting, "("
                                // comes before digits and letters, so a folder's parenthesised
                                // files sort ahead of its other names.
                                if ((m + 1) >= allFiles.Length || !allFiles[m + 1].Contains("(") || !allFiles[m + 1].Contains(")"))
                                {
                                    saveCSVMonitorSub.Add(saveCSVSub);
                                    saveCSVRoomSub.Add(saveCSVMonitorSub);
                                    saveCSVFloorSub.Add(saveCSVRoomSub);
                                }
                            }
                        }
                    }

                    // Index into the sorted detail files, advanced once per room group, so the
                    // k-th room group of the building gets the k-th detail file. This pairing
                    // holds when every room has both a detail file and at least one monitor file.
                    int startIndex = 0;

                    int nCommonIndex = 0;

                    tmpList1 = new List<List<DetailDeviceSettingModel>>();

                    // Second pass: each closed floor group becomes a floor list and each room
                    // group a DetailDeviceSettingModel. Floors that had no files are absent until
                    // the no-room markers are inserted.
                    for (m = 0; m < saveCSVFloorSub.Count; m++)
                    {
                        tmpList2 = new List<DetailDeviceSettingModel>();

                        for (int i = 0; i < saveCSVFloorSub[m].Count; i++)
                        {
                            tmpList3 = new List<ManagementSensorSettingModel>();
                            tmpModel1 = new DetailDeviceSettingModel();

                            nCommonIndex = 0;

                            // Each monitor group becomes one ManagementSensorSettingModel, filled
                            // by up to five kind readers.
                            for (int j = 0; j < saveCSVFloorSub[m][i].Count; j++)
                            {
                                ManagementSensorSettingModel tmpModel3 = new ManagementSensorSettingModel();

                                for (int k = 0; k < saveCSVFloorSub[m][i][j].Count; k++)
                                {
                                    fileName = saveCSVFloorSub[m][i][j][k];

                                    // The kind comes from the file name; kind 0, an unknown name,
                                    // reads nothing and returns 0.
                                    fileType = GetFileType(fileName);

                                    int result = ReadInvididualDeviceSettingData(fileName, fileType, ref tmpModel3);

                                    if (result != 0)
                                    {
                                        return result;
                                    }
                                }

                                tmpList3.Add(tmpModel3);
                                nCommonIndex++;
                            }

                            // Pads each room to five monitors: two groups found add three empty
                            // models, while six or more add none because the loop bound becomes
                            // negative. Groups are placed in file order, so a slot skipped when
                            // writing does not keep its position here.
                            for (int p = 0; p < 5 - nCommonIndex; p++)
                            {
                                ManagementSensorSettingModel tmpModel4 = new ManagementSensorSettingModel();
                                tmpList3.Add(tmpModel4);
                            }

                            // Rooms beyond the number of detail files keep a default
                            // DetailDeviceSettingModel.
                            if (startIndex < saveCSVRoomDevice_Detail.Count)
                            {
                                int result = ReadRoomDeviceSettingData(saveCSVRoomDevice_Detail[startIndex], ref tmpModel1);

                                if (result != 0)
                                {
                                    return result;
                                }

                                startIndex++;
                            }

                            tmpModel1.ManagementSensorSettingModel = tmpList3;
                            tmpList2.Add(tmpModel1);
                        }

                        tmpList1.Add(tmpList2);
                    }

                    // Buildings are appended in sorted folder order, one entry per building
                    // folder.
                    lstBuildingDetailDeviceSettingModel.Add(tmpList1);
                }
            }

            foreach (string strNoRoomFile in saveCSVNoRoom)
            {
                // The marker "[03#02#00#detail]" gives building 3 and floor 2, which are used
                // directly as list indexes 2 and 1.
                endIndex = strNoRoomFile.IndexOf("[") + 1;
                nRoom = strNoRoomFile.IndexOf("]");

                strTemp = strNoRoomFile.Substring(endIndex, nRoom - endIndex);
                items = strTemp.Split('#');

                // Building numbers are used as list positions, so they must run 1, 2, 3 and so on
                // in folder order; a larger number throws here, outside any catch. Markers are
                // applied in ascending floor order within a building, which keeps later indexes
                // right: with floors 2 and 3 empty out of 4, [f1, f4] becomes [f1, e, f4] and then
                // [f1, e, e, f4].
                lstBuildingDetailDeviceSettingModel[int.Parse(items[0]) - 1].Insert(int.Parse(items[1]) - 1, new List<DetailDeviceSettingModel>());
            }

            return 0;
        }

        /// <summary>
        /// Writes the room's detail file as a header of property names and one row of values;
        /// failure returns 2053, which the caller passes straight on.
        /// </summary>
        private int WriteRoomDeviceSettingData(DetailDeviceSettingModel detailDeviceSettingModel, string strCSVFilePath)
        {
            try
            {

                using (CsvFileWriter writer = new CsvFileWriter(strCSVFilePath))
                {
                    List<string> writedRow = new List<string>();
                    writedRow = CreateCSVRow("IntBuildingNumber", "StrBuildingName", "IntFloorNumber",
                            "IntRoomNo", "StrRoomName", "BooDoor", "StrMacAddress");
                    writer.WriteRow(writedRow);
                    writedRow.Clear();

                    writedRow = CreateCSVRow(detailDeviceSettingModel.IntBuildingNumber.ToString(),
                           detailDeviceSettingModel.StrBuildingName,
                           detailDeviceSettingModel.IntFloorNumber.ToString(),
                           detailDeviceSettingModel.IntRoomNo.ToString(),
                           detailDeviceSettingModel.StrRoomName,
                           detailDeviceSettingModel.BooDoor.ToString(),
                           detailDeviceSettingModel.StrMacAddress);

                    writer.WriteRow(writedRow);
                    writedRow.Clear();
                }
            }
            catch (Exception)
            {
                return 2053;
            }

            return 0;

        }

        /// <summary>
        /// Reads a detail file into the given model, where the last data row wins; failure returns
        /// 2054.
        /// </summary>
        private int ReadRoomDeviceSettingData(string fileName, ref DetailDeviceSettingModel detailDeviceSetting)
        {
            int nLineCnt = 0;

            try
            {
                using (CsvFileReader reader = new CsvFileReader(fileName, EmptyLineBehavior.NoColumns))
                {
                    List<string> row = new List<string>();
                    while (reader.ReadRow(row))
                    {
                        if (nLineCnt > 0)
                        {
                            detailDeviceSetting.IntBuildingNumber = int.Parse(row[0]);
                            detailDeviceSetting.StrBuildingName = row[1];
                            detailDeviceSetting.IntFloorNumber = int.Parse(row[2]);
                            detailDeviceSetting.IntRoomNo = int.Parse(row[3]);
                            detailDeviceSetting.StrRoomName = row[4];
                            detailDeviceSetting.BooDoor = bool.Parse(row[5]);
                            detailDeviceSetting.StrMacAddress = row[6];
                        }
                        nLineCnt++;
                    }
                }

            }
            catch (Exception)
            {
                return 2054;
            }
            return 0;
        }

        /// <summary>
        /// Maps a file name to the kind numbers 1 to 5 used by the writers and the clean-up; 0
        /// means no known kind.
        /// </summary>
        private int GetFileType(string fileName)
        {
            if (fileName.Contains("Individual_Sensor_For_Monitor"))
            {
                return 1;
            }
            else if (fileName.Contains("Individual_ARM_For_Monitor"))
            {
                return 2;
            }
            else if (fileName.Contains("Individual_Call_Center_For_Monitor"))
            {
                return 3;
            }
            else if (fileName.Contains("Individual_Lobby_Door_For_Monitor"))
            {
                return 4;
            }
            else if (fileName.Contains("Individual_IPC_For_Monitor"))
            {
                return 5;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Dispatches by kind to the writers below; any other intCase returns 0 without writing a
        /// file.
        /// </summary>
        private int WriteInvididualDeviceSettingData(ManagementSensorSettingModel mngSensorSetting,
            string strCSVFilePath, int intCase)
        {
            int handled = 0;

            switch (intCase)
            {
                case 1:
                    handled = WriteInvididualSensorSettingData(mngSensorSetting, strCSVFilePath);
                    break;

                case 2:
                    handled = WriteInvididualARMSettingData(mngSensorSetting, strCSVFilePath);
                    break;

                case 3:
                    handled = WriteInvididualCallCenterSettingData(mngSensorSetting, strCSVFilePath);
                    break;

                case 4:
                    handled = WriteInvididualLobbyDoorSettingData(mngSensorSetting, strCSVFilePath);
                    break;

                case 5:
                    handled = WriteInvididualIPCSettingData(mngSensorSetting, strCSVFilePath);
                    break;
            }

            return handled;

        }

        #region 从实例写入至文本文件
        /// <summary>
        /// Writes one row per ARM entry with the monitor's BooMonitor and MAC appended as columns 7
        /// and 8, so ReadCSVInvididualARMSettingData can restore them from any row. A null list
        /// gives a header-only file, and failure returns 2000.
        /// </summary>
        private int WriteInvididualARMSettingData(ManagementSensorSettingModel mngSensorSetting,
            string strCSVFilePath)
        {
            try
            {

                using (CsvFileWriter writer = new CsvFileWriter(strCSVFilePath))
                {
                    List<string> writedRow = new List<string>();
                    writedRow = CreateCSVRow("StrARM", "StrUrgency", "StrEmergency",
                        "StrDoorBell", "StrAlarm4", "StrAlarm5", "StrAlarm6", "BooMonitor", "StrMacAddress");
                    writer.WriteRow(writedRow);
                    writedRow.Clear();


                    if (mngSensorSetting.lstARMSettingModel != null)
                    {
                        for (int i = 0; i < mngSensorSetting.lstARMSettingModel.Count; i++)
                        {
                            writedRow = CreateCSVRow(mngSensorSetting.lstARMSettingModel[i].StrARM,
                                mngSensorSetting.lstARMSettingModel[i].StrUrgency,
                                mngSensorSetting.lstARMSettingModel[i].StrEmergency,
                                mngSensorSetting.lstARMSettingModel[i].StrDoorBell,
                                mngSensorSetting.lstARMSettingModel[i].StrAlarm4, mngSensorSetting.lstARMSettingModel[i].StrAlarm5,
                                mngSensorSetting.lstARMSettingModel[i].StrAlarm6,
                                mngSensorSetting.BooMonitor.ToString(),
                                mngSensorSetting.StrMacAddress);

                            writer.WriteRow(writedRow);
                            writedRow.Clear();
                        }
                    }
                }

            }
            catch (Exception)
            {
                return 2000;
            }

            return 0;
        }

        /// <summary>
        /// Each row holds alarm number, sensor type, type, timing and delay at positions 0 to 4,
        /// then the monitor flag and MAC at positions 5 and 6. ReadInvididualSensorSettingData
        /// reads only positions 0 to 4; a null list gives a header-only file, and failure returns
        /// 2000.
        /// </summary>
        private int WriteInvididualSensorSettingData(ManagementSensorSettingModel mngSensorSetting,
          string strCSVFilePath)
        {
            try
            {

                using (CsvFileWriter writer = new CsvFileWriter(strCSVFilePath))
                {
                    List<string> writedRow = new List<string>();
                    writedRow = CreateCSVRow("AlarmNum", "StrTypeSensor", "BooPresence",
                        "StrType", "StrAlarmTiming", "StrDelay", "BooMonitor", "StrMacAddress");

                    writer.WriteRow(writedRow);
                    writedRow.Clear();

                    if (mngSensorSetting.lstAlarmSettingModel != null)
                    {
                        for (int i = 0; i < mngSensorSetting.lstAlarmSettingModel.Count; i++)
                        {
                            writedRow = CreateCSVRow(mngSensorSetting.lstAlarmSettingModel[i].IntAlarmNum.ToString(),
                                mngSensorSetting.lstAlarmSettingModel[i].StrTypeSensor,
                                mngSensorSetting.lstAlarmSettingModel[i].StrType,
                                mngSensorSetting.lstAlarmSettingModel[i].StrAlarmTiming,
                                mngSensorSetting.lstAlarmSettingModel[i].StrDelay,
                                mngSensorSetting.BooMonitor.ToString(),
                                mngSensorSetting.StrMacAddress);

                            writer.WriteRow(writedRow);
                            writedRow.Clear();
                        }
                    }
                }

            }
            catch (Exception)
            {
                return 2000;
            }

            return 0;
        }

        /// <summary>
        /// Rows hold call, main-monitor flag, monitor flag, monitor MAC, and the IPC connection at
        /// position 4, which is where the reader takes StrIPCConnect from. Failure returns 2000.
        /// </summary>
        private int WriteInvididualCallCenterSettingData(ManagementSensorSettingModel mngSensorSetting,
          string strCSVFilePath)
        {
            try
            {

                using (CsvFileWriter writer = new CsvFileWriter(strCSVFilePath))
                {
                    List<string> writedRow = new List<string>();
                    writedRow = CreateCSVRow("StrCall", "BooRoomMonitorMain", "BooMonitor", "StrMacAddress", "StrIPC");
                    writer.WriteRow(writedRow);
                    writedRow.Clear();

                    if (mngSensorSetting.lstCallCenterSettingModel != null)
                    {
                        for (int i = 0; i < mngSensorSetting.lstCallCenterSettingModel.Count; i++)
                        {
                            writedRow = CreateCSVRow(mngSensorSetting.lstCallCenterSettingModel[i].StrCall,
                                mngSensorSetting.lstCallCenterSettingModel[i].BooRoomMonitorMain.ToString(),
                                mngSensorSetting.BooMonitor.ToString(),
                                mngSensorSetting.StrMacAddress,
                                mngSensorSetting.lstCallCenterSettingModel[i].StrIPCConnect);

                            writer.WriteRow(writedRow);
                            writedRow.Clear();
                        }
                    }
                }

            }
            catch (Exception)
            {
                return 2000;
            }

            return 0;
        }

        /// <summary>
        /// Rows hold lobby door, main-monitor flag and the door's own MAC at positions 0 to 2, then
        /// the monitor flag and monitor MAC; the reader uses only the first three. Failure returns
        /// 2000.
        /// </summary>
        private int WriteInvididualLobbyDoorSettingData(ManagementSensorSettingModel mngSensorSetting,
          string strCSVFilePath)
        {
            try
            {
                using (CsvFileWriter writer = new CsvFileWriter(strCSVFilePath))
                {
                    List<string> writedRow = new List<string>();
                    writedRow = CreateCSVRow("StrLobbyDoor", "BooRoomMonitorMain", "StrMacAddress", "BooMonitor", "StrMacAddress");
                    writer.WriteRow(writedRow);
                    writedRow.Clear();

                    if (mngSensorSetting.lstLobbyDoorSettingModel != null)
                    {
                        for (int i = 0; i < mngSensorSetting.lstLobbyDoorSettingModel.Count; i++)
                        {
                            writedRow = CreateCSVRow(mngSensorSetting.lstLobbyDoorSettingModel[i].StrLobbyDoor,
                                mngSensorSetting.lstLobbyDoorSettingModel[i].BooRoomMonitorMain.ToString(),
                                mngSensorSetting.lstLobbyDoorSettingModel[i].StrMacAddress,
                                mngSensorSetting.BooMonitor.ToString(),
                                mngSensorSetting.StrMacAddress);

                            writer.WriteRow(writedRow);
                            writedRow.Clear();
                        }
                    }
                }

            }
            catch (Exception)
            {
                return 2000;
            }

            return 0;
        }

        /// <summary>
        /// Rows hold IPC, main-monitor flag, monitor flag, monitor MAC, stream at position 4 and
        /// type at position 5, matching the positions the reader parses. Failure returns 2000.
        /// </summary>
        private int WriteInvididualIPCSettingData(ManagementSensorSettingModel mngSensorSetting,
          string strCSVFilePath)
        {
            try
            {

                using (CsvFileWriter writer = new CsvFileWriter(strCSVFilePath))
                {
                    List<string> writedRow = new List<string>();
                    writedRow = CreateCSVRow("StrIPC", "BooRoomMonitorMain", "BooMonitor", "StrMacAddress",
                        "Stream", "Type");

                    writer.WriteRow(writedRow);
                    writedRow.Clear();

                    if (mngSensorSetting.lstIPCSettingModel != null)
                    {
                        for (int i = 0; i < mngSensorSetting.lstIPCSettingModel.Count; i++)
                        {
                            writedRow = CreateCSVRow(mngSensorSetting.lstIPCSettingModel[i].StrIPC,
                                mngSensorSetting.lstIPCSettingModel[i].BooRoomMonitorMain.ToString(),
                                mngSensorSetting.BooMonitor.ToString(),
                                mngSensorSetting.StrMacAddress,
                                mngSensorSetting.lstIPCSettingModel[i].IntStream.ToString(),
                                mngSensorSetting.lstIPCSettingModel[i].StrType);

                            writer.WriteRow(writedRow);
                            writedRow.Clear();
                        }
                    }
                }

            }
            catch (Exception)
            {
                return 2000;
            }

            return 0;
        }
        #endregion

        #region 从文本文件读取至实例

        /// <summary>
        /// Dispatches to the reader for the file's kind. All of them fill the same model passed by
        /// ref, so one monitor group's files combine into one object; kind 0 returns 0 and leaves
        /// the model untouched.
        /// </summary>
        private int ReadInvididualDeviceSettingData(string fileName, int type,
            ref ManagementSensorSettingModel managementSensorSetting)
        {
            int handled = 0;

            switch (type)
            {
                case 1:
                    handled = ReadInvididualSensorSettingData(fileName, ref managementSensorSetting);
                    break;

                case 2:
                    handled = ReadCSVInvididualARMSettingData(fileName, ref managementSensorSetting);
                    break;

                case 3:
                    handled = ReadCSVInvididualCallCenterSettingData(fileName, ref managementSensorSetting);
                    break;

                case 4:
                    handled = ReadCSVInvididualLobbyDoorSettingData(fileName, ref managementSensorSetting);
                    break;

                case 5:
                    handled = ReadCSVInvididualIPCSettingData(fileName, ref managementSensorSetting);
                    break;
            }

            return handled;

        }

        /// <summary>
        /// The alarm list is assigned only after the whole file parses, so on failure the model
        /// keeps its previous list and 2036 is returned. BooMonitor and the MAC are not read back
        /// here.
        /// </summary>
        private int ReadInvididualSensorSettingData(string fileName, ref ManagementSensorSettingModel managementSensorSetting)
        {
            int nLineCnt = 0;

            List<AlarmSettingModel> lstAlarmSetting = new List<AlarmSettingModel>();

            try
            {
                using (CsvFileReader reader = new CsvFileReader(fileName, EmptyLineBehavior.NoColumns))
                {
                    List<string> row = new List<string>();
                    while (reader.ReadRow(row))
                    {
                        if (nLineCnt > 0)
                        {
                            AlarmSettingModel model = new AlarmSettingModel();
                            model.IntAlarmNum = int.Parse(row[0]);
                            model.StrTypeSensor = row[1];
                            model.StrType = row[2];
                            model.StrAlarmTiming = row[3];
                            model.StrDelay = row[4];

                            lstAlarmSetting.Add(model);
                        }
                        nLineCnt++;
                    }
                }

                managementSensorSetting.lstAlarmSettingModel = lstAlarmSetting;

            }
            catch (Exception)
            {
                return 2036;
            }
            return 0;
        }

        /// <summary>
        /// BooMonitor and the MAC are set from every data row, so the last row wins. A header-only
        /// file leaves them unchanged and assigns an empty ARM list; failure returns 2038.
        /// </summary>
        private int ReadCSVInvididualARMSettingData(string fileName, ref ManagementSensorSettingModel managementSensorSetting)
        {
            int nLineCnt = 0;

            List<ARMSettingModel> lstARMSetting = new List<ARMSettingModel>();

            try
            {
                using (CsvFileReader reader = new CsvFileReader(fileName, EmptyLineBehavior.NoColumns))
                {
                    List<string> row = new List<string>();
                    while (reader.ReadRow(row))
                    {
                        if (nLineCnt > 0)
                        {
                            ARMSettingModel model = new ARMSettingModel();
                            model.StrARM = row[0];
                            model.StrUrgency = row[1];
                            model.StrEmergency = row[2];
                            model.StrDoorBell = row[3];
                            model.StrAlarm4 = row[4];
                            model.StrAlarm5 = row[5];
                            model.StrAlarm6 = row[6];
                            managementSensorSetting.BooMonitor = bool.Parse(row[7]);
                            managementSensorSetting.StrMacAddress = row[8];

                            lstARMSetting.Add(model);
                        }
                        nLineCnt++;
                    }
                }
                managementSensorSetting.lstARMSettingModel = lstARMSetting;
            }
            catch (Exception)
            {
                return 2038;
            }

            return 0;
        }

        /// <summary>
        /// StrIPCConnect comes from position 4, past the monitor flag and MAC columns; failure
        /// returns 2048.
        /// </summary>
        private int ReadCSVInvididualCallCenterSettingData(string fileName, ref ManagementSensorSettingModel managementSensorSetting)
        {
            int nLineCnt = 0;

            List<CallCenterSettingModel> lstCallCenterSetting = new List<CallCenterSettingModel>();

            try
            {
                using (CsvFileReader reader = new CsvFileReader(fileName, EmptyLineBehavior.NoColumns))
                {
                    List<string> row = new List<string>();
                    CallCenterSettingModel model;
                    while (reader.ReadRow(row))
                    {
                        if (nLineCnt > 0)
                        {
                            model = new CallCenterSettingModel();
                            model.StrCall = row[0];
                            model.BooRoomMonitorMain = bool.Parse(row[1]);
                            model.StrIPCConnect = row[4];

                            lstCallCenterSetting.Add(model);
                        }
                        nLineCnt++;
                    }
                }
                managementSensorSetting.lstCallCenterSettingModel = lstCallCenterSetting;
            }
            catch (Exception)
            {
                return 2048;
            }

            return 0;
        }

        /// <summary>
        /// Reads only lobby door, main flag and door MAC, ignoring the monitor columns; failure
        /// returns 2050.
        /// </summary>
        private int ReadCSVInvididualLobbyDoorSettingData(string fileName, ref ManagementSensorSettingModel managementSensorSetting)
        {
            int nLineCnt = 0;

            List<LobbyDoorSettingModel> lstLobbyDoorSetting = new List<LobbyDoorSettingModel>();
            try
            {
                using (CsvFileReader reader = new CsvFileReader(fileName, EmptyLineBehavior.NoColumns))
                {
                    List<string> row = new List<string>();
                    while (reader.ReadRow(row))
                    {
                        if (nLineCnt > 0)
                        {
                            LobbyDoorSettingModel model = new LobbyDoorSettingModel();
                            model.StrLobbyDoor = row[0];
                            model.BooRoomMonitorMain = bool.Parse(row[1]);
                            model.StrMacAddress = row[2];
                            lstLobbyDoorSetting.Add(model);
                        }
                        nLineCnt++;
                    }
                }

                managementSensorSetting.lstLobbyDoorSettingModel = lstLobbyDoorSetting;

            }
            catch (Exception)
            {
                return 2050;
            }
            return 0;
        }

        /// <summary>
        /// Stream is parsed from position 4 and type read from position 5; failure returns 2052.
        /// </summary>
        private int ReadCSVInvididualIPCSettingData(string fileName, ref ManagementSensorSettingModel managementSensorSetting)
        {
            int nLineCnt = 0;

            List<IPCSettingModel> lstIPCSetting = new List<IPCSettingModel>();

            try
            {
                using (CsvFileReader reader = new CsvFileReader(fileName, EmptyLineBehavior.NoColumns))
                {
                    List<string> row = new List<string>();
                    while (reader.ReadRow(row))
                    {
                        if (nLineCnt > 0)
                        {
                            IPCSettingModel model = new IPCSettingModel();
                            model.StrIPC = row[0];
                            model.BooRoomMonitorMain = bool.Parse(row[1]);
                            model.IntStream = int.Parse(row[4]);
                            model.StrType = row[5];

                            lstIPCSetting.Add(model);
                        }
                        nLineCnt++;
                    }
                }
                managementSensorSetting.lstIPCSettingModel = lstIPCSetting;
            }
            catch (Exception)
            {
                return 2052;
            }

            return 0;
        }
        #endregion
        #endregion


        #region 管理工具专用

        /// <summary>
        /// 机器码一览保存到文本文件
        /// </summary>
        /// <param name="lstWrittenMac"></param>
        public void WriteWrittenMacData(List<string> lstWrittenMac)
        {
            // Stores the list with CMFunction.SerializeObject as WrittenMac.bin in path slot 0.
            // Every failure is swallowed, so the caller cannot tell whether the list was saved.
            try
            {
                string fileName = "WrittenMac.bin";
                string filePath = Path.Combine(_strBuildingFolderPath[0], fileName);
                CMFunction.SerializeObject(lstWrittenMac, filePath);
            }
            catch (Exception)
            { 
            
            }
        }

        /// <summary>
        /// 机器码一览读取
        /// </summary>
        public List<string> ReadWrittenMacData()
        {
            try
            {
                string fileName = "WrittenMac.bin";
                string filePath = Path.Combine(_strBuildingFolderPath[0], fileName);
                
                // A null result becomes an empty list, so null is returned only when an exception
                // was caught.
                List<string> lstWrittenMac = (List<string>)CMFunction.DeserializeObject(filePath);
                
                if (lstWrittenMac == null)
                {
                    lstWrittenMac = new List<string>();
                }

                return lstWrittenMac;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 读取EQ设定文件到Dictionary内存对象,
        /// key: 机器码，Value:EQ名
        /// </summary>
        /// <param name="strFileLoc"></param>
        /// <returns></returns>
        public Dictionary<string, string> ReadCSVFromDic(string strFileLoc)
        {
            // Column 0 is the key and column 1 the value. A duplicate key makes Dictionary.Add
            // throw, which ends reading and returns the entries read so far; a missing file
            // returns an empty dictionary.
            Dictionary<string, string> dicReturn = new Dictionary<string, string>();
             try
             {
                 using (CsvFileReader reader = new CsvFileReader(strFileLoc, EmptyLineBehavior.NoColumns))
                 {
                     int nLineCnt = 0;
                     List<string> row = new List<string>();
                     while (reader.ReadRow(row))
                     {
                         if (nLineCnt > 0)
                         {
                             dicReturn.Add(row[0], row[1]);
                         }
                         nLineCnt++;
                     }
                 }
             }
             catch (Exception)
             {

             }
            return dicReturn;
        }

        /// <summary>
        /// Collects column 2 of each data row; any failure returns whatever was read up to that
        /// point.
        /// </summary>
        public List<string> ReadCSVFromDicGroupIP(string strFileLoc)
        {
            List<string> lstString = new List<string>();
            try
            {
                using (CsvFileReader reader = new CsvFileReader(strFileLoc, EmptyLineBehavior.NoColumns))
                {
                    int nLineCnt = 0;
                    List<string> row = new List<string>();
                    while (reader.ReadRow(row))
                    {
                        if (nLineCnt > 0)
                        {
                            lstString.Add(row[2]);
                        }
                        nLineCnt++;
                    }
                }
            }
            catch (Exception)
            {

            }
            return lstString;
        }

        /// <summary>
        /// 将Dictionary内存对象写入EQ设定文件,
        /// key: 机器码，Value:EQ名
        /// </summary>
        /// <param name="dicData"></param>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public int WriteDictionaryToFile(Dictionary<string, string> dicData, string strFileName)
        {
            // Writes a Key,Value header and then one row per pair in the dictionary's enumeration
            // order; failure returns -1.
            try
            {
                using (CsvFileWriter writer = new CsvFileWriter(strFileName))
                {
                    List<string> writedRow = new List<string>();
                    writedRow = CreateCSVRow("Key", "Value");
                    writer.WriteRow(writedRow);
                    foreach (KeyValuePair<string, string> kv in dicData)
                    {
                        writedRow = new List<string>();
                        writedRow = CreateCSVRow(kv.Key, kv.Value);
                        writer.WriteRow(writedRow);
                    }
                }
            }
            catch (Exception)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// 写入最终可以用于下载的CSV文件
        /// key: 机器码，Value:EQ名
        /// </summary>
        /// <param name="dicData"></param>
        /// <param name="DHCP"></param>
        /// <param name="CBServer"></param>
        /// <param name="dicGroup"></param>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public int WriteIPTable(Dictionary<string, string> dicData, bool DHCP, bool CBServer, Dictionary<string, string> dicGroup, string strFileName)
        {
            // Writes the downloadable table. Each row gets the DHCP flag ("1" or "0"), the server
            // flag ("1" or "2"), the group looked up by the same key in dicGroup, a running ID and
            // the value. With DHCP true and CBServer false, the first row starts "1,2,<group>,0".
            string strDHCP = string.Empty;
            string strCBServer = string.Empty;

            try
            {
                if (DHCP)
                    strDHCP = "1";
                else
                    strDHCP = "0";

                if (CBServer)
                    strCBServer = "1";
                else
                    strCBServer = "2";

                using (CsvFileWriter writer = new CsvFileWriter(strFileName))
                {
                    List<string> writedRow = new List<string>();
                    writedRow = CreateCSVRow("DHCP", "Server", "Group", "ID", "IP");
                    writer.WriteRow(writedRow);

                    int intEigenNote = 0;
                    // IDs count from 0 in the dictionary's enumeration order. A key missing from
                    // dicGroup throws KeyNotFoundException and returns -1, with earlier rows
                    // already written.
                    foreach (KeyValuePair<string, string> kv in dicData)
                    {
                        writedRow = new List<string>();
                        writedRow = CreateCSVRow(strDHCP, strCBServer, dicGroup[kv.Key].ToString(), intEigenNote.ToString(), kv.Value);
                        writer.WriteRow(writedRow);
                        intEigenNote++;
                    }
                }
            }
            catch (Exception)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// 删除选定的目录个别情报CSV文件
        /// </summary>
        public void ClearAllCSVDetailDeviceFile()
        {
            // Deletes every file in building folders whose path has a "(...)" or "[...]" pair,
            // with no kind filter, so detail, no-room and all individual files go. The test looks
            // at the whole path, so brackets in a building folder's own name make every file in
            // that folder match.
            try
            {
                for (int i = 0; i < _strBuildingFolderPath.Length; i++)
                {
                    if (_strBuildingFolderPath[i].Contains("Data_of_Building_"))
                    {
                        string[] allFiles = Directory.GetFiles(_strBuildingFolderPath[i]);
                        string fileName;

                        foreach (string file in allFiles)
                        {
                            fileName = file;

                            if ((fileName.Contains("(") && fileName.Contains(")"))
                                || (fileName.Contains("[") && fileName.Contains("]")))
                            {
                                // A file that cannot be deleted is skipped silently, and the sweep
                                // continues with the next one.
                                try
                                {
                                    File.Delete(fileName);
                                }
                                catch (Exception)
                                {

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        #endregion

        #region 管理工具通用

        /// <summary>
        /// 清理实例
        /// </summary>
        public void ClearData()
        {
            // Recursively deletes every folder in the path array, the common folder included, and
            // ignores each folder's failure. The null check covers an instance whose constructor
            // returned early.
            if (_strBuildingFolderPath != null)
            {
                for (int i = 0; i < _strBuildingFolderPath.Length; i++)
                {
                    if (Directory.Exists(_strBuildingFolderPath[i]))
                    {
                        try
                        {
                            Directory.Delete(_strBuildingFolderPath[i], true);
                        }
                        catch
                        {

                        }
                    }
                }
            }
        }
        #endregion
    }
}
