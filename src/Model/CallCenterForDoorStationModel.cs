/*
 * Records, for one building index and call-center name, two lists: door names and boolean flags.
 * Both constructors create the lists empty. The parameterless one leaves the index at 0 and the
 * name null, which suits serializers that need such a constructor.
 */
using System;
using System.Collections.Generic;

namespace PCtool.Model
{
    [Serializable]
    public class CallCenterForDoorStationModel
    {
        private int _intBuildingIndex;
        private string _strCallCenterName;
        /// <summary>
        /// Read together with _lstBooDoor by position; the class does not keep the two lengths
        /// equal, so callers must add and remove in step.
        /// </summary>
        private List<string> _lstStrDoorName;
        private List<bool> _lstBooDoor;
        public int IntBuildingIndex
        {
            get { return _intBuildingIndex; }
            set { _intBuildingIndex = value; }
        }
        /// <summary>
        /// Serialized under the property name StrCallCenter, not the field name.
        /// </summary>
        public string StrCallCenter
        {
            get { return _strCallCenterName; }
            set { _strCallCenterName = value; }
        }
        public List<string> LstStrDoorName
        {
            get { return _lstStrDoorName; }
            set { _lstStrDoorName = value; }
        }
        public List<bool> LstBooDoor
        {
            get { return _lstBooDoor; }
            set { _lstBooDoor = value; }
        }
        public CallCenterForDoorStationModel(int intBuilding, string strCallName)
        {
            _lstStrDoorName = new List<string>();
            _lstBooDoor = new List<bool>();
            _intBuildingIndex = intBuilding;
            _strCallCenterName = strCallName;
        }

        public CallCenterForDoorStationModel()
        {
            _lstStrDoorName = new List<string>();
            _lstBooDoor = new List<bool>();
        }
    }
}
