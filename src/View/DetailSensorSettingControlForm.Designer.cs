namespace PCtool.View
{
    partial class DetailSensorSettingControlForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailSensorSettingControlForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grbBuildingName = new System.Windows.Forms.GroupBox();
            this.dgvARMSetting = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvBuildingData = new System.Windows.Forms.DataGridView();
            this.colAlarm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.AlarmTiming = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Delay = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.ARMSS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UrgencySS = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.EmergencySS = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.DoorBellSS = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Alarm4SS = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Alarm5SS = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Alarm6SS = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.grbBuildingName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvARMSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBuildingData)).BeginInit();
            this.SuspendLayout();
            // 
            // grbBuildingName
            // 
            this.grbBuildingName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbBuildingName.Controls.Add(this.dgvARMSetting);
            this.grbBuildingName.Controls.Add(this.label2);
            this.grbBuildingName.Controls.Add(this.label1);
            this.grbBuildingName.Controls.Add(this.dgvBuildingData);
            this.grbBuildingName.Location = new System.Drawing.Point(6, 6);
            this.grbBuildingName.Name = "grbBuildingName";
            this.grbBuildingName.Size = new System.Drawing.Size(635, 380);
            this.grbBuildingName.TabIndex = 1;
            this.grbBuildingName.TabStop = false;
            this.grbBuildingName.Text = "Building A";
            // 
            // dgvARMSetting
            // 
            this.dgvARMSetting.AllowUserToAddRows = false;
            this.dgvARMSetting.AllowUserToResizeColumns = false;
            this.dgvARMSetting.AllowUserToResizeRows = false;
            this.dgvARMSetting.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvARMSetting.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvARMSetting.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvARMSetting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvARMSetting.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ARMSS,
            this.UrgencySS,
            this.EmergencySS,
            this.DoorBellSS,
            this.Alarm4SS,
            this.Alarm5SS,
            this.Alarm6SS});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvARMSetting.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvARMSetting.Location = new System.Drawing.Point(6, 234);
            this.dgvARMSetting.MaximumSize = new System.Drawing.Size(623, 139);
            this.dgvARMSetting.MinimumSize = new System.Drawing.Size(623, 139);
            this.dgvARMSetting.Name = "dgvARMSetting";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvARMSetting.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvARMSetting.RowHeadersVisible = false;
            this.dgvARMSetting.Size = new System.Drawing.Size(623, 139);
            this.dgvARMSetting.TabIndex = 3;
            this.dgvARMSetting.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvARMSetting_CellValueChanged);
            this.dgvARMSetting.VisibleChanged += new System.EventHandler(this.dgvARMSetting_VisibleChanged);
            this.dgvARMSetting.Leave += new System.EventHandler(this.dgvARMSetting_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 219);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Mode Setting";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Sensor Setting";
            // 
            // dgvBuildingData
            // 
            this.dgvBuildingData.AllowUserToAddRows = false;
            this.dgvBuildingData.AllowUserToResizeColumns = false;
            this.dgvBuildingData.AllowUserToResizeRows = false;
            this.dgvBuildingData.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvBuildingData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBuildingData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvBuildingData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBuildingData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAlarm,
            this.colType1,
            this.colType,
            this.AlarmTiming,
            this.Delay});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvBuildingData.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvBuildingData.Location = new System.Drawing.Point(6, 36);
            this.dgvBuildingData.Name = "dgvBuildingData";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBuildingData.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvBuildingData.RowHeadersVisible = false;
            this.dgvBuildingData.Size = new System.Drawing.Size(623, 180);
            this.dgvBuildingData.TabIndex = 0;
            this.dgvBuildingData.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBuildingData_CellValueChanged);
            this.dgvBuildingData.VisibleChanged += new System.EventHandler(this.dgvBuildingData_VisibleChanged);
            this.dgvBuildingData.Leave += new System.EventHandler(this.dgvBuildingData_Leave);
            // 
            // colAlarm
            // 
            this.colAlarm.HeaderText = "Alarm No";
            this.colAlarm.Name = "colAlarm";
            this.colAlarm.ReadOnly = true;
            this.colAlarm.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colAlarm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAlarm.Width = 80;
            // 
            // colType1
            // 
            this.colType1.HeaderText = "Type";
            this.colType1.Name = "colType1";
            this.colType1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colType1.Width = 105;
            // 
            // colType
            // 
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(208)))), ((int)(((byte)(80)))));
            this.colType.DefaultCellStyle = dataGridViewCellStyle7;
            this.colType.HeaderText = "NO/NC";
            this.colType.Items.AddRange(new object[] {
            "NO",
            "NC"});
            this.colType.Name = "colType";
            this.colType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colType.Width = 97;
            // 
            // AlarmTiming
            // 
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            this.AlarmTiming.DefaultCellStyle = dataGridViewCellStyle8;
            this.AlarmTiming.HeaderText = "Alarm Timing";
            this.AlarmTiming.Name = "AlarmTiming";
            this.AlarmTiming.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.AlarmTiming.Width = 96;
            // 
            // Delay
            // 
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
            this.Delay.DefaultCellStyle = dataGridViewCellStyle9;
            this.Delay.HeaderText = "Delay";
            this.Delay.Name = "Delay";
            this.Delay.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Delay.Width = 97;
            // 
            // btnCancel
            // 
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(566, 392);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 25;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.Location = new System.Drawing.Point(485, 392);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 24;
            this.btnOK.Text = "OK";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // ARMSS
            // 
            this.ARMSS.HeaderText = "Mode";
            this.ARMSS.Name = "ARMSS";
            this.ARMSS.ReadOnly = true;
            this.ARMSS.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ARMSS.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ARMSS.Width = 77;
            // 
            // UrgencySS
            // 
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(208)))), ((int)(((byte)(80)))));
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.UrgencySS.DefaultCellStyle = dataGridViewCellStyle10;
            this.UrgencySS.HeaderText = "Urgency";
            this.UrgencySS.Name = "UrgencySS";
            this.UrgencySS.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.UrgencySS.Width = 83;
            // 
            // EmergencySS
            // 
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(208)))), ((int)(((byte)(80)))));
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.EmergencySS.DefaultCellStyle = dataGridViewCellStyle11;
            this.EmergencySS.HeaderText = "Emergency";
            this.EmergencySS.Name = "EmergencySS";
            this.EmergencySS.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.EmergencySS.Width = 83;
            // 
            // DoorBellSS
            // 
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(208)))), ((int)(((byte)(80)))));
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.DoorBellSS.DefaultCellStyle = dataGridViewCellStyle12;
            this.DoorBellSS.HeaderText = "Door Bell";
            this.DoorBellSS.Name = "DoorBellSS";
            this.DoorBellSS.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DoorBellSS.Width = 82;
            // 
            // Alarm4SS
            // 
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(208)))), ((int)(((byte)(80)))));
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.Alarm4SS.DefaultCellStyle = dataGridViewCellStyle13;
            this.Alarm4SS.HeaderText = "Alarm4";
            this.Alarm4SS.Name = "Alarm4SS";
            this.Alarm4SS.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Alarm4SS.Width = 83;
            // 
            // Alarm5SS
            // 
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(208)))), ((int)(((byte)(80)))));
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.Alarm5SS.DefaultCellStyle = dataGridViewCellStyle14;
            this.Alarm5SS.HeaderText = "Alarm5";
            this.Alarm5SS.Name = "Alarm5SS";
            this.Alarm5SS.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Alarm5SS.Width = 83;
            // 
            // Alarm6SS
            // 
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(208)))), ((int)(((byte)(80)))));
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.Alarm6SS.DefaultCellStyle = dataGridViewCellStyle15;
            this.Alarm6SS.HeaderText = "Alarm6";
            this.Alarm6SS.Name = "Alarm6SS";
            this.Alarm6SS.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Alarm6SS.Width = 83;
            // 
            // DetailSensorSettingControlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(648, 422);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grbBuildingName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "DetailSensorSettingControlForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Detail Sensor Settings";
            this.grbBuildingName.ResumeLayout(false);
            this.grbBuildingName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvARMSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBuildingData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.GroupBox grbBuildingName;
        public System.Windows.Forms.DataGridView dgvARMSetting;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.DataGridView dgvBuildingData;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAlarm;
        private System.Windows.Forms.DataGridViewComboBoxColumn colType1;
        private System.Windows.Forms.DataGridViewComboBoxColumn colType;
        private System.Windows.Forms.DataGridViewComboBoxColumn AlarmTiming;
        private System.Windows.Forms.DataGridViewComboBoxColumn Delay;
        private System.Windows.Forms.DataGridViewTextBoxColumn ARMSS;
        private System.Windows.Forms.DataGridViewComboBoxColumn UrgencySS;
        private System.Windows.Forms.DataGridViewComboBoxColumn EmergencySS;
        private System.Windows.Forms.DataGridViewComboBoxColumn DoorBellSS;
        private System.Windows.Forms.DataGridViewComboBoxColumn Alarm4SS;
        private System.Windows.Forms.DataGridViewComboBoxColumn Alarm5SS;
        private System.Windows.Forms.DataGridViewComboBoxColumn Alarm6SS;
    }
}
