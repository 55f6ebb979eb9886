#region Using Directives

using System;

#endregion

namespace PCtool.Model
{
    /// <summary>
    /// 設備情報モデルクラス
    /// </summary>
    [Serializable()]
    public class EquipmentInfoModel
    {
        /// <summary>
        /// 設備名称
        /// </summary>
        private string _strEquipName;

        /// <summary>
        /// 端末種別
        /// </summary>
        private string _strTerminalType;

        /// <summary>
        /// 端末名称
        /// </summary>
        private string _strName;

        /// <summary>
        /// 端末名称(旧)
        /// </summary>
        private string _strOldName;

        /// <summary>
        /// 通信対象識別子
        /// </summary>
        private string _strCode;

        /// <summary>
        /// IPアドレス
        /// </summary>
        private string _strIP;

        /// <summary>
        /// パスワード
        /// </summary>
        private string _strPwd;

        /// <summary>
        /// RTSP鍵
        /// </summary>
        private string _strRTSPpassword;

        /// <summary>
        /// ONVIF鍵
        /// </summary>
        private string _strONVIFpassword;

        #region プロパティメソッド

        /// <summary>
        /// 設備名称取得・設定
        /// </summary>
        public string StrEquipName
        {
            // Marked Serializable, so the binary formatter stores the private fields by their
            // names. Renaming a field breaks reading data that was saved earlier.
            get { return _strEquipName; }
            set { _strEquipName = value; }
        }

        /// <summary>
        /// 端末種別取得・設定
        /// </summary>
        public string StrTerminalType
        {
            get { return _strTerminalType; }
            set { _strTerminalType = value; }
        }

        /// <summary>
        /// 端末名称取得・設定
        /// </summary>
        public string StrName
        {
            get { return _strName; }
            set { _strName = value; }
        }

        /// <summary>
        /// 端末名称（旧）取得・設定
        /// </summary>
        public string StrOldName
        {
            // The name held before an edit. Keeping it lets a rename find the old entry, since
            // StrName already holds the new value.
            get { return _strOldName; }
            set { _strOldName = value; }
        }

        /// <summary>
        /// 通信対象識別子取得・設定
        /// </summary>
        public string StrCode
        {
            // The communication target identifier. It has the same meaning as StrIdentity in
            // TerminalSettingStatusModel.
            get { return _strCode; }
            set { _strCode = value; }
        }

        /// <summary>
        /// IPアドレス
        /// </summary>
        public string StrIP
        {
            get { return _strIP; }
            set { _strIP = value; }
        }

        /// <summary>
        /// パスワード取得・設定
        /// </summary>
        public string StrPwd
        {
            get { return _strPwd; }
            set { _strPwd = value; }
        }

        /// <summary>
        /// パスワード取得・設定
        /// </summary>
        public string StrRTSPpassword
        {
            // The RTSP and ONVIF keys are kept apart from StrPwd, so each can be changed without
            // touching the others.
            get { return _strRTSPpassword; }
            set { _strRTSPpassword = value; }
        }

        /// <summary>
        /// パスワード取得・設定
        /// </summary>
        public string StrONVIFpassword
        {
            get { return _strONVIFpassword; }
            set { _strONVIFpassword = value; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EquipmentInfoModel()
        {
        }

        #endregion
    }
}
