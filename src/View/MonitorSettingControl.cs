/*
 * Builds one building's monitor-settings panel: a titled group box holding four grids (call
 * centre, lobby/door station, IP camera, room-to-room call), each with a heading label that
 * carries a tooltip. The constructor runs InitializeComponent first, then sets the title and
 * one-based building id, hooks a shared CMFunction paint handler onto every grid, and creates
 * public model arrays. Each grid model is sized from its grid's column count. Other code reaches
 * the grids, labels and models through public fields.
 */
using PCtool.Common;
using PCtool.Model;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.IO;

namespace PCtool.View
{
    public class MonitorSettingControl : UserControl
    {
        public int IntBuildingId { get => intBuildingId; set => intBuildingId = value; }
        public GroupBoxModel groupBoxModel;
        public LabelModel[] labelModels;
        public GridViewModel[] gridViewModels;
        public ControlModel controlModel;
        public System.Windows.Forms.GroupBox grbBuildingName;
        public Label lblCallPermission;
        public Label lblIPCamera;
        public Label lblLobbyDoor;
        public Label lblCallCenter;
        public DataGridView dgvRoomMonitor;
        public DataGridView dgvIPC;
        public DataGridView dgvLobbyDoor;
        public DataGridView dgvCallCenter;
        private DataGridViewTextBoxColumn CallCC;
        private DataGridViewCheckBoxColumn RoomMonitorMainCC;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewCheckBoxColumn Column5;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewCheckBoxColumn Column2;
        private DataGridViewComboBoxColumn Stream;
        private DataGridViewComboBoxColumn Type;
        private DataGridViewTextBoxColumn CallRC;
        private DataGridViewCheckBoxColumn RoomMonitorMain;
        private DataGridViewComboBoxColumn ColIPC;
        private int intBuildingId;
        private System.ComponentModel.IContainer components = null;


        public MonitorSettingControl(string strBuildingName, int intBuildingNumber)
        {
            InitializeComponent();
            grbBuildingName.Text = strBuildingName;
            // The building number comes in zero-based and is stored one higher, so building 0 gets
            // id 1.
            IntBuildingId = intBuildingNumber + 1;

            // These must run after InitializeComponent, because the grids are null until it
            // creates them; all four grids share one static handler.
            dgvCallCenter.CellPainting += CMFunction.dgvBuildingData_CellPainting;
            dgvLobbyDoor.CellPainting += CMFunction.dgvBuildingData_CellPainting;
            dgvIPC.CellPainting += CMFunction.dgvBuildingData_CellPainting;
            dgvRoomMonitor.CellPainting += CMFunction.dgvBuildingData_CellPainting;


            if (dgvCallCenter.ColumnCount > 2 && dgvIPC.ColumnCount > 2 && dgvLobbyDoor.ColumnCount > 2 && dgvRoomMonitor.ColumnCount > 1)
            {
                dgvCallCenter.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgvLobbyDoor.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgvIPC.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgvRoomMonitor.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }

            //Declare Models
            groupBoxModel = new GroupBoxModel();
            controlModel = new ControlModel();

            //Gridview Models
            gridViewModels = new GridViewModel[4];
            // The sizes come from the designer column sets: 3 for call centre, 2 for lobby/door, 4
            // for IP camera and 2 for room monitor. The array order 0 to 3 follows that same grid
            // order.
            gridViewModels[0] = new GridViewModel(dgvCallCenter.ColumnCount);
            gridViewModels[1] = new GridViewModel(dgvLobbyDoor.ColumnCount);
            gridViewModels[2] = new GridViewModel(dgvIPC.ColumnCount);
            gridViewModels[3] = new GridViewModel(dgvRoomMonitor.ColumnCount);

            //Label Models
            labelModels = new LabelModel[4];
            labelModels[0] = new LabelModel();
            labelModels[1] = new LabelModel();
            labelModels[2] = new LabelModel();
            labelModels[3] = new LabelModel();
            // The ToolTip is held in no field and not added to components; each tooltip is
            // attached to a section heading label rather than to its grid.
            ToolTip toolTipSetContent = new ToolTip();
            toolTipSetContent.SetToolTip(lblCallCenter, "Common setting for all monitors in the building.\nSelect Call Centre to connect to the monitors.");
            toolTipSetContent.SetToolTip(lblLobbyDoor, "Common setting for all monitors in the building.\nSelect Lobby/Door Station to connect to the monitors.");
            toolTipSetContent.SetToolTip(lblIPCamera, "Common setting for all monitors in the building.\nSelect IP Camera to connect to the monitors.");
            toolTipSetContent.SetToolTip(lblCallPermission, "Common setting for all monitors in this building.\nSelect  another building to enable room-to-room call from the room monitors in this building.");
        }
        /// <summary>
        /// Starts from the base parameters so every other style bit is kept, then clears only the
        /// one flag.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style &= ~0x2000000;  // Turn off WS_CLIPCHILDREN
                return cp;
            }
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Nothing in this class assigns components, so this branch is skipped and base.Dispose
            // does the work, including disposing the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.grbBuildingName = new System.Windows.Forms.GroupBox();
            this.lblCallPermission = new System.Windows.Forms.Label();
            this.lblIPCamera = new System.Windows.Forms.Label();
            this.lblLobbyDoor = new System.Windows.Forms.Label();
            this.lblCallCenter = new System.Windows.Forms.Label();
            this.dgvRoomMonitor = new System.Windows.Forms.DataGridView();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvIPC = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Stream = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgvLobbyDoor = new System.Windows.Forms.DataGridView();
            this.CallCC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RoomMonitorMainCC = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvCallCenter = new System.Windows.Forms.DataGridView();
            this.CallRC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RoomMonitorMain = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColIPC = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.grbBuildingName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRoomMonitor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIPC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLobbyDoor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCallCenter)).BeginInit();
            this.SuspendLayout();
            // 
            // grbBuildingName
            // 
            this.grbBuildingName.Controls.Add(this.lblCallPermission);
            this.grbBuildingName.Controls.Add(this.lblIPCamera);
            this.grbBuildingName.Controls.Add(this.lblLobbyDoor);
            this.grbBuildingName.Controls.Add(this.lblCallCenter);
            this.grbBuildingName.Controls.Add(this.dgvRoomMonitor);
            this.grbBuildingName.Controls.Add(this.dgvIPC);
            this.grbBuildingName.Controls.Add(this.dgvLobbyDoor);
            this.grbBuildingName.Controls.Add(this.dgvCallCenter);
            this.grbBuildingName.Location = new System.Drawing.Point(5, 5);
            this.grbBuildingName.Margin = new System.Windows.Forms.Padding(4);
            this.grbBuildingName.Name = "grbBuildingName";
            this.grbBuildingName.Padding = new System.Windows.Forms.Padding(4);
            this.grbBuildingName.Size = new System.Drawing.Size(477, 811);
            this.grbBuildingName.TabIndex = 0;
            this.grbBuildingName.TabStop = false;
            this.grbBuildingName.Text = "grbBuildingName";
            // 
            // lblCallPermission
            // 
            this.lblCallPermission.AutoSize = true;
            this.lblCallPermission.Location = new System.Drawing.Point(8, 609);
            this.lblCallPermission.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCallPermission.Name = "lblCallPermission";
            this.lblCallPermission.Size = new System.Drawing.Size(172, 17);
            this.lblCallPermission.TabIndex = 1;
            this.lblCallPermission.Text = "Room-to-room Call setting";
            // 
            // lblIPCamera
            // 
            this.lblIPCamera.AutoSize = true;
            this.lblIPCamera.Location = new System.Drawing.Point(9, 417);
            this.lblIPCamera.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblIPCamera.Name = "lblIPCamera";
            this.lblIPCamera.Size = new System.Drawing.Size(146, 17);
            this.lblIPCamera.TabIndex = 1;
            this.lblIPCamera.Text = "IP Camera connection";
            // 
            // lblLobbyDoor
            // 
            this.lblLobbyDoor.AutoSize = true;
            this.lblLobbyDoor.Location = new System.Drawing.Point(9, 209);
            this.lblLobbyDoor.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLobbyDoor.Name = "lblLobbyDoor";
            this.lblLobbyDoor.Size = new System.Drawing.Size(203, 17);
            this.lblLobbyDoor.TabIndex = 1;
            this.lblLobbyDoor.Text = "Lobby/Door Station connection";
            // 
            // lblCallCenter
            // 
            this.lblCallCenter.AutoSize = true;
            this.lblCallCenter.Location = new System.Drawing.Point(9, 25);
            this.lblCallCenter.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCallCenter.Name = "lblCallCenter";
            this.lblCallCenter.Size = new System.Drawing.Size(150, 17);
            this.lblCallCenter.TabIndex = 1;
            this.lblCallCenter.Text = "Call Centre connection";
            // 
            // dgvRoomMonitor
            // 
            this.dgvRoomMonitor.AllowUserToAddRows = false;
            this.dgvRoomMonitor.AllowUserToResizeColumns = false;
            this.dgvRoomMonitor.AllowUserToResizeRows = false;
            this.dgvRoomMonitor.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRoomMonitor.BackgroundColor = System.Drawing.Color.White;
            this.dgvRoomMonitor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRoomMonitor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column4,
            this.Column5});
            this.dgvRoomMonitor.Location = new System.Drawing.Point(8, 629);
            this.dgvRoomMonitor.Margin = new System.Windows.Forms.Padding(4);
            this.dgvRoomMonitor.Name = "dgvRoomMonitor";
            this.dgvRoomMonitor.RowHeadersVisible = false;
            this.dgvRoomMonitor.Size = new System.Drawing.Size(361, 174);
            this.dgvRoomMonitor.TabIndex = 0;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Room";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column5
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(208)))), ((int)(((byte)(80)))));
            dataGridViewCellStyle1.NullValue = false;
            this.Column5.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column5.HeaderText = "Call permission";
            this.Column5.Name = "Column5";
            this.Column5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dgvIPC
            // 
            this.dgvIPC.AllowUserToAddRows = false;
            this.dgvIPC.AllowUserToResizeColumns = false;
            this.dgvIPC.AllowUserToResizeRows = false;
            this.dgvIPC.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvIPC.BackgroundColor = System.Drawing.Color.White;
            this.dgvIPC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvIPC.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Stream,
            this.Type});
            this.dgvIPC.Location = new System.Drawing.Point(8, 436);
            this.dgvIPC.Margin = new System.Windows.Forms.Padding(4);
            this.dgvIPC.Name = "dgvIPC";
            this.dgvIPC.RowHeadersVisible = false;
            this.dgvIPC.Size = new System.Drawing.Size(461, 170);
            this.dgvIPC.TabIndex = 0;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "IP Camera";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(208)))), ((int)(((byte)(80)))));
            dataGridViewCellStyle2.NullValue = false;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column2.HeaderText = "Room Monitor";
            this.Column2.Name = "Column2";
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Stream
            // 
            this.Stream.HeaderText = "Stream";
            this.Stream.Items.AddRange(new object[] {
            "1",
            "2"});
            this.Stream.Name = "Stream";
            // 
            // Type
            // 
            this.Type.HeaderText = "Type";
            this.Type.Items.AddRange(new object[] {
            "Main",
            "Extra1",
            "Extra2"});
            this.Type.Name = "Type";
            // 
            // dgvLobbyDoor
            // 
            this.dgvLobbyDoor.AllowUserToAddRows = false;
            this.dgvLobbyDoor.AllowUserToResizeColumns = false;
            this.dgvLobbyDoor.AllowUserToResizeRows = false;
            this.dgvLobbyDoor.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvLobbyDoor.BackgroundColor = System.Drawing.Color.White;
            this.dgvLobbyDoor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLobbyDoor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CallCC,
            this.RoomMonitorMainCC});
            this.dgvLobbyDoor.Location = new System.Drawing.Point(9, 229);
            this.dgvLobbyDoor.Margin = new System.Windows.Forms.Padding(4);
            this.dgvLobbyDoor.Name = "dgvLobbyDoor";
            this.dgvLobbyDoor.RowHeadersVisible = false;
            this.dgvLobbyDoor.Size = new System.Drawing.Size(360, 185);
            this.dgvLobbyDoor.TabIndex = 0;
            // 
            // CallCC
            // 
            this.CallCC.HeaderText = "Lobby/Door Station";
            this.CallCC.Name = "CallCC";
            this.CallCC.ReadOnly = true;
            this.CallCC.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // RoomMonitorMainCC
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(208)))), ((int)(((byte)(80)))));
            dataGridViewCellStyle3.NullValue = false;
            this.RoomMonitorMainCC.DefaultCellStyle = dataGridViewCellStyle3;
            this.RoomMonitorMainCC.HeaderText = "Main Monitor";
            this.RoomMonitorMainCC.Name = "RoomMonitorMainCC";
            this.RoomMonitorMainCC.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dgvCallCenter
            // 
            this.dgvCallCenter.AllowUserToAddRows = false;
            this.dgvCallCenter.AllowUserToResizeColumns = false;
            this.dgvCallCenter.AllowUserToResizeRows = false;
            this.dgvCallCenter.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCallCenter.BackgroundColor = System.Drawing.Color.White;
            this.dgvCallCenter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCallCenter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CallRC,
            this.RoomMonitorMain,
            this.ColIPC});
            this.dgvCallCenter.Location = new System.Drawing.Point(9, 44);
            this.dgvCallCenter.Margin = new System.Windows.Forms.Padding(4);
            this.dgvCallCenter.Name = "dgvCallCenter";
            this.dgvCallCenter.RowHeadersVisible = false;
            this.dgvCallCenter.Size = new System.Drawing.Size(460, 161);
            this.dgvCallCenter.TabIndex = 0;
            // 
            // CallRC
            // 
            this.CallRC.HeaderText = "Call Centre";
            this.CallRC.Name = "CallRC";
            this.CallRC.ReadOnly = true;
            this.CallRC.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // RoomMonitorMain
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(208)))), ((int)(((byte)(80)))));
            dataGridViewCellStyle4.NullValue = false;
            this.RoomMonitorMain.DefaultCellStyle = dataGridViewCellStyle4;
            this.RoomMonitorMain.HeaderText = "Room Monitor";
            this.RoomMonitorMain.Name = "RoomMonitorMain";
            this.RoomMonitorMain.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ColIPC
            // 
            this.ColIPC.HeaderText = "IP Camera";
            this.ColIPC.Name = "ColIPC";
            this.ColIPC.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColIPC.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // MonitorSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbBuildingName);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MonitorSettingControl";
            this.Size = new System.Drawing.Size(493, 820);
            this.grbBuildingName.ResumeLayout(false);
            this.grbBuildingName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRoomMonitor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIPC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLobbyDoor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCallCenter)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
