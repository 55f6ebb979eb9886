namespace PCtool.View
{
    partial class DetailDeviceSettingForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailDeviceSettingForm));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.btnSearchDD = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.cbbBuildingSearchDD = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbbFloorSearchDD = new System.Windows.Forms.ComboBox();
            this.cbbRoomSearchDD = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.nudZoomDD = new System.Windows.Forms.NumericUpDown();
            this.vScrollBarDetailDeviceSetting = new System.Windows.Forms.VScrollBar();
            this.hScrollBarDetailDeviceSetting = new System.Windows.Forms.HScrollBar();
            this.pnlDetailDeviceSettingConfig = new CustomPanel();
            this.pnlDetailDeviceSetting = new System.Windows.Forms.Panel();
            this.pnlDetailDeviceSettingTitle = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoomDD)).BeginInit();
            this.pnlDetailDeviceSettingConfig.SuspendLayout();
            this.pnlDetailDeviceSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(783, 496);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 23;
            this.btnCancel.Text = "Back";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.Location = new System.Drawing.Point(702, 496);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 22;
            this.btnOK.Text = "OK";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(306, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(38, 13);
            this.label9.TabIndex = 28;
            this.label9.Text = "Room:";
            // 
            // btnSearchDD
            // 
            this.btnSearchDD.Location = new System.Drawing.Point(471, 11);
            this.btnSearchDD.Name = "btnSearchDD";
            this.btnSearchDD.Size = new System.Drawing.Size(75, 23);
            this.btnSearchDD.TabIndex = 27;
            this.btnSearchDD.Text = "Search";
            this.btnSearchDD.UseVisualStyleBackColor = true;
            this.btnSearchDD.Click += new System.EventHandler(this.btnSearchDD_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(161, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(33, 13);
            this.label7.TabIndex = 29;
            this.label7.Text = "Floor:";
            // 
            // cbbBuildingSearchDD
            // 
            this.cbbBuildingSearchDD.FormattingEnabled = true;
            this.cbbBuildingSearchDD.Location = new System.Drawing.Point(53, 13);
            this.cbbBuildingSearchDD.Name = "cbbBuildingSearchDD";
            this.cbbBuildingSearchDD.Size = new System.Drawing.Size(106, 21);
            this.cbbBuildingSearchDD.TabIndex = 26;
            this.cbbBuildingSearchDD.SelectedIndexChanged += new System.EventHandler(this.cbbBuildingSearchDD_SelectedIndexChanged);
            this.cbbBuildingSearchDD.TextChanged += new System.EventHandler(this.cbbBuildingSearchDD_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 13);
            this.label8.TabIndex = 30;
            this.label8.Text = "Building:";
            // 
            // cbbFloorSearchDD
            // 
            this.cbbFloorSearchDD.FormattingEnabled = true;
            this.cbbFloorSearchDD.Location = new System.Drawing.Point(195, 13);
            this.cbbFloorSearchDD.Name = "cbbFloorSearchDD";
            this.cbbFloorSearchDD.Size = new System.Drawing.Size(109, 21);
            this.cbbFloorSearchDD.TabIndex = 24;
            this.cbbFloorSearchDD.TextChanged += new System.EventHandler(this.cbbFloorSearchDD_TextChanged);
            // 
            // cbbRoomSearchDD
            // 
            this.cbbRoomSearchDD.FormattingEnabled = true;
            this.cbbRoomSearchDD.Location = new System.Drawing.Point(344, 13);
            this.cbbRoomSearchDD.Name = "cbbRoomSearchDD";
            this.cbbRoomSearchDD.Size = new System.Drawing.Size(103, 21);
            this.cbbRoomSearchDD.TabIndex = 25;
            this.cbbRoomSearchDD.TextChanged += new System.EventHandler(this.cbbRoomSearchDD_TextChanged);
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(839, 18);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(15, 13);
            this.label11.TabIndex = 32;
            this.label11.Text = "%";
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(734, 18);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(34, 13);
            this.label12.TabIndex = 33;
            this.label12.Text = "Zoom";
            // 
            // nudZoomDD
            // 
            this.nudZoomDD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudZoomDD.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudZoomDD.Location = new System.Drawing.Point(783, 14);
            this.nudZoomDD.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.nudZoomDD.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nudZoomDD.Name = "nudZoomDD";
            this.nudZoomDD.Size = new System.Drawing.Size(50, 20);
            this.nudZoomDD.TabIndex = 31;
            this.nudZoomDD.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudZoomDD.ValueChanged += new System.EventHandler(this.nudZoomDD_ValueChanged);
            // 
            // vScrollBarDetailDeviceSetting
            // 
            this.vScrollBarDetailDeviceSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vScrollBarDetailDeviceSetting.Location = new System.Drawing.Point(848, 55);
            this.vScrollBarDetailDeviceSetting.Name = "vScrollBarDetailDeviceSetting";
            this.vScrollBarDetailDeviceSetting.Size = new System.Drawing.Size(17, 407);
            this.vScrollBarDetailDeviceSetting.TabIndex = 34;
            this.vScrollBarDetailDeviceSetting.ValueChanged += new System.EventHandler(this.vScrollBarDetailDeviceSetting_ValueChanged);
            // 
            // hScrollBarDetailDeviceSetting
            // 
            this.hScrollBarDetailDeviceSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBarDetailDeviceSetting.Location = new System.Drawing.Point(13, 472);
            this.hScrollBarDetailDeviceSetting.Name = "hScrollBarDetailDeviceSetting";
            this.hScrollBarDetailDeviceSetting.Size = new System.Drawing.Size(828, 17);
            this.hScrollBarDetailDeviceSetting.TabIndex = 35;
            this.hScrollBarDetailDeviceSetting.ValueChanged += new System.EventHandler(this.hScrollBarDetailDeviceSetting_ValueChanged);
            // 
            // pnlDetailDeviceSettingConfig
            // 
            this.pnlDetailDeviceSettingConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDetailDeviceSettingConfig.Controls.Add(this.pnlDetailDeviceSetting);
            this.pnlDetailDeviceSettingConfig.Location = new System.Drawing.Point(13, 49);
            this.pnlDetailDeviceSettingConfig.Name = "pnlDetailDeviceSettingConfig";
            this.pnlDetailDeviceSettingConfig.Size = new System.Drawing.Size(828, 416);
            this.pnlDetailDeviceSettingConfig.TabIndex = 0;
            this.pnlDetailDeviceSettingConfig.Scroll += new System.Windows.Forms.ScrollEventHandler(this.pnlDetaiDeviceSettingConfig_Scroll);
            this.pnlDetailDeviceSettingConfig.SizeChanged += new System.EventHandler(this.pnlDetailDeviceSettingConfig_SizeChanged);
            // 
            // pnlDetailDeviceSetting
            // 
            this.pnlDetailDeviceSetting.Controls.Add(this.pnlDetailDeviceSettingTitle);
            this.pnlDetailDeviceSetting.Location = new System.Drawing.Point(4, 3);
            this.pnlDetailDeviceSetting.Name = "pnlDetailDeviceSetting";
            this.pnlDetailDeviceSetting.Size = new System.Drawing.Size(821, 410);
            this.pnlDetailDeviceSetting.TabIndex = 0;
            this.pnlDetailDeviceSetting.SizeChanged += new System.EventHandler(this.pnlDetailDeviceSetting_SizeChanged);
            // 
            // pnlDetailDeviceSettingTitle
            // 
            this.pnlDetailDeviceSettingTitle.BackColor = System.Drawing.SystemColors.Control;
            this.pnlDetailDeviceSettingTitle.Location = new System.Drawing.Point(3, 3);
            this.pnlDetailDeviceSettingTitle.Name = "pnlDetailDeviceSettingTitle";
            this.pnlDetailDeviceSettingTitle.Size = new System.Drawing.Size(810, 50);
            this.pnlDetailDeviceSettingTitle.TabIndex = 6;
            // 
            // DetailDeviceSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(870, 525);
            this.MinimumSize = new System.Drawing.Size(870, 525);
            this.Controls.Add(this.hScrollBarDetailDeviceSetting);
            this.Controls.Add(this.vScrollBarDetailDeviceSetting);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.nudZoomDD);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.btnSearchDD);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cbbBuildingSearchDD);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cbbFloorSearchDD);
            this.Controls.Add(this.cbbRoomSearchDD);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pnlDetailDeviceSettingConfig);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DetailDeviceSettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Individual Setting";
            this.Shown += new System.EventHandler(this.DetailDeviceSettingForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.nudZoomDD)).EndInit();
            this.pnlDetailDeviceSettingConfig.ResumeLayout(false);
            this.pnlDetailDeviceSetting.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CustomPanel pnlDetailDeviceSettingConfig;
        private System.Windows.Forms.Panel pnlDetailDeviceSetting;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnSearchDD;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbbBuildingSearchDD;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbbFloorSearchDD;
        private System.Windows.Forms.ComboBox cbbRoomSearchDD;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown nudZoomDD;
        private System.Windows.Forms.Panel pnlDetailDeviceSettingTitle;
        public System.Windows.Forms.VScrollBar vScrollBarDetailDeviceSetting;
        public System.Windows.Forms.HScrollBar hScrollBarDetailDeviceSetting;
    }
}
