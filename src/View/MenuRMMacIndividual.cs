using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PCtool.Model;
using PCtool.Present;

namespace PCtool.View
{
    /// <summary>
    /// Registers the MAC of one room monitor, the room-monitor twin of MenuDSMacIndividual.
    /// Grid columns 2 to 6 are monitor slots 0 to 4; a blank cell is a monitor that is not used.
    /// </summary>
    public partial class MenuRMMacIndividual : Form
    {
        #region variables
        private DataGridView _dvgRoomMonitor;
        private MenuMacSettingPresent _menuMacSettingPresent;
        private DataGridViewCell _dvcCell;
        private int _intBuildingIndex;
        private bool _isCreateNewMAC;
        private bool _isRegistration;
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
        /// Starts at the grid's current cell. The room list is not needed here: the presenter
        /// holds it and saves through SaveRoomMacAddress.
        /// </summary>
        public MenuRMMacIndividual(int intBuildingIndex, DataGridView dvgRoomMonitor, MenuMacSettingPresent menuMacSettingPresent, List<List<List<DetailDeviceSettingModel>>> lstRoomDevices)
        {
            InitializeComponent();
            // Focus is forced back into the MAC box whenever it is lost, so typed input always
            // lands there.
            txtMacAddr.LostFocus += new EventHandler(txtMacAddr_LostFocus);
            _dvgRoomMonitor = dvgRoomMonitor;
            _menuMacSettingPresent = menuMacSettingPresent;
            _intBuildingIndex = intBuildingIndex;
            LoadDataToView();
        }
        #endregion

        #region utilities method
        private void txtMacAddr_LostFocus(object sender, EventArgs e)
        {
            txtMacAddr.Focus();
            txtMacAddr.SelectAll();
        }

        /// <summary>
        /// Fills the dialog for the current cell. "Input MAC" means no address is stored yet: the
        /// default address is shown and a save counts as a new MAC.
        /// </summary>
        private void LoadDataToView()
        {
            _isCreateNewMAC = true;
            _dvcCell = _dvgRoomMonitor.CurrentCell;
            if (_dvcCell == null || _dvcCell.Value == null)
                return;
            txtRoomID.Text = Convert.ToString(_dvgRoomMonitor.Rows[_dvcCell.RowIndex].Cells[1].Value);
            txtDeviceID.Text = _dvgRoomMonitor.Columns[_dvcCell.ColumnIndex].HeaderText;
            if (_dvcCell.Value.Equals("Input MAC"))
            {
                txtMacAddr.Text = MacDefaultAddress;
            }
            else
            {
                txtMacAddr.Text = _dvcCell.Value.ToString();
                _isCreateNewMAC = false;
            }
            // Remembers the text as loaded, so Next and Back can tell whether the user edited it
            // without registering.
            _strPreMAC = txtMacAddr.Text;
        }

        /// <summary>
        /// Moves to the next (step 1) or previous (step -1) used monitor cell, row by row. Past
        /// either end the dialog closes rather than wrapping.
        /// </summary>
        private void MoveToMonitor(int intStep)
        {
            if (!_isRegistration && txtMacAddr.Text != _strPreMAC)
            {
                DialogResult dialogResult = MessageBox.Show("Continue without REGISTRATION?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dialogResult == DialogResult.No)
                    return;
            }
            _isRegistration = false;
            if (_dvcCell == null)
            {
                Close();
                return;
            }
            int intRow = _dvcCell.RowIndex;
            int intColumn = _dvcCell.ColumnIndex;
            do
            {
                intColumn += intStep;
                if (intColumn >= _dvgRoomMonitor.ColumnCount)
                {
                    intColumn = 2;
                    intRow++;
                }
                else if (intColumn < 2)
                {
                    intColumn = _dvgRoomMonitor.ColumnCount - 1;
                    intRow--;
                }
            }
            while (intRow >= 0 && intRow < _dvgRoomMonitor.RowCount && string.IsNullOrEmpty(Convert.ToString(_dvgRoomMonitor.Rows[intRow].Cells[intColumn].Value)));
            if (intRow < 0 || intRow >= _dvgRoomMonitor.RowCount)
            {
                Close();
                return;
            }
            _menuMacSettingPresent.MoveVerticalScroll(intRow);
            _dvgRoomMonitor.CurrentCell = _dvgRoomMonitor.Rows[intRow].Cells[intColumn];
            LoadDataToView();
            txtMacAddr.Focus();
            txtMacAddr.SelectAll();
        }
        #endregion

        #region event methods
        /// <summary>
        /// Saves the MAC into the room's monitor slot. The presenter shows any error itself and
        /// then returns -1.
        /// </summary>
        private void btnRegistration_Click(object sender, EventArgs e)
        {
            if (_dvcCell == null)
                return;
            string strMacAddress = txtMacAddr.Text.ToUpper();
            if (_menuMacSettingPresent.SaveRoomMacAddress(_intBuildingIndex, txtRoomID.Text, _dvcCell.ColumnIndex - 2, strMacAddress) != 0)
                return;
            _dvcCell.Value = strMacAddress;

            #region count setting MAC progress
            // Slot 0 of the building's progress counts room monitors. Editing an existing MAC
            // leaves it unchanged.
            if (_isCreateNewMAC)
            {
                MenuMacSettingPresent.lstSettingMacProgress[_intBuildingIndex][0]++;
            }
            #endregion

            _isRegistration = true;
            _menuMacSettingPresent.UpdateSettingMacProgress();
            SaveMAC saveMAC = new SaveMAC(MenuMacSettingPresent.booShowDescription, new List<DataGridViewCell> { _dvcCell }, strMacAddress);
            saveMAC.ShowDialog();
            _isCreateNewMAC = false;

            if (MenuMacSettingPresent.booWritten == true)
            {
                btnNext_Click(null, null);
                MenuMacSettingPresent.booWritten = false;
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            MoveToMonitor(1);
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            MoveToMonitor(-1);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MenuRMMacIndividual_Shown(object sender, EventArgs e)
        {
            txtMacAddr.Focus();
            txtMacAddr.SelectAll();
        }
        #endregion
    }
}
