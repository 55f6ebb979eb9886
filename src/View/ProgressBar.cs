/*
 * A progress dialog that a worker thread drives. UpdateProgress moves each bar value onto the UI
 * thread, and CallClose asks the dialog to close from any thread. A volatile flag, shared by
 * CallClose and OnShown, covers a close request that arrives before the window exists.
 */
namespace PCtool.View
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;

    public class ProgressBar : Form
    {
        private bool _booCompleted;
        private volatile bool _booCloseCalled;
        private string _caption;
        private IContainer components;
        private System.Windows.Forms.ProgressBar pgrBar1;
        private Label txtCaption;

        public bool BooCompleted
        {
            get
            {
                return this._booCompleted;
            }
            set
            {
                this._booCompleted = value;
            }
        }

        /// <summary>
        /// Position of the bar, read and set on the UI thread.
        /// </summary>
        public int Value
        {
            get { return this.pgrBar1.Value; }
            set { this.pgrBar1.Value = value; }
        }

        public ProgressBar(string caption)
        {
            this.InitializeComponent();
            this._booCompleted = false;
            this.txtCaption.Text = caption;
            // Centers the caption horizontally from the form width and the label's width once the
            // new text is set.
            this.txtCaption.Left = (this.Width - this.txtCaption.Width) / 2;
            this._caption = caption;
        }

        public void UpdateProgress(int value)
        {
            try
            {
                // Invoke blocks the worker until the UI thread has set the value. A missing or
                // disposed window handle, or a value outside the bar's range, throws here and is
                // ignored, so the bar just stays where it was.
                this.Invoke(new Action(() => this.pgrBar1.Value = value));
            }
            catch (Exception)
            {
            }
        }

        public void CallClose()
        {
            // Set before queueing Close, so OnShown still sees the request when BeginInvoke throws
            // because there is no handle yet.
            _booCloseCalled = true;
            try
            {
                this.BeginInvoke(new MethodInvoker(this.Close));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A worker that ends before the dialog has a window cannot queue Close; the dialog then
        /// closes as soon as it is shown.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (_booCloseCalled)
            {
                this.Close();
            }
        }

        private void ProgressBar_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ProgressBar));
            this.pgrBar1 = new System.Windows.Forms.ProgressBar();
            this.txtCaption = new System.Windows.Forms.Label();
            base.SuspendLayout();
            this.pgrBar1.Location = new System.Drawing.Point(12, 0x1d);
            this.pgrBar1.Name = "pgrBar1";
            this.pgrBar1.Size = new System.Drawing.Size(0xeb, 0x17);
            this.pgrBar1.TabIndex = 0;
            this.txtCaption.AutoSize = true;
            this.txtCaption.Location = new System.Drawing.Point(0x52, 9);
            this.txtCaption.Name = "txtCaption";
            this.txtCaption.Size = new System.Drawing.Size(0x5f, 13);
            this.txtCaption.TabIndex = 1;
            this.txtCaption.Text = " Generating data...";
            this.txtCaption.TextAlign = ContentAlignment.MiddleCenter;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x103, 0x3d);
            base.Controls.Add(this.txtCaption);
            base.Controls.Add(this.pgrBar1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ProgressBar";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Progress";
            base.FormClosing += new FormClosingEventHandler(this.ProgressBar_FormClosing);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
