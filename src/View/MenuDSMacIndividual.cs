/*
 * A dialog for entering the MAC address of one door station, working on a row of a door station
 * grid that belongs to the calling form. The constructor takes that grid, the presenter and the
 * device lists, and LoadDataToView copies the room ID and current MAC from the selected row into
 * the text boxes. Registration saves through the presenter. A device on the common equipment list
 * is saved for every building, and any other device for the current building only. The matching
 * grid cells and progress counts are then updated and a SaveMAC notice is shown. Back and Next
 * step through the grid rows and close the dialog past either end.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PCtool.Model;
using PCtool.Present;
using System.Drawing;
using PCtool.Common;

namespace PCtool.View
{
    public partial class MenuDSMacIndividual : Form
    {
        #region variables
        /// <summary>
        /// The caller's door station grid; its current cell decides which row is edited, and saved
        /// MACs are written back into it.
        /// </summary>
        private DataGridView _dvgDoorStation;
        private MenuMacSettingPresent _menuMacSettingPresent;
        private List<List<List<DetailDeviceSettingModel>>> _lstRoomDevices;
        /// <summary>
        /// Only its Count is read here, as the number of buildings a common device is saved to.
        /// </summary>
        private List<List<LobbyDoorSettingModel>> _lstDoorDevices;
        /// <summary>
        /// Set by LoadDataToView; while it is null, Registration does nothing.
        /// </summary>
        private DataGridViewCell _dvcCell;
        /// <summary>
        /// Building used when the device is not on the common equipment list.
        /// </summary>
        private int _intBuildingIndex;
        /// <summary>
        /// This variable is to keep the location index of current row
        /// </summary>
        private int _intRow;
        /// <summary>
        /// True while the loaded cell held the "Input MAC" placeholder or loading stopped early; a
        /// successful save then adds one to the progress count.
        /// </summary>
        private bool _isCreateNewMAC;
        /// <summary>
        /// Set by a successful save so Back and Next skip the unsaved-change warning; each move
        /// resets it.
        /// </summary>
        private bool _isRegistration;
        /// <summary>
        /// MAC text as loaded, compared against the current text to decide whether to warn.
        /// </summary>
        private string _strPreMAC;

        private const string MacDefaultAddress = "00:00:00:00:00:00";

        protected override CreateParams CreateParams
        {
            get
            {
                //Use CreateParams to fix flickering issue
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        #endregion

        #region constructor
        /// <summary>
        /// If the grid has no current cell, _intRow stays 0 and LoadDataToView returns early,
        /// leaving the text boxes as the designer set them.
        /// </summary>
        public MenuDSMacIndividual(int intBuildingIndex, DataGridView dvgDoorStation, MenuMacSettingPresent menuMacSettingPresent, List<List<List<DetailDeviceSettingModel>>> lstRoomDevices, List<List<LobbyDoorSettingModel>> lstDoorDevices)
        {
            InitializeComponent();
            Location = new Point(542, 280);
            // Whenever the MAC box loses focus it takes focus back and selects its text.
            txtMacAddr.LostFocus += new EventHandler(txtMacAddr_LostFocus);
            _dvgDoorStation = dvgDoorStation;
            _menuMacSettingPresent = menuMacSettingPresent;
            _lstRoomDevices = lstRoomDevices;
            _lstDoorDevices = lstDoorDevices;
            _intBuildingIndex = intBuildingIndex;

            if (_dvgDoorStation.CurrentCell != null)
            {
                _intRow = _dvgDoorStation.CurrentCell.RowIndex;
            }
            LoadDataToView(_intRow);
            _isRegistration = false;
        }
        #endregion

        #region utilities method
        private void txtMacAddr_LostFocus(object sender, EventArgs e)
        {
            txtMacAddr.Focus();
            txtMacAddr.SelectAll();
        }

        /// <summary>
        /// The row read is the field _intRow, which every caller has already set. Column 1 holds
        /// the room ID. An early return keeps the previous text and _strPreMAC.
        /// </summary>
        private void LoadDataToView(int intRow)
        {
            _isCreateNewMAC = true;
            if (_dvgDoorStation.CurrentCell == null || _dvgDoorStation.CurrentCell.Value == null)
                return;
            _dvcCell = _dvgDoorStation.CurrentCell;

            #region Getting the Room ID
            if (_dvgDoorStation.Rows[_intRow].Cells[1] == null || _dvgDoorStation.Rows[_intRow].Cells[1].Value == null)
                return;
            txtRoomID.Text = _dvgDoorStation.Rows[_intRow].Cells[1].Value.ToString();
            #endregion

            if (_dvgDoorStation.CurrentCell == null || _dvgDoorStation.CurrentCell.Value == null)
                return;
            // "Input MAC" yields the default address with _isCreateNewMAC still true;
            // "AA:BB:CC:DD:EE:FF" is copied as-is and the flag becomes false.
            if (_dvgDoorStation.CurrentCell.Value.Equals("Input MAC"))
            {
                txtMacAddr.Text = MacDefaultAddress;
            }
            else
            {
                #region Getting the Mac Address
                if (_dvgDoorStation.CurrentCell != null && _dvgDoorStation.CurrentCell.Value != null)
                {
                    txtMacAddr.Text = _dvgDoorStation.CurrentCell.Value.ToString();
                    _isCreateNewMAC = false;
                }
                else
                {
                    txtMacAddr.Text = MacDefaultAddress;
                }
                #endregion
            }
            // The baseline for the unsaved-change check in Back and Next.
            _strPreMAC = txtMacAddr.Text;
        }
        #endregion

        #region event methods
 
        /// <summary>
        /// The device name comes from the column just left of the selected MAC cell.
        /// </summary>
        private void btnRegistration_Click(object sender, EventArgs e)
        {
            if (_dvcCell == null)
                return;
            int intRes = -1;
            string deviceName = string.Empty;
            bool isExistInCommonList = false;
            List<DataGridViewCell> lstDvc = new List<DataGridViewCell>();
            //Get the name of device
            if (_dvgDoorStation.Rows[_dvcCell.RowIndex].Cells[_dvcCell.ColumnIndex - 1] != null && _dvgDoorStation.Rows[_dvcCell.RowIndex].Cells[_dvcCell.ColumnIndex - 1].Value != null)
            {
                deviceName = _dvgDoorStation.Rows[_dvcCell.RowIndex].Cells[_dvcCell.ColumnIndex - 1].Value.ToString();
            }
            //Check whether the device is in the common equipment list
            foreach (var model in MenuMacSettingPresent.lstEquipCommon)
            {
                // The match is the concatenation, so a model with terminal "X" and name "Y"
                // matches only a device named "XY".
                if (!string.IsNullOrEmpty(deviceName) && deviceName.Equals(model.StrTerminal + model.StrName))
                {
                    isExistInCommonList = true;
                    break;
                }
            }
            //Save MAC for every building
            if (isExistInCommonList)
            {
                // Buildings are saved in order and the loop stops at the first failure. The
                // failure is reported, and the buildings before it keep the new MAC.
                for (int i = 0; i < _lstDoorDevices.Count; i++)
                {
                    // Every building is saved under the same device name with the MAC upper-cased,
                    // so "aa:bb:cc:dd:ee:ff" is stored as "AA:BB:CC:DD:EE:FF". 1004 is the success
                    // code.
                    intRes = _menuMacSettingPresent.SaveDSMacAddress(i, _dvgDoorStation.Rows[_dvcCell.RowIndex].Cells[_dvcCell.ColumnIndex - 1].Value.ToString(), txtMacAddr.Text.ToUpper());
                    if (intRes != 1004)
                    {
                        CMFunction.HandleResult(intRes, string.Empty);
                    }
                    if (intRes == 1004)
                    {
                        #region add data to DataGirdView
                        // In building i's grid, every row whose name column equals this device's
                        // name gets the new MAC and joins the list shown in the notice.
                        foreach (DataGridViewRow row in MenuMacSetting.lstMenuMacControl[i].dgvDoorStation.Rows)
                        {
                            if (row.Cells[_dvcCell.ColumnIndex - 1].Value != null && row.Cells[_dvcCell.ColumnIndex - 1].Value.ToString().Equals(_dvgDoorStation.Rows[_dvcCell.RowIndex].Cells[_dvcCell.ColumnIndex - 1].Value.ToString()))
                            {
                                row.Cells[_dvcCell.ColumnIndex].Value = txtMacAddr.Text.ToUpper();
                                lstDvc.Add(row.Cells[_dvcCell.ColumnIndex]);
                            }
                        }
                        #endregion

                        #region count setting MAC progress
                        if (_isCreateNewMAC)
                        {
                            // Slot 1 of each building's progress entry goes up by one per
                            // building, and only for a newly created MAC.
                            var temp = MenuMacSettingPresent.lstSettingMacProgress[i];
                            MenuMacSettingPresent.lstSettingMacProgress[i][1] = temp[1] + 1;
                        }
                        #endregion
                    }
                    //If save MAC is error then break
                    else
                        break;
                }
            }
            //Otherwise save MAC for the current building and the cell
            else
            {
                // With an empty name cell, no save runs, intRes stays -1 and that value goes to
                // HandleResult.
                if (_dvgDoorStation.Rows[_dvcCell.RowIndex].Cells[_dvcCell.ColumnIndex - 1] != null && _dvgDoorStation.Rows[_dvcCell.RowIndex].Cells[_dvcCell.ColumnIndex - 1].Value != null)
                {
                    intRes = _menuMacSettingPresent.SaveDSMacAddress(_intBuildingIndex, _dvgDoorStation.Rows[_dvcCell.RowIndex].Cells[_dvcCell.ColumnIndex - 1].Value.ToString(), txtMacAddr.Text.ToUpper());
                }
                if (intRes == 1004)
                {
                    _dvcCell.Value = txtMacAddr.Text.ToUpper();

                    #region count setting MAC progress
                    if (_isCreateNewMAC)
                    {
                        var temp = MenuMacSettingPresent.lstSettingMacProgress[_intBuildingIndex];
                        MenuMacSettingPresent.lstSettingMacProgress[_intBuildingIndex][1] = temp[1] + 1;
                    }
                    #endregion

                    lstDvc.Add(_dvcCell);
                }
                else
                {
                    CMFunction.HandleResult(intRes, string.Empty);
                }
            }
            // intRes holds the result of the last save attempted, so the notice and progress
            // update run only if that save returned 1004.
            if (intRes == 1004)//Successful
            {
                #region Mark as registered
                _isRegistration = true;
                _menuMacSettingPresent.UpdateSettingMacProgress();
                #endregion

                #region Open Notice Dialog
                // The notice lists every grid cell that received the new MAC.
                SaveMAC saveMAC = new SaveMAC(MenuMacSettingPresent.booShowDescription, lstDvc, txtMacAddr.Text.ToUpper());
                saveMAC.ShowDialog();
                #endregion

                // Cleared so that registering again on the same row does not count it twice.
                _isCreateNewMAC = false;

                // When the notice leaves booWritten set, the dialog moves on as if Next were
                // pressed; _isRegistration is true by then, so no warning appears. The flag is
                // then cleared.
                if (MenuMacSettingPresent.booWritten == true)
                {
                    btnNext_Click(null, null);
                    MenuMacSettingPresent.booWritten = false;
                }
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            string _strCurMAC = txtMacAddr.Text;
            // The warning appears only if nothing was registered for this row and the text differs
            // from what was loaded.
            if (!_isRegistration && _strCurMAC != _strPreMAC)
            {
                DialogResult dialogResult = MessageBox.Show("Continue without REGISTRATION?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dialogResult == DialogResult.No)
                    return;
            }
            _isRegistration = false;
            // Example: with RowCount 5 and _intRow 4, 5 < 5 fails and the dialog closes instead of
            // moving.
            if (_intRow + 1 < _dvgDoorStation.RowCount)
            {
                _intRow++;
                // The caller's grid is scrolled so that the new row is visible.
                _menuMacSettingPresent.MoveVerticalScrollDS(_intRow);
                //Select own door station column when Door Station has changed
                _dvgDoorStation.CurrentCell = _dvgDoorStation.Rows[_intRow].Cells[2];
                LoadDataToView(_intRow);
            }
            else
            {
                Close();
            }
            txtMacAddr.Focus();
            txtMacAddr.SelectAll();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            string _strCurMAC = txtMacAddr.Text;
            if (!_isRegistration && _strCurMAC != _strPreMAC)
            {
                DialogResult dialogResult = MessageBox.Show("Continue without REGISTRATION?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dialogResult == DialogResult.No)
                    return;
            }
            _isRegistration = false;
            // Mirrors Next: at row 0 the dialog closes; otherwise it moves up one row, selects
            // column 2 and reloads.
            if (_intRow - 1 >= 0)
            {
                _intRow--;
                _menuMacSettingPresent.MoveVerticalScrollDS(_intRow);
                //Select own door station column when Door Station has changed
                _dvgDoorStation.CurrentCell = _dvgDoorStation.Rows[_intRow].Cells[2];
                LoadDataToView(_intRow);
            }
            else
            {
                Close();
            }
            txtMacAddr.Focus();
            txtMacAddr.SelectAll();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MenuDSMacIndividual_Shown(object sender, EventArgs e)
        {
            txtMacAddr.Focus();
            txtMacAddr.SelectAll();
        }

        private void txtMacAddr_KeyUp(object sender, KeyEventArgs e)
        {
            // Do nothing
        }

        private void txtMacAddr_KeyDown(object sender, KeyEventArgs e)
        {
            // Do nothing
        }
        #endregion
    }
}
