#region Using Directives

using System;
using System.Collections.Generic;

#endregion

namespace PCtool.Model
{
    /// <summary>
    /// センサー設定モデルクラス
    /// </summary>
    [Serializable()]
    public class ManagementSensorSettingModel
    {
        /// <summary>
        /// ステータス
        /// </summary>
        private bool _booMonitor;

        /// <summary>
        /// MACAddress
        /// </summary>
        private string _strMacAddress;

        /// <summary>
        /// Alarm Setting List
        /// </summary>
        private List<AlarmSettingModel> _lstAlarmSettingModel;

        /// <summary>
        /// ARM Setting List
        /// </summary>
        private List<ARMSettingModel> _lstARMSettingModel;

        /// <summary>
        /// Call Center Setting List
        /// </summary>
        private List<CallCenterSettingModel> _lstCallCenterSettingModel;

        /// <summary>
        /// Door Lobby Station Setting List
        /// </summary>
        private List<LobbyDoorSettingModel> _lstLobbyDoorSettingModel;

        /// <summary>
        /// IPC List（监视用IPC）
        /// </summary>
        private List<IPCSettingModel> _lstIPCSettingModel;

        #region プロパティメソッド
        /// <summary>
        /// モニター取得・設定取得・設定
        /// </summary>
        public bool BooMonitor
        {
            // The doc comment says status, but the value is a monitor on/off flag. It defaults to
            // false.
            get { return _booMonitor; }
            set { _booMonitor = value; }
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
        /// Alarm Setting List取得・設定
        /// </summary>
        public List<AlarmSettingModel> lstAlarmSettingModel
        {
            // None of these lists is created in this class. Each stays null until a caller assigns
            // it, so check for null before iterating.
            get { return _lstAlarmSettingModel; }
            set { _lstAlarmSettingModel = value; }
        }

        /// <summary>
        /// ARM Setting List取得・設定
        /// </summary>
        public List<ARMSettingModel> lstARMSettingModel
        {
            get { return _lstARMSettingModel; }
            set { _lstARMSettingModel = value; }
        }

        /// <summary>
        /// Call Center Setting List取得・設定
        /// </summary>
        public List<CallCenterSettingModel> lstCallCenterSettingModel
        {
            get { return _lstCallCenterSettingModel; }
            set { _lstCallCenterSettingModel = value; }
        }

        /// <summary>
        /// Door Lobby Station Setting List取得・設定
        /// </summary>
        public List<LobbyDoorSettingModel> lstLobbyDoorSettingModel
        {
            get { return _lstLobbyDoorSettingModel; }
            set { _lstLobbyDoorSettingModel = value; }
        }
        
        /// <summary>
        /// IPC List取得・設定
        /// </summary>
        public List<IPCSettingModel> lstIPCSettingModel
        {
            // Holds the cameras used for monitoring. Each entry's StrType records its role.
            get { return _lstIPCSettingModel; }
            set { _lstIPCSettingModel = value; }
        }
        #endregion
    }
}
