/*
 * Lays out the building-setting columns of several settings tabs and decides when their scroll
 * bars are needed. Each horizontal scroll bar's ValueChanged handler repaints its tab: the tab's
 * panels are cleared, then up to 20 prebuilt controls, starting at the scroll value, are placed
 * side by side with their titles centred above. Vertical scroll bars pass a start row to the
 * grid-filling Display methods. HandleVisibleScrollBar runs on panel resizes and when the progress
 * bar hides at 100; when no vertical scroll is needed it refills the grids from row 0.
 * DisplaylstLobbyServerSettingdgvBuildingData fills the lobby grids, gives them equal heights and,
 * on first creation, copies their layout into model objects.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PCtool.Common;
using PCtool.View;
using System.Drawing.Printing;
using PCtool.Model;
using System.Management;
using System.ServiceProcess;

namespace PCtool.View
{
    public partial class HomeSettingForm : Form
    {
        /// <summary>
        /// Horizontal paging for the room-setting tab: the scroll value is the index of the first
        /// column shown.
        /// </summary>
        private void hScrollBarRoomSetting_ValueChanged(object sender, EventArgs e)
        {
            RePaintRoomSetting(hScrollBarRoomSetting.Value);
        }

        /// <summary>
        /// Load RoomSetting
        /// </summary>
        /// <param name="intScrollValue"></param>
        private void RePaintRoomSetting(int intScrollValue)
        {
            // The start index is taken from the scroll bar's current value, so calling this
            // directly gives the same result as the scroll handler.
            int intScrollValueTmp = hScrollBarRoomSetting.Value;
            // Controls.Clear only detaches the column controls from the panels; they stay in the
            // lists and are placed again below, so each repaint reuses them rather than rebuilding
            // them.
            pnlRoomSetting.Controls.Clear();
            pnlRoomSettingTitle.Controls.Clear();
            // At most 20 columns are attached per repaint; the loop stops early once the list runs
            // out, so an index past the end leaves both panels empty apart from the title panel.
            for (int i = 0; i < 20; i++)
            {
                // Each title control must share its index with a setting control, so the title
                // list needs at least as many entries as the setting list.
                if (intScrollValueTmp < lstRoomSettingControl.Count)
                {
                    // Columns are one control width plus a 30 px gap apart, and each title is
                    // centred over its column: with width 200, title width 120 and i = 2, the
                    // title goes to x = 230*2 + 100 - 60 = 500 and the column to x = 460.
                    lstRoomSettingTitleControl[intScrollValueTmp].Location =
                        new Point((lstRoomSettingControl[intScrollValueTmp].Width + 30) * i +
                                  lstRoomSettingControl[intScrollValueTmp].Width / 2 -
                                  lstRoomSettingTitleControl[intScrollValueTmp].Width / 2, 5);
                    lstRoomSettingTitleControl[intScrollValueTmp].Visible = true;

                    // The column sits 10 px below the bottom of its title, so taller titles push
                    // the grids down.
                    lstRoomSettingControl[intScrollValueTmp].Location =
                        new Point((lstRoomSettingControl[intScrollValueTmp].Width + 30) * i,
                                  10 + lstRoomSettingTitleControl[intScrollValueTmp].Height);
                    lstRoomSettingControl[intScrollValueTmp].Visible = true;

                    pnlRoomSettingTitle.Controls.Add(lstRoomSettingTitleControl[intScrollValueTmp]);
                    pnlRoomSetting.Controls.Add(lstRoomSettingControl[intScrollValueTmp]);
                    // Clearing the selection after attaching keeps the grid from showing a
                    // highlighted cell when it comes back into view.
                    lstRoomSettingControl[intScrollValueTmp].dgvBuildingData.ClearSelection();
                    intScrollValueTmp++;
                }
                else
                    break;
            }
            // The title panel was removed by the Clear above, so it is added back to the data
            // panel after all the columns.
            pnlRoomSetting.Controls.Add(pnlRoomSettingTitle);
            // PerformLayout applies the new positions in one pass after the batch of Add calls.
            PerformLayout();
        }

        /// <summary>
        /// Load DeviceSetting
        /// </summary>
        /// <param name="intScrollValue"></param>
        private void RePaintDeviceSetting(int intScrollValue)
        {
            // Same paging scheme as the room-setting tab, but here the start index is the
            // parameter itself, incremented as columns are placed.
            pnlDeviceSetting.Controls.Clear();
            pnlDeviceSettingTitle.Controls.Clear();
            for (int i = 0; i < 20; i++)
            {
                if (intScrollValue < lstDeviceSettingControl.Count)
                {
                    // Title y is 0 here, whereas the room-setting tab uses 5.
                    lstDeviceSettingTitleControl[intScrollValue].Location =
                        new Point((lstDeviceSettingControl[intScrollValue].Width + 30) * i +
                                  lstDeviceSettingControl[intScrollValue].Width / 2 -
                                  lstDeviceSettingTitleControl[intScrollValue].Width / 2, 0);
                    lstDeviceSettingControl[intScrollValue].Location =
                        new Point((lstDeviceSettingControl[intScrollValue].Width + 30) * i,
                                  10 + lstDeviceSettingTitleControl[intScrollValue].Height);
                    lstDeviceSettingControl[intScrollValue].Visible = true;
                    lstDeviceSettingTitleControl[intScrollValue].Visible = true;
                    pnlDeviceSetting.Controls.Add(lstDeviceSettingControl[intScrollValue]);
                    pnlDeviceSettingTitle.Controls.Add(lstDeviceSettingTitleControl[intScrollValue]);
                    // Each device column has two grids, and both lose their selection.
                    lstDeviceSettingControl[intScrollValue].dgvBuildingData.ClearSelection();
                    lstDeviceSettingControl[intScrollValue].dgvCommonBuildingData.ClearSelection();
                    intScrollValue++;
                }
                else
                    break;
            }
            // As in the other tabs, the title panel is re-added after its contents are rebuilt.
            pnlDeviceSetting.Controls.Add(pnlDeviceSettingTitle);
            PerformLayout();
        }

        /// <summary>
        /// Load RepaintRoom
        /// </summary>
        /// <param name="intScrollValue"></param>
        private void RePaintNameSettingRoom(int intScrollValue)
        {
            pnlRoomNameSetting.Controls.Clear();
            pnlRoomNameSettingTitle.Controls.Clear();
            for (int i = 0; i < 20; i++)
            {
                if (intScrollValue < lstRoomNameSettingControl.Count)
                {
                    lstRoomNameSettingTitleControl[intScrollValue].Location =
                        new Point((lstRoomNameSettingControl[intScrollValue].Width + 30) * i +
                                  lstRoomNameSettingControl[intScrollValue].Width / 2 -
                                  lstRoomNameSettingTitleControl[intScrollValue].Width / 2, 0);
                    lstRoomNameSettingControl[intScrollValue].Location =
                        new Point((lstRoomNameSettingControl[intScrollValue].Width + 30) * i,
                                  lstRoomNameSettingTitleControl[intScrollValue].Height + 10);
                    lstRoomNameSettingControl[intScrollValue].Visible = true;
                    lstRoomNameSettingTitleControl[intScrollValue].Visible = true;
                    pnlRoomNameSetting.Controls.Add(lstRoomNameSettingControl[intScrollValue]);
                    pnlRoomNameSettingTitle.Controls.Add(lstRoomNameSettingTitleControl[intScrollValue]);
                    lstRoomNameSettingControl[intScrollValue].dgvBuildingData.ClearSelection();
                    intScrollValue++;
                }
                else
                    break;
            }
            pnlRoomNameSetting.Controls.Add(pnlRoomNameSettingTitle);
            PerformLayout();
        }

        /// <summary>
        /// Load RepaintTerminal
        /// </summary>
        /// <param name="intScrollValue"></param>
        private void RePaintNameSettingTerminal(int intScrollValue)
        {
            // Same 20-column paging for the equipment columns; unlike the other tabs, no grid
            // selection is cleared here.
            pnlEquipmentSetting.Controls.Clear();
            pnlEquipmentSettingTitle.Controls.Clear();
            for (int i = 0; i < 20; i++)
            {
                if (intScrollValue < lstEquipmentSettingControl.Count)
                {
                    lstEquipmentSettingTitleControl[intScrollValue].Location =
                        new Point((lstEquipmentSettingControl[intScrollValue].Width + 30) * i +
                                  lstEquipmentSettingControl[intScrollValue].Width / 2 -
                                  lstEquipmentSettingTitleControl[intScrollValue].Width / 2, 0);
                    lstEquipmentSettingControl[intScrollValue].Location =
                        new Point((lstEquipmentSettingControl[intScrollValue].Width + 30) * i,
                                  lstEquipmentSettingTitleControl[intScrollValue].Height + 10);
                    lstEquipmentSettingControl[intScrollValue].Visible = true;
                    lstEquipmentSettingTitleControl[intScrollValue].Visible = true;
                    pnlEquipmentSetting.Controls.Add(lstEquipmentSettingControl[intScrollValue]);
                    pnlEquipmentSettingTitle.Controls.Add(lstEquipmentSettingTitleControl[intScrollValue]);
                    intScrollValue++;
                }
                else
                    break;
            }
            pnlEquipmentSetting.Controls.Add(pnlEquipmentSettingTitle);
            PerformLayout();
        }

        /// <summary>
        /// Load Sensors_Setting
        /// </summary>
        /// <param name="intScrollValue"></param>
        private void RePaintSensorSetting(int intScrollValue)
        {
            pnlSensorSetting.Controls.Clear();
            pnlSensorSettingTitle.Controls.Clear();
            for (int i = 0; i < 20; i++)
            {
                if (intScrollValue < lstSensorSettingControl.Count)
                {
                    lstSensorSettingTitleControl[intScrollValue].Location =
                        new Point((lstSensorSettingControl[intScrollValue].Width + 30) * i +
                                  lstSensorSettingControl[intScrollValue].Width / 2 -
                                  lstSensorSettingTitleControl[intScrollValue].Width / 2, 0);
                    lstSensorSettingControl[intScrollValue].Location =
                        new Point((lstSensorSettingControl[intScrollValue].Width + 30) * i,
                                  lstSensorSettingTitleControl[intScrollValue].Height + 10);
                    lstSensorSettingControl[intScrollValue].Visible = true;
                    lstSensorSettingTitleControl[intScrollValue].Visible = true;
                    pnlSensorSetting.Controls.Add(lstSensorSettingControl[intScrollValue]);
                    pnlSensorSettingTitle.Controls.Add(lstSensorSettingTitleControl[intScrollValue]);
                    // A sensor column holds three grids, and each one is cleared of selection.
                    lstSensorSettingControl[intScrollValue].dgvARMSetting.ClearSelection();
                    lstSensorSettingControl[intScrollValue].dgvBuildingData.ClearSelection();
                    lstSensorSettingControl[intScrollValue].dgvCallSensorReaction.ClearSelection();
                    intScrollValue++;
                }
                else
                    break;
            }
            pnlSensorSetting.Controls.Add(pnlSensorSettingTitle);
            // BringToFront raises the title panel to the top of the z-order inside the sensor
            // panel, so it paints over any column that overlaps it.
            pnlSensorSettingTitle.BringToFront();

            PerformLayout();
        }

        /// <summary>
        /// Same 20-column paging for the monitor-setting tab; each column holds four grids that are
        /// cleared of selection.
        /// </summary>
        private void RePaintSRoomMonitorSetting(int intScrollValue)
        {
            pnlMonitorSetting.Controls.Clear();
            pnlMonitorSettingTitle.Controls.Clear();
            for (int i = 0; i < 20; i++)
            {
                if (intScrollValue < lstMonitorSettingControl.Count)
                {
                    lstMonitorSettingTitleControl[intScrollValue].Location =
                        new Point((lstMonitorSettingControl[intScrollValue].Width + 30) * i +
                                  lstMonitorSettingControl[intScrollValue].Width / 2 -
                                  lstMonitorSettingTitleControl[intScrollValue].Width / 2, 0);
                    lstMonitorSettingControl[intScrollValue].Location =
                        new Point((lstMonitorSettingControl[intScrollValue].Width + 30) * i,
                                  lstMonitorSettingTitleControl[intScrollValue].Height + 10);
                    lstMonitorSettingControl[intScrollValue].Visible = true;
                    lstMonitorSettingTitleControl[intScrollValue].Visible = true;
                    pnlMonitorSetting.Controls.Add(lstMonitorSettingControl[intScrollValue]);
                    pnlMonitorSettingTitle.Controls.Add(lstMonitorSettingTitleControl[intScrollValue]);
                    lstMonitorSettingControl[intScrollValue].dgvCallCenter.ClearSelection();
                    lstMonitorSettingControl[intScrollValue].dgvIPC.ClearSelection();
                    // Focus goes to the IPC grid of each column placed, so after the loop the last
                    // column placed holds focus.
                    lstMonitorSettingControl[intScrollValue].dgvIPC.Focus();
                    lstMonitorSettingControl[intScrollValue].dgvLobbyDoor.ClearSelection();
                    lstMonitorSettingControl[intScrollValue].dgvRoomMonitor.ClearSelection();
                    intScrollValue++;
                }
                else
                    break;
            }
            pnlMonitorSetting.Controls.Add(pnlMonitorSettingTitle);
            // Keeps the monitor title panel on top of the columns in the z-order, as the sensor
            // tab does.
            pnlMonitorSettingTitle.BringToFront();

            PerformLayout();
        }

        /// <summary>
        /// The sensor and monitor tabs page only horizontally; their vertical bar is passed as null
        /// to HandleVisibleScrollBar.
        /// </summary>
        private void hScrollBarSensorSetting_ValueChanged(object sender, EventArgs e)
        {
            RePaintSensorSetting(hScrollBarSensorSetting.Value);
        }

        private void hScrollBarMonitorSetting_ValueChanged(object sender, EventArgs e)
        {
            RePaintSRoomMonitorSetting(hScrollBarMonitorSetting.Value);
        }

        /// <summary>
        /// Vertical scrolling passes the scroll value as the first data row to show, and the grids
        /// are refilled rather than moved.
        /// </summary>
        private void vScrollBarRoomSetting_ValueChanged(object sender, EventArgs e)
        {
            DisplaylstRoomSettingdgvBuildingData(vScrollBarRoomSetting.Value);
        }

        private void hScrollBarNameSettingTerminal_ValueChanged(object sender, EventArgs e)
        {
            RePaintNameSettingTerminal(hScrollBarNameSettingTerminal.Value);
        }

        private void vScrollBarNameSettingTerminal_ValueChanged(object sender, EventArgs e)
        {
            DisplaylstEquipmentSettingdgvBuildingData(vScrollBarNameSettingTerminal.Value);
        }

        private void hScrollBarNamSettingRoom_ValueChanged(object sender, EventArgs e)
        {
            RePaintNameSettingRoom(hScrollBarNamSettingRoom.Value);
        }

        /// <summary>
        /// The room-name and device refills also receive the shared progress bar, which
        /// HandleVisibleScrollBar reads to tell whether loading has finished.
        /// </summary>
        private void vScrollBarNameSettingRoom_ValueChanged(object sender, EventArgs e)
        {
            DisplaylstRoomNameSetting(pgrBarAttached, vScrollBarNameSettingRoom.Value);
        }

        private void hScrollBarDevicesSetting_ValueChanged(object sender, EventArgs e)
        {
            RePaintDeviceSetting(hScrollBarDevicesSetting.Value);
        }

        private void vScrollBarDevicesSetting_ValueChanged(object sender, EventArgs e)
        {
            DisplaylstDeviceSettingdgvBuildingData(pgrBarAttached, vScrollBarDevicesSetting.Value);
        }

        /// <summary>
        /// khi chọn row vào dgv thì đưa giá trị vào biến dgvRowSelect khi lưu data vào cơ sở data sử dụng biến DgvRowSelect.CurrentCell.Value để lưu giá trị
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvBuildingSetting_SelectionChanged(object sender, EventArgs e)
        {
            // The grid and cell position are stored in form fields that the save code reads later.
            dataGridViewSelect = sender as DataGridView;
            
            //Kiểm tra xem datagrid đó đó data chưa
            if (dataGridViewSelect == null || dataGridViewSelect.CurrentCell == null) return;

            intRowSelect = dataGridViewSelect.CurrentCell.RowIndex;
            intColSelect = dataGridViewSelect.CurrentCell.ColumnIndex;
        }

        /// <summary>
        /// Shows or hides a tab's scroll bars by comparing the outer config panel with the inner
        /// data panel it contains. A null bar skips that axis, and the vertical check uses the row
        /// height stored in the first recognised setting control.
        /// </summary>
        private void HandleVisibleScrollBar(Panel pnlConfig, Panel pnlData, HScrollBar hScrollBar, VScrollBar vScrollBar)
        {
            float flth = 0;
            int height = 0;
            int height_ConfigLayout = 0;
            // Nothing is done until the progress bar reaches 100, so resizes during loading leave
            // the bars unchanged; pgrBarAttached_VisibleChanged repeats this call once loading
            // ends.
            if (pgrBarAttached.Value != 100) return;
            if (hScrollBar != null)
            {
                // The config panel is laid out first so its Width reflects any pending resize
                // before it is compared.
                pnlConfig.PerformLayout();
                // The horizontal bar is needed only when the data panel, plus a 10 px margin, is
                // wider than the visible config panel: data width 900 in config width 905 still
                // shows the bar.
                if (pnlConfig.Width < pnlData.Width + 10)
                {
                    hScrollBar.Visible = true;
                    hScrollBar.Enabled = true;
                }
                else
                {
                    hScrollBar.Visible = false;
                    hScrollBar.Enabled = false;
                    // Setting Value to 0 raises ValueChanged when the value changes, which
                    // repaints the tab from its first column.
                    hScrollBar.Value = 0;
                }
            }
            if (vScrollBar != null)
            {
                // When the data panel is taller than the config panel, the bar is shown; it is
                // never hidden on this path.
                if (pnlConfig.Height < pnlData.Height)
                {
                    vScrollBar.Visible = true;
                    vScrollBar.Enabled = true;
                }
                else
                {
                    // Only the first setting control found is checked, because every matching
                    // branch ends with break.
                    foreach (Control ctr in pnlData.Controls)
                    {
                        // height holds the height of the latest Panel met earlier in Controls
                        // order, and stays 0 if none comes before the setting control.
                        if (ctr is Panel)
                        {
                            height = ctr.Height;
                        }
                        if (ctr is RoomSettingControl)
                        {
                            // Space left for grid rows is the config height minus the data panel's
                            // top offset and that panel height.
                            height_ConfigLayout = pnlConfig.Height - pnlData.Location.Y - height;
                            RoomSettingControl rscCtr = ctr as RoomSettingControl;
                            flth = rscCtr.gridViewModel.FltRowHeight;
                            // Maximum times row height estimates the rows' total pixel height.
                            // With Maximum 30, row height 22 and 700 px free, 660 < 700, so the
                            // grids are refilled from row 0 and the bar hidden. A row height of 0
                            // skips this, so the bar stays as it is.
                            if (flth > 0 && vScrollBar.Maximum * flth < height_ConfigLayout)
                            {
                                DisplaylstRoomSettingdgvBuildingData(0);
                                vScrollBar.Visible = false;
                                vScrollBar.Enabled = false;
                            }
                            break;
                        }
                        if (ctr is DeviceSettingControl)
                        {
                            DeviceSettingControl dscCtr = ctr as DeviceSettingControl;
                            // For device columns, the common grid's height and top offset, plus 10
                            // px, are also taken from the free space, because rows are measured
                            // against the second grid.
                            height_ConfigLayout = pnlConfig.Height - pnlData.Location.Y - height -
                                                  dscCtr.dgvCommonBuildingData.Height -
                                                  dscCtr.dgvCommonBuildingData.Location.Y - 10;
                            flth = dscCtr.gridViewModel2.FltRowHeight;
                            if (flth > 0 && vScrollBar.Maximum * flth < height_ConfigLayout)
                            {
                                DisplaylstDeviceSettingdgvBuildingData(pgrBarAttached, 0);
                                vScrollBar.Visible = false;
                                vScrollBar.Enabled = false;
                            }
                            break;
                        }
                        if (ctr is RoomNameSettingControl)
                        {
                            height_ConfigLayout = pnlConfig.Height - pnlData.Location.Y - height;
                            RoomNameSettingControl rncCtr = ctr as RoomNameSettingControl;
                            flth = rncCtr.gridViewModel.FltRowHeight;
                            if (flth > 0 && vScrollBar.Maximum * flth < height_ConfigLayout)
                            {
                                DisplaylstRoomNameSetting(pgrBarAttached, 0);
                                vScrollBar.Visible = false;
                                vScrollBar.Enabled = false;
                            }
                            break;
                        }
                        if (ctr is EquipmentSettingControl)
                        {
                            EquipmentSettingControl esCtr = ctr as EquipmentSettingControl;
                            flth = esCtr.gridViewModel.FltRowHeight;
                            height_ConfigLayout = pnlConfig.Height - pnlData.Location.Y - height;
                            if (flth > 0 && vScrollBar.Maximum * flth < height_ConfigLayout)
                            {
                                DisplaylstEquipmentSettingdgvBuildingData(0);
                                vScrollBar.Visible = false;
                                vScrollBar.Enabled = false;
                            }
                            break;
                        }
                        if (ctr is LobbyServerSettingControl)
                        {
                            LobbyServerSettingControl lscCtr = ctr as LobbyServerSettingControl;
                            flth = lscCtr.gridViewModel.FltRowHeight;
                            height_ConfigLayout = pnlConfig.Height - pnlData.Location.Y - height;
                            if (flth > 0 && vScrollBar.Maximum * flth < height_ConfigLayout)
                            {
                                // The lobby tab is refilled from row 0 the same way when all its
                                // rows fit.
                                DisplaylstLobbyServerSettingdgvBuildingData(0);
                                vScrollBar.Visible = false;
                                vScrollBar.Enabled = false;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each tab wires both its config panel and its data panel to the same check, so a resize
        /// of either one re-evaluates the bars.
        /// </summary>
        private void pnlRoomSettingConfig_SizeChanged(object sender, EventArgs e)
        {
            HandleVisibleScrollBar(pnlRoomSettingConfig, pnlRoomSetting, hScrollBarRoomSetting, vScrollBarRoomSetting);
        }

        private void pnlRoomSetting_SizeChanged(object sender, EventArgs e)
        {
            HandleVisibleScrollBar(pnlRoomSettingConfig, pnlRoomSetting, hScrollBarRoomSetting, vScrollBarRoomSetting);
        }

        private void pnlDeviceSettingConfig_SizeChanged(object sender, EventArgs e)
        {
            HandleVisibleScrollBar(pnlDeviceSettingConfig, pnlDeviceSetting, hScrollBarDevicesSetting, vScrollBarDevicesSetting);
        }

        private void pnlDeviceSetting_SizeChanged(object sender, EventArgs e)
        {
            HandleVisibleScrollBar(pnlDeviceSettingConfig, pnlDeviceSetting, hScrollBarDevicesSetting, vScrollBarDevicesSetting);
        }

        private void pnlRoomNameSettingConfig_SizeChanged(object sender, EventArgs e)
        {
            HandleVisibleScrollBar(pnlRoomNameSettingConfig, pnlRoomNameSetting, hScrollBarNamSettingRoom, vScrollBarNameSettingRoom);
        }

        private void pnlRoomNameSetting_SizeChanged(object sender, EventArgs e)
        {
            HandleVisibleScrollBar(pnlRoomNameSettingConfig, pnlRoomNameSetting, hScrollBarNamSettingRoom, vScrollBarNameSettingRoom);
        }

        private void pnlEquipmentSettingConfig_SizeChanged(object sender, EventArgs e)
        {
            HandleVisibleScrollBar(pnlEquipmentSettingConfig, pnlEquipmentSetting, hScrollBarNameSettingTerminal, vScrollBarNameSettingTerminal);
            // After the check, the equipment panel is repainted at once.
            pnlEquipmentSetting.Refresh();
        }

        private void pnlEquipmentSetting_SizeChanged(object sender, EventArgs e)
        {
            HandleVisibleScrollBar(pnlEquipmentSettingConfig, pnlEquipmentSetting, hScrollBarNameSettingTerminal, vScrollBarNameSettingTerminal);
        }

        private void pnlSensorSetting_SizeChanged(object sender, EventArgs e)
        {
            // Only the horizontal bar is managed for the sensor tab.
            HandleVisibleScrollBar(pnlSensorSettingConfig, pnlSensorSetting, hScrollBarSensorSetting, null);
        }

        private void pnlSensorSettingConfig_SizeChanged(object sender, EventArgs e)
        {
            HandleVisibleScrollBar(pnlSensorSettingConfig, pnlSensorSetting, hScrollBarSensorSetting, null);
        }

        private void pnlMonitorSetting_SizeChanged(object sender, EventArgs e)
        {
            HandleVisibleScrollBar(pnlMonitorSettingConfig, pnlMonitorSetting, hScrollBarMonitorSetting, null);
        }

        private void pnlMonitorSettingConfig_SizeChanged(object sender, EventArgs e)
        {
            HandleVisibleScrollBar(pnlMonitorSettingConfig, pnlMonitorSetting, hScrollBarMonitorSetting, null);
        }

        /// <summary>
        /// Runs the scroll-bar check for the selected tab once loading ends, because size changes
        /// during loading were ignored by the 100 guard in HandleVisibleScrollBar.
        /// </summary>
        private void pgrBarAttached_VisibleChanged(object sender, EventArgs e)
        {
            // Both conditions are needed: the bar must be full and must just have been hidden.
            if (pgrBarAttached.Value == 100 && !pgrBarAttached.Visible)
            {
                // Tab indices are mapped to their panel and scroll-bar sets; an index with no
                // case, such as 0, does nothing.
                switch (SettingTabControl.SelectedIndex)
                {
                    case 1:
                        HandleVisibleScrollBar(pnlRoomSettingConfig, pnlRoomSetting, hScrollBarRoomSetting, vScrollBarRoomSetting);
                        break;
                    case 2:
                        HandleVisibleScrollBar(pnlDeviceSettingConfig, pnlDeviceSetting, hScrollBarDevicesSetting, vScrollBarDevicesSetting);
                        break;
                    case 4:
                        HandleVisibleScrollBar(pnlRoomNameSettingConfig, pnlRoomNameSetting, hScrollBarNamSettingRoom, vScrollBarNameSettingRoom);
                        break;
                    case 5:
                        HandleVisibleScrollBar(pnlSensorSettingConfig, pnlSensorSetting, hScrollBarSensorSetting, null);
                        break;
                    case 6:
                        HandleVisibleScrollBar(pnlMonitorSettingConfig, pnlMonitorSetting, hScrollBarMonitorSetting, null);
                        break;
                    case 3:
                        HandleVisibleScrollBar(pnlLobbyServerSettingConfig, pnlLobbyServerSetting, hScrollBarLobbyServerSetting, vScrollBarLobbyServerSetting);
                        break;
                }
            }
        }

        /// <summary>
        /// Fills the lobby-server grids starting from intStartRow, showing at most 200 rows per
        /// grid. Index 0 of the control list is the common grid, and each later index j + 1 matches
        /// building list j, so the control list needs one more entry than
        /// lstLobbyServerSettingModel.
        /// </summary>
        public void DisplaylstLobbyServerSettingdgvBuildingData(int intStartRow)
        {
            int intCountRowmax = 0;
            int intRowHeight = 0;
            int intLimitRowDisplay, i1;
            int i = intStartRow;
            intLimitRowDisplay = 200;
            i1 = 0;
            LobbyServerSettingModel modelTmp;
            int indexTmp;

            #region Room Number

            // The display limit shrinks to the rows remaining after intStartRow: with 10 models
            // and start 4 the limit is 6.
            if (lstCommonLobbyServerSettingModel.Count - intStartRow < intLimitRowDisplay)
            {
                intLimitRowDisplay = lstCommonLobbyServerSettingModel.Count - intStartRow;
            }
            // intCountRowmax starts at the full common model count, not at the number of rows
            // shown, and the row-height pass below only raises it.
            intCountRowmax = lstCommonLobbyServerSettingModel.Count;
            // Each call clears the grid and rebuilds it, so rows already shown are not kept.
            lstLobbyServerSettingControl[0].dgvBuildingData.Rows.Clear();
            // i1 counts models from 1, and models are skipped while i1 < intStartRow; rows are
            // added from index intStartRow - 1, or from 0 when intStartRow is 0 or 1.
            for (int j = 0; j < lstCommonLobbyServerSettingModel.Count; j++)
            {
                i1++;
                if (i1 < i)
                {
                    continue;
                }
                
                CMFunction.AddRow(lstLobbyServerSettingControl[0].dgvBuildingData, lstCommonLobbyServerSettingModel[j].StrEquipmentName,
                        lstCommonLobbyServerSettingModel[j].StrTerminal + lstCommonLobbyServerSettingModel[j].StrName,
                                        lstCommonLobbyServerSettingModel[j].BooSelect);
                // Adding stops once i1 reaches the limit plus the start: with 300 models and start
                // 0, models 0 to 199 are added and the loop breaks at i1 = 200.
                if (i1 >= intLimitRowDisplay + intStartRow)
                {
                    break;
                }
            }
            // If the start was past the end and no row was added, the last model is shown, so a
            // non-empty list never leaves the grid empty.
            if (lstLobbyServerSettingControl[0].dgvBuildingData.RowCount <= 0 && lstCommonLobbyServerSettingModel.Count > 0)
            {
                indexTmp = lstCommonLobbyServerSettingModel.Count - 1;
                modelTmp = lstCommonLobbyServerSettingModel[indexTmp];
                CMFunction.AddRow(lstLobbyServerSettingControl[0].dgvBuildingData, modelTmp.StrEquipmentName,
                        modelTmp.StrTerminal + modelTmp.StrName,
                                     modelTmp.BooSelect);
            }
            // Rows are zoomed only after creation; while the tab is being created the grid keeps
            // its natural row size, which is stored into the model below.
            if (!booCreateLobbyServerSetting)
            {
                CMFunction.ZoomRowOfGrid(lstLobbyServerSettingControl[0].dgvBuildingData,
                                         lstLobbyServerSettingControl[0].gridViewModel);
            }
            lstLobbyServerSettingControl[0].dgvBuildingData.ClearSelection();

            #endregion

            #region Building Name

            // Each building grid repeats the same paging with fresh counters, over its own model
            // list.
            for (int j = 0; j < lstLobbyServerSettingModel.Count; j++)
            {
                i = intStartRow;
                intLimitRowDisplay = 200;
                i1 = 0;
                // The building grid for list j is control j + 1, because control 0 holds the
                // common grid.
                lstLobbyServerSettingControl[j + 1].dgvBuildingData.Rows.Clear();
                for (int a = 0; a < lstLobbyServerSettingModel[j].Count; a++)
                {
                    i1++;
                    if (i1 < i)
                    {
                        continue;
                    }
                    // The limit is clamped inside the loop, on the first model that is not
                    // skipped; the result matches the common grid's clamp.
                    if (lstLobbyServerSettingModel[j].Count - intStartRow < intLimitRowDisplay)
                    {
                        intLimitRowDisplay = lstLobbyServerSettingModel[j].Count - intStartRow;
                    }
                    CMFunction.AddRow(lstLobbyServerSettingControl[j + 1].dgvBuildingData,
                        lstLobbyServerSettingModel[j][a].StrEquipmentName,
                        lstLobbyServerSettingModel[j][a].StrTerminal + lstLobbyServerSettingModel[j][a].StrName,
                                                    lstLobbyServerSettingModel[j][a].BooSelect);
                    if (i1 >= intLimitRowDisplay + intStartRow)
                    {
                        break;
                    }
                }
                if (lstLobbyServerSettingControl[j + 1].dgvBuildingData.RowCount <= 0 && lstLobbyServerSettingModel[j].Count > 0)
                {
                    indexTmp = lstLobbyServerSettingModel[j].Count - 1;
                    modelTmp = lstLobbyServerSettingModel[j][indexTmp];
                    CMFunction.AddRow(lstLobbyServerSettingControl[j + 1].dgvBuildingData, modelTmp.StrEquipmentName,
                            modelTmp.StrTerminal + modelTmp.StrName,
                                         modelTmp.BooSelect);
                }
                if (!booCreateLobbyServerSetting)
                {
                    CMFunction.ZoomRowOfGrid(lstLobbyServerSettingControl[j + 1].dgvBuildingData,
                                             lstLobbyServerSettingControl[j + 1].gridViewModel);
                }
                lstLobbyServerSettingControl[j + 1].dgvBuildingData.ClearSelection();
            }
            #endregion

            #region Row Height
            // Matching the greatest of all rows
            for (int j = 0; j < lstLobbyServerSettingControl.Count; j++)
            {
                // Rows[0] is read only when RowCount is above intCountRowmax, which is at least 0,
                // so the grid has a row whenever it is indexed.
                if (lstLobbyServerSettingControl[j].dgvBuildingData.RowCount > intCountRowmax)
                {
                    intCountRowmax = lstLobbyServerSettingControl[j].dgvBuildingData.RowCount;
                    intRowHeight = lstLobbyServerSettingControl[j].dgvBuildingData.Rows[0].Height;
                }
            }
            // If no grid had more rows than the starting count, no row height was read, and 22 px
            // is used.
            if (intRowHeight == 0)
            {
                intRowHeight = 22;
            }
            for (int j = 0; j < lstLobbyServerSettingControl.Count; j++)
            {
                // Every column gets the same height so the columns line up: 10 rows at 22 px with
                // a 25 px header gives 275, the group box 305, and the control 335.
                lstLobbyServerSettingControl[j].dgvBuildingData.Height = intCountRowmax * intRowHeight + lstLobbyServerSettingControl[j].dgvBuildingData.ColumnHeadersHeight + 30;
                lstLobbyServerSettingControl[j].grbBuildingName.Height = lstLobbyServerSettingControl[j].dgvBuildingData.Height + 30;
                lstLobbyServerSettingControl[j].Height = lstLobbyServerSettingControl[j].grbBuildingName.Height + 30;
            }

            #endregion

            // The steps below run only during creation; later calls just refill rows and resize.
            if (booCreateLobbyServerSetting)
            {
                // The vertical range is the largest row count plus 10; HandleVisibleScrollBar
                // multiplies this Maximum by the stored row height.
                vScrollBarLobbyServerSetting.Maximum = intCountRowmax + 10;
                // The building search list is rebuilt from the title labels in title order, and
                // the first entry is selected when there is one.
                cbbSearchBuildingLSS.Items.Clear();
                for (int j = 0; j < lstLobbyServerSettingTitleControl.Count; j++)
                {
                    cbbSearchBuildingLSS.Items.Add(lstLobbyServerSettingTitleControl[j].label1.Text.ToString());
                }
                if (cbbSearchBuildingLSS.Items.Count > 0)
                {
                    cbbSearchBuildingLSS.SelectedIndex = 0;
                }
                // The placed layout of each column is copied into its model objects, including the
                // row height that HandleVisibleScrollBar reads later.
                for (int j = 0; j < lstLobbyServerSettingControl.Count; j++)
                {
                    #region set value for UCRoomSetting
                    lstLobbyServerSettingControl[j].controlModel.FltLocationX = lstLobbyServerSettingControl[j].Location.X;
                    lstLobbyServerSettingControl[j].controlModel.FltLocationY = lstLobbyServerSettingControl[j].Location.Y;
                    lstLobbyServerSettingControl[j].controlModel.FltSizeHeight = lstLobbyServerSettingControl[j].Height;
                    lstLobbyServerSettingControl[j].controlModel.FltSizeWidth = lstLobbyServerSettingControl[j].Width;

                    lstLobbyServerSettingControl[j].groupBoxModel.FltLocationX = lstLobbyServerSettingControl[j].grbBuildingName.Location.X;
                    lstLobbyServerSettingControl[j].groupBoxModel.FltLocationY = lstLobbyServerSettingControl[j].grbBuildingName.Location.Y;
                    lstLobbyServerSettingControl[j].groupBoxModel.FltSizeHeight = lstLobbyServerSettingControl[j].grbBuildingName.Height;
                    lstLobbyServerSettingControl[j].groupBoxModel.FltSizeWidth = lstLobbyServerSettingControl[j].grbBuildingName.Width;

                    lstLobbyServerSettingControl[j].gridViewModel.FltLocationX = lstLobbyServerSettingControl[j].dgvBuildingData.Location.X;
                    lstLobbyServerSettingControl[j].gridViewModel.FltLocationY = lstLobbyServerSettingControl[j].dgvBuildingData.Location.Y;
                    lstLobbyServerSettingControl[j].gridViewModel.FltSizeHeight = lstLobbyServerSettingControl[j].dgvBuildingData.Height;
                    lstLobbyServerSettingControl[j].gridViewModel.FltSizeWidth = lstLobbyServerSettingControl[j].dgvBuildingData.Width;
                    // An empty grid has no row to measure, so 22 px is stored, the same fallback
                    // as above.
                    if (lstLobbyServerSettingControl[j].dgvBuildingData.RowCount > 0)
                    {
                        lstLobbyServerSettingControl[j].gridViewModel.FltRowHeight = lstLobbyServerSettingControl[j].dgvBuildingData.Rows[0].Height;
                    }
                    else
                    {
                        lstLobbyServerSettingControl[j].gridViewModel.FltRowHeight = 22;
                    }
                    lstLobbyServerSettingControl[j].gridViewModel.FltRowHeaderWidth = lstLobbyServerSettingControl[j].dgvBuildingData.RowHeadersWidth;
                    // The grid must have at least as many columns as FltColumnWidth has entries,
                    // since each entry is read by index from Columns.
                    for (int i2 = 0; i2 < lstLobbyServerSettingControl[j].gridViewModel.FltColumnWidth.Count(); i2++)
                    {
                        lstLobbyServerSettingControl[j].gridViewModel.FltColumnWidth[i2] = lstLobbyServerSettingControl[j].dgvBuildingData.Columns[i2].Width;
                    }
                    #endregion

                    #region set value for UCRoomSettingTitle
                    // Title controls are copied at the same index, so the title list needs at
                    // least as many entries as the control list.
                    lstLobbyServerSettingTitleControl[j].controlModel.FltLocationX = lstLobbyServerSettingTitleControl[j].Location.X;
                    lstLobbyServerSettingTitleControl[j].controlModel.FltLocationY = lstLobbyServerSettingTitleControl[j].Location.Y;
                    lstLobbyServerSettingTitleControl[j].controlModel.FltSizeHeight = lstLobbyServerSettingTitleControl[j].Height;
                    lstLobbyServerSettingTitleControl[j].controlModel.FltSizeWidth = lstLobbyServerSettingTitleControl[j].Width;

                    lstLobbyServerSettingTitleControl[j].labelModel.FltLocationX = lstLobbyServerSettingTitleControl[j].label1.Location.X;
                    lstLobbyServerSettingTitleControl[j].labelModel.FltLocationY = lstLobbyServerSettingTitleControl[j].label1.Location.Y;

                    lstLobbyServerSettingTitleControl[j].groupBoxModel.FltLocationX = lstLobbyServerSettingTitleControl[j].grbBuildingName.Location.X;
                    lstLobbyServerSettingTitleControl[j].groupBoxModel.FltLocationY = lstLobbyServerSettingTitleControl[j].grbBuildingName.Location.Y;
                    lstLobbyServerSettingTitleControl[j].groupBoxModel.FltSizeHeight = lstLobbyServerSettingTitleControl[j].grbBuildingName.Height;
                    lstLobbyServerSettingTitleControl[j].groupBoxModel.FltSizeWidth = lstLobbyServerSettingTitleControl[j].grbBuildingName.Width;
                    #endregion
                }
            }
        }

        /// <summary>
        /// Horizontal paging for the lobby-server tab passes the new scroll value to
        /// RePaintLobbyServerSetting, as the other tabs do with their repaint methods.
        /// </summary>
        private void hScrollBarLobbyServerSetting_ValueChanged(object sender, EventArgs e)
        {
            RePaintLobbyServerSetting(hScrollBarLobbyServerSetting.Value);
        }
    }
}
