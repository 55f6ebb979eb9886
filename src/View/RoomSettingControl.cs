/*
 * Shows one building's floors in a grid with a check column, a read-only floor column and an
 * editable room-count column. The constructor must call InitializeComponent first, because the
 * grid, its columns and the group box exist only after it. It then captions the group box, stores
 * a one-based building id, creates the models and sets the header tooltips.
 */
using System.Windows.Forms;
using PCtool.Model;

namespace PCtool.View
{
    public partial class RoomSettingControl : UserControl
    {
        #region Members

        //Define Model
        public GroupBoxModel groupBoxModel;
        public GridViewModel gridViewModel;
        public ControlModel controlModel;
        public int IntBuildingId { get; set; }

        //Error Body
        public bool booErr = false;
        public int intDgvBuildingDataErrRow = 0;
        public int intDgvBuildingDataErrColumn = 0;

        #endregion

        #region Method

        //Constructor
        public RoomSettingControl(string strNameBuilding, int intBuildingNumber)
        {
            //Control model
            InitializeComponent();

            //Set building name
            grbBuildingName.Text = strNameBuilding;
            // The building number is taken as zero-based, so number 0 gives id 1.
            IntBuildingId = intBuildingNumber + 1;

            //Set properties of columns
            dgvBuildingData.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            //Define Model
            groupBoxModel = new GroupBoxModel();
            // The grid model is sized from the grid's three designer columns.
            gridViewModel = new GridViewModel(dgvBuildingData.ColumnCount);
            controlModel = new ControlModel();

            //Set tooltip for view
            dgvBuildingData.Columns[0].HeaderCell.ToolTipText = "If there is no room on the floor, uncheck the check box.";
            dgvBuildingData.Columns[2].HeaderCell.ToolTipText = "Input actual number of rooms on each floor.";
        }

        //Transparent background
        protected override CreateParams CreateParams
        {
            get
            {
                // turn off WS_CLIPCHILDREN
                CreateParams cp = base.CreateParams;           
                // Clearing this bit stops the control's painting from being clipped around its
                // child controls.
                cp.Style &= ~0x02000000;
                return cp;
            }
        }

        #endregion
    }
}
