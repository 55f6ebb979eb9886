/*
 * Holds a call string and a room call name with two lists, one of door names and one of boolean
 * flags. Callers fill these lists through AddDoorName and AddValue.
 */
using System;
using System.Collections.Generic;

namespace PCtool.Model
{
    [Serializable()]
    public class RoomCallingForDoorStationModel
    {
        private string _strCall = null;
        private string _strRoomCallName = null;
        private List<string> _lstStrDoorName = null;
        private List<bool> _lstBooDoor = null;

        public string strCall
        {
            get { return _strCall; }
            set { _strCall = value; }
        }

        public string strRoomCall
        {
            get { return _strRoomCallName; }
            set { _strRoomCallName = value; }
        }

        public List<string> lstStrDoorName
        {
            get { return _lstStrDoorName; }
            set { _lstStrDoorName = value; }
        }

        public List<bool> lstBooDoor
        {
            get { return _lstBooDoor; }
            set { _lstBooDoor = value; }
        }

        /// <summary>
        /// Requires lstBooDoor to be non-null. The constructor creates it, but the public setter
        /// can replace it.
        /// </summary>
        public void AddValue(bool BooDoor)
        {
            this.lstBooDoor.Add(BooDoor);
        }

        public void AddDoorName(string StrDoorName)
        {
            this.lstStrDoorName.Add(StrDoorName);
        }

        /// <summary>
        /// Both lists start empty, so AddValue and AddDoorName work right after construction; the
        /// two strings start null.
        /// </summary>
        public RoomCallingForDoorStationModel()
        {
            _lstStrDoorName = new List<string>();
            _lstBooDoor = new List<bool>();
        }
    }
}
