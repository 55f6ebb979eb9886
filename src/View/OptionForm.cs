/*
 * Hosts a settings dialog with pages for lobby stations, door stations, room monitors and common
 * options. Its controls are public fields, and the constructor creates an OptionFormPresent object
 * with a reference to the form. Construction builds the controls, creates the presenter, fills in
 * defaults for each page the presenter flags, and then passes index 0 to the presenter's
 * user-manager setters. When Main_Load runs, the native tab strip is hidden and four buttons act
 * as tab headers, with ActiveTab keeping the highlighted button and the selected page in step
 * through a shared index. Track bar scroll handlers copy each slider's value into a label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PCtool.Present;

namespace PCtool.View
{
    public partial class OptionForm : Form
    {
        /// <summary>
        /// Header buttons in the order lobby, door, room monitor, common; each button's position in
        /// this array is the TabControl page index it selects. It stays null until InitTabHeader
        /// fills it, and ActiveTab checks for that.
        /// </summary>
        private Button[] _btnTabHeaders;
        /// <summary>
        /// Created in the constructor with this form as its argument; its IsSetDefault flags decide
        /// which pages SetDefaultValue fills, so it has to exist before that call.
        /// </summary>
        private OptionFormPresent _optionFormPresent;

        /// <summary>
        /// Controls are public fields, so any code holding the form, including the presenter, can
        /// read and write them directly. SetDefaultValue fills fields ending in DS in its door
        /// block and fields ending in RM in its room block. Unsuffixed fields are filled in the
        /// lobby block, apart from the three VTH combos, which get the common defaults.
        /// </summary>
        public TableLayoutPanel tableLayoutPanel1;
        public Button btnCancel;
        public Button btnOk;
        public Panel panel1;
        public Panel panel2;
        public TableLayoutPanel tblMenuDevice;
        public Button btnLobbyStation;
        public Button btnDoorStation;
        public Button btnRoomMonitor;
        public Button btnCommon;
        public TabControl TabControl;
        public TabPage tabLobbyStation;
        public GroupBox groupBox12;
        public GroupBox groupBox6;
        public Label label35;
        public TextBox txtNetworkConfigPassword;
        public Label label34;
        public TextBox txtNetworkConfigUsername;
        public Label label33;
        public TextBox txtNetworkConfigPort;
        public Label label32;
        public TextBox txtNetworkConfigIPAddr;
        public GroupBox groupBox10;
        public GroupBox groupBox11;
        public Label label70;
        public Label label67;
        public TextBox txtUserManagerPassword;
        public TextBox txtUserManagerRemark;
        public Label label63;
        public Label label68;
        public Label label69;
        public TextBox txtUserManagerUsername;
        public GroupBox groupBox7;
        public GroupBox groupBox9;
        public TrackBar trkBeepVolume;
        public TrackBar trkMicVolume;
        public Label lblBeepVolume;
        public Label lblMicVolume;
        public Label label74;
        public Label label77;
        public GroupBox groupBox8;
        public CheckBox chkFlip;
        public CheckBox chkMirror;
        public ComboBox cboBackLightMode;
        public ComboBox cboDayNightMode;
        public ComboBox cboSceneMode;
        public TrackBar trkGainAuto;
        public TrackBar trkSaturation;
        public TrackBar trkHue;
        public TrackBar trkContrast;
        public TrackBar trkBrightness;
        public Label label62;
        public Label label60;
        public Label label59;
        public Label label61;
        public Label label39;
        public Label label58;
        public Label lblGainAuto;
        public Label lblSaturation;
        public Label lblHue;
        public Label lblContrast;
        public Label lblBrightness;
        public Label label36;
        public Label label57;
        public Label label38;
        public Label label37;
        public GroupBox groupBox1;
        public GroupBox groupBox5;
        public Label label31;
        public Label label30;
        public TextBox txtUpdatePeriod;
        public TextBox txtSystemTimePort;
        public ComboBox cboTimeZone;
        public Label label29;
        public Label label28;
        public Label label56;
        public Label label26;
        public CheckBox chkNTPConfig;
        public TextBox txtNTPServer;
        public Label label27;
        public ComboBox cboTimeFormat;
        public Label label25;
        public ComboBox cboDateFormat;
        public Label label24;
        public GroupBox groupBox4;
        public Label label48;
        public Label label47;
        public CheckBox chkReceptionMode;
        public Label label23;
        public CheckBox chkTalkManagerAutoNotify;
        public CheckBox chkTalkManagerAutoSnapshot;
        public Label label22;
        public Label label49;
        public TextBox txtReceptionONDTMFConmmand;
        public TextBox txtReceptionOFFDTMFConmmand;
        public GroupBox groupBox3;
        public Label label52;
        public Label label44;
        public Label label43;
        public Label label46;
        public Label label51;
        public CheckBox chkACManagerAutoNotify;
        public CheckBox chkACManagerAutoSnapshot;
        public Label label21;
        public CheckBox chkMenacePasswordEnable;
        public Label label20;
        public Label label18;
        public TextBox txtMenacePassword;
        public CheckBox chkCommonPasswordEnable;
        public Label label17;
        public Label label15;
        public TextBox txtUnlockPassword;
        public Label label14;
        public TextBox txtProjectPassword;
        public CheckBox chkCardSystem;
        public Label label13;
        public Label label12;
        public TextBox txtIssueCardPassword;
        public Label label11;
        public TextBox txtOpenDoorCommand;
        public CheckBox chkDoorSensorSignal;
        public Label label10;
        public TextBox txtUnlockPeriod;
        public Label label8;
        public TextBox txtUnlockRespondInterval;
        public Label label7;
        public GroupBox groupBox2;
        public CheckBox chkLocalConfigAutoNotify;
        public CheckBox chkLocalConfigAutoSnapshot;
        public Label label42;
        public ComboBox cboDeviceType;
        public Label label41;
        public Label label40;
        public ComboBox cboRebootDate;
        public Label label4;
        public Label label3;
        public Label label1;
        public TextBox txtLightSensitivity;
        public TabPage tabDoorStation;
        public GroupBox groupBox13;
        public GroupBox groupBox14;
        public Label label65;
        public TextBox txtNetworkConfigPasswordDS;
        public Label label66;
        public TextBox txtNetworkConfigUsernameDS;
        public Label label71;
        public TextBox txtNetworkConfigPortDS;
        public Label label72;
        public TextBox txtNetworkConfigIPAddrDS;
        public GroupBox groupBox15;
        public GroupBox groupBox16;
        public Label label73;
        public Label label75;
        public TextBox txtUserManagerPasswordDS;
        public TextBox txtUserManagerRemarkDS;
        public Label label78;
        public Label label79;
        public Label label80;
        public TextBox txtUserManagerUsernameDS;
        public GroupBox groupBox17;
        public GroupBox groupBox18;
        public TrackBar trkBeepVolumeDS;
        public TrackBar trkMicVolumeDS;
        public Label lblBeepVolumeDS;
        public Label lblMicVolumeDS;
        public Label label83;
        public Label label84;
        public GroupBox groupBox19;
        public CheckBox chkFlipDS;
        public CheckBox chkMirrorDS;
        public ComboBox cboBackLightModeDS;
        public ComboBox cboDayNightModeDS;
        public ComboBox cboSceneModeDS;
        public TrackBar trkGainAutoDS;
        public TrackBar trkSaturationDS;
        public TrackBar trkHueDS;
        public TrackBar trkContrastDS;
        public TrackBar trkBrightnessDS;
        public Label label85;
        public Label label86;
        public Label label87;
        public Label label88;
        public Label label89;
        public Label label90;
        public Label lblGainAutoDS;
        public Label lblSaturationDS;
        public Label lblHueDS;
        public Label lblContrastDS;
        public Label lblBrightnessDS;
        public Label label96;
        public Label label97;
        public Label label98;
        public Label label99;
        public GroupBox groupBox20;
        public GroupBox groupBox21;
        public Label label100;
        public Label label101;
        public TextBox txtUpdatePeriodDS;
        public TextBox txtSystemTimePortDS;
        public ComboBox cboTimeZoneDS;
        public Label label102;
        public Label label103;
        public CheckBox chkNTPConfigDS;
        public TextBox txtNTPServerDS;
        public Label label106;
        public ComboBox cboTimeFormatDS;
        public Label label107;
        public ComboBox cboDateFormatDS;
        public Label label108;
        public GroupBox groupBox22;
        public CheckBox chkTalkManagerAutoSnapshotDS;
        public Label label112;
        public GroupBox groupBox23;
        public CheckBox chkACManagerAutoSnapshotDS;
        public Label label124;
        public CheckBox chkCardReadEnableDS;
        public Label label132;
        public CheckBox chkDoorSensorSignalDS;
        public Label label135;
        public TextBox txtUnlockSignalOutputTimeDS;
        public Label label137;
        public TextBox txtUnlockPermissionIntervalDS;
        public Label label138;
        public GroupBox groupBox24;
        public Label label139;
        public ComboBox cboDeviceTypeDS;
        public ComboBox cboRebootDateDS;
        public Label label144;
        public Label label145;
        public Label label147;
        public TextBox txtLightSensitivityDS;
        public TabPage tabCommon;
        public Label label134;
        public TextBox txtDoorOpeningCommandDS;
        public Label label111;
        public Label label110;
        public TabPage tabRoomMonitor;
        public GroupBox groupBox26;
        public GroupBox groupBox29;
        public TextBox txtScreenSaverTimeRM;
        public Label label168;
        public Label label169;
        public GroupBox groupBox31;
        public Label label142;
        public GroupBox groupBox28;
        public Label label130;
        public Label label131;
        public GroupBox groupBox27;
        public Label label126;
        public Label label95;
        public Label label92;
        public Label label93;
        public Label label94;
        public Label label148;
        public Label label143;
        public Label label150;
        public ComboBox cboBrightnessRM;
        public ComboBox cboAlarmVolRM;
        public ComboBox cboAlarmRingRM;
        public ComboBox cboRingVolRM;
        public ComboBox cboPhoneRingRM;
        public ComboBox cboSpeakerVolumeRM;
        public ComboBox cboRecordTimeRM;
        public ComboBox cboMonitorTimeRM;
        public ComboBox cboDNDSettingRM;
        public Label label82;
        public Label label81;
        public CheckBox chkAutoCaptureRM;
        public CheckBox chkTouchRingRM;
        public Label label128;
        public ComboBox cboVandalProofSettingDS;
        public ComboBox cboGroupname;
        public ComboBox cboGroupnameDS;
        public Label label64;
        public ComboBox cboVandalProofSetting;
        public Label label153;
        public Label label76;
        public GroupBox groupBox32;
        public GroupBox groupBox33;
        public Label label157;
        public Label label156;
        public Label label155;
        public ComboBox cboVTHRecordingTimeByLobbyDoor;
        public ComboBox cboVTHTalkingTimeWithLobbyDoor;
        public ComboBox cboVTHCallingTimeFromLobbyDoor;
        public Label label162;
        public Label label161;
        public Label label160;
        public ComboBox cboFrameRateMain;
        public ComboBox cboVideoFormatMain;
        public Label label167;
        public Label label175;
        public Label label176;
        public Label label177;
        public Label label179;
        public Label label19;
        public Label label16;
        public Label label104;
        public Label label105;
        public Label label45;
        public ComboBox cboLanguage;
        public Label label5;
        public Label label123;
        public TextBox txtRingingTime;
        public Label label55;
        public Label label2;
        public Label label6;
        public CheckBox chkPhoneBookEnable;
        public ComboBox cboFrameRateExtra;
        public ComboBox cboVideoFormatExtra;
        public ComboBox cboBitRateExtra;
        public Label label113;
        public Label label109;
        public ComboBox cboBitRateExtraDS;
        public ComboBox cboFrameRateExtraDS;
        public ComboBox cboVideoFormatExtraDS;
        public ComboBox cboFrameRateMainDS;
        public ComboBox cboVideoFormatMainDS;
        public Label label119;
        public Label label120;
        public Label label121;
        public Label label122;
        public Label label125;
        public ComboBox cboNo;
        public ComboBox cboNoDS;
        public GroupBox groupBox25;
        public GroupBox groupBox34;
        public ComboBox cboNoRM;
        public ComboBox cboGroupnameRM;
        public Label label140;
        public Label label146;
        public TextBox txtUserManagerPasswordRM;
        public TextBox txtUserManagerRemarkRM;
        public Label label149;
        public Label label151;
        public Label label174;
        public TextBox txtUserManagerUsernameRM;
        public GroupBox groupBox35;
        public GroupBox groupBox36;
        public Label label180;
        public TextBox txtProjectPasswordRM;
        public Label label182;
        public Label label159;
        public Label label158;
        public TextBox txtWebPortRM;
        public ComboBox cboBitRateMain;
        public Label label114;
        public GroupBox groupBox38;
        public Label label115;
        public Label label117;
        public TextBox txtWebPort;
        public GroupBox groupBox40;
        public Label label116;
        public Label label118;
        public TextBox txtWebPortDS;
        public ComboBox cboBitRateMainDS;
        public Label label141;
        public Label label53;
        public Label label50;
        public TextBox txtVoiceMailNo;
        private GroupBox groupBox30;
        private Label label129;
        private Label label54;
        public ComboBox cboTimeFormatRM;
        public ComboBox cboDateFormatRM;

        private IContainer components = null;

        /// <summary>
        /// The order is required: InitializeComponent assigns every control field before anything
        /// else uses the form, and the presenter is built before SetDefaultValue reads its flags.
        /// The three user-manager calls come last, so they run after the defaults have been written
        /// into the controls.
        /// </summary>
        public OptionForm()
        {
            InitializeComponent();
            CreateNoComboBoxOfUserManager();
            _optionFormPresent = new OptionFormPresent(this);
            SetDefaultValue();
            _optionFormPresent.SetUserManagerOfLobby(0);
            _optionFormPresent.SetUserManagerOfRoom(0);
            _optionFormPresent.SetUserManagerOfDoor(0);
        }
        /// <summary>
        /// Set default value
        /// </summary>
        private void SetDefaultValue()
        {
            // Each block runs only when the presenter's matching flag is true; a page whose flag
            // is false keeps whatever its controls already hold. Setting SelectedIndex at or
            // beyond a combo's item count throws ArgumentOutOfRangeException, so every combo here
            // must already hold enough items. For example, cboBrightnessRM needs at least eight
            // items for index 7.
            if (_optionFormPresent.IsSetDefaultCommon)
            {
                // Common-page defaults pick the three VTH timing combos by list position, not by
                // value, so reordering the items in these combos changes which entry becomes the
                // default.
                cboVTHCallingTimeFromLobbyDoor.SelectedIndex = 2;
                cboVTHTalkingTimeWithLobbyDoor.SelectedIndex = 1;
                cboVTHRecordingTimeByLobbyDoor.SelectedIndex = 3;
            }
            if (_optionFormPresent.IsSetDefaultLobby)
            {
                // Lobby-page defaults: text boxes get literal strings, combos get list positions,
                // and check boxes are switched on where shown. Nothing here validates the strings;
                // they are only placed in the controls.
                txtLightSensitivity.Text = "37";
                cboDeviceType.SelectedIndex = 0;
                cboRebootDate.SelectedIndex = 1;
                cboVandalProofSetting.SelectedIndex = 1;

                // Unlock timing, door command and card defaults go in as plain text; any check
                // that these are numbers is left to whatever later reads the text boxes.
                txtUnlockRespondInterval.Text = "5";
                txtUnlockPeriod.Text = "2";
                txtOpenDoorCommand.Text = "000";
                txtIssueCardPassword.Text = "001122";

                chkCardSystem.Checked = true;
                txtProjectPassword.Text = "135246";
                txtUnlockPassword.Text = "123456";
                txtMenacePassword.Text = "654321";
                chkMenacePasswordEnable.Checked = true;
                chkPhoneBookEnable.Checked = true;
                txtReceptionONDTMFConmmand.Text = "001";
                txtReceptionOFFDTMFConmmand.Text = "000";

                // The network configuration port gets "21" here, while the rest of the network
                // configuration group (address, username, password) is filled further down in the
                // same block.
                txtNetworkConfigPort.Text = "21";

                cboDateFormat.SelectedIndex = 2;
                cboTimeFormat.SelectedIndex = 0;
                txtNTPServer.Text = "0.0.0.0";
                txtSystemTimePort.Text = "123";
                txtUpdatePeriod.Text = "5";

                // Main and extra video streams share the same frame-rate and bit-rate positions (3
                // and 2) but differ in video format position (1 against 0).
                cboVideoFormatMain.SelectedIndex = 1;
                cboFrameRateMain.SelectedIndex = 3;
                cboBitRateMain.SelectedIndex = 2;
                cboVideoFormatExtra.SelectedIndex = 0;
                cboFrameRateExtra.SelectedIndex = 3;
                cboBitRateExtra.SelectedIndex = 2;
                // TrackBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so
                // each slider's range must include the number given. For example, a range of 0 to
                // 100 covers the 75 used for brightness.
                trkBrightness.Value = 75;
                trkContrast.Value = 65;
                trkHue.Value = 64;
                trkSaturation.Value = 60;
                trkGainAuto.Value = 50;
                // Assigning Value from code does not raise the Scroll event, so the value labels
                // are written here by hand; after this lblBrightness shows "75" and lblHue shows
                // "64".
                lblBrightness.Text = trkBrightness.Value.ToString();
                lblContrast.Text = trkContrast.Value.ToString();
                lblHue.Text = trkHue.Value.ToString();
                lblSaturation.Text = trkSaturation.Value.ToString();
                lblGainAuto.Text = trkGainAuto.Value.ToString();
                cboSceneMode.SelectedIndex = 0;
                cboDayNightMode.SelectedIndex = 0;
                cboBackLightMode.SelectedIndex = 0;
                // Audio sliders follow the same pattern: set the value, then copy it into the
                // label, giving "90" for the mic and "80" for the beep.
                trkMicVolume.Value = 90;
                trkBeepVolume.Value = 80;
                lblMicVolume.Text = trkMicVolume.Value.ToString();
                lblBeepVolume.Text = trkBeepVolume.Value.ToString();

                // cboVandalProofSetting is set to position 1 a second time here; the earlier
                // assignment in this block already gave it the same position, so the result is
                // unchanged.
                cboTimeZone.SelectedIndex = 0;
                cboVandalProofSetting.SelectedIndex = 1;

                txtNetworkConfigIPAddr.Text = "0.0.0.0";
                txtNetworkConfigUsername.Text = "test";
                txtNetworkConfigPassword.Text = "123456";

                txtWebPort.Text = "80";
            }
            if (_optionFormPresent.IsSetDefaultRoom)
            {
                // Room-monitor defaults are all list positions except the screen saver time,
                // ringing time, project password, web port and voice mail number, which are
                // written as text.
                cboBrightnessRM.SelectedIndex = 7;
                txtScreenSaverTimeRM.Text = "1";
                cboPhoneRingRM.SelectedIndex = 0;
                cboRingVolRM.SelectedIndex = 7;
                cboAlarmRingRM.SelectedIndex = 0;
                cboAlarmVolRM.SelectedIndex = 7;
                cboSpeakerVolumeRM.SelectedIndex = 7;
                cboMonitorTimeRM.SelectedIndex = 6;
                cboRecordTimeRM.SelectedIndex = 6;
                cboDNDSettingRM.SelectedIndex = 0;
                chkAutoCaptureRM.Checked = true;
                txtRingingTime.Text = "30";
                txtProjectPasswordRM.Text = "135246";
                txtWebPortRM.Text = "80";
                txtVoiceMailNo.Text = "97001";
                cboDateFormatRM.SelectedIndex = 2;
                cboTimeFormatRM.SelectedIndex = 0;
            }

            // This check runs whatever the room flag says, so the room date and time combos end up
            // with a selection either way. For example, if the room block is skipped and nothing
            // is selected (index -1), the date combo becomes position 2 and the time combo
            // position 0; a combo that already has a selection keeps it.
            if (cboDateFormatRM.SelectedIndex < 0)
            {
                cboDateFormatRM.SelectedIndex = 2;
            }
            if (cboTimeFormatRM.SelectedIndex < 0)
            {
                cboTimeFormatRM.SelectedIndex = 0;
            }

            // Door-station defaults follow the lobby block's layout with their own numbers, such
            // as "190" for light sensitivity; the door opening command text box is emptied rather
            // than given a value.
            if (_optionFormPresent.IsSetDefaultDoor)
            {
                txtLightSensitivityDS.Text = "190";
                cboDeviceTypeDS.SelectedIndex = 0;
                cboRebootDateDS.SelectedIndex = 1;
                cboVandalProofSettingDS.SelectedIndex = 1;

                txtUnlockPermissionIntervalDS.Text = "5";
                txtUnlockSignalOutputTimeDS.Text = "2";
                txtDoorOpeningCommandDS.Text = "";

                cboDateFormatDS.SelectedIndex = 2;
                cboTimeFormatDS.SelectedIndex = 0;
                txtNTPServerDS.Text = "0.0.0.0";
                // NTP is switched off explicitly for the door page, so a previously checked box is
                // cleared whenever the door defaults apply.
                chkNTPConfigDS.Checked = false;
                cboTimeZoneDS.SelectedIndex = 0;
                txtSystemTimePortDS.Text = "123";
                txtUpdatePeriodDS.Text = "5";

                txtNetworkConfigIPAddrDS.Text = "0.0.0.0";
                txtNetworkConfigPortDS.Text = "21";
                txtNetworkConfigUsernameDS.Text = "test";
                txtNetworkConfigPasswordDS.Text = "123456";

                cboVideoFormatMainDS.SelectedIndex = 1;
                cboFrameRateMainDS.SelectedIndex = 3;
                cboBitRateMainDS.SelectedIndex = 2;
                cboVideoFormatExtraDS.SelectedIndex = 0;
                cboFrameRateExtraDS.SelectedIndex = 3;
                cboBitRateExtraDS.SelectedIndex = 2;
                // As in the lobby block, each slider value must lie within that slider's range,
                // and each label is then copied from its slider because Scroll does not fire for
                // changes made in code.
                trkBrightnessDS.Value = 59;
                trkContrastDS.Value = 50;
                trkHueDS.Value = 50;
                trkSaturationDS.Value = 75;
                trkGainAutoDS.Value = 50;
                lblBrightnessDS.Text = trkBrightnessDS.Value.ToString();
                lblContrastDS.Text = trkContrastDS.Value.ToString();
                lblHueDS.Text = trkHueDS.Value.ToString();
                lblSaturationDS.Text = trkSaturationDS.Value.ToString();
                lblGainAutoDS.Text = trkGainAutoDS.Value.ToString();
                cboSceneModeDS.SelectedIndex = 0;
                cboDayNightModeDS.SelectedIndex = 0;
                cboBackLightModeDS.SelectedIndex = 0;
                trkMicVolumeDS.Value = 90;
                trkBeepVolumeDS.Value = 80;
                lblMicVolumeDS.Text = trkMicVolumeDS.Value.ToString();
                lblBeepVolumeDS.Text = trkBeepVolumeDS.Value.ToString();

                cboTimeZoneDS.SelectedIndex = 0;
                cboVandalProofSettingDS.SelectedIndex = 1;

                txtWebPortDS.Text = "80";
            }
        }
        /// <summary>
        /// Tab headers are built here, not in the constructor; until this runs _btnTabHeaders is
        /// null and ActiveTab returns without doing anything.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            InitTabHeader();

            // Index 3 is btnCommon, the fourth header, and the same number becomes
            // TabControl.SelectedIndex.
            ActiveTab(3);
        }
        private void InitTabHeader()
        {
            // An item height of one pixel, plus a Region clipped to the first page's rectangle,
            // hides the native tab strip, so the header buttons are the only visible way to switch
            // pages. TabPages share the control's display rectangle, so the first page's bounds
            // fit every page.
            TabControl.ItemSize = new Size(0, 1);
            TabControl.Region = new Region(new RectangleF(tabLobbyStation.Left, tabLobbyStation.Top,
                                                          tabLobbyStation.Width, tabLobbyStation.Height));

            // This order defines the index mapping that ActiveTab and btnTabHeader_Click rely on,
            // so it has to follow the page order inside TabControl.
            _btnTabHeaders = new[] { btnLobbyStation, btnDoorStation, btnRoomMonitor, btnCommon };
            foreach (Button btnTabHeader in _btnTabHeaders)
            {
                // Each call adds another subscription, so running InitTabHeader more than once
                // would make a single click run the handler once per subscription.
                btnTabHeader.Click += btnTabHeader_Click;
            }
        }
        /// <summary>
        /// Highlights the button at tabIndex, resets the other buttons and selects the page with
        /// the same index. For example, ActiveTab(1) gives btnDoorStation a DodgerBlue background
        /// with white text, gives the other three a transparent background with black text, and
        /// shows page 1.
        /// </summary>
        public void ActiveTab(int tabIndex)
        {
            // While the header array is null, a call leaves the colours and the selected page
            // untouched.
            if (_btnTabHeaders == null) return;
            for (int i = 0; i < _btnTabHeaders.Length; i++)
            {
                Button btnTabHeader = _btnTabHeaders[i];
                if (i == tabIndex)
                {
                    btnTabHeader.BackColor = Color.DodgerBlue;
                    btnTabHeader.ForeColor = Color.White;
                }
                else
                {
                    btnTabHeader.BackColor = Color.Transparent;
                    btnTabHeader.ForeColor = Color.Black;
                }
                // The selected page comes straight from tabIndex; it matches the highlighted
                // button only because the header array follows the page order.
                TabControl.SelectedIndex = tabIndex;
            }
        }
        /// <summary>
        /// Maps the clicked button back to its position in _btnTabHeaders and activates that page,
        /// so clicking btnRoomMonitor gives index 2.
        /// </summary>
        private void btnTabHeader_Click(object sender, EventArgs e)
        {
            // The as-cast gives null for a sender that is not a Button, and the check below then
            // ignores the click.
            Button btn = sender as Button;
            if (btn != null)
            {
                int index = Array.IndexOf(_btnTabHeaders, btn);
                ActiveTab(index);
            }
        }
        /// <summary>
        /// Lobby slider handlers: each one copies its track bar's current value into the matching
        /// label while the user drags. These labels are updated only here and in SetDefaultValue.
        /// </summary>
        private void trkBrightness_Scroll(object sender, EventArgs e)
        {
            lblBrightness.Text = trkBrightness.Value.ToString();
        }
        private void trkContrast_Scroll(object sender, EventArgs e)
        {
            lblContrast.Text = trkContrast.Value.ToString();
        }
        private void trkHue_Scroll(object sender, EventArgs e)
        {
            lblHue.Text = trkHue.Value.ToString();
        }
        private void trkSaturation_Scroll(object sender, EventArgs e)
        {
            lblSaturation.Text = trkSaturation.Value.ToString();
        }
        private void trkGainAuto_Scroll(object sender, EventArgs e)
        {
            lblGainAuto.Text = trkGainAuto.Value.ToString();
        }
        private void trkMicVolume_Scroll(object sender, EventArgs e)
        {
            lblMicVolume.Text = trkMicVolume.Value.ToString();
        }
        private void trkBeepVolume_Scroll(object sender, EventArgs e)
        {
            lblBeepVolume.Text = trkBeepVolume.Value.ToString();
        }
        /// <summary>
        /// Door-station counterparts of the handlers above, each tied to one DS slider and its DS
        /// label, so the lobby and door labels never affect each other.
        /// </summary>
        private void trkBrightnessDS_Scroll(object sender, EventArgs e)
        {
            lblBrightnessDS.Text = trkBrightnessDS.Value.ToString();
        }
        private void trkContrastDS_Scroll(object sender, EventArgs e)
        {
            lblContrastDS.Text = trkContrastDS.Value.ToString();
        }
        private void trkHueDS_Scroll(object sender, EventArgs e)
        {
            lblHueDS.Text = trkHueDS.Value.ToString();
        }
        private void trkSaturationDS_Scroll(object sender, EventArgs e)
        {
            lblSaturationDS.Text = trkSaturationDS.Value.ToString();
        }
        private void trkGainAutoDS_Scroll(object sender, EventArgs e)
        {
            lblGainAutoDS.Text = trkGainAutoDS.Value.ToString();
        }
        private void trkMicVolumeDS_Scroll(object sender, EventArgs e)
        {
            lblMicVolumeDS.Text = trkMicVolumeDS.Value.ToString();
        }
        private void trkBeepVolumeDS_Scroll(object sender, EventArgs e)
        {
            lblBeepVolumeDS.Text = trkBeepVolumeDS.Value.ToString();
        }
        /// <summary>
        /// disable flickering effect
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // WS_EX_COMPOSITED makes Windows paint the form and all its child windows bottom
                // to top in one double-buffered pass, so the many nested controls do not redraw
                // one by one. The flag is OR-ed in so the styles the base class already set are
                // kept.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // WS_EX_COMPOSITED
                return cp;
            }
        }
    }
}
