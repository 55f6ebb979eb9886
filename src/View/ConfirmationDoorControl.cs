/*
 * Builds a user control that shows one building's door-station results in a two-column grid (name
 * and result), inside a group box titled with the building name, with progress labels above the
 * grid. The constructor runs the layout first. It then stretches the result column and creates
 * model objects whose grid model takes the grid's column count, so the layout must come before
 * those models are built. Double-clicking a colored result cell passes that row's name to
 * ConfirmationFormPresent.ShowResultContentFile with the door-station terminal type.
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
    /// Area Confirmation Control For Door Station
    /// </summary>
    public class ConfirmationDoorControl : UserControl
    {
        // components

        public GroupBoxModel groupBoxModel;

        public ControlModel controlModel;

        /// <summary>
        /// The constructor fills this with three LabelModel entries.
        /// </summary>
        public LabelModel[] labelModels;

        /// <summary>
        /// Holds a single grid model, created with the grid's column count, which is 2 for this
        /// layout.
        /// </summary>
        public GridViewModel[] gridViewModels;

        public DataGridView dgvDoorStation;

        public Label lblDoorStation;

        public Label lblDSProgress;

        public Label lblDSProgressValue;

        public GroupBox grbBuildingName;

        private DataGridViewTextBoxColumn colRoom;

        private DataGridViewTextBoxColumn colDoor;

        private IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="strBuildingName">String Building Name</param>
        /// <param name="intBuildingNum">Integer Building Number</param>
        public ConfirmationDoorControl(string strBuildingName, int intBuildingNum)
        {
            InitializeComponent();

            // The building number is stored on the property; nothing in this control reads it
            // back.
            IntBuildingNum = intBuildingNum;
            grbBuildingName.Text = "Building " + strBuildingName;

            // The check keeps Columns[1] from throwing if the grid has fewer columns; with the
            // designer's two columns, the Result column fills the leftover width.
            if (dgvDoorStation.ColumnCount > 1)
            {
                dgvDoorStation.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }

            // model
            groupBoxModel = new GroupBoxModel();
            controlModel = new ControlModel();

            // The column count is read after InitializeComponent has added the columns, so the
            // grid model is sized for 2; read earlier, it would be 0.
            var gridViewModelsCount = 1;
            gridViewModels = new GridViewModel[gridViewModelsCount];
            for (int intInitializeGridViewModelsCounter = 0;
                intInitializeGridViewModelsCounter < gridViewModelsCount;
                intInitializeGridViewModelsCounter++)
            {
                gridViewModels[intInitializeGridViewModelsCounter] = new GridViewModel(dgvDoorStation.ColumnCount);
            }

            var labelModelsCount = 3;
            labelModels = new LabelModel[labelModelsCount];
            for (int intInitializeLabelCounter = 0;
                       intInitializeLabelCounter < labelModelsCount;
                       intInitializeLabelCounter++)
            {
                labelModels[intInitializeLabelCounter] = new LabelModel();
            }
        } // ConfirmationDoorControl Method

        /// <summary>
        /// set building number.
        /// </summary>
        public int IntBuildingNum { get; set; }

        /// <summary>
        /// Cell Double Click Event
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Data Grid View Cell Event Arguments</param>
        private void dgvDoorStation_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int intColumnIndex = e.ColumnIndex;
            int intRowIndex = e.RowIndex;

            // Header double-clicks report row -1, and only the Result column at index 1 reacts, so
            // double-clicks on the name cell or a header do nothing.
            if (intRowIndex < 0 ||
                intColumnIndex != 1)
            {
                return;
            }

            DataGridViewCell objCell = dgvDoorStation.Rows[intRowIndex].Cells[intColumnIndex];

            // Only cells that IsColoredCell accepts open the result content; the lookup key is the
            // text of column 0 in the same row.
            if (ConfirmationForm.IsColoredCell(objCell))
            {
                ConfirmationFormPresent.ShowResultContentFile(
                    dgvDoorStation.Rows[intRowIndex].Cells[0].Value.ToString(),
                    TerminalType.DOOR_STATION);
            } // if
        } // dgvDoorStation_CellDoubleClick Event

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this layout and stays null, so only the base dispose
            // runs.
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
            DataGridViewCellStyle resultCellStyle = new DataGridViewCellStyle();
            this.dgvDoorStation = new DataGridView();
            this.lblDoorStation = new Label();
            this.lblDSProgress = new Label();
            this.lblDSProgressValue = new Label();
            this.grbBuildingName = new GroupBox();
            this.colRoom = new DataGridViewTextBoxColumn();
            this.colDoor = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dgvDoorStation)).BeginInit();
            this.grbBuildingName.SuspendLayout();
            this.SuspendLayout();

            this.dgvDoorStation.AllowUserToAddRows = false;
            this.dgvDoorStation.AllowUserToResizeColumns = false;
            this.dgvDoorStation.AllowUserToResizeRows = false;
            this.dgvDoorStation.BackgroundColor = Color.White;
            this.dgvDoorStation.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDoorStation.Columns.AddRange(new DataGridViewColumn[] {
                this.colRoom,
                this.colDoor});
            this.dgvDoorStation.Location = new Point(6, 38);
            this.dgvDoorStation.Name = "dgvDoorStation";
            this.dgvDoorStation.RowHeadersVisible = false;
            this.dgvDoorStation.Size = new Size(291, 54);
            this.dgvDoorStation.TabIndex = 11;
            this.dgvDoorStation.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvDoorStation_CellDoubleClick);

            this.lblDoorStation.AutoSize = true;
            this.lblDoorStation.Location = new Point(7, 20);
            this.lblDoorStation.Name = "lblDoorStation";
            this.lblDoorStation.Size = new Size(66, 13);
            this.lblDoorStation.TabIndex = 13;
            this.lblDoorStation.Text = "Door Station";

            this.lblDSProgress.AutoSize = true;
            this.lblDSProgress.Location = new Point(108, 20);
            this.lblDSProgress.Name = "lblDSProgress";
            this.lblDSProgress.Size = new Size(51, 13);
            this.lblDSProgress.TabIndex = 13;
            this.lblDSProgress.Text = "Progress:";

            this.lblDSProgressValue.AutoSize = true;
            this.lblDSProgressValue.Location = new Point(186, 20);
            this.lblDSProgressValue.Name = "lblDSProgressValue";
            this.lblDSProgressValue.Size = new Size(24, 13);
            this.lblDSProgressValue.TabIndex = 13;
            this.lblDSProgressValue.Text = "0/3";

            this.grbBuildingName.Controls.Add(this.lblDSProgressValue);
            this.grbBuildingName.Controls.Add(this.lblDSProgress);
            this.grbBuildingName.Controls.Add(this.lblDoorStation);
            this.grbBuildingName.Controls.Add(this.dgvDoorStation);
            this.grbBuildingName.Location = new Point(5, 1);
            this.grbBuildingName.Name = "grbBuildingName";
            this.grbBuildingName.Size = new Size(300, 101);
            this.grbBuildingName.TabIndex = 11;
            this.grbBuildingName.TabStop = false;
            this.grbBuildingName.Text = "Building A";

            this.colRoom.HeaderText = "Name";
            this.colRoom.Name = "colRoom";
            this.colRoom.SortMode = DataGridViewColumnSortMode.NotSortable;

            resultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colDoor.DefaultCellStyle = resultCellStyle;
            this.colDoor.HeaderText = "Result";
            this.colDoor.Name = "colDoor";
            this.colDoor.ReadOnly = true;
            this.colDoor.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colDoor.Width = 160;

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grbBuildingName);
            this.Name = "ConfirmationDoorControl";
            this.Size = new Size(313, 110);
            ((ISupportInitialize)(this.dgvDoorStation)).EndInit();
            this.grbBuildingName.ResumeLayout(false);
            this.grbBuildingName.PerformLayout();
            this.ResumeLayout(false);
        }
    } // ConfirmationDoorControl class
} // View namespace
