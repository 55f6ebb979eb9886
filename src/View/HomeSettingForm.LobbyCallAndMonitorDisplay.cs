/*
 * Fills the lobby-setting and monitor-setting grids of the home setting screen from the form's
 * model lists, then stacks labels, grids and group boxes vertically, usually 5 pixels apart. The
 * lobby-call grid and the door-station grid share pnlLobbySetting. The door-station box is placed
 * under grbLobbySetting and the panel is resized to hold both, so the lobby method's layout has to
 * exist before the door-station method runs. Inside each monitor control the order is
 * dgvCallCenter, lobby-door grid, IP camera grid, then call-permission grid, so
 * DisplaylstLobbyDoorSettingModel, DisplaylstIPCSettingModel and DisplaylstRoomMonitorSettingModel
 * must run in that order, and the last also sizes the controls and pnlMonitorSetting. When a
 * booCreate flag is set, the resulting positions and sizes are copied into each control's label,
 * grid, group box and control models, and the search handler selects the first row of a found
 * building's sensor grids.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PCtool.Model;
using PCtool.Common;

namespace PCtool.View
{
    /// <summary>
    /// This class use for build the Home setting screen control
    /// </summary>
    public partial class HomeSettingForm : Form
    {
        #region Initialization

        #endregion

        #region Room call lobby method
        /// <summary>
        /// Display list lstRoomBuildingLobbyCallSettingModel to gridview dgvRoomLSCall
        /// </summary>
        public void DisplaylstRoomBuildingLobbyCallSettingModel()
        {
            // Everything below reads element 0 for the column headers, so an empty list returns at
            // once and leaves the grid as it was, old columns and rows included.
            if (lstRoomBuildingLobbyCallSettingModel.Count == 0) return;
            //init data of setting
            int intColumnNumber = lstRoomBuildingLobbyCallSettingModel[0].lstStrLobby.Count + 1;
            // Column 0 is the building name and the next IntLobbyNumber columns are the common
            // lobbies, so the per-building lobby columns start here; with 2 common lobbies they
            // start at column 3.
            int intColumnIndex = commonDeviceSettingModel.IntLobbyNumber + 1;

            // Update commonDeviceSettingModel for monitor settings 
            StartApplicationForm._commonDeviceSettingModel = commonDeviceSettingModel;

            //Clear and add Columns
            _LobbySettingControl.dgvRoomLSCall.Columns.Clear();
            // Header names are taken only from element 0; the text column is named from its
            // StrCall.
            DataGridViewTextBoxColumn clsCell = new DataGridViewTextBoxColumn();
            clsCell.Name = lstRoomBuildingLobbyCallSettingModel[0].StrCall;
            _LobbySettingControl.dgvRoomLSCall.Columns.Add(clsCell);
            // Check-box column j is named from lobby name j-1, so the column order follows
            // lstStrLobby and the flag order in lstBooLobby.
            for (int j = 1; j < intColumnNumber; j++)
            {
                DataGridViewCheckBoxColumn clsCheckCell = new DataGridViewCheckBoxColumn();
                clsCheckCell.Name = lstRoomBuildingLobbyCallSettingModel[0].lstStrLobby[j - 1];
                _LobbySettingControl.dgvRoomLSCall.Columns.Add(clsCheckCell);        
            }
            // Only the name column is locked as a whole; check-box cells are locked one by one in
            // the row loop.
            _LobbySettingControl.dgvRoomLSCall.Columns[0].ReadOnly = true;

            DataGridViewRow dgrGrid;
            // Emptiness is judged only by element 0's lstBooLobby; with no flags the columns exist
            // but no rows are added.
            if (lstRoomBuildingLobbyCallSettingModel[0].lstBooLobby.Count == 0)
            {
                //Do nothing
            }
            else
            {
                // The row count comes from lstBuildingDeviceSettingModel, while the values come
                // from lstRoomBuildingLobbyCallSettingModel at the same index, so both lists are
                // matched building by building.
                for (int i = 0; i < lstBuildingDeviceSettingModel.Count; i++)
                {
                    dgrGrid = new DataGridViewRow();
                    // CreateCells shapes the new row after the grid's current columns, which is
                    // why all columns are added before any row.
                    dgrGrid.CreateCells(_LobbySettingControl.dgvRoomLSCall);
                    for (int k = 0; k < intColumnNumber; k++)
                    {
                        if (k == 0)
                        {
                            dgrGrid.Cells[0].Value = lstRoomBuildingLobbyCallSettingModel[i].StrBuilding;
                        }
                        else
                        {
                            // Cell k gets flag k-1, the same offset used when naming the headers.
                            dgrGrid.Cells[k].Value = lstRoomBuildingLobbyCallSettingModel[i].lstBooLobby[k - 1];
                        }
                    }
                    // Rows are appended in loop order, so Rows[i] below is the row just added.
                    _LobbySettingControl.dgvRoomLSCall.Rows.Add(dgrGrid);
                    for (int j = 1; j < intColumnNumber; j++)
                    {
                        // Every check-box cell is painted green first; the building's own block is
                        // repainted white afterwards, so this order decides which color is shown.
                        _LobbySettingControl.dgvRoomLSCall.Rows[i].Cells[j].Style.BackColor = CMConstant.GREEN_EDIT_COLOR;
                    }

                    // Trace with 2 common lobbies, building 0 having 1 lobby and building 1 having
                    // 2: row 0 locks column 3, the offset moves to 4, and row 1 locks columns 4
                    // and 5.
                    int intTemp = lstBuildingDeviceSettingModel[i].IntLobbyNumber;
                    for (int j = 0; j < intTemp; j++)
                    {
                        // The block of IntLobbyNumber columns that belongs to building i becomes
                        // read-only in row i only; other rows keep those cells editable.
                        _LobbySettingControl.dgvRoomLSCall.Rows[i].Cells[j + intColumnIndex].ReadOnly = true;
                        _LobbySettingControl.dgvRoomLSCall.Rows[i].Cells[j + intColumnIndex].Style.BackColor = CMConstant.WHITE_EDIT_COLOR;
                    }
                    // The offset accumulates over rows, so each building's block follows the
                    // previous one from left to right without overlap.
                    intColumnIndex += intTemp;
                }
            }

            // Layout and model capture run only when booCreateLobbySetting is set; otherwise only
            // the grid content is rebuilt.
            if (booCreateLobbySetting)
            {
                //Set position for DataGridView
                int intRow = _LobbySettingControl.dgvRoomLSCall.RowCount;
                // A fresh GridViewModel is built from the grid's column count; the loop at the end
                // copies as many widths as its FltColumnWidth holds.
                _LobbySettingControl.gridViewModels[2] = new GridViewModel(_LobbySettingControl.dgvRoomLSCall.ColumnCount);

                // Only Y is recomputed: the label goes 5 pixels under dgvCallCenterLobby and the
                // grid 5 pixels under the label, while X keeps its existing value.
                _LobbySettingControl.lblCallRoom.Location = new Point(_LobbySettingControl.lblCallRoom.Location.X, _LobbySettingControl.dgvCallCenterLobby.Location.Y + _LobbySettingControl.dgvCallCenterLobby.Height + 5);
                _LobbySettingControl.dgvRoomLSCall.Location = new Point(_LobbySettingControl.dgvRoomLSCall.Location.X, _LobbySettingControl.lblCallRoom.Location.Y + _LobbySettingControl.lblCallRoom.Height + 5);

                // Height fits all rows plus RowHeadersWidth and 5; for example, 3 rows of 22 with
                // a 41-pixel header width give 66 + 41 + 5 = 112, and an empty grid gets only the
                // header allowance.
                _LobbySettingControl.dgvRoomLSCall.Height = intRow * (intRow == 0 ? 0 : _LobbySettingControl.dgvRoomLSCall.Rows[0].Height)
                                         + _LobbySettingControl.dgvRoomLSCall.RowHeadersWidth + 5;
                // Width treats every column as wide as column 0, plus 50; for example, 4 columns
                // of 100 give 450.
                _LobbySettingControl.dgvRoomLSCall.Width = intColumnNumber * (intColumnNumber == 0 ? 0 : _LobbySettingControl.dgvRoomLSCall.Columns[0].Width) + 50;
                // The last column is set to fill, so it takes up whatever width the other columns
                // leave inside the grid.
                _LobbySettingControl.dgvRoomLSCall.Columns[intColumnNumber - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                _LobbySettingControl.dgvRoomLSCall.ClearSelection();

                // The current geometry is copied into the models so it can be read back later
                // without asking the controls; index 2 in labelModels and gridViewModels stands
                // for lblCallRoom and dgvRoomLSCall.
                _LobbySettingControl.labelModels[2].FltLocationX = _LobbySettingControl.lblCallRoom.Location.X;
                _LobbySettingControl.labelModels[2].FltLocationY = _LobbySettingControl.lblCallRoom.Location.Y;

                _LobbySettingControl.gridViewModels[2].FltLocationX = _LobbySettingControl.dgvRoomLSCall.Location.X;
                _LobbySettingControl.gridViewModels[2].FltLocationY = _LobbySettingControl.dgvRoomLSCall.Location.Y;
                _LobbySettingControl.gridViewModels[2].FltSizeHeight = _LobbySettingControl.dgvRoomLSCall.Height;
                _LobbySettingControl.gridViewModels[2].FltSizeWidth = _LobbySettingControl.dgvRoomLSCall.Width;
                _LobbySettingControl.gridViewModels[2].FltRowHeight = intRow == 0 ? 0 : _LobbySettingControl.dgvRoomLSCall.Rows[0].Height;
                _LobbySettingControl.gridViewModels[2].FltRowHeaderWidth = _LobbySettingControl.dgvRoomLSCall.RowHeadersWidth;

                // The group box ends 30 pixels below the grid and is 15 wider than it, and the
                // panel adds 30 more in each direction.
                _LobbySettingControl.grbLobbySetting.Height = _LobbySettingControl.dgvRoomLSCall.Location.Y +
                                                                _LobbySettingControl.dgvRoomLSCall.Height + 30;
                //When delete 1 ls or dsst number is 3 , gpMonitor width would be bigger suddenly.
                _LobbySettingControl.grbLobbySetting.Width = _LobbySettingControl.dgvRoomLSCall.Width + 15;
                // This panel size only fits the lobby box; the door-station method later resizes
                // pnlLobbySetting to hold both boxes.
                pnlLobbySetting.Size = new Size(_LobbySettingControl.grbLobbySetting.Width + 30,
                                                  _LobbySettingControl.grbLobbySetting.Height + 30);

                // The whole control's geometry and the resized group box's geometry are stored
                // after the sizes above are final.
                _LobbySettingControl.controlModel.FltLocationX = _LobbySettingControl.Location.X;
                _LobbySettingControl.controlModel.FltLocationY = _LobbySettingControl.Location.Y;
                _LobbySettingControl.controlModel.FltSizeHeight = _LobbySettingControl.Height;
                _LobbySettingControl.controlModel.FltSizeWidth = _LobbySettingControl.Width;

                _LobbySettingControl.groupBoxModel[0].FltLocationX = _LobbySettingControl.grbLobbySetting.Location.X;
                _LobbySettingControl.groupBoxModel[0].FltLocationY = _LobbySettingControl.grbLobbySetting.Location.Y;
                _LobbySettingControl.groupBoxModel[0].FltSizeHeight = _LobbySettingControl.grbLobbySetting.Height;
                _LobbySettingControl.groupBoxModel[0].FltSizeWidth = _LobbySettingControl.grbLobbySetting.Width;

                // One width is copied for each entry in FltColumnWidth, read from the grid column
                // at the same index.
                for (int j = 0; j < _LobbySettingControl.gridViewModels[2].FltColumnWidth.Count(); j++)
                {
                    _LobbySettingControl.gridViewModels[2].FltColumnWidth[j] = _LobbySettingControl.dgvRoomLSCall.Columns[j].Width;
                }
            }
        }

        /// <summary>
        /// Display list lstRoomCallingForDoorStationModel to gridview dgvRoomDSCall
        /// </summary>

        public void DisplaylstCallingRoomDoorStationLobbySettingModel()
        {
            // Any exception, for example reading element 0 of an empty
            // lstRoomCallingForDoorStationModel, ends the method with no message, and the grid and
            // layout stay as far as they got.
            try
            {
                // Points StartApplicationForm's static field at this form's
                // otherCommonDeviceSettingModel before the grid is rebuilt.
                StartApplicationForm._otherCommonDeviceSettingModel = otherCommonDeviceSettingModel;

                //init data of setting
                int intColumnNumber = lstRoomCallingForDoorStationModel[0].lstStrDoorName.Count + 1;
                // Column 0 holds the room text and the next IntDoorStationNumber columns the
                // common door stations, so per-building door columns start after them, at 3 with 2
                // common stations.
                int intColumnIndex = otherCommonDeviceSettingModel.IntDoorStationNumber + 1;

                //Clear and add Columns
                _LobbySettingControl.dgvRoomDSCall.Columns.Clear();
                DataGridViewTextBoxColumn clsCell = new DataGridViewTextBoxColumn();
                // Headers come from element 0: strCall names the text column, and lstStrDoorName
                // names the check-box columns in order.
                clsCell.Name = lstRoomCallingForDoorStationModel[0].strCall;
                _LobbySettingControl.dgvRoomDSCall.Columns.Add(clsCell);
                for (int j = 1; j < intColumnNumber; j++)
                {
                    DataGridViewCheckBoxColumn clsCheckCell = new DataGridViewCheckBoxColumn();
                    clsCheckCell.Name = lstRoomCallingForDoorStationModel[0].lstStrDoorName[j - 1];
                    _LobbySettingControl.dgvRoomDSCall.Columns.Add(clsCheckCell);
                }
                // Only the text column is locked as a whole; door cells are locked one by one
                // below.
                _LobbySettingControl.dgvRoomDSCall.Columns[0].ReadOnly = true;

                DataGridViewRow dgrGrid;
                // Unlike the lobby grid, emptiness is judged by element 0's door names; with none,
                // only the text column exists and no rows are added.
                if (lstRoomCallingForDoorStationModel[0].lstStrDoorName.Count == 0)
                {
                    //Do nothing
                }
                else
                {
                    // The row count comes from lstOtherBuildingDeviceSettingModel, while the
                    // values come from lstRoomCallingForDoorStationModel at the same index.
                    for (int i = 0; i < lstOtherBuildingDeviceSettingModel.Count; i++)
                    {
                        dgrGrid = new DataGridViewRow();
                        dgrGrid.CreateCells(_LobbySettingControl.dgvRoomDSCall);
                        for (int k = 0; k < intColumnNumber; k++)
                        {
                            if (k == 0)
                            {
                                dgrGrid.Cells[0].Value = lstRoomCallingForDoorStationModel[i].strRoomCall;
                            }
                            else
                            {
                                // Cell k shows flag lstBooDoor[k-1], which matches header k.
                                dgrGrid.Cells[k].Value = lstRoomCallingForDoorStationModel[i].lstBooDoor[k - 1];
                            }
                        }
                        _LobbySettingControl.dgvRoomDSCall.Rows.Add(dgrGrid);
                        for (int j = 1; j < intColumnNumber; j++)
                        {
                            // Green is painted on every door cell first, so the white applied next
                            // to the building's own block is what stays.
                            _LobbySettingControl.dgvRoomDSCall.Rows[i].Cells[j].Style.BackColor = CMConstant.GREEN_EDIT_COLOR;
                        }
                        // This uses the same running offset as the lobby grid: each row locks and
                        // whitens its IntDoorStationNumber columns, then the offset moves past
                        // them.
                        int intTemp = lstOtherBuildingDeviceSettingModel[i].IntDoorStationNumber;
                        for (int j = 0; j < intTemp; j++)
                        {
                            _LobbySettingControl.dgvRoomDSCall.Rows[i].Cells[j + intColumnIndex].ReadOnly = true;
                            _LobbySettingControl.dgvRoomDSCall.Rows[i].Cells[j + intColumnIndex].Style.BackColor = CMConstant.WHITE_EDIT_COLOR;
                        }
                        intColumnIndex += intTemp;
                    }
                }

                // Unlike the lobby grid, this layout runs on every call, with no create flag.
                int intRow = _LobbySettingControl.dgvRoomDSCall.RowCount;
                // gridViewModels[4] stands for dgvRoomDSCall and is rebuilt from its current
                // column count.
                _LobbySettingControl.gridViewModels[4] = new GridViewModel(_LobbySettingControl.dgvRoomDSCall.ColumnCount);

                // The door-station box sits 5 pixels under grbLobbySetting, so its position
                // depends on the lobby box height set earlier.
                _LobbySettingControl.grbDoorStation.Location = new Point(_LobbySettingControl.grbDoorStation.Location.X,
                   _LobbySettingControl.grbLobbySetting.Location.Y + _LobbySettingControl.grbLobbySetting.Height + 5);

                // The label goes 5 pixels under lblGuideDoor and the grid 5 pixels under the
                // label.
                _LobbySettingControl.lblRoomDoor.Location = new Point(_LobbySettingControl.lblRoomDoor.Location.X, _LobbySettingControl.lblGuideDoor.Location.Y + _LobbySettingControl.lblGuideDoor.Height + 5);
                _LobbySettingControl.dgvRoomDSCall.Location = new Point(_LobbySettingControl.dgvRoomDSCall.Location.X, _LobbySettingControl.lblRoomDoor.Location.Y + _LobbySettingControl.lblRoomDoor.Height + 5);

                // This uses the same height rule as the lobby grid: rows times first-row height,
                // plus RowHeadersWidth and 5.
                _LobbySettingControl.dgvRoomDSCall.Height = intRow * (intRow == 0 ? 0 : _LobbySettingControl.dgvRoomDSCall.Rows[0].Height)
                                         + _LobbySettingControl.dgvRoomDSCall.RowHeadersWidth + 5;
                // Width is the column count times column 0's width plus 50, and the last column
                // then fills the rest.
                _LobbySettingControl.dgvRoomDSCall.Width = intColumnNumber * (intColumnNumber == 0 ? 0 : _LobbySettingControl.dgvRoomDSCall.Columns[0].Width) + 50;
                _LobbySettingControl.dgvRoomDSCall.Columns[intColumnNumber - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                _LobbySettingControl.dgvRoomDSCall.ClearSelection();

                // labelModels[5] and gridViewModels[4] hold the geometry of lblRoomDoor and
                // dgvRoomDSCall.
                _LobbySettingControl.labelModels[5].FltLocationX = _LobbySettingControl.lblRoomDoor.Location.X;
                _LobbySettingControl.labelModels[5].FltLocationY = _LobbySettingControl.lblRoomDoor.Location.Y;

                _LobbySettingControl.gridViewModels[4].FltLocationX = _LobbySettingControl.dgvRoomDSCall.Location.X;
                _LobbySettingControl.gridViewModels[4].FltLocationY = _LobbySettingControl.dgvRoomDSCall.Location.Y;
                _LobbySettingControl.gridViewModels[4].FltSizeHeight = _LobbySettingControl.dgvRoomDSCall.Height;
                _LobbySettingControl.gridViewModels[4].FltSizeWidth = _LobbySettingControl.dgvRoomDSCall.Width;
                _LobbySettingControl.gridViewModels[4].FltRowHeight = intRow == 0 ? 0 : _LobbySettingControl.dgvRoomDSCall.Rows[0].Height;
                _LobbySettingControl.gridViewModels[4].FltRowHeaderWidth = _LobbySettingControl.dgvRoomDSCall.RowHeadersWidth;

                for (int j = 0; j < _LobbySettingControl.gridViewModels[4].FltColumnWidth.Count(); j++)
                {
                    _LobbySettingControl.gridViewModels[4].FltColumnWidth[j] = _LobbySettingControl.dgvRoomDSCall.Columns[j].Width;
                }

                // The box height is the grid's offset inside the box plus the grid height plus 30.
                _LobbySettingControl.grbDoorStation.Height = _LobbySettingControl.dgvRoomDSCall.Location.Y +
                                                               _LobbySettingControl.dgvRoomDSCall.Height + 30;
                //When delete 1 ls or dsst number is 3 , gpMonitor width would be bigger suddenly.
                _LobbySettingControl.grbDoorStation.Width = _LobbySettingControl.dgvRoomDSCall.Width + 15;
                // The panel takes the wider of the two boxes plus 30; for example, boxes of 415
                // and 520 give 550, and the height stacks both boxes with a 5-pixel gap and 30
                // more.
                int intWidthTemp = _LobbySettingControl.grbLobbySetting.Width > _LobbySettingControl.grbDoorStation.Width ? _LobbySettingControl.grbLobbySetting.Width : _LobbySettingControl.grbDoorStation.Width;
                pnlLobbySetting.Size = new Size(intWidthTemp + 30,
                                                  _LobbySettingControl.grbLobbySetting.Height + 5 + _LobbySettingControl.grbDoorStation.Height + 30);
            }
            catch (Exception)
            {
                //Catch other error
            }
        }
        #endregion

        #region Monitor method

        /// <summary>
        /// Display list lstLobbyDoorSettingModel to List MonitorSettingControl[].dgvLobbyDoor
        /// </summary>
        public void DisplaylstLobbyDoorSettingModel()
        {
            // lstLobbyDoorSettingModel holds one list per monitor control, matched by index, and
            // each control's grid is emptied and refilled row by row.
            for (int i = 0; i < lstLobbyDoorSettingModel.Count; i++)
            {
                lstMonitorSettingControl[i].dgvLobbyDoor.Rows.Clear();
                for (int j = 0; j < lstLobbyDoorSettingModel[i].Count; j++)
                {
                    // Each row carries the lobby-door name and the BooRoomMonitorMain flag, in the
                    // grid's column order.
                    CMFunction.AddRow(lstMonitorSettingControl[i].dgvLobbyDoor, new object[]{
                    this.lstLobbyDoorSettingModel[i][j].StrLobbyDoor
                    ,this.lstLobbyDoorSettingModel[i][j].BooRoomMonitorMain
                   });
                }
                // Selection is cleared after filling so no row shows as selected.
                lstMonitorSettingControl[i].dgvLobbyDoor.ClearSelection();
            }

            // Positions and heights are changed only when booCreateMonitorSetting is set.
            if (booCreateMonitorSetting)
            {
                int[] introw = new int[lstLobbyDoorSettingModel.Count];
                int intMax = 0;

                // The largest row count over all controls gives every lobby-door grid the same
                // height, which keeps the side-by-side controls aligned; counts of 2, 5 and 3 give
                // 5.
                for (int j = 0; j < lstLobbyDoorSettingModel.Count; j++)
                {
                    introw[j] = lstMonitorSettingControl[j].dgvLobbyDoor.Rows.Count;
                    intMax = intMax > introw[j] ? intMax : introw[j];
                }

                for (int j = 0; j < lstLobbyDoorSettingModel.Count; j++)
                {
                    // The label goes 5 pixels under dgvCallCenter and the grid 5 pixels under the
                    // label.
                    lstMonitorSettingControl[j].lblLobbyDoor.Location = new Point(lstMonitorSettingControl[j].lblLobbyDoor.Location.X,
                        lstMonitorSettingControl[j].dgvCallCenter.Location.Y +
                                                                lstMonitorSettingControl[j].dgvCallCenter.Height + 5);
                    lstMonitorSettingControl[j].dgvLobbyDoor.Location = new Point(lstMonitorSettingControl[j].dgvLobbyDoor.Location.X,
                        lstMonitorSettingControl[j].lblLobbyDoor.Location.Y +
                                            lstMonitorSettingControl[j].lblLobbyDoor.Height + 5);

                    // Height is intMax rows of this grid's first-row height plus RowHeadersWidth
                    // and 5.
                    lstMonitorSettingControl[j].dgvLobbyDoor.Height = intMax * (intMax == 0 ? 0 : lstMonitorSettingControl[j].dgvLobbyDoor.Rows[0].Height)
                                                         + lstMonitorSettingControl[j].dgvLobbyDoor.RowHeadersWidth + 5;
                }

                // Geometry is stored only after all grids are placed; index 1 in labelModels and
                // gridViewModels stands for the lobby-door label and grid.
                for (int j = 0; j < lstLobbyDoorSettingModel.Count; j++)
                {
                    lstMonitorSettingControl[j].labelModels[1].FltLocationX = lstMonitorSettingControl[j].lblLobbyDoor.Location.X;
                    lstMonitorSettingControl[j].labelModels[1].FltLocationY = lstMonitorSettingControl[j].lblLobbyDoor.Location.Y;

                    lstMonitorSettingControl[j].gridViewModels[1].FltLocationX = lstMonitorSettingControl[j].dgvLobbyDoor.Location.X;
                    lstMonitorSettingControl[j].gridViewModels[1].FltLocationY = lstMonitorSettingControl[j].dgvLobbyDoor.Location.Y;
                    lstMonitorSettingControl[j].gridViewModels[1].FltSizeHeight = lstMonitorSettingControl[j].dgvLobbyDoor.Height;
                    lstMonitorSettingControl[j].gridViewModels[1].FltSizeWidth = lstMonitorSettingControl[j].dgvLobbyDoor.Width;
                    lstMonitorSettingControl[j].gridViewModels[1].FltRowHeight = intMax == 0 ? 0 : lstMonitorSettingControl[j].dgvLobbyDoor.Rows[0].Height;
                    lstMonitorSettingControl[j].gridViewModels[1].FltRowHeaderWidth = lstMonitorSettingControl[j].dgvLobbyDoor.RowHeadersWidth;

                    for (int k = 0; k < lstMonitorSettingControl[j].gridViewModels[1].FltColumnWidth.Count(); k++)
                    {
                        lstMonitorSettingControl[j].gridViewModels[1].FltColumnWidth[k] = lstMonitorSettingControl[j].dgvLobbyDoor.Columns[k].Width;
                    }
                }
            }
        }

        /// <summary>
        /// Display list lstIPCSettingModel to List MonitorSettingControl[].dgvIPC
        /// </summary>
        public void DisplaylstIPCSettingModel()
        {
            // This rebuilds each control's IP camera grid the same way, by index; the row gets the
            // camera text, the main-monitor flag, the stream number as text and the type string.
            for (int i = 0; i < lstIPCSettingModel.Count; i++)
            {
                lstMonitorSettingControl[i].dgvIPC.Rows.Clear();
                for (int j = 0; j < lstIPCSettingModel[i].Count; j++)
                {
                    CMFunction.AddRow(lstMonitorSettingControl[i].dgvIPC, new object[]{
                    this.lstIPCSettingModel[i][j].StrIPC
                    ,this.lstIPCSettingModel[i][j].BooRoomMonitorMain
                    ,this.lstIPCSettingModel[i][j].IntStream.ToString()
                    ,this.lstIPCSettingModel[i][j].StrType
                   });
                }
                lstMonitorSettingControl[i].dgvIPC.ClearSelection();
            }
            if (booCreateMonitorSetting)
            {
                // The shared maximum row count again gives every IP camera grid the same height.
                int[] introw = new int[lstIPCSettingModel.Count];
                int intMax = 0;
                for (int j = 0; j < lstIPCSettingModel.Count; j++)
                {
                    introw[j] = lstMonitorSettingControl[j].dgvIPC.Rows.Count;
                    intMax = intMax > introw[j] ? intMax : introw[j];
                }
                for (int j = 0; j < lstIPCSettingModel.Count; j++)
                {
                    // The IP camera label is placed under dgvLobbyDoor, so the lobby-door layout
                    // has to be final before this runs.
                    lstMonitorSettingControl[j].lblIPCamera.Location = new Point(lstMonitorSettingControl[j].lblIPCamera.Location.X,
                        lstMonitorSettingControl[j].dgvLobbyDoor.Location.Y +
                                                                lstMonitorSettingControl[j].dgvLobbyDoor.Height + 5);
                    lstMonitorSettingControl[j].dgvIPC.Location = new Point(lstMonitorSettingControl[j].dgvIPC.Location.X,
                        lstMonitorSettingControl[j].lblIPCamera.Location.Y +
                                            lstMonitorSettingControl[j].lblIPCamera.Height + 5);

                    // This uses the same height rule as the lobby-door grid, with intMax rows of
                    // this grid's first-row height.
                    lstMonitorSettingControl[j].dgvIPC.Height = intMax * (intMax == 0 ? 0 : lstMonitorSettingControl[j].dgvIPC.Rows[0].Height)
                                                         + lstMonitorSettingControl[j].dgvIPC.RowHeadersWidth + 5;
                }

                for (int j = 0; j < lstIPCSettingModel.Count; j++)
                {
                    // Index 2 in labelModels and gridViewModels stands for lblIPCamera and dgvIPC.
                    lstMonitorSettingControl[j].labelModels[2].FltLocationX = lstMonitorSettingControl[j].lblIPCamera.Location.X;
                    lstMonitorSettingControl[j].labelModels[2].FltLocationY = lstMonitorSettingControl[j].lblIPCamera.Location.Y;

                    lstMonitorSettingControl[j].gridViewModels[2].FltLocationX = lstMonitorSettingControl[j].dgvIPC.Location.X;
                    lstMonitorSettingControl[j].gridViewModels[2].FltLocationY = lstMonitorSettingControl[j].dgvIPC.Location.Y;
                    lstMonitorSettingControl[j].gridViewModels[2].FltSizeHeight = lstMonitorSettingControl[j].dgvIPC.Height;
                    lstMonitorSettingControl[j].gridViewModels[2].FltSizeWidth = lstMonitorSettingControl[j].dgvIPC.Width;
                    lstMonitorSettingControl[j].gridViewModels[2].FltRowHeight = intMax == 0 ? 0 : lstMonitorSettingControl[j].dgvIPC.Rows[0].Height;
                    lstMonitorSettingControl[j].gridViewModels[2].FltRowHeaderWidth = lstMonitorSettingControl[j].dgvIPC.RowHeadersWidth;

                    for (int k = 0; k < lstMonitorSettingControl[j].gridViewModels[2].FltColumnWidth.Count(); k++)
                    {
                        lstMonitorSettingControl[j].gridViewModels[2].FltColumnWidth[k] = lstMonitorSettingControl[j].dgvIPC.Columns[k].Width;
                    }
                }
            }
        }

        /// <summary>
        /// Display list lstRoomMonitorSettingModel to List MonitorSettingControl[].dgvRoomMonitor
        /// </summary>
        public void DisplaylstRoomMonitorSettingModel(int intStartRow)
        {
            // Each control's call-permission grid is rebuilt from the list at the same index, with
            // the building-room text and the BooCall flag in each row.
            for (int i = 0; i < lstRoomMonitorSettingModel.Count; i++)
            {
                lstMonitorSettingControl[i].dgvRoomMonitor.Rows.Clear();
                for (int j = 0; j < lstRoomMonitorSettingModel[i].Count; j++)
                {
                    CMFunction.AddRow(lstMonitorSettingControl[i].dgvRoomMonitor, new object[]{
                    this.lstRoomMonitorSettingModel[i][j].StrBuildingRoomMonitor
                    ,this.lstRoomMonitorSettingModel[i][j].BooCall
                    });
                    lstMonitorSettingControl[i].dgvRoomMonitor.ClearSelection();
                }
            }

            #region update panel size

            // Unlike the other monitor grids, this layout runs on every call, and it ends the
            // chain by sizing the group box, the control and the panel.
            int[] introw = new int[lstRoomMonitorSettingModel.Count];
            int intMax = 0;
            for (int j = 0; j < lstRoomMonitorSettingModel.Count; j++)
            {
                introw[j] = lstMonitorSettingControl[j].dgvRoomMonitor.Rows.Count;
                intMax = intMax > introw[j] ? intMax : introw[j];
            }
            for (int j = 0; j < lstRoomMonitorSettingModel.Count; j++)
            {
                // The call-permission label goes under dgvIPC, so the IP camera layout must
                // already be in place.
                lstMonitorSettingControl[j].lblCallPermission.Location = new Point(lstMonitorSettingControl[j].lblCallPermission.Location.X,
                    lstMonitorSettingControl[j].dgvIPC.Location.Y +
                                                            lstMonitorSettingControl[j].dgvIPC.Height + 5);
                lstMonitorSettingControl[j].dgvRoomMonitor.Location = new Point(lstMonitorSettingControl[j].dgvRoomMonitor.Location.X,
                    lstMonitorSettingControl[j].lblCallPermission.Location.Y +
                                        lstMonitorSettingControl[j].lblCallPermission.Height + 5);

                // At least one row is reserved: with no rows a 22-pixel row is assumed, so a
                // 41-pixel header width gives 22 + 41 + 10 = 73, while 4 rows of 20 give 80 + 41 +
                // 10 = 131.
                lstMonitorSettingControl[j].dgvRoomMonitor.Height = (intMax < 1 ? 1 : intMax) * (intMax == 0 ? 22 : lstMonitorSettingControl[j].dgvRoomMonitor.Rows[0].Height)
                                                     + lstMonitorSettingControl[j].dgvRoomMonitor.RowHeadersWidth + 10;

                // The group box ends 5 pixels below the grid, and the control ends 5 pixels below
                // the box.
                lstMonitorSettingControl[j].grbBuildingName.Height = lstMonitorSettingControl[j].dgvRoomMonitor.Location.Y +
                                                            lstMonitorSettingControl[j].dgvRoomMonitor.Height + 5;

                lstMonitorSettingControl[j].Height = lstMonitorSettingControl[j].grbBuildingName.Height + 5;
            }

            // Panel size is taken from the first control, so at least one monitor control must
            // exist; the height adds 75 to it.
            this.pnlMonitorSetting.Height = lstMonitorSettingControl[0].Height + 75;
            // Width uses the second control's X as the step between controls: 3 controls of width
            // 300 with the second at X 305 give 300 + 2 × 305 + 5 = 915, and a single control
            // gives its own width plus 5.
            this.pnlMonitorSetting.Width = lstMonitorSettingControl[0].Width +
                (lstMonitorSettingControl.Count - 1) * (lstMonitorSettingControl.Count > 1 ? lstMonitorSettingControl[1].Location.X : 0) +
                5;

            // Model capture covers each monitor control, its group box, label and grid, and the
            // title control with the same index.
            if (booCreateMonitorSetting)
            {
                for (int j = 0; j < lstRoomMonitorSettingModel.Count; j++)
                {
                    lstMonitorSettingControl[j].controlModel.FltLocationX = lstMonitorSettingControl[j].Location.X;
                    lstMonitorSettingControl[j].controlModel.FltLocationY = lstMonitorSettingControl[j].Location.Y;
                    lstMonitorSettingControl[j].controlModel.FltSizeHeight = lstMonitorSettingControl[j].Height;
                    lstMonitorSettingControl[j].controlModel.FltSizeWidth = lstMonitorSettingControl[j].Width;

                    lstMonitorSettingControl[j].groupBoxModel.FltLocationX = lstMonitorSettingControl[j].grbBuildingName.Location.X;
                    lstMonitorSettingControl[j].groupBoxModel.FltLocationY = lstMonitorSettingControl[j].grbBuildingName.Location.Y;
                    lstMonitorSettingControl[j].groupBoxModel.FltSizeHeight = lstMonitorSettingControl[j].grbBuildingName.Height;
                    lstMonitorSettingControl[j].groupBoxModel.FltSizeWidth = lstMonitorSettingControl[j].grbBuildingName.Width;

                    // Index 3 in labelModels and gridViewModels stands for lblCallPermission and
                    // dgvRoomMonitor.
                    lstMonitorSettingControl[j].labelModels[3].FltLocationX = lstMonitorSettingControl[j].lblCallPermission.Location.X;
                    lstMonitorSettingControl[j].labelModels[3].FltLocationY = lstMonitorSettingControl[j].lblCallPermission.Location.Y;

                    lstMonitorSettingControl[j].gridViewModels[3].FltLocationX = lstMonitorSettingControl[j].dgvRoomMonitor.Location.X;
                    lstMonitorSettingControl[j].gridViewModels[3].FltLocationY = lstMonitorSettingControl[j].dgvRoomMonitor.Location.Y;
                    lstMonitorSettingControl[j].gridViewModels[3].FltSizeHeight = lstMonitorSettingControl[j].dgvRoomMonitor.Height;
                    lstMonitorSettingControl[j].gridViewModels[3].FltSizeWidth = lstMonitorSettingControl[j].dgvRoomMonitor.Width;
                    lstMonitorSettingControl[j].gridViewModels[3].FltRowHeight = intMax == 0 ? 0 : lstMonitorSettingControl[j].dgvRoomMonitor.Rows[0].Height;
                    lstMonitorSettingControl[j].gridViewModels[3].FltRowHeaderWidth = lstMonitorSettingControl[j].dgvRoomMonitor.RowHeadersWidth;

                    for (int k = 0; k < lstMonitorSettingControl[j].gridViewModels[3].FltColumnWidth.Count(); k++)
                    {
                        lstMonitorSettingControl[j].gridViewModels[3].FltColumnWidth[k] = lstMonitorSettingControl[j].dgvRoomMonitor.Columns[k].Width;
                    }

                    // lstMonitorSettingTitleControl is read with the same index, so it needs at
                    // least as many entries as lstRoomMonitorSettingModel; its control, label and
                    // group box geometry are stored too.
                    lstMonitorSettingTitleControl[j].controlModel.FltLocationX = lstMonitorSettingTitleControl[j].Location.X;
                    lstMonitorSettingTitleControl[j].controlModel.FltLocationY = lstMonitorSettingTitleControl[j].Location.Y;
                    lstMonitorSettingTitleControl[j].controlModel.FltSizeHeight = lstMonitorSettingTitleControl[j].Height;
                    lstMonitorSettingTitleControl[j].controlModel.FltSizeWidth = lstMonitorSettingTitleControl[j].Width;

                    lstMonitorSettingTitleControl[j].labelModel.FltLocationX = lstMonitorSettingTitleControl[j].label1.Location.X;
                    lstMonitorSettingTitleControl[j].labelModel.FltLocationY = lstMonitorSettingTitleControl[j].label1.Location.Y;

                    lstMonitorSettingTitleControl[j].groupBoxModel.FltLocationX = lstMonitorSettingTitleControl[j].grbBuildingName.Location.X;
                    lstMonitorSettingTitleControl[j].groupBoxModel.FltLocationY = lstMonitorSettingTitleControl[j].grbBuildingName.Location.Y;
                    lstMonitorSettingTitleControl[j].groupBoxModel.FltSizeHeight = lstMonitorSettingTitleControl[j].grbBuildingName.Height;
                    lstMonitorSettingTitleControl[j].groupBoxModel.FltSizeWidth = lstMonitorSettingTitleControl[j].grbBuildingName.Width;
                }
            }
            #endregion
        }

        /// <summary>
        /// Search the building entered in cbbBuildingSearchSS and select the first row of its sensor setting grids
        /// </summary>
        private void btnSeachBuildingSS_Click(object sender, EventArgs e)
        {
            // Every building's sensor grids lose their selection first, so only the found building
            // will show a selected row.
            for (int i = 0; i < lstSensorSettingControl.Count; i++)
            {
                lstSensorSettingControl[i].dgvBuildingData.ClearSelection();
                lstSensorSettingControl[i].dgvARMSetting.ClearSelection();
                lstSensorSettingControl[i].dgvCallSensorReaction.ClearSelection();
            }

            // Only a result of 0 continues, using the index CheckSearchBuildingContent wrote into
            // _intBuildingIndex; any other result leaves just the cleared selections.
            if (CMFunction.CheckSearchBuildingContent(cbbBuildingSearchSS, ref _intBuildingIndex) != 0) { }
            else
            {
                // When the horizontal scrollbar is shown, the sensor controls are repainted
                // starting from the found building and the scrollbar value is moved to match.
                if (hScrollBarSensorSetting.Visible)
                {
                    RePaintSensorSetting(_intBuildingIndex);
                    hScrollBarSensorSetting.Value = _intBuildingIndex;
                }
                // The first grid that has rows, checked in the order building data, ARM setting,
                // call sensor reaction, gets its first row selected and the focus; if all three
                // are empty, nothing is selected.
                if (lstSensorSettingControl[_intBuildingIndex].dgvBuildingData.RowCount > 0)
                {
                    // FullRowSelect is set before selecting so the whole first row is highlighted,
                    // and the mode stays set afterwards.
                    lstSensorSettingControl[_intBuildingIndex].dgvBuildingData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    lstSensorSettingControl[_intBuildingIndex].dgvBuildingData.Rows[0].Selected = true;
                    lstSensorSettingControl[_intBuildingIndex].dgvBuildingData.Focus();
                }
                else if (lstSensorSettingControl[_intBuildingIndex].dgvARMSetting.RowCount > 0)
                {
                    lstSensorSettingControl[_intBuildingIndex].dgvARMSetting.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    lstSensorSettingControl[_intBuildingIndex].dgvARMSetting.Rows[0].Selected = true;
                    lstSensorSettingControl[_intBuildingIndex].dgvARMSetting.Focus();

                }
                else if (lstSensorSettingControl[_intBuildingIndex].dgvCallSensorReaction.RowCount > 0)
                {
                    lstSensorSettingControl[_intBuildingIndex].dgvCallSensorReaction.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    lstSensorSettingControl[_intBuildingIndex].dgvCallSensorReaction.Rows[0].Selected = true;
                    lstSensorSettingControl[_intBuildingIndex].dgvCallSensorReaction.Focus();
                }
            }
        }
        #endregion
       
    }
}
