/*
 * Builds the per-building setting grids for the lobby-server, sensor, monitor and lobby tabs of
 * the home setting form, and handles edits in the sensor grids. Each Create method rebuilds its
 * list fields, places one control per model in a horizontal row under a centred title, and wires
 * shared CMFunction grid handlers plus the form's own value-changed and validating handlers. The
 * value-changed handlers find the owning SensorSettingControl through the grid's grandparent, read
 * the edited row into a model, pass it to presenter fields, and set a booWriteCSV flag to mark a
 * pending CSV write. The validating handlers copy every row of a grid into a "Pre" list before the
 * edit commits, and booRecoverValue keeps the checkbox-exclusivity loop from running again for its
 * own writes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PCtool.Common;
using PCtool.Model;
using PCtool.Present;

namespace PCtool.View {
    public partial class HomeSettingForm {
        /// <summary>
        /// Creates one common column plus one column per building. Index 0 is the common column and
        /// index k is building k-1. With 3 buildings there are 4 controls at x = 0, W+30, 2(W+30)
        /// and 3(W+30), where W is the control width. The list fields are replaced with new lists
        /// on every call.
        /// </summary>
        public void CreateForlstLobbyServerSettingControl() {
            lstLobbyServerSettingControl = new List<LobbyServerSettingControl>();
            lstLobbyServerSettingTitleControl = new List<BuildingNameControl>();
            LobbyServerSettingControl tempLobbyServerSettingControl;
            BuildingNameControl tempLobbyServerSettingTitleControl;
            // Runs Count+1 times, so with no buildings only the common column is built.
            for (int i = 0; i < lstBuildingSettingModel.Count + 1; i++) {
                // i - 1 is passed as the second constructor argument: -1 for the common column,
                // and the zero-based building index for the others.
                tempLobbyServerSettingControl = new LobbyServerSettingControl(string.Empty, i - 1);
                // This y of 50 is provisional. The control is moved again once the title height is
                // known.
                tempLobbyServerSettingControl.Location = new System.Drawing.Point((tempLobbyServerSettingControl.Width + 30) * i, 50);
                tempLobbyServerSettingControl.Visible = true;
                // Every column gets the same CMFunction leave, cell-leave, painting and
                // dirty-state handlers. Only CellValueChanged differs, and it is attached in the
                // branch below.
                tempLobbyServerSettingControl.dgvBuildingData.Leave += CMFunction.dgvBuildingData_Leave;
                tempLobbyServerSettingControl.dgvBuildingData.CellLeave += CMFunction.dgvBuildingSetting_CellLeave;
                tempLobbyServerSettingControl.dgvBuildingData.CellPainting += CMFunction.dgvBuildingData_CellPainting;
                tempLobbyServerSettingControl.dgvBuildingData.CurrentCellDirtyStateChanged += CMFunction.dgvBuildingData_CurrentCellDirtyStateChanged;
                lstLobbyServerSettingControl.Add(tempLobbyServerSettingControl);
                // Column 0 is titled "Common " and routed to the common-data handler. A single
                // building gets the plain title "Building". Up to six buildings use "{name}
                // building", and more than six use "Building {name}". For example, with seven
                // buildings column 1 reads "Building " followed by the first building's name.
                if (i == 0) {
                    tempLobbyServerSettingTitleControl = new BuildingNameControl("Common ");
                    tempLobbyServerSettingControl.dgvBuildingData.CellValueChanged += dgvCommonDataLobbyServerSetting_CellValueChanged;
                }
                else if (lstBuildingSettingModel.Count == 1) {
                    tempLobbyServerSettingTitleControl = new BuildingNameControl("Building");
                    tempLobbyServerSettingControl.dgvBuildingData.CellValueChanged += dgvBuildingDataLobbyServerSetting_CellValueChanged;
                }
                else if (lstBuildingSettingModel.Count <= 6) {
                    tempLobbyServerSettingTitleControl = new BuildingNameControl(string.Format("{0} building", lstBuildingSettingModel[i - 1].StrBuildingName));
                    tempLobbyServerSettingControl.dgvBuildingData.CellValueChanged += dgvBuildingDataLobbyServerSetting_CellValueChanged;
                }
                else {
                    tempLobbyServerSettingTitleControl = new BuildingNameControl(string.Format("Building {0}", lstBuildingSettingModel[i - 1].StrBuildingName));
                    tempLobbyServerSettingControl.dgvBuildingData.CellValueChanged += dgvBuildingDataLobbyServerSetting_CellValueChanged;
                }

                // Centres the title over its column: x = (W+30)*i + W/2 - titleWidth/2. With
                // W=200, a title width of 80 and i=2, this gives 460+100-40 = 520. The y of 5
                // keeps titles in a strip above the grids.
                tempLobbyServerSettingTitleControl.Location = new System.Drawing.Point((tempLobbyServerSettingControl.Width + 30) * i + tempLobbyServerSettingControl.Width / 2 - tempLobbyServerSettingTitleControl.Width / 2, 5);
                lstLobbyServerSettingTitleControl.Add(tempLobbyServerSettingTitleControl);

                // Sets the grid's final position, 10 px below the bottom of the title, replacing
                // the y of 50 from earlier.
                tempLobbyServerSettingControl.Location = new System.Drawing.Point((tempLobbyServerSettingControl.Width + 30) * i, tempLobbyServerSettingTitleControl.Height + 10);
                // Only the first 20 columns are added to the panels. Columns from index 20 on stay
                // in the lists but are never parented.
                if (i < 20) {
                    pnlLobbyServerSettingTitle.Controls.Add(lstLobbyServerSettingTitleControl[i]);
                    pnlLobbyServerSetting.Controls.Add(lstLobbyServerSettingControl[i]);
                }
            }
            // The columns number Count+1, so Count+9 equals column count + 8. The sensor and
            // monitor tabs use the same column count + 8 rule.
            hScrollBarLobbyServerSetting.Maximum = lstBuildingSettingModel.Count + 9;
            // The width covers all Count+1 columns, including any past the 20 that were added.
            // This line reads index 0, which always exists because the loop always builds the
            // common column.
            pnlLobbyServerSetting.Size = new System.Drawing.Size((lstBuildingSettingModel.Count + 1) * (lstLobbyServerSettingControl[0].Width + 30), lstLobbyServerSettingControl[0].Height);
            pnlLobbyServerSetting.Location = new System.Drawing.Point(0, 0);
            pnlLobbyServerSettingTitle.Size = new System.Drawing.Size((lstBuildingSettingModel.Count + 1) * (lstLobbyServerSettingControl[0].Width + 30), pnlLobbyServerSettingTitle.Height);
            pnlLobbyServerSettingTitle.Location = new System.Drawing.Point(0, 0);
            // The title panel is nested inside the grid panel at its origin and brought to the
            // front, so the title strip overlays the top of the grid panel and both move together.
            pnlLobbyServerSetting.Controls.Add(pnlLobbyServerSettingTitle);
            pnlLobbyServerSettingTitle.BringToFront();
            pnlLobbyServerSetting.PerformLayout();
        }

        /// <summary>
        /// Builds one SensorSettingControl per equipment setting model. There is no common column,
        /// so index i is passed straight through and control i lines up with equipment i.
        /// </summary>
        public void CreateForlstSensorSettingControl() {
            lstSensorSettingControl = new List<SensorSettingControl>();
            lstSensorSettingTitleControl = new List<BuildingNameControl>();
            SensorSettingControl tempSensorSettingControl;
            BuildingNameControl tempSensorSettingTitleControl;
            // If there are no equipment models, the loop builds nothing and reading
            // lstSensorSettingControl[0] after the loop throws.
            for (int i = 0; i < lstEquipmentSettingModel.Count; i++) {
                tempSensorSettingControl = new SensorSettingControl(string.Empty, i);
                // The y of 62 is final here. Unlike the lobby-server grids, these are not moved
                // after the title is built.
                tempSensorSettingControl.Location = new System.Drawing.Point((tempSensorSettingControl.Width + 30) * i, 62);
                tempSensorSettingControl.Visible = true;
                // The control has three grids: dgvCallSensorReaction, dgvBuildingData and
                // dgvARMSetting. Each gets CMFunction Leave, CellLeave and KeyDown handlers plus
                // the form's MouseDown handler. Each also gets its own value-changed handler, and
                // the ARM and building grids get a validating handler as well.
                tempSensorSettingControl.dgvCallSensorReaction.CurrentCellDirtyStateChanged += CMFunction.dgvBuildingData_CurrentCellDirtyStateChanged;
                tempSensorSettingControl.dgvCallSensorReaction.CellPainting += CMFunction.dgvBuildingData_CellPainting;
                tempSensorSettingControl.dgvCallSensorReaction.CellValueChanged += dgvCallSensorReactionOfSensorSettingControl_CellValueChanged;
                tempSensorSettingControl.dgvBuildingData.Leave += CMFunction.dgvBuildingData_Leave;
                tempSensorSettingControl.dgvBuildingData.CellLeave += CMFunction.dgvBuildingSetting_CellLeave;
                tempSensorSettingControl.dgvBuildingData.KeyDown += CMFunction.dgvBuildingData_KeyDown;
                tempSensorSettingControl.dgvBuildingData.MouseDown += dgvBuildingData_MouseDown;
                tempSensorSettingControl.dgvARMSetting.Leave += CMFunction.dgvBuildingData_Leave;
                tempSensorSettingControl.dgvARMSetting.CellLeave += CMFunction.dgvBuildingSetting_CellLeave;
                tempSensorSettingControl.dgvARMSetting.KeyDown += CMFunction.dgvBuildingData_KeyDown;
                tempSensorSettingControl.dgvARMSetting.MouseDown += dgvBuildingData_MouseDown;
                tempSensorSettingControl.dgvCallSensorReaction.Leave += CMFunction.dgvBuildingData_Leave;
                tempSensorSettingControl.dgvCallSensorReaction.CellLeave += CMFunction.dgvBuildingSetting_CellLeave;
                tempSensorSettingControl.dgvCallSensorReaction.KeyDown += CMFunction.dgvBuildingData_KeyDown;
                tempSensorSettingControl.dgvCallSensorReaction.MouseDown += dgvBuildingData_MouseDown;
                // On the ARM grid, CellValidating snapshots the rows before commit and
                // CellValueChanged forwards the edited row afterwards.
                tempSensorSettingControl.dgvARMSetting.CellValueChanged += dgvARMSettingOfSensorSettingControl_CellValueChanged;
                tempSensorSettingControl.dgvARMSetting.CellValidating += dgvARMSettingOfSensorSettingControl_CellValidating;
                tempSensorSettingControl.dgvBuildingData.CellPainting += CMFunction.dgvBuildingData_CellPainting;
                tempSensorSettingControl.dgvBuildingData.CellValidating += dgvBuildingDataOfSensorSettingControl_CellValidating;
                tempSensorSettingControl.dgvBuildingData.CellValueChanged += dgvBuildingDataOfSensorSettingControl_CellValueChanged;
                tempSensorSettingControl.dgvBuildingData.CurrentCellDirtyStateChanged += CMFunction.dgvBuildingData_CurrentCellDirtyStateChanged;
                lstSensorSettingControl.Add(tempSensorSettingControl);

                // Unless there is exactly one building, the title reads lstBuildingSettingModel at
                // the equipment index. The building list must therefore have at least as many
                // entries as the equipment list, or the indexer throws.
                if (lstBuildingSettingModel.Count == 1) {
                    tempSensorSettingTitleControl = new BuildingNameControl("Building");
                } else {
                    tempSensorSettingTitleControl = new BuildingNameControl(string.Format("Building {0}", lstBuildingSettingModel[i].StrBuildingName));
                }
                // Centred with the same formula as the lobby-server titles, but at y = 0.
                tempSensorSettingTitleControl.Location = new System.Drawing.Point((tempSensorSettingControl.Width + 30) * i + tempSensorSettingControl.Width / 2 - tempSensorSettingTitleControl.Width / 2, 0);
                lstSensorSettingTitleControl.Add(tempSensorSettingTitleControl);

                // As on the lobby-server tab, only the first 20 controls are added to the panels.
                if (i < 20) {
                    pnlSensorSettingTitle.Controls.Add(lstSensorSettingTitleControl[i]);
                    pnlSensorSetting.Controls.Add(lstSensorSettingControl[i]);
                }
            }
            // The panel width is the equipment count times (W+30). For example, 4 controls with
            // W=200 give 920.
            pnlSensorSetting.Size = new System.Drawing.Size(lstEquipmentSettingModel.Count * (lstSensorSettingControl[0].Width + 30), lstSensorSettingControl[0].Height);
            pnlSensorSettingTitle.Size = new System.Drawing.Size(lstEquipmentSettingModel.Count * (lstSensorSettingControl[0].Width + 30), pnlSensorSettingTitle.Height);
            // There is no common column here, so Count+8 is again column count + 8.
            hScrollBarSensorSetting.Maximum = lstEquipmentSettingModel.Count + 8;
            pnlSensorSetting.Location = new System.Drawing.Point(0, 0);
            pnlSensorSettingTitle.Location = new System.Drawing.Point(0, 0);
            pnlSensorSetting.Controls.Add(pnlSensorSettingTitle);
            pnlSensorSettingTitle.BringToFront();
            pnlSensorSetting.PerformLayout();
        }

        /// <summary>
        /// Builds one MonitorSettingControl per room setting model, each with four grids: call
        /// center, IPC, lobby door and room monitor.
        /// </summary>
        public void CreateForlstMonitorSettingControl() {
            lstMonitorSettingControl = new List<MonitorSettingControl>();
            lstMonitorSettingTitleControl = new List<BuildingNameControl>();
            // The temporary control variables are declared inside the loop, so each pass starts
            // with fresh locals.
            for (int i = 0; i < lstRoomSettingModel.Count; i++) {
                MonitorSettingControl tempMonitorSettingControl;
                BuildingNameControl tempMonitorSettingTitleControl;
                tempMonitorSettingControl = new MonitorSettingControl(string.Empty, i);
                tempMonitorSettingControl.Location = new System.Drawing.Point((tempMonitorSettingControl.Width + 30) * i, 62);
                tempMonitorSettingControl.Visible = true;
                // All four grids share the CMFunction painting, leave, cell-leave and key-down
                // handlers and the form's MouseDown handler.
                tempMonitorSettingControl.dgvCallCenter.CellPainting += CMFunction.dgvBuildingData_CellPainting;
                tempMonitorSettingControl.dgvIPC.CellPainting += CMFunction.dgvBuildingData_CellPainting;
                tempMonitorSettingControl.dgvLobbyDoor.CellPainting += CMFunction.dgvBuildingData_CellPainting;
                tempMonitorSettingControl.dgvRoomMonitor.CellPainting += CMFunction.dgvBuildingData_CellPainting;
                tempMonitorSettingControl.dgvCallCenter.Leave += CMFunction.dgvBuildingData_Leave;
                tempMonitorSettingControl.dgvCallCenter.CellLeave += CMFunction.dgvBuildingSetting_CellLeave;
                tempMonitorSettingControl.dgvCallCenter.KeyDown += CMFunction.dgvBuildingData_KeyDown;
                tempMonitorSettingControl.dgvCallCenter.MouseDown += dgvBuildingData_MouseDown;
                tempMonitorSettingControl.dgvIPC.Leave += CMFunction.dgvBuildingData_Leave;
                tempMonitorSettingControl.dgvIPC.CellLeave += CMFunction.dgvBuildingSetting_CellLeave;
                tempMonitorSettingControl.dgvIPC.KeyDown += CMFunction.dgvBuildingData_KeyDown;
                tempMonitorSettingControl.dgvIPC.MouseDown += dgvBuildingData_MouseDown;
                tempMonitorSettingControl.dgvLobbyDoor.Leave += CMFunction.dgvBuildingData_Leave;
                tempMonitorSettingControl.dgvLobbyDoor.CellLeave += CMFunction.dgvBuildingSetting_CellLeave;
                tempMonitorSettingControl.dgvLobbyDoor.KeyDown += CMFunction.dgvBuildingData_KeyDown;
                tempMonitorSettingControl.dgvLobbyDoor.MouseDown += dgvBuildingData_MouseDown;
                tempMonitorSettingControl.dgvRoomMonitor.Leave += CMFunction.dgvBuildingData_Leave;
                tempMonitorSettingControl.dgvRoomMonitor.CellLeave += CMFunction.dgvBuildingSetting_CellLeave;
                tempMonitorSettingControl.dgvRoomMonitor.KeyDown += CMFunction.dgvBuildingData_KeyDown;
                tempMonitorSettingControl.dgvRoomMonitor.MouseDown += dgvBuildingData_MouseDown;
                // Call center, lobby door and IPC each get a value-changed and a validating
                // handler. Room monitor gets only a value-changed handler.
                tempMonitorSettingControl.dgvCallCenter.CellValueChanged += dgvCallCenterOfMonitorSettingControl_CellValueChanged;
                tempMonitorSettingControl.dgvCallCenter.CellValidating += dgvCallCenterOfMonitorSettingControl_CellValidating;
                tempMonitorSettingControl.dgvLobbyDoor.CellValueChanged += dgvLobbyDoorOfMonitorSettingControl_CellValueChanged;
                tempMonitorSettingControl.dgvLobbyDoor.CellValidating += dgvLobbyDoorOfMonitorSettingControl_CellValidating;
                tempMonitorSettingControl.dgvIPC.CellValueChanged += dgvIPCOfMonitorSettingControl_CellValueChanged;
                tempMonitorSettingControl.dgvIPC.CellValidating += dgvIPCOfMonitorSettingControl_CellValidating;
                // Of the four grids, only dgvIPC gets the dirty-state handler, so only its edits
                // go through that shared CMFunction handler.
                tempMonitorSettingControl.dgvIPC.CurrentCellDirtyStateChanged += CMFunction.dgvBuildingData_CurrentCellDirtyStateChanged;
                tempMonitorSettingControl.dgvRoomMonitor.CellValueChanged += dgvRoomMonitorOfMonitorSettingControl_CellValueChanged;
                lstMonitorSettingControl.Add(tempMonitorSettingControl);

                // The title reads the building list at the room index. When there is more than one
                // building, the building list needs at least as many entries as there are rooms.
                if (lstBuildingSettingModel.Count == 1) {
                    tempMonitorSettingTitleControl = new BuildingNameControl("Building");
                } else {
                    tempMonitorSettingTitleControl = new BuildingNameControl(string.Format("Building {0}", lstBuildingSettingModel[i].StrBuildingName));
                }
                tempMonitorSettingTitleControl.Location = new System.Drawing.Point((tempMonitorSettingControl.Width + 30) * i + tempMonitorSettingControl.Width / 2 - tempMonitorSettingTitleControl.Width / 2, 5);
                lstMonitorSettingTitleControl.Add(tempMonitorSettingTitleControl);


                // As with the other tabs, only the first 20 room controls are added to the panels.
                if (i < 20) {
                    pnlMonitorSettingTitle.Controls.Add(lstMonitorSettingTitleControl[i]);
                    pnlMonitorSetting.Controls.Add(lstMonitorSettingControl[i]);
                }
            }

            // With more than 12 rooms, the width is the building count times (W+30). Otherwise the
            // width is fixed at 12 columns, so with 5 rooms and W=200 the panel is 12*230 = 2760
            // wide. The else branch still reads index 0, so it needs at least one room.
            if (lstRoomSettingModel.Count > 12) {
                pnlMonitorSetting.Size = new System.Drawing.Size(lstBuildingSettingModel.Count * (lstMonitorSettingControl[0].Width + 30), lstMonitorSettingControl[0].Height);
                pnlMonitorSettingTitle.Size = new System.Drawing.Size(lstBuildingSettingModel.Count * (lstMonitorSettingControl[0].Width + 30), pnlMonitorSettingTitle.Height);
            }
            else {
                pnlMonitorSetting.Size = new System.Drawing.Size(12 * (lstMonitorSettingControl[0].Width + 30), lstMonitorSettingControl[0].Height);
                pnlMonitorSettingTitle.Size = new System.Drawing.Size(12 * (lstMonitorSettingControl[0].Width + 30), pnlMonitorSettingTitle.Height);
            }
            // Rooms+8 follows the same column count + 8 rule as the other tabs.
            hScrollBarMonitorSetting.Maximum = lstRoomSettingModel.Count + 8;
            pnlMonitorSetting.Location = new System.Drawing.Point(0, 0);
            pnlMonitorSettingTitle.Location = new System.Drawing.Point(0, 0);
            pnlMonitorSetting.Controls.Add(pnlMonitorSettingTitle);
            pnlMonitorSettingTitle.BringToFront();
            pnlMonitorSetting.PerformLayout();
        }

        /// <summary>
        /// Creates the single LobbySettingControl at (5,5) in pnlLobbySetting. It has no
        /// per-building loop and no title strip.
        /// </summary>
        public void CreateForLobbySettingControl() {
            _LobbySettingControl = new LobbySettingControl();
            _LobbySettingControl.Location = new System.Drawing.Point(5, 5);
            // The reception, call center and room LS call grids each get the leave, cell-leave,
            // key-down, mouse-down and value-changed handlers.
            _LobbySettingControl.dgvReceptionCallLobby.Leave += CMFunction.dgvBuildingData_Leave;
            _LobbySettingControl.dgvReceptionCallLobby.CellLeave += CMFunction.dgvBuildingSetting_CellLeave;
            _LobbySettingControl.dgvReceptionCallLobby.KeyDown += CMFunction.dgvBuildingData_KeyDown;
            _LobbySettingControl.dgvReceptionCallLobby.MouseDown += dgvBuildingData_MouseDown;
            _LobbySettingControl.dgvReceptionCallLobby.CellValueChanged += dgvReceptionCallLobbyOfLobbySettingControl_CellValueChanged;
            _LobbySettingControl.dgvCallCenterLobby.Leave += CMFunction.dgvBuildingData_Leave;
            _LobbySettingControl.dgvCallCenterLobby.CellLeave += CMFunction.dgvBuildingSetting_CellLeave;
            _LobbySettingControl.dgvCallCenterLobby.KeyDown += CMFunction.dgvBuildingData_KeyDown;
            _LobbySettingControl.dgvCallCenterLobby.MouseDown += dgvBuildingData_MouseDown;
            _LobbySettingControl.dgvCallCenterLobby.CellValueChanged += dgvCallCenterLobbyOfLobbySettingControl_CellValueChanged;
            _LobbySettingControl.dgvRoomLSCall.Leave += CMFunction.dgvBuildingData_Leave;
            _LobbySettingControl.dgvRoomLSCall.CellLeave += CMFunction.dgvBuildingSetting_CellLeave;
            _LobbySettingControl.dgvRoomLSCall.KeyDown += CMFunction.dgvBuildingData_KeyDown;
            _LobbySettingControl.dgvRoomLSCall.MouseDown += dgvBuildingData_MouseDown;
            _LobbySettingControl.dgvRoomLSCall.CellValueChanged += dgvRoomLSCallOfLobbySettingControl_CellValueChanged;
            _LobbySettingControl.dgvReceptionCallLobby.CellPainting += CMFunction.dgvBuildingData_CellPainting;
            _LobbySettingControl.dgvCallCenterLobby.CellPainting += CMFunction.dgvBuildingData_CellPainting;
            _LobbySettingControl.dgvRoomLSCall.CellPainting += CMFunction.dgvBuildingData_CellPainting;
            // The call door and room DS call grids get painting, value-changed and dirty-state
            // handlers, but no leave, key-down or mouse-down handlers.
            _LobbySettingControl.dgvCallDoor.CellPainting += CMFunction.dgvBuildingData_CellPainting;
            _LobbySettingControl.dgvCallDoor.CellValueChanged += dgvCallDoor_CellValueChanged;
            _LobbySettingControl.dgvCallDoor.CurrentCellDirtyStateChanged += CMFunction.dgvBuildingData_CurrentCellDirtyStateChanged;
            _LobbySettingControl.dgvRoomDSCall.CellPainting += CMFunction.dgvBuildingData_CellPainting;
            _LobbySettingControl.dgvRoomDSCall.CellValueChanged += dgvRoomDSCall_CellValueChanged;
            _LobbySettingControl.dgvRoomDSCall.CurrentCellDirtyStateChanged += CMFunction.dgvBuildingData_CurrentCellDirtyStateChanged;
            // Of the first three grids, only the reception grid also gets the dirty-state handler.
            _LobbySettingControl.dgvReceptionCallLobby.CurrentCellDirtyStateChanged += CMFunction.dgvBuildingData_CurrentCellDirtyStateChanged;
            pnlLobbySetting.Controls.Add(_LobbySettingControl);
        }

        #region event
        #region dgvCallSensorReactionOfSensorSettingControl_CellValueChanged
        /// <summary>
        /// SensorSettingControl.dgvCallSensorReaction_CellValueChanged
        /// </summary>
        /// <param name="sender">DataGridView of SensorSettingControl</param>
        /// <param name="e"></param>
        private void dgvCallSensorReactionOfSensorSettingControl_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            // Forwards an edited call-sensor-reaction row for the owning building. It also keeps
            // the edited column exclusive by setting that column to false in every other row.
            DataGridView tempdgvCallSensorReaction = null;
            SensorSettingControl tempSensorSettingControl = null;

            tempdgvCallSensorReaction = sender as DataGridView;
            // The grid must sit two levels below a SensorSettingControl. Any other sender or
            // nesting returns without effect.
            if (tempdgvCallSensorReaction == null || tempdgvCallSensorReaction.Parent == null || tempdgvCallSensorReaction.Parent.Parent == null) {
                return;
            }
            if (tempdgvCallSensorReaction != null && tempdgvCallSensorReaction.Parent != null && tempdgvCallSensorReaction.Parent.Parent != null) {
                tempSensorSettingControl = tempdgvCallSensorReaction.Parent.Parent as SensorSettingControl;
            }
            if (tempSensorSettingControl == null) {
                return;
            }
            // The building id comes from the owning control, not from the row, so every row in
            // this grid maps to the same building.
            int tempintBuildingId = tempSensorSettingControl.IntBuildingId;
            // Edits to the header row have a RowIndex of -1 and are ignored.
            if (e.RowIndex < 0) {
                return;
            }
            int tempintRow = e.RowIndex;
            // If any of the Call, Emergency or UrgencySensor cells is missing or empty, the
            // handler returns before changing anything.
            if (tempdgvCallSensorReaction.Rows[tempintRow].Cells[(int)TableColumnConstant.CallSensorReaction.Call] == null ||
                tempdgvCallSensorReaction.Rows[tempintRow].Cells[(int)TableColumnConstant.CallSensorReaction.Call].Value == null ||
                tempdgvCallSensorReaction.Rows[tempintRow].Cells[(int)TableColumnConstant.CallSensorReaction.Emergency] == null ||
                tempdgvCallSensorReaction.Rows[tempintRow].Cells[(int)TableColumnConstant.CallSensorReaction.Emergency].Value == null ||
                tempdgvCallSensorReaction.Rows[tempintRow].Cells[(int)TableColumnConstant.CallSensorReaction.UrgencySensor] == null ||
                tempdgvCallSensorReaction.Rows[tempintRow].Cells[(int)TableColumnConstant.CallSensorReaction.UrgencySensor].Value == null) {
                return;
            }
            // The Call column text is the key passed to the presenter.
            string tempstrEquipmentName = tempdgvCallSensorReaction.Rows[tempintRow].Cells[(int)TableColumnConstant.CallSensorReaction.Call].Value.ToString();
            // Setting another row's cell to false raises CellValueChanged again. The flag makes
            // those nested calls skip this loop but still build and forward their own row. For
            // example, if row 0 is checked and the user checks row 2, row 0 is cleared and its
            // false value is forwarded too, followed by row 2's true value. The loop treats each
            // value in the edited column as a boolean.
            if (!booRecoverValue) {
                for (int i = 0; i < tempdgvCallSensorReaction.RowCount; i++) {
                    if (tempdgvCallSensorReaction.Rows[i].Cells[e.ColumnIndex].Value != null && bool.Parse(tempdgvCallSensorReaction.Rows[i].Cells[e.ColumnIndex].Value.ToString()) && i != e.RowIndex) {
                        booRecoverValue = true;
                        tempdgvCallSensorReaction.Rows[i].Cells[e.ColumnIndex].Value = false;
                    }
                }
                booRecoverValue = false;
            }

            // A parse failure or presenter exception is swallowed, and in that case
            // booWriteCSVSensorCallAheadSetting is not set.
            try {
                CallOfSensorReactionAheadSettingModel tempCallOfSensorReactionAheadSettingModel = new CallOfSensorReactionAheadSettingModel() {
                    StrCall = tempdgvCallSensorReaction.Rows[tempintRow].Cells[(int)TableColumnConstant.CallSensorReaction.Call].Value.ToString(),
                    BooEmergency = bool.Parse(tempdgvCallSensorReaction.Rows[tempintRow].Cells[(int)TableColumnConstant.CallSensorReaction.Emergency].Value.ToString()),
                    BooUrgencySensor = bool.Parse(tempdgvCallSensorReaction.Rows[tempintRow].Cells[(int)TableColumnConstant.CallSensorReaction.UrgencySensor].Value.ToString())
                };
                preCallOfSensorReactionAheadDataPresent.dgvCallSensorReactionOfSensorSettingControl_CellValueChanged(tempintBuildingId, tempstrEquipmentName, tempCallOfSensorReactionAheadSettingModel);
                // This flag is set only after the presenter call returns normally.
                booWriteCSVSensorCallAheadSetting = true;
            }
            catch (Exception) {
            }
        }
        #endregion

        #region dgvARMSettingOfSensorSettingControl_CellValidating
        /// <summary>
        /// Before an ARM cell commits, copies every row's first seven cells, by position, into
        /// lstARMSettingModelPre as text. A null value in any cell throws. The error is then
        /// reported as DataError, and the list keeps only the rows read before the failure.
        /// </summary>
        private void dgvARMSettingOfSensorSettingControl_CellValidating(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e) {

            System.Windows.Forms.DataGridView dgv = sender as DataGridView;
            // The list is replaced before the sender check, so a non-grid sender leaves it empty.
            lstARMSettingModelPre = new List<ARMSettingModel>();
            if (dgv == null) {
                CMFunction.HandleResult((int)ProcessResult.ERROR_MESSAGE.DataError, string.Empty);
            } else {
                try {
                    ARMSettingModel ARMSettingModelPre;
                    for (int i = 0; i < dgv.Rows.Count; i++) {
                        ARMSettingModelPre = new ARMSettingModel() {
                            StrARM = dgv.Rows[i].Cells[0].Value.ToString(),
                            StrUrgency = dgv.Rows[i].Cells[1].Value.ToString(),
                            StrEmergency = dgv.Rows[i].Cells[2].Value.ToString(),
                            StrDoorBell = dgv.Rows[i].Cells[3].Value.ToString(),
                            StrAlarm4 = dgv.Rows[i].Cells[4].Value.ToString(),
                            StrAlarm5 = dgv.Rows[i].Cells[5].Value.ToString(),
                            StrAlarm6 = dgv.Rows[i].Cells[6].Value.ToString()
                        };
                        lstARMSettingModelPre.Add(ARMSettingModelPre);
                    }
                } catch (Exception ex) {
                    CMFunction.HandleResult((int)ProcessResult.ERROR_MESSAGE.DataError, string.Empty);
                }
            }
        }
        #endregion

        #region dgvARMSettingOfSensorSettingControl_CellValueChanged
        /// <summary>
        /// SensorSettingControl.dgvARMSetting_CellValueChanged
        /// </summary>
        /// <param name="sender">DataGridView of SensorSettingControl</param>
        /// <param name="e"></param>
        private void dgvARMSettingOfSensorSettingControl_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            // Returns without effect while booCreateSensorSetting is set, so value changes made
            // during that phase are not forwarded.
            if (booCreateSensorSetting) {
                return;
            }

            string strEquipmentName;
            string strUrgency;
            string strEmergency;
            string strDoorBell;
            string strAlarm4;
            string strAlarm5;
            string strAlarm6;
            DataGridView tempdgvARMSetting = sender as DataGridView;
            // As in the call-sensor handler, the owning SensorSettingControl is found as the
            // grid's grandparent.
            if (tempdgvARMSetting == null || tempdgvARMSetting.Parent == null || tempdgvARMSetting.Parent.Parent == null) {
                return;
            }
            SensorSettingControl tempSensorSettingControl = tempdgvARMSetting.Parent.Parent as SensorSettingControl;
            if (tempSensorSettingControl == null) {
                return;
            }
            int tempintBuildingId = tempSensorSettingControl.IntBuildingId;
            // Edits to the header row are ignored.
            if (e.RowIndex < 0) {
                return;
            }
            int tempintRow = e.RowIndex;
            // Each of the seven columns falls back to an empty string when its cell or value is
            // null. This means a partly filled row is still forwarded, unlike the call-sensor
            // handler, which returns in that case.
            if (tempdgvARMSetting.Rows[tempintRow].Cells[(int)TableColumnConstant.ARMSetting.EquipmentName] != null && tempdgvARMSetting.Rows[tempintRow].Cells[(int)TableColumnConstant.ARMSetting.EquipmentName].Value != null) {
                strEquipmentName = tempdgvARMSetting.Rows[tempintRow].Cells[(int)TableColumnConstant.ARMSetting.EquipmentName].Value.ToString();
            } else {
                strEquipmentName = string.Empty;
            }
            if (tempdgvARMSetting.Rows[tempintRow].Cells[(int)TableColumnConstant.ARMSetting.Urgency] != null && tempdgvARMSetting.Rows[tempintRow].Cells[(int)TableColumnConstant.ARMSetting.Urgency].Value != null) {
                strUrgency = tempdgvARMSetting.Rows[tempintRow].Cells[(int)TableColumnConstant.ARMSetting.Urgency].Value.ToString();
            } else {
                strUrgency = string.Empty;
            }
            if (tempdgvARMSetting.Rows[tempintRow].Cells[(int)TableColumnConstant.ARMSetting.Emergency] != null && tempdgvARMSetting.Rows[tempintRow].Cells[(int)TableColumnConstant.ARMSetting.Emergency].Value != null) {
                strEmergency = tempdgvARMSetting.Rows[tempintRow].Cells[(int)TableColumnConstant.ARMSetting.Emergency].Value.ToString();
            } else {
                strEmergency = string.Empty;
            }
            if (tempdgvARMSetting.Rows[tempintRow].Cells[(int)TableColumnConstant.ARMSetting.DoorBell] != null && tempdgvARMSetting.Rows[tempintRow].Cells[(int)TableColumnConstant.ARMSetting.DoorBell].Value != null) {
                strDoorBell = tempdgvARMSetting.Rows[tempintRow].Cells[(int)TableColumnConstant.ARMSetting.DoorBell].Value.ToString();
            } else {
                strDoorBell = string.Empty;
            }
            if (tempdgvARMSetting.Rows[tempintRow].Cells[(int)TableColumnConstant.ARMSetting.Alarm4] != null && tempdgvARMSetting.Rows[tempintRow].Cells[(int)TableColumnConstant.ARMSetting.Alarm4].Value != null) {
                strAlarm4 = tempdgvARMSetting.Rows[tempintRow].Cells[(int)TableColumnConstant.ARMSetting.Alarm4].Value.ToString();
            } else {
                strAlarm4 = string.Empty;
            }
            if (tempdgvARMSetting.Rows[tempintRow].Cells[(int)TableColumnConstant.ARMSetting.Alarm5] != null && tempdgvARMSetting.Rows[tempintRow].Cells[(int)TableColumnConstant.ARMSetting.Alarm5].Value != null) {
                strAlarm5 = tempdgvARMSetting.Rows[tempintRow].Cells[(int)TableColumnConstant.ARMSetting.Alarm5].Value.ToString();
            } else {
                strAlarm5 = string.Empty;
            }
            if (tempdgvARMSetting.Rows[tempintRow].Cells[(int)TableColumnConstant.ARMSetting.Alarm6] != null && tempdgvARMSetting.Rows[tempintRow].Cells[(int)TableColumnConstant.ARMSetting.Alarm6].Value != null) {
                strAlarm6 = tempdgvARMSetting.Rows[tempintRow].Cells[(int)TableColumnConstant.ARMSetting.Alarm6].Value.ToString();
            } else {
                strAlarm6 = string.Empty;
            }

            // The equipment name doubles as StrARM and as the key passed to both presenters.
            ARMSettingModel tempARMSettingModel = new ARMSettingModel() {
                StrARM = strEquipmentName,
                StrUrgency = strUrgency,
                StrEmergency = strEmergency,
                StrDoorBell = strDoorBell,
                StrAlarm4 = strAlarm4,
                StrAlarm5 = strAlarm5,
                StrAlarm6 = strAlarm6
            };

            // Forwarding stops here when preAlarmDataPresent is null.
            if (preAlarmDataPresent == null) {
                return;
            }
            // The CSV flag is set before the presenter calls, so it stays set even if one of them
            // throws.
            booWriteCSVSensorARMSetting = true;
            // The same model and key go to two presenters, the ARM data one and the detail-device
            // one, in that order.
            preARMDataPresent.dgvCallSensorReactionOfSensorSettingControl_CellValueChanged(tempintBuildingId, strEquipmentName, tempARMSettingModel);
            preDetailDeviceDataPresent.dgvARMSettingOfSensorSettingControl_CellValueChanged(tempintBuildingId, strEquipmentName, tempARMSettingModel);
        }
        #endregion

        #region dgvBuildingDataOfSensorSettingControl_CellValidating
        /// <summary>
        /// Before a building-data cell commits, snapshots every row into lstAlarmSettingModelPre.
        /// AlarmNum is parsed with Int32.Parse, and TypeSensor becomes an empty string when null. A
        /// null in any other read column, or a non-numeric AlarmNum, throws and is reported as
        /// DataError, leaving a partial list.
        /// </summary>
        private void dgvBuildingDataOfSensorSettingControl_CellValidating(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e) {
            DataGridView dgv = sender as DataGridView;
            if (dgv == null) {
                CMFunction.HandleResult((int)ProcessResult.ERROR_MESSAGE.DataError, string.Empty);
            } else {
                // Unlike the ARM variant, the list is replaced only when the sender is a grid. A
                // non-grid sender leaves the previous snapshot in place.
                lstAlarmSettingModelPre = new List<AlarmSettingModel>();
                try {
                    for (int i = 0; i < dgv.Rows.Count; i++) {
                        AlarmSettingModel alarmSettingModelPre = new AlarmSettingModel() {
                            IntAlarmNum = Int32.Parse(dgv.Rows[i].Cells[(int)TableColumnConstant.SensorDetail.AlarmNum].Value.ToString()),
                            StrTypeSensor = (dgv.Rows[i].Cells[(int)TableColumnConstant.SensorDetail.TypeSensor].Value == null) ? string.Empty : dgv.Rows[i].Cells[(int)TableColumnConstant.SensorDetail.TypeSensor].Value.ToString(),
                            StrType = dgv.Rows[i].Cells[(int)TableColumnConstant.SensorDetail.Type].Value.ToString(),
                            StrAlarmTiming = dgv.Rows[i].Cells[(int)TableColumnConstant.SensorDetail.AlarmTiming].Value.ToString(),
                            StrDelay = dgv.Rows[i].Cells[(int)TableColumnConstant.SensorDetail.Delay].Value.ToString()
                        };
                        lstAlarmSettingModelPre.Add(alarmSettingModelPre);
                    }
                } catch (Exception ex) {
                    CMFunction.HandleResult((int)ProcessResult.ERROR_MESSAGE.DataError, string.Empty);
                }
            }
        }
        #endregion       
        #endregion
    }
}
