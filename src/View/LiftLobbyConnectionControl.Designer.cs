namespace PCtool.View
{
    partial class LiftLobbyConnectionControl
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvLiftSettingLiftLobby = new System.Windows.Forms.DataGridView();
            this.LobbyStation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LiftNo01 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.LiftNo02 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.LiftNo03 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.LiftNo04 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.LiftNo05 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.LiftNo06 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.LiftNo07 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.LiftNo08 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.LiftNo09 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.LiftNo10 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLiftSettingLiftLobby)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvLiftSettingLiftLobby
            // 
            this.dgvLiftSettingLiftLobby.AllowUserToAddRows = false;
            this.dgvLiftSettingLiftLobby.AllowUserToResizeColumns = false;
            this.dgvLiftSettingLiftLobby.AllowUserToResizeRows = false;
            this.dgvLiftSettingLiftLobby.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLiftSettingLiftLobby.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvLiftSettingLiftLobby.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLiftSettingLiftLobby.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LobbyStation,
            this.LiftNo01,
            this.LiftNo02,
            this.LiftNo03,
            this.LiftNo04,
            this.LiftNo05,
            this.LiftNo06,
            this.LiftNo07,
            this.LiftNo08,
            this.LiftNo09,
            this.LiftNo10});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvLiftSettingLiftLobby.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvLiftSettingLiftLobby.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLiftSettingLiftLobby.Location = new System.Drawing.Point(0, 0);
            this.dgvLiftSettingLiftLobby.Name = "dgvLiftSettingLiftLobby";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLiftSettingLiftLobby.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvLiftSettingLiftLobby.RowHeadersVisible = false;
            this.dgvLiftSettingLiftLobby.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvLiftSettingLiftLobby.Size = new System.Drawing.Size(1018, 143);
            this.dgvLiftSettingLiftLobby.TabIndex = 5;
            this.dgvLiftSettingLiftLobby.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLiftSettingLiftLobby_CellEnter);
            this.dgvLiftSettingLiftLobby.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLiftSettingLiftLobby_CellValueChanged);
            // 
            // LobbyStation
            // 
            this.LobbyStation.HeaderText = "Lobby Station";
            this.LobbyStation.Name = "LobbyStation";
            this.LobbyStation.ReadOnly = true;
            this.LobbyStation.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.LobbyStation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LobbyStation.Width = 110;
            // 
            // LiftNo01
            // 
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(208)))), ((int)(((byte)(80)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.LiftNo01.DefaultCellStyle = dataGridViewCellStyle4;
            this.LiftNo01.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LiftNo01.HeaderText = "Lift No01";
            this.LiftNo01.Name = "LiftNo01";
            this.LiftNo01.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.LiftNo01.Width = 90;
            // 
            // LiftNo02
            // 
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(208)))), ((int)(((byte)(80)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.LiftNo02.DefaultCellStyle = dataGridViewCellStyle5;
            this.LiftNo02.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LiftNo02.HeaderText = "Lift No02";
            this.LiftNo02.Name = "LiftNo02";
            this.LiftNo02.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.LiftNo02.Width = 90;
            // 
            // LiftNo03
            // 
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(208)))), ((int)(((byte)(80)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.LiftNo03.DefaultCellStyle = dataGridViewCellStyle6;
            this.LiftNo03.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LiftNo03.HeaderText = "Lift No03";
            this.LiftNo03.Name = "LiftNo03";
            this.LiftNo03.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.LiftNo03.Width = 90;
            // 
            // LiftNo04
            // 
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(208)))), ((int)(((byte)(80)))));
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.LiftNo04.DefaultCellStyle = dataGridViewCellStyle7;
            this.LiftNo04.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LiftNo04.HeaderText = "Lift No04";
            this.LiftNo04.Name = "LiftNo04";
            this.LiftNo04.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.LiftNo04.Width = 90;
            // 
            // LiftNo05
            // 
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(208)))), ((int)(((byte)(80)))));
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.LiftNo05.DefaultCellStyle = dataGridViewCellStyle8;
            this.LiftNo05.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LiftNo05.HeaderText = "Lift No05";
            this.LiftNo05.Name = "LiftNo05";
            this.LiftNo05.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.LiftNo05.Width = 90;
            // 
            // LiftNo06
            // 
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(208)))), ((int)(((byte)(80)))));
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.LiftNo06.DefaultCellStyle = dataGridViewCellStyle9;
            this.LiftNo06.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LiftNo06.HeaderText = "Lift No06";
            this.LiftNo06.Name = "LiftNo06";
            this.LiftNo06.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.LiftNo06.Width = 90;
            // 
            // LiftNo07
            // 
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(208)))), ((int)(((byte)(80)))));
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.LiftNo07.DefaultCellStyle = dataGridViewCellStyle10;
            this.LiftNo07.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LiftNo07.HeaderText = "Lift No07";
            this.LiftNo07.Name = "LiftNo07";
            this.LiftNo07.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.LiftNo07.Width = 90;
            // 
            // LiftNo08
            // 
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(208)))), ((int)(((byte)(80)))));
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.LiftNo08.DefaultCellStyle = dataGridViewCellStyle11;
            this.LiftNo08.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LiftNo08.HeaderText = "Lift No08";
            this.LiftNo08.Name = "LiftNo08";
            this.LiftNo08.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.LiftNo08.Width = 90;
            // 
            // LiftNo09
            // 
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(208)))), ((int)(((byte)(80)))));
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.LiftNo09.DefaultCellStyle = dataGridViewCellStyle12;
            this.LiftNo09.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LiftNo09.HeaderText = "Lift No09";
            this.LiftNo09.Name = "LiftNo09";
            this.LiftNo09.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.LiftNo09.Width = 90;
            // 
            // LiftNo10
            // 
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(208)))), ((int)(((byte)(80)))));
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.LiftNo10.DefaultCellStyle = dataGridViewCellStyle13;
            this.LiftNo10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LiftNo10.HeaderText = "Lift No10";
            this.LiftNo10.Name = "LiftNo10";
            this.LiftNo10.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.LiftNo10.Width = 90;
            // 
            // LiftLobbyConnectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.dgvLiftSettingLiftLobby);
            this.Name = "LiftLobbyConnectionControl";
            this.Size = new System.Drawing.Size(1018, 143);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLiftSettingLiftLobby)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.DataGridView dgvLiftSettingLiftLobby;
        private System.Windows.Forms.DataGridViewTextBoxColumn LobbyStation;
        private System.Windows.Forms.DataGridViewComboBoxColumn LiftNo01;
        private System.Windows.Forms.DataGridViewComboBoxColumn LiftNo02;
        private System.Windows.Forms.DataGridViewComboBoxColumn LiftNo03;
        private System.Windows.Forms.DataGridViewComboBoxColumn LiftNo04;
        private System.Windows.Forms.DataGridViewComboBoxColumn LiftNo05;
        private System.Windows.Forms.DataGridViewComboBoxColumn LiftNo06;
        private System.Windows.Forms.DataGridViewComboBoxColumn LiftNo07;
        private System.Windows.Forms.DataGridViewComboBoxColumn LiftNo08;
        private System.Windows.Forms.DataGridViewComboBoxColumn LiftNo09;
        private System.Windows.Forms.DataGridViewComboBoxColumn LiftNo10;
    }
}
