/*
 * Holds the state of a multi-tab Windows Forms settings form. It keeps per-tab lists of header and
 * row user controls, nested lists of setting models, one presenter object per kind of setting, and
 * many boolean flags. Most control lists and several model lists are static, so every instance of
 * the form shares them and other classes can reach them through the type name. The rest belong to
 * one form instance. The only computed members are CreateParams, which turns on composited
 * painting for the whole window, and GetScaling, which turns the user's desktop DPI into a
 * fractional scale offset.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using PCtool.View;
using PCtool.Model;
using PCtool.Present;
using System.ComponentModel;
using PCtool.Common;
using System.Data;
using Microsoft.Win32;

namespace PCtool.View
{
    public partial class HomeSettingForm : Form
    {
        #region const number(variable) size form zoom when change windows scal

        /// <summary>
        /// Header and row lists come in pairs: a BuildingNameControl list beside a list of a
        /// tab-specific control type, for the room, device, room-name, sensor, lobby-server,
        /// equipment and monitor settings. Being static, they are shared by every form instance and
        /// keep their contents after a form closes, so items left by one form stay visible to the
        /// next unless the lists are replaced.
        /// </summary>
        public static List<BuildingNameControl> lstRoomSettingTitleControl;
        public static List<RoomSettingControl> lstRoomSettingControl;
        public static List<BuildingNameControl> lstDeviceSettingTitleControl;
        public static List<DeviceSettingControl> lstDeviceSettingControl;
        public static List<BuildingNameControl> lstRoomNameSettingTitleControl;
        public static List<RoomNameSettingControl> lstRoomNameSettingControl;
        public static List<BuildingNameControl> lstSensorSettingTitleControl;
        public static List<SensorSettingControl> lstSensorSettingControl;
        public static List<BuildingNameControl> lstLobbyServerSettingTitleControl;
        public static List<LobbyServerSettingControl> lstLobbyServerSettingControl;
        public static List<BuildingNameControl> lstEquipmentSettingTitleControl;
        public static List<EquipmentSettingControl> lstEquipmentSettingControl;
        public static List<BuildingNameControl> lstMonitorSettingTitleControl;
        public static List<MonitorSettingControl> lstMonitorSettingControl;
        /// <summary>
        /// The lobby tab keeps a single LobbySettingControl rather than a list, and unlike the
        /// lists above it is private and per instance.
        /// </summary>
        private LobbySettingControl _LobbySettingControl;

        /// <summary>
        /// Only lstBuildingSettingModel is static in this group. The room, device and room-name
        /// model lists that follow are instance fields with two and three levels of List nesting,
        /// so reading one model needs one index per level.
        /// </summary>
        public static List<BuildingSettingModel> lstBuildingSettingModel;
        public List<List<RoomSettingModel>> lstRoomSettingModel;
        public List<List<List<DeviceSettingModel>>> lstDeviceSettingModel; 
        public List<List<List<RoomNameSettingModel>>> lstRoomNameSettingModel;

         /// <summary>
         /// The common equipment models are a flat list, while lstEquipmentSettingModel adds one
         /// level of nesting.
         /// </summary>
         public List<EquipmentSettingModel> lstCommonEquipmentSettingModel;
        public List<List<EquipmentSettingModel>> lstEquipmentSettingModel;

        /// <summary>
        /// Alarm, ARM, call-ahead, call-center, lobby-door, IPC and room-monitor models are each a
        /// List of Lists. The three lobby call model lists below are flat, and the control-box,
        /// DHCP and language settings are a single object rather than a list.
        /// </summary>
        public List<List<AlarmSettingModel>> lstAlarmSettingModel;
        public List<List<ARMSettingModel>> lstARMSettingModel;
        public List<List<CallOfSensorReactionAheadSettingModel>> lstCallOfSensorReactionAheadSettingModel;
        public List<List<CallCenterSettingModel>> lstCallCenterSettingModel;
        public List<List<LobbyDoorSettingModel>> lstLobbyDoorSettingModel;
        public List<List<IPCSettingModel>> lstIPCSettingModel;
        public List<List<RoomMonitorSettingModel>> lstRoomMonitorSettingModel;
        public List<ReceptionCallLobbySettingModel> lstReceptionCallLobbySettingModel;
        public List<CallCenterRegisterLobbySettingModel> lstCallCenterRegisterLobbySettingModel;
        public List<RoomBuildingLobbyCallSettingModel> lstRoomBuildingLobbyCallSettingModel;
        public ControlBoxDHCPLanguageSettingModel controlBoxDHCPLanguageSettingModel;
        
        /// <summary>
        /// Detail device models nest three levels deep. Building device models are a flat list,
        /// with one more object of the same type, commonDeviceSettingModel, kept apart from it.
        /// </summary>
        public List<List<List<DetailDeviceSettingModel>>> lstDetailDeviceSettingModel;
        public List<BuildingDeviceSettingModel> lstBuildingDeviceSettingModel;
        public BuildingDeviceSettingModel commonDeviceSettingModel;

        /// <summary>
        /// These two lobby server lists are static, unlike the neighbouring device lists, so they
        /// can be read without a form reference. otherCommonDeviceSettingModel follows the same
        /// split as commonDeviceSettingModel: one flat list plus one separate object of the same
        /// type.
        /// </summary>
        public static List<LobbyServerSettingModel> lstCommonLobbyServerSettingModel;
        public static List<List<LobbyServerSettingModel>> lstLobbyServerSettingModel;
        public List<OtherBuildingDeviceSettingModel> lstOtherBuildingDeviceSettingModel;
        public OtherBuildingDeviceSettingModel otherCommonDeviceSettingModel;

        public List<CallCenterForDoorStationModel> lstCallCenterForDoorStationModel;
        public List<RoomCallingForDoorStationModel> lstRoomCallingForDoorStationModel;

        /// <summary>
        /// Each static field with a Pre suffix has the same type as one of the instance model lists
        /// above; for example, _lstIPCSettingModelPre matches lstIPCSettingModel. This gives a
        /// second reference that lives outside any one form. Whether a list is copied into these
        /// fields or only shared is decided wherever they are assigned.
        /// </summary>
        public static List<List<LobbyDoorSettingModel>> _lstLobbyDoorSettingModelPre;
        public static List<EquipmentSettingModel> lstAddCommonEquipmentSettingModelPre;
        public static List<List<EquipmentSettingModel>> lstAddEquipmentSettingModelPre;
        public static List<List<CallCenterSettingModel>> _lstCallCenterSettingModelPre;
        public static List<List<CallOfSensorReactionAheadSettingModel>> _lstCallOfSensorReactionAheadSettingModelPre;
        public static List<List<IPCSettingModel>> _lstIPCSettingModelPre;
        public static List<List<List<DetailDeviceSettingModel>>> _lstDetailDeviceSettingModelPre;
        public static List<ReceptionCallLobbySettingModel> _lstReceptionCallLobbySettingModelPre;
        public static List<CallCenterRegisterLobbySettingModel> _lstCallCenterRegisterLobbySettingModelPre;
        public static List<RoomBuildingLobbyCallSettingModel> _lstRoomBuildingLobbyCallSettingModelPre;
        public static List<CallCenterForDoorStationModel> _lstCallCenterForDoorStationModelPre;
        public static List<RoomCallingForDoorStationModel> _lstRoomCallingForDoorStationModelPre;

        /// <summary>
        /// A further static list with the same two-level IPC shape as lstIPCSettingModel and
        /// _lstIPCSettingModelPre.
        /// </summary>
        public static List<List<IPCSettingModel>> lstReSettingIPCSettingModel;

        /// <summary>
        /// A flat list of sub-monitor models with no static or Pre counterpart in this class.
        /// </summary>
        public List<SubMonitorSettingModel> lstSubMonitorSettingModel;

        /// <summary>
        /// Presenter fields follow, one per setting kind, all public and per instance. preCSV and
        /// preCSVReader are two separate references of the same CSVPresent type, so they can point
        /// at different objects.
        /// </summary>
        public BuildingDataPresent preBuildingDataPresent;
        public RoomDataPresent preRoomDataPresent;
        public DeviceDataPresent preDeviceDataPresent;
        public LobbyServerDataPresent preLobbyServerDataPresent;
        public RoomNameDataPresent preRoomNameDataPresent;
        public EquipmentDataPresent preEquipmentDataPresent;
        public BuildingDeviceDataPresent preBuildingDeviceDataPresent;
        public OtherBuildingDeviceDataPresent preOtherBuildingDeviceDataPresent;
        public DetailDeviceDataPresent preDetailDeviceDataPresent;
        public AlarmDataPresent preAlarmDataPresent;
        public ARMDataPresent preARMDataPresent;
        public CallOfSensorReactionAheadDataPresent preCallOfSensorReactionAheadDataPresent;
        public CallCenterDataPresent preCallCenterDataPresent;
        public LobbyDoorDataPresent preLobbyDoorDataPresent;
        public IPCDataPresent preIPCDataPresent;
        public RoomMonitorDataPresent preRoomMonitorDataPresent;
        public ReceptionCallLobbyDataPresent preReceptionCallLobbyDataPresent;
        public CallCenterRegisterLobbyDataPresent preCallCenterRegisterLobbyDataPresent;
        public RoomBuildingLobbyCallDataPresent preRoomBuildingLobbyCallDataPresent;
        public ControlBoxDHCPLanguageDataPresent preControlBoxDHCPLanguageDataPresent;
        public CSVPresent preCSV;
        public CSVPresent preCSVReader;

        /// <summary>
        /// These private Pre fields differ from the static Pre lists above. For example,
        /// lstRoomSettingModelPre is a flat List&lt;RoomSettingModel&gt;, while lstRoomSettingModel
        /// nests one level deeper. It therefore matches one inner list rather than the whole
        /// structure.
        /// </summary>
        private List<BuildingSettingModel> lstBuildingSettingModelPre;
        private List<RoomSettingModel> lstRoomSettingModelPre;
        private List<DeviceSettingModel> lstDeviceSettingModelPre;
        private BuildingDeviceSettingModel BuildingDeviceSettingModelPre;
        /// <summary>
        /// Presenters for the two door-station model lists declared above,
        /// lstCallCenterForDoorStationModel and lstRoomCallingForDoorStationModel.
        /// </summary>
        public CallCenterForDoorPresent preCallCenterForDoor;
        public RoomCallingForDoorPresent preRoomCallingForDoor;
        /// <summary>
        /// Three flag families follow, booCreate..., booNewOrImport... and booWriteCSV..., with one
        /// flag per tab or setting kind. As bool fields they start false on each new form, so every
        /// flag reads as unset until code assigns it.
        /// </summary>
        public bool booCreateRoomSetting;
        public bool booCreateDeviceSetting;
        public bool booCreateLobbyServerSetting;
        public bool booCreateRoomNameSetting;
        public bool booCreateEquipmentSetting;
        public bool booCreateSensorSetting;
        public bool booCreateMonitorSetting;
        public bool booCreateLobbySetting;
        public bool booCreateControlBoxDHCPLanguage;
        public bool booNewOrImportBuildingSetting;
        public bool booNewOrImportRoomSetting;
        public bool booNewOrImportDeviceSetting;
        public bool booNewOrImportBuildingDeviceSetting;
        public bool booNewOrImportOtherBuildingDeviceSetting;
        public bool booNewOrImportRoomNameSetting;
        public bool booNewOrImportDetailDeviceSensorSetting;
        public bool booNewOrImportDetailDeviceMonitorSetting;
        public bool booNewOrImportLobbyServerSetting;
        public bool booNewOrImportEquipmentSetting;
        public bool booNewOrImportAlarmSetting;
        public bool booNewOrImportARMSetting;
        public bool booNewOrImportCallReactionAheadDataSetting;
        public bool booNewOrImportCallCenterSetting;
        public bool booNewOrImportLobbyDoorSetting;
        public bool booNewOrImportIPCSetting;
        public bool booNewOrImportRoomBuildingSetting;
        public bool booNewOrImportReceptionCallLobbySetting;
        public bool booNewOrImportCallCenterLobbySetting;
        public bool booNewOrImportRoomLSCallSetting;
        public bool booNewOrImportControlBoxDHCPLanguage;
        public bool booNewOrImportCallCenterForDoor;
        public bool booNewOrImportRoomCallingForDoor;
        public bool booWriteCSVBuildingSetting;
        public bool booWriteCSVRoomSetting;
        public bool booWriteCSVDeviceBuildingSetting;
        public bool booWriteCSVDeviceRoomSetting;
        public bool booWriteCSVDeviceControlBoxDHCPLanguageSetting;
        public bool booWriteCSVLobbyServerSetting;
        public bool booWriteCSVRoomNameSetting;
        public bool booWriteCSVEquipmentSetting;
        public bool booWriteCSVSensorAlarmSetting;
        public bool booWriteCSVSensorARMSetting;
        public bool booWriteCSVSensorCallAheadSetting;
        public bool booWriteCSVMonitorCallCenterSetting;
        public bool booWriteCSVMonitorLobbyDoorSetting;
        public bool booWriteCSVMonitorIPCSetting;
        public bool booWriteCSVMonitorRoomMonitorSetting;
        public bool booWriteCSVReceptionCallLobbySetting;
        public bool booWriteCSVCallCenterLobbySetting;
        public bool booWriteCSVRoomBuildingLobbySetting;
        public bool booWriteCSVCallCenterForDoorSetting;
        public bool booWriteCSVRoomCallingForDoorSetting;
        public bool booWriteCSVControlBoxAndLang;

        /// <summary>
        /// Not initialized here, so it is null until assigned. The form also declares labels
        /// lblNext1 through lblNext9 further down.
        /// </summary>
        List<Label> _lstTabNext;

        /// <summary>
        /// Each _fltPreZoom/_fltZoom pair shares its suffix with a NumericUpDown declared below:
        /// RS, DS, EQ, RNS, SS, MS, LS and LSS all have a matching nudZoom control. As float fields
        /// they all start at 0 until assigned.
        /// </summary>
        private float _fltPreZoomRS;
        private float _fltZoomRS;
        private float _fltPreZoomDS;
        private float _fltZoomDS;
        private float _fltPreZoomEQ;
        private float _fltZoomEQ;
        private float _fltPreZoomRNS;
        private float _fltZoomRNS;
        private float _fltPreZoomSS;
        private float _fltZoomSS;
        private float _fltPreZoomMS;
        private float _fltZoomMS;
        private float _fltPreZoomLS;
        private float _fltZoomLS;

        private float _fltPreZoomLSS;
        private float _fltZoomLSS;

        private string _strProjectLoc;

        /// <summary>
        /// Starts false for each form instance.
        /// </summary>
        private bool _booUp;
        
        /// <summary>
        /// Selection state kept between events: the selected cell collection, the grid it belongs
        /// to, and row and column indexes. The int fields default to 0, which is also a valid row
        /// and column index, so the defaults alone do not mean nothing is selected.
        /// </summary>
        private DataGridViewSelectedCellCollection dgvSelectCollection;

        /// <summary>
        /// More private single-level Pre lists. Each has the element type of one inner list of the
        /// matching nested model field, for example LobbyDoorSettingModel for
        /// lstLobbyDoorSettingModel.
        /// </summary>
        private List<LobbyDoorSettingModel> lstLobbyDoorSettingModelPre;
        private List<ARMSettingModel> lstARMSettingModelPre;
        private List<AlarmSettingModel> lstAlarmSettingModelPre;
        private List<RoomNameSettingModel> lstRoomNameSettingModelPre;
        private List<CallCenterSettingModel> lstCallCenterSettingModelPre;

        /// <summary>
        /// _msg and _strError start as null, not empty strings, so reading them before assignment
        /// needs a null check.
        /// </summary>
        private bool _loadPrgBar;
        private string _msg;
        private string _strError;
        /// <summary>
        /// Overriding CreateParams lets the extended style take effect when the window handle is
        /// created. With WS_EX_COMPOSITED, Windows paints the window and all its child controls
        /// bottom to top through one double buffer, which reduces flicker when many user controls
        /// are redrawn. The OR assignment keeps every style bit the base class already set.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams handleParam = base.CreateParams;
                handleParam.ExStyle |= 0x02000000;//WS_EX_COMPOSITED       
                return handleParam;
            }
        }
        /// <summary>
        /// Static and not created here, so it stays null until assigned and is shared by every form
        /// instance.
        /// </summary>
        private static Queue<int> queHandleMessage;
        /// <summary>
        /// A public field, so code outside the form can set or read which StartApplicationForm it
        /// refers to.
        /// </summary>
        public StartApplicationForm StartApplicationForm;
        private bool booControlBoxCheck;
        /// <summary>
        /// Private instance equipment lists of the same shapes as the static
        /// lstAddCommonEquipmentSettingModelPre and lstAddEquipmentSettingModelPre.
        /// </summary>
        private List<EquipmentSettingModel> lstAddCommonEquipmentSettingModel;
        private List<List<EquipmentSettingModel>> lstAddEquipmentSettingModel;
        private int intEquipmentSettingIndex;
        private List<EquipmentSettingModel> lstEquipmentSettingModelPre;
        /// <summary>
        /// Together with dataGridViewSelect, these record one selected grid cell by row and column
        /// index.
        /// </summary>
        private int intRowSelect;
        private int intColSelect;
        private DataGridView dataGridViewSelect;

        #endregion end

        /// <summary>
        /// Returns how far the desktop DPI is above the 96 DPI baseline, as a fraction of the
        /// current DPI. Registry.GetValue supplies 96 when the LogPixels value is absent, which
        /// gives 1 - 96/96 = 0, meaning no scaling. At 120 DPI the result is 1 - 0.8 = 0.2, and at
        /// 144 DPI it is about 0.333. Values below 96 give a negative result. Because the division
        /// is in float, a stored 0 yields negative infinity rather than an exception.
        /// </summary>
        public static float GetScaling()
        {
            float fltScaling = 0f;
            int intLogPixels = (int)Registry.GetValue(@"HKEY_CURRENT_USER\Control Panel\Desktop", "LogPixels", 96);
            fltScaling = 1f - 96f / intLogPixels;
            return fltScaling;
        }

        /// <summary>
        /// The fields from here on are the form's tabs, grids, buttons, menus, labels, scroll bars
        /// and zoom selectors. Some of them are public, so other classes can reach them through a
        /// form reference.
        /// </summary>
        private TabControl SettingTabControl;
        private TabPage RoomSettingTab;
        private TabPage DevicesSettingTab;
        private Button btnSave;
        private MenuStrip menuStrip;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem aboutAToolStripMenuItem;
        private ToolStripMenuItem helpHToolStripMenuItem;
        private Button btnNext;
        private Button btnBack;
        private Button btnCancel;
        private TabPage BuildingSettingTab;
        private GroupBox groupBoxCreateNew;
        private NumericUpDown nudBuildingNumber;
        private Label label1;
        private Panel pnlDeviceSetting;
        private Button btnSearchRS;
        private ComboBox cbbBuildingSearchRS;
        private Label label6;
        private Label label5;
        private ComboBox cbbFloorSearchRS;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblNext1;
        private Label lblNext3;
        private Label label7;
        private Label label8;
        private Button btnSearchDS;
        private ComboBox cbbFloorSearchDS;
        private ComboBox cbbBuildingSearchDS;
        private Label label9;
        private ComboBox cbbRoomSearchDS;
        private GroupBox groupBox2;
        public GroupBox groupBox5;
        private DataGridView dgvDHCPcheck;
        private DataGridView dgvControlBoxcheck;
        public GroupBox groupBox4;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem editNumberToolStripMenuItem;
        private ToolStripMenuItem buildingNumberSettingToolStripMenuItem;
        private ToolStripMenuItem editFloorToolStripMenuItem;
        private ToolStripMenuItem editRoomToolStripMenuItem;
        private ToolStripMenuItem editDeviceToolStripMenuItem;
        private ToolStripMenuItem editMonitorToolStripMenuItem;
        private ToolStripMenuItem editDoorToolStripMenuItem;
        private Label lblNext5;
        private Label lblNext6;
        private TabPage SensorSettingTab;
        private TabPage MonitorSettingTab;
        private TabPage LobbySettingTab;
        private Panel pnlLobbySetting;
        /// <summary>
        /// nudZoomRS, and the nudZoom controls for the other tabs, share their suffixes with the
        /// _fltZoom/_fltPreZoom float pairs above.
        /// </summary>
        private NumericUpDown nudZoomRS;
        private Label label10;
        private Label label4;
        private Label label11;
        private Label label12;
        private NumericUpDown nudZoomDS;
        private Panel panel1;
        private Label label13;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private Label label15;
        private Label label14;
        private Label label16;
        private Panel pnlSensorSetting;
        private Label label17;
        private Label label18;
        private NumericUpDown nudZoomSS;
        private Button btnSeachBuildingSS;
        private Label label20;
        private ComboBox cbbBuildingSearchSS;
        private Label label19;
        private Label label21;
        private NumericUpDown nudZoomMS;
        private Button btnSearchMS;
        private Label label22;
        private ComboBox cbbBuildingSearchMS;
        private Button btnOtherSetting;
        private TabPage NameSetting;
        private Label lblNext4;
        private TabControl tctEquipmentSetting;
        private TabPage tabMonitor;
        private TabPage tabEquipment;
        private TabPage LanguageSettingTab;
        private Label lblNext2;
        private Label lblNext7;
        private Label lblNext8;
        private GroupBox groupBox1;
        private ComboBox cbbLanguageSetting;
        private Label label2;
        private Button btnSearchEQ;
        private Label label3;
        private ComboBox cbbBuildingSearchEQ;
        private Label label26;
        private Label label27;
        private NumericUpDown nudZoomEQ;
        private Label label31;
        private Label label32;
        private NumericUpDown nudZoomRNS;
        private Label label28;
        private Button btnSearchRNS;
        private Label label29;
        private ComboBox cbbBuildingNameRNSearch;
        private Label label30;
        private ComboBox cbbFloorRNSearch;
        private ComboBox cbbRoomRNSearch;
        private Panel pnlRoomNameSetting;
        private Button btnSeparateSetting;
        public ContextMenuStrip cmtRighClickRS;
        public ToolStripMenuItem copyToolStripMenuItem;
        public ToolStripMenuItem pasteToolStripMenuItem;
        /// <summary>
        /// Config panels for the sensor, monitor, room, device, room-name, equipment and
        /// lobby-server tabs use the CustomPanel type. The lobby config panel is a plain Panel.
        /// </summary>
        private CustomPanel pnlSensorSettingConfig;
        /// <summary>
        /// Checkbox columns whose names match the two check grids, dgvDHCPcheck and
        /// dgvControlBoxcheck.
        /// </summary>
        private DataGridViewCheckBoxColumn DHCP;
        private DataGridViewCheckBoxColumn Controlbox;
        private Panel pnlLobbySettingConfig;
        private CustomPanel pnlMonitorSettingConfig;
        private Panel pnlMonitorSetting;
        private Button btnSeparateMS;
        private Label label23;
        private Label label24;
        private NumericUpDown nudZoomLS;
        private Panel pnlRoomSetting;
        private Panel pnlDeviceSettingTitle;
        private Panel pnlRoomNameSettingTitle;
        private Panel pnlSensorSettingTitle;
        private Panel pnlMonitorSettingTitle;
        private Label label25;
        /// <summary>
        /// The progress bar is public, and the form owns a BackgroundWorker. The private
        /// _loadPrgBar, _msg and _strError fields above sit beside them.
        /// </summary>
        public ProgressBar pgrBarAttached;
        private BackgroundWorker bgrWorker1;
        private HScrollBar hScrollBarSensorSetting;
        private HScrollBar hScrollBarMonitorSetting;
        private Panel pnlRoomSettingTitle;
        /// <summary>
        /// The room, device and room-name scroll bars and config panels are public, while the
        /// sensor and monitor scroll bars are private.
        /// </summary>
        public HScrollBar hScrollBarRoomSetting;
        public VScrollBar vScrollBarRoomSetting;
        public CustomPanel pnlRoomSettingConfig;
        public DataGridView dgvBuildingSetting;
        public DataGridView dgvCommonDeviceSetting;
        public CustomPanel pnlDeviceSettingConfig;
        public HScrollBar hScrollBarDevicesSetting;
        public VScrollBar vScrollBarDevicesSetting;
        public CustomPanel pnlRoomNameSettingConfig;
        public VScrollBar vScrollBarNameSettingRoom;
        public HScrollBar hScrollBarNamSettingRoom;
        public HScrollBar hScrollBarNameSettingTerminal;
        public VScrollBar vScrollBarNameSettingTerminal;
        public CustomPanel pnlEquipmentSettingConfig;
        private Panel pnlEquipmentSetting;
        private Panel pnlEquipmentSettingTitle;
        private TabPage tabPage1;
        private Label lblNext9;
        public CustomPanel pnlLobbyServerSettingConfig;
        private Panel pnlLobbyServerSetting;
        private Panel pnlLobbyServerSettingTitle;
        private GroupBox grbBuildingLobbyServer;
        private Button btnSearchLSS;
        private ComboBox cbbSearchBuildingLSS;
        private Label label33;
        private Label label34;
        private NumericUpDown nudZoomLSS;
        private Label label311;
        public HScrollBar hScrollBarLobbyServerSetting;
        private VScrollBar vScrollBarLobbyServerSetting;
        private ToolTip BuildingNumberToolTip;
        /// <summary>
        /// These common-grid columns are public so other classes can address them directly. The
        /// unnamed dataGridViewTextBoxColumn fields below are private.
        /// </summary>
        public DataGridViewTextBoxColumn LobbyCommon;
        public DataGridViewTextBoxColumn GnrPhoneCommon;
        public DataGridViewTextBoxColumn IPCCommon;
        public DataGridViewCheckBoxColumn NVCCommon;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panel2;
    }
}
