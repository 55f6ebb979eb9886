/*
 * Shows one building as a titled group box holding a device, name and server-checkbox grid, and
 * keeps a one-based building id with model objects sized to the grid.
 */
using static PCtool.Common.CMFunction;
using PCtool.Common;
using PCtool.Model;
using System.Windows.Forms;

namespace PCtool.View
{
    public partial class LobbyServerSettingControl : UserControl
    {
        public int IntBuildingId { get; set; }
        public GroupBoxModel groupBoxModel;
        public ControlModel controlModel;
        public GridViewModel gridViewModel;

        public LobbyServerSettingControl(string strBuildingName, int intBuildingNumber)
        {
            this.InitializeComponent();
            grbBuildingName.Text = strBuildingName;
            // The number passed in is zero-based: 0 gives id 1.
            this.IntBuildingId = intBuildingNumber + 1;
            groupBoxModel = new GroupBoxModel();
            controlModel = new ControlModel();
            gridViewModel = new GridViewModel(this.dgvBuildingData.ColumnCount);

            // Column 2 is the Server checkbox, stretched to fill the leftover width.
            if (dgvBuildingData.ColumnCount > 2)
            {
                dgvBuildingData.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // Applied each time a window handle is created for this control.
                createParams.Style &= (~0x02000000); //Turn off WS_CLIPCHILDREN
                return createParams;
            }
        }
    }
}
