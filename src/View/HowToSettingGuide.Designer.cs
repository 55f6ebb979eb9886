namespace PCtool.View
{
    partial class HowToSettingGuide
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HowToSettingGuide));
            this.btnOverview = new System.Windows.Forms.Button();
            this.btnDeliveryRoom = new System.Windows.Forms.Button();
            this.btnCallCenter = new System.Windows.Forms.Button();
            this.btnIPCamera = new System.Windows.Forms.Button();
            this.btnNVR = new System.Windows.Forms.Button();
            this.btnOther = new System.Windows.Forms.Button();
            this.btnLiftSetting = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnOverview
            // 
            this.btnOverview.Location = new System.Drawing.Point(13, 13);
            this.btnOverview.Name = "btnOverview";
            this.btnOverview.Size = new System.Drawing.Size(259, 29);
            this.btnOverview.TabIndex = 0;
            this.btnOverview.Text = "1. Programing overview";
            this.btnOverview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOverview.UseVisualStyleBackColor = true;
            this.btnOverview.Click += new System.EventHandler(this.btnOverview_Click);
            // 
            // btnDeliveryRoom
            // 
            this.btnDeliveryRoom.Location = new System.Drawing.Point(12, 48);
            this.btnDeliveryRoom.Name = "btnDeliveryRoom";
            this.btnDeliveryRoom.Size = new System.Drawing.Size(259, 29);
            this.btnDeliveryRoom.TabIndex = 1;
            this.btnDeliveryRoom.Text = "2. Data delivery using the room number";
            this.btnDeliveryRoom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeliveryRoom.UseVisualStyleBackColor = true;
            this.btnDeliveryRoom.Click += new System.EventHandler(this.btnDeliveryRoom_Click);
            // 
            // btnCallCenter
            // 
            this.btnCallCenter.Location = new System.Drawing.Point(13, 83);
            this.btnCallCenter.Name = "btnCallCenter";
            this.btnCallCenter.Size = new System.Drawing.Size(259, 29);
            this.btnCallCenter.TabIndex = 2;
            this.btnCallCenter.Text = "3. Call Center Settings";
            this.btnCallCenter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCallCenter.UseVisualStyleBackColor = true;
            this.btnCallCenter.Click += new System.EventHandler(this.btnCallCenter_Click);
            // 
            // btnIPCamera
            // 
            this.btnIPCamera.Location = new System.Drawing.Point(13, 118);
            this.btnIPCamera.Name = "btnIPCamera";
            this.btnIPCamera.Size = new System.Drawing.Size(259, 29);
            this.btnIPCamera.TabIndex = 3;
            this.btnIPCamera.Text = "4. IP Camera Settings";
            this.btnIPCamera.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnIPCamera.UseVisualStyleBackColor = true;
            this.btnIPCamera.Click += new System.EventHandler(this.btnIPCamera_Click);
            // 
            // btnNVR
            // 
            this.btnNVR.Location = new System.Drawing.Point(13, 153);
            this.btnNVR.Name = "btnNVR";
            this.btnNVR.Size = new System.Drawing.Size(259, 29);
            this.btnNVR.TabIndex = 4;
            this.btnNVR.Text = "5. Network Video Recorder Settings";
            this.btnNVR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNVR.UseVisualStyleBackColor = true;
            this.btnNVR.Click += new System.EventHandler(this.btnNVR_Click);
            // 
            // btnOther
            // 
            this.btnOther.Location = new System.Drawing.Point(12, 223);
            this.btnOther.Name = "btnOther";
            this.btnOther.Size = new System.Drawing.Size(259, 29);
            this.btnOther.TabIndex = 5;
            this.btnOther.Text = "7. Other Settings";
            this.btnOther.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOther.UseVisualStyleBackColor = true;
            this.btnOther.Click += new System.EventHandler(this.btnOther_Click);
            // 
            // btnLiftSetting
            // 
            this.btnLiftSetting.Location = new System.Drawing.Point(12, 188);
            this.btnLiftSetting.Name = "btnLiftSetting";
            this.btnLiftSetting.Size = new System.Drawing.Size(259, 29);
            this.btnLiftSetting.TabIndex = 6;
            this.btnLiftSetting.Text = "6. Lift Settings";
            this.btnLiftSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLiftSetting.UseVisualStyleBackColor = true;
            this.btnLiftSetting.Click += new System.EventHandler(this.btnLiftSetting_Click);
            // 
            // HowToSettingGuide
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 267);
            this.Controls.Add(this.btnLiftSetting);
            this.Controls.Add(this.btnOther);
            this.Controls.Add(this.btnNVR);
            this.Controls.Add(this.btnIPCamera);
            this.Controls.Add(this.btnCallCenter);
            this.Controls.Add(this.btnDeliveryRoom);
            this.Controls.Add(this.btnOverview);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "HowToSettingGuide";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Set Device Reference";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnOverview;
        private System.Windows.Forms.Button btnDeliveryRoom;
        private System.Windows.Forms.Button btnCallCenter;
        private System.Windows.Forms.Button btnIPCamera;
        private System.Windows.Forms.Button btnNVR;
        private System.Windows.Forms.Button btnOther;
        private System.Windows.Forms.Button btnLiftSetting;
    }
}
