/*
 * Provides one row of an add-device editor: device type, building and name inputs plus a Delete
 * button, meant to be filled in from left to right. DrawAddDevStep enables the controls up to the
 * given step and records that step in intCurrentState. The public combo boxes, text box and
 * button, and the old-name and old-index fields, are left for the owning code to fill and wire.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace PCtool.View
{
    public class AddDeviceControl : UserControl
    {
          /// <summary>
          /// Clears WS_CLIPCHILDREN from the window style, so this control's own painting is not
          /// clipped out of the areas its child controls cover.
          /// </summary>
          protected override CreateParams CreateParams
          {
             get
             {
                 CreateParams cp = base.CreateParams;
                 cp.Style &= ~0x02000000;  // WS_CLIPCHILDREN
                 return cp;
             }
          }

          public int intCurrentState = 0;

          public string strOldName;

          /// <summary>
          /// Both start at -1, outside any valid list index, until owning code records an earlier
          /// position.
          /// </summary>
          public int intOldBuildingIndex = -1;
          public int intOldDeviceIndex = -1;

          private IContainer components = null;

        #region ADD COMPONENTS AND PROPERTIES (THÉM ĐỐI TƯỢNG VÀ THUỘC TÍNH)

            private Label lblDevice;
            public ComboBox cbbDeviceType;

            private Label lblBuilding;
            public ComboBox cbbBuilding;

            private Label lblName;
            public TextBox txtName;

            private PictureBox picNext1;
            private PictureBox picNext2;

        public Button btnDelete;

        #endregion ADD COMPONENTS AND PROPERTIES (THÉM ĐỐI TƯỢNG VÀ THUỘC TÍNH)


        public AddDeviceControl()
        {
            InitializeComponent();

            // Typed names are limited to 10 characters.
            txtName.MaxLength = 10;

            // Each key is the text shown and each value is what SelectedValue returns. All pairs
            // match except "Door Station Common", whose value is "Door Station". Dictionary.Add
            // throws on a duplicate key.
            Dictionary<string, string> source = new Dictionary<string, string>(); 
            source.Add("Sub Room Monitor", "Sub Room Monitor");
            source.Add("Lobby Station", "Lobby Station");
            source.Add("Door Station for Room", "Door Station for Room");
            source.Add("Door Station Common", "Door Station");
            source.Add("Call Center", "Call Center");
            source.Add("IP Camera", "IP Camera");
            source.Add("NVR", "NVR");
            source.Add("SIP Phone", "SIP Phone");

            BindingSource bs = new BindingSource(source, null);
            cbbDeviceType.DataSource = bs;
            cbbDeviceType.DisplayMember = "Key";
            cbbDeviceType.ValueMember = "Value";
            // Starts with nothing selected, so no device type shows until the user picks one.
            cbbDeviceType.SelectedIndex = -1;
        }

        /// <summary>
        /// step 1: device type
        /// step 2: + building
        /// step 3: + name
        /// </summary>
        public void DrawAddDevStep(int intStep)
        {
            // Only 1, 2 or 3 are recorded. Any other value falls to default and leaves both
            // intCurrentState and every control's Enabled state as they were.
            if (intStep == 1 || intStep == 2 || intStep == 3)
            {
                this.intCurrentState = intStep;
            }

            switch (intStep)
            {
                case 1:
                    lblDevice.Enabled = true;
                    cbbDeviceType.Enabled = true;

                    picNext1.Enabled = false;
                    lblBuilding.Enabled = false;
                    cbbBuilding.Enabled = false;

                    picNext2.Enabled = false;
                    lblName.Enabled = false;
                    txtName.Enabled = false;

                    btnDelete.Enabled = false;
                    break;

                // For example, step 2 enables the device and building inputs and the first arrow,
                // while the name box, the second arrow and Delete stay disabled until step 3.
                case 2:
                    lblDevice.Enabled = true;
                    cbbDeviceType.Enabled = true;

                    picNext1.Enabled = true;
                    lblBuilding.Enabled = true;
                    cbbBuilding.Enabled = true;

                    picNext2.Enabled = false;
                    lblName.Enabled = false;
                    txtName.Enabled = false;

                    btnDelete.Enabled = false;
                    break;

                case 3:
                    lblDevice.Enabled = true;
                    cbbDeviceType.Enabled = true;

                    picNext1.Enabled = true;
                    lblBuilding.Enabled = true;
                    cbbBuilding.Enabled = true;

                    picNext2.Enabled = true;
                    lblName.Enabled = true;
                    txtName.Enabled = true;

                    btnDelete.Enabled = true;
                    break;
                
                default:
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblDevice = new Label();
            this.cbbDeviceType = new ComboBox();
            this.lblBuilding = new Label();
            this.cbbBuilding = new ComboBox();
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.picNext2 = new PictureBox();
            this.picNext1 = new PictureBox();
            this.btnDelete = new Button();
            ((ISupportInitialize)(this.picNext2)).BeginInit();
            ((ISupportInitialize)(this.picNext1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDevice
            // 
            this.lblDevice.AutoSize = true;
            this.lblDevice.Location = new Point(3, 9);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new Size(41, 13);
            this.lblDevice.TabIndex = 0;
            this.lblDevice.Text = "Device";
            // 
            // cbbDeviceType
            // 
            this.cbbDeviceType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbDeviceType.FormattingEnabled = true;
            this.cbbDeviceType.Location = new Point(50, 6);
            this.cbbDeviceType.Name = "cbbDeviceType";
            this.cbbDeviceType.Size = new Size(131, 21);
            this.cbbDeviceType.TabIndex = 1;
            // 
            // lblBuilding
            // 
            this.lblBuilding.AutoSize = true;
            this.lblBuilding.Location = new Point(208, 9);
            this.lblBuilding.Name = "lblBuilding";
            this.lblBuilding.Size = new Size(44, 13);
            this.lblBuilding.TabIndex = 2;
            this.lblBuilding.Text = "Building";
            // 
            // cbbBuilding
            // 
            this.cbbBuilding.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbBuilding.FormattingEnabled = true;
            this.cbbBuilding.Location = new Point(255, 6);
            this.cbbBuilding.Name = "cbbBuilding";
            this.cbbBuilding.Size = new Size(121, 21);
            this.cbbBuilding.TabIndex = 3;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(425, 10);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(35, 13);
            this.lblName.TabIndex = 4;
            this.lblName.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Location = new Point(467, 7);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(125, 20);
            this.txtName.TabIndex = 5;
            // 
            // picNext2
            // 
            this.picNext2.Image = PCtool.Properties.Resources.next;
            this.picNext2.Location = new Point(388, 7);
            this.picNext2.Name = "picNext2";
            this.picNext2.Size = new Size(23, 19);
            this.picNext2.TabIndex = 7;
            this.picNext2.TabStop = false;
            // 
            // picNext1
            // 
            this.picNext1.Image = PCtool.Properties.Resources.next;
            this.picNext1.Location = new Point(187, 7);
            this.picNext1.Name = "picNext1";
            this.picNext1.Size = new Size(23, 19);
            this.picNext1.TabIndex = 6;
            this.picNext1.TabStop = false;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new Point(607, 4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(75, 23);
            this.btnDelete.TabIndex = 8;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            // 
            // AddDeviceControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.picNext2);
            this.Controls.Add(this.picNext1);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.cbbBuilding);
            this.Controls.Add(this.lblBuilding);
            this.Controls.Add(this.cbbDeviceType);
            this.Controls.Add(this.lblDevice);
            this.Name = "AddDeviceControl";
            this.Size = new Size(685, 33);
            ((ISupportInitialize)(this.picNext2)).EndInit();
            ((ISupportInitialize)(this.picNext1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
