namespace PCtool.View
{
    partial class AddDeviceControlSubRM
    {
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                System.Windows.Forms.CreateParams cp = base.CreateParams;
                cp.Style &= ~0x2000000;  // Turn off WS_CLIPCHILDREN
                return cp;
            }
        }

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
            this.lblDevice = new System.Windows.Forms.Label();
            this.cbbDeviceType = new System.Windows.Forms.ComboBox();
            this.lblBuilding = new System.Windows.Forms.Label();
            this.cbbBuilding = new System.Windows.Forms.ComboBox();
            this.lblName = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.cbbFloor = new System.Windows.Forms.ComboBox();
            this.picNext3 = new System.Windows.Forms.PictureBox();
            this.picNext2 = new System.Windows.Forms.PictureBox();
            this.picNext1 = new System.Windows.Forms.PictureBox();
            this.lblFloor = new System.Windows.Forms.Label();
            this.cbbName = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.picNext3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNext2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNext1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDevice
            // 
            this.lblDevice.AutoSize = true;
            this.lblDevice.Location = new System.Drawing.Point(3, 9);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(41, 13);
            this.lblDevice.TabIndex = 0;
            this.lblDevice.Text = "Device";
            // 
            // cbbDeviceType
            // 
            this.cbbDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDeviceType.FormattingEnabled = true;
            this.cbbDeviceType.Location = new System.Drawing.Point(50, 6);
            this.cbbDeviceType.Name = "cbbDeviceType";
            this.cbbDeviceType.Size = new System.Drawing.Size(131, 21);
            this.cbbDeviceType.TabIndex = 1;
            // 
            // lblBuilding
            // 
            this.lblBuilding.AutoSize = true;
            this.lblBuilding.Location = new System.Drawing.Point(208, 9);
            this.lblBuilding.Name = "lblBuilding";
            this.lblBuilding.Size = new System.Drawing.Size(44, 13);
            this.lblBuilding.TabIndex = 2;
            this.lblBuilding.Text = "Building";
            // 
            // cbbBuilding
            // 
            this.cbbBuilding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbBuilding.FormattingEnabled = true;
            this.cbbBuilding.Location = new System.Drawing.Point(255, 6);
            this.cbbBuilding.Name = "cbbBuilding";
            this.cbbBuilding.Size = new System.Drawing.Size(63, 21);
            this.cbbBuilding.TabIndex = 3;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(457, 9);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 13);
            this.lblName.TabIndex = 4;
            this.lblName.Text = "Name";
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(607, 4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 8;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            // 
            // cbbFloor
            // 
            this.cbbFloor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbFloor.FormattingEnabled = true;
            this.cbbFloor.Location = new System.Drawing.Point(372, 6);
            this.cbbFloor.Name = "cbbFloor";
            this.cbbFloor.Size = new System.Drawing.Size(63, 21);
            this.cbbFloor.TabIndex = 9;
            // 
            // picNext3
            // 
            this.picNext3.Image = global::PCtool.Properties.Resources.next;
            this.picNext3.Location = new System.Drawing.Point(439, 7);
            this.picNext3.Name = "picNext3";
            this.picNext3.Size = new System.Drawing.Size(17, 19);
            this.picNext3.TabIndex = 10;
            this.picNext3.TabStop = false;
            // 
            // picNext2
            // 
            this.picNext2.Image = global::PCtool.Properties.Resources.next;
            this.picNext2.Location = new System.Drawing.Point(323, 7);
            this.picNext2.Name = "picNext2";
            this.picNext2.Size = new System.Drawing.Size(17, 19);
            this.picNext2.TabIndex = 7;
            this.picNext2.TabStop = false;
            // 
            // picNext1
            // 
            this.picNext1.Image = global::PCtool.Properties.Resources.next;
            this.picNext1.Location = new System.Drawing.Point(185, 7);
            this.picNext1.Name = "picNext1";
            this.picNext1.Size = new System.Drawing.Size(17, 19);
            this.picNext1.TabIndex = 6;
            this.picNext1.TabStop = false;
            // 
            // lblFloor
            // 
            this.lblFloor.AutoSize = true;
            this.lblFloor.Location = new System.Drawing.Point(342, 9);
            this.lblFloor.Name = "lblFloor";
            this.lblFloor.Size = new System.Drawing.Size(30, 13);
            this.lblFloor.TabIndex = 11;
            this.lblFloor.Text = "Floor";
            this.lblFloor.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbbName
            // 
            this.cbbName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbbName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbbName.FormattingEnabled = true;
            this.cbbName.Location = new System.Drawing.Point(490, 6);
            this.cbbName.Name = "cbbName";
            this.cbbName.Size = new System.Drawing.Size(102, 21);
            this.cbbName.TabIndex = 13;
            // 
            // AddDeviceControlSubRM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.cbbName);
            this.Controls.Add(this.lblFloor);
            this.Controls.Add(this.picNext3);
            this.Controls.Add(this.cbbFloor);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.picNext2);
            this.Controls.Add(this.picNext1);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.cbbBuilding);
            this.Controls.Add(this.lblBuilding);
            this.Controls.Add(this.cbbDeviceType);
            this.Controls.Add(this.lblDevice);
            this.Name = "AddDeviceControlSubRM";
            this.Size = new System.Drawing.Size(685, 33);
            ((System.ComponentModel.ISupportInitialize)(this.picNext3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNext2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNext1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDevice;
        public System.Windows.Forms.ComboBox cbbDeviceType;
        private System.Windows.Forms.Label lblBuilding;
        public System.Windows.Forms.ComboBox cbbBuilding;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.PictureBox picNext1;
        private System.Windows.Forms.PictureBox picNext2;
        public System.Windows.Forms.Button btnDelete;
        public System.Windows.Forms.ComboBox cbbFloor;
        private System.Windows.Forms.PictureBox picNext3;
        private System.Windows.Forms.Label lblFloor;
        public System.Windows.Forms.ComboBox cbbName;

    }
}
