/*
 * Loads four option models (common, lobby station, door station, room monitor) from binary files
 * in the current project's option folder, copies them into the option form's controls, and later
 * copies the edited control values back into the models. The constructor calls LoadOptionData,
 * then fills the form from each model it found, or creates a fresh model when none was found.
 * BtnOK_Click checks that the three lobby passwords differ, then binds the lobby, door and room
 * models in that order, stopping at the first non-zero error code. Only when all three succeed
 * does it bind the common model, hand all four models to StartApplicationForm's static fields and
 * serialize them back to the same four files. The Bind helpers set model properties by reflection,
 * using names produced by CMFunction.GetPropertyName.
 */
using PCtool.Common;
using PCtool.Model;
using PCtool.View;
using System;
using System.IO;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace PCtool.Present
{
    /// <summary>
    /// Presenter for OptionForm: it owns the four option models and moves data between them and the
    /// form's controls. It also answers username-duplicate questions for each device's user list.
    /// </summary>
    public class OptionFormPresent
    {
        //Subject to control
        OptionForm _optionForm;

        /// <summary>
        /// After a successful BtnOK_Click, these instances are assigned to the matching
        /// StartApplicationForm static fields, so both places then refer to the same objects. After
        /// construction none of them is null, because a missing model is replaced with a new
        /// default instance.
        /// </summary>
        public LobbyStationModel _lobbyStationModel;
        public DoorStationModel _doorStationModel;
        public RoomMonitorModel _roomMonitorModel;
        public CommonOptionModel _commonOptionModel;

        /// <summary>
        /// Each flag becomes true only when loading gave null for its model and the constructor
        /// created a default one. In that case the Show method for that model is skipped, so the
        /// form keeps the values its controls already had. Nothing in this class sets a flag back
        /// to false.
        /// </summary>
        public bool IsSetDefaultCommon = false;
        public bool IsSetDefaultLobby = false;
        public bool IsSetDefaultDoor = false;
        public bool IsSetDefaultRoom = false;

        //Constructor
        public OptionFormPresent(OptionForm frmOption)
        {
            // The form must be stored before any Show method runs, because those methods write
            // straight into its controls.
            _optionForm = frmOption;
            // Fills all four model fields from disk first, so the null checks below can tell which
            // files could not be loaded.
            this.LoadOptionData();

            // A null model here means deserialization produced nothing for that file. Such a model
            // is replaced with a default instance and flagged instead of being shown.
            if (_commonOptionModel == null)
            {
                _commonOptionModel = new CommonOptionModel();
                IsSetDefaultCommon = true;
            }
            else
            {
                // Only a model that was actually loaded is pushed into the controls; a freshly
                // constructed default model is never displayed by this constructor.
                ShowCommonOption();
            }

            // Same load-or-default rule as the common model, applied to the lobby station.
            if (_lobbyStationModel == null)
            {
                _lobbyStationModel = new LobbyStationModel();
                IsSetDefaultLobby = true;
            }
            else
            {
                ShowLobbyStationOption();
            }

            // Same load-or-default rule, applied to the door station.
            if (_doorStationModel == null)
            {
                _doorStationModel = new DoorStationModel();
                IsSetDefaultDoor = true;
            }
            else
            {
                ShowDoorStationOption();
            }

            // Same load-or-default rule, applied to the room monitor.
            if (_roomMonitorModel == null)
            {
                _roomMonitorModel = new RoomMonitorModel();
                IsSetDefaultRoom = true;
            }
            else
            {
                ShowRoomMonitorOption();
            }
        }

        //Presenter functions
        public int BtnOK_Click()
        {
            //Validate whether two passwords are same or not and take project password to available password because if it's same, it creating a problem.
            if (_optionForm.txtProjectPassword.Text.Equals(_optionForm.txtUnlockPassword.Text)
                || _optionForm.txtProjectPassword.Text.Equals(_optionForm.txtMenacePassword.Text)
                || _optionForm.txtUnlockPassword.Text.Equals(_optionForm.txtMenacePassword.Text))
            {
                // The comparison is an exact string comparison, so two empty boxes also count as
                // equal. For example, project "123" and unlock "123" clear all three boxes and
                // return 525, and so does leaving all three blank.
                _optionForm.txtProjectPassword.Text = string.Empty;
                _optionForm.txtUnlockPassword.Text = string.Empty;
                _optionForm.txtMenacePassword.Text = string.Empty;

                // Switches to the first tab and focuses the project password box so the user can
                // re-enter it. Nothing has been bound or saved at this point.
                _optionForm.ActiveTab(0);
                _optionForm.ActiveControl = _optionForm.txtProjectPassword;
                // 525 is returned before any model is touched; the caller decides how to report
                // it.
                return 525;
            }

            // Binding runs in a fixed order: lobby, then door, then room. A non-zero code returns
            // at once, so later models are not bound. Properties already set on an earlier model
            // during this click stay set in memory, but no file is written and
            // StartApplicationForm is not updated.
            int intError = BindDataToLobbyStationModel();

            if (intError != 0)
                return intError;

            intError = BindDataToDoorStationModel();

            if (intError != 0)
                return intError;

            // The room monitor is bound only after the lobby and door models have both passed.
            intError = BindDataToRoomMonitorModel();

            if (intError != 0)
                return intError;

            // The common model is bound last and has no validation or error code. int.Parse on
            // each combo's selected item throws if nothing is selected or the text is not an
            // integer.
            BindDataToCommonOptionModel();

            // The folder path is built from StartApplicationForm.strCurProjectPath, so a project
            // must be open. The same path is rebuilt in both LoadOptionData overloads.
            string strOptionFolder = Path.Combine(StartApplicationForm.strCurProjectPath, CMConstant.OPTION_FOLDER);
            bool isExists = System.IO.Directory.Exists(strOptionFolder);

            // The folder is created here so the serialization calls below have a directory to
            // write into.
            if (!isExists)
                Directory.CreateDirectory(strOptionFolder);

            //Real time bind data.
            StartApplicationForm._commonOptionModel = _commonOptionModel;
            // These are reference assignments: the application-wide models become the very objects
            // this presenter edits, not copies.
            StartApplicationForm._doorStationModel = _doorStationModel;
            StartApplicationForm._lobbyStationModel = _lobbyStationModel;
            StartApplicationForm._roomMonitorModel = _roomMonitorModel;

            // These four file names must match the names read in both LoadOptionData overloads.
            // Renaming one here without the others would make that model load as null the next
            // time.
            CMFunction.SerializeObject(_commonOptionModel, Path.Combine(strOptionFolder, "CommonOption.bin"));
            CMFunction.SerializeObject(_doorStationModel, Path.Combine(strOptionFolder, "DoorStationOption.bin"));
            CMFunction.SerializeObject(_lobbyStationModel, Path.Combine(strOptionFolder, "LobbyStationOption.bin"));
            CMFunction.SerializeObject(_roomMonitorModel, Path.Combine(strOptionFolder, "RoomMonitorOption.bin"));

            // 1002 is the success code, distinct from 0, which the Bind helpers use to mean "field
            // accepted".
            return 1002;
        }
        /// <summary>
        /// Copies the three common combo values into the common model. Talking time is stored
        /// scaled by 60, and ShowCommonOption reverses that scaling.
        /// </summary>
        private void BindDataToCommonOptionModel()
        {
            _commonOptionModel.IntVTHCallingTimeFromLobbyDoor = int.Parse(_optionForm.cboVTHCallingTimeFromLobbyDoor.SelectedItem.ToString());
            // The combo value is multiplied by 60 before storing. Selecting "3" stores 180, and
            // ShowCommonOption divides by 60 to show "3" again. Integer division means a stored 90
            // would display as "1".
            _commonOptionModel.IntVTHTalkingTimeWithLobbyDoor = 60 * int.Parse(_optionForm.cboVTHTalkingTimeWithLobbyDoor.SelectedItem.ToString());
            _commonOptionModel.IntVTHRecordingTimeByLobbyDoor = int.Parse(_optionForm.cboVTHRecordingTimeByLobbyDoor.SelectedItem.ToString());
        }
        /// <summary>
        /// Validates the first tab's text fields one at a time and stores each accepted value. On
        /// the first rejected field it selects tab 0, focuses that box and returns its code. If
        /// every checked field passes, it copies the check boxes, combo boxes and track bars
        /// without further checks and returns 0.
        /// </summary>
        private int BindDataToLobbyStationModel()
        {
            int intError;
            //Series of Bind_Data Function.

            //General Tag                
            intError = BindNumericField(_lobbyStationModel, _optionForm.txtLightSensitivity, CMFunction.GetPropertyName(() => _lobbyStationModel.IntSensitivityOfFillLight), 0, 255, 501);
            // Each rejected field follows the same pattern below: switch to the owning tab, focus
            // the offending control, and return the code from the helper.
            if (intError != 0)
            {
                _optionForm.ActiveTab(0);
                _optionForm.ActiveControl = _optionForm.txtLightSensitivity;
                return intError;
            }

            // Accepted range is 1 to 20 for both unlock timing fields, against 0 to 255 for light
            // sensitivity above. The range check itself is done by Validator.IsInRange.
            intError = BindNumericField(_lobbyStationModel, _optionForm.txtUnlockRespondInterval, CMFunction.GetPropertyName(() => _lobbyStationModel.IntUnlockPermissionInterval), 1, 20, 503);
            if (intError != 0)
            {
                _optionForm.ActiveTab(0);
                _optionForm.ActiveControl = _optionForm.txtUnlockRespondInterval;
                return intError;
            }

            intError = BindNumericField(_lobbyStationModel, _optionForm.txtUnlockPeriod, CMFunction.GetPropertyName(() => _lobbyStationModel.IntUnlockSignalOutputTime), 1, 20, 504);
            if (intError != 0)
            {
                _optionForm.ActiveTab(0);
                _optionForm.ActiveControl = _optionForm.txtUnlockPeriod;
                return intError;
            }


            // The open-door command uses the _Zero password variant (Validator.IsSixDigitstoZero),
            // unlike the password fields below, which use Validator.IsSixDigitsOrLess.
            intError = BindPasswordField_Zero(_lobbyStationModel, _optionForm.txtOpenDoorCommand, CMFunction.GetPropertyName(() => _lobbyStationModel.StrOpenDoorCommand), 506);
            if (intError != 0)
            {
                _optionForm.ActiveTab(0);
                _optionForm.ActiveControl = _optionForm.txtOpenDoorCommand;
                return intError;
            }

            // The issue-card password has no duplicate check; only the project, unlock and menace
            // passwords are compared in BtnOK_Click.
            intError = BindPasswordField(_lobbyStationModel, _optionForm.txtIssueCardPassword, CMFunction.GetPropertyName(() => _lobbyStationModel.StrIssueCardPassword), 507);
            if (intError != 0)
            {
                _optionForm.ActiveTab(0);
                _optionForm.ActiveControl = _optionForm.txtIssueCardPassword;
                return intError;
            }
            // This box has already passed the distinctness check in BtnOK_Click. Here it must also
            // satisfy the six-digit rule of BindPasswordField.
            intError = BindPasswordField(_lobbyStationModel, _optionForm.txtProjectPassword, CMFunction.GetPropertyName(() => _lobbyStationModel.StrProjectPassword), 508);
            if (intError != 0)
            {
                _optionForm.ActiveTab(0);
                _optionForm.ActiveControl = _optionForm.txtProjectPassword;
                return intError;
            }
            intError = BindPasswordField(_lobbyStationModel, _optionForm.txtUnlockPassword, CMFunction.GetPropertyName(() => _lobbyStationModel.StrUnlockPassword), 509);
            if (intError != 0)
            {
                _optionForm.ActiveTab(0);
                _optionForm.ActiveControl = _optionForm.txtUnlockPassword;
                return intError;
            }
            // The code sequence skips 510 and 512 between these fields. Each field's code is
            // whatever literal is passed here, not derived from its position.
            intError = BindPasswordField(_lobbyStationModel, _optionForm.txtMenacePassword, CMFunction.GetPropertyName(() => _lobbyStationModel.StrMenacePassword), 511);
            if (intError != 0)
            {
                _optionForm.ActiveTab(0);
                _optionForm.ActiveControl = _optionForm.txtMenacePassword;
                return intError;
            }


            // Both reception DTMF commands go through the same six-digit validation as the
            // passwords.
            intError = BindPasswordField(_lobbyStationModel, _optionForm.txtReceptionONDTMFConmmand, CMFunction.GetPropertyName(() => _lobbyStationModel.StrReceptionONDTMFCommand), 513);
            if (intError != 0)
            {
                _optionForm.ActiveTab(0);
                _optionForm.ActiveControl = _optionForm.txtReceptionONDTMFConmmand;
                return intError;
            }
            intError = BindPasswordField(_lobbyStationModel, _optionForm.txtReceptionOFFDTMFConmmand, CMFunction.GetPropertyName(() => _lobbyStationModel.StrReceptionOFFDTMFCommand), 514);
            if (intError != 0)
            {
                _optionForm.ActiveTab(0);
                _optionForm.ActiveControl = _optionForm.txtReceptionOFFDTMFConmmand;
                return intError;
            }

            // The NTP server is checked with the IP address validator, so its text must satisfy
            // Validator.IsIPAddress. BindIpAdressField can also return -1, which is treated like
            // any other error here.
            intError = BindIpAdressField(_lobbyStationModel, _optionForm.txtNTPServer, CMFunction.GetPropertyName(() => _lobbyStationModel.StrNTPServer), 520);
            if (intError != 0)
            {
                _optionForm.ActiveTab(0);
                _optionForm.ActiveControl = _optionForm.txtNTPServer;
                return intError;
            }
            // Ports are limited to 1 to 65535, the valid TCP/UDP port numbers, and the update
            // period to 1 to 30.
            intError = BindNumericField(_lobbyStationModel, _optionForm.txtSystemTimePort, CMFunction.GetPropertyName(() => _lobbyStationModel.IntSystemTimePort), 1, 65535, 515);
            if (intError != 0)
            {
                _optionForm.ActiveTab(0);
                _optionForm.ActiveControl = _optionForm.txtSystemTimePort;
                return intError;
            }
            intError = BindNumericField(_lobbyStationModel, _optionForm.txtUpdatePeriod, CMFunction.GetPropertyName(() => _lobbyStationModel.IntUpdatePeriod), 1, 30, 516);
            if (intError != 0)
            {
                _optionForm.ActiveTab(0);
                _optionForm.ActiveControl = _optionForm.txtUpdatePeriod;
                return intError;
            }
            intError = BindIpAdressField(_lobbyStationModel, _optionForm.txtNetworkConfigIPAddr, CMFunction.GetPropertyName(() => _lobbyStationModel.StrNetworkConfigIPAddress), 519);
            if (intError != 0)
            {
                _optionForm.ActiveTab(0);
                _optionForm.ActiveControl = _optionForm.txtNetworkConfigIPAddr;
                return intError;
            }
            intError = BindNumericField(_lobbyStationModel, _optionForm.txtNetworkConfigPort, CMFunction.GetPropertyName(() => _lobbyStationModel.IntNetworkConfigPort), 1, 65535, 517);
            if (intError != 0)
            {
                _optionForm.ActiveTab(0);
                _optionForm.ActiveControl = _optionForm.txtNetworkConfigPort;
                return intError;
            }
            // The username and password are checked only by Validator.IsValidTextBox and stored as
            // plain text on the model.
            intError = BindNormalTextField(_lobbyStationModel, _optionForm.txtNetworkConfigUsername, CMFunction.GetPropertyName(() => _lobbyStationModel.StrNetworkConfigUsername), 521);
            if (intError != 0)
            {
                _optionForm.ActiveTab(0);
                _optionForm.ActiveControl = _optionForm.txtNetworkConfigUsername;
                return intError;
            }
            intError = BindNormalTextField(_lobbyStationModel, _optionForm.txtNetworkConfigPassword, CMFunction.GetPropertyName(() => _lobbyStationModel.StrNetworkConfigPassword), 522);
            if (intError != 0)
            {
                _optionForm.ActiveTab(0);
                _optionForm.ActiveControl = _optionForm.txtNetworkConfigPassword;
                return intError;
            }
            // The web port must lie in 1025 to 65535, except that the exact text "80" is accepted.
            // For "80", BindNumericField rejects it with 566, sets nothing, and the override then
            // clears the error and stores 80. "080" parses to 80 but fails the exact-text test, so
            // it still returns 566.
            intError = BindNumericField(_lobbyStationModel, _optionForm.txtWebPort, CMFunction.GetPropertyName(() => _lobbyStationModel.IntWebPort), 1025, 65535, 566);
            if (_optionForm.txtWebPort.Text == "80")
            {
                intError = 0;
                _lobbyStationModel.IntWebPort = 80;
            }
            // Code 566 is shared by the lobby, door and room web port fields; the tab switched to
            // below shows which one failed.
            if (intError != 0)
            {
                _optionForm.ActiveTab(0);
                _optionForm.ActiveControl = _optionForm.txtWebPort;
                return intError;
            }

            // From here on, values are copied without validation. Every combo read through
            // SelectedItem must have an item selected, otherwise calling ToString on null throws.
            _lobbyStationModel.BooLocalConfigAutoSnapshot = _optionForm.chkLocalConfigAutoSnapshot.Checked;
            _lobbyStationModel.BooLocalConfigAutoNotify = _optionForm.chkLocalConfigAutoNotify.Checked;
            _lobbyStationModel.StrDeviceType = _optionForm.cboDeviceType.SelectedItem.ToString();
            _lobbyStationModel.StrRebootDate = _optionForm.cboRebootDate.SelectedItem.ToString();
            _lobbyStationModel.StrVandalProofSetting = _optionForm.cboVandalProofSetting.SelectedItem.ToString();
            _lobbyStationModel.BooCheckDoorSensorSignalBeforeLock = _optionForm.chkDoorSensorSignal.Checked;
            _lobbyStationModel.BooBuildInCardSystem = _optionForm.chkCardSystem.Checked;
            _lobbyStationModel.BooCommonPasswordEnable = _optionForm.chkCommonPasswordEnable.Checked;
            _lobbyStationModel.BooMenacePasswordEnable = _optionForm.chkMenacePasswordEnable.Checked;
            _lobbyStationModel.BooACManagerAutoSnapshot = _optionForm.chkACManagerAutoSnapshot.Checked;
            _lobbyStationModel.BooACManagerAutoNotify = _optionForm.chkACManagerAutoNotify.Checked;
            _lobbyStationModel.BooPhoneBookEnable = _optionForm.chkPhoneBookEnable.Checked;
            _lobbyStationModel.BooTalkManagerAutoSnapshot = _optionForm.chkTalkManagerAutoSnapshot.Checked;
            _lobbyStationModel.BooTalkManagerAutoNotify = _optionForm.chkTalkManagerAutoNotify.Checked;
            _lobbyStationModel.BooReceptionMode = _optionForm.chkReceptionMode.Checked;
            _lobbyStationModel.StrDateFormat = _optionForm.cboDateFormat.SelectedItem.ToString();
            _lobbyStationModel.StrTimeFormat = _optionForm.cboTimeFormat.SelectedItem.ToString();
            _lobbyStationModel.BooNTPConfig = _optionForm.chkNTPConfig.Checked;
            // The time zone is stored as the combo's index, not its text. ShowLobbyStationOption
            // restores it by SelectedIndex, so the order of the time zone items must stay the same
            // between saving and loading.
            _lobbyStationModel.IntTimeZoneIndex = _optionForm.cboTimeZone.SelectedIndex;
            _lobbyStationModel.StrVideoFormatMain = _optionForm.cboVideoFormatMain.SelectedItem.ToString();
            // Frame rates are parsed as int and then narrowed to short to fit the model property.
            _lobbyStationModel.IntFrameRateMain = (short)int.Parse(_optionForm.cboFrameRateMain.SelectedItem.ToString());
            _lobbyStationModel.StrBitRateMain = _optionForm.cboBitRateMain.SelectedItem.ToString();
            _lobbyStationModel.StrVideoFormatExtra = _optionForm.cboVideoFormatExtra.SelectedItem.ToString();
            _lobbyStationModel.IntFrameRateExtra = (short)int.Parse(_optionForm.cboFrameRateExtra.SelectedItem.ToString());
            _lobbyStationModel.StrBitRateExtra = _optionForm.cboBitRateExtra.SelectedItem.ToString();
            // Track bar positions are copied as-is. ShowLobbyStationOption later writes them back
            // to the same track bars' Value, so they must stay within those bars' Minimum and
            // Maximum.
            _lobbyStationModel.IntBrightness = _optionForm.trkBrightness.Value;
            _lobbyStationModel.IntContrast = _optionForm.trkContrast.Value;
            _lobbyStationModel.IntHue = _optionForm.trkHue.Value;
            _lobbyStationModel.IntSaturation = _optionForm.trkSaturation.Value;
            _lobbyStationModel.IntGainAuto = _optionForm.trkGainAuto.Value;
            _lobbyStationModel.StrSceneMode = _optionForm.cboSceneMode.SelectedItem.ToString();
            _lobbyStationModel.StrDayNightMode = _optionForm.cboDayNightMode.SelectedItem.ToString();
            _lobbyStationModel.StrBacklightMode = _optionForm.cboBackLightMode.SelectedItem.ToString();
            _lobbyStationModel.BooMirror = _optionForm.chkMirror.Checked;
            _lobbyStationModel.BooFlip = _optionForm.chkFlip.Checked;
            _lobbyStationModel.IntMicVolume = _optionForm.trkMicVolume.Value;
            // The beep volume track bar feeds IntSpeakerVolume; the Show method maps it back the
            // same way.
            _lobbyStationModel.IntSpeakerVolume = _optionForm.trkBeepVolume.Value;

            // 0 tells BtnOK_Click that the lobby model is fully bound and it may go on to the door
            // station.
            return 0;
        }
        /// <summary>
        /// Same pattern as the lobby binding, but for the second tab (index 1) with codes 528 to
        /// 545 plus the shared 566. The door station has fewer fields: no issue-card, project,
        /// unlock, menace or DTMF values.
        /// </summary>
        private int BindDataToDoorStationModel()
        {
            //Series of Bind_Data Function.
            int intError;

            //General Tag
            intError = BindNumericField(_doorStationModel, _optionForm.txtLightSensitivityDS, CMFunction.GetPropertyName(() => _doorStationModel.IntSensitivityOfFillLight), 0, 255, 528);
            if (intError != 0)
            {
                _optionForm.ActiveTab(1);
                _optionForm.ActiveControl = _optionForm.txtLightSensitivityDS;
                return intError;
            }


            // The upper bound int.MaxValue means any value that passes the format check and is 0
            // or more is accepted, unlike the lobby's 1 to 20 limit.
            intError = BindNumericField(_doorStationModel, _optionForm.txtUnlockPermissionIntervalDS, CMFunction.GetPropertyName(() => _doorStationModel.IntUnlockPermissionInterval), 0, int.MaxValue, 530);
            if (intError != 0)
            {
                _optionForm.ActiveTab(1);
                _optionForm.ActiveControl = _optionForm.txtUnlockPermissionIntervalDS;
                return intError;
            }

            intError = BindNumericField(_doorStationModel, _optionForm.txtUnlockSignalOutputTimeDS, CMFunction.GetPropertyName(() => _doorStationModel.IntUnlockSignalOutputTime), 0, int.MaxValue, 531);
            if (intError != 0)
            {
                _optionForm.ActiveTab(1);
                _optionForm.ActiveControl = _optionForm.txtUnlockSignalOutputTimeDS;
                return intError;
            }
            // The door-opening command uses the same _Zero validator as the lobby's open-door
            // command.
            intError = BindPasswordField_Zero(_doorStationModel, _optionForm.txtDoorOpeningCommandDS, CMFunction.GetPropertyName(() => _doorStationModel.StrDoorOpeningCommand), 533);
            if (intError != 0)
            {
                _optionForm.ActiveTab(1);
                _optionForm.ActiveControl = _optionForm.txtDoorOpeningCommandDS;
                return intError;
            }

            //Application Tag
            intError = BindIpAdressField(_doorStationModel, _optionForm.txtNTPServerDS, CMFunction.GetPropertyName(() => _doorStationModel.StrNTPServer), 535);
            if (intError != 0)
            {
                _optionForm.ActiveTab(1);
                _optionForm.ActiveControl = _optionForm.txtNTPServerDS;
                return intError;
            }
            intError = BindNumericField(_doorStationModel, _optionForm.txtSystemTimePortDS, CMFunction.GetPropertyName(() => _doorStationModel.IntSystemTimePort), 1, 65535, 536);
            if (intError != 0)
            {
                _optionForm.ActiveTab(1);
                _optionForm.ActiveControl = _optionForm.txtSystemTimePortDS;
                return intError;
            }
            intError = BindNumericField(_doorStationModel, _optionForm.txtUpdatePeriodDS, CMFunction.GetPropertyName(() => _doorStationModel.IntUpdatePeriod), 1, 30, 537);
            if (intError != 0)
            {
                _optionForm.ActiveTab(1);
                _optionForm.ActiveControl = _optionForm.txtUpdatePeriodDS;
                return intError;
            }
            //Network Tag
            intError = BindIpAdressField(_doorStationModel, _optionForm.txtNetworkConfigIPAddrDS, CMFunction.GetPropertyName(() => _doorStationModel.StrNetworkConfigIPAddress), 542);
            if (intError != 0)
            {
                _optionForm.ActiveTab(1);
                _optionForm.ActiveControl = _optionForm.txtNetworkConfigIPAddrDS;
                return intError;
            }
            intError = BindNumericField(_doorStationModel, _optionForm.txtNetworkConfigPortDS, CMFunction.GetPropertyName(() => _doorStationModel.IntNetworkConfigPort), 1, 65535, 543);
            if (intError != 0)
            {
                _optionForm.ActiveTab(1);
                _optionForm.ActiveControl = _optionForm.txtNetworkConfigPortDS;
                return intError;
            }
            intError = BindNormalTextField(_doorStationModel, _optionForm.txtNetworkConfigUsernameDS, CMFunction.GetPropertyName(() => _doorStationModel.StrNetworkConfigUsername), 544);
            if (intError != 0)
            {
                _optionForm.ActiveTab(1);
                _optionForm.ActiveControl = _optionForm.txtNetworkConfigUsernameDS;
                return intError;
            }
            intError = BindNormalTextField(_doorStationModel, _optionForm.txtNetworkConfigPasswordDS, CMFunction.GetPropertyName(() => _doorStationModel.StrNetworkConfigPassword), 545);
            if (intError != 0)
            {
                _optionForm.ActiveTab(1);
                _optionForm.ActiveControl = _optionForm.txtNetworkConfigPasswordDS;
                return intError;
            }
            // Same web port rule as the lobby: 1025 to 65535, or the exact text "80", with code
            // 566 on failure.
            intError = BindNumericField(_doorStationModel, _optionForm.txtWebPortDS, CMFunction.GetPropertyName(() => _doorStationModel.IntWebPort), 1025, 65535, 566);
            if (_optionForm.txtWebPortDS.Text == "80")
            {
                intError = 0;
                _doorStationModel.IntWebPort = 80;
            }
            if (intError != 0)
            {
                _optionForm.ActiveTab(1);
                _optionForm.ActiveControl = _optionForm.txtWebPortDS;
                return intError;
            }

            // Unvalidated copies follow; each combo must have a selected item or ToString on null
            // throws.
            _doorStationModel.StrDeviceType = _optionForm.cboDeviceTypeDS.SelectedItem.ToString();
            _doorStationModel.StrRebootDate = _optionForm.cboRebootDateDS.SelectedItem.ToString();
            _doorStationModel.StrVandalProofSetting = _optionForm.cboVandalProofSettingDS.SelectedItem.ToString();
            _doorStationModel.BooCheckDoorSensorSignalBeforeLock = _optionForm.chkDoorSensorSignalDS.Checked;
            _doorStationModel.BooCardReadEnable = _optionForm.chkCardReadEnableDS.Checked;
            _doorStationModel.BooACManagerAutoSnapshot = _optionForm.chkACManagerAutoSnapshotDS.Checked;
            _doorStationModel.BooTalkManagerAutoSnapshot = _optionForm.chkTalkManagerAutoSnapshotDS.Checked;
            _doorStationModel.StrDateFormat = _optionForm.cboDateFormatDS.SelectedItem.ToString();
            _doorStationModel.StrTimeFormat = _optionForm.cboTimeFormatDS.SelectedItem.ToString();
            _doorStationModel.BooNTPConfig = _optionForm.chkNTPConfigDS.Checked;
            // Stored as an index, restored by ShowDoorStationOption through SelectedIndex.
            _doorStationModel.IntTimeZoneIndex = _optionForm.cboTimeZoneDS.SelectedIndex;
            _doorStationModel.StrVideoFormatMain = _optionForm.cboVideoFormatMainDS.SelectedItem.ToString();
            // Parsed as int, then narrowed to short like the lobby frame rates.
            _doorStationModel.IntFrameRateMain = (short)int.Parse(_optionForm.cboFrameRateMainDS.SelectedItem.ToString());
            _doorStationModel.StrBitRateMain = _optionForm.cboBitRateMainDS.SelectedItem.ToString();
            _doorStationModel.StrVideoFormatExtra = _optionForm.cboVideoFormatExtraDS.SelectedItem.ToString();
            _doorStationModel.IntFrameRateExtra = (short)int.Parse(_optionForm.cboFrameRateExtraDS.SelectedItem.ToString());
            _doorStationModel.StrBitRateExtra = _optionForm.cboBitRateExtraDS.SelectedItem.ToString();
            _doorStationModel.IntBrightness = _optionForm.trkBrightnessDS.Value;
            _doorStationModel.IntContrast = _optionForm.trkContrastDS.Value;
            _doorStationModel.IntHue = _optionForm.trkHueDS.Value;
            _doorStationModel.IntSaturation = _optionForm.trkSaturationDS.Value;
            _doorStationModel.IntGainAuto = _optionForm.trkGainAutoDS.Value;
            _doorStationModel.StrSceneMode = _optionForm.cboSceneModeDS.SelectedItem.ToString();
            _doorStationModel.StrDayNightMode = _optionForm.cboDayNightModeDS.SelectedItem.ToString();
            _doorStationModel.StrBacklightMode = _optionForm.cboBackLightModeDS.SelectedItem.ToString();
            _doorStationModel.BooMirror = _optionForm.chkMirrorDS.Checked;
            _doorStationModel.BooFlip = _optionForm.chkFlipDS.Checked;
            _doorStationModel.IntMicVolume = _optionForm.trkMicVolumeDS.Value;
            _doorStationModel.IntSpeakerVolume = _optionForm.trkBeepVolumeDS.Value;

            // 0 lets BtnOK_Click continue to the room monitor.
            return 0;
        }
        /// <summary>
        /// Binds the third tab (index 2). Screensaver time must be 1 to 60 and ringing time 0 or
        /// more. The web port follows the same "80 or 1025 to 65535" rule. Combo values are copied
        /// before the project password and voice mail number are checked, so a later failure leaves
        /// those combo values already written to the model.
        /// </summary>
        private int BindDataToRoomMonitorModel()
        {
            int intError = BindNumericField(_roomMonitorModel, _optionForm.txtScreenSaverTimeRM, CMFunction.GetPropertyName(() => _roomMonitorModel.IntScreensaverTime), 1, 60, 561);
            if (intError != 0)
            {
                _optionForm.ActiveTab(2);
                _optionForm.ActiveControl = _optionForm.txtScreenSaverTimeRM;
                return intError;
            }
            // With int.MaxValue as the upper bound, only the integer format and a lower bound of 0
            // are enforced.
            intError = BindNumericField(_roomMonitorModel, _optionForm.txtRingingTime, CMFunction.GetPropertyName(() => _roomMonitorModel.IntRingingTime), 0, int.MaxValue, 562);
            if (intError != 0)
            {
                _optionForm.ActiveTab(2);
                _optionForm.ActiveControl = _optionForm.txtRingingTime;
                return intError;
            }
            intError = BindNumericField(_roomMonitorModel, _optionForm.txtWebPortRM, CMFunction.GetPropertyName(() => _roomMonitorModel.IntWebPort), 1025, 65535, 566);
            if (_optionForm.txtWebPortRM.Text == "80")
            {
                intError = 0;
                _roomMonitorModel.IntWebPort = 80;
            }
            if (intError != 0)
            {
                _optionForm.ActiveTab(2);
                _optionForm.ActiveControl = _optionForm.txtWebPortRM;
                return intError;
            }

            // These combo items are parsed back to integers, so their text must be a plain
            // integer. ShowRoomMonitorOption writes them as the ToString of the stored int, so a
            // loaded value round-trips.
            _roomMonitorModel.IntBrightness = int.Parse(_optionForm.cboBrightnessRM.SelectedItem.ToString());
            _roomMonitorModel.StrPhoneRing = _optionForm.cboPhoneRingRM.SelectedItem.ToString();
            _roomMonitorModel.IntRingVol = int.Parse(_optionForm.cboRingVolRM.SelectedItem.ToString());
            _roomMonitorModel.StrAlarmRing = _optionForm.cboAlarmRingRM.SelectedItem.ToString();
            _roomMonitorModel.IntAlarmVol = int.Parse(_optionForm.cboAlarmVolRM.SelectedItem.ToString());
            _roomMonitorModel.IntSpeakerVolume = int.Parse(_optionForm.cboSpeakerVolumeRM.SelectedItem.ToString());
            _roomMonitorModel.IntMonitorTime = int.Parse(_optionForm.cboMonitorTimeRM.SelectedItem.ToString());
            _roomMonitorModel.IntRecordTime = int.Parse(_optionForm.cboRecordTimeRM.SelectedItem.ToString());
            _roomMonitorModel.StrDNDSettings = _optionForm.cboDNDSettingRM.SelectedItem.ToString();
            _roomMonitorModel.BooTouchRing = _optionForm.chkTouchRingRM.Checked;
            _roomMonitorModel.BooAutoSnapshot = _optionForm.chkAutoCaptureRM.Checked;

            // Date and time formats are copied as the selected item's text, which
            // ShowRoomMonitorOption restores through the combo Text.
            _roomMonitorModel.StrDateFormat = _optionForm.cboDateFormatRM.SelectedItem.ToString();
            _roomMonitorModel.StrTimeFormat = _optionForm.cboTimeFormatRM.SelectedItem.ToString();

            // This room password is separate from the lobby project password and is not part of
            // the distinctness check in BtnOK_Click.
            intError = BindPasswordField(_roomMonitorModel, _optionForm.txtProjectPasswordRM, CMFunction.GetPropertyName(() => _roomMonitorModel.StrProjectPassword), 564);
            if (intError != 0)
            {
                _optionForm.ActiveTab(2);
                _optionForm.ActiveControl = _optionForm.txtProjectPasswordRM;
                return intError;
            }
            // The voice mail number is checked directly rather than through a Bind helper. The
            // text is assigned only on success, and the method returns 567 otherwise.
            if (Validator.IsValidVoiceMailNo(_optionForm.txtVoiceMailNo))
                _roomMonitorModel.StrVoiceMailNo = _optionForm.txtVoiceMailNo.Text;
            else
            {
                _optionForm.ActiveTab(2);
                _optionForm.ActiveControl = _optionForm.txtVoiceMailNo;
                return 567;
            }

            // Reached only when every room field has passed.
            return 0;
        }

        //Data Common Function
        private int BindNumericField(object model, TextBox txtNumber, string strProperty, int intMin, int intMax, int intReturnCode)
        {
            // Returns 0 after storing the value, or the caller's code with the model left
            // untouched.
            bool blnValied;

            // The format check runs first, so int.Parse below is reached only for text that
            // Validator.IsValidIntegerFormat accepted.
            blnValied = Validator.IsValidIntegerFormat(txtNumber);
            if (blnValied)
            {
                int intValue = int.Parse(txtNumber.Text);

                // The range test is delegated to Validator.IsInRange with the caller's bounds. For
                // example, the web port text "80" parses to 80 but fails against 1025 to 65535.
                blnValied = Validator.IsInRange(intValue, intMin, intMax);
                if (blnValied)
                {
                    // Sets the property by reflection. GetProperty must find a public property
                    // with exactly this name, or the chained SetValue call on null throws, and the
                    // property must accept a boxed int.
                    model.GetType().GetProperty(strProperty).SetValue(model, intValue);
                    return 0;
                }

            }
            // Reached both for bad format and for an out-of-range number; callers cannot tell
            // which from the code.
            return intReturnCode;
        }
        /// <summary>
        /// Stores the box text as-is when Validator.IsSixDigitsOrLess accepts it; otherwise returns
        /// the caller's code and leaves the model unchanged.
        /// </summary>
        private int BindPasswordField(object model, TextBox txtPassword, string strProperty, int intReturnCode)
        {
            bool blnValied;

            blnValied = Validator.IsSixDigitsOrLess(txtPassword);
            if (blnValied)
            {
                model.GetType().GetProperty(strProperty).SetValue(model, txtPassword.Text);
                return 0;
            }
            return intReturnCode;
        }

        /// <summary>
        /// Identical to BindPasswordField except that it validates with
        /// Validator.IsSixDigitstoZero. The lobby and door commands use this variant.
        /// </summary>
        private int BindPasswordField_Zero(object model, TextBox txtPassword, string strProperty, int intReturnCode)
        {
            bool blnValied;

            blnValied = Validator.IsSixDigitstoZero(txtPassword);
            if (blnValied)
            {

                model.GetType().GetProperty(strProperty).SetValue(model, txtPassword.Text);
                return 0;
            }
            return intReturnCode;
        }
        /// <summary>
        /// Accepts only when both boxes hold exactly the same text, then stores the confirm box's
        /// text by reflection. Two empty boxes also match.
        /// </summary>
        private int BindPasswordConfirmField(object model, TextBox txtPassword, TextBox txtConfirm, string strProperty, int intReturnCode)
        {
            bool blnValied;

            blnValied = txtPassword.Text.Equals(txtConfirm.Text);
            if (blnValied)
            {
                model.GetType().GetProperty(strProperty).SetValue(model, txtConfirm.Text);
                return 0;
            }

            return intReturnCode;
        }
        /// <summary>
        /// Stores the text after Validator.IsIPAddress accepts it. Unlike the other helpers, it
        /// first checks that the property exists and returns -1 if not. Callers treat -1 like any
        /// other non-zero code.
        /// </summary>
        private int BindIpAdressField(object model, TextBox txtIpAddr, string strProperty, int intReturnCode)
        {
            bool blnValied = Validator.IsIPAddress(txtIpAddr);
            if (blnValied)
            {

                if (model.GetType().GetProperty(strProperty) == null)
                {
                    return -1;
                }
                model.GetType().GetProperty(strProperty).SetValue(model, txtIpAddr.Text);
                return 0;
            }

            return intReturnCode;
        }
        /// <summary>
        /// Stores the text when Validator.IsValidTextBox accepts it, otherwise returns the caller's
        /// code.
        /// </summary>
        private int BindNormalTextField(object model, TextBox txtText, string strProperty, int intReturnCode)
        {
            bool blnValied = Validator.IsValidTextBox(txtText);
            if (blnValied)
            {
                model.GetType().GetProperty(strProperty).SetValue(model, txtText.Text);
                return 0;
            }
            return intReturnCode;
        }
        /// <summary>
        /// Reads the four model files into the instance fields using the same folder and file names
        /// that BtnOK_Click writes. A null result passes through the cast and is handled by the
        /// constructor. A file holding a different type would make the cast throw.
        /// </summary>
        private void LoadOptionData()
        {
            string strOptionFolder = Path.Combine(StartApplicationForm.strCurProjectPath, CMConstant.OPTION_FOLDER);

            _commonOptionModel = (CommonOptionModel)CMFunction.DeserializeObject(Path.Combine(strOptionFolder, "CommonOption.bin"));
            _lobbyStationModel = (LobbyStationModel)CMFunction.DeserializeObject(Path.Combine(strOptionFolder, "LobbyStationOption.bin"));
            _doorStationModel = (DoorStationModel)CMFunction.DeserializeObject(Path.Combine(strOptionFolder, "DoorStationOption.bin"));
            _roomMonitorModel = (RoomMonitorModel)CMFunction.DeserializeObject(Path.Combine(strOptionFolder, "RoomMonitorOption.bin"));
        }

        //Show Data form file Function.
        private void ShowCommonOption()
        {
            // Combo values are written as text. The calling time and recording time are shown
            // exactly as stored.
            _optionForm.cboVTHCallingTimeFromLobbyDoor.Text = _commonOptionModel.IntVTHCallingTimeFromLobbyDoor.ToString();
            // Reverses the ×60 applied when binding: a stored 180 shows as "3".
            _optionForm.cboVTHTalkingTimeWithLobbyDoor.Text = (_commonOptionModel.IntVTHTalkingTimeWithLobbyDoor / 60).ToString();
            _optionForm.cboVTHRecordingTimeByLobbyDoor.Text = _commonOptionModel.IntVTHRecordingTimeByLobbyDoor.ToString();
        }
        private void ShowLobbyStationOption()
        {
            // Fills every lobby control from the model, mirroring BindDataToLobbyStationModel
            // field for field. Each track bar's value is also copied into its label.
            _optionForm.chkLocalConfigAutoSnapshot.Checked = _lobbyStationModel.BooLocalConfigAutoSnapshot;
            _optionForm.chkLocalConfigAutoNotify.Checked = _lobbyStationModel.BooLocalConfigAutoNotify;
            _optionForm.cboDeviceType.Text = _lobbyStationModel.StrDeviceType;
            _optionForm.cboRebootDate.Text = _lobbyStationModel.StrRebootDate;
            _optionForm.cboVandalProofSetting.Text = _lobbyStationModel.StrVandalProofSetting;
            _optionForm.chkDoorSensorSignal.Checked = _lobbyStationModel.BooCheckDoorSensorSignalBeforeLock;
            _optionForm.chkCardSystem.Checked = _lobbyStationModel.BooBuildInCardSystem;
            _optionForm.chkCommonPasswordEnable.Checked = _lobbyStationModel.BooCommonPasswordEnable;
            _optionForm.chkMenacePasswordEnable.Checked = _lobbyStationModel.BooMenacePasswordEnable;
            _optionForm.chkACManagerAutoSnapshot.Checked = _lobbyStationModel.BooACManagerAutoSnapshot;
            _optionForm.chkACManagerAutoNotify.Checked = _lobbyStationModel.BooACManagerAutoNotify;
            _optionForm.chkPhoneBookEnable.Checked = _lobbyStationModel.BooPhoneBookEnable;
            _optionForm.chkTalkManagerAutoSnapshot.Checked = _lobbyStationModel.BooTalkManagerAutoSnapshot;
            _optionForm.chkTalkManagerAutoNotify.Checked = _lobbyStationModel.BooTalkManagerAutoNotify;
            _optionForm.chkReceptionMode.Checked = _lobbyStationModel.BooReceptionMode;
            _optionForm.cboDateFormat.Text = _lobbyStationModel.StrDateFormat;
            _optionForm.cboTimeFormat.Text = _lobbyStationModel.StrTimeFormat;
            _optionForm.chkNTPConfig.Checked = _lobbyStationModel.BooNTPConfig;
            _optionForm.cboVideoFormatMain.Text = _lobbyStationModel.StrVideoFormatMain;
            _optionForm.cboFrameRateMain.Text = _lobbyStationModel.IntFrameRateMain.ToString();
            // Assigning Value to a TrackBar outside its Minimum to Maximum range throws
            // ArgumentOutOfRangeException. A loaded model therefore has to hold values the bars
            // accept.
            _optionForm.trkBrightness.Value = _lobbyStationModel.IntBrightness;
            _optionForm.lblBrightness.Text = _lobbyStationModel.IntBrightness.ToString();
            _optionForm.trkContrast.Value = _lobbyStationModel.IntContrast;
            _optionForm.lblContrast.Text = _lobbyStationModel.IntContrast.ToString();
            _optionForm.trkHue.Value = _lobbyStationModel.IntHue;
            _optionForm.lblHue.Text = _lobbyStationModel.IntHue.ToString();
            _optionForm.trkSaturation.Value = _lobbyStationModel.IntSaturation;
            _optionForm.lblSaturation.Text = _lobbyStationModel.IntSaturation.ToString();
            _optionForm.trkGainAuto.Value = _lobbyStationModel.IntGainAuto;
            _optionForm.lblGainAuto.Text = _lobbyStationModel.IntGainAuto.ToString();
            _optionForm.cboSceneMode.Text = _lobbyStationModel.StrSceneMode;
            _optionForm.cboDayNightMode.Text = _lobbyStationModel.StrDayNightMode;
            _optionForm.cboBackLightMode.Text = _lobbyStationModel.StrBacklightMode;
            _optionForm.chkMirror.Checked = _lobbyStationModel.BooMirror;
            _optionForm.chkFlip.Checked = _lobbyStationModel.BooFlip;
            // The stored index is applied directly. It must be -1 or a valid item index, otherwise
            // the ComboBox throws.
            _optionForm.cboTimeZone.SelectedIndex = _lobbyStationModel.IntTimeZoneIndex;
            _optionForm.trkMicVolume.Value = _lobbyStationModel.IntMicVolume;
            _optionForm.lblMicVolume.Text = _lobbyStationModel.IntMicVolume.ToString();
            _optionForm.trkBeepVolume.Value = _lobbyStationModel.IntSpeakerVolume;
            _optionForm.lblBeepVolume.Text = _lobbyStationModel.IntSpeakerVolume.ToString();
            _optionForm.txtLightSensitivity.Text = _lobbyStationModel.IntSensitivityOfFillLight.ToString();
            _optionForm.txtUnlockRespondInterval.Text = _lobbyStationModel.IntUnlockPermissionInterval.ToString();
            _optionForm.txtUnlockPeriod.Text = _lobbyStationModel.IntUnlockSignalOutputTime.ToString();

            // Passwords and commands are shown as the raw stored text.
            _optionForm.txtOpenDoorCommand.Text = _lobbyStationModel.StrOpenDoorCommand;
            _optionForm.txtIssueCardPassword.Text = _lobbyStationModel.StrIssueCardPassword;
            _optionForm.txtProjectPassword.Text = _lobbyStationModel.StrProjectPassword;
            _optionForm.txtUnlockPassword.Text = _lobbyStationModel.StrUnlockPassword;
            _optionForm.txtMenacePassword.Text = _lobbyStationModel.StrMenacePassword;
            _optionForm.txtReceptionONDTMFConmmand.Text = _lobbyStationModel.StrReceptionONDTMFCommand;
            _optionForm.txtReceptionOFFDTMFConmmand.Text = _lobbyStationModel.StrReceptionOFFDTMFCommand;
            _optionForm.txtNTPServer.Text = _lobbyStationModel.StrNTPServer;
            _optionForm.txtSystemTimePort.Text = _lobbyStationModel.IntSystemTimePort.ToString();
            _optionForm.txtUpdatePeriod.Text = _lobbyStationModel.IntUpdatePeriod.ToString();
            _optionForm.txtNetworkConfigIPAddr.Text = _lobbyStationModel.StrNetworkConfigIPAddress;
            _optionForm.txtNetworkConfigPort.Text = _lobbyStationModel.IntNetworkConfigPort.ToString();
            _optionForm.txtNetworkConfigUsername.Text = _lobbyStationModel.StrNetworkConfigUsername;
            _optionForm.txtNetworkConfigPassword.Text = _lobbyStationModel.StrNetworkConfigPassword;
            _optionForm.cboVideoFormatExtra.Text = _lobbyStationModel.StrVideoFormatExtra;
            _optionForm.cboFrameRateExtra.Text = _lobbyStationModel.IntFrameRateExtra.ToString();
            _optionForm.cboBitRateMain.Text = _lobbyStationModel.StrBitRateMain;
            _optionForm.cboBitRateExtra.Text = _lobbyStationModel.StrBitRateExtra;
            // Shows 80 when the stored port is 80, which binds back through the exact "80"
            // exception.
            _optionForm.txtWebPort.Text = _lobbyStationModel.IntWebPort.ToString();
        }
        private void ShowDoorStationOption()
        {
            // Mirrors BindDataToDoorStationModel. The same TrackBar and SelectedIndex range rules
            // apply as on the lobby tab.
            _optionForm.cboDeviceTypeDS.Text = _doorStationModel.StrDeviceType;
            _optionForm.cboRebootDateDS.Text = _doorStationModel.StrRebootDate;
            _optionForm.cboVandalProofSettingDS.Text = _doorStationModel.StrVandalProofSetting;
            _optionForm.chkDoorSensorSignalDS.Checked = _doorStationModel.BooCheckDoorSensorSignalBeforeLock;
            _optionForm.chkCardReadEnableDS.Checked = _doorStationModel.BooCardReadEnable;
            _optionForm.chkACManagerAutoSnapshotDS.Checked = _doorStationModel.BooACManagerAutoSnapshot;
            _optionForm.chkTalkManagerAutoSnapshotDS.Checked = _doorStationModel.BooTalkManagerAutoSnapshot;
            _optionForm.cboDateFormatDS.Text = _doorStationModel.StrDateFormat;
            _optionForm.cboTimeFormatDS.Text = _doorStationModel.StrTimeFormat;
            _optionForm.chkNTPConfigDS.Checked = _doorStationModel.BooNTPConfig;
            _optionForm.cboVideoFormatMainDS.Text = _doorStationModel.StrVideoFormatMain;
            _optionForm.cboFrameRateMainDS.Text = _doorStationModel.IntFrameRateMain.ToString();
            _optionForm.cboBitRateMainDS.Text = _doorStationModel.StrBitRateMain;

            _optionForm.trkBrightnessDS.Value = _doorStationModel.IntBrightness;
            _optionForm.lblBrightnessDS.Text = _doorStationModel.IntBrightness.ToString();
            _optionForm.trkContrastDS.Value = _doorStationModel.IntContrast;
            _optionForm.lblContrastDS.Text = _doorStationModel.IntContrast.ToString();
            _optionForm.trkHueDS.Value = _doorStationModel.IntHue;
            _optionForm.lblHueDS.Text = _doorStationModel.IntHue.ToString();
            _optionForm.trkSaturationDS.Value = _doorStationModel.IntSaturation;
            _optionForm.lblSaturationDS.Text = _doorStationModel.IntSaturation.ToString();
            _optionForm.trkGainAutoDS.Value = _doorStationModel.IntGainAuto;
            _optionForm.lblGainAutoDS.Text = _doorStationModel.IntGainAuto.ToString();
            _optionForm.cboSceneModeDS.Text = _doorStationModel.StrSceneMode;
            _optionForm.cboDayNightModeDS.Text = _doorStationModel.StrDayNightMode;
            _optionForm.cboBackLightModeDS.Text = _doorStationModel.StrBacklightMode;
            _optionForm.chkMirrorDS.Checked = _doorStationModel.BooMirror;
            _optionForm.chkFlipDS.Checked = _doorStationModel.BooFlip;
            // The index must be -1 or within the door time zone combo's items.
            _optionForm.cboTimeZoneDS.SelectedIndex = _doorStationModel.IntTimeZoneIndex;
            _optionForm.trkMicVolumeDS.Value = _doorStationModel.IntMicVolume;
            _optionForm.lblMicVolumeDS.Text = _doorStationModel.IntMicVolume.ToString();
            _optionForm.trkBeepVolumeDS.Value = _doorStationModel.IntSpeakerVolume;
            _optionForm.lblBeepVolumeDS.Text = _doorStationModel.IntSpeakerVolume.ToString();
            _optionForm.txtLightSensitivityDS.Text = _doorStationModel.IntSensitivityOfFillLight.ToString();
            _optionForm.txtUnlockPermissionIntervalDS.Text = _doorStationModel.IntUnlockPermissionInterval.ToString();
            _optionForm.txtUnlockSignalOutputTimeDS.Text = _doorStationModel.IntUnlockSignalOutputTime.ToString();
            _optionForm.txtDoorOpeningCommandDS.Text = _doorStationModel.StrDoorOpeningCommand;
            _optionForm.txtNTPServerDS.Text = _doorStationModel.StrNTPServer;
            _optionForm.txtSystemTimePortDS.Text = _doorStationModel.IntSystemTimePort.ToString();
            _optionForm.txtUpdatePeriodDS.Text = _doorStationModel.IntUpdatePeriod.ToString();
            _optionForm.txtNetworkConfigIPAddrDS.Text = _doorStationModel.StrNetworkConfigIPAddress;
            _optionForm.txtNetworkConfigPortDS.Text = _doorStationModel.IntNetworkConfigPort.ToString();
            _optionForm.txtNetworkConfigUsernameDS.Text = _doorStationModel.StrNetworkConfigUsername;
            _optionForm.txtNetworkConfigPasswordDS.Text = _doorStationModel.StrNetworkConfigPassword;
            _optionForm.cboVideoFormatExtraDS.Text = _doorStationModel.StrVideoFormatExtra;
            _optionForm.cboFrameRateExtraDS.Text = _doorStationModel.IntFrameRateExtra.ToString();
            _optionForm.cboBitRateExtraDS.Text = _doorStationModel.StrBitRateExtra;
            _optionForm.txtWebPortDS.Text = _doorStationModel.IntWebPort.ToString();
        }
        /// <summary>
        /// Mirrors BindDataToRoomMonitorModel. Integer settings are written as text into the combos
        /// that the bind step parses back with int.Parse.
        /// </summary>
        private void ShowRoomMonitorOption()
        {
            _optionForm.cboBrightnessRM.Text = _roomMonitorModel.IntBrightness.ToString();
            _optionForm.cboPhoneRingRM.Text = _roomMonitorModel.StrPhoneRing;
            _optionForm.cboRingVolRM.Text = _roomMonitorModel.IntRingVol.ToString();
            _optionForm.cboAlarmRingRM.Text = _roomMonitorModel.StrAlarmRing;
            _optionForm.cboAlarmVolRM.Text = _roomMonitorModel.IntAlarmVol.ToString();
            _optionForm.cboSpeakerVolumeRM.Text = _roomMonitorModel.IntSpeakerVolume.ToString();
            _optionForm.cboMonitorTimeRM.Text = _roomMonitorModel.IntMonitorTime.ToString();
            _optionForm.cboRecordTimeRM.Text = _roomMonitorModel.IntRecordTime.ToString();
            _optionForm.cboDNDSettingRM.Text = _roomMonitorModel.StrDNDSettings;
            _optionForm.chkTouchRingRM.Checked = _roomMonitorModel.BooTouchRing;
            _optionForm.chkAutoCaptureRM.Checked = _roomMonitorModel.BooAutoSnapshot;
            _optionForm.txtScreenSaverTimeRM.Text = _roomMonitorModel.IntScreensaverTime.ToString();
            _optionForm.txtRingingTime.Text = _roomMonitorModel.IntRingingTime.ToString();
            _optionForm.txtProjectPasswordRM.Text = _roomMonitorModel.StrProjectPassword;
            _optionForm.txtWebPortRM.Text = _roomMonitorModel.IntWebPort.ToString();
            // The voice mail number is restored as text and must pass Validator.IsValidVoiceMailNo
            // again on the next OK.
            _optionForm.txtVoiceMailNo.Text = _roomMonitorModel.StrVoiceMailNo;
            _optionForm.cboDateFormatRM.Text = _roomMonitorModel.StrDateFormat;
            _optionForm.cboTimeFormatRM.Text = _roomMonitorModel.StrTimeFormat;
        }

        //Load Function
        public static void LoadOptionData(ref CommonOptionModel commonOptionModel, ref LobbyStationModel lobbyStationModel, ref DoorStationModel doorStationModel, ref RoomMonitorModel roomMonitorModel)
        {
            // Static form of the loader for callers that have no presenter. It reads the same four
            // files into the caller's variables through ref parameters.
            string strOptionFolder = Path.Combine(StartApplicationForm.strCurProjectPath, CMConstant.OPTION_FOLDER);

            commonOptionModel = (CommonOptionModel)CMFunction.DeserializeObject(Path.Combine(strOptionFolder, "CommonOption.bin"));
            lobbyStationModel = (LobbyStationModel)CMFunction.DeserializeObject(Path.Combine(strOptionFolder, "LobbyStationOption.bin"));
            doorStationModel = (DoorStationModel)CMFunction.DeserializeObject(Path.Combine(strOptionFolder, "DoorStationOption.bin"));
            roomMonitorModel = (RoomMonitorModel)CMFunction.DeserializeObject(Path.Combine(strOptionFolder, "RoomMonitorOption.bin"));

            // booLoadOptionData is true only when all four models loaded. If any file yields null,
            // it is false, while the other ref variables still hold whatever did load.
            if (commonOptionModel == null || lobbyStationModel == null || doorStationModel == null || roomMonitorModel == null )
            {
                StartApplicationForm.booLoadOptionData = false;
            }
            else
            {
                StartApplicationForm.booLoadOptionData = true;
            }
        }

        /// <summary>
        /// intUserNo is a position in LstUser and must be a valid index. The number box shows the
        /// user's stored IntNo, which need not equal that position.
        /// </summary>
        public void SetUserManagerOfLobby(int intUserNo)
        {
            UserManagerModel selectedUser = _lobbyStationModel.LstUser[intUserNo];
            _optionForm.cboNo.Text = selectedUser.IntNo.ToString();
            _optionForm.txtUserManagerUsername.Text = selectedUser.StrUsername;
            _optionForm.cboGroupname.Text = selectedUser.StrGroupname;
            _optionForm.txtUserManagerPassword.Text = selectedUser.StrPassword;
            _optionForm.txtUserManagerRemark.Text = selectedUser.StrRemark;
        }
        /// <summary>
        /// Same as SetUserManagerOfLobby but reads the door station's user list into the DS
        /// controls.
        /// </summary>
        public void SetUserManagerOfDoor(int intUserNo)
        {
            UserManagerModel selectedUser = _doorStationModel.LstUser[intUserNo];
            _optionForm.cboNoDS.Text = selectedUser.IntNo.ToString();
            _optionForm.txtUserManagerUsernameDS.Text = selectedUser.StrUsername;
            _optionForm.cboGroupnameDS.Text = selectedUser.StrGroupname;
            _optionForm.txtUserManagerPasswordDS.Text = selectedUser.StrPassword;
            _optionForm.txtUserManagerRemarkDS.Text = selectedUser.StrRemark;
        }
        /// <summary>
        /// Same as SetUserManagerOfLobby but reads the room monitor's user list into the RM
        /// controls.
        /// </summary>
        public void SetUserManagerOfRoom(int intUserNo)
        {
            UserManagerModel selectedUser = _roomMonitorModel.LstUser[intUserNo];
            _optionForm.cboNoRM.Text = selectedUser.IntNo.ToString();
            _optionForm.txtUserManagerUsernameRM.Text = selectedUser.StrUsername;
            _optionForm.cboGroupnameRM.Text = selectedUser.StrGroupname;
            _optionForm.txtUserManagerPasswordRM.Text = selectedUser.StrPassword;
            _optionForm.txtUserManagerRemarkRM.Text = selectedUser.StrRemark;
        }

        /// <summary>
        /// An empty name returns false at once, so blank names are never reported as duplicates.
        /// The entry at intUserOrder is skipped so a user is not matched against itself. For users
        /// "admin" and "guest", checking "admin" with order 0 gives false, and with order 1 gives
        /// true. Comparison is exact and case-sensitive. strNewUsername and every stored username
        /// must be non-null, or Equals throws.
        /// </summary>
        public bool IsExistingUsernameInLobby(string strNewUsername, int intUserOrder)
        {
            //Check is blank
            if (strNewUsername.Equals(string.Empty))
                return false;
            // A linear scan; the first other entry with the same name ends the search with true.
            for (int i = 0; i < _lobbyStationModel.LstUser.Count; i++)
            {
                //When i value is not same intUserOrder, compare user name.
                if (i != intUserOrder)
                    if (_lobbyStationModel.LstUser[i].StrUsername.Equals(strNewUsername))
                        return true;
            }
            // No other entry matched, so the name is free for the user at intUserOrder.
            return false;
        }
        /// <summary>
        /// Same duplicate rule as IsExistingUsernameInLobby, applied to the door station's user
        /// list.
        /// </summary>
        public bool IsExistingUsernameInDoor(string strNewUsername, int intUserOrder)
        {
            //Check is blank
            if (strNewUsername.Equals(string.Empty))
                return false;
            for (int i = 0; i < _doorStationModel.LstUser.Count; i++)
            {
                //When i value is not same intUserOrder, compare user name.
                if (i != intUserOrder)
                    if (_doorStationModel.LstUser[i].StrUsername.Equals(strNewUsername))
                        return true;
            }
            return false;
        }
        /// <summary>
        /// Same duplicate rule as IsExistingUsernameInLobby, applied to the room monitor's user
        /// list.
        /// </summary>
        public bool IsExistingUsernameInRoom(string strNewUsername, int intUserOrder)
        {
            //Check is blank
            if (strNewUsername.Equals(string.Empty))
                return false;
            for (int i = 0; i < _roomMonitorModel.LstUser.Count; i++)
            {
                //When i value is not same intUserOrder, compare user name.
                if (i != intUserOrder)
                    if (_roomMonitorModel.LstUser[i].StrUsername.Equals(strNewUsername))
                        return true;
            }
            return false;
        }
    }
}
