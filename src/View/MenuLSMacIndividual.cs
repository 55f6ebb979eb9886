/*
 * Shows a small dialog for entering and registering the lobby station MAC address of one row of a
 * grid owned by a caller, and lets the user step through that grid row by row. The constructor
 * takes the grid, the presenter and the per-building device lists, then loads the current row into
 * the text boxes. Registration saves the MAC through the presenter, writes it back into the grid
 * and updates progress counters. Back and Next move the grid's current cell and reload the view,
 * or close the form at either end. The MAC text box keeps the focus throughout.
 */
namespace PCtool.View
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using PCtool.Common;
    using PCtool.Model;
    using PCtool.Present;

    /// <summary>
    /// Menu ls mac individual.
    /// </summary>
    public class MenuLSMacIndividual : Form
    {
        /// <summary>
        /// datagridview LobbyStation
        /// </summary>
        private DataGridView _dvgLobbyStation;

        /// <summary>
        /// Present
        /// </summary>
        private MenuMacSettingPresent _menuMacSettingPresent;

        /// <summary>
        /// The _lst lobby devices.
        /// </summary>
        private List<List<LobbyDoorSettingModel>> _lstLobbyDevices;

        /// <summary>
        /// BuildingIndex
        /// </summary>
        private int _intBuildingIndex;

        /// <summary>
        /// Row
        /// </summary>
        private int _intRow;

        /// <summary>
        /// The _dvc cell.
        /// </summary>
        private DataGridViewCell _dvcCell;

        /// <summary>
        /// The _is create new MAC.
        /// </summary>
        private bool _isCreateNewMAC;

        /// <summary>
        /// isRegistration
        /// </summary>
        private bool _isRegistration;

        /// <summary>
        /// The _str pre MAC.
        /// </summary>
        private string _strPreMAC;

        /// <summary>
        /// Designer-created controls. The device ID box is read-only with fixed text, and the room
        /// box is read-only and filled from column 0 of the current row.
        /// </summary>
        private Button btnClose;
        private Button btnBack;
        private Button btnNext;
        private Button btnRegistration;
        private Label label4;
        private Label label3;
        private Label label1;
        private TextBox txtMacAddr;
        private TextBox txtDeviceID;
        private TextBox txtRoomID;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Create params
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // ORs one extended window style bit into whatever the base class returns, so the
                // existing extended styles are kept. The getter runs when the window handle is
                // created.
                createParams.ExStyle |= 0x02000000;
                return createParams;
            }
        }

        /// <summary>
        /// Initializes a new instance of the MenuLSMacIndividual class
        /// </summary>
        /// <param name="intBuildingIndex">
        /// The int building index.
        /// </param>
        /// <param name="dvgLobbyStation">
        /// The dvg lobby station.
        /// </param>
        /// <param name="menuMacSettingPresent">
        /// The present.
        /// </param>
        /// <param name="lstLobbyDevices">
        /// The lst lobby devices.
        /// </param>
        public MenuLSMacIndividual(int intBuildingIndex, DataGridView dvgLobbyStation, MenuMacSettingPresent menuMacSettingPresent, List<List<LobbyDoorSettingModel>> lstLobbyDevices)
        {
            this.InitializeComponent();
            // Focus is pulled back to the MAC box whenever it leaves, so typing always lands
            // there.
            this.txtMacAddr.LostFocus += new EventHandler(this.txtMacAddr_LostFocus);
            this.Location = new System.Drawing.Point(851, 280);
            this._intBuildingIndex = intBuildingIndex;
            this._dvgLobbyStation = dvgLobbyStation;
            this._menuMacSettingPresent = menuMacSettingPresent;
            this._lstLobbyDevices = lstLobbyDevices;
            // With no grid or no current cell the form opens empty and _dvcCell stays null, so
            // Registration returns at once.
            if (this._dvgLobbyStation == null || this._dvgLobbyStation.CurrentCell == null)
            {
                return;
            }

            // The starting row is whichever grid cell was current when the form was built.
            this._intRow = this._dvgLobbyStation.CurrentCell.RowIndex;
            this.LoadDataToView(this._intRow);
            this._isRegistration = false;
        }

        /// <summary>
        /// Keep focus on the MAC text box
        /// </summary>
        /// <param name="sender">
        /// The object.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void txtMacAddr_LostFocus(object sender, EventArgs e)
        {
            this.txtMacAddr.Focus();
            this.txtMacAddr.SelectAll();
        }

        /// <summary>
        /// Load Data To View
        /// </summary>
        /// <param name="intRow">
        /// The int row.
        /// </param>
        private void LoadDataToView(int intRow)
        {
            // Assume a new MAC until a stored value is found. This flag decides whether a
            // successful registration adds one to the progress counter.
            this._isCreateNewMAC = true;
            // The cell to save into is the grid's current cell, not a cell looked up from intRow.
            // Callers must therefore set CurrentCell before calling.
            this._dvcCell = this._dvgLobbyStation.CurrentCell;
            if (this._dvcCell == null)
            {
                return;
            }

            if (this._dvgLobbyStation.Rows[this._intRow].Cells[0] != null && this._dvgLobbyStation.Rows[this._intRow].Cells[0].Value != null)
            {
                this.txtRoomID.Text = this._dvgLobbyStation.Rows[this._intRow].Cells[0].Value.ToString();
            }

            // A cell holding the literal text "Input MAC", or nothing at all, counts as
            // unregistered, and the box gets the all-zero placeholder.
            if ("Input MAC".Equals(this._dvgLobbyStation.CurrentCell.Value))
            {
                this.txtMacAddr.Text = "00:00:00:00:00:00";
            }
            else
            {
                if (this._dvgLobbyStation.CurrentCell.Value != null && this._dvgLobbyStation.CurrentCell.Value != null)
                {
                    this.txtMacAddr.Text = this._dvgLobbyStation.CurrentCell.Value.ToString();
                    // An existing value means this is an edit, so registering it will not raise
                    // the progress count.
                    this._isCreateNewMAC = false;
                }
                else
                {
                    this.txtMacAddr.Text = "00:00:00:00:00:00";
                }
            }

            // Snapshot of the shown MAC. Back and Next compare against it to tell whether the user
            // changed the text.
            this._strPreMAC = this.txtMacAddr.Text;
        }

        /// <summary>
        /// Next button
        /// </summary>
        /// <param name="sender">
        /// The object.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void btnNext_Click(object sender, EventArgs e)
        {
            string str = this.txtMacAddr.Text;
            // Warns only when the text differs from what was loaded and no registration happened
            // on this row. Answering No keeps the user on the row.
            if (!this._isRegistration && str != this._strPreMAC)
            {
                DialogResult dialogResult = MessageBox.Show("Continue without REGISTRATION?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (dialogResult == DialogResult.No)
                {
                    return;
                }
            }

            // The flag is per row, so it is cleared before moving on.
            this._isRegistration = false;
            // Moves down while a row exists, otherwise closes. Example: RowCount 5 and _intRow 4
            // gives 5 < 5 false, so the form closes.
            if (this._intRow + 1 < this._dvgLobbyStation.RowCount)
            {
                this._intRow++;
                this._menuMacSettingPresent.MoveVerticalScrollDS(this._intRow);
                // Column 1 becomes the current cell before LoadDataToView runs, because that
                // method reads CurrentCell for both the MAC and the target cell.
                this._dvgLobbyStation.CurrentCell = this._dvgLobbyStation.Rows[this._intRow].Cells[1];
                this.LoadDataToView(this._intRow);
            }
            else
            {
                this.Close();
            }

            this.txtMacAddr.Focus();
            this.txtMacAddr.SelectAll();
        }

        /// <summary>
        /// Back button
        /// </summary>
        /// <param name="sender">
        /// The object.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void btnBack_Click(object sender, EventArgs e)
        {
            string str = this.txtMacAddr.Text;
            // Same unsaved-change check as Next.
            if (!this._isRegistration && str != this._strPreMAC)
            {
                DialogResult dialogResult = MessageBox.Show("Continue without REGISTRATION?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (dialogResult == DialogResult.No)
                {
                    return;
                }
            }

            this._isRegistration = false;
            // Moves up while a row exists. On row 0 the form closes instead.
            if (this._intRow - 1 >= 0)
            {
                this._intRow--;
                this._menuMacSettingPresent.MoveVerticalScrollDS(this._intRow);
                this._dvgLobbyStation.CurrentCell = this._dvgLobbyStation.Rows[this._intRow].Cells[1];
                this.LoadDataToView(this._intRow);
            }
            else
            {
                this.Close();
            }

            this.txtMacAddr.Focus();
            this.txtMacAddr.SelectAll();
        }

        /// <summary>
        /// Registration button
        /// </summary>
        /// <param name="sender">
        /// The object.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void btnRegistration_Click(object sender, EventArgs e)
        {
            // -1 stays the result when no save is attempted, for example when the device list is
            // empty. The success branch below then never runs.
            int intRet = -1;
            string strRoomID = string.Empty;
            bool isCommon = false;
            List<DataGridViewCell> lstDvcAddress = new List<DataGridViewCell>();
            if (this.txtMacAddr == null || this._dvcCell == null)
            {
                return;
            }

            // The room ID is read from the column just left of the target cell.
            if (this._dvgLobbyStation.Rows[this._dvcCell.RowIndex].Cells[this._dvcCell.ColumnIndex - 1] != null && this._dvgLobbyStation.Rows[this._dvcCell.RowIndex].Cells[this._dvcCell.ColumnIndex - 1].Value != null)
            {
                strRoomID = this._dvgLobbyStation.Rows[this._dvcCell.RowIndex].Cells[this._dvcCell.ColumnIndex - 1].Value.ToString();
            }

            // A room counts as common when it equals StrTerminal followed by StrName of any entry
            // in the shared common-equipment list. Matching stops at the first hit.
            foreach (EquipmentSettingModel common in MenuMacSettingPresent.lstEquipCommon)
            {
                if (!string.IsNullOrEmpty(strRoomID) && strRoomID.Equals(common.StrTerminal + common.StrName))
                {
                    isCommon = true;
                    break;
                }
            }

            if (isCommon)
            {
                // A common room is saved for every building index with the same row. Each
                // building's grid is updated at the same row and column as the target cell.
                for (int i = 0; i < this._lstLobbyDevices.Count; i++)
                {
                    intRet = this._menuMacSettingPresent.SaveLSMacAddress(i, this._intRow, strRoomID, this.txtMacAddr.Text.ToUpper());

                    // A failure for any building is reported and stops the loop.
                    if (intRet != 1004)
                    {
                        CMFunction.HandleResult(intRet, string.Empty);
                    }

                    if (intRet == 1004)
                    {
                        // save macaddress in the datagridview of every building
                        MenuMacSetting.lstMenuMacControl[i].dgvLobbyStation.Rows[this._dvcCell.RowIndex].Cells[this._dvcCell.ColumnIndex].Value = this.txtMacAddr.Text.ToUpper();
                        // Every updated cell is collected so the SaveMAC dialog can work with all
                        // of them.
                        lstDvcAddress.Add(MenuMacSetting.lstMenuMacControl[i].dgvLobbyStation.Rows[this._dvcCell.RowIndex].Cells[this._dvcCell.ColumnIndex]);

                        if (this._isCreateNewMAC)
                        {
                            List<int> lstsetMacProgress = MenuMacSettingPresent.lstSettingMacProgress[i];
                            // Index 2 of each building's progress list is raised by one only when
                            // the MAC is new for this row.
                            lstsetMacProgress[2] = lstsetMacProgress[2] + 1;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }
            else
            {
                // A non-common room is saved only for the building this form was opened for.
                intRet = this._menuMacSettingPresent.SaveLSMacAddress(this._intBuildingIndex, this._intRow, strRoomID, this.txtMacAddr.Text.ToUpper());
                if (intRet == 1004)
                {
                    // The MAC is stored upper-cased in both the save call and the grid, so
                    // "aa:bb:cc:dd:ee:ff" becomes "AA:BB:CC:DD:EE:FF".
                    this._dvcCell.Value = this.txtMacAddr.Text.ToUpper();
                    lstDvcAddress.Add(this._dvcCell);

                    if (this._isCreateNewMAC)
                    {
                        List<int> lstsetMacProgress = MenuMacSettingPresent.lstSettingMacProgress[this._intBuildingIndex];
                        lstsetMacProgress[2] = lstsetMacProgress[2] + 1;
                    }
                }
                else
                {
                    CMFunction.HandleResult(intRet, string.Empty);
                }
            }

            // After the common loop, intRet holds the last result. A break on failure therefore
            // skips this whole block.
            if (intRet == 1004)
            {
                // Marking the row as registered lets the following Next go ahead without the
                // warning.
                this._isRegistration = true;
                this._menuMacSettingPresent.UpdateSettingMacProgress();
                SaveMAC macAddrRegistration = new SaveMAC(MenuMacSettingPresent.booShowDescription, lstDvcAddress, this.txtMacAddr.Text.ToUpper());
                macAddrRegistration.ShowDialog();
                // Cleared after the dialog so registering the same row again does not count it
                // twice.
                this._isCreateNewMAC = false;
                // When the shared written flag is set, the form moves on to the next row and then
                // resets the flag for the next registration.
                if (MenuMacSettingPresent.booWritten)
                {
                    this.btnNext_Click(null, null);
                    MenuMacSettingPresent.booWritten = false;
                }
            }
        }

        /// <summary>
        /// Close button
        /// </summary>
        /// <param name="sender">
        /// The object.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes without checking for unsaved changes, unlike Back and Next.
            this.Close();
        }

        /// <summary>
        /// Shown form
        /// </summary>
        /// <param name="sender">
        /// The object.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void MenuLSMacIndividual_Shown(object sender, EventArgs e)
        {
            // Puts the caret in the MAC box with its text selected once the form first appears, so
            // typing replaces the placeholder.
            this.txtMacAddr.Focus();
            this.txtMacAddr.SelectAll();
        }

        /// <summary>
        /// txtMacAddr_KeyUp
        /// </summary>
        /// <param name="sender">
        /// The object.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void txtMacAddr_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Txt MacAddr KeyDown
        /// </summary>
        /// <param name="sender">
        /// The object.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void txtMacAddr_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The grid and presenter passed in stay
            // with the caller.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MenuLSMacIndividual));
            this.btnClose = new Button();
            this.btnBack = new Button();
            this.btnNext = new Button();
            this.btnRegistration = new Button();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label1 = new Label();
            this.txtMacAddr = new TextBox();
            this.txtDeviceID = new TextBox();
            this.txtRoomID = new TextBox();
            this.SuspendLayout();

            // btnClose
            this.btnClose.Location = new System.Drawing.Point(13, 100);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 33;
            this.btnClose.Text = "Return";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);

            // btnBack
            this.btnBack.Location = new System.Drawing.Point(222, 100);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 23);
            this.btnBack.TabIndex = 32;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new EventHandler(this.btnBack_Click);

            // btnNext
            this.btnNext.Location = new System.Drawing.Point(303, 100);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 31;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);

            // btnRegistration
            this.btnRegistration.Location = new System.Drawing.Point(94, 100);
            this.btnRegistration.Name = "btnRegistration";
            this.btnRegistration.Size = new System.Drawing.Size(75, 23);
            this.btnRegistration.TabIndex = 30;
            this.btnRegistration.Text = "Registration";
            this.btnRegistration.UseVisualStyleBackColor = true;
            this.btnRegistration.Click += new EventHandler(this.btnRegistration_Click);

            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 65);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 13);
            this.label4.TabIndex = 29;
            this.label4.Text = "MAC Address:";

            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 39);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 28;
            this.label3.Text = "Device ID:";

            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 27;
            this.label1.Text = "Lobby Name:";

            // txtMacAddr
            this.txtMacAddr.BackColor = System.Drawing.Color.FromArgb(255, 192, 0);
            this.txtMacAddr.Location = new System.Drawing.Point(159, 62);
            this.txtMacAddr.Name = "txtMacAddr";
            this.txtMacAddr.Size = new System.Drawing.Size(219, 20);
            this.txtMacAddr.TabIndex = 26;
            this.txtMacAddr.KeyDown += new KeyEventHandler(this.txtMacAddr_KeyDown);
            this.txtMacAddr.KeyUp += new KeyEventHandler(this.txtMacAddr_KeyUp);

            // txtDeviceID
            this.txtDeviceID.Location = new System.Drawing.Point(159, 36);
            this.txtDeviceID.Name = "txtDeviceID";
            this.txtDeviceID.ReadOnly = true;
            this.txtDeviceID.Size = new System.Drawing.Size(219, 20);
            this.txtDeviceID.TabIndex = 25;
            this.txtDeviceID.Text = "Lobby Station";

            // txtRoomID
            this.txtRoomID.Location = new System.Drawing.Point(159, 12);
            this.txtRoomID.Name = "txtRoomID";
            this.txtRoomID.ReadOnly = true;
            this.txtRoomID.Size = new System.Drawing.Size(219, 20);
            this.txtRoomID.TabIndex = 24;

            // MenuLSMacIndividual
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 134);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnRegistration);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtMacAddr);
            this.Controls.Add(this.txtDeviceID);
            this.Controls.Add(this.txtRoomID);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MinimumSize = new System.Drawing.Size(420, 172);
            this.Name = "MenuLSMacIndividual";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Lobby Station MAC Setting";
            this.Shown += new EventHandler(this.MenuLSMacIndividual_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
