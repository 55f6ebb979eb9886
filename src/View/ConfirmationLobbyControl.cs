/*
 * Builds a user control that shows one building's lobby-station results in a two-column grid (name
 * and result), with progress labels, inside a group box titled with the building name. It follows
 * the same steps as the door-station control. The layout sets explicit header, cell and row-header
 * styles, and it makes both columns read-only. The constructor lays out the controls, widens the
 * result column, and then builds models sized from the grid. A double-click on a colored result
 * cell opens the result content for that row's name with the lobby-station terminal type.
 */
using PCtool.Model;
using PCtool.Present;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PCtool.View
{
    /// <summary>
    /// Area Confirmation Control for Lobby Station
    /// </summary>
    public class ConfirmationLobbyControl : UserControl
    {
        public GroupBoxModel groupBoxModel;

        public ControlModel controlModel;

        /// <summary>
        /// The constructor fills this with three LabelModel entries.
        /// </summary>
        public LabelModel[] labelModels;

        /// <summary>
        /// Holds a single grid model, created with the grid's two-column count.
        /// </summary>
        public GridViewModel[] gridViewModels;

        public GroupBox grbBuildingName;

        public DataGridView dgvLobbyStation;

        public Label lblLobbyStation;

        public Label lblLSProgress;

        public Label lblLSProgressValue;

        private DataGridViewTextBoxColumn NameBu;

        private DataGridViewTextBoxColumn BuildingBu;

        private IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="strBuildingName">String Building Name</param>
        /// <param name="intBuildingNum">Integer Building Number</param>
        public ConfirmationLobbyControl(string strBuildingName, int intBuildingNum)
        {
            InitializeComponent();
            // Saved for later use; this control never reads it.
            IntBuildingNum = intBuildingNum;
            grbBuildingName.Text = "Building " + strBuildingName;

            // The guard prevents an index error on Columns[1]; with both designer columns present,
            // the Result column stretches to fill the grid.
            if (dgvLobbyStation.ColumnCount > 1)
            {
                dgvLobbyStation.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }

            // model
            groupBoxModel = new GroupBoxModel();
            controlModel = new ControlModel();

            // Because InitializeComponent has already run, ColumnCount is 2 here, and that value
            // sizes the grid model.
            var gridViewModelsCount = 1;
            gridViewModels = new GridViewModel[gridViewModelsCount];
            for (int intInitializeGridViewModelsCounter = 0;
                intInitializeGridViewModelsCounter < gridViewModelsCount;
                intInitializeGridViewModelsCounter++)
            {
                gridViewModels[intInitializeGridViewModelsCounter] = new GridViewModel(dgvLobbyStation.ColumnCount);
            }

            var labelModelsCount = 3;
            labelModels = new LabelModel[labelModelsCount];
            for (int intInitializeLabelCounter = 0;
                       intInitializeLabelCounter < labelModelsCount;
                       intInitializeLabelCounter++)
            {
                labelModels[intInitializeLabelCounter] = new LabelModel();
            }
        } // ConfirmationLobbyControl Method

        /// <summary>
        /// set building number.
        /// </summary>
        public int IntBuildingNum { get; set; }

        /// <summary>
        /// Cell Double Click Event
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Data Grid View Cell Event Arguments</param>
        private void dgvLobbyStation_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int intColumnIndex = e.ColumnIndex;
            int intRowIndex = e.RowIndex;

            // Row -1 is a header double-click, and any column other than index 1 (Result) is
            // ignored.
            if (intRowIndex < 0 ||
                intColumnIndex != 1)
            {
                return;
            }

            DataGridViewCell objCell = dgvLobbyStation.Rows[intRowIndex].Cells[intColumnIndex];

            // The name in column 0 of the clicked row is the key passed on, and only when the
            // Result cell counts as colored.
            if (ConfirmationForm.IsColoredCell(objCell))
            {
                ConfirmationFormPresent.ShowResultContentFile(
                    dgvLobbyStation.Rows[intRowIndex].Cells[0].Value.ToString(),
                    TerminalType.LOBBY_STATION);
            } // if
        } // dgvLobbyStation_CellDoubleClick

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // This layout never assigns components, so only base.Dispose does any work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle resultCellStyle = new DataGridViewCellStyle();
            this.grbBuildingName = new GroupBox();
            this.lblLobbyStation = new Label();
            this.lblLSProgress = new Label();
            this.lblLSProgressValue = new Label();
            this.dgvLobbyStation = new DataGridView();
            this.NameBu = new DataGridViewTextBoxColumn();
            this.BuildingBu = new DataGridViewTextBoxColumn();
            this.grbBuildingName.SuspendLayout();
            ((ISupportInitialize)(this.dgvLobbyStation)).BeginInit();
            this.SuspendLayout();

            this.grbBuildingName.Controls.Add(this.lblLobbyStation);
            this.grbBuildingName.Controls.Add(this.lblLSProgress);
            this.grbBuildingName.Controls.Add(this.lblLSProgressValue);
            this.grbBuildingName.Controls.Add(this.dgvLobbyStation);
            this.grbBuildingName.Location = new Point(5, 1);
            this.grbBuildingName.Name = "grbBuildingName";
            this.grbBuildingName.Size = new Size(300, 101);
            this.grbBuildingName.TabIndex = 11;
            this.grbBuildingName.TabStop = false;
            this.grbBuildingName.Text = "Building A";

            this.lblLobbyStation.AutoSize = true;
            this.lblLobbyStation.Location = new Point(7, 20);
            this.lblLobbyStation.Name = "lblLobbyStation";
            this.lblLobbyStation.Size = new Size(72, 13);
            this.lblLobbyStation.TabIndex = 14;
            this.lblLobbyStation.Text = "Lobby Station";

            this.lblLSProgress.AutoSize = true;
            this.lblLSProgress.Location = new Point(108, 20);
            this.lblLSProgress.Name = "lblLSProgress";
            this.lblLSProgress.Size = new Size(51, 13);
            this.lblLSProgress.TabIndex = 13;
            this.lblLSProgress.Text = "Progress:";

            this.lblLSProgressValue.AutoSize = true;
            this.lblLSProgressValue.Location = new Point(186, 20);
            this.lblLSProgressValue.Name = "lblLSProgressValue";
            this.lblLSProgressValue.Size = new Size(24, 13);
            this.lblLSProgressValue.TabIndex = 13;
            this.lblLSProgressValue.Text = "0/3";

            this.dgvLobbyStation.AllowUserToAddRows = false;
            this.dgvLobbyStation.AllowUserToResizeColumns = false;
            this.dgvLobbyStation.AllowUserToResizeRows = false;
            this.dgvLobbyStation.BackgroundColor = Color.White;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = SystemColors.Control;
            headerCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            headerCellStyle.ForeColor = SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgvLobbyStation.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dgvLobbyStation.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLobbyStation.Columns.AddRange(new DataGridViewColumn[] {
                this.NameBu,
                this.BuildingBu});
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = SystemColors.Window;
            defaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            defaultCellStyle.ForeColor = SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgvLobbyStation.DefaultCellStyle = defaultCellStyle;
            this.dgvLobbyStation.Location = new Point(6, 38);
            this.dgvLobbyStation.Name = "dgvLobbyStation";
            rowHeaderCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderCellStyle.BackColor = SystemColors.Control;
            rowHeaderCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            rowHeaderCellStyle.ForeColor = SystemColors.WindowText;
            rowHeaderCellStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeaderCellStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeaderCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgvLobbyStation.RowHeadersDefaultCellStyle = rowHeaderCellStyle;
            this.dgvLobbyStation.RowHeadersVisible = false;
            this.dgvLobbyStation.Size = new Size(291, 54);
            this.dgvLobbyStation.TabIndex = 10;
            this.dgvLobbyStation.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvLobbyStation_CellDoubleClick);

            this.NameBu.HeaderText = "Name";
            this.NameBu.Name = "NameBu";
            this.NameBu.ReadOnly = true;
            this.NameBu.SortMode = DataGridViewColumnSortMode.NotSortable;

            resultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.BuildingBu.DefaultCellStyle = resultCellStyle;
            this.BuildingBu.HeaderText = "Result";
            this.BuildingBu.Name = "BuildingBu";
            this.BuildingBu.ReadOnly = true;
            this.BuildingBu.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.BuildingBu.Width = 160;

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grbBuildingName);
            this.Name = "ConfirmationLobbyControl";
            this.Size = new Size(313, 110);
            this.grbBuildingName.ResumeLayout(false);
            this.grbBuildingName.PerformLayout();
            ((ISupportInitialize)(this.dgvLobbyStation)).EndInit();
            this.ResumeLayout(false);
        }
    } // ConfirmationLobbyControl class
} // View namespace
