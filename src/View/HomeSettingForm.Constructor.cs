/*
 * Builds the main settings window. The constructor scales the designer layout by an extra factor,
 * wires tooltips and event handlers, resets per-project flags and creates empty model lists. It
 * then starts a BackgroundWorker that runs bw_DoLoadCSV while a modal progress dialog blocks the
 * constructor. When the worker finishes, bw_RunWorkerCompleted reports queued messages and,
 * depending on StartApplicationForm.intButtonPress, either sets up the building presenter or opens
 * AddDeleteDetailDeviceSettingForm and then shows this form modally on tab 4 or 6.
 * InitializeStaticValues resets static state shared across instances, and UpdateRoomFactor derives
 * a power of ten from the largest room count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PCtool.Common;
using PCtool.Model;
using PCtool.Present;
using Microsoft.Win32;
using System.Threading;
using System.Resources;

namespace PCtool.View
{
    /// <summary>
    /// PC Tool Setting GUI main form.
    /// This class manages all tab, data and initializes files.
    /// </summary>
    public partial class HomeSettingForm : Form
    {
        private bool booNeedCleanBackup = false;                                 // is need clean backup CSV files
        private bool booRoomSettingGridViewSelfChange = false;
        private bool booChangeValue = false;                                     // if selected index of dataGridView changed
        private int _intBuildingIndex = 0;                                       // index of building which is selected in dataGridViewBuilding
        private int _intFloorIndex = 0;                                          // index of floor which is selected in dataGridViewRoom
        private int _intRoomIndex = 0;                                           // index of room which is selected in dataGridViewRoom
        public bool booNameChangedSetting = false;
        public bool booNameDeviceSetting = false;
        private bool booRecoverValue = false;
        /// <summary>
        /// Old zoom values are kept as percentages starting at 100, whereas the _fltZoom factors
        /// set in the constructor are fractions, so 100 here corresponds to 1.0 there.
        /// </summary>
        private int _intZoomOldRS = 100;
        private int _intZoomOldDS = 100;
        private int _intZoomOldEQ = 100;
        private int _intZoomOldMS = 100;
        private int _intZoomOldRNS = 100;
        private int _intZoomOldSS = 100;
        private int _intZoomOldLSS = 100;
        private int _intZoomOldLS = 100;
        /// <summary>
        /// Set to 4 by bw_RunWorkerCompleted after the add/delete device dialog returns with any
        /// outcome other than -1, even when tab 6 was selected.
        /// </summary>
        public int intTabIndex = 0;
        /// <summary>
        /// Checked in bw_RunWorkerCompleted: when true on the non-zero intButtonPress path, the
        /// handler returns before the device dialog, so the form is neither shown nor closed from
        /// there.
        /// </summary>
        public bool booErrLoadData = false;
        private int intCanEdit = 0;
        /// <summary>
        /// Extra fraction added on top of each designer size and position: 0 leaves the layout
        /// unchanged, and 0.5 turns a width of 400 into 400 + 200 = 600.
        /// </summary>
        private float fScale = 0f;
        /// <summary>
        /// Screen DPI read from the registry LogPixels value, defaulting to 96; the values 120 and
        /// 144 get hard-coded placements for tableLayoutPanel2.
        /// </summary>
        private int currentDPI = 0;
        private bool booDrawCompleted = true;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor of HomeSettingForm class.
        /// Initialize GUI of HomeSettingForm.
        /// Load data, initialize file and display data.
        /// </summary>
        /// <param name="StartApplicationForm">instance of start application form</param>
        /// <param name="strProjectLoc">project directory</param>
        public HomeSettingForm(StartApplicationForm StartApplicationForm, string strProjectLoc)
        {
            // The start form is kept because the completion handler reads its intButtonPress, and
            // the progress section writes its booInitHomeSettingForm.
            this.StartApplicationForm = StartApplicationForm;
            _loadPrgBar = true;
            _booUp = false;
            intCanEdit = 0;
            // The queue is created before the worker starts; bw_RunWorkerCompleted drains and
            // reports it.
            queHandleMessage = new Queue<int>();
            _strProjectLoc = strProjectLoc;
            // Static lists and flags persist from any earlier instance, so they are cleared only
            // when a new project is being created; otherwise this constructor leaves them as they
            // are.
            if (StartApplicationForm.booCreateProject)
            {
                InitializeStaticValues();
            }
            // Layout is suspended before the designer controls are built, so the many size and
            // position changes below take effect together when layout resumes.
            this.SuspendLayout();
            InitializeComponent();

            // The registry value comes back as an object and is cast to int; 96 is the standard
            // 100 percent DPI and is returned when the value is absent from the key.
            currentDPI = (int)Registry.GetValue("HKEY_CURRENT_USER\\Control Panel\\Desktop", "LogPixels", 96);
            fScale = GetScaling();

            // Each dimension grows by its own value times fScale, so proportions are kept: with
            // fScale 0.25, an 800 by 600 client area becomes 1000 by 750. The minimum size gets
            // the same treatment on the next line.
            ClientSize = new Size(ClientSize.Width + (int)(ClientSize.Width * fScale), ClientSize.Height + (int)(ClientSize.Height * fScale));
            MinimumSize = new Size(MinimumSize.Width + (int)(MinimumSize.Width * fScale), MinimumSize.Height + (int)(MinimumSize.Height * fScale));

            // Both the offset and the size of panel2 are scaled, so the panel moves and grows in
            // step with the form.
            panel2.Location = new Point(panel2.Location.X + (int)(panel2.Location.X * fScale), panel2.Location.Y + (int)(panel2.Location.Y * fScale));
            panel2.Size = new Size(panel2.Size.Width + (int)(panel2.Size.Width * fScale), panel2.Size.Height + (int)(panel2.Size.Height * fScale));

            // The attached progress bar gets the same scaling; its visibility handler is wired
            // near the end of the constructor.
            pgrBarAttached.Location = new Point(pgrBarAttached.Location.X + (int)(pgrBarAttached.Location.X * fScale), pgrBarAttached.Location.Y + (int)(pgrBarAttached.Location.Y * fScale));
            pgrBarAttached.Size = new Size(pgrBarAttached.Width + (int)(pgrBarAttached.Width * fScale), pgrBarAttached.Height + (int)(pgrBarAttached.Height * fScale));

            // The version read from the application config file is appended to the window title in
            // parentheses.
            this.Text = this.Text + " (Ver. " + CMFunction.GetAppVersionFromConfigFile() + ")";

            #region default Tooltip
            // One ToolTip instance serves all step labels and buttons, while grid column headers
            // use HeaderCell.ToolTipText, which needs no ToolTip component.
            ToolTip defaultToolTip = new ToolTip();
            defaultToolTip.SetToolTip(lblNext1, "\"Building Settings\" allows you to input basic information such as\nnumber of floor and maximum number of rooms per floor for each building.");
            defaultToolTip.SetToolTip(nudBuildingNumber, "Up to 6 buildings, \"A\"-\"F\" is given automatically as building name.");
            // Column indexes 0 to 2 must match the designer column order of dgvBuildingSetting:
            // building name, floor count and rooms per floor.
            dgvBuildingSetting.Columns[0].HeaderCell.ToolTipText = "Up to 6 buildings   : building name \"A\"-\"F\"\n7 or more buildings: building number ( 1-99 , 13A)\nFor specific building name, input manually. ";
            dgvBuildingSetting.Columns[1].HeaderCell.ToolTipText = "Input the actual number of floors \nwhether it is residential floor or not.";
            dgvBuildingSetting.Columns[2].HeaderCell.ToolTipText = "Input the maximum number of rooms per floor in the building.";

            defaultToolTip.SetToolTip(lblNext2, "\"Room Settings\" allows you to set up the number of rooms on each floor.");

            defaultToolTip.SetToolTip(lblNext3, "\"Device Settings\" allows you to input the number of devices \nin the system and to set up for each room.");
            // Columns 0 to 3 of the common device grid are lobby station, call centre, IP camera
            // and recorder; column 3 is also set to fill the remaining width further down.
            dgvCommonDeviceSetting.Columns[0].HeaderCell.ToolTipText = "Input the number of lobby station used commonly.";
            dgvCommonDeviceSetting.Columns[1].HeaderCell.ToolTipText = "Input the number of Call Centre used commonly.";
            dgvCommonDeviceSetting.Columns[2].HeaderCell.ToolTipText = "Input the number of IP Camera used commonly.";
            dgvCommonDeviceSetting.Columns[3].HeaderCell.ToolTipText = "Check when there is Network Video Recorder used commonly.";
            dgvControlBoxcheck.Columns[0].HeaderCell.ToolTipText = "Check when a Control Box is used as SIP server.";
            dgvDHCPcheck.Columns[0].HeaderCell.ToolTipText = "Check when DHCP is used (recommended).";
            defaultToolTip.SetToolTip(btnOtherSetting, "When there is Door Station or SIP phone for common use, set up from here.\n<NOTE>\n-\"Door Station 1\" calls Call Centre.\n-SIP phone set up in \"Other Device\" cannot be called from each room.");
            defaultToolTip.SetToolTip(lblNext5, "\"Name Settings\" allows you to put a room number or name of the device.");
            defaultToolTip.SetToolTip(lblNext6, "\"Sensor Settings\" allows you to set up sensors connected to Room Monitors. \nCommon setting for all monitors in the building and individual setting for each monitor are available.");
            defaultToolTip.SetToolTip(lblNext7, "\"Monitor Setting\" allows you to select the devices to connect Room Monitor. \nCommon setting for all monitors in the building and individual setting for each monitor are available.");
            defaultToolTip.SetToolTip(lblNext8, "\"Lobby Settings\" allows you to select the devices to connect Lobby Station.");
            defaultToolTip.SetToolTip(lblNext9, "\"Language Settings\" allows you to select a language for Lobby Station and Room Monitor.\nIndividual language setting is also possible from each Lobby Station or Room Monitor.");
            #endregion

            // Double buffering reduces flicker while the many resized controls repaint.
            this.DoubleBuffered = true;
            // The design baseline is declared as 96 DPI with Dpi scale mode before layout resumes.
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            // ResumeLayout(false) skips the immediate layout pass; the explicit PerformLayout call
            // then lays everything out once.
            this.ResumeLayout(false);
            this.PerformLayout();

            // The lists for equipment added through the add/delete dialog start empty for each
            // form instance and are later passed to AddDeleteDetailDeviceSettingForm.
            lstAddCommonEquipmentSettingModel = new List<EquipmentSettingModel>();
            lstAddEquipmentSettingModel = new List<List<EquipmentSettingModel>>();

            // Every screen-creation and CSV-write flag starts false; the completion handler turns
            // selected ones on according to how the add/delete dialog closed.
            booCreateRoomSetting = false;
            booCreateDeviceSetting = false;
            booCreateLobbyServerSetting = false;
            booCreateRoomNameSetting = false;
            booCreateEquipmentSetting = false;
            booCreateSensorSetting = false;
            booCreateMonitorSetting = false;
            booCreateLobbySetting = false;
            booCreateControlBoxDHCPLanguage = false;
            booWriteCSVBuildingSetting = false;
            booWriteCSVRoomSetting = false;
            booWriteCSVDeviceBuildingSetting = false;
            booWriteCSVDeviceRoomSetting = false;
            booWriteCSVLobbyServerSetting = false;
            booWriteCSVRoomNameSetting = false;
            booWriteCSVEquipmentSetting = false;
            booWriteCSVSensorAlarmSetting = false;
            booWriteCSVSensorARMSetting = false;
            booWriteCSVSensorCallAheadSetting = false;
            booWriteCSVMonitorCallCenterSetting = false;
            booWriteCSVMonitorLobbyDoorSetting = false;
            booWriteCSVMonitorIPCSetting = false;
            booWriteCSVMonitorRoomMonitorSetting = false;
            booWriteCSVReceptionCallLobbySetting = false;
            booWriteCSVCallCenterLobbySetting = false;
            booWriteCSVRoomBuildingLobbySetting = false;
            booWriteCSVCallCenterForDoorSetting = false;
            booWriteCSVRoomCallingForDoorSetting = false;

            #region init SettingTabControl
            // With Dock set to Fill, docking recomputes the bounds at the next layout, so the
            // location and sizes given here do not decide the final placement.
            SettingTabControl.Location = new Point(0, 35);
            SettingTabControl.Size = new Size(1147, 570);
            SettingTabControl.Dock = DockStyle.Fill;
            SettingTabControl.Size = new Size(SettingTabControl.Width + (int)(SettingTabControl.Width * fScale), SettingTabControl.Height + (int)(SettingTabControl.Height * fScale));
            SettingTabControl.ItemSize = new Size(0, 0);
            #endregion

            #region init tableLayoutPanel
            // The X offset is scaled like the other controls and Y is pinned to 0. For 144 and 120
            // DPI, the scaled X is replaced by fixed positions; any other DPI keeps the scaled
            // value.
            tableLayoutPanel2.Location = new Point(tableLayoutPanel2.Location.X + (int)(tableLayoutPanel2.Location.X * fScale), 0);
            if (currentDPI == 144)
            {
                tableLayoutPanel2.Location = new Point(755, 0);
            }
            else if (currentDPI == 120)
            {
                tableLayoutPanel2.Location = new Point(300, 0);
            }
            #endregion

            #region init Device Setting
            // The three device grids are enlarged by fScale. The Control Box and DHCP grids get
            // scaled X offsets but take their Y from dgvCommonDeviceSetting, so all three stay on
            // one row.
            dgvCommonDeviceSetting.Size = new Size(dgvCommonDeviceSetting.Width + (int)(dgvCommonDeviceSetting.Width * fScale), dgvCommonDeviceSetting.Height + (int)(dgvCommonDeviceSetting.Height * fScale));
            dgvControlBoxcheck.Size = new Size(dgvControlBoxcheck.Width + (int)(dgvControlBoxcheck.Width * fScale), dgvControlBoxcheck.Height + (int)(dgvControlBoxcheck.Height * fScale));
            dgvDHCPcheck.Size = new Size(dgvDHCPcheck.Width + (int)(dgvDHCPcheck.Width * fScale), dgvDHCPcheck.Height + (int)(dgvDHCPcheck.Height * fScale));
            dgvControlBoxcheck.Location = new Point(dgvControlBoxcheck.Location.X + (int)(dgvControlBoxcheck.Location.X * fScale), dgvCommonDeviceSetting.Location.Y);
            dgvDHCPcheck.Location = new Point(dgvDHCPcheck.Location.X + (int)(dgvDHCPcheck.Location.X * fScale), dgvCommonDeviceSetting.Location.Y);
            btnOtherSetting.Location = new Point(btnOtherSetting.Location.X + (int)(btnOtherSetting.Location.X * fScale), btnOtherSetting.Location.Y + (int)(btnOtherSetting.Location.Y * fScale));
            #endregion

            #region init tab number
            // The nine step labels are kept in step order, so an entry can be picked by step
            // index.
            _lstTabNext = new List<Label>();
            _lstTabNext.Add(lblNext1);
            _lstTabNext.Add(lblNext2);
            _lstTabNext.Add(lblNext3);
            _lstTabNext.Add(lblNext4);
            _lstTabNext.Add(lblNext5);
            _lstTabNext.Add(lblNext6);
            _lstTabNext.Add(lblNext7);
            _lstTabNext.Add(lblNext8);
            _lstTabNext.Add(lblNext9);
            // The first step is shown in bold white as the current step, and every later step
            // starts GreenYellow.
            _lstTabNext[0].Font = new Font(_lstTabNext[0].Font.FontFamily, _lstTabNext[0].Font.Size, FontStyle.Bold);
            _lstTabNext[0].ForeColor = Color.White;
            for (int i = 1; i < _lstTabNext.Count; i++)
            {
                _lstTabNext[i].ForeColor = Color.GreenYellow;
            }
            #endregion

            #region init button Back and button Next
            // Back starts disabled, since the first step has no step before it.
            btnBack.Enabled = false;
            #endregion

            #region init Zoom
            // Zoom factors are stored as fractions, so 100f / 100 gives 1.0 (no zoom) for each
            // screen's current and previous zoom.
            _fltPreZoomRS = 100f / 100;
            _fltZoomRS = 100f / 100;
            _fltPreZoomDS = 100f / 100;
            _fltZoomDS = 100f / 100;
            _fltPreZoomEQ = 100f / 100;
            _fltZoomEQ = 100f / 100;
            _fltPreZoomRNS = 100f / 100;
            _fltZoomRNS = 100f / 100;
            _fltPreZoomSS = 100f / 100;
            _fltZoomSS = 100f / 100;
            _fltPreZoomMS = 100f / 100;
            _fltZoomMS = 100f / 100;
            _fltPreZoomSS = 100f / 100;
            _fltZoomSS = 100f / 100;
            _fltPreZoomLS = 100f / 100;
            _fltZoomLS = 100f / 100;
            _fltPreZoomLSS = 100f / 100;
            _fltZoomLSS = 100f / 100;
            #endregion

            #region init Language Settings
            // Selecting index 0 gives the language combo a defined value; the combo must already
            // hold at least one item, or this assignment throws.
            cbbLanguageSetting.SelectedIndex = 0;
            #endregion

            #region add event handle function
            // The tab control's DrawItem event is routed to the form's own
            // SettingTabControl_DrawItem handler.
            SettingTabControl.DrawItem += new DrawItemEventHandler(SettingTabControl_DrawItem);

            // The building grid and common device grid share the static key, leave and
            // editing-control handlers in CMFunction, so input rules for them live in one place.
            // The two checkbox grids get only the Leave handler.
            dgvBuildingSetting.KeyDown += new KeyEventHandler(CMFunction.dgvBuildingData_KeyDown);
            dgvBuildingSetting.Leave += new EventHandler(CMFunction.dgvBuildingData_Leave);
            dgvBuildingSetting.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(CMFunction.dgvBuildingData_EditingControlShowing);
            dgvCommonDeviceSetting.KeyDown += new KeyEventHandler(CMFunction.dgvBuildingData_KeyDown);
            dgvCommonDeviceSetting.CellPainting += new DataGridViewCellPaintingEventHandler(CMFunction.dgvBuildingData_CellPainting);
            dgvCommonDeviceSetting.Leave += new EventHandler(CMFunction.dgvBuildingData_Leave);
            dgvCommonDeviceSetting.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(CMFunction.dgvBuildingData_EditingControlShowing);
            dgvControlBoxcheck.Leave += new EventHandler(CMFunction.dgvBuildingData_Leave);
            dgvDHCPcheck.Leave += new EventHandler(CMFunction.dgvBuildingData_Leave);

            pnlSensorSettingConfig.MouseWheel += new MouseEventHandler(pnlSensorSettingConfig_MouseWheel);
            pnlMonitorSettingConfig.MouseWheel += new MouseEventHandler(pnlMonitorSettingConfig_MouseWheel);
            #endregion

            #region rearrange dataGridView
            dgvCommonDeviceSetting.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            #endregion

            #region add event in nudZooms
            // The zoom up-down controls share CMFunction.nudZoom_KeyDown for keyboard input.
            nudZoomRS.KeyDown += new KeyEventHandler(CMFunction.nudZoom_KeyDown);
            nudZoomDS.KeyDown += new KeyEventHandler(CMFunction.nudZoom_KeyDown);
            nudZoomRNS.KeyDown += new KeyEventHandler(CMFunction.nudZoom_KeyDown);
            nudZoomSS.KeyDown += new KeyEventHandler(CMFunction.nudZoom_KeyDown);
            nudZoomMS.KeyDown += new KeyEventHandler(CMFunction.nudZoom_KeyDown);
            nudZoomLS.KeyDown += new KeyEventHandler(CMFunction.nudZoom_KeyDown);
            #endregion

            #region Init Change Value Csv File
            // All NewOrImport flags start true. After the add/delete dialog, bw_RunWorkerCompleted
            // sets a subset back to false. On the first-step path, if
            // booNewOrImportBuildingSetting is false by the time loading ends, the loaded building
            // count is copied into nudBuildingNumber.
            booNewOrImportBuildingSetting = true;
            booNewOrImportRoomSetting = true;
            booNewOrImportDeviceSetting = true;
            booNewOrImportBuildingDeviceSetting = true;
            booNewOrImportOtherBuildingDeviceSetting = true;
            booNewOrImportDetailDeviceSensorSetting = true;
            booNewOrImportDetailDeviceMonitorSetting = true;
            booNewOrImportLobbyServerSetting = true;
            booNewOrImportRoomNameSetting = true;
            booNewOrImportEquipmentSetting = true;
            booNewOrImportAlarmSetting = true;
            booNewOrImportARMSetting = true;
            booNewOrImportCallReactionAheadDataSetting = true;
            booNewOrImportCallCenterSetting = true;
            booNewOrImportLobbyDoorSetting = true;
            booNewOrImportIPCSetting = true;
            booNewOrImportRoomBuildingSetting = true;
            booNewOrImportReceptionCallLobbySetting = true;
            booNewOrImportCallCenterLobbySetting = true;
            booNewOrImportRoomLSCallSetting = true;
            booNewOrImportControlBoxDHCPLanguage = true;
            booNewOrImportCallCenterForDoor = true;
            booNewOrImportRoomCallingForDoor = true;
            #endregion

            #region init panel scrollbar
            // Turning AutoScroll off, zeroing and disabling the horizontal bar, then turning
            // AutoScroll back on is the common WinForms sequence for a panel that scrolls only
            // vertically.
            pnlMonitorSettingConfig.AutoScroll = false;
            pnlMonitorSettingConfig.HorizontalScroll.Maximum = 0;
            pnlMonitorSettingConfig.HorizontalScroll.Enabled = false;
            pnlMonitorSettingConfig.AutoScroll = true;
            pnlSensorSettingConfig.AutoScroll = false;
            pnlSensorSettingConfig.HorizontalScroll.Maximum = 0;
            pnlSensorSettingConfig.HorizontalScroll.Enabled = false;
            pnlSensorSettingConfig.AutoScroll = true;
            #endregion

            #region init sig list
            // Every model list is created empty here, before the background worker starts, so the
            // load handler and later presenters receive non-null instances.
            lstBuildingSettingModel = new List<BuildingSettingModel>();
            lstRoomSettingModel = new List<List<RoomSettingModel>>();
            lstDeviceSettingModel = new List<List<List<DeviceSettingModel>>>();
            lstRoomNameSettingModel = new List<List<List<RoomNameSettingModel>>>();
            lstDetailDeviceSettingModel = new List<List<List<DetailDeviceSettingModel>>>();
            commonDeviceSettingModel = new BuildingDeviceSettingModel();
            lstBuildingDeviceSettingModel = new List<BuildingDeviceSettingModel>();
            otherCommonDeviceSettingModel = new OtherBuildingDeviceSettingModel();
            lstOtherBuildingDeviceSettingModel = new List<OtherBuildingDeviceSettingModel>();
            lstCommonLobbyServerSettingModel = new List<LobbyServerSettingModel>();
            lstLobbyServerSettingModel = new List<List<LobbyServerSettingModel>>();
            lstCommonEquipmentSettingModel = new List<EquipmentSettingModel>();
            lstEquipmentSettingModel = new List<List<EquipmentSettingModel>>();
            lstAlarmSettingModel = new List<List<AlarmSettingModel>>();
            lstARMSettingModel = new List<List<ARMSettingModel>>();
            lstCallOfSensorReactionAheadSettingModel = new List<List<CallOfSensorReactionAheadSettingModel>>();
            lstCallCenterSettingModel = new List<List<CallCenterSettingModel>>();
            lstLobbyDoorSettingModel = new List<List<LobbyDoorSettingModel>>();
            lstIPCSettingModel = new List<List<IPCSettingModel>>();
            lstRoomMonitorSettingModel = new List<List<RoomMonitorSettingModel>>();
            lstReceptionCallLobbySettingModel = new List<ReceptionCallLobbySettingModel>();
            lstCallCenterRegisterLobbySettingModel = new List<CallCenterRegisterLobbySettingModel>();
            lstRoomBuildingLobbyCallSettingModel = new List<RoomBuildingLobbyCallSettingModel>();
            controlBoxDHCPLanguageSettingModel = new ControlBoxDHCPLanguageSettingModel();
            lstCallCenterForDoorStationModel = new List<CallCenterForDoorStationModel>();
            lstRoomCallingForDoorStationModel = new List<RoomCallingForDoorStationModel>();
            lstSubMonitorSettingModel = new List<SubMonitorSettingModel>();
            #endregion

            #region init Prgb bar
            // The visibility handler is attached before loading starts. The completion handler
            // also calls it directly with null arguments, so it must accept a null sender and
            // args.
            pgrBarAttached.VisibleChanged += new EventHandler(pgrBarAttached_VisibleChanged);
            // The progress dialog is passed to the worker as its argument, so the load handler can
            // reach it.
            ProgressBar pgrDialog = new ProgressBar("Initiating data...");
            pgrDialog.UpdateProgress(0);

            // The worker is started from the constructor's thread, so RunWorkerCompleted is raised
            // back on that thread's synchronization context; this lets the completion handler
            // touch controls and open dialogs.
            BackgroundWorker aWorker = new BackgroundWorker();
            aWorker.WorkerReportsProgress = true;
            aWorker.WorkerSupportsCancellation = true;
            aWorker.DoWork += new DoWorkEventHandler(bw_DoLoadCSV);
            aWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            aWorker.RunWorkerAsync(pgrDialog);
            // Under a unit test no dialog is shown, so the constructor returns without waiting for
            // loading to finish.
            if (!UnitTestDetector.IsRunningInUnitTest)
            {
                if (_loadPrgBar)
                {
                    // ShowDialog blocks the constructor until the progress dialog closes, while
                    // its modal message loop keeps processing UI messages.
                    pgrDialog.ShowDialog();
                    // The start form is first told that initialization succeeded; the flag is
                    // withdrawn if the dialog closed without BooCompleted set.
                    StartApplicationForm.booInitHomeSettingForm = true;
                    if (!pgrDialog.BooCompleted)
                    {
                        StartApplicationForm.booInitHomeSettingForm = false;
                    }
                }
            }
            #endregion
        }
        #region Function Init

        /// <summary>
        /// Clear the list and set it to null.
        /// </summary>
        /// <param name="list">list to reset</param>
        private static void InitializeList<T>(ref List<T> list)
        {
            // A null list is left as it is. Otherwise the list object is emptied, which also
            // empties it for any other reference to the same object, and then the caller's
            // variable is set to null through ref.
            if (list != null)
            {
                list.Clear();
                list = null;
            }
        }

        /// <summary>
        /// Init static values in class when create new project.
        /// </summary>
        public static void InitializeStaticValues()
        {
            // These members are static, so values from a previous project would otherwise carry
            // into the next form instance. After this call the listed lists are null rather than
            // empty, and code must create them again before adding to them.
            intAbnormalClose = 0;
            boolCheckChangeValueLobbyDoor = false;
            booCheckChangeValueIPC = false;
            booCheckChangeValueCallCenter = false;
            booFromAddDelete = false;
            strLobbyServerName = string.Empty;
            booReSettingSensor = false;
            booReSettingLobbyDoor = false;
            booReSettingMonitor = false;
            InitializeList(ref lstRoomSettingTitleControl);
            InitializeList(ref lstRoomSettingControl);
            InitializeList(ref lstDeviceSettingTitleControl);
            InitializeList(ref lstDeviceSettingControl);
            InitializeList(ref lstRoomNameSettingTitleControl);
            InitializeList(ref lstRoomNameSettingControl);
            InitializeList(ref lstSensorSettingTitleControl);
            InitializeList(ref lstSensorSettingControl);
            InitializeList(ref lstLobbyServerSettingTitleControl);
            InitializeList(ref lstLobbyServerSettingControl);
            InitializeList(ref lstEquipmentSettingTitleControl);
            InitializeList(ref lstEquipmentSettingControl);
            InitializeList(ref lstMonitorSettingTitleControl);
            InitializeList(ref lstMonitorSettingControl);
            InitializeList(ref lstBuildingSettingModel);
            InitializeList(ref lstCommonLobbyServerSettingModel);
            InitializeList(ref lstLobbyServerSettingModel);
            InitializeList(ref lstAddCommonEquipmentSettingModelPre);
            InitializeList(ref lstAddEquipmentSettingModelPre);
            InitializeList(ref lstReSettingIPCSettingModel);
            InitializeList(ref _lstLobbyDoorSettingModelPre);
            InitializeList(ref _lstCallCenterSettingModelPre);
            InitializeList(ref _lstCallOfSensorReactionAheadSettingModelPre);
            InitializeList(ref _lstIPCSettingModelPre);
            InitializeList(ref _lstDetailDeviceSettingModelPre);
            InitializeList(ref _lstReceptionCallLobbySettingModelPre);
            InitializeList(ref _lstCallCenterRegisterLobbySettingModelPre);
            InitializeList(ref _lstRoomBuildingLobbyCallSettingModelPre);
            InitializeList(ref _lstCallCenterForDoorStationModelPre);
            InitializeList(ref _lstRoomCallingForDoorStationModelPre);
        }

        /// <summary>
        /// Update max scale factor of the room num.
        /// </summary>
        /// <returns>max scale factor of the room num</returns>
        public int UpdateRoomFactor()
        {
            // Finds the largest IntRoom across every inner list, then returns the smallest power
            // of ten above it, but never less than 100. lstRoomSettingModel[0][0] must exist, or
            // the first read throws.
            int intFloorFactor = 1;
            int intMaxRoom = lstRoomSettingModel[0][0].IntRoom;
            for (int i = 0; i < lstRoomSettingModel.Count; i++)
            {
                for (int j = 0; j < lstRoomSettingModel[i].Count; j++)
                {
                    if (intMaxRoom < lstRoomSettingModel[i][j].IntRoom)
                    {
                        intMaxRoom = lstRoomSettingModel[i][j].IntRoom;
                    }
                }
            }
            // Each pass drops one decimal digit and multiplies the factor by 10. With a maximum of
            // 45: 4 then 0, giving a factor of 100. With 120: 12, 1, 0, giving 1000. An exact 100
            // also gives 1000.
            do
            {
                intMaxRoom = intMaxRoom / 10;
                intFloorFactor = intFloorFactor * 10;
            } while (intMaxRoom != 0);
            // A single-digit maximum, including 0, leaves the factor at 10, which is raised to
            // 100; so a maximum of 8 rooms gives 100.
            if (intFloorFactor == 10)
            {
                intFloorFactor = 100;
            }
            return intFloorFactor;
        }

        /// <summary>
        /// When loading data has finished, show the next stage.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The whole queue is handed to CMFunction.HandleResultMultiError on each pass. Outside
            // unit tests nothing else here dequeues, so the while loop ends only when that call
            // removes entries.
            if (queHandleMessage != null && queHandleMessage.Count > 0)
            {
                while (queHandleMessage.Count > 0)
                {
                    if (!UnitTestDetector.IsRunningInUnitTest)
                    {
                        CMFunction.HandleResultMultiError(queHandleMessage, string.Empty);
                    }
                    else
                    {
                        // In a unit test each message is discarded without showing anything.
                        queHandleMessage.Dequeue();
                    }
                }
            }

            #region Show NextStage Component
            // An intButtonPress of 0 only sets up the building presenter. Any other value goes
            // through the add/delete device dialog and then shows this form on a later tab.
            if (this.StartApplicationForm.intButtonPress == 0)
            {
                preBuildingDataPresent = new BuildingDataPresent(this, lstBuildingSettingModel);
                if (!booNewOrImportBuildingSetting)
                {
                    nudBuildingNumber.Value = lstBuildingSettingModel.Count();
                }
                // Room settings are marked for creation; this branch does not show or close the
                // form itself.
                booCreateRoomSetting = true;
            }
            else
            {
                // A load error ends the handler here: the device dialog is not opened, and the
                // form is neither shown nor closed by this code.
                if (booErrLoadData)
                {
                    return;
                }

                #region define AddDeleteDetailDeviceSettingForm
                // The form's own list instances are passed to the dialog. After the dialog closes,
                // intAbnormalClose is read to choose the next step.
                AddDeleteDetailDeviceSettingForm AddDeleteDetailDeviceSettingForm = new AddDeleteDetailDeviceSettingForm(this,
                                                                                                                        lstRoomSettingModel,
                                                                                                                        lstDeviceSettingModel,
                                                                                                                        lstDetailDeviceSettingModel,
                                                                                                                        commonDeviceSettingModel,
                                                                                                                        lstBuildingDeviceSettingModel,
                                                                                                                        otherCommonDeviceSettingModel,
                                                                                                                        lstOtherBuildingDeviceSettingModel,
                                                                                                                        lstCommonEquipmentSettingModel,
                                                                                                                        lstEquipmentSettingModel,
                                                                                                                        lstAddCommonEquipmentSettingModel,
                                                                                                                        lstAddEquipmentSettingModel,
                                                                                                                        lstSubMonitorSettingModel);
                // The dialog is shown modally with this form as owner, so the handler waits here
                // until it closes.
                AddDeleteDetailDeviceSettingForm.ShowDialog(this);
                #endregion

                // A value of -1 closes this form. A value of 1 goes on to tab 6, and every other
                // value, including 0, stays on tab 4.
                if (intAbnormalClose != -1)
                {
                    booNewOrImportDetailDeviceSensorSetting = true;
                    UpdateLobbyServerSetting();
        
                    booFromAddDelete = true;

                    #region goto Name Settings
                    // Tab 4 is selected first; the branch for intAbnormalClose 1 below moves on to
                    // tab 6.
                    SettingTabControl.SelectedIndex = 4;

                    #region Create RoomName and Equipment Setting screen for LobbyServer
                    booCreateRoomNameSetting = true;
                    booCreateEquipmentSetting = true;
                    booNewOrImportRoomNameSetting = false;
                    booNewOrImportEquipmentSetting = false;
                    #endregion

                    //delete when click back button, cleanup detail setting csv file
                    booNeedCleanBackup = false;

                    // This presenter is built from the device, alarm and ARM lists. On the
                    // intAbnormalClose 1 path it is replaced by one built from the call centre,
                    // lobby door and IP camera lists.
                    preDetailDeviceDataPresent = new DetailDeviceDataPresent(this,
                                                                             lstDeviceSettingModel,
                                                                             lstAlarmSettingModel,
                                                                             lstARMSettingModel,
                                                                             lstDetailDeviceSettingModel);

                    if (intAbnormalClose == 1)
                    {
                        #region goto Sensor Settings
                        // Tab 6 replaces tab 4, and the sensor, monitor and lobby screens are
                        // marked for creation. Most NewOrImport flags are cleared, while
                        // booNewOrImportLobbyServerSetting is set to true.
                        SettingTabControl.SelectedIndex = 6;
                        booCreateSensorSetting = true;
                        booCreateMonitorSetting = true;
                        booCreateLobbySetting = true;
                        booWriteCSVDeviceBuildingSetting = true;
                        booNewOrImportLobbyServerSetting = true;
                        booNewOrImportAlarmSetting = false;
                        booNewOrImportARMSetting = false;
                        booNewOrImportCallReactionAheadDataSetting = false;
                        booNewOrImportCallCenterSetting = false;
                        booNewOrImportLobbyDoorSetting = false;
                        booNewOrImportIPCSetting = false;
                        booNewOrImportRoomBuildingSetting = false;
                        booNewOrImportDetailDeviceSensorSetting = false;
                        booNewOrImportReceptionCallLobbySetting = false;
                        booNewOrImportCallCenterLobbySetting = false;
                        booNewOrImportRoomLSCallSetting = false;
                        booNewOrImportCallCenterForDoor = false;
                        booNewOrImportRoomCallingForDoor = false;
                        booWriteCSVDeviceBuildingSetting = true;
                        booWriteCSVDeviceRoomSetting = true;
                        // The start form's boolUpdateVersion is cleared only on this path.
                        StartApplicationForm.boolUpdateVersion = false;
                        booNewOrImportDetailDeviceMonitorSetting = false;
                        preDetailDeviceDataPresent = new DetailDeviceDataPresent(this,
                                                                                 lstDeviceSettingModel,
                                                                                 lstCallCenterSettingModel,
                                                                                 lstLobbyDoorSettingModel,
                                                                                 lstIPCSettingModel,
                                                                                 lstDetailDeviceSettingModel);
                        #endregion
                    }

                    // On both paths that keep the form, every remaining CSV write flag is turned
                    // on.
                    booWriteCSVLobbyServerSetting = true;
                    booWriteCSVRoomNameSetting = true;
                    booWriteCSVEquipmentSetting = true;
                    booWriteCSVSensorAlarmSetting = true;
                    booWriteCSVSensorARMSetting = true;
                    booWriteCSVSensorCallAheadSetting = true;
                    booWriteCSVMonitorCallCenterSetting = true;
                    booWriteCSVMonitorLobbyDoorSetting = true;
                    booWriteCSVMonitorIPCSetting = true;
                    booWriteCSVMonitorRoomMonitorSetting = true;
                    booWriteCSVReceptionCallLobbySetting = true;
                    booWriteCSVCallCenterLobbySetting = true;
                    booWriteCSVRoomBuildingLobbySetting = true;
                    booWriteCSVCallCenterForDoorSetting = true;
                    booWriteCSVRoomCallingForDoorSetting = true;

                    // The outcome code is reset to 0 for a later pass, and intTabIndex records 4
                    // even when tab 6 was selected above.
                    intAbnormalClose = 0;
                    intTabIndex = 4;

                    // The selection-changed handler is called directly with null sender and args,
                    // so its tab setup runs even when the SelectedIndex assignments above raised
                    // no event.
                    SettingTabControl_SelectedIndexChanged(null, null);
                    #endregion

                    #region init progress bar
                    // The progress bar's visibility handler is run by hand, and the bar is reset
                    // to 0 before the form appears.
                    pgrBarAttached_VisibleChanged(null, null);
                    pgrBarAttached.Value = 0;
                    #endregion

                    #region create components
                    // The form shows itself modally from inside the completion handler, and
                    // execution stays here until it closes.
                    this.ShowDialog();
                    #endregion
                }
                else
                {
                    // For -1, the outcome code is reset to 0 and the form closes without being
                    // shown.
                    intAbnormalClose = 0;
                    this.Close();
                }
            }
            #endregion
        }
        #endregion
    }
}
