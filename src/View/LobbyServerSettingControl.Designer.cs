namespace PCtool.View
{
    partial class LobbyServerSettingControl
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
            this.grbBuildingName = new System.Windows.Forms.GroupBox();
            this.dgvBuildingData = new System.Windows.Forms.DataGridView();
            this.EquipmentName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameEq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.grbBuildingName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBuildingData)).BeginInit();
            this.SuspendLayout();
            // 
            // grbBuildingName
            // 
            this.grbBuildingName.Controls.Add(this.dgvBuildingData);
            this.grbBuildingName.Location = new System.Drawing.Point(3, 4);
            this.grbBuildingName.Name = "grbBuildingName";
            this.grbBuildingName.Size = new System.Drawing.Size(344, 240);
            this.grbBuildingName.TabIndex = 1;
            this.grbBuildingName.TabStop = false;
            this.grbBuildingName.Text = "A building";
            // 
            // dgvBuildingData
            // 
            this.dgvBuildingData.AllowUserToAddRows = false;
            this.dgvBuildingData.AllowUserToResizeColumns = false;
            this.dgvBuildingData.AllowUserToResizeRows = false;
            this.dgvBuildingData.BackgroundColor = System.Drawing.Color.White;
            this.dgvBuildingData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBuildingData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.EquipmentName,
            this.NameEq,
            this.ColCheck});
            this.dgvBuildingData.Location = new System.Drawing.Point(6, 19);
            this.dgvBuildingData.Name = "dgvBuildingData";
            this.dgvBuildingData.RowHeadersVisible = false;
            this.dgvBuildingData.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvBuildingData.Size = new System.Drawing.Size(332, 215);
            this.dgvBuildingData.TabIndex = 0;
            // 
            // EquipmentName
            // 
            this.EquipmentName.HeaderText = "Device";
            this.EquipmentName.Name = "EquipmentName";
            this.EquipmentName.ReadOnly = true;
            this.EquipmentName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // NameEq
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.NameEq.DefaultCellStyle = dataGridViewCellStyle1;
            this.NameEq.HeaderText = "Name";
            this.NameEq.Name = "NameEq";
            this.NameEq.ReadOnly = true;
            this.NameEq.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.NameEq.Width = 125;
            // 
            // ColCheck
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(208)))), ((int)(((byte)(80)))));
            dataGridViewCellStyle2.NullValue = false;
            this.ColCheck.DefaultCellStyle = dataGridViewCellStyle2;
            this.ColCheck.HeaderText = "Server";
            this.ColCheck.Name = "ColCheck";
            this.ColCheck.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColCheck.Width = 80;
            // 
            // LobbyServerSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbBuildingName);
            this.Name = "LobbyServerSettingControl";
            this.Size = new System.Drawing.Size(350, 250);
            this.grbBuildingName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBuildingData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.GroupBox grbBuildingName;
        public System.Windows.Forms.DataGridView dgvBuildingData;
        private System.Windows.Forms.DataGridViewTextBoxColumn EquipmentName;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameEq;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheck;
    }
}
