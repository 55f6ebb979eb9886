/*
 * Shows one building's rooms as a three-column grid of floor, room and number inside a group box
 * that carries the building name. The floor column is read-only, and the grid does not let the
 * user add rows, resize or scroll. The constructor builds the layout first, then sets the title
 * and a one-based id, and creates the models sized to the column count.
 */
namespace PCtool.View
{
    using PCtool.Model;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class RoomNameSettingControl : UserControl
    {
        public ControlModel controlModel;
        public GridViewModel gridViewModel;
        public GroupBoxModel groupBoxModel;
        public DataGridView dgvBuildingData;
        public GroupBox grbBuildingName;
        private DataGridViewTextBoxColumn FloorMonitor;
        private DataGridViewTextBoxColumn BuildingM;
        private DataGridViewTextBoxColumn RoomMonitor;
        private int _intBuildingId;

        public int IntBuildingId
        {
            get => _intBuildingId;
            set => _intBuildingId = value;
        }

        private IContainer components = null;

        public RoomNameSettingControl(string strBuildingName, int intBuildingNumber)
        {
            this.InitializeComponent();
            this.grbBuildingName.Text = strBuildingName;
            // A zero-based index comes in and a one-based id is stored, so index 2 gives id 3.
            this.IntBuildingId = intBuildingNumber + 1;
            this.groupBoxModel = new GroupBoxModel();
            this.gridViewModel = new GridViewModel(this.dgvBuildingData.ColumnCount);
            this.controlModel = new ControlModel();
            // InitializeComponent adds three columns, so the number column fills whatever width is
            // left after the two fixed-width columns.
            if (this.dgvBuildingData.ColumnCount > 2)
            {
                this.dgvBuildingData.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style &= ~0x2000000;
                return cp;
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
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.dgvBuildingData = new DataGridView();
            this.FloorMonitor = new DataGridViewTextBoxColumn();
            this.BuildingM = new DataGridViewTextBoxColumn();
            this.RoomMonitor = new DataGridViewTextBoxColumn();
            this.grbBuildingName = new GroupBox();
            ((ISupportInitialize) this.dgvBuildingData).BeginInit();
            this.grbBuildingName.SuspendLayout();
            base.SuspendLayout();
            this.dgvBuildingData.AllowUserToAddRows = false;
            this.dgvBuildingData.AllowUserToResizeColumns = false;
            this.dgvBuildingData.AllowUserToResizeRows = false;
            this.dgvBuildingData.BackgroundColor = Color.White;
            this.dgvBuildingData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBuildingData.Columns.AddRange(new DataGridViewColumn[] { this.FloorMonitor, this.BuildingM, this.RoomMonitor });
            this.dgvBuildingData.Location = new Point(6, 0x13);
            this.dgvBuildingData.Name = "dgvBuildingData";
            this.dgvBuildingData.RowHeadersVisible = false;
            this.dgvBuildingData.ScrollBars = ScrollBars.None;
            this.dgvBuildingData.Size = new Size(0xde, 0x18a);
            this.dgvBuildingData.TabIndex = 0;
            this.dgvBuildingData.TabStop = false;
            dataGridViewCellStyle1.BackColor = Color.White;
            this.FloorMonitor.DefaultCellStyle = dataGridViewCellStyle1;
            this.FloorMonitor.HeaderText = "Floor";
            this.FloorMonitor.Name = "FloorMonitor";
            this.FloorMonitor.ReadOnly = true;
            this.FloorMonitor.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.FloorMonitor.Width = 50;
            this.BuildingM.HeaderText = "Room";
            this.BuildingM.Name = "BuildingM";
            this.BuildingM.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.BuildingM.Width = 60;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(0xff, 0xc0, 0);
            this.RoomMonitor.DefaultCellStyle = dataGridViewCellStyle2;
            this.RoomMonitor.HeaderText = "Number";
            this.RoomMonitor.Name = "RoomMonitor";
            this.RoomMonitor.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.RoomMonitor.Width = 0x4f;
            this.grbBuildingName.Controls.Add(this.dgvBuildingData);
            this.grbBuildingName.Location = new Point(3, 3);
            this.grbBuildingName.Name = "grbBuildingName";
            this.grbBuildingName.Size = new Size(0xea, 0x1a3);
            this.grbBuildingName.TabIndex = 1;
            this.grbBuildingName.TabStop = false;
            this.grbBuildingName.Text = "A building";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.grbBuildingName);
            base.Name = "RoomNameSettingControl";
            base.Size = new Size(0xf1, 0x1a9);
            ((ISupportInitialize) this.dgvBuildingData).EndInit();
            this.grbBuildingName.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
