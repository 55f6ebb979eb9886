/*
 * Confirms a registered MAC address and, on OK, records that it has been written. The shared state
 * lives in static members of MenuMacSettingPresent: booShowDescription decides whether the notice
 * is seen at all, and lstWrittenMac collects written addresses. Cancel closes without marking
 * anything.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PCtool.Common;
using PCtool.Present;

namespace PCtool.View
{
    /// <summary>
    /// Notice shown after a MAC address is registered. OK marks the address as written: its
    /// cells are coloured, it joins MenuMacSettingPresent.lstWrittenMac, and booWritten tells the
    /// MAC dialog to move on to the next device.
    /// </summary>
    public class SaveMAC : Form
    {
        /// <summary>
        /// The caller's value of MenuMacSettingPresent.booShowDescription at the time the dialog is
        /// built.
        /// </summary>
        private readonly bool _booShowDescription;
        private readonly List<DataGridViewCell> _lstCell;
        private readonly string _strMacAddress;
        private Label lblMessage;
        private CheckBox chkNoDescription;
        private Button btnOK;
        private Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        public SaveMAC(bool booShowDescription, List<DataGridViewCell> lstCell, string strMacAddress)
        {
            InitializeComponent();
            _booShowDescription = booShowDescription;
            _lstCell = lstCell;
            _strMacAddress = strMacAddress;
            lblMessage.Text = "MAC address " + strMacAddress + " has been registered.\n\nPress OK when it has been written to the device;\nthe next device is then selected.";
        }

        /// <summary>
        /// Once the user has chosen not to see the notice again, OK is taken at once.
        /// </summary>
        private void SaveMAC_Load(object sender, EventArgs e)
        {
            if (!_booShowDescription)
            {
                btnOK_Click(sender, e);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The Contains check keeps one entry per address. The match is case-sensitive, and the
            // room monitor dialog passes the address upper-cased.
            if (!MenuMacSettingPresent.lstWrittenMac.Contains(_strMacAddress))
            {
                MenuMacSettingPresent.lstWrittenMac.Add(_strMacAddress);
            }
            foreach (DataGridViewCell cell in _lstCell)
            {
                cell.Style.BackColor = CMConstant.WRITTEN_COLOR;
                cell.Style.ForeColor = Color.White;
            }
            // Set here and cleared by the room monitor dialog after it moves on. Cancel leaves it
            // unchanged.
            MenuMacSettingPresent.booWritten = true;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void SaveMAC_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs however the dialog closes, so ticking the box and pressing Cancel also turns
            // the notice off. When Load confirms at once, the box is still unchecked and nothing
            // changes.
            if (chkNoDescription.Checked)
            {
                MenuMacSettingPresent.booShowDescription = false;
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

        /// <summary>
        /// AcceptButton and CancelButton map Enter to OK and Esc to Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.chkNoDescription = new CheckBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new Point(20, 18);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.TabIndex = 0;
            this.chkNoDescription.AutoSize = true;
            this.chkNoDescription.Location = new Point(22, 88);
            this.chkNoDescription.Name = "chkNoDescription";
            this.chkNoDescription.TabIndex = 1;
            this.chkNoDescription.Text = "Do not show this message again";
            this.btnOK.Location = new Point(228, 116);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(309, 116);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(403, 150);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.chkNoDescription);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveMAC";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "MAC Registration";
            this.Load += new EventHandler(this.SaveMAC_Load);
            this.FormClosed += new FormClosedEventHandler(this.SaveMAC_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
