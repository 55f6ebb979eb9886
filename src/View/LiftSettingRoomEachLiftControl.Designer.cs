namespace PCtool.View
{
    partial class LiftSettingRoomEachLiftControl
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvLiftDataEachLift = new System.Windows.Forms.DataGridView();
            this.LiftSettingEachLiftRoom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LiftSettingEachLiftFloor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LiftSettingEachLiftResidentFloorNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LiftSettingEachLiftCommonFloorNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LiftSettingEachLiftEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLiftDataEachLift)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvLiftDataEachLift
            // 
            this.dgvLiftDataEachLift.AllowUserToAddRows = false;
            this.dgvLiftDataEachLift.AllowUserToResizeColumns = false;
            this.dgvLiftDataEachLift.AllowUserToResizeRows = false;
            this.dgvLiftDataEachLift.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLiftDataEachLift.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvLiftDataEachLift.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLiftDataEachLift.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LiftSettingEachLiftRoom,
            this.LiftSettingEachLiftFloor,
            this.LiftSettingEachLiftResidentFloorNo,
            this.LiftSettingEachLiftCommonFloorNo,
            this.LiftSettingEachLiftEnable});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvLiftDataEachLift.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvLiftDataEachLift.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLiftDataEachLift.Location = new System.Drawing.Point(0, 0);
            this.dgvLiftDataEachLift.Name = "dgvLiftDataEachLift";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLiftDataEachLift.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvLiftDataEachLift.RowHeadersVisible = false;
            this.dgvLiftDataEachLift.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvLiftDataEachLift.Size = new System.Drawing.Size(320, 434);
            this.dgvLiftDataEachLift.TabIndex = 1;
            this.dgvLiftDataEachLift.TabStop = false;
            this.dgvLiftDataEachLift.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvLiftDataEachLift_CellMouseDown);
            this.dgvLiftDataEachLift.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvLiftDataEachLift_CellValidating);
            this.dgvLiftDataEachLift.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLiftDataEachLift_CellValueChanged);
            this.dgvLiftDataEachLift.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLiftDataEachLift_RowEnter);
            this.dgvLiftDataEachLift.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvLiftDataEachLift_KeyDown);
            // 
            // LiftSettingEachLiftRoom
            // 
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            this.LiftSettingEachLiftRoom.DefaultCellStyle = dataGridViewCellStyle4;
            this.LiftSettingEachLiftRoom.HeaderText = "Room";
            this.LiftSettingEachLiftRoom.Name = "LiftSettingEachLiftRoom";
            this.LiftSettingEachLiftRoom.ReadOnly = true;
            this.LiftSettingEachLiftRoom.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LiftSettingEachLiftRoom.Width = 65;
            // 
            // LiftSettingEachLiftFloor
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LiftSettingEachLiftFloor.DefaultCellStyle = dataGridViewCellStyle5;
            this.LiftSettingEachLiftFloor.HeaderText = "Floor";
            this.LiftSettingEachLiftFloor.Name = "LiftSettingEachLiftFloor";
            this.LiftSettingEachLiftFloor.ReadOnly = true;
            this.LiftSettingEachLiftFloor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LiftSettingEachLiftFloor.Width = 55;
            // 
            // LiftSettingEachLiftResidentFloorNo
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.LiftSettingEachLiftResidentFloorNo.DefaultCellStyle = dataGridViewCellStyle6;
            this.LiftSettingEachLiftResidentFloorNo.HeaderText = "Resident Floor Number";
            this.LiftSettingEachLiftResidentFloorNo.Name = "LiftSettingEachLiftResidentFloorNo";
            this.LiftSettingEachLiftResidentFloorNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LiftSettingEachLiftResidentFloorNo.Width = 70;
            // 
            // LiftSettingEachLiftCommonFloorNo
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(208)))), ((int)(((byte)(80)))));
            this.LiftSettingEachLiftCommonFloorNo.DefaultCellStyle = dataGridViewCellStyle7;
            this.LiftSettingEachLiftCommonFloorNo.HeaderText = "Common Floor Number";
            this.LiftSettingEachLiftCommonFloorNo.Name = "LiftSettingEachLiftCommonFloorNo";
            this.LiftSettingEachLiftCommonFloorNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LiftSettingEachLiftCommonFloorNo.Width = 70;
            // 
            // LiftSettingEachLiftEnable
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(208)))), ((int)(((byte)(80)))));
            dataGridViewCellStyle8.NullValue = false;
            this.LiftSettingEachLiftEnable.DefaultCellStyle = dataGridViewCellStyle8;
            this.LiftSettingEachLiftEnable.HeaderText = "Enable";
            this.LiftSettingEachLiftEnable.Name = "LiftSettingEachLiftEnable";
            this.LiftSettingEachLiftEnable.Width = 55;
            // 
            // LiftSettingRoomEachLiftControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvLiftDataEachLift);
            this.Name = "LiftSettingRoomEachLiftControl";
            this.Size = new System.Drawing.Size(320, 434);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLiftDataEachLift)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridViewTextBoxColumn LiftSettingEachLiftRoom;
        private System.Windows.Forms.DataGridViewTextBoxColumn LiftSettingEachLiftFloor;
        private System.Windows.Forms.DataGridViewTextBoxColumn LiftSettingEachLiftResidentFloorNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn LiftSettingEachLiftCommonFloorNo;
        private System.Windows.Forms.DataGridViewCheckBoxColumn LiftSettingEachLiftEnable;
    }
}
