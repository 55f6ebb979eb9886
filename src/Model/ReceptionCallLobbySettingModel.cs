/*
 * Groups the reception and call-center names with a list of lobby names and a parallel list of
 * per-lobby flags. The constructor creates both lists empty; AddLobbyName and AddValue append to
 * them, and ClearValue empties only the flag list, leaving lobby names in place. Nothing links the
 * two lists by index, so keeping them the same length and order is up to the caller.
 */
#region Using Directives

using System;
using System.Collections.Generic;

#endregion

namespace PCtool.Model
{
    /// <summary>
    /// 受付・コールセンター・ロビー呼び出し設定モデルクラス
    /// </summary>
    [Serializable()]
    public class ReceptionCallLobbySettingModel
    {
        /// <summary>
        /// 受付
        /// </summary>
        private string _strCall;

        /// <summary>
        /// コールセンター
        /// </summary>
        private string _strCallCenter;

        /// <summary>
        /// ロビー名称
        /// </summary>
        private List<string> _lstStrLobby;

        /// <summary>
        /// 設定してるしてないフラグ
        /// </summary>
        private List<bool> _lstBooLobby;

        #region プロパティメソッド

        /// <summary>
        /// 受付取得・設定
        /// </summary>
        public string StrCall
        {
            get { return _strCall; }
            set { _strCall = value; }
        }

        /// <summary>
        /// コールセンター取得・設定
        /// </summary>
        public string StrCallCenter
        {
            get { return _strCallCenter; }
            set { _strCallCenter = value; }
        }

        /// <summary>
        /// ロビー名称取得・設定
        /// </summary>
        public List<string> lstStrLobby
        {
            get { return _lstStrLobby; }
            set { _lstStrLobby = value; }
        }

        /// <summary>
        /// 設定してるしてないフラグ取得・設定
        /// </summary>
        public List<bool> lstBooLobby
        {
            get { return _lstBooLobby; }
            set { _lstBooLobby = value; }
        }

        /// <summary>
        /// 消化
        /// </summary>
        public void ClearValue()
        {
            // Only the flags are cleared; lstStrLobby keeps its names, so after this call the flag
            // list stays shorter until AddValue refills it. If lstBooLobby was set to null through
            // its setter, this throws NullReferenceException.
            this.lstBooLobby.Clear();
        }

        /// <summary>
        /// 値加える
        /// </summary>
        public void AddValue(bool BooLobby)
        {
            this.lstBooLobby.Add(BooLobby);
        }

        /// <summary>
        /// ロビー名を追加する
        /// </summary>
        public void AddLobbyName(string StrLobbyName)
        {
            this.lstStrLobby.Add(StrLobbyName);
        }


        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ReceptionCallLobbySettingModel()
        {
            // Both lists are created here so the Add methods work on a fresh instance without any
            // setup.
            this.lstStrLobby = new List<string>();
            this.lstBooLobby = new List<bool>();
        }

        #endregion
    }
}
