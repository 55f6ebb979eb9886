/*
 * A user control that shows one building's room monitor, door station and lobby station grids. The
 * constructor sets the caption and stretches the last column of each grid to fill it. It also
 * creates the public model holders: one grid model per grid, sized to that grid's column count,
 * and one label model per slot.
 */
using PCtool.Model;
using System.Windows.Forms;

namespace PCtool.View
{
    public partial class MenuMacControl : UserControl
    {
        #region PUBLIC VARIABLES
        public GroupBoxModel groupBoxModel;
        public ControlModel controlModel;
        public LabelModel[] labelModels;
        public GridViewModel[] gridViewModels;
        #endregion

        #region PRIVATE VARIABLES
        private int _intBuildingNum;
        public int IntBuildingNum { get { return _intBuildingNum; } set { _intBuildingNum = value; } }
        #endregion

        #region Constructor
        public MenuMacControl(string strBuildingName,int intBuildingNum)
        {
            InitializeComponent();
            IntBuildingNum = intBuildingNum;
            // A null or empty name keeps the designer caption "Building A"; a name of "3" gives
            // "Building 3".
            if (!string.IsNullOrEmpty(strBuildingName))
            {
                grbBuildingName.Text = "Building " + strBuildingName;
            }
            // This guards the column indexes. The designer gives the grids 7, 3 and 2 columns, so
            // the condition holds and each grid's last column fills the remaining width.
            if (dgvRoomMonitor.ColumnCount > 6 && dgvDoorStation.ColumnCount > 2 && dgvLobbyStation.ColumnCount > 1)
            {
                dgvRoomMonitor.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgvDoorStation.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgvLobbyStation.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            groupBoxModel = new GroupBoxModel();
            controlModel = new ControlModel();
            gridViewModels = new GridViewModel[3];
            // Slot 0 is the room monitor grid, 1 the door station grid and 2 the lobby station
            // grid, with column counts 7, 3 and 2.
            gridViewModels[0] = new GridViewModel(dgvRoomMonitor.ColumnCount);
            gridViewModels[1] = new GridViewModel(dgvDoorStation.ColumnCount);
            gridViewModels[2] = new GridViewModel(dgvLobbyStation.ColumnCount);
            // Nine equals the number of labels placed in grbBuildingName.
            var unitValue = 9;
            labelModels = new LabelModel[unitValue];
            for (var i = 0; i < unitValue; i++)
                labelModels[i] = new LabelModel();
        }
        #endregion
    }
}
