namespace PCtool.View
{
    partial class ConfirmationForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfirmationForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.tctDashboard = new System.Windows.Forms.TabControl();
            this.tabRoom = new System.Windows.Forms.TabPage();
            this.hScrollBarRoom = new System.Windows.Forms.HScrollBar();
            this.pnlRoomConfig = new CustomPanel();
            this.pnlRoom = new System.Windows.Forms.Panel();
            this.tabDoor = new System.Windows.Forms.TabPage();
            this.hScrollBarDoor = new System.Windows.Forms.HScrollBar();
            this.pnlDoorConfig = new CustomPanel();
            this.pnlDoor = new System.Windows.Forms.Panel();
            this.tabLobby = new System.Windows.Forms.TabPage();
            this.hScrollBarLobby = new System.Windows.Forms.HScrollBar();
            this.pnlLobbyConfig = new CustomPanel();
            this.pnlLobby = new System.Windows.Forms.Panel();
            this.tabUnknown = new System.Windows.Forms.TabPage();
            this.pnlUnknownConfig = new CustomPanel();
            this.pnlUnknown = new System.Windows.Forms.Panel();
            this.lblAllProgressValue = new System.Windows.Forms.Label();
            this.lblAllProgress = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.nudZoomBuilding = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.cboIdentity = new System.Windows.Forms.ComboBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnFailList = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.tctDashboard.SuspendLayout();
            this.tabRoom.SuspendLayout();
            this.pnlRoomConfig.SuspendLayout();
            this.tabDoor.SuspendLayout();
            this.pnlDoorConfig.SuspendLayout();
            this.tabLobby.SuspendLayout();
            this.pnlLobbyConfig.SuspendLayout();
            this.tabUnknown.SuspendLayout();
            this.pnlUnknownConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoomBuilding)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnSearch);
            this.groupBox1.Controls.Add(this.tctDashboard);
            this.groupBox1.Controls.Add(this.lblAllProgressValue);
            this.groupBox1.Controls.Add(this.lblAllProgress);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.panel5);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.nudZoomBuilding);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cboIdentity);
            this.groupBox1.Location = new System.Drawing.Point(13, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1075, 516);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Device Data distribution confirmation";
            // 
            // btnSearch
            // 
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.Location = new System.Drawing.Point(289, 16);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 21);
            this.btnSearch.TabIndex = 32;
            this.btnSearch.Text = "Search";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // tctDashboard
            // 
            this.tctDashboard.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tctDashboard.Controls.Add(this.tabRoom);
            this.tctDashboard.Controls.Add(this.tabDoor);
            this.tctDashboard.Controls.Add(this.tabLobby);
            this.tctDashboard.Controls.Add(this.tabUnknown);
            this.tctDashboard.Location = new System.Drawing.Point(6, 42);
            this.tctDashboard.Name = "tctDashboard";
            this.tctDashboard.SelectedIndex = 0;
            this.tctDashboard.Size = new System.Drawing.Size(1065, 463);
            this.tctDashboard.TabIndex = 0;
            // 
            // tabRoom
            // 
            this.tabRoom.Controls.Add(this.hScrollBarRoom);
            this.tabRoom.Controls.Add(this.pnlRoomConfig);
            this.tabRoom.Location = new System.Drawing.Point(4, 22);
            this.tabRoom.Name = "tabRoom";
            this.tabRoom.Padding = new System.Windows.Forms.Padding(3);
            this.tabRoom.Size = new System.Drawing.Size(1057, 437);
            this.tabRoom.TabIndex = 0;
            this.tabRoom.Text = "Room Monitor";
            this.tabRoom.UseVisualStyleBackColor = true;
            // 
            // hScrollBarRoom
            // 
            this.hScrollBarRoom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBarRoom.Location = new System.Drawing.Point(12, 423);
            this.hScrollBarRoom.Name = "hScrollBarRoom";
            this.hScrollBarRoom.Size = new System.Drawing.Size(1040, 17);
            this.hScrollBarRoom.TabIndex = 14;
            this.hScrollBarRoom.ValueChanged += new System.EventHandler(this.hScrollBarRoom_ValueChanged);
            // 
            // pnlRoomConfig
            // 
            this.pnlRoomConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlRoomConfig.AutoScroll = true;
            this.pnlRoomConfig.Controls.Add(this.pnlRoom);
            this.pnlRoomConfig.Location = new System.Drawing.Point(5, 3);
            this.pnlRoomConfig.Name = "pnlRoomConfig";
            this.pnlRoomConfig.Size = new System.Drawing.Size(1047, 418);
            this.pnlRoomConfig.TabIndex = 12;
            this.pnlRoomConfig.SizeChanged += new System.EventHandler(this.pnlRoomConfig_SizeChanged);
            // 
            // pnlRoom
            // 
            this.pnlRoom.AutoSize = true;
            this.pnlRoom.Location = new System.Drawing.Point(0, 0);
            this.pnlRoom.Name = "pnlRoom";
            this.pnlRoom.Size = new System.Drawing.Size(715, 378);
            this.pnlRoom.TabIndex = 0;
            this.pnlRoom.SizeChanged += new System.EventHandler(this.pnlRoom_SizeChanged);
            // 
            // tabDoor
            // 
            this.tabDoor.Controls.Add(this.hScrollBarDoor);
            this.tabDoor.Controls.Add(this.pnlDoorConfig);
            this.tabDoor.Location = new System.Drawing.Point(4, 22);
            this.tabDoor.Name = "tabDoor";
            this.tabDoor.Padding = new System.Windows.Forms.Padding(3);
            this.tabDoor.Size = new System.Drawing.Size(1057, 448);
            this.tabDoor.TabIndex = 1;
            this.tabDoor.Text = "Door Station";
            this.tabDoor.UseVisualStyleBackColor = true;
            // 
            // hScrollBarDoor
            // 
            this.hScrollBarDoor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBarDoor.Location = new System.Drawing.Point(12, 434);
            this.hScrollBarDoor.Name = "hScrollBarDoor";
            this.hScrollBarDoor.Size = new System.Drawing.Size(1040, 17);
            this.hScrollBarDoor.TabIndex = 15;
            this.hScrollBarDoor.ValueChanged += new System.EventHandler(this.hScrollBarDoor_ValueChanged);
            // 
            // pnlDoorConfig
            // 
            this.pnlDoorConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDoorConfig.AutoScroll = true;
            this.pnlDoorConfig.Controls.Add(this.pnlDoor);
            this.pnlDoorConfig.Location = new System.Drawing.Point(5, 3);
            this.pnlDoorConfig.Name = "pnlDoorConfig";
            this.pnlDoorConfig.Size = new System.Drawing.Size(1047, 429);
            this.pnlDoorConfig.TabIndex = 13;
            this.pnlDoorConfig.SizeChanged += new System.EventHandler(this.pnlDoorConfig_SizeChanged);
            // 
            // pnlDoor
            // 
            this.pnlDoor.AutoSize = true;
            this.pnlDoor.Location = new System.Drawing.Point(0, 0);
            this.pnlDoor.Name = "pnlDoor";
            this.pnlDoor.Size = new System.Drawing.Size(405, 378);
            this.pnlDoor.TabIndex = 0;
            this.pnlDoor.SizeChanged += new System.EventHandler(this.pnlDoor_SizeChanged);
            // 
            // tabLobby
            // 
            this.tabLobby.Controls.Add(this.hScrollBarLobby);
            this.tabLobby.Controls.Add(this.pnlLobbyConfig);
            this.tabLobby.Location = new System.Drawing.Point(4, 22);
            this.tabLobby.Name = "tabLobby";
            this.tabLobby.Padding = new System.Windows.Forms.Padding(3);
            this.tabLobby.Size = new System.Drawing.Size(1057, 448);
            this.tabLobby.TabIndex = 2;
            this.tabLobby.Text = "Lobby Station";
            this.tabLobby.UseVisualStyleBackColor = true;
            // 
            // hScrollBarLobby
            // 
            this.hScrollBarLobby.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBarLobby.Location = new System.Drawing.Point(12, 434);
            this.hScrollBarLobby.Name = "hScrollBarLobby";
            this.hScrollBarLobby.Size = new System.Drawing.Size(1040, 17);
            this.hScrollBarLobby.TabIndex = 16;
            this.hScrollBarLobby.ValueChanged += new System.EventHandler(this.hScrollBarLobby_ValueChanged);
            // 
            // pnlLobbyConfig
            // 
            this.pnlLobbyConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLobbyConfig.AutoScroll = true;
            this.pnlLobbyConfig.Controls.Add(this.pnlLobby);
            this.pnlLobbyConfig.Location = new System.Drawing.Point(5, 3);
            this.pnlLobbyConfig.Name = "pnlLobbyConfig";
            this.pnlLobbyConfig.Size = new System.Drawing.Size(1047, 429);
            this.pnlLobbyConfig.TabIndex = 13;
            this.pnlLobbyConfig.SizeChanged += new System.EventHandler(this.pnlLobbyConfig_SizeChanged);
            // 
            // pnlLobby
            // 
            this.pnlLobby.AutoScroll = true;
            this.pnlLobby.AutoSize = true;
            this.pnlLobby.Location = new System.Drawing.Point(0, 0);
            this.pnlLobby.Name = "pnlLobby";
            this.pnlLobby.Size = new System.Drawing.Size(330, 378);
            this.pnlLobby.TabIndex = 0;
            this.pnlLobby.SizeChanged += new System.EventHandler(this.pnlLobby_SizeChanged);
            // 
            // tabUnknown
            // 
            this.tabUnknown.Controls.Add(this.pnlUnknownConfig);
            this.tabUnknown.Location = new System.Drawing.Point(4, 22);
            this.tabUnknown.Name = "tabUnknown";
            this.tabUnknown.Padding = new System.Windows.Forms.Padding(3);
            this.tabUnknown.Size = new System.Drawing.Size(1057, 448);
            this.tabUnknown.TabIndex = 3;
            this.tabUnknown.Text = "Unknown";
            this.tabUnknown.UseVisualStyleBackColor = true;
            // 
            // pnlUnknownConfig
            // 
            this.pnlUnknownConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlUnknownConfig.AutoScroll = true;
            this.pnlUnknownConfig.Controls.Add(this.pnlUnknown);
            this.pnlUnknownConfig.Location = new System.Drawing.Point(5, 3);
            this.pnlUnknownConfig.Name = "pnlUnknownConfig";
            this.pnlUnknownConfig.Size = new System.Drawing.Size(1047, 438);
            this.pnlUnknownConfig.TabIndex = 13;
            // 
            // pnlUnknown
            // 
            this.pnlUnknown.AutoSize = true;
            this.pnlUnknown.Location = new System.Drawing.Point(0, 0);
            this.pnlUnknown.Name = "pnlUnknown";
            this.pnlUnknown.Size = new System.Drawing.Size(300, 379);
            this.pnlUnknown.TabIndex = 0;
            // 
            // lblAllProgressValue
            // 
            this.lblAllProgressValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAllProgressValue.AutoSize = true;
            this.lblAllProgressValue.Location = new System.Drawing.Point(823, 21);
            this.lblAllProgressValue.Name = "lblAllProgressValue";
            this.lblAllProgressValue.Size = new System.Drawing.Size(35, 12);
            this.lblAllProgressValue.TabIndex = 31;
            this.lblAllProgressValue.Text = "10/10";
            // 
            // lblAllProgress
            // 
            this.lblAllProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAllProgress.AutoSize = true;
            this.lblAllProgress.Location = new System.Drawing.Point(745, 21);
            this.lblAllProgress.Name = "lblAllProgress";
            this.lblAllProgress.Size = new System.Drawing.Size(70, 12);
            this.lblAllProgress.TabIndex = 31;
            this.lblAllProgress.Text = "All Progress:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(497, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 12);
            this.label1.TabIndex = 30;
            this.label1.Text = "Waiting to Connect";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(649, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 12);
            this.label2.TabIndex = 30;
            this.label2.Text = "Failed";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(413, 21);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(31, 12);
            this.label15.TabIndex = 30;
            this.label15.Text = "Done";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(462, 17);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(29, 19);
            this.panel1.TabIndex = 29;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Red;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(614, 17);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(29, 19);
            this.panel2.TabIndex = 29;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(208)))), ((int)(((byte)(80)))));
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Location = new System.Drawing.Point(378, 17);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(29, 19);
            this.panel5.TabIndex = 29;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(1047, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(11, 12);
            this.label10.TabIndex = 11;
            this.label10.Text = "%";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(942, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(33, 12);
            this.label4.TabIndex = 10;
            this.label4.Text = "Zoom";
            // 
            // nudZoomBuilding
            // 
            this.nudZoomBuilding.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudZoomBuilding.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudZoomBuilding.Location = new System.Drawing.Point(991, 18);
            this.nudZoomBuilding.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.nudZoomBuilding.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nudZoomBuilding.Name = "nudZoomBuilding";
            this.nudZoomBuilding.Size = new System.Drawing.Size(50, 19);
            this.nudZoomBuilding.TabIndex = 9;
            this.nudZoomBuilding.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudZoomBuilding.ValueChanged += new System.EventHandler(this.nudZoomBuilding_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(137, 12);
            this.label5.TabIndex = 7;
            this.label5.Text = "Room No(LS/DS Name) : ";
            // 
            // cboIdentity
            // 
            this.cboIdentity.FormattingEnabled = true;
            this.cboIdentity.Location = new System.Drawing.Point(153, 17);
            this.cboIdentity.Name = "cboIdentity";
            this.cboIdentity.Size = new System.Drawing.Size(121, 20);
            this.cboIdentity.TabIndex = 5;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Location = new System.Drawing.Point(514, 10);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 21);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(607, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 21);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnFailList
            // 
            this.btnFailList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFailList.Location = new System.Drawing.Point(419, 10);
            this.btnFailList.Name = "btnFailList";
            this.btnFailList.Size = new System.Drawing.Size(75, 21);
            this.btnFailList.TabIndex = 2;
            this.btnFailList.Text = "Fail List";
            this.btnFailList.UseVisualStyleBackColor = true;
            this.btnFailList.Click += new System.EventHandler(this.btnFailList_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnCancel);
            this.panel3.Controls.Add(this.btnFailList);
            this.panel3.Controls.Add(this.btnRefresh);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 534);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1100, 43);
            this.panel3.TabIndex = 3;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.groupBox1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1100, 534);
            this.panel4.TabIndex = 4;
            // 
            // ConfirmationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 577);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1100, 557);
            this.Name = "ConfirmationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Confirmation";
            this.Load += new System.EventHandler(this.ConfirmationForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tctDashboard.ResumeLayout(false);
            this.tabRoom.ResumeLayout(false);
            this.pnlRoomConfig.ResumeLayout(false);
            this.pnlRoomConfig.PerformLayout();
            this.tabDoor.ResumeLayout(false);
            this.pnlDoorConfig.ResumeLayout(false);
            this.pnlDoorConfig.PerformLayout();
            this.tabLobby.ResumeLayout(false);
            this.pnlLobbyConfig.ResumeLayout(false);
            this.pnlLobbyConfig.PerformLayout();
            this.tabUnknown.ResumeLayout(false);
            this.pnlUnknownConfig.ResumeLayout(false);
            this.pnlUnknownConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoomBuilding)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown nudZoomBuilding;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cboIdentity;
        private System.Windows.Forms.HScrollBar hScrollBarRoom;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblAllProgressValue;
        private System.Windows.Forms.Label lblAllProgress;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.TabControl tctDashboard;
        private System.Windows.Forms.TabPage tabRoom;
        private System.Windows.Forms.TabPage tabDoor;
        private System.Windows.Forms.TabPage tabLobby;
        private System.Windows.Forms.TabPage tabUnknown;
        private CustomPanel pnlDoorConfig;
        private System.Windows.Forms.Panel pnlDoor;
        private CustomPanel pnlLobbyConfig;
        private System.Windows.Forms.Panel pnlLobby;
        private CustomPanel pnlRoomConfig;
        private System.Windows.Forms.Panel pnlRoom;
        private CustomPanel pnlUnknownConfig;
        private System.Windows.Forms.Panel pnlUnknown;
        private System.Windows.Forms.HScrollBar hScrollBarDoor;
        private System.Windows.Forms.HScrollBar hScrollBarLobby;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnFailList;
    }
}
