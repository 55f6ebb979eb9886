#region Using Directives


#endregion

namespace PCtool.Model
{
    /// <summary>
    /// 設備設定モデルクラス
    /// </summary>
    public class EquipmentSettingModel
    {
        /// <summary>
        /// 設備名称
        /// </summary>
        private string _strEquipmentName;

        /// <summary>
        /// 端末種別
        /// </summary>
        private string _strTerminal;

        /// <summary>
        /// 端末名称
        /// </summary>
        private string _strName;

        /// <summary>
        /// 端末名称(旧名称)
        /// </summary>
        private string _strOldName;

        #region プロパティメソッド

        /// <summary>
        /// 設備名称取得・設定
        /// </summary>
        public string StrEquipmentName
        {
            // Not marked Serializable, unlike EquipmentInfoModel. This model stays in memory only,
            // even though its fields look alike.
            get { return _strEquipmentName; }
            set { _strEquipmentName = value; }
        }

        /// <summary>
        /// 端末種別取得・設定
        /// </summary>
        public string StrTerminal
        {
            get { return _strTerminal; }
            set { _strTerminal = value; }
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
        /// 端末名称(旧)取得・設定
        /// </summary>
        public string StrOldName
        {
            get { return _strOldName; }
            set { _strOldName = value; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strEquipmentName"></param>
        /// <param name="strTerminal"></param>
        /// <param name="strName"></param>
        public EquipmentSettingModel(string strEquipmentName, string strTerminal, string strName)
        {
            // StrOldName is not a constructor parameter. It stays null until a caller sets it.
            this.StrEquipmentName = strEquipmentName;
            this.StrTerminal = strTerminal;
            this.StrName = strName;
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public EquipmentSettingModel()
        {
        }

        #endregion
    }
}
