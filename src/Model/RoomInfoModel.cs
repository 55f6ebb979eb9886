/*
 * Describes one room as a serializable record: its number, names, numbering plan and code. It also
 * holds one door's number, code, address and password, two camera passwords, and a list of
 * DeviceInfoModel entries with a separate count. Every member is a plain get/set pass-through, so
 * callers keep the fields consistent with each other. ClearData is the only method with logic.
 */
using System;
using System.Collections.Generic;

namespace PCtool.Model
{
    [Serializable]
    public class RoomInfoModel
    {
        private int _intRoomNo;
        private string _strRoomName;
        private string _strNumberingPlan;
        private string _strRoomCode;
        private int _intDoor;
        private string _doorCode;
        private string _strDoorIp;
        private string _strDoorPWD;
        private int _intDeviceNum;
        /// <summary>
        /// Null until a caller assigns a list; the class never creates one itself.
        /// </summary>
        private List<DeviceInfoModel> _lstDeviceInfo;

        private string _strRSTPpassword;
        private string _strONOVIFpassword;
        /// <summary>
        /// Set only by callers; nothing in this class copies StrRoomName into it.
        /// </summary>
        private string _strOldRoomName;

        public int IntRoomNo
        {
            get { return _intRoomNo; }
            set { _intRoomNo = value; }
        }

        public string StrRoomName
        {
            get { return _strRoomName; }
            set { _strRoomName = value; }
        }

        public string StrOldRoomName
        {
            get => _strOldRoomName;
            set => _strOldRoomName = value;
        }

        public string StrNumberingPlan
        {
            get { return _strNumberingPlan; }
            set { _strNumberingPlan = value; }
        }

        public string StrRoomCode
        {
            get { return _strRoomCode; }
            set { _strRoomCode = value; }
        }

        public int IntDoor
        {
            get { return _intDoor; }
            set { _intDoor = value; }
        }

        public string DoorCode
        {
            get { return _doorCode; }
            set { _doorCode = value; }
        }

        public string StrDoorIp
        {
            get { return _strDoorIp; }
            set { _strDoorIp = value; }
        }

        public string StrDoorPWD
        {
            get { return _strDoorPWD; }
            set { _strDoorPWD = value; }
        }

        public int IntDeviceNum
        {
            get { return _intDeviceNum; }
            set { _intDeviceNum = value; }
        }

        public List<DeviceInfoModel> LstDeviceInfo
        {
            get { return _lstDeviceInfo; }
            set { _lstDeviceInfo = value; }
        }

        public string StrRSTPpassword
        {
            get { return _strRSTPpassword; }
            set { _strRSTPpassword = value; }
        }

        public string StrONOVIFpassword
        {
            get { return _strONOVIFpassword; }
            set { _strONOVIFpassword = value; }
        }

        /// <summary>
        /// Empties the device list in place, so any other holder of the same list reference sees it
        /// emptied too. A null list is skipped. IntDeviceNum and every other field keep their
        /// values, so the count can differ from the list afterwards.
        /// </summary>
        public void ClearData()
        {
            if (_lstDeviceInfo != null && _lstDeviceInfo.Count > 0)
            {
                _lstDeviceInfo.Clear();
            }
        }
    }
}
