/*
 * Holds one room monitor's settings as a serializable record. These cover access codes, brightness
 * and screensaver time, ring and alarm tones with volumes, monitor and record times,
 * do-not-disturb, web port, voicemail number, date and time formats and a user account table.
 * Construction seeds the three code strings and a 17-slot user table. After deserialization the
 * OnDeserialized hook fills the two format strings when they come back null or empty. Numeric
 * fields carry no range checks, so units and limits are left to callers.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PCtool.Model
{
    // This model class is for RoomMonitor feature.
    [System.Serializable]
    public class RoomMonitorModel
    {
        private string _strUser;
        private string _strArmDisarm;
        private string _strAntiHijack;
        /// <summary>
        /// Plain int with no bounds; any value a caller sets is stored as is.
        /// </summary>
        private int _intBrightness;
        private int _intScreensaverTime;
        private string _strPhoneRing;
        private int _intRingVol;
        private string _strAlarmRing;
        private int _intAlarmVol;
        private int _intSpeakerVolume;
        private int _intMonitorTime;
        private int _intRecordTime;
        private string _strDNDSettings;
        /// <summary>
        /// Both bool flags start false until set.
        /// </summary>
        private bool _booTouchRing;
        private bool _booAutoSnapshot;
        private int _intRingingTime;
        private string _strProjectPassword;
        private int _intWebPort;
        private string _strVoiceMailNo;
        /// <summary>
        /// Starts as the 17 entries built by CreateUserList; the setter accepts any list, including
        /// null.
        /// </summary>
        private List<UserManagerModel> _lstUser;
        private string _strDateFormat;
        private string _strTimeFormat;

        public string StrUser
        {
            get => _strUser;
            set => _strUser = value;
        }

        public string StrArmDisarm
        {
            get => _strArmDisarm;
            set => _strArmDisarm = value;
        }

        public string StrAntiHijack
        {
            get => _strAntiHijack;
            set => _strAntiHijack = value;
        }

        public int IntBrightness
        {
            get => _intBrightness;
            set => _intBrightness = value;
        }

        public int IntScreensaverTime
        {
            get => _intScreensaverTime;
            set => _intScreensaverTime = value;
        }

        public string StrPhoneRing
        {
            get => _strPhoneRing;
            set => _strPhoneRing = value;
        }

        public int IntRingVol
        {
            get => _intRingVol;
            set => _intRingVol = value;
        }

        public string StrAlarmRing
        {
            get => _strAlarmRing;
            set => _strAlarmRing = value;
        }

        public int IntAlarmVol
        {
            get => _intAlarmVol;
            set => _intAlarmVol = value;
        }

        public int IntSpeakerVolume
        {
            get => _intSpeakerVolume;
            set => _intSpeakerVolume = value;
        }

        public int IntMonitorTime
        {
            get => _intMonitorTime;
            set => _intMonitorTime = value;
        }

        public int IntRecordTime
        {
            get => _intRecordTime;
            set => _intRecordTime = value;
        }

        public string StrDNDSettings
        {
            get => _strDNDSettings;
            set => _strDNDSettings = value;
        }

        public bool BooTouchRing
        {
            get => _booTouchRing;
            set => _booTouchRing = value;
        }

        public bool BooAutoSnapshot
        {
            get => _booAutoSnapshot;
            set => _booAutoSnapshot = value;
        }

        public int IntRingingTime
        {
            get => _intRingingTime;
            set => _intRingingTime = value;
        }

        public string StrProjectPassword
        {
            get => _strProjectPassword;
            set => _strProjectPassword = value;
        }

        public int IntWebPort
        {
            get => _intWebPort;
            set => _intWebPort = value;
        }

        public string StrVoiceMailNo
        {
            get => _strVoiceMailNo;
            set => _strVoiceMailNo = value;
        }

        public List<UserManagerModel> LstUser
        {
            get => _lstUser;
            set => _lstUser = value;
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

        /// <summary>
        /// Runs once the serializer has filled the object. A stored format that is null or empty
        /// falls back to the day-month-year or 24-hour text. Non-empty values are kept unchecked.
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            if (string.IsNullOrEmpty(StrDateFormat))
            {
                StrDateFormat = "Day-Month-Year";
            }

            if (string.IsNullOrEmpty(StrTimeFormat))
            {
                StrTimeFormat = "24-Hour Standard";
            }
        }

        /// <summary>
        /// Calls CreateUserList first, then assigns fixed values to the three code strings. Every
        /// other field keeps its type default (0, false or null), including the two format strings,
        /// which are only filled by the deserialization hook.
        /// </summary>
        public RoomMonitorModel()
        {
            CreateUserList();
            StrUser = "123456";
            StrArmDisarm = "123456";
            StrAntiHijack = "654321";
        }

        /// <summary>
        /// Always replaces LstUser with a new list, discarding any earlier one. It fills the list
        /// with numbered slots: admin as 1, user as 2, then empty accounts.
        /// </summary>
        private void CreateUserList()
        {
            LstUser = new List<UserManagerModel>();

            UserManagerModel uiAdmin = new UserManagerModel()
            {
                IntNo = 1,
                StrUsername = "admin",
                StrGroupname = "admin",
                StrPassword = "admin8765",
                StrRemark = "admin's account"
            };
            UserManagerModel uiUser = new UserManagerModel()
            {
                IntNo = 2,
                StrUsername = "user",
                StrGroupname = "user",
                StrPassword = "user1234",
                StrRemark = "user's account"
            };

            LstUser.Add(uiAdmin);
            LstUser.Add(uiUser);
            // Runs for i = 3 through 17 inclusive, adding 15 entries whose text fields are empty
            // strings rather than null. The list ends with exactly 17 users numbered 1 to 17.
            for (int i = 3; i <= 17; i++)
            {
                LstUser.Add(new UserManagerModel() { IntNo = i, StrUsername = string.Empty, StrGroupname = string.Empty, StrPassword = string.Empty, StrRemark = string.Empty });
            }
        }
    }
}
