namespace PCtool.View
{
    partial class LiftConfigControl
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvBuildingData = new System.Windows.Forms.DataGridView();
            this.colLiftName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBaseFloor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCommonFloor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCardReader = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colLift_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grbLiftConfig = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxLiftSignalTime = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nudLiftNumberSet = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmtRighClickRS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBuildingData)).BeginInit();
            this.grbLiftConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLiftNumberSet)).BeginInit();
            this.cmtRighClickRS.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvBuildingData
            // 
            this.dgvBuildingData.AllowUserToAddRows = false;
            this.dgvBuildingData.AllowUserToResizeColumns = false;
            this.dgvBuildingData.AllowUserToResizeRows = false;
            this.dgvBuildingData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvBuildingData.BackgroundColor = System.Drawing.Color.White;
            this.dgvBuildingData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBuildingData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLiftName,
            this.colBaseFloor,
            this.colCommonFloor,
            this.colCardReader,
            this.colLift_ID});
            this.dgvBuildingData.Location = new System.Drawing.Point(5, 75);
            this.dgvBuildingData.Margin = new System.Windows.Forms.Padding(5);
            this.dgvBuildingData.Name = "dgvBuildingData";
            this.dgvBuildingData.RowHeadersVisible = false;
            this.dgvBuildingData.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvBuildingData.Size = new System.Drawing.Size(334, 388);
            this.dgvBuildingData.TabIndex = 0;
            this.dgvBuildingData.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBuildingData_CellEnter);
            this.dgvBuildingData.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvBuildingData_CellValidating);
            // 
            // colLiftName
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.colLiftName.DefaultCellStyle = dataGridViewCellStyle1;
            this.colLiftName.FillWeight = 78.28909F;
            this.colLiftName.HeaderText = "Lift Name";
            this.colLiftName.MaxInputLength = 10;
            this.colLiftName.Name = "colLiftName";
            this.colLiftName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colLiftName.Width = 90;
            // 
            // colBaseFloor
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.colBaseFloor.DefaultCellStyle = dataGridViewCellStyle2;
            this.colBaseFloor.FillWeight = 167.7276F;
            this.colBaseFloor.HeaderText = "Base Floor No";
            this.colBaseFloor.Name = "colBaseFloor";
            this.colBaseFloor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBaseFloor.Width = 60;
            // 
            // colCommonFloor
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(208)))), ((int)(((byte)(80)))));
            dataGridViewCellStyle3.NullValue = false;
            this.colCommonFloor.DefaultCellStyle = dataGridViewCellStyle3;
            this.colCommonFloor.FillWeight = 143.8311F;
            this.colCommonFloor.HeaderText = "Lift Common Floor No";
            this.colCommonFloor.Name = "colCommonFloor";
            this.colCommonFloor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCommonFloor.Width = 90;
            // 
            // colCardReader
            // 
            this.colCardReader.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(208)))), ((int)(((byte)(80)))));
            this.colCardReader.DefaultCellStyle = dataGridViewCellStyle4;
            this.colCardReader.FillWeight = 143.8311F;
            this.colCardReader.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colCardReader.HeaderText = "Card Reader";
            this.colCardReader.Items.AddRange(new object[] {
            "Disable",
            "Enable"});
            this.colCardReader.Name = "colCardReader";
            this.colCardReader.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // colLift_ID
            // 
            this.colLift_ID.HeaderText = "LiftID";
            this.colLift_ID.MinimumWidth = 2;
            this.colLift_ID.Name = "colLift_ID";
            this.colLift_ID.ReadOnly = true;
            this.colLift_ID.Visible = false;
            this.colLift_ID.Width = 2;
            // 
            // grbLiftConfig
            // 
            this.grbLiftConfig.Controls.Add(this.label4);
            this.grbLiftConfig.Controls.Add(this.textBoxLiftSignalTime);
            this.grbLiftConfig.Controls.Add(this.label2);
            this.grbLiftConfig.Controls.Add(this.nudLiftNumberSet);
            this.grbLiftConfig.Controls.Add(this.label1);
            this.grbLiftConfig.Controls.Add(this.dgvBuildingData);
            this.grbLiftConfig.Location = new System.Drawing.Point(9, 3);
            this.grbLiftConfig.Name = "grbLiftConfig";
            this.grbLiftConfig.Size = new System.Drawing.Size(347, 471);
            this.grbLiftConfig.TabIndex = 1;
            this.grbLiftConfig.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(255, 32);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "(second)";
            // 
            // textBoxLiftSignalTime
            // 
            this.textBoxLiftSignalTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(208)))), ((int)(((byte)(80)))));
            this.textBoxLiftSignalTime.Location = new System.Drawing.Point(208, 29);
            this.textBoxLiftSignalTime.Name = "textBoxLiftSignalTime";
            this.textBoxLiftSignalTime.Size = new System.Drawing.Size(41, 20);
            this.textBoxLiftSignalTime.TabIndex = 3;
            this.textBoxLiftSignalTime.Text = "300";
            this.textBoxLiftSignalTime.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxLiftSignalTime_Validating);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(128, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Lift Signal Time";
            // 
            // nudLiftNumberSet
            // 
            this.nudLiftNumberSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.nudLiftNumberSet.Location = new System.Drawing.Point(68, 29);
            this.nudLiftNumberSet.Name = "nudLiftNumberSet";
            this.nudLiftNumberSet.Size = new System.Drawing.Size(52, 20);
            this.nudLiftNumberSet.TabIndex = 0;
            this.nudLiftNumberSet.ValueChanged += new System.EventHandler(this.nudLiftNumberSet_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Number of Lift";
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            // 
            // cmtRighClickRS
            // 
            this.cmtRighClickRS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem});
            this.cmtRighClickRS.Name = "cmtRighClickRS";
            this.cmtRighClickRS.Size = new System.Drawing.Size(103, 48);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 23);
            this.label3.TabIndex = 0;
            // 
            // LiftConfigControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbLiftConfig);
            this.Name = "LiftConfigControl";
            this.Size = new System.Drawing.Size(364, 501);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBuildingData)).EndInit();
            this.grbLiftConfig.ResumeLayout(false);
            this.grbLiftConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLiftNumberSet)).EndInit();
            this.cmtRighClickRS.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        public System.Windows.Forms.DataGridView dgvBuildingData;
        public System.Windows.Forms.GroupBox grbLiftConfig;
        public System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        public System.Windows.Forms.ContextMenuStrip cmtRighClickRS;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox textBoxLiftSignalTime;
        public System.Windows.Forms.NumericUpDown nudLiftNumberSet;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLiftName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBaseFloor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCommonFloor;
        private System.Windows.Forms.DataGridViewComboBoxColumn colCardReader;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLift_ID;
    }
}
