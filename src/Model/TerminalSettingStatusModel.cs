/*
 * Records the result of one terminal setting operation: the terminal type, the communication
 * target's identifier, a status string, a failure cause and a content file name. The five-argument
 * constructor fills every field through its property; there is no parameterless constructor, so
 * each instance is built with all five values, though any string may be null. Status and failure
 * cause are plain strings, not checked against any list of values.
 */
#region Using Directives


using PCtool.Common;

#endregion

namespace PCtool.Model
{
    /// <summary>
    /// 設備設定リザルト用モデルクラス
    /// </summary>
    public class TerminalSettingStatusModel
    {
        #region member variable.

        private TerminalType _terminal;

        private string _identity;

        private string _status;

        /// <summary>
        /// Stored as given; nothing here requires it to be empty when the status reports success.
        /// </summary>
        private string _failCause;

        private string _contentFile;

        #endregion

        #region property.

        /// <summary>
        /// 端末種类
        /// </summary>
        public TerminalType TerminalType
        {
            get { return this._terminal; }
            set { this._terminal = value; }
        }

        /// <summary>
        /// 通信対象識別子
        /// </summary>
        public string StrIdentity
        {
            get { return this._identity; }
            set { this._identity = value; }
        }

        /// <summary>
        /// ステータス
        /// </summary>
        public string StrStatus
        {
            get { return this._status; }
            set { this._status = value; }
        }

        /// <summary>
        /// 失敗原因
        /// </summary>
        public string StrFailCause
        {
            get { return this._failCause; }
            set { this._failCause = value; }
        }

        /// <summary>
        /// サードファイル名
        /// </summary>
        public string StrContentFile
        {
            get { return this._contentFile; }
            set { this._contentFile = value; }
        }

        #endregion

        #region constructor.

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="terminalType"></param>
        /// <param name="identity"></param>
        /// <param name="status"></param>
        /// <param name="failCause"></param>
        /// <param name="contentFile"></param>
        public TerminalSettingStatusModel(TerminalType terminalType, string identity, string status, string failCause, string contentFile)
        {
            // Assigned in parameter order through the properties; the setters only store, so no
            // argument is validated or trimmed here.
            this.TerminalType = terminalType;
            this.StrIdentity = identity;
            this.StrStatus = status;
            this.StrFailCause = failCause;
            this.StrContentFile = contentFile;
        }

        #endregion
    }
}
