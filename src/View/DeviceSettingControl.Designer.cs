using System.Windows.Forms;

namespace PCtool.View
{
    partial class DeviceSettingControl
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
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            this.dgvCommonBuildingData = new DataGridView();
            this.colNumLS = new DataGridViewTextBoxColumn();
            this.colManagTel = new DataGridViewTextBoxColumn();
            this.colIPC = new DataGridViewTextBoxColumn();
            this.colNVR = new DataGridViewCheckBoxColumn();
            this.grbBuildingName = new GroupBox();
            this.checkBoxDoorAll = new CheckBox();
            this.dgvBuildingData = new DataGridView();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCommonBuildingData)).BeginInit();
            this.grbBuildingName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBuildingData)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvCommonBuildingData
            // 
            this.dgvCommonBuildingData.AllowUserToAddRows = false;
            this.dgvCommonBuildingData.AllowUserToResizeColumns = false;
            this.dgvCommonBuildingData.AllowUserToResizeRows = false;
            this.dgvCommonBuildingData.BackgroundColor = System.Drawing.Color.White;
            this.dgvCommonBuildingData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCommonBuildingData.Columns.AddRange(new DataGridViewColumn[] {
            this.colNumLS,
            this.colManagTel,
            this.colIPC,
            this.colNVR});
            this.dgvCommonBuildingData.Location = new System.Drawing.Point(6, 18);
            this.dgvCommonBuildingData.Name = "dgvCommonBuildingData";
            this.dgvCommonBuildingData.RowHeadersVisible = false;
            this.dgvCommonBuildingData.Size = new System.Drawing.Size(393, 66);
            this.dgvCommonBuildingData.TabIndex = 2;
            // 
            // colNumLS
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(255, 192, 0);
            this.colNumLS.DefaultCellStyle = dataGridViewCellStyle1;
            this.colNumLS.HeaderText = "Number of Lobby Station";
            this.colNumLS.Name = "colNumLS";
            this.colNumLS.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colNumLS.Width = 88;
            // 
            // colManagTel
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(255, 192, 0);
            this.colManagTel.DefaultCellStyle = dataGridViewCellStyle2;
            this.colManagTel.HeaderText = "Number of Call Centre";
            this.colManagTel.Name = "colManagTel";
            this.colManagTel.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colManagTel.Width = 87;
            // 
            // colIPC
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(255, 192, 0);
            this.colIPC.DefaultCellStyle = dataGridViewCellStyle3;
            this.colIPC.HeaderText = "Number of IP Camera";
            this.colIPC.Name = "colIPC";
            this.colIPC.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colNVR
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(146, 208, 80);
            dataGridViewCellStyle4.NullValue = false;
            this.colNVR.DefaultCellStyle = dataGridViewCellStyle4;
            this.colNVR.HeaderText = "Use of NVR";
            this.colNVR.Name = "colNVR";
            this.colNVR.Resizable = DataGridViewTriState.True;
            this.colNVR.Width = 80;
            // 
            // grbBuildingName
            // 
            this.grbBuildingName.Controls.Add(this.checkBoxDoorAll);
            this.grbBuildingName.Controls.Add(this.dgvBuildingData);
            this.grbBuildingName.Controls.Add(this.dgvCommonBuildingData);
            this.grbBuildingName.Location = new System.Drawing.Point(4, 2);
            this.grbBuildingName.Name = "grbBuildingName";
            this.grbBuildingName.Size = new System.Drawing.Size(489, 427);
            this.grbBuildingName.TabIndex = 4;
            this.grbBuildingName.TabStop = false;
            this.grbBuildingName.Text = "A Building";
            // 
            // checkBoxDoorAll
            // 
            this.checkBoxDoorAll.AutoSize = true;
            this.checkBoxDoorAll.Location = new System.Drawing.Point(405, 130);
            this.checkBoxDoorAll.Name = "checkBoxDoorAll";
            this.checkBoxDoorAll.Size = new System.Drawing.Size(70, 16);
            this.checkBoxDoorAll.TabIndex = 3;
            this.checkBoxDoorAll.Text = "check all";
            this.checkBoxDoorAll.UseVisualStyleBackColor = true;
            this.checkBoxDoorAll.CheckedChanged += new System.EventHandler(this.checkBoxDoorAll_CheckedChanged);
            // 
            // dgvBuildingData
            // 
            this.dgvBuildingData.AllowUserToAddRows = false;
            this.dgvBuildingData.AllowUserToResizeColumns = false;
            this.dgvBuildingData.AllowUserToResizeRows = false;
            this.dgvBuildingData.BackgroundColor = System.Drawing.Color.White;
            this.dgvBuildingData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBuildingData.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewCheckBoxColumn1});
            this.dgvBuildingData.Location = new System.Drawing.Point(6, 89);
            this.dgvBuildingData.Name = "dgvBuildingData";
            this.dgvBuildingData.RowHeadersVisible = false;
            this.dgvBuildingData.Size = new System.Drawing.Size(393, 333);
            this.dgvBuildingData.TabIndex = 2;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewTextBoxColumn1.HeaderText = "Floor";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 88;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn2.HeaderText = "Room";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 87;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(255, 192, 0);
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn3.HeaderText = "Number of Room Monitor";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(146, 208, 80);
            dataGridViewCellStyle8.NullValue = false;
            this.dataGridViewCheckBoxColumn1.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewCheckBoxColumn1.HeaderText = "Use of Door Station";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Resizable = DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn1.Width = 80;
            // 
            // DeviceSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grbBuildingName);
            this.Name = "DeviceSettingControl";
            this.Size = new System.Drawing.Size(508, 432);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCommonBuildingData)).EndInit();
            this.grbBuildingName.ResumeLayout(false);
            this.grbBuildingName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBuildingData)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
