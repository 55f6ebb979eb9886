/*
 * A WinForms control that shows one building's room monitor grid inside a group box titled with
 * the building name, with eight columns (floor, room, five monitor slots, door station) and
 * progress labels. The constructor builds the layout, records the building number and allocates
 * empty model objects: one grid model sized to the column count and three label models.
 * Double-clicking a monitor or door station cell that ConfirmationForm.IsColoredCell accepts asks
 * the confirmation presenter to show a result file for that room.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PCtool.Model; 

namespace PCtool.View
{
    public class ConfirmationRoomControl : UserControl
    {
        public GroupBoxModel groupBoxModel;
        public ControlModel controlModel;
        public LabelModel[] labelModels;
        public GridViewModel[] gridViewModels;
        public GroupBox grbBuildingName;
        public DataGridView dgvRoomMonitor;
        public Label lblRoomMonitor;
        public Label lblRMProgress;
        public Label lblRMProgressValue;
        int intBuildingNum = 0;

        private DataGridViewTextBoxColumn FloorMac;
        private DataGridViewTextBoxColumn colRoomNo;
        private DataGridViewTextBoxColumn Monitor1Mac;
        private DataGridViewTextBoxColumn Monitor2Mac;
        private DataGridViewTextBoxColumn Monitor3Mac;
        private DataGridViewTextBoxColumn Monitor4Mac;
        private DataGridViewTextBoxColumn Monitor5Mac;
        private DataGridViewTextBoxColumn DoorStation;

        private System.ComponentModel.IContainer components = null;

        public int IntBuildingNum
        {
            get
            {
                return intBuildingNum;
            }
            set
            {
                intBuildingNum = value;
            }
        }




        public ConfirmationRoomControl(string strBuildingName, int intBuildingNum)
        {
            InitializeComponent();
            IntBuildingNum = intBuildingNum;
            grbBuildingName.Text = "Building " + strBuildingName;
            // Column 7 is the door station column; setting it to Fill lets it take up the grid's
            // spare width.
            if (dgvRoomMonitor.ColumnCount > 7)
            {
                dgvRoomMonitor.Columns[7].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }

            groupBoxModel = new GroupBoxModel();

            controlModel = new ControlModel();

            gridViewModels = new GridViewModel[1];

            // The grid model is sized from the eight columns that InitializeComponent adds.
            gridViewModels[0] = new GridViewModel(dgvRoomMonitor.ColumnCount);

            int intMaxLabelModel = 3;
            labelModels = new LabelModel[intMaxLabelModel];

            for (int intlabelModelIndex = 0; intlabelModelIndex < intMaxLabelModel; intlabelModelIndex++)
            {
                labelModels[intlabelModelIndex] = new LabelModel();
            }
        }

        private void dgvRoomMonitor_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int colIndex = e.ColumnIndex;
            int rowIndex = e.RowIndex;
            // This rejects the header row (index -1) and the floor and room columns (0 and 1), so
            // only monitor and door station cells open results.
            if (rowIndex >= 0 && colIndex > 1)
            {
                DataGridViewCell dataGridViewColCell = dgvRoomMonitor.Rows[rowIndex].Cells[colIndex];
                if (ConfirmationForm.IsColoredCell(dataGridViewColCell))
                {
                    if (colIndex == 7)
                    {
                        Present.ConfirmationFormPresent.ShowResultContentFile(dgvRoomMonitor.Rows[rowIndex].Cells[1].Value.ToString(), TerminalType.DOOR_STATION);
                    }
                    else
                    {
                        // The monitor slot is the column index minus 2, so for room "101", column
                        // 2 gives "101#0" and column 6 gives "101#4".
                        Present.ConfirmationFormPresent.ShowResultContentFile(dgvRoomMonitor.Rows[rowIndex].Cells[1].Value.ToString() + "#" + (colIndex - 2).ToString(), TerminalType.ROOM_MONITOR);
                    }
                }
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column order matters here, because the double-click handler and the constructor find
        /// columns by index.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grbBuildingName = new System.Windows.Forms.GroupBox();
            this.lblRMProgress = new System.Windows.Forms.Label();
            this.lblRMProgressValue = new System.Windows.Forms.Label();
            this.lblRoomMonitor = new System.Windows.Forms.Label();
            this.dgvRoomMonitor = new System.Windows.Forms.DataGridView();
            this.FloorMac = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRoomNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Monitor1Mac = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Monitor2Mac = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Monitor3Mac = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Monitor4Mac = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Monitor5Mac = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DoorStation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grbBuildingName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRoomMonitor)).BeginInit();
            this.SuspendLayout();
            // 
            // grbBuildingName
            // 
            this.grbBuildingName.Controls.Add(this.lblRMProgress);
            this.grbBuildingName.Controls.Add(this.lblRMProgressValue);
            this.grbBuildingName.Controls.Add(this.lblRoomMonitor);
            this.grbBuildingName.Controls.Add(this.dgvRoomMonitor);
            this.grbBuildingName.Location = new System.Drawing.Point(5, 1);
            this.grbBuildingName.Margin = new System.Windows.Forms.Padding(0);
            this.grbBuildingName.Name = "grbBuildingName";
            this.grbBuildingName.Size = new System.Drawing.Size(813, 101);
            this.grbBuildingName.TabIndex = 11;
            this.grbBuildingName.TabStop = false;
            this.grbBuildingName.Text = "Building A";
            // 
            // lblRMProgress
            // 
            this.lblRMProgress.AutoSize = true;
            this.lblRMProgress.Location = new System.Drawing.Point(108, 20);
            this.lblRMProgress.Name = "lblRMProgress";
            this.lblRMProgress.Size = new System.Drawing.Size(51, 13);
            this.lblRMProgress.TabIndex = 13;
            this.lblRMProgress.Text = "Progress:";
            // 
            // lblRMProgressValue
            // 
            this.lblRMProgressValue.AutoSize = true;
            this.lblRMProgressValue.Location = new System.Drawing.Point(186, 20);
            this.lblRMProgressValue.Name = "lblRMProgressValue";
            this.lblRMProgressValue.Size = new System.Drawing.Size(24, 13);
            this.lblRMProgressValue.TabIndex = 13;
            this.lblRMProgressValue.Text = "0/3";
            // 
            // lblRoomMonitor
            // 
            this.lblRoomMonitor.AutoSize = true;
            this.lblRoomMonitor.Location = new System.Drawing.Point(7, 20);
            this.lblRoomMonitor.Name = "lblRoomMonitor";
            this.lblRoomMonitor.Size = new System.Drawing.Size(73, 13);
            this.lblRoomMonitor.TabIndex = 12;
            this.lblRoomMonitor.Text = "Room Monitor";
            // 
            // dgvRoomMonitor
            // 
            this.dgvRoomMonitor.AllowUserToAddRows = false;
            this.dgvRoomMonitor.AllowUserToResizeColumns = false;
            this.dgvRoomMonitor.AllowUserToResizeRows = false;
            this.dgvRoomMonitor.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRoomMonitor.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvRoomMonitor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRoomMonitor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FloorMac,
            this.colRoomNo,
            this.Monitor1Mac,
            this.Monitor2Mac,
            this.Monitor3Mac,
            this.Monitor4Mac,
            this.Monitor5Mac,
            this.DoorStation});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvRoomMonitor.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvRoomMonitor.Location = new System.Drawing.Point(6, 38);
            this.dgvRoomMonitor.Name = "dgvRoomMonitor";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRoomMonitor.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvRoomMonitor.RowHeadersVisible = false;
            this.dgvRoomMonitor.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvRoomMonitor.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvRoomMonitor.Size = new System.Drawing.Size(800, 54);
            this.dgvRoomMonitor.TabIndex = 9;
            this.dgvRoomMonitor.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRoomMonitor_CellDoubleClick);
            // 
            // FloorMac
            // 
            this.FloorMac.FillWeight = 164.6963F;
            this.FloorMac.HeaderText = "Floor";
            this.FloorMac.Name = "FloorMac";
            this.FloorMac.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FloorMac.Width = 40;
            // 
            // colRoomNo
            // 
            this.colRoomNo.FillWeight = 81.21828F;
            this.colRoomNo.HeaderText = "Room";
            this.colRoomNo.Name = "colRoomNo";
            this.colRoomNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRoomNo.Width = 75;
            // 
            // Monitor1Mac
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Monitor1Mac.DefaultCellStyle = dataGridViewCellStyle4;
            this.Monitor1Mac.FillWeight = 92.34756F;
            this.Monitor1Mac.HeaderText = "R/M(Main)";
            this.Monitor1Mac.Name = "Monitor1Mac";
            this.Monitor1Mac.ReadOnly = true;
            this.Monitor1Mac.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Monitor1Mac.Width = 110;
            // 
            // Monitor2Mac
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Monitor2Mac.DefaultCellStyle = dataGridViewCellStyle6;
            this.Monitor2Mac.FillWeight = 92.34756F;
            this.Monitor2Mac.HeaderText = "R/M(Sub1)";
            this.Monitor2Mac.Name = "Monitor2Mac";
            this.Monitor2Mac.ReadOnly = true;
            this.Monitor2Mac.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Monitor2Mac.Width = 110;
            // 
            // Monitor3Mac
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Monitor3Mac.DefaultCellStyle = dataGridViewCellStyle7;
            this.Monitor3Mac.FillWeight = 92.34756F;
            this.Monitor3Mac.HeaderText = "R/M(Sub2)";
            this.Monitor3Mac.Name = "Monitor3Mac";
            this.Monitor3Mac.ReadOnly = true;
            this.Monitor3Mac.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Monitor3Mac.Width = 110;
            // 
            // Monitor4Mac
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Monitor4Mac.DefaultCellStyle = dataGridViewCellStyle9;
            this.Monitor4Mac.FillWeight = 92.34756F;
            this.Monitor4Mac.HeaderText = "R/M(Sub3)";
            this.Monitor4Mac.Name = "Monitor4Mac";
            this.Monitor4Mac.ReadOnly = true;
            this.Monitor4Mac.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Monitor4Mac.Width = 110;
            // 
            // Monitor5Mac
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Monitor5Mac.DefaultCellStyle = dataGridViewCellStyle10;
            this.Monitor5Mac.FillWeight = 92.34756F;
            this.Monitor5Mac.HeaderText = "R/M(Sub4)";
            this.Monitor5Mac.Name = "Monitor5Mac";
            this.Monitor5Mac.ReadOnly = true;
            this.Monitor5Mac.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Monitor5Mac.Width = 110;
            // 
            // DoorStation
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DoorStation.DefaultCellStyle = dataGridViewCellStyle11;
            this.DoorStation.HeaderText = "Door Station";
            this.DoorStation.Name = "DoorStation";
            this.DoorStation.Width = 110;
            // 
            // ConfirmationRoomControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbBuildingName);
            this.Name = "ConfirmationRoomControl";
            this.Size = new System.Drawing.Size(824, 110);
            this.grbBuildingName.ResumeLayout(false);
            this.grbBuildingName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRoomMonitor)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
