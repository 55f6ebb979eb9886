using System.Windows.Forms;

using PCtool.Model;

namespace PCtool.View
{
    public partial class EquipmentSettingControl : UserControl
    {
        #region Properties
        /// <summary>
        /// building id number
        /// </summary>
        private int intBuildingId;

        /// <summary>
        /// Groupboxmodel object
        /// </summary>
        public GroupBoxModel groupBoxModel;

        /// <summary>
        /// Controlmodel object
        /// </summary>
        public ControlModel controlModel;

        /// <summary>
        /// Gridviewmodel object
        /// </summary>
        public GridViewModel gridViewModel;

        /// <summary>
        /// Gets or sets building id number
        /// </summary>
        public int IntBuildingId
        {
            get
            {
                return intBuildingId;
            }
            set
            {
                intBuildingId = value;
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// initialize instance of EquipmentSettingControl class
        /// </summary>
        public EquipmentSettingControl(string strBuildingName, int intBuildingNumber)
        {
            InitializeComponent();
            this.grbBuildingName.Text = strBuildingName;
            // The stored id is one more than the number passed in, so a building number of 0 gives
            // id 1.
            this.IntBuildingId = intBuildingNumber + 1;
            this.groupBoxModel = new GroupBoxModel();
            this.controlModel = new ControlModel();
            // The grid model is sized from the designer's column count, so columns must exist
            // before this line runs.
            this.gridViewModel = new GridViewModel(this.dgvBuildingData.ColumnCount);

            // Column 1 fills the leftover width; the check avoids an index error if the grid has
            // fewer than two columns.
            if (this.dgvBuildingData.ColumnCount > 1)
            {
                this.dgvBuildingData.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }
        #endregion

        protected override CreateParams CreateParams
        {
            get
            {
                // Remove WS_CLIPCHILDREN from the window style
                CreateParams cp = base.CreateParams;
                // Clearing this style bit lets the control paint over the area of its child
                // windows instead of clipping them out.
                cp.Style &= ~0x02000000;
                return cp;
            }
        }

    }
}
