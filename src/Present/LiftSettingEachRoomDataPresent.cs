/*
 * Shows the resident and common floor settings of each room as a row of grid controls, one grid
 * per building, while editing a working map of buildings taken from the form's shared map.
 * SyncToTemporaryMemory fills the working map with clones, DrawUI lays out the grids and fills
 * them through UpdateGridData, and SyncToPersistentMemory writes clones back to the shared map.
 * Before scrolling, zooming, resizing, searching, saving or key navigation, StoreToTempMemory
 * reads valid grid values back into the working map, so edits survive when the rows are rebuilt.
 * Horizontal scrolling moves currentBuildingNumber, the lowest building number drawn, and each
 * vertical step skips two rows. Grid events move the selected floor and room of a building, and
 * DrawSelectedItems highlights it using the grid control's static LastBuildingName and
 * LastColIndex.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using PCtool.View;
using PCtool.Model;
using PCtool.Common;

namespace PCtool.Present
{
    public class LiftSettingEachRoomDataPresent
    {
        /// <summary>
        /// Count of the grids placed by DrawUI whose right edge lies inside the panel width; it
        /// sets the horizontal scrollbar range and is used in OnSearch.
        /// </summary>
        public int NumberOfTablePerScreen { get; internal set; }
        /// <summary>
        /// Rows that fit in one grid, set in UpdateDrawingParams as buildingControlHeight /
        /// rowDataHeight minus 3; it feeds the vertical step count.
        /// </summary>
        public int NumberOfRowPerScreen { get; internal set; }
        /// <summary>
        /// Count of all the grids DrawUI placed, including one cut off at the panel's right edge;
        /// the loops over grids stop at this count.
        /// </summary>
        public int NumberOfVisibleTablePerScreen { get; internal set; }

        /// <summary>
        /// Size of the building-name label at 100% zoom; DrawUI scales both sides by the percent.
        /// </summary>
        private Size lableSizeBase = new Size(100, 21);
        /// <summary>
        /// Upper bound on the number of grids and labels that the layout and selection loops touch.
        /// </summary>
        public const int NUM_CONTROL_TO_DRAW = 15;

        private int labelBuildingNameLocationY = 13;
        /// <summary>
        /// Pixel height of one grid row; it starts at the 100% value and DrawUI recomputes it, e.g.
        /// 21 * 50 / 100 = 10 at 50%.
        /// </summary>
        private int rowDataHeight = 21;
        /// <summary>
        /// Height that DrawUI gives each grid; it stays 0 until DrawUI first runs.
        /// </summary>
        private int buildingControlHeight = 0;

        private const int componentHeightIndent = 10;
        private const int textHeightBase = 21;

        /// <summary>
        /// Base values at 100% zoom; DrawUI scales the grid width and the gap between grids by
        /// percent / 100 with integer division, and uses firstIndentX and bottomIndent as they are.
        /// </summary>
        private const int liftSettingRoomAllLiftControlWidthBase = 265;
        private const int bottomIndent = 33;
        private const int firstIndentX = 15;
        private const int betweenIndentXBase = 33;

        /// <summary>
        /// View state: the zoom percent, the lowest BuildingNumber drawn, the horizontal scrollbar
        /// value that tracks it, and the vertical step, where each step hides two more rows at the
        /// top of every grid.
        /// </summary>
        private int currentPercent = 100;
        private int currentBuildingNumber = 1;
        private int currentHScrollBarValue = 0;
        private int currentVerticalStep = 0;

        /// <summary>
        /// Working map of buildings keyed by building name, with the key "Common" handled apart;
        /// the grids, scrolling and selection all read and edit this map, and
        /// SyncToPersistentMemory writes it back.
        /// </summary>
        private Dictionary<string, BuildingLiftDataModel> mapBuildingLiftSettingCurrentProject = new Dictionary<string, BuildingLiftDataModel>();
        private LiftSettingForm liftSettingForm;

        public LiftSettingEachRoomDataPresent(LiftSettingForm liftSettingForm)
        {
            // Every grid control in the form's array gets the same four handlers, so each handler
            // finds its grid through the sender.
            this.liftSettingForm = liftSettingForm;
            foreach (LiftSettingRoomAllLiftControl control in liftSettingForm.arrayOfLiftSettingRoomAllLiftControl)
            {
                control.RowEnter_Event += new DataGridViewCellEventHandler(dgvBuildingData_RowEnter);
                control.KeyUpDown_Event += new KeyEventHandler(dgv_KeyUpDown);
                control.MouseEventOnCell_Down += new DataGridViewCellMouseEventHandler(dgvBuildingData_CellMouseDown);
                control.CellValueChanged_Event += new DataGridViewCellEventHandler(dgvBuildingData_CellValueChanged);
            }
        }

        /// <summary>
        /// Writes an edited resident or common floor into the lift maps of the edited building and
        /// of the Common building, then reads the whole screen back into the working map.
        /// </summary>
        private void dgvBuildingData_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            LiftSettingRoomAllLiftControl currentControl = (LiftSettingRoomAllLiftControl)sender;
            DataGridViewRow currentRow = currentControl.dgvLiftData.Rows[e.RowIndex];
            int floorNumber = System.Convert.ToInt32(currentRow.Cells[1].Value.ToString());
            string roomName = currentRow.Cells[0].Value.ToString();

            // The grid shows a Common room by its bare name and any other room as building name,
            // "*", room name, the same form UpdateGridData writes; the lookup finds the
            // MapRoomProperties key for that shown name, and First throws if nothing matches.
            BuildingLiftDataModel targetBuilding = mapBuildingLiftSettingCurrentProject[currentControl.BuildingName];
            string key = currentControl.BuildingName.Equals("Common") ?
                                    targetBuilding.MapRoomProperties.First(p => roomName.Equals(p.Value.Name)).Key :
                                    targetBuilding.MapRoomProperties.First(p => roomName.Equals(currentControl.BuildingName + "*" + p.Value.Name)).Key;

            // A cleared common-floor cell becomes an empty string. Only lifts that already hold
            // the room key are updated; no entries are added.
            if (e.ColumnIndex == (int)RoomSettingGridCommon.GridColumnIndex.COMMON_FLOOR)
            {
                string commonFloorNumber = "";
                if (currentRow.Cells[3].Value != null)
                {
                    commonFloorNumber = currentRow.Cells[3].Value.ToString();
                }
                foreach (KeyValuePair<string, LiftIndividualModelInternal> liftModel in targetBuilding.MapLift)
                {
                    if (liftModel.Value.MapCommonFloor.ContainsKey(key))
                    {
                        liftModel.Value.MapCommonFloor[key] = commonFloorNumber;
                    }
                }

                // Lifts of Common can hold rooms of other buildings (see UpdateDefaultSetting), so
                // they get the same value; this indexer expects the map to hold a "Common" entry.
                BuildingLiftDataModel commonBuilding = mapBuildingLiftSettingCurrentProject["Common"];
                foreach (KeyValuePair<string, LiftIndividualModelInternal> liftModel in commonBuilding.MapLift)
                {
                    if (liftModel.Value.MapCommonFloor.ContainsKey(key))
                    {
                        liftModel.Value.MapCommonFloor[key] = commonFloorNumber;
                    }
                }
            }
            else if(e.ColumnIndex == (int)RoomSettingGridCommon.GridColumnIndex.RESIDENT_FLOOR)
            {
                // An empty or invalid resident floor leaves the lift maps as they are and returns
                // before StoreToTempMemory runs.
                object residentCell = currentRow.Cells[2].Value;
                if (residentCell == null || CMFunction.ResidentFloorNumberValidation(residentCell.ToString()) != CMReturnCode.ValidationErrorCode.RC_SUCCESS)
                {
                    return;
                }
                int residentFloorNumber = System.Convert.ToInt32(residentCell.ToString());

                foreach (KeyValuePair<string, LiftIndividualModelInternal> liftModel in targetBuilding.MapLift)
                {
                    if (liftModel.Value.MapResidentFloor.ContainsKey(key))
                    {
                        liftModel.Value.MapResidentFloor[key] = residentFloorNumber;
                    }
                }

                BuildingLiftDataModel commonBuilding = mapBuildingLiftSettingCurrentProject["Common"];
                foreach (KeyValuePair<string, LiftIndividualModelInternal> liftModel in commonBuilding.MapLift)
                {
                    if (liftModel.Value.MapResidentFloor.ContainsKey(key))
                    {
                        liftModel.Value.MapResidentFloor[key] = residentFloorNumber;
                    }
                }
            }

            // Copies every shown row into MapRoomProperties, including the edited cell.
            StoreToTempMemory();
        }

        /// <summary>
        /// Handles arrow and return keys in a grid: it moves the selection one row, scrolls by the
        /// grid control's static UpDownValue, and retries the move on the rebuilt rows if the first
        /// pass did not move.
        /// </summary>
        private void dgv_KeyUpDown(object sender, KeyEventArgs e)
        {
            // restore value to temporary memory
            StoreToTempMemory();

            LiftSettingRoomAllLiftControl currentControl = (LiftSettingRoomAllLiftControl)sender;
            BuildingLiftDataModel currentBuilding = mapBuildingLiftSettingCurrentProject[currentControl.BuildingName];

            String selectedRoomName = "";
            // Rebuilds the shown name of the selected room. A room matches when its FloorNumber
            // equals SelectedFloor and the number in the last two characters of its Name equals
            // SelectedRoom, e.g. a Name ending in "07" gives 7. If nothing matches, the name stays
            // empty.
            foreach (KeyValuePair<string, LiftSettingRoomPropertiesModel> room in currentBuilding.MapRoomProperties)
            {
                int roomFloor = Convert.ToInt32(room.Value.Name.Substring(room.Value.Name.Length - 2));
                if (room.Value.FloorNumber.Equals(currentBuilding.SelectedFloor) && roomFloor.Equals(currentBuilding.SelectedRoom))
                {
                    selectedRoomName = currentControl.BuildingName.Equals("Common") ? room.Value.Name : currentControl.BuildingName + "*" + room.Value.Name;
                    break;
                }
            }

            int newSelectedFloor, newSelectedRoom;
            bool hasFound = false;
            // Up moves to the previous row and Down or Return to the next. At the first or last
            // row, or for any other key, the row stays and hasFound stays false. The selection is
            // rewritten from whichever row results.
            for (int rowIndex = 0; rowIndex < currentControl.dgvLiftData.Rows.Count; rowIndex++)
            {
                DataGridViewRow row = currentControl.dgvLiftData.Rows[rowIndex];
                string name = (string)row.Cells[0].Value.ToString();
                if (name.Equals(selectedRoomName))
                {
                    switch (e.KeyCode)
                    {
                        case Keys.Up:
                            if (rowIndex > 0)
                            {
                                row = currentControl.dgvLiftData.Rows[rowIndex - 1];
                                hasFound = true;
                            }
                            break;
                        case Keys.Return:
                        case Keys.Down:
                            if (rowIndex < currentControl.dgvLiftData.Rows.Count - 1)
                            {
                                row = currentControl.dgvLiftData.Rows[rowIndex + 1];
                                hasFound = true;
                            }
                            break;
                        case Keys.Right:
                        default:
                            break;
                    }

                    newSelectedFloor = Convert.ToInt32(row.Cells[1].Value.ToString());
                    string roomName = (string)row.Cells[0].Value.ToString();
                    newSelectedRoom = Convert.ToInt32(roomName.Substring(roomName.Length - 2));
                    currentBuilding.SelectedFloor = newSelectedFloor;
                    currentBuilding.SelectedRoom = newSelectedRoom;

                    break;
                }
            }

            // The static UpDownValue drives the scrolling. Outside up/down key mode, any positive
            // or negative value moves one step. In that mode the value must reach 2 or -2 before a
            // step, and it is then reset to 0. Steps stop at 0 and at Maximum - 1.
            VScrollBar vScrollbar = liftSettingForm.vScrollBarDevicesSetting;
            if (!LiftSettingRoomAllLiftControl.IsUpDownKey)
            {
                 //change currentVerticalStep
                if (LiftSettingRoomAllLiftControl.UpDownValue > 0) // scroll down
                {
                    if (currentVerticalStep < vScrollbar.Maximum - 1)
                    {
                        // OnVerticalScrollMoving saves the grids and rebuilds their rows for the
                        // new step.
                        OnVerticalScrollMoving(currentVerticalStep + 1);
                    }
                }
                else if (LiftSettingRoomAllLiftControl.UpDownValue < 0) // scroll up
                {
                    if (currentVerticalStep > 0)
                    {
                        OnVerticalScrollMoving(currentVerticalStep - 1);
                    }
                }
            }
            else
            {
                if(LiftSettingRoomAllLiftControl.UpDownValue > 1) // scroll down
                {
                    if (currentVerticalStep < vScrollbar.Maximum - 1)
                    {
                        OnVerticalScrollMoving(currentVerticalStep + 1);
                    }
                    LiftSettingRoomAllLiftControl.UpDownValue = 0;
                }
                else if(LiftSettingRoomAllLiftControl.UpDownValue < -1) // scroll up
                {
                    if (currentVerticalStep > 0)
                    {
                        OnVerticalScrollMoving(currentVerticalStep - 1);
                    }
                    LiftSettingRoomAllLiftControl.UpDownValue = 0;
                }
            }
            
            // assign value to scrollbar 
            vScrollbar.Value = currentVerticalStep;

            // A move that failed on the old rows is tried again, because a scroll above may have
            // rebuilt the rows so that the neighbouring row now exists; with no scroll it gives
            // the same result.
            if (!hasFound)
            {
                for (int rowIndex = 0; rowIndex < currentControl.dgvLiftData.Rows.Count; rowIndex++)
                {
                    DataGridViewRow row = currentControl.dgvLiftData.Rows[rowIndex];
                    string name = (string)row.Cells[0].Value.ToString();
                    if (name.Equals(selectedRoomName))
                    {
                        switch (e.KeyCode)
                        {
                            case Keys.Up:
                                if (rowIndex > 0)
                                {
                                    row = currentControl.dgvLiftData.Rows[rowIndex - 1];
                                    hasFound = true;
                                }
                                break;
                            case Keys.Return:
                            case Keys.Down:
                                if (rowIndex < currentControl.dgvLiftData.Rows.Count - 1)
                                {
                                    row = currentControl.dgvLiftData.Rows[rowIndex + 1];
                                    hasFound = true;
                                }
                                break;
                            case Keys.Right:
                            default:
                                break;
                        }

                        newSelectedFloor = Convert.ToInt32(row.Cells[1].Value.ToString());
                        string roomName = (string)row.Cells[0].Value.ToString();
                        newSelectedRoom = Convert.ToInt32(roomName.Substring(roomName.Length - 2));
                        currentBuilding.SelectedFloor = newSelectedFloor;
                        currentBuilding.SelectedRoom = newSelectedRoom;

                        break;
                    }
                }
            }

            // The highlight is redrawn only after an actual move.
            if (hasFound) DrawSelectedItems();
        }

        /// <summary>
        /// Shared by mouse-down and row-enter. Outside up/down key mode it sets the building's
        /// selected floor and room from the row. It then clears the selection in every shown grid
        /// except the one named by LastBuildingName and redraws the highlight.
        /// </summary>
        private void onCellFocus(LiftSettingRoomAllLiftControl currentControl, int rowIndex, int colIndex)
        {
            //update model
            BuildingLiftDataModel building = mapBuildingLiftSettingCurrentProject[currentControl.BuildingName];
            //update internal model
            if (!LiftSettingRoomAllLiftControl.IsUpDownKey)
            {
                DataGridViewRow row = currentControl.dgvLiftData.Rows[rowIndex];

                int selectedFloor = (int)System.Convert.ToInt32(row.Cells[1].Value.ToString());
                string roomName = (string)row.Cells[0].Value.ToString();
                int selectedRoom = System.Convert.ToInt32(roomName.Substring(roomName.Length - 2));

                building.SelectedFloor = selectedFloor;
                building.SelectedRoom = selectedRoom;
            }
            
            //update view
            int index = 0;
            // Walks the buildings with the same filters and order as DrawUI, so index is the grid
            // that shows each building.
            foreach (KeyValuePair<string, BuildingLiftDataModel> entry in mapBuildingLiftSettingCurrentProject)
            {
                if (entry.Value.BuildingNumber < currentBuildingNumber)
                {
                    continue;
                }
                if (entry.Value.NumberOfFloor <= 0)
                {
                    continue;
                }
                // The index stops at the visible tables or at the end of the control array.
                if (index >= NumberOfVisibleTablePerScreen || index >= NUM_CONTROL_TO_DRAW) break;
                LiftSettingRoomAllLiftControl control = liftSettingForm.arrayOfLiftSettingRoomAllLiftControl[index++];

                if (control.BuildingName != LiftSettingRoomAllLiftControl.LastBuildingName)
                {
                    control.dgvLiftData.ClearSelection();
                }
            }

            DrawSelectedItems();
        }

        /// <summary>
        /// Mouse-down and row-enter both pass the grid that raised them to onCellFocus.
        /// </summary>
        private void dgvBuildingData_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            LiftSettingRoomAllLiftControl currentControl = (LiftSettingRoomAllLiftControl)sender;
            onCellFocus(currentControl, e.RowIndex, e.ColumnIndex);
        }

        private void dgvBuildingData_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            LiftSettingRoomAllLiftControl currentControl = (LiftSettingRoomAllLiftControl)sender;
            onCellFocus(currentControl, e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// Highlights the selected room of the building named by LastBuildingName, in column
        /// LastColIndex, and records its row in SelectedRowIndex; rows in all other grids are
        /// deselected. Grids map to buildings through the filters shared with DrawUI and
        /// UpdateGridData.
        /// </summary>
        private void DrawSelectedItems()
        {
            int index = 0;
            foreach (KeyValuePair<string, BuildingLiftDataModel> entry in mapBuildingLiftSettingCurrentProject)
            {
                if (entry.Value.BuildingNumber < currentBuildingNumber)
                {
                    continue;
                }
                if (entry.Value.NumberOfFloor <= 0)
                {
                    continue;
                }
                LiftSettingRoomAllLiftControl control = liftSettingForm.arrayOfLiftSettingRoomAllLiftControl[index];
                DataGridView dataSource = control.dgvLiftData;
                dataSource.ClearSelection();
                foreach (DataGridViewRow row in dataSource.Rows)
                {
                    if (entry.Key != LiftSettingRoomAllLiftControl.LastBuildingName)
                    {
                        row.Selected = false;
                        continue;
                    }

                    // A row stays unselected when its floor, or its room number (the last two
                    // characters of the shown name), differs from the building's selection.
                    int floor = (int)System.Convert.ToInt32(row.Cells[1].Value.ToString());
                    if (floor != entry.Value.SelectedFloor)
                    {
                        row.Selected = false;
                        continue;
                    }

                    string roomName = (string)row.Cells[0].Value.ToString();
                    int roomNumber = Convert.ToInt32(roomName.Substring(roomName.Length - 2));
                    if (roomNumber == entry.Value.SelectedRoom)
                    {
                        // Cell 0 is deselected before cell LastColIndex is selected, so when
                        // LastColIndex is 0 that same cell ends up selected.
                        row.Cells[0].Selected = false;
                        row.Cells[LiftSettingRoomAllLiftControl.LastColIndex].Selected = true;
                        control.SelectedRowIndex = row.Index;
                    }
                    else
                    {
                        row.Selected = false;
                    }
                }

                index++;
                // With 4 visible grids the loop handles indexes 0 to 3.
                if (index >= NumberOfVisibleTablePerScreen || index >= NUM_CONTROL_TO_DRAW) break;
            }
        }

        /// <summary>
        /// On a lift's first setting, assigns every room it serves to a building. Lifts of Common
        /// get the rooms of all buildings, Common included; other lifts get only their own
        /// building's rooms. Clearing IsFirstSetting afterwards stops later calls from reassigning,
        /// and also a lift that is listed in several lobbies.
        /// </summary>
        public void UpdateDefaultSetting()
        {
            foreach (KeyValuePair<string, BuildingLiftDataModel> buildingModel in mapBuildingLiftSettingCurrentProject)
            {
                foreach (KeyValuePair<int, LobbyOfBuildingProp> entry in buildingModel.Value.MapLiftOfLobbyOfBuilding)
                {
                    LobbyOfBuildingProp lobbyOfBuilding = entry.Value;

                    foreach (LobbyLiftItem lift in lobbyOfBuilding.ListLift)
                    {
                        // A lobby entry whose LiftID is not in the building's MapLift is skipped.
                        if (!buildingModel.Value.MapLift.ContainsKey(lift.LiftID))
                        {
                            continue;
                        }
                        LiftIndividualModelInternal liftModel = buildingModel.Value.MapLift[lift.LiftID];
                        bool firstSetting = liftModel.IsFirstSetting;
                        if (firstSetting)
                        {
                            if (buildingModel.Key == "Common")
                            {
                                foreach (KeyValuePair<string, BuildingLiftDataModel> buildingEntrySecond in mapBuildingLiftSettingCurrentProject)
                                {
                                    foreach (KeyValuePair<string, LiftSettingRoomPropertiesModel> roomModel in buildingEntrySecond.Value.MapRoomProperties)
                                    {
                                        // When two buildings share a room key, the building
                                        // enumerated later wins.
                                        liftModel.MapRoomOfLift[roomModel.Key] = buildingEntrySecond.Key;
                                    }
                                }
                            }
                            else
                            {
                                foreach (KeyValuePair<string, LiftSettingRoomPropertiesModel> roomModel in buildingModel.Value.MapRoomProperties)
                                {
                                    liftModel.MapRoomOfLift[roomModel.Key] = buildingModel.Key;
                                }
                            }
                        }
                        liftModel.IsFirstSetting = false;
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the working map from the form's shared map; with jumpToStart it also resets zoom
        /// and scrolling to the start.
        /// </summary>
        public void SyncToTemporaryMemory(bool jumpToStart = false)
        {
            //! clean up redundant controls

            int redundantCount = mapBuildingLiftSettingCurrentProject.Count - liftSettingForm.liftSettingDataModel.mapBuildingLiftSettingCurrentProject.Count;
            // When the shared map holds fewer buildings than the working map, the surplus grids
            // and labels are hidden. E.g. 5 buildings before and 3 now gives redundantCount 2 and
            // hides indexes 2 and 3; indexes past 14 are not touched.
            if (redundantCount > 0)
            {
                int startRedundant = liftSettingForm.liftSettingDataModel.mapBuildingLiftSettingCurrentProject.Count - 1;
                for (int remIndex = startRedundant; remIndex < startRedundant + redundantCount; ++remIndex)
                {
                    if (remIndex >= NUM_CONTROL_TO_DRAW) break;
                    liftSettingForm.arrayOfLiftSettingRoomAllLiftControl[remIndex].Hide();
                    liftSettingForm.arrayOfLableBuildingName[remIndex].Hide();
                }
            }

            if (jumpToStart)
            {
                currentBuildingNumber = 1;
                currentHScrollBarValue = 0;
                currentVerticalStep = 0;
                currentPercent = 100;
            }

            // clear local data
            mapBuildingLiftSettingCurrentProject.Clear();

            // copy all data from shared memory to temporary memory
            foreach (KeyValuePair<string, BuildingLiftDataModel> entry in liftSettingForm.liftSettingDataModel.mapBuildingLiftSettingCurrentProject)
            {
                // Each entry is stored as its Clone(), and its selection restarts at floor 0, room
                // 0.
                mapBuildingLiftSettingCurrentProject[entry.Key] = entry.Value.Clone();
                mapBuildingLiftSettingCurrentProject[entry.Key].SelectedFloor = 0;
                mapBuildingLiftSettingCurrentProject[entry.Key].SelectedRoom = 0;
            }

            // When Common has floors, the start drops to 0, so an entry with BuildingNumber 0
            // passes the BuildingNumber >= currentBuildingNumber filter of the drawing loops.
            if (jumpToStart && mapBuildingLiftSettingCurrentProject.ContainsKey("Common") && mapBuildingLiftSettingCurrentProject["Common"].NumberOfFloor > 0)
                currentBuildingNumber = 0;
        }

        /// <summary>
        /// Writes the working map back: screen values first, then a Clone() of each building under
        /// its key. Shared entries whose key is not in the working map are left in place. Returns
        /// true in every case.
        /// </summary>
        public bool SyncToPersistentMemory()
        {
            //save data from temporary memory to persistent memory
            //restore all data from current screen to temporary dictionary first
            StoreToTempMemory();

            //copy all data from temporary dictionary to persistent dictionary
            foreach (KeyValuePair<string, BuildingLiftDataModel> buildingEntry in mapBuildingLiftSettingCurrentProject)
            {
                liftSettingForm.liftSettingDataModel.mapBuildingLiftSettingCurrentProject[buildingEntry.Key] = buildingEntry.Value.Clone();
            }

            return true;
        }

        //restore data from Screen to internal memory
        private bool StoreToTempMemory()
        {
            // Reads each shown grid back into its building's MapRoomProperties. A row is skipped
            // when its resident floor fails ResidentFloorNumberValidation, or when a non-empty
            // common floor fails CommonFloorNumberValidation. A null common cell is stored as an
            // empty string. Always returns true.
            int index = 0;
            foreach (KeyValuePair<string, BuildingLiftDataModel> entry in mapBuildingLiftSettingCurrentProject)
            {
                if (entry.Value.BuildingNumber < currentBuildingNumber)
                {
                    continue;
                }
                if (entry.Value.NumberOfFloor <= 0)
                {
                    continue;
                }
                // The grid at index holds the index-th building that passes the filters, as DrawUI
                // laid them out.
                LiftSettingRoomAllLiftControl control = liftSettingForm.arrayOfLiftSettingRoomAllLiftControl[index];

                DataGridView dataGrid = control.dgvLiftData;
                foreach (DataGridViewRow row in dataGrid.Rows)
                {
                    String residentString = row.Cells[2].Value.ToString();
                    if (CMFunction.ResidentFloorNumberValidation(residentString) != CMReturnCode.ValidationErrorCode.RC_SUCCESS)
                    {
                        continue;
                    }
                    int residentFloorNumber = Convert.ToInt32(residentString);

                    String commonString = "";
                    if (row.Cells[3].Value != null)
                    {
                        commonString = row.Cells[3].Value.ToString();
                        if (CMFunction.CommonFloorNumberValidation(commonString) != CMReturnCode.ValidationErrorCode.RC_SUCCESS)
                        {
                            continue;
                        }
                    }
                    int floorNumber = System.Convert.ToInt32(row.Cells[1].Value.ToString());
                    string roomName = (string)row.Cells[0].Value.ToString();
                    // The shown name is mapped back to its MapRoomProperties key the same way as
                    // in the cell-changed handler.
                    string key = entry.Key.Equals("Common") ?
                                    entry.Value.MapRoomProperties.First(p => roomName.Equals(p.Value.Name)).Key :
                                    entry.Value.MapRoomProperties.First(p => roomName.Equals(entry.Key + "*" + p.Value.Name)).Key;

                    entry.Value.MapRoomProperties[key].ResidentFloorNumber = residentFloorNumber;
                    entry.Value.MapRoomProperties[key].CommonFloorNumber = commonString;
                }

                index++;
                // The loop stops only once index exceeds NumberOfVisibleTablePerScreen, so with 4
                // visible grids it reads indexes 0 to 4.
                if (index > NumberOfVisibleTablePerScreen)
                {
                    break;
                }
            }
            
            return true;
        }

        // restore data from temporal memory to Screen
        public void UpdateGridData()
        {
            // Refills each shown grid from the working map. It names the grid after its building,
            // lists rooms by key in descending order, skips two rows per vertical step and sets
            // the label text. Unsaved grid edits are lost, so callers run StoreToTempMemory first.
            int numBuildings = mapBuildingLiftSettingCurrentProject.Count;
            int index = 0;
            foreach (KeyValuePair<string, BuildingLiftDataModel> entry in mapBuildingLiftSettingCurrentProject)
            {
                if (entry.Value.BuildingNumber < currentBuildingNumber)
                {
                    continue;
                }

                if (entry.Value.NumberOfFloor <= 0)
                {
                    continue;
                }

                LiftSettingRoomAllLiftControl control = liftSettingForm.arrayOfLiftSettingRoomAllLiftControl[index];
                control.BuildingName = entry.Key;
                // numberRow drops before each add and the loop stops at 0, so at most Height /
                // rowDataHeight - 1 rooms are listed; e.g. height 420 and row height 21 give 20,
                // so 19 rooms.
                int numberRow = control.Height / rowDataHeight;
                DataGridView dataGrid = control.dgvLiftData;

                // IsReDraw is raised for the whole clear and refill and lowered after it.
                control.IsReDraw = true;
                dataGrid.Rows.Clear();

                var orderedRooms = entry.Value.MapRoomProperties.OrderByDescending(pair => pair.Key);

                // At step 3, the first 6 rooms in key order are skipped.
                int velociryController = currentVerticalStep * 2;
                foreach (var roomPair in orderedRooms)
                {
                    if (velociryController > 0)
                    {
                        velociryController--;
                        continue;
                    }

                    LiftSettingRoomPropertiesModel liftSettingModel = roomPair.Value;

                    numberRow--;
                    if (numberRow <= 0)
                    {
                        break;
                    }

                    // Rooms outside Common are shown as building key, "*", room name; the handlers
                    // rely on this form to find the key again.
                    string namePrefix = entry.Key + "*";
                    if (entry.Key == "Common") namePrefix = "";
                    dataGrid.Rows.Add(new Object[] { namePrefix + liftSettingModel.Name, liftSettingModel.FloorNumber, liftSettingModel.ResidentFloorNumber, liftSettingModel.CommonFloorNumber });

                }
                control.IsReDraw = false;
                Label buildingName = liftSettingForm.arrayOfLableBuildingName[index];
                if (entry.Key == "Common")
                {
                    buildingName.Text = "Common";
                }
                else
                {
                    buildingName.Text = "Building " + entry.Key;
                }
                index++;
                // Same bound as in StoreToTempMemory: with 4 visible grids, indexes 0 to 4 are
                // filled.
                if (index > NumberOfVisibleTablePerScreen) break;
            }

            // The rows were rebuilt, so the highlight is drawn again.
            DrawSelectedItems();
        }

        /// <summary>
        /// Counts the vertical steps needed for the longest building, using the room count of every
        /// building in the working map, not only the shown ones. Each step is two rows: with 40
        /// rooms and 17 rows per screen, (40 + 3) / 2 - (17 + 1) / 2 = 21 - 9 = 12. A negative
        /// result becomes 0.
        /// </summary>
        private int computeNumberVerticalSteps(int buildingNumber)
        {
            int numberVerticalSteps = 1;
            int maxNumberOfRow = 0;
            foreach (KeyValuePair<string, BuildingLiftDataModel> entry in mapBuildingLiftSettingCurrentProject)
            {
                int tempCount = entry.Value.MapRoomProperties.Count;
                if (maxNumberOfRow < tempCount) maxNumberOfRow = tempCount;
            }
            numberVerticalSteps = (maxNumberOfRow + 3) / 2 - (NumberOfRowPerScreen + 1) / 2;
            if (numberVerticalSteps < 0) numberVerticalSteps = 0;

            return numberVerticalSteps;
        }

        /// <summary>
        /// Jumps to a room. It saves the screen and makes the room the selection of the named
        /// building, with that building as LastBuildingName at column 0. It then scrolls
        /// horizontally to bring the building into view, then vertically to its row.
        /// </summary>
        public void OnSearch(string buildingName, int floorNumber, int roomNumber)
        {
            StoreToTempMemory();

            BuildingLiftDataModel tBuilding = mapBuildingLiftSettingCurrentProject[buildingName];
            tBuilding.SelectedFloor = floorNumber;
            tBuilding.SelectedRoom = roomNumber;
            LiftSettingRoomAllLiftControl.LastBuildingName = buildingName;
            LiftSettingRoomAllLiftControl.LastColIndex = 0;
            
            int foundHScrollValue = 0;
            // When enough buildings follow, the scroll value becomes BuildingNumber - 1; otherwise
            // it becomes the last position, equal to the Maximum set in UpdateDrawingParams. E.g.
            // with 10 buildings and 3 per screen, building 4 gives 3 and building 9 gives 10 - 3 -
            // 1 = 6.
            if (mapBuildingLiftSettingCurrentProject.Count - tBuilding.BuildingNumber > NumberOfTablePerScreen)
            {
                foundHScrollValue = tBuilding.BuildingNumber - 1;
            }
            else
            {
                foundHScrollValue = mapBuildingLiftSettingCurrentProject.Count - NumberOfTablePerScreen - 1;
            }

            if (foundHScrollValue < 0) foundHScrollValue = 0;
            OnHorizontalScrollMoving(foundHScrollValue);

            HScrollBar hScrollbar = liftSettingForm.hScrollBarLiftSettingEachRoom;
            hScrollbar.Value = foundHScrollValue;

            // The row offset is (NumberOfFloor - floor) * MaxNumberOfRoomPerFloor +
            // MaxNumberOfRoomPerFloor - room, halved because each step is two rows. E.g. 10
            // floors, 4 rooms per floor, floor 8, room 2 gives 2 * 4 + 4 - 2 = 10, so step 5.
            int foundVerticalScrollValue = (tBuilding.NumberOfFloor - floorNumber) * tBuilding.MaxNumberOfRoomPerFloor
                + tBuilding.MaxNumberOfRoomPerFloor - roomNumber;
            foundVerticalScrollValue = foundVerticalScrollValue / 2;
            int numberVerticalSteps = computeNumberVerticalSteps(currentBuildingNumber);
            // The step is held to the range 0 to numberVerticalSteps - 1.
            if (foundVerticalScrollValue >= numberVerticalSteps) foundVerticalScrollValue = numberVerticalSteps - 1;
            if (foundVerticalScrollValue < 0) foundVerticalScrollValue = 0;

            VScrollBar vScrollbar = liftSettingForm.vScrollBarDevicesSetting;
            // Maximum is set before Value, because a ScrollBar rejects a Value above its Maximum;
            // a Maximum of 1 or less hides the bar.
            vScrollbar.Maximum = numberVerticalSteps;

            if (vScrollbar.Maximum <= 1)
            {
                vScrollbar.Hide();
            }
            else
            {
                vScrollbar.LargeChange = 1;
                vScrollbar.Show();
            }


            OnVerticalScrollMoving(foundVerticalScrollValue);

            vScrollbar.Value = foundVerticalScrollValue;
        }

        /// <summary>
        /// Saves the grids and lays them out again at the current zoom, picking up the new panel
        /// size.
        /// </summary>
        public void OnResizeEvent()
        {
            StoreToTempMemory();
            DrawUI(currentPercent);
        }

        public void Zoom(int percent)
        {
            //store to temporary memory
            StoreToTempMemory();

            // Zooming in fits fewer grids, and DrawUI shows only the grids it places, so the grids
            // and labels shown before are hidden first. currentPercent is updated only after
            // DrawUI, which takes percent as its argument.
            if (percent > currentPercent)
            {
                for (int index = 0; index < NumberOfVisibleTablePerScreen; index++)
                {
                    LiftSettingRoomAllLiftControl ctrl = liftSettingForm.arrayOfLiftSettingRoomAllLiftControl[index];
                    Label lbl = liftSettingForm.arrayOfLableBuildingName[index];
                    ctrl.Hide();
                    lbl.Hide();
                }
            }

            DrawUI(percent);
            currentPercent = percent;
        }

        /// <summary>
        /// Moves the shown range of buildings by the change in scroll value: currentBuildingNumber
        /// shifts by the same amount, e.g. a move from value 2 to 5 adds 3. The grids are saved
        /// first and rebuilt at the end.
        /// </summary>
        public void OnHorizontalScrollMoving(int value)
        {
            //if the same value between scroll and current state => no need to update
            if (currentHScrollBarValue == value) return;
            StoreToTempMemory();

            int diff = value - currentHScrollBarValue;
            currentBuildingNumber += diff;
            currentHScrollBarValue = value;
            int count, index;
            // When the last grid is only partly on the panel and fewer buildings remain than grids
            // are shown, scrolling right hides grids from index count upward, and scrolling left
            // shows grids from NumberOfTablePerScreen upward.
            if (NumberOfVisibleTablePerScreen != NumberOfTablePerScreen)
            {
                // continue hide available controls if the screen show incompletly
                count = mapBuildingLiftSettingCurrentProject.Count - currentBuildingNumber;
                if (count < NumberOfVisibleTablePerScreen)
                {
                    index = count;
                    if (diff < 0) index = NumberOfTablePerScreen;
                    for (; index < NumberOfVisibleTablePerScreen; index++)
                    {
                        LiftSettingRoomAllLiftControl ctrl = liftSettingForm.arrayOfLiftSettingRoomAllLiftControl[index];
                        Label lbl = liftSettingForm.arrayOfLableBuildingName[index];
                        if (diff > 0)
                        {
                            ctrl.Hide();
                            lbl.Hide();
                        }
                        else
                        {
                            ctrl.Show();
                            lbl.Show();
                        }
                    }
                }
            }

            // currentHScrollBarValue already equals value here, so posi equals
            // currentBuildingNumber.
            int posi = currentBuildingNumber + (value - currentHScrollBarValue);
            int numberVerticalSteps = computeNumberVerticalSteps(posi);
            VScrollBar vScrollbar = liftSettingForm.vScrollBarDevicesSetting;

            vScrollbar.Maximum = numberVerticalSteps;
            // A Maximum of 1 or less hides the bar; otherwise the thumb is put back on the current
            // step.
            if (vScrollbar.Maximum <= 1)
            {
                vScrollbar.Hide();
            }
            else
            {
                vScrollbar.LargeChange = 1;
                vScrollbar.Value = currentVerticalStep;
                vScrollbar.Show();
            }

            //store to screen
            UpdateGridData();
        }

        /// <summary>
        /// An unchanged step only redraws the highlight. A new step saves the grids, then rebuilds
        /// their rows from the new offset.
        /// </summary>
        public void OnVerticalScrollMoving(int value)
        {
            //if the same value between scroll and current state => no need to update
            if (currentVerticalStep == value)
            {
                DrawSelectedItems();
                return;
            }

            StoreToTempMemory();

            currentVerticalStep = value;
            UpdateGridData();
        }

        /// <summary>
        /// Derives the rows per grid and both scrollbars from the layout DrawUI has just made; e.g.
        /// grid height 420 and row height 21 give 20 - 3 = 17 rows.
        /// </summary>
        private void UpdateDrawingParams(int percent)
        {
            NumberOfRowPerScreen = 0;
            NumberOfRowPerScreen = buildingControlHeight / rowDataHeight;
            NumberOfRowPerScreen -= 3;

            //------update behavior of table---------
            HScrollBar hScrollbar = liftSettingForm.hScrollBarLiftSettingEachRoom;
            // With 8 buildings and 3 full grids per screen the bar spans 0 to 8 - 3 - 1 = 4; the
            // bar is hidden once the full grids reach Count - 1.
            if (NumberOfTablePerScreen >= mapBuildingLiftSettingCurrentProject.Count - 1)
            {
                hScrollbar.Hide();
            }
            else
            {
                hScrollbar.Maximum = mapBuildingLiftSettingCurrentProject.Count - NumberOfTablePerScreen - 1;
                hScrollbar.LargeChange = 1;
                hScrollbar.Value = currentHScrollBarValue;
                hScrollbar.Show();
            }

            VScrollBar vScrollbar = liftSettingForm.vScrollBarDevicesSetting;

            int numberVerticalSteps = computeNumberVerticalSteps(currentBuildingNumber);

            // One step or fewer hides the vertical bar.
            if (numberVerticalSteps <= 1)
            {
                vScrollbar.Hide();
            }
            else
            {
                vScrollbar.Maximum = numberVerticalSteps;
                vScrollbar.LargeChange = 1;
                vScrollbar.Value = currentVerticalStep;
                vScrollbar.Show();
            }
        }

        /// <summary>
        /// Lays out one grid and one name label per shown building, left to right on the panel and
        /// scaled by percent. It counts how many fit, then fills the grids and sets the scrollbars.
        /// </summary>
        public void DrawUI(int percent)
        {
            int numBuildings = mapBuildingLiftSettingCurrentProject.Count;
            NumberOfTablePerScreen = 0;
            NumberOfVisibleTablePerScreen = 0;
            float currentScale = 0.0f;
            // The font scale grows more slowly than percent: 50 gives 0.65 * 50 + 35 = 67.5, 100
            // gives 100, and 200 gives 0.45 * 200 + 55 = 145.
            if (percent < 100)
                currentScale = (0.65f * percent) + 35;
            else
                currentScale = (0.45f * percent) + 55;
            System.Drawing.Font newLabelFont = new System.Drawing.Font("Microsoft Sans Serif",
                liftSettingForm.Font.Size * currentScale / 100.0f,
                System.Drawing.GraphicsUnit.Point);
            Size newLabelSize = new Size(lableSizeBase.Width * percent / 100, lableSizeBase.Height * percent / 100);

            // Integer scaling, e.g. rows are 21 * 75 / 100 = 15 pixels at 75%.
            rowDataHeight = textHeightBase * percent / 100;
            int indentX = betweenIndentXBase * percent / 100;
            int allLiftControlWidth = liftSettingRoomAllLiftControlWidthBase * percent / 100;

            // A new control supplies the base column widths from which each shown grid's columns
            // are scaled.
            LiftSettingRoomAllLiftControl dataControl = new LiftSettingRoomAllLiftControl();

            int index = 0;
            int posiX = firstIndentX;
            // Grids start below the label at 13 + rowDataHeight + 10 and reach down to
            // bottomIndent above the panel's bottom edge.
            int posiY = labelBuildingNameLocationY + rowDataHeight + componentHeightIndent;

            buildingControlHeight = liftSettingForm.pnlLiftSettingEachFloor.Height - posiY - bottomIndent;

            foreach (KeyValuePair<string, BuildingLiftDataModel> entry in mapBuildingLiftSettingCurrentProject)
            {
                if (entry.Value.BuildingNumber < currentBuildingNumber)
                {
                    continue;
                }

                if (entry.Value.NumberOfFloor <= 0)
                {
                    continue;
                }

                // index counts only buildings that pass the filters, so the grid at index shows
                // the index-th such building; every other loop in the class depends on this
                // mapping.
                LiftSettingRoomAllLiftControl allLiftControl = liftSettingForm.arrayOfLiftSettingRoomAllLiftControl[index];
                liftSettingForm.pnlLiftSettingEachFloor.Controls.Add(allLiftControl);
                allLiftControl.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
                allLiftControl.Location = new Point(posiX, posiY);
                allLiftControl.Width = allLiftControlWidth;
                allLiftControl.Height = buildingControlHeight;

                for (int index2 = 0; index2 < dataControl.dgvLiftData.ColumnCount; index2++)
                {
                    allLiftControl.dgvLiftData.Columns[index2].Width = dataControl.dgvLiftData.Columns[index2].Width * percent / 100;
                }

                allLiftControl.dgvLiftData.RowTemplate.Height = rowDataHeight;
                Label buildingName = liftSettingForm.arrayOfLableBuildingName[index];
                liftSettingForm.pnlLiftSettingEachFloor.Controls.Add(buildingName);

                if (entry.Key == "Common")
                {
                    buildingName.Text = "Common";
                }
                else
                {
                    buildingName.Text = "Building " + entry.Key;
                }

                buildingName.TextAlign = ContentAlignment.MiddleCenter;
                buildingName.BorderStyle = BorderStyle.FixedSingle;
                buildingName.Font = newLabelFont;
                buildingName.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
                // The label is centred horizontally over its grid.
                buildingName.Location = new Point(posiX + (allLiftControlWidth - newLabelSize.Width) / 2, labelBuildingNameLocationY);
                buildingName.Size = newLabelSize;
                
                buildingName.Show();

                allLiftControl.Font = newLabelFont;
                allLiftControl.Show();

                // Only grids that end inside the panel count toward NumberOfTablePerScreen; every
                // placed grid counts as visible.
                if (allLiftControl.Location.X + allLiftControl.Width < liftSettingForm.pnlLiftSettingEachFloor.Width)
                {
                    NumberOfTablePerScreen += 1;
                }
                NumberOfVisibleTablePerScreen += 1;

                // Stops after placing a grid whose left edge lies past the panel width, or after
                // the 15th grid.
                if (posiX > liftSettingForm.pnlLiftSettingEachFloor.Width || index >= NUM_CONTROL_TO_DRAW - 1)
                {
                    break;
                }

                posiX += allLiftControlWidth + indentX;
                index++;
            }

            // UpdateGridData uses the new grid heights and row height; UpdateDrawingParams then
            // needs buildingControlHeight and the grid counts set above.
            UpdateGridData();
            UpdateDrawingParams(percent);
        }
    }
}
