namespace PCtool.View
{
    partial class RoomSettingControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle checkCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle roomCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvBuildingData = new System.Windows.Forms.DataGridView();
            this.grbBuildingName = new System.Windows.Forms.GroupBox();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmtRighClickRS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.colCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colFloor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRoom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBuildingData)).BeginInit();
            this.grbBuildingName.SuspendLayout();
            this.cmtRighClickRS.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvBuildingData
            // 
            this.dgvBuildingData.AllowUserToAddRows = false;
            this.dgvBuildingData.AllowUserToResizeColumns = false;
            this.dgvBuildingData.AllowUserToResizeRows = false;
            this.dgvBuildingData.BackgroundColor = System.Drawing.Color.White;
            this.dgvBuildingData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBuildingData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheck,
            this.colFloor,
            this.colRoom});
            this.dgvBuildingData.Location = new System.Drawing.Point(6, 19);
            this.dgvBuildingData.Margin = new System.Windows.Forms.Padding(5);
            this.dgvBuildingData.Name = "dgvBuildingData";
            this.dgvBuildingData.RowHeadersVisible = false;
            this.dgvBuildingData.Size = new System.Drawing.Size(285, 459);
            this.dgvBuildingData.TabIndex = 0;
            // 
            // grbBuildingName
            // 
            this.grbBuildingName.Controls.Add(this.dgvBuildingData);
            this.grbBuildingName.Location = new System.Drawing.Point(8, 0);
            this.grbBuildingName.Name = "grbBuildingName";
            this.grbBuildingName.Size = new System.Drawing.Size(299, 486);
            this.grbBuildingName.TabIndex = 1;
            this.grbBuildingName.TabStop = false;
            this.grbBuildingName.Text = "A building";
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            // 
            // cmtRighClickRS
            // 
            this.cmtRighClickRS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem});
            this.cmtRighClickRS.Name = "cmtRighClickRS";
            this.cmtRighClickRS.Size = new System.Drawing.Size(103, 48);
            // 
            // colCheck
            // 
            checkCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            checkCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(208)))), ((int)(((byte)(80)))));
            checkCellStyle.NullValue = false;
            this.colCheck.DefaultCellStyle = checkCellStyle;
            this.colCheck.FillWeight = 78.28909F;
            this.colCheck.HeaderText = "Check";
            this.colCheck.Name = "colCheck";
            this.colCheck.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colCheck.Width = 70;
            // 
            // colFloor
            // 
            this.colFloor.FillWeight = 167.7276F;
            this.colFloor.HeaderText = "Floor";
            this.colFloor.Name = "colFloor";
            this.colFloor.ReadOnly = true;
            this.colFloor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFloor.Width = 90;
            // 
            // colRoom
            // 
            roomCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.colRoom.DefaultCellStyle = roomCellStyle;
            this.colRoom.FillWeight = 143.8311F;
            this.colRoom.HeaderText = "Number of rooms";
            this.colRoom.Name = "colRoom";
            this.colRoom.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colRoom.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // RoomSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbBuildingName);
            this.Name = "RoomSettingControl";
            this.Size = new System.Drawing.Size(317, 492);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBuildingData)).EndInit();
            this.grbBuildingName.ResumeLayout(false);
            this.cmtRighClickRS.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.DataGridView dgvBuildingData;
        public System.Windows.Forms.GroupBox grbBuildingName;
        public System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        public System.Windows.Forms.ContextMenuStrip cmtRighClickRS;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFloor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRoom;
    }
}
