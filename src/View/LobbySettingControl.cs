/*
 * Lays out the lobby and door station settings panel and then creates its model holders: one
 * ControlModel, two GroupBoxModel entries and six LabelModel entries. The GridViewModel array gets
 * five slots, but no entries are created in it here.
 */
using System.Windows.Forms;
using PCtool.Model;

namespace PCtool.View
{
    public partial class LobbySettingControl : UserControl
    {
        public LobbySettingControl()
        {
            InitializeComponent();
            controlModel = new ControlModel();
            groupBoxModel = new GroupBoxModel[2];
            groupBoxModel[0] = new GroupBoxModel();
            groupBoxModel[1] = new GroupBoxModel();
            gridViewModels = new GridViewModel[5];
            labelModels = new LabelModel[6];
            labelModels[0] = new LabelModel();
            labelModels[1] = new LabelModel();
            labelModels[2] = new LabelModel();
            labelModels[3] = new LabelModel();
            labelModels[4] = new LabelModel();
            labelModels[5] = new LabelModel();

            // Hover help goes on the three lobby station labels only.
            ToolTip toolTip = new ToolTip();
            toolTip.SetToolTip(lblRecep, "Select one Call Center phone to use as a Reception.");
            toolTip.SetToolTip(lblCallCenter, "Select Call Centre to call from Lobby Station.");
            toolTip.SetToolTip(lblCallRoom, "Select Room Monitor to call from Lobby Station.");
        }
    }
}
