/*
 * Builds a fixed 200 by 40 group box whose centred label shows the name given to the constructor,
 * and gives each instance new ControlModel, LabelModel and GroupBoxModel objects in public fields.
 */
namespace PCtool.View
{
    using PCtool.Model;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Title box placed above one building's settings grid; label1 holds the title text.
    /// </summary>
    public class BuildingNameControl : UserControl
    {
        public ControlModel controlModel;
        public LabelModel labelModel;
        public GroupBoxModel groupBoxModel;
        public GroupBox grbBuildingName;
        public Label label1;
        private System.ComponentModel.IContainer components = null;

        public BuildingNameControl(string strBuildingName)
        {
            InitializeComponent();
            // The text is set after InitializeComponent because label1 is only created there;
            // setting it earlier would hit a null field.
            label1.Text = strBuildingName;
            controlModel = new ControlModel();
            labelModel = new LabelModel();
            groupBoxModel = new GroupBoxModel();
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
            this.grbBuildingName = new GroupBox();
            this.label1 = new Label();
            this.grbBuildingName.SuspendLayout();
            this.SuspendLayout();
            this.grbBuildingName.Controls.Add(this.label1);
            this.grbBuildingName.Location = new Point(0, 0);
            this.grbBuildingName.Name = "grbBuildingName";
            this.grbBuildingName.Size = new Size(200, 40);
            this.grbBuildingName.TabIndex = 0;
            this.grbBuildingName.TabStop = false;
            this.label1.Location = new Point(6, 14);
            this.label1.Name = "label1";
            this.label1.Size = new Size(188, 20);
            this.label1.TabIndex = 0;
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grbBuildingName);
            this.Name = "BuildingNameControl";
            this.Size = new Size(200, 40);
            this.grbBuildingName.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
