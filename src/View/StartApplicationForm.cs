/*
 * Main window of a setup tool: the user creates or picks a project, its saved settings are loaded
 * into static model fields, and a menu tab drives a numbered sequence of setup steps. Picking a
 * project builds strCurProjectPath, deserializes the option-folder .bin files into the static
 * lists and restores the step flags booCompleted and booGenCompleted, which decide which menu
 * buttons are enabled. Data generation and FTP server setup each run on a BackgroundWorker while a
 * modal ProgressBar blocks the window. The worker closes the bar and sets static flags, and the
 * click handler reads those flags once ShowDialog returns. Other dialogs open modally with this
 * window hidden, and the step flags are written to SettingStatus.bin on close and after a
 * successful generation.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PCtool.Common;
using PCtool.Model;
using PCtool.Present;
using PCtool.FtpServerIf;
using System.Collections.Generic;
using System.Management;
using System.Text;
using Newtonsoft.Json;
using System.Resources;

namespace PCtool.View
{
    /// <summary>
    /// Most state lives in public static fields so that other forms and presenters can read and
    /// replace it. Those fields outlive any one instance and are reset by the constructor and by
    /// the tab and selection handlers.
    /// </summary>
    public class StartApplicationForm : Form
    {
        /// <summary>
        /// Each construction replaces the static model collections with empty ones, which drops
        /// whatever a previous instance had loaded.
        /// </summary>
        public StartApplicationForm()
        {
            InitializeComponent();
            // Show application's version on title bar
            this.Text = this.Text + " " + "(Ver. " + CMFunction.GetAppVersionFromConfigFile() + ")";
            _lstDoorDevices = new List<List<LobbyDoorSettingModel>>();
            _lstLobbyDevices = new List<List<LobbyDoorSettingModel>>();
            _lstRoomDevices = new List<List<List<DetailDeviceSettingModel>>>();
            _commonInfo = new CommonInfoModel();
            _lstBuildingInfo = new List<BuildingInfoModel>();
            _lstBuildingEquipInfo = new List<BuildingEquipInfoModel>();
            _lstDetailDeviceSettingModel = new List<List<List<DetailDeviceSettingModel>>>();
            _lstRoomMonitorSettingModel = new List<List<RoomMonitorSettingModel>>();
            _lstLobbyDoorSettingModel = new List<List<LobbyDoorSettingModel>>();
            _lstCallOfSensorReactionAheadSettingModel = new List<List<CallOfSensorReactionAheadSettingModel>>();
            _lstReceptionCallLobbySettingModel = new List<ReceptionCallLobbySettingModel>();
            _lstRoomBuildingLobbyCallSettingModel = new List<RoomBuildingLobbyCallSettingModel>();
            _lstCallCenterForDoorStationModel = new List<CallCenterForDoorStationModel>();
            _lstRoomCallingForDoorStationModel = new List<RoomCallingForDoorStationModel>();
            _lobbyStationModel = new LobbyStationModel();
            _doorStationModel = new DoorStationModel();
            _roomMonitorModel = new RoomMonitorModel();
            _commonOptionModel = new CommonOptionModel();
            dicOldLobbyDoorRtspPassword = new Dictionary<string, string>();
            // The repository presenter receives this form and the default project folder; the
            // project list in the left panel and the active tab are driven through it.
            _projectRepository = new ProjectRepositoryPresent(this, CMConstant.P_DEFAULT_PROJECT_FOLDER);
            // Wiring FormClosing lets CloseApplication cancel the close while the FTP site is
            // running.
            FormClosing += CloseApplication;
            // One ToolTip instance carries every menu button's help text.
            ToolTip toolTip1 = new ToolTip();
            toolTip1.SetToolTip(this.btnEquipSetting, "Input the number of buildings and rooms per floor to register room numbers.\nAfter necessary input, IP address and extension numbers will be assigned automatically.\nWhen additional buildings have been  built or the number of rooms have been changed, edit the setting from here.");
            toolTip1.SetToolTip(this.btnAddDel, "Adding new device or Re-Setting existing device can be done.");
            toolTip1.SetToolTip(this.btnOption, "Batch setting for all connected device can be done.\n(For individual setting of a specific device, use website setting.)");
            toolTip1.SetToolTip(this.buttonLiftSetting, "Lift control setting start button");
            toolTip1.SetToolTip(this.btnPrintData, "You can print out current settings to refer to set other external devices (IP camera, SIP phone) \nwhich cannot be set up using this tool and requires individual setting.");
            toolTip1.SetToolTip(this.btnDistributeData, "Correlating the data created in previous step and devices. Specifically, there are two cases as follows.\n1) When devices have not been installed yet.\n->Input MAC address of all devices\n(Correlation of the data and devices will be done in one shot.) \n2)When devices have already been installed.\n->Input room number from each device at each location.\n(Correlation of the data and the device will be done individually.)");
            toolTip1.SetToolTip(this.btnGenerateData, "After step 1. and 2. , click here to generate a file to send to each device from PC.");
            toolTip1.SetToolTip(this.btnEquipDownload, "Click here to download the data to each device.\nBe sure to click here BEFORE turning on the power of each device.");
            toolTip1.SetToolTip(this.btnConfirm, "You can check the result of the download. \nWhen it is NG, check power supply or LAN cable connection.");
            CMFunction.CreateFileDll();
        }

        private readonly ProjectRepositoryPresent _projectRepository;
        private PhoneBookPresent phoneBookPresent;
        /// <summary>
        /// Null until a project is picked in listProject. SaveProjectSettingStatus,
        /// LoadProjectSettingStatus, WriteLogFile and GenFileLog all skip their work while it is
        /// null.
        /// </summary>
        public static string strCurProjectPath;
        public static string strCurNameProject;
        /// <summary>
        /// _strCurFolder is the project folder name, taken from a clicked left-panel button or from
        /// a newly created project. It names the FTP site, the data folder under ROOT_FOLDER_PATH
        /// and the project passed to generation and confirmation.
        /// </summary>
        private string _strCurFolder, _strCurProject;
        private PermissionDispatcher permissionDispatcher;
        /// <summary>
        /// booCompleted marks the configuration step as done and booGenCompleted marks data
        /// generation as done. Both are persisted together as text such as "True|False" in
        /// SettingStatus.bin.
        /// </summary>
        public static bool booCompleted = false, booGenCompleted = false;
        /// <summary>
        /// bw_DoConfigFTP sets both flags only after every FTP step succeeds. booFTPServerCompleted
        /// then makes CloseApplication ask before stopping the site.
        /// </summary>
        public static bool booFTPServerStart = false, booFTPServerCompleted = false;
        /// <summary>
        /// While booLoadOptionData is false, btnGenerateData_Click runs the OptionForm OK handler
        /// before generating.
        /// </summary>
        public static bool booLoadOptionData = false, booGenerateDataMac = false;
        public static bool booAddNewDevice = false;
        public static bool booInitHomeSettingForm = false;
        public static bool isNetFramework3_5Enable = true;
        public static bool boolUpdateVersion = false;
        public bool booCreateProject = false;
        /// <summary>
        /// Public so that bw_DoWriteJSON, which receives this form as its argument, can reach the
        /// bar created in btnGenerateData_Click.
        /// </summary>
        public ProgressBar pgrBar = null;
        /// <summary>
        /// These three device lists are passed to MenuMacAndRoomConfig, FTPDataGenerationPresent
        /// and ConfirmationForm. tabMenu_SelectedIndexChanged replaces them with empty lists.
        /// </summary>
        private List<List<List<DetailDeviceSettingModel>>> _lstRoomDevices;
        private List<List<LobbyDoorSettingModel>> _lstLobbyDevices;
        private List<List<LobbyDoorSettingModel>> _lstDoorDevices;
        public static LobbyStationModel _lobbyStationModel;
        public static DoorStationModel _doorStationModel;
        public static RoomMonitorModel _roomMonitorModel;
        public static CommonOptionModel _commonOptionModel;
        public static CommonInfoModel _commonInfo;
        public static List<BuildingInfoModel> _lstBuildingInfo;
        public static List<BuildingEquipInfoModel> _lstBuildingEquipInfo;
        public static List<List<List<DetailDeviceSettingModel>>> _lstDetailDeviceSettingModel;
        public static List<List<RoomMonitorSettingModel>> _lstRoomMonitorSettingModel;
        public static List<List<LobbyDoorSettingModel>> _lstLobbyDoorSettingModel;
        public static List<List<CallOfSensorReactionAheadSettingModel>> _lstCallOfSensorReactionAheadSettingModel;
        public static List<ReceptionCallLobbySettingModel> _lstReceptionCallLobbySettingModel;
        public static ControlBoxDHCPLanguageSettingModel _controlBoxDHCPLanguageSettingModel;
        public static List<List<LobbyServerSettingModel>> _lstLobbyServerSettingModel;
        public static List<LobbyServerSettingModel> _lstCommonLobbyServerSettingModel;
        public static List<CallCenterRegisterLobbySettingModel> _lstCallCenterRegisterLobbySettingModel;
        public static List<List<CallCenterSettingModel>> _lstCallCenterSettingModel;
        public static List<RoomBuildingLobbyCallSettingModel> _lstRoomBuildingLobbyCallSettingModel;
        public static List<CallCenterForDoorStationModel> _lstCallCenterForDoorStationModel;
        public static List<List<IPCSettingModel>> _lstIPCSettingModel;
        public static List<RoomCallingForDoorStationModel> _lstRoomCallingForDoorStationModel;

        /// <summary>
        /// Set to 0 by btnEquipSetting_Click and to 1 by btnAddDel_Click just before a
        /// HomeSettingForm is constructed.
        /// </summary>
        public int intButtonPress = 0;
        public static bool isAdapterSelected = false;
        public static List<List<List<DeviceSettingModel>>> _lstDeviceSettingModel;
        public static BuildingDeviceSettingModel _commonDeviceSettingModel;
        public static OtherBuildingDeviceSettingModel _otherCommonDeviceSettingModel;
        /// <summary>
        /// Filled from OldRtspPassword.csv at the start of each data generation and reset to empty
        /// before every read.
        /// </summary>
        public static Dictionary<string, string> dicOldLobbyDoorRtspPassword;
        public static Dictionary<string, string> dicBeforeOldLobbyDoorRtspPassword;
        private LiftSettingForm _frmLiftSettingForm;
        /// <summary>
        /// Created lazily by InitializeLiftSettingObj; bw_DoWriteJSON reads its
        /// liftSettingDataModel.
        /// </summary>
        public LiftSettingForm FrmLiftSettingForm
        {
            get { return _frmLiftSettingForm; }
            internal set { _frmLiftSettingForm = value; }
        }

        public static string Log(
  [System.Runtime.CompilerServices.CallerFilePath] string file = "",
  [System.Runtime.CompilerServices.CallerMemberName] string member = "",
  [System.Runtime.CompilerServices.CallerLineNumber] int line = 0)
        {
            return string.Format(". Ref the file {0} {1} Line: {2}", Path.GetFileName(file), member, line);
        }

        /// <summary>
        /// Load FTP Data Model to using later
        /// </summary>
        private void LoadFTPDataModels()
        {
            // Every model is read from the project's option folder, and each .bin result is cast
            // to its expected type. If DeserializeObject returns null, the cast leaves the field
            // null without error.
            string strOptionPath = Path.Combine(strCurProjectPath, CMConstant.OPTION_FOLDER);
            _commonInfo = (CommonInfoModel)CMFunction.DeserializeObject(Path.Combine(strOptionPath, "CommonInfo.bin"));
            _lstBuildingInfo = (List<BuildingInfoModel>)CMFunction.DeserializeObject(Path.Combine(strOptionPath, "BuildingInfo.bin"));
            _lstBuildingEquipInfo = (List<BuildingEquipInfoModel>)CMFunction.DeserializeObject(Path.Combine(strOptionPath, "BuildingEquipInfo.bin"));
            _lstDetailDeviceSettingModel = (List<List<List<DetailDeviceSettingModel>>>)CMFunction.DeserializeObject(Path.Combine(strOptionPath, "DetailDeviceSettingModel.bin"));
            _lstRoomMonitorSettingModel = (List<List<RoomMonitorSettingModel>>)CMFunction.DeserializeObject(Path.Combine(strOptionPath, "RoomMonitorSettingModel.bin"));
            _lstLobbyDoorSettingModel = (List<List<LobbyDoorSettingModel>>)CMFunction.DeserializeObject(Path.Combine(strOptionPath, "LobbyDoorSettingModel.bin"));
            _lstCallOfSensorReactionAheadSettingModel = (List<List<CallOfSensorReactionAheadSettingModel>>)CMFunction.DeserializeObject(Path.Combine(strOptionPath, "CallOfSensorReactionAheadSettingModel.bin"));
            _lstReceptionCallLobbySettingModel = (List<ReceptionCallLobbySettingModel>)CMFunction.DeserializeObject(Path.Combine(strOptionPath, "ReceptionCallLobbySettingModel.bin"));
            _controlBoxDHCPLanguageSettingModel = (ControlBoxDHCPLanguageSettingModel)CMFunction.DeserializeObject(Path.Combine(strOptionPath, "ControlBoxDHCPLanguageSettingModel.bin"));
            _lstCommonLobbyServerSettingModel = (List<LobbyServerSettingModel>)CMFunction.DeserializeObject(Path.Combine(strOptionPath, "CommonLobbyServerSettingModel.bin"));
            _lstLobbyServerSettingModel = (List<List<LobbyServerSettingModel>>)CMFunction.DeserializeObject(Path.Combine(strOptionPath, "LobbyServerSettingModel.bin"));
            _lstCallCenterRegisterLobbySettingModel = (List<CallCenterRegisterLobbySettingModel>)CMFunction.DeserializeObject(Path.Combine(strOptionPath, "CallCenterRegisterLobbySettingModel.bin"));
            _lstCallCenterForDoorStationModel = (List<CallCenterForDoorStationModel>)CMFunction.DeserializeObject(Path.Combine(strOptionPath, "CallCenterForDoorStationModel.bin"));
            _lstRoomCallingForDoorStationModel = (List<RoomCallingForDoorStationModel>)CMFunction.DeserializeObject(Path.Combine(strOptionPath, "RoomCallingForDoorStationModel.bin"));
            _lstRoomBuildingLobbyCallSettingModel = (List<RoomBuildingLobbyCallSettingModel>)CMFunction.DeserializeObject(Path.Combine(strOptionPath, "RoomBuildingLobbyCallSettingModel.bin"));
            _lstCallCenterSettingModel = (List<List<CallCenterSettingModel>>)CMFunction.DeserializeObject(Path.Combine(strOptionPath, "CallCenterSettingModel.bin"));
            _lstIPCSettingModel = (List<List<IPCSettingModel>>)CMFunction.DeserializeObject(Path.Combine(strOptionPath, "IPCSettingModel.bin"));

            _commonDeviceSettingModel = (BuildingDeviceSettingModel)CMFunction.DeserializeObject(Path.Combine(strOptionPath, "CommonDeviceSettingModel.bin"));
            _lstDeviceSettingModel = (List<List<List<DeviceSettingModel>>>)CMFunction.DeserializeObject(Path.Combine(strOptionPath, "DeviceSettingModel.bin"));
            _otherCommonDeviceSettingModel = (OtherBuildingDeviceSettingModel)CMFunction.DeserializeObject(Path.Combine(strOptionPath, "OtherCommonDeviceSettingModel.bin"));
            ////Read the json setting file 
            if (System.IO.File.Exists(Path.Combine(strOptionPath, "TerminalJSONMonitorSetting.json"))) {
                string strJSONString = System.IO.File.ReadAllText(Path.Combine(strOptionPath, "TerminalJSONMonitorSetting.json"));
                BuildingInfoConverting.lstTerminalJSONMonitorSetting = JsonConvert.DeserializeObject<List<TerminalJSONMonitorSetting>>(strJSONString);
            }
            // InitializeStaticValues runs before the Pre assignments below, so those assignments
            // are what remains afterwards.
            HomeSettingForm.InitializeStaticValues();
            // The Pre fields receive the same list references that were just loaded, so a change
            // made through either name shows in both.
            HomeSettingForm._lstReceptionCallLobbySettingModelPre = _lstReceptionCallLobbySettingModel;
            HomeSettingForm._lstLobbyDoorSettingModelPre = _lstLobbyDoorSettingModel;
            HomeSettingForm._lstCallCenterSettingModelPre = _lstCallCenterSettingModel;
            HomeSettingForm._lstCallOfSensorReactionAheadSettingModelPre = _lstCallOfSensorReactionAheadSettingModel;
            HomeSettingForm._lstDetailDeviceSettingModelPre = _lstDetailDeviceSettingModel;
            HomeSettingForm._lstCallCenterRegisterLobbySettingModelPre = _lstCallCenterRegisterLobbySettingModel;
            HomeSettingForm._lstRoomBuildingLobbyCallSettingModelPre = _lstRoomBuildingLobbyCallSettingModel;
            HomeSettingForm._lstCallCenterForDoorStationModelPre = _lstCallCenterForDoorStationModel;
            HomeSettingForm._lstRoomCallingForDoorStationModelPre = _lstRoomCallingForDoorStationModel;
            HomeSettingForm._lstIPCSettingModelPre = _lstIPCSettingModel;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                // OR-ing the flag keeps every style the base class set and only adds the
                // composited style.
                cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED - will use double bufferring
                return cp;
            }
        }
        private void Main_Load(object sender, EventArgs e)
        {
            // Passing false asks the repository for the project names without refreshing the
            // folder. ActiveTab(0) then selects the first tab.
            InitTabHeader(false);
            _projectRepository.ActiveTab(0);
            listProject.Columns.Add("Project Name");
            listProject.Columns.Add("Last Save");
            // Column 0 takes the client width minus 150 and column 1 is fixed at 150, so together
            // they span the list width.
            listProject.Columns[0].Width = listProject.ClientSize.Width - 150;
            listProject.Columns[1].Width = 150;
        }

        /// <summary>
        /// Returns the local clock as 24-hour time followed by day-month-year, separated by a
        /// space.
        /// </summary>
        public static string GetDateTime()
        {
            return DateTime.Now.ToString("HH:mm:ss dd-MM-yyyy");
        }

        /// <summary>
        /// Cancel keeps the window open and leaves the FTP site running. OK stops the site and
        /// disables its firewall rule before the status is saved.
        /// </summary>
        private void CloseApplication(object sender, FormClosingEventArgs e)
        {
            if (booFTPServerCompleted)
            {
                DialogResult result = MessageBox.Show("FTP server will be stopped! OK?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    FtpIf site = new FtpIf();
                    site.StopIPtoolFtpSite();
                    site.DisableFirewallRule();
                }
            }
            // Runs on every close that is not cancelled, including when no FTP server was ever
            // started.
            SaveProjectSettingStatus();
        }

        /// <summary>
        /// Writes the two flags as one string, for example "True|False" after configuration but
        /// before generation. Any exception is swallowed so that closing or generation continues.
        /// </summary>
        private void SaveProjectSettingStatus()
        {
            try
            {
                if (strCurProjectPath != null)
                {
                    string strOptionPath = Path.Combine(strCurProjectPath, CMConstant.OPTION_FOLDER);
                    string strStatFilePath = Path.Combine(strOptionPath, "SettingStatus.bin");

                    string strTemp = booCompleted.ToString() + '|' + booGenCompleted.ToString();
                    CMFunction.SerializeObject(strTemp, strStatFilePath);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Restores the flags and enables buttons to match; it only enables buttons, except
        /// btnEquipSetting, which it disables once data has been generated. Any exception, for
        /// example from a string without '|', is swallowed and leaves whatever flags were already
        /// set.
        /// </summary>
        private void LoadProjectSettingStatus()
        {
            try
            {
                if (strCurProjectPath != null)
                {
                    string strOptionPath = Path.Combine(strCurProjectPath, CMConstant.OPTION_FOLDER);
                    string strStatFilePath = Path.Combine(strOptionPath, "SettingStatus.bin");
                    string strTemp = (string)CMFunction.DeserializeObject(strStatFilePath);
                    // A missing or empty status string counts as nothing done.
                    if (strTemp == null)
                    {
                        booGenCompleted = false;
                        booCompleted = false;
                        return;
                    }
                    string[] strStatus = strTemp.Split('|');
                    // bool.Parse accepts "True" or "False" in any letter case and throws on
                    // anything else.
                    booCompleted = bool.Parse(strStatus[0]);
                    booGenCompleted = bool.Parse(strStatus[1]);
                    if (booCompleted)
                    {
                        btnAddDel.Enabled = true;
                        btnEquipSetting.Enabled = true;
                        btnGenerateData.Enabled = true;
                        btnDistributeData.Enabled = true;
                        buttonLiftSetting.Enabled = true;
                    }
                    // This block runs after the booCompleted block, so a generated project ends
                    // with btnEquipSetting disabled even though the earlier block enabled it.
                    if (booGenCompleted)
                    {
                        btnEquipSetting.Enabled = false;
                        btnEquipDownload.Enabled = true;
                        btnConfirm.Enabled = true;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rebuilds the left panel: btnNew stays at index 0 and one flat button per project name
        /// follows, in the order the repository returns them.
        /// </summary>
        public void InitTabHeader(bool booRefreshFolder)
        {
            Button btnFirst = this.btnNew;
            panelLeft.Controls.Clear();
            panelLeft.Controls.Add(btnFirst);

            // A 1-pixel item height plus a region clipped to the first page's bounds hide the tab
            // strip. Pages therefore change only when code sets SelectedIndex.
            tabMenu.ItemSize = new Size(0, 1);
            tabMenu.Region = new Region(new RectangleF(tabLobbyStation.Left, tabLobbyStation.Top, tabLobbyStation.Width, tabLobbyStation.Height));
            var lstProjectName = _projectRepository.GetDistinctProjectName(booRefreshFolder);
            foreach (var strProject in lstProjectName)
            {
                panelLeft.Controls.Add(new Button()
                {
                    FlatAppearance = { BorderSize = 0 },
                    FlatStyle = FlatStyle.Flat,
                    Margin = new Padding(4, 2, 4, 2),
                    Text = strProject,
                    TextAlign = ContentAlignment.MiddleLeft,
                });
            }
            foreach (var control in panelLeft.Controls)
            {
                Button button = control as Button;
                if (button != null)
                {
                    // Width is the panel client width minus 8, which leaves room for the 4-pixel
                    // left and right margins.
                    button.Size = new Size(panelLeft.ClientSize.Width - 8, 30);
                    // Every button in the panel, btnNew included, gets btnTabHeader_Click.
                    button.Click += btnTabHeader_Click;
                }
            }
        }

        /// <summary>
        /// The clicked button's index in panelLeft is its tab index: 0 for btnNew, then 1 upward
        /// for projects in list order. Its text becomes the current folder name.
        /// </summary>
        private void btnTabHeader_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            if (btn != null)
            {
                var idx = panelLeft.Controls.IndexOf(btn);
                _projectRepository.ActiveTab(idx);
                _strCurFolder = btn.Text;
            }
            panelLeft.Focus();

        }

        /// <summary>
        /// ItemSelectionChanged also fires on deselection, so the empty-selection check stops the
        /// handler from reading SelectedItems[0].
        /// </summary>
        private void listProject_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (listProject.SelectedItems.Count == 0)
            {
                return;
            }
            string strPreset = string.Empty;
            // Switching to the menu tab fires tabMenu_SelectedIndexChanged with the old
            // booCompleted value. The flags are reset and reloaded a few lines later, so the final
            // button states come from LoadProjectSettingStatus.
            tabMenu.SelectedIndex = 2;
            // The second column text is split on '/'. With exactly three parts "x/y/z", Join puts
            // the middle part between the last and first, giving "zyx"; any other count leaves
            // strPreset empty.
            var lstFolderCreatedProject = listProject.SelectedItems[0].SubItems[1].Text.Split('/');
            if (lstFolderCreatedProject.Length == 3)
            {
                strPreset = string.Join(lstFolderCreatedProject[1],
                    new string[] { lstFolderCreatedProject[2], lstFolderCreatedProject[0] });
            }
            strCurNameProject = _strCurFolder;
            _strCurProject = listProject.SelectedItems[0].Text;
            // For folder P and preset "zyx" this gives DEFAULT/P/P_zyx, where DEFAULT is
            // P_DEFAULT_PROJECT_FOLDER. Every later load and save uses this path.
            strCurProjectPath = Path.Combine(CMConstant.P_DEFAULT_PROJECT_FOLDER, _strCurFolder, _strCurFolder + "_" + strPreset);
            // The four option models are passed by ref, so the static fields receive whatever
            // LoadOptionData assigns.
            OptionFormPresent.LoadOptionData(ref _commonOptionModel, ref _lobbyStationModel, ref _doorStationModel, ref _roomMonitorModel);
            LoadFTPDataModels();
            // booCompleted is cleared before loading the status, so a missing or unreadable
            // SettingStatus.bin leaves the project treated as unconfigured.
            booCompleted = false;
            btnEquipSetting.Enabled = true;
            LoadProjectSettingStatus();
        }

        /// <summary>
        /// This window is hidden for as long as the modal option dialog is open and reappears when
        /// it closes.
        /// </summary>
        private void btnOption_Click(object sender, EventArgs e)
        {
            var formOption = new OptionForm();
            Hide();
            formOption.ShowDialog();
            Show();
        }

        private void btnDistributeData_Click(object sender, EventArgs e)
        {
            // The same three list objects are later handed to data generation and confirmation, so
            // entries added in this dialog reach those steps unless a tab change replaces the
            // lists first.
            var menuArrangeRoom = new MenuMacAndRoomConfig(_lstRoomDevices, _lstLobbyDevices, _lstDoorDevices);
            Hide();
            menuArrangeRoom.ShowDialog();
            Show();
        }

        /// <summary>
        /// Registers the source under the given log and writes one information entry. Returns 0 on
        /// success and -1 on any exception, for example when the source already exists.
        /// </summary>
        private static int CreatedLogSource(string strLogSource, string strLogName)
        {
            try
            {
                System.Diagnostics.EventLog.CreateEventSource(strLogSource, strLogName);
                System.Diagnostics.EventLog eventLog = new System.Diagnostics.EventLog();
                eventLog.Source = strLogSource;
                eventLog.Log = strLogName;

                eventLog.EnableRaisingEvents = true;

                eventLog.Source = strLogSource;
                eventLog.WriteEntry("Create event log successfully", EventLogEntryType.Information);
            }
            catch
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Shared across calls: an strType other than the three known names keeps whatever type the
        /// previous call set.
        /// </summary>
        public static EventLogEntryType type = EventLogEntryType.Error;

        /// <summary>
        /// With Conditional("DEBUG"), calls to this method are dropped from builds without the
        /// DEBUG symbol, and their arguments are not evaluated either.
        /// </summary>
        [Conditional("DEBUG")]
        public static void WriteMsgToEventLog(string strMsg, string strType)
        {
            System.Diagnostics.EventLog MyLog = new System.Diagnostics.EventLog();
            switch (strType)
            {
                case "Information":
                    type = EventLogEntryType.Information;
                    break;
                case "Warning":
                    type = EventLogEntryType.Warning;
                    break;
                case "Error":
                    type = EventLogEntryType.Error;
                    break;
                default:
                    break;
            }
            try
            {
                // The "IPTool" source is created in the "EventLogIPTool" log only on first use.
                if (!EventLog.SourceExists("IPTool"))
                {
                    CreatedLogSource("IPTool", "EventLogIPTool");
                }
                MyLog.Source = "IPTool";
                MyLog.WriteEntry(strMsg, type);
            }
            catch
            {
                MyLog.Source = "IPTool";
                MyLog.WriteEntry(strMsg, type);
                return;
            }
            finally
            {
                // Disposal happens in finally, so it runs on both the success and the catch paths.
                MyLog.Dispose();
                MyLog = null;
            }
        }

        /// <summary>
        /// The dialog opens only if booInitHomeSettingForm is true once the HomeSettingForm
        /// constructor has run; otherwise the click does nothing visible.
        /// </summary>
        private void btnEquipSetting_Click(object sender, EventArgs e)
        {
            intButtonPress = 0;
            HomeSettingForm homeSettingForm = new HomeSettingForm(this, CMConstant.P_DEFAULT_PROJECT_FOLDER);
            booAddNewDevice = false;
            // The add-device and re-setting flags are cleared so that the home setting form opens
            // in plain configuration mode.
            AddDeleteDetailDeviceSettingForm._booGoToResetting = false;
            HomeSettingForm.booReSettingSensor = false;
            if (booInitHomeSettingForm)
            {
                Hide();
                homeSettingForm.ShowDialog();
                // Buttons are enabled only when the dialog left booCompleted true; they are never
                // disabled here.
                if (booCompleted)
                {
                    btnAddDel.Enabled = true;
                    btnEquipSetting.Enabled = true;
                    btnGenerateData.Enabled = true;
                    btnDistributeData.Enabled = true;
                    buttonLiftSetting.Enabled = true;
                }
                Show();
            }

        }

        /// <summary>
        /// Compiled in only for DEBUG builds. Each call opens Log_file.txt in the project folder
        /// for appending in UTF-16 and closes it again, and any I/O error is swallowed.
        /// </summary>
        [Conditional("DEBUG")]
        public static void WriteLogFile(string strTitle, string strTask, string strStatus, string strTime, string strNote)
        {
            try
            {
                if (strCurProjectPath != null)
                {
                    StreamWriter logFile = new StreamWriter(Path.Combine(strCurProjectPath, "Log_file.txt"), true, Encoding.Unicode);
                    // A non-empty title is written as-is; otherwise a table row is written.
                    if (strTitle != string.Empty)
                    {
                        logFile.WriteLine(strTitle);
                    }
                    else
                    {
                        // Row layout: the task indented by 4 and padded to 80, then "|", the
                        // status indented by 3 and padded to 8, "|", the time padded to 20, "|",
                        // and the note, matching the header written by GenFileLog.
                        string strTemp = (string.Format("{0,-80}{1,-1}{2,-8}{3,-1} {4,-20}{5,-1} {6,-50}", "    " + strTask, "|", "   " + strStatus, "|", strTime, "|", strNote));
                        logFile.WriteLine(strTemp);
                    }
                    logFile.Close();
                }
            }
            catch
            { 
            }
        }

        /// <summary>
        /// Only the HomeSettingForm constructor runs here, with intButtonPress set to 1. The Show
        /// call acts on this window.
        /// </summary>
        private void btnAddDel_Click(object sender, EventArgs e)
        {
            intButtonPress = 1;
            HomeSettingForm homeSettingForm = new HomeSettingForm(this, CMConstant.P_DEFAULT_PROJECT_FOLDER);
            Show();
        }

        /// <summary>
        /// Writes the header row and dashed separator that WriteLogFile rows line up under; it is
        /// compiled in only for DEBUG builds.
        /// </summary>
        [Conditional("DEBUG")]
        public static void GenFileLog()
        {
            if (strCurProjectPath != null)
            {
                StreamWriter logFile = new StreamWriter(Path.Combine(strCurProjectPath, "Log_file.txt"), true, Encoding.Unicode);
                string strTemp = string.Format("{0,-79} {1,-1}{2,-8}{3,-1} {4,-20}{5,-1} {6,-50}", "            Task", "|", " Status ", "|", "Time", "|", "Note");
                logFile.WriteLine(strTemp);
                logFile.WriteLine("--------------------------------------------------------------------------------|--------|---------------------|-----------------------------------");
                logFile.Close();
            }
        }

        /// <summary>
        /// A non-zero status from CreateNewProject is reported through HandleResult and nothing
        /// else changes. On 0 the new name becomes the current folder, the input is cleared and the
        /// first menu buttons are enabled.
        /// </summary>
        private void btnCreateProject_Click(object sender, EventArgs e)
        {
            var intStatus = _projectRepository.CreateNewProject(txtProjectName.Text);
            if (intStatus != 0)
            {
                CMFunction.HandleResult(intStatus, string.Empty);
            }
            else
            {
                _strCurFolder = txtProjectName.Text;
                strCurNameProject = txtProjectName.Text;
                txtProjectName.Text = string.Empty;
                booCreateProject = true;
                btnEquipSetting.Enabled = true;
                btnOption.Enabled = true;
                btnPrintData.Enabled = true;
                booLoadOptionData = false;
            }
            // Cleared on both paths, so a failed creation also marks the configuration step as not
            // done.
            booCompleted = false;
        }

        private void btnPrintData_Click(object sender, EventArgs e)
        {
            // The lift form must exist and hold the current project's settings before the print
            // dialog is built.
            InitializeLiftSettingObj();
            SelectPrintReference selectPrintReference = new SelectPrintReference(this, _lstBuildingInfo, _lstBuildingEquipInfo, _commonInfo, _lstCallCenterSettingModel, _lstReceptionCallLobbySettingModel, _lstRoomBuildingLobbyCallSettingModel);
            selectPrintReference.ShowDialog(this);
        }


        /// <summary>
        /// Equip Download Button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEquipDownload_Click(object sender, EventArgs e)
        {

            //*******Network selection of ftp Server*************
            NetworkAdapterSelectionForm nasForm = new NetworkAdapterSelectionForm();
            // The adapter choice dialog is shown only when IsMoreThanTwoAdapters reports true.
            if (nasForm.IsMoreThanTwoAdapters()) { nasForm.ShowDialog(); }
            // Setup stops here unless isAdapterSelected is true at this point.
            if (isAdapterSelected == false) { return; }

            booFTPServerStart = false;
            // This local bar is separate from the pgrBar field and travels to the worker as its
            // argument.
            ProgressBar pgrBar = new ProgressBar("Starting FTP server...");
            System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
            bw.WorkerReportsProgress = true;
            bw.WorkerSupportsCancellation = true;
            bw.DoWork += new System.ComponentModel.DoWorkEventHandler(bw_DoConfigFTP);
            bw.RunWorkerAsync(pgrBar);
            pgrBar.UpdateProgress(0);
            // ShowDialog blocks until the worker calls CallClose on the bar, on success or on any
            // failure branch.
            pgrBar.ShowDialog();
            if (bw.IsBusy)
            {
                bw.CancelAsync();
            }
            // The worker sets booFTPServerStart only after its final step, so btnConfirm is
            // enabled only when the whole setup succeeded.
            if (booFTPServerStart)
            {
                btnConfirm.Enabled = true;
            }
            // Runs whether or not the FTP server started.
            CMFunction.SetCurrentProject(_strCurFolder);
        }

        /// <summary>
        /// Runs the FTP setup steps in a fixed order, raising the progress from 20 to 100. Any
        /// failing step closes the bar with BooCompleted false, and later steps do not run.
        /// </summary>
        private void bw_DoConfigFTP(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            int result, intState;
            BackgroundWorker bgrWorker = sender as BackgroundWorker;
            ProgressBar pgrBar = (ProgressBar)e.Argument;
            int intPos = 0;
            FtpIf site = new FtpIf();
            site.StartFTPService();
            site.EnableFirewallRule();
            intPos = site.SetInformationForSite();
            if (intPos != 0)
            {
                pgrBar.BooCompleted = false;
                pgrBar.CallClose();
            }
            else
            {
                intState = site.AddUserToSystem();
                // 234 is reported and aborts the setup; 235 is reported but setup continues.
                if (intState == 234)
                {
                    CMFunction.HandleResult(intState, string.Empty);
                    pgrBar.BooCompleted = false;
                    pgrBar.CallClose();
                    return;
                }
                else if (intState == 235)
                {
                    CMFunction.HandleResult(intState, string.Empty);
                }

                pgrBar.UpdateProgress(20);
                intPos = site.InstallToGAC();
                if (intPos != 0)
                {
                    pgrBar.BooCompleted = false;
                    pgrBar.CallClose();
                }
                else
                {
                    pgrBar.UpdateProgress(30);
                    // -1 aborts. -2 triggers an IIS FTP install followed by a second stop of all
                    // sites.
                    intPos = site.StopAllFtpSite();
                    if (intPos == -1)
                    {
                        pgrBar.BooCompleted = false;
                        pgrBar.CallClose();
                        return;
                    }
                    else if (intPos == -2)
                    {
                        intPos = site.InstallFTPServerOnIIS();
                        if (intPos == -1)
                        {
                            pgrBar.BooCompleted = false;
                            pgrBar.CallClose();
                            return;
                        }
                        else
                        {
                            site.StopAllFtpSite();
                        }
                    }

                    pgrBar.UpdateProgress(40);
                    // 237 is reported and aborts and -1 aborts silently. -2 installs FTP on IIS,
                    // stops every site and creates the site again, and a second 237 also aborts.
                    result = site.CreateFTPSite(_strCurFolder);
                    if (result == 237)
                    {
                        CMFunction.HandleResult(237, string.Empty);
                        pgrBar.BooCompleted = false;
                        pgrBar.CallClose();
                        return;
                    }
                    else if (result == -1)
                    {
                        pgrBar.BooCompleted = false;
                        pgrBar.CallClose();
                        return;
                    }
                    else if (result == -2)
                    {
                        intPos = site.InstallFTPServerOnIIS();
                        if (intPos == -1)
                        {
                            pgrBar.BooCompleted = false;
                            pgrBar.CallClose();
                            return;
                        }
                        else
                        {
                            site.StopAllFtpSite();
                            result = site.CreateFTPSite(_strCurFolder);
                            if (result == 237)
                            {
                                CMFunction.HandleResult(237, string.Empty);
                                pgrBar.BooCompleted = false;
                                pgrBar.CallClose();
                                return;
                            }
                        }
                    }

                    pgrBar.UpdateProgress(50);
                    // -2 repeats the install, stop and create sequence before starting the site
                    // again.
                    result = site.StartIPtoolFtpSite();
                    if (result == -1)
                    {
                        pgrBar.BooCompleted = false;
                        pgrBar.CallClose();
                        return;
                    }
                    else if (result == -2)
                    {
                        intPos = site.InstallFTPServerOnIIS();
                        if (intPos == -1)
                        {
                            pgrBar.BooCompleted = false;
                            pgrBar.CallClose();
                            return;
                        }
                        else
                        {
                            site.StopAllFtpSite();
                            result = site.CreateFTPSite(_strCurFolder);
                            if (result == 237)
                            {
                                CMFunction.HandleResult(237, string.Empty);
                                pgrBar.BooCompleted = false;
                                pgrBar.CallClose();
                                return;
                            }
                            site.StartIPtoolFtpSite();
                        }
                    }

                    pgrBar.UpdateProgress(60);
                    // The existing provider definition and activation are removed before the
                    // provider is registered and added to the site, in this order.
                    intPos = site.RemoveProviderDefinition();
                    if (intPos != 0)
                    {
                        pgrBar.BooCompleted = false;
                        pgrBar.CallClose();
                    }
                    else
                    {
                        pgrBar.UpdateProgress(70);
                        intPos = site.RemoveProviderActivation();
                        if (intPos != 0)
                        {
                            pgrBar.BooCompleted = false;
                            pgrBar.CallClose();
                        }
                        else
                        {
                            pgrBar.UpdateProgress(80);
                            intPos = site.RegisterProvider();
                            if (intPos != 0)
                            {
                                pgrBar.BooCompleted = false;
                                pgrBar.CallClose();
                                return;
                            }
                            pgrBar.UpdateProgress(90);
                            intPos = site.AddProviderIntoSite();
                            if (intPos != 0)
                            {
                                pgrBar.BooCompleted = false;
                                pgrBar.CallClose();
                                return;
                            }
                            // Success path only: both FTP flags are set and HandleResult shows
                            // code 2068.
                            site.DisableCredentialCaching();
                            pgrBar.UpdateProgress(100);
                            pgrBar.BooCompleted = true;
                            pgrBar.CallClose();
                            booFTPServerCompleted = true;
                            booFTPServerStart = true;
                            CMFunction.HandleResult(2068, string.Empty);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Show confirmation screen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // If the constructor throws, the confirmation screen is not shown.
            ConfirmationForm confirmationForm;
            // The form is constructed once; success breaks out of the loop and any exception
            // returns without showing anything.
            while (true)
            {
                try
                {
                    confirmationForm = new ConfirmationForm
                            (
                                _lstRoomDevices,
                                _lstLobbyDevices,
                                _lstDoorDevices, _strCurFolder
                            );
                    break;
                }
                catch (Exception)
                {
                    return;
                }
            }
            // When the constructed form sets IsCancelDisplay, nothing is shown.
            if (!confirmationForm.IsCancelDisplay)
            {
                Hide();
                confirmationForm.ShowDialog();
                Show();
            }
        }

        /// <summary>
        /// Any tab other than the menu tab, or the menu tab without a completed setup, clears every
        /// step flag but the running FTP site's and replaces the device lists with empty ones. Only a reload of the saved
        /// status can restore them.
        /// </summary>
        private void tabMenu_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 2 is tabCommon, the menu page.
            if (tabMenu.SelectedIndex == 2 && booCompleted == true)
            {
                btnAddDel.Enabled = true;
                btnGenerateData.Enabled = true;
                btnDistributeData.Enabled = true;
                buttonLiftSetting.Enabled = true;
            }
            else
            {
                btnAddDel.Enabled = false;
                btnGenerateData.Enabled = false;
                btnDistributeData.Enabled = false;
                btnEquipDownload.Enabled = false;
                btnConfirm.Enabled = false;
                booCompleted = false;
                booGenCompleted = false;
                // booFTPServerCompleted is kept while the FTP site runs, so closing the
                // application still stops it.
                booFTPServerStart = false;
                booGenerateDataMac = false;
                buttonLiftSetting.Enabled = false;
                // Fresh empty lists replace the ones handed earlier to MenuMacAndRoomConfig, so
                // entries made there are no longer seen by generation or confirmation.
                _lstDoorDevices = new List<List<LobbyDoorSettingModel>>();
                _lstLobbyDevices = new List<List<LobbyDoorSettingModel>>();
                _lstRoomDevices = new List<List<List<DetailDeviceSettingModel>>>();
            }
        }

        /// <summary>
        /// Generate data and json
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGenerateData_Click(object sender, EventArgs e)
        {
            // Both dictionaries are reset on every run and refilled from OldRtspPassword.csv only
            // when the option folder and the file exist and boolUpdateVersion is false.
            dicOldLobbyDoorRtspPassword = new Dictionary<string, string>();
            dicBeforeOldLobbyDoorRtspPassword = new Dictionary<string, string>();
            string strOptionPath = Path.Combine(strCurProjectPath, CMConstant.OPTION_FOLDER);
            CSVPresent csvRead = new CSVPresent();
            if (Directory.Exists(strOptionPath))
            {
                if (!boolUpdateVersion && File.Exists(Path.Combine(strOptionPath, "OldRtspPassword.csv")))
                {
                    dicOldLobbyDoorRtspPassword = csvRead.ReadCSVFromDic(Path.Combine(strOptionPath, "OldRtspPassword.csv"));
                    dicBeforeOldLobbyDoorRtspPassword = csvRead.ReadCSVFromDic(Path.Combine(strOptionPath, "OldRtspPassword.csv"));
                }

            }

            // Cleared before anything else, so a cancelled overwrite prompt or a failed worker
            // leaves generation marked as not done.
            booGenCompleted = false;
            if (!booLoadOptionData)
            {
                // The option form's OK handler runs with null sender and args without the form
                // being shown, and the form is then closed.
                OptionForm frmOption = new OptionForm();
                frmOption.btnOk_Click(null, null);
                frmOption.Close();
            }
            // The overwrite prompt appears only when the project data folder already has more than
            // one subfolder.
            if (IsExistedConfigData())
            {
                DialogResult result = MessageBox.Show("Current Configuration Files will be overwritten! OK?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (result == DialogResult.Cancel)
                {
                    return;
                }
            }
            pgrBar = new ProgressBar("Generating data...");
            System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
            bw.WorkerReportsProgress = true;
            bw.WorkerSupportsCancellation = true;
            bw.DoWork += new System.ComponentModel.DoWorkEventHandler(bw_DoWriteJSON);
            // The worker reads FrmLiftSettingForm.liftSettingDataModel, so the lift form must be
            // created and loaded before the worker starts.
            InitializeLiftSettingObj();
            // The form itself is the worker argument, so the worker reaches the pgrBar field
            // assigned above.
            bw.RunWorkerAsync(this);
            pgrBar.UpdateProgress(0);
            pgrBar.ShowDialog();
            if (bw.IsBusy)
            {
                bw.CancelAsync();
            }
            // Only booGenCompleted, set by the worker when generation returns 0, decides success;
            // the bar's BooCompleted is not consulted.
            if (booGenCompleted)
            {
                btnEquipDownload.Enabled = true;
                btnConfirm.Enabled = true;
                btnEquipSetting.Enabled = false;
                MessageBox.Show("Data Generation is success.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Saving here persists the generated state without waiting for the application to
                // close.
                SaveProjectSettingStatus();
            }
            else
            {
                MessageBox.Show("Data Generation is failed.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }


        /// <summary>
        /// Builds the generator from the static models, the three device lists and the lift
        /// settings, then generates general data and the phone book. Any exception closes the bar
        /// with BooCompleted false and leaves booGenCompleted false.
        /// </summary>
        private void bw_DoWriteJSON(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            BackgroundWorker bgrWorker = sender as BackgroundWorker;
            StartApplicationForm startForm = (StartApplicationForm)e.Argument;
            ProgressBar pgrBar = startForm.pgrBar;
            try
            {
                FTPDataGenerationPresent t = new FTPDataGenerationPresent(
                    _commonOptionModel,
                    _lobbyStationModel,
                    _doorStationModel,
                    _roomMonitorModel,
                    _commonInfo,
                    _lstBuildingInfo,
                    _lstBuildingEquipInfo,
                    _lstDetailDeviceSettingModel,
                    _lstRoomMonitorSettingModel,
                    _lstLobbyDoorSettingModel,
                    _lstCallOfSensorReactionAheadSettingModel,
                    _lstRoomDevices,
                    _lstLobbyDevices,
                    _lstDoorDevices,
                    _lstReceptionCallLobbySettingModel,
                    _controlBoxDHCPLanguageSettingModel,
                    _lstLobbyServerSettingModel,
                    _lstCommonLobbyServerSettingModel,
                    _lstCallCenterRegisterLobbySettingModel,
                    _lstCallCenterSettingModel,
                    _lstCallCenterForDoorStationModel,
                    _lstRoomCallingForDoorStationModel,
                    startForm.FrmLiftSettingForm.liftSettingDataModel,
                    _strCurFolder
                    );
                int intState = t.GenerateGeneralData(pgrBar);
                // The phone book is generated whatever state GenerateGeneralData returned.
                phoneBookPresent = new PhoneBookPresent(_strCurFolder);
                phoneBookPresent.GeneratePhoneBookData();
                // Only a 0 from GenerateGeneralData counts as success and triggers the permission
                // setup on the project data folder.
                if (intState == 0)
                {
                    booGenCompleted = true;
                    // Permissions are applied in this order to ROOT_FOLDER_PATH joined with the
                    // current folder.
                    permissionDispatcher = new PermissionDispatcher(Path.Combine(CMConstant.ROOT_FOLDER_PATH, _strCurFolder));
                    permissionDispatcher.SetUserDataDownLoadPermissions();
                    permissionDispatcher.SetAdministratorsPermissions();
                    permissionDispatcher.SetNormalUsersPermissions();
                }
                pgrBar.CallClose();
                // BooCompleted is set true even when intState was non-zero.
                pgrBar.BooCompleted = true;
            }
            catch (Exception)
            {
                pgrBar.BooCompleted = false;
                pgrBar.CallClose();
            }
        }

        /// <summary>
        /// Returns true only when the project data folder exists and has at least two subfolders.
        /// For example 0 or 1 subfolder gives false and 2 gives true.
        /// </summary>
        private bool IsExistedConfigData()
        {
            string strDataPath = Path.Combine(CMConstant.ROOT_FOLDER_PATH, _strCurFolder);
            if (Directory.Exists(strDataPath))
            {

                string[] dirs = Directory.GetDirectories(strDataPath);
                if (dirs != null && dirs.Length > 1)
                    return true;
                return false;
            }
            return false;
        }

        /// <summary>
        /// Lift Setting Button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonLiftSetting_Click(object sender, EventArgs e)
        {
            InitializeLiftSettingObj();
            FrmLiftSettingForm.StartLiftSettingAtFirstScreen();
            FrmLiftSettingForm.ShowDialog();
        }

        /// <summary>
        /// The lift form is created once per main window and reused. Its settings are reloaded for
        /// the current project on every call, so a project switch is picked up.
        /// </summary>
        public void InitializeLiftSettingObj()
        {
            if (FrmLiftSettingForm == null)
                FrmLiftSettingForm = new LiftSettingForm(this, CMConstant.P_DEFAULT_PROJECT_FOLDER);
            FrmLiftSettingForm.LoadLiftSettingForCurrentProject();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds designer components such as notifyIcon1 and is disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer-owned components are disposed only on an explicit dispose, then the base form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. tabMenu holds the New, Project and Common pages at indices 0, 1 and
        /// 2; btnAddDel, btnGenerateData, btnEquipDownload and btnConfirm start disabled; the
        /// minimum and maximum sizes are equal, which fixes the window size.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartApplicationForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabMenu = new System.Windows.Forms.TabControl();
            this.tabLobbyStation = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.txtProjectName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCreateProject = new System.Windows.Forms.Button();
            this.lblGuide = new System.Windows.Forms.Label();
            this.tabDoorStation = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.listProject = new System.Windows.Forms.ListView();
            this.lblProjectName = new System.Windows.Forms.Label();
            this.tabCommon = new System.Windows.Forms.TabPage();
            this.tblMenu = new System.Windows.Forms.TableLayoutPanel();
            this.btnEquipSetting = new System.Windows.Forms.Button();
            this.btnEquipDownload = new System.Windows.Forms.Button();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnOption = new System.Windows.Forms.Button();
            this.btnPrintData = new System.Windows.Forms.Button();
            this.btnGenerateData = new System.Windows.Forms.Button();
            this.btnDistributeData = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnAddDel = new System.Windows.Forms.Button();
            this.panelLeft = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNew = new System.Windows.Forms.Button();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.buttonLiftSetting = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabMenu.SuspendLayout();
            this.tabLobbyStation.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tabDoorStation.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tabCommon.SuspendLayout();
            this.tblMenu.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.Controls.Add(this.panel2, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.panelLeft, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(683, 464);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanel1.SetColumnSpan(this.panel2, 3);
            this.panel2.Controls.Add(this.tabMenu);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(188, 8);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(487, 448);
            this.panel2.TabIndex = 2;
            // 
            // tabMenu
            // 
            this.tabMenu.Controls.Add(this.tabLobbyStation);
            this.tabMenu.Controls.Add(this.tabDoorStation);
            this.tabMenu.Controls.Add(this.tabCommon);
            this.tabMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMenu.Location = new System.Drawing.Point(0, 0);
            this.tabMenu.Margin = new System.Windows.Forms.Padding(0);
            this.tabMenu.Name = "tabMenu";
            this.tabMenu.SelectedIndex = 0;
            this.tabMenu.Size = new System.Drawing.Size(485, 446);
            this.tabMenu.TabIndex = 0;
            this.tabMenu.SelectedIndexChanged += new System.EventHandler(this.tabMenu_SelectedIndexChanged);
            // 
            // tabLobbyStation
            // 
            this.tabLobbyStation.Controls.Add(this.tableLayoutPanel3);
            this.tabLobbyStation.Location = new System.Drawing.Point(4, 22);
            this.tabLobbyStation.Name = "tabLobbyStation";
            this.tabLobbyStation.Padding = new System.Windows.Forms.Padding(3);
            this.tabLobbyStation.Size = new System.Drawing.Size(477, 381);
            this.tabLobbyStation.TabIndex = 0;
            this.tabLobbyStation.Text = "New";
            this.tabLobbyStation.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel3.Controls.Add(this.txtProjectName, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.btnCreateProject, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblGuide, 1, 2);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.Padding = new System.Windows.Forms.Padding(15, 5, 15, 15);
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(471, 375);
            this.tableLayoutPanel3.TabIndex = 13;
            // 
            // txtProjectName
            // 
            this.txtProjectName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtProjectName.Location = new System.Drawing.Point(106, 59);
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.Size = new System.Drawing.Size(258, 20);
            this.txtProjectName.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.label3, 3);
            this.label3.Font = new System.Drawing.Font("Segoe UI Light", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label3.Location = new System.Drawing.Point(15, 17);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(166, 25);
            this.label3.TabIndex = 1;
            this.label3.Text = "Create New Project";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Project Name:";
            // 
            // btnCreateProject
            // 
            this.btnCreateProject.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCreateProject.Location = new System.Drawing.Point(374, 58);
            this.btnCreateProject.Name = "btnCreateProject";
            this.btnCreateProject.Size = new System.Drawing.Size(75, 23);
            this.btnCreateProject.TabIndex = 9;
            this.btnCreateProject.Text = "Create";
            this.btnCreateProject.UseVisualStyleBackColor = true;
            this.btnCreateProject.Click += new System.EventHandler(this.btnCreateProject_Click);
            // 
            // lblGuide
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.lblGuide, 2);
            this.lblGuide.Location = new System.Drawing.Point(106, 84);
            this.lblGuide.Name = "lblGuide";
            this.lblGuide.Size = new System.Drawing.Size(272, 81);
            this.lblGuide.TabIndex = 12;
            this.lblGuide.Text = "*Following characters cannot be used for project name.  < > : \" / \\ | ?  ( ) *,";
            // 
            // tabDoorStation
            // 
            this.tabDoorStation.AutoScroll = true;
            this.tabDoorStation.Controls.Add(this.tableLayoutPanel2);
            this.tabDoorStation.Location = new System.Drawing.Point(4, 22);
            this.tabDoorStation.Name = "tabDoorStation";
            this.tabDoorStation.Padding = new System.Windows.Forms.Padding(3);
            this.tabDoorStation.Size = new System.Drawing.Size(477, 381);
            this.tabDoorStation.TabIndex = 1;
            this.tabDoorStation.Text = "Project";
            this.tabDoorStation.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.listProject, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblProjectName, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Padding = new System.Windows.Forms.Padding(15, 5, 15, 15);
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(471, 375);
            this.tableLayoutPanel2.TabIndex = 12;
            // 
            // listProject
            // 
            this.listProject.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listProject.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
            this.listProject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listProject.FullRowSelect = true;
            this.listProject.GridLines = true;
            this.listProject.Location = new System.Drawing.Point(18, 58);
            this.listProject.Name = "listProject";
            this.listProject.Size = new System.Drawing.Size(435, 299);
            this.listProject.TabIndex = 0;
            this.listProject.UseCompatibleStateImageBehavior = false;
            this.listProject.View = System.Windows.Forms.View.Details;
            this.listProject.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listProject_ItemSelectionChanged);
            // 
            // lblProjectName
            // 
            this.lblProjectName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblProjectName.AutoSize = true;
            this.lblProjectName.Font = new System.Drawing.Font("Segoe UI Light", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblProjectName.Location = new System.Drawing.Point(15, 17);
            this.lblProjectName.Margin = new System.Windows.Forms.Padding(0);
            this.lblProjectName.Name = "lblProjectName";
            this.lblProjectName.Size = new System.Drawing.Size(134, 25);
            this.lblProjectName.TabIndex = 1;
            this.lblProjectName.Text = "lblProjectName";
            // 
            // tabCommon
            // 
            this.tabCommon.Controls.Add(this.tblMenu);
            this.tabCommon.Location = new System.Drawing.Point(4, 22);
            this.tabCommon.Name = "tabCommon";
            this.tabCommon.Size = new System.Drawing.Size(477, 420);
            this.tabCommon.TabIndex = 3;
            this.tabCommon.Text = "Common";
            this.tabCommon.UseVisualStyleBackColor = true;
            // 
            // tblMenu
            // 
            this.tblMenu.ColumnCount = 5;
            this.tblMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.263982F));
            this.tblMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.55705F));
            this.tblMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblMenu.Controls.Add(this.btnEquipSetting, 0, 1);
            this.tblMenu.Controls.Add(this.btnEquipDownload, 0, 10);
            this.tblMenu.Controls.Add(this.btnConfirm, 0, 11);
            this.tblMenu.Controls.Add(this.btnOption, 1, 4);
            this.tblMenu.Controls.Add(this.btnGenerateData, 0, 9);
            this.tblMenu.Controls.Add(this.btnDistributeData, 0, 8);
            this.tblMenu.Controls.Add(this.label1, 1, 0);
            this.tblMenu.Controls.Add(this.label4, 0, 0);
            this.tblMenu.Controls.Add(this.btnAddDel, 1, 3);
            this.tblMenu.Controls.Add(this.btnPrintData, 1, 6);
            this.tblMenu.Controls.Add(this.buttonLiftSetting, 1, 5);
            this.tblMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMenu.Location = new System.Drawing.Point(0, 0);
            this.tblMenu.Name = "tblMenu";
            this.tblMenu.Padding = new System.Windows.Forms.Padding(15, 5, 15, 15);
            this.tblMenu.RowCount = 13;
            this.tblMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMenu.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMenu.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMenu.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMenu.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMenu.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMenu.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMenu.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMenu.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMenu.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMenu.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMenu.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMenu.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMenu.Size = new System.Drawing.Size(477, 420);
            this.tblMenu.TabIndex = 24;
            // 
            // btnEquipSetting
            // 
            this.btnEquipSetting.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tblMenu.SetColumnSpan(this.btnEquipSetting, 5);
            this.btnEquipSetting.Location = new System.Drawing.Point(17, 56);
            this.btnEquipSetting.Margin = new System.Windows.Forms.Padding(2);
            this.btnEquipSetting.Name = "btnEquipSetting";
            this.btnEquipSetting.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.btnEquipSetting.Size = new System.Drawing.Size(419, 35);
            this.btnEquipSetting.TabIndex = 15;
            this.btnEquipSetting.Text = "1. Buildings and Rooms Configuration";
            this.btnEquipSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEquipSetting.UseVisualStyleBackColor = true;
            this.btnEquipSetting.Click += new System.EventHandler(this.btnEquipSetting_Click);
            // 
            // btnEquipDownload
            // 
            this.btnEquipDownload.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tblMenu.SetColumnSpan(this.btnEquipDownload, 5);
            this.btnEquipDownload.Enabled = false;
            this.btnEquipDownload.Location = new System.Drawing.Point(17, 329);
            this.btnEquipDownload.Margin = new System.Windows.Forms.Padding(2);
            this.btnEquipDownload.Name = "btnEquipDownload";
            this.btnEquipDownload.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.btnEquipDownload.Size = new System.Drawing.Size(419, 35);
            this.btnEquipDownload.TabIndex = 21;
            this.btnEquipDownload.Text = "4. Downloading Data to Device";
            this.btnEquipDownload.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEquipDownload.UseVisualStyleBackColor = true;
            this.btnEquipDownload.Click += new System.EventHandler(this.btnEquipDownload_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tblMenu.SetColumnSpan(this.btnConfirm, 5);
            this.btnConfirm.Enabled = false;
            this.btnConfirm.Location = new System.Drawing.Point(17, 368);
            this.btnConfirm.Margin = new System.Windows.Forms.Padding(2);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.btnConfirm.Size = new System.Drawing.Size(419, 35);
            this.btnConfirm.TabIndex = 22;
            this.btnConfirm.Text = "5. Check and Confirmation";
            this.btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnOption
            // 
            this.btnOption.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tblMenu.SetColumnSpan(this.btnOption, 4);
            this.btnOption.Location = new System.Drawing.Point(45, 134);
            this.btnOption.Margin = new System.Windows.Forms.Padding(2);
            this.btnOption.Name = "btnOption";
            this.btnOption.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.btnOption.Size = new System.Drawing.Size(391, 35);
            this.btnOption.TabIndex = 16;
            this.btnOption.Text = "Device Batch Setting";
            this.btnOption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOption.UseVisualStyleBackColor = true;
            this.btnOption.Click += new System.EventHandler(this.btnOption_Click);
            // 
            // btnPrintData
            // 
            this.btnPrintData.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tblMenu.SetColumnSpan(this.btnPrintData, 4);
            this.btnPrintData.Location = new System.Drawing.Point(45, 212);
            this.btnPrintData.Margin = new System.Windows.Forms.Padding(2);
            this.btnPrintData.Name = "btnPrintData";
            this.btnPrintData.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.btnPrintData.Size = new System.Drawing.Size(391, 35);
            this.btnPrintData.TabIndex = 17;
            this.btnPrintData.Text = "Data Reference";
            this.btnPrintData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintData.UseVisualStyleBackColor = true;
            this.btnPrintData.Click += new System.EventHandler(this.btnPrintData_Click);
            // 
            // btnGenerateData
            // 
            this.btnGenerateData.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tblMenu.SetColumnSpan(this.btnGenerateData, 5);
            this.btnGenerateData.Enabled = false;
            this.btnGenerateData.Location = new System.Drawing.Point(17, 290);
            this.btnGenerateData.Margin = new System.Windows.Forms.Padding(2);
            this.btnGenerateData.Name = "btnGenerateData";
            this.btnGenerateData.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.btnGenerateData.Size = new System.Drawing.Size(419, 35);
            this.btnGenerateData.TabIndex = 20;
            this.btnGenerateData.Text = "3. Configuration Data Generation";
            this.btnGenerateData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGenerateData.UseVisualStyleBackColor = true;
            this.btnGenerateData.Click += new System.EventHandler(this.btnGenerateData_Click);
            // 
            // btnDistributeData
            // 
            this.btnDistributeData.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tblMenu.SetColumnSpan(this.btnDistributeData, 5);
            this.btnDistributeData.Location = new System.Drawing.Point(17, 251);
            this.btnDistributeData.Margin = new System.Windows.Forms.Padding(2);
            this.btnDistributeData.Name = "btnDistributeData";
            this.btnDistributeData.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.btnDistributeData.Size = new System.Drawing.Size(419, 35);
            this.btnDistributeData.TabIndex = 18;
            this.btnDistributeData.Text = "2. Device Information Setting (MAC && Room Number)";
            this.btnDistributeData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDistributeData.UseVisualStyleBackColor = true;
            this.btnDistributeData.Click += new System.EventHandler(this.btnDistributeData_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.tblMenu.SetColumnSpan(this.label1, 5);
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 128);
            this.label1.Location = new System.Drawing.Point(18, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(417, 26);
            this.label1.TabIndex = 23;
            this.label1.Text = "<CAUTION !> Do not turn on the power of the unit until \"4. Download Data to Device\" become effective.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.tblMenu.SetColumnSpan(this.label4, 2);
            this.label4.Font = new System.Drawing.Font("Segoe UI Light", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label4.Location = new System.Drawing.Point(15, 5);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 23);
            this.label4.TabIndex = 1;
            this.label4.Text = "Menu";
            // 
            // btnAddDel
            // 
            this.btnAddDel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tblMenu.SetColumnSpan(this.btnAddDel, 4);
            this.btnAddDel.Enabled = false;
            this.btnAddDel.Location = new System.Drawing.Point(45, 95);
            this.btnAddDel.Margin = new System.Windows.Forms.Padding(2);
            this.btnAddDel.Name = "btnAddDel";
            this.btnAddDel.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.btnAddDel.Size = new System.Drawing.Size(391, 35);
            this.btnAddDel.TabIndex = 19;
            this.btnAddDel.Text = "Device Addition/Re-Settings";
            this.btnAddDel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddDel.UseVisualStyleBackColor = true;
            this.btnAddDel.Click += new System.EventHandler(this.btnAddDel_Click);
            // 
            // panelLeft
            // 
            this.panelLeft.AutoScroll = true;
            this.panelLeft.BackColor = System.Drawing.Color.White;
            this.panelLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLeft.Controls.Add(this.btnNew);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeft.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelLeft.Location = new System.Drawing.Point(8, 8);
            this.panelLeft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(174, 448);
            this.panelLeft.TabIndex = 0;
            this.panelLeft.WrapContents = false;
            // 
            // btnNew
            // 
            this.btnNew.FlatAppearance.BorderSize = 0;
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNew.Location = new System.Drawing.Point(4, 2);
            this.btnNew.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(213, 25);
            this.btnNew.TabIndex = 0;
            this.btnNew.Text = "New project";
            this.btnNew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNew.UseVisualStyleBackColor = true;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            // 
            // buttonLiftSetting
            // 
            this.buttonLiftSetting.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tblMenu.SetColumnSpan(this.buttonLiftSetting, 4);
            this.buttonLiftSetting.Location = new System.Drawing.Point(45, 173);
            this.buttonLiftSetting.Margin = new System.Windows.Forms.Padding(2);
            this.buttonLiftSetting.Name = "buttonLiftSetting";
            this.buttonLiftSetting.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.buttonLiftSetting.Size = new System.Drawing.Size(391, 35);
            this.buttonLiftSetting.TabIndex = 24;
            this.buttonLiftSetting.Text = "Lift Settings";
            this.buttonLiftSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonLiftSetting.UseVisualStyleBackColor = true;
            this.buttonLiftSetting.Click += new System.EventHandler(this.buttonLiftSetting_Click);
            // 
            // StartApplicationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(683, 464);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(699, 502);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(699, 502);
            this.Name = "StartApplicationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lorvolin IP Video Intercom System Setup Tool";
            this.Load += new System.EventHandler(this.Main_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabMenu.ResumeLayout(false);
            this.tabLobbyStation.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tabDoorStation.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tabCommon.ResumeLayout(false);
            this.tblMenu.ResumeLayout(false);
            this.tblMenu.PerformLayout();
            this.panelLeft.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Public, so other forms can switch pages by SelectedIndex; the tab strip itself is hidden
        /// by InitTabHeader.
        /// </summary>
        public System.Windows.Forms.TabControl tabMenu;
        private System.Windows.Forms.TabPage tabLobbyStation;
        private System.Windows.Forms.TabPage tabDoorStation;
        private System.Windows.Forms.TabPage tabCommon;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtProjectName;
        private System.Windows.Forms.Button btnCreateProject;
        /// <summary>
        /// Rebuilt by InitTabHeader, which keeps btnNew as its first control.
        /// </summary>
        public System.Windows.Forms.FlowLayoutPanel panelLeft;
        public System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        /// <summary>
        /// Its two columns are added in Main_Load; the second column's text is split to build the
        /// project path.
        /// </summary>
        public System.Windows.Forms.ListView listProject;
        public System.Windows.Forms.Label lblProjectName;
        private System.Windows.Forms.Button btnGenerateData;
        private System.Windows.Forms.Button btnAddDel;
        private System.Windows.Forms.Button btnDistributeData;
        private System.Windows.Forms.Button btnPrintData;
        private System.Windows.Forms.Button btnOption;
        private System.Windows.Forms.Button btnEquipSetting;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TableLayoutPanel tblMenu;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnEquipDownload;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Label lblGuide;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonLiftSetting;

        #endregion
    }
}
