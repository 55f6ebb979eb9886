/*
 * Lays out one lobby server setting control per building as side-by-side columns in a scrollable
 * panel, and turns grid edits into presenter calls. RePaintLobbyServerSetting rebuilds the panel
 * from the two parallel control lists, starting at a list index, and the search, zoom and scroll
 * handlers all route back into it. Cell edits parse a boolean, pass it to
 * preLobbyServerDataPresent with the building id and row, and raise the CSV-write flag.
 * UpdateLobbyServerSetting adds a lobby server entry for each "Lobby Station" equipment not yet
 * listed, at common level and per building.
 */
#region << Using >>

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using PCtool.Common;
using PCtool.Model;
using PCtool.Present;
using DataTable = System.Data.DataTable;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Management;
#endregion

namespace PCtool.View
{
    public partial class HomeSettingForm : Form
    {
        #region <<Private Method>>

        /// <summary>
        /// Clears both panels, then adds at most 20 columns, starting with the control at
        /// intScrollValue. Column intRow sits at x = (controlWidth + 30) * intRow, with its title
        /// centred above it at y = 5 and the control below the title at titleHeight + 10. Example:
        /// control width 200, title width 80, title height 20, intRow 2 gives the control at (460,
        /// 30) and the title at (520, 5).
        /// </summary>
        private void RePaintLobbyServerSetting(int intScrollValue)
        {
            pnlLobbyServerSetting.Controls.Clear();
            pnlLobbyServerSettingTitle.Controls.Clear();
            for (var intRow = 0; intRow < 20; intRow++)
            {
                // Stops early once the index passes the end of the list, so the columns near the
                // end of the list can number fewer than 20.
                if (intScrollValue < lstLobbyServerSettingControl.Count)
                {
                    lstLobbyServerSettingTitleControl[intScrollValue].Location = new Point((lstLobbyServerSettingControl[intScrollValue].Width + 30) * intRow + lstLobbyServerSettingControl[intScrollValue].Width / 2 - lstLobbyServerSettingTitleControl[intScrollValue].Width / 2, 5);
                    lstLobbyServerSettingControl[intScrollValue].Location = new Point((lstLobbyServerSettingControl[intScrollValue].Width + 30) * intRow, lstLobbyServerSettingTitleControl[intScrollValue].Height + 10);
                    lstLobbyServerSettingControl[intScrollValue].Visible = true;
                    lstLobbyServerSettingTitleControl[intScrollValue].Visible = true;
                    pnlLobbyServerSetting.Controls.Add(lstLobbyServerSettingControl[intScrollValue]);
                    pnlLobbyServerSettingTitle.Controls.Add(lstLobbyServerSettingTitleControl[intScrollValue]);
                    intScrollValue++;
                }
                else
                {
                    break;
                }
            }
            // The title panel is placed inside the settings panel after the columns are added.
            pnlLobbyServerSetting.Controls.Add(pnlLobbyServerSettingTitle);
            // Forces a layout pass so the new locations and visibility are applied at once.
            PerformLayout();
        }

        /// <summary>
        /// Runs the floor search check on each text change; the check can update _intFloorIndex
        /// through its ref argument.
        /// </summary>
        private void cbbFloorSearchRS_TextChanged(object sender, EventArgs e)
        {
            if (CMFunction.CheckSearchFloorContent(cbbFloorSearchRS, ref _intFloorIndex) != 0)
            {
               
            }
        }

        /// <summary>
        /// Runs the room search check on each text change; the check can update _intRoomIndex
        /// through its ref argument.
        /// </summary>
        private void cbbRoomSearchDS_TextChanged(object sender, EventArgs e)
        {
            if (CMFunction.CheckSearchRoomContent(cbbRoomSearchDS, ref _intRoomIndex, true) != 0)
            {
               
            }
        }

        private void cbbRoomRNSearch_TextChanged(object sender, EventArgs e)
        {
            if (CMFunction.CheckSearchRoomContent(cbbRoomRNSearch, ref _intRoomIndex, true) != 0)
            {
               
            }

        }

        /// <summary>
        /// Runs the building search check on each text change; the check can update
        /// _intBuildingIndex through its ref argument.
        /// </summary>
        private void cbbBuildingSearchSS_TextChanged(object sender, EventArgs e)
        {
            if (CMFunction.CheckSearchBuildingContent(cbbBuildingSearchSS, ref _intBuildingIndex) != 0)
            {
               
            }
        }

        private void cbbBuildingSearchMS_TextChanged(object sender, EventArgs e)
        {
            if (CMFunction.CheckSearchBuildingContent(cbbBuildingSearchMS, ref _intBuildingIndex) != 0)
            {
                
            }
        }

        /// <summary>
        /// Passes the new vertical position to DisplaylstLobbyServerSettingdgvBuildingData; the
        /// zoom handler makes the same call after resizing.
        /// </summary>
        private void vScrollBarLobbyServerSetting_ValueChanged(object sender, EventArgs e)
        {
            DisplaylstLobbyServerSettingdgvBuildingData(vScrollBarLobbyServerSetting.Value);
        }

        /// <summary>
        /// A non-zero result from the check ends the search. A zero result leaves _intBuildingIndex
        /// set through the ref argument, and that value is then used directly as an index into
        /// lstLobbyServerSettingControl.
        /// </summary>
        private void btnSearchLSS_Click(object sender, EventArgs e)
        {
            if (CMFunction.CheckSearchBuildingContent(cbbSearchBuildingLSS, ref _intBuildingIndex) != 0)
            {
                return;
            }

            // When horizontal scrolling is active, the scroll bar and the first painted column
            // both move to the found building, so it becomes the leftmost column.
            if (hScrollBarLobbyServerSetting.Visible)
            {
                hScrollBarLobbyServerSetting.Value = _intBuildingIndex;
                RePaintLobbyServerSetting(_intBuildingIndex);
            }
            // Selection is cleared in every grid first, so only the found building's grid shows a
            // highlighted row.
            for (var length = 0; length < lstLobbyServerSettingControl.Count; length++)
            {
                lstLobbyServerSettingControl[length].dgvBuildingData.ClearSelection();
            }
            // The row count check keeps Rows[0] from being read on an empty grid.
            if (lstLobbyServerSettingControl[_intBuildingIndex].dgvBuildingData.RowCount > 0)
            {
                lstLobbyServerSettingControl[_intBuildingIndex].dgvBuildingData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                lstLobbyServerSettingControl[_intBuildingIndex].dgvBuildingData.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// Both size handlers call the same helper with the same four controls, so scroll bar
        /// visibility is recomputed whichever of the two panels changes size.
        /// </summary>
        private void pnlLobbyServerSettingConfig_SizeChanged(object sender, EventArgs e)
        {
            HandleVisibleScrollBar(pnlLobbyServerSettingConfig, pnlLobbyServerSetting, hScrollBarLobbyServerSetting, vScrollBarLobbyServerSetting);
        }

        private void pnlLobbyServerSetting_SizeChanged(object sender, EventArgs e)
        {
            HandleVisibleScrollBar(pnlLobbyServerSettingConfig, pnlLobbyServerSetting, hScrollBarLobbyServerSetting, vScrollBarLobbyServerSetting);
        }
        private void nudZoomLSS_ValueChanged(object sender, EventArgs e)
        {
            // Zoom changes are ignored while booCreateLobbyServerSetting is set.
            if (booCreateLobbyServerSetting)
            {
                return;
            }
            var nValueZoom = Decimal.ToInt16(nudZoomLSS.Value);
            // ZoomInZoomOut receives both panels and both control lists. It keeps its zoom state
            // between calls in _intZoomOldLSS, _fltZoomLSS, _fltPreZoomLSS and _booUp, passed by
            // ref.
            CMFunction.ZoomInZoomOut(pnlLobbyServerSettingConfig, pnlLobbyServerSetting, pnlLobbyServerSettingTitle, nValueZoom, ref _intZoomOldLSS, ref _fltZoomLSS, ref _fltPreZoomLSS, ref _booUp, lstLobbyServerSettingControl, lstLobbyServerSettingTitleControl);

            // After resizing, the columns are repainted from the current horizontal position, or
            // from the first building when that scroll bar is hidden. The same choice is then made
            // for the vertical position.
            if (hScrollBarLobbyServerSetting.Visible)
            {
                RePaintLobbyServerSetting(hScrollBarLobbyServerSetting.Value);
            }
            else
            {
                RePaintLobbyServerSetting(0);
            }

            if (vScrollBarLobbyServerSetting.Visible)
            {
                DisplaylstLobbyServerSettingdgvBuildingData(vScrollBarLobbyServerSetting.Value);

            }
            else
            {
                DisplaylstLobbyServerSettingdgvBuildingData(0);
            }
        }

        private void dgvCommonDataLobbyServerSetting_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The building id comes from the grid's grandparent, which must be a
            // LobbyServerSettingControl; any other parent chain leaves the edit unsaved.
            var dgvLobbyServerSetting = sender as DataGridView;
            if (dgvLobbyServerSetting == null)
            {
                return;
            }
            var lobbyServerSettingControl = dgvLobbyServerSetting.Parent.Parent as LobbyServerSettingControl;
            if (lobbyServerSettingControl == null)
            {
                return;
            }
            var intBuildingId = lobbyServerSettingControl.IntBuildingId;
            bool boolResult;
            try
            {
                // Boolean.Parse accepts only "True" or "False", ignoring case and surrounding
                // spaces. Any other text, or a null Value (which throws on ToString), ends in the
                // catch and saves false.
                boolResult = Boolean.Parse(dgvLobbyServerSetting.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
            }
            catch (Exception)
            {
                boolResult = false;
            }
            // The first argument is true here, marking the edit as coming from the common grid;
            // the row index identifies the entry. booWriteCSVLobbyServerSetting records that there
            // are changes to write.
            preLobbyServerDataPresent.SaveDataToModel(true, intBuildingId, e.RowIndex, boolResult);
            booWriteCSVLobbyServerSetting = true;

        }

        private void dgvBuildingDataLobbyServerSetting_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            var dgvLobbyServerSetting = sender as DataGridView;
            if (dgvLobbyServerSetting == null)
            {
                return;
            }
            var lobbyServerSettingControl = dgvLobbyServerSetting.Parent.Parent as LobbyServerSettingControl;
            if (lobbyServerSettingControl == null)
            {
                return;
            }
            var intBuildingId = lobbyServerSettingControl.IntBuildingId;
          
            bool boolResult;
            try
            {
                // Same parsing rule as the common grid handler: only text Boolean.Parse accepts
                // gives true, and anything else saves false.
                boolResult = Boolean.Parse(dgvLobbyServerSetting.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
            }
            catch
            {
                boolResult = false;
            }
            // The first argument is false here, marking the edit as coming from a building's own
            // grid rather than the common one.
            preLobbyServerDataPresent.SaveDataToModel(false, intBuildingId, e.RowIndex, boolResult);
            booWriteCSVLobbyServerSetting = true;

        }

        private void aboutAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opened non-modally, so the settings form stays usable while the about form is open.
            var aboutFomrm = new AboutForm();
            aboutFomrm.Show();
        }

        private void helpHToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The relative path is resolved against the process's current working directory
                // and opened with the shell's default handler for PDF files. Any failure is
                // reported through HandleResult with code 1200.
                System.Diagnostics.Process.Start(@"Resource\Installation and Operating Instructions.pdf");
            }
            catch (Exception)
            {
                CMFunction.HandleResult(1200, String.Empty);
            }

        }

        #region <<Button>>

        /// <summary>
        /// Adds a lobby server entry, with BooSelect false, for each equipment named exactly "Lobby
        /// Station" that has no entry yet. Matching compares the concatenation of terminal and
        /// name, so terminal "T01" with name "Door" gives the key "T01Door". Existing entries are
        /// never removed or changed.
        /// </summary>
        private void UpdateLobbyServerSetting()
        {
            try
            {
                foreach (var equipment in lstCommonEquipmentSettingModel)
                {
                    bool boolIsExist = false;
                    if (equipment.StrEquipmentName == "Lobby Station")
                    {
                        for (int i = 0; i < lstCommonLobbyServerSettingModel.Count; i++)
                        {
                            if (equipment.StrTerminal + equipment.StrName == lstCommonLobbyServerSettingModel[i].StrTerminal + lstCommonLobbyServerSettingModel[i].StrName)
                            {
                                boolIsExist = true;
                                break;
                            }
                        }
                        if (!boolIsExist)
                        {
                            lstCommonLobbyServerSettingModel.Add(new LobbyServerSettingModel
                            {
                                StrName = equipment.StrName,
                                StrTerminal = equipment.StrTerminal,
                                StrEquipmentName = "Lobby Station",
                                BooSelect = false
                            });
                        }

                    }

                }
                // Handles the per-building lists in the same way. lstEquipmentSettingModel[i] and
                // lstLobbyServerSettingModel[i] are read with the same index i, so the lobby list
                // needs a building list at each position the equipment list has.
                for (int i = 0; i < lstEquipmentSettingModel.Count; i++)
                {
                    for (int k = 0; k < lstEquipmentSettingModel[i].Count; k++)
                    {
                        bool boolIsExist = false;
                        if (lstEquipmentSettingModel[i][k].StrEquipmentName == "Lobby Station")
                        {
                            for (int j = 0; j < lstLobbyServerSettingModel[i].Count; j++)
                            {
                                if (lstEquipmentSettingModel[i][k].StrTerminal + lstEquipmentSettingModel[i][k].StrName == lstLobbyServerSettingModel[i][j].StrTerminal + lstLobbyServerSettingModel[i][j].StrName)
                                {
                                    boolIsExist = true;
                                }
                            }
                            if (!boolIsExist)
                            {
                                lstLobbyServerSettingModel[i].Add(new LobbyServerSettingModel
                                {
                                    StrName = lstEquipmentSettingModel[i][k].StrName,
                                    StrTerminal = lstEquipmentSettingModel[i][k].StrTerminal,
                                    StrEquipmentName = "Lobby Station",
                                    BooSelect = false
                                });
                            }
                        }
                    }
                }

            }
            catch (Exception)
            {
            }
        }

        #endregion

        #endregion
        private void HomeSettingForm_Load(object sender, EventArgs e)
        {
            // For each monitor setting control, clears the selection in all four grids so none
            // starts with a preselected cell. Skipped entirely when the list is null.
            if (lstMonitorSettingControl != null)
            {
                for (var i = 0; i < lstMonitorSettingControl.Count; i++)
                {
                    lstMonitorSettingControl[i].dgvCallCenter.ClearSelection();
                    lstMonitorSettingControl[i].dgvLobbyDoor.ClearSelection();
                    lstMonitorSettingControl[i].dgvIPC.ClearSelection();
                    lstMonitorSettingControl[i].dgvRoomMonitor.ClearSelection();
                }
            }
        }
        /// <summary>
        /// Finds the device setting control whose direct child is the checkbox's group box, then
        /// updates that control's grid named dgvBuildingData. A sender without a GroupBox parent
        /// does nothing.
        /// </summary>
        private void checkBoxDoorAll_CheckedChanged(object sender, EventArgs e)
        {
           var cbbDoorAll =sender as CheckBox;
            var cbbDoorAllGroupbox = cbbDoorAll.Parent as GroupBox;
            if (cbbDoorAllGroupbox == null)
            {
                return;
            }
            int intResult;
            int intSumDoor = 0;
            if (cbbDoorAll.Checked)
            {
                intResult = 1;
            }
            else
            {
                intResult = 0;
            }

            foreach (var infor in lstDeviceSettingControl)
            {
                var intBuilding = infor.IntBuildingId;
                foreach (var control in infor.Controls)
                {
                    if (control.Equals(cbbDoorAllGroupbox))
                    {
                        foreach (var controlChild in cbbDoorAllGroupbox.Controls)
                        {
                            var dgvDoor = controlChild as DataGridView;
                            if (dgvDoor != null && dgvDoor.Name.Equals("dgvBuildingData"))
                            {
                                // The presenter sets the door flag for every device of the
                                // building to 1 or 0. IntBuildingId is 1-based, hence the -1 when
                                // indexing the model lists.
                                preDeviceDataPresent.dgvBuildingDataOfDeviceSettingControlDoorAllChecked(intBuilding, intResult);
                                // Sums IntDoor over the devices of rooms whose BooCheck is true.
                                // The room index i is shared between lstRoomSettingModel and
                                // lstDeviceSettingModel, and the backward order does not change
                                // the sum. Example: two checked rooms with doors 2 and 3 give a
                                // total of 5.
                                for (int i =lstDeviceSettingModel[intBuilding-1].Count-1; i>= 0; i--)
                                {
                                    if (lstRoomSettingModel[intBuilding - 1][i].BooCheck)
                                    {
                                        for (int j = 0; j < lstDeviceSettingModel[intBuilding - 1][i].Count; j++)
                                        {
                                            var lstDevice = lstDeviceSettingModel[intBuilding - 1][i][j];
                                            intSumDoor += lstDevice.IntDoor;
                                        }
                                        
                                    }
                                }
                                // The total is written to cell 3 of the grid's first row.
                                dgvDoor.Rows[0].Cells[3].Value = intSumDoor;
                            }
                        }
                    }
                }

            }

        }

        /// <summary>
        /// Disposes the designer's component container only during explicit disposal, then lets the
        /// base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
