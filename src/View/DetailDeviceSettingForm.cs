/*
 * Shows one grid per building listing every room with its five monitor flags, and opens a per-room
 * sensor dialog (tab 5) or monitor dialog (tab 6) when a true flag cell is double-clicked. Each
 * constructor stores the shared nested setting lists, creates the building controls with
 * CreateForlstDetailDeviceSettingControl and then fills them with
 * DisplaylstDetailDevicedgvBuildingData; that order matters because the display step indexes the
 * controls. The custom scroll bars page through the data: the horizontal bar picks the first
 * building shown (RePaintDetailDeviceSetting) and the vertical bar picks the first room row
 * (DisplaylstDetailDevicedgvBuildingData). Zoom, search and scroll-bar visibility all rebuild the
 * layout through those same two methods, and OK saves the settings to CSV before closing.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using PCtool.Model;
using System.Linq;
using PCtool.Common;
using PCtool.Present;

namespace PCtool.View
{
    public partial class DetailDeviceSettingForm : Form
    {
        /// <summary>
        /// Windows paints the form and all its child controls together with double buffering, which
        /// reduces flicker while many grids repaint during scrolling and zooming.
        /// </summary>
        protected override CreateParams CreateParams
        {
            // WS_EX_COMPOSITED
            get { var cp = base.CreateParams; cp.ExStyle |= 0x02000000; return cp; }
        }

        #region Properties and Attribute

        /// <summary>
        /// Stays true until the first DisplaylstDetailDevicedgvBuildingData call finishes. While
        /// true, that call widens columns for 120 DPI, fills the building combo and records
        /// baseline geometry; later calls apply CMFunction.ZoomRowOfGrid instead.
        /// </summary>
        public bool booCreateDetailDeviceSetting = true;
        /// <summary>
        /// Cleared by the sensor constructor when the presenter's flag of the same name is false;
        /// it is never set back to true here.
        /// </summary>
        public bool booNewOrImportDetailDeviceSensorSetting = true;
        /// <summary>
        /// Cleared by the monitor constructor when the presenter's flag of the same name is false.
        /// </summary>
        public bool booNewOrImportDetailDeviceMonitorSetting = true;

        /// <summary>
        /// Indexed [building][floor]; the code reads StrBuildingName from [b][0] and each floor's
        /// BooCheck, which hides unchecked floors from the grids and search lists.
        /// </summary>
        List<List<RoomSettingModel>> _lstRoomSettingModel;
        /// <summary>
        /// Indexed [building][floor][room]; passed on to the presenter.
        /// </summary>
        List<List<List<DeviceSettingModel>>> _lstDeviceSettingModel;
        /// <summary>
        /// Indexed [building][floor][room], the same shape as the device list; every grid row comes
        /// from one of these models, and a building's row count is the sum of its floor counts.
        /// </summary>
        List<List<List<DetailDeviceSettingModel>>> _lstDetailDeviceSettingModel;
        /// <summary>
        /// Only set by the sensor constructor; the call-center, lobby-door and IPC lists are only
        /// set by the monitor constructor, so the lists for the other variant stay null.
        /// </summary>
        List<List<AlarmSettingModel>> _lstAlarmSettingModel;
        List<List<CallCenterSettingModel>> _lstCallCenterSettingModel;
        List<List<LobbyDoorSettingModel>> _lstLobbyDoorSettingModel;
        List<List<IPCSettingModel>> _lstIPCSettingModel;
        List<List<ARMSettingModel>> _lstARMSettingModel;

        DetailDeviceDataPresent _detailDeviceDataPresent;
        DeviceDataPresent _deviceDataPresent;
        /// <summary>
        /// Static, so every instance shares these lists and each new form replaces them in
        /// CreateForlstDetailDeviceSettingControl. The title at index i belongs to the building
        /// control at index i.
        /// </summary>
        public static List<BuildingNameControl> lstDetailDeviceSettingTitleControl;
        public static List<DetailDeviceSettingControl> lstDetailDeviceSettingControl;

        /// <summary>
        /// Zoom state passed by ref to CMFunction.ZoomInZoomOut, which reads and updates it across
        /// calls; 1 stands for 100 percent.
        /// </summary>
        private float _fltPreZoomDD;
        private float _fltZoomDD;
        /// <summary>
        /// Last zoom percentage handed to ZoomInZoomOut; starts equal to the designer's default
        /// value of 100.
        /// </summary>
        private int _intZoomOldDD = 100;
        private bool _booUp = false;
        /// <summary>
        /// 5 selects the sensor dialog and sensor CSV, 6 the monitor dialog and monitor CSV;
        /// btnOK_Click increments it before closing.
        /// </summary>
        public int intTabIndex;
        /// <summary>
        /// Static copy of the room name, set just before the monitor dialog opens.
        /// </summary>
        public static string strRoomNameTemp = string.Empty;

        /// <summary>
        /// Building, floor and room positions resolved by the CMFunction search checks from the
        /// three combo boxes, and read by the search handlers.
        /// </summary>
        int _intBuildingIndex;
        int _intFloorIndex;
        int _intRoomIndex;

        /// <summary>
        /// Extra scale factor from HomeSettingForm.GetScaling; sizes grow by size * fScale, so 0
        /// leaves the designer sizes unchanged.
        /// </summary>
        float fScale = 0;

        #endregion

        #region Initialize and Event

        /// <summary>
        /// Sensor variant: takes alarm and ARM lists and builds the presenter with them.
        /// </summary>
        public DetailDeviceSettingForm(DeviceDataPresent deviceDataPresent
            , List<List<RoomSettingModel>> lstRoomSettingModel
            , List<List<List<DeviceSettingModel>>> lstDeviceSettingModel
            , List<List<AlarmSettingModel>> lstAlarmSettingModel
            , List<List<ARMSettingModel>> lstARMSettingModel
            , List<List<List<DetailDeviceSettingModel>>> lstDetailDeviceSettingModel
            , int intTabIndex)
        {
            InitializeComponent();

            // Scaling is read before any sizing below, since the minimum size and the building
            // controls both depend on it.
            fScale = HomeSettingForm.GetScaling();

            // Grows the designer minimum by the scale factor. With fScale 0.25 the width becomes
            // 870 + 217 = 1087 and the height 525 + 131 = 656.
            this.MinimumSize = new Size(this.MinimumSize.Width + (int)(this.MinimumSize.Width * fScale)
                                        , this.MinimumSize.Height + (int)(this.MinimumSize.Height * fScale));

            // Puts the vertical bar 10 pixels right of where the horizontal bar's width ends, so
            // both line up with the data panel's right edge.
            vScrollBarDetailDeviceSetting.Location = new Point(hScrollBarDetailDeviceSetting.Width + 10, vScrollBarDetailDeviceSetting.Location.Y);

            _lstRoomSettingModel = lstRoomSettingModel;
            _lstDeviceSettingModel = lstDeviceSettingModel;
            _lstAlarmSettingModel = lstAlarmSettingModel;
            _lstARMSettingModel = lstARMSettingModel;
            _lstDetailDeviceSettingModel = lstDetailDeviceSettingModel;
            this.intTabIndex = intTabIndex;
            _deviceDataPresent = deviceDataPresent;

            // Shared CMFunction handlers also apply to the zoom box's key and focus-loss events,
            // next to the form's own ValueChanged handler.
            nudZoomDD.KeyDown += new KeyEventHandler(CMFunction.nudZoom_KeyDown);
            nudZoomDD.Leave += new EventHandler(CMFunction.nudZoom_Leave);

            if (!_deviceDataPresent.booNewOrImportDetailDeviceSensorSetting)
            {
                booNewOrImportDetailDeviceSensorSetting = false;
            }

            // The presenter gets this form plus the list references themselves, so edits made
            // through it or through the dialogs act on the same nested lists.
            _detailDeviceDataPresent = new DetailDeviceDataPresent(this, _lstDeviceSettingModel, _lstAlarmSettingModel, _lstARMSettingModel, _lstDetailDeviceSettingModel);


            // Controls must exist before the display call, which indexes
            // lstDetailDeviceSettingControl by building.
            CreateForlstDetailDeviceSettingControl();
            // Start row 0 shows each building's rooms from the top.
            DisplaylstDetailDevicedgvBuildingData(0);

            // Zoom state is set after the first display; 1 matches the 100 percent default of
            // nudZoomDD.
            _fltPreZoomDD = 1;
            _fltZoomDD = 1;
        }

        /// <summary>
        /// Monitor variant: takes call-center, lobby-door and IPC lists; the IPC list is also
        /// handed to the monitor dialog on double-click.
        /// </summary>
        public DetailDeviceSettingForm(DeviceDataPresent deviceDataPresent
            , List<List<RoomSettingModel>> lstRoomSettingModel
            , List<List<List<DeviceSettingModel>>> lstDeviceSettingModel
            , List<List<CallCenterSettingModel>> lstCallCenterSettingModel
            , List<List<LobbyDoorSettingModel>> lstLobbyDoorSettingModel
            , List<List<IPCSettingModel>> lstIPCSettingModel
            , List<List<List<DetailDeviceSettingModel>>> lstDetailDeviceSettingModel
            , int intTabIndex)
        {
            InitializeComponent();

            fScale = HomeSettingForm.GetScaling();

            this.MinimumSize = new Size(this.MinimumSize.Width + (int)(this.MinimumSize.Width * fScale)
                                        , this.MinimumSize.Height + (int)(this.MinimumSize.Height * fScale));

            vScrollBarDetailDeviceSetting.Location = new Point(hScrollBarDetailDeviceSetting.Width + 10, vScrollBarDetailDeviceSetting.Location.Y);

            _lstRoomSettingModel = lstRoomSettingModel;
            _lstDeviceSettingModel = lstDeviceSettingModel;
            _lstCallCenterSettingModel = lstCallCenterSettingModel;
            _lstLobbyDoorSettingModel = lstLobbyDoorSettingModel;
            _lstIPCSettingModel = lstIPCSettingModel;
            _lstDetailDeviceSettingModel = lstDetailDeviceSettingModel;
            this.intTabIndex = intTabIndex;

            _deviceDataPresent = deviceDataPresent;

            nudZoomDD.KeyDown += new KeyEventHandler(CMFunction.nudZoom_KeyDown);
            nudZoomDD.Leave += new EventHandler(CMFunction.nudZoom_Leave);

            // Mirrors the sensor constructor, but copies the monitor flag instead.
            if (!_deviceDataPresent.booNewOrImportDetailDeviceMonitorSetting)
            {
                booNewOrImportDetailDeviceMonitorSetting = false;
            }

            _detailDeviceDataPresent = new DetailDeviceDataPresent(this, _lstDeviceSettingModel, _lstCallCenterSettingModel, _lstLobbyDoorSettingModel, _lstIPCSettingModel, _lstDetailDeviceSettingModel);
            CreateForlstDetailDeviceSettingControl();
            DisplaylstDetailDevicedgvBuildingData(0);

            _fltPreZoomDD = 1;
            _fltZoomDD = 1;
        }

        /// <summary>
        /// Builds one DetailDeviceSettingControl and one BuildingNameControl title per building,
        /// places them side by side, wires grid events and sizes the data panel and title strip.
        /// Expects at least one building, each with at least one floor, since it reads [b][0] and
        /// lstDetailDeviceSettingControl[0].
        /// </summary>
        public void CreateForlstDetailDeviceSettingControl()
        {
            // Unscaled size of one building control in pixels.
            int intWidthDefault = 537;
            int intHeightDefault = 393;

            lstDetailDeviceSettingControl = new List<DetailDeviceSettingControl>();
            lstDetailDeviceSettingTitleControl = new List<BuildingNameControl>();
            BuildingNameControl ctlBuildingSettingTitleControl;
            DetailDeviceSettingControl ctlDetailDeviceSettingControl;
            for (int intBuildingIndex = 0; intBuildingIndex < _lstRoomSettingModel.Count; intBuildingIndex++)
            {
                // The control is told its building index, which the double-click handler reads
                // back as IntBuildingId.
                ctlDetailDeviceSettingControl = new DetailDeviceSettingControl(_lstRoomSettingModel[intBuildingIndex][0].StrBuildingName, intBuildingIndex);

                ctlDetailDeviceSettingControl.Size = new Size(intWidthDefault + (int)(intWidthDefault * fScale)
                        , intHeightDefault + (int)(intHeightDefault * fScale));
                // Width is scaled again after Size was set. With fScale 0.25: 537 + 134 = 671,
                // then 671 + 167 = 838.
                ctlDetailDeviceSettingControl.Width = ctlDetailDeviceSettingControl.Width + (int)(ctlDetailDeviceSettingControl.Width * fScale);
                // Each building takes its width plus a 30-pixel gap; Y of 62 leaves room for the
                // title strip above. Example with width 838: building 2 starts at x = 868 * 2 =
                // 1736.
                ctlDetailDeviceSettingControl.Location = new Point((ctlDetailDeviceSettingControl.Width + 30) * intBuildingIndex, 62);
                // Only double-click is handled by this form; leaving, cell leave, painting and key
                // handling come from CMFunction.
                ctlDetailDeviceSettingControl.dgvBuildingData.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(dgvBuildingDataOfDetailDeviceSettingControl_CellMouseDoubleClick);
                ctlDetailDeviceSettingControl.dgvBuildingData.Leave += new EventHandler(CMFunction.dgvBuildingData_Leave);
                ctlDetailDeviceSettingControl.dgvBuildingData.CellLeave += new DataGridViewCellEventHandler(CMFunction.dgvBuildingSetting_CellLeave);
                ctlDetailDeviceSettingControl.dgvBuildingData.CellPainting += new DataGridViewCellPaintingEventHandler(CMFunction.dgvBuildingDataOfDeviceSettingControl_CellPainting);
                ctlDetailDeviceSettingControl.dgvBuildingData.KeyDown += new KeyEventHandler(CMFunction.dgvBuildingData_KeyDown);
                lstDetailDeviceSettingControl.Add(ctlDetailDeviceSettingControl);

                pnlDetailDeviceSetting.Controls.Add(lstDetailDeviceSettingControl[intBuildingIndex]);

                // With a single building the title carries no building name.
                if (_lstRoomSettingModel.Count == 1)
                {
                    ctlBuildingSettingTitleControl = new BuildingNameControl("Building ");
                }
                else
                {
                    ctlBuildingSettingTitleControl = new BuildingNameControl("Building " + _lstRoomSettingModel[intBuildingIndex][0].StrBuildingName);
                }

                // Centres the title over its building: slot start + half the control width - half
                // the title width. Example: width 838, title 100 wide, building 1: 868 + 419 - 50
                // = 1237.
                ctlBuildingSettingTitleControl.Location = new Point((ctlDetailDeviceSettingControl.Width + 30) * intBuildingIndex + ctlDetailDeviceSettingControl.Width / 2 - ctlBuildingSettingTitleControl.Width / 2, 5);
                lstDetailDeviceSettingTitleControl.Add(ctlBuildingSettingTitleControl);

                pnlDetailDeviceSettingTitle.Controls.Add(lstDetailDeviceSettingTitleControl[intBuildingIndex]);
            }

            // With the default LargeChange of 10, the largest value a user can scroll to is
            // Maximum - 10 + 1, so Count + 8 gives the last building index, Count - 1.
            hScrollBarDetailDeviceSetting.Maximum = _lstRoomSettingModel.Count + 8;
            hScrollBarDetailDeviceSetting.Value = 0;
            vScrollBarDetailDeviceSetting.Value = 0;
            // Data panel width covers every building slot including gaps; height is one building
            // control.
            pnlDetailDeviceSetting.Size = new Size(_lstRoomSettingModel.Count * (lstDetailDeviceSettingControl[0].Width + 30), lstDetailDeviceSettingControl[0].Height);
            pnlDetailDeviceSetting.Location = new Point(0, 0);
            pnlDetailDeviceSettingTitle.Size = new Size(_lstRoomSettingModel.Count * (lstDetailDeviceSettingControl[0].Width + 30), pnlDetailDeviceSettingTitle.Height);
            pnlDetailDeviceSettingTitle.Location = new Point(0, 0);
            // The title strip goes inside the data panel and is brought in front, so it overlays
            // the top band above the controls at Y 62.
            pnlDetailDeviceSetting.Controls.Add(pnlDetailDeviceSettingTitle);
            pnlDetailDeviceSettingTitle.BringToFront();
            pnlDetailDeviceSetting.PerformLayout();
            // Mouse-wheel scrolling of the outer panel is wired here rather than in the designer.
            pnlDetailDeviceSettingConfig.MouseWheel += new MouseEventHandler(pnlDetailDeviceSettingConfig_MouseWheel);
        }

        /// <summary>
        /// Opens the per-room dialog for a double-clicked flag cell and keeps the form blocked
        /// until it closes.
        /// </summary>
        private void dgvBuildingDataOfDetailDeviceSettingControl_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView dtgView = sender as DataGridView;

            // The grid sits two levels below its DetailDeviceSettingControl, so both parents must
            // exist before the cast below.
            if (dtgView == null || dtgView.Parent == null || dtgView.Parent.Parent == null)
            {
                return;
            }

            DetailDeviceSettingControl ctl = dtgView.Parent.Parent as DetailDeviceSettingControl;

            if (ctl == null)
            {
                return;
            }

            // Building id and name come from the owning control, not from the row.
            int intBuildingId = ctl.IntBuildingId;
            string strBuilidngName = ctl.grbBuildingName.Text;

            // Columns 0 and 1 hold floor number and room name; only columns 2 and up are flag
            // cells, and header rows (index -1) are ignored.
            if (e.RowIndex >= 0 && e.ColumnIndex > 1)
            {
                if (bool.Parse(dtgView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()) || dtgView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "1")
                {
                    int intFloorNo = 0;
                    // An unreadable floor cell falls back to floor 0 instead of stopping the
                    // dialog.
                    try { intFloorNo = int.Parse(dtgView.Rows[e.RowIndex].Cells[0].Value.ToString()); }
                    catch (Exception exx) { intFloorNo = 0; }

                    string strRoomName = string.Empty;
                    // This holds the room name from column 1. The building name
                    // comes from the group box above.
                    try { strRoomName = dtgView.Rows[e.RowIndex].Cells[1].Value.ToString(); }
                    catch (Exception exx) { strRoomName = string.Empty; }


                    // Flag column to system index: column 2 is system 0, column 6 is system 4,
                    // matching the five ManagementSensorSettingModel entries shown in each row.
                    int intSystemId = e.ColumnIndex - 2;
                    // Tab 5 opens the sensor dialog, tab 6 the monitor dialog; any other tab value
                    // opens nothing.
                    if (this.intTabIndex == 5)
                    {
                        DetailSensorSettingControlForm frmDetailSensorSettingControlForm = new DetailSensorSettingControlForm(intBuildingId, strBuilidngName, intFloorNo, strRoomName, intSystemId, _lstDetailDeviceSettingModel);

                        frmDetailSensorSettingControlForm.ShowDialog();
                        // Runs only after the modal dialog has closed.
                        frmDetailSensorSettingControlForm.Focus();
                    }
                    else if (this.intTabIndex == 6)
                    {
                        strRoomNameTemp = strRoomName;
                        DetailMonitorSettingControlForm frmDetailMonitorSettingControlForm = new DetailMonitorSettingControlForm(intBuildingId, strBuilidngName, intFloorNo, strRoomName, intSystemId, _lstDetailDeviceSettingModel, _lstIPCSettingModel);
                        
                        frmDetailMonitorSettingControlForm.ShowDialog();
                        frmDetailMonitorSettingControlForm.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the smallest power of ten above the largest IntRoom across all buildings and
        /// floors. Example: max 215 gives 215→21→2→0 while the factor goes 10, 100, 1000, so it
        /// returns 1000; max 0 returns 10. Needs at least one building with one floor.
        /// </summary>
        public int UpdateRoomFactor()
        {
            int intMax = _lstRoomSettingModel[0][0].IntRoom;
            int intMool = 1;

            for (int intBuildingIndex = 0; intBuildingIndex < _lstRoomSettingModel.Count; intBuildingIndex++)
            {
                for (int k = 0; k < _lstRoomSettingModel[intBuildingIndex].Count; k++)
                {
                    if (intMax < _lstRoomSettingModel[intBuildingIndex][k].IntRoom)
                    {
                        intMax = _lstRoomSettingModel[intBuildingIndex][k].IntRoom;
                    }
                }
            }

            // Divides by ten until nothing is left, multiplying the factor once per step, so the
            // loop runs at least once.
            while (true)
            {
                intMax = (int)intMax / 10;
                intMool = intMool * 10;

                if (intMax == 0)
                {
                    break;
                }
            }

            return intMool;
        }

        /// <summary>
        /// Rebuilds every building grid starting at intStartRow, then evens the grid heights, and
        /// on the first call fills the building combo and records baseline geometry. Rooms are
        /// numbered from 1 in display order, so a start of 0 or 1 shows every room; the vertical
        /// scroll bar and the search pass their values here.
        /// </summary>
        public void DisplaylstDetailDevicedgvBuildingData(int intStartRow)
        {
            int intDisplayIndex = 0;

            fScale = HomeSettingForm.GetScaling();

            int intRowIndex;
            int intMinRoomOfBulding, intRoomIndex;
            int intSumRoom;
            string strRoomName;

            // Reads the desktop DPI from the registry, 96 if absent; 120 means 125 percent display
            // scaling, where the columns are widened once on first creation only.
            int logpixels = (int)Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\Control Panel\\Desktop", "LogPixels", 96);

            for (int intBuildingIndex = 0; intBuildingIndex < _lstDetailDeviceSettingModel.Count; intBuildingIndex++)
            {
                if (logpixels == 120 && this.booCreateDetailDeviceSetting)
                {
                    lstDetailDeviceSettingControl[intBuildingIndex].FloorNoRe.Width = lstDetailDeviceSettingControl[intBuildingIndex].FloorNoRe.Width + (int)(lstDetailDeviceSettingControl[intBuildingIndex].FloorNoRe.Width * fScale);
                    lstDetailDeviceSettingControl[intBuildingIndex].RoomNoRe.Width = lstDetailDeviceSettingControl[intBuildingIndex].RoomNoRe.Width + (int)(lstDetailDeviceSettingControl[intBuildingIndex].RoomNoRe.Width * fScale);
                    // The main monitor column sizes to its content instead of being widened like
                    // the others.
                    lstDetailDeviceSettingControl[intBuildingIndex].MonitorMain.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    lstDetailDeviceSettingControl[intBuildingIndex].Monitor1.Width = lstDetailDeviceSettingControl[intBuildingIndex].Monitor1.Width + (int)(lstDetailDeviceSettingControl[intBuildingIndex].Monitor1.Width * fScale);
                    lstDetailDeviceSettingControl[intBuildingIndex].Monitor2.Width = lstDetailDeviceSettingControl[intBuildingIndex].Monitor2.Width + (int)(lstDetailDeviceSettingControl[intBuildingIndex].Monitor2.Width * fScale);
                    lstDetailDeviceSettingControl[intBuildingIndex].Monitor3.Width = lstDetailDeviceSettingControl[intBuildingIndex].Monitor3.Width + (int)(lstDetailDeviceSettingControl[intBuildingIndex].Monitor3.Width * fScale);
                    lstDetailDeviceSettingControl[intBuildingIndex].Monitor4.Width = lstDetailDeviceSettingControl[intBuildingIndex].Monitor4.Width + (int)(lstDetailDeviceSettingControl[intBuildingIndex].Monitor4.Width * fScale);
                }

                // Remembers the focused grid's current cell so focus can be put back after the
                // rows are cleared.
                int intEditRowIndex = -1;
                int intEditColumIndex = -1;

                if (lstDetailDeviceSettingControl[intBuildingIndex].dgvBuildingData.CurrentCell != null)
                {
                    if (lstDetailDeviceSettingControl[intBuildingIndex].dgvBuildingData.Focused == true)
                    {
                        intEditRowIndex = lstDetailDeviceSettingControl[intBuildingIndex].dgvBuildingData.CurrentCell.RowIndex;
                        intEditColumIndex = lstDetailDeviceSettingControl[intBuildingIndex].dgvBuildingData.CurrentCell.ColumnIndex;
                    }
                }

                intRowIndex = intStartRow;
                // Caps how many rooms are shown per building at about 200 from the start row.
                intMinRoomOfBulding = 200;
                intRoomIndex = 0;
                lstDetailDeviceSettingControl[intBuildingIndex].dgvBuildingData.Rows.Clear();

                //start of get rows display max control
                intDisplayIndex = 0;
                for (int intFloorIdex = _lstDetailDeviceSettingModel[intBuildingIndex].Count - 1; intFloorIdex >= 0; intFloorIdex--)
                {
                    for (int intRoomIdex = 0; intRoomIdex < _lstDetailDeviceSettingModel[intBuildingIndex][intFloorIdex].Count; intRoomIdex++)
                    {
                        intDisplayIndex++;
                    }
                }
                //end of get rows display max control

                for (int intFloorIndex = _lstDetailDeviceSettingModel[intBuildingIndex].Count - 1; intFloorIndex >= 0; intFloorIndex--)
                {
                    if (_lstDetailDeviceSettingModel[intBuildingIndex][intFloorIndex].Count != 0)
                    {
                        // The count is the same for every floor, so this yields min(200, total -
                        // start). Example: 30 rooms, start 10 gives 20; 250 rooms, start 0 gives
                        // 200.
                        if (intDisplayIndex - intStartRow < intMinRoomOfBulding)
                        {
                            intMinRoomOfBulding = intDisplayIndex - intStartRow;
                        }
                    }

                    {
                        // Rooms on unchecked floors are neither shown nor counted toward the start
                        // row.
                        if (_lstRoomSettingModel[intBuildingIndex][intFloorIndex].BooCheck)
                        {
                            for (int intRoomIdex = 0; intRoomIdex < _lstDetailDeviceSettingModel[intBuildingIndex][intFloorIndex].Count; intRoomIdex++)
                            {
                                intRoomIndex++;
                                // Skips rooms numbered below the start row. Example: start 6 skips
                                // rooms 1 to 5, so room 6 becomes grid row 0.
                                if (intRoomIndex < intRowIndex)
                                {
                                    continue;
                                }
                                DetailDeviceSettingModel detailDeviceSettingModel = _lstDetailDeviceSettingModel[intBuildingIndex][intFloorIndex][intRoomIdex];

                                // With more than one building, room names carry the building name
                                // and an asterisk, the same form the room search combo uses.
                                if (_lstDetailDeviceSettingModel.Count == 1)
                                {
                                    strRoomName = detailDeviceSettingModel.StrRoomName;
                                }
                                else
                                {
                                    strRoomName = detailDeviceSettingModel.StrBuildingName + "*" + detailDeviceSettingModel.StrRoomName;
                                }

                                lstDetailDeviceSettingControl[intBuildingIndex].dgvBuildingData.Rows.Add(
                                    detailDeviceSettingModel.IntFloorNumber
                                    , strRoomName
                                    , detailDeviceSettingModel.ManagementSensorSettingModel[0].BooMonitor
                                    , detailDeviceSettingModel.ManagementSensorSettingModel[1].BooMonitor
                                    , detailDeviceSettingModel.ManagementSensorSettingModel[2].BooMonitor
                                    , detailDeviceSettingModel.ManagementSensorSettingModel[3].BooMonitor
                                    , detailDeviceSettingModel.ManagementSensorSettingModel[4].BooMonitor
                                    );
                            }
                        }
                    }

                    // Stops after the floor during which the limit was reached, so a floor is
                    // never cut in half. Example: 250 rooms, start 0 stops at the first floor
                    // boundary at or past room 200.
                    if (intRoomIndex >= intMinRoomOfBulding + intRowIndex)
                    {
                        break;
                    }
                }

                // When paging skipped every room, one row is still shown: the last room of the
                // first checked floor, in floor index order.
                if (lstDetailDeviceSettingControl[intBuildingIndex].dgvBuildingData.RowCount <= 0)
                {
                    for (int intFloorIndex = 0; intFloorIndex < _lstDetailDeviceSettingModel[intBuildingIndex].Count; intFloorIndex++)
                    {
                        if (_lstRoomSettingModel[intBuildingIndex][intFloorIndex].BooCheck)
                        {
                            DetailDeviceSettingModel detailDeviceSettingModel = _lstDetailDeviceSettingModel[intBuildingIndex][intFloorIndex][_lstDetailDeviceSettingModel[intBuildingIndex][intFloorIndex].Count - 1];

                            if (_lstDetailDeviceSettingModel.Count == 1)
                            {
                                strRoomName = detailDeviceSettingModel.StrRoomName;
                            }
                            else
                            {
                                strRoomName = detailDeviceSettingModel.StrBuildingName + "*" + detailDeviceSettingModel.StrRoomName;
                            }

                            lstDetailDeviceSettingControl[intBuildingIndex].dgvBuildingData.Rows.Add(
                                detailDeviceSettingModel.IntFloorNumber
                                , strRoomName
                                , detailDeviceSettingModel.ManagementSensorSettingModel[0].BooMonitor
                                , detailDeviceSettingModel.ManagementSensorSettingModel[1].BooMonitor
                                , detailDeviceSettingModel.ManagementSensorSettingModel[2].BooMonitor
                                , detailDeviceSettingModel.ManagementSensorSettingModel[3].BooMonitor
                                , detailDeviceSettingModel.ManagementSensorSettingModel[4].BooMonitor
                                );

                            break;
                        }
                    }
                }

                // Clears any selection the grid makes while rows are added.
                lstDetailDeviceSettingControl[intBuildingIndex].dgvBuildingData.ClearSelection();

                // On later calls, rows are rescaled from the gridViewModel that the first call
                // recorded.
                if (!this.booCreateDetailDeviceSetting)
                {
                    PCtool.Common.CMFunction.ZoomRowOfGrid(lstDetailDeviceSettingControl[intBuildingIndex].dgvBuildingData, lstDetailDeviceSettingControl[intBuildingIndex].gridViewModel);
                }

                // Puts the current cell back after the rebuild: row 0 stays, a row past the end
                // moves to the last row, any other row moves up by one.
                if (intEditRowIndex != -1 && intEditColumIndex != -1)
                {
                    if (intEditRowIndex == 0)
                    {
                        lstDetailDeviceSettingControl[intBuildingIndex].dgvBuildingData.CurrentCell = lstDetailDeviceSettingControl[intBuildingIndex].dgvBuildingData.Rows[intEditRowIndex].Cells[intEditColumIndex];
                    }
                    else if (intEditRowIndex - 1 >= lstDetailDeviceSettingControl[intBuildingIndex].dgvBuildingData.Rows.Count)
                    {
                        lstDetailDeviceSettingControl[intBuildingIndex].dgvBuildingData.CurrentCell = lstDetailDeviceSettingControl[intBuildingIndex].dgvBuildingData.Rows[lstDetailDeviceSettingControl[intBuildingIndex].dgvBuildingData.Rows.Count - 1].Cells[intEditColumIndex];
                    }
                    else
                    {
                        lstDetailDeviceSettingControl[intBuildingIndex].dgvBuildingData.CurrentCell = lstDetailDeviceSettingControl[intBuildingIndex].dgvBuildingData.Rows[intEditRowIndex - 1].Cells[intEditColumIndex];
                    }
                }
            }

            // Finds the tallest row count across buildings so every grid gets the same height.
            int[] a = new int[_lstDetailDeviceSettingModel.Count];
            int max = 0;

            for (int i = 0; i < _lstDetailDeviceSettingModel.Count; i++)
            {
                a[i] = lstDetailDeviceSettingControl[i].dgvBuildingData.Rows.Count;

                max = max > a[i] ? max : a[i];
            }

            for (int i = 0; i < _lstDetailDeviceSettingModel.Count; i++)
            {
                if (lstDetailDeviceSettingControl[i].dgvBuildingData.RowCount > 0)
                {
                    // At least 15 rows of height, plus the header width as header allowance.
                    // Example: 10 rows of 22 pixels and a 41-pixel header give 15 * 22 + 41 = 371.
                    lstDetailDeviceSettingControl[i].dgvBuildingData.Height = (max < 15 ? 15 : max) * lstDetailDeviceSettingControl[i].dgvBuildingData.Rows[0].Height + lstDetailDeviceSettingControl[i].dgvBuildingData.RowHeadersWidth;
                }
                else
                {
                    // Empty grids use 22 pixels per row.
                    lstDetailDeviceSettingControl[i].dgvBuildingData.Height = (max < 15 ? 15 : max) * 22 + lstDetailDeviceSettingControl[i].dgvBuildingData.RowHeadersWidth;
                }

                // Group box and control grow with the grid, by 30 and 10 pixels.
                lstDetailDeviceSettingControl[i].grbBuildingName.Height = lstDetailDeviceSettingControl[i].dgvBuildingData.Height + 30;
                lstDetailDeviceSettingControl[i].Height = lstDetailDeviceSettingControl[i].grbBuildingName.Height + 10;
            }

            // 62 matches the Y offset of the building controls below the title strip.
            pnlDetailDeviceSetting.Height = lstDetailDeviceSettingControl[0].Height + 62;

            // One-time setup after the first fill.
            if (this.booCreateDetailDeviceSetting)
            {
                this.cbbBuildingSearchDD.Items.Clear();

                foreach (List<RoomSettingModel> item in _lstRoomSettingModel)
                {
                    cbbBuildingSearchDD.Items.Add(item[0].StrBuildingName);
                }

                if(cbbBuildingSearchDD.Items.Count > 0)
                {
                }
                else
                {
                    cbbBuildingSearchDD.Text = string.Empty;
                }

                // Selecting the first building raises SelectedIndexChanged, which fills the floor
                // combo and then the room combo.
                cbbBuildingSearchDD.SelectedIndex = 0;

                // Cleared before recording, so every later call skips this block and zooms rows
                // instead.
                this.booCreateDetailDeviceSetting = false;

                for (int i = 0; i < _lstDetailDeviceSettingModel.Count; i++)
                {
                    // Stores the unzoomed location and size of each control, its group box, grid
                    // and title in their model objects, as the zoom baseline.
                    lstDetailDeviceSettingControl[i].controlModel.FltLocationX = lstDetailDeviceSettingControl[i].Location.X;
                    lstDetailDeviceSettingControl[i].controlModel.FltLocationY = lstDetailDeviceSettingControl[i].Location.Y;
                    lstDetailDeviceSettingControl[i].controlModel.FltSizeHeight = lstDetailDeviceSettingControl[i].Height;
                    lstDetailDeviceSettingControl[i].controlModel.FltSizeWidth = lstDetailDeviceSettingControl[i].Width;
                    lstDetailDeviceSettingControl[i].groupBoxModel.FltLocationX = lstDetailDeviceSettingControl[i].grbBuildingName.Location.X;
                    lstDetailDeviceSettingControl[i].groupBoxModel.FltLocationY = lstDetailDeviceSettingControl[i].grbBuildingName.Location.Y;
                    lstDetailDeviceSettingControl[i].groupBoxModel.FltSizeHeight = lstDetailDeviceSettingControl[i].grbBuildingName.Height;
                    lstDetailDeviceSettingControl[i].groupBoxModel.FltSizeWidth = lstDetailDeviceSettingControl[i].grbBuildingName.Width;
                    lstDetailDeviceSettingControl[i].gridViewModel.FltLocationX = lstDetailDeviceSettingControl[i].dgvBuildingData.Location.X;
                    lstDetailDeviceSettingControl[i].gridViewModel.FltLocationY = lstDetailDeviceSettingControl[i].dgvBuildingData.Location.Y;
                    lstDetailDeviceSettingControl[i].gridViewModel.FltSizeHeight = lstDetailDeviceSettingControl[i].dgvBuildingData.Height;
                    lstDetailDeviceSettingControl[i].gridViewModel.FltSizeWidth = lstDetailDeviceSettingControl[i].dgvBuildingData.Width;

                    if (lstDetailDeviceSettingControl[i].dgvBuildingData.RowCount > 0)
                    {
                        // Row height stays 0 when no building has rows; HandleVisibleScrollBar
                        // only hides the vertical bar when this height is above 0.
                        lstDetailDeviceSettingControl[i].gridViewModel.FltRowHeight = max == 0 ? 0 : lstDetailDeviceSettingControl[i].dgvBuildingData.Rows[0].Height;
                    }
                    else
                    {
                        lstDetailDeviceSettingControl[i].gridViewModel.FltRowHeight = max == 0 ? 0 : 22;
                    }

                    lstDetailDeviceSettingControl[i].gridViewModel.FltRowHeaderWidth = lstDetailDeviceSettingControl[i].dgvBuildingData.RowHeadersWidth;
                    for (int j = 0; j < lstDetailDeviceSettingControl[i].gridViewModel.FltColumnWidth.Count(); j++)
                    {
                        lstDetailDeviceSettingControl[i].gridViewModel.FltColumnWidth[j] = lstDetailDeviceSettingControl[i].dgvBuildingData.Columns[j].Width;
                    }
                    lstDetailDeviceSettingTitleControl[i].controlModel.FltLocationX = lstDetailDeviceSettingTitleControl[i].Location.X;
                    lstDetailDeviceSettingTitleControl[i].controlModel.FltLocationY = lstDetailDeviceSettingTitleControl[i].Location.Y;
                    lstDetailDeviceSettingTitleControl[i].controlModel.FltSizeHeight = lstDetailDeviceSettingTitleControl[i].Height;
                    lstDetailDeviceSettingTitleControl[i].controlModel.FltSizeWidth = lstDetailDeviceSettingTitleControl[i].Width;
                    lstDetailDeviceSettingTitleControl[i].labelModel.FltLocationX = lstDetailDeviceSettingTitleControl[i].label1.Location.X;
                    lstDetailDeviceSettingTitleControl[i].labelModel.FltLocationY = lstDetailDeviceSettingTitleControl[i].label1.Location.Y;
                    lstDetailDeviceSettingTitleControl[i].groupBoxModel.FltLocationX = lstDetailDeviceSettingTitleControl[i].grbBuildingName.Location.X;
                    lstDetailDeviceSettingTitleControl[i].groupBoxModel.FltLocationY = lstDetailDeviceSettingTitleControl[i].grbBuildingName.Location.Y;
                    lstDetailDeviceSettingTitleControl[i].groupBoxModel.FltSizeHeight = lstDetailDeviceSettingTitleControl[i].grbBuildingName.Height;
                    lstDetailDeviceSettingTitleControl[i].groupBoxModel.FltSizeWidth = lstDetailDeviceSettingTitleControl[i].grbBuildingName.Width;
                }
            }

            // Total rooms per building, counting unchecked floors too.
            List<int> lstSumRoomInBuildings = new List<int>();
            for (int i = 0; i < _lstDetailDeviceSettingModel.Count; i++)
            {
                intSumRoom = 0;
                for (int j = 0; j < _lstDetailDeviceSettingModel[i].Count; j++)
                {
                    intSumRoom += _lstDetailDeviceSettingModel[i][j].Count;
                }
                lstSumRoomInBuildings.Add(intSumRoom);
            }

            max = 0;

            for (int i = 0; i < lstSumRoomInBuildings.Count; i++)
            {
                if (lstSumRoomInBuildings[i] > max)
                {
                    max = lstSumRoomInBuildings[i];
                }
            }

            // With the default LargeChange of 10, the reachable maximum value is Maximum - 9, so
            // the largest building's room count becomes the last start row. Example: 40 rooms
            // gives Maximum 49 and reachable value 40.
            this.vScrollBarDetailDeviceSetting.Maximum = max + 9;
        }

        /// <summary>
        /// Repaints the grids and moves the title strip down by the scroll offset, so it stays at
        /// the top of the visible area.
        /// </summary>
        private void pnlDetaiDeviceSettingConfig_Scroll(object sender, ScrollEventArgs e)
        {
            for (int i = 0; i < _lstDetailDeviceSettingModel.Count; i++)
            {
                lstDetailDeviceSettingControl[i].dgvBuildingData.Refresh();
            }

            pnlDetailDeviceSettingTitle.Location = new Point(pnlDetailDeviceSettingTitle.Location.X, pnlDetailDeviceSettingConfig.VerticalScroll.Value);
        }

        /// <summary>
        /// Same as the scroll handler, for wheel scrolling.
        /// </summary>
        private void pnlDetailDeviceSettingConfig_MouseWheel(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < _lstDetailDeviceSettingModel.Count; i++)
            {
                lstDetailDeviceSettingControl[i].dgvBuildingData.Refresh();
            }

            pnlDetailDeviceSettingTitle.Location = new Point(pnlDetailDeviceSettingTitle.Location.X, pnlDetailDeviceSettingConfig.VerticalScroll.Value);
        }

        private void cbbBuildingSearchDD_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selecting an item runs the same refresh as typing a building name.
            cbbBuildingSearchDD_TextChanged(sender, e);
        }

        /// <summary>
        /// Refills the floor combo for the building named in the building combo, listing only
        /// checked floors that have rooms.
        /// </summary>
        private void cbbBuildingSearchDD_TextChanged(object sender, EventArgs e)
        {
            // A nonzero result from the building check stops the refresh and leaves the floor list
            // as it was.
            if (CMFunction.CheckSearchBuildingContent(cbbBuildingSearchDD, ref _intBuildingIndex) != 0)
            {
                return;
            }

            this.cbbFloorSearchDD.Items.Clear();
            for (int i = 0; i < _lstDetailDeviceSettingModel[_intBuildingIndex].Count; i++)
            {
                if (_lstRoomSettingModel[_intBuildingIndex][i].BooCheck)
                {
                    if (_lstDetailDeviceSettingModel[_intBuildingIndex][i].Count > 0)
                    {
                        // The floor's number is read from its first room.
                        cbbFloorSearchDD.Items.Add(_lstDetailDeviceSettingModel[_intBuildingIndex][i][0].IntFloorNumber);
                    }
                }
            }

            if (cbbFloorSearchDD.Items.Count > 0)
            {
                // Selecting the first floor raises the floor combo's TextChanged, which fills the
                // room combo.
                cbbFloorSearchDD.SelectedIndex = 0;
            }
            else
            {
                // No floors: both lower combos are emptied so no old room stays selectable.
                cbbRoomSearchDD.Items.Clear();
                cbbFloorSearchDD.Text = string.Empty;
                cbbRoomSearchDD.Text = string.Empty;
            }
        }

        /// <summary>
        /// Refills the room combo from the building and floor picked in the two combos; both checks
        /// must return 0.
        /// </summary>
        private void cbbFloorSearchDD_TextChanged(object sender, EventArgs e)
        {
            if (CMFunction.CheckSearchBuildingContent(cbbBuildingSearchDD, ref _intBuildingIndex) != 0)
            {
                return;
            }

            if (CMFunction.CheckSearchFloorContent(cbbFloorSearchDD, ref _intFloorIndex) != 0)
            {
                return;
            }

            this.cbbRoomSearchDD.Items.Clear();
            for (int i = 0; i < _lstDetailDeviceSettingModel[_intBuildingIndex][_intFloorIndex].Count; i++)
            {
                if (_lstDetailDeviceSettingModel.Count == 1)
                {
                    // Room entries use the same naming as the grid rows, with building prefix when
                    // more than one building exists.
                    cbbRoomSearchDD.Items.Add(_lstDetailDeviceSettingModel[_intBuildingIndex][_intFloorIndex][i].StrRoomName);
                }
                else
                {
                    cbbRoomSearchDD.Items.Add(_lstDetailDeviceSettingModel[_intBuildingIndex][_intFloorIndex][i].StrBuildingName + "*" + _lstDetailDeviceSettingModel[_intBuildingIndex][_intFloorIndex][i].StrRoomName);
                }
            }

            if (cbbRoomSearchDD.Items.Count > 0)
            {
                cbbRoomSearchDD.SelectedIndex = 0;
            }
            else
            {
                cbbRoomSearchDD.Text = string.Empty;
            }
        }

        /// <summary>
        /// Clamps the zoom to 50 to 200 percent, applies it through CMFunction.ZoomInZoomOut and
        /// forces the visible buildings to be placed again.
        /// </summary>
        private void nudZoomDD_ValueChanged(object sender, EventArgs e)
        {
            // Setting the value inside its own handler raises this event again; the Tag check
            // stops the repeat at a limit when Tag already holds that limit.
            if (nudZoomDD.Value <= 50)
            {
                nudZoomDD.Value = 50;
                if (nudZoomDD.Tag != null && nudZoomDD.Tag.ToString().Equals("50"))
                {
                    return;
                }
            }

            // Values above 200 are pulled back even though the designer allows up to 500.
            if (nudZoomDD.Value >= 200)
            {
                nudZoomDD.Value = 200;
                if (nudZoomDD.Tag != null && nudZoomDD.Tag.ToString().Equals("200"))
                {
                    return;
                }
            }

            int intZoom = Decimal.ToInt16(nudZoomDD.Value);

            // The three zoom fields and _booUp are passed by ref, so ZoomInZoomOut keeps their
            // values between calls.
            PCtool.Common.CMFunction.ZoomInZoomOut(
                                 pnlDetailDeviceSettingConfig
                                 , pnlDetailDeviceSetting
                                 , pnlDetailDeviceSettingTitle
                                 , intZoom
                                 , ref _intZoomOldDD
                                 , ref _fltZoomDD
                                 , ref _fltPreZoomDD
                                 , ref _booUp
                                 , lstDetailDeviceSettingControl, lstDetailDeviceSettingTitleControl);

            // Moving the bar up and back raises ValueChanged each time, so
            // RePaintDetailDeviceSetting lays the buildings out again at the new zoom and the bar
            // returns to its old value.
            this.hScrollBarDetailDeviceSetting.Value += 1;
            if (this.hScrollBarDetailDeviceSetting.Value > 0)
            {
                this.hScrollBarDetailDeviceSetting.Value -= 1;
            }
        }

        /// <summary>
        /// Finds the room named in the search combos and scrolls and selects so its row is shown
        /// and focused.
        /// </summary>
        private void btnSearchDD_Click(object sender, EventArgs e)
        {
            int intDisplayIndex = 0;

            for (int i = 0; i < lstDetailDeviceSettingControl.Count; i++)
            {
                lstDetailDeviceSettingControl[i].dgvBuildingData.ClearSelection();
            }
            
            // Results are ignored here; the stored indexes from the last successful checks are
            // used.
            CMFunction.CheckSearchBuildingContent(cbbBuildingSearchDD, ref _intBuildingIndex);

            CMFunction.CheckSearchFloorContent(cbbFloorSearchDD, ref _intFloorIndex);

            CMFunction.CheckSearchRoomContent(cbbRoomSearchDD, ref _intRoomIndex,false);

            // Walks floors top-down like the grid, counting rooms on checked floors only, so
            // intDisplayIndex ends up equal to the match's grid row from the top.
            for (int intFloorIndex = _lstDetailDeviceSettingModel[_intBuildingIndex].Count - 1; intFloorIndex >= 0; intFloorIndex--)
            {
                for (int j = 0; j < _lstDetailDeviceSettingModel[_intBuildingIndex][intFloorIndex].Count; j++)
                {
                    // Rooms are matched by number, _intRoomIndex + 1, on the chosen floor only;
                    // break leaves the room loop, and no other floor can match.
                    if (intFloorIndex == _intFloorIndex && _lstDetailDeviceSettingModel[_intBuildingIndex][intFloorIndex][j].IntRoomNo == _intRoomIndex + 1)
                    {
                        if (this.vScrollBarDetailDeviceSetting.Visible)
                        {
                            // Start row is the match's 1-based number; the ValueChanged handler
                            // and the explicit call below both redisplay, and the matched room
                            // becomes row 0.
                            this.vScrollBarDetailDeviceSetting.Value = intDisplayIndex + 1;
                            this.hScrollBarDetailDeviceSetting.Value = _intBuildingIndex;
                            // Puts the searched building first in the row of visible buildings.
                            RePaintDetailDeviceSetting(this.hScrollBarDetailDeviceSetting.Value);
                            DisplaylstDetailDevicedgvBuildingData(this.vScrollBarDetailDeviceSetting.Value);
                            lstDetailDeviceSettingControl[_intBuildingIndex].dgvBuildingData.ClearSelection();
                            lstDetailDeviceSettingControl[_intBuildingIndex].dgvBuildingData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                            // Row 0 is the match because the redisplay skipped all earlier rooms.
                            lstDetailDeviceSettingControl[_intBuildingIndex].dgvBuildingData.Rows[0].Selected = true;
                        }
                        else
                        {
                            this.hScrollBarDetailDeviceSetting.Value = _intBuildingIndex;
                            lstDetailDeviceSettingControl[_intBuildingIndex].dgvBuildingData.ClearSelection();
                            lstDetailDeviceSettingControl[_intBuildingIndex].dgvBuildingData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                            // Without a vertical bar, the grid holds rows from the top.
                            // intDisplayIndex counts only rooms on checked floors, so it
                            // matches the grid row.
                            lstDetailDeviceSettingControl[_intBuildingIndex].dgvBuildingData.Rows[intDisplayIndex].Selected = true;
                        }

                        lstDetailDeviceSettingControl[_intBuildingIndex].dgvBuildingData.Focus();

                        break;
                    }

                    if (_lstRoomSettingModel[_intBuildingIndex][intFloorIndex].BooCheck)
                    {
                        intDisplayIndex++;
                    }
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without saving.
            this.Close();
        }

        /// <summary>
        /// Saves the settings for the current tab to CSV through the presenter, then closes.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.intTabIndex == 5)
            {
                _deviceDataPresent.WriteSensorSettingsToCSV();
            }
            else if (this.intTabIndex == 6)
            {
                _deviceDataPresent.WriteMonitorSettingsToCSV();
            }

            // intTabIndex is public, so the incremented value can still be read from the form
            // after it closes.
            this.intTabIndex++;
            this.Close();
        }

        /// <summary>
        /// Shows up to 20 buildings from index intScrollValue onward, placing each in slot 0, 1, 2
        /// and so on. Example: value 2 with 5 buildings puts buildings 2, 3 and 4 in slots 0 to 2.
        /// </summary>
        private void RePaintDetailDeviceSetting(int intScrollValue)
        {
            // Clearing removes all controls, the title strip included; only the buildings in range
            // are added back.
            pnlDetailDeviceSetting.Controls.Clear();
            pnlDetailDeviceSettingTitle.Controls.Clear();

            for (int i = 0; i < 20; i++)
            {
                if (intScrollValue < lstDetailDeviceSettingControl.Count)
                {
                    lstDetailDeviceSettingTitleControl[intScrollValue].Location = new Point((lstDetailDeviceSettingControl[intScrollValue].Width + 30) * i + lstDetailDeviceSettingControl[intScrollValue].Width / 2 - lstDetailDeviceSettingTitleControl[intScrollValue].Width / 2, 0);
                    // Controls sit 10 pixels below their title's height, and titles are centred
                    // over their slot as in CreateForlstDetailDeviceSettingControl.
                    lstDetailDeviceSettingControl[intScrollValue].Location = new Point((lstDetailDeviceSettingControl[intScrollValue].Width + 30) * i, 10 + lstDetailDeviceSettingTitleControl[intScrollValue].Height);

                    lstDetailDeviceSettingControl[intScrollValue].Visible = true;
                    lstDetailDeviceSettingTitleControl[intScrollValue].Visible = true;

                    pnlDetailDeviceSetting.Controls.Add(lstDetailDeviceSettingControl[intScrollValue]);
                    pnlDetailDeviceSettingTitle.Controls.Add(lstDetailDeviceSettingTitleControl[intScrollValue]);

                    intScrollValue++;
                }
                else
                {
                    break;
                }
            }

            // The title strip is added back inside the data panel because Controls.Clear removed
            // it.
            pnlDetailDeviceSetting.Controls.Add(pnlDetailDeviceSettingTitle);
            this.PerformLayout();
        }

        private void hScrollBarDetailDeviceSetting_ValueChanged(object sender, EventArgs e)
        {
            // The horizontal value is the index of the first building shown.
            RePaintDetailDeviceSetting(hScrollBarDetailDeviceSetting.Value);
        }

        private void vScrollBarDetailDeviceSetting_ValueChanged(object sender, EventArgs e)
        {
            // The vertical value is the start row passed to the display.
            DisplaylstDetailDevicedgvBuildingData(vScrollBarDetailDeviceSetting.Value);
        }

        /// <summary>
        /// Both panel size changes rerun the scroll-bar visibility check.
        /// </summary>
        private void pnlDetailDeviceSettingConfig_SizeChanged(object sender, EventArgs e)
        {
            HandleVisibleScrollBar(pnlDetailDeviceSettingConfig, pnlDetailDeviceSetting, hScrollBarDetailDeviceSetting, vScrollBarDetailDeviceSetting);
        }

        private void pnlDetailDeviceSetting_SizeChanged(object sender, EventArgs e)
        {
            HandleVisibleScrollBar(pnlDetailDeviceSettingConfig, pnlDetailDeviceSetting, hScrollBarDetailDeviceSetting, vScrollBarDetailDeviceSetting);
        }

        /// <summary>
        /// Input hScrollBar and vScrollBar can be null. Be careful, first parameter must be Panel contain grid
        /// </summary>
        private void HandleVisibleScrollBar(Panel pnlConfig, Panel pnlData, HScrollBar hScrollBar, VScrollBar vScrollBar)
        {
            // Shows or hides the custom bars by comparing the outer panel with the data panel.
            // When hidden, the horizontal bar is reset to 0, which repaints from the first
            // building.
            float fltRowHeight = 0;
            // Always 0 here, so the data panel only shrinks by its own top offset and 10 pixels.
            int intRowHeader = 0;

            if (hScrollBar != null)
            {
                // Ten pixels of slack decide when the horizontal bar is needed.
                if (pnlConfig.Width < pnlData.Width + 10)
                {
                    hScrollBar.Visible = true;
                    hScrollBar.Enabled = true;
                }
                else
                {
                    hScrollBar.Visible = false;
                    hScrollBar.Enabled = false;
                    hScrollBar.Value = 0;
                }
            }

            if (vScrollBar != null)
            {
                if (pnlConfig.Height < pnlData.Height)
                {
                    vScrollBar.Visible = true;
                    vScrollBar.Enabled = true;
                }
                else
                {
                    // Only the first DetailDeviceSettingControl in the data panel is checked; the
                    // title strip and other controls are passed over.
                    foreach (Control ctl in pnlData.Controls)
                    {
                        if (ctl is DetailDeviceSettingControl)
                        {
                            DetailDeviceSettingControl detailDeviceSettingCtl = ctl as DetailDeviceSettingControl;
                            // The data panel shrinks to fit the outer panel before the row check.
                            pnlData.Height = pnlConfig.Height - pnlData.Location.Y - intRowHeader - 10;
                            fltRowHeight = detailDeviceSettingCtl.gridViewModel.FltRowHeight;

                            // If all start rows (Maximum times row height) fit, every room is
                            // shown from row 0 and the bar is hidden. Example: Maximum 49 and
                            // 22-pixel rows need 1078 pixels.
                            if (fltRowHeight > 0 && ((vScrollBar.Maximum) * fltRowHeight < pnlData.Height))
                            {
                                this.DisplaylstDetailDevicedgvBuildingData(0);
                                vScrollBar.Visible = false;
                                vScrollBar.Enabled = false;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears any selection present when the form is shown, so no cell looks selected when it
        /// opens.
        /// </summary>
        private void DetailDeviceSettingForm_Shown(object sender, EventArgs e)
        {
            for (int i = 0; i < _lstDetailDeviceSettingModel.Count; i++)
            {
                lstDetailDeviceSettingControl[i].dgvBuildingData.ClearSelection();
            }
        }

        /// <summary>
        /// Only updates _intRoomIndex through the room check; the search button reads it later.
        /// </summary>
        private void cbbRoomSearchDD_TextChanged(object sender, EventArgs e)
        {
            if (CMFunction.CheckSearchRoomContent(cbbRoomSearchDD, ref _intRoomIndex,false) < 0)
            {
                return;
            }
        }
        #endregion
    }
}
