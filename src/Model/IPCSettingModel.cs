/*
 * Carries one IPC entry's settings: its name, a room-monitor-main flag, a stream number, a type
 * string and a previous name. It has no logic; every property reads or writes its backing field
 * directly, and the flag and number start at false and 0 until set.
 */
#region Using Directives

using System;

#endregion

namespace PCtool.Model
{
    /// <summary>
    /// IPC設定モデルクラス
    /// </summary>
    [Serializable()]
    public class IPCSettingModel
    {
        /// <summary>
        /// IPC
        /// </summary>
        private string _strIPC;

        /// <summary>
        /// ルームモニタメインステーション
        /// </summary>
        private bool _booRoomMonitorMain;

        /// <summary>
        /// ストリーム
        /// </summary>
        private int _intStream;

        private string _strType;//监视用IPC

        /// <summary>
        /// A separate field from StrIPC; setting one never changes the other, so both names can be
        /// held at once.
        /// </summary>
        private string _strOldName;//旧名称

        #region プロパティメソッド

        /// <summary>
        /// IPC取得・設定
        /// </summary>
        public string StrIPC
        {
            get { return _strIPC; }
            set { _strIPC = value; }
        }

        /// <summary>
        /// ルームモニタメインステーション取得・設定
        /// </summary>
        public bool BooRoomMonitorMain
        {
            get { return _booRoomMonitorMain; }
            set { _booRoomMonitorMain = value; }
        }

        /// <summary>
        /// ストリーム取得・設定
        /// </summary>
        public int IntStream
        {
            get { return _intStream; }
            set { _intStream = value; }
        }

        /// <summary>
        /// IPC種類設定
        /// </summary>
        public string StrType
        {
            // StrType is free text; nothing here checks it against a fixed set of values.
            get { return _strType; }
            set { _strType = value; }
        }

        /// <summary>
        /// IPC旧名称設定
        /// </summary>
        public string StrOldName
        {
            get { return _strOldName; }
            set { _strOldName = value; }
        }

        #endregion
    }
}
