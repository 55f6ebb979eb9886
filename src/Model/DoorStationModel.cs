/*
 * Every door station option is stored as a flat field behind a get/set property with no
 * validation, so a new instance holds null strings, zero numbers and false flags until they are
 * assigned. Only the constructor does any work: it builds the user table, so each instance starts
 * with its own 17-row list. Because of [Serializable], the whole object can be saved and loaded in
 * one piece, user table included. With .NET binary serialization, renaming a private field can
 * stop earlier saved data from loading.
 */
using System.Collections.Generic;

namespace PCtool.Model
{
    /// <summary>
    /// Door station options. The option form fills the values; a new instance holds only the user
    /// table.
    /// </summary>
    [System.Serializable]
    public class DoorStationModel
    {
        /// <summary>
        /// Device type, reboot date and vandal-proof setting are kept as given, and nothing here
        /// checks them against allowed values.
        /// </summary>
        private string _strDeviceType;
        private string _strRebootDate;
        private string _strVandalProofSetting;
        /// <summary>
        /// The timing and sensitivity values are plain ints with no range or unit check here, and
        /// are zero on a new instance.
        /// </summary>
        private int _intSensitivityOfFillLight;
        private int _intUnlockPermissionInterval;
        private int _intUnlockSignalOutputTime;
        /// <summary>
        /// Flags are false on a new instance, so a model that is never filled reads as every
        /// feature off.
        /// </summary>
        private bool _booCheckDoorSensorSignalBeforeLock;
        private bool _booCardReadEnable;
        private string _strDoorOpeningCommand;
        private bool _booACManagerAutoSnapshot;
        private bool _booTalkManagerAutoSnapshot;
        /// <summary>
        /// Date and time formats are kept as text, not as format objects, so the setters accept any
        /// string.
        /// </summary>
        private string _strDateFormat;
        private string _strTimeFormat;
        /// <summary>
        /// BooNTPConfig and StrNTPServer are stored independently, and a false flag does not clear
        /// the server text.
        /// </summary>
        private bool _booNTPConfig;
        private string _strNTPServer;
        private int _intTimeZoneIndex;
        /// <summary>
        /// The ports and the update period are plain ints, and this class enforces no range on
        /// them.
        /// </summary>
        private int _intSystemTimePort;
        private int _intUpdatePeriod;
        /// <summary>
        /// The address is a string and is not parsed or checked as an IP address. It is stored
        /// together with the port, user name and password of the same group.
        /// </summary>
        private string _strNetworkConfigIPAddress;
        private int _intNetworkConfigPort;
        private string _strNetworkConfigUsername;
        private string _strNetworkConfigPassword;
        /// <summary>
        /// The Main and Extra streams each have the same three settings: a format string, an int
        /// frame rate and a bit rate held as text. Setting one stream never touches the other.
        /// </summary>
        private string _strVideoFormatMain;
        private int _intFrameRateMain;
        private string _strBitRateMain;
        private string _strVideoFormatExtra;
        private int _intFrameRateExtra;
        private string _strBitRateExtra;
        /// <summary>
        /// The image adjustment values are ints with no range enforced in this class.
        /// </summary>
        private int _intBrightness;
        private int _intContrast;
        private int _intHue;
        private int _intSaturation;
        private int _intGainAuto;
        /// <summary>
        /// Scene, day/night and backlight modes are stored as the chosen text, not as enum values.
        /// </summary>
        private string _strSceneMode;
        private string _strDayNightMode;
        private string _strBacklightMode;
        /// <summary>
        /// Mirror and flip are separate flags, so both can be true at once.
        /// </summary>
        private bool _booMirror;
        private bool _booFlip;
        private int _intMicVolume;
        private int _intSpeakerVolume;
        private int _intWebPort;
        /// <summary>
        /// This is the only field the constructor assigns; every other field keeps its type
        /// default.
        /// </summary>
        private List<UserManagerModel> _lstUser;

        public string StrDeviceType
        {
            get => _strDeviceType;
            set => _strDeviceType = value;
        }

        public string StrRebootDate
        {
            get => _strRebootDate;
            set => _strRebootDate = value;
        }

        public string StrVandalProofSetting
        {
            get => _strVandalProofSetting;
            set => _strVandalProofSetting = value;
        }

        public int IntSensitivityOfFillLight
        {
            get => _intSensitivityOfFillLight;
            set => _intSensitivityOfFillLight = value;
        }

        public int IntUnlockPermissionInterval
        {
            get => _intUnlockPermissionInterval;
            set => _intUnlockPermissionInterval = value;
        }

        public int IntUnlockSignalOutputTime
        {
            get => _intUnlockSignalOutputTime;
            set => _intUnlockSignalOutputTime = value;
        }

        public bool BooCheckDoorSensorSignalBeforeLock
        {
            get => _booCheckDoorSensorSignalBeforeLock;
            set => _booCheckDoorSensorSignalBeforeLock = value;
        }

        public bool BooCardReadEnable
        {
            get => _booCardReadEnable;
            set => _booCardReadEnable = value;
        }

        public string StrDoorOpeningCommand
        {
            get => _strDoorOpeningCommand;
            set => _strDoorOpeningCommand = value;
        }

        public bool BooACManagerAutoSnapshot
        {
            get => _booACManagerAutoSnapshot;
            set => _booACManagerAutoSnapshot = value;
        }

        public bool BooTalkManagerAutoSnapshot
        {
            get => _booTalkManagerAutoSnapshot;
            set => _booTalkManagerAutoSnapshot = value;
        }

        public string StrDateFormat
        {
            get => _strDateFormat;
            set => _strDateFormat = value;
        }

        public string StrTimeFormat
        {
            get => _strTimeFormat;
            set => _strTimeFormat = value;
        }

        public bool BooNTPConfig
        {
            get => _booNTPConfig;
            set => _booNTPConfig = value;
        }

        public string StrNTPServer
        {
            get => _strNTPServer;
            set => _strNTPServer = value;
        }

        /// <summary>
        /// Index into the time zone list of the option form.
        /// </summary>
        public int IntTimeZoneIndex
        {
            get => _intTimeZoneIndex;
            set => _intTimeZoneIndex = value;
        }

        public int IntSystemTimePort
        {
            get => _intSystemTimePort;
            set => _intSystemTimePort = value;
        }

        public int IntUpdatePeriod
        {
            get => _intUpdatePeriod;
            set => _intUpdatePeriod = value;
        }

        public string StrNetworkConfigIPAddress
        {
            get => _strNetworkConfigIPAddress;
            set => _strNetworkConfigIPAddress = value;
        }

        public int IntNetworkConfigPort
        {
            get => _intNetworkConfigPort;
            set => _intNetworkConfigPort = value;
        }

        public string StrNetworkConfigUsername
        {
            get => _strNetworkConfigUsername;
            set => _strNetworkConfigUsername = value;
        }

        public string StrNetworkConfigPassword
        {
            get => _strNetworkConfigPassword;
            set => _strNetworkConfigPassword = value;
        }

        public string StrVideoFormatMain
        {
            get => _strVideoFormatMain;
            set => _strVideoFormatMain = value;
        }

        public int IntFrameRateMain
        {
            get => _intFrameRateMain;
            set => _intFrameRateMain = value;
        }

        public string StrBitRateMain
        {
            get => _strBitRateMain;
            set => _strBitRateMain = value;
        }

        public string StrVideoFormatExtra
        {
            get => _strVideoFormatExtra;
            set => _strVideoFormatExtra = value;
        }

        public int IntFrameRateExtra
        {
            get => _intFrameRateExtra;
            set => _intFrameRateExtra = value;
        }

        public string StrBitRateExtra
        {
            get => _strBitRateExtra;
            set => _strBitRateExtra = value;
        }

        public int IntBrightness
        {
            get => _intBrightness;
            set => _intBrightness = value;
        }

        public int IntContrast
        {
            get => _intContrast;
            set => _intContrast = value;
        }

        public int IntHue
        {
            get => _intHue;
            set => _intHue = value;
        }

        public int IntSaturation
        {
            get => _intSaturation;
            set => _intSaturation = value;
        }

        public int IntGainAuto
        {
            get => _intGainAuto;
            set => _intGainAuto = value;
        }

        public string StrSceneMode
        {
            get => _strSceneMode;
            set => _strSceneMode = value;
        }

        public string StrDayNightMode
        {
            get => _strDayNightMode;
            set => _strDayNightMode = value;
        }

        public string StrBacklightMode
        {
            get => _strBacklightMode;
            set => _strBacklightMode = value;
        }

        public bool BooMirror
        {
            get => _booMirror;
            set => _booMirror = value;
        }

        public bool BooFlip
        {
            get => _booFlip;
            set => _booFlip = value;
        }

        public int IntMicVolume
        {
            get => _intMicVolume;
            set => _intMicVolume = value;
        }

        public int IntSpeakerVolume
        {
            get => _intSpeakerVolume;
            set => _intSpeakerVolume = value;
        }

        public int IntWebPort
        {
            get => _intWebPort;
            set => _intWebPort = value;
        }

        /// <summary>
        /// Rows 1 to 17 of the user table; index = IntNo - 1.
        /// </summary>
        public List<UserManagerModel> LstUser
        {
            // The setter replaces the whole table. A caller assigning a list must keep 17 rows in
            // IntNo order, because the index rule is not checked.
            get => _lstUser;
            set => _lstUser = value;
        }

        /// <summary>
        /// Creates the 17-row user table: admin, user, then 15 empty rows, as for the lobby station
        /// and room monitor.
        /// </summary>
        public DoorStationModel()
        {
            // The initializer adds the two preset accounts first, so they sit at indexes 0 and 1
            // with IntNo 1 and 2, which matches index = IntNo - 1.
            _lstUser = new List<UserManagerModel>
            {
                new UserManagerModel { IntNo = 1, StrUsername = "admin", StrGroupname = "admin", StrPassword = "admin8765", StrRemark = "admin's account" },
                new UserManagerModel { IntNo = 2, StrUsername = "user", StrGroupname = "user", StrPassword = "user1234", StrRemark = "user's account" }
            };
            // i runs from 3 to 17 inclusive and adds 15 rows; for example, i = 3 lands at index 2
            // and i = 17 at index 16, for 17 rows in all.
            for (int i = 3; i <= 17; i++)
            {
                // The empty rows use empty strings rather than null, so reading any text field of
                // any row gives a non-null value.
                _lstUser.Add(new UserManagerModel { IntNo = i, StrUsername = string.Empty, StrGroupname = string.Empty, StrPassword = string.Empty, StrRemark = string.Empty });
            }
        }
    }
}
