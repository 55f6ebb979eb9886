/*
 * Identifies a room by building name and room ID, with equality and hashing on both, so Room works
 * as a dictionary or set key. GetHashCode hashes the ToString concatenation through
 * CMFunction.Hash.
 */
using System;

namespace PCtool.Model
{
    [Serializable]
    public class Room
    {
        private string _buildingName;
        private string _roomID;
        public string BuildingName
        {
            get { return _buildingName; }
            set { _buildingName = value; }
        }
        public string RoomID
        {
            get { return _roomID; }
            set { _roomID = value; }
        }

        public override bool Equals(object obj)
        {
            // The cast throws for null or a non-Room argument; nothing here catches it, unlike
            // LobbyLiftItem.
            Room compare = (Room)obj;
            if ((compare.BuildingName == this.BuildingName) && (compare.RoomID == this.RoomID))
                return true;
            return false;
        }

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
            // Concatenates with no separator; GetHashCode hashes this string.
            return (this.BuildingName + this.RoomID);
        }
    }
}
