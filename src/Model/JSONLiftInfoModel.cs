/*
 * Three serializable data classes. RoomLiftInfo describes one room's lift entry, JSONLiftInfoModel
 * holds a list of them under LorvolinLiftInfo, and LastIPExtension holds five last-used extension
 * and IP-block integers. None has behaviour beyond property access. Only JSONLiftInfoModel's
 * constructor creates a collection, an empty list, so entries can be added at once.
 */
using System;
using System.Collections.Generic;

namespace PCtool.Model
{
    [Serializable]
    public class RoomLiftInfo
    {
        private int _intCheckEnable;
        /// <summary>
        /// CommonFloorNo and LiftIndex are strings while ResidentFloorNo is an int, so callers
        /// comparing floors must convert between the two forms.
        /// </summary>
        private string _strCommonFloorNo;
        private string _strLiftIndex;
        private int _intResidentFloorNo;
        private string _strRoomNo;

        public int CheckEnable
        {
            get { return _intCheckEnable; }
            set { _intCheckEnable = value; }
        }
        public string CommonFloorNo
        {
            get { return _strCommonFloorNo; }
            set { _strCommonFloorNo = value; }
        }
        public string LiftIndex
        {
            get { return _strLiftIndex; }
            set { _strLiftIndex = value; }
        }
        public int ResidentFloorNo
        {
            get { return _intResidentFloorNo; }
            set { _intResidentFloorNo = value; }
        }
        public string RoomNo
        {
            get { return _strRoomNo; }
            set { _strRoomNo = value; }
        }
    }

    [Serializable]
    public class JSONLiftInfoModel
    {
        /// <summary>
        /// Serialized under the property name LorvolinLiftInfo.
        /// </summary>
        private List<RoomLiftInfo> _lorvolinLiftInfo;

        public List<RoomLiftInfo> LorvolinLiftInfo
        {
            get { return _lorvolinLiftInfo; }
            set { _lorvolinLiftInfo = value; }
        }

        public JSONLiftInfoModel()
        {
            LorvolinLiftInfo = new List<RoomLiftInfo>();
        }
    }

    [Serializable]
    public class LastIPExtension
    {
        private int _intLastOutsideExtension;
        /// <summary>
        /// The Block3/Block4 values form one plain pair and one lobby pair of separate ints;
        /// nothing here limits them to octet range.
        /// </summary>
        private int _intLastIPBlock3;
        private int _intLastIPBlock4;
        private int _intLobbyLastIPBlock3;
        private int _intLobbyLastIPBlock4;

        public int IntLastOutsideExtension
        {
            get { return _intLastOutsideExtension; }
            set { _intLastOutsideExtension = value; }
        }
        public int IntLastIPBlock3
        {
            get { return _intLastIPBlock3; }
            set { _intLastIPBlock3 = value; }
        }
        public int IntLastIPBlock4
        {
            get { return _intLastIPBlock4; }
            set { _intLastIPBlock4 = value; }
        }
        public int IntLobbyLastIPBlock3
        {
            get { return _intLobbyLastIPBlock3; }
            set { _intLobbyLastIPBlock3 = value; }
        }
        public int IntLobbyLastIPBlock4
        {
            get { return _intLobbyLastIPBlock4; }
            set { _intLobbyLastIPBlock4 = value; }
        }
    }
}
