/*
 * Chooses the network adapter the FTP feature uses and publishes its choice through two static
 * fields: FtpIf.strFtpAdapterId and StartApplicationForm.isAdapterSelected. The constructor
 * queries WMI for enabled adapters that have a connection name and maps each display label to its
 * adapter index. With two or more adapters it fills a panel with radio buttons and waits for OK.
 * With fewer it decides at once: the sole adapter's index, or "-1" when there is none. The form
 * then has nothing to show.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using PCtool.FtpServerIf;
using System.ComponentModel;
using System.Net.NetworkInformation;

namespace PCtool.View
{
    /// <summary>
    /// Selects the network adpater and gets the adpater id.
    /// </summary>
    public class NetworkAdapterSelectionForm : Form
    {
        /// <summary>
        /// Key is "NetConnectionID - Description" and value is the WMI Index as text; radio button
        /// captions use the key, so the OK handler can look it up.
        /// </summary>
        Dictionary<string, string> adapterNameAndId;

        private CustomPanel pnlControls;
        private Button btnOK;
        private CustomPanel customPanel1;
        private Label label2;
        private System.ComponentModel.IContainer components = null;
        public NetworkAdapterSelectionForm()
        {            
            // Cleared before anything else so a new form starts as unselected; only the automatic
            // path below or a successful OK sets it true again.
            StartApplicationForm.isAdapterSelected = false;
            InitializeComponent();
            adapterNameAndId = new Dictionary<string, string>();
            GetAdapterNameAndId();
            if (IsMoreThanTwoAdapters())
            {
                DisplayAdapter();
            }
            else
            {
                StartApplicationForm.isAdapterSelected = true;

                // With exactly one entry the loop runs once and copies that adapter's index.
                if (adapterNameAndId.Count == 1)
                {
                    foreach(KeyValuePair<string, string> pair in adapterNameAndId)
                    {
                        FtpIf.strFtpAdapterId = pair.Value;
                    }
                }
                else
                {
                    // No enabled adapter was found.
                    FtpIf.strFtpAdapterId = "-1";
                }
            }
        }

        /// <summary>
        /// Only radio buttons are added to pnlControls, and buttons in one container are mutually
        /// exclusive, so at most one is checked. If none is checked, the error box is shown and the
        /// form stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            bool isTrue = false;
            foreach (var control in pnlControls.Controls)
            {
                var radio = control as RadioButton;
                if (radio.Checked)
                {
                    isTrue = true;
                    FtpIf.strFtpAdapterId = adapterNameAndId[radio.Text];
                    StartApplicationForm.isAdapterSelected = true;
                    this.Close();
                }
            }
            if (!isTrue)
            {
                MessageBox.Show("Please select a Network Adapter!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }


        /// <summary>
        /// Gets the adapter name and its Id from the Windows Management Object.
        /// Adapters are store in a dictionary object.
        /// </summary>
        private void GetAdapterNameAndId()
        {
            // Queries WMI for every Win32_NetworkAdapter instance. Adapters without a connection
            // name or not enabled are dropped.
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapter");
            var moc = mc.GetInstances().Cast<ManagementObject>().ToList();

            foreach (var mo in moc)
            {
                var s = mo["NetConnectionID"] as string;
                if (!string.IsNullOrEmpty(s))
                {
                    var isEnabled = (bool)mo["NetEnabled"];
                    if (isEnabled)
                    {
                        // the adapter is an active network device, so add it to the collection

                        string adapterName = mo["Description"].ToString();
                        string adapterId = mo["Index"].ToString();
                        // For example, NetConnectionID "Ethernet", Description "X" and Index 7
                        // give the key "Ethernet - X" and the value "7". Add throws if two
                        // adapters produce the same key.
                        adapterNameAndId.Add(s + " - " + adapterName, adapterId);
                    }
                }
            }
        }

        /// <summary>
        /// Creates the radio buttons for ech adapters to be diplayed via a form.
        /// </summary>
        private void DisplayAdapter()
        {
            RadioButton radioAdapter;
            var count = 0;
            foreach (KeyValuePair<string, string> x in adapterNameAndId)
            {
                // The match is case-sensitive. Skipped adapters stay in the dictionary and still
                // count toward IsMoreThanTwoAdapters.
                if (x.Key.Contains("Wireless"))
                {
                    continue;
                }
                radioAdapter = new RadioButton();                
                // count rises only for shown buttons, so they stack without gaps: the third one
                // shown sits at y = 10 + 2 * 40 = 90.
                radioAdapter.Location = new System.Drawing.Point(10, 10 + (count * 40));
                radioAdapter.Text = x.Key;
                radioAdapter.Size = new System.Drawing.Size(400, 30);
                pnlControls.Controls.Add(radioAdapter);
                count++;
            }
        }

        /// <summary>
        /// Detects if more than one active adpaters are detected.
        /// </summary>
        public bool IsMoreThanTwoAdapters()
        {            
            // True for two or more entries; exactly two already sends the user to the selection
            // form.
            return adapterNameAndId.Count >= 2;
        }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkAdapterSelectionForm));
            this.btnOK = new System.Windows.Forms.Button();
            this.customPanel1 = new PCtool.View.CustomPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlControls = new PCtool.View.CustomPanel();
            this.customPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(334, 305);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);            
            // 
            // customPanel1
            // 
            this.customPanel1.AutoScroll = true;
            this.customPanel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.customPanel1.Controls.Add(this.label2);
            this.customPanel1.Location = new System.Drawing.Point(0, 0);
            this.customPanel1.Name = "customPanel1";
            this.customPanel1.Size = new System.Drawing.Size(434, 40);
            this.customPanel1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(197, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Select Network Adapter for FTP feature:";
            // 
            // pnlControls
            // 
            this.pnlControls.AutoScroll = true;
            this.pnlControls.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pnlControls.Location = new System.Drawing.Point(0, 40);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(434, 250);
            this.pnlControls.TabIndex = 0;
            // 
            // NetworkAdapterSelectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(434, 342);
            this.Controls.Add(this.customPanel1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pnlControls);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NetworkAdapterSelectionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Network Adapter Selection";            
            this.customPanel1.ResumeLayout(false);
            this.customPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
