/*
 * Holds one floor's number, a room count and its list of room models, and can release that list in
 * one call. ClearData walks the list, asks each room to clear its own data, then empties the list,
 * so the floor keeps the same list instance but with no rooms. The room count is stored separately
 * and is not recomputed from the list when rooms are added or cleared.
 */
#region Using Directives

using System;
using System.Collections.Generic;

#endregion

namespace PCtool.Model
{
    /// <summary>
    /// 階情報モデルクラス
    /// </summary>
    [Serializable()]
    public class FloorInfoModel
    {
        /// <summary>
        /// 階
        /// </summary>
        private int _intFloorNo;

        /// <summary>
        /// 部屋番号数
        /// </summary>
        private int _intRoomNum;

        /// <summary>
        /// 部屋情報一覧
        /// </summary>
        private List<RoomInfoModel> _lstRoomInfo;

        #region プロパティメソッド

        /// <summary>
        /// 階取得・設定
        /// </summary>
        public int IntFloorNo
        {
            get { return _intFloorNo; }
            set { _intFloorNo = value; }
        }

        /// <summary>
        /// 部屋番号取得・設定
        /// </summary>
        public int IntRoomNum
        {
            get { return _intRoomNum; }
            set { _intRoomNum = value; }
        }

        /// <summary>
        /// 部屋情報リスト部屋情報リスト
        /// </summary>
        public List<RoomInfoModel> LstRoomInfo
        {
            get { return _lstRoomInfo; }
            set { _lstRoomInfo = value; }
        }

        #endregion

        #region 消化データ
        /// <summary>
        /// 消化データ
        /// </summary>
        public void ClearData()
        {
            // A null list is left as is; ClearData never allocates one, so LstRoomInfo can still
            // be null after the call.
            if (_lstRoomInfo != null)
            {
                if (_lstRoomInfo.Count > 0)
                {
                    foreach (var room in _lstRoomInfo)
                    {
                        room.ClearData();
                    }

                    _lstRoomInfo.Clear();
                }
            }
        }
        #endregion
    }
}
