/*
 * Shows a small fixed dialog whose one label repeats the main window's caption, with an OK button
 * that is both the accept and the cancel button, so Enter and Escape also close it.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace PCtool.View
{
    /// <summary>
    /// About box of Help > About: the main window's title, which holds the tool's name and its
    /// version from the config file.
    /// </summary>
    public class AboutForm : Form
    {
        private Label lblTitle;
        private Button btnOK;

        public AboutForm()
        {
            InitializeComponent();
            // The caption is read once, when the box is built, so later title changes don't show;
            // First throws InvalidOperationException if no StartApplicationForm is open.
            lblTitle.Text = Application.OpenForms.OfType<StartApplicationForm>().First().Text;
        }

        /// <summary>
        /// The form is shown modeless, so OK closes it itself.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private IContainer components = null;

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
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 15);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(267, 76);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // AboutForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(354, 111);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
