using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PCtool.View
{
    /// <summary>
    /// A page to setting BBMD.
    /// </summary>
    public class DetailDeviceSettingControl : UserControl
    {
        /// <summary>
        /// Setting GroupBox object.
        /// </summary>
        public Model.GroupBoxModel groupBoxModel;

        /// <summary>
        /// Setting GridView object.
        /// </summary>
        public Model.GridViewModel gridViewModel;

        /// <summary>
        /// Setting Control list object.
        /// </summary>
        public Model.ControlModel controlModel;

        /// <summary>
        /// Setting LanbeViaController floor and room.
        /// </summary>
        public GroupBox grbBuildingName;

        /// <summary>
        /// Setting GridView LanbeViaController floor and room.
        /// </summary>
        public DataGridView dgvBuildingData;

        /// <summary>
        /// Setting column floor information.
        /// </summary>
        public DataGridViewTextBoxColumn FloorNoRe;

        /// <summary>
        /// Setting column room information.
        /// </summary>
        public DataGridViewTextBoxColumn RoomNoRe;

        /// <summary>
        /// Setting column Monitor Alarm document.
        /// </summary>
        public DataGridViewCheckBoxColumn MonitorMain;

        /// <summary>
        /// Setting column Monitor Device 1 document.
        /// </summary>
        public DataGridViewCheckBoxColumn Monitor1;

        /// <summary>
        /// Setting column Monitor Device 2 document.
        /// </summary>
        public DataGridViewCheckBoxColumn Monitor2;

        /// <summary>
        /// Setting column Monitor Device 3 document.
        /// </summary>
        public DataGridViewCheckBoxColumn Monitor3;

        /// <summary>
        /// Setting column Monitor Device 4 document.
        /// </summary>
        public DataGridViewCheckBoxColumn Monitor4;

        /// <summary>
        /// Saving BBMD building ID.
        /// </summary>
        public int IntBuildingId { get; set; } = 0;

        /// <summary>
        /// Djust position of user control.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                System.Windows.Forms.CreateParams objCp = base.CreateParams;
                objCp.Style &= (~0x02000000);  // Turn off WS_CLIPCHILDREN
                return objCp;
            }
        }

        /// <summary>
        /// Data Gridview clear selection when lose focus.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvBuildingData_Leave(object sender, System.EventArgs e)
        {
            this.dgvBuildingData.ClearSelection();
        }

        /// <summary>
        /// Constructor of class.
        /// </summary>
        /// <param name="strBuildingName"></param>
        /// <param name="intBuildingNumber"></param>
        public DetailDeviceSettingControl(string strBuildingName, int intBuildingNumber)
        {
            InitializeComponent();
            this.grbBuildingName.Text = strBuildingName;
            IntBuildingId = intBuildingNumber + 1;

            if(this.dgvBuildingData.ColumnCount > 6)
            {
                this.dgvBuildingData.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            groupBoxModel = new Model.GroupBoxModel();
            gridViewModel = new Model.GridViewModel(this.dgvBuildingData.ColumnCount);
            controlModel = new Model.ControlModel();
        }

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.grbBuildingName = new System.Windows.Forms.GroupBox();
            this.dgvBuildingData = new System.Windows.Forms.DataGridView();
            this.FloorNoRe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RoomNoRe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MonitorMain = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Monitor1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Monitor2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Monitor3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Monitor4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.grbBuildingName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBuildingData)).BeginInit();
            this.SuspendLayout();
            // 
            // grbBuildingName
            // 
            this.grbBuildingName.Controls.Add(this.dgvBuildingData);
            this.grbBuildingName.Location = new System.Drawing.Point(3, 3);
            this.grbBuildingName.Name = "grbBuildingName";
            this.grbBuildingName.Size = new System.Drawing.Size(527, 387);
            this.grbBuildingName.TabIndex = 19;
            this.grbBuildingName.TabStop = false;
            this.grbBuildingName.Text = "groupBox1";
            // 
            // dgvBuildingData
            // 
            this.dgvBuildingData.AllowUserToAddRows = false;
            this.dgvBuildingData.AllowUserToResizeColumns = false;
            this.dgvBuildingData.AllowUserToResizeRows = false;
            this.dgvBuildingData.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBuildingData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvBuildingData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBuildingData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FloorNoRe,
            this.RoomNoRe,
            this.MonitorMain,
            this.Monitor1,
            this.Monitor2,
            this.Monitor3,
            this.Monitor4});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvBuildingData.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvBuildingData.Location = new System.Drawing.Point(6, 19);
            this.dgvBuildingData.Name = "dgvBuildingData";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBuildingData.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvBuildingData.RowHeadersVisible = false;
            this.dgvBuildingData.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvBuildingData.Size = new System.Drawing.Size(514, 362);
            this.dgvBuildingData.TabIndex = 3;
            // 
            // FloorNoRe
            // 
            this.FloorNoRe.HeaderText = "Floor";
            this.FloorNoRe.Name = "FloorNoRe";
            this.FloorNoRe.ReadOnly = true;
            this.FloorNoRe.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FloorNoRe.Width = 60;
            // 
            // RoomNoRe
            // 
            this.RoomNoRe.HeaderText = "Room No";
            this.RoomNoRe.Name = "RoomNoRe";
            this.RoomNoRe.ReadOnly = true;
            this.RoomNoRe.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RoomNoRe.Width = 70;
            // 
            // MonitorMain
            // 
            this.MonitorMain.HeaderText = "Monitor(Main)";
            this.MonitorMain.Name = "MonitorMain";
            this.MonitorMain.ReadOnly = true;
            this.MonitorMain.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.MonitorMain.Width = 75;
            // 
            // Monitor1
            // 
            this.Monitor1.HeaderText = "Monitor 1";
            this.Monitor1.Name = "Monitor1";
            this.Monitor1.ReadOnly = true;
            this.Monitor1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Monitor1.Width = 75;
            // 
            // Monitor2
            // 
            this.Monitor2.HeaderText = "Monitor 2";
            this.Monitor2.Name = "Monitor2";
            this.Monitor2.ReadOnly = true;
            this.Monitor2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Monitor2.Width = 75;
            // 
            // Monitor3
            // 
            this.Monitor3.HeaderText = "Monitor 3";
            this.Monitor3.Name = "Monitor3";
            this.Monitor3.ReadOnly = true;
            this.Monitor3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Monitor3.Width = 75;
            // 
            // Monitor4
            // 
            this.Monitor4.HeaderText = "Monitor 4";
            this.Monitor4.Name = "Monitor4";
            this.Monitor4.ReadOnly = true;
            this.Monitor4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Monitor4.Width = 75;
            // 
            // DetailDeviceSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbBuildingName);
            this.Name = "DetailDeviceSettingControl";
            this.Size = new System.Drawing.Size(537, 393);
            this.grbBuildingName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBuildingData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
