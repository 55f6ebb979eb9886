using CSVFileLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
namespace PCtool.View
{
    partial class OptionForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tblMenuDevice = new System.Windows.Forms.TableLayoutPanel();
            this.btnCommon = new System.Windows.Forms.Button();
            this.btnLobbyStation = new System.Windows.Forms.Button();
            this.btnDoorStation = new System.Windows.Forms.Button();
            this.btnRoomMonitor = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.tabLobbyStation = new System.Windows.Forms.TabPage();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.groupBox38 = new System.Windows.Forms.GroupBox();
            this.label115 = new System.Windows.Forms.Label();
            this.label117 = new System.Windows.Forms.Label();
            this.txtWebPort = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtNetworkConfigPassword = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtNetworkConfigUsername = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtNetworkConfigPort = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtNetworkConfigIPAddr = new System.Windows.Forms.TextBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label70 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.cboNo = new System.Windows.Forms.ComboBox();
            this.cboGroupname = new System.Windows.Forms.ComboBox();
            this.txtUserManagerPassword = new System.Windows.Forms.TextBox();
            this.txtUserManagerRemark = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.txtUserManagerUsername = new System.Windows.Forms.TextBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.trkBeepVolume = new System.Windows.Forms.TrackBar();
            this.trkMicVolume = new System.Windows.Forms.TrackBar();
            this.lblBeepVolume = new System.Windows.Forms.Label();
            this.lblMicVolume = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.cboBitRateMain = new System.Windows.Forms.ComboBox();
            this.cboBitRateExtra = new System.Windows.Forms.ComboBox();
            this.cboFrameRateExtra = new System.Windows.Forms.ComboBox();
            this.cboVideoFormatExtra = new System.Windows.Forms.ComboBox();
            this.cboFrameRateMain = new System.Windows.Forms.ComboBox();
            this.cboVideoFormatMain = new System.Windows.Forms.ComboBox();
            this.label114 = new System.Windows.Forms.Label();
            this.label167 = new System.Windows.Forms.Label();
            this.label175 = new System.Windows.Forms.Label();
            this.label176 = new System.Windows.Forms.Label();
            this.label177 = new System.Windows.Forms.Label();
            this.label179 = new System.Windows.Forms.Label();
            this.chkFlip = new System.Windows.Forms.CheckBox();
            this.chkMirror = new System.Windows.Forms.CheckBox();
            this.cboBackLightMode = new System.Windows.Forms.ComboBox();
            this.cboDayNightMode = new System.Windows.Forms.ComboBox();
            this.cboSceneMode = new System.Windows.Forms.ComboBox();
            this.trkGainAuto = new System.Windows.Forms.TrackBar();
            this.trkSaturation = new System.Windows.Forms.TrackBar();
            this.trkHue = new System.Windows.Forms.TrackBar();
            this.trkContrast = new System.Windows.Forms.TrackBar();
            this.trkBrightness = new System.Windows.Forms.TrackBar();
            this.label62 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.lblGainAuto = new System.Windows.Forms.Label();
            this.lblSaturation = new System.Windows.Forms.Label();
            this.lblHue = new System.Windows.Forms.Label();
            this.lblContrast = new System.Windows.Forms.Label();
            this.lblBrightness = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.txtUpdatePeriod = new System.Windows.Forms.TextBox();
            this.txtSystemTimePort = new System.Windows.Forms.TextBox();
            this.cboTimeZone = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.chkNTPConfig = new System.Windows.Forms.CheckBox();
            this.txtNTPServer = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.cboTimeFormat = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.cboDateFormat = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.chkReceptionMode = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.chkTalkManagerAutoNotify = new System.Windows.Forms.CheckBox();
            this.chkTalkManagerAutoSnapshot = new System.Windows.Forms.CheckBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.txtReceptionONDTMFConmmand = new System.Windows.Forms.TextBox();
            this.txtReceptionOFFDTMFConmmand = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label153 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.chkPhoneBookEnable = new System.Windows.Forms.CheckBox();
            this.label51 = new System.Windows.Forms.Label();
            this.chkACManagerAutoNotify = new System.Windows.Forms.CheckBox();
            this.chkACManagerAutoSnapshot = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.chkMenacePasswordEnable = new System.Windows.Forms.CheckBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.txtMenacePassword = new System.Windows.Forms.TextBox();
            this.chkCommonPasswordEnable = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtUnlockPassword = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtProjectPassword = new System.Windows.Forms.TextBox();
            this.chkCardSystem = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtIssueCardPassword = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtOpenDoorCommand = new System.Windows.Forms.TextBox();
            this.chkDoorSensorSignal = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtUnlockPeriod = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtUnlockRespondInterval = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label64 = new System.Windows.Forms.Label();
            this.cboVandalProofSetting = new System.Windows.Forms.ComboBox();
            this.chkLocalConfigAutoNotify = new System.Windows.Forms.CheckBox();
            this.chkLocalConfigAutoSnapshot = new System.Windows.Forms.CheckBox();
            this.label42 = new System.Windows.Forms.Label();
            this.cboDeviceType = new System.Windows.Forms.ComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.cboRebootDate = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtLightSensitivity = new System.Windows.Forms.TextBox();
            this.tabDoorStation = new System.Windows.Forms.TabPage();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.groupBox40 = new System.Windows.Forms.GroupBox();
            this.label116 = new System.Windows.Forms.Label();
            this.label118 = new System.Windows.Forms.Label();
            this.txtWebPortDS = new System.Windows.Forms.TextBox();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.label113 = new System.Windows.Forms.Label();
            this.label109 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.txtNetworkConfigPasswordDS = new System.Windows.Forms.TextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.txtNetworkConfigUsernameDS = new System.Windows.Forms.TextBox();
            this.label71 = new System.Windows.Forms.Label();
            this.txtNetworkConfigPortDS = new System.Windows.Forms.TextBox();
            this.label72 = new System.Windows.Forms.Label();
            this.txtNetworkConfigIPAddrDS = new System.Windows.Forms.TextBox();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.cboNoDS = new System.Windows.Forms.ComboBox();
            this.cboGroupnameDS = new System.Windows.Forms.ComboBox();
            this.label73 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.txtUserManagerPasswordDS = new System.Windows.Forms.TextBox();
            this.txtUserManagerRemarkDS = new System.Windows.Forms.TextBox();
            this.label78 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.txtUserManagerUsernameDS = new System.Windows.Forms.TextBox();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.trkBeepVolumeDS = new System.Windows.Forms.TrackBar();
            this.trkMicVolumeDS = new System.Windows.Forms.TrackBar();
            this.lblBeepVolumeDS = new System.Windows.Forms.Label();
            this.lblMicVolumeDS = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.cboBitRateMainDS = new System.Windows.Forms.ComboBox();
            this.cboBitRateExtraDS = new System.Windows.Forms.ComboBox();
            this.cboFrameRateExtraDS = new System.Windows.Forms.ComboBox();
            this.cboVideoFormatExtraDS = new System.Windows.Forms.ComboBox();
            this.cboFrameRateMainDS = new System.Windows.Forms.ComboBox();
            this.cboVideoFormatMainDS = new System.Windows.Forms.ComboBox();
            this.label141 = new System.Windows.Forms.Label();
            this.label119 = new System.Windows.Forms.Label();
            this.label120 = new System.Windows.Forms.Label();
            this.label121 = new System.Windows.Forms.Label();
            this.label122 = new System.Windows.Forms.Label();
            this.label125 = new System.Windows.Forms.Label();
            this.chkFlipDS = new System.Windows.Forms.CheckBox();
            this.chkMirrorDS = new System.Windows.Forms.CheckBox();
            this.cboBackLightModeDS = new System.Windows.Forms.ComboBox();
            this.cboDayNightModeDS = new System.Windows.Forms.ComboBox();
            this.cboSceneModeDS = new System.Windows.Forms.ComboBox();
            this.trkGainAutoDS = new System.Windows.Forms.TrackBar();
            this.trkSaturationDS = new System.Windows.Forms.TrackBar();
            this.trkHueDS = new System.Windows.Forms.TrackBar();
            this.trkContrastDS = new System.Windows.Forms.TrackBar();
            this.trkBrightnessDS = new System.Windows.Forms.TrackBar();
            this.label85 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.lblGainAutoDS = new System.Windows.Forms.Label();
            this.lblSaturationDS = new System.Windows.Forms.Label();
            this.lblHueDS = new System.Windows.Forms.Label();
            this.lblContrastDS = new System.Windows.Forms.Label();
            this.lblBrightnessDS = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.label98 = new System.Windows.Forms.Label();
            this.label99 = new System.Windows.Forms.Label();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.label100 = new System.Windows.Forms.Label();
            this.label101 = new System.Windows.Forms.Label();
            this.txtUpdatePeriodDS = new System.Windows.Forms.TextBox();
            this.txtSystemTimePortDS = new System.Windows.Forms.TextBox();
            this.cboTimeZoneDS = new System.Windows.Forms.ComboBox();
            this.label102 = new System.Windows.Forms.Label();
            this.label103 = new System.Windows.Forms.Label();
            this.label104 = new System.Windows.Forms.Label();
            this.label105 = new System.Windows.Forms.Label();
            this.chkNTPConfigDS = new System.Windows.Forms.CheckBox();
            this.txtNTPServerDS = new System.Windows.Forms.TextBox();
            this.label106 = new System.Windows.Forms.Label();
            this.cboTimeFormatDS = new System.Windows.Forms.ComboBox();
            this.label107 = new System.Windows.Forms.Label();
            this.cboDateFormatDS = new System.Windows.Forms.ComboBox();
            this.label108 = new System.Windows.Forms.Label();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.chkTalkManagerAutoSnapshotDS = new System.Windows.Forms.CheckBox();
            this.label112 = new System.Windows.Forms.Label();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.label45 = new System.Windows.Forms.Label();
            this.label111 = new System.Windows.Forms.Label();
            this.label110 = new System.Windows.Forms.Label();
            this.chkACManagerAutoSnapshotDS = new System.Windows.Forms.CheckBox();
            this.label124 = new System.Windows.Forms.Label();
            this.chkCardReadEnableDS = new System.Windows.Forms.CheckBox();
            this.label132 = new System.Windows.Forms.Label();
            this.label134 = new System.Windows.Forms.Label();
            this.txtDoorOpeningCommandDS = new System.Windows.Forms.TextBox();
            this.chkDoorSensorSignalDS = new System.Windows.Forms.CheckBox();
            this.label135 = new System.Windows.Forms.Label();
            this.txtUnlockSignalOutputTimeDS = new System.Windows.Forms.TextBox();
            this.label137 = new System.Windows.Forms.Label();
            this.txtUnlockPermissionIntervalDS = new System.Windows.Forms.TextBox();
            this.label138 = new System.Windows.Forms.Label();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.label128 = new System.Windows.Forms.Label();
            this.label139 = new System.Windows.Forms.Label();
            this.cboDeviceTypeDS = new System.Windows.Forms.ComboBox();
            this.cboVandalProofSettingDS = new System.Windows.Forms.ComboBox();
            this.cboRebootDateDS = new System.Windows.Forms.ComboBox();
            this.label144 = new System.Windows.Forms.Label();
            this.label145 = new System.Windows.Forms.Label();
            this.label147 = new System.Windows.Forms.Label();
            this.txtLightSensitivityDS = new System.Windows.Forms.TextBox();
            this.tabRoomMonitor = new System.Windows.Forms.TabPage();
            this.groupBox35 = new System.Windows.Forms.GroupBox();
            this.groupBox36 = new System.Windows.Forms.GroupBox();
            this.label53 = new System.Windows.Forms.Label();
            this.label159 = new System.Windows.Forms.Label();
            this.label182 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.txtVoiceMailNo = new System.Windows.Forms.TextBox();
            this.label158 = new System.Windows.Forms.Label();
            this.txtWebPortRM = new System.Windows.Forms.TextBox();
            this.label180 = new System.Windows.Forms.Label();
            this.txtProjectPasswordRM = new System.Windows.Forms.TextBox();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.groupBox34 = new System.Windows.Forms.GroupBox();
            this.cboNoRM = new System.Windows.Forms.ComboBox();
            this.cboGroupnameRM = new System.Windows.Forms.ComboBox();
            this.label140 = new System.Windows.Forms.Label();
            this.label146 = new System.Windows.Forms.Label();
            this.txtUserManagerPasswordRM = new System.Windows.Forms.TextBox();
            this.txtUserManagerRemarkRM = new System.Windows.Forms.TextBox();
            this.label149 = new System.Windows.Forms.Label();
            this.label151 = new System.Windows.Forms.Label();
            this.label174 = new System.Windows.Forms.Label();
            this.txtUserManagerUsernameRM = new System.Windows.Forms.TextBox();
            this.groupBox26 = new System.Windows.Forms.GroupBox();
            this.label123 = new System.Windows.Forms.Label();
            this.txtRingingTime = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.chkAutoCaptureRM = new System.Windows.Forms.CheckBox();
            this.chkTouchRingRM = new System.Windows.Forms.CheckBox();
            this.groupBox31 = new System.Windows.Forms.GroupBox();
            this.cboDNDSettingRM = new System.Windows.Forms.ComboBox();
            this.label142 = new System.Windows.Forms.Label();
            this.groupBox28 = new System.Windows.Forms.GroupBox();
            this.cboRecordTimeRM = new System.Windows.Forms.ComboBox();
            this.label82 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.cboMonitorTimeRM = new System.Windows.Forms.ComboBox();
            this.label130 = new System.Windows.Forms.Label();
            this.label131 = new System.Windows.Forms.Label();
            this.groupBox29 = new System.Windows.Forms.GroupBox();
            this.cboBrightnessRM = new System.Windows.Forms.ComboBox();
            this.label150 = new System.Windows.Forms.Label();
            this.txtScreenSaverTimeRM = new System.Windows.Forms.TextBox();
            this.label168 = new System.Windows.Forms.Label();
            this.label169 = new System.Windows.Forms.Label();
            this.label148 = new System.Windows.Forms.Label();
            this.groupBox27 = new System.Windows.Forms.GroupBox();
            this.cboSpeakerVolumeRM = new System.Windows.Forms.ComboBox();
            this.cboAlarmVolRM = new System.Windows.Forms.ComboBox();
            this.cboAlarmRingRM = new System.Windows.Forms.ComboBox();
            this.cboRingVolRM = new System.Windows.Forms.ComboBox();
            this.cboPhoneRingRM = new System.Windows.Forms.ComboBox();
            this.label126 = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.label143 = new System.Windows.Forms.Label();
            this.tabCommon = new System.Windows.Forms.TabPage();
            this.groupBox32 = new System.Windows.Forms.GroupBox();
            this.groupBox33 = new System.Windows.Forms.GroupBox();
            this.cboVTHRecordingTimeByLobbyDoor = new System.Windows.Forms.ComboBox();
            this.cboVTHTalkingTimeWithLobbyDoor = new System.Windows.Forms.ComboBox();
            this.cboVTHCallingTimeFromLobbyDoor = new System.Windows.Forms.ComboBox();
            this.label157 = new System.Windows.Forms.Label();
            this.label156 = new System.Windows.Forms.Label();
            this.label162 = new System.Windows.Forms.Label();
            this.label161 = new System.Windows.Forms.Label();
            this.label160 = new System.Windows.Forms.Label();
            this.label155 = new System.Windows.Forms.Label();
            this.cboLanguage = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox30 = new System.Windows.Forms.GroupBox();
            this.label54 = new System.Windows.Forms.Label();
            this.label129 = new System.Windows.Forms.Label();
            this.cboDateFormatRM = new System.Windows.Forms.ComboBox();
            this.cboTimeFormatRM = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tblMenuDevice.SuspendLayout();
            this.panel2.SuspendLayout();
            this.TabControl.SuspendLayout();
            this.tabLobbyStation.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox38.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkBeepVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkMicVolume)).BeginInit();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkGainAuto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkSaturation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkHue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkContrast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkBrightness)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabDoorStation.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox40.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkBeepVolumeDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkMicVolumeDS)).BeginInit();
            this.groupBox19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkGainAutoDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkSaturationDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkHueDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkContrastDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkBrightnessDS)).BeginInit();
            this.groupBox20.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.groupBox22.SuspendLayout();
            this.groupBox23.SuspendLayout();
            this.groupBox24.SuspendLayout();
            this.tabRoomMonitor.SuspendLayout();
            this.groupBox35.SuspendLayout();
            this.groupBox36.SuspendLayout();
            this.groupBox25.SuspendLayout();
            this.groupBox34.SuspendLayout();
            this.groupBox26.SuspendLayout();
            this.groupBox31.SuspendLayout();
            this.groupBox28.SuspendLayout();
            this.groupBox29.SuspendLayout();
            this.groupBox27.SuspendLayout();
            this.tabCommon.SuspendLayout();
            this.groupBox32.SuspendLayout();
            this.groupBox33.SuspendLayout();
            this.groupBox30.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnOk, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 2, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(766, 565);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.Location = new System.Drawing.Point(683, 534);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(5, 5, 0, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 26);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOk.Location = new System.Drawing.Point(598, 534);
            this.btnOk.Margin = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 26);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.tblMenuDevice);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(8, 8);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(3);
            this.panel1.Size = new System.Drawing.Size(141, 518);
            this.panel1.TabIndex = 2;
            // 
            // tblMenuDevice
            // 
            this.tblMenuDevice.ColumnCount = 1;
            this.tblMenuDevice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMenuDevice.Controls.Add(this.btnCommon, 0, 0);
            this.tblMenuDevice.Controls.Add(this.btnLobbyStation, 0, 1);
            this.tblMenuDevice.Controls.Add(this.btnDoorStation, 0, 3);
            this.tblMenuDevice.Controls.Add(this.btnRoomMonitor, 0, 2);
            this.tblMenuDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMenuDevice.Location = new System.Drawing.Point(3, 3);
            this.tblMenuDevice.Margin = new System.Windows.Forms.Padding(0);
            this.tblMenuDevice.Name = "tblMenuDevice";
            this.tblMenuDevice.RowCount = 5;
            this.tblMenuDevice.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMenuDevice.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMenuDevice.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMenuDevice.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMenuDevice.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblMenuDevice.Size = new System.Drawing.Size(133, 510);
            this.tblMenuDevice.TabIndex = 0;
            // 
            // btnCommon
            // 
            this.btnCommon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCommon.FlatAppearance.BorderSize = 0;
            this.btnCommon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCommon.Location = new System.Drawing.Point(1, 1);
            this.btnCommon.Margin = new System.Windows.Forms.Padding(1);
            this.btnCommon.Name = "btnCommon";
            this.btnCommon.Size = new System.Drawing.Size(131, 23);
            this.btnCommon.TabIndex = 0;
            this.btnCommon.Text = "Common";
            this.btnCommon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCommon.UseVisualStyleBackColor = true;
            // 
            // btnLobbyStation
            // 
            this.btnLobbyStation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLobbyStation.FlatAppearance.BorderSize = 0;
            this.btnLobbyStation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLobbyStation.Location = new System.Drawing.Point(1, 26);
            this.btnLobbyStation.Margin = new System.Windows.Forms.Padding(1);
            this.btnLobbyStation.Name = "btnLobbyStation";
            this.btnLobbyStation.Size = new System.Drawing.Size(131, 23);
            this.btnLobbyStation.TabIndex = 1;
            this.btnLobbyStation.Text = "Lobby Station";
            this.btnLobbyStation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLobbyStation.UseVisualStyleBackColor = true;
            // 
            // btnDoorStation
            // 
            this.btnDoorStation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDoorStation.FlatAppearance.BorderSize = 0;
            this.btnDoorStation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDoorStation.Location = new System.Drawing.Point(1, 76);
            this.btnDoorStation.Margin = new System.Windows.Forms.Padding(1);
            this.btnDoorStation.Name = "btnDoorStation";
            this.btnDoorStation.Size = new System.Drawing.Size(131, 23);
            this.btnDoorStation.TabIndex = 3;
            this.btnDoorStation.Text = "Door Station";
            this.btnDoorStation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDoorStation.UseVisualStyleBackColor = true;
            // 
            // btnRoomMonitor
            // 
            this.btnRoomMonitor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRoomMonitor.FlatAppearance.BorderSize = 0;
            this.btnRoomMonitor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRoomMonitor.Location = new System.Drawing.Point(1, 51);
            this.btnRoomMonitor.Margin = new System.Windows.Forms.Padding(1);
            this.btnRoomMonitor.Name = "btnRoomMonitor";
            this.btnRoomMonitor.Size = new System.Drawing.Size(131, 23);
            this.btnRoomMonitor.TabIndex = 2;
            this.btnRoomMonitor.Text = "Room Monitor";
            this.btnRoomMonitor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRoomMonitor.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanel1.SetColumnSpan(this.panel2, 3);
            this.panel2.Controls.Add(this.TabControl);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(155, 8);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(600, 518);
            this.panel2.TabIndex = 2;
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.tabLobbyStation);
            this.TabControl.Controls.Add(this.tabDoorStation);
            this.TabControl.Controls.Add(this.tabRoomMonitor);
            this.TabControl.Controls.Add(this.tabCommon);
            this.TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl.Location = new System.Drawing.Point(0, 0);
            this.TabControl.Margin = new System.Windows.Forms.Padding(0);
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.TabControl.Size = new System.Drawing.Size(598, 516);
            this.TabControl.TabIndex = 1;
            // 
            // tabLobbyStation
            // 
            this.tabLobbyStation.AutoScroll = true;
            this.tabLobbyStation.Controls.Add(this.groupBox12);
            this.tabLobbyStation.Controls.Add(this.groupBox10);
            this.tabLobbyStation.Controls.Add(this.groupBox7);
            this.tabLobbyStation.Controls.Add(this.groupBox1);
            this.tabLobbyStation.Location = new System.Drawing.Point(4, 22);
            this.tabLobbyStation.Name = "tabLobbyStation";
            this.tabLobbyStation.Padding = new System.Windows.Forms.Padding(3);
            this.tabLobbyStation.Size = new System.Drawing.Size(590, 490);
            this.tabLobbyStation.TabIndex = 0;
            this.tabLobbyStation.Text = "Lobby Station";
            this.tabLobbyStation.UseVisualStyleBackColor = true;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.groupBox38);
            this.groupBox12.Controls.Add(this.groupBox6);
            this.groupBox12.Location = new System.Drawing.Point(6, 934);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(562, 205);
            this.groupBox12.TabIndex = 1;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Network Config";
            // 
            // groupBox38
            // 
            this.groupBox38.Controls.Add(this.label115);
            this.groupBox38.Controls.Add(this.label117);
            this.groupBox38.Controls.Add(this.txtWebPort);
            this.groupBox38.Location = new System.Drawing.Point(7, 144);
            this.groupBox38.Name = "groupBox38";
            this.groupBox38.Size = new System.Drawing.Size(547, 53);
            this.groupBox38.TabIndex = 0;
            this.groupBox38.TabStop = false;
            this.groupBox38.Text = "Port Config";
            // 
            // label115
            // 
            this.label115.AutoSize = true;
            this.label115.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label115.Location = new System.Drawing.Point(390, 24);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(88, 13);
            this.label115.TabIndex = 48;
            this.label115.Text = "(80, 1025-65535)";
            // 
            // label117
            // 
            this.label117.AutoSize = true;
            this.label117.Location = new System.Drawing.Point(15, 24);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(53, 12);
            this.label117.TabIndex = 47;
            this.label117.Text = "Web Port:";
            // 
            // txtWebPort
            // 
            this.txtWebPort.Location = new System.Drawing.Point(255, 21);
            this.txtWebPort.Name = "txtWebPort";
            this.txtWebPort.Size = new System.Drawing.Size(120, 19);
            this.txtWebPort.TabIndex = 2;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label35);
            this.groupBox6.Controls.Add(this.txtNetworkConfigPassword);
            this.groupBox6.Controls.Add(this.label34);
            this.groupBox6.Controls.Add(this.txtNetworkConfigUsername);
            this.groupBox6.Controls.Add(this.label33);
            this.groupBox6.Controls.Add(this.txtNetworkConfigPort);
            this.groupBox6.Controls.Add(this.label32);
            this.groupBox6.Controls.Add(this.txtNetworkConfigIPAddr);
            this.groupBox6.Location = new System.Drawing.Point(6, 18);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(548, 118);
            this.groupBox6.TabIndex = 0;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "FTP Network Config";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(15, 92);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(56, 12);
            this.label35.TabIndex = 47;
            this.label35.Text = "Password:";
            // 
            // txtNetworkConfigPassword
            // 
            this.txtNetworkConfigPassword.Location = new System.Drawing.Point(255, 90);
            this.txtNetworkConfigPassword.Name = "txtNetworkConfigPassword";
            this.txtNetworkConfigPassword.Size = new System.Drawing.Size(120, 19);
            this.txtNetworkConfigPassword.TabIndex = 3;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(15, 68);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(58, 12);
            this.label34.TabIndex = 45;
            this.label34.Text = "Username:";
            // 
            // txtNetworkConfigUsername
            // 
            this.txtNetworkConfigUsername.Location = new System.Drawing.Point(255, 66);
            this.txtNetworkConfigUsername.Name = "txtNetworkConfigUsername";
            this.txtNetworkConfigUsername.Size = new System.Drawing.Size(120, 19);
            this.txtNetworkConfigUsername.TabIndex = 2;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(15, 44);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(28, 12);
            this.label33.TabIndex = 43;
            this.label33.Text = "Port:";
            // 
            // txtNetworkConfigPort
            // 
            this.txtNetworkConfigPort.Location = new System.Drawing.Point(255, 42);
            this.txtNetworkConfigPort.Name = "txtNetworkConfigPort";
            this.txtNetworkConfigPort.Size = new System.Drawing.Size(120, 19);
            this.txtNetworkConfigPort.TabIndex = 1;
            this.txtNetworkConfigPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNetworkConfigPort_KeyPress);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(15, 20);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(63, 12);
            this.label32.TabIndex = 41;
            this.label32.Text = "IP Address:";
            // 
            // txtNetworkConfigIPAddr
            // 
            this.txtNetworkConfigIPAddr.Location = new System.Drawing.Point(255, 18);
            this.txtNetworkConfigIPAddr.Name = "txtNetworkConfigIPAddr";
            this.txtNetworkConfigIPAddr.Size = new System.Drawing.Size(120, 19);
            this.txtNetworkConfigIPAddr.TabIndex = 0;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.groupBox11);
            this.groupBox10.Location = new System.Drawing.Point(6, 1693);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(562, 170);
            this.groupBox10.TabIndex = 3;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "User Manager";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.label70);
            this.groupBox11.Controls.Add(this.label67);
            this.groupBox11.Controls.Add(this.cboNo);
            this.groupBox11.Controls.Add(this.cboGroupname);
            this.groupBox11.Controls.Add(this.txtUserManagerPassword);
            this.groupBox11.Controls.Add(this.txtUserManagerRemark);
            this.groupBox11.Controls.Add(this.label63);
            this.groupBox11.Controls.Add(this.label68);
            this.groupBox11.Controls.Add(this.label69);
            this.groupBox11.Controls.Add(this.txtUserManagerUsername);
            this.groupBox11.Location = new System.Drawing.Point(7, 18);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(548, 147);
            this.groupBox11.TabIndex = 0;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "User Manager";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(15, 96);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(56, 12);
            this.label70.TabIndex = 47;
            this.label70.Text = "Password:";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(15, 23);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(21, 12);
            this.label67.TabIndex = 41;
            this.label67.Text = "No:";
            // 
            // cboNo
            // 
            this.cboNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNo.FormattingEnabled = true;
            this.cboNo.Location = new System.Drawing.Point(255, 20);
            this.cboNo.Name = "cboNo";
            this.cboNo.Size = new System.Drawing.Size(120, 20);
            this.cboNo.TabIndex = 4;
            this.cboNo.SelectedIndexChanged += new System.EventHandler(this.cboNo_SelectedIndexChanged);
            // 
            // cboGroupname
            // 
            this.cboGroupname.FormattingEnabled = true;
            this.cboGroupname.Items.AddRange(new object[] {
            "admin",
            "user"});
            this.cboGroupname.Location = new System.Drawing.Point(255, 68);
            this.cboGroupname.Name = "cboGroupname";
            this.cboGroupname.Size = new System.Drawing.Size(120, 20);
            this.cboGroupname.TabIndex = 4;
            this.cboGroupname.SelectedIndexChanged += new System.EventHandler(this.cboGroupname_SelectedIndexChanged);
            // 
            // txtUserManagerPassword
            // 
            this.txtUserManagerPassword.Location = new System.Drawing.Point(255, 93);
            this.txtUserManagerPassword.Name = "txtUserManagerPassword";
            this.txtUserManagerPassword.Size = new System.Drawing.Size(120, 19);
            this.txtUserManagerPassword.TabIndex = 2;
            this.txtUserManagerPassword.Leave += new System.EventHandler(this.txtUserManagerPassword_Leave);
            // 
            // txtUserManagerRemark
            // 
            this.txtUserManagerRemark.Location = new System.Drawing.Point(255, 117);
            this.txtUserManagerRemark.Name = "txtUserManagerRemark";
            this.txtUserManagerRemark.Size = new System.Drawing.Size(120, 19);
            this.txtUserManagerRemark.TabIndex = 3;
            this.txtUserManagerRemark.Leave += new System.EventHandler(this.txtUserManagerRemark_Leave);
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(15, 70);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(128, 12);
            this.label63.TabIndex = 43;
            this.label63.Text = "Groupname(User Group)";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(15, 120);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(46, 12);
            this.label68.TabIndex = 43;
            this.label68.Text = "Remark:";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(15, 46);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(58, 12);
            this.label69.TabIndex = 45;
            this.label69.Text = "Username:";
            // 
            // txtUserManagerUsername
            // 
            this.txtUserManagerUsername.Location = new System.Drawing.Point(255, 45);
            this.txtUserManagerUsername.Name = "txtUserManagerUsername";
            this.txtUserManagerUsername.Size = new System.Drawing.Size(120, 19);
            this.txtUserManagerUsername.TabIndex = 1;
            this.txtUserManagerUsername.Leave += new System.EventHandler(this.txtUserManagerUsername_Leave);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.groupBox9);
            this.groupBox7.Controls.Add(this.groupBox8);
            this.groupBox7.Location = new System.Drawing.Point(6, 1161);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(562, 526);
            this.groupBox7.TabIndex = 2;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Video Set";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.trkBeepVolume);
            this.groupBox9.Controls.Add(this.trkMicVolume);
            this.groupBox9.Controls.Add(this.lblBeepVolume);
            this.groupBox9.Controls.Add(this.lblMicVolume);
            this.groupBox9.Controls.Add(this.label74);
            this.groupBox9.Controls.Add(this.label77);
            this.groupBox9.Location = new System.Drawing.Point(7, 438);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(549, 81);
            this.groupBox9.TabIndex = 1;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Audio Set";
            // 
            // trkBeepVolume
            // 
            this.trkBeepVolume.AutoSize = false;
            this.trkBeepVolume.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.trkBeepVolume.Cursor = System.Windows.Forms.Cursors.Default;
            this.trkBeepVolume.Location = new System.Drawing.Point(210, 46);
            this.trkBeepVolume.Maximum = 100;
            this.trkBeepVolume.Name = "trkBeepVolume";
            this.trkBeepVolume.Size = new System.Drawing.Size(300, 23);
            this.trkBeepVolume.TabIndex = 1;
            this.trkBeepVolume.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trkBeepVolume.Scroll += new System.EventHandler(this.trkBeepVolume_Scroll);
            // 
            // trkMicVolume
            // 
            this.trkMicVolume.AutoSize = false;
            this.trkMicVolume.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.trkMicVolume.Cursor = System.Windows.Forms.Cursors.Default;
            this.trkMicVolume.Location = new System.Drawing.Point(210, 21);
            this.trkMicVolume.Maximum = 100;
            this.trkMicVolume.Name = "trkMicVolume";
            this.trkMicVolume.Size = new System.Drawing.Size(300, 23);
            this.trkMicVolume.TabIndex = 0;
            this.trkMicVolume.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trkMicVolume.Scroll += new System.EventHandler(this.trkMicVolume_Scroll);
            // 
            // lblBeepVolume
            // 
            this.lblBeepVolume.AutoSize = true;
            this.lblBeepVolume.Location = new System.Drawing.Point(515, 46);
            this.lblBeepVolume.Name = "lblBeepVolume";
            this.lblBeepVolume.Size = new System.Drawing.Size(19, 12);
            this.lblBeepVolume.TabIndex = 41;
            this.lblBeepVolume.Text = "  0";
            // 
            // lblMicVolume
            // 
            this.lblMicVolume.AutoSize = true;
            this.lblMicVolume.Location = new System.Drawing.Point(515, 23);
            this.lblMicVolume.Name = "lblMicVolume";
            this.lblMicVolume.Size = new System.Drawing.Size(19, 12);
            this.lblMicVolume.TabIndex = 41;
            this.lblMicVolume.Text = "  0";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(15, 23);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(67, 12);
            this.label74.TabIndex = 41;
            this.label74.Text = "Mic Volume:";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(15, 47);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(90, 12);
            this.label77.TabIndex = 43;
            this.label77.Text = "Speaker Volume:";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.cboBitRateMain);
            this.groupBox8.Controls.Add(this.cboBitRateExtra);
            this.groupBox8.Controls.Add(this.cboFrameRateExtra);
            this.groupBox8.Controls.Add(this.cboVideoFormatExtra);
            this.groupBox8.Controls.Add(this.cboFrameRateMain);
            this.groupBox8.Controls.Add(this.cboVideoFormatMain);
            this.groupBox8.Controls.Add(this.label114);
            this.groupBox8.Controls.Add(this.label167);
            this.groupBox8.Controls.Add(this.label175);
            this.groupBox8.Controls.Add(this.label176);
            this.groupBox8.Controls.Add(this.label177);
            this.groupBox8.Controls.Add(this.label179);
            this.groupBox8.Controls.Add(this.chkFlip);
            this.groupBox8.Controls.Add(this.chkMirror);
            this.groupBox8.Controls.Add(this.cboBackLightMode);
            this.groupBox8.Controls.Add(this.cboDayNightMode);
            this.groupBox8.Controls.Add(this.cboSceneMode);
            this.groupBox8.Controls.Add(this.trkGainAuto);
            this.groupBox8.Controls.Add(this.trkSaturation);
            this.groupBox8.Controls.Add(this.trkHue);
            this.groupBox8.Controls.Add(this.trkContrast);
            this.groupBox8.Controls.Add(this.trkBrightness);
            this.groupBox8.Controls.Add(this.label62);
            this.groupBox8.Controls.Add(this.label60);
            this.groupBox8.Controls.Add(this.label59);
            this.groupBox8.Controls.Add(this.label61);
            this.groupBox8.Controls.Add(this.label39);
            this.groupBox8.Controls.Add(this.label58);
            this.groupBox8.Controls.Add(this.lblGainAuto);
            this.groupBox8.Controls.Add(this.lblSaturation);
            this.groupBox8.Controls.Add(this.lblHue);
            this.groupBox8.Controls.Add(this.lblContrast);
            this.groupBox8.Controls.Add(this.lblBrightness);
            this.groupBox8.Controls.Add(this.label36);
            this.groupBox8.Controls.Add(this.label57);
            this.groupBox8.Controls.Add(this.label38);
            this.groupBox8.Controls.Add(this.label37);
            this.groupBox8.Location = new System.Drawing.Point(7, 18);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(549, 416);
            this.groupBox8.TabIndex = 0;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Video Set";
            // 
            // cboBitRateMain
            // 
            this.cboBitRateMain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBitRateMain.Items.AddRange(new object[] {
            "256Kbps",
            "1Mbps",
            "2Mbps"});
            this.cboBitRateMain.Location = new System.Drawing.Point(255, 64);
            this.cboBitRateMain.Name = "cboBitRateMain";
            this.cboBitRateMain.Size = new System.Drawing.Size(120, 20);
            this.cboBitRateMain.TabIndex = 1;
            // 
            // cboBitRateExtra
            // 
            this.cboBitRateExtra.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBitRateExtra.Items.AddRange(new object[] {
            "256Kbps",
            "1Mbps",
            "2Mbps"});
            this.cboBitRateExtra.Location = new System.Drawing.Point(255, 133);
            this.cboBitRateExtra.Name = "cboBitRateExtra";
            this.cboBitRateExtra.Size = new System.Drawing.Size(120, 20);
            this.cboBitRateExtra.TabIndex = 1;
            // 
            // cboFrameRateExtra
            // 
            this.cboFrameRateExtra.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFrameRateExtra.FormattingEnabled = true;
            this.cboFrameRateExtra.Items.AddRange(new object[] {
            "3",
            "10",
            "15",
            "20"});
            this.cboFrameRateExtra.Location = new System.Drawing.Point(255, 110);
            this.cboFrameRateExtra.Name = "cboFrameRateExtra";
            this.cboFrameRateExtra.Size = new System.Drawing.Size(120, 20);
            this.cboFrameRateExtra.TabIndex = 1;
            // 
            // cboVideoFormatExtra
            // 
            this.cboVideoFormatExtra.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVideoFormatExtra.FormattingEnabled = true;
            this.cboVideoFormatExtra.Items.AddRange(new object[] {
            "HVGAW",
            "720p",
            "WVGA",
            "D1",
            "QVGA"});
            this.cboVideoFormatExtra.Location = new System.Drawing.Point(255, 87);
            this.cboVideoFormatExtra.Name = "cboVideoFormatExtra";
            this.cboVideoFormatExtra.Size = new System.Drawing.Size(120, 20);
            this.cboVideoFormatExtra.TabIndex = 0;
            // 
            // cboFrameRateMain
            // 
            this.cboFrameRateMain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFrameRateMain.FormattingEnabled = true;
            this.cboFrameRateMain.Items.AddRange(new object[] {
            "3",
            "10",
            "15",
            "20"});
            this.cboFrameRateMain.Location = new System.Drawing.Point(255, 41);
            this.cboFrameRateMain.Name = "cboFrameRateMain";
            this.cboFrameRateMain.Size = new System.Drawing.Size(120, 20);
            this.cboFrameRateMain.TabIndex = 1;
            // 
            // cboVideoFormatMain
            // 
            this.cboVideoFormatMain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVideoFormatMain.FormattingEnabled = true;
            this.cboVideoFormatMain.Items.AddRange(new object[] {
            "HVGAW",
            "720p",
            "WVGA",
            "D1",
            "QVGA"});
            this.cboVideoFormatMain.Location = new System.Drawing.Point(255, 18);
            this.cboVideoFormatMain.Name = "cboVideoFormatMain";
            this.cboVideoFormatMain.Size = new System.Drawing.Size(120, 20);
            this.cboVideoFormatMain.TabIndex = 0;
            // 
            // label114
            // 
            this.label114.AutoSize = true;
            this.label114.Location = new System.Drawing.Point(15, 66);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(82, 12);
            this.label114.TabIndex = 55;
            this.label114.Text = "Bit Rate(Main):";
            // 
            // label167
            // 
            this.label167.AutoSize = true;
            this.label167.Location = new System.Drawing.Point(15, 136);
            this.label167.Name = "label167";
            this.label167.Size = new System.Drawing.Size(85, 12);
            this.label167.TabIndex = 55;
            this.label167.Text = "Bit Rate(Extra):";
            // 
            // label175
            // 
            this.label175.AutoSize = true;
            this.label175.Location = new System.Drawing.Point(15, 113);
            this.label175.Name = "label175";
            this.label175.Size = new System.Drawing.Size(102, 12);
            this.label175.TabIndex = 59;
            this.label175.Text = "Frame Rate(Extra):";
            // 
            // label176
            // 
            this.label176.AutoSize = true;
            this.label176.Location = new System.Drawing.Point(15, 20);
            this.label176.Name = "label176";
            this.label176.Size = new System.Drawing.Size(108, 12);
            this.label176.TabIndex = 56;
            this.label176.Text = "Video Format(Main):";
            // 
            // label177
            // 
            this.label177.AutoSize = true;
            this.label177.Location = new System.Drawing.Point(15, 90);
            this.label177.Name = "label177";
            this.label177.Size = new System.Drawing.Size(111, 12);
            this.label177.TabIndex = 58;
            this.label177.Text = "Video Format(Extra):";
            // 
            // label179
            // 
            this.label179.AutoSize = true;
            this.label179.Location = new System.Drawing.Point(15, 43);
            this.label179.Name = "label179";
            this.label179.Size = new System.Drawing.Size(99, 12);
            this.label179.TabIndex = 57;
            this.label179.Text = "Frame Rate(Main):";
            // 
            // chkFlip
            // 
            this.chkFlip.AutoSize = true;
            this.chkFlip.Location = new System.Drawing.Point(360, 388);
            this.chkFlip.Name = "chkFlip";
            this.chkFlip.Size = new System.Drawing.Size(15, 14);
            this.chkFlip.TabIndex = 14;
            this.chkFlip.UseVisualStyleBackColor = true;
            // 
            // chkMirror
            // 
            this.chkMirror.AutoSize = true;
            this.chkMirror.Location = new System.Drawing.Point(360, 365);
            this.chkMirror.Name = "chkMirror";
            this.chkMirror.Size = new System.Drawing.Size(15, 14);
            this.chkMirror.TabIndex = 13;
            this.chkMirror.UseVisualStyleBackColor = true;
            // 
            // cboBackLightMode
            // 
            this.cboBackLightMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBackLightMode.FormattingEnabled = true;
            this.cboBackLightMode.Items.AddRange(new object[] {
            "Off",
            "Backlight",
            "Wide dynamic",
            "Inhibition"});
            this.cboBackLightMode.Location = new System.Drawing.Point(255, 339);
            this.cboBackLightMode.Name = "cboBackLightMode";
            this.cboBackLightMode.Size = new System.Drawing.Size(120, 20);
            this.cboBackLightMode.TabIndex = 12;
            // 
            // cboDayNightMode
            // 
            this.cboDayNightMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDayNightMode.FormattingEnabled = true;
            this.cboDayNightMode.Items.AddRange(new object[] {
            "Colorful",
            "Auto",
            "Black White"});
            this.cboDayNightMode.Location = new System.Drawing.Point(255, 316);
            this.cboDayNightMode.Name = "cboDayNightMode";
            this.cboDayNightMode.Size = new System.Drawing.Size(120, 20);
            this.cboDayNightMode.TabIndex = 11;
            // 
            // cboSceneMode
            // 
            this.cboSceneMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSceneMode.FormattingEnabled = true;
            this.cboSceneMode.Items.AddRange(new object[] {
            "Auto",
            "Off",
            "Sunny",
            "Night"});
            this.cboSceneMode.Location = new System.Drawing.Point(255, 293);
            this.cboSceneMode.Name = "cboSceneMode";
            this.cboSceneMode.Size = new System.Drawing.Size(120, 20);
            this.cboSceneMode.TabIndex = 10;
            // 
            // trkGainAuto
            // 
            this.trkGainAuto.AutoSize = false;
            this.trkGainAuto.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.trkGainAuto.Cursor = System.Windows.Forms.Cursors.Default;
            this.trkGainAuto.Location = new System.Drawing.Point(210, 257);
            this.trkGainAuto.Maximum = 100;
            this.trkGainAuto.Name = "trkGainAuto";
            this.trkGainAuto.Size = new System.Drawing.Size(300, 23);
            this.trkGainAuto.TabIndex = 9;
            this.trkGainAuto.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trkGainAuto.Scroll += new System.EventHandler(this.trkGainAuto_Scroll);
            // 
            // trkSaturation
            // 
            this.trkSaturation.AutoSize = false;
            this.trkSaturation.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.trkSaturation.Cursor = System.Windows.Forms.Cursors.Default;
            this.trkSaturation.Location = new System.Drawing.Point(210, 234);
            this.trkSaturation.Maximum = 100;
            this.trkSaturation.Name = "trkSaturation";
            this.trkSaturation.Size = new System.Drawing.Size(300, 23);
            this.trkSaturation.TabIndex = 8;
            this.trkSaturation.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trkSaturation.Scroll += new System.EventHandler(this.trkSaturation_Scroll);
            // 
            // trkHue
            // 
            this.trkHue.AutoSize = false;
            this.trkHue.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.trkHue.Cursor = System.Windows.Forms.Cursors.Default;
            this.trkHue.Location = new System.Drawing.Point(210, 210);
            this.trkHue.Maximum = 100;
            this.trkHue.Name = "trkHue";
            this.trkHue.Size = new System.Drawing.Size(300, 23);
            this.trkHue.TabIndex = 7;
            this.trkHue.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trkHue.Scroll += new System.EventHandler(this.trkHue_Scroll);
            // 
            // trkContrast
            // 
            this.trkContrast.AutoSize = false;
            this.trkContrast.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.trkContrast.Cursor = System.Windows.Forms.Cursors.Default;
            this.trkContrast.Location = new System.Drawing.Point(210, 186);
            this.trkContrast.Maximum = 100;
            this.trkContrast.Name = "trkContrast";
            this.trkContrast.Size = new System.Drawing.Size(300, 23);
            this.trkContrast.TabIndex = 6;
            this.trkContrast.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trkContrast.Scroll += new System.EventHandler(this.trkContrast_Scroll);
            // 
            // trkBrightness
            // 
            this.trkBrightness.AutoSize = false;
            this.trkBrightness.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.trkBrightness.Cursor = System.Windows.Forms.Cursors.Default;
            this.trkBrightness.Location = new System.Drawing.Point(210, 162);
            this.trkBrightness.Maximum = 100;
            this.trkBrightness.Name = "trkBrightness";
            this.trkBrightness.Size = new System.Drawing.Size(300, 23);
            this.trkBrightness.TabIndex = 5;
            this.trkBrightness.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trkBrightness.Scroll += new System.EventHandler(this.trkBrightness_Scroll);
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(15, 388);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(26, 12);
            this.label62.TabIndex = 47;
            this.label62.Text = "Flip:";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(15, 342);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(86, 12);
            this.label60.TabIndex = 47;
            this.label60.Text = "Backlight Mode:";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(15, 258);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(58, 12);
            this.label59.TabIndex = 41;
            this.label59.Text = "Auto Gain:";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(15, 365);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(37, 12);
            this.label61.TabIndex = 45;
            this.label61.Text = "Mirror:";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(15, 235);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(59, 12);
            this.label39.TabIndex = 47;
            this.label39.Text = "Saturation:";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(15, 318);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(91, 12);
            this.label58.TabIndex = 45;
            this.label58.Text = "Day/Night Mode:";
            // 
            // lblGainAuto
            // 
            this.lblGainAuto.AutoSize = true;
            this.lblGainAuto.Location = new System.Drawing.Point(515, 256);
            this.lblGainAuto.Name = "lblGainAuto";
            this.lblGainAuto.Size = new System.Drawing.Size(19, 12);
            this.lblGainAuto.TabIndex = 41;
            this.lblGainAuto.Text = "  0";
            // 
            // lblSaturation
            // 
            this.lblSaturation.AutoSize = true;
            this.lblSaturation.Location = new System.Drawing.Point(515, 233);
            this.lblSaturation.Name = "lblSaturation";
            this.lblSaturation.Size = new System.Drawing.Size(19, 12);
            this.lblSaturation.TabIndex = 41;
            this.lblSaturation.Text = "  0";
            // 
            // lblHue
            // 
            this.lblHue.AutoSize = true;
            this.lblHue.Location = new System.Drawing.Point(515, 210);
            this.lblHue.Name = "lblHue";
            this.lblHue.Size = new System.Drawing.Size(19, 12);
            this.lblHue.TabIndex = 41;
            this.lblHue.Text = "  0";
            // 
            // lblContrast
            // 
            this.lblContrast.AutoSize = true;
            this.lblContrast.Location = new System.Drawing.Point(515, 186);
            this.lblContrast.Name = "lblContrast";
            this.lblContrast.Size = new System.Drawing.Size(19, 12);
            this.lblContrast.TabIndex = 41;
            this.lblContrast.Text = "  0";
            // 
            // lblBrightness
            // 
            this.lblBrightness.AutoSize = true;
            this.lblBrightness.Location = new System.Drawing.Point(515, 163);
            this.lblBrightness.Name = "lblBrightness";
            this.lblBrightness.Size = new System.Drawing.Size(19, 12);
            this.lblBrightness.TabIndex = 41;
            this.lblBrightness.Text = "  0";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(15, 163);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(62, 12);
            this.label36.TabIndex = 41;
            this.label36.Text = "Brightness:";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(15, 295);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(65, 12);
            this.label57.TabIndex = 43;
            this.label57.Text = "SceneMode:";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(15, 211);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(27, 12);
            this.label38.TabIndex = 45;
            this.label38.Text = "Hue:";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(15, 187);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(51, 12);
            this.label37.TabIndex = 43;
            this.label37.Text = "Contrast:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox5);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new System.Drawing.Point(6, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(562, 907);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Local Config";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label31);
            this.groupBox5.Controls.Add(this.label30);
            this.groupBox5.Controls.Add(this.txtUpdatePeriod);
            this.groupBox5.Controls.Add(this.txtSystemTimePort);
            this.groupBox5.Controls.Add(this.cboTimeZone);
            this.groupBox5.Controls.Add(this.label29);
            this.groupBox5.Controls.Add(this.label28);
            this.groupBox5.Controls.Add(this.label56);
            this.groupBox5.Controls.Add(this.label26);
            this.groupBox5.Controls.Add(this.chkNTPConfig);
            this.groupBox5.Controls.Add(this.txtNTPServer);
            this.groupBox5.Controls.Add(this.label27);
            this.groupBox5.Controls.Add(this.cboTimeFormat);
            this.groupBox5.Controls.Add(this.label25);
            this.groupBox5.Controls.Add(this.cboDateFormat);
            this.groupBox5.Controls.Add(this.label24);
            this.groupBox5.Location = new System.Drawing.Point(7, 714);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(549, 186);
            this.groupBox5.TabIndex = 3;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "System Time";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(15, 162);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(79, 12);
            this.label31.TabIndex = 38;
            this.label31.Text = "Update Period:";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(15, 138);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(28, 12);
            this.label30.TabIndex = 36;
            this.label30.Text = "Port:";
            // 
            // txtUpdatePeriod
            // 
            this.txtUpdatePeriod.Location = new System.Drawing.Point(255, 159);
            this.txtUpdatePeriod.Name = "txtUpdatePeriod";
            this.txtUpdatePeriod.Size = new System.Drawing.Size(120, 19);
            this.txtUpdatePeriod.TabIndex = 6;
            this.txtUpdatePeriod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUpdatePeriod_KeyPress);
            // 
            // txtSystemTimePort
            // 
            this.txtSystemTimePort.Location = new System.Drawing.Point(255, 136);
            this.txtSystemTimePort.Name = "txtSystemTimePort";
            this.txtSystemTimePort.Size = new System.Drawing.Size(120, 19);
            this.txtSystemTimePort.TabIndex = 5;
            this.txtSystemTimePort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSystemTimePort_KeyPress);
            // 
            // cboTimeZone
            // 
            this.cboTimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTimeZone.FormattingEnabled = true;
            this.cboTimeZone.Items.AddRange(new object[] {
            "GMT+00:00",
            "GMT+01:00",
            "GMT+02:00",
            "GMT+03:00",
            "GMT+03:30",
            "GMT+04:00",
            "GMT+04:30",
            "GMT+05:00",
            "GMT+05:30",
            "GMT+05:45",
            "GMT+06:00",
            "GMT+06:30",
            "GMT+07:00",
            "GMT+08:00",
            "GMT+09:00",
            "GMT+09:30",
            "GMT+10:00",
            "GMT+11:00",
            "GMT+12:00",
            "GMT+13:00",
            "GMT-01:00",
            "GMT-02:00",
            "GMT-03:00",
            "GMT-03:30",
            "GMT-04:00",
            "GMT-05:00",
            "GMT-06:00",
            "GMT-07:00",
            "GMT-08:00",
            "GMT-09:00",
            "GMT-10:00",
            "GMT-11:00",
            "GMT-12:00"});
            this.cboTimeZone.Location = new System.Drawing.Point(255, 113);
            this.cboTimeZone.Name = "cboTimeZone";
            this.cboTimeZone.Size = new System.Drawing.Size(120, 20);
            this.cboTimeZone.TabIndex = 4;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(15, 115);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(61, 12);
            this.label29.TabIndex = 33;
            this.label29.Text = "Time Zone:";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(15, 92);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(126, 12);
            this.label28.TabIndex = 30;
            this.label28.Text = "NTP Server IP Address:";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label56.Location = new System.Drawing.Point(390, 162);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(73, 13);
            this.label56.TabIndex = 33;
            this.label56.Text = "(1-30 minutes)";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(390, 138);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(52, 13);
            this.label26.TabIndex = 33;
            this.label26.Text = "(1-65535)";
            // 
            // chkNTPConfig
            // 
            this.chkNTPConfig.AutoSize = true;
            this.chkNTPConfig.Location = new System.Drawing.Point(361, 71);
            this.chkNTPConfig.Name = "chkNTPConfig";
            this.chkNTPConfig.Size = new System.Drawing.Size(15, 14);
            this.chkNTPConfig.TabIndex = 2;
            this.chkNTPConfig.UseVisualStyleBackColor = true;
            // 
            // txtNTPServer
            // 
            this.txtNTPServer.Location = new System.Drawing.Point(255, 90);
            this.txtNTPServer.Name = "txtNTPServer";
            this.txtNTPServer.Size = new System.Drawing.Size(120, 19);
            this.txtNTPServer.TabIndex = 3;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(15, 69);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(66, 12);
            this.label27.TabIndex = 31;
            this.label27.Text = "NTP Config:";
            // 
            // cboTimeFormat
            // 
            this.cboTimeFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTimeFormat.FormattingEnabled = true;
            this.cboTimeFormat.Items.AddRange(new object[] {
            "24-Hour Standard",
            "12-Hour Standard"});
            this.cboTimeFormat.Location = new System.Drawing.Point(255, 46);
            this.cboTimeFormat.Name = "cboTimeFormat";
            this.cboTimeFormat.Size = new System.Drawing.Size(120, 20);
            this.cboTimeFormat.TabIndex = 1;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(15, 46);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(72, 12);
            this.label25.TabIndex = 16;
            this.label25.Text = "Time Format:";
            // 
            // cboDateFormat
            // 
            this.cboDateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDateFormat.FormattingEnabled = true;
            this.cboDateFormat.Items.AddRange(new object[] {
            "Year-Month-Day",
            "Month-Day-Year",
            "Day-Month-Year"});
            this.cboDateFormat.Location = new System.Drawing.Point(255, 20);
            this.cboDateFormat.Name = "cboDateFormat";
            this.cboDateFormat.Size = new System.Drawing.Size(120, 20);
            this.cboDateFormat.TabIndex = 0;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(15, 23);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(71, 12);
            this.label24.TabIndex = 14;
            this.label24.Text = "Date Format:";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label48);
            this.groupBox4.Controls.Add(this.label47);
            this.groupBox4.Controls.Add(this.chkReceptionMode);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Controls.Add(this.label52);
            this.groupBox4.Controls.Add(this.label23);
            this.groupBox4.Controls.Add(this.chkTalkManagerAutoNotify);
            this.groupBox4.Controls.Add(this.chkTalkManagerAutoSnapshot);
            this.groupBox4.Controls.Add(this.label22);
            this.groupBox4.Controls.Add(this.label49);
            this.groupBox4.Controls.Add(this.txtReceptionONDTMFConmmand);
            this.groupBox4.Controls.Add(this.txtReceptionOFFDTMFConmmand);
            this.groupBox4.Location = new System.Drawing.Point(7, 567);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(549, 139);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Talk Manager";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(15, 115);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(109, 12);
            this.label48.TabIndex = 33;
            this.label48.Text = "Reception Mode Off:";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(15, 92);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(107, 12);
            this.label47.TabIndex = 33;
            this.label47.Text = "Reception Mode On:";
            // 
            // chkReceptionMode
            // 
            this.chkReceptionMode.AutoSize = true;
            this.chkReceptionMode.Location = new System.Drawing.Point(361, 69);
            this.chkReceptionMode.Name = "chkReceptionMode";
            this.chkReceptionMode.Size = new System.Drawing.Size(15, 14);
            this.chkReceptionMode.Enabled = false;
            this.chkReceptionMode.TabIndex = 2;
            this.chkReceptionMode.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(390, 115);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(103, 13);
            this.label19.TabIndex = 34;
            this.label19.Text = "0-999999 (1-6 digits)";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label52.Location = new System.Drawing.Point(390, 92);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(103, 13);
            this.label52.TabIndex = 34;
            this.label52.Text = "0-999999 (1-6 digits)";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(15, 69);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(89, 12);
            this.label23.TabIndex = 31;
            this.label23.Text = "Reception Mode:";
            // 
            // chkTalkManagerAutoNotify
            // 
            this.chkTalkManagerAutoNotify.AutoSize = true;
            this.chkTalkManagerAutoNotify.Location = new System.Drawing.Point(361, 46);
            this.chkTalkManagerAutoNotify.Name = "chkTalkManagerAutoNotify";
            this.chkTalkManagerAutoNotify.Size = new System.Drawing.Size(15, 14);
            this.chkTalkManagerAutoNotify.TabIndex = 1;
            this.chkTalkManagerAutoNotify.UseVisualStyleBackColor = true;
            // 
            // chkTalkManagerAutoSnapshot
            // 
            this.chkTalkManagerAutoSnapshot.AutoSize = true;
            this.chkTalkManagerAutoSnapshot.Location = new System.Drawing.Point(361, 23);
            this.chkTalkManagerAutoSnapshot.Name = "chkTalkManagerAutoSnapshot";
            this.chkTalkManagerAutoSnapshot.Size = new System.Drawing.Size(15, 14);
            this.chkTalkManagerAutoSnapshot.TabIndex = 0;
            this.chkTalkManagerAutoSnapshot.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(15, 23);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(82, 12);
            this.label22.TabIndex = 29;
            this.label22.Text = "Auto Snapshot:";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(15, 46);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(118, 12);
            this.label49.TabIndex = 14;
            this.label49.Text = "Auto Recording(NVR):";
            // 
            // txtReceptionONDTMFConmmand
            // 
            this.txtReceptionONDTMFConmmand.Location = new System.Drawing.Point(255, 90);
            this.txtReceptionONDTMFConmmand.Name = "txtReceptionONDTMFConmmand";
            this.txtReceptionONDTMFConmmand.Size = new System.Drawing.Size(120, 19);
            this.txtReceptionONDTMFConmmand.TabIndex = 3;
            this.txtReceptionONDTMFConmmand.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtReceptionONDTMFConmmand_KeyPress);
            // 
            // txtReceptionOFFDTMFConmmand
            // 
            this.txtReceptionOFFDTMFConmmand.Location = new System.Drawing.Point(255, 113);
            this.txtReceptionOFFDTMFConmmand.Name = "txtReceptionOFFDTMFConmmand";
            this.txtReceptionOFFDTMFConmmand.Size = new System.Drawing.Size(120, 19);
            this.txtReceptionOFFDTMFConmmand.TabIndex = 4;
            this.txtReceptionOFFDTMFConmmand.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtReceptionOFFDTMFConmmand_KeyPress);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label153);
            this.groupBox3.Controls.Add(this.label76);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label44);
            this.groupBox3.Controls.Add(this.label43);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label46);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.chkPhoneBookEnable);
            this.groupBox3.Controls.Add(this.label51);
            this.groupBox3.Controls.Add(this.chkACManagerAutoNotify);
            this.groupBox3.Controls.Add(this.chkACManagerAutoSnapshot);
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Controls.Add(this.chkMenacePasswordEnable);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.txtMenacePassword);
            this.groupBox3.Controls.Add(this.chkCommonPasswordEnable);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.txtUnlockPassword);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.txtProjectPassword);
            this.groupBox3.Controls.Add(this.chkCardSystem);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.txtIssueCardPassword);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.txtOpenDoorCommand);
            this.groupBox3.Controls.Add(this.chkDoorSensorSignal);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.txtUnlockPeriod);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.txtUnlockRespondInterval);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Location = new System.Drawing.Point(7, 186);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(549, 377);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "A&&C Manager";
            // 
            // label153
            // 
            this.label153.AutoSize = true;
            this.label153.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label153.Location = new System.Drawing.Point(390, 48);
            this.label153.Name = "label153";
            this.label153.Size = new System.Drawing.Size(39, 13);
            this.label153.TabIndex = 35;
            this.label153.Text = "1-20(s)";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label76.Location = new System.Drawing.Point(390, 23);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(39, 13);
            this.label76.TabIndex = 35;
            this.label76.Text = "1-20(s)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(390, 248);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 13);
            this.label2.TabIndex = 34;
            this.label2.Text = "0-999999 (1-6 digits)";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label44.Location = new System.Drawing.Point(390, 198);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(103, 13);
            this.label44.TabIndex = 34;
            this.label44.Text = "0-999999 (1-6 digits)";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label43.Location = new System.Drawing.Point(390, 173);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(103, 13);
            this.label43.TabIndex = 34;
            this.label43.Text = "0-999999 (1-6 digits)";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 348);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(106, 12);
            this.label6.TabIndex = 14;
            this.label6.Text = "Phone Book Enable:";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(15, 323);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(118, 12);
            this.label46.TabIndex = 14;
            this.label46.Text = "Auto Recording(NVR):";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(390, 98);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(103, 13);
            this.label16.TabIndex = 34;
            this.label16.Text = "0-999999 (0-6 digits)";
            // 
            // chkPhoneBookEnable
            // 
            this.chkPhoneBookEnable.AutoSize = true;
            this.chkPhoneBookEnable.Location = new System.Drawing.Point(361, 347);
            this.chkPhoneBookEnable.Name = "chkPhoneBookEnable";
            this.chkPhoneBookEnable.Size = new System.Drawing.Size(15, 14);
            this.chkPhoneBookEnable.TabIndex = 15;
            this.chkPhoneBookEnable.UseVisualStyleBackColor = true;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label51.Location = new System.Drawing.Point(390, 123);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(103, 13);
            this.label51.TabIndex = 34;
            this.label51.Text = "0-999999 (1-6 digits)";
            // 
            // chkACManagerAutoNotify
            // 
            this.chkACManagerAutoNotify.AutoSize = true;
            this.chkACManagerAutoNotify.Location = new System.Drawing.Point(361, 322);
            this.chkACManagerAutoNotify.Name = "chkACManagerAutoNotify";
            this.chkACManagerAutoNotify.Size = new System.Drawing.Size(15, 14);
            this.chkACManagerAutoNotify.TabIndex = 15;
            this.chkACManagerAutoNotify.UseVisualStyleBackColor = true;
            // 
            // chkACManagerAutoSnapshot
            // 
            this.chkACManagerAutoSnapshot.AutoSize = true;
            this.chkACManagerAutoSnapshot.Location = new System.Drawing.Point(361, 297);
            this.chkACManagerAutoSnapshot.Name = "chkACManagerAutoSnapshot";
            this.chkACManagerAutoSnapshot.Size = new System.Drawing.Size(15, 14);
            this.chkACManagerAutoSnapshot.TabIndex = 14;
            this.chkACManagerAutoSnapshot.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(15, 298);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(82, 12);
            this.label21.TabIndex = 14;
            this.label21.Text = "Auto Snapshot:";
            // 
            // chkMenacePasswordEnable
            // 
            this.chkMenacePasswordEnable.AutoSize = true;
            this.chkMenacePasswordEnable.Location = new System.Drawing.Point(361, 272);
            this.chkMenacePasswordEnable.Name = "chkMenacePasswordEnable";
            this.chkMenacePasswordEnable.Size = new System.Drawing.Size(15, 14);
            this.chkMenacePasswordEnable.TabIndex = 13;
            this.chkMenacePasswordEnable.UseVisualStyleBackColor = true;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(15, 273);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(137, 12);
            this.label20.TabIndex = 26;
            this.label20.Text = "Enable Menace Password:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(15, 248);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(125, 12);
            this.label18.TabIndex = 23;
            this.label18.Text = "New Menace Password:";
            // 
            // txtMenacePassword
            // 
            this.txtMenacePassword.Location = new System.Drawing.Point(255, 245);
            this.txtMenacePassword.Name = "txtMenacePassword";
            this.txtMenacePassword.Size = new System.Drawing.Size(120, 19);
            this.txtMenacePassword.TabIndex = 11;
            this.txtMenacePassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMenacePassword_KeyPress);
            // 
            // chkCommonPasswordEnable
            // 
            this.chkCommonPasswordEnable.AutoSize = true;
            this.chkCommonPasswordEnable.Location = new System.Drawing.Point(361, 222);
            this.chkCommonPasswordEnable.Name = "chkCommonPasswordEnable";
            this.chkCommonPasswordEnable.Size = new System.Drawing.Size(15, 14);
            this.chkCommonPasswordEnable.TabIndex = 10;
            this.chkCommonPasswordEnable.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(15, 223);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(167, 12);
            this.label17.TabIndex = 20;
            this.label17.Text = "Enable Password (New Unlock):";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(15, 198);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(121, 12);
            this.label15.TabIndex = 17;
            this.label15.Text = "New Unlock Password:";
            // 
            // txtUnlockPassword
            // 
            this.txtUnlockPassword.Location = new System.Drawing.Point(255, 195);
            this.txtUnlockPassword.Name = "txtUnlockPassword";
            this.txtUnlockPassword.Size = new System.Drawing.Size(120, 19);
            this.txtUnlockPassword.TabIndex = 8;
            this.txtUnlockPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUnlockPassword_KeyPress);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(15, 173);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(96, 12);
            this.label14.TabIndex = 15;
            this.label14.Text = "Project Password:";
            // 
            // txtProjectPassword
            // 
            this.txtProjectPassword.Location = new System.Drawing.Point(255, 170);
            this.txtProjectPassword.Name = "txtProjectPassword";
            this.txtProjectPassword.Size = new System.Drawing.Size(120, 19);
            this.txtProjectPassword.TabIndex = 7;
            this.txtProjectPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtProjectPassword_KeyPress);
            // 
            // chkCardSystem
            // 
            this.chkCardSystem.AutoSize = true;
            this.chkCardSystem.Checked = true;
            this.chkCardSystem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCardSystem.Location = new System.Drawing.Point(361, 147);
            this.chkCardSystem.Name = "chkCardSystem";
            this.chkCardSystem.Size = new System.Drawing.Size(15, 14);
            this.chkCardSystem.TabIndex = 6;
            this.chkCardSystem.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(15, 148);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(99, 12);
            this.label13.TabIndex = 12;
            this.label13.Text = "Card Read Enable:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(15, 123);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(115, 12);
            this.label12.TabIndex = 11;
            this.label12.Text = "Issue Card Password:";
            // 
            // txtIssueCardPassword
            // 
            this.txtIssueCardPassword.Location = new System.Drawing.Point(255, 120);
            this.txtIssueCardPassword.Name = "txtIssueCardPassword";
            this.txtIssueCardPassword.Size = new System.Drawing.Size(120, 19);
            this.txtIssueCardPassword.TabIndex = 5;
            this.txtIssueCardPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIssueCardPassword_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(15, 98);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(130, 12);
            this.label11.TabIndex = 9;
            this.label11.Text = "Door Opening Command:";
            // 
            // txtOpenDoorCommand
            // 
            this.txtOpenDoorCommand.Location = new System.Drawing.Point(255, 95);
            this.txtOpenDoorCommand.Name = "txtOpenDoorCommand";
            this.txtOpenDoorCommand.Size = new System.Drawing.Size(120, 19);
            this.txtOpenDoorCommand.TabIndex = 4;
            this.txtOpenDoorCommand.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOpenDoorCommand_KeyPress);
            // 
            // chkDoorSensorSignal
            // 
            this.chkDoorSensorSignal.AutoSize = true;
            this.chkDoorSensorSignal.Location = new System.Drawing.Point(361, 72);
            this.chkDoorSensorSignal.Name = "chkDoorSensorSignal";
            this.chkDoorSensorSignal.Size = new System.Drawing.Size(15, 14);
            this.chkDoorSensorSignal.TabIndex = 3;
            this.chkDoorSensorSignal.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 73);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(207, 12);
            this.label10.TabIndex = 6;
            this.label10.Text = "Check Door Sensor Signal Before Lock:";
            // 
            // txtUnlockPeriod
            // 
            this.txtUnlockPeriod.Location = new System.Drawing.Point(255, 45);
            this.txtUnlockPeriod.Name = "txtUnlockPeriod";
            this.txtUnlockPeriod.Size = new System.Drawing.Size(120, 19);
            this.txtUnlockPeriod.TabIndex = 1;
            this.txtUnlockPeriod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUnlockPeriod_KeyPress);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 48);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(144, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "Unlock Signal Output Time:";
            // 
            // txtUnlockRespondInterval
            // 
            this.txtUnlockRespondInterval.Location = new System.Drawing.Point(255, 20);
            this.txtUnlockRespondInterval.Name = "txtUnlockRespondInterval";
            this.txtUnlockRespondInterval.Size = new System.Drawing.Size(120, 19);
            this.txtUnlockRespondInterval.TabIndex = 0;
            this.txtUnlockRespondInterval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUnlockRespondInterval_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 23);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(147, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "Unlock Permission Intervall:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label64);
            this.groupBox2.Controls.Add(this.cboVandalProofSetting);
            this.groupBox2.Controls.Add(this.chkLocalConfigAutoNotify);
            this.groupBox2.Controls.Add(this.chkLocalConfigAutoSnapshot);
            this.groupBox2.Controls.Add(this.label42);
            this.groupBox2.Controls.Add(this.cboDeviceType);
            this.groupBox2.Controls.Add(this.label41);
            this.groupBox2.Controls.Add(this.label40);
            this.groupBox2.Controls.Add(this.cboRebootDate);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.txtLightSensitivity);
            this.groupBox2.Location = new System.Drawing.Point(7, 18);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(549, 162);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Local Config";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(15, 138);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(105, 12);
            this.label64.TabIndex = 99;
            this.label64.Text = "Vandal Proof Alarm:";
            // 
            // cboVandalProofSetting
            // 
            this.cboVandalProofSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVandalProofSetting.FormattingEnabled = true;
            this.cboVandalProofSetting.Items.AddRange(new object[] {
            "Off",
            "Auto"});
            this.cboVandalProofSetting.Location = new System.Drawing.Point(255, 136);
            this.cboVandalProofSetting.Name = "cboVandalProofSetting";
            this.cboVandalProofSetting.Size = new System.Drawing.Size(120, 20);
            this.cboVandalProofSetting.TabIndex = 7;
            // 
            // chkLocalConfigAutoNotify
            // 
            this.chkLocalConfigAutoNotify.AutoSize = true;
            this.chkLocalConfigAutoNotify.Location = new System.Drawing.Point(361, 69);
            this.chkLocalConfigAutoNotify.Name = "chkLocalConfigAutoNotify";
            this.chkLocalConfigAutoNotify.Size = new System.Drawing.Size(15, 14);
            this.chkLocalConfigAutoNotify.TabIndex = 2;
            this.chkLocalConfigAutoNotify.UseVisualStyleBackColor = true;
            // 
            // chkLocalConfigAutoSnapshot
            // 
            this.chkLocalConfigAutoSnapshot.AutoSize = true;
            this.chkLocalConfigAutoSnapshot.Location = new System.Drawing.Point(361, 46);
            this.chkLocalConfigAutoSnapshot.Name = "chkLocalConfigAutoSnapshot";
            this.chkLocalConfigAutoSnapshot.Size = new System.Drawing.Size(15, 14);
            this.chkLocalConfigAutoSnapshot.TabIndex = 1;
            this.chkLocalConfigAutoSnapshot.UseVisualStyleBackColor = true;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label42.Location = new System.Drawing.Point(390, 23);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(46, 13);
            this.label42.TabIndex = 20;
            this.label42.Text = "(0 - 255)";
            // 
            // cboDeviceType
            // 
            this.cboDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDeviceType.FormattingEnabled = true;
            this.cboDeviceType.Items.AddRange(new object[] {
            "Lobby/Door Station",
            "Fence Station"});
            this.cboDeviceType.Location = new System.Drawing.Point(255, 90);
            this.cboDeviceType.Name = "cboDeviceType";
            this.cboDeviceType.Size = new System.Drawing.Size(120, 20);
            this.cboDeviceType.TabIndex = 4;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(15, 69);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(118, 12);
            this.label41.TabIndex = 99;
            this.label41.Text = "Auto Recording(NVR):";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(15, 46);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(82, 12);
            this.label40.TabIndex = 99;
            this.label40.Text = "Auto Snapshot:";
            // 
            // cboRebootDate
            // 
            this.cboRebootDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRebootDate.Enabled = false;
            this.cboRebootDate.FormattingEnabled = true;
            this.cboRebootDate.Items.AddRange(new object[] {
            "Monday",
            "Tuesday",
            "Wednesday",
            "Thursday",
            "Friday",
            "Saturday",
            "Sunday"});
            this.cboRebootDate.Location = new System.Drawing.Point(255, 113);
            this.cboRebootDate.Name = "cboRebootDate";
            this.cboRebootDate.Size = new System.Drawing.Size(120, 20);
            this.cboRebootDate.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 115);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 12);
            this.label4.TabIndex = 99;
            this.label4.Text = "Reboot Date:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 12);
            this.label3.TabIndex = 99;
            this.label3.Text = "Device Type:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(209, 12);
            this.label1.TabIndex = 99;
            this.label1.Text = "Illuminance Level To Turn On The Light:";
            // 
            // txtLightSensitivity
            // 
            this.txtLightSensitivity.Location = new System.Drawing.Point(255, 20);
            this.txtLightSensitivity.Name = "txtLightSensitivity";
            this.txtLightSensitivity.Size = new System.Drawing.Size(120, 19);
            this.txtLightSensitivity.TabIndex = 0;
            this.txtLightSensitivity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLightSensitivity_KeyPress);
            // 
            // tabDoorStation
            // 
            this.tabDoorStation.AutoScroll = true;
            this.tabDoorStation.Controls.Add(this.groupBox13);
            this.tabDoorStation.Controls.Add(this.groupBox15);
            this.tabDoorStation.Controls.Add(this.groupBox17);
            this.tabDoorStation.Controls.Add(this.groupBox20);
            this.tabDoorStation.Location = new System.Drawing.Point(4, 22);
            this.tabDoorStation.Name = "tabDoorStation";
            this.tabDoorStation.Padding = new System.Windows.Forms.Padding(3);
            this.tabDoorStation.Size = new System.Drawing.Size(590, 490);
            this.tabDoorStation.TabIndex = 1;
            this.tabDoorStation.Text = "Door Station";
            this.tabDoorStation.UseVisualStyleBackColor = true;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.groupBox40);
            this.groupBox13.Controls.Add(this.groupBox14);
            this.groupBox13.Location = new System.Drawing.Point(6, 642);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(562, 210);
            this.groupBox13.TabIndex = 5;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Network Config";
            // 
            // groupBox40
            // 
            this.groupBox40.Controls.Add(this.label116);
            this.groupBox40.Controls.Add(this.label118);
            this.groupBox40.Controls.Add(this.txtWebPortDS);
            this.groupBox40.Location = new System.Drawing.Point(7, 150);
            this.groupBox40.Name = "groupBox40";
            this.groupBox40.Size = new System.Drawing.Size(549, 53);
            this.groupBox40.TabIndex = 0;
            this.groupBox40.TabStop = false;
            this.groupBox40.Text = "Port Config";
            // 
            // label116
            // 
            this.label116.AutoSize = true;
            this.label116.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label116.Location = new System.Drawing.Point(390, 24);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(88, 13);
            this.label116.TabIndex = 48;
            this.label116.Text = "(80, 1025-65535)";
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.Location = new System.Drawing.Point(15, 24);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(53, 12);
            this.label118.TabIndex = 47;
            this.label118.Text = "Web Port:";
            // 
            // txtWebPortDS
            // 
            this.txtWebPortDS.Location = new System.Drawing.Point(255, 21);
            this.txtWebPortDS.Name = "txtWebPortDS";
            this.txtWebPortDS.Size = new System.Drawing.Size(120, 19);
            this.txtWebPortDS.TabIndex = 2;
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.label113);
            this.groupBox14.Controls.Add(this.label109);
            this.groupBox14.Controls.Add(this.label65);
            this.groupBox14.Controls.Add(this.txtNetworkConfigPasswordDS);
            this.groupBox14.Controls.Add(this.label66);
            this.groupBox14.Controls.Add(this.txtNetworkConfigUsernameDS);
            this.groupBox14.Controls.Add(this.label71);
            this.groupBox14.Controls.Add(this.txtNetworkConfigPortDS);
            this.groupBox14.Controls.Add(this.label72);
            this.groupBox14.Controls.Add(this.txtNetworkConfigIPAddrDS);
            this.groupBox14.Location = new System.Drawing.Point(7, 19);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(549, 120);
            this.groupBox14.TabIndex = 0;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "FTP Network Config";
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label113.Location = new System.Drawing.Point(390, 92);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(106, 13);
            this.label113.TabIndex = 48;
            this.label113.Text = "1-24 ASCII Charcters";
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label109.Location = new System.Drawing.Point(390, 46);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(46, 13);
            this.label109.TabIndex = 48;
            this.label109.Text = "1-65535";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(15, 92);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(56, 12);
            this.label65.TabIndex = 47;
            this.label65.Text = "Password:";
            // 
            // txtNetworkConfigPasswordDS
            // 
            this.txtNetworkConfigPasswordDS.Location = new System.Drawing.Point(255, 90);
            this.txtNetworkConfigPasswordDS.Name = "txtNetworkConfigPasswordDS";
            this.txtNetworkConfigPasswordDS.Size = new System.Drawing.Size(120, 19);
            this.txtNetworkConfigPasswordDS.TabIndex = 3;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(15, 69);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(62, 12);
            this.label66.TabIndex = 45;
            this.label66.Text = "User name:";
            // 
            // txtNetworkConfigUsernameDS
            // 
            this.txtNetworkConfigUsernameDS.Location = new System.Drawing.Point(255, 66);
            this.txtNetworkConfigUsernameDS.Name = "txtNetworkConfigUsernameDS";
            this.txtNetworkConfigUsernameDS.Size = new System.Drawing.Size(120, 19);
            this.txtNetworkConfigUsernameDS.TabIndex = 2;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(15, 46);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(28, 12);
            this.label71.TabIndex = 43;
            this.label71.Text = "Port:";
            // 
            // txtNetworkConfigPortDS
            // 
            this.txtNetworkConfigPortDS.Location = new System.Drawing.Point(255, 43);
            this.txtNetworkConfigPortDS.Name = "txtNetworkConfigPortDS";
            this.txtNetworkConfigPortDS.Size = new System.Drawing.Size(120, 19);
            this.txtNetworkConfigPortDS.TabIndex = 1;
            this.txtNetworkConfigPortDS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNetworkConfigPortDS_KeyPress);
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(15, 23);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(63, 12);
            this.label72.TabIndex = 41;
            this.label72.Text = "IP Address:";
            // 
            // txtNetworkConfigIPAddrDS
            // 
            this.txtNetworkConfigIPAddrDS.Location = new System.Drawing.Point(255, 20);
            this.txtNetworkConfigIPAddrDS.Name = "txtNetworkConfigIPAddrDS";
            this.txtNetworkConfigIPAddrDS.Size = new System.Drawing.Size(120, 19);
            this.txtNetworkConfigIPAddrDS.TabIndex = 0;
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.groupBox16);
            this.groupBox15.Location = new System.Drawing.Point(6, 1397);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(562, 168);
            this.groupBox15.TabIndex = 7;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "User Manager";
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.cboNoDS);
            this.groupBox16.Controls.Add(this.cboGroupnameDS);
            this.groupBox16.Controls.Add(this.label73);
            this.groupBox16.Controls.Add(this.label75);
            this.groupBox16.Controls.Add(this.txtUserManagerPasswordDS);
            this.groupBox16.Controls.Add(this.txtUserManagerRemarkDS);
            this.groupBox16.Controls.Add(this.label78);
            this.groupBox16.Controls.Add(this.label79);
            this.groupBox16.Controls.Add(this.label80);
            this.groupBox16.Controls.Add(this.txtUserManagerUsernameDS);
            this.groupBox16.Location = new System.Drawing.Point(7, 18);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(548, 142);
            this.groupBox16.TabIndex = 0;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "User Manager";
            // 
            // cboNoDS
            // 
            this.cboNoDS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNoDS.FormattingEnabled = true;
            this.cboNoDS.Location = new System.Drawing.Point(255, 20);
            this.cboNoDS.Name = "cboNoDS";
            this.cboNoDS.Size = new System.Drawing.Size(120, 20);
            this.cboNoDS.TabIndex = 4;
            this.cboNoDS.SelectedIndexChanged += new System.EventHandler(this.cboNoDS_SelectedIndexChanged);
            // 
            // cboGroupnameDS
            // 
            this.cboGroupnameDS.FormattingEnabled = true;
            this.cboGroupnameDS.Items.AddRange(new object[] {
            "admin",
            "user"});
            this.cboGroupnameDS.Location = new System.Drawing.Point(255, 66);
            this.cboGroupnameDS.Name = "cboGroupnameDS";
            this.cboGroupnameDS.Size = new System.Drawing.Size(120, 20);
            this.cboGroupnameDS.TabIndex = 4;
            this.cboGroupnameDS.SelectedIndexChanged += new System.EventHandler(this.cboGroupnameDS_SelectedIndexChanged);
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(15, 92);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(56, 12);
            this.label73.TabIndex = 47;
            this.label73.Text = "Password:";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(15, 23);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(21, 12);
            this.label75.TabIndex = 41;
            this.label75.Text = "No:";
            // 
            // txtUserManagerPasswordDS
            // 
            this.txtUserManagerPasswordDS.Location = new System.Drawing.Point(255, 90);
            this.txtUserManagerPasswordDS.Name = "txtUserManagerPasswordDS";
            this.txtUserManagerPasswordDS.Size = new System.Drawing.Size(120, 19);
            this.txtUserManagerPasswordDS.TabIndex = 2;
            this.txtUserManagerPasswordDS.Leave += new System.EventHandler(this.txtUserManagerPasswordDS_Leave);
            // 
            // txtUserManagerRemarkDS
            // 
            this.txtUserManagerRemarkDS.Location = new System.Drawing.Point(255, 113);
            this.txtUserManagerRemarkDS.Name = "txtUserManagerRemarkDS";
            this.txtUserManagerRemarkDS.Size = new System.Drawing.Size(120, 19);
            this.txtUserManagerRemarkDS.TabIndex = 3;
            this.txtUserManagerRemarkDS.Leave += new System.EventHandler(this.txtUserManagerRemarkDS_Leave);
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(15, 69);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(128, 12);
            this.label78.TabIndex = 43;
            this.label78.Text = "Groupname(User Group)";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(15, 115);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(46, 12);
            this.label79.TabIndex = 43;
            this.label79.Text = "Remark:";
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(15, 46);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(58, 12);
            this.label80.TabIndex = 45;
            this.label80.Text = "Username:";
            // 
            // txtUserManagerUsernameDS
            // 
            this.txtUserManagerUsernameDS.Location = new System.Drawing.Point(255, 43);
            this.txtUserManagerUsernameDS.Name = "txtUserManagerUsernameDS";
            this.txtUserManagerUsernameDS.Size = new System.Drawing.Size(120, 19);
            this.txtUserManagerUsernameDS.TabIndex = 1;
            this.txtUserManagerUsernameDS.Leave += new System.EventHandler(this.txtUserManagerUsernameDS_Leave);
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.groupBox18);
            this.groupBox17.Controls.Add(this.groupBox19);
            this.groupBox17.Location = new System.Drawing.Point(6, 857);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(562, 534);
            this.groupBox17.TabIndex = 6;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "Video Set";
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.trkBeepVolumeDS);
            this.groupBox18.Controls.Add(this.trkMicVolumeDS);
            this.groupBox18.Controls.Add(this.lblBeepVolumeDS);
            this.groupBox18.Controls.Add(this.lblMicVolumeDS);
            this.groupBox18.Controls.Add(this.label83);
            this.groupBox18.Controls.Add(this.label84);
            this.groupBox18.Location = new System.Drawing.Point(7, 448);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(549, 81);
            this.groupBox18.TabIndex = 1;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "Audio Set";
            // 
            // trkBeepVolumeDS
            // 
            this.trkBeepVolumeDS.AutoSize = false;
            this.trkBeepVolumeDS.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.trkBeepVolumeDS.Cursor = System.Windows.Forms.Cursors.Default;
            this.trkBeepVolumeDS.Location = new System.Drawing.Point(210, 44);
            this.trkBeepVolumeDS.Maximum = 100;
            this.trkBeepVolumeDS.Name = "trkBeepVolumeDS";
            this.trkBeepVolumeDS.Size = new System.Drawing.Size(300, 23);
            this.trkBeepVolumeDS.TabIndex = 1;
            this.trkBeepVolumeDS.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trkBeepVolumeDS.Scroll += new System.EventHandler(this.trkBeepVolumeDS_Scroll);
            // 
            // trkMicVolumeDS
            // 
            this.trkMicVolumeDS.AutoSize = false;
            this.trkMicVolumeDS.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.trkMicVolumeDS.Cursor = System.Windows.Forms.Cursors.Default;
            this.trkMicVolumeDS.Location = new System.Drawing.Point(210, 21);
            this.trkMicVolumeDS.Maximum = 100;
            this.trkMicVolumeDS.Name = "trkMicVolumeDS";
            this.trkMicVolumeDS.Size = new System.Drawing.Size(300, 23);
            this.trkMicVolumeDS.TabIndex = 0;
            this.trkMicVolumeDS.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trkMicVolumeDS.Scroll += new System.EventHandler(this.trkMicVolumeDS_Scroll);
            // 
            // lblBeepVolumeDS
            // 
            this.lblBeepVolumeDS.AutoSize = true;
            this.lblBeepVolumeDS.Location = new System.Drawing.Point(515, 46);
            this.lblBeepVolumeDS.Name = "lblBeepVolumeDS";
            this.lblBeepVolumeDS.Size = new System.Drawing.Size(19, 12);
            this.lblBeepVolumeDS.TabIndex = 41;
            this.lblBeepVolumeDS.Text = "  0";
            // 
            // lblMicVolumeDS
            // 
            this.lblMicVolumeDS.AutoSize = true;
            this.lblMicVolumeDS.Location = new System.Drawing.Point(515, 23);
            this.lblMicVolumeDS.Name = "lblMicVolumeDS";
            this.lblMicVolumeDS.Size = new System.Drawing.Size(19, 12);
            this.lblMicVolumeDS.TabIndex = 41;
            this.lblMicVolumeDS.Text = "  0";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(15, 23);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(67, 12);
            this.label83.TabIndex = 41;
            this.label83.Text = "Mic Volume:";
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(15, 46);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(90, 12);
            this.label84.TabIndex = 43;
            this.label84.Text = "Speaker Volume:";
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.cboBitRateMainDS);
            this.groupBox19.Controls.Add(this.cboBitRateExtraDS);
            this.groupBox19.Controls.Add(this.cboFrameRateExtraDS);
            this.groupBox19.Controls.Add(this.cboVideoFormatExtraDS);
            this.groupBox19.Controls.Add(this.cboFrameRateMainDS);
            this.groupBox19.Controls.Add(this.cboVideoFormatMainDS);
            this.groupBox19.Controls.Add(this.label141);
            this.groupBox19.Controls.Add(this.label119);
            this.groupBox19.Controls.Add(this.label120);
            this.groupBox19.Controls.Add(this.label121);
            this.groupBox19.Controls.Add(this.label122);
            this.groupBox19.Controls.Add(this.label125);
            this.groupBox19.Controls.Add(this.chkFlipDS);
            this.groupBox19.Controls.Add(this.chkMirrorDS);
            this.groupBox19.Controls.Add(this.cboBackLightModeDS);
            this.groupBox19.Controls.Add(this.cboDayNightModeDS);
            this.groupBox19.Controls.Add(this.cboSceneModeDS);
            this.groupBox19.Controls.Add(this.trkGainAutoDS);
            this.groupBox19.Controls.Add(this.trkSaturationDS);
            this.groupBox19.Controls.Add(this.trkHueDS);
            this.groupBox19.Controls.Add(this.trkContrastDS);
            this.groupBox19.Controls.Add(this.trkBrightnessDS);
            this.groupBox19.Controls.Add(this.label85);
            this.groupBox19.Controls.Add(this.label86);
            this.groupBox19.Controls.Add(this.label87);
            this.groupBox19.Controls.Add(this.label88);
            this.groupBox19.Controls.Add(this.label89);
            this.groupBox19.Controls.Add(this.label90);
            this.groupBox19.Controls.Add(this.lblGainAutoDS);
            this.groupBox19.Controls.Add(this.lblSaturationDS);
            this.groupBox19.Controls.Add(this.lblHueDS);
            this.groupBox19.Controls.Add(this.lblContrastDS);
            this.groupBox19.Controls.Add(this.lblBrightnessDS);
            this.groupBox19.Controls.Add(this.label96);
            this.groupBox19.Controls.Add(this.label97);
            this.groupBox19.Controls.Add(this.label98);
            this.groupBox19.Controls.Add(this.label99);
            this.groupBox19.Location = new System.Drawing.Point(7, 18);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(549, 425);
            this.groupBox19.TabIndex = 0;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "Video Set";
            // 
            // cboBitRateMainDS
            // 
            this.cboBitRateMainDS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBitRateMainDS.Items.AddRange(new object[] {
            "256Kbps",
            "1Mbps",
            "2Mbps"});
            this.cboBitRateMainDS.Location = new System.Drawing.Point(255, 66);
            this.cboBitRateMainDS.Name = "cboBitRateMainDS";
            this.cboBitRateMainDS.Size = new System.Drawing.Size(120, 20);
            this.cboBitRateMainDS.TabIndex = 62;
            // 
            // cboBitRateExtraDS
            // 
            this.cboBitRateExtraDS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBitRateExtraDS.Items.AddRange(new object[] {
            "256Kbps",
            "1Mbps",
            "2Mbps"});
            this.cboBitRateExtraDS.Location = new System.Drawing.Point(255, 136);
            this.cboBitRateExtraDS.Name = "cboBitRateExtraDS";
            this.cboBitRateExtraDS.Size = new System.Drawing.Size(120, 20);
            this.cboBitRateExtraDS.TabIndex = 62;
            // 
            // cboFrameRateExtraDS
            // 
            this.cboFrameRateExtraDS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFrameRateExtraDS.FormattingEnabled = true;
            this.cboFrameRateExtraDS.Items.AddRange(new object[] {
            "3",
            "10",
            "15",
            "20"});
            this.cboFrameRateExtraDS.Location = new System.Drawing.Point(255, 113);
            this.cboFrameRateExtraDS.Name = "cboFrameRateExtraDS";
            this.cboFrameRateExtraDS.Size = new System.Drawing.Size(120, 20);
            this.cboFrameRateExtraDS.TabIndex = 63;
            // 
            // cboVideoFormatExtraDS
            // 
            this.cboVideoFormatExtraDS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVideoFormatExtraDS.FormattingEnabled = true;
            this.cboVideoFormatExtraDS.Items.AddRange(new object[] {
            "HVGAW",
            "WVGA",
            "D1",
            "QVGA"});
            this.cboVideoFormatExtraDS.Location = new System.Drawing.Point(255, 90);
            this.cboVideoFormatExtraDS.Name = "cboVideoFormatExtraDS";
            this.cboVideoFormatExtraDS.Size = new System.Drawing.Size(120, 20);
            this.cboVideoFormatExtraDS.TabIndex = 60;
            // 
            // cboFrameRateMainDS
            // 
            this.cboFrameRateMainDS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFrameRateMainDS.FormattingEnabled = true;
            this.cboFrameRateMainDS.Items.AddRange(new object[] {
            "3",
            "10",
            "15",
            "20"});
            this.cboFrameRateMainDS.Location = new System.Drawing.Point(255, 43);
            this.cboFrameRateMainDS.Name = "cboFrameRateMainDS";
            this.cboFrameRateMainDS.Size = new System.Drawing.Size(120, 20);
            this.cboFrameRateMainDS.TabIndex = 64;
            // 
            // cboVideoFormatMainDS
            // 
            this.cboVideoFormatMainDS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVideoFormatMainDS.FormattingEnabled = true;
            this.cboVideoFormatMainDS.Items.AddRange(new object[] {
            "HVGAW",
            "WVGA",
            "D1",
            "QVGA"});
            this.cboVideoFormatMainDS.Location = new System.Drawing.Point(255, 20);
            this.cboVideoFormatMainDS.Name = "cboVideoFormatMainDS";
            this.cboVideoFormatMainDS.Size = new System.Drawing.Size(120, 20);
            this.cboVideoFormatMainDS.TabIndex = 61;
            // 
            // label141
            // 
            this.label141.AutoSize = true;
            this.label141.Location = new System.Drawing.Point(15, 69);
            this.label141.Name = "label141";
            this.label141.Size = new System.Drawing.Size(82, 12);
            this.label141.TabIndex = 70;
            this.label141.Text = "Bit Rate(Main):";
            // 
            // label119
            // 
            this.label119.AutoSize = true;
            this.label119.Location = new System.Drawing.Point(15, 138);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(85, 12);
            this.label119.TabIndex = 70;
            this.label119.Text = "Bit Rate(Extra):";
            // 
            // label120
            // 
            this.label120.AutoSize = true;
            this.label120.Location = new System.Drawing.Point(15, 115);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(102, 12);
            this.label120.TabIndex = 74;
            this.label120.Text = "Frame Rate(Extra):";
            // 
            // label121
            // 
            this.label121.AutoSize = true;
            this.label121.Location = new System.Drawing.Point(15, 23);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(108, 12);
            this.label121.TabIndex = 71;
            this.label121.Text = "Video Format(Main):";
            // 
            // label122
            // 
            this.label122.AutoSize = true;
            this.label122.Location = new System.Drawing.Point(15, 92);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(111, 12);
            this.label122.TabIndex = 73;
            this.label122.Text = "Video Format(Extra):";
            // 
            // label125
            // 
            this.label125.AutoSize = true;
            this.label125.Location = new System.Drawing.Point(15, 46);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(99, 12);
            this.label125.TabIndex = 72;
            this.label125.Text = "Frame Rate(Main):";
            // 
            // chkFlipDS
            // 
            this.chkFlipDS.AutoSize = true;
            this.chkFlipDS.Location = new System.Drawing.Point(361, 391);
            this.chkFlipDS.Name = "chkFlipDS";
            this.chkFlipDS.Size = new System.Drawing.Size(15, 14);
            this.chkFlipDS.TabIndex = 14;
            this.chkFlipDS.UseVisualStyleBackColor = true;
            // 
            // chkMirrorDS
            // 
            this.chkMirrorDS.AutoSize = true;
            this.chkMirrorDS.Location = new System.Drawing.Point(361, 368);
            this.chkMirrorDS.Name = "chkMirrorDS";
            this.chkMirrorDS.Size = new System.Drawing.Size(15, 14);
            this.chkMirrorDS.TabIndex = 13;
            this.chkMirrorDS.UseVisualStyleBackColor = true;
            // 
            // cboBackLightModeDS
            // 
            this.cboBackLightModeDS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBackLightModeDS.FormattingEnabled = true;
            this.cboBackLightModeDS.Items.AddRange(new object[] {
            "Off",
            "Backlight",
            "Wide dynamic",
            "Inhibition"});
            this.cboBackLightModeDS.Location = new System.Drawing.Point(255, 342);
            this.cboBackLightModeDS.Name = "cboBackLightModeDS";
            this.cboBackLightModeDS.Size = new System.Drawing.Size(120, 20);
            this.cboBackLightModeDS.TabIndex = 12;
            // 
            // cboDayNightModeDS
            // 
            this.cboDayNightModeDS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDayNightModeDS.FormattingEnabled = true;
            this.cboDayNightModeDS.Items.AddRange(new object[] {
            "Colorful",
            "Auto",
            "Black White"});
            this.cboDayNightModeDS.Location = new System.Drawing.Point(255, 319);
            this.cboDayNightModeDS.Name = "cboDayNightModeDS";
            this.cboDayNightModeDS.Size = new System.Drawing.Size(120, 20);
            this.cboDayNightModeDS.TabIndex = 11;
            // 
            // cboSceneModeDS
            // 
            this.cboSceneModeDS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSceneModeDS.FormattingEnabled = true;
            this.cboSceneModeDS.Items.AddRange(new object[] {
            "Auto",
            "Off",
            "Sunny",
            "Night"});
            this.cboSceneModeDS.Location = new System.Drawing.Point(255, 296);
            this.cboSceneModeDS.Name = "cboSceneModeDS";
            this.cboSceneModeDS.Size = new System.Drawing.Size(120, 20);
            this.cboSceneModeDS.TabIndex = 10;
            // 
            // trkGainAutoDS
            // 
            this.trkGainAutoDS.AutoSize = false;
            this.trkGainAutoDS.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.trkGainAutoDS.Cursor = System.Windows.Forms.Cursors.Default;
            this.trkGainAutoDS.Location = new System.Drawing.Point(210, 265);
            this.trkGainAutoDS.Maximum = 100;
            this.trkGainAutoDS.Name = "trkGainAutoDS";
            this.trkGainAutoDS.Size = new System.Drawing.Size(300, 23);
            this.trkGainAutoDS.TabIndex = 9;
            this.trkGainAutoDS.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trkGainAutoDS.Scroll += new System.EventHandler(this.trkGainAutoDS_Scroll);
            // 
            // trkSaturationDS
            // 
            this.trkSaturationDS.AutoSize = false;
            this.trkSaturationDS.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.trkSaturationDS.Cursor = System.Windows.Forms.Cursors.Default;
            this.trkSaturationDS.Location = new System.Drawing.Point(210, 239);
            this.trkSaturationDS.Maximum = 100;
            this.trkSaturationDS.Name = "trkSaturationDS";
            this.trkSaturationDS.Size = new System.Drawing.Size(300, 23);
            this.trkSaturationDS.TabIndex = 8;
            this.trkSaturationDS.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trkSaturationDS.Scroll += new System.EventHandler(this.trkSaturationDS_Scroll);
            // 
            // trkHueDS
            // 
            this.trkHueDS.AutoSize = false;
            this.trkHueDS.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.trkHueDS.Cursor = System.Windows.Forms.Cursors.Default;
            this.trkHueDS.Location = new System.Drawing.Point(210, 213);
            this.trkHueDS.Maximum = 100;
            this.trkHueDS.Name = "trkHueDS";
            this.trkHueDS.Size = new System.Drawing.Size(300, 23);
            this.trkHueDS.TabIndex = 7;
            this.trkHueDS.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trkHueDS.Scroll += new System.EventHandler(this.trkHueDS_Scroll);
            // 
            // trkContrastDS
            // 
            this.trkContrastDS.AutoSize = false;
            this.trkContrastDS.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.trkContrastDS.Cursor = System.Windows.Forms.Cursors.Default;
            this.trkContrastDS.Location = new System.Drawing.Point(210, 187);
            this.trkContrastDS.Maximum = 100;
            this.trkContrastDS.Name = "trkContrastDS";
            this.trkContrastDS.Size = new System.Drawing.Size(300, 23);
            this.trkContrastDS.TabIndex = 6;
            this.trkContrastDS.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trkContrastDS.Scroll += new System.EventHandler(this.trkContrastDS_Scroll);
            // 
            // trkBrightnessDS
            // 
            this.trkBrightnessDS.AutoSize = false;
            this.trkBrightnessDS.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.trkBrightnessDS.Cursor = System.Windows.Forms.Cursors.Default;
            this.trkBrightnessDS.Location = new System.Drawing.Point(210, 162);
            this.trkBrightnessDS.Maximum = 100;
            this.trkBrightnessDS.Name = "trkBrightnessDS";
            this.trkBrightnessDS.Size = new System.Drawing.Size(300, 23);
            this.trkBrightnessDS.TabIndex = 5;
            this.trkBrightnessDS.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trkBrightnessDS.Scroll += new System.EventHandler(this.trkBrightnessDS_Scroll);
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(15, 391);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(26, 12);
            this.label85.TabIndex = 47;
            this.label85.Text = "Flip:";
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(15, 345);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(86, 12);
            this.label86.TabIndex = 47;
            this.label86.Text = "Backlight Mode:";
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(15, 267);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(54, 12);
            this.label87.TabIndex = 41;
            this.label87.Text = "GainAuto:";
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(15, 368);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(37, 12);
            this.label88.TabIndex = 45;
            this.label88.Text = "Mirror:";
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(15, 241);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(59, 12);
            this.label89.TabIndex = 47;
            this.label89.Text = "Saturation:";
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(15, 322);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(91, 12);
            this.label90.TabIndex = 45;
            this.label90.Text = "Day/Night Mode:";
            // 
            // lblGainAutoDS
            // 
            this.lblGainAutoDS.AutoSize = true;
            this.lblGainAutoDS.Location = new System.Drawing.Point(515, 267);
            this.lblGainAutoDS.Name = "lblGainAutoDS";
            this.lblGainAutoDS.Size = new System.Drawing.Size(19, 12);
            this.lblGainAutoDS.TabIndex = 41;
            this.lblGainAutoDS.Text = "  0";
            // 
            // lblSaturationDS
            // 
            this.lblSaturationDS.AutoSize = true;
            this.lblSaturationDS.Location = new System.Drawing.Point(515, 241);
            this.lblSaturationDS.Name = "lblSaturationDS";
            this.lblSaturationDS.Size = new System.Drawing.Size(19, 12);
            this.lblSaturationDS.TabIndex = 41;
            this.lblSaturationDS.Text = "  0";
            // 
            // lblHueDS
            // 
            this.lblHueDS.AutoSize = true;
            this.lblHueDS.Location = new System.Drawing.Point(515, 215);
            this.lblHueDS.Name = "lblHueDS";
            this.lblHueDS.Size = new System.Drawing.Size(19, 12);
            this.lblHueDS.TabIndex = 41;
            this.lblHueDS.Text = "  0";
            // 
            // lblContrastDS
            // 
            this.lblContrastDS.AutoSize = true;
            this.lblContrastDS.Location = new System.Drawing.Point(515, 189);
            this.lblContrastDS.Name = "lblContrastDS";
            this.lblContrastDS.Size = new System.Drawing.Size(19, 12);
            this.lblContrastDS.TabIndex = 41;
            this.lblContrastDS.Text = "  0";
            // 
            // lblBrightnessDS
            // 
            this.lblBrightnessDS.AutoSize = true;
            this.lblBrightnessDS.Location = new System.Drawing.Point(515, 163);
            this.lblBrightnessDS.Name = "lblBrightnessDS";
            this.lblBrightnessDS.Size = new System.Drawing.Size(19, 12);
            this.lblBrightnessDS.TabIndex = 41;
            this.lblBrightnessDS.Text = "  0";
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(15, 163);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(62, 12);
            this.label96.TabIndex = 41;
            this.label96.Text = "Brightness:";
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(15, 299);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(65, 12);
            this.label97.TabIndex = 43;
            this.label97.Text = "SceneMode:";
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(15, 215);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(27, 12);
            this.label98.TabIndex = 45;
            this.label98.Text = "Hue:";
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Location = new System.Drawing.Point(15, 189);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(51, 12);
            this.label99.TabIndex = 43;
            this.label99.Text = "Contrast:";
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.groupBox21);
            this.groupBox20.Controls.Add(this.groupBox22);
            this.groupBox20.Controls.Add(this.groupBox23);
            this.groupBox20.Controls.Add(this.groupBox24);
            this.groupBox20.Location = new System.Drawing.Point(6, 8);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(562, 618);
            this.groupBox20.TabIndex = 4;
            this.groupBox20.TabStop = false;
            this.groupBox20.Text = "Local Config";
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.label100);
            this.groupBox21.Controls.Add(this.label101);
            this.groupBox21.Controls.Add(this.txtUpdatePeriodDS);
            this.groupBox21.Controls.Add(this.txtSystemTimePortDS);
            this.groupBox21.Controls.Add(this.cboTimeZoneDS);
            this.groupBox21.Controls.Add(this.label102);
            this.groupBox21.Controls.Add(this.label103);
            this.groupBox21.Controls.Add(this.label104);
            this.groupBox21.Controls.Add(this.label105);
            this.groupBox21.Controls.Add(this.chkNTPConfigDS);
            this.groupBox21.Controls.Add(this.txtNTPServerDS);
            this.groupBox21.Controls.Add(this.label106);
            this.groupBox21.Controls.Add(this.cboTimeFormatDS);
            this.groupBox21.Controls.Add(this.label107);
            this.groupBox21.Controls.Add(this.cboDateFormatDS);
            this.groupBox21.Controls.Add(this.label108);
            this.groupBox21.Location = new System.Drawing.Point(7, 418);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(549, 193);
            this.groupBox21.TabIndex = 3;
            this.groupBox21.TabStop = false;
            this.groupBox21.Text = "System Time";
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(15, 162);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(79, 12);
            this.label100.TabIndex = 38;
            this.label100.Text = "Update Period:";
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(15, 138);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(28, 12);
            this.label101.TabIndex = 36;
            this.label101.Text = "Port:";
            // 
            // txtUpdatePeriodDS
            // 
            this.txtUpdatePeriodDS.Location = new System.Drawing.Point(255, 159);
            this.txtUpdatePeriodDS.Name = "txtUpdatePeriodDS";
            this.txtUpdatePeriodDS.Size = new System.Drawing.Size(120, 19);
            this.txtUpdatePeriodDS.TabIndex = 7;
            this.txtUpdatePeriodDS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUpdatePeriodDS_KeyPress);
            // 
            // txtSystemTimePortDS
            // 
            this.txtSystemTimePortDS.Location = new System.Drawing.Point(255, 136);
            this.txtSystemTimePortDS.Name = "txtSystemTimePortDS";
            this.txtSystemTimePortDS.Size = new System.Drawing.Size(120, 19);
            this.txtSystemTimePortDS.TabIndex = 6;
            this.txtSystemTimePortDS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSystemTimePortDS_KeyPress);
            // 
            // cboTimeZoneDS
            // 
            this.cboTimeZoneDS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTimeZoneDS.FormattingEnabled = true;
            this.cboTimeZoneDS.Items.AddRange(new object[] {
            "GMT+00:00",
            "GMT+01:00",
            "GMT+02:00",
            "GMT+03:00",
            "GMT+03:30",
            "GMT+04:00",
            "GMT+04:30",
            "GMT+05:00",
            "GMT+05:30",
            "GMT+05:45",
            "GMT+06:00",
            "GMT+06:30",
            "GMT+07:00",
            "GMT+08:00",
            "GMT+09:00",
            "GMT+09:30",
            "GMT+10:00",
            "GMT+11:00",
            "GMT+12:00",
            "GMT+13:00",
            "GMT-01:00",
            "GMT-02:00",
            "GMT-03:00",
            "GMT-03:30",
            "GMT-04:00",
            "GMT-05:00",
            "GMT-06:00",
            "GMT-07:00",
            "GMT-08:00",
            "GMT-09:00",
            "GMT-10:00",
            "GMT-11:00",
            "GMT-12:00"});
            this.cboTimeZoneDS.Location = new System.Drawing.Point(255, 113);
            this.cboTimeZoneDS.Name = "cboTimeZoneDS";
            this.cboTimeZoneDS.Size = new System.Drawing.Size(120, 20);
            this.cboTimeZoneDS.TabIndex = 5;
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(15, 115);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(61, 12);
            this.label102.TabIndex = 33;
            this.label102.Text = "Time Zone:";
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(15, 92);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(126, 12);
            this.label103.TabIndex = 30;
            this.label103.Text = "NTP Server IP Address:";
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label104.Location = new System.Drawing.Point(390, 162);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(73, 13);
            this.label104.TabIndex = 33;
            this.label104.Text = "(1-30 minutes)";
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label105.Location = new System.Drawing.Point(390, 138);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(52, 13);
            this.label105.TabIndex = 33;
            this.label105.Text = "(1-65535)";
            // 
            // chkNTPConfigDS
            // 
            this.chkNTPConfigDS.AutoSize = true;
            this.chkNTPConfigDS.Location = new System.Drawing.Point(361, 69);
            this.chkNTPConfigDS.Name = "chkNTPConfigDS";
            this.chkNTPConfigDS.Size = new System.Drawing.Size(15, 14);
            this.chkNTPConfigDS.TabIndex = 3;
            this.chkNTPConfigDS.UseVisualStyleBackColor = true;
            // 
            // txtNTPServerDS
            // 
            this.txtNTPServerDS.Location = new System.Drawing.Point(255, 90);
            this.txtNTPServerDS.Name = "txtNTPServerDS";
            this.txtNTPServerDS.Size = new System.Drawing.Size(120, 19);
            this.txtNTPServerDS.TabIndex = 4;
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(15, 69);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(66, 12);
            this.label106.TabIndex = 31;
            this.label106.Text = "NTP Config:";
            // 
            // cboTimeFormatDS
            // 
            this.cboTimeFormatDS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTimeFormatDS.FormattingEnabled = true;
            this.cboTimeFormatDS.Items.AddRange(new object[] {
            "24-Hour Standard",
            "12-Hour Standard"});
            this.cboTimeFormatDS.Location = new System.Drawing.Point(255, 43);
            this.cboTimeFormatDS.Name = "cboTimeFormatDS";
            this.cboTimeFormatDS.Size = new System.Drawing.Size(120, 20);
            this.cboTimeFormatDS.TabIndex = 1;
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Location = new System.Drawing.Point(15, 46);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(72, 12);
            this.label107.TabIndex = 16;
            this.label107.Text = "Time Format:";
            // 
            // cboDateFormatDS
            // 
            this.cboDateFormatDS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDateFormatDS.FormattingEnabled = true;
            this.cboDateFormatDS.Items.AddRange(new object[] {
            "Year-Month-Day",
            "Month-Day-Year",
            "Day-Month-Year"});
            this.cboDateFormatDS.Location = new System.Drawing.Point(255, 20);
            this.cboDateFormatDS.Name = "cboDateFormatDS";
            this.cboDateFormatDS.Size = new System.Drawing.Size(120, 20);
            this.cboDateFormatDS.TabIndex = 0;
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(15, 23);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(71, 12);
            this.label108.TabIndex = 14;
            this.label108.Text = "Date Format:";
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.chkTalkManagerAutoSnapshotDS);
            this.groupBox22.Controls.Add(this.label112);
            this.groupBox22.Location = new System.Drawing.Point(7, 360);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(549, 49);
            this.groupBox22.TabIndex = 2;
            this.groupBox22.TabStop = false;
            this.groupBox22.Text = "Talk Manager";
            // 
            // chkTalkManagerAutoSnapshotDS
            // 
            this.chkTalkManagerAutoSnapshotDS.AutoSize = true;
            this.chkTalkManagerAutoSnapshotDS.Location = new System.Drawing.Point(361, 23);
            this.chkTalkManagerAutoSnapshotDS.Name = "chkTalkManagerAutoSnapshotDS";
            this.chkTalkManagerAutoSnapshotDS.Size = new System.Drawing.Size(15, 14);
            this.chkTalkManagerAutoSnapshotDS.TabIndex = 0;
            this.chkTalkManagerAutoSnapshotDS.UseVisualStyleBackColor = true;
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Location = new System.Drawing.Point(15, 23);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(82, 12);
            this.label112.TabIndex = 29;
            this.label112.Text = "Auto Snapshot:";
            // 
            // groupBox23
            // 
            this.groupBox23.Controls.Add(this.label45);
            this.groupBox23.Controls.Add(this.label111);
            this.groupBox23.Controls.Add(this.label110);
            this.groupBox23.Controls.Add(this.chkACManagerAutoSnapshotDS);
            this.groupBox23.Controls.Add(this.label124);
            this.groupBox23.Controls.Add(this.chkCardReadEnableDS);
            this.groupBox23.Controls.Add(this.label132);
            this.groupBox23.Controls.Add(this.label134);
            this.groupBox23.Controls.Add(this.txtDoorOpeningCommandDS);
            this.groupBox23.Controls.Add(this.chkDoorSensorSignalDS);
            this.groupBox23.Controls.Add(this.label135);
            this.groupBox23.Controls.Add(this.txtUnlockSignalOutputTimeDS);
            this.groupBox23.Controls.Add(this.label137);
            this.groupBox23.Controls.Add(this.txtUnlockPermissionIntervalDS);
            this.groupBox23.Controls.Add(this.label138);
            this.groupBox23.Location = new System.Drawing.Point(6, 163);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(549, 189);
            this.groupBox23.TabIndex = 1;
            this.groupBox23.TabStop = false;
            this.groupBox23.Text = "A&&C Manager";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label45.Location = new System.Drawing.Point(390, 139);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(103, 13);
            this.label45.TabIndex = 35;
            this.label45.Text = "0-999999 (0-6 digits)";
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label111.Location = new System.Drawing.Point(390, 52);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(50, 13);
            this.label111.TabIndex = 33;
            this.label111.Text = "(Second)";
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label110.Location = new System.Drawing.Point(390, 23);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(50, 13);
            this.label110.TabIndex = 33;
            this.label110.Text = "(Second)";
            // 
            // chkACManagerAutoSnapshotDS
            // 
            this.chkACManagerAutoSnapshotDS.AutoSize = true;
            this.chkACManagerAutoSnapshotDS.Location = new System.Drawing.Point(361, 167);
            this.chkACManagerAutoSnapshotDS.Name = "chkACManagerAutoSnapshotDS";
            this.chkACManagerAutoSnapshotDS.Size = new System.Drawing.Size(15, 14);
            this.chkACManagerAutoSnapshotDS.TabIndex = 6;
            this.chkACManagerAutoSnapshotDS.UseVisualStyleBackColor = true;
            // 
            // label124
            // 
            this.label124.AutoSize = true;
            this.label124.Location = new System.Drawing.Point(15, 168);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(82, 12);
            this.label124.TabIndex = 14;
            this.label124.Text = "Auto Snapshot:";
            // 
            // chkCardReadEnableDS
            // 
            this.chkCardReadEnableDS.AutoSize = true;
            this.chkCardReadEnableDS.Checked = true;
            this.chkCardReadEnableDS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCardReadEnableDS.Location = new System.Drawing.Point(361, 109);
            this.chkCardReadEnableDS.Name = "chkCardReadEnableDS";
            this.chkCardReadEnableDS.Size = new System.Drawing.Size(15, 14);
            this.chkCardReadEnableDS.TabIndex = 4;
            this.chkCardReadEnableDS.UseVisualStyleBackColor = true;
            // 
            // label132
            // 
            this.label132.AutoSize = true;
            this.label132.Location = new System.Drawing.Point(15, 110);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(99, 12);
            this.label132.TabIndex = 12;
            this.label132.Text = "Card Read Enable:";
            // 
            // label134
            // 
            this.label134.AutoSize = true;
            this.label134.Location = new System.Drawing.Point(15, 139);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(130, 12);
            this.label134.TabIndex = 9;
            this.label134.Text = "Door Opening Command:";
            // 
            // txtDoorOpeningCommandDS
            // 
            this.txtDoorOpeningCommandDS.Location = new System.Drawing.Point(255, 136);
            this.txtDoorOpeningCommandDS.Name = "txtDoorOpeningCommandDS";
            this.txtDoorOpeningCommandDS.Size = new System.Drawing.Size(120, 19);
            this.txtDoorOpeningCommandDS.TabIndex = 5;
            this.txtDoorOpeningCommandDS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOpenDoorCommandDS_KeyPress);
            // 
            // chkDoorSensorSignalDS
            // 
            this.chkDoorSensorSignalDS.AutoSize = true;
            this.chkDoorSensorSignalDS.Location = new System.Drawing.Point(361, 80);
            this.chkDoorSensorSignalDS.Name = "chkDoorSensorSignalDS";
            this.chkDoorSensorSignalDS.Size = new System.Drawing.Size(15, 14);
            this.chkDoorSensorSignalDS.TabIndex = 3;
            this.chkDoorSensorSignalDS.UseVisualStyleBackColor = true;
            // 
            // label135
            // 
            this.label135.AutoSize = true;
            this.label135.Location = new System.Drawing.Point(15, 81);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(207, 12);
            this.label135.TabIndex = 6;
            this.label135.Text = "Check Door Sensor Signal Before Lock:";
            // 
            // txtUnlockSignalOutputTimeDS
            // 
            this.txtUnlockSignalOutputTimeDS.Location = new System.Drawing.Point(255, 49);
            this.txtUnlockSignalOutputTimeDS.Name = "txtUnlockSignalOutputTimeDS";
            this.txtUnlockSignalOutputTimeDS.Size = new System.Drawing.Size(120, 19);
            this.txtUnlockSignalOutputTimeDS.TabIndex = 1;
            this.txtUnlockSignalOutputTimeDS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUnlockPeriodDS_KeyPress);
            // 
            // label137
            // 
            this.label137.AutoSize = true;
            this.label137.Location = new System.Drawing.Point(15, 52);
            this.label137.Name = "label137";
            this.label137.Size = new System.Drawing.Size(144, 12);
            this.label137.TabIndex = 2;
            this.label137.Text = "Unlock Signal Output Time:";
            // 
            // txtUnlockPermissionIntervalDS
            // 
            this.txtUnlockPermissionIntervalDS.Location = new System.Drawing.Point(255, 20);
            this.txtUnlockPermissionIntervalDS.Name = "txtUnlockPermissionIntervalDS";
            this.txtUnlockPermissionIntervalDS.Size = new System.Drawing.Size(120, 19);
            this.txtUnlockPermissionIntervalDS.TabIndex = 0;
            this.txtUnlockPermissionIntervalDS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUnlockRespondIntervalDS_KeyPress);
            // 
            // label138
            // 
            this.label138.AutoSize = true;
            this.label138.Location = new System.Drawing.Point(15, 23);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(144, 12);
            this.label138.TabIndex = 0;
            this.label138.Text = "Unlock Permission Interval:";
            // 
            // groupBox24
            // 
            this.groupBox24.Controls.Add(this.label128);
            this.groupBox24.Controls.Add(this.label139);
            this.groupBox24.Controls.Add(this.cboDeviceTypeDS);
            this.groupBox24.Controls.Add(this.cboVandalProofSettingDS);
            this.groupBox24.Controls.Add(this.cboRebootDateDS);
            this.groupBox24.Controls.Add(this.label144);
            this.groupBox24.Controls.Add(this.label145);
            this.groupBox24.Controls.Add(this.label147);
            this.groupBox24.Controls.Add(this.txtLightSensitivityDS);
            this.groupBox24.Location = new System.Drawing.Point(7, 18);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(549, 139);
            this.groupBox24.TabIndex = 0;
            this.groupBox24.TabStop = false;
            this.groupBox24.Text = "Local Config";
            // 
            // label128
            // 
            this.label128.AutoSize = true;
            this.label128.Location = new System.Drawing.Point(15, 113);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(107, 12);
            this.label128.TabIndex = 32;
            this.label128.Text = "Vandal Proof Alarm:";
            // 
            // label139
            // 
            this.label139.AutoSize = true;
            this.label139.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label139.Location = new System.Drawing.Point(390, 23);
            this.label139.Name = "label139";
            this.label139.Size = new System.Drawing.Size(46, 13);
            this.label139.TabIndex = 20;
            this.label139.Text = "(0 - 255)";
            // 
            // cboDeviceTypeDS
            // 
            this.cboDeviceTypeDS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDeviceTypeDS.FormattingEnabled = true;
            this.cboDeviceTypeDS.Items.AddRange(new object[] {
            "Villa Station"});
            this.cboDeviceTypeDS.Location = new System.Drawing.Point(255, 50);
            this.cboDeviceTypeDS.Name = "cboDeviceTypeDS";
            this.cboDeviceTypeDS.Size = new System.Drawing.Size(120, 20);
            this.cboDeviceTypeDS.TabIndex = 4;
            // 
            // cboVandalProofSettingDS
            // 
            this.cboVandalProofSettingDS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVandalProofSettingDS.FormattingEnabled = true;
            this.cboVandalProofSettingDS.Items.AddRange(new object[] {
            "Off",
            "Auto"});
            this.cboVandalProofSettingDS.Location = new System.Drawing.Point(255, 112);
            this.cboVandalProofSettingDS.Name = "cboVandalProofSettingDS";
            this.cboVandalProofSettingDS.Size = new System.Drawing.Size(120, 20);
            this.cboVandalProofSettingDS.TabIndex = 6;
            // 
            // cboRebootDateDS
            // 
            this.cboRebootDateDS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRebootDateDS.Enabled = false;
            this.cboRebootDateDS.FormattingEnabled = true;
            this.cboRebootDateDS.Items.AddRange(new object[] {
            "Monday",
            "Tuesday",
            "Wednesday",
            "Thursday",
            "Friday",
            "Saturday",
            "Sunday"});
            this.cboRebootDateDS.Location = new System.Drawing.Point(255, 81);
            this.cboRebootDateDS.Name = "cboRebootDateDS";
            this.cboRebootDateDS.Size = new System.Drawing.Size(120, 20);
            this.cboRebootDateDS.TabIndex = 5;
            // 
            // label144
            // 
            this.label144.AutoSize = true;
            this.label144.Location = new System.Drawing.Point(15, 83);
            this.label144.Name = "label144";
            this.label144.Size = new System.Drawing.Size(71, 12);
            this.label144.TabIndex = 6;
            this.label144.Text = "Reboot Date:";
            // 
            // label145
            // 
            this.label145.AutoSize = true;
            this.label145.Location = new System.Drawing.Point(15, 53);
            this.label145.Name = "label145";
            this.label145.Size = new System.Drawing.Size(71, 12);
            this.label145.TabIndex = 4;
            this.label145.Text = "Device Type:";
            // 
            // label147
            // 
            this.label147.AutoSize = true;
            this.label147.Location = new System.Drawing.Point(15, 23);
            this.label147.Name = "label147";
            this.label147.Size = new System.Drawing.Size(192, 12);
            this.label147.TabIndex = 1;
            this.label147.Text = "Illuminance level to turn on the light:";
            // 
            // txtLightSensitivityDS
            // 
            this.txtLightSensitivityDS.Location = new System.Drawing.Point(255, 20);
            this.txtLightSensitivityDS.Name = "txtLightSensitivityDS";
            this.txtLightSensitivityDS.Size = new System.Drawing.Size(120, 19);
            this.txtLightSensitivityDS.TabIndex = 0;
            this.txtLightSensitivityDS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLightSensitivityDS_KeyPress);
            // 
            // tabRoomMonitor
            // 
            this.tabRoomMonitor.AutoScroll = true;
            this.tabRoomMonitor.Controls.Add(this.groupBox30);
            this.tabRoomMonitor.Controls.Add(this.groupBox35);
            this.tabRoomMonitor.Controls.Add(this.groupBox25);
            this.tabRoomMonitor.Controls.Add(this.groupBox26);
            this.tabRoomMonitor.Location = new System.Drawing.Point(4, 22);
            this.tabRoomMonitor.Name = "tabRoomMonitor";
            this.tabRoomMonitor.Size = new System.Drawing.Size(590, 490);
            this.tabRoomMonitor.TabIndex = 2;
            this.tabRoomMonitor.Text = "Room Monitor";
            this.tabRoomMonitor.UseVisualStyleBackColor = true;
            // 
            // groupBox35
            // 
            this.groupBox35.Controls.Add(this.groupBox36);
            this.groupBox35.Location = new System.Drawing.Point(6, 505);
            this.groupBox35.Name = "groupBox35";
            this.groupBox35.Size = new System.Drawing.Size(554, 125);
            this.groupBox35.TabIndex = 101;
            this.groupBox35.TabStop = false;
            this.groupBox35.Text = "Project Settings";
            // 
            // groupBox36
            // 
            this.groupBox36.Controls.Add(this.label53);
            this.groupBox36.Controls.Add(this.label159);
            this.groupBox36.Controls.Add(this.label182);
            this.groupBox36.Controls.Add(this.label50);
            this.groupBox36.Controls.Add(this.txtVoiceMailNo);
            this.groupBox36.Controls.Add(this.label158);
            this.groupBox36.Controls.Add(this.txtWebPortRM);
            this.groupBox36.Controls.Add(this.label180);
            this.groupBox36.Controls.Add(this.txtProjectPasswordRM);
            this.groupBox36.Location = new System.Drawing.Point(7, 21);
            this.groupBox36.Name = "groupBox36";
            this.groupBox36.Size = new System.Drawing.Size(539, 90);
            this.groupBox36.TabIndex = 0;
            this.groupBox36.TabStop = false;
            this.groupBox36.Text = "Product Info";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label53.Location = new System.Drawing.Point(390, 64);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(115, 13);
            this.label53.TabIndex = 48;
            this.label53.Text = "0000-99999 (4-5 digits)";
            // 
            // label159
            // 
            this.label159.AutoSize = true;
            this.label159.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label159.Location = new System.Drawing.Point(390, 41);
            this.label159.Name = "label159";
            this.label159.Size = new System.Drawing.Size(88, 13);
            this.label159.TabIndex = 48;
            this.label159.Text = "(80, 1025-65535)";
            // 
            // label182
            // 
            this.label182.AutoSize = true;
            this.label182.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label182.Location = new System.Drawing.Point(390, 18);
            this.label182.Name = "label182";
            this.label182.Size = new System.Drawing.Size(103, 13);
            this.label182.TabIndex = 48;
            this.label182.Text = "0-999999 (1-6 digits)";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(15, 64);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(170, 12);
            this.label50.TabIndex = 47;
            this.label50.Text = "Voice Message Access Number:";
            // 
            // txtVoiceMailNo
            // 
            this.txtVoiceMailNo.Location = new System.Drawing.Point(255, 61);
            this.txtVoiceMailNo.Name = "txtVoiceMailNo";
            this.txtVoiceMailNo.Size = new System.Drawing.Size(120, 19);
            this.txtVoiceMailNo.TabIndex = 2;
            // 
            // label158
            // 
            this.label158.AutoSize = true;
            this.label158.Location = new System.Drawing.Point(15, 41);
            this.label158.Name = "label158";
            this.label158.Size = new System.Drawing.Size(53, 12);
            this.label158.TabIndex = 47;
            this.label158.Text = "Web Port:";
            // 
            // txtWebPortRM
            // 
            this.txtWebPortRM.Location = new System.Drawing.Point(255, 38);
            this.txtWebPortRM.Name = "txtWebPortRM";
            this.txtWebPortRM.Size = new System.Drawing.Size(120, 19);
            this.txtWebPortRM.TabIndex = 2;
            // 
            // label180
            // 
            this.label180.AutoSize = true;
            this.label180.Location = new System.Drawing.Point(15, 18);
            this.label180.Name = "label180";
            this.label180.Size = new System.Drawing.Size(96, 12);
            this.label180.TabIndex = 47;
            this.label180.Text = "Project Password:";
            // 
            // txtProjectPasswordRM
            // 
            this.txtProjectPasswordRM.Location = new System.Drawing.Point(255, 15);
            this.txtProjectPasswordRM.Name = "txtProjectPasswordRM";
            this.txtProjectPasswordRM.Size = new System.Drawing.Size(120, 19);
            this.txtProjectPasswordRM.TabIndex = 2;
            // 
            // groupBox25
            // 
            this.groupBox25.Controls.Add(this.groupBox34);
            this.groupBox25.Location = new System.Drawing.Point(6, 640);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(554, 173);
            this.groupBox25.TabIndex = 100;
            this.groupBox25.TabStop = false;
            this.groupBox25.Text = "User Manager";
            // 
            // groupBox34
            // 
            this.groupBox34.Controls.Add(this.cboNoRM);
            this.groupBox34.Controls.Add(this.cboGroupnameRM);
            this.groupBox34.Controls.Add(this.label140);
            this.groupBox34.Controls.Add(this.label146);
            this.groupBox34.Controls.Add(this.txtUserManagerPasswordRM);
            this.groupBox34.Controls.Add(this.txtUserManagerRemarkRM);
            this.groupBox34.Controls.Add(this.label149);
            this.groupBox34.Controls.Add(this.label151);
            this.groupBox34.Controls.Add(this.label174);
            this.groupBox34.Controls.Add(this.txtUserManagerUsernameRM);
            this.groupBox34.Location = new System.Drawing.Point(7, 23);
            this.groupBox34.Name = "groupBox34";
            this.groupBox34.Size = new System.Drawing.Size(539, 145);
            this.groupBox34.TabIndex = 0;
            this.groupBox34.TabStop = false;
            this.groupBox34.Text = "User Manager";
            // 
            // cboNoRM
            // 
            this.cboNoRM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNoRM.FormattingEnabled = true;
            this.cboNoRM.Location = new System.Drawing.Point(255, 20);
            this.cboNoRM.Name = "cboNoRM";
            this.cboNoRM.Size = new System.Drawing.Size(120, 20);
            this.cboNoRM.TabIndex = 4;
            this.cboNoRM.SelectedIndexChanged += new System.EventHandler(this.cboNoRM_SelectedIndexChanged);
            // 
            // cboGroupnameRM
            // 
            this.cboGroupnameRM.FormattingEnabled = true;
            this.cboGroupnameRM.Items.AddRange(new object[] {
            "admin",
            "user"});
            this.cboGroupnameRM.Location = new System.Drawing.Point(255, 66);
            this.cboGroupnameRM.Name = "cboGroupnameRM";
            this.cboGroupnameRM.Size = new System.Drawing.Size(120, 20);
            this.cboGroupnameRM.TabIndex = 4;
            this.cboGroupnameRM.SelectedIndexChanged += new System.EventHandler(this.cboGroupnameRM_SelectedIndexChanged);
            // 
            // label140
            // 
            this.label140.AutoSize = true;
            this.label140.Location = new System.Drawing.Point(15, 92);
            this.label140.Name = "label140";
            this.label140.Size = new System.Drawing.Size(56, 12);
            this.label140.TabIndex = 47;
            this.label140.Text = "Password:";
            // 
            // label146
            // 
            this.label146.AutoSize = true;
            this.label146.Location = new System.Drawing.Point(15, 23);
            this.label146.Name = "label146";
            this.label146.Size = new System.Drawing.Size(21, 12);
            this.label146.TabIndex = 41;
            this.label146.Text = "No:";
            // 
            // txtUserManagerPasswordRM
            // 
            this.txtUserManagerPasswordRM.Location = new System.Drawing.Point(255, 90);
            this.txtUserManagerPasswordRM.Name = "txtUserManagerPasswordRM";
            this.txtUserManagerPasswordRM.Size = new System.Drawing.Size(120, 19);
            this.txtUserManagerPasswordRM.TabIndex = 2;
            this.txtUserManagerPasswordRM.Leave += new System.EventHandler(this.txtUserManagerPasswordRM_Leave);
            // 
            // txtUserManagerRemarkRM
            // 
            this.txtUserManagerRemarkRM.Location = new System.Drawing.Point(255, 113);
            this.txtUserManagerRemarkRM.Name = "txtUserManagerRemarkRM";
            this.txtUserManagerRemarkRM.Size = new System.Drawing.Size(120, 19);
            this.txtUserManagerRemarkRM.TabIndex = 3;
            this.txtUserManagerRemarkRM.Leave += new System.EventHandler(this.txtUserManagerRemarkRM_Leave);
            // 
            // label149
            // 
            this.label149.AutoSize = true;
            this.label149.Location = new System.Drawing.Point(15, 69);
            this.label149.Name = "label149";
            this.label149.Size = new System.Drawing.Size(128, 12);
            this.label149.TabIndex = 43;
            this.label149.Text = "Groupname(User Group)";
            // 
            // label151
            // 
            this.label151.AutoSize = true;
            this.label151.Location = new System.Drawing.Point(15, 115);
            this.label151.Name = "label151";
            this.label151.Size = new System.Drawing.Size(46, 12);
            this.label151.TabIndex = 43;
            this.label151.Text = "Remark:";
            // 
            // label174
            // 
            this.label174.AutoSize = true;
            this.label174.Location = new System.Drawing.Point(15, 46);
            this.label174.Name = "label174";
            this.label174.Size = new System.Drawing.Size(58, 12);
            this.label174.TabIndex = 45;
            this.label174.Text = "Username:";
            // 
            // txtUserManagerUsernameRM
            // 
            this.txtUserManagerUsernameRM.Location = new System.Drawing.Point(255, 43);
            this.txtUserManagerUsernameRM.Name = "txtUserManagerUsernameRM";
            this.txtUserManagerUsernameRM.Size = new System.Drawing.Size(120, 19);
            this.txtUserManagerUsernameRM.TabIndex = 1;
            this.txtUserManagerUsernameRM.Leave += new System.EventHandler(this.txtUserManagerUsernameRM_Leave);
            // 
            // groupBox26
            // 
            this.groupBox26.Controls.Add(this.label123);
            this.groupBox26.Controls.Add(this.txtRingingTime);
            this.groupBox26.Controls.Add(this.label55);
            this.groupBox26.Controls.Add(this.chkAutoCaptureRM);
            this.groupBox26.Controls.Add(this.chkTouchRingRM);
            this.groupBox26.Controls.Add(this.groupBox31);
            this.groupBox26.Controls.Add(this.groupBox28);
            this.groupBox26.Controls.Add(this.groupBox29);
            this.groupBox26.Controls.Add(this.label148);
            this.groupBox26.Controls.Add(this.groupBox27);
            this.groupBox26.Controls.Add(this.label143);
            this.groupBox26.Location = new System.Drawing.Point(6, 8);
            this.groupBox26.Name = "groupBox26";
            this.groupBox26.Size = new System.Drawing.Size(566, 488);
            this.groupBox26.TabIndex = 0;
            this.groupBox26.TabStop = false;
            this.groupBox26.Text = "User Settings";
            // 
            // label123
            // 
            this.label123.AutoSize = true;
            this.label123.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label123.Location = new System.Drawing.Point(397, 454);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(50, 13);
            this.label123.TabIndex = 21;
            this.label123.Text = "(Second)";
            // 
            // txtRingingTime
            // 
            this.txtRingingTime.Location = new System.Drawing.Point(263, 451);
            this.txtRingingTime.Name = "txtRingingTime";
            this.txtRingingTime.Size = new System.Drawing.Size(120, 19);
            this.txtRingingTime.TabIndex = 21;
            this.txtRingingTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRingingTime_KeyPress);
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(23, 454);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(243, 12);
            this.label55.TabIndex = 22;
            this.label55.Text = "Ringing Time of Sensor Detection Notification:";
            // 
            // chkAutoCaptureRM
            // 
            this.chkAutoCaptureRM.AutoSize = true;
            this.chkAutoCaptureRM.Location = new System.Drawing.Point(368, 431);
            this.chkAutoCaptureRM.Name = "chkAutoCaptureRM";
            this.chkAutoCaptureRM.Size = new System.Drawing.Size(15, 14);
            this.chkAutoCaptureRM.TabIndex = 6;
            this.chkAutoCaptureRM.UseVisualStyleBackColor = true;
            // 
            // chkTouchRingRM
            // 
            this.chkTouchRingRM.AutoSize = true;
            this.chkTouchRingRM.Location = new System.Drawing.Point(368, 408);
            this.chkTouchRingRM.Name = "chkTouchRingRM";
            this.chkTouchRingRM.Size = new System.Drawing.Size(15, 14);
            this.chkTouchRingRM.TabIndex = 5;
            this.chkTouchRingRM.UseVisualStyleBackColor = true;
            // 
            // groupBox31
            // 
            this.groupBox31.Controls.Add(this.cboDNDSettingRM);
            this.groupBox31.Controls.Add(this.label142);
            this.groupBox31.Location = new System.Drawing.Point(7, 332);
            this.groupBox31.Name = "groupBox31";
            this.groupBox31.Size = new System.Drawing.Size(554, 58);
            this.groupBox31.TabIndex = 4;
            this.groupBox31.TabStop = false;
            this.groupBox31.Text = "DND";
            // 
            // cboDNDSettingRM
            // 
            this.cboDNDSettingRM.AutoCompleteCustomSource.AddRange(new string[] {
            "15 ",
            "30 ",
            "60 ",
            "90 ",
            "120 ",
            "180 ",
            "300"});
            this.cboDNDSettingRM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDNDSettingRM.FormattingEnabled = true;
            this.cboDNDSettingRM.Items.AddRange(new object[] {
            "Disable",
            "1H",
            "2H",
            "4H",
            "8H",
            "24H"});
            this.cboDNDSettingRM.Location = new System.Drawing.Point(255, 20);
            this.cboDNDSettingRM.Name = "cboDNDSettingRM";
            this.cboDNDSettingRM.Size = new System.Drawing.Size(120, 20);
            this.cboDNDSettingRM.Enabled = false;
            this.cboDNDSettingRM.TabIndex = 0;
            // 
            // label142
            // 
            this.label142.AutoSize = true;
            this.label142.Location = new System.Drawing.Point(15, 23);
            this.label142.Name = "label142";
            this.label142.Size = new System.Drawing.Size(77, 12);
            this.label142.TabIndex = 0;
            this.label142.Text = "DND Settings:";
            // 
            // groupBox28
            // 
            this.groupBox28.Controls.Add(this.cboRecordTimeRM);
            this.groupBox28.Controls.Add(this.label82);
            this.groupBox28.Controls.Add(this.label81);
            this.groupBox28.Controls.Add(this.cboMonitorTimeRM);
            this.groupBox28.Controls.Add(this.label130);
            this.groupBox28.Controls.Add(this.label131);
            this.groupBox28.Location = new System.Drawing.Point(7, 249);
            this.groupBox28.Name = "groupBox28";
            this.groupBox28.Size = new System.Drawing.Size(553, 78);
            this.groupBox28.TabIndex = 3;
            this.groupBox28.TabStop = false;
            this.groupBox28.Text = "Talk";
            // 
            // cboRecordTimeRM
            // 
            this.cboRecordTimeRM.AutoCompleteCustomSource.AddRange(new string[] {
            "15 ",
            "30 ",
            "60 ",
            "90 ",
            "120 ",
            "180 ",
            "300"});
            this.cboRecordTimeRM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRecordTimeRM.FormattingEnabled = true;
            this.cboRecordTimeRM.Items.AddRange(new object[] {
            "15",
            "30",
            "60",
            "90",
            "120",
            "180",
            "300"});
            this.cboRecordTimeRM.Location = new System.Drawing.Point(255, 43);
            this.cboRecordTimeRM.Name = "cboRecordTimeRM";
            this.cboRecordTimeRM.Size = new System.Drawing.Size(120, 20);
            this.cboRecordTimeRM.TabIndex = 1;
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label82.Location = new System.Drawing.Point(390, 46);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(50, 13);
            this.label82.TabIndex = 20;
            this.label82.Text = "(Second)";
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label81.Location = new System.Drawing.Point(390, 23);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(50, 13);
            this.label81.TabIndex = 20;
            this.label81.Text = "(Second)";
            // 
            // cboMonitorTimeRM
            // 
            this.cboMonitorTimeRM.AutoCompleteCustomSource.AddRange(new string[] {
            "15 ",
            "30 ",
            "60 ",
            "90 ",
            "120 ",
            "180 ",
            "300"});
            this.cboMonitorTimeRM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMonitorTimeRM.FormattingEnabled = true;
            this.cboMonitorTimeRM.Items.AddRange(new object[] {
            "15",
            "30",
            "60",
            "90",
            "120",
            "180",
            "300"});
            this.cboMonitorTimeRM.Location = new System.Drawing.Point(255, 20);
            this.cboMonitorTimeRM.Name = "cboMonitorTimeRM";
            this.cboMonitorTimeRM.Size = new System.Drawing.Size(120, 20);
            this.cboMonitorTimeRM.TabIndex = 0;
            // 
            // label130
            // 
            this.label130.AutoSize = true;
            this.label130.Location = new System.Drawing.Point(15, 46);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(72, 12);
            this.label130.TabIndex = 2;
            this.label130.Text = "Record Time:";
            // 
            // label131
            // 
            this.label131.AutoSize = true;
            this.label131.Location = new System.Drawing.Point(15, 23);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(74, 12);
            this.label131.TabIndex = 0;
            this.label131.Text = "Monitor Time:";
            // 
            // groupBox29
            // 
            this.groupBox29.Controls.Add(this.cboBrightnessRM);
            this.groupBox29.Controls.Add(this.label150);
            this.groupBox29.Controls.Add(this.txtScreenSaverTimeRM);
            this.groupBox29.Controls.Add(this.label168);
            this.groupBox29.Controls.Add(this.label169);
            this.groupBox29.Location = new System.Drawing.Point(7, 18);
            this.groupBox29.Name = "groupBox29";
            this.groupBox29.Size = new System.Drawing.Size(554, 76);
            this.groupBox29.TabIndex = 1;
            this.groupBox29.TabStop = false;
            this.groupBox29.Text = "Display";
            // 
            // cboBrightnessRM
            // 
            this.cboBrightnessRM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBrightnessRM.FormattingEnabled = true;
            this.cboBrightnessRM.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.cboBrightnessRM.Location = new System.Drawing.Point(255, 20);
            this.cboBrightnessRM.Name = "cboBrightnessRM";
            this.cboBrightnessRM.Size = new System.Drawing.Size(120, 20);
            this.cboBrightnessRM.TabIndex = 0;
            // 
            // label150
            // 
            this.label150.AutoSize = true;
            this.label150.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label150.Location = new System.Drawing.Point(390, 46);
            this.label150.Name = "label150";
            this.label150.Size = new System.Drawing.Size(68, 13);
            this.label150.TabIndex = 20;
            this.label150.Text = "(x30 second)";
            // 
            // txtScreenSaverTimeRM
            // 
            this.txtScreenSaverTimeRM.Location = new System.Drawing.Point(255, 43);
            this.txtScreenSaverTimeRM.Name = "txtScreenSaverTimeRM";
            this.txtScreenSaverTimeRM.Size = new System.Drawing.Size(120, 19);
            this.txtScreenSaverTimeRM.TabIndex = 1;
            this.txtScreenSaverTimeRM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtScreenSaverTimeRM_KeyPress);
            // 
            // label168
            // 
            this.label168.AutoSize = true;
            this.label168.Location = new System.Drawing.Point(15, 46);
            this.label168.Name = "label168";
            this.label168.Size = new System.Drawing.Size(99, 12);
            this.label168.TabIndex = 2;
            this.label168.Text = "Screensaver Time:";
            // 
            // label169
            // 
            this.label169.AutoSize = true;
            this.label169.Location = new System.Drawing.Point(15, 23);
            this.label169.Name = "label169";
            this.label169.Size = new System.Drawing.Size(62, 12);
            this.label169.TabIndex = 0;
            this.label169.Text = "Brightness:";
            // 
            // label148
            // 
            this.label148.AutoSize = true;
            this.label148.Location = new System.Drawing.Point(22, 431);
            this.label148.Name = "label148";
            this.label148.Size = new System.Drawing.Size(82, 12);
            this.label148.TabIndex = 99;
            this.label148.Text = "Auto Snapshot:";
            // 
            // groupBox27
            // 
            this.groupBox27.Controls.Add(this.cboSpeakerVolumeRM);
            this.groupBox27.Controls.Add(this.cboAlarmVolRM);
            this.groupBox27.Controls.Add(this.cboAlarmRingRM);
            this.groupBox27.Controls.Add(this.cboRingVolRM);
            this.groupBox27.Controls.Add(this.cboPhoneRingRM);
            this.groupBox27.Controls.Add(this.label126);
            this.groupBox27.Controls.Add(this.label95);
            this.groupBox27.Controls.Add(this.label92);
            this.groupBox27.Controls.Add(this.label93);
            this.groupBox27.Controls.Add(this.label94);
            this.groupBox27.Location = new System.Drawing.Point(7, 99);
            this.groupBox27.Name = "groupBox27";
            this.groupBox27.Size = new System.Drawing.Size(553, 145);
            this.groupBox27.TabIndex = 2;
            this.groupBox27.TabStop = false;
            this.groupBox27.Text = "Ring";
            // 
            // cboSpeakerVolumeRM
            // 
            this.cboSpeakerVolumeRM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSpeakerVolumeRM.FormattingEnabled = true;
            this.cboSpeakerVolumeRM.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cboSpeakerVolumeRM.Location = new System.Drawing.Point(255, 113);
            this.cboSpeakerVolumeRM.Name = "cboSpeakerVolumeRM";
            this.cboSpeakerVolumeRM.Size = new System.Drawing.Size(120, 20);
            this.cboSpeakerVolumeRM.TabIndex = 4;
            // 
            // cboAlarmVolRM
            // 
            this.cboAlarmVolRM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAlarmVolRM.FormattingEnabled = true;
            this.cboAlarmVolRM.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cboAlarmVolRM.Location = new System.Drawing.Point(255, 90);
            this.cboAlarmVolRM.Name = "cboAlarmVolRM";
            this.cboAlarmVolRM.Size = new System.Drawing.Size(120, 20);
            this.cboAlarmVolRM.TabIndex = 3;
            // 
            // cboAlarmRingRM
            // 
            this.cboAlarmRingRM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAlarmRingRM.FormattingEnabled = true;
            this.cboAlarmRingRM.Items.AddRange(new object[] {
            "alarm1.pcm",
            "alarm2.pcm"});
            this.cboAlarmRingRM.Location = new System.Drawing.Point(255, 66);
            this.cboAlarmRingRM.Name = "cboAlarmRingRM";
            this.cboAlarmRingRM.Size = new System.Drawing.Size(120, 20);
            this.cboAlarmRingRM.TabIndex = 2;
            // 
            // cboRingVolRM
            // 
            this.cboRingVolRM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRingVolRM.FormattingEnabled = true;
            this.cboRingVolRM.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cboRingVolRM.Location = new System.Drawing.Point(255, 43);
            this.cboRingVolRM.Name = "cboRingVolRM";
            this.cboRingVolRM.Size = new System.Drawing.Size(120, 20);
            this.cboRingVolRM.TabIndex = 1;
            // 
            // cboPhoneRingRM
            // 
            this.cboPhoneRingRM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPhoneRingRM.FormattingEnabled = true;
            this.cboPhoneRingRM.Items.AddRange(new object[] {
            "ring1.pcm",
            "ring2.pcm",
            "ring3.pcm"});
            this.cboPhoneRingRM.Location = new System.Drawing.Point(255, 20);
            this.cboPhoneRingRM.Name = "cboPhoneRingRM";
            this.cboPhoneRingRM.Size = new System.Drawing.Size(120, 20);
            this.cboPhoneRingRM.TabIndex = 0;
            // 
            // label126
            // 
            this.label126.AutoSize = true;
            this.label126.Location = new System.Drawing.Point(15, 115);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(90, 12);
            this.label126.TabIndex = 99;
            this.label126.Text = "Speaker Volume:";
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(15, 92);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(79, 12);
            this.label95.TabIndex = 99;
            this.label95.Text = "Alarm Volume:";
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(15, 69);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(72, 12);
            this.label92.TabIndex = 99;
            this.label92.Text = "Alarm Sound:";
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(15, 46);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(72, 12);
            this.label93.TabIndex = 99;
            this.label93.Text = "Ring Volume:";
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(15, 23);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(93, 12);
            this.label94.TabIndex = 99;
            this.label94.Text = "Door Phone Ring:";
            // 
            // label143
            // 
            this.label143.AutoSize = true;
            this.label143.Location = new System.Drawing.Point(22, 408);
            this.label143.Name = "label143";
            this.label143.Size = new System.Drawing.Size(73, 12);
            this.label143.TabIndex = 99;
            this.label143.Text = "Touch Sound:";
            // 
            // tabCommon
            // 
            this.tabCommon.Controls.Add(this.groupBox32);
            this.tabCommon.Location = new System.Drawing.Point(4, 22);
            this.tabCommon.Name = "tabCommon";
            this.tabCommon.Size = new System.Drawing.Size(590, 490);
            this.tabCommon.TabIndex = 3;
            this.tabCommon.Text = "Common";
            this.tabCommon.UseVisualStyleBackColor = true;
            // 
            // groupBox32
            // 
            this.groupBox32.Controls.Add(this.groupBox33);
            this.groupBox32.Location = new System.Drawing.Point(6, 8);
            this.groupBox32.Name = "groupBox32";
            this.groupBox32.Size = new System.Drawing.Size(579, 122);
            this.groupBox32.TabIndex = 0;
            this.groupBox32.TabStop = false;
            this.groupBox32.Text = "Local Config";
            // 
            // groupBox33
            // 
            this.groupBox33.Controls.Add(this.cboVTHRecordingTimeByLobbyDoor);
            this.groupBox33.Controls.Add(this.cboVTHTalkingTimeWithLobbyDoor);
            this.groupBox33.Controls.Add(this.cboVTHCallingTimeFromLobbyDoor);
            this.groupBox33.Controls.Add(this.label157);
            this.groupBox33.Controls.Add(this.label156);
            this.groupBox33.Controls.Add(this.label162);
            this.groupBox33.Controls.Add(this.label161);
            this.groupBox33.Controls.Add(this.label160);
            this.groupBox33.Controls.Add(this.label155);
            this.groupBox33.Location = new System.Drawing.Point(7, 18);
            this.groupBox33.Name = "groupBox33";
            this.groupBox33.Size = new System.Drawing.Size(566, 96);
            this.groupBox33.TabIndex = 0;
            this.groupBox33.TabStop = false;
            this.groupBox33.Text = "Talk Manager";
            // 
            // cboVTHRecordingTimeByLobbyDoor
            // 
            this.cboVTHRecordingTimeByLobbyDoor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVTHRecordingTimeByLobbyDoor.FormattingEnabled = true;
            this.cboVTHRecordingTimeByLobbyDoor.Items.AddRange(new object[] {
            "0",
            "15",
            "30",
            "45",
            "60",
            "90"});
            this.cboVTHRecordingTimeByLobbyDoor.Location = new System.Drawing.Point(255, 66);
            this.cboVTHRecordingTimeByLobbyDoor.Name = "cboVTHRecordingTimeByLobbyDoor";
            this.cboVTHRecordingTimeByLobbyDoor.Size = new System.Drawing.Size(121, 20);
            this.cboVTHRecordingTimeByLobbyDoor.TabIndex = 2;
            // 
            // cboVTHTalkingTimeWithLobbyDoor
            // 
            this.cboVTHTalkingTimeWithLobbyDoor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVTHTalkingTimeWithLobbyDoor.FormattingEnabled = true;
            this.cboVTHTalkingTimeWithLobbyDoor.Items.AddRange(new object[] {
            "1",
            "3",
            "5",
            "10",
            "15",
            "30",
            "45",
            "60"});
            this.cboVTHTalkingTimeWithLobbyDoor.Location = new System.Drawing.Point(255, 43);
            this.cboVTHTalkingTimeWithLobbyDoor.Name = "cboVTHTalkingTimeWithLobbyDoor";
            this.cboVTHTalkingTimeWithLobbyDoor.Size = new System.Drawing.Size(121, 20);
            this.cboVTHTalkingTimeWithLobbyDoor.TabIndex = 1;
            // 
            // cboVTHCallingTimeFromLobbyDoor
            // 
            this.cboVTHCallingTimeFromLobbyDoor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVTHCallingTimeFromLobbyDoor.FormattingEnabled = true;
            this.cboVTHCallingTimeFromLobbyDoor.Items.AddRange(new object[] {
            "15",
            "30",
            "45",
            "60",
            "90",
            "120"});
            this.cboVTHCallingTimeFromLobbyDoor.Location = new System.Drawing.Point(255, 20);
            this.cboVTHCallingTimeFromLobbyDoor.Name = "cboVTHCallingTimeFromLobbyDoor";
            this.cboVTHCallingTimeFromLobbyDoor.Size = new System.Drawing.Size(121, 20);
            this.cboVTHCallingTimeFromLobbyDoor.TabIndex = 0;
            // 
            // label157
            // 
            this.label157.AutoSize = true;
            this.label157.Location = new System.Drawing.Point(15, 69);
            this.label157.Name = "label157";
            this.label157.Size = new System.Drawing.Size(85, 12);
            this.label157.TabIndex = 0;
            this.label157.Text = "Recording Time";
            // 
            // label156
            // 
            this.label156.AutoSize = true;
            this.label156.Location = new System.Drawing.Point(15, 46);
            this.label156.Name = "label156";
            this.label156.Size = new System.Drawing.Size(71, 12);
            this.label156.TabIndex = 0;
            this.label156.Text = "Talking Time";
            // 
            // label162
            // 
            this.label162.AutoSize = true;
            this.label162.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label162.Location = new System.Drawing.Point(390, 69);
            this.label162.Name = "label162";
            this.label162.Size = new System.Drawing.Size(50, 13);
            this.label162.TabIndex = 0;
            this.label162.Text = "(Second)";
            // 
            // label161
            // 
            this.label161.AutoSize = true;
            this.label161.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label161.Location = new System.Drawing.Point(390, 46);
            this.label161.Name = "label161";
            this.label161.Size = new System.Drawing.Size(45, 13);
            this.label161.TabIndex = 0;
            this.label161.Text = "(Minute)";
            // 
            // label160
            // 
            this.label160.AutoSize = true;
            this.label160.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label160.Location = new System.Drawing.Point(390, 23);
            this.label160.Name = "label160";
            this.label160.Size = new System.Drawing.Size(50, 13);
            this.label160.TabIndex = 0;
            this.label160.Text = "(Second)";
            // 
            // label155
            // 
            this.label155.AutoSize = true;
            this.label155.Location = new System.Drawing.Point(15, 23);
            this.label155.Name = "label155";
            this.label155.Size = new System.Drawing.Size(69, 12);
            this.label155.TabIndex = 0;
            this.label155.Text = "Calling Time";
            // 
            // cboLanguage
            // 
            this.cboLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLanguage.FormattingEnabled = true;
            this.cboLanguage.Items.AddRange(new object[] {
            "English",
            "French",
            "Italy",
            "Germany",
            "Spanish",
            "Dutch",
            "Turkey",
            "Arabic"});
            this.cboLanguage.Location = new System.Drawing.Point(255, 172);
            this.cboLanguage.Name = "cboLanguage";
            this.cboLanguage.Size = new System.Drawing.Size(120, 20);
            this.cboLanguage.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 175);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 13);
            this.label5.TabIndex = 99;
            this.label5.Text = "Language:";
            // 
            // groupBox30
            // 
            this.groupBox30.Controls.Add(this.cboTimeFormatRM);
            this.groupBox30.Controls.Add(this.cboDateFormatRM);
            this.groupBox30.Controls.Add(this.label129);
            this.groupBox30.Controls.Add(this.label54);
            this.groupBox30.Location = new System.Drawing.Point(6, 823);
            this.groupBox30.Name = "groupBox30";
            this.groupBox30.Size = new System.Drawing.Size(554, 80);
            this.groupBox30.TabIndex = 102;
            this.groupBox30.TabStop = false;
            this.groupBox30.Text = "System Time";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(22, 23);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(71, 12);
            this.label54.TabIndex = 0;
            this.label54.Text = "Date Format:";
            // 
            // label129
            // 
            this.label129.AutoSize = true;
            this.label129.Location = new System.Drawing.Point(22, 48);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(72, 12);
            this.label129.TabIndex = 1;
            this.label129.Text = "Time Format:";
            // 
            // cboDateFormatRM
            // 
            this.cboDateFormatRM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDateFormatRM.FormattingEnabled = true;
            this.cboDateFormatRM.Items.AddRange(new object[] {
            "Year-Month-Day",
            "Month-Day-Year",
            "Day-Month-Year"});
            this.cboDateFormatRM.Location = new System.Drawing.Point(261, 19);
            this.cboDateFormatRM.Name = "cboDateFormatRM";
            this.cboDateFormatRM.Size = new System.Drawing.Size(121, 20);
            this.cboDateFormatRM.TabIndex = 2;
            // 
            // cboTimeFormatRM
            // 
            this.cboTimeFormatRM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTimeFormatRM.FormattingEnabled = true;
            this.cboTimeFormatRM.Items.AddRange(new object[] {
            "24-Hour Standard",
            "12-Hour Standard"});
            this.cboTimeFormatRM.Location = new System.Drawing.Point(261, 44);
            this.cboTimeFormatRM.Name = "cboTimeFormatRM";
            this.cboTimeFormatRM.Size = new System.Drawing.Size(121, 20);
            this.cboTimeFormatRM.TabIndex = 3;
            // 
            // OptionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(766, 565);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(782, 603);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(782, 603);
            this.Name = "OptionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Option Setting";
            this.Load += new System.EventHandler(this.Main_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tblMenuDevice.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.TabControl.ResumeLayout(false);
            this.tabLobbyStation.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox38.ResumeLayout(false);
            this.groupBox38.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkBeepVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkMicVolume)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkGainAuto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkSaturation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkHue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkContrast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkBrightness)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabDoorStation.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox40.ResumeLayout(false);
            this.groupBox40.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkBeepVolumeDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkMicVolumeDS)).EndInit();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkGainAutoDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkSaturationDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkHueDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkContrastDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkBrightnessDS)).EndInit();
            this.groupBox20.ResumeLayout(false);
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            this.groupBox22.ResumeLayout(false);
            this.groupBox22.PerformLayout();
            this.groupBox23.ResumeLayout(false);
            this.groupBox23.PerformLayout();
            this.groupBox24.ResumeLayout(false);
            this.groupBox24.PerformLayout();
            this.tabRoomMonitor.ResumeLayout(false);
            this.groupBox35.ResumeLayout(false);
            this.groupBox36.ResumeLayout(false);
            this.groupBox36.PerformLayout();
            this.groupBox25.ResumeLayout(false);
            this.groupBox34.ResumeLayout(false);
            this.groupBox34.PerformLayout();
            this.groupBox26.ResumeLayout(false);
            this.groupBox26.PerformLayout();
            this.groupBox31.ResumeLayout(false);
            this.groupBox31.PerformLayout();
            this.groupBox28.ResumeLayout(false);
            this.groupBox28.PerformLayout();
            this.groupBox29.ResumeLayout(false);
            this.groupBox29.PerformLayout();
            this.groupBox27.ResumeLayout(false);
            this.groupBox27.PerformLayout();
            this.tabCommon.ResumeLayout(false);
            this.groupBox32.ResumeLayout(false);
            this.groupBox33.ResumeLayout(false);
            this.groupBox33.PerformLayout();
            this.groupBox30.ResumeLayout(false);
            this.groupBox30.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
