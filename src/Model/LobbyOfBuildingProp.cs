/*
 * A lobby with an integer ID, a name and a list of LobbyLiftItem, which the constructor creates
 * empty; BuildingLiftDataModel keeps these by int key.
 */
using System;
using System.Collections.Generic;

namespace PCtool.Model
{
    [Serializable]
    public class LobbyOfBuildingProp
    {
        private int _lobbyID;
        private string _lobbyName;

        /// <summary>
        /// List lookups here use LobbyLiftItem.Equals, so they match on LiftID, LiftIndex and
        /// BuildingName.
        /// </summary>
        private List<LobbyLiftItem> _lstLift;

        public List<LobbyLiftItem> ListLift
        {
            get { return _lstLift; }
            set { _lstLift = value; }
        }
        public int LobbyID
        {
            get { return _lobbyID; }
            set { _lobbyID = value; }
        }
        public string LobbyName
        {
            get { return _lobbyName; }
            set { _lobbyName = value; }
        }

        public LobbyOfBuildingProp()
        {
            ListLift = new List<LobbyLiftItem>();
        }
    }
}
