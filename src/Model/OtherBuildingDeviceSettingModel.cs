/*
 * Stores two device counts, one for door stations and one for SIP phones, as plain integers with
 * no checks. Both start at 0, and nothing here limits them to non-negative values or ties one to
 * the other.
 */
#region Using Directives

using System;

#endregion

namespace PCtool.Model
{
    /// <summary>
    /// 他棟デバイス設定モデルクラス
    /// </summary>
    [Serializable()]
    public class OtherBuildingDeviceSettingModel
    {
        /// <summary>
        /// 機器台数
        /// </summary>
        private int _intDoorStationNumber;

        /// <summary>
        /// 機器台数
        /// </summary>
        private int _intSIPPhoneNumber;

        #region プロパティメソッド

        /// <summary>
        /// 機器台数取得・設定取得・設定（SIPサーバーが必要とする形式フィールドと分けて）
        /// </summary>
        public int IntDoorStationNumber
        {
            get { return _intDoorStationNumber; }
            set { _intDoorStationNumber = value; }
        }

        /// <summary>
        /// 機器台数（SIPサーバーが必要とする形式フィールドと分けて）
        /// </summary>
        public int IntSIPPhoneNumber
        {
            // Independent of IntDoorStationNumber; the two counts are never summed or compared
            // here.
            get { return _intSIPPhoneNumber; }
            set { _intSIPPhoneNumber = value; }
        }

        #endregion
    }
}
