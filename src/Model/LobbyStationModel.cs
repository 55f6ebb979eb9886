/*
 * Holds the full configuration of one lobby station as a flat set of flags, integers and strings,
 * plus a list of user accounts. The only logic is in the constructor, which always builds a
 * 17-entry user list: two preset accounts numbered 1 and 2 followed by fifteen blank rows numbered
 * 3 to 17. Every other field starts at its type default (false, 0 or null), and no setter
 * validates, clamps or links one value to another, so an enable flag and its related strings can
 * disagree unless the caller keeps them in step.
 */
#region Using Directives

using System;
using System.Collections.Generic;

#endregion

namespace PCtool.Model
{
    /// <summary>
    /// ロビー設定モデルクラス
    /// </summary>
    [Serializable()]
    public class LobbyStationModel
    {
        /// <summary>
        /// 補助灯感度
        /// </summary>
        private int _intSensitivityOfFillLight;

        /// <summary>
        /// 通話時にスナップショットを自動的に行う
        /// </summary>
        private bool _booLocalConfigAutoSnapshot;

        /// <summary>
        /// 通話時に通知を行う
        /// </summary>
        private bool _booLocalConfigAutoNotify;

        /// <summary>
        /// デバイス種類
        /// </summary>
        private string _strDeviceType;

        /// <summary>
        /// 再起動日付
        /// </summary>
        private string _strRebootDate;

        /// <summary>
        /// 防錠檢測設定
        /// </summary>
        private string _strVandalProofSetting;

        /// <summary>
        /// デフォルトロック解除許可間隔
        /// </summary>
        private int _intUnlockPermissionInterval;

        /// <summary>
        /// デフォルトロック解除信号出力時間
        /// </summary>
        private int _intUnlockSignalOutputTime;

        /// <summary>
        /// ドアセンサー動作確認時間
        /// </summary>
        private int _intDoorSensorCheckTime;

        /// <summary>
        /// ロック開閉前にセンサー信号動作状態を確認する
        /// </summary>
        private bool _booCheckDoorSensorSignalBeforeLock;

        /// <summary>
        /// ドア開けコマンド
        /// </summary>
        private string _strOpenDoorCommand;

        /// <summary>
        /// 発行カードパスワード
        /// </summary>
        private string _strIssueCardPassword;

        /// <summary>
        /// 内蔵カードシステム
        /// </summary>
        private bool _booBuildInCardSystem;

        /// <summary>
        /// プロジェクトパスワード
        /// </summary>
        private string _strProjectPassword;

        /// <summary>
        /// 解錠パスワード
        /// </summary>
        private string _strUnlockPassword;

        /// <summary>
        /// 共通用パスワード
        /// </summary>
        private bool _booCommonPasswordEnable;

        /// <summary>
        /// 脅迫用パスワード
        /// </summary>
        private string _strMenacePassword;

        /// <summary>
        /// 脅迫用パスワードの有効化設定
        /// </summary>
        private bool _booMenacePasswordEnable;

        /// <summary>
        /// イベントが発生した時に画面を自動的に開閉する
        /// </summary>
        private bool _booACManagerAutoSnapshot;

        /// <summary>
        /// アラーム通知管理に変更があったら通知する
        /// </summary>
        private bool _booACManagerAutoNotify;

        /// <summary>
        /// 電話帳機能の有効化設定
        /// </summary>
        private bool _booPhoneBookEnable;

        /// <summary>
        /// イベントが発生した時に画面を自動的に開閉する
        /// </summary>
        private bool _booTalkManagerAutoSnapshot;

        /// <summary>
        /// DOOR STATION通話管理に変更があったら通知する
        /// </summary>
        private bool _booTalkManagerAutoNotify;

        /// <summary>
        /// 応答モード機能の有効化設定
        /// </summary>
        private bool _booReceptionMode;

        /// <summary>
        /// 応答モード設定ONDTMFの内容
        /// </summary>
        private string _strReceptionONDTMFCommand;

        /// <summary>
        /// 応答モード設定OFFDTMFの内容
        /// </summary>
        private string _strReceptionOFFDTMFCommand;

        /// <summary>
        /// 日付形式
        /// </summary>
        private string _strDateFormat;


        /// <summary>
        /// 時間形式
        /// </summary>
        private string _strTimeFormat;

        /// <summary>
        /// システム時刻
        /// </summary>
        private bool _booNTPConfig;

        /// <summary>
        /// サーバー
        /// </summary>
        private string _strNTPServer;

        /// <summary>
        /// タイムゾーン
        /// </summary>
        private int _intTimeZoneIndex;

        /// <summary>
        /// システムポート
        /// </summary>
        private int _intSystemTimePort;

        /// <summary>
        /// 更新間隔
        /// </summary>
        private int _intUpdatePeriod;

        /// <summary>
        /// IPアドレス
        /// </summary>
        private string _strNetworkConfigIPAddress;

        /// <summary>
        /// ポート
        /// </summary>
        private int _intNetworkConfigPort;

        /// <summary>
        /// ユーザー名
        /// </summary>
        private string _strNetworkConfigUsername;

        /// <summary>
        /// パスワード
        /// </summary>
        private string _strNetworkConfigPassword;

        /// <summary>
        /// ビデオ形式（メイン）
        /// </summary>
        private string _strVideoFormatMain;

        /// <summary>
        /// フレーム（メイン）
        /// </summary>
        private int _intFrameRateMain;

        /// <summary>
        /// ビットレート（メイン）
        /// </summary>
        private string _strBitRateMain;

        /// <summary>
        /// ビデオ形式（サブ）
        /// </summary>
        private string _strVideoFormatExtra;

        /// <summary>
        /// フレーム（サブ）
        /// </summary>
        private int _intFrameRateExtra;

        /// <summary>
        /// ビットレート（サブ）
        /// </summary>
        private string _strBitRateExtra;

        /// <summary>
        /// 輝度
        /// </summary>
        private int _intBrightness;

        /// <summary>
        /// コントラスト
        /// </summary>
        private int _intContrast;

        /// <summary>
        /// 色相
        /// </summary>
        private int _intHue;

        /// <summary>
        /// 彩度
        /// </summary>
        private int _intSaturation;

        /// <summary>
        /// 自動ゲイン
        /// </summary>
        private int _intGainAuto;

        /// <summary>
        /// 場面モード（ビデオ設定）
        /// </summary>
        private string _strSceneMode;

        /// <summary>
        /// 昼夜交換モード
        /// </summary>
        private string _strDayNightMode;

        /// <summary>
        /// バックライトモード
        /// </summary>
        private string _strBacklightMode;

        /// <summary>
        /// ミラー
        /// </summary>
        private bool _booMirror;

        /// <summary>
        /// リバース
        /// </summary>
        private bool _booFlip;

        /// <summary>
        /// マイクボリューム
        /// </summary>
        private int _intMicVolume;

        /// <summary>
        /// スピーカーボリューム
        /// </summary>
        private int _intSpeakerVolume;

        /// <summary>
        /// ユーザー情報
        /// </summary>
        private List<UserManagerModel> _lstUser;

        /// <summary>
        /// WEBサーバーポート
        /// </summary>
        private int _intWebPort;

        #region プロパティメソッド

        /// <summary>
        /// 補助灯感度取得・設定
        /// </summary>
        public int IntSensitivityOfFillLight
        {
            // 0 until set; the setter stores any int without clamping.
            get { return _intSensitivityOfFillLight; }
            set { _intSensitivityOfFillLight = value; }
        }

        /// <summary>
        /// 通話時にスナップショットを自動的に行う取得・設定
        /// </summary>
        public bool BooLocalConfigAutoSnapshot
        {
            // This flag and BooLocalConfigAutoNotify are independent; either may be on without the
            // other.
            get { return _booLocalConfigAutoSnapshot; }
            set { _booLocalConfigAutoSnapshot = value; }
        }

        /// <summary>
        /// 通話時に通知を行う取得・設定
        /// </summary>
        public bool BooLocalConfigAutoNotify
        {
            get { return _booLocalConfigAutoNotify; }
            set { _booLocalConfigAutoNotify = value; }
        }

        /// <summary>
        /// デバイス種類取得・設定
        /// </summary>
        public string StrDeviceType
        {
            // Free text; nothing here restricts it to known device types, and it is null until
            // assigned.
            get { return _strDeviceType; }
            set { _strDeviceType = value; }
        }

        /// <summary>
        /// 再起動日付取得・設定取得・設定
        /// </summary>
        public string StrRebootDate
        {
            // Held as a string rather than a date type, so no format or calendar check happens on
            // set; a malformed value is kept as is.
            get { return _strRebootDate; }
            set { _strRebootDate = value; }
        }

        /// <summary>
        /// 防錠檢測設定取得・設定取得・設定
        /// </summary>
        public string StrVandalProofSetting
        {
            // A string, not a flag, so it can carry more than on and off; no allowed values are
            // enforced here.
            get { return _strVandalProofSetting; }
            set { _strVandalProofSetting = value; }
        }

        /// <summary>
        /// デフォルトロック解除許可間隔取得・設定
        /// </summary>
        public int IntUnlockPermissionInterval
        {
            // Plain int with no unit or bounds enforced; negative values are accepted by the
            // setter.
            get { return _intUnlockPermissionInterval; }
            set { _intUnlockPermissionInterval = value; }
        }

        /// <summary>
        /// デフォルトロック解除信号出力時間取得・設定
        /// </summary>
        public int IntUnlockSignalOutputTime
        {
            // Like the other timing fields, it accepts any int and is never compared with
            // IntUnlockPermissionInterval or IntDoorSensorCheckTime.
            get { return _intUnlockSignalOutputTime; }
            set { _intUnlockSignalOutputTime = value; }
        }

        /// <summary>
        /// ドアセンサー動作確認時間取得・設定
        /// </summary>
        public int IntDoorSensorCheckTime
        {
            get { return _intDoorSensorCheckTime; }
            set { _intDoorSensorCheckTime = value; }
        }

        /// <summary>
        /// ロック開閉前にセンサー信号動作状態を確認する取得・設定
        /// </summary>
        public bool BooCheckDoorSensorSignalBeforeLock
        {
            // Stored separately from IntDoorSensorCheckTime; turning this flag off does not reset
            // the check time.
            get { return _booCheckDoorSensorSignalBeforeLock; }
            set { _booCheckDoorSensorSignalBeforeLock = value; }
        }

        /// <summary>
        /// ドア開けコマンド取得・設定
        /// </summary>
        public string StrOpenDoorCommand
        {
            // Kept as raw text; no parsing or length check is done here.
            get { return _strOpenDoorCommand; }
            set { _strOpenDoorCommand = value; }
        }

        /// <summary>
        /// 発行カードパスワード取得・設定取得・設定
        /// </summary>
        public string StrIssueCardPassword
        {
            // Held as plain text in the model; no length or character rule is applied on set.
            get { return _strIssueCardPassword; }
            set { _strIssueCardPassword = value; }
        }

        /// <summary>
        /// 内蔵カードシステム取得・設定取得・設定
        /// </summary>
        public bool BooBuildInCardSystem
        {
            // Independent of StrIssueCardPassword; disabling the built-in card system leaves the
            // card password string untouched.
            get { return _booBuildInCardSystem; }
            set { _booBuildInCardSystem = value; }
        }

        /// <summary>
        /// プロジェクトパスワード取得・設定取得・設定
        /// </summary>
        public string StrProjectPassword
        {
            // Like the other password strings in this class, it starts as null, not empty, until a
            // value is assigned.
            get { return _strProjectPassword; }
            set { _strProjectPassword = value; }
        }

        /// <summary>
        /// 解錠パスワード取得・設定
        /// </summary>
        public string StrUnlockPassword
        {
            get { return _strUnlockPassword; }
            set { _strUnlockPassword = value; }
        }

        /// <summary>
        /// 共通用パスワード取得・設定取得・設定
        /// </summary>
        public bool BooCommonPasswordEnable
        {
            // Only a flag; the password strings in this class live in their own fields and are not
            // cleared or checked when it changes.
            get { return _booCommonPasswordEnable; }
            set { _booCommonPasswordEnable = value; }
        }

        /// <summary>
        /// 脅迫用パスワード取得・設定取得・設定
        /// </summary>
        public string StrMenacePassword
        {
            get { return _strMenacePassword; }
            set { _strMenacePassword = value; }
        }

        /// <summary>
        /// 脅迫用パスワードの有効化設定取得・設定
        /// </summary>
        public bool BooMenacePasswordEnable
        {
            // Setting this flag does not validate StrMenacePassword; the flag may be true while
            // that string is null or empty.
            get { return _booMenacePasswordEnable; }
            set { _booMenacePasswordEnable = value; }
        }

        /// <summary>
        /// イベントが発生した時に画面を自動的に開閉する取得・設定
        /// </summary>
        public bool BooACManagerAutoSnapshot
        {
            // The AC manager and talk manager each have their own snapshot and notify flags; all
            // four are separate booleans with no shared state.
            get { return _booACManagerAutoSnapshot; }
            set { _booACManagerAutoSnapshot = value; }
        }

        /// <summary>
        /// アラーム通知管理に変更があったら通知する取得・設定
        /// </summary>
        public bool BooACManagerAutoNotify
        {
            get { return _booACManagerAutoNotify; }
            set { _booACManagerAutoNotify = value; }
        }

        /// <summary>
        /// 電話帳機能の有効化設定取得・設定
        /// </summary>
        public bool BooPhoneBookEnable
        {
            get { return _booPhoneBookEnable; }
            set { _booPhoneBookEnable = value; }
        }

        /// <summary>
        /// イベントが発生した時に画面を自動的に開閉する取得・設定
        /// </summary>
        public bool BooTalkManagerAutoSnapshot
        {
            get { return _booTalkManagerAutoSnapshot; }
            set { _booTalkManagerAutoSnapshot = value; }
        }

        /// <summary>
        /// DOOR STATION通話管理に変更があったら通知する取得・設定
        /// </summary>
        public bool BooTalkManagerAutoNotify
        {
            get { return _booTalkManagerAutoNotify; }
            set { _booTalkManagerAutoNotify = value; }
        }

        /// <summary>
        /// 応答モード機能の有効化設定取得・設定取得・設定
        /// </summary>
        public bool BooReceptionMode
        {
            // Independent of the ON and OFF DTMF command strings below; those keep their values
            // whether this flag is true or false.
            get { return _booReceptionMode; }
            set { _booReceptionMode = value; }
        }

        /// <summary>
        /// 応答モード設定ONDTMFの内容取得・設定
        /// </summary>
        public string StrReceptionONDTMFCommand
        {
            // The ON and OFF commands are never compared, so they may even be identical.
            get { return _strReceptionONDTMFCommand; }
            set { _strReceptionONDTMFCommand = value; }
        }

        /// <summary>
        /// 応答モード設定OFFDTMFの内容取得・設定
        /// </summary>
        public string StrReceptionOFFDTMFCommand
        {
            get { return _strReceptionOFFDTMFCommand; }
            set { _strReceptionOFFDTMFCommand = value; }
        }

        /// <summary>
        /// 日付形式取得・設定
        /// </summary>
        public string StrDateFormat
        {
            // Date and time formats are separate strings; no format pattern is checked when either
            // is set.
            get { return _strDateFormat; }
            set { _strDateFormat = value; }
        }

        /// <summary>
        /// 時間形式取得・設定
        /// </summary>
        public string StrTimeFormat
        {
            get { return _strTimeFormat; }
            set { _strTimeFormat = value; }
        }

        /// <summary>
        /// システム時刻取得・設定
        /// </summary>
        public bool BooNTPConfig
        {
            // When this flag changes, StrNTPServer, IntSystemTimePort and IntUpdatePeriod keep
            // their values; the class applies no rule between them.
            get { return _booNTPConfig; }
            set { _booNTPConfig = value; }
        }

        /// <summary>
        /// サーバー取得・設定
        /// </summary>
        public string StrNTPServer
        {
            // Stored as text; no host name or address validation is done.
            get { return _strNTPServer; }
            set { _strNTPServer = value; }
        }

        /// <summary>
        /// タイムゾーン取得・設定
        /// </summary>
        public int IntTimeZoneIndex
        {
            // Stored as an int only; it is not bounded or mapped to any time zone list here, so an
            // out-of-range index is kept.
            get { return _intTimeZoneIndex; }
            set { _intTimeZoneIndex = value; }
        }

        /// <summary>
        /// システムポート取得・設定
        /// </summary>
        public int IntSystemTimePort
        {
            get { return _intSystemTimePort; }
            set { _intSystemTimePort = value; }
        }

        /// <summary>
        /// 更新間隔取得・設定
        /// </summary>
        public int IntUpdatePeriod
        {
            // An int with no unit or minimum enforced; zero or negative values are kept as given.
            get { return _intUpdatePeriod; }
            set { _intUpdatePeriod = value; }
        }

        /// <summary>
        /// IPアドレス取得・設定
        /// </summary>
        public string StrNetworkConfigIPAddress
        {
            // The address is kept as text without parsing, so an invalid address is accepted.
            get { return _strNetworkConfigIPAddress; }
            set { _strNetworkConfigIPAddress = value; }
        }

        /// <summary>
        /// ポート取得・設定
        /// </summary>
        public int IntNetworkConfigPort
        {
            // Any int is accepted; the setter does not limit it to any port range.
            get { return _intNetworkConfigPort; }
            set { _intNetworkConfigPort = value; }
        }

        /// <summary>
        /// ユーザー名取得・設定
        /// </summary>
        public string StrNetworkConfigUsername
        {
            get { return _strNetworkConfigUsername; }
            set { _strNetworkConfigUsername = value; }
        }

        /// <summary>
        /// パスワード取得・設定
        /// </summary>
        public string StrNetworkConfigPassword
        {
            get { return _strNetworkConfigPassword; }
            set { _strNetworkConfigPassword = value; }
        }

        /// <summary>
        /// ビデオ形式（メイン）取得・設定
        /// </summary>
        public string StrVideoFormatMain
        {
            // The main and extra streams each have their own format, frame rate and bit rate
            // fields; nothing here keeps the extra stream's values below the main one's.
            get { return _strVideoFormatMain; }
            set { _strVideoFormatMain = value; }
        }

        /// <summary>
        /// フレーム（メイン）取得・設定
        /// </summary>
        public int IntFrameRateMain
        {
            // Any int is stored; 0 is the default and is not replaced by a usable frame rate here.
            get { return _intFrameRateMain; }
            set { _intFrameRateMain = value; }
        }

        /// <summary>
        /// ビットレート（メイン）取得・設定
        /// </summary>
        public string StrBitRateMain
        {
            // Bit rate is a string while frame rate is an int, so the bit rate text is stored
            // without parsing.
            get { return _strBitRateMain; }
            set { _strBitRateMain = value; }
        }

        /// <summary>
        /// ビデオ形式（サブ）取得・設定
        /// </summary>
        public string StrVideoFormatExtra
        {
            get { return _strVideoFormatExtra; }
            set { _strVideoFormatExtra = value; }
        }

        /// <summary>
        /// フレーム（サブ）取得・設定
        /// </summary>
        public int IntFrameRateExtra
        {
            get { return _intFrameRateExtra; }
            set { _intFrameRateExtra = value; }
        }

        /// <summary>
        /// ビットレート（サブ）取得・設定
        /// </summary>
        public string StrBitRateExtra
        {
            get { return _strBitRateExtra; }
            set { _strBitRateExtra = value; }
        }

        /// <summary>
        /// 輝度取得・設定
        /// </summary>
        public int IntBrightness
        {
            // Brightness, contrast, hue, saturation and gain are plain ints with no range enforced
            // by their setters.
            get { return _intBrightness; }
            set { _intBrightness = value; }
        }

        /// <summary>
        /// コントラスト取得・設定
        /// </summary>
        public int IntContrast
        {
            get { return _intContrast; }
            set { _intContrast = value; }
        }

        /// <summary>
        /// 色相取得・設定
        /// </summary>
        public int IntHue
        {
            get { return _intHue; }
            set { _intHue = value; }
        }

        /// <summary>
        /// 彩度取得・設定
        /// </summary>
        public int IntSaturation
        {
            get { return _intSaturation; }
            set { _intSaturation = value; }
        }

        /// <summary>
        /// 自動ゲイン取得・設定
        /// </summary>
        public int IntGainAuto
        {
            // Although the name reads like a switch, this is an int rather than a bool, so it can
            // hold more than two states.
            get { return _intGainAuto; }
            set { _intGainAuto = value; }
        }

        /// <summary>
        /// 場面モード（ビデオ設定）取得・設定
        /// </summary>
        public string StrSceneMode
        {
            // Scene, day-night and backlight modes are strings; no list of allowed modes is
            // checked here.
            get { return _strSceneMode; }
            set { _strSceneMode = value; }
        }

        /// <summary>
        /// 昼夜交換モード取得・設定
        /// </summary>
        public string StrDayNightMode
        {
            get { return _strDayNightMode; }
            set { _strDayNightMode = value; }
        }

        /// <summary>
        /// バックライトモード取得・設定
        /// </summary>
        public string StrBacklightMode
        {
            get { return _strBacklightMode; }
            set { _strBacklightMode = value; }
        }

        /// <summary>
        /// ミラー取得・設定
        /// </summary>
        public bool BooMirror
        {
            // Mirror and flip are separate flags, so both can be true at once.
            get { return _booMirror; }
            set { _booMirror = value; }
        }

        /// <summary>
        /// リバース取得・設定
        /// </summary>
        public bool BooFlip
        {
            get { return _booFlip; }
            set { _booFlip = value; }
        }

        /// <summary>
        /// マイクボリューム取得・設定
        /// </summary>
        public int IntMicVolume
        {
            // Volumes accept any int, including negatives; nothing here clamps them.
            get { return _intMicVolume; }
            set { _intMicVolume = value; }
        }

        /// <summary>
        /// スピーカーボリューム取得・設定
        /// </summary>
        public int IntSpeakerVolume
        {
            get { return _intSpeakerVolume; }
            set { _intSpeakerVolume = value; }
        }

        /// <summary>
        /// ユーザー情報取得・設定
        /// </summary>
        public List<UserManagerModel> LstUser
        {
            // The setter replaces the whole list, including the 17 default rows built by the
            // constructor; assigning null leaves LstUser null, since nothing here rebuilds it.
            get { return _lstUser; }
            set { _lstUser = value; }
        }

        /// <summary>
        /// WEBサーバーポート取得・設定
        /// </summary>
        public int IntWebPort
        {
            // Separate from IntNetworkConfigPort and IntSystemTimePort; the three ports are not
            // checked against each other for clashes.
            get { return _intWebPort; }
            set { _intWebPort = value; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LobbyStationModel()
        {
            // Runs before any object initializer values are applied, so a caller that sets LstUser
            // in an initializer replaces this default list rather than adding to it.
            this.CreateUserList();
        }

        /// <summary>
        /// ユーザー模型新規
        /// </summary>
        private void CreateUserList()
        {
            // A new list is created for every instance, so two models never share user entries.
            this.LstUser = new List<UserManagerModel>();
            // Entry 1 is the account named admin in group admin with a fixed default password and
            // remark; IntNo counts from 1, matching row numbers, while list indexes count from 0.
            UserManagerModel admin = new UserManagerModel {
                IntNo = 1,
                StrUsername = "admin",
                StrGroupname = "admin",
                StrPassword = "admin8765",
                StrRemark = "admin's account"};
            // Entry 2 mirrors the admin entry for an account in group user, also with a fixed
            // default password.
            UserManagerModel user = new UserManagerModel {
                IntNo = 2,
                StrUsername = "user",
                StrGroupname = "user",
                StrPassword = "user1234",
                StrRemark = "user's account" };

            // Adding admin before user puts IntNo 1 at index 0 and IntNo 2 at index 1, so for
            // every entry IntNo equals its index plus one.
            this.LstUser.Add(admin);
            this.LstUser.Add(user);

            // 3行目～17行目を空で初期化
            for (int intNum = 3; intNum <= 17; intNum++)
            {
                // Each blank row uses string.Empty rather than null for every text field, so
                // readers can compare or measure them without a null check; the loop runs from 3
                // through 17 inclusive, adding fifteen rows for 17 entries in total.
                this.LstUser.Add(new UserManagerModel {
                    IntNo = intNum,
                    StrUsername = string.Empty,
                    StrGroupname = string.Empty,
                    StrPassword = string.Empty,
                    StrRemark = string.Empty});
            }
        }

        #endregion
    }
}
