using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PCtool.Model;
using PCtool.Present;

namespace PCtool.View
{
    /// <summary>
    /// MAC address entry for all devices: one tab per building, each holding a MenuMacControl
    /// with its room monitor, door station and lobby station grids. Double-clicking a MAC cell
    /// opens the matching individual dialog through MenuMacSettingPresent.
    /// </summary>
    public class MenuMacSetting : Form
    {
        /// <summary>
        /// The MAC controls by building index; the individual dialogs update them directly.
        /// </summary>
        public static List<MenuMacControl> lstMenuMacControl = new List<MenuMacControl>();
        /// <summary>
        /// Set by the presenter when loading the data failed; the form is then not shown.
        /// </summary>
        public bool IsCancelDisplay;
        /// <summary>
        /// Set by the presenter when every save step was reached.
        /// </summary>
        public bool IsFinishTask;
        private readonly MenuMacSettingPresent _menuMacSettingPresent;
        private TabControl tabBuilding;
        private Button btnSave;
        private Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        private const string InputMac = "Input MAC";

        /// <summary>
        /// The presenter reloads the three lists in place from the project files, then one tab is
        /// built per building of the room list.
        /// </summary>
        public MenuMacSetting(List<List<List<DetailDeviceSettingModel>>> lstRoomDevices, List<List<LobbyDoorSettingModel>> lstLobbyDevices,
            List<List<LobbyDoorSettingModel>> lstDoorDevices, bool isUserOpen)
        {
            InitializeComponent();
            _menuMacSettingPresent = new MenuMacSettingPresent(this, lstRoomDevices, lstLobbyDevices, lstDoorDevices, isUserOpen);
            if (IsCancelDisplay)
            {
                return;
            }
            lstMenuMacControl = new List<MenuMacControl>();
            for (int i = 0; i < lstRoomDevices.Count; i++)
            {
                DetailDeviceSettingModel firstRoom = lstRoomDevices[i].SelectMany(floor => floor).FirstOrDefault();
                string strBuildingName = firstRoom == null ? (i + 1).ToString() : firstRoom.StrBuildingName;
                MenuMacControl menuMacControl = new MenuMacControl(strBuildingName, i);
                // The room monitor grid has no scroll bars of its own in the control's designer.
                menuMacControl.dgvRoomMonitor.ScrollBars = ScrollBars.Vertical;
                FillBuilding(menuMacControl, lstRoomDevices[i],
                    i < lstLobbyDevices.Count ? lstLobbyDevices[i] : new List<LobbyDoorSettingModel>(),
                    i < lstDoorDevices.Count ? lstDoorDevices[i] : new List<LobbyDoorSettingModel>());
                menuMacControl.dgvRoomMonitor.CellDoubleClick += dgvMac_CellDoubleClick;
                menuMacControl.dgvDoorStation.CellDoubleClick += dgvMac_CellDoubleClick;
                menuMacControl.dgvLobbyStation.CellDoubleClick += dgvMac_CellDoubleClick;
                lstMenuMacControl.Add(menuMacControl);
                TabPage tabPage = new TabPage("Building " + strBuildingName);
                tabPage.Controls.Add(menuMacControl);
                tabBuilding.TabPages.Add(tabPage);
            }
            UpdateSettingMacProgress();
            _menuMacSettingPresent.ShowWrittenMac();
        }

        private static string MacText(string strMacAddress)
        {
            return string.IsNullOrEmpty(strMacAddress) || strMacAddress == "00:00:00:00:00:00" ? InputMac : strMacAddress;
        }

        /// <summary>
        /// Fills one building's grids and its progress totals: slot 0 room monitors, 1 door
        /// stations, 2 lobby stations. Floors are listed from the top, as on the other screens.
        /// Every MAC cell gets a value, as ShowWrittenMac reads them all; unused monitors are
        /// blank.
        /// </summary>
        private void FillBuilding(MenuMacControl menuMacControl, List<List<DetailDeviceSettingModel>> lstFloors,
            List<LobbyDoorSettingModel> lstLobbyDevices, List<LobbyDoorSettingModel> lstDoorDevices)
        {
            int intBuilding = menuMacControl.IntBuildingNum;
            List<int> lstProgress = MenuMacSettingPresent.lstSettingMacProgress[intBuilding];
            List<int> lstTotal = MenuMacSettingPresent.lstSettingMacTotal[intBuilding];
            List<string> lstMac = new List<string>();
            for (int j = lstFloors.Count - 1; j >= 0; j--)
            {
                foreach (DetailDeviceSettingModel room in lstFloors[j])
                {
                    object[] values = new object[7];
                    values[0] = room.IntFloorNumber;
                    values[1] = room.StrRoomName;
                    for (int k = 0; k < 5; k++)
                    {
                        values[k + 2] = room.ManagementSensorSettingModel[k].BooMonitor ? MacText(room.ManagementSensorSettingModel[k].StrMacAddress) : string.Empty;
                        if (room.ManagementSensorSettingModel[k].BooMonitor)
                        {
                            lstMac.Add((string)values[k + 2]);
                        }
                    }
                    menuMacControl.dgvRoomMonitor.Rows.Add(values);
                }
            }
            SetProgress(lstMac, lstProgress, lstTotal, 0);

            // Room door stations are named as SaveDSMacAddress matches them: "building*room" when
            // the room has a building name.
            lstMac.Clear();
            for (int j = lstFloors.Count - 1; j >= 0; j--)
            {
                foreach (DetailDeviceSettingModel room in lstFloors[j].Where(r => r.BooDoor))
                {
                    string strName = string.IsNullOrEmpty(room.StrBuildingName) ? room.StrRoomName : room.StrBuildingName + "*" + room.StrRoomName;
                    lstMac.Add(MacText(room.StrMacAddress));
                    menuMacControl.dgvDoorStation.Rows.Add(room.IntFloorNumber, strName, lstMac[lstMac.Count - 1]);
                }
            }
            foreach (LobbyDoorSettingModel door in lstDoorDevices)
            {
                lstMac.Add(MacText(door.StrMacAddress));
                menuMacControl.dgvDoorStation.Rows.Add(string.Empty, door.StrLobbyDoor, lstMac[lstMac.Count - 1]);
            }
            SetProgress(lstMac, lstProgress, lstTotal, 1);

            // Rows follow the lobby list order, as SaveLSMacAddress takes the row as list index.
            lstMac.Clear();
            foreach (LobbyDoorSettingModel lobby in lstLobbyDevices)
            {
                lstMac.Add(MacText(lobby.StrMacAddress));
                menuMacControl.dgvLobbyStation.Rows.Add(lobby.StrLobbyDoor, lstMac[lstMac.Count - 1]);
            }
            SetProgress(lstMac, lstProgress, lstTotal, 2);

            menuMacControl.dgvRoomMonitor.ClearSelection();
            menuMacControl.dgvDoorStation.ClearSelection();
            menuMacControl.dgvLobbyStation.ClearSelection();
        }

        private static void SetProgress(List<string> lstMac, List<int> lstProgress, List<int> lstTotal, int intSlot)
        {
            lstTotal[intSlot] = lstMac.Count;
            lstProgress[intSlot] = lstMac.Count(strMac => strMac != InputMac);
        }

        /// <summary>
        /// Opens the individual dialog for a MAC cell: room monitor columns 2 to 6 (used monitors
        /// only), door station column 2 and lobby station column 1.
        /// </summary>
        private void dgvMac_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            MenuMacControl menuMacControl = (MenuMacControl)dgv.Parent.Parent;
            if (e.RowIndex < 0)
            {
                return;
            }
            if (dgv == menuMacControl.dgvRoomMonitor && e.ColumnIndex >= 2 && !string.IsNullOrEmpty(Convert.ToString(dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)))
            {
                _menuMacSettingPresent.RoomMonitor_CellEdit(menuMacControl.IntBuildingNum, dgv);
            }
            else if (dgv == menuMacControl.dgvDoorStation && e.ColumnIndex == 2)
            {
                _menuMacSettingPresent.DoorStation_CellEdit(menuMacControl.IntBuildingNum, dgv);
            }
            else if (dgv == menuMacControl.dgvLobbyStation && e.ColumnIndex == 1)
            {
                _menuMacSettingPresent.LobbyStation_CellEdit(menuMacControl.IntBuildingNum, dgv);
            }
        }

        /// <summary>
        /// Scrolls the shown building's room monitor grid to the given row.
        /// </summary>
        public void MoveVerticalScrollRM(int intRowIndex)
        {
            ScrollTo(lstMenuMacControl[tabBuilding.SelectedIndex].dgvRoomMonitor, intRowIndex);
        }

        /// <summary>
        /// Scrolls the shown building's door and lobby station grids to the given row. Both
        /// station dialogs call this.
        /// </summary>
        public void MoveVerticalScrollDS(int intRowIndex)
        {
            ScrollTo(lstMenuMacControl[tabBuilding.SelectedIndex].dgvDoorStation, intRowIndex);
            ScrollTo(lstMenuMacControl[tabBuilding.SelectedIndex].dgvLobbyStation, intRowIndex);
        }

        private static void ScrollTo(DataGridView dgv, int intRowIndex)
        {
            if (intRowIndex >= 0 && intRowIndex < dgv.RowCount)
            {
                dgv.FirstDisplayedScrollingRowIndex = intRowIndex;
            }
        }

        /// <summary>
        /// Shows each building's "registered/total" counts.
        /// </summary>
        public void UpdateSettingMacProgress()
        {
            foreach (MenuMacControl menuMacControl in lstMenuMacControl)
            {
                List<int> lstProgress = MenuMacSettingPresent.lstSettingMacProgress[menuMacControl.IntBuildingNum];
                List<int> lstTotal = MenuMacSettingPresent.lstSettingMacTotal[menuMacControl.IntBuildingNum];
                menuMacControl.lblRMProgressValue.Text = lstProgress[0] + "/" + lstTotal[0];
                menuMacControl.lblDSProgressValue.Text = lstProgress[1] + "/" + lstTotal[1];
                menuMacControl.lblLSProgressValue.Text = lstProgress[2] + "/" + lstTotal[2];
            }
        }

        /// <summary>
        /// Writes the MAC data; when every step was reached, result files of MACs no longer in use
        /// are removed and the form closes.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            _menuMacSettingPresent.SaveDataToFile();
            if (IsFinishTask)
            {
                _menuMacSettingPresent.UpdateResultFolder();
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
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
            this.tabBuilding = new TabControl();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.tabBuilding.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabBuilding.Location = new Point(6, 6);
            this.tabBuilding.Name = "tabBuilding";
            this.tabBuilding.Size = new Size(790, 508);
            this.tabBuilding.TabIndex = 0;
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSave.Location = new Point(640, 520);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Location = new Point(721, 520);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(802, 550);
            this.Controls.Add(this.tabBuilding);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.Name = "MenuMacSetting";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "MAC Address Setting";
            this.ResumeLayout(false);
        }
    }
}
