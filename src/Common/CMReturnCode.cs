/*
 * Holds this program's numeric return codes, the categories of its messages and the texts shown to
 * the user. Methods return one of the int constants, and MESSAGE_TABLE maps most of those codes to
 * a MessageInfo built from a category and a text, so one key lookup yields both what to say and
 * how to classify it. The constants are fixed at compile time. The only shared state is the static
 * table, which is built once during type initialization. A new constant has no text until a
 * matching table entry is added, and adding the same key twice makes that initialization fail.
 */
namespace PCtool.Common
{
    using System.Collections.Generic;

    /// <summary>
    /// Being a static class, it can never be instantiated. Const fields are copied into every
    /// calling assembly at compile time, so changing a value here reaches other assemblies only
    /// after they are recompiled; until then a stale caller returns the old number, which
    /// MESSAGE_TABLE may map to a different text or not at all. Reading a const does not run the
    /// type initializer; only touching MESSAGE_TABLE does.
    /// </summary>
    public static class CMReturnCode
    {
        /// <summary>
        /// Message categories, passed as the first argument of every MessageInfo in MESSAGE_TABLE.
        /// They are a numbering separate from the return codes, so MSG_TYPE_ERR and SUCCESS are
        /// both 0 and must not be compared with each other or stored in the same variable.
        /// </summary>
        public const int MSG_TYPE_ERR = 0;
        /// <summary>
        /// Category of purely informative entries, such as INF_SAVE_XML_SUCCESS,
        /// INF_PRINT_DATA_SUCCESS and INF_FTP_USER_FTP_HAS_EXIST. The INF_MESSAGE_* codes 1100 to
        /// 1104 are registered with MSG_TYPE_ERR instead. A code's category is therefore decided by
        /// its table entry, not by the prefix of its name.
        /// </summary>
        public const int MSG_TYPE_INFO = 1;
        /// <summary>
        /// Category used in the table only by the CFM_MESSAGE_* entries, whose texts are all
        /// questions; for example, CFM_MESSAGE_CLOSE reads "Do you want to close it?".
        /// </summary>
        public const int MSG_TYPE_WARN = 2;

        /// <summary>
        /// Success result. It has no entry in MESSAGE_TABLE, so looking up 0 with the dictionary
        /// indexer throws KeyNotFoundException, while TryGetValue returns false. Test for this
        /// value before fetching a message.
        /// </summary>
        public const int SUCCESS = 0;

        /// <summary>
        /// Generic failure and the only negative code. Like SUCCESS, it has no table entry, so it
        /// carries no text of its own.
        /// </summary>
        public const int ERR_COMMON = -1;
        /// <summary>
        /// Catch-all error whose entry tells the user to try again. It opens the 200 block of
        /// project-level codes 200 to 204; values 205 to 212 are unused.
        /// </summary>
        public const int ERR_UNKNOWN = 200;
        /// <summary>
        /// Table text "Can not get project information."; used when project data cannot be
        /// obtained.
        /// </summary>
        public const int ERR_PROJECT_CANNOT_GET_DATA = 201;
        /// <summary>
        /// Its entry reports a duplicated project name; unlike ERR_DUPLICATE_BUILDING_NAME (17), it
        /// lives in the 200 block.
        /// </summary>
        public const int ERR_PROJECT_DUPLICATE = 202;
        /// <summary>
        /// Its entry reports missing permission to create a project, as opposed to the
        /// directory-level ERR_CREATE_DIRECTORY_DENIED (2060).
        /// </summary>
        public const int ERR_PROJECT_CREATE_PERMISSION = 203;
        /// <summary>
        /// Its entry asks the user to choose another project name.
        /// </summary>
        public const int ERR_PROJECT_INVALID_NAME = 204;
        /// <summary>
        /// Codes 213 and 214 sit numerically beside the project codes, although their texts concern
        /// creating a zip file for the FTP server and refusing a second program instance.
        /// </summary>
        public const int ERR_CANNOT_ZIP_FILE = 213;
        /// <summary>
        /// Its entry tells the user to close the current program and re-run it, because only one
        /// instance is meant to run.
        /// </summary>
        public const int ERR_CANNOT_RUN_MANY_INSTANCE = 214;

        /// <summary>
        /// Codes 10 to 12 cover initializing, opening and closing the serial port of the barcode
        /// reader. Their texts each suggest a different next step: check the device, try again, or
        /// check its state.
        /// </summary>
        public const int ERR_SER_CANNOT_INIT = 10;
        public const int ERR_SER_CANNOT_OPEN = 11;
        public const int ERR_SER_CANNOT_CLOSE = 12;
        /// <summary>
        /// Code 13, whose text tells the user to connect a barcode reader because none was found.
        /// </summary>
        public const int ERR_BARCODE_CANNOT_FOUND = 13;

        /// <summary>
        /// Start of the cell validation codes 14 to 32. Most texts begin with "Out of range." and
        /// then state the allowed limit, so the number shown to the user is the one written in the
        /// table, not one computed from these constants.
        /// </summary>
        public const int ERR_DGV_COLUMN_WRONG_FORMAT = 14;
        /// <summary>
        /// Text asks for 1 to 99 floors. Two variants narrow this:
        /// ERR_DGV_COLUMN_OUT_OF_RANGE_FLOOR_CASE_2_9_BUILDING (56) asks for 1 to 69, and
        /// ERR_DGV_COLUMN_OUT_OF_RANGE_FLOOR_CASE_10_96_BUILDING (58) asks for 1 to 9. Pick the
        /// constant whose limit matches the check that failed.
        /// </summary>
        public const int ERR_DGV_COLUMN_OUT_OF_RANGE_FLOOR = 15;
        /// <summary>
        /// Text asks for 1 to 99 rooms. A value of 0 or 100 would call for this code if the check
        /// follows the text.
        /// </summary>
        public const int ERR_DGV_COLUMN_OUT_OF_RANGE_ROOM = 16;
        /// <summary>
        /// Its text, "Duplicated name. Please input name again.", does not mention buildings, so it
        /// reads the same wherever a name clashes.
        /// </summary>
        public const int ERR_DUPLICATE_BUILDING_NAME = 17;
        /// <summary>
        /// Text allows 1 to 5 for Monitor, the same limit that ERR_ADDITION_MONITOR_OUT_OF_RANGE
        /// (1201) states per room.
        /// </summary>
        public const int ERR_DGV_COLUMN_OUT_OF_RANGE_MONITOR = 18;
        /// <summary>
        /// Its text is built by appending the int 100 to a string. The concatenation runs once,
        /// when the table is built, producing "...maximum of Lobby : 100"; changing the limit means
        /// editing that literal in the table.
        /// </summary>
        public const int ERR_DGV_COLUMN_OUT_OF_MAX_LOBBY = 19;
        /// <summary>
        /// Its text is built the same way with 50, giving "...maximum of CallCenter : 50".
        /// </summary>
        public const int ERR_DGV_COLUMN_OUT_OF_MAX_TERMINAL = 20;
        /// <summary>
        /// Its text is built with 500, giving "...maximum of IPC : 500".
        /// </summary>
        public const int ERR_DGV_COLUMN_OUT_OF_MAX_IPC = 21;
        /// <summary>
        /// This entry and the next share identical wording. The only difference is the number
        /// appended to the text: 2000 here and 200 for code 23.
        /// </summary>
        public const int ERR_OUT_OF_MAX_OF_DEVIEC_CONTROLBOX = 22;
        public const int ERR_OUT_OF_MAX_OF_DEVIEC_NO_CONTROLBOX = 23;
        /// <summary>
        /// Text says total Call Center in a building must be less than 18, with 18 appended at
        /// table build time.
        /// </summary>
        public const int ERR_OUT_OF_MAX_CALLCENTER_BUILDING = 24;
        /// <summary>
        /// Text sets the Lobby Door limit at 8. ERR_OUT_OF_MAX_LOBBYDOOR_BUILDING_SEVEN (57)
        /// carries the same sentence with 7 appended instead.
        /// </summary>
        public const int ERR_OUT_OF_MAX_LOBBYDOOR_BUILDING = 25;
        /// <summary>
        /// Text sets the in-building IP Camera limit at 32.
        /// </summary>
        public const int ERR_OUT_OF_MAX_IPC_BUILDING = 26;
        /// <summary>
        /// Shares its exact text with INF_MESSAGE_DATA_PASTE_WRONG_FORMAT (1104), but both are
        /// separate keys, so both can exist in the table; both are registered as errors.
        /// </summary>
        public const int ERR_CANNOT_PASTE_DATA = 27;
        /// <summary>
        /// Codes 28 to 30 report a building, floor or room name that could not be found, and each
        /// text ends with "please try again."
        /// </summary>
        public const int ERR_CANNOT_FOUND_BUILDING = 28;
        public const int ERR_CANNOT_FOUND_FLOOR = 29;
        public const int ERR_CANNOT_FOUND_ROOM = 30;
        /// <summary>
        /// Its text says resources needed for display are missing.
        /// </summary>
        public const int ERR_CANNOT_FOUND_RESOURCE = 31;
        /// <summary>
        /// Unlike code 17, its text names rooms specifically and suggests checking before retrying.
        /// </summary>
        public const int ERR_DUPLICATE_ROOM_NAME = 32;
        /// <summary>
        /// First of the ERR_DATA_COMPATIBLE_* codes (33 to 44, 47 to 49, 51 and 54). Each text says
        /// two CSV-loaded settings do not match and that new data will be created for the dependent
        /// one. They are registered as errors even though they announce a recovery.
        /// </summary>
        public const int ERR_DATA_COMPATIBLE_BUILDING = 33;
        public const int ERR_DATA_COMPATIBLE_BETWEEN_BUILDING_ROOM = 34;
        public const int ERR_DATA_COMPATIBLE_BETWEEN_ROOM_DEVICE = 35;
        public const int ERR_DATA_COMPATIBLE_BETWEEN_BUILDING_DEVICE = 36;
        public const int ERR_DATA_COMPATIBLE_BETWEEN_BUILDING_OTHER_DEVICE = 37;
        public const int ERR_DATA_COMPATIBLE_BETWEEN_EQUIPMENT_ALARM = 38;
        public const int ERR_DATA_COMPATIBLE_BETWEEN_EQUIPMENT_ARM = 39;
        public const int ERR_DATA_COMPATIBLE_BETWEEN_EQUIPMENT_CALL_SENSOR_AHEAD = 40;
        public const int ERR_DATA_COMPATIBLE_BETWEEN_EQUIPMENT_CALL_CENTER = 41;
        public const int ERR_DATA_COMPATIBLE_BETWEEN_EQUIPMENT_LOBBY_DOOR = 42;
        public const int ERR_DATA_COMPATIBLE_BETWEEN_EQUIPMENT_IPC = 43;
        public const int ERR_DATA_COMPATIBLE_BETWEEN_EQUIPMENT_ROOM_MONITOR = 44;
        /// <summary>
        /// Its entry asks to check duplicated MAC addresses; the success counterpart is
        /// INF_SAVE_MAC_SUCCESS (1004).
        /// </summary>
        public const int ERR_DUPLICATE_MAC_ADDRESS = 45;
        /// <summary>
        /// Its entry reports an invalid MAC address. It is a separate key from the duplicate case,
        /// so a caller can report whichever check failed.
        /// </summary>
        public const int ERR_MAC_ADDRESS_INVALID = 46;
        public const int ERR_DATA_COMPATIBLE_BETWEEN_EQUIPMENT_RECEPTION_CALL_LOBBY = 47;
        public const int ERR_DATA_COMPATIBLE_BETWEEN_EQUIPMENT_CALL_CENTER_REGISTER_LOBBY = 48;
        public const int ERR_DATA_COMPATIBLE_BETWEEN_EQUIPMENT_ROOM_BUILDING_LOBBY_CALL = 49;
        /// <summary>
        /// Its text is "Language does not exist."; it sits apart from the CSV language codes 2007
        /// and 2008.
        /// </summary>
        public const int ERR_LANGUAGE_NOT_EXIST = 50;
        public const int ERR_DATA_COMPATIBLE_BETWEEN_DEVICE_EQUIPMENT = 51;
        /// <summary>
        /// Text says at most 1 Lobby Server, with 1 appended when the table is built, giving
        /// "...Maxium Lobby Server is 1.".
        /// </summary>
        public const int ERR_LOBBY_SERVER_OUT_OF_RANGE = 52;
        /// <summary>
        /// Its text asks the user to mark a Lobby Station as server; it pairs with
        /// CFM_MESSAGE_DELETE_LS_SERVER_DEVICE (1009), whose text warns that the server must be set
        /// again.
        /// </summary>
        public const int ERR_LOBBY_SERVER_NOT_SET = 53;
        public const int ERR_DATA_COMPATIBLE_BETWEEN_DEVICE_LOBBY_SERVER = 54;
        /// <summary>
        /// Its text allows only 1 network video recorder per building.
        /// </summary>
        public const int ERR_NVR_OVER_ONE = 55;
        /// <summary>
        /// Narrower floor limit, 1 to 69, than the 1 to 99 of code 15.
        /// </summary>
        public const int ERR_DGV_COLUMN_OUT_OF_RANGE_FLOOR_CASE_2_9_BUILDING = 56;
        public const int ERR_OUT_OF_MAX_LOBBYDOOR_BUILDING_SEVEN = 57;
        /// <summary>
        /// Narrowest floor limit, 1 to 9.
        /// </summary>
        public const int ERR_DGV_COLUMN_OUT_OF_RANGE_FLOOR_CASE_10_96_BUILDING = 58;
        /// <summary>
        /// Its text asks the user to check at least 1 floor, so zero checked floors calls for this
        /// code.
        /// </summary>
        public const int ERR_NO_CHECK_ROOM = 59;
        /// <summary>
        /// Its text limits a device name to 10 characters, so an 11-character name calls for this
        /// code.
        /// </summary>
        public const int ERR_OVER_LENGTH_DEVIECE_NAME = 60;
        /// <summary>
        /// Plain "Out of range." with no limit stated. It has the highest value of the cell codes,
        /// after the more specific ones.
        /// </summary>
        public const int ERR_DGV_COLUMN_OUT_OF_RANGE = 61;

        /// <summary>
        /// FTP setup codes 220 to 237 cover the .ini configuration file, the users XML file,
        /// provider registration, stopping and starting the server, and the local FTP account. Most
        /// are errors whose texts end with a retry hint.
        /// </summary>
        public const int ERR_FTP_CANNOT_FIND_INI_FILE = 220;
        /// <summary>
        /// Codes 221 to 223 all mean the .ini file is malformed. They differ only in the part
        /// named: IP address, username or password, or the file as a whole.
        /// </summary>
        public const int ERR_FTP_WRONG_IP_ADRR_FORMAT = 221;
        public const int ERR_FTP_WRONG_USER_PWD_FORMAT = 222;
        public const int ERR_FTP_INI_FILE_WRONG_FORMAT = 223;
        public const int ERR_FTP_CANNOT_CREATE_XML = 224;
        public const int ERR_FTP_CANNOT_FIND_GAC = 225;
        public const int ERR_FTP_CANNOT_INSTALL_TO_GAC = 226;
        public const int ERR_FTP_CANNOT_FIND_SN = 227;
        /// <summary>
        /// Its text concerns reading the token key of a library file.
        /// </summary>
        public const int ERR_FTP_CANNOT_READ_TOKEN_KEY = 228;
        public const int ERR_FTP_CANNOT_REMOVE_PROVIDER = 229;
        public const int ERR_FTP_CANNOT_REGISTER_PROVIDER = 230;
        /// <summary>
        /// Its text tells the user to run as administrator, unlike the neighbouring codes, which
        /// suggest checking configuration.
        /// </summary>
        public const int ERR_FTP_CANNOT_STOP_SERVER = 231;
        public const int ERR_FTP_CANNOT_INSTALL_IIS = 232;
        public const int ERR_FTP_CANNOT_ADD_PROVIDER_INTO_SITE = 233;
        public const int ERR_FTP_CANNOT_ADD_USER_LOCAL = 234;
        /// <summary>
        /// The only informational code in the FTP block. Its text says the existing local FTP
        /// account will be reused for the next step, so it is registered with MSG_TYPE_INFO.
        /// </summary>
        public const int INF_FTP_USER_FTP_HAS_EXIST = 235;
        /// <summary>
        /// Its text ends without a full stop after "try again", unlike most entries.
        /// </summary>
        public const int ERR_FTP_CANNOT_START_NORMALLY = 236;
        /// <summary>
        /// Its text warns that the network interface must not be unplugged or disabled.
        /// </summary>
        public const int ERR_FTP_NIC_NOT_AVAILABLE = 237;

        /// <summary>
        /// Option validation codes 501 to 526. The last of them names the lobby station. Values
        /// 502, 510 and 512 are unused. Each text states the accepted input, for example 0 to 255
        /// for the illuminance level here, so 256 or -1 would call for this code.
        /// </summary>
        public const int ERR_LIGHT_SENSITIVITY_INVALID = 501;
        /// <summary>
        /// Its text allows 1 to 20, so 0 or 21 calls for it. The matching _DS code 530 says only
        /// "positive number", with no upper bound.
        /// </summary>
        public const int ERR_UNLOCK_RESPONDING_INTERVAL_INVALID = 503;
        /// <summary>
        /// Its text allows 1 to 20, the same as the interval above. The _DS code 531 again drops
        /// the bound.
        /// </summary>
        public const int ERR_UNLOCK_PERIOD_INVALID = 504;
        /// <summary>
        /// Its text allows 1 to 9999. The _DS code 532 keeps the same range.
        /// </summary>
        public const int ERR_DOOR_SENSOR_CHECK_TIME_INVALID = 505;
        /// <summary>
        /// Its text requires six digits or less. Codes 507, 508, 509, 511, 513 and 514 use the same
        /// rule, so a seven-digit value such as 1234567 is rejected under each.
        /// </summary>
        public const int ERR_OPEN_DOOR_COMMAND_INVALID = 506;
        /// <summary>
        /// Same six-digit rule; the field is the issue-card password.
        /// </summary>
        public const int ERR_ISSUE_CARD_PASSWORD_INVALID = 507;
        /// <summary>
        /// Same six-digit rule for the project password. The rule that it must differ from the
        /// unlock and menace passwords is reported separately by 525.
        /// </summary>
        public const int ERR_PROJECT_PASSWORD_INVALID = 508;
        /// <summary>
        /// Codes 509 and 511 cover the new unlock and new menace passwords. All three of 508, 509
        /// and 511 are also subject to 525.
        /// </summary>
        public const int ERR_UNLOCK_PASSWORD_INVALID = 509;
        public const int ERR_MENACE_PASSWORD_INVALID = 511;
        /// <summary>
        /// Codes 513 and 514 cover the reception-mode on and off commands, both six digits or less.
        /// </summary>
        public const int ERR_RECEPTION_ON_DTMF_COMMAND_INVALID = 513;
        public const int ERR_RECEPTION_OFF_DTMF_COMMAND_INVALID = 514;
        /// <summary>
        /// Its text allows ports 1 to 65535, the same text as ERR_NETWORK_CONFIG_PORT_INVALID
        /// (517), so 0 and 65536 fall outside under either key.
        /// </summary>
        public const int ERR_SYSTEM_TIME_PORT_INVALID = 515;
        /// <summary>
        /// Its text allows an update period of 1 to 30.
        /// </summary>
        public const int ERR_UPDATE_PERIOD_INVALID = 516;
        public const int ERR_NETWORK_CONFIG_PORT_INVALID = 517;
        /// <summary>
        /// Its text says "No: must be positive number."; the _DS code 547 has identical text.
        /// </summary>
        public const int ERR_INDEX_INVALID = 518;
        /// <summary>
        /// Its text requires IP address format. The NTP server code 520 uses the same wording,
        /// while the _DS code 542 says only "wrong format".
        /// </summary>
        public const int ERR_NETWORK_CONFIG_IP_ADDRESS_INVALID = 519;
        public const int ERR_NTP_SERVER_INVALID = 520;
        /// <summary>
        /// Codes 521 and 522 only require a non-empty username and password.
        /// </summary>
        public const int ERR_NETWORK_CONFIG_USERNAME_INVALID = 521;
        public const int ERR_NETWORK_CONFIG_PASSWORD_INVALID = 522;
        /// <summary>
        /// Its text requires a non-empty username of at most 15 characters, so a 16-character name
        /// calls for it. The _DS code 548 states only the non-empty rule.
        /// </summary>
        public const int ERR_USER_MANAGER_USERNAME_INVALID = 523;
        public const int ERR_USER_MANAGER_PASSWORD_INVALID = 524;
        /// <summary>
        /// Its text requires the project, new unlock and new menace passwords to be three different
        /// values; two equal values are enough to trigger it.
        /// </summary>
        public const int ERR_PROJECT_PASSWORD_UNLOCK_PASSWORD_MANACE_PASSWORD_SAME = 525;
        /// <summary>
        /// Its text reports a username already present in the lobby station. Codes 550 and 563 are
        /// the same check for the other groups.
        /// </summary>
        public const int ERR_USERNAME_EXISTS_IN_LOBBY = 526;

        /// <summary>
        /// _DS group, codes 528 to 550, whose duplicate-username text names the door station.
        /// Values 529, 534, 538 to 541 and 546 are unused. Several texts here repeat their 5xx
        /// counterparts word for word.
        /// </summary>
        public const int ERR_LIGHT_SENSITIVITY_INVALID_DS = 528;
        /// <summary>
        /// Text says only "positive number", so unlike 503 it states no maximum.
        /// </summary>
        public const int ERR_UNLOCK_RESPONDING_INTERVAL_INVALID_DS = 530;
        public const int ERR_UNLOCK_PERIOD_INVALID_DS = 531;
        /// <summary>
        /// Same 1 to 9999 range as 505.
        /// </summary>
        public const int ERR_DOOR_SENSOR_CHECK_TIME_INVALID_DS = 532;
        /// <summary>
        /// Same six-digit rule as 506.
        /// </summary>
        public const int ERR_OPEN_DOOR_COMMAND_INVALID_DS = 533;
        /// <summary>
        /// Same text as 520; both require IP address format.
        /// </summary>
        public const int ERR_NTP_SERVER_INVALID_DS = 535;
        /// <summary>
        /// Codes 536 and 543 both state ports 1 to 65535.
        /// </summary>
        public const int ERR_SYSTEM_TIME_PORT_INVALID_DS = 536;
        /// <summary>
        /// Same 1 to 30 range as 516.
        /// </summary>
        public const int ERR_UPDATE_PERIOD_INVALID_DS = 537;
        /// <summary>
        /// Its text is only "IP Address: wrong format.", without saying which format is expected.
        /// </summary>
        public const int ERR_NETWORK_CONFIG_IP_ADDRESS_INVALID_DS = 542;
        public const int ERR_NETWORK_CONFIG_PORT_INVALID_DS = 543;
        /// <summary>
        /// Codes 544 and 545 require non-empty values, like 521 and 522.
        /// </summary>
        public const int ERR_NETWORK_CONFIG_USERNAME_INVALID_DS = 544;
        public const int ERR_NETWORK_CONFIG_PASSWORD_INVALID_DS = 545;
        public const int ERR_INDEX_INVALID_DS = 547;
        /// <summary>
        /// Its text states only the non-empty rule, with no 15-character limit as in 523.
        /// </summary>
        public const int ERR_USER_MANAGER_USERNAME_INVALID_DS = 548;
        public const int ERR_USER_MANAGER_PASSWORD_INVALID_DS = 549;
        /// <summary>
        /// Its text reports a username already present in the door station; it is the highest code
        /// of this group.
        /// </summary>
        public const int ERR_USERNAME_EXISTS_IN_DOOR = 550;

        /// <summary>
        /// _RM group, codes 558 to 567 in unbroken sequence, whose duplicate-username text names
        /// the room monitor. Codes 558, 559, 560 and 564 each require six digits or less.
        /// </summary>
        public const int ERR_USER_INVALID_RM = 558;
        public const int ERR_ARM_DISARM_INVALID_RM = 559;
        public const int ERR_ANTI_HIJACK_INVALID_RM = 560;
        /// <summary>
        /// Its text allows a screensaver time of 1 to 60, so 0 or 61 calls for it.
        /// </summary>
        public const int ERR_SCREENSAVER_TIME_INVALID_RM = 561;
        /// <summary>
        /// Its text requires only a positive ringing time, with no upper bound.
        /// </summary>
        public const int ERR_RINGING_TIME_INVALID_RM = 562;
        public const int ERR_USERNAME_EXISTS_IN_ROOM = 563;
        public const int ERR_PROJECT_PASSWORD_INVALID_RM = 564;
        /// <summary>
        /// Its text reports the arm/disarm and anti-hijack passwords being equal. This is separate
        /// from 559 and 560, which check each value's own format.
        /// </summary>
        public const int ERR_ARM_DISARM_AND_ANTI_HIJACK_CONFLICT_RM = 565;
        /// <summary>
        /// Its text accepts 80 or any port from 1025 to 65535, so 80 and 8080 pass while 1024 and
        /// 81 are out of range.
        /// </summary>
        public const int ERR_WEB_PORT_INVALID_RM = 566;
        /// <summary>
        /// Its text requires four or five digits, so 1234 and 12345 pass while 123 and 123456 do
        /// not.
        /// </summary>
        public const int ERR_VOICE_MAIL_NO_INVALID_RM = 567;

        /// <summary>
        /// File and print codes, 2000 to 2081. Most come in write/read pairs for one CSV data set.
        /// Read texts announce that new data will be created, while write texts say only "Cannot
        /// write data of ...". WRITE_FILE_FAIL is the generic write failure.
        /// </summary>
        public const int WRITE_FILE_FAIL = 2000;
        /// <summary>
        /// From 2001 to 2054 each data set takes an odd write code followed by the even read code,
        /// so the pair for a set starting at 2001 ends at 2002.
        /// </summary>
        public const int ERR_CANNOT_WRITE_CSV_FILE_RECEPTION_CALL_LOBBY = 2001;
        public const int ERR_CANNOT_READ_CSV_FILE_RECEPTION_CALL_LOBBY = 2002;
        public const int ERR_CANNOT_WRITE_CSV_FILE_CALL_CENTER_ON_LOBBY = 2003;
        public const int ERR_CANNOT_READ_CSV_FILE_CALL_CENTER_ON_LOBBY = 2004;
        public const int ERR_CANNOT_WRITE_CSV_FILE_ROOM_BUILDING_LOBBY_CALL = 2005;
        public const int ERR_CANNOT_READ_CSV_FILE_ROOM_BUILDING_LOBBY_CALL = 2006;
        public const int ERR_CANNOT_WRITE_CSV_FILE_LANGUAGE_SETTING = 2007;
        public const int ERR_CANNOT_READ_CSV_FILE_LANGUAGE_SETTING = 2008;
        /// <summary>
        /// Building data pair 2009 and 2010. The read text says building data will be created anew,
        /// much as ERR_DATA_COMPATIBLE_BUILDING (33) does for incompatible data.
        /// </summary>
        public const int ERR_CANNOT_WRITE_CSV_FILE_BUILDING_DATA = 2009;
        public const int ERR_CANNOT_READ_CSV_FILE_BUILDING_DATA = 2010;
        public const int ERR_CANNOT_WRITE_CSV_FILE_ROOM_DATA = 2011;
        public const int ERR_CANNOT_READ_CSV_FILE_ROOM_DATA = 2012;
        public const int ERR_CANNOT_WRITE_CSV_FILE_DEVICE_DATA = 2013;
        public const int ERR_CANNOT_READ_CSV_FILE_DEVICE_DATA = 2014;
        public const int ERR_CANNOT_WRITE_CSV_FILE_BUILDING_DEVICE_DATA = 2015;
        public const int ERR_CANNOT_READ_CSV_FILE_BUILDING_DEVICE_DATA = 2016;
        public const int ERR_CANNOT_WRITE_CSV_FILE_BUILDING_COMMON_DEVICE_DATA = 2017;
        public const int ERR_CANNOT_READ_CSV_FILE_BUILDING_COMMON_DEVICE_DATA = 2018;
        public const int ERR_CANNOT_WRITE_CSV_FILE_OTHER_BUILDING_DEVICE_DATA = 2019;
        public const int ERR_CANNOT_READ_CSV_FILE_OTHER_BUILDING_DEVICE_DATA = 2020;
        public const int ERR_CANNOT_WRITE_CSV_FILE_OTHER_BUILDING_COMMON_DEVICE_DATA = 2021;
        public const int ERR_CANNOT_READ_CSV_FILE_OTHER_BUILDING_COMMON_DEVICE_DATA = 2022;
        public const int ERR_CANNOT_WRITE_CSV_FILE_ROOM_NAME_DATA = 2023;
        public const int ERR_CANNOT_READ_CSV_FILE_ROOM_NAME_DATA = 2024;
        /// <summary>
        /// Equipment pair 2025 and 2026. The common-equipment pair 2027 and 2028 follows it.
        /// </summary>
        public const int ERR_CANNOT_WRITE_CSV_FILE_EQUIPMENT_DATA = 2025;
        public const int ERR_CANNOT_READ_CSV_FILE_EQUIPMENT_DATA = 2026;
        public const int ERR_CANNOT_WRITE_CSV_FILE_COMMON_EQUIPMENT_DATA = 2027;
        public const int ERR_CANNOT_READ_CSV_FILE_COMMON_EQUIPMENT_DATA = 2028;
        public const int ERR_CANNOT_WRITE_CSV_FILE_ALARM_DATA = 2029;
        public const int ERR_CANNOT_READ_CSV_FILE_ALARM_DATA = 2030;
        public const int ERR_CANNOT_WRITE_CSV_FILE_ARM_DATA = 2031;
        public const int ERR_CANNOT_READ_CSV_FILE_ARM_DATA = 2032;
        /// <summary>
        /// The sensor-reaction pair 2033 and 2034 is worded as "C/C of Sensor Reaction Ahead" in
        /// its write text.
        /// </summary>
        public const int ERR_CANNOT_WRITE_CSV_FILE_CALL_OF_SENSOR_REACTION_AHEAD = 2033;
        public const int ERR_CANNOT_READ_CSV_FILE_CALL_OF_SENSOR_REACTION_AHEAD = 2034;
        public const int ERR_CANNOT_WRITE_CSV_FILE_INDIVIDUAL_SENSOR = 2035;
        public const int ERR_CANNOT_READ_CSV_FILE_INDIVIDUAL_SENSOR = 2036;
        public const int ERR_CANNOT_WRITE_CSV_FILE_INDIVIDUAL_ARM = 2037;
        public const int ERR_CANNOT_READ_CSV_FILE_INDIVIDUAL_ARM = 2038;
        public const int ERR_CANNOT_WRITE_CSV_FILE_CALL_CENTER_DATA = 2039;
        public const int ERR_CANNOT_READ_CSV_FILE_CALL_CENTER_DATA = 2040;
        public const int ERR_CANNOT_WRITE_CSV_FILE_LOBBY_DOOR_DATA = 2041;
        public const int ERR_CANNOT_READ_CSV_FILE_LOBBY_DOOR_DATA = 2042;
        public const int ERR_CANNOT_WRITE_CSV_FILE_IPC_DATA = 2043;
        public const int ERR_CANNOT_READ_CSV_FILE_IPC_DATA = 2044;
        public const int ERR_CANNOT_WRITE_CSV_FILE_ROOM_MONITOR_DATA = 2045;
        public const int ERR_CANNOT_READ_CSV_FILE_ROOM_MONITOR_DATA = 2046;
        public const int ERR_CANNOT_WRITE_CSV_FILE_INDIVIDUAL_CALL_CENTER = 2047;
        public const int ERR_CANNOT_READ_CSV_FILE_INDIVIDUAL_CALL_CENTER = 2048;
        public const int ERR_CANNOT_WRITE_CSV_FILE_INDIVIDUAL_LOBBY_DOOR = 2049;
        public const int ERR_CANNOT_READ_CSV_FILE_INDIVIDUAL_LOBBY_DOOR = 2050;
        public const int ERR_CANNOT_WRITE_CSV_FILE_INDIVIDUAL_IPC = 2051;
        public const int ERR_CANNOT_READ_CSV_FILE_INDIVIDUAL_IPC = 2052;
        /// <summary>
        /// The detail device setting pair 2053 and 2054 closes the strict odd-write, even-read run.
        /// The read text mentions individual settings of sensor and monitor.
        /// </summary>
        public const int ERR_CANNOT_WRITE_CSV_FILE_DETAIL_DEVICE_SETTING_DATA = 2053;
        public const int ERR_CANNOT_READ_CSV_FILE_DETAIL_DEVICE_SETTING_DATA = 2054;
        /// <summary>
        /// Codes 2055 to 2068 break the pair pattern and cover printing, directories, missing files
        /// and two success messages. This code's text blames files being in use.
        /// </summary>
        public const int ERR_PRINT_FILE_FAIL = 2055;
        /// <summary>
        /// Codes 2056 to 2059 report that a required option set is missing before printing:
        /// telephone book, lobby station option, door station option or room monitor option.
        /// </summary>
        public const int ERR_PRINT_FILE_TELEPHONE_BOOK_DONOT_SET = 2056;
        public const int ERR_PRINT_FILE_LOBBY_OPTION_DONOT_SET = 2057;
        public const int ERR_PRINT_FILE_DOOR_OPTION_DONOT_SET = 2058;
        public const int ERR_PRINT_FILE_MONITOR_OPTION_DONOT_SET = 2059;
        /// <summary>
        /// Codes 2060 and 2061 report missing permission to create or delete a directory. Both
        /// texts warn that the application cannot work properly.
        /// </summary>
        public const int ERR_CREATE_DIRECTORY_DENIED = 2060;
        public const int ERR_DELETE_DIRECTORY_DENIED = 2061;
        /// <summary>
        /// Its text asks the user to close other applications using the folder.
        /// </summary>
        public const int ERR_FOLDER_IS_BEING_USED = 2062;
        /// <summary>
        /// Its text names BuildingSettingModel being null.
        /// </summary>
        public const int ERR_NULL_BUILDING_SETTING_MODEL = 2063;
        /// <summary>
        /// Its text reports missing CSV data files. It is separate from 2065, whose text tells the
        /// user to press the Buildings and Rooms Configuration button.
        /// </summary>
        public const int ERR_CANNOT_READ_CSV_LACK_FILE_DATA = 2064;
        public const int ERR_CANNOT_READ_CSV = 2065;
        /// <summary>
        /// Same "File were being used" cause as 2055, but for generating data.
        /// </summary>
        public const int ERR_GENERATE_DATA_FAIL = 2066;
        /// <summary>
        /// Codes 2067 and 2068 are informational success messages, although they are numbered
        /// inside the file block.
        /// </summary>
        public const int INF_PRINT_DATA_SUCCESS = 2067;
        public const int INF_CONFIG_FTP_SEVER_SUCCESS = 2068;
        /// <summary>
        /// Codes 2069 to 2072 resume the write/read pairing for common and building lobby server
        /// data.
        /// </summary>
        public const int ERR_CANNOT_WRITE_CSV_FILE_COMMON_LOBBY_SERVER_DATA = 2069;
        public const int ERR_CANNOT_READ_CSV_FILE_COMMON_LOBBY_SERVER_DATA = 2070;
        public const int ERR_CANNOT_WRITE_CSV_FILE_LOBBY_SERVER_DATA = 2071;
        public const int ERR_CANNOT_READ_CSV_FILE_LOBBY_SERVER_DATA = 2072;
        /// <summary>
        /// Its text reports failure to print data to a PDF file, distinct from the file-in-use
        /// failure 2055.
        /// </summary>
        public const int ERR_CANNOT_PRINT_DATA = 2073;
        /// <summary>
        /// Its text asks for "Device Batch Setting" to be set before generating data.
        /// </summary>
        public const int ERR_CANNOT_GET_OPTION_DATA = 2074;
        /// <summary>
        /// Its text is "Cannot find Room No(LS/DS Name): ". It ends with a colon and space and
        /// contains no placeholder, so the entry alone names no room.
        /// </summary>
        public const int ERR_CANNOT_FIND_MAC = 2075;
        /// <summary>
        /// Its text asks the user to check permissions for creating the PhoneBook folder.
        /// </summary>
        public const int ERR_CANNOT_CREATE_PHONE_BOOK_FOLDER = 2076;
        /// <summary>
        /// Its text reports missing permission to print.
        /// </summary>
        public const int ERR_PRINT_DENIED = 2077;
        /// <summary>
        /// Codes 2078 to 2081 are the last two write/read pairs: call center for door setting, then
        /// room calling for door setting.
        /// </summary>
        public const int ERR_CANNOT_WRITE_CSV_FILE_CALL_CENTER_DOOR_DATA = 2078;
        public const int ERR_CANNOT_READ_CSV_FILE_CALL_CENTER_DOOR_DATA = 2079;
        public const int ERR_CANNOT_WRITE_CSV_FILE_ROOM_CALLING_DOOR_DATA = 2080;
        public const int ERR_CANNOT_READ_CSV_FILE_ROOM_CALLING_DOOR_DATA = 2081;

        /// <summary>
        /// Codes 1000 to 1010 mix information, one error and confirmations. Codes 1000 and 1001
        /// describe how set-up data is generated, from room numbers or from per-device MAC
        /// addresses.
        /// </summary>
        public const int INF_GEN_DATA_BASE_ROOM_NO = 1000;
        public const int INF_GEN_DATA_BASE_MAC = 1001;
        public const int INF_SAVE_XML_SUCCESS = 1002;
        /// <summary>
        /// The only error in this block. Its text asks the user to delete the version file and try
        /// again.
        /// </summary>
        public const int ERR_VERSION_FILE_WRONG_FORMAT = 1003;
        /// <summary>
        /// Informational counterpart of codes 45 and 46.
        /// </summary>
        public const int INF_SAVE_MAC_SUCCESS = 1004;
        /// <summary>
        /// Codes 1005 to 1009 are registered with MSG_TYPE_WARN and worded as questions, such as
        /// "Do you delete it?" and "Do you add it?".
        /// </summary>
        public const int CFM_MESSAGE_DELETE_DEVICE = 1005;
        public const int CFM_MESSAGE_ADD_DEVICE = 1006;
        public const int CFM_MESSAGE_CLOSE = 1007;
        /// <summary>
        /// Its text asks whether the data of the current form will be lost.
        /// </summary>
        public const int CFM_MESSAGE_EXIT_FORM = 1008;
        /// <summary>
        /// Its text warns that after deleting the lobby server, one must be set again, which ties
        /// it to code 53.
        /// </summary>
        public const int CFM_MESSAGE_DELETE_LS_SERVER_DEVICE = 1009;
        /// <summary>
        /// Informational text "Result of setting data for terminal: ", ending with a colon and
        /// holding no placeholder.
        /// </summary>
        public const int INF_FIND_FAIL_TERMINAL = 1010;

        
        /// <summary>
        /// Codes 1100 to 1104 carry the INF prefix but are all registered as MSG_TYPE_ERR. Their
        /// texts report failures to get the CB or DHCP variable, convert common or building
        /// information, or store connected-lobby data as JSON.
        /// </summary>
        public const int INF_MESSAGE_NOT_GET_CB_DHCP = 1100;
        public const int INF_MESSAGE_NOT_CONVERT_COMMON_INF = 1101;
        public const int INF_MESSAGE_NOT_CONVERT_BUILDING_INF = 1102;
        public const int INF_MESSAGE_NOT_STORE_INF_CON_LOBBY_JSON = 1103;
        /// <summary>
        /// Same text as ERR_CANNOT_PASTE_DATA (27) under a different key.
        /// </summary>
        public const int INF_MESSAGE_DATA_PASTE_WRONG_FORMAT = 1104;

        /// <summary>
        /// Its text names the path Resource\Installation and Operating Instructions.pdf. The
        /// doubled backslash in the table is a C# escape, so the user sees a single one.
        /// </summary>
        public const int ERR_INSTRUCTION_FILE_MISSING = 1200;
        /// <summary>
        /// Per-room addition limits from the table texts: 5 room monitors per room here, and 1 door
        /// station per room for 1202.
        /// </summary>
        public const int ERR_ADDITION_MONITOR_OUT_OF_RANGE = 1201;
        public const int ERR_ADDITION_DOOR_STATION_OUT_OF_RANGE = 1202;
        /// <summary>
        /// Its text allows group numbers for up to 256 rooms, so a 257th room calls for it.
        /// </summary>
        public const int ERR_ADDITION_ICDG_OUT_OF_RANGE = 1203;
        public const int ERR_ADDITION_SIP_OUT_OF_RANGE = 1204;
        public const int ERR_ADDITION_SIP_CONTROL_BOX_OUT_OF_RANGE = 1205;
        /// <summary>
        /// Its text caps total lobby doors in a building at 8, the same figure as code 25.
        /// </summary>
        public const int ERR_ADDITION_LOBBYDOOR_OUT_OF_RANGE = 1206;

        //Table of constant value names for data in dataGridView cell
        public const int DGV_CELL_EMPTY = 700;
        /// <summary>
        /// Together with DGV_CELL_EMPTY (700), codes 701 to 705 classify the content of a cell
        /// rather than report failures. Numbers are split by sign into positive, zero and negative.
        /// None of 700 to 705 has a MESSAGE_TABLE entry.
        /// </summary>
        public const int DGV_CELL_VALID_STRING = 701;
        public const int DGV_CELL_INVALID_STRING = 702;
        public const int DGV_CELL_POSITIVE_NUMBER = 703;
        /// <summary>
        /// Zero has its own value, separate from positive and negative numbers. A check for a range
        /// starting at 1 therefore has to treat 704 as out of range, as well as 705.
        /// </summary>
        public const int DGV_CELL_NUMBER_ZERO = 704;
        public const int DGV_CELL_NEGATIVE_NUMBER = 705;
        
        /// <summary>
        /// A validation result kept apart from the int codes above. RC_UNKNOWN is 0, so a default
        /// or uninitialized value of this enum reads as unknown, not as success. Casting the int
        /// SUCCESS (0) to this enum yields RC_UNKNOWN, so the two numberings must not be converted
        /// into each other.
        /// </summary>
        public enum ValidationErrorCode
        {
            RC_UNKNOWN = 0,
            /// <summary>
            /// Success is 1 here, unlike the int SUCCESS, which is 0.
            /// </summary>
            RC_SUCCESS = 1,
            RC_WRONG_INPUT = 2,
            /// <summary>
            /// RC_WRONG_FORMAT and RC_OUT_OF_RANGE parallel the ERR_DGV_COLUMN_WRONG_FORMAT and
            /// out-of-range ints, but no conversion between them is defined.
            /// </summary>
            RC_WRONG_FORMAT = 3,
            RC_OUT_OF_RANGE = 4,
            /// <summary>
            /// Highest member, used for too many elements. Any int above 5 cast to this enum is
            /// still accepted by the compiler but matches no member.
            /// </summary>
            RC_TOO_MANY_ELEMENTS = 5
        }

        /// <summary>
        /// Built by a collection initializer that calls Add for each entry in order, so a repeated
        /// key throws ArgumentException during type initialization; every later access to the table
        /// then fails with TypeInitializationException. readonly fixes only the reference, so
        /// entries can still be added or removed at run time. Concurrent reads are fine while
        /// nothing writes. Texts containing "+ number" are concatenated once, at that
        /// initialization. Entry order has no effect on lookups.
        /// </summary>
        public static readonly Dictionary<int, MessageInfo> MESSAGE_TABLE = new Dictionary<int, MessageInfo>()
        {
            { ERR_UNKNOWN, new MessageInfo(MSG_TYPE_ERR, "Unknown Error.\nPlease try again.") },
            { ERR_PROJECT_CANNOT_GET_DATA, new MessageInfo(MSG_TYPE_ERR, "Can not get project information.") },
            { ERR_PROJECT_DUPLICATE, new MessageInfo(MSG_TYPE_ERR, "Dupliacate name of project.") },
            { ERR_PROJECT_CREATE_PERMISSION, new MessageInfo(MSG_TYPE_ERR, "No have permission to create project.") },
            { ERR_PROJECT_INVALID_NAME, new MessageInfo(MSG_TYPE_ERR, "Invalid project name, please choose other name.") },

            { INF_GEN_DATA_BASE_ROOM_NO, new MessageInfo(MSG_TYPE_INFO, "The set-up data will be generated automatically\nbased on room number.") },
            { INF_GEN_DATA_BASE_MAC, new MessageInfo(MSG_TYPE_INFO, "Input MAC address for each device to\ngenerate set-up data.") },
            { INF_SAVE_XML_SUCCESS, new MessageInfo(MSG_TYPE_INFO, "Saved options successfully.") },
            { INF_PRINT_DATA_SUCCESS, new MessageInfo(MSG_TYPE_INFO, "Print data successfully.") },
            { INF_CONFIG_FTP_SEVER_SUCCESS, new MessageInfo(MSG_TYPE_INFO, "Config FTP server on IIS successfully.") },

            { ERR_LIGHT_SENSITIVITY_INVALID, new MessageInfo(MSG_TYPE_ERR, "Illuminance Level To Turn On The Light: must be number from 0-255.") },
            { ERR_UNLOCK_RESPONDING_INTERVAL_INVALID, new MessageInfo(MSG_TYPE_ERR, "Unlock Permission Interval: must be positive number from 1-20.") },
            { ERR_UNLOCK_PERIOD_INVALID, new MessageInfo(MSG_TYPE_ERR, "Unlock Signal Output Time: must be positive number from 1-20.") },
            { ERR_DOOR_SENSOR_CHECK_TIME_INVALID, new MessageInfo(MSG_TYPE_ERR, "Door Sensor Check Interval: must be positive number from 1-9999.") },
            { ERR_OPEN_DOOR_COMMAND_INVALID, new MessageInfo(MSG_TYPE_ERR, "Door Opening Command: must be six digits or less.") },
            { ERR_ISSUE_CARD_PASSWORD_INVALID, new MessageInfo(MSG_TYPE_ERR, "Issue Card Password: must be six digits or less.") },
            { ERR_PROJECT_PASSWORD_INVALID, new MessageInfo(MSG_TYPE_ERR, "Project Password: must be six digits or less.") },
            { ERR_UNLOCK_PASSWORD_INVALID, new MessageInfo(MSG_TYPE_ERR, "New Unlock Password: must be six digits or less.") },
            { ERR_MENACE_PASSWORD_INVALID, new MessageInfo(MSG_TYPE_ERR, "New Menace Password: must be six digits or less.") },
            { ERR_RECEPTION_ON_DTMF_COMMAND_INVALID, new MessageInfo(MSG_TYPE_ERR, "Reception Mode On: must be six digits or less.") },
            { ERR_RECEPTION_OFF_DTMF_COMMAND_INVALID, new MessageInfo(MSG_TYPE_ERR, "Reception Mode Off: must be six digits or less.") },
            { ERR_SYSTEM_TIME_PORT_INVALID, new MessageInfo(MSG_TYPE_ERR, "Port: must be number from 1-65535.") },
            { ERR_UPDATE_PERIOD_INVALID, new MessageInfo(MSG_TYPE_ERR, "Update Period: must be number from 1-30.") },
            { ERR_NETWORK_CONFIG_PORT_INVALID, new MessageInfo(MSG_TYPE_ERR, "Port: must be number from 1-65535.") },
            { ERR_INDEX_INVALID, new MessageInfo(MSG_TYPE_ERR, "No: must be positive number.") },
            { ERR_NETWORK_CONFIG_IP_ADDRESS_INVALID, new MessageInfo(MSG_TYPE_ERR, "IP Address: must be IP Address format.") },
            { ERR_NTP_SERVER_INVALID, new MessageInfo(MSG_TYPE_ERR, "NTP Server: must be IP Address format.") },
            { ERR_NETWORK_CONFIG_USERNAME_INVALID, new MessageInfo(MSG_TYPE_ERR, "Username: must be not empty.") },
            { ERR_NETWORK_CONFIG_PASSWORD_INVALID, new MessageInfo(MSG_TYPE_ERR, "Password: must be not empty.") },
            { ERR_USER_MANAGER_USERNAME_INVALID, new MessageInfo(MSG_TYPE_ERR, "Username: must be not empty and not exceed 15 characters.") },
            { ERR_USER_MANAGER_PASSWORD_INVALID, new MessageInfo(MSG_TYPE_ERR, "Password: must be not empty.") },
            { ERR_PROJECT_PASSWORD_UNLOCK_PASSWORD_MANACE_PASSWORD_SAME, new MessageInfo(MSG_TYPE_ERR, "Project Password, New Unlock Password, New Menace Password must be all different values.") },
            { ERR_USERNAME_EXISTS_IN_LOBBY, new MessageInfo(MSG_TYPE_ERR, "Username already exists in lobby station.") },

            { ERR_LIGHT_SENSITIVITY_INVALID_DS, new MessageInfo(MSG_TYPE_ERR, "Illuminance Level To Turn On The Light: must be number from 0-255.") },
            { ERR_UNLOCK_RESPONDING_INTERVAL_INVALID_DS, new MessageInfo(MSG_TYPE_ERR, "Unlock Permission Interval: must be positive number.") },
            { ERR_UNLOCK_PERIOD_INVALID_DS, new MessageInfo(MSG_TYPE_ERR, "Unlock Signal Output Time: must be positive number.") },
            { ERR_DOOR_SENSOR_CHECK_TIME_INVALID_DS, new MessageInfo(MSG_TYPE_ERR, "Door Sensor Check Interval: must be positive number from 1-9999.") },
            { ERR_OPEN_DOOR_COMMAND_INVALID_DS, new MessageInfo(MSG_TYPE_ERR, "Door Opening Command: must be six digits or less.") },
            { ERR_NTP_SERVER_INVALID_DS, new MessageInfo(MSG_TYPE_ERR, "NTP Server: must be IP Address format.") },
            { ERR_SYSTEM_TIME_PORT_INVALID_DS, new MessageInfo(MSG_TYPE_ERR, "Port: must be number from 1-65535.") },
            { ERR_UPDATE_PERIOD_INVALID_DS, new MessageInfo(MSG_TYPE_ERR, "Update Period: must be number from 1-30.") },
            { ERR_NETWORK_CONFIG_IP_ADDRESS_INVALID_DS, new MessageInfo(MSG_TYPE_ERR, "IP Address: wrong format.") },
            { ERR_NETWORK_CONFIG_PORT_INVALID_DS, new MessageInfo(MSG_TYPE_ERR, "Port: must be number from 1-65535.") },
            { ERR_NETWORK_CONFIG_USERNAME_INVALID_DS, new MessageInfo(MSG_TYPE_ERR, "Username: must be not empty.") },
            { ERR_NETWORK_CONFIG_PASSWORD_INVALID_DS, new MessageInfo(MSG_TYPE_ERR, "Password: must be not empty.") },
            { ERR_INDEX_INVALID_DS, new MessageInfo(MSG_TYPE_ERR, "No: must be positive number.") },
            { ERR_USER_MANAGER_USERNAME_INVALID_DS, new MessageInfo(MSG_TYPE_ERR, "Username: must be not empty.") },
            { ERR_USER_MANAGER_PASSWORD_INVALID_DS, new MessageInfo(MSG_TYPE_ERR, "Password: must be not empty.") },
            { ERR_USERNAME_EXISTS_IN_DOOR, new MessageInfo(MSG_TYPE_ERR, "Username already exists in door station.") },

            { ERR_USER_INVALID_RM , new MessageInfo(MSG_TYPE_ERR, "User: must be six digits or less.")},
            { ERR_ARM_DISARM_INVALID_RM , new MessageInfo(MSG_TYPE_ERR, "Arm&DisArm: must be six digits or less.")},
            { ERR_ANTI_HIJACK_INVALID_RM , new MessageInfo(MSG_TYPE_ERR, "Anti_HiJack: must be six digits or less.")},
            { ERR_SCREENSAVER_TIME_INVALID_RM , new MessageInfo(MSG_TYPE_ERR, "Screensaver Time: must be number from 1-60.")},
            { ERR_RINGING_TIME_INVALID_RM , new MessageInfo(MSG_TYPE_ERR, "Ringing Time of Sensor Detection Notification: must be positive number.")},
            { ERR_USERNAME_EXISTS_IN_ROOM, new MessageInfo(MSG_TYPE_ERR, "Username already exists in room monitor.")},
            { ERR_PROJECT_PASSWORD_INVALID_RM , new MessageInfo(MSG_TYPE_ERR, "Project password: must be six digits or less.")},
            { ERR_ARM_DISARM_AND_ANTI_HIJACK_CONFLICT_RM , new MessageInfo(MSG_TYPE_ERR, "Arm&Disarm Password and Anti-Hijack Password are duplicated.")},
            { ERR_WEB_PORT_INVALID_RM , new MessageInfo(MSG_TYPE_ERR, "Port: must be number from 1025-65535 or 80.")},
            { ERR_VOICE_MAIL_NO_INVALID_RM , new MessageInfo(MSG_TYPE_ERR, "Voice Message Access Number : must be four or five digits.")},

            { ERR_CANNOT_ZIP_FILE, new MessageInfo(MSG_TYPE_ERR, "Cannot create zip file for FTP server.\nPlease check file again.") },
            { ERR_SER_CANNOT_INIT, new MessageInfo(MSG_TYPE_ERR, "Cannot initialize serial port for barcode reader.\nPlease check barcode device again.") },
            { ERR_SER_CANNOT_OPEN, new MessageInfo(MSG_TYPE_ERR, "Cannot open serial port for barcode reader.\nPlease try again.") },
            { ERR_SER_CANNOT_CLOSE, new MessageInfo(MSG_TYPE_ERR, "Cannot close serial port for barcode reader.\nPlease check device state again.") },
            { ERR_BARCODE_CANNOT_FOUND, new MessageInfo(MSG_TYPE_ERR, "Cannot found any barcode reader device connected.\nPlease connect barcode reader device to computer.") },
            { ERR_DGV_COLUMN_WRONG_FORMAT, new MessageInfo(MSG_TYPE_ERR, "Wrong Format.\nPlease input right format for this cell again.") },
            { ERR_DGV_COLUMN_OUT_OF_RANGE, new MessageInfo(MSG_TYPE_ERR, "Out of range.") },
            { ERR_DGV_COLUMN_OUT_OF_RANGE_FLOOR, new MessageInfo(MSG_TYPE_ERR, "Out of range.\nPlease input from 1 to 99 for Number of Floor.") },
            { ERR_DGV_COLUMN_OUT_OF_RANGE_FLOOR_CASE_2_9_BUILDING, new MessageInfo(MSG_TYPE_ERR, "Out of range.\nPlease input from 1 to 69 for Number of Floor.") },
            { ERR_DGV_COLUMN_OUT_OF_RANGE_FLOOR_CASE_10_96_BUILDING, new MessageInfo(MSG_TYPE_ERR, "Out of range.\nPlease input from 1 to 9 for Number of Floor.") },
            { ERR_NO_CHECK_ROOM, new MessageInfo(MSG_TYPE_ERR, "Please check at least 1 Floor.") },
            { ERR_OVER_LENGTH_DEVIECE_NAME, new MessageInfo(MSG_TYPE_ERR, "Please rename within 10 characters.") },
            { ERR_DGV_COLUMN_OUT_OF_RANGE_ROOM, new MessageInfo(MSG_TYPE_ERR, "Out of range.\nPlease input from 1 to 99 for Number of Room.") },
            { ERR_DUPLICATE_BUILDING_NAME, new MessageInfo(MSG_TYPE_ERR, "Duplicated name.\nPlease input name again.") },
            { ERR_DGV_COLUMN_OUT_OF_RANGE_MONITOR, new MessageInfo(MSG_TYPE_ERR, "Out of range.\nPlease input from 1 to 5 for Monitor.") },
            { ERR_DGV_COLUMN_OUT_OF_MAX_LOBBY, new MessageInfo(MSG_TYPE_ERR, "Out of range.\nPlease input less than maximum of Lobby : " + 100) },
            { ERR_DGV_COLUMN_OUT_OF_MAX_TERMINAL, new MessageInfo(MSG_TYPE_ERR, "Out of range.\nPlease input less than maximum of CallCenter : " + 50) },
            { ERR_DGV_COLUMN_OUT_OF_MAX_IPC, new MessageInfo(MSG_TYPE_ERR, "Out of range.\nPlease input less than maximum of IPC : " + 500) },
            { ERR_OUT_OF_MAX_OF_DEVIEC_CONTROLBOX, new MessageInfo(MSG_TYPE_ERR, "Invalid value.\nWithout a control box, the maximum number of connectable device is " + 2000) },
            { ERR_OUT_OF_MAX_OF_DEVIEC_NO_CONTROLBOX, new MessageInfo(MSG_TYPE_ERR, "Invalid value.\nWithout a control box, the maximum number of connectable device is " + 200) },
            { ERR_OUT_OF_MAX_CALLCENTER_BUILDING, new MessageInfo(MSG_TYPE_ERR, "Out of range.\nPlease input total Call Center in building less than : " + 18) },
            { ERR_OUT_OF_MAX_LOBBYDOOR_BUILDING, new MessageInfo(MSG_TYPE_ERR, "Out of range.\nPlease input total Lobby Door in building less than : " + 8) },
            { ERR_OUT_OF_MAX_LOBBYDOOR_BUILDING_SEVEN, new MessageInfo(MSG_TYPE_ERR, "Out of range.\nPlease input total Lobby Door in building less than : " + 7) },
            { ERR_OUT_OF_MAX_IPC_BUILDING, new MessageInfo(MSG_TYPE_ERR, "Out of range.\nPlease input total IP Camera in building less than : " + 32) },
            { ERR_CANNOT_PASTE_DATA, new MessageInfo(MSG_TYPE_ERR, "The data you pasted is in the wrong format for the cell") },
            { ERR_CANNOT_FOUND_BUILDING, new MessageInfo(MSG_TYPE_ERR, "Cannot find building, please try again.") },
            { ERR_CANNOT_FOUND_FLOOR, new MessageInfo(MSG_TYPE_ERR, "Cannot find floor, please try again.") },
            { ERR_CANNOT_FOUND_ROOM, new MessageInfo(MSG_TYPE_ERR, "Cannot find room name, please try again.") },
            { ERR_LOBBY_SERVER_OUT_OF_RANGE, new MessageInfo(MSG_TYPE_ERR, "Lobby Server Quantity is out of range. Maxium Lobby Server is " + 1 + ".") },
            { ERR_LOBBY_SERVER_NOT_SET, new MessageInfo(MSG_TYPE_ERR, "Please specify a Lobby Station as Server.") },

            { ERR_FTP_CANNOT_FIND_INI_FILE, new MessageInfo(MSG_TYPE_ERR, "Cannot find configuration file (.ini).\nPlease check and try again.") },
            { ERR_FTP_WRONG_IP_ADRR_FORMAT, new MessageInfo(MSG_TYPE_ERR, "Configuration file (.ini) is not correct format (IP address).\nPlease check and try again.") },
            { ERR_FTP_INI_FILE_WRONG_FORMAT, new MessageInfo(MSG_TYPE_ERR, "Configuration file (.ini) is not correct format.\nPlease check and try again.") },
            { ERR_FTP_WRONG_USER_PWD_FORMAT, new MessageInfo(MSG_TYPE_ERR, "Configuration file (.ini) is not correct format (Username or Password).\nPlease check and try again.") },
            { ERR_FTP_CANNOT_CREATE_XML, new MessageInfo(MSG_TYPE_ERR, "Cannot create Users file (Users.xml).\nPlease check and try again.") },
            { ERR_FTP_CANNOT_FIND_GAC, new MessageInfo(MSG_TYPE_ERR, "Cannot find gacutil.exe in program folder.\nPlease check and try again.") },
            { ERR_FTP_CANNOT_FIND_SN, new MessageInfo(MSG_TYPE_ERR, "Cannot find sn.exe in program folder.\nPlease check and try again.") },
            { ERR_FTP_CANNOT_INSTALL_TO_GAC, new MessageInfo(MSG_TYPE_ERR, "Cannot install dll file into GAC.\nPlease check gacutil.exe and FtpServerLib.dll and try again.") },
            { ERR_FTP_CANNOT_READ_TOKEN_KEY, new MessageInfo(MSG_TYPE_ERR, "Cannot read token key of dll file.\nPlease check sn.exe and FtpServerLib.dll and try again.") },
            { ERR_FTP_CANNOT_REMOVE_PROVIDER, new MessageInfo(MSG_TYPE_ERR, "Cannot remove provider.\nPlease check applicationHost.config or remove IIS and try again.") },
            { ERR_FTP_CANNOT_REGISTER_PROVIDER, new MessageInfo(MSG_TYPE_ERR, "Cannot register provider.\nPlease check applicationHost.config or remove IIS and try again.") },
            { ERR_FTP_CANNOT_STOP_SERVER, new MessageInfo(MSG_TYPE_ERR, "Cannot stop ftp server.\nPlease run as administrator try again.") },
            { ERR_FTP_CANNOT_INSTALL_IIS, new MessageInfo(MSG_TYPE_ERR, "Cannot install IIS.\nPlease remove IIS and try again.") },
            { ERR_FTP_CANNOT_ADD_PROVIDER_INTO_SITE, new MessageInfo(MSG_TYPE_ERR, "Cannot add provider.\nPlease check applicationHost.config or remove IIS and try again.") },
            { ERR_CANNOT_FOUND_RESOURCE, new MessageInfo(MSG_TYPE_ERR, "Cannot find full resources, it is missing when display.\nPlease check and try again.") },
            { ERR_FTP_CANNOT_ADD_USER_LOCAL, new MessageInfo(MSG_TYPE_ERR, "Cannot add FTP server user to local computer. Please check and try again.") },
            { INF_FTP_USER_FTP_HAS_EXIST, new MessageInfo(MSG_TYPE_INFO, "FTP user has exist in current computer. FTP will use that account for next step.") },
            { ERR_FTP_NIC_NOT_AVAILABLE, new MessageInfo(MSG_TYPE_ERR, "Network Interface Controller is not available in your device. Make sure you don't unplug or disable it.") },
            { ERR_GENERATE_DATA_FAIL, new MessageInfo(MSG_TYPE_ERR, "File were being used. Generate data fail.\nPlease check and try again.") },
            { ERR_PRINT_FILE_FAIL, new MessageInfo(MSG_TYPE_ERR, "File were being used. Print file fail.\nPlease check and try again.") },
            { ERR_PRINT_FILE_TELEPHONE_BOOK_DONOT_SET, new MessageInfo(MSG_TYPE_ERR, "Telephone book don't set. Print file fail.\nPlease check and try again.") },
            { ERR_PRINT_FILE_LOBBY_OPTION_DONOT_SET, new MessageInfo(MSG_TYPE_ERR, "Lobby Station Option don't set. Print file fail.\nPlease check and try again.") },
            { ERR_PRINT_FILE_DOOR_OPTION_DONOT_SET, new MessageInfo(MSG_TYPE_ERR, "Door Station Option don't set. Print file fail.\nPlease check and try again.") },
            { ERR_PRINT_FILE_MONITOR_OPTION_DONOT_SET, new MessageInfo(MSG_TYPE_ERR, "Room Monitor Option don't set. Print file fail.\nPlease check and try again.") },
            { ERR_DUPLICATE_ROOM_NAME, new MessageInfo(MSG_TYPE_ERR, "Duplicated room name.\nPlease check and try again.") },
            { ERR_DATA_COMPATIBLE_BUILDING, new MessageInfo(MSG_TYPE_ERR, "Data from CSV of Building Setting is not suitable. We will create new data for Building Setting.") },
            { ERR_DATA_COMPATIBLE_BETWEEN_BUILDING_ROOM, new MessageInfo(MSG_TYPE_ERR, "Data from CSV of Building Setting and Room Setting is not compatible. We will create new data for Room Setting.") },
            { ERR_DATA_COMPATIBLE_BETWEEN_ROOM_DEVICE, new MessageInfo(MSG_TYPE_ERR, "Data from CSV of Room Setting and Device Setting is not compatible. We will create new data for Device Setting.") },
            { ERR_DATA_COMPATIBLE_BETWEEN_BUILDING_DEVICE, new MessageInfo(MSG_TYPE_ERR, "Data from CSV of Building Setting and Building Device Setting is not compatible. We will create new data for Building Device Setting.") },
            { ERR_DATA_COMPATIBLE_BETWEEN_BUILDING_OTHER_DEVICE, new MessageInfo(MSG_TYPE_ERR, "Data from CSV of Building Setting and Other Building Device Setting is not compatible. We will create new data for Other Building Device Setting.") },
            { ERR_DATA_COMPATIBLE_BETWEEN_EQUIPMENT_ALARM, new MessageInfo(MSG_TYPE_ERR, "Data from CSV of Terminal Setting and Alarm Setting is not compatible. We will create new data for Alarm Setting.") },
            { ERR_DATA_COMPATIBLE_BETWEEN_EQUIPMENT_ARM, new MessageInfo(MSG_TYPE_ERR, "Data from CSV of Terminal Setting and ARM Setting is not compatible. We will create new data for ARM Setting.") },
            { ERR_DATA_COMPATIBLE_BETWEEN_EQUIPMENT_CALL_SENSOR_AHEAD, new MessageInfo(MSG_TYPE_ERR, "Data from CSV of Terminal Setting and Call Sensor Ahead Setting is not compatible." +
                                                                                                      "We will create new data for Call Sensor Ahead Setting.") },
            { ERR_DATA_COMPATIBLE_BETWEEN_EQUIPMENT_CALL_CENTER, new MessageInfo(MSG_TYPE_ERR, "Data from CSV of Terminal Setting and Call Center Setting is not compatible. We will create new data for Call Center Setting.") },
            { ERR_DATA_COMPATIBLE_BETWEEN_EQUIPMENT_LOBBY_DOOR, new MessageInfo(MSG_TYPE_ERR, "Data from CSV of Terminal Setting and Lobby Door Setting is not compatible. We will create new data for Lobby Door Setting.") },
            { ERR_DATA_COMPATIBLE_BETWEEN_EQUIPMENT_IPC, new MessageInfo(MSG_TYPE_ERR, "Data from CSV of Terminal Setting and IPC Setting is not compatible. We will create new data for IPC Setting.") },
            { ERR_DATA_COMPATIBLE_BETWEEN_EQUIPMENT_ROOM_MONITOR, new MessageInfo(MSG_TYPE_ERR, "Data from CSV of Terminal Setting and Room Monitor Setting is not compatible. We will create new data for Room Monitor Setting.") },
            { ERR_DATA_COMPATIBLE_BETWEEN_EQUIPMENT_RECEPTION_CALL_LOBBY, new MessageInfo(MSG_TYPE_ERR, "Data from CSV of Terminal Setting and Reception Call from the Lobby is not compatible. We will create new data for Reception Call from the Lobby.") },
            { ERR_DATA_COMPATIBLE_BETWEEN_EQUIPMENT_CALL_CENTER_REGISTER_LOBBY, new MessageInfo(MSG_TYPE_ERR, "Data from CSV of Terminal Setting and Call Center on the Lobby is not compatible. We will create new data for Call Center on the Lobby.") },
            { ERR_DATA_COMPATIBLE_BETWEEN_EQUIPMENT_ROOM_BUILDING_LOBBY_CALL, new MessageInfo(MSG_TYPE_ERR, "Data from CSV of Terminal Setting and Room in Building of L/S call is not compatible. We will create new data for Room in Building of L/S call.") },
            { ERR_DATA_COMPATIBLE_BETWEEN_DEVICE_EQUIPMENT, new MessageInfo(MSG_TYPE_ERR, "Data from CSV of Device Setting and Terminal Setting is not compatible. We will create new data for Terminal Setting.") }, 
            { ERR_DATA_COMPATIBLE_BETWEEN_DEVICE_LOBBY_SERVER, new MessageInfo(MSG_TYPE_ERR, "Data from CSV of Device Setting and Lobby Server Setting is not compatible. We will create new data for Lobby Server Setting.") },
            { ERR_CREATE_DIRECTORY_DENIED, new MessageInfo(MSG_TYPE_ERR, "You don't have permission to create directory. Application can't work properly. Please contact administrator to take that permission.") },
            { ERR_DELETE_DIRECTORY_DENIED, new MessageInfo(MSG_TYPE_ERR, "You don't have permission to delete directory. Application can't work properly. Please contact administrator to take that permission.") },
            { ERR_FOLDER_IS_BEING_USED, new MessageInfo(MSG_TYPE_ERR, "Please close all application accessing this folder or files in the folder. Application can't work properly.") },
            { ERR_NULL_BUILDING_SETTING_MODEL, new MessageInfo(MSG_TYPE_ERR, "The instance of BuildingSettingModel is null. Please check it. App can't work properly.") },
            { ERR_CANNOT_READ_CSV_LACK_FILE_DATA, new MessageInfo(MSG_TYPE_ERR, "Lack of CSV data files. App can't work properly.") },
            { ERR_CANNOT_READ_CSV, new MessageInfo(MSG_TYPE_ERR, "Can not read CSV file. Please press Buildings and Rooms Configuration button.") },
            { ERR_VERSION_FILE_WRONG_FORMAT, new MessageInfo(MSG_TYPE_ERR, "Version file wrong format. Generate data fail.\nPlease delete it and try again") },
            { ERR_DUPLICATE_MAC_ADDRESS, new MessageInfo(MSG_TYPE_ERR, "MAC address is duplicated.\nPlease check and try again.") },
            { ERR_MAC_ADDRESS_INVALID, new MessageInfo(MSG_TYPE_ERR, "MAC address is invalid.\nPlease check and try again.") },
            { INF_SAVE_MAC_SUCCESS, new MessageInfo(MSG_TYPE_INFO, "MAC address is saved successfully.") },
            { ERR_CANNOT_RUN_MANY_INSTANCE, new MessageInfo(MSG_TYPE_ERR, "Cannot run more than one instance.\nPlease close current program and re-run.") },
            { ERR_CANNOT_READ_CSV_FILE_BUILDING_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot load data of Building Setting. We will create new data for Building Setting.") },
            { ERR_CANNOT_READ_CSV_FILE_DETAIL_DEVICE_SETTING_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot load data of Detail Device Setting. We will create new data for Invididual Setting of Sensor and Monitor.") },
            { ERR_CANNOT_READ_CSV_FILE_DEVICE_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot load data of Device Setting. We will create new data for Device Setting.") },
            { ERR_CANNOT_READ_CSV_FILE_ROOM_NAME_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot load data of Room Name Setting. We will create new data for Room Name Setting.") },
            { ERR_CANNOT_READ_CSV_FILE_ROOM_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot load data of Room Setting. We will create new data for Room Setting.") },
            { ERR_CANNOT_READ_CSV_FILE_EQUIPMENT_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot load data of Equipment Setting. We will create new data for Equipment Setting.") },
            { ERR_CANNOT_READ_CSV_FILE_BUILDING_DEVICE_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot load data of Building Device Setting. We will create new data for Building Device Setting.") },
            { ERR_CANNOT_READ_CSV_FILE_OTHER_BUILDING_DEVICE_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot load data of Other Building Device Setting. We will create new data for Other Building Device Setting.") },
            { ERR_CANNOT_READ_CSV_FILE_ALARM_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot load data of Alarm Setting. We will create new data for Alarm Setting.") },
            { ERR_CANNOT_READ_CSV_FILE_ARM_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot load data of ARM Setting. We will create new data for ARM Setting.") },
            { ERR_CANNOT_READ_CSV_FILE_CALL_OF_SENSOR_REACTION_AHEAD, new MessageInfo(MSG_TYPE_ERR, "Cannot load data of Call Of Sensor Reaction Ahead. We will create new data for Call Of Sensor Reaction Ahead.") },
            { ERR_CANNOT_READ_CSV_FILE_CALL_CENTER_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot load data of Call Center on the Monitor. We will create new data for Call Center on the Monitor.") },
            { ERR_CANNOT_READ_CSV_FILE_LOBBY_DOOR_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot load data of Lobby/Door on the Monitor. We will create new data for Lobby/Door on the Monitor.") },
            { ERR_CANNOT_READ_CSV_FILE_IPC_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot load data of IPC on the Monitor. We will create new data for IPC on the Monitor.") },
            { ERR_CANNOT_READ_CSV_FILE_ROOM_MONITOR_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot load data of Room in Building of R/M call. We will create new data for Room in Building of R/M call.") },
            { ERR_CANNOT_READ_CSV_FILE_RECEPTION_CALL_LOBBY, new MessageInfo(MSG_TYPE_ERR, "Cannot load data of Reception call from the Lobby. We will create new data for Reception call from the Lobby.") },
            { ERR_CANNOT_READ_CSV_FILE_CALL_CENTER_ON_LOBBY, new MessageInfo(MSG_TYPE_ERR, "Cannot load data of C/C on the Lobby. We will create new data for C/C on the Lobby.") },
            { ERR_CANNOT_READ_CSV_FILE_ROOM_BUILDING_LOBBY_CALL, new MessageInfo(MSG_TYPE_ERR, "Cannot load data of Room in Building of L/S call. We will create new data for Room in Building of L/S call.") },
            { ERR_CANNOT_READ_CSV_FILE_COMMON_LOBBY_SERVER_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot load data of Common Lobby Server Setting. We will create new data for Common Lobby Server Setting.") },
            { ERR_CANNOT_READ_CSV_FILE_LOBBY_SERVER_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot load data of Building Lobby Server Setting. We will create new data for Building Lobby Server Setting.") },
            { ERR_CANNOT_READ_CSV_FILE_BUILDING_COMMON_DEVICE_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot load data of Building Common Device Setting. We will create new data for Building Common Device Setting.") },
            { ERR_CANNOT_READ_CSV_FILE_OTHER_BUILDING_COMMON_DEVICE_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot load data of Other Building Common Device Setting. We will create new data for Other Building Common Device Setting.") },
            { ERR_CANNOT_READ_CSV_FILE_COMMON_EQUIPMENT_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot load data of common equipment data. We will create new data for common equipment data.") },
            { ERR_CANNOT_READ_CSV_FILE_INDIVIDUAL_ARM, new MessageInfo(MSG_TYPE_ERR, "Cannot load data of individual ARM. We will create new data for individual ARM.") },
            { ERR_CANNOT_READ_CSV_FILE_INDIVIDUAL_CALL_CENTER, new MessageInfo(MSG_TYPE_ERR, "Cannot load data of individual call center. We will create new data for individual call center.") },
            { ERR_CANNOT_READ_CSV_FILE_INDIVIDUAL_LOBBY_DOOR, new MessageInfo(MSG_TYPE_ERR, "Cannot load data of individual lobby door. We will create new data for individual lobby door.") },
            { ERR_CANNOT_READ_CSV_FILE_INDIVIDUAL_IPC, new MessageInfo(MSG_TYPE_ERR, "Cannot load data of individual IPC. We will create new data for individual IPC.") },
            { ERR_CANNOT_READ_CSV_FILE_INDIVIDUAL_SENSOR, new MessageInfo(MSG_TYPE_ERR, "Cannot load data of individual sensor. We will create new data for individual sensor.") },
            { ERR_CANNOT_READ_CSV_FILE_CALL_CENTER_DOOR_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot load data of Call Center for Door Setting. We will create new data for Call Center for Door Setting.") },
            { ERR_CANNOT_READ_CSV_FILE_ROOM_CALLING_DOOR_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot load data of Room Calling for Door Setting. We will create new data for Room Calling for Door Setting.") },
            
            { ERR_CANNOT_WRITE_CSV_FILE_RECEPTION_CALL_LOBBY, new MessageInfo(MSG_TYPE_ERR, "Cannot write data of Reception Call Lobby.") },
            { ERR_CANNOT_WRITE_CSV_FILE_CALL_CENTER_ON_LOBBY, new MessageInfo(MSG_TYPE_ERR, "Cannot write data of Call Center on Lobby.") },
            { ERR_CANNOT_WRITE_CSV_FILE_ROOM_BUILDING_LOBBY_CALL, new MessageInfo(MSG_TYPE_ERR, "Cannot write data of Room Building Call Setting Data.") },
            { ERR_CANNOT_WRITE_CSV_FILE_LANGUAGE_SETTING, new MessageInfo(MSG_TYPE_ERR, "Cannot write data of Language Setting.") },
            { ERR_CANNOT_WRITE_CSV_FILE_BUILDING_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot write data of Building Setting Data.") },
            { ERR_CANNOT_WRITE_CSV_FILE_ROOM_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot write data of Room Setting Data.") },
            { ERR_CANNOT_WRITE_CSV_FILE_DEVICE_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot write data of Device Setting Data.") },
            { ERR_CANNOT_WRITE_CSV_FILE_BUILDING_DEVICE_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot write data of Each Building Device Setting Data.") },
            { ERR_CANNOT_WRITE_CSV_FILE_BUILDING_COMMON_DEVICE_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot write data of Common Building Device Setting Data.") },
            { ERR_CANNOT_WRITE_CSV_FILE_OTHER_BUILDING_DEVICE_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot write data of Other Each Building Device Setting Data.") },
            { ERR_CANNOT_WRITE_CSV_FILE_OTHER_BUILDING_COMMON_DEVICE_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot write data of Other Common Building Device Setting Data.") },
            { ERR_CANNOT_WRITE_CSV_FILE_ROOM_NAME_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot write data of Room Name Setting Data.") },
            { ERR_CANNOT_WRITE_CSV_FILE_EQUIPMENT_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot write data of Equipment Setting Data.") },
            { ERR_CANNOT_WRITE_CSV_FILE_COMMON_EQUIPMENT_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot write data of Common Equipment Setting Data.") },
            { ERR_CANNOT_WRITE_CSV_FILE_ALARM_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot write data of Alarm Setting Data.") },
            { ERR_CANNOT_WRITE_CSV_FILE_ARM_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot write data of ARM Setting Data.") },
            { ERR_CANNOT_WRITE_CSV_FILE_CALL_OF_SENSOR_REACTION_AHEAD, new MessageInfo(MSG_TYPE_ERR, "Cannot write data of C/C of Sensor Reaction Ahead.") },
            { ERR_CANNOT_WRITE_CSV_FILE_INDIVIDUAL_SENSOR, new MessageInfo(MSG_TYPE_ERR, "Cannot write data of Individual Sensor.") },
            { ERR_CANNOT_WRITE_CSV_FILE_INDIVIDUAL_ARM, new MessageInfo(MSG_TYPE_ERR, "Cannot write data of Individual ARM.") },
            { ERR_CANNOT_WRITE_CSV_FILE_CALL_CENTER_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot write data of Call Center Setting Data of Room Monitor.") },
            { ERR_CANNOT_WRITE_CSV_FILE_LOBBY_DOOR_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot write data of Lobby/Door Setting Data of Room Monitor.") },
            { ERR_CANNOT_WRITE_CSV_FILE_IPC_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot write data of IPC Setting Data.") },
            { ERR_CANNOT_WRITE_CSV_FILE_ROOM_MONITOR_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot write data of Room Monitor Setting Data.") },
            { ERR_CANNOT_WRITE_CSV_FILE_INDIVIDUAL_CALL_CENTER, new MessageInfo(MSG_TYPE_ERR, "Cannot write data of Individual Call Center.") },
            { ERR_CANNOT_WRITE_CSV_FILE_INDIVIDUAL_LOBBY_DOOR, new MessageInfo(MSG_TYPE_ERR, "Cannot write data of Individual Lobby/Door Setting Data.") },
            { ERR_CANNOT_WRITE_CSV_FILE_INDIVIDUAL_IPC, new MessageInfo(MSG_TYPE_ERR, "Cannot write data of Individual IPC.") },
            { ERR_CANNOT_WRITE_CSV_FILE_DETAIL_DEVICE_SETTING_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot write data of Detail Device Setting Data.") },
            { ERR_CANNOT_WRITE_CSV_FILE_CALL_CENTER_DOOR_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot write data of Call Center for Door Setting Data.") },
            { ERR_CANNOT_WRITE_CSV_FILE_ROOM_CALLING_DOOR_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot write data of Room Calling for Door Setting Data.") },


            { WRITE_FILE_FAIL, new MessageInfo(MSG_TYPE_ERR, "Cannot write data.") },
            { ERR_LANGUAGE_NOT_EXIST, new MessageInfo(MSG_TYPE_ERR, "Language does not exist.") },

            { CFM_MESSAGE_DELETE_DEVICE, new MessageInfo(MSG_TYPE_WARN, "Do you delete it?") },
            { CFM_MESSAGE_ADD_DEVICE, new MessageInfo(MSG_TYPE_WARN, "Do you add it?") },
            { CFM_MESSAGE_CLOSE, new MessageInfo(MSG_TYPE_WARN, "Do you want to close it?") },
            { CFM_MESSAGE_EXIT_FORM, new MessageInfo(MSG_TYPE_WARN, "Will you lost the data of this form? ") },
            { ERR_CANNOT_PRINT_DATA, new MessageInfo(MSG_TYPE_ERR, "Cannot print data to pdf file.\nPlease check and try again.")},

            {ERR_ADDITION_MONITOR_OUT_OF_RANGE, new MessageInfo(MSG_TYPE_ERR, "Out of range.\nEach room is allowed up to " + 5 + " Room Monitor.")},
            {ERR_ADDITION_DOOR_STATION_OUT_OF_RANGE, new MessageInfo(MSG_TYPE_ERR, "Out of range.\nEach room is allowed up to " + 1 + " Door Station.")},
            {ERR_ADDITION_ICDG_OUT_OF_RANGE, new MessageInfo(MSG_TYPE_ERR, "Out of range.\nGroup Numbers are allowed for up to " + 256 + " Room.")},
            {ERR_ADDITION_LOBBYDOOR_OUT_OF_RANGE, new MessageInfo(MSG_TYPE_ERR, "Out of range.\nTotal Lobby Door in building cannot exceed " + 8)},

            {ERR_INSTRUCTION_FILE_MISSING, new MessageInfo(MSG_TYPE_ERR, "Resource\\Installation and Operating Instructions.pdf is missing.")},

            { ERR_CANNOT_GET_OPTION_DATA , new MessageInfo(MSG_TYPE_ERR, "Please setting \"Device Batch Setting\", before generating data.")},
            { ERR_FTP_CANNOT_START_NORMALLY , new MessageInfo(MSG_TYPE_ERR, "Cannot start FTP server normally.\nPlease check and try again")},
            { ERR_CANNOT_FIND_MAC , new MessageInfo(MSG_TYPE_ERR, "Cannot find Room No(LS/DS Name): ")},
            { INF_FIND_FAIL_TERMINAL , new MessageInfo(MSG_TYPE_INFO, "Result of setting data for terminal: ")},
            { ERR_CANNOT_CREATE_PHONE_BOOK_FOLDER , new MessageInfo(MSG_TYPE_ERR, "Cannot create PhoneBook folder. Please check your permission!")},
            { ERR_PRINT_DENIED , new MessageInfo(MSG_TYPE_ERR, "You don't have permission to print data. Application can't work properly. Please contact administrator to take that permission.")},

            {INF_MESSAGE_NOT_GET_CB_DHCP, new MessageInfo(MSG_TYPE_ERR, "Cannot get CB or DHCP variable")},
            {INF_MESSAGE_NOT_CONVERT_COMMON_INF, new MessageInfo(MSG_TYPE_ERR, "Cannot convert common information")},
            {INF_MESSAGE_NOT_CONVERT_BUILDING_INF, new MessageInfo(MSG_TYPE_ERR, "Cannot convert building information")},
            {INF_MESSAGE_NOT_STORE_INF_CON_LOBBY_JSON, new MessageInfo(MSG_TYPE_ERR, "Cannot store information of connected lobbies to JSON file")},
            {INF_MESSAGE_DATA_PASTE_WRONG_FORMAT, new MessageInfo(MSG_TYPE_ERR, "The data you pasted is in the wrong format for the cell")},

            { CFM_MESSAGE_DELETE_LS_SERVER_DEVICE, new MessageInfo(MSG_TYPE_WARN, "Do you delete lobby server?\nYou need set lobby server again.") },
            { ERR_NVR_OVER_ONE, new MessageInfo(MSG_TYPE_ERR, "Number of Network video record is over.\nIt is only 1 for each building.") }
        };
    }
}
