namespace PCtool.View
{
    partial class MenuMacControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grbBuildingName = new System.Windows.Forms.GroupBox();
            this.lblLSProgress = new System.Windows.Forms.Label();
            this.lblLSProgressValue = new System.Windows.Forms.Label();
            this.lblDSProgress = new System.Windows.Forms.Label();
            this.lblDSProgressValue = new System.Windows.Forms.Label();
            this.lblRMProgress = new System.Windows.Forms.Label();
            this.lblRMProgressValue = new System.Windows.Forms.Label();
            this.lblLobbyStation = new System.Windows.Forms.Label();
            this.lblDoorStation = new System.Windows.Forms.Label();
            this.lblRoomMonitor = new System.Windows.Forms.Label();
            this.dgvDoorStation = new System.Windows.Forms.DataGridView();
            this.colFloor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRoom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDoor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvLobbyStation = new System.Windows.Forms.DataGridView();
            this.NameBu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuildingBu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvRoomMonitor = new System.Windows.Forms.DataGridView();
            this.FloorMac = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRoomNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Monitor1Mac = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Monitor2Mac = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Monitor3Mac = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Monitor4Mac = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Monitor5Mac = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grbBuildingName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDoorStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLobbyStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRoomMonitor)).BeginInit();
            this.SuspendLayout();
            // 
            // grbBuildingName
            // 
            this.grbBuildingName.Controls.Add(this.lblLSProgress);
            this.grbBuildingName.Controls.Add(this.lblLSProgressValue);
            this.grbBuildingName.Controls.Add(this.lblDSProgress);
            this.grbBuildingName.Controls.Add(this.lblDSProgressValue);
            this.grbBuildingName.Controls.Add(this.lblRMProgress);
            this.grbBuildingName.Controls.Add(this.lblRMProgressValue);
            this.grbBuildingName.Controls.Add(this.lblLobbyStation);
            this.grbBuildingName.Controls.Add(this.lblDoorStation);
            this.grbBuildingName.Controls.Add(this.lblRoomMonitor);
            this.grbBuildingName.Controls.Add(this.dgvDoorStation);
            this.grbBuildingName.Controls.Add(this.dgvLobbyStation);
            this.grbBuildingName.Controls.Add(this.dgvRoomMonitor);
            this.grbBuildingName.Location = new System.Drawing.Point(5, 1);
            this.grbBuildingName.Name = "grbBuildingName";
            this.grbBuildingName.Size = new System.Drawing.Size(765, 468);
            this.grbBuildingName.TabIndex = 11;
            this.grbBuildingName.TabStop = false;
            this.grbBuildingName.Text = "Building A";
            // 
            // lblLSProgress
            // 
            this.lblLSProgress.AutoSize = true;
            this.lblLSProgress.Location = new System.Drawing.Point(500, 296);
            this.lblLSProgress.Name = "lblLSProgress";
            this.lblLSProgress.Size = new System.Drawing.Size(51, 13);
            this.lblLSProgress.TabIndex = 14;
            this.lblLSProgress.Text = "Progress:";
            // 
            // lblLSProgressValue
            // 
            this.lblLSProgressValue.AutoSize = true;
            this.lblLSProgressValue.Location = new System.Drawing.Point(580, 296);
            this.lblLSProgressValue.Name = "lblLSProgressValue";
            this.lblLSProgressValue.Size = new System.Drawing.Size(24, 13);
            this.lblLSProgressValue.TabIndex = 15;
            this.lblLSProgressValue.Text = "0/3";
            // 
            // lblDSProgress
            // 
            this.lblDSProgress.AutoSize = true;
            this.lblDSProgress.Location = new System.Drawing.Point(120, 296);
            this.lblDSProgress.Name = "lblDSProgress";
            this.lblDSProgress.Size = new System.Drawing.Size(51, 13);
            this.lblDSProgress.TabIndex = 14;
            this.lblDSProgress.Text = "Progress:";
            // 
            // lblDSProgressValue
            // 
            this.lblDSProgressValue.AutoSize = true;
            this.lblDSProgressValue.Location = new System.Drawing.Point(200, 296);
            this.lblDSProgressValue.Name = "lblDSProgressValue";
            this.lblDSProgressValue.Size = new System.Drawing.Size(24, 13);
            this.lblDSProgressValue.TabIndex = 15;
            this.lblDSProgressValue.Text = "0/3";
            // 
            // lblRMProgress
            // 
            this.lblRMProgress.AutoSize = true;
            this.lblRMProgress.Location = new System.Drawing.Point(120, 20);
            this.lblRMProgress.Name = "lblRMProgress";
            this.lblRMProgress.Size = new System.Drawing.Size(51, 13);
            this.lblRMProgress.TabIndex = 14;
            this.lblRMProgress.Text = "Progress:";
            // 
            // lblRMProgressValue
            // 
            this.lblRMProgressValue.AutoSize = true;
            this.lblRMProgressValue.Location = new System.Drawing.Point(200, 20);
            this.lblRMProgressValue.Name = "lblRMProgressValue";
            this.lblRMProgressValue.Size = new System.Drawing.Size(24, 13);
            this.lblRMProgressValue.TabIndex = 15;
            this.lblRMProgressValue.Text = "0/3";
            // 
            // lblLobbyStation
            // 
            this.lblLobbyStation.AutoSize = true;
            this.lblLobbyStation.Location = new System.Drawing.Point(390, 296);
            this.lblLobbyStation.Name = "lblLobbyStation";
            this.lblLobbyStation.Size = new System.Drawing.Size(72, 13);
            this.lblLobbyStation.TabIndex = 14;
            this.lblLobbyStation.Text = "Lobby Station";
            // 
            // lblDoorStation
            // 
            this.lblDoorStation.AutoSize = true;
            this.lblDoorStation.Location = new System.Drawing.Point(10, 296);
            this.lblDoorStation.Name = "lblDoorStation";
            this.lblDoorStation.Size = new System.Drawing.Size(66, 13);
            this.lblDoorStation.TabIndex = 13;
            this.lblDoorStation.Text = "Door Station";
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
            // dgvDoorStation
            // 
            this.dgvDoorStation.AllowUserToAddRows = false;
            this.dgvDoorStation.AllowUserToResizeColumns = false;
            this.dgvDoorStation.AllowUserToResizeRows = false;
            this.dgvDoorStation.BackgroundColor = System.Drawing.Color.White;
            this.dgvDoorStation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDoorStation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFloor,
            this.colRoom,
            this.colDoor});
            this.dgvDoorStation.Location = new System.Drawing.Point(6, 313);
            this.dgvDoorStation.Name = "dgvDoorStation";
            this.dgvDoorStation.RowHeadersVisible = false;
            this.dgvDoorStation.Size = new System.Drawing.Size(364, 144);
            this.dgvDoorStation.TabIndex = 11;
            // 
            // colFloor
            // 
            this.colFloor.ReadOnly = true;
            this.colFloor.HeaderText = "Floor";
            this.colFloor.Name = "colFloor";
            this.colFloor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colRoom
            // 
            this.colRoom.ReadOnly = true;
            this.colRoom.HeaderText = "Room";
            this.colRoom.Name = "colRoom";
            this.colRoom.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDoor
            // 
            this.colDoor.HeaderText = "Door Station";
            this.colDoor.Name = "colDoor";
            this.colDoor.ReadOnly = true;
            this.colDoor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDoor.Width = 140;
            // 
            // dgvLobbyStation
            // 
            this.dgvLobbyStation.AllowUserToAddRows = false;
            this.dgvLobbyStation.AllowUserToResizeColumns = false;
            this.dgvLobbyStation.AllowUserToResizeRows = false;
            this.dgvLobbyStation.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLobbyStation.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvLobbyStation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLobbyStation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NameBu,
            this.BuildingBu});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvLobbyStation.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvLobbyStation.Location = new System.Drawing.Point(388, 313);
            this.dgvLobbyStation.Name = "dgvLobbyStation";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLobbyStation.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvLobbyStation.RowHeadersVisible = false;
            this.dgvLobbyStation.Size = new System.Drawing.Size(291, 144);
            this.dgvLobbyStation.TabIndex = 10;
            // 
            // NameBu
            // 
            this.NameBu.HeaderText = "Name";
            this.NameBu.Name = "NameBu";
            this.NameBu.ReadOnly = true;
            this.NameBu.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // BuildingBu
            // 
            this.BuildingBu.HeaderText = "Building";
            this.BuildingBu.Name = "BuildingBu";
            this.BuildingBu.ReadOnly = true;
            this.BuildingBu.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BuildingBu.Width = 160;
            // 
            // dgvRoomMonitor
            // 
            this.dgvRoomMonitor.AllowUserToAddRows = false;
            this.dgvRoomMonitor.AllowUserToResizeColumns = false;
            this.dgvRoomMonitor.AllowUserToResizeRows = false;
            this.dgvRoomMonitor.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRoomMonitor.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvRoomMonitor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRoomMonitor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FloorMac,
            this.colRoomNo,
            this.Monitor1Mac,
            this.Monitor2Mac,
            this.Monitor3Mac,
            this.Monitor4Mac,
            this.Monitor5Mac});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvRoomMonitor.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvRoomMonitor.Location = new System.Drawing.Point(6, 38);
            this.dgvRoomMonitor.Name = "dgvRoomMonitor";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRoomMonitor.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvRoomMonitor.RowHeadersVisible = false;
            this.dgvRoomMonitor.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvRoomMonitor.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvRoomMonitor.Size = new System.Drawing.Size(753, 243);
            this.dgvRoomMonitor.TabIndex = 9;
            // 
            // FloorMac
            // 
            this.FloorMac.ReadOnly = true;
            this.FloorMac.FillWeight = 164.6963F;
            this.FloorMac.HeaderText = "Floor";
            this.FloorMac.Name = "FloorMac";
            this.FloorMac.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FloorMac.Width = 60;
            // 
            // colRoomNo
            // 
            this.colRoomNo.ReadOnly = true;
            this.colRoomNo.FillWeight = 81.21828F;
            this.colRoomNo.HeaderText = "Room";
            this.colRoomNo.Name = "colRoomNo";
            this.colRoomNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRoomNo.Width = 85;
            // 
            // Monitor1Mac
            // 
            this.Monitor1Mac.FillWeight = 92.34756F;
            this.Monitor1Mac.HeaderText = "R/M(Main)";
            this.Monitor1Mac.Name = "Monitor1Mac";
            this.Monitor1Mac.ReadOnly = true;
            this.Monitor1Mac.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Monitor1Mac.Width = 121;
            // 
            // Monitor2Mac
            // 
            this.Monitor2Mac.FillWeight = 92.34756F;
            this.Monitor2Mac.HeaderText = "R/M(Sub1)";
            this.Monitor2Mac.Name = "Monitor2Mac";
            this.Monitor2Mac.ReadOnly = true;
            this.Monitor2Mac.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Monitor2Mac.Width = 121;
            // 
            // Monitor3Mac
            // 
            this.Monitor3Mac.FillWeight = 92.34756F;
            this.Monitor3Mac.HeaderText = "R/M(Sub2)";
            this.Monitor3Mac.Name = "Monitor3Mac";
            this.Monitor3Mac.ReadOnly = true;
            this.Monitor3Mac.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Monitor3Mac.Width = 121;
            // 
            // Monitor4Mac
            // 
            this.Monitor4Mac.FillWeight = 92.34756F;
            this.Monitor4Mac.HeaderText = "R/M(Sub3)";
            this.Monitor4Mac.Name = "Monitor4Mac";
            this.Monitor4Mac.ReadOnly = true;
            this.Monitor4Mac.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Monitor4Mac.Width = 121;
            // 
            // Monitor5Mac
            // 
            this.Monitor5Mac.FillWeight = 92.34756F;
            this.Monitor5Mac.HeaderText = "R/M(Sub4)";
            this.Monitor5Mac.Name = "Monitor5Mac";
            this.Monitor5Mac.ReadOnly = true;
            this.Monitor5Mac.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Monitor5Mac.Width = 121;
            // 
            // MenuMacControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbBuildingName);
            this.Name = "MenuMacControl";
            this.Size = new System.Drawing.Size(776, 479);
            this.grbBuildingName.ResumeLayout(false);
            this.grbBuildingName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDoorStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLobbyStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRoomMonitor)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        public System.Windows.Forms.GroupBox grbBuildingName;
        public System.Windows.Forms.DataGridView dgvLobbyStation;
        public System.Windows.Forms.DataGridView dgvRoomMonitor;
        public System.Windows.Forms.Label lblRoomMonitor;
        public System.Windows.Forms.DataGridView dgvDoorStation;
        public System.Windows.Forms.Label lblLobbyStation;
        public System.Windows.Forms.Label lblDoorStation;
        public System.Windows.Forms.DataGridViewTextBoxColumn colFloor;
        public System.Windows.Forms.DataGridViewTextBoxColumn colRoom;
        public System.Windows.Forms.DataGridViewTextBoxColumn colDoor;
        public System.Windows.Forms.DataGridViewTextBoxColumn NameBu;
        public System.Windows.Forms.DataGridViewTextBoxColumn BuildingBu;
        public System.Windows.Forms.Label lblLSProgress;
        public System.Windows.Forms.Label lblLSProgressValue;
        public System.Windows.Forms.Label lblDSProgress;
        public System.Windows.Forms.Label lblDSProgressValue;
        public System.Windows.Forms.Label lblRMProgress;
        public System.Windows.Forms.Label lblRMProgressValue;
        public System.Windows.Forms.DataGridViewTextBoxColumn FloorMac;
        public System.Windows.Forms.DataGridViewTextBoxColumn colRoomNo;
        public System.Windows.Forms.DataGridViewTextBoxColumn Monitor1Mac;
        public System.Windows.Forms.DataGridViewTextBoxColumn Monitor2Mac;
        public System.Windows.Forms.DataGridViewTextBoxColumn Monitor3Mac;
        public System.Windows.Forms.DataGridViewTextBoxColumn Monitor4Mac;
        public System.Windows.Forms.DataGridViewTextBoxColumn Monitor5Mac;
    }
}
