/*
 * Presents an editable working copy of per-building room data for one lift as a horizontal row of
 * grids, one grid per building. Each grid row shows a room, its floor, resident floor and common
 * floor, plus a check box that marks whether the room belongs to the lift. Reset clones the source
 * data and DrawUI lays out and fills the grids. Horizontal scrolling changes which buildings are
 * shown, and each vertical step hides two room rows. Scrolling, zoom, resize, search and save all
 * call StoreToTempMemory first, because refilling a grid clears its rows; SyncToPersistentMemory
 * then writes clones of the working copy into the owning setting form's model.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using PCtool.Common;
using PCtool.Model;
using PCtool.View;

namespace PCtool.Present
{
    /// <summary>
    /// Reuses the form's arrays of grid controls and building labels by position. Index 0 holds the
    /// first building shown after the skipped entries, so every loop below must apply the same skip
    /// rules to keep controls and buildings paired.
    /// </summary>
    public class LiftSettingIndividualRoomDataPresent   
    {
        /// <summary>
        /// That the maximum number of building controls can appear in any screen
        /// </summary>
        public const int NUM_CONTROL_TO_DRAW = 12;

        /// <summary>
        /// Label size at 100% zoom. DrawUI scales the width by the zoom percent and the height by
        /// the softer font factor.
        /// </summary>
        private Size lableSizeBase = new Size(110, 21);
        /// <summary>
        /// Vertical gap between the building label row and the top of the grids.
        /// </summary>
        private const int componentHeightIndent = 10;
        /// <summary>
        /// Row height at 100% zoom. DrawUI scales it, and the scale never drops below
        /// VISIBLED_CHECKBOX_Y_PERCENT.
        /// </summary>
        private const int textHeightBase = 21;
        /// <summary>
        /// Grid width at 100% zoom; at 150% it becomes 321*150/100 = 481 pixels.
        /// </summary>
        private const int liftSettingRoomIndividualControlWidthBase = 321;
        /// <summary>
        /// Pixels left below the grids. UpdateDrawingParams also subtracts this value as a row
        /// count from NumberOfRowPerScreen.
        /// </summary>
        private const int bottomIndent = 3;
        private const int firstIndentX = 15;
        /// <summary>
        /// Horizontal gap between neighbouring grids at 100% zoom, scaled by percent in DrawUI.
        /// </summary>
        private const int betweenIndentXBase = 33;

        /// <summary>
        /// Y position of the building labels. The grids start rowDataHeight + componentHeightIndent
        /// below this.
        /// </summary>
        private int labelBuildingNameLocationY = 13;
        /// <summary>
        /// Zoom percent last applied. OnResizeEvent redraws with it, and Zoom compares against it
        /// to decide whether to hide controls first.
        /// </summary>
        private int currentPercent = 100;
        /// <summary>
        /// Current row height in pixels, recomputed by DrawUI. UpdateGridData uses it to fit rows
        /// into a grid, and UpdateDrawingParams uses it to count rows per screen.
        /// </summary>
        private int rowDataHeight = 21;

        private LiftSettingIndividualForm liftSettingIndividualForm;

        /// <summary>
        /// Skip count for leading entries. Reset sets it to 0 when "Common" has floors and to 1
        /// otherwise, and horizontal scrolling adds the scroll delta. UpdateGridData and DrawUI
        /// compare it with an entry's position in the map, while DrawSelectedItems, onCellFocus and
        /// StoreToTempMemory compare it with the entry's BuildingNumber.
        /// </summary>
        private int currentBuildingNumber = 1;
        /// <summary>
        /// Pixel height given to every grid, set by DrawUI from the panel height minus the label
        /// area and bottom indent.
        /// </summary>
        private int buildingControlHeight = 0;
        /// <summary>
        /// Last horizontal scroll value applied, used to turn a new value into a delta for
        /// currentBuildingNumber.
        /// </summary>
        private int currentHScrollBarValue = 0;
        /// <summary>
        /// Vertical scroll position shared by all grids. Each step hides two more room rows from
        /// the top.
        /// </summary>
        private int currentVerticalStep = 0;

        /// <summary>
        /// Lower bound on the percent used for row height. At zoom 50 the factor 67 is raised to
        /// 86, which gives rows of 21*86/100 = 18 pixels.
        /// </summary>
        private const int VISIBLED_CHECKBOX_Y_PERCENT = 86;

        /// <summary>
        /// Working copy keyed by building name. "Common" is handled apart because its room names
        /// are shown without a building prefix. Only Reset fills it, with clones, so edits stay
        /// here until SyncToPersistentMemory copies them out.
        /// </summary>
        private Dictionary<string, BuildingLiftDataModel> mapBuildingLiftSettingCurrentProject = new Dictionary<string, BuildingLiftDataModel>();

        /// <summary>
        /// Subscribes once to the events of every reusable grid control in the form's array. The
        /// same handlers then serve whichever building a control currently shows, which they look
        /// up through the control's BuildingName.
        /// </summary>
        public LiftSettingIndividualRoomDataPresent(LiftSettingIndividualForm liftSettingIndividualForm)
        {
            this.liftSettingIndividualForm = liftSettingIndividualForm;

            foreach (LiftSettingRoomEachLiftControl buildingDataControl in liftSettingIndividualForm.arrayOfLiftSettingRoomEachLiftControl)
            {
                buildingDataControl.RowEnter_Event += new DataGridViewCellEventHandler(dgvBuildingData_RowEnter);
                buildingDataControl.KeyUpDown_Event += new KeyEventHandler(dgv_KeyUpDown);
                buildingDataControl.MouseEventOnCell_Down += new DataGridViewCellMouseEventHandler(dgvBuildingData_CellMouseDown);
                buildingDataControl.CellValueChanged_Event += new DataGridViewCellEventHandler(dgvBuildingData_CellValueChanged);
            }
        }

        void dgvBuildingData_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Any edited cell is copied back into the working copy at once, so a later refill does
            // not drop the edit.
            StoreToTempMemory();
        }

        /// <summary>
        /// Handles arrow and Return keys in a grid. It stores edits, finds the row of the
        /// building's selected room and moves the selection one row up or down. It scrolls
        /// vertically when the control's static values ask for it, then repaints the highlight if
        /// the selection moved.
        /// </summary>
        void dgv_KeyUpDown(object sender, KeyEventArgs e)
        {
            // Edits are stored first because the scroll below may call UpdateGridData, which
            // rebuilds every grid's rows.
            StoreToTempMemory();

            LiftSettingRoomEachLiftControl currentControl = (LiftSettingRoomEachLiftControl)sender;
            BuildingLiftDataModel currentBuildingLiftData = mapBuildingLiftSettingCurrentProject[currentControl.BuildingName];
            string roomNumber = "";
            // Rebuilds the displayed name of the selected room: the room whose floor matches
            // SelectedFloor and whose name's last two characters parse to SelectedRoom. For a name
            // ending "03" that is room 3. Outside "Common" the grid shows the name as building
            // key, "*" and name. If no room matches, roomNumber stays empty and no row is found.
            foreach (KeyValuePair<string, LiftSettingRoomPropertiesModel> roomPair in currentBuildingLiftData.MapRoomProperties)
            {
                int roomNumberFromRoomName = Convert.ToInt32(roomPair.Value.Name.Substring(roomPair.Value.Name.Length - 2));
                if (roomPair.Value.FloorNumber.Equals(currentBuildingLiftData.SelectedFloor) && roomNumberFromRoomName.Equals(currentBuildingLiftData.SelectedRoom))
                {
                    roomNumber = currentControl.BuildingName.Equals("Common") ? roomPair.Value.Name : currentControl.BuildingName + "*" + roomPair.Value.Name;
                    break;
                }
            }

            int newFloor, newRoom;
            bool isFocusMoved = false;
            // First pass over the current rows. Up takes the row above, and Down or Return the row
            // below, unless the row is at the edge; Right and other keys keep the same row. Either
            // way, the chosen row's floor and room become the new selection.
            for (int rowIndex = 0; rowIndex < currentControl.dgvLiftDataEachLift.Rows.Count; rowIndex++)
            {
                DataGridViewRow currentRow = currentControl.dgvLiftDataEachLift.Rows[rowIndex];
                String currentRoomNumber = currentRow.Cells[0].Value.ToString();

                if (currentRoomNumber == roomNumber)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.Up:
                            if (rowIndex > 0)
                            {
                                currentRow = currentControl.dgvLiftDataEachLift.Rows[rowIndex - 1];
                                isFocusMoved = true;
                            }
                            break;

                        case Keys.Return:
                        case Keys.Down:
                            if (rowIndex < currentControl.dgvLiftDataEachLift.Rows.Count - 1)
                            {
                                currentRow = currentControl.dgvLiftDataEachLift.Rows[rowIndex + 1];
                                isFocusMoved = true;
                            }
                            break;

                        case Keys.Right:
                            break;
                    }

                    newFloor = Convert.ToInt32(currentRow.Cells[1].Value.ToString());
                    string roomNumberAgain = currentRow.Cells[0].Value.ToString();
                    newRoom = Convert.ToInt32(roomNumberAgain.Substring(roomNumberAgain.Length - 2));
                    currentBuildingLiftData.SelectedFloor = newFloor;
                    currentBuildingLiftData.SelectedRoom = newRoom;
                    break;
                }
            }

            // Vertical scrolling is driven by the control's static UpDownValue. Without
            // IsUpDownKey, any positive value scrolls one step down and any negative value one
            // step up. With it, the value must go past 1 or -1 and is then reset to 0. Steps stay
            // between 0 and Maximum - 1.
            VScrollBar vScrollBarLiftSettingEachLift = liftSettingIndividualForm.vScrollBarLiftSettingEachLift;
            if (!LiftSettingRoomEachLiftControl.IsUpDownKey)
            {
                if (LiftSettingRoomEachLiftControl.UpDownValue > 0)
                {
                    if (currentVerticalStep < vScrollBarLiftSettingEachLift.Maximum - 1)
                    {
                        OnVerticalScrollMoving(currentVerticalStep + 1);
                    }
                }
                else if (LiftSettingRoomEachLiftControl.UpDownValue < 0)
                {
                    if (currentVerticalStep > 0)
                    {
                        OnVerticalScrollMoving(currentVerticalStep - 1);
                    }
                }
            }
            else
            {
                if (LiftSettingRoomEachLiftControl.UpDownValue > 1)
                {
                    if (currentVerticalStep < vScrollBarLiftSettingEachLift.Maximum - 1)
                    {
                        OnVerticalScrollMoving(currentVerticalStep + 1);
                    }

                    LiftSettingRoomEachLiftControl.UpDownValue = 0;
                }
                else if (LiftSettingRoomEachLiftControl.UpDownValue < -1)
                {
                    if (currentVerticalStep > 0)
                    {
                        OnVerticalScrollMoving(currentVerticalStep - 1);
                    }

                    LiftSettingRoomEachLiftControl.UpDownValue = 0;
                }
            }
            // Keeps the scroll bar thumb matched to currentVerticalStep, since
            // OnVerticalScrollMoving does not set the bar itself.
            vScrollBarLiftSettingEachLift.Value = currentVerticalStep;

            // If the first pass stopped at an edge row, the scroll above may have refilled the
            // grid. The search is repeated on the new rows so the selection can move to a
            // neighbour that is now present.
            if (!isFocusMoved)
            {
                for (int rowIndex = 0; rowIndex < currentControl.dgvLiftDataEachLift.Rows.Count; rowIndex++)
                {
                    DataGridViewRow currentRow = currentControl.dgvLiftDataEachLift.Rows[rowIndex];
                    String currentRoomNumber = currentRow.Cells[0].Value.ToString();

                    if (currentRoomNumber == roomNumber)
                    {
                        switch (e.KeyCode)
                        {
                            case Keys.Up:
                                if (rowIndex > 0)
                                {
                                    currentRow = currentControl.dgvLiftDataEachLift.Rows[rowIndex - 1];
                                    isFocusMoved = true;
                                }
                                break;

                            case Keys.Return:
                            case Keys.Down:
                                if (rowIndex < currentControl.dgvLiftDataEachLift.Rows.Count - 1)
                                {
                                    currentRow = currentControl.dgvLiftDataEachLift.Rows[rowIndex + 1];
                                    isFocusMoved = true;
                                }
                                break;

                            case Keys.Right:
                                break;
                        }

                        newFloor = Convert.ToInt32(currentRow.Cells[1].Value.ToString());
                        string roomNumberAgain = currentRow.Cells[0].Value.ToString();
                        newRoom = Convert.ToInt32(roomNumberAgain.Substring(roomNumberAgain.Length - 2));
                        currentBuildingLiftData.SelectedFloor = newFloor;
                        currentBuildingLiftData.SelectedRoom = newRoom;

                        break;
                    }
                }
            }

            // The highlight is repainted only after an actual move.
            if (isFocusMoved) DrawSelectedItems();
        }

        /// <summary>
        /// Shared by the mouse-down and row-enter handlers. Unless IsUpDownKey is set, it takes the
        /// selection from the given row: floor from column 1, room from the last two characters of
        /// column 0. It then clears the selection in every shown grid whose building is not
        /// LastBuildingName and repaints.
        /// </summary>
        private void onCellFocus(LiftSettingRoomEachLiftControl currentControl, int rowIndex, int colIndex)
        {
            BuildingLiftDataModel currentBuildingLiftData = mapBuildingLiftSettingCurrentProject[currentControl.BuildingName];
            if (!LiftSettingRoomEachLiftControl.IsUpDownKey)
            {
                DataGridViewRow currentRow = currentControl.dgvLiftDataEachLift.Rows[rowIndex];
                int newFloor = Convert.ToInt32(currentRow.Cells[1].Value.ToString());
                String roomNumberAgain = currentRow.Cells[0].Value.ToString();
                int newRoom = Convert.ToInt32(roomNumberAgain.Substring(roomNumberAgain.Length - 2));
                currentBuildingLiftData.SelectedFloor = newFloor;
                currentBuildingLiftData.SelectedRoom = newRoom;
            }

            // Walks the shown buildings with the same filters as DrawSelectedItems, so each
            // control index matches its building.
            int countNumberOfTableDrawed = 0;
            foreach (KeyValuePair<string, BuildingLiftDataModel> buildingLiftData in mapBuildingLiftSettingCurrentProject)
            {
                if (buildingLiftData.Value.BuildingNumber < currentBuildingNumber)
                {
                    continue;
                }
                if (buildingLiftData.Value.NumberOfFloor <= 0)
                {
                    continue;
                }

                LiftSettingRoomEachLiftControl control = liftSettingIndividualForm.arrayOfLiftSettingRoomEachLiftControl[countNumberOfTableDrawed++];
                {
                    if (control.BuildingName != LiftSettingRoomEachLiftControl.LastBuildingName)
                    {
                        control.dgvLiftDataEachLift.ClearSelection();
                    }
                }
            }

            DrawSelectedItems();
        }

        private void dgvBuildingData_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            LiftSettingRoomEachLiftControl currentControl = (LiftSettingRoomEachLiftControl)sender;

            // The clicked cell's row feeds the shared focus handling.
            onCellFocus(currentControl, e.RowIndex, e.ColumnIndex);
        }

        private void dgvBuildingData_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            LiftSettingRoomEachLiftControl currentControl = (LiftSettingRoomEachLiftControl)sender;
            // Entering a row is treated like clicking it.
            onCellFocus(currentControl, e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// Repaints the highlight in each shown grid, up to NumberOfVisibleTablePerScreen grids and
        /// at most NUM_CONTROL_TO_DRAW. Only the grid of LastBuildingName keeps a selection. The
        /// row whose floor and room match that building's SelectedFloor and SelectedRoom gets its
        /// cell at LastColIndex selected, and its index goes to SelectedRowIndex. All other rows
        /// are deselected.
        /// </summary>
        private void DrawSelectedItems()
        {
            int countNumberOfTableDrawed = 0;
            foreach (KeyValuePair<string, BuildingLiftDataModel> buildingLiftData in mapBuildingLiftSettingCurrentProject)
            {
                if (buildingLiftData.Value.BuildingNumber < currentBuildingNumber)
                {
                    continue;
                }
                if (buildingLiftData.Value.NumberOfFloor <= 0)
                {
                    continue;
                }


                LiftSettingRoomEachLiftControl control = liftSettingIndividualForm.arrayOfLiftSettingRoomEachLiftControl[countNumberOfTableDrawed];
                {
                    DataGridView dgvLiftDataEachLift = control.dgvLiftDataEachLift;

                    dgvLiftDataEachLift.ClearSelection();
                    foreach (DataGridViewRow rowOfDataGrid in dgvLiftDataEachLift.Rows)
                    {
                        // Grids of other buildings have every row deselected.
                        if (buildingLiftData.Key != LiftSettingRoomEachLiftControl.LastBuildingName)
                        {
                            rowOfDataGrid.Selected = false;
                            continue;
                        }

                        int floorOfDataGrid = Convert.ToInt32(rowOfDataGrid.Cells[1].Value.ToString());
                        if (floorOfDataGrid != buildingLiftData.Value.SelectedFloor)
                        {
                            rowOfDataGrid.Selected = false;
                            continue;
                        }

                        string roomNumber = rowOfDataGrid.Cells[0].Value.ToString();
                        // The room number is the last two characters of the shown name, so a name
                        // with a building prefix parses the same as one without.
                        int roomNumberFromRoomName = Convert.ToInt32(roomNumber.Substring(roomNumber.Length - 2));
                        if (roomNumberFromRoomName == buildingLiftData.Value.SelectedRoom)
                        {
                            // Selects a single cell rather than the whole row, at LastColIndex.
                            rowOfDataGrid.Cells[0].Selected = false;
                            rowOfDataGrid.Cells[LiftSettingRoomEachLiftControl.LastColIndex].Selected = true;
                            control.SelectedRowIndex = rowOfDataGrid.Index;
                        }
                        else
                        {
                            rowOfDataGrid.Selected = false;
                        }
                    }
                }

                countNumberOfTableDrawed++;
                if (countNumberOfTableDrawed >= NumberOfVisibleTablePerScreen)
                    break;


                if (countNumberOfTableDrawed >= NUM_CONTROL_TO_DRAW)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Stores pending grid edits, then writes a Clone of each working entry over the same key
        /// in the setting form's model. Keys that exist only in the model are left unchanged.
        /// Always returns true.
        /// </summary>
        public bool SyncToPersistentMemory()
        {
            StoreToTempMemory();
            foreach (KeyValuePair<string, BuildingLiftDataModel> buildingLiftData in mapBuildingLiftSettingCurrentProject)
            {
                liftSettingIndividualForm.liftSettingForm.liftSettingDataModel.mapBuildingLiftSettingCurrentProject[buildingLiftData.Key] = buildingLiftData.Value.Clone();
            }

            return true;
        }

        /// <summary>
        /// Copies the rows of each shown grid into the working copy's current lift, the one named
        /// by the form's BuildingName and LiftID, whatever building the row comes from. Rows with
        /// an empty or invalid resident floor, or a non-empty invalid common floor, are skipped and
        /// keep their previous state. Always returns true.
        /// </summary>
        private bool StoreToTempMemory()
        {
            int countNumberOfTableDrawed = 0;
            foreach (KeyValuePair<string, BuildingLiftDataModel> buildingLiftData in mapBuildingLiftSettingCurrentProject)
            {
                if (buildingLiftData.Value.BuildingNumber < currentBuildingNumber)
                {
                    continue;
                }
                if (buildingLiftData.Value.NumberOfFloor <= 0)
                {
                    continue;
                }

                LiftSettingRoomEachLiftControl control = liftSettingIndividualForm.arrayOfLiftSettingRoomEachLiftControl[countNumberOfTableDrawed];
                DataGridView dgvLiftDataEachLift = control.dgvLiftDataEachLift;
                foreach (DataGridViewRow rowOfDataGrid in dgvLiftDataEachLift.Rows)
                {
                    if (rowOfDataGrid.Cells[2].Value == null)
                    {
                        continue;
                    }
                    string residentFloorNumberAsString = rowOfDataGrid.Cells[2].Value.ToString();
                    if (CMFunction.ResidentFloorNumberValidation(residentFloorNumberAsString) != CMReturnCode.ValidationErrorCode.RC_SUCCESS)
                    {
                        continue;
                    }
                    int residentFloorNumber = Convert.ToInt32(residentFloorNumberAsString);

                    // An empty common floor cell is stored as an empty string. UpdateGridData
                    // later shows the room's default for it.
                    string commonFloorNumberAsString = "";
                    if (rowOfDataGrid.Cells[3].Value != null)
                    {
                        commonFloorNumberAsString = rowOfDataGrid.Cells[3].Value.ToString();
                        if (CMFunction.CommonFloorNumberValidation(commonFloorNumberAsString) != CMReturnCode.ValidationErrorCode.RC_SUCCESS)
                        {
                            continue;
                        }
                    }

                    int roomFloor = Convert.ToInt32(rowOfDataGrid.Cells[1].Value.ToString());
                    string roomName = rowOfDataGrid.Cells[0].Value.ToString();
                    DataGridViewCheckBoxCell chkBrokenCell = rowOfDataGrid.Cells[4] as DataGridViewCheckBoxCell;

                    // Turns the shown name back into its MapRoomProperties key. "Common" rooms
                    // match by name alone, and other rooms by building key, "*" and name. First
                    // throws if no room matches.
                    string roomNameWithPrefix;
                    if (buildingLiftData.Key.Equals("Common"))
                    {
                        roomNameWithPrefix = buildingLiftData.Value.MapRoomProperties.First(p => roomName.Equals(p.Value.Name)).Key;
                    }
                    else
                    {
                        roomNameWithPrefix = buildingLiftData.Value.MapRoomProperties.First(p => roomName.Equals(buildingLiftData.Key + "*" + p.Value.Name)).Key;
                    }

                    BuildingLiftDataModel currentBuildingLift = mapBuildingLiftSettingCurrentProject[liftSettingIndividualForm.BuildingName];
                    LiftIndividualModelInternal currentLift = currentBuildingLift.MapLift[liftSettingIndividualForm.LiftID];
                    // A checked room joins the lift with its building key and both floor values.
                    // An unchecked room is removed from MapRoomOfLift, while its stored floor
                    // values stay in the other two maps.
                    if ((bool)chkBrokenCell.Value == true)
                    {
                        currentLift.MapRoomOfLift[roomNameWithPrefix] = buildingLiftData.Key;
                        currentLift.MapCommonFloor[roomNameWithPrefix] = commonFloorNumberAsString;
                        currentLift.MapResidentFloor[roomNameWithPrefix] = residentFloorNumber;
                    }
                    else
                    {
                        currentLift.MapRoomOfLift.Remove(roomNameWithPrefix);
                    }
                }

                // Stops once the count of visited grids passes NumberOfVisibleTablePerScreen.
                countNumberOfTableDrawed++;
                if (countNumberOfTableDrawed > NumberOfVisibleTablePerScreen)
                {
                    break;
                }
            }

            return true;
        }

        /// <summary>
        /// Replaces the working copy with clones of targetMap, resets every selection to floor 0
        /// and room 0, and returns both scroll positions to the start. An empty map leaves the
        /// working copy empty and skips the rest.
        /// </summary>
        public void Reset(Dictionary<string, BuildingLiftDataModel> targetMap)
        {
            currentBuildingNumber = 1;
            currentHScrollBarValue = 0;
            currentVerticalStep = 0;
            mapBuildingLiftSettingCurrentProject.Clear();
            if (targetMap.Count == 0)
                return;

            foreach (var currentEntry in targetMap)
            {

                mapBuildingLiftSettingCurrentProject[currentEntry.Key] = currentEntry.Value.Clone();
                mapBuildingLiftSettingCurrentProject[currentEntry.Key].SelectedFloor = 0;
                mapBuildingLiftSettingCurrentProject[currentEntry.Key].SelectedRoom = 0;
            }

            // A "Common" entry with floors sets the skip count to 0, so no entry is skipped by
            // position. Otherwise the first entry is skipped.
            if (mapBuildingLiftSettingCurrentProject.ContainsKey("Common") && mapBuildingLiftSettingCurrentProject["Common"].NumberOfFloor > 0)
                currentBuildingNumber = 0;

            BuildingLiftDataModel currentBuildingLift = mapBuildingLiftSettingCurrentProject[liftSettingIndividualForm.BuildingName];
            LiftIndividualModelInternal currentLift = currentBuildingLift.MapLift[liftSettingIndividualForm.LiftID];
            // On the lift's first setting, every room of every building is added to MapRoomOfLift,
            // so all check boxes start ticked. The flag is then cleared, so later resets keep the
            // existing membership.
            if (currentLift.IsFirstSetting)
            {
                foreach (KeyValuePair<string, BuildingLiftDataModel> currentEntry in mapBuildingLiftSettingCurrentProject)
                {

                    foreach (var roomProperty in currentEntry.Value.MapRoomProperties)
                    {
                        currentLift.MapRoomOfLift[roomProperty.Key] = currentEntry.Key;
                    }
                }
            }
            currentLift.IsFirstSetting = false;
        }

        /// <summary>
        /// Refills the rows of each shown grid from the working copy, relabels it, then repaints
        /// the highlight. Entries are counted by position and skipped while the count is at most
        /// currentBuildingNumber or the building has no floors.
        /// </summary>
        private void UpdateGridData()
        {
            if (mapBuildingLiftSettingCurrentProject.Count == 0) return;
            BuildingLiftDataModel currentBuildingLift = mapBuildingLiftSettingCurrentProject[liftSettingIndividualForm.BuildingName];
            LiftIndividualModelInternal currentLift = currentBuildingLift.MapLift[liftSettingIndividualForm.LiftID];

            int countLiftSettingControl = 0;
            int countNumberOfTableDrawed = 0;
            foreach (KeyValuePair<string, BuildingLiftDataModel> buildingLiftData in mapBuildingLiftSettingCurrentProject)
            {
                countNumberOfTableDrawed++;
                if (countNumberOfTableDrawed <= currentBuildingNumber)
                {
                    continue;
                }
                if (buildingLiftData.Value.NumberOfFloor < 1)
                {
                    continue;
                }

                LiftSettingRoomEachLiftControl control = liftSettingIndividualForm.arrayOfLiftSettingRoomEachLiftControl[countLiftSettingControl];
                control.BuildingName = buildingLiftData.Key;

                // A grid holds Height / rowDataHeight - 1 rows, because the counter is decremented
                // before it is checked. At 400 pixels and 21-pixel rows that is 19 - 1 = 18 rows.
                int rowNumber = control.Height / rowDataHeight;
                DataGridView dgvLiftDataEachLift = control.dgvLiftDataEachLift;

                // IsReDraw stays true for the whole clear-and-add of this grid's rows.
                control.IsReDraw = true;
                dgvLiftDataEachLift.Rows.Clear();
                // Rooms are listed in descending key order. currentVerticalStep * 2 of them are
                // skipped, so step 3 starts at the seventh room.
                var roomProperties = buildingLiftData.Value.MapRoomProperties.OrderByDescending(pair => pair.Key);
                int countOffsetStep = currentVerticalStep * 2;
                foreach (var roomProperty in roomProperties)
                {
                    if (countOffsetStep > 0)
                    {
                        countOffsetStep -= 1;
                        continue;
                    }

                    LiftSettingRoomPropertiesModel roomsInAFloor = roomProperty.Value;

                    rowNumber--;
                    if (!(rowNumber > 0))
                    {
                        break;
                    }

                    string roomPrefix = roomProperty.Key;
                    bool isBroken = false;

                    // The check box shows whether the room key is in the lift's MapRoomOfLift.
                    isBroken = currentLift.MapRoomOfLift.ContainsKey(roomPrefix);
                    string prefix = buildingLiftData.Key + "*";
                    if (buildingLiftData.Key == "Common")
                        prefix = "";

                    // Lift-specific floors override the room's defaults. A missing or empty lift
                    // common floor falls back to the room's CommonFloorNumber.
                    string commonfloorNumber = currentLift.MapCommonFloor.ContainsKey(roomPrefix) ? currentLift.MapCommonFloor[roomPrefix] : "";
                    if (string.IsNullOrEmpty(commonfloorNumber))
                        commonfloorNumber = roomsInAFloor.CommonFloorNumber;

                    int residentFloorNumber = currentLift.MapResidentFloor.ContainsKey(roomPrefix) ? currentLift.MapResidentFloor[roomPrefix] : roomsInAFloor.ResidentFloorNumber;
                    // Column order is name, floor, resident floor, common floor, check box; the
                    // handlers above read cells by these indexes.
                    dgvLiftDataEachLift.Rows.Add(new Object[] { prefix + roomsInAFloor.Name, roomsInAFloor.FloorNumber, residentFloorNumber, commonfloorNumber, isBroken });
                }
                control.IsReDraw = false;
                Label lableBuildingNumber = liftSettingIndividualForm.arrayOfLableBuildingName[countLiftSettingControl];

                if (buildingLiftData.Key == "Common")
                {
                    lableBuildingNumber.Text = "Common";
                }
                else
                {
                    // Labels show "Common" as is and other keys prefixed with "Building ".
                    lableBuildingNumber.Text = "Building " + buildingLiftData.Key;
                }
                countLiftSettingControl++;
                if (countLiftSettingControl > NumberOfVisibleTablePerScreen)
                {
                    break;
                }

            }

            DrawSelectedItems();
        }

        /// <summary>
        /// Maximum vertical step. It is derived from the largest room count across all buildings
        /// and the rows per screen, and never drops below 0. With 40 rooms and 15 rows per screen:
        /// (40+3)/2 - (15+1)/2 = 21 - 8 = 13. It reads NumberOfRowPerScreen, so UpdateDrawingParams
        /// must set that value first.
        /// </summary>
        private int computeNumberVerticalSteps(int buildingNumber)
        {
            int numberOfVerticalStepMax = 1;
            int numRowMax = 0;
            foreach (var buildingLiftData in mapBuildingLiftSettingCurrentProject)
            {
                int min = buildingLiftData.Value.MapRoomProperties.Count;
                if (numRowMax < min) numRowMax = min;
            }

            numberOfVerticalStepMax = (numRowMax + 3) / 2 - ((NumberOfRowPerScreen + 1) / 2);
            if (numberOfVerticalStepMax < 0) numberOfVerticalStepMax = 0;

            return numberOfVerticalStepMax;
        }

        /// <summary>
        /// Derives rows per screen and configures both scroll bars. Rows per screen is grid height
        /// / row height - 3, so 400 and 21 give 19 - 3 = 16. The horizontal bar hides when the
        /// tables that fit cover all but one entry. Otherwise its maximum is Count -
        /// NumberOfTablePerScreen - 1, so 8 entries and 3 tables give 4. The vertical bar hides
        /// when the step maximum is 1 or less.
        /// </summary>
        private void UpdateDrawingParams(int percent)
        {
            NumberOfRowPerScreen = 0;
            NumberOfRowPerScreen = buildingControlHeight / rowDataHeight;
            NumberOfRowPerScreen -= bottomIndent;
            if (NumberOfTablePerScreen >= mapBuildingLiftSettingCurrentProject.Count - 1)
            {
                liftSettingIndividualForm.hScrollBarLiftSettingEachLift.Hide();
            }
            else
            {
                HScrollBar hScrollBarLiftSetting = liftSettingIndividualForm.hScrollBarLiftSettingEachLift;
                hScrollBarLiftSetting.Maximum = mapBuildingLiftSettingCurrentProject.Count - NumberOfTablePerScreen - 1;
                hScrollBarLiftSetting.LargeChange = 1;
                hScrollBarLiftSetting.Value = currentHScrollBarValue;
                hScrollBarLiftSetting.Show();
            }

            int numberOfVerticalStepMax = computeNumberVerticalSteps(currentBuildingNumber);
            if (numberOfVerticalStepMax <= 1)
            {
                liftSettingIndividualForm.vScrollBarLiftSettingEachLift.Hide();
            }
            else
            {
                VScrollBar vScrollBarLiftSetting = liftSettingIndividualForm.vScrollBarLiftSettingEachLift;

                vScrollBarLiftSetting.Maximum = numberOfVerticalStepMax;
                vScrollBarLiftSetting.LargeChange = 1;
                vScrollBarLiftSetting.Value = currentVerticalStep;
                vScrollBarLiftSetting.Show();
            }
        }

        /// <summary>
        /// Jumps to a room. It stores edits and makes the room the building's selection, with
        /// LastBuildingName set to the building and the column reset to 0. It then scrolls
        /// horizontally so the building is shown, and vertically near the room. Throws if
        /// buildingName is not in the working copy.
        /// </summary>
        public void OnSearch(String buildingName, int floorNumber, int roomNumber)
        {
            StoreToTempMemory();
            if (mapBuildingLiftSettingCurrentProject.Count == 0) return;
            BuildingLiftDataModel currentBuildingLiftData = mapBuildingLiftSettingCurrentProject[buildingName];
            currentBuildingLiftData.SelectedFloor = floorNumber;
            currentBuildingLiftData.SelectedRoom = roomNumber;
            LiftSettingRoomEachLiftControl.LastBuildingName = buildingName;
            LiftSettingRoomEachLiftControl.LastColIndex = 0;

            int currentBuildingNumberTemp = 0;
            // Horizontal target: if the building is among the last NumberOfTablePerScreen entries,
            // the view is pinned to the end; otherwise the target is the building's number minus
            // one. With 8 entries and 3 tables per screen, building 6 gives 8-3-1 = 4 and building
            // 2 gives 1. Negative results become 0.
            if (mapBuildingLiftSettingCurrentProject.Count - currentBuildingLiftData.BuildingNumber <= NumberOfTablePerScreen)
            {
                currentBuildingNumberTemp = mapBuildingLiftSettingCurrentProject.Count - NumberOfTablePerScreen - 1;
            }
            else
            {
                currentBuildingNumberTemp = currentBuildingLiftData.BuildingNumber - 1;
            }

            if (currentBuildingNumberTemp < 0)
                currentBuildingNumberTemp = 0;

            OnHorizontalScrollMoving(currentBuildingNumberTemp);

            HScrollBar hScrollBarLiftSetting = liftSettingIndividualForm.hScrollBarLiftSettingEachLift;
            hScrollBarLiftSetting.Value = currentBuildingNumberTemp;

            // Vertical target: an estimate of the rows above the room, counting down from the top
            // floor with MaxNumberOfRoomPerFloor rooms per floor, halved because one step is two
            // rows. With 10 floors, 4 rooms per floor, floor 8 and room 2: (2*4 + 4 - 2) / 2 = 5.
            // The result is then clamped to the step maximum minus one and to 0.
            int vStep = (((currentBuildingLiftData.NumberOfFloor - floorNumber) * currentBuildingLiftData.MaxNumberOfRoomPerFloor) + currentBuildingLiftData.MaxNumberOfRoomPerFloor - roomNumber);
            vStep /= 2;

            int numberOfVerticalStepMax = computeNumberVerticalSteps(currentBuildingNumber);
            if (vStep >= numberOfVerticalStepMax) vStep = numberOfVerticalStepMax - 1;
            if (vStep < 0) vStep = 0;

            VScrollBar vScrollBarLiftSetting = liftSettingIndividualForm.vScrollBarLiftSettingEachLift;
            vScrollBarLiftSetting.Maximum = numberOfVerticalStepMax;
            if (vScrollBarLiftSetting.Maximum <= 1)
            {
                vScrollBarLiftSetting.Hide();
            }
            else
            {
                vScrollBarLiftSetting.LargeChange = 1;
                vScrollBarLiftSetting.Show();
            }

            OnVerticalScrollMoving(vStep);

            vScrollBarLiftSetting.Value = vStep;
        }

        /// <summary>
        /// Applies a horizontal scroll value. It stores edits, shifts currentBuildingNumber by the
        /// change, resizes the vertical bar and refills the grids. Repeating the current value does
        /// nothing.
        /// </summary>
        public void OnHorizontalScrollMoving(int value)
        {
            if (currentHScrollBarValue == value) return;
            StoreToTempMemory();

            int offsetStep = value - currentHScrollBarValue;
            currentBuildingNumber = currentBuildingNumber + offsetStep;
            currentHScrollBarValue = value;

            // This runs when some placed grids extend past the panel edge. Near the end of the
            // list, a forward move hides the trailing grids and labels, and a backward move shows
            // them again from index NumberOfTablePerScreen, up to NumberOfVisibleTablePerScreen.
            if (NumberOfVisibleTablePerScreen != NumberOfTablePerScreen)
            {
                int numberBuildingRemainToDraw = mapBuildingLiftSettingCurrentProject.Count - currentBuildingNumber;
                if (numberBuildingRemainToDraw < NumberOfVisibleTablePerScreen)
                {
                    int numberToHidden = numberBuildingRemainToDraw;
                    if (offsetStep < 0)
                        numberToHidden = NumberOfTablePerScreen;

                    while (numberToHidden < NumberOfVisibleTablePerScreen)
                    {
                        LiftSettingRoomEachLiftControl control = liftSettingIndividualForm.arrayOfLiftSettingRoomEachLiftControl[numberToHidden];
                        Label lableBuildingNumber = liftSettingIndividualForm.arrayOfLableBuildingName[numberToHidden];
                        if (offsetStep > 0)
                        {
                            control.Hide();
                            lableBuildingNumber.Hide();
                        }
                        else
                        {
                            control.Show();
                            lableBuildingNumber.Show();
                        }

                        numberToHidden++;
                    }
                }
            }

            int currentBuildingNumberTemp = currentBuildingNumber + (value - currentHScrollBarValue);

            int numberOfVerticalStepMax = computeNumberVerticalSteps(currentBuildingNumberTemp);
            VScrollBar vScrollBarLiftSetting = liftSettingIndividualForm.vScrollBarLiftSettingEachLift;
            // The vertical range is reset for the new view, and the bar hides when at most one
            // step exists.
            vScrollBarLiftSetting.Maximum = numberOfVerticalStepMax;
            if (vScrollBarLiftSetting.Maximum <= 1)
            {
                vScrollBarLiftSetting.Hide();
            }
            else
            {
                vScrollBarLiftSetting.LargeChange = 1;
                vScrollBarLiftSetting.Value = currentVerticalStep;
                vScrollBarLiftSetting.Show();
            }

            UpdateGridData();
        }

        /// <summary>
        /// If the step has not changed, only the rows are refilled. A new step stores edits first
        /// so the rows being replaced are kept.
        /// </summary>
        public void OnVerticalScrollMoving(int value)
        {
            if (currentVerticalStep == value)
            {
                UpdateGridData();
                return;
            }
            StoreToTempMemory();
            currentVerticalStep = value;
            UpdateGridData();
        }

        /// <summary>
        /// Stores edits and then re-lays the grids to the new panel size at the current zoom.
        /// </summary>
        public void OnResizeEvent()
        {
            StoreToTempMemory();
            DrawUI(currentPercent);
        }

        /// <summary>
        /// Zooming in hides the shown grids and labels first; DrawUI shows again the ones it
        /// places. currentPercent is updated only after drawing.
        /// </summary>
        public void Zoom(int percent)
        {
            StoreToTempMemory();
            if (percent > currentPercent)
            {
                for (int countControl = 0; countControl < NumberOfVisibleTablePerScreen; countControl++)
                {
                    LiftSettingRoomEachLiftControl control = liftSettingIndividualForm.arrayOfLiftSettingRoomEachLiftControl[countControl];
                    Label lableBuildingNumber = liftSettingIndividualForm.arrayOfLableBuildingName[countControl];
                    control.Hide();
                    lableBuildingNumber.Hide();
                }
            }

            DrawUI(percent);
            currentPercent = percent;
        }

        /// <summary>
        /// Lays out labels and grids across the panel for a zoom percent, then fills them and sets
        /// up the scroll bars. NumberOfTablePerScreen and NumberOfVisibleTablePerScreen are rebuilt
        /// from zero here.
        /// </summary>
        public void DrawUI(int percent)
        {
            int numberOfBuildingControl = mapBuildingLiftSettingCurrentProject.Count;

            NumberOfTablePerScreen = 0;
            NumberOfVisibleTablePerScreen = 0;
            float percentFormula = 0;
            // Font, label height and row height scale by a softer factor than widths. Percent 80
            // gives 0.65*80+35 = 87 and percent 150 gives 0.45*150+55 = 122.5; both formulas give
            // 100 at percent 100.
            if (percent < 100)
                percentFormula = (0.65F * percent) + 35;
            else
                percentFormula = (0.45F * percent) + 55; //(100-55)/100

            var fontNewScale = new System.Drawing.Font(
                "Microsoft Sans Serif",
                liftSettingIndividualForm.Font.Size * percentFormula / 100,
                GraphicsUnit.Point);

            // At 150% the label is 110*150/100 = 165 wide and 21*122/100 = 25 high, because the
            // factor is truncated before multiplying.
            Size lableSize = new Size(lableSizeBase.Width * percent / 100, lableSizeBase.Height * (int)percentFormula / 100);

            int newCommonCheckWidthPercent = (int)percentFormula;
            if (newCommonCheckWidthPercent < VISIBLED_CHECKBOX_Y_PERCENT) newCommonCheckWidthPercent = VISIBLED_CHECKBOX_Y_PERCENT;
            rowDataHeight = textHeightBase * newCommonCheckWidthPercent / 100;

            int betweenIndentX = betweenIndentXBase * percent / 100;
            int liftSettingRoomIndividualControlWidth = liftSettingRoomIndividualControlWidthBase * percent / 100;
            // Centres each label over its grid; at 100% the offset is (321-110)/2 = 105.
            int labelIndentX = (liftSettingRoomIndividualControlWidth - lableSize.Width) / 2;

            // A fresh control used only as the source of default column widths, each scaled by
            // percent for every placed grid.
            LiftSettingRoomEachLiftControl liftSettingRoomIndividualControl = new LiftSettingRoomEachLiftControl();
            int countControl = 0;
            int currentLocationX = firstIndentX;
            // Grids start under the labels, at 13+21+10 = 44 at 100% zoom. buildingControlHeight
            // is the panel height left below that, minus the bottom indent.
            int currentDataTableLocationY = labelBuildingNameLocationY + rowDataHeight + componentHeightIndent;
            buildingControlHeight = liftSettingIndividualForm.pnlLiftSettingEachLift.Height - currentDataTableLocationY - bottomIndent;

            int countNumberOfTableDrawed = 0;
            foreach (KeyValuePair<string, BuildingLiftDataModel> buildingLiftData in mapBuildingLiftSettingCurrentProject)
            {
                countNumberOfTableDrawed++;
                if (countNumberOfTableDrawed <= currentBuildingNumber)
                {
                    continue;
                }
                if (buildingLiftData.Value.NumberOfFloor < 1)
                {
                    continue;
                }

                LiftSettingRoomEachLiftControl control = liftSettingIndividualForm.arrayOfLiftSettingRoomEachLiftControl[countControl];

                control.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left));
                control.Location = new Point(currentLocationX, currentDataTableLocationY);
                control.Width = liftSettingRoomIndividualControlWidth;
                control.Height = buildingControlHeight;
                liftSettingIndividualForm.pnlLiftSettingEachLift.Controls.Add(control);
                for (int i = 0; i < liftSettingRoomIndividualControl.dgvLiftDataEachLift.ColumnCount; i++)
                {
                    control.dgvLiftDataEachLift.Columns[i].Width = liftSettingRoomIndividualControl.dgvLiftDataEachLift.Columns[i].Width * percent / 100;
                }
                control.dgvLiftDataEachLift.RowTemplate.Height = rowDataHeight;

                Label lableBuildingNumber = liftSettingIndividualForm.arrayOfLableBuildingName[countControl];
                lableBuildingNumber.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left));

                if (buildingLiftData.Key == "Common")
                {
                    lableBuildingNumber.Text = "Common";
                }
                else
                {
                    lableBuildingNumber.Text = "Building " + buildingLiftData.Key;
                }

                lableBuildingNumber.Location = new Point(currentLocationX + labelIndentX, labelBuildingNameLocationY);
                lableBuildingNumber.Size = lableSize;
                lableBuildingNumber.TextAlign = ContentAlignment.MiddleCenter;
                lableBuildingNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                lableBuildingNumber.Font = fontNewScale;
                liftSettingIndividualForm.pnlLiftSettingEachLift.Controls.Add(lableBuildingNumber);
                lableBuildingNumber.Show();

                control.Font = fontNewScale;
                control.Show();

                // NumberOfTablePerScreen counts grids whose right edge is inside the panel, and
                // NumberOfVisibleTablePerScreen counts every grid placed. At 100% the grids start
                // at x = 15, 369, 723 and so on, each 321 wide.
                if (control.Location.X + control.Width < liftSettingIndividualForm.pnlLiftSettingEachLift.Width)
                {
                    NumberOfTablePerScreen += 1;
                }
                NumberOfVisibleTablePerScreen += 1;
                // Placing stops after the first grid that starts beyond the panel width, or once
                // NUM_CONTROL_TO_DRAW grids are placed.
                if (currentLocationX > liftSettingIndividualForm.pnlLiftSettingEachLift.Width)
                {
                    break;
                }
                if (countControl >= NUM_CONTROL_TO_DRAW)
                {
                    break;
                }

                currentLocationX += liftSettingRoomIndividualControlWidth + betweenIndentX;
                ++countControl;

                if (countControl >= NUM_CONTROL_TO_DRAW)
                {
                    break;
                }
            }

            // UpdateDrawingParams reads buildingControlHeight and the table counts set by the loop
            // above.
            UpdateGridData();
            UpdateDrawingParams(percent);
        }

        /// <summary>
        /// Grids lying fully inside the panel width, as of the last DrawUI.
        /// </summary>
        public int NumberOfTablePerScreen { get; internal set;}
        /// <summary>
        /// Rows counted per grid by UpdateDrawingParams, used for the vertical step range.
        /// </summary>
        public int NumberOfRowPerScreen { get; internal set; }
        /// <summary>
        /// Grids placed by the last DrawUI, whether or not they fit the panel width.
        /// </summary>
        public int NumberOfVisibleTablePerScreen{ get; internal set;}
    }
}
