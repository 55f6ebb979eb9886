/*
 * Loads one room monitor's call centre, lobby/door and camera lists into the three grids of a
 * MonitorSettingControl, lets the user edit them, and writes them back only on OK. The constructor
 * finds the monitor's ManagementSensorSettingModel, copies its three lists, gives each copy to a
 * presenter and fills the grids from the copies; the Load handler then trims the control. Cell
 * edits set _booStateModify, which decides whether OK rebuilds models from the rows and whether
 * Cancel asks first. Grid row i is read back against copy entry i, so both orders must match.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PCtool.Common;
using PCtool.Model;
using PCtool.Present;

namespace PCtool.View
{
    /// <summary>
    /// Edits the call centre, lobby/door station and IP camera connections of one room monitor.
    /// It shows the grids of MonitorSettingControl without the room-to-room call part, which is
    /// only set per building.
    /// </summary>
    public class DetailMonitorSettingControlForm : Form
    {
        /// <summary>
        /// The monitor entry whose three lists are replaced on OK; it lives in the caller's nested
        /// list, so that assignment changes the caller's data.
        /// </summary>
        private ManagementSensorSettingModel _managementSensorSettingModel;
        private List<CallCenterSettingModel> _lstCallCenterSettingModel;
        private List<LobbyDoorSettingModel> _lstLobbyDoorSettingModel;
        private List<IPCSettingModel> _lstIPCSettingModel;
        private CallCenterDataPresent _preCallCenterDataPresent;
        private LobbyDoorDataPresent _preLobbyDoorDataPresent;
        private IPCDataPresent _preIPCDataPresent;
        /// <summary>
        /// Set by any cell value change after the grids are filled; false means OK closes without
        /// touching the monitor.
        /// </summary>
        private bool _booStateModify;
        private MonitorSettingControl ctlMonitorSetting;
        private Button btnOK;
        private Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        public DetailMonitorSettingControlForm(int intBuilding, string strBuildingName, int intFloor, string strRoomName,
            int intMonitor, List<List<List<DetailDeviceSettingModel>>> lstDetailDeviceSettingModel, List<List<IPCSettingModel>> lstIPCSettingModel)
        {
            // The room is found as in DetailSensorSettingControlForm: building id and floor are
            // one-based, rooms are named "BuildingName*RoomName" when there are several buildings,
            // and the first room of the floor is used when none matches.
            List<DetailDeviceSettingModel> lstRoom = lstDetailDeviceSettingModel[intBuilding - 1][intFloor - 1];
            // With one building the room name is compared bare, otherwise in the combined form;
            // FindIndex gives -1 on no match, which Math.Max turns into 0.
            int intRoom = lstRoom.FindIndex(room => strRoomName == (lstDetailDeviceSettingModel.Count == 1 ? room.StrRoomName : room.StrBuildingName + "*" + room.StrRoomName));
            _managementSensorSettingModel = lstRoom[Math.Max(intRoom, 0)].ManagementSensorSettingModel[intMonitor];

            // The control must exist before InitializeComponent, which sets its location and adds
            // it to Controls; the second argument is the zero-based building index.
            ctlMonitorSetting = new MonitorSettingControl(lstDetailDeviceSettingModel.Count == 1
                ? "Building - Floor " + intFloor + " Room " + strRoomName
                : strBuildingName + " - Floor " + intFloor + " - Room " + strRoomName, intBuilding - 1);
            InitializeComponent();

            // The presenters work on copies of the monitor's lists, so nothing shared changes
            // before OK.
            _lstCallCenterSettingModel = new List<CallCenterSettingModel>(_managementSensorSettingModel.lstCallCenterSettingModel ?? new List<CallCenterSettingModel>());
            _lstLobbyDoorSettingModel = new List<LobbyDoorSettingModel>(_managementSensorSettingModel.lstLobbyDoorSettingModel ?? new List<LobbyDoorSettingModel>());
            _lstIPCSettingModel = new List<IPCSettingModel>(_managementSensorSettingModel.lstIPCSettingModel ?? new List<IPCSettingModel>());
            // Each presenter is given the same copy the grids are filled from, so row i and entry
            // i refer to one item when OK reads them back.
            _preCallCenterDataPresent = new CallCenterDataPresent(this, _lstCallCenterSettingModel);
            _preLobbyDoorDataPresent = new LobbyDoorDataPresent(this, _lstLobbyDoorSettingModel);
            _preIPCDataPresent = new IPCDataPresent(this, _lstIPCSettingModel);

            DataGridView dgvCallCenter = ctlMonitorSetting.dgvCallCenter;
            foreach (CallCenterSettingModel callCenterSettingModel in _lstCallCenterSettingModel)
            {
                // Rows.Add returns the new row's index; column 0 shows the call name, column 1 the
                // main-monitor flag, and column 2 is the camera combo box.
                DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)dgvCallCenter.Rows[dgvCallCenter.Rows.Add(callCenterSettingModel.StrCall, callCenterSettingModel.BooRoomMonitorMain)].Cells[2];
                // The blank item makes string.Empty a legal value for rows without a camera.
                cell.Items.Add(string.Empty);
                // Cameras of every building are offered, each name once: buildings holding [A, B]
                // and [B, C] yield blank, A, B, C.
                foreach (List<IPCSettingModel> lstBuildingIPC in lstIPCSettingModel)
                {
                    foreach (IPCSettingModel ipcSettingModel in lstBuildingIPC)
                    {
                        if (!cell.Items.Contains(ipcSettingModel.StrIPC))
                        {
                            cell.Items.Add(ipcSettingModel.StrIPC);
                        }
                    }
                }
                // As on the monitor tab, only a main monitor row may pick a camera, and a value
                // outside the items would raise a DataError.
                cell.Value = callCenterSettingModel.BooRoomMonitorMain && cell.Items.Contains(callCenterSettingModel.StrIPCConnect ?? string.Empty)
                    ? callCenterSettingModel.StrIPCConnect : string.Empty;
                cell.ReadOnly = !callCenterSettingModel.BooRoomMonitorMain;
            }
            foreach (LobbyDoorSettingModel lobbyDoorSettingModel in _lstLobbyDoorSettingModel)
            {
                // Lobby/door rows show only the name and the main flag; the MAC address and old
                // name stay in the copy and are carried over on OK.
                ctlMonitorSetting.dgvLobbyDoor.Rows.Add(lobbyDoorSettingModel.StrLobbyDoor, lobbyDoorSettingModel.BooRoomMonitorMain);
            }
            foreach (IPCSettingModel ipcSettingModel in _lstIPCSettingModel)
            {
                // The stream number is added as a string and parsed back with Convert.ToInt32 on
                // OK.
                ctlMonitorSetting.dgvIPC.Rows.Add(ipcSettingModel.StrIPC, ipcSettingModel.BooRoomMonitorMain, ipcSettingModel.IntStream.ToString(), ipcSettingModel.StrType);
            }

            // Handlers are added after the grids are filled, so filling is not an edit.
            foreach (DataGridView dgv in new DataGridView[] { dgvCallCenter, ctlMonitorSetting.dgvLobbyDoor, ctlMonitorSetting.dgvIPC })
            {
                dgv.ClearSelection();
                dgv.CurrentCellDirtyStateChanged += CMFunction.dgvBuildingData_CurrentCellDirtyStateChanged;
                dgv.DataError += CMFunction.dgvBuildingData_DataError;
                dgv.CellValueChanged += dgv_CellValueChanged;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.ctlMonitorSetting.Location = new Point(3, 3);
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new Point(222, 470);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Location = new Point(303, 470);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(384, 500);
            this.Controls.Add(this.ctlMonitorSetting);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "DetailMonitorSettingControlForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Detail Monitor Settings";
            this.Load += new EventHandler(this.DetailMonitorSettingControlForm_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Cuts the group box off above the room-to-room call part and fits the form to it, once
        /// the control has been scaled.
        /// </summary>
        private void DetailMonitorSettingControlForm_Load(object sender, EventArgs e)
        {
            // Setting the height to lblCallPermission.Top hides that label and everything below it
            // in the group box; the control and form then shrink to fit, and the bottom-right
            // anchored buttons follow the new size.
            ctlMonitorSetting.grbBuildingName.Height = ctlMonitorSetting.lblCallPermission.Top;
            ctlMonitorSetting.Height = ctlMonitorSetting.grbBuildingName.Bottom + 5;
            ClientSize = new Size(ctlMonitorSetting.Right + 5, ctlMonitorSetting.Bottom + 35);
        }

        /// <summary>
        /// Marks the form modified. On the call centre grid, the camera can only be chosen while
        /// the row is set for the room monitor.
        /// </summary>
        private void dgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            _booStateModify = true;
            // Only a change in column 1, the main-monitor flag, of a real row affects the camera
            // cell; header events have RowIndex -1.
            if (sender == ctlMonitorSetting.dgvCallCenter && e.RowIndex >= 0 && e.ColumnIndex == 1)
            {
                DataGridViewCell cell = ctlMonitorSetting.dgvCallCenter.Rows[e.RowIndex].Cells[2];
                // Convert.ToBoolean treats a null cell value as false, so an empty flag locks the
                // camera cell.
                cell.ReadOnly = !Convert.ToBoolean(ctlMonitorSetting.dgvCallCenter.Rows[e.RowIndex].Cells[1].Value);
                if (cell.ReadOnly)
                {
                    // Clearing the camera raises CellValueChanged again for column 2, which only
                    // sets the flag once more.
                    cell.Value = string.Empty;
                }
            }
        }

        /// <summary>
        /// Hands each row to its presenter, which replaces the entry of the same name, then puts
        /// the edited lists on the monitor.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Without edits the monitor keeps its original list objects, even though copies were
            // made.
            if (_booStateModify)
            {
                DataGridView dgv = ctlMonitorSetting.dgvCallCenter;
                // Row i is read against copy entry i for the name, which the grid shows but is not
                // read back.
                for (int i = 0; i < dgv.RowCount; i++)
                {
                    _preCallCenterDataPresent.btnOK_Click(new CallCenterSettingModel
                    {
                        StrCall = _lstCallCenterSettingModel[i].StrCall,
                        BooRoomMonitorMain = Convert.ToBoolean(dgv.Rows[i].Cells[1].Value),
                        StrIPCConnect = Convert.ToString(dgv.Rows[i].Cells[2].Value)
                    });
                }
                dgv = ctlMonitorSetting.dgvLobbyDoor;
                for (int i = 0; i < dgv.RowCount; i++)
                {
                    _preLobbyDoorDataPresent.btnOK_Click(new LobbyDoorSettingModel
                    {
                        StrLobbyDoor = _lstLobbyDoorSettingModel[i].StrLobbyDoor,
                        StrMacAddress = _lstLobbyDoorSettingModel[i].StrMacAddress,
                        StrOldName = _lstLobbyDoorSettingModel[i].StrOldName,
                        BooRoomMonitorMain = Convert.ToBoolean(dgv.Rows[i].Cells[1].Value)
                    });
                }
                dgv = ctlMonitorSetting.dgvIPC;
                for (int i = 0; i < dgv.RowCount; i++)
                {
                    // Convert.ToInt32 of the cell text throws FormatException for text that is not
                    // a whole number and gives 0 for null.
                    _preIPCDataPresent.btnOK_Click(new IPCSettingModel
                    {
                        StrIPC = _lstIPCSettingModel[i].StrIPC,
                        StrOldName = _lstIPCSettingModel[i].StrOldName,
                        BooRoomMonitorMain = Convert.ToBoolean(dgv.Rows[i].Cells[1].Value),
                        IntStream = Convert.ToInt32(dgv.Rows[i].Cells[2].Value),
                        StrType = Convert.ToString(dgv.Rows[i].Cells[3].Value)
                    });
                }
                // The edited copies replace the monitor's lists only here, after every row has
                // been handed to its presenter.
                _managementSensorSettingModel.lstCallCenterSettingModel = _lstCallCenterSettingModel;
                _managementSensorSettingModel.lstLobbyDoorSettingModel = _lstLobbyDoorSettingModel;
                _managementSensorSettingModel.lstIPCSettingModel = _lstIPCSettingModel;
            }
            Close();
        }

        /// <summary>
        /// With unsaved edits, closes only when the user confirms message 1008.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Without edits the form closes at once; with edits, any answer other than
            // ConstCommon.ONE keeps it open and the copies unsaved.
            if (!_booStateModify || CMFunction.HandleResult(ConstSystemErrorNumber.MSG_1008, string.Empty) == ConstCommon.ONE)
            {
                Close();
            }
        }
    }
}
