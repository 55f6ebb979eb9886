/*
 * Settings for one lift: base floor, address and port, name, flags and signal time. LiftIndex
 * carries JsonIgnore, so a JSON round trip drops it and leaves it null. Clone uses
 * MemberwiseClone; every field is a value type or an immutable string, so the copy changes
 * independently of the original.
 */
using Newtonsoft.Json;
using System;

namespace PCtool.Model
{
    [Serializable]
    public class LiftIndividualModel
    {
        private int _intBaseFloorNo;
        private bool _isCardReader;
        private string _strCommonFloorNo;
        private string _strIpAddress;
        private int _intPort;
        private string _strLiftName;
        private bool _isSecurity;
        private int _intSignalTime;
        private string _liftIndex;
        public int BaseFloorNo
        {
            get { return _intBaseFloorNo; }
            set { _intBaseFloorNo = value; }
        }
        public bool CardReader
        {
            get { return _isCardReader; }
            set { _isCardReader = value; }
        }
        public string CommonFloorNo
        {
            get { return _strCommonFloorNo; }
            set { _strCommonFloorNo = value; }
        }
        public string IpAddress
        {
            get { return _strIpAddress; }
            set { _strIpAddress = value; }
        }
        public int Port
        {
            get { return _intPort; }
            set { _intPort = value; }
        }
        public string LiftName
        {
            get { return _strLiftName; }
            set { _strLiftName = value; }
        }
        public bool Security
        {
            get { return _isSecurity; }
            set { _isSecurity = value; }
        }
        public int SignalTime
        {
            get { return _intSignalTime; }
            set { _intSignalTime = value; }
        }

        /// <summary>
        /// Kept out of JSON output, so it must be set again after loading if code needs it.
        /// </summary>
        [JsonIgnoreAttribute]
        public string LiftIndex
        {
            get { return _liftIndex; }
            set { _liftIndex = value; }
        }

        /// <summary>
        /// A shallow copy is enough here because no field refers to a mutable object.
        /// </summary>
        public LiftIndividualModel Clone()
        {
            Object obj = this.MemberwiseClone();

            return obj as LiftIndividualModel;
        }
    }
}
