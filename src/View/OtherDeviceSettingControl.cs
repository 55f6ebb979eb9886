/*
 * Shows one building's counts of other door stations and SIP phones in a two-column grid inside a
 * group box that carries the building name. The constructor builds the layout first, then sets the
 * title, a one-based building id and the header tooltips, and creates the model objects sized to
 * the grid's column count.
 */
namespace PCtool.View
{
    using PCtool.Model;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class OtherDeviceSettingControl : UserControl
    {
        public int IntBuildingId;
        public GroupBoxModel groupBoxModel;
        public ControlModel controlModel;
        public GridViewModel gridViewModel;
        public GroupBox grbBuildingName;
        public DataGridView dgvBuildingData;
        private DataGridViewTextBoxColumn DoorStationNumber;
        private DataGridViewTextBoxColumn GeneralTelephonesNumber;
        private IContainer components;
        public OtherDeviceSettingControl(string strBuildingName, int intBuildingNumber)
        {
            this.InitializeComponent();
            this.grbBuildingName.Text = strBuildingName;
            // Callers pass a zero-based index and the stored id is one-based, so index 0 gives id
            // 1.
            this.IntBuildingId = intBuildingNumber + 1;
            this.groupBoxModel = new GroupBoxModel();
            this.controlModel = new ControlModel();
            // Created after InitializeComponent, so the count is 2, which matches the two columns
            // the tooltips below index.
            this.gridViewModel = new GridViewModel(this.dgvBuildingData.ColumnCount);
            this.dgvBuildingData.Columns[0].HeaderCell.ToolTipText = "Input the number of Door Station used in this building.";
            this.dgvBuildingData.Columns[1].HeaderCell.ToolTipText = "Input the number of SIP Phone used in this building.";
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Clears this bit from the style the base class supplies, and this happens each
                // time a window handle is created for the control.
                cp.Style &= ~0x2000000;
                return cp;
            }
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
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.grbBuildingName = new GroupBox();
            this.dgvBuildingData = new DataGridView();
            this.DoorStationNumber = new DataGridViewTextBoxColumn();
            this.GeneralTelephonesNumber = new DataGridViewTextBoxColumn();
            this.grbBuildingName.SuspendLayout();
            ((ISupportInitialize) this.dgvBuildingData).BeginInit();
            base.SuspendLayout();
            this.grbBuildingName.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grbBuildingName.Controls.Add(this.dgvBuildingData);
            this.grbBuildingName.Location = new Point(3, 3);
            this.grbBuildingName.Name = "grbBuildingName";
            this.grbBuildingName.Size = new Size(0x130, 0x83);
            this.grbBuildingName.TabIndex = 0;
            this.grbBuildingName.TabStop = false;
            this.grbBuildingName.Text = "A building";
            this.dgvBuildingData.AllowUserToAddRows = false;
            this.dgvBuildingData.AllowUserToResizeColumns = false;
            this.dgvBuildingData.AllowUserToResizeRows = false;
            this.dgvBuildingData.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            this.dgvBuildingData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvBuildingData.BackgroundColor = SystemColors.Control;
            this.dgvBuildingData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBuildingData.Columns.AddRange(new DataGridViewColumn[] { this.DoorStationNumber, this.GeneralTelephonesNumber });
            this.dgvBuildingData.Location = new Point(6, 0x13);
            this.dgvBuildingData.Name = "dgvBuildingData";
            this.dgvBuildingData.RowHeadersVisible = false;
            this.dgvBuildingData.Size = new Size(0x11f, 0x37);
            this.dgvBuildingData.TabIndex = 0;
            this.DoorStationNumber.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(0xff, 0xc0, 0);
            this.DoorStationNumber.DefaultCellStyle = dataGridViewCellStyle1;
            this.DoorStationNumber.HeaderText = "Other Door Station";
            this.DoorStationNumber.Name = "DoorStationNumber";
            this.DoorStationNumber.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.DoorStationNumber.Width = 0x8e;
            this.GeneralTelephonesNumber.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(0xff, 0xc0, 0);
            this.GeneralTelephonesNumber.DefaultCellStyle = dataGridViewCellStyle2;
            this.GeneralTelephonesNumber.HeaderText = "Other SIP Phone";
            this.GeneralTelephonesNumber.Name = "GeneralTelephonesNumber";
            this.GeneralTelephonesNumber.SortMode = DataGridViewColumnSortMode.NotSortable;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.grbBuildingName);
            base.Name = "OtherDeviceSettingControl";
            base.Size = new Size(0x13c, 0x93);
            this.grbBuildingName.ResumeLayout(false);
            ((ISupportInitialize) this.dgvBuildingData).EndInit();
            base.ResumeLayout(false);
        }
    }
}
