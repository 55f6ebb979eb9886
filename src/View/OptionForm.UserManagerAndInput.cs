/*
 * Handles the option form's OK and Cancel buttons, the user-manager editors for the lobby, door
 * and room-monitor models, and digit-only key filtering for numeric text boxes. Each of the three
 * user lists is picked through a number combo box filled with 1 to 17. Changing that combo asks
 * the presenter to load the chosen slot. The group, username, password and remark controls then
 * write their text straight into the presenter's model at the combo's selected index. Usernames
 * are checked for duplicates in the same list before they are stored. All numeric fields share
 * CheckIsDigital, which lets through only digit keys and backspace.
 */
using System;
using System.Windows.Forms;
using PCtool.Common;
using PCtool.Model;
using PCtool.Present;

namespace PCtool.View
{
    public partial class OptionForm : Form
    {
        #region The user method.
        /// <summary>
        /// Click the "btnOK" event.
        /// </summary>
        public void btnOk_Click(object sender, EventArgs e)
        {
            // The presenter runs the OK action and returns a result code. HandleResult is only
            // called when sender is not null, so calling this method in code with a null sender
            // saves without showing any result message.
            int intReturnValue = _optionFormPresent.BtnOK_Click();
            if (sender != null)
            {
                CMFunction.HandleResult(intReturnValue, string.Empty);
            }
            // The start form's static flag is set whenever the presenter returns 1002, whether or
            // not the result was shown above.
            if (intReturnValue == 1002)
            {
                //Set the flag to load option data.
                StartApplicationForm.booLoadOptionData = true;
            }
        }

        /// <summary>
        /// Click the "btnCancel" event.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing does not roll anything back: values the Leave and SelectedIndexChanged
            // handlers have already written into the models stay there.
            this.Close();
        }

        /// <summary>
        /// Create user manager" for lobby.
        /// </summary>
        private void CreateNoComboBoxOfUserManager()
        {
            // Adds the integers 1 through 17 to each of the three number combos, so SelectedIndex
            // 0..16 matches item value 1..17. That count is why IsValidUserOrder stops at 16.
            for (int intIndex = 1; intIndex <= 17; intIndex++)
            {
                cboNo.Items.Add(intIndex);
                cboNoDS.Items.Add(intIndex);
                cboNoRM.Items.Add(intIndex);
            }
        }

        /// <summary>
        /// Change the event "cboNo_SelectedIndexChanged".
        /// </summary>
        private void cboNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index, not the item value, is passed on, so choosing item 1 sends 0. It is
            // passed without the range check the other handlers use.
            int intUserOrder = cboNo.SelectedIndex;
            _optionFormPresent.SetUserManagerOfLobby(intUserOrder);
        }

        /// <summary>
        /// Change the event "cboGroupname_SelectedIndexChanged".
        /// </summary>
        private void cboGroupname_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The slot comes from cboNo, not from the group combo. With no number chosen,
            // SelectedIndex is -1 and the change is ignored.
            int intUserOrder = cboNo.SelectedIndex;
            if (!IsValidUserOrder(intUserOrder))
            {
                return;
            }
            // Indexes LstUser by the slot, so the lobby list must hold an entry for every index
            // from 0 to 16 that the check lets through.
            _optionFormPresent._lobbyStationModel.LstUser[intUserOrder].StrGroupname = cboGroupname.Text;
        }

        /// <summary>
        /// Leave the event "txtUserManagerUsername_Leave".
        /// </summary>
        private void txtUserManagerUsername_Leave(object sender, EventArgs e)
        {
            int intUserOrder = cboNo.SelectedIndex;
            if (!IsValidUserOrder(intUserOrder))
            {
                return;
            }
            // The slot is passed along with the text so the presenter can compare the name against
            // the lobby list for this slot.
            if (_optionFormPresent.IsExistingUsernameInLobby(txtUserManagerUsername.Text, intUserOrder))
            {
                // On a duplicate, result 526 is shown and the box is cleared. The model keeps
                // whatever username the slot had before, because the store below is skipped.
                CMFunction.HandleResult(526, string.Empty);
                txtUserManagerUsername.Text = string.Empty;
                // Brings the lobby tab to the front before focus returns to the username box, so
                // the user sees where to retype. The door editor uses tab 1 and the room editor
                // uses tab 2.
                ActiveTab(0);
                ActiveControl = txtUserManagerUsername;
            }
            else
            {
                // The username is stored only after it passes the duplicate check.
                _optionFormPresent._lobbyStationModel.LstUser[intUserOrder].StrUsername = txtUserManagerUsername.Text;
            }
        }

        /// <summary>
        /// Leave the event "txtUserManagerPassword_Leave".
        /// </summary>
        private void txtUserManagerPassword_Leave(object sender, EventArgs e)
        {
            int intUserOrder = cboNo.SelectedIndex;
            if (!IsValidUserOrder(intUserOrder))
            {
                return;
            }
            // Passwords are stored as typed, with no duplicate or format check.
            _optionFormPresent._lobbyStationModel.LstUser[intUserOrder].StrPassword = txtUserManagerPassword.Text;
        }

        /// <summary>
        /// Leave the event "txtUserManagerRemark_Leave".
        /// </summary>
        private void txtUserManagerRemark_Leave(object sender, EventArgs e)
        {
            int intUserOrder = cboNo.SelectedIndex;
            if (!IsValidUserOrder(intUserOrder))
            {
                return;
            }
            // Remarks are stored unchecked, like passwords. The write happens on Leave, so text
            // typed but not yet left is not in the model.
            _optionFormPresent._lobbyStationModel.LstUser[intUserOrder].StrRemark = txtUserManagerRemark.Text;
        }

        /// <summary>
        /// Check the user order is valid.
        /// </summary>
        private bool IsValidUserOrder(int intUserOrder)
        {
            // Accepts 0 to 16, the 17 slots the number combos hold. For example, -1 for no
            // selection or 17 would both return false and make the calling handler do nothing.
            return 0 <= intUserOrder && intUserOrder <= 16;
        }

        /// <summary>
        /// Change the event "cboNoDS_SelectedIndexChanged".
        /// </summary>
        private void cboNoDS_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same as the lobby version but for the door list: selecting item 5 passes index 4 to
            // SetUserManagerOfDoor.
            int intUserOrder = cboNoDS.SelectedIndex;
            _optionFormPresent.SetUserManagerOfDoor(intUserOrder);
        }

        /// <summary>
        /// Change the event "cboGroupnameDS_SelectedIndexChanged".
        /// </summary>
        private void cboGroupnameDS_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The door editors all read the slot from cboNoDS and write into _doorStationModel.
            int intUserOrder = cboNoDS.SelectedIndex;
            if (!IsValidUserOrder(intUserOrder))
            {
                return;
            }
            _optionFormPresent._doorStationModel.LstUser[intUserOrder].StrGroupname = cboGroupnameDS.Text;
        }

        /// <summary>
        /// Leave the event "txtUserManagerUsernameDS_Leave".
        /// </summary>
        private void txtUserManagerUsernameDS_Leave(object sender, EventArgs e)
        {
            int intUserOrder = cboNoDS.SelectedIndex;
            if (!IsValidUserOrder(intUserOrder))
            {
                return;
            }
            // The duplicate check for the door list. It runs only against door users, so the same
            // name may still exist in the lobby or room lists.
            if (_optionFormPresent.IsExistingUsernameInDoor(txtUserManagerUsernameDS.Text, intUserOrder))
            {
                // The door duplicate uses result 550 and tab 1. As in the lobby case, the model
                // keeps its previous username.
                CMFunction.HandleResult(550, string.Empty);
                txtUserManagerUsernameDS.Text = string.Empty;
                ActiveTab(1);
                ActiveControl = txtUserManagerUsernameDS;
            }
            else
            {
                _optionFormPresent._doorStationModel.LstUser[intUserOrder].StrUsername = txtUserManagerUsernameDS.Text;
            }
        }

        /// <summary>
        /// Leave the event "txtUserManagerPasswordDS_Leave".
        /// </summary>
        private void txtUserManagerPasswordDS_Leave(object sender, EventArgs e)
        {
            int intUserOrder = cboNoDS.SelectedIndex;
            if (!IsValidUserOrder(intUserOrder))
            {
                return;
            }
            // The password is written unchecked into the door model at the selected slot.
            _optionFormPresent._doorStationModel.LstUser[intUserOrder].StrPassword = txtUserManagerPasswordDS.Text;
        }

        /// <summary>
        /// Leave the event "txtUserManagerRemarkDS_Leave".
        /// </summary>
        private void txtUserManagerRemarkDS_Leave(object sender, EventArgs e)
        {
            int intUserOrder = cboNoDS.SelectedIndex;
            if (!IsValidUserOrder(intUserOrder))
            {
                return;
            }
            // The remark is written on Leave into the door model at the selected slot.
            _optionFormPresent._doorStationModel.LstUser[intUserOrder].StrRemark = txtUserManagerRemarkDS.Text;
        }

        /// <summary>
        /// Change the event "cboNoRM_SelectedIndexChanged".
        /// </summary>
        private void cboNoRM_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Room-monitor counterpart: the zero-based index of cboNoRM goes to
            // SetUserManagerOfRoom.
            int intUserOrder = cboNoRM.SelectedIndex;
            _optionFormPresent.SetUserManagerOfRoom(intUserOrder);
        }

        /// <summary>
        /// Change the event "cboGroupnameRM_SelectedIndexChanged".
        /// </summary>
        private void cboGroupnameRM_SelectedIndexChanged(object sender, EventArgs e)
        {
            int intUserOrder = cboNoRM.SelectedIndex;
            if (!IsValidUserOrder(intUserOrder))
            {
                return;
            }
            // The room editors all read the slot from cboNoRM and write into _roomMonitorModel.
            _optionFormPresent._roomMonitorModel.LstUser[intUserOrder].StrGroupname = cboGroupnameRM.Text;
        }

        /// <summary>
        /// Leave the event "txtUserManagerUsernameRM_Leave".
        /// </summary>
        private void txtUserManagerUsernameRM_Leave(object sender, EventArgs e)
        {
            int intUserOrder = cboNoRM.SelectedIndex;
            if (!IsValidUserOrder(intUserOrder))
            {
                return;
            }
            // Usernames are checked only against the room-monitor list.
            if (_optionFormPresent.IsExistingUsernameInRoom(txtUserManagerUsernameRM.Text, intUserOrder))
            {
                // The room duplicate uses result 563 and tab 2. The text is cleared and the model
                // is left unchanged.
                CMFunction.HandleResult(563, string.Empty);
                txtUserManagerUsernameRM.Text = string.Empty;
                ActiveTab(2);
                ActiveControl = txtUserManagerUsernameRM;
            }
            else
            {
                _optionFormPresent._roomMonitorModel.LstUser[intUserOrder].StrUsername = txtUserManagerUsernameRM.Text;
            }
        }

        /// <summary>
        /// Leave the event "txtUserManagerPasswordRM_Leave".
        /// </summary>
        private void txtUserManagerPasswordRM_Leave(object sender, EventArgs e)
        {
            int intUserOrder = cboNoRM.SelectedIndex;
            if (!IsValidUserOrder(intUserOrder))
            {
                return;
            }
            // The password is written into the room model with no check.
            _optionFormPresent._roomMonitorModel.LstUser[intUserOrder].StrPassword = txtUserManagerPasswordRM.Text;
        }

        /// <summary>
        /// Leave the event "txtUserManagerRemarkRM_Leave".
        /// </summary>
        private void txtUserManagerRemarkRM_Leave(object sender, EventArgs e)
        {
            int intUserOrder = cboNoRM.SelectedIndex;
            if (!IsValidUserOrder(intUserOrder))
            {
                return;
            }
            // The remark is written into the room model at the selected slot.
            _optionFormPresent._roomMonitorModel.LstUser[intUserOrder].StrRemark = txtUserManagerRemarkRM.Text;
        }

        /// <summary>
        /// Shared KeyPress filter: setting Handled to true drops the keystroke before it reaches
        /// the text box.
        /// </summary>
        private void CheckIsDigital(object sender, KeyPressEventArgs e)
        {
            // Char.IsDigit accepts any Unicode decimal digit, not only ASCII 0 to 9.
            if (!Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
            // Character 8 is backspace. It fails IsDigit and is marked handled above, so this
            // second test turns it back on. Trace: 'a' is dropped, '5' passes, and backspace is
            // first blocked, then allowed.
            if (e.KeyChar == 8)
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Each of the following handlers only delegates to CheckIsDigital. No length or range
        /// limit is applied to any field here.
        /// </summary>
        private void txtLightSensitivity_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckIsDigital(sender, e);
        }

        private void txtUnlockRespondInterval_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckIsDigital(sender, e);
        }

        private void txtUnlockPeriod_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckIsDigital(sender, e);
        }

        private void txtDoorSensorCheckTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckIsDigital(sender, e);
        }

        private void txtOpenDoorCommand_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckIsDigital(sender, e);
        }

        /// <summary>
        /// Password fields go through the same digit filter, so they accept numeric input only.
        /// </summary>
        private void txtIssueCardPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckIsDigital(sender, e);
        }

        private void txtProjectPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckIsDigital(sender, e);
        }

        private void txtUnlockPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckIsDigital(sender, e);
        }

        private void txtMenacePassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckIsDigital(sender, e);
        }

        /// <summary>
        /// The DTMF command boxes also accept digits only, so key characters other than digits
        /// cannot be typed into them.
        /// </summary>
        private void txtReceptionONDTMFConmmand_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckIsDigital(sender, e);
        }

        private void txtReceptionOFFDTMFConmmand_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckIsDigital(sender, e);
        }

        private void txtSystemTimePort_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckIsDigital(sender, e);
        }

        private void txtUpdatePeriod_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckIsDigital(sender, e);
        }

        private void txtNetworkConfigPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckIsDigital(sender, e);
        }

        private void txtLightSensitivityDS_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckIsDigital(sender, e);
        }

        private void txtUnlockRespondIntervalDS_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckIsDigital(sender, e);
        }

        private void txtUnlockPeriodDS_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckIsDigital(sender, e);
        }

        private void txtDoorSensorCheckTimeDS_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckIsDigital(sender, e);
        }

        private void txtOpenDoorCommandDS_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckIsDigital(sender, e);
        }

        private void txtNetworkConfigPortDS_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckIsDigital(sender, e);
        }

        /// <summary>
        /// The room-monitor fields use the same filter as the lobby and door fields.
        /// </summary>
        private void txtUserRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckIsDigital(sender, e);
        }

        private void txtArmDisarmRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckIsDigital(sender, e);
        }

        private void txtAntiHijackRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckIsDigital(sender, e);
        }

        private void txtScreenSaverTimeRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckIsDigital(sender, e);
        }

        private void txtRingingTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckIsDigital(sender, e);
        }

        private void txtUpdatePeriodDS_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckIsDigital(sender, e);
        }

        /// <summary>
        /// This is the last field bound to the shared digit filter.
        /// </summary>
        private void txtSystemTimePortDS_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckIsDigital(sender, e);
        }
        #endregion

        /// <summary>
        /// The designer container is disposed only on an explicit Dispose, not from a finalizer,
        /// and only if it was created. The base call always runs, so the form's own handles are
        /// released either way.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
