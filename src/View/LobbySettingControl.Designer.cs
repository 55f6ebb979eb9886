namespace PCtool.View
{
    partial class LobbySettingControl
    {
        public PCtool.Model.GroupBoxModel[] groupBoxModel;
        public PCtool.Model.ControlModel controlModel;
        public PCtool.Model.LabelModel[] labelModels;
        public PCtool.Model.GridViewModel[] gridViewModels;

        /// <summary>- LOBBY SETTING DEFINITION -</summary>
        public System.Windows.Forms.GroupBox grbLobbySetting;
        public System.Windows.Forms.Label lblCallRoom;
        public System.Windows.Forms.Label lblCallCenter;
        public System.Windows.Forms.Label lblRecep;

        public System.Windows.Forms.DataGridView dgvRoomLSCall;
        public System.Windows.Forms.DataGridView dgvRoomDSCall;
        public System.Windows.Forms.DataGridView dgvCallCenterLobby;
        public System.Windows.Forms.DataGridView dgvReceptionCallLobby;


        /// <summary>- END LOBBY SETTING DEFINITION -</summary>

        /// <summary>- DOOR STATION DEFINITION -</summary>
        public System.Windows.Forms.GroupBox grbDoorStation;
        public System.Windows.Forms.DataGridView dgvCallDoor;
        public System.Windows.Forms.Label lblCallDoor;
        public System.Windows.Forms.Label lblRoomDoor;
        public System.Windows.Forms.Label lblGuideDoor;

        /// <summary>- END DOOR STATION DEFINITION -</summary>

        private System.ComponentModel.IContainer components = null;

        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                System.Windows.Forms.CreateParams cp = base.CreateParams;
                cp.Style = cp.Style & ~(0x02000000);
                return cp;
            }
        }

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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grbLobbySetting = new System.Windows.Forms.GroupBox();
            this.lblCallRoom = new System.Windows.Forms.Label();
            this.lblCallCenter = new System.Windows.Forms.Label();
            this.lblRecep = new System.Windows.Forms.Label();
            this.dgvRoomLSCall = new System.Windows.Forms.DataGridView();
            this.dgvCallCenterLobby = new System.Windows.Forms.DataGridView();
            this.dgvReceptionCallLobby = new System.Windows.Forms.DataGridView();
            this.grbDoorStation = new System.Windows.Forms.GroupBox();
            this.lblGuideDoor = new System.Windows.Forms.Label();
            this.lblCallDoor = new System.Windows.Forms.Label();
            this.lblRoomDoor = new System.Windows.Forms.Label();
            this.dgvCallDoor = new System.Windows.Forms.DataGridView();
            this.dgvRoomDSCall = new System.Windows.Forms.DataGridView();
            this.grbLobbySetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRoomLSCall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCallCenterLobby)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReceptionCallLobby)).BeginInit();
            this.grbDoorStation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCallDoor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRoomDSCall)).BeginInit();
            this.SuspendLayout();
            // 
            // grbLobbySetting
            // 
            this.grbLobbySetting.AutoSize = true;
            this.grbLobbySetting.Controls.Add(this.lblCallRoom);
            this.grbLobbySetting.Controls.Add(this.lblCallCenter);
            this.grbLobbySetting.Controls.Add(this.lblRecep);
            this.grbLobbySetting.Controls.Add(this.dgvRoomLSCall);
            this.grbLobbySetting.Controls.Add(this.dgvCallCenterLobby);
            this.grbLobbySetting.Controls.Add(this.dgvReceptionCallLobby);
            this.grbLobbySetting.Location = new System.Drawing.Point(8, 5);
            this.grbLobbySetting.Name = "grbLobbySetting";
            this.grbLobbySetting.Size = new System.Drawing.Size(729, 355);
            this.grbLobbySetting.TabIndex = 2;
            this.grbLobbySetting.TabStop = false;
            this.grbLobbySetting.Text = "Lobby Settings";
            // 
            // lblCallRoom
            // 
            this.lblCallRoom.AutoSize = true;
            this.lblCallRoom.Location = new System.Drawing.Point(6, 241);
            this.lblCallRoom.Name = "lblCallRoom";
            this.lblCallRoom.Size = new System.Drawing.Size(216, 13);
            this.lblCallRoom.TabIndex = 1;
            this.lblCallRoom.Text = "Calling Room setting for each Lobby Station.";
            // 
            // lblCallCenter
            // 
            this.lblCallCenter.AutoSize = true;
            this.lblCallCenter.Location = new System.Drawing.Point(6, 136);
            this.lblCallCenter.Name = "lblCallCenter";
            this.lblCallCenter.Size = new System.Drawing.Size(202, 13);
            this.lblCallCenter.TabIndex = 1;
            this.lblCallCenter.Text = "Call Centre setting for each Lobby Station";
            // 
            // lblRecep
            // 
            this.lblRecep.AutoSize = true;
            this.lblRecep.Location = new System.Drawing.Point(7, 20);
            this.lblRecep.Name = "lblRecep";
            this.lblRecep.Size = new System.Drawing.Size(230, 13);
            this.lblRecep.TabIndex = 1;
            this.lblRecep.Text = "Reception Mode setting for each Lobby Station";

            //
            // dgvRoomLSCall
            // 
            this.dgvRoomLSCall.AllowUserToAddRows = false;
            this.dgvRoomLSCall.AllowUserToResizeColumns = false;
            this.dgvRoomLSCall.AllowUserToResizeRows = false;
            this.dgvRoomLSCall.BackgroundColor = System.Drawing.Color.White;
            this.dgvRoomLSCall.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRoomLSCall.Location = new System.Drawing.Point(6, 257);
            this.dgvRoomLSCall.Name = "dgvRoomLSCall";
            this.dgvRoomLSCall.RowHeadersVisible = false;
            this.dgvRoomLSCall.Size = new System.Drawing.Size(662, 79);
            this.dgvRoomLSCall.TabIndex = 0;
            // 
            // dgvCallCenterLobby
            // 
            this.dgvCallCenterLobby.AllowUserToAddRows = false;
            this.dgvCallCenterLobby.AllowUserToResizeColumns = false;
            this.dgvCallCenterLobby.AllowUserToResizeRows = false;
            this.dgvCallCenterLobby.BackgroundColor = System.Drawing.Color.White;
            this.dgvCallCenterLobby.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCallCenterLobby.Location = new System.Drawing.Point(7, 152);
            this.dgvCallCenterLobby.Name = "dgvCallCenterLobby";
            this.dgvCallCenterLobby.RowHeadersVisible = false;
            this.dgvCallCenterLobby.Size = new System.Drawing.Size(662, 86);
            this.dgvCallCenterLobby.TabIndex = 0;
            // 
            // dgvReceptionCallLobby
            // 
            this.dgvReceptionCallLobby.AllowUserToAddRows = false;
            this.dgvReceptionCallLobby.AllowUserToResizeColumns = false;
            this.dgvReceptionCallLobby.AllowUserToResizeRows = false;
            this.dgvReceptionCallLobby.BackgroundColor = System.Drawing.Color.White;
            this.dgvReceptionCallLobby.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvReceptionCallLobby.Location = new System.Drawing.Point(7, 36);
            this.dgvReceptionCallLobby.Name = "dgvReceptionCallLobby";
            this.dgvReceptionCallLobby.RowHeadersVisible = false;
            this.dgvReceptionCallLobby.Size = new System.Drawing.Size(662, 97);
            this.dgvReceptionCallLobby.TabIndex = 0;
            // 
            // grbDoorStation
            // 
            this.grbDoorStation.AutoSize = true;
            this.grbDoorStation.Controls.Add(this.lblGuideDoor);
            this.grbDoorStation.Controls.Add(this.lblCallDoor);
            this.grbDoorStation.Controls.Add(this.lblRoomDoor);
            this.grbDoorStation.Controls.Add(this.dgvCallDoor);
            this.grbDoorStation.Controls.Add(this.dgvRoomDSCall);
            this.grbDoorStation.Location = new System.Drawing.Point(8, 366);
            this.grbDoorStation.Name = "grbDoorStation";
            this.grbDoorStation.Size = new System.Drawing.Size(726, 183);
            this.grbDoorStation.TabIndex = 3;
            this.grbDoorStation.TabStop = false;
            this.grbDoorStation.Text = "Door Station";
            // 
            // lblGuideDoor
            // 
            this.lblGuideDoor.AutoSize = true;
            this.lblGuideDoor.Location = new System.Drawing.Point(10, 135);
            this.lblGuideDoor.Name = "lblGuideDoor";
            this.lblGuideDoor.Size = new System.Drawing.Size(282, 26);
            this.lblGuideDoor.TabIndex = 3;
            this.lblGuideDoor.Text = "＊Call center called by Door Station commonly used is set.\r\nOne Call Center is selected for one Door Station.";
            
            // 
            // lblCallDoor
            // 
            this.lblCallDoor.AutoSize = true;
            this.lblCallDoor.Location = new System.Drawing.Point(10, 20);
            this.lblCallDoor.Name = "lblCallDoor";
            this.lblCallDoor.Size = new System.Drawing.Size(196, 13);
            this.lblCallDoor.TabIndex = 2;
            this.lblCallDoor.Text = "Call Centre setting for each Door Station";
            // 
            // lblRoomDoor
            // 
            this.lblRoomDoor.AutoSize = true;
            this.lblRoomDoor.Location = new System.Drawing.Point(10, 20);
            this.lblRoomDoor.Name = "lblRoomDoor";
            this.lblRoomDoor.Size = new System.Drawing.Size(196, 13);
            this.lblRoomDoor.TabIndex = 2;
            this.lblRoomDoor.Text = "Calling Room setting for each Door Station";

            // 
            // dgvCallDoor
            // 
            this.dgvCallDoor.AllowUserToAddRows = false;
            this.dgvCallDoor.AllowUserToResizeColumns = false;
            this.dgvCallDoor.AllowUserToResizeRows = false;
            this.dgvCallDoor.BackgroundColor = System.Drawing.Color.White;
            this.dgvCallDoor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCallDoor.Location = new System.Drawing.Point(7, 39);
            this.dgvCallDoor.Name = "dgvCallDoor";
            this.dgvCallDoor.RowHeadersVisible = false;
            this.dgvCallDoor.Size = new System.Drawing.Size(662, 93);
            this.dgvCallDoor.TabIndex = 1;

            // 
            // dgvRoomDSCall
            // 
            this.dgvRoomDSCall.AllowUserToAddRows = false;
            this.dgvRoomDSCall.AllowUserToResizeColumns = false;
            this.dgvRoomDSCall.AllowUserToResizeRows = false;
            this.dgvRoomDSCall.BackgroundColor = System.Drawing.Color.White;
            this.dgvRoomDSCall.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRoomDSCall.Location = new System.Drawing.Point(7, 39);
            this.dgvRoomDSCall.Name = "dgvRoomDSCall";
            this.dgvRoomDSCall.RowHeadersVisible = false;
            this.dgvRoomDSCall.Size = new System.Drawing.Size(662, 93);
            this.dgvRoomDSCall.TabIndex = 1;
            // 
            // LobbySettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.grbDoorStation);
            this.Controls.Add(this.grbLobbySetting);
            this.Name = "LobbySettingControl";
            this.Size = new System.Drawing.Size(745, 565);
            this.grbLobbySetting.ResumeLayout(false);
            this.grbLobbySetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRoomLSCall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCallCenterLobby)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReceptionCallLobby)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRoomDSCall)).EndInit();
            this.grbDoorStation.ResumeLayout(false);
            this.grbDoorStation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCallDoor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
