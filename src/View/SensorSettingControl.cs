/*
 * Builds one panel per building: a group box titled with the building name, holding three labelled
 * grids stacked top to bottom. InitializeComponent creates the grids through the static helpers
 * CreateGrid and Column, and the constructor then reads their column counts, so that call must
 * come first. Apart from NO/NC, the combo columns start with no items. The public fields expose
 * the grids and model objects for other code to fill and read.
 */
namespace PCtool.View
{
    using PCtool.Common;
    using PCtool.Model;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// One sensor settings panel per building, with three grids in this order: alarm sensors,
    /// ARM modes and call of sensor reaction ahead. The wizard fills the combo items and rows.
    /// </summary>
    public class SensorSettingControl : UserControl
    {
        /// <summary>
        /// Public and one-based. It is set once in the constructor.
        /// </summary>
        public int IntBuildingId;
        public GroupBoxModel groupBoxModel;
        public ControlModel controlModel;
        public LabelModel[] labelModels;
        public GridViewModel[] gridViewModels;
        public GroupBox grbBuildingName;
        public Label label1;
        public Label label2;
        public Label label3;
        public DataGridView dgvBuildingData;
        public DataGridView dgvARMSetting;
        public DataGridView dgvCallSensorReaction;
        private System.ComponentModel.IContainer components = null;

        public SensorSettingControl(string strBuildingName, int intBuildingNumber)
        {
            InitializeComponent();
            grbBuildingName.Text = strBuildingName;
            // One-based id, as in MonitorSettingControl: building number 0 gives IntBuildingId 1.
            IntBuildingId = intBuildingNumber + 1;
            groupBoxModel = new GroupBoxModel();
            controlModel = new ControlModel();
            // Slots follow the grid order 0 to 2 and are sized to each grid's column count.
            labelModels = new LabelModel[] { new LabelModel(), new LabelModel(), new LabelModel() };
            // With the columns defined in InitializeComponent, this gives sizes of 5, 7 and 3.
            gridViewModels = new GridViewModel[] {
                new GridViewModel(dgvBuildingData.ColumnCount),
                new GridViewModel(dgvARMSetting.ColumnCount),
                new GridViewModel(dgvCallSensorReaction.ColumnCount) };
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Turn off WS_CLIPCHILDREN, as the other per-building controls do.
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

        /// <summary>
        /// A grid with the designer settings shared by the three grids.
        /// </summary>
        private static DataGridView CreateGrid(string strName, int intY, int intHeight, params DataGridViewColumn[] columns)
        {
            DataGridView dgv = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)dgv).BeginInit();
            // There is no blank new-row line, so every row comes from code.
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToResizeColumns = false;
            dgv.AllowUserToResizeRows = false;
            // Fill splits the 623-pixel grid width among the columns.
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.BackgroundColor = SystemColors.Control;
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv.Columns.AddRange(columns);
            dgv.Location = new Point(6, intY);
            dgv.Name = strName;
            dgv.RowHeadersVisible = false;
            dgv.Size = new Size(623, intHeight);
            ((System.ComponentModel.ISupportInitialize)dgv).EndInit();
            return dgv;
        }

        /// <summary>
        /// A non-sortable column. Text columns are read-only labels; the others are edited.
        /// </summary>
        private static DataGridViewColumn Column(DataGridViewColumn column, string strHeader, Color color, params object[] items)
        {
            column.HeaderText = strHeader;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Combo and check box columns stay editable.
            column.ReadOnly = column is DataGridViewTextBoxColumn;
            // Color.Empty leaves the grid's default back colour, as used on the three label
            // columns.
            column.DefaultCellStyle.BackColor = color;
            // Items passed for a text box or check box column are ignored.
            if (column is DataGridViewComboBoxColumn)
            {
                ((DataGridViewComboBoxColumn)column).Items.AddRange(items);
            }
            return column;
        }

        private static Label CreateLabel(string strText, int intY)
        {
            return new Label { AutoSize = true, Location = new Point(7, intY), Text = strText };
        }

        /// <summary>
        /// Layout by y: a label at 20 over a grid from 36 to 216, a label at 219 over a grid from
        /// 234 to 373, and a label at 376 over a grid from 392 to 482, all inside the 492-high
        /// group box. The 623-wide grids at x 6 leave 6 pixels each side in the 635-wide box. The
        /// 645 by 502 control adds 5 around the box placed at (5, 5).
        /// </summary>
        private void InitializeComponent()
        {
            this.grbBuildingName = new GroupBox();
            this.label1 = CreateLabel("Sensor Setting", 20);
            this.label2 = CreateLabel("Mode Setting", 219);
            this.label3 = CreateLabel("Call of Sensor Reaction Ahead", 376);
            // Column order is fixed: the wizard reads the cells by index (TableColumnConstant).
            this.dgvBuildingData = CreateGrid("dgvBuildingData", 36, 180,
                Column(new DataGridViewTextBoxColumn(), "Alarm No", Color.Empty),
                Column(new DataGridViewComboBoxColumn(), "Type", CMConstant.GREEN_EDIT_COLOR),
                Column(new DataGridViewComboBoxColumn(), "NO/NC", CMConstant.GREEN_EDIT_COLOR, "NO", "NC"),
                Column(new DataGridViewComboBoxColumn(), "Alarm Timing", Color.White),
                Column(new DataGridViewComboBoxColumn(), "Delay", Color.White));
            this.dgvARMSetting = CreateGrid("dgvARMSetting", 234, 139,
                Column(new DataGridViewTextBoxColumn(), "Mode", Color.Empty),
                Column(new DataGridViewComboBoxColumn(), "Urgency", CMConstant.GREEN_EDIT_COLOR),
                Column(new DataGridViewComboBoxColumn(), "Emergency", CMConstant.GREEN_EDIT_COLOR),
                Column(new DataGridViewComboBoxColumn(), "Door Bell", CMConstant.GREEN_EDIT_COLOR),
                Column(new DataGridViewComboBoxColumn(), "Alarm4", CMConstant.GREEN_EDIT_COLOR),
                Column(new DataGridViewComboBoxColumn(), "Alarm5", CMConstant.GREEN_EDIT_COLOR),
                Column(new DataGridViewComboBoxColumn(), "Alarm6", CMConstant.GREEN_EDIT_COLOR));
            this.dgvCallSensorReaction = CreateGrid("dgvCallSensorReaction", 392, 90,
                Column(new DataGridViewTextBoxColumn(), "Call Centre", Color.Empty),
                Column(new DataGridViewCheckBoxColumn(), "Emergency", CMConstant.GREEN_EDIT_COLOR),
                Column(new DataGridViewCheckBoxColumn(), "Urgency Sensor", CMConstant.GREEN_EDIT_COLOR));
            this.grbBuildingName.SuspendLayout();
            this.SuspendLayout();
            this.grbBuildingName.Controls.AddRange(new Control[] {
                this.label1, this.dgvBuildingData, this.label2, this.dgvARMSetting, this.label3, this.dgvCallSensorReaction });
            this.grbBuildingName.Location = new Point(5, 5);
            this.grbBuildingName.Name = "grbBuildingName";
            this.grbBuildingName.Size = new Size(635, 492);
            this.grbBuildingName.TabStop = false;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grbBuildingName);
            this.Name = "SensorSettingControl";
            this.Size = new Size(645, 502);
            this.grbBuildingName.ResumeLayout(false);
            this.grbBuildingName.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
