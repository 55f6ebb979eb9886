/*
 * Collects the values the rest of the tool shares: input limits, default counts, tab indices, file
 * and folder names for CSV, JSON, XML and binary output, captions, help text, edit colours and
 * lookup arrays whose order defines list indices. Most members are compile-time constants. The
 * rest are static readonly values computed once when the type is first used, two of them from the
 * environment: the default project folder and ROOT_FOLDER_PATH, which is built through
 * ProgramFilesx86. Only the elements of the arrays can change at run time, and no member depends
 * on the order of any calls.
 */
namespace PCtool.Common
{
    using System;
    using System.Windows.Forms;
    using System.Text.RegularExpressions;
    using System.Drawing.Imaging;
    using System.Drawing;


    using Newtonsoft.Json;
    using System.Security.Cryptography;
    using System.Management;
    using Newtonsoft.Json.Linq;
    using System.Runtime.InteropServices;
    using System.Linq;
    using System.Security.AccessControl;
    using System.IO.Compression;
    using ICSharpCode.SharpZipLib.Zip;

    using System.Diagnostics;
    using DIALOG = System.Windows.Forms.DialogResult;

    using PCtool.DataStruct;

    using StopWatch = System.Diagnostics.Stopwatch;
    using System.Threading;



    /// <summary>
    /// Static, so it is never instantiated and members are read as CMConstant.NAME. C# copies const
    /// values into the code that uses them, so changing a const reaches another assembly only after
    /// that assembly is rebuilt. Static readonly members are read at run time instead.
    /// </summary>
    public static class CMConstant
    {

        // Application GUID
        public const string APP_GUID = "{73997f3c-d4ad-40d3-8d68-0949ed857d67}";

        public const int NUMBER_BUILDING_DEFAULT = 1;
        public const int NUMBER_FLOOR_DEFAULT = 0;
        public const int NUMBER_ROOM_DEFAULT = 0;
        /// <summary>
        /// Same value as INPUT_MAXIMUM_MONITOR; code that reads one of them agrees with code that
        /// reads the other only while both stay equal.
        /// </summary>
        public const int MAX_MONITOR_IN_ROOM = 5;
        public const int MAX_ALARM_SETTING = 6;
        public const int MAX_ARM_SETTING = 4;
        public const int NUMBER_NO_LOBBY_DEFAULT = 0;
        public const int NUMBER_LOBBY_DEFAULT = 1;
        public const int NUMBER_MANAGEMENT_TELEPHONE_DEFAULT = 0;
        public const int NUMBER_IP_CAMERA_DEFAULT = 0;
        /// <summary>
        /// A bool despite the NUMBER_ prefix: the NVR setting is a yes/no choice, matching the
        /// check box that HELP_HEADER_COMMON_NVR describes.
        /// </summary>
        public const bool NUMBER_NVR_DEFAULT = false;
        public const int MAX_LOBBY_SERVER = 1;

        /// <summary>
        /// The range 0 to 255 gives 256 values, which is exactly what a byte holds;
        /// LIGHT_SENSITIVITY_MIN and LIGHT_SENSITIVITY_MAX repeat the same two numbers under other
        /// names.
        /// </summary>
        public const int MAX_LIGHT_SENSITIVITY = 255;
        public const int MIN_LIGHT_SENSITIVITY = 0;

        /// <summary>
        /// Both bounds are inclusive limits of 1 to 120, so 0 falls outside and the smallest
        /// accepted value is 1.
        /// </summary>
        public const int MAX_PERMISSION_INTERVAL = 120;
        public const int MIN_PERMISSION_INTERVAL = 1;

        public const int MAX_SINGLE_OUTPUT_TIME = 120;
        public const int MIN_SINGLE_OUTPUT_TIME = 1;

        /// <summary>
        /// 9999 is the largest four-digit number, so an accepted value never needs more than four
        /// digits.
        /// </summary>
        public const int MAX_DOOR_SENSOR_CHECK_INTERVAL = 9999;
        public const int MIN_DOOR_SENSOR_CHECK_INTERVAL = 1;

        /// <summary>
        /// The MAX values in this group are uint and the MIN values are int. Comparing an int input
        /// with a uint MAX makes C# widen both to long, so a negative input stays negative instead
        /// of wrapping to a huge unsigned number. 999999 is the largest six-digit number.
        /// </summary>
        public const uint MAX_DOOR_OPEN_COMMAND = 999999;
        public const int MIN_DOOR_OPEN_COMMAND = 1;

        /// <summary>
        /// Same 1 to 999999 range as the door open command, which caps every such code at six
        /// digits.
        /// </summary>
        public const uint MAX_ISSUE_CARD_PASSWORD = 999999;
        public const int MIN_ISSUE_CARD_PASSWORD = 1;

        public const uint MAX_PROJECT_PASSWORD = 999999;
        public const int MIN_PROJECT_PASSWORD = 1;

        public const uint MAX_UNLOCK_PASSWORD = 999999;
        public const int MIN_UNLOCK_PASSWORD = 1;

        public const uint MAX_MANACE_PASSWORD = 999999;
        public const int MIN_MANACE_PASSWORD = 1;

        public const uint MAX_RECEPTION_MODE_ON = 999999;
        public const int MIN_RECEPTION_MODE_ON = 1;

        public const uint MAX_RECEPTION_MODE_OFF = 999999;
        public const int MIN_RECEPTION_MODE_OFF = 1;

        /// <summary>
        /// 65535 is ushort.MaxValue, the highest TCP/UDP port; PORT_MAX holds the same number as an
        /// int, which avoids a cast where int arithmetic is used.
        /// </summary>
        public const ushort MAX_PORT_NUMBER = 65535;
        public const int MIN_PORT_NUMBER = 1;

        /// <summary>
        /// Same 1 to 30 range as UPDATE_PERIOD_MIN and UPDATE_PERIOD_MAX.
        /// </summary>
        public const int MAX_UPDATE_PERIOD = 30;
        public const int MIN_UPDATE_PERIOD = 1;

        public const int NUMBER_DOOR_STATION_DEFAULT = 0;
        public const int NUMBER_GENERAL_PHONE_DEFAULT = 0;

        // static configuration numbers
        public const int BUILDING_NAME_ALPHA = 65;

        // alphabet '65'=A
        public const int ALPHABET_LIMIT = 6;

        // 6 alphabets
        // tab index define
        public const int BUILDING_SETTING_TAB_INDEX = 0;
        /// <summary>
        /// The settings tab indices run 0 to 8 without gaps. If a page is inserted or moved, every
        /// later index has to shift with it.
        /// </summary>
        public const int ROOM_SETTING_TAB_INDEX = 1;
        public const int DEVICE_SETTING_TAB_INDEX = 2;

        public const int LOBBY_SEVER_SETTING_TAB_INDEX = 3;
        public const int NAME_SETTING_TAB_INDEX = 4;
        public const int SENSOR_SETTING_TAB_INDEX = 5;
        public const int MONITOR_SETTING_TAB_INDEX = 6;
        public const int LOBBY_SETTING_TAB_INDEX = 7;
        public const int LANGUAGE_SETTING_TAB_INDEX = 8;

        /// <summary>
        /// The lift tab indices start again at 0, so they count a separate set of tabs. A value
        /// from this group means a different page than the same number in the group above.
        /// </summary>
        public const int LIFT_CONFIG_TAB_INDEX = 0;
        public const int LIFT_LOBBY_TAB_INDEX = 1;
        public const int LIFT_SETTING_TAB_INDEX = 2;

        /// <summary>
        /// These defaults are one room monitor and zero doors. Both fall inside
        /// INPUT_MINIMUM_MONITOR to INPUT_MAXIMUM_MONITOR (1 to 5) and INPUT_MINIMUM_DOOR to
        /// INPUT_MAXIMUM_DOOR (0 to 1).
        /// </summary>
        public const bool CHECK_ROOM_DEFAULT = true;
        public const int MONITOR_IN_ROOM_DEFAULT = 1;
        public const int DOOR_IN_ROOM_DEFAULT = 0;

        // Other
        public const string COMMON_SETTING_TABS_NAME = "Common Setting";
        /// <summary>
        /// The leading space lets it be appended straight after a name, for example "A" +
        /// BUILDING_TABS_NAME gives "A Building".
        /// </summary>
        public const string BUILDING_TABS_NAME = " Building";
        public const string COMMON_BUILDING_NAME = "Common";
        public const string LINE_SEGMENT = "-- -- -- -- --";
        /// <summary>
        /// A single space rather than an empty string: a cell with it looks blank, but
        /// String.IsNullOrEmpty returns false for it.
        /// </summary>
        public const string LIFT_NA = " ";
        public const string LIFT_ID_INITIAL = "0";

        // 共有で使うストリング定義
        public const string LOADING_DATA_CAPTION = "Loading data ...";

        public const string WRITING_DATA_CAPTION = "Saving data ...";

        public const string MSG_CONFIRM_SAVE_DATA = "Will you save the data of this form? ";

        /// <summary>
        /// Six two-digit hex pairs joined by five colons make 17 characters, the same layout a
        /// typed MAC address is expected to have.
        /// </summary>
        public const string MAC_ADDR_DEFAULT = "00:00:00:00:00:00";

        /// <summary>
        /// These pairs only give names to true and false. The compiler treats a constant from one
        /// pair the same as one from another pair, so passing the wrong pair's name still compiles
        /// and runs.
        /// </summary>
        public const bool NEW_DATA = true;
        public const bool IMPORT_DATA = false;
        public const bool STATE_SAVE = true;       // ビルディング状態：セーブ済
        public const bool STATE_NOT_SAVE = false;   // ビルディング状態：未セーブ
        public const bool START_CREATE_BUILDING_NUMBER = true;
        public const bool NO_CREATE_BUILDING_NUMBER = false;
        public const bool BUILDING_FOCUS = true;
        public const bool BUILDING_NO_FOCUS = false;
        public const bool REVERT_VALUE = true;
        public const bool KEEP_VALUE = false;

        // プロジェクトファイルフォーマットで使う定数
        public const string P_DATE_TIME_FORMAT = "dd/MM/yyyy";
        /// <summary>
        /// In .NET custom date formats '/' stands for the current culture's date separator, so
        /// P_DATE_TIME_FORMAT can produce dots or dashes unless an invariant culture is passed. The
        /// two formats also put the day and the year in opposite positions, so text written with
        /// one cannot be parsed with the other.
        /// </summary>
        public const string DATA_PRINT_DATE_FORMAT = "yyyy-MM-dd";
        public const string P_COL_PROJECT_NAME = "Project Name";
        public const string P_COL_DATE_PROJECT = "Last Save";
        public const int P_COL_WIDTH = 150;
        /// <summary>
        /// Leading space, so it can follow a project name directly when the two are joined.
        /// </summary>
        public const string P_REVISION_STRING = " Revision";

        //受電テーブルの"該当なし"表示を判別するための値
        public const int INSUFFICIENT_NUMBER = 9700;

        public const int LOBBY_STARTING_EXTENSION_CODE = 97010;

        public const int MIN_EXTSION_CODE_NEXT_FLOOR = 98999;

        public const string DEFAULT_VOICE_MAIL_NUMBER = "97001";

        /// <summary>
        /// The codes are numbered 1 to 5 with no 0, so an int left at its default value matches
        /// none of them.
        /// </summary>
        public const int WRITE_CSV_INVIDIDUAL_SENSOR = 1;
        public const int WRITE_CSV_INVIDIDUAL_ARM = 2;
        public const int WRITE_CSV_INVIDIDUAL_CALL_CENTER = 3;
        public const int WRITE_CSV_INVIDIDUAL_LOBBY_DOOR = 4;
        public const int WRITE_CSV_INVIDIDUAL_IPC = 5;

        /// <summary>
        /// These names carry no extension, unlike the setting file names further down;
        /// CSV_EXTENSION holds the ".csv" suffix separately.
        /// </summary>
        public const string CSV_DETAIL_DEVICE_EACH_ROOM = "Detail_Device_For_Room";
        public const string CSV_DETAIL_DEVICE_NO_ROOM = "Detail_Device_For_No_Room";
        public const string CSV_INVIDIDUAL_SENSOR_FILE_NAME = "Individual_Sensor_For_Monitor";
        public const string CSV_INVIDIDUAL_ARM_FILE_NAME = "Individual_ARM_For_Monitor";
        public const string CSV_INVIDIDUAL_CALL_CENTER_FILE_NAME = "Individual_Call_Center_For_Monitor";
        public const string CSV_INVIDIDUAL_LOBBY_DOOR_FILE_NAME = "Individual_Lobby_Door_For_Monitor";
        public const string CSV_INVIDIDUAL_IPC_FILE_NAME = "Individual_IPC_For_Monitor";

        public const string CSV_EXTENSION = ".csv";
        public const string STR_ZERO = "0";
        public const string JSON_EXTENSION = ".json";

        #region Dialog results and device types
        /// <summary>
        /// These are the tool's own numbers and differ from System.Windows.Forms.DialogResult,
        /// where Yes is 6 and No is 7, so the two must not be cast into each other.
        /// </summary>
        public const int DIALOG_YES = 1;
        public const int DIALOG_NO = 2;
        /// <summary>
        /// The device type codes run 0 to 4 without gaps. A lobby station has two codes, one for
        /// the normal kind and one for the server kind.
        /// </summary>
        public const int DEV_LOBBY_STATION_NORMAL = 0;
        public const int DEV_LOBBY_STATION_SERVER = 1;
        public const int DEV_DOOR_STATION = 2;
        public const int DEV_ROOM_MONITOR = 3;
        public const int DEV_CONTROL_BOX = 4;
        #endregion

        #region Server
        ////////////////////////////////////
        //// Server
        ///caption label for label
        public const string CAP_GENERATE_DATA = "Generating data...";
        public const string CAP_INIT_DATA = "Initiating data...";
        public const string CAP_FTP_STARTING = "Starting FTP server...";
        /// <summary>
        /// The site name and the provider name share the same text.
        /// </summary>
        public const string FTP_SITE_NAME = "IPtoolFTP";
        public const string FTP_PROVIDER_NAME = "IPtoolFTP";

        ////////////////////////////////////
        //// Config
        public const string FTP_LIBRARY_NAME = "FtpServerLib.dll";
        public const string FILE_VERSION = "Version";
        /// <summary>
        /// Configuration does not read this constant: it builds its default path from its own
        /// "Config.xml" literal.
        /// </summary>
        public const string FILE_CONFIG_NAME = "Config";

        /// <summary>
        /// Configuration passes these names to XmlDocument.GetElementsByTagName, which matches
        /// element names exactly and with case, so they must be spelled exactly as in the XML file.
        /// Each element named COLLECTION_USER holds one entry, and entries are addressed by their
        /// order in the document.
        /// </summary>
        public const string COLLECTION_USER = "Users";
        public const string COLLECTION_IPADDRESS1 = "IPAddress1";
        public const string COLLECTION_IPADDRESS2 = "IPAddress2";
        public const string COLLECTION_MASTERPASSWORD = "MasterPassword";
        /// <summary>
        /// Configuration first finds the single element with this name and then looks for
        /// ELEMENT_VERSION inside it.
        /// </summary>
        public const string COLLECTION_VERSION = "[Version]";
        public const string COLLECTION_MAX_CONNECTION = "MaxConnections";

        /// <summary>
        /// These are looked up only inside one COLLECTION_USER element, and Configuration takes the
        /// first match found there.
        /// </summary>
        public const string ELEMENT_USERNAME = "UserName";
        public const string ELEMENT_PASSWORD = "Password";
        public const string ELEMENT_IPADDRESS = "IPAddress";
        public const string ELEMENT_SUBNETMASK = "SubnetMask";
        public const string ELEMENT_GATEWAY = "Gateway";
        /// <summary>
        /// Same text as COLLECTION_MASTERPASSWORD.
        /// </summary>
        public const string ELEMENT_MASTERPASSWORD = "MasterPassword";
        public const string ELEMENT_VERSION = "Version";

        public const string PASSWORD_MASTER = "abcd";

        public const int MAX_LOOP = 10;

        public const string VERSION_FILE_NAME = "Version.txt";
        public const string LOG_FILE_NAME = "Log_file.txt";

        // Main Form
        // Time Column
        public const string HLINE = "|";                                  // Task vertical line
        /// <summary>
        /// These four column headings go with the four dash runs in VLINE2, and HLINE is the
        /// separator between columns.
        /// </summary>
        public const string TASK = "Task";
        public const string STATUS = "Status";
        public const string TIME = "Time";
        public const string NOTE = "Note";

        /// <summary>
        /// Four dash runs joined by three '|' characters, one run under each heading TASK, STATUS,
        /// TIME and NOTE. A change to a column width has to be made here as well.
        /// </summary>
        public const string VLINE2 = "--------------------------------------------------------------------------------|--------|---------------------|-----------------------------------";
        public const string SPACE4 = "    ";
        public const string SPACE3 = "   ";
        public const string SPACE1 = " ";

        // Status Code
        public const string STR_OK = "OK";
        public const string STR_NG = "NG";

        // Event Viewer
        public const string STR_LOGSOURCE = "IPTool";
        /// <summary>
        /// In Windows event logging a source is registered to one log, so STR_LOGSOURCE and
        /// STR_LOGNAME belong together and have to change together.
        /// </summary>
        public const string STR_LOGNAME = "EventLogIPTool";
        #endregion

        // Room in Building
        public const int MIN_NUMBER_ROOM = 1;
        /// <summary>
        /// Floor and room limits of 99 fit in two decimal digits.
        /// </summary>
        public const int MAX_NUMBER_ROOM = 99;

        // Floor in Building
        public const int MIN_NUMBER_FLOOR = 1;
        public const int MAX_NUMBER_FLOOR = 99;
        /// <summary>
        /// Same value as INPUT_MAXIMUM_FLOOR_CASE_2_9_BUILDING; the two only agree while both are
        /// kept equal.
        /// </summary>
        public const int MAX_NUMBER_FLOOR_CASE_2_9_BUILDING = 69;

        // Building
        public const int MIN_NUMBER_BUILDING = 1;
        public const int MAX_NUMBER_BUILDING = 96;

        // CSV file
        public const string FOLDER_BUILDING = "Data_of_Building_";
        /// <summary>
        /// FOLDER_BUILDING ends in '_' so a building name can be appended, for example "A" gives
        /// "Data_of_Building_A". FOLDER_COMMON is already a complete folder name.
        /// </summary>
        public const string FOLDER_COMMON = "Common_Data_of_All_Building";

        //CF-ONLY
        public const string CSV_BUILDING_SETTING = "Building_Settings.csv";
        /// <summary>
        /// Unlike the names ending in '_', these setting file names already include ".csv" and are
        /// used as they are.
        /// </summary>
        public const string CSV_ROOM_SETTING = "Room_Settings.csv";

        public const string CSV_MONITOR_DOOR_SETTING = "Device_Settings_Room_Device.csv";
        public const string CSV_DEVICE_SETTING = "Device_Settings_Building_Device.csv";
        public const string CSV_OTHER_DEVICE_SETTING = "Device_Settings_Building_Other_Device.csv";
        public const string CSV_ROOM_NAME_SETTING = "Name_Settings_Room_Name.csv";
        public const string CSV_DEVICE_NAME_SETTING = "Name_Settings_Device_Name.csv";


        public const string CSV_LOBBY_SERVER_SETTING = "Lobby_Server_Settings.csv";


        public const string CSV_SENSOR_SETTING = "Sensor_Settings_Alarm_Settings.csv";
        public const string CSV_ARM_SETTING = "Sensor_Settings_ARM_Settings.csv";
        public const string CSV_CALL_OF_SENSOR_REACTION_AHEAD_SETTING = "Sensor_Settings_Call_Of_Sensor_Reaction_Ahead.csv";
        /// <summary>
        /// These two are name prefixes with no extension; a suffix still has to be appended to make
        /// a file name.
        /// </summary>
        public const string CSV_SENSOR_INDIVIDUAL_SETTING = "Individual_Sensor_";
        public const string CSV_ARM_INDIVIDUAL_SETTING = "Individual_Arm_";


        public const string CSV_CALL_CENTER_ON_MONITOR_SETTING = "Monitor_Settings_Call_Center_On_Monitor.csv";
        public const string CSV_LOBBY_DOOR_ON_MONITOR_SETTING = "Monitor_Settings_Lobby_Door_On_Monitor.csv";
        public const string CSV_IPC_ON_MONITOR_SETTING = "Monitor_Settings_IPC_On_Monitor.csv";
        public const string CSV_ROOM_MONITOR_CALL_SETTING = "Monitor_Settings_Room_In_Building_Of_RM_Call.csv";
        /// <summary>
        /// Name prefixes like the individual sensor and ARM ones; each ends in '_' and has no
        /// extension.
        /// </summary>
        public const string CSV_CALL_CENTER_ON_MONITOR_INVIDIDUAL_SETTING = "Individual_Call_Center_On_Monitor_";
        public const string CSV_LOBBY_DOOR_ON_MONITOR_INVIDIDUAL_SETTING = "Individual_Lobby_Door_On_Monitor_";
        public const string CSV_IPC_ON_MONITOR_INVIDIDUAL_SETTING = "Individual_IPC_On_Monitor_";

        public const string CSV_RECEPTION_CALL_FORM_LOBBY = "Lobby_Settings_Reception_Call_Form_Lobby.csv";
        public const string CSV_DOOR_CALL_FORM_LOBBY = "Door_Settings_Connect_Call_Center.csv";
        public const string CSV_DOOR_ROOM_FORM_LOBBY = "Door_Settings_Connect_Room_Calling.csv";

        public const string CSV_CALL_CENTER_ON_LOBBY = "Lobby_Settings_Call_Center_On_Lobby.csv";
        public const string CSV_LOBBY_STATION_CALL_SETTING = "Lobby_Settings_Room_In_Building_Of_LS_Call.csv";
        public const string CSV_ROOM_MONITOR_EXTENSION = "Room_Monitor_Extension.csv";
        /// <summary>
        /// Most device kinds have the same set of three files, one each for extension, IP address
        /// and MAC address. The SIP phone, IP camera and NVR have only the extension and IP address
        /// files.
        /// </summary>
        public const string CSV_DOOR_PHONE_EXTENSION = "Door_Station_Extension.csv";
        public const string CSV_LOBBY_STATION_EXTENSION = "Lobby_Station_Extension.csv";
        public const string CSV_DOOR_STATION_EXTENSION = "Other_Door_Station_Extension.csv";

        public const string CSV_SIP_PHONE_EXTENSION = "Sip_Phone_Extension.csv";

        public const string CSV_IP_CAMERA_EXTENSION = "IP_Camera_Extension.csv";
        public const string CSV_NVR_EXTENSION = "NVR_Extension.csv";

        public const string CSV_ROOM_MONITOR_IPADDRESS = "Room_Monitor_IPaddress.csv";
        public const string CSV_DOOR_PHONE_IPADDRESS = "Door_Station_IPaddress.csv";
        public const string CSV_LOBBY_STATION_IPADDRESS = "Lobby_Station_IPaddress.csv";
        public const string CSV_DOOR_STATION_IPADDRESS = "Other_Door_Station_IPaddress.csv";
        public const string CSV_SIP_PHONE_IPADDRESS = "Sip_Phone_IPaddress.csv";
        public const string CSV_IP_CAMERA_IPADDRESS = "IP_Camera_IPaddress.csv";
        public const string CSV_NVR_IPADDRESS = "NVR_IPaddress.csv";

        public const string CSV_ROOM_MONITOR_MACADDRESS = "Room_Monitor_MACaddress.csv";
        public const string CSV_DOOR_PHONE_MACADDRESS = "Door_Station_MACaddress.csv";
        public const string CSV_LOBBY_STATION_MACADDRESS = "Lobby_Station_MACaddress.csv";
        public const string CSV_DOOR_STATION_MACADDRESS = "Other_Door_Station_MACaddress.csv";

        public const string CSV_CONTROLBOX_DHCP_LANGUAGE = "ControlBox_DHCP_Language_Settings.csv";

        public const string CSV_LOBBY_TELEPHONE_BOOK = "_Telephone_Book.csv";//Lobby_Name + CSV_LOBBY_TELEPHONE_BOOK

        public const string CSV_LOBBY_STATION_OPTION = "Lobby_Station_Option.csv";
        public const string CSV_DOOR_STATION_OPTION = "Door_Station_Option.csv";
        public const string CSV_ROOM_MONITOR_OPTION = "Room_Monitor_Option.csv";

        #region Options Constants

        /// <summary>
        /// Same numbers as MIN_LIGHT_SENSITIVITY and MAX_LIGHT_SENSITIVITY.
        /// </summary>
        public const int LIGHT_SENSITIVITY_MIN = 0;
        public const int LIGHT_SENSITIVITY_MAX = 255;
        public const int DEFAULT_OPTION_FORM_INTEGER_MIN = 0;
        /// <summary>
        /// Equal to int.MaxValue, so adding anything to it in an unchecked context wraps around to
        /// a negative number.
        /// </summary>
        public const int DEFAULT_OPTION_FORM_INTEGER_MAX = int.MaxValue;
        /// <summary>
        /// This range starts at 0 and ends at 999999, the largest six-digit number.
        /// </summary>
        public const int COMMAND_MIN = 0;
        public const int COMMAND_MAX = 999999;
        /// <summary>
        /// PORT_MIN to PORT_MAX covers every non-zero port; UPDATE_PERIOD_MIN and UPDATE_PERIOD_MAX
        /// repeat MIN_UPDATE_PERIOD and MAX_UPDATE_PERIOD.
        /// </summary>
        public const int PORT_MIN = 1;
        public const int PORT_MAX = 65535;
        public const int UPDATE_PERIOD_MIN = 1;
        public const int UPDATE_PERIOD_MAX = 30;

        public const int SCREENSAVER_TIME_MIN = 1;
        public const int SCREENSAVER_TIME_MAX = 60;

        public const int UNLOCK_RESPONDING_INTERVAL_MIN = 1;
        public const int UNLOCK_RESPONDING_INTERVAL_MAX = 20;
        public const int UNLOCK_PERIOD_MIN = 1;
        public const int UNLOCK_PERIOD_MAX = 20;


        /// <summary>
        /// A limit on the number of characters, not bytes.
        /// </summary>
        public const int MAX_NUMBER_OF_CHARACTER_OF_USERNAME = 15;
        public const int RINGING_TIME_OF_SENSOR_MIN = 1;
        public const int RINGING_TIME_OF_SENSOR_MAX = 60;
        /// <summary>
        /// Starts above 1024, so web ports 1 to 1024 are rejected even though PORT_MIN allows them
        /// elsewhere.
        /// </summary>
        public const int WEB_PORT_MIN = 1025;
        public const int WEB_PORT_MAX = 65535;

        /// <summary>
        /// There is one option file per device type, in XML form here and in binary form in the
        /// group below, plus one shared common option file.
        /// </summary>
        public const string LOBBY_STATION_OPTION_FILE_NAME = "LobbyStationOption.xml";
        public const string DOOR_STATION_OPTION_FILE_NAME = "DoorStationOption.xml";
        public const string ROOM_MONITOR_OPTION_FILE_NAME = "RoomMonitorOption.xml";

        public const string LOBBY_STATION_OPTION_BIN_FILE_NAME = "LobbyStationOption.bin";
        public const string DOOR_STATION_OPTION_BIN_FILE_NAME = "DoorStationOption.bin";
        public const string ROOM_MONITOR_OPTION_BIN_FILE_NAME = "RoomMonitorOption.bin";
        public const string COMMON_OPTION_BIN_FILE_NAME = "CommonOption.bin";

        public const string WRITTEN_MAC_BIN_FILE_NAME = "WrittenMac.bin";

        public const string PASS_OLD_BACKUP_ONVIF_BIN = "OldOnvifPassword.bin";
        public const string PASS_OLD_SIP_BIN = "OldSipPassword.bin";

        /// <summary>
        /// The Old* binary names and the CSV backup names below come in pairs: extensions, IP
        /// addresses, and the two kinds of password.
        /// </summary>
        public const string LIST_OLD_EXTENSION_BIN = "OldExtension.bin";
        public const string LIST_OLD_IP_BIN = "OldIP.bin";

        public const string PASS_BACKUP_SIP = "SipPassword.csv";

        public const string PASS_BACKUP_OLD_RTSP = "OldRtspPassword.csv"; //Saving Old Rtsp Password, temporary keeping MAC address and ICD code at next line of header

        public const string PASS_BACKUP_ONVIF = "OnvifPassword.csv";

        public const string LIST_BACKUP_EXTENSION = "Extension.csv";
        public const string LIST_BACKUP_IP = "IP.csv";

        public const string LIST_TABLE_IP = "IP_Table.csv";

        public const string LAST_IP_EXTENSION = "LastIPExtension.bin";
        #endregion Options Constants



        #region Export_file_constant

        /// <summary>
        /// The trailing space makes "Building " + "A" read "Building A"; STR_BUILDING_HEAD and
        /// STRING_BUILDING_SPACE hold the same text.
        /// </summary>
        public const string COM_BUILDING_HEAD = "Building ";

        /// <summary>
        /// Text written where no MAC address has been entered, so it must never be read back as an
        /// address.
        /// </summary>
        public const string COM_MAC_NOT_SET = "Input MAC";

        public const int COM_AES_TYPE = 256;
        #endregion Export_file_constant

        #region Barcode Reader

        /// <summary>
        /// for shipment to distinguish the barcode device type.
        /// </summary>
        public const int BARCODE_DEV_TYPE_COM = 1;

        /// <summary>
        /// for shipment to distinguish the barcode device type.
        /// </summary>
        public const int BARCODE_DEV_TYPE_HID = 2;
        #endregion

        #region Firmware constants

        public const int DELAY_TIME_FOR_SELECT = 100;

        /// <summary>
        /// These repeat MAX_NUMBER_FLOOR, MAX_NUMBER_FLOOR_CASE_2_9_BUILDING and MAX_NUMBER_ROOM,
        /// and agree with them only while the values are kept equal.
        /// </summary>
        public const int INPUT_MAXIMUM_FLOOR = 99;

        public const int INPUT_MAXIMUM_FLOOR_CASE_2_9_BUILDING = 69;

        public const int INPUT_MAXIMUM_ROOM = 99;

        public const int INPUT_MINIMUM_MONITOR = 1;

        /// <summary>
        /// Same 1 to 5 monitor range as MAX_MONITOR_IN_ROOM.
        /// </summary>
        public const int INPUT_MAXIMUM_MONITOR = 5;

        public const int INPUT_MAXIMUM_ICDG = 256;

        public const int INPUT_MINIMUM_DOOR = 0;

        /// <summary>
        /// At most one door per room, and none is allowed.
        /// </summary>
        public const int INPUT_MAXIMUM_DOOR = 1;

        public const int INPUT_MAXIMUM_FLOOR_EACH_BUILDING = 9;

        public const int MAXIMUM_LOBBY_TOTAL = 100;

        public const int MAXIMUM_TERMINAL_TOTAL = 50;

        public const int MAXIMUM_IPC_TOTAL = 500;

        /// <summary>
        /// With a control box the device total limit is 2000, ten times the 200 allowed without
        /// one.
        /// </summary>
        public const int MAXIMUM_DEVICE_TOTAL_CONTROLBOX = 2000;

        public const int MAXIMUM_DEVICE_TOTAL_NO_CONTROLBOX = 200;

        public const int MAXIMUM_CALLCENTER_EACH_BUILDING = 18;

        public const int MAXIMUM_LOBBY_DOOR_EACH_BUILDING = 8;

        /// <summary>
        /// A second per-building limit, one lower than MAXIMUM_LOBBY_DOOR_EACH_BUILDING.
        /// </summary>
        public const int MAXIMUM_LOBBY_DOOR_EACH_BUILDING_SEVEN = 7;

        public const int MAXIMUM_IPC_EACH_BUILDING = 32;

        public const int MAXIMUM_USER = 17;

        /// <summary>
        /// Three characters hold both the letter names "A" to "F" and a number with a suffix such
        /// as "13A", which HELP_HEADER_BUILDING_NAME gives as examples.
        /// </summary>
        public const int MAXIMUM_BUILDING_NAME_LENGTH = 3;

        public const int MAXIMUM_DEVICE_NAME_LENGTH = 10;

        public const int MAXIMUM_ROOM_NAME_LENGTH = 8;

        public const int NUMBER_CUSTOM_CONTROL_SHOWING = 20;

        public const int NUMBER_ROWS_DEVICE_SETTING_SHOWING = 200;

        /// <summary>
        /// A prefix, so something has to follow it, for example "Lobby_" + "1" gives "Lobby_1".
        /// </summary>
        public const string LOBBY_DEVICE_STRING = "Lobby_";

        /// <summary>
        /// Type selectors that go with the character sets ALPHANUMBERIC_CHARACTER and
        /// NUMBERIC_CHARACTER below.
        /// </summary>
        public const int ALPHANUMERIC_TYPE = 0;

        public const int NUMERIC_TYPE = 1;

        public const int BTN_EQUIPMENT_SETTING = 0;

        public const int BTN_ADD_DELETE_DEVICE = 1;

        /// <summary>
        /// CHAR_SHIFT_DASH is the underscore character, not a hyphen.
        /// </summary>
        public const char CHAR_TAB = '\t';

        public const char CHAR_NEW_LINE = '\n';

        public const char CHAR_COLON = ':';

        public const char CHAR_SHIFT_DASH = '_';

        /// <summary>
        /// The extensions include the leading dot so they can be appended directly, for example
        /// "data" + STR_ZIP_EXTENSION gives "data.zip".
        /// </summary>
        public const string STR_TEXT_EXTENSION = ".txt";

        public const string STR_ZIP_EXTENSION = ".zip";

        /// <summary>
        /// D2 and D3 pad with leading zeros to at least two and three digits. With arguments 1, 5
        /// and 12 the key is "01#05#012". A value wider than its field is not cut, so 123 in a D2
        /// field stays "123", and keys stay distinct only while each value fits its width.
        /// </summary>
        public const string STR_ROOM_KEY_FORMAT = "{0:D2}#{1:D2}#{2:D3}";

        /// <summary>
        /// No padding here, so the arguments 3 and 7 give "3#7". The '#' keeps the two parts apart.
        /// </summary>
        public const string STR_LIFTID_KEY_FORMAT = "{0}#{1}";

        public const int ZOOM_STEP = 5;

        public const int DEFAULT_HEADER_ROWS = 4;

        public const int DEFAULT_ZOOM_X = 2;

        public const int DEFAULT_ZOOM_Y = 4;

        public const string STR_ERR = "Error";
        public const string STR_INFO = "Information";
        public const string STR_WARNING = "Warning";
        /// <summary>
        /// Character code 8 is backspace, which a KeyPress handler receives as '\b'. A filter that
        /// allows only the characters of a set has to let this code through, or deleting stops
        /// working.
        /// </summary>
        public const int ASCII_BACKSPACE = 8;

        /// <summary>
        /// System.Drawing.Color is a struct that cannot be const, so these are static readonly
        /// values built once from RGB triples, for example (0, 176, 240) for the cyan one.
        /// </summary>
        public static readonly Color CAYAN_EDIT_COLOR = Color.FromArgb(0, 176, 240);
        public static readonly Color GREEN_EDIT_COLOR = Color.FromArgb(146, 208, 80);
        public static readonly Color YELLOW_EDIT_COLOR = Color.FromArgb(255, 255, 0);
        public static readonly Color ORANGE_EDIT_COLOR = Color.FromArgb(255, 192, 0);
        public static readonly Color WHITE_EDIT_COLOR = Color.FromArgb(255, 255, 255);
        public static readonly Color RED_EDIT_COLOR = Color.Red;
        public static readonly Color WRITTEN_COLOR = Color.DarkGreen;

        /// <summary>
        /// 26 upper-case letters, 26 lower-case letters and 10 digits make 62 allowed characters;
        /// NUMBERIC_CHARACTER is the 10-digit subset.
        /// </summary>
        public const string ALPHANUMBERIC_CHARACTER = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
        public const string NUMBERIC_CHARACTER = "0123456789";

        /// <summary>
        /// Short and long forms come in pairs for each device kind, so code can show either form of
        /// the same name.
        /// </summary>
        public const string STR_RM_SHORT = "RM";
        public const string STR_RM_LONG = "Room Monitor";
        public const string STR_LS_SHORT = "LS";
        public const string STR_LS_LONG = "Lobby Station";
        public const string STR_DS_SHORT = "DS";
        public const string STR_DS_LONG = "Door Station";

        public const string STR_SRM_SHORT = "SRM";
        public const string STR_SRM_LONG = "Sub Room Monitor";
        public const string STR_DSR_SHORT = "DSR";
        public const string STR_DSR_LONG = "Door Station for Room";
        #endregion Firmware constants
        #region Sensor Settings constant

        public const bool PRESENCE_FALSE = false;
        public const bool PRESENCE_TRUE = true;

        /// <summary>
        /// SENSOR_DOORBELL holds the same text as STR_DOOR_BELL.
        /// </summary>
        public const string SENSOR_URGENCY = "Urgency";
        public const string SENSOR_EMERGENCY = "Emergency";
        public const string SENSOR_DOORBELL = "Door Bell";

        /// <summary>
        /// Three fixed alarm types plus Alarm4 to Alarm6 make six, the count in MAX_ALARM_SETTING.
        /// </summary>
        public const int FIXED_ALARM_SETTING_TYPE_COUNT = 3;
        #endregion Sensor Settings constant
        #region Monitor Settings constant

        /// <summary>
        /// TYPE_NO is also the first entry of ARRAY_ALARM_SETTING_TYPE.
        /// </summary>
        public const string TYPE_NO = "NO";
        /// <summary>
        /// Two delays separated by '/', matching the separate entry and exit delays that
        /// HELP_HEADER_DELAY describes; both start at zero seconds.
        /// </summary>
        public const string DELAY_TIME = "0s/0s";
        /// <summary>
        /// Same text as STR_OFF and STR_ON further down.
        /// </summary>
        public const string STRING_OFF = "OFF";
        public const string STRING_ON = "ON";
        /// <summary>
        /// There are four arm mode labels, the count in MAX_ARM_SETTING.
        /// </summary>
        public const string STRING_ARM_IN = "AT HOME";
        public const string STRING_ARM_OUT = "OUT";
        public const string STRING_ARM_SLEEP = "SLEEP";
        public const string STRING_ARM_CUSTOM = "CUSTOM";
        public const string NAME_CALL_CENTER = "Call Center";

        /// <summary>
        /// The head is placed before a name and the tail after it: "Building " + "A" gives
        /// "Building A", and "A" + " building" gives "A building".
        /// </summary>
        public const string STR_BUILDING_HEAD = "Building ";
        public const string STR_BUILDING_TAIL = " building";

        public const int DEFAULT_CONTROL_Y_LOCATION = 62;
        public const int DEFAULT_CONTROL_X_SPACE_LOCATION = 30;
        #endregion Monitor Settings constant
        #region Sensor Settings constant

        /// <summary>
        /// A selected list position maps to seconds, for example index 3 gives 90; the values stay
        /// in ascending order.
        /// </summary>
        public static readonly int[] ARRAY_TIME = new int[]
        {
            10,        // 10 sec
			30,        // 30 sec
			60,        // 60 sec
			90,        // 90 sec
			120        // 120 sec
		};

        // --------9/26/2017: Update new sensor name list-------------
        public const string STR_IR = "IR";
        public const string STR_GAS_SENSOR = "Gas Sensor";
        public const string STR_SENSOR = "Sensor";
        public const string STR_DOOR_SENSOR = "Door Sensor";
        public const string STR_STOLEN_ALARM = "Stolen Alarm";
        public const string STR_PERIMETER_ALARM = "Perimeter";
        public const string STR_DOOR_BELL = "Door Bell";
        public const string STR_WATER_LEAK = "Water Leak";

        /// <summary>
        /// The order of this array defines the index of each sensor type: 0 is STR_IR and 7 is
        /// STR_WATER_LEAK. Inserting an entry shifts every later index. The readonly modifier fixes
        /// only the array reference, so any code can still overwrite elements for the whole
        /// process.
        /// </summary>
        public static readonly string[] ARRAY_SENSOR_TYPE = new string[]
        {
            STR_IR,
            STR_GAS_SENSOR,
            STR_SENSOR,
            STR_DOOR_SENSOR,
            STR_STOLEN_ALARM,
            STR_PERIMETER_ALARM,
            STR_DOOR_BELL,
            STR_WATER_LEAK
        };
        /// <summary>
        /// Alarm n sits at row n-1 and column n: Alarm4 is at ROW_ALARM4 3 and COLUMN_ALARM4 4, and
        /// the same holds for 5 and 6.
        /// </summary>
        public const string STRING_ALARM4 = "Alarm4";
        public const string STRING_ALARM5 = "Alarm5";
        public const string STRING_ALARM6 = "Alarm6";

        public const string STR_INSTANT = "No-Delay Alarm";
        public const string STR_DELAY = "Delay Alarm";
        public const string STR_BY_PASS = "Off(Once)";
        public const string STR_REMOVE = "Off";
        public const string STR_ON = "ON";
        public const string STR_OFF = "OFF";
        /// <summary>
        /// In SendKeys notation '^' stands for the CTRL key, so these two strings mean Ctrl+C and
        /// Ctrl+V.
        /// </summary>
        public const string STR_KEY_COPY = "^c";
        public const string STR_KEY_PASTE = "^v";

        /// <summary>
        /// The positions are 0 no-delay, 1 delay, 2 off once and 3 off; selections are stored by
        /// this order.
        /// </summary>
        public static readonly string[] ARRAY_ALARM_TIMING = new string[]
        {
            STR_INSTANT,
            STR_DELAY,
            STR_BY_PASS,
            STR_REMOVE
        };

        /// <summary>
        /// Index 0 is NO, normally open, and index 1 is NC, normally closed, as HELP_HEADER_NO_NC
        /// explains.
        /// </summary>
        public static readonly string[] ARRAY_ALARM_SETTING_TYPE = new string[]
        {
            TYPE_NO,
            "NC"
        };
        #endregion Sensor Settings constant

        #region Monitor Settings constant
        // for Base.exe
        public static readonly string[] ARRAY_DEVICE_EQUIPMENT_NAME = new string[]
        {
            "Lobby Station",
            NAME_CALL_CENTER,
            NAME_IPC,
            NAME_NVR,
            "Door Station",
            NAME_PHONE
        };
        #endregion Monitor Settings constant

        #region Language Settings constant
        // Language list
        public const string LANGUAGE_ENGLISH = "English";

        /// <summary>
        /// Seven entries; index 0 is "English", the same text as LANGUAGE_ENGLISH.
        /// </summary>
        public static readonly string[] ARRAY_LANGUAGE = new string[]
        {
            "English",
            "French",
            "Italy",
            "Germany",
            "Spanish",
            "Dutch",
            "Arabic"
        };
        #endregion Language Settings constant

        public const string STRING_CALL = "Call";

        /// <summary>
        /// Same text as STR_LS_LONG.
        /// </summary>
        public const string NAME_LOBBY = "Lobby Station";

        public const string STRING_TOTAL_DEVICE = "Total: ";
        public const string ASTERICK_MASK = "*";
        public const string STRING_COMPLETE = "Complete";
        /// <summary>
        /// A relative path, so it is resolved against the current working directory when the file
        /// is opened, not against the folder of the program.
        /// </summary>
        public const string LINK_FILE_START = "Resource\\star.ico";
        public const string STRING_NEXT = "Next";
        public const string NEXT_IMAGE = "btnNext.Image";

        /// <summary>
        /// The leading and trailing spaces let these chain: "Building: " + "A" + " Floor: " + "3"
        /// gives "Building: A Floor: 3".
        /// </summary>
        public const string STRING_BUILDING_COLON = "Building: ";
        public const string STRING_FLOOR_COLON = " Floor: ";
        public const string STRING_ROOM_COLON = " Room: ";
        public const string STRING_EQUIPMENT_COLON = " Equipment: ";
        public const string STRING_DEVICETYPE_COLON = "Device type: ";
        public const string STRING_NAME_COLON = "Name: ";
        public const string STRING_IN_LOBBY_OF = " in Lobby Number of ";
        public const string STRING_IN_CALL_CENTER_OF = " in Call Center of ";
        public const string STRING_IN_IPC_OF = " in IPC of ";
        public const string STRING_MAXIMUM_ROOM_COLON = " Maximum Room: ";
        public const string STRING_COMMON = "Common ";
        public const string STRING_INPUT_BUILDING_ROW = "Input BuildingName at Row ";
        public const string STRING_NUMBER_OF_FLOOR = "Number of Floor in Building ";
        public const string STRING_NUMBER_OF_ROOM = "Number of Room ";
        public const string STRING_CURRENT_TOTAL = "Current Total: ";
        public const string STRING_CURRENT_GROUP_NUMBER = "Group Numbers: ";
        public const string STRING_LOBBY = "Lobby";
        public const string STRING_IPC = "IPC";
        public const string STRING_NVR = "NVR";
        public const string STRING_DOOR = "Door";
        public const string STRING_PHONE = "Phone";
        public const string UNDERLINE = "_";

        /// <summary>
        /// ARRAY_DEVICE_EQUIPMENT_NAME reads NAME_IPC, NAME_NVR and NAME_PHONE. Because they are
        /// const, the compiler fixes their values, so the array gets them even though it is
        /// declared before them.
        /// </summary>
        public const string NAME_IPC = "IP Camera";
        public const string NAME_NVR = "NVR";
        #region STR
        /// <summary>
        /// Same text as STR_DS_LONG; NAME_PHONE is the same text that ARRAY_DEVICE_EQUIPMENT_NAME
        /// uses for phones.
        /// </summary>
        public const string NAME_DOOR = "Door Station";
        public const string NAME_PHONE = "SIP Phone";
        /// <summary>
        /// The group numbers are strings, not ints, so they can be compared with text read from
        /// files without parsing.
        /// </summary>
        public const string GROUP_SIP_SERVER = "1";
        public const string GROUP_RM = "2";
        public const string GROUP_LS = "3";

        /// <summary>
        /// Zero-based grid positions for the three configurable alarms; the rows start at 3 because
        /// rows 0 to 2 come before them.
        /// </summary>
        public const int ROW_ALARM4 = 3;
        public const int ROW_ALARM5 = 4;
        public const int ROW_ALARM6 = 5;
        public const int COLUMN_ALARM4 = 4;
        public const int COLUMN_ALARM5 = 5;
        public const int COLUMN_ALARM6 = 6;
        #endregion STR
        #region Rooms constants
        /// <summary>
        /// Built once, when the type is first used, from the current user's Personal (Documents)
        /// folder plus a fixed subfolder. It does not change if the environment changes later in
        /// the run.
        /// </summary>
        public static readonly string P_DEFAULT_PROJECT_FOLDER = Environment.GetFolderPath(
            Environment.SpecialFolder.Personal) + @"\PanasonicIPVideoIntercomSystem\Project";
        public const string ROOM_IN = "Room in ";
        #endregion Rooms constants

        #region Building constants
        public const string STRING_BUILDING = "Building";
        public const string STRING_BUILDING_SPACE = "Building ";
        public const string STRING_SPACE_BUILDING = " building";
        #endregion Building constants

        #region Monitor Settings constant
        // const define
        public const string STR_EMPTY = "";

        /// <summary>
        /// The two configuration type codes start at 1, like the CSV individual codes, so 0 matches
        /// neither.
        /// </summary>
        public const int LOBBY_STATION_CONFIG_TYPE = 1;
        public const int DOOR_STATION_CONFIG_TYPE = 2;

        public const int HEIGHT_ONE_ROW_DGV = 22;
        #endregion Monitor Settings constant

        #region Help Text

        // Help Text
        public const string HELP_BUILDING_FLOOR_CONFIG = "Input the number of buildings and rooms per floor to register room numbers.\nAfter necessary input, IP address and extension numbers will be assigned automatically.\nWhen additional buildings have been  built or the number of rooms have been changed, edit the setting from here.";
        public const string HELP_ADD_DEL_DEVICE = "Adding new device or Re-Setting existing device can be done.";
        public const string HELP_BATCH_SETTING = "Batch setting for all connected device can be done.\n(For individual setting of a specific device, use website setting.)";
        public const string HELP_PRINT_DATA = "You can print out current settings to refer to set other external devices (IP camera, SIP phone) \nwhich cannot be set up using this tool and requires individual setting.";
        /// <summary>
        /// Joining const strings with + is still a constant expression, so this is a single
        /// compile-time string; each "\n" starts a new line when the text is shown.
        /// </summary>
        public const string HELP_MAC_ROOM_SETTING = "Correlating the data created in previous step and devices. Specifically, there are two cases as follows." +
            "\n1) When devices have not been installed yet." +
            "\n->Input MAC address of all devices" +
            "\n(Correlation of the data and devices will be done in one shot.) " +
            "\n2)When devices have already been installed." +
            "\n->Input room number from each device at each location." +
            "\n(Correlation of the data and the device will be done individually.)";
        public const string HELP_GENERATE_DATA = "After step 1. and 2. , click here to generate a file to send to each device from PC.";
        public const string HELP_DOWNLOAD_DATA = "Click here to download the data to each device.\nBe sure to click here BEFORE turning on the power of each device.";
        public const string HELP_CONFIRM_DOWNLOAD_DATA = "You can check the result of the download. \nWhen it is NG, check power supply or LAN cable connection.";

        public const string HELP_STEP_BUILDING_SETTING = "\"Building Settings\" allows you to input basic information such as\nnumber of floor and maximum number of rooms per floor for each building.";
        /// <summary>
        /// The limit of six and "A" to "F" match ALPHABET_LIMIT and the letter codes 65 to 70 that
        /// start at BUILDING_NAME_ALPHA.
        /// </summary>
        public const string HELP_NUMBER_OF_BUILDING = "Up to 6 buildings, \"A\"-\"F\" is given automatically as building name.";
        /// <summary>
        /// "13A" fits MAXIMUM_BUILDING_NAME_LENGTH of three characters.
        /// </summary>
        public const string HELP_HEADER_BUILDING_NAME = "Up to 6 buildings   : building name \"A\"-\"F\"\n7 or more buildings: building number ( 1-99 , 13A)\nFor specific building name, input manually. ";
        public const string HELP_HEADER_BUILDING_FLOOR = "Input the actual number of floors \nwhether it is residential floor or not.";
        public const string HELP_HEADER_BUILDING_ROOM = "Input the maximum number of rooms per floor in the building.";

        public const string HELP_STEP_ROOM_SETTING = "\"Room Settings\" allows you to set up the number of rooms on each floor.";
        public const string HELP_HEADER_CHECK = "If there is no room on the floor, uncheck the check box.";
        public const string HELP_HEADER_ROOM_OF_FLOOR = "Input actual number of rooms on each floor.";

        public const string HELP_STEP_DEVICE_SETTING = "\"Device Settings\" allows you to input the number of devices \nin the system and to set up for each room.";

        public const string HELP_HEADER_COMMON_LOBBY = "Input the number of lobby station used commonly.";
        public const string HELP_HEADER_COMMON_CALL_CENTER = "Input the number of Call Centre used commonly.";
        public const string HELP_HEADER_COMMON_IPC = "Input the number of IP Camera used commonly.";
        public const string HELP_HEADER_COMMON_NVR = "Check when there is Network Video Recorder used commonly.";
        public const string HELP_HEADER_CONTROL_BOX = "Check when a Control Box is used as SIP server.";
        public const string HELP_HEADER_DHCP = "Check when DHCP is used (recommended).";
        public const string HELP_OTHER_DEVICE = "When there is Door Station or SIP phone for common use, set up from here.\n<NOTE>\n-\"Door Station 1\" calls Call Centre.\n-SIP phone set up in \"Other Device\" cannot be called from each room.";

        public const string HELP_HEADER_BUILDING_LOBBY = "Input the number of Lobby Station in this building.";
        public const string HELP_HEADER_BUILDING_CALL_CENTER = "Input the number of Call Centre for this building.";
        public const string HELP_HEADER_BUILDING_IPC = "Input the number of IP Camera for this building.";
        public const string HELP_HEADER_BUILDING_NVR = "Check when there is Network Video Recorder used for this building.";
        public const string HELP_HEADER_OTHER_COMMON_DOOR = "Input the number of Door Station used commonly.";
        public const string HELP_HEADER_OTHER_COMMON_SIP = "Input the number of SIP Phone used commonly.";
        public const string HELP_HEADER_OTHER_BUILDING_DOOR = "Input the number of Door Station used in this building.";
        public const string HELP_HEADER_OTHER_BUILDING_SIP = "Input the number of SIP Phone used in this building.";

        public const string HELP_STEP_NAME_SETTING = "\"Name Settings\" allows you to put a room number or name of the device.";

        public const string HELP_STEP_SENSOR_SETTING = "\"Sensor Settings\" allows you to set up sensors connected to Room Monitors. \nCommon setting for all monitors in the building and individual setting for each monitor are available.";
        public const string HELP_HEADER_NO_NC = "Setting of the signal logic for the sensor.\nNO: Normally Open \nNC: Normally Closed";
        public const string HELP_HEADER_DELAY = "Setting delay time for alarm.\nEntry delay and Exit delay can be set separately.";

        public const string HELP_STEP_RM_SETTING = "\"Monitor Setting\" allows you to select the devices to connect Room Monitor. \nCommon setting for all monitors in the building and individual setting for each monitor are available.";
        public const string HELP_HEADER_CALL_CENTER = "Common setting for all monitors in the building.\nSelect Call Centre to connect to the monitors.";
        public const string HELP_HEADER_LOBBY_DOOR = "Common setting for all monitors in the building.\nSelect Lobby/Door Station to connect to the monitors.";
        public const string HELP_HEADER_IP_CAMERA = "Common setting for all monitors in the building.\nSelect IP Camera to connect to the monitors.";
        public const string HELP_HEADER_CALL_PERMISSION = "Common setting for all monitors in this building.\nSelect  another building to enable room-to-room call from the room monitors in this building.";

        public const string HELP_STEP_LS_SETTING = "\"Lobby Settings\" allows you to select the devices to connect Lobby Station.";
        public const string HELP_HEADER_REP_CALL = "Select one Call Center phone to use as a Reception.";
        public const string HELP_HEADER_LOBBY_CALL = "Select Call Centre to call from Lobby Station.";
        public const string HELP_HEADER_LOBBY_RM = "Select Room Monitor to call from Lobby Station.";

        public const string HELP_STEP_LANGUAGE_SETTING = "\"Language Settings\" allows you to select a language for Lobby Station and Room Monitor.\nIndividual language setting is also possible from each Lobby Station or Room Monitor.";
        #endregion Help Text

        // Add this region of constant define.
        #region Server

        // FTP variable
        #region FTP

        public static readonly string ONE_STAR_STRING = "*";

        /// <summary>
        /// These FTP values are static readonly rather than const, so they are read at run time and
        /// cannot be used as switch case labels or attribute arguments.
        /// </summary>
        public static readonly string TWO_STARS_STRING = "**";

        /// <summary>
        /// Kept as const so that TWO_DIGITS_FORMAT_STRING below can copy it and switch or attribute
        /// code can still use the const form.
        /// </summary>
        public const string TWO_DIGITS_FORMAT = "00";

        public static readonly string ONE_DIGIT_FORMAT_STRING = "0";

        public static readonly string TWO_DIGITS_FORMAT_STRING = TWO_DIGITS_FORMAT;

        /// <summary>
        /// As a numeric format, 5.ToString("000") gives "005" and 5.ToString("00") gives "05";
        /// larger numbers keep all their digits.
        /// </summary>
        public static readonly string THREE_DIGITS_FORMAT_STRING = "000";

        /// <summary>
        /// The separator between the four parts of an IPv4 address, for example when parts are
        /// joined with string.Join.
        /// </summary>
        public static readonly string IP_DOT_STRING = ".";

        /// <summary>
        /// The leading backslash is there for direct string concatenation onto a folder path.
        /// Path.Combine treats "\..." as rooted and would drop the first path, so these values must
        /// not be passed to it as the second argument.
        /// </summary>
        public static readonly string DATA_FOLDER = @"\Generating data";

        public static readonly string CSV_FOLDER = @"\CSV";

        /// <summary>
        /// These folder names have no leading backslash, unlike DATA_FOLDER and CSV_FOLDER, so they
        /// suit Path.Combine.
        /// </summary>
        public static readonly string OPTION_FOLDER = "Setup_data";

        public static readonly string DATA_DOWNLOAD_FOLDER = "DataDL";

        public static readonly string FTP_RESULT_FOLDER = "Result";

        public static readonly string CONTROL_BOX_FOLDER = "ControlBox";

        public static readonly string LIFTSETTING_DATA_FOLDER = "LiftSetting";

        public static readonly string CSV_FILE_BUILDING_INFO = @"\building_info.csv";

        public static readonly string CSV_FILE_BUILDING_TERMINAL = @"\building_terminal.csv";

        public static readonly string CSV_FILE_CALL_CENTER_TERMINAL = @"\call_center_terminal.csv";

        public static readonly string CSV_FILE_COMMON_INFO = @"\common_info.csv";

        public static readonly string CSV_FILE_CONNECT_LOBBY = @"\connect_lobby.csv";

        public static readonly string CSV_FILE_USER_CONTAINER = @"\IPCB_User_Container.csv";

        public static readonly string CSV_FILE_SIP_EXT = @"\IPCB_Sip_Extension.csv";

        public static readonly string CSV_FILE_ICDG = @"\IPCB_Icd_Group_Member.csv";

        public static readonly string CSV_FILE_NUMBERING_PLAN = @"\IPCB_Numbering_Plan.csv";

        /// <summary>
        /// These four JSON names already end in ".json"; the names further down have no extension.
        /// </summary>
        public static readonly string JSON_FILE_CONNECT_LOBBY = @"\connect_lobby.json";

        public static readonly string JSON_FILE_BUILDING_INFO = @"\building_info.json";

        public static readonly string JSON_FILE_BUILDING_TERMINAL = @"\building_terminal.json";

        public static readonly string JSON_FILE_CALL_CENTER_TERMINAL = @"\call_center_terminal.json";

        /// <summary>
        /// No backslash and no extension, so they can only be used as part of a longer name.
        /// </summary>
        public static readonly string JSON_FILE_MONITOR_SETTING = "MonitorSetting";

        public static readonly string JSON_FILE_CALL_CENTER_PHONE_BOOK = "CallCenter";

        public static readonly string JSON_FILE_EXTENSION_NO_PHONE_BOOK = "ExtensionNo";

        /// <summary>
        /// Leading backslash but no extension, so they are appended to a folder path and still need
        /// a suffix.
        /// </summary>
        public static readonly string JSON_FILE_CONFIG_DATA = @"\ConfigData";

        public static readonly string JSON_FILE_PASSWORD = @"\AccessByPassword";

        public static readonly string JSON_FILE_IC_CARD = @"\AccessByCard";

        public static readonly string JSON_FILE_CALL_CENTER = @"\CallCenter";

        public static readonly string JSON_FILE_EXTENSION = @"\ExtensionNo";

        public static readonly string JSON_FILE_PHONE_BOOK = @"\Phonebook";

        public static readonly string JSON_FILE_SERVER_INFO = @"\ServerInformation";

        public static readonly string JSON_FILE_VTO_CAMERA = @"\Door&LobbyCamera";

        public static readonly string JSON_FILE_IP_CAMERA = @"\IPCCamera";

        public static readonly string JSON_FILE_LORVOLINLIFTINFO = @"\PanasonicLiftInfo";

        /// <summary>
        /// Computed once, when the type is first used, by calling ProgramFilesx86. If the
        /// environment variable it reads is missing, C# treats the null as empty, and the result is
        /// just the fixed subpath.
        /// </summary>
        public static readonly string ROOT_FOLDER_PATH
            = CMConstant.ProgramFilesx86() + @"\Panasonic\Lorvolin IP Video Intercom System Setup Tool\FTPData";

        /// <summary>
        /// Returns the 32-bit Program Files folder from the process environment, whatever the
        /// bitness of the running process.
        /// </summary>
        public static string ProgramFilesx86()
        {
            // IntPtr.Size is 8 in a 64-bit process. PROCESSOR_ARCHITEW6432 is set for a 32-bit
            // process running under WOW64 on 64-bit Windows. Either case means a 64-bit Windows,
            // where 32-bit programs live under ProgramFiles(x86).
            if (8 == IntPtr.Size
                || (!String.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432"))))
            {
                return Environment.GetEnvironmentVariable("ProgramFiles(x86)");
            }

            // On 32-bit Windows there is only one Program Files folder, so the plain ProgramFiles
            // variable is the answer.
            return Environment.GetEnvironmentVariable("ProgramFiles");
        }

        #endregion FTP

        #endregion Server

        public const int NUM_ONE = 1;

        /// <summary>
        /// Column indexes of the lift room grids: Room, Floor, Resident Floor Number, Common Floor
        /// Number.
        /// </summary>
        public const int PreprogramResidentFloorColIndex = 2;
        public const int PreprogramCommonFloorColIndex = 3;

        #region Chars
        /// <summary>
        /// Parentheses are the characters to reject, for example with IndexOfAny. Being readonly
        /// fixes only the array reference, so any caller can still change its elements.
        /// </summary>
        public static readonly char[] InvalidChar = { '(', ')' };
        #endregion
    }
}
