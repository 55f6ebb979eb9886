#region Using Directives

using System;

#endregion

namespace PCtool.Model
{
    /// <summary>
    /// LOBBY Door Station設定モデルクラス
    /// </summary>
    [Serializable()]
    public class LobbyDoorSettingModel
    {

        /// <summary>
        /// Lobby door station
        /// </summary>
        private  string _strLobbyClass;

        /// <summary>
        /// ルームモニタメインステーション
        /// </summary>
        private bool _booRoomMonitorMain;

        /// <summary>
        /// MACAddress
        /// </summary>
        private  string _strMacAddress;

        /// <summary>
        /// 旧名称
        /// </summary>
        private string _strOldName;

        #region プロパティメソッド

        /// <summary>
        /// ルームモニタメインステーション取得・設定
        /// </summary>
        public bool BooRoomMonitorMain
        {
            // Defaults to false, the same as the flag in IPCSettingModel.
            get { return _booRoomMonitorMain; }
            set { _booRoomMonitorMain = value; }
        }

        /// <summary>
        /// LOBBY Door Station取得・設定
        /// </summary>
        public string StrLobbyDoor
        {
            // The public name StrLobbyDoor maps to the field _strLobbyClass. Serialized data uses
            // the field name, not the property name.
            get { return _strLobbyClass; }
            set { _strLobbyClass = value; }
        }

        /// <summary>
        /// MACAddress取得・設定
        /// </summary>
        public string StrMacAddress
        {
            get { return _strMacAddress; }
            set { _strMacAddress = value; }
        }

        /// <summary>
        /// 旧名称
        /// </summary>
        public string StrOldName
        {
            // The name held before an edit, so a rename can still be matched to the old entry.
            get { return _strOldName; }
            set { _strOldName = value; }
        }


        #endregion
    }
}
