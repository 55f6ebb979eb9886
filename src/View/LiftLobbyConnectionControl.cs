using System.Windows.Forms;
using System.Collections.Generic;
using static PCtool.Common.CMFunction;

namespace PCtool.View
{
    public partial class LiftLobbyConnectionControl : UserControl
    {
        #region Event

        public event DataGridViewCellEventHandler GridView_CellEnter;

        #endregion

        public LiftLobbyConnectionControl()
        {
            InitializeComponent();
        }

        #region property

        public static string LastBuildingName { get; internal set; }

        /// <summary>
        /// Per lobby name, the set of lift names already assigned in that lobby's row; the bool
        /// value is always true and only the keys matter.
        /// </summary>
        public Dictionary<string, Dictionary<string, bool>> LobbyLiftUniqueMap = new Dictionary<string, Dictionary<string, bool>>();
        string currentLiftName = "";
        #endregion

        #region Method
        /// <summary>
        /// Remove all lift of lobby from Unique map
        /// </summary>
        /// <param name="lobbyName"></param>
        public void RemoveAllLiftOfLobby(string lobbyName)
        {
            if (!LobbyLiftUniqueMap.ContainsKey(lobbyName))
                return;
            var liftUniqueMap = LobbyLiftUniqueMap[lobbyName];
            liftUniqueMap.Clear();
        }

        /// <summary>
        /// Remove lift from Unique map
        /// </summary>
        /// <param name="lobbyName"></param>
        /// <param name="liftName"></param>
        public void RemoveLift(string lobbyName, string liftName)
        {
            if (!LobbyLiftUniqueMap.ContainsKey(lobbyName))
                return;
            var liftUniqueMap = LobbyLiftUniqueMap[lobbyName];
            liftUniqueMap.Remove(liftName);
        }

        /// <summary>
        /// Add lift to Unique map
        /// </summary>
        /// <param name="lobbyName"></param>
        /// <param name="liftName"></param>
        /// <returns>bool (return false if lift is duplicated)</returns>
        public bool AddLift(string lobbyName, string liftName)
        {
            if (!LobbyLiftUniqueMap.ContainsKey(lobbyName))
            {
                LobbyLiftUniqueMap.Add(lobbyName, new Dictionary<string, bool>());
            }
            var liftUniqueMap = LobbyLiftUniqueMap[lobbyName];
            if (liftUniqueMap.ContainsKey(liftName))
            {
                // duplicate 
                return false;
            }
            else
            {
                liftUniqueMap.Add(liftName, true);
                return true;
            }
        }

        /// <summary>
        /// Init lobby entry of LobbyLiftUniqueMap if not present
        /// </summary>
        /// <param name="lobbyName"></param>
        public void InitUniqueMap(string lobbyName)
        {
            if (!LobbyLiftUniqueMap.ContainsKey(lobbyName))
            {
                LobbyLiftUniqueMap.Add(lobbyName, new Dictionary<string, bool>());
            }
        }

        /// <summary>
        /// Every lift column gets the same list; existing cell values that are not in the new list
        /// may no longer match an item.
        /// </summary>
        public void setListLift(string[] listLift)
        {
            LiftNo01.Items.Clear();
            LiftNo01.Items.AddRange(listLift);

            LiftNo02.Items.Clear();
            LiftNo02.Items.AddRange(listLift);

            LiftNo03.Items.Clear();
            LiftNo03.Items.AddRange(listLift);

            LiftNo04.Items.Clear();
            LiftNo04.Items.AddRange(listLift);

            LiftNo05.Items.Clear();
            LiftNo05.Items.AddRange(listLift);

            LiftNo06.Items.Clear();
            LiftNo06.Items.AddRange(listLift);

            LiftNo07.Items.Clear();
            LiftNo07.Items.AddRange(listLift);

            LiftNo08.Items.Clear();
            LiftNo08.Items.AddRange(listLift);

            LiftNo09.Items.Clear();
            LiftNo09.Items.AddRange(listLift);

            LiftNo10.Items.Clear();
            LiftNo10.Items.AddRange(listLift);
        }

        public string BuildingName { get; set; }
        public int BuildingNumber { get; set; }
        #endregion

        #region Behavior
        private void dgvLiftSettingLiftLobby_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            // Column 0 holds the lobby station name, which keys the unique map.
            string lobbyName = dgvLiftSettingLiftLobby.Rows[e.RowIndex].Cells[0].Value.ToString();
            InitUniqueMap(lobbyName);
            // The cell's previous value, captured in CellEnter, is released first so re-picking or
            // clearing a cell frees its old lift; it is updated after each accepted pick so a
            // later pick in the same cell frees the earlier one.
            RemoveLift(lobbyName, currentLiftName);
            string liftNo = dgvLiftSettingLiftLobby.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();

            // Choosing the placeholder entry clears the cell to a single space. Setting Value
            // raises CellValueChanged again, which then returns at the blank check below.
            if (liftNo == "-- -- -- -- --")
            {
                dgvLiftSettingLiftLobby.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = " ";
                return;
            }
            if (liftNo == " ")
                return;

            // InitUniqueMap above guarantees this lobby entry exists, so the indexer cannot throw
            // here.
            var liftUniqueMap = LobbyLiftUniqueMap[lobbyName];

            if (liftUniqueMap.ContainsKey(liftNo))
            {
                AutoClosingMessageBox.Show("Duplicated Lift Setting. Please check this", "Warning", 2000);
                // Clearing a duplicate re-enters this handler with a single space, which returns
                // early, so the lift held by the other cell stays in the map.
                dgvLiftSettingLiftLobby.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = " ";
            }
            else
            {
                AddLift(lobbyName, liftNo);
                currentLiftName = liftNo;
            }
        }

        private void dgvLiftSettingLiftLobby_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            // Remembered so CellValueChanged can drop this value from the unique map when the cell
            // is changed; an empty cell gives an empty string.
            currentLiftName = System.Convert.ToString(dgvLiftSettingLiftLobby.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);

            // Static, so it holds the building of whichever control's grid was entered last,
            // across all instances.
            LastBuildingName = BuildingName;

            GridView_CellEnter?.Invoke(this, e);
        }

        #endregion
    }
}
