/*
 * Identifies a lift within a lobby by LiftID, LiftIndex and BuildingName, and bases equality and
 * hashing on those three, so items work with List.Contains, Remove and as dictionary keys.
 * IsFirstSetting starts true and plays no part in equality. Clone copies all four fields.
 */
using System;

namespace PCtool.Model
{
    [Serializable]
    public class LobbyLiftItem : ICloneable
    {
        private string _strLiftID;
        private string _strLiftIndex;
        private string _buildingName;
        private bool _isFirstSetting;

        public string LiftID
        {
            get { return _strLiftID; }
            set { _strLiftID = value; }
        }
        public string LiftIndex
        {
            get { return _strLiftIndex; }
            set { _strLiftIndex = value; }
        }
        public string BuildingName
        {
            get { return _buildingName; }
            set { _buildingName = value; }
        }

        public bool IsFirstSetting
        {
            get { return _isFirstSetting; }
            set { _isFirstSetting = value; }
        }

        public LobbyLiftItem()
        {
            IsFirstSetting = true;
        }
        /// <summary>
        /// A non-LobbyLiftItem argument throws InvalidCastException and null throws
        /// NullReferenceException on compare.LiftID; the catch turns both into false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                LobbyLiftItem compare = (LobbyLiftItem)obj;
                if ((compare.LiftID == this.LiftID) && (compare.LiftIndex == this.LiftIndex) && (compare.BuildingName == this.BuildingName))
                    return true;
            }
            catch
            { }
            return false;
        }

        /// <summary>
        /// Hashes the ToString concatenation with CMFunction.Hash, so equal items give equal
        /// hashes. ("ab","c") and ("a","bc") share a hash while Equals stays false, which hashing
        /// allows.
        /// </summary>
        public override int GetHashCode()
        {
            int result = 0;
            string iitem = this.ToString();
            using (System.IO.Stream stream = PCtool.Common.CMFunction.GenerateStreamFromString(iitem))
            {
                result = PCtool.Common.CMFunction.Hash(stream);
            }
            return result;
        }

        public override string ToString()
        {
            return (this.LiftID + this.LiftIndex + this.BuildingName);
        }

        /// <summary>
        /// MemberwiseClone suffices because every field is a string or bool.
        /// </summary>
        public object Clone()
        {
            Object obj = this.MemberwiseClone();

            return obj as LobbyLiftItem;
        }
    }
}
