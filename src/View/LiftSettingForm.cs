/*
 * Edits a project's lift settings on three tab pages. Each page has its own presenter, built with
 * a reference to this form. LoadLiftSettingForCurrentProject must run first: it builds the model
 * and one lift table per building. After that, ShowTab alone switches pages, loading a fresh copy
 * of the model into that page's presenter. Every handler that leaves a page calls SyncCurrentTab
 * before anything reloads a copy, so edits reach the model in order. While ShowTab runs, the
 * booShowingTab flag lets the tab control change page and silences the scroll, zoom and resize
 * handlers that its own resets fire.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PCtool.Common;
using PCtool.Model;
using PCtool.Present;

namespace PCtool.View
{
    /// <summary>
    /// Lift settings of the current project in three pages: lifts per building, lifts per lobby
    /// and floors per room. Each page's presenter edits its own copy of liftSettingDataModel;
    /// Back, Next and OK copy it back, and OK saves the model to the project's lift files.
    /// </summary>
    public class LiftSettingForm : Form
    {
        /// <summary>
        /// Null until LoadLiftSettingForCurrentProject runs. Each call there replaces it with a new
        /// instance, even when a CSV read fails.
        /// </summary>
        public BuildingLiftSettingDataModel liftSettingDataModel;
        /// <summary>
        /// One lift table and name label per building, Common included. They are added when a
        /// project with more buildings is loaded.
        /// </summary>
        public List<LiftConfigControl> lstLiftConfigControl = new List<LiftConfigControl>();
        /// <summary>
        /// Parallel to lstLiftConfigControl: both grow together in
        /// LoadLiftSettingForCurrentProject, so index i is the same building's table and label in
        /// each.
        /// </summary>
        public List<Label> lstBuildingName = new List<Label>();
        /// <summary>
        /// The lobby and room pools are filled in the constructor, before the presenters subscribe
        /// to every control: the lobby presenter reads all NUM_CONTROL_TO_DRAW slots, and the room
        /// presenter takes one slot per building shown.
        /// </summary>
        public LiftLobbyConnectionControl[] arrayLiftLobbyConnectionControl = new LiftLobbyConnectionControl[LiftLobbyConnectionDataPresent.NUM_CONTROL_TO_DRAW];
        public Label[] arrayBuildingNameLobbyLift = new Label[LiftLobbyConnectionDataPresent.NUM_CONTROL_TO_DRAW];
        /// <summary>
        /// One slot more than CMConstant.MAX_NUMBER_BUILDING, and arrayOfLableBuildingName uses the
        /// same index for the matching name label.
        /// </summary>
        public LiftSettingRoomAllLiftControl[] arrayOfLiftSettingRoomAllLiftControl = new LiftSettingRoomAllLiftControl[CMConstant.MAX_NUMBER_BUILDING + 1];
        public Label[] arrayOfLableBuildingName = new Label[CMConstant.MAX_NUMBER_BUILDING + 1];
        public Panel pnlLiftConfig;
        public HScrollBar hScrollBar1;
        public VScrollBar vScrollBar1;
        public Panel pnlLiftSettingLiftLobby;
        public HScrollBar hScrollBarLiftLobby;
        public VScrollBar vScrollBarLiftLobby;
        public Panel pnlLiftSettingEachFloor;
        public HScrollBar hScrollBarLiftSettingEachRoom;
        public VScrollBar vScrollBarDevicesSetting;
        private TabControl tabLift;
        private TabPage tabLiftConfig;
        private TabPage tabLiftLobby;
        private TabPage tabLiftSetting;
        private Label lblZoom;
        private NumericUpDown nudZoom;
        private Label lblBuildingSearch;
        private Label lblFloorSearch;
        private Label lblRoomSearch;
        private ComboBox cbbBuildingSearch;
        private ComboBox cbbFloorSearch;
        private ComboBox cbbRoomSearch;
        private Button btnSearch;
        private Button btnLiftDetailSetting;
        private Button btnBack;
        private Button btnNext;
        private Button btnOK;
        private Button btnCancel;
        private LiftConfigPresent liftConfigPresent;
        private LiftLobbyConnectionDataPresent liftLobbyConnectionDataPresent;
        private LiftSettingEachRoomDataPresent liftSettingEachRoomDataPresent;
        /// <summary>
        /// Set while ShowTab redraws a page; scroll, zoom and tab events are ignored meanwhile.
        /// </summary>
        private bool booShowingTab;

        /// <summary>
        /// The project path is taken from StartApplicationForm.strCurProjectPath when data is
        /// loaded, so the two arguments are not kept.
        /// </summary>
        public LiftSettingForm(StartApplicationForm frmStartApplicationForm, string strProjectFolder)
        {
            InitializeComponent();
            // The field initializers only sized these arrays, with null entries, and each slot
            // gets its control here.
            for (int i = 0; i < arrayLiftLobbyConnectionControl.Length; i++)
            {
                arrayLiftLobbyConnectionControl[i] = new LiftLobbyConnectionControl();
                arrayBuildingNameLobbyLift[i] = new Label();
            }
            for (int i = 0; i < arrayOfLiftSettingRoomAllLiftControl.Length; i++)
            {
                arrayOfLiftSettingRoomAllLiftControl[i] = new LiftSettingRoomAllLiftControl();
                arrayOfLableBuildingName[i] = new Label();
            }
            liftConfigPresent = new LiftConfigPresent(this);
            liftLobbyConnectionDataPresent = new LiftLobbyConnectionDataPresent(this);
            liftSettingEachRoomDataPresent = new LiftSettingEachRoomDataPresent(this);
            // A resize redraws the page shown, the same as a zoom change.
            SizeChanged += nudZoom_ValueChanged;
        }

        /// <summary>
        /// Builds liftSettingDataModel from the project's building, room and device-name CSV files
        /// and the lift files saved before. Until step 1 has written Building_Settings.csv the
        /// model stays empty; a later read error is reported.
        /// </summary>
        public void LoadLiftSettingForCurrentProject()
        {
            List<BuildingSettingModel> lstBuildingSettingModel = new List<BuildingSettingModel>();
            List<List<List<DeviceSettingModel>>> lstDeviceSettingModel = new List<List<List<DeviceSettingModel>>>();
            List<EquipmentSettingModel> lstCommonEquipmentSettingModel = new List<EquipmentSettingModel>();
            List<List<EquipmentSettingModel>> lstEquipmentSettingModel = new List<List<EquipmentSettingModel>>();
            CSVPresent csvPresent = new CSVPresent();
            int intResult = csvPresent.ReadBuildingSettingData(ref lstBuildingSettingModel);
            // A failed building read skips the other reads and is not passed to HandleResult,
            // leaving intResult nonzero.
            if (intResult == 0)
            {
                // Each later read runs only while every earlier one returned 0, so intResult holds
                // the first failing code and HandleResult reports it once.
                intResult = csvPresent.ReadDeviceSettingData(ref lstDeviceSettingModel);
                if (intResult == 0)
                    intResult = csvPresent.ReadCommonEquipmentSettingData(ref lstCommonEquipmentSettingModel);
                if (intResult == 0)
                    intResult = csvPresent.ReadEquipmentSettingData(ref lstEquipmentSettingModel);
                if (intResult != 0)
                    CMFunction.HandleResult(intResult, string.Empty);
            }
            // The model is built even after a failure, from whatever the lists hold, so the field
            // never keeps the previous project's data.
            liftSettingDataModel = new BuildingLiftSettingDataModel(lstBuildingSettingModel, lstDeviceSettingModel, lstCommonEquipmentSettingModel, lstEquipmentSettingModel);
            // On any failure the saved lift files are not read and no tables are added.
            if (intResult != 0)
                return;
            liftSettingDataModel.LoadStoredData(null);
            // Tables are only added, never removed. With 3 buildings the list grows to 3; a later
            // project with 2 keeps all 3, and ShowTab clears the spare one's BuildingName.
            while (lstLiftConfigControl.Count < liftSettingDataModel.mapBuildingLiftSettingCurrentProject.Count)
            {
                LiftConfigControl liftConfigControl = new LiftConfigControl();
                // Handlers are attached once, when a table is created, so loading again does not
                // subscribe them twice.
                liftConfigControl.GridView_CellEnter += liftConfigPresent.DataGridViewLift_CellEnter;
                // A new lift count may change the longest lift list, which sets the vertical bar's
                // range.
                liftConfigControl.NumberOfLift_ValueChange += (sender, e) => UpdateLiftConfigScrollBars();
                lstLiftConfigControl.Add(liftConfigControl);
                lstBuildingName.Add(new Label());
            }
        }

        /// <summary>
        /// Call after LoadLiftSettingForCurrentProject and before showing the form.
        /// </summary>
        public void StartLiftSettingAtFirstScreen()
        {
            // Page 1 starts at the first building and row, at zoom 100.
            ShowTab(CMConstant.LIFT_CONFIG_TAB_INDEX);
        }

        /// <summary>
        /// Shows a page with a fresh copy of liftSettingDataModel, at 100 percent and scrolled to
        /// the start.
        /// </summary>
        private void ShowTab(int intTabIndex)
        {
            // Must be set before SelectedIndex changes: the Selecting handler cancels every page
            // change while the flag is false. The flag also makes the zoom and scroll handlers
            // return when the resets below fire them, so each page is drawn once.
            booShowingTab = true;
            tabLift.SelectedIndex = intTabIndex;
            nudZoom.Value = 100;
            // Reset for every page, because the lobby panel keeps its scroll position while
            // another page is shown.
            pnlLiftSettingLiftLobby.AutoScrollPosition = Point.Empty;
            switch (intTabIndex)
            {
                case CMConstant.LIFT_CONFIG_TAB_INDEX:
                    // The bar's ValueChanged handler returns during ShowTab, so the presenter's
                    // row position is set by hand to match.
                    vScrollBar1.Value = 0;
                    liftConfigPresent.currentVScrollBarValue = 0;
                    liftConfigPresent.SyncToTemporaryMemory();
                    // Lift names and tables left from an earlier opening must not be read back:
                    // the presenter skips a table without a building name.
                    LiftConfigControl.UniqueLiftMap.Clear();
                    foreach (LiftConfigControl liftConfigControl in lstLiftConfigControl)
                        liftConfigControl.BuildingName = null;
                    // Building 0 at zoom 100, matching the values just reset.
                    liftConfigPresent.DrawUI(0, 100);
                    UpdateLiftConfigScrollBars();
                    break;
                case CMConstant.LIFT_LOBBY_TAB_INDEX:
                    liftLobbyConnectionDataPresent.SyncToTemporaryMemory();
                    liftLobbyConnectionDataPresent.DrawUI(100);
                    break;
                default:
                    liftSettingEachRoomDataPresent.SyncToTemporaryMemory(true);
                    // Lifts set for the first time get their default rooms here.
                    liftSettingEachRoomDataPresent.UpdateDefaultSetting();
                    liftSettingEachRoomDataPresent.DrawUI(100);
                    // The search lists the buildings that have a table on this page.
                    cbbBuildingSearch.Items.Clear();
                    // Clearing the items sets SelectedIndex to -1, so choosing index 0 below
                    // always raises SelectedIndexChanged, which fills the floor list and then the
                    // room list. Those handlers are not guarded by booShowingTab.
                    foreach (KeyValuePair<string, BuildingLiftDataModel> entry in liftSettingDataModel.mapBuildingLiftSettingCurrentProject)
                        if (entry.Value.NumberOfFloor > 0)
                            cbbBuildingSearch.Items.Add(entry.Key);
                    if (cbbBuildingSearch.Items.Count > 0)
                        cbbBuildingSearch.SelectedIndex = 0;
                    break;
            }
            // On the lift configuration page Back is off. On the room page Next is off, and OK and
            // Lift Detail Setting are on, so the settings can be saved only from the room page.
            btnBack.Enabled = intTabIndex != CMConstant.LIFT_CONFIG_TAB_INDEX;
            btnNext.Enabled = intTabIndex != CMConstant.LIFT_SETTING_TAB_INDEX;
            btnOK.Enabled = btnLiftDetailSetting.Enabled = !btnNext.Enabled;
            booShowingTab = false;
        }

        /// <summary>
        /// Copies the edits of the page shown into liftSettingDataModel.
        /// </summary>
        private void SyncCurrentTab()
        {
            // The default branch covers the room page and any other index, as in ShowTab.
            switch (tabLift.SelectedIndex)
            {
                case CMConstant.LIFT_CONFIG_TAB_INDEX:
                    liftConfigPresent.SyncToPersistentMemory();
                    break;
                case CMConstant.LIFT_LOBBY_TAB_INDEX:
                    liftLobbyConnectionDataPresent.SyncToPersistentMemory();
                    break;
                default:
                    liftSettingEachRoomDataPresent.SyncToPersistentMemory();
                    break;
            }
        }

        /// <summary>
        /// The lift tables scroll one building across and one lift row down per step.
        /// </summary>
        private void UpdateLiftConfigScrollBars()
        {
            int intMaxLift = 0;
            // The longest lift list over every building in the shared static map sets how far the
            // tables scroll down.
            foreach (BuildingLiftDataModel buildingLiftData in LiftConfigControl.mapSetVerScroll.Values)
                intMaxLift = Math.Max(intMaxLift, buildingLiftData.MapLift.Count);
            vScrollBar1.LargeChange = hScrollBar1.LargeChange = 1;
            // With 14 lifts and rowPerDataGrid 10, Maximum is 5, and with LargeChange 1 the bar
            // reaches values 0 to 5. At 10 lifts or fewer, Maximum is clamped at 0 or more and the
            // bar is hidden.
            vScrollBar1.Maximum = Math.Max(0, intMaxLift - liftConfigPresent.rowPerDataGrid + 1);
            vScrollBar1.Visible = intMaxLift > liftConfigPresent.rowPerDataGrid;
            // Each value is the first building drawn. With 4 buildings, Maximum is 3 and the
            // values run from 0 to 3.
            hScrollBar1.Maximum = Math.Max(0, LiftConfigControl.mapSetVerScroll.Count - 1);
            // The bar stays visible while it is away from the first building, even when every
            // table now fits (after zooming out, say), so the view can still return to building 0.
            hScrollBar1.Visible = hScrollBar1.Value > 0 || LiftConfigControl.mapSetVerScroll.Count > liftConfigPresent.NumberOfTablePerScreen;
        }

        /// <summary>
        /// Redraws the page shown at the zoom set.
        /// </summary>
        private void nudZoom_ValueChanged(object sender, EventArgs e)
        {
            if (booShowingTab)
                return;
            // The zoom runs from 50 to 200 percent in steps of 5.
            int intZoom = (int)nudZoom.Value;
            switch (tabLift.SelectedIndex)
            {
                case CMConstant.LIFT_CONFIG_TAB_INDEX:
                    liftConfigPresent.Zoom(intZoom);
                    // Zoom changes how many tables and rows fit on screen, so both bar ranges are
                    // recomputed.
                    UpdateLiftConfigScrollBars();
                    break;
                case CMConstant.LIFT_LOBBY_TAB_INDEX:
                    // The tables are placed from the top of the panel, not of its scrolled view.
                    pnlLiftSettingLiftLobby.AutoScrollPosition = Point.Empty;
                    liftLobbyConnectionDataPresent.Zoom(intZoom);
                    break;
                default:
                    liftSettingEachRoomDataPresent.Zoom(intZoom);
                    break;
            }
        }

        private void hScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            if (booShowingTab)
                return;
            // Every table is hidden first; DrawUI shows those from the new first building on.
            liftConfigPresent.StoreToTempMemory();
            for (int i = 0; i < lstLiftConfigControl.Count; i++)
            {
                lstLiftConfigControl[i].Hide();
                lstBuildingName[i].Hide();
            }
            // This overload takes the first building and the zoom. The vertical handler's overload
            // takes only the row.
            liftConfigPresent.DrawUI(hScrollBar1.Value, (int)nudZoom.Value);
            UpdateLiftConfigScrollBars();
        }

        private void vScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            if (booShowingTab)
                return;
            liftConfigPresent.StoreToTempMemory();
            // Scrolling rows changes neither the lift counts nor the building count, so the bars
            // keep their ranges.
            liftConfigPresent.DrawUI(vScrollBar1.Value);
        }

        private void hScrollBarLiftSettingEachRoom_ValueChanged(object sender, EventArgs e)
        {
            if (!booShowingTab)
                liftSettingEachRoomDataPresent.OnHorizontalScrollMoving(hScrollBarLiftSettingEachRoom.Value);
        }

        private void vScrollBarDevicesSetting_ValueChanged(object sender, EventArgs e)
        {
            if (!booShowingTab)
                liftSettingEachRoomDataPresent.OnVerticalScrollMoving(vScrollBarDevicesSetting.Value);
        }

        /// <summary>
        /// Lists the floors of the chosen building that have rooms.
        /// </summary>
        private void cbbBuildingSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbbFloorSearch.Items.Clear();
            // cbbBuildingSearch lists only map keys and is a DropDownList, so its Text is a key of
            // the map. Floors are listed in the order first met among the rooms, each once.
            foreach (LiftSettingRoomPropertiesModel room in liftSettingDataModel.mapBuildingLiftSettingCurrentProject[cbbBuildingSearch.Text].MapRoomProperties.Values)
                if (!cbbFloorSearch.Items.Contains(room.FloorNumber))
                    cbbFloorSearch.Items.Add(room.FloorNumber);
            if (cbbFloorSearch.Items.Count > 0)
                cbbFloorSearch.SelectedIndex = 0;
        }

        /// <summary>
        /// Lists the rooms of the chosen floor; each floor listed has one at least.
        /// </summary>
        private void cbbFloorSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbbRoomSearch.Items.Clear();
            foreach (LiftSettingRoomPropertiesModel room in liftSettingDataModel.mapBuildingLiftSettingCurrentProject[cbbBuildingSearch.Text].MapRoomProperties.Values)
                if (room.FloorNumber.Equals(cbbFloorSearch.SelectedItem))
                    cbbRoomSearch.Items.Add(room.Name);
            // Clearing resets the index to -1, so this picks the first room of the floor.
            cbbRoomSearch.SelectedIndex = 0;
        }

        /// <summary>
        /// Scrolls to the chosen room's table and selects its row. As in LiftSettingIndividualForm,
        /// the room number is the last two digits of the room name, which the tables match.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            string strRoomName = cbbRoomSearch.Text;
            // A name ending in "07" gives room number 7 to OnSearch, together with the building
            // and floor chosen.
            if (cbbRoomSearch.SelectedIndex >= 0)
                liftSettingEachRoomDataPresent.OnSearch(cbbBuildingSearch.Text, (int)cbbFloorSearch.SelectedItem, Convert.ToInt32(strRoomName.Substring(strRoomName.Length - 2)));
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // The page must be synced before ShowTab, which loads a fresh copy from the model and
            // would otherwise drop this page's edits.
            SyncCurrentTab();
            ShowTab(tabLift.SelectedIndex - 1);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            SyncCurrentTab();
            ShowTab(tabLift.SelectedIndex + 1);
        }

        /// <summary>
        /// Opens the lift list, from which each lift's rooms are set. Those forms edit
        /// liftSettingDataModel directly, so this page is reloaded after OK there; after Back its
        /// own copy overwrites their edits when it is copied back.
        /// </summary>
        private void btnLiftDetailSetting_Click(object sender, EventArgs e)
        {
            // Synced first so the detail forms start from the edits on the page shown.
            SyncCurrentTab();
            LiftSettingLiftDetailSettingForm liftDetailSettingForm = new LiftSettingLiftDetailSettingForm(this);
            liftDetailSettingForm.DrawData();
            liftDetailSettingForm.ShowDialog(this);
            // After Cancel there the page keeps its own copy, which was not reloaded.
            if (liftDetailSettingForm.IsOKClicked)
                ShowTab(CMConstant.LIFT_SETTING_TAB_INDEX);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            SyncCurrentTab();
            // Saves only after the last page's edits are copied into the model. The null argument
            // matches LoadStoredData(null) at load.
            liftSettingDataModel.SaveData(null);
            Close();
        }

        /// <summary>
        /// Nothing is saved; the model is reloaded before the form is shown again.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Every control is created before any is laid out, because InitializePage and
        /// InitializeSearch each take several at once. BeginInit and EndInit on nudZoom let its
        /// Minimum, Maximum and Value be set without being checked against each other midway.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabLift = new System.Windows.Forms.TabControl();
            this.tabLiftConfig = new System.Windows.Forms.TabPage();
            this.tabLiftLobby = new System.Windows.Forms.TabPage();
            this.tabLiftSetting = new System.Windows.Forms.TabPage();
            this.pnlLiftConfig = new System.Windows.Forms.Panel();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.pnlLiftSettingLiftLobby = new System.Windows.Forms.Panel();
            this.hScrollBarLiftLobby = new System.Windows.Forms.HScrollBar();
            this.vScrollBarLiftLobby = new System.Windows.Forms.VScrollBar();
            this.pnlLiftSettingEachFloor = new System.Windows.Forms.Panel();
            this.hScrollBarLiftSettingEachRoom = new System.Windows.Forms.HScrollBar();
            this.vScrollBarDevicesSetting = new System.Windows.Forms.VScrollBar();
            this.lblBuildingSearch = new System.Windows.Forms.Label();
            this.lblFloorSearch = new System.Windows.Forms.Label();
            this.lblRoomSearch = new System.Windows.Forms.Label();
            this.cbbBuildingSearch = new System.Windows.Forms.ComboBox();
            this.cbbFloorSearch = new System.Windows.Forms.ComboBox();
            this.cbbRoomSearch = new System.Windows.Forms.ComboBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblZoom = new System.Windows.Forms.Label();
            this.nudZoom = new System.Windows.Forms.NumericUpDown();
            this.btnLiftDetailSetting = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoom)).BeginInit();
            this.SuspendLayout();
            // 
            // tab pages: a panel with a vertical bar at its right and a horizontal bar below
            // 
            InitializePage(this.tabLiftConfig, "1. Lift Configuration", this.pnlLiftConfig, this.vScrollBar1, this.hScrollBar1);
            InitializePage(this.tabLiftLobby, "2. Lobby and Lift Connection", this.pnlLiftSettingLiftLobby, this.vScrollBarLiftLobby, this.hScrollBarLiftLobby);
            InitializePage(this.tabLiftSetting, "3. Lift Setting For Each Room", this.pnlLiftSettingEachFloor, this.vScrollBarDevicesSetting, this.hScrollBarLiftSettingEachRoom);
            this.hScrollBar1.ValueChanged += new System.EventHandler(this.hScrollBar1_ValueChanged);
            this.vScrollBar1.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
            this.hScrollBarLiftSettingEachRoom.ValueChanged += new System.EventHandler(this.hScrollBarLiftSettingEachRoom_ValueChanged);
            this.vScrollBarDevicesSetting.ValueChanged += new System.EventHandler(this.vScrollBarDevicesSetting_ValueChanged);
            // 
            // search of page 3: building, floor and room name above the room tables
            // 
            InitializeSearch(this.lblBuildingSearch, "Building:", this.cbbBuildingSearch, 3);
            InitializeSearch(this.lblFloorSearch, "Floor:", this.cbbFloorSearch, 183);
            InitializeSearch(this.lblRoomSearch, "Room Name:", this.cbbRoomSearch, 363);
            this.cbbBuildingSearch.SelectedIndexChanged += new System.EventHandler(this.cbbBuildingSearch_SelectedIndexChanged);
            this.cbbFloorSearch.SelectedIndexChanged += new System.EventHandler(this.cbbFloorSearch_SelectedIndexChanged);
            this.btnSearch.Location = new System.Drawing.Point(543, 4);
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.tabLiftSetting.Controls.Add(this.btnSearch);
            this.pnlLiftSettingEachFloor.Bounds = new System.Drawing.Rectangle(3, 32, 1098, 511);
            this.vScrollBarDevicesSetting.Bounds = new System.Drawing.Rectangle(1104, 32, 17, 511);
            // The lobby tables are stacked downwards, so that panel scrolls by itself.
            this.pnlLiftSettingLiftLobby.AutoScroll = true;
            this.hScrollBarLiftLobby.Visible = false;
            this.vScrollBarLiftLobby.Visible = false;
            // 
            // tabLift: pages change only through ShowTab
            // 
            this.tabLift.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabLift.Controls.Add(this.tabLiftConfig);
            this.tabLift.Controls.Add(this.tabLiftLobby);
            this.tabLift.Controls.Add(this.tabLiftSetting);
            this.tabLift.Location = new System.Drawing.Point(7, 32);
            this.tabLift.Size = new System.Drawing.Size(1132, 590);
            this.tabLift.Selecting += (sender, e) => e.Cancel = !this.booShowingTab;
            // 
            // lblZoom
            // 
            this.lblZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZoom.AutoSize = true;
            this.lblZoom.Location = new System.Drawing.Point(1010, 12);
            this.lblZoom.Text = "Zoom (%)";
            // 
            // nudZoom
            // 
            this.nudZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudZoom.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this.nudZoom.Location = new System.Drawing.Point(1074, 9);
            this.nudZoom.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.nudZoom.Minimum = new decimal(new int[] { 50, 0, 0, 0 });
            this.nudZoom.Size = new System.Drawing.Size(50, 20);
            this.nudZoom.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudZoom.ValueChanged += new System.EventHandler(this.nudZoom_ValueChanged);
            // 
            // btnLiftDetailSetting
            // 
            this.btnLiftDetailSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLiftDetailSetting.Location = new System.Drawing.Point(7, 628);
            this.btnLiftDetailSetting.Size = new System.Drawing.Size(130, 23);
            this.btnLiftDetailSetting.Text = "Lift Detail Setting";
            this.btnLiftDetailSetting.Click += new System.EventHandler(this.btnLiftDetailSetting_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.Location = new System.Drawing.Point(822, 628);
            this.btnBack.Size = new System.Drawing.Size(75, 23);
            this.btnBack.Text = "Back";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.Location = new System.Drawing.Point(903, 628);
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.Text = "Next";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(984, 628);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(1065, 628);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // LiftSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1146, 660);
            this.Controls.Add(this.tabLift);
            this.Controls.Add(this.lblZoom);
            this.Controls.Add(this.nudZoom);
            this.Controls.Add(this.btnLiftDetailSetting);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1162, 698);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lift Settings";
            ((System.ComponentModel.ISupportInitialize)(this.nudZoom)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Laid out on the page's 1124 by 564 area: the panel at (3,3) is 1098 by 540. The vertical
        /// bar starts at x 3+1098+3=1104 and its 17 pixels end 3 pixels short of the page edge. The
        /// horizontal bar starts at y 3+540+3=546.
        /// </summary>
        private static void InitializePage(TabPage tabPage, string strText, Panel pnlPage, VScrollBar vScrollBar, HScrollBar hScrollBar)
        {
            // The page is sized first: the anchors keep the distances to its edges as they are
            // when the controls are added.
            tabPage.Size = new Size(1124, 564);
            pnlPage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pnlPage.Location = new Point(3, 3);
            pnlPage.Size = new Size(1098, 540);
            vScrollBar.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            vScrollBar.Location = new Point(1104, 3);
            vScrollBar.Size = new Size(17, 540);
            hScrollBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            hScrollBar.Location = new Point(3, 546);
            hScrollBar.Size = new Size(1098, 17);
            tabPage.Controls.Add(pnlPage);
            tabPage.Controls.Add(vScrollBar);
            tabPage.Controls.Add(hScrollBar);
            tabPage.Text = strText;
        }

        /// <summary>
        /// Search groups start at x 3, 183 and 363, 180 pixels apart. Each 100-pixel list starts 70
        /// pixels after its group, so it ends 10 pixels before the next group, and the Search
        /// button at 543 continues the same spacing.
        /// </summary>
        private void InitializeSearch(Label lblSearch, string strText, ComboBox cbbSearch, int intX)
        {
            lblSearch.AutoSize = true;
            lblSearch.Location = new Point(intX, 9);
            lblSearch.Text = strText;
            // DropDownList allows only listed items, so the search handlers read names and floors
            // taken from the model.
            cbbSearch.DropDownStyle = ComboBoxStyle.DropDownList;
            cbbSearch.Location = new Point(intX + 70, 5);
            cbbSearch.Size = new Size(100, 21);
            tabLiftSetting.Controls.Add(lblSearch);
            tabLiftSetting.Controls.Add(cbbSearch);
        }

        #endregion
    }
}
