namespace PCtool.View
{
    partial class EquipmentSettingControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.Windows.Forms.DataGridViewCellStyle nameCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.grbBuildingName = new System.Windows.Forms.GroupBox();
            this.dgvBuildingData = new System.Windows.Forms.DataGridView();
            this.EquipmentName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameEq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grbBuildingName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBuildingData)).BeginInit();
            this.SuspendLayout();
            // 
            // grbBuildingName
            // 
            this.grbBuildingName.Controls.Add(this.dgvBuildingData);
            this.grbBuildingName.Location = new System.Drawing.Point(3, 3);
            this.grbBuildingName.Name = "grbBuildingName";
            this.grbBuildingName.Size = new System.Drawing.Size(279, 240);
            this.grbBuildingName.TabIndex = 0;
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
            this.NameEq});
            this.dgvBuildingData.Location = new System.Drawing.Point(6, 19);
            this.dgvBuildingData.Name = "dgvBuildingData";
            this.dgvBuildingData.RowHeadersVisible = false;
            this.dgvBuildingData.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvBuildingData.Size = new System.Drawing.Size(267, 216);
            this.dgvBuildingData.TabIndex = 0;
            // 
            // EquipmentName
            // 
            this.EquipmentName.HeaderText = "Device type";
            this.EquipmentName.Name = "EquipmentName";
            this.EquipmentName.ReadOnly = true;
            this.EquipmentName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.EquipmentName.Width = 120;
            // 
            // NameEq
            // 
            nameCellStyle.BackColor = System.Drawing.Color.FromArgb(255, 192, 0);
            this.NameEq.DefaultCellStyle = nameCellStyle;
            this.NameEq.HeaderText = "Name";
            this.NameEq.Name = "NameEq";
            this.NameEq.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.NameEq.Width = 120;
            // 
            // EquipmentSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbBuildingName);
            this.Name = "EquipmentSettingControl";
            this.Size = new System.Drawing.Size(287, 246);
            this.grbBuildingName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBuildingData)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.GroupBox grbBuildingName;
        public System.Windows.Forms.DataGridView dgvBuildingData;
        private System.Windows.Forms.DataGridViewTextBoxColumn EquipmentName;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameEq;
    }
}
