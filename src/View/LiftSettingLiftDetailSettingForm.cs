/*
 * Lists lifts in a scrolling panel and opens a LiftSettingIndividualForm dialog for the lift whose
 * label is clicked. The constructor preallocates panels and labels and creates a
 * LiftSettingLiftDetailSettingDataPresent. DrawData then hands the drawing to that presenter.
 * IsOKClicked tells the caller whether the dialog ended with OK or with Back.
 */
using PCtool.Model;
using PCtool.Present;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PCtool.View
{
    public class LiftSettingLiftDetailSettingForm : Form
    {
        public LiftSettingForm liftSettingForm;
        /// <summary>
        /// The constructor creates 100 panels and 300 labels of each kind, so slots up to those
        /// counts are never null.
        /// </summary>
        public Panel[] arrayPanel = new Panel[100];
        public Label[] arrayLabel = new Label[300];
        public System.Windows.Forms.Label[] arrayLabelBuildingOrLobby = new System.Windows.Forms.Label[300];
        private LiftSettingLiftDetailSettingDataPresent liftSettingLiftDetailSettingDataPresent;
        private Button buttonLiftSettingASBack;
        private Button buttonLiftSettingASOK;
        public GroupBox groupBoxLiftSettingAS;
        public System.Windows.Forms.Panel pnlLiftSettingLiftDetail;
        private Label label1;
        private bool isOKClicked;

        public LiftSettingLiftDetailSettingForm(LiftSettingForm liftSettingForm)
        {
            InitializeComponent();
            this.MinimumSize = new Size(981, 617);
            IsOKClicked = false;
            // A fixed dialog border with no maximize box stops the user from resizing past the
            // designer layout.
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            this.liftSettingForm = liftSettingForm;
            liftSettingLiftDetailSettingDataPresent = new LiftSettingLiftDetailSettingDataPresent(this);
            int i = 0;
            for (; i < 100; i++)
            {
                arrayPanel[i] = new Panel();
            }
            i = 0;
            for (; i < 300; i++)
            {
                arrayLabel[i] = new System.Windows.Forms.Label();
                arrayLabelBuildingOrLobby[i] = new System.Windows.Forms.Label();
            }
        }

        public void DrawData()
        {
            liftSettingLiftDetailSettingDataPresent.DrawUI();
        }

        private void buttonLiftSettingASOK_Click(object sender, EventArgs e)
        {
            IsOKClicked = true;
            Close();
        }

        public void label_Click(object sender, EventArgs e)
        {
            Label label = (Label)sender;
            // The label's Name holds building and lift ID joined by '¥'. For example, "A¥3" opens
            // lift ID "3" of building "A". A Name without '¥' yields one part, and indexing [1]
            // throws.
            string[] buildingLift = label.Name.Split('¥');
            string targetBuildingName = buildingLift[0];
            String TargetLiftName = buildingLift[1];

            LiftSettingIndividualForm form = new LiftSettingIndividualForm(liftSettingForm, targetBuildingName, TargetLiftName);
            // ShowDialog blocks until the individual form closes. That form saves its own changes
            // when its OK is pressed.
            form.ShowDialog();
        }
        private void pnlLiftSettingLiftDetail_MouseEnter(object sender, EventArgs e)
        {
            // Focusing the auto-scrolling panel when the mouse enters it sends wheel input to the
            // panel.
            pnlLiftSettingLiftDetail.Focus();
        }

        private void buttonLiftSettingASBack_Click(object sender, EventArgs e)
        {
            IsOKClicked = false;
            Close();
        }

        public bool IsOKClicked { get => isOKClicked; internal set => isOKClicked = value; }

        private IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LiftSettingLiftDetailSettingForm));
            this.buttonLiftSettingASBack = new System.Windows.Forms.Button();
            this.buttonLiftSettingASOK = new System.Windows.Forms.Button();
            this.groupBoxLiftSettingAS = new System.Windows.Forms.GroupBox();
            this.pnlLiftSettingLiftDetail = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxLiftSettingAS.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonLiftSettingASBack
            // 
            this.buttonLiftSettingASBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLiftSettingASBack.Location = new System.Drawing.Point(717, 554);
            this.buttonLiftSettingASBack.Name = "buttonLiftSettingASBack";
            this.buttonLiftSettingASBack.Size = new System.Drawing.Size(75, 23);
            this.buttonLiftSettingASBack.TabIndex = 15;
            this.buttonLiftSettingASBack.Text = "Back";
            this.buttonLiftSettingASBack.UseVisualStyleBackColor = true;
            this.buttonLiftSettingASBack.Click += new System.EventHandler(this.buttonLiftSettingASBack_Click);
            // 
            // buttonLiftSettingASOK
            // 
            this.buttonLiftSettingASOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLiftSettingASOK.Location = new System.Drawing.Point(816, 554);
            this.buttonLiftSettingASOK.Name = "buttonLiftSettingASOK";
            this.buttonLiftSettingASOK.Size = new System.Drawing.Size(75, 23);
            this.buttonLiftSettingASOK.TabIndex = 14;
            this.buttonLiftSettingASOK.Text = "OK";
            this.buttonLiftSettingASOK.UseVisualStyleBackColor = true;
            this.buttonLiftSettingASOK.Click += new System.EventHandler(this.buttonLiftSettingASOK_Click);
            // 
            // groupBoxLiftSettingAS
            // 
            this.groupBoxLiftSettingAS.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxLiftSettingAS.Controls.Add(this.pnlLiftSettingLiftDetail);
            this.groupBoxLiftSettingAS.Location = new System.Drawing.Point(7, 25);
            this.groupBoxLiftSettingAS.Name = "groupBoxLiftSettingAS";
            this.groupBoxLiftSettingAS.Size = new System.Drawing.Size(925, 523);
            this.groupBoxLiftSettingAS.TabIndex = 16;
            this.groupBoxLiftSettingAS.TabStop = false;
            this.groupBoxLiftSettingAS.Text = "Lift Settings For Each Room";
            // 
            // pnlLiftSettingLiftDetail
            // 
            this.pnlLiftSettingLiftDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLiftSettingLiftDetail.AutoScroll = true;
            this.pnlLiftSettingLiftDetail.Location = new System.Drawing.Point(7, 15);
            this.pnlLiftSettingLiftDetail.Name = "pnlLiftSettingLiftDetail";
            this.pnlLiftSettingLiftDetail.Size = new System.Drawing.Size(912, 499);
            this.pnlLiftSettingLiftDetail.TabIndex = 0;
            this.pnlLiftSettingLiftDetail.MouseEnter += new System.EventHandler(this.pnlLiftSettingLiftDetail_MouseEnter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(668, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(214, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "Click on desired lift to go to setting for the lift";
            // 
            // LiftSettingLiftDetailSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(940, 589);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBoxLiftSettingAS);
            this.Controls.Add(this.buttonLiftSettingASBack);
            this.Controls.Add(this.buttonLiftSettingASOK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LiftSettingLiftDetailSettingForm";
            this.Text = "Lift Settings For Each Room";
            this.groupBoxLiftSettingAS.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
