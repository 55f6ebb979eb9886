/*
 * Creates the per-building grid controls of a multi-page setting form, fills the room-name grids,
 * and moves the form from tab to tab. The two list builders each make one grid control and one
 * title per entry of lstRoomSettingModel, wire their events and lay them out side by side; the
 * control box, DHCP and language builder only wires events. DisplaylstRoomNameSetting fills each
 * room-name grid one page at a time and sizes the controls, and in the creation pass it records
 * their geometry for later zooming. btnNext_Click validates and saves the current tab, then either
 * advances SettingTabControl or, on the last tab, builds the numbering plan, writes a status file
 * and closes the form.
 */
using PCtool.Common;
using PCtool.Model;
using PCtool.Present;
using PCtool.View;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PCtool.View
{
    public partial class HomeSettingForm : Form
    {
        // Display lstRoomNameSettingModel list
        public void DisplaylstRoomNameSetting(ProgressBar pgrBar, int intStartRow)
        {
            // Fills each building's room-name grid with one page of rows starting at intStartRow,
            // advancing pgrBar as rows are added, and then sizes every room-name control to match
            // the tallest grid. lstRoomNameSettingModel[i][j] is the list of room names in group j
            // of building i. A group is shown only when lstRoomSettingModel[i][j] exists and has
            // BooCheck set. An exception ends the method at that point without any report, so
            // later grids and sizes keep their previous state.
            try
            {
                // First pass: counts every row that can be displayed across all buildings, using
                // the same BooCheck rule as the fill loop, so that the size of a progress step can
                // be derived.
                int buildingCount = 0;
                int pgrCount = 60;
                int nowCount = 0;
                for (int i = 0; i < lstRoomNameSettingModel.Count; i++)
                {
                    // Walks the groups downward, as the fill loop does. The Count check skips
                    // groups that have no matching entry in the building's lstRoomSettingModel
                    // list.
                    for (int j = lstRoomNameSettingModel[i].Count - 1; j >= 0; j--)
                    {
                        if (lstRoomSettingModel[i].Count > j && lstRoomSettingModel[i][j].BooCheck)
                        {
                            for (int intCount = 0; intCount < lstRoomNameSettingModel[i][j].Count; intCount++)
                            {
                                nowCount++;
                            }
                        }
                    }
                }
                // Turns the total into rows per progress step, for 60 steps. For 600 eligible
                // rows, pgrCount becomes 10 and the bar moves once every 11 rows, because the test
                // below is nowCount > pgrCount. Under 60 rows, pgrCount becomes 0 and every added
                // row moves the bar. nowCount is then reused as the count of rows since the last
                // step, shared across all buildings.
                pgrCount = nowCount / pgrCount;
                nowCount = 0;

                for (int i = 0; i < lstRoomNameSettingModel.Count; i++)
                {
                    // Remembers the focused grid's current cell so it can be restored after the
                    // rows are rebuilt. A value of -1 means the grid had no focus or no current
                    // cell.
                    int row = -1;
                    int col = -1;
                    if (lstRoomNameSettingControl[i].dgvBuildingData.CurrentCell != null && lstRoomNameSettingControl[i].dgvBuildingData.Focused)
                    {
                        row = lstRoomNameSettingControl[i].dgvBuildingData.CurrentCell.RowIndex;
                        col = lstRoomNameSettingControl[i].dgvBuildingData.CurrentCell.ColumnIndex;
                    }

                    // intcont numbers the eligible rows walked in this building, starting at 1.
                    // Rows numbered below intStartRow are skipped, and intNumberNext caps the page
                    // at 200 rows.
                    int intcont = 0;
                    int introw = intStartRow;
                    int intNumberNext = 200;
                    // The grid is emptied before each refill, so only the rows of the current page
                    // remain.
                    lstRoomNameSettingControl[i].dgvBuildingData.Rows.Clear();

                    // Totals the room names of every group in the building, checked or not, to
                    // work out how many rows remain after intStartRow.
                    int rowCountBuilding = 0;
                    for (int j = lstRoomNameSettingModel[i].Count - 1; j >= 0; j--)
                    {
                        rowCountBuilding += lstRoomNameSettingModel[i][j].Count;
                    }
                    // Groups are walked from the last index down to 0, so the grid lists the rooms
                    // of the last group first.
                    for (int j = lstRoomNameSettingModel[i].Count - 1; j >= 0; j--)
                    {
                        // Shrinks the page to what remains once fewer than 200 rows are left. With
                        // 250 names and intStartRow 100, intNumberNext becomes 150.
                        if (lstRoomNameSettingModel[i][j].Count != 0 && rowCountBuilding - intStartRow < intNumberNext)
                        {
                            intNumberNext = rowCountBuilding - intStartRow;
                        }
                        if (lstRoomSettingModel[i].Count > j && lstRoomSettingModel[i][j].BooCheck)
                        {
                            // Add room name rows
                            for (int intCount = 0; intCount < lstRoomNameSettingModel[i][j].Count; intCount++)
                            {

                                intcont++;
                                // Rows before the start of the page are counted but not added.
                                if (intcont < introw)
                                {
                                    continue;
                                }
                                else
                                {
                                    RoomNameSettingModel roomNameModel = lstRoomNameSettingModel[i][j][intCount];
                                    CMFunction.AddRow(lstRoomNameSettingControl[i].dgvBuildingData, roomNameModel.IntFloor, roomNameModel.StrBuildingName, roomNameModel.StrRoomName);
                                    // Each added row counts toward the next progress step. The bar
                                    // is never pushed past 100, and pgrBar may be null.
                                    nowCount++;
                                    if (nowCount > pgrCount && pgrBar != null && pgrBar.Value + 1 <= 100)
                                    {
                                        pgrBar.Value += 1;
                                        nowCount = 0;
                                    }

                                    // Stops once the end of the page is reached. With intStartRow
                                    // 0 and intNumberNext 200, rows 1 to 200 are added and the
                                    // break happens on row 200. With intStartRow 1, the break
                                    // comes on row 201.
                                    if (intcont >= intNumberNext + intStartRow)
                                    {
                                        break;
                                    }
                                }
                            }
                            // Carries the inner break out of the group loop, so no later group
                            // adds rows to this page.
                            if (intcont >= intNumberNext + intStartRow)
                            {
                                break;
                            }
                        }
                    }

                    // display default grid
                    if (lstRoomNameSettingControl[i].dgvBuildingData.RowCount <= 0 && lstRoomNameSettingModel[i].Count > 0)
                    {
                        // When the page added no rows, for example because every group is
                        // unchecked or intStartRow lies past the end, the grid still gets one row:
                        // the last room name of the first non-empty group.
                        int intStatus = -1;
                        for (int k = 0; k < lstRoomNameSettingModel[i].Count; k++)
                        {
                            if (lstRoomNameSettingModel[i][k].Count > 0)
                            {
                                intStatus = k;
                                break;
                            }
                        }

                        if (intStatus >= 0)
                        {
                            int intDefaultDisplay = lstRoomNameSettingModel[i][intStatus].Count - 1;
                            if ((intDefaultDisplay >= 0) && (intStatus >= 0))
                            {
                                RoomNameSettingModel roomNameModel = lstRoomNameSettingModel[i][intStatus][intDefaultDisplay];
                                CMFunction.AddRow(lstRoomNameSettingControl[i].dgvBuildingData, roomNameModel.IntFloor, roomNameModel.StrBuildingName, roomNameModel.StrRoomName);
                            }
                        }
                    }


                    // Zoom grid rows
                    if (!booCreateRoomNameSetting)
                    {
                        // Runs only outside the creation pass. The gridViewModel sizes used for
                        // zooming are the ones recorded at the end of the creation pass below.
                        CMFunction.ZoomRowOfGrid(lstRoomNameSettingControl[i].dgvBuildingData,lstRoomNameSettingControl[i].gridViewModel);
                    }

                    // Lost foucsed cell
                    lstRoomNameSettingControl[i].dgvBuildingData.ClearSelection();

                    // Try to set current cell for datagrid view again
                    if (row != -1 && col != -1)
                    {
                        // Row 0 is restored in place. Any other row is restored one row higher, or
                        // on the last row when the grid is now shorter. For example, a cell
                        // focused at row 5 comes back at row 4.
                        if (row == 0)
                        {
                            lstRoomNameSettingControl[i].dgvBuildingData.CurrentCell = lstRoomNameSettingControl[i].dgvBuildingData.Rows[row].Cells[col];
                        }
                        else
                        {
                            if (row - 1 >= lstRoomNameSettingControl[i].dgvBuildingData.Rows.Count)
                            {
                                lstRoomNameSettingControl[i].dgvBuildingData.CurrentCell = lstRoomNameSettingControl[i].dgvBuildingData.Rows[lstRoomNameSettingControl[i].dgvBuildingData.Rows.Count - 1].Cells[col];
                            }
                            else
                            {
                                lstRoomNameSettingControl[i].dgvBuildingData.CurrentCell = lstRoomNameSettingControl[i].dgvBuildingData.Rows[row - 1].Cells[col];
                            }
                        }
                    }
                }

                // Finds the largest row count among all room-name grids, so every grid gets the
                // same height and the controls line up.
                int[] intRowCount = new int[lstRoomNameSettingModel.Count];
                int intRowMaxCount = 0;
                for (int i = 0; i < lstRoomNameSettingModel.Count; i++)
                {
                    intRowCount[i] = lstRoomNameSettingControl[i].dgvBuildingData.Rows.Count;
                    intRowMaxCount = (intRowMaxCount > intRowCount[i]) ? intRowMaxCount : intRowCount[i];
                }

                // The loop bound is lstDeviceSettingModel.Count while the index goes into
                // lstRoomNameSettingControl, so that list must have at least as many entries.
                for (int i = 0; i < lstDeviceSettingModel.Count; i++)
                {
                    if (lstRoomNameSettingControl[i].dgvBuildingData.RowCount > 0)
                    {
                        // The height is at least 10 rows: the larger of 10 and the largest row
                        // count, times the row height, plus RowHeadersWidth and 20. With 4 rows of
                        // 22 px and a header width of 41, that is 10 × 22 + 41 + 20 = 281.
                        lstRoomNameSettingControl[i].dgvBuildingData.Height = ((intRowMaxCount < 10) ? 10 : intRowMaxCount) * lstRoomNameSettingControl[i].dgvBuildingData.Rows[0].Height + lstRoomNameSettingControl[i].dgvBuildingData.RowHeadersWidth + 20;
                    }
                    else
                    {
                        // With no rows to measure, a row height of 23 px is used. This is the same
                        // value recorded into FltRowHeight below.
                        lstRoomNameSettingControl[i].dgvBuildingData.Height = ((intRowMaxCount < 10) ? 10 : intRowMaxCount) * 23 + lstRoomNameSettingControl[i].dgvBuildingData.RowHeadersWidth + 20;
                    }

                    // The group box and then the whole control each grow by a fixed margin plus
                    // the fScale fraction of the inner height. A 281 px grid with fScale 0.25
                    // gives a group box of 281 + 30 + 70 = 381 and a control of 381 + 10 + 95 =
                    // 486.
                    lstRoomNameSettingControl[i].grbBuildingName.Height = lstRoomNameSettingControl[i].dgvBuildingData.Height + 30 + (int)(lstRoomNameSettingControl[i].dgvBuildingData.Height * fScale);
                    lstRoomNameSettingControl[i].Height = lstRoomNameSettingControl[i].grbBuildingName.Height + 10 + (int)(lstRoomNameSettingControl[i].grbBuildingName.Height * fScale);
                }

                // The panel is 55 px taller than the first control, which after the loop above has
                // the common height.
                pnlRoomNameSetting.Height = lstRoomNameSettingControl[0].Height + 55;
                // The panel width holds every control, 30 px apart as RePaintNameSettingRoom lays
                // them out, whichever building is shown first.
                pnlRoomNameSetting.Width = lstRoomNameSettingControl[0].Width + (lstDeviceSettingModel.Count - 1) * (lstDeviceSettingModel.Count > 1 ? lstRoomNameSettingControl[1].Width + 30 : 0) + 5;

                // Init buildingSearch
                if (booCreateRoomNameSetting)
                {
                    // Rebuilds the building search list from lstBuildingSettingModel and selects
                    // the first entry. With only one building there is nothing to choose, so the
                    // box is disabled.
                    cbbBuildingNameRNSearch.Items.Clear();
                    foreach (BuildingSettingModel buildingSettingModel in lstBuildingSettingModel)
                    {
                        cbbBuildingNameRNSearch.Items.Add(buildingSettingModel.StrBuildingName);
                    }
                    cbbBuildingNameRNSearch.SelectedIndex = 0;
                    if (lstBuildingSettingModel.Count == 1)
                    {
                        this.cbbBuildingNameRNSearch.Enabled = false;
                    }
                    else
                    {
                        this.cbbBuildingNameRNSearch.Enabled = true;
                    }

                    // Counts all room names per building, checked or not, and takes the largest
                    // count. The vertical scroll bar range is that count plus 10, and both scroll
                    // bars are reset to 0.
                    List<int> lstIntNumber = new List<int>();

                    for (int i = 0; i < lstRoomNameSettingModel.Count; i++)
                    {
                        int intRow = 0;
                        for (int j = 0; j < lstRoomNameSettingModel[i].Count; j++)
                        {
                            intRow += lstRoomNameSettingModel[i][j].Count;
                        }
                        lstIntNumber.Add(intRow);
                    }

                    int MaxRow = 0;

                    for (int j = 0; j < lstIntNumber.Count; j++)
                    {
                        if (lstIntNumber[j] > MaxRow)
                        {
                            MaxRow = lstIntNumber[j];
                        }
                    }

                    vScrollBarNameSettingRoom.Maximum = MaxRow + 10;
                    vScrollBarNameSettingRoom.Value = 0;
                    hScrollBarNamSettingRoom.Value = 0;

                    // Records the current location and size of each room-name control, its group
                    // box and its grid, plus the row height, header width and column widths, into
                    // the control's models. This is the geometry that ZoomRowOfGrid receives
                    // through gridViewModel on later calls made outside the creation pass.
                    for (int i = 0; i < lstBuildingSettingModel.Count; i++)
                    {
                        lstRoomNameSettingControl[i].controlModel.FltLocationX = lstRoomNameSettingControl[i].Location.X;
                        lstRoomNameSettingControl[i].controlModel.FltLocationY = lstRoomNameSettingControl[i].Location.Y;
                        lstRoomNameSettingControl[i].controlModel.FltSizeHeight = lstRoomNameSettingControl[i].Height;
                        lstRoomNameSettingControl[i].controlModel.FltSizeWidth = lstRoomNameSettingControl[i].Width;

                        lstRoomNameSettingControl[i].groupBoxModel.FltLocationX = lstRoomNameSettingControl[i].grbBuildingName.Location.X;
                        lstRoomNameSettingControl[i].groupBoxModel.FltLocationY = lstRoomNameSettingControl[i].grbBuildingName.Location.Y;
                        lstRoomNameSettingControl[i].groupBoxModel.FltSizeHeight = lstRoomNameSettingControl[i].grbBuildingName.Height;
                        lstRoomNameSettingControl[i].groupBoxModel.FltSizeWidth = lstRoomNameSettingControl[i].grbBuildingName.Width;

                        lstRoomNameSettingControl[i].gridViewModel.FltLocationX = lstRoomNameSettingControl[i].dgvBuildingData.Location.X;
                        lstRoomNameSettingControl[i].gridViewModel.FltLocationY = lstRoomNameSettingControl[i].dgvBuildingData.Location.Y;
                        lstRoomNameSettingControl[i].gridViewModel.FltSizeHeight = lstRoomNameSettingControl[i].dgvBuildingData.Height;
                        lstRoomNameSettingControl[i].gridViewModel.FltSizeWidth = lstRoomNameSettingControl[i].dgvBuildingData.Width;
                        if (lstRoomNameSettingControl[i].dgvBuildingData.RowCount > 0)
                        {
                            lstRoomNameSettingControl[i].gridViewModel.FltRowHeight = lstRoomNameSettingControl[i].dgvBuildingData.Rows[0].Height;
                        }
                        else
                        {
                            // Uses the same 23 px row height as the sizing step above when the
                            // grid is empty.
                            lstRoomNameSettingControl[i].gridViewModel.FltRowHeight = 23F;
                        }
                        lstRoomNameSettingControl[i].gridViewModel.FltRowHeaderWidth = lstRoomNameSettingControl[i].dgvBuildingData.RowHeadersWidth;
                        // Copies as many column widths as FltColumnWidth has entries, so the grid
                        // needs at least that many columns.
                        for (int j = 0; j < lstRoomNameSettingControl[i].gridViewModel.FltColumnWidth.Count<float>(); j++)
                        {
                            lstRoomNameSettingControl[i].gridViewModel.FltColumnWidth[j] = lstRoomNameSettingControl[i].dgvBuildingData.Columns[j].Width;
                        }



                        // The title control above each grid is recorded the same way: its location
                        // and size, the position of its label and the bounds of its group box.
                        lstRoomNameSettingTitleControl[i].controlModel.FltLocationX = lstRoomNameSettingTitleControl[i].Location.X;
                        lstRoomNameSettingTitleControl[i].controlModel.FltLocationY = lstRoomNameSettingTitleControl[i].Location.Y;
                        lstRoomNameSettingTitleControl[i].controlModel.FltSizeHeight = lstRoomNameSettingTitleControl[i].Height;
                        lstRoomNameSettingTitleControl[i].controlModel.FltSizeWidth = lstRoomNameSettingTitleControl[i].Width;

                        lstRoomNameSettingTitleControl[i].labelModel.FltLocationX = lstRoomNameSettingTitleControl[i].label1.Location.X;
                        lstRoomNameSettingTitleControl[i].labelModel.FltLocationY = lstRoomNameSettingTitleControl[i].label1.Location.Y;

                        lstRoomNameSettingTitleControl[i].groupBoxModel.FltLocationX = lstRoomNameSettingTitleControl[i].grbBuildingName.Location.X;
                        lstRoomNameSettingTitleControl[i].groupBoxModel.FltLocationY = lstRoomNameSettingTitleControl[i].grbBuildingName.Location.Y;
                        lstRoomNameSettingTitleControl[i].groupBoxModel.FltSizeHeight = lstRoomNameSettingTitleControl[i].grbBuildingName.Height;
                        lstRoomNameSettingTitleControl[i].groupBoxModel.FltSizeWidth = lstRoomNameSettingTitleControl[i].grbBuildingName.Width;


                    }
                }
            }
            catch { }
        }

        #region event handler for page move
        /// <summary>
        /// Handles the Next button. The switch validates and saves the page on SettingTabControl's
        /// current tab, and any nonzero validator result returns at once, leaving the user on that
        /// tab. After the switch, tabs 0 to 7 move forward and tab 8 finishes. The button text and
        /// image are then set for the tab now shown.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            pnlRoomSetting.Refresh();
            switch (SettingTabControl.SelectedIndex)
            {
                case 0:
                    if (Validator.CheckdgvBuildingSetting(this.dgvBuildingSetting) != 0)
                    {
                        return;
                    }
                    break;
                case 1:
                    if (Validator.CheckErrdgvRoomSetting(lstBuildingSettingModel, lstRoomSettingModel, lstRoomSettingTitleControl) != 0)
                    {
                        return;
                    }


                    // With a positive fScale, the group boxes of the device setting page are
                    // scaled before it is shown. groupBox5 widens by the fScale fraction and takes
                    // the grid height plus 30, and groupBox4 moves down by the fScale fraction of
                    // its Y position.
                    if (fScale > 0)
                    {
                        groupBox5.Size = new Size((groupBox5.Width + (int)(groupBox5.Width * fScale)), dgvCommonDeviceSetting.Height + 30);
                        groupBox4.Location = new Point(groupBox5.Location.X, groupBox4.Location.Y + (int)(groupBox4.Location.Y * fScale));
                    }
                    break;
                case 2:
                    // set _lstDeviceCountModel
                    StartApplicationForm._lstDeviceSettingModel = lstDeviceSettingModel;
                    // The first cell of dgvControlBoxcheck holds the control box choice, and an
                    // empty cell counts as false. booControlBoxCheck is passed to the device
                    // validator and also used below to skip tab 3.
                    if (this.dgvControlBoxcheck.Rows[0].Cells[0].Value != null && Boolean.Parse(this.dgvControlBoxcheck.Rows[0].Cells[0].Value.ToString()))
                    {
                        booControlBoxCheck = true;
                    }
                    else
                    {
                        booControlBoxCheck = false;
                    }
                    if (Validator.CheckErrdgvDeviceSetting(commonDeviceSettingModel, otherCommonDeviceSettingModel, lstDeviceSettingModel, lstRoomSettingModel, lstBuildingDeviceSettingModel, lstOtherBuildingDeviceSettingModel, booControlBoxCheck, false) != 0)
                    {
                        return;
                    }
                    break;
                case 3:
                    if (Validator.CheckdgvLobbyServerSetting(lstCommonLobbyServerSettingModel, lstLobbyServerSettingModel) != 0)
                    {
                        return;
                    }
                    break;
                case 4:
                    // Saves the equipment sub-tab the user was on into intEquipmentSettingIndex.
                    // It then selects sub-tab 0 for the room-name check and sub-tab 1 for the
                    // equipment check. When a check fails, the method returns with that sub-tab
                    // still selected.
                    intEquipmentSettingIndex = tctEquipmentSetting.SelectedIndex;
                    this.tctEquipmentSetting.SelectedIndex = 0;
                    if (Validator.CheckErrdgvRoomNameSetting(lstRoomNameSettingModel) != 0)
                    {
                        return;
                    }

                    this.tctEquipmentSetting.SelectedIndex = 1;
                    if (Validator.CheckErrdgvEquipmentSetting(lstEquipmentSettingModel, lstBuildingSettingModel) != 0)
                    {
                        return;
                    }
                    //LiftSetting
                    foreach (List<EquipmentSettingModel> buildingSettingModel in lstEquipmentSettingModel)
                    {
                        foreach(EquipmentSettingModel equipmentSetting in buildingSettingModel)
                        {
                            if (equipmentSetting.StrEquipmentName == "Lobby Station")
                            {
                                // A Lobby Station whose terminal name differs from a non-empty
                                // StrOldName has been renamed. The lift setting object is
                                // initialized and its data model is told to replace the old name
                                // with the new one. Entries with an empty StrOldName are left
                                // alone.
                                if (!string.IsNullOrEmpty(equipmentSetting.StrOldName) && equipmentSetting.StrOldName != equipmentSetting.StrTerminal)
                                {
                                    StartApplicationForm.InitializeLiftSettingObj();
                                    StartApplicationForm.FrmLiftSettingForm.liftSettingDataModel.OnUpdateLobbyStationName(equipmentSetting.StrOldName, equipmentSetting.StrTerminal);
                                }
                            }
                        }
                    }
                    // The common equipment list gets the same rename check as the per-building
                    // lists above.
                    foreach (EquipmentSettingModel commonEquipmentSetting in lstCommonEquipmentSettingModel) {
                        if (commonEquipmentSetting.StrEquipmentName == "Lobby Station")
                        {
                            if (!string.IsNullOrEmpty(commonEquipmentSetting.StrOldName) && commonEquipmentSetting.StrOldName != commonEquipmentSetting.StrTerminal)
                            {
                                StartApplicationForm.InitializeLiftSettingObj();
                                StartApplicationForm.FrmLiftSettingForm.liftSettingDataModel.OnUpdateLobbyStationName(commonEquipmentSetting.StrOldName, commonEquipmentSetting.StrTerminal);
                            }
                        }
                    }
                    break;
                case 5:
                    // Tab 5 has no check and always moves on.
                    break;
                case 6:
                    if (Validator.CheckErrdgvMonitorSetting(lstCallCenterSettingModel, lstLobbyDoorSettingModel, lstIPCSettingModel, lstMonitorSettingTitleControl) != 0)
                    {
                        return;
                    }
                    // After a passing check, the current lobby door, call center and IPC lists
                    // become the _Pre values.
                    _lstLobbyDoorSettingModelPre = lstLobbyDoorSettingModel;
                    _lstCallCenterSettingModelPre = lstCallCenterSettingModel;
                    _lstIPCSettingModelPre = lstIPCSettingModel;
                    break;
                case 7:
                    if (Validator.CheckErrLobbySetting(lstCallCenterRegisterLobbySettingModel) != 0)
                    {
                        return;
                    }
                    break;
                case 8:
                    // On the last tab, when booFromAddDelete is set, the control box, DHCP and
                    // language settings are first read back from CSV into the model, and the
                    // language is taken from the text of cbbLanguageSetting. In either case, the
                    // model is then written to CSV.
                    if (booFromAddDelete)
                    {
                        preCSV.ReadControlBoxDHCPLanguageSettingData(ref this.controlBoxDHCPLanguageSettingModel);
                        this.controlBoxDHCPLanguageSettingModel.StrLanguage = this.cbbLanguageSetting.Text;
                    }
                    preCSV.WriteControlBoxDHCPLanguageSettingData(this.controlBoxDHCPLanguageSettingModel);
                    // Records the current lists as the _Pre values and clears the lobby door,
                    // monitor and sensor re-setting flags.
                    _lstCallOfSensorReactionAheadSettingModelPre = lstCallOfSensorReactionAheadSettingModel;
                    _lstDetailDeviceSettingModelPre = lstDetailDeviceSettingModel;
                    _lstReceptionCallLobbySettingModelPre = lstReceptionCallLobbySettingModel;
                    _lstCallCenterRegisterLobbySettingModelPre = lstCallCenterRegisterLobbySettingModel;
                    _lstRoomBuildingLobbyCallSettingModelPre = lstRoomBuildingLobbyCallSettingModel;
                    _lstCallCenterForDoorStationModelPre = lstCallCenterForDoorStationModel;
                    _lstRoomCallingForDoorStationModelPre = lstRoomCallingForDoorStationModel;
                    booReSettingLobbyDoor = false;
                    booReSettingMonitor = false;
                    booReSettingSensor = false;
                    break;
                default:
                    break;
            }
            // Redirect to next page
            if (SettingTabControl.SelectedIndex < 8)
            {
                // From tab 2 with the control box checked, the form jumps two tabs to tab 4, so
                // tab 3 and its lobby server check are skipped. Otherwise it moves on by one tab.
                if (booControlBoxCheck && SettingTabControl.SelectedIndex == 2)
                {
                    SettingTabControl.SelectedIndex += 2;
                }
                else
                {
                    SettingTabControl.SelectedIndex += 1;
                }
            }
            else
            {
                // Tab 8 finishes the form. Errors from CreateNumberingPlan are ignored, and the
                // finally block still marks the form complete, saves the status and closes the
                // form.
                try
                {
                    CreateNumberingPlan();
                }
                catch (Exception)
                {
                    ;
                }
                finally
                {
                    StartApplicationForm.booCompleted = true;
                    try
                    {
                        // The status file is written only when a project path is set. Its content
                        // is booCompleted and booGenCompleted joined by '|', for example
                        // True|False, saved as SettingStatus.bin in the project's option folder. A
                        // failure to write is ignored, so Close still runs.
                        string strProj = StartApplicationForm.strCurProjectPath;
                        if (strProj != null)
                        {
                            string strOptionFolder = Path.Combine(strProj, CMConstant.OPTION_FOLDER);
                            string strFilePath = Path.Combine(strOptionFolder, "SettingStatus.bin");
                            string strStatusContent = StartApplicationForm.booCompleted.ToString() + '|' + StartApplicationForm.booGenCompleted.ToString();
                            CMFunction.SerializeObject(strStatusContent, strFilePath);
                        }
                    }
                    catch
                    {
                    }
                    Close();
                }
            }
            // The resource manager supplies the embedded Next image used on every tab except tab
            // 8.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(HomeSettingForm));
            // Change button text
            try
            {
                // Tab 8 is the last page, so the button reads Complete there and Next on every
                // other tab.
                if (SettingTabControl.SelectedIndex == 8)
                {
                    btnNext.Text = "Complete";
                    // The icon is loaded from the Resource folder beside the program. When loading
                    // fails, the handler below reports it and sets the text only.
                    btnNext.Image = Image.FromFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resource", "star.ico"));
                }
                else
                {
                    btnNext.Text = "Next";
                    btnNext.Image = ((Image)(resources.GetObject("btnNext.Image")));
                }
            }
            catch
            {
                // This handler is reached when the embedded image fails as well as when the icon
                // file fails. In either case, the button keeps whatever image it had before.
                CMFunction.HandleResult((int)ResultCode.ERR_CODE_GET_IMAGE, string.Empty);
                if (SettingTabControl.SelectedIndex == 8)
                {
                    btnNext.Text = "Complete";
                }
                else
                {
                    btnNext.Text = "Next";
                }
            }
        }
        #endregion

        /// <summary>
        /// Wires the control box and DHCP check grids and the language combo box. Both grids share
        /// CMFunction's dirty-state and painting handlers and each has its own CellValueChanged
        /// handler. Nothing is laid out here.
        /// </summary>
        public void CreateForControlBoxDHCPLanguageSettingControl()
        {
            dgvControlBoxcheck.CurrentCellDirtyStateChanged += new EventHandler(CMFunction.dgvBuildingData_CurrentCellDirtyStateChanged);
            dgvControlBoxcheck.CellValueChanged += new DataGridViewCellEventHandler(dgvControlBoxcheck_CellValueChanged);
            dgvControlBoxcheck.CellPainting += new DataGridViewCellPaintingEventHandler(CMFunction.dgvBuildingData_CellPainting);

            dgvDHCPcheck.CurrentCellDirtyStateChanged += new EventHandler(CMFunction.dgvBuildingData_CurrentCellDirtyStateChanged);
            dgvDHCPcheck.CellValueChanged += new DataGridViewCellEventHandler(dgvDHCPcheck_CellValueChanged);
            dgvDHCPcheck.CellPainting += new DataGridViewCellPaintingEventHandler(CMFunction.dgvBuildingData_CellPainting);

            cbbLanguageSetting.TextChanged += new EventHandler(cbbLanguageSetting_TextChanged);
        }

        /// <summary>
        /// Builds one DeviceSettingControl and one BuildingNameControl title per entry of
        /// lstRoomSettingModel and places them in pnlDeviceSetting and pnlDeviceSettingTitle.
        /// lstRoomSettingModel must not be empty, because the panel sizes below read
        /// lstDeviceSettingControl[0]. With more than one entry, lstBuildingSettingModel must also
        /// have an entry for each index.
        /// </summary>
        public void CreateForlstDeviceSettingControl()
        {
            lstDeviceSettingControl = new List<DeviceSettingControl>();
            lstDeviceSettingTitleControl = new List<BuildingNameControl>();
            this.pnlDeviceSettingTitle.SuspendLayout();
            for (int intCount = 0; intCount < lstRoomSettingModel.Count; intCount++)
            {
                DeviceSettingControl deviceSettingControl = new DeviceSettingControl(string.Empty, intCount);
                // The widths of the control and its grid, and the position of checkBoxDoorAll,
                // grow by the fScale fraction. For example, a 300 px control with fScale 0.2
                // becomes 360 px.
                deviceSettingControl.Width = deviceSettingControl.Width + (int)(deviceSettingControl.Width * fScale);
                deviceSettingControl.dgvBuildingData.Width = deviceSettingControl.dgvBuildingData.Width + (int)(deviceSettingControl.dgvBuildingData.Width * fScale);
                deviceSettingControl.checkBoxDoorAll.Location = new Point(deviceSettingControl.checkBoxDoorAll.Location.X + (int)(deviceSettingControl.checkBoxDoorAll.Location.X * fScale), deviceSettingControl.checkBoxDoorAll.Location.Y + (int)(deviceSettingControl.checkBoxDoorAll.Location.Y * fScale));
                // Controls sit side by side with 30 px gaps, and the Y of 50 set here is replaced
                // once the title height is known. With a width of 360, control 2 starts at x =
                // 780.
                deviceSettingControl.Location = new Point((deviceSettingControl.Width + 30) * intCount, 50);
                // The first two columns are read-only.
                deviceSettingControl.dgvBuildingData.Columns[0].ReadOnly = true;
                deviceSettingControl.dgvBuildingData.Columns[1].ReadOnly = true;
                // Between them, the two grids get this form's value-change, validation, begin-edit
                // and mouse handlers. They also get the shared CMFunction handlers for keys, data
                // errors, painting, cell leave, leave, dirty state and editing controls.
                deviceSettingControl.dgvBuildingData.CellValueChanged += new DataGridViewCellEventHandler(dgvBuildingDataOfDeviceSettingControl_CellValueChanged);
                deviceSettingControl.dgvBuildingData.CellValidating += new DataGridViewCellValidatingEventHandler(dgvBuildingDataOfDeviceSettingControl_CellValidating);
                deviceSettingControl.dgvCommonBuildingData.CellValueChanged += new DataGridViewCellEventHandler(dgvCommonBuildingDataOfDeviceSettingControl_CellValueChanged);
                deviceSettingControl.dgvCommonBuildingData.CellBeginEdit += new DataGridViewCellCancelEventHandler(dgvCommonBuildingDataOfDeviceSettingControl_CellBeginEdit);
                deviceSettingControl.dgvBuildingData.KeyDown += new KeyEventHandler(CMFunction.dgvBuildingData_KeyDown);
                deviceSettingControl.dgvCommonBuildingData.KeyDown += new KeyEventHandler(CMFunction.dgvBuildingData_KeyDown);
                deviceSettingControl.dgvCommonBuildingData.MouseDown += new MouseEventHandler(dgvBuildingData_MouseDown);
                deviceSettingControl.dgvBuildingData.DataError += new DataGridViewDataErrorEventHandler(CMFunction.dgvBuildingData_DataError);

                deviceSettingControl.dgvCommonBuildingData.CellPainting += new DataGridViewCellPaintingEventHandler(CMFunction.dgvBuildingData_CellPainting);
                deviceSettingControl.dgvBuildingData.MouseDown += new MouseEventHandler(dgvBuildingData_MouseDown);
                deviceSettingControl.dgvBuildingData.CellPainting += new DataGridViewCellPaintingEventHandler(CMFunction.dgvBuildingData_CellPainting);

                deviceSettingControl.dgvBuildingData.CellLeave += new DataGridViewCellEventHandler(CMFunction.dgvBuildingSetting_CellLeave);
                deviceSettingControl.dgvCommonBuildingData.CellLeave += new DataGridViewCellEventHandler(CMFunction.dgvBuildingSetting_CellLeave);

                deviceSettingControl.dgvBuildingData.Leave += new EventHandler(CMFunction.dgvBuildingData_Leave);
                deviceSettingControl.dgvCommonBuildingData.Leave += new EventHandler(CMFunction.dgvBuildingData_Leave);
                deviceSettingControl.dgvCommonBuildingData.CurrentCellDirtyStateChanged += new EventHandler(CMFunction.dgvBuildingData_CurrentCellDirtyStateChanged);
                deviceSettingControl.dgvBuildingData.CurrentCellDirtyStateChanged += new EventHandler(CMFunction.dgvBuildingData_CurrentCellDirtyStateChanged);
                deviceSettingControl.dgvBuildingData.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(CMFunction.dgvBuildingData_EditingControlShowing);
                deviceSettingControl.dgvCommonBuildingData.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(CMFunction.dgvBuildingData_EditingControlShowing);
                deviceSettingControl.checkBoxDoorAll.CheckedChanged += new EventHandler(checkBoxDoorAll_CheckedChanged);

                lstDeviceSettingControl.Add(deviceSettingControl);

                BuildingNameControl buildingNameControl;
                // A single building is titled just Building. Otherwise the title is Building
                // followed by that building's name.
                if (lstRoomSettingModel.Count == 1)
                {
                    buildingNameControl = new BuildingNameControl("Building");
                }
                else
                {
                    buildingNameControl = new BuildingNameControl("Building " + lstBuildingSettingModel[intCount].StrBuildingName);
                }
                // Centres the title over its control. With a 360 px control and a 100 px title,
                // title 1 sits at x = 390 + 180 - 50 = 520.
                buildingNameControl.Location = new Point((deviceSettingControl.Width + 30) * intCount + deviceSettingControl.Width / 2 - buildingNameControl.Width / 2, 0);
                lstDeviceSettingTitleControl.Add(buildingNameControl);

                // Moves the control down to 10 px below its title.
                deviceSettingControl.Location = new Point((deviceSettingControl.Width + 30) * intCount, buildingNameControl.Height + 10);

                // Only the first 20 controls and titles are added to the panels. Later ones are
                // created, wired and kept in the lists, but they are not placed on a panel here.
                if (intCount < 20)
                {
                    this.pnlDeviceSetting.Controls.Add(lstDeviceSettingControl[intCount]);
                    this.pnlDeviceSettingTitle.Controls.Add(lstDeviceSettingTitleControl[intCount]);
                }
            }
            // Sets the horizontal scroll range to the control count plus 8.
            this.hScrollBarDevicesSetting.Maximum = lstDeviceSettingControl.Count + 8;
            this.pnlDeviceSettingTitle.ResumeLayout(true);
            // The panel is as wide as all controls with their gaps and as tall as the first
            // control. The title panel width uses the building count instead of the room setting
            // count.
            this.pnlDeviceSetting.Size = new Size(lstRoomSettingModel.Count * (lstDeviceSettingControl[0].Width + 30), lstDeviceSettingControl[0].Height);
            pnlDeviceSetting.Location = new Point(0, 0);
            this.pnlDeviceSettingTitle.Size = new Size(lstBuildingSettingModel.Count * (lstDeviceSettingControl[0].Width + 30), pnlDeviceSettingTitle.Height);
            this.pnlDeviceSettingTitle.Location = new Point(0, 0);
            // Puts the title panel inside the device panel and brings it to the front, so it is
            // drawn over the device controls.
            this.pnlDeviceSetting.Controls.Add(this.pnlDeviceSettingTitle);
            this.pnlDeviceSettingTitle.BringToFront();
            this.pnlDeviceSetting.PerformLayout();
        }

        /// <summary>
        /// Builds one RoomNameSettingControl and one title per entry of lstRoomSettingModel, in the
        /// same layout as the device controls but without fScale scaling, and adds at most the
        /// first 20 to the panels. lstRoomSettingModel must not be empty. lstBuildingSettingModel
        /// is indexed for every entry here, even when there is only one building.
        /// </summary>
        public void CreateForlstRoomNameSettingControl()
        {
            lstRoomNameSettingControl = new List<RoomNameSettingControl>();
            lstRoomNameSettingTitleControl = new List<BuildingNameControl>();
            for (int intCount = 0; intCount < lstRoomSettingModel.Count; intCount++)
            {
                RoomNameSettingControl roomNameSettingControl = new RoomNameSettingControl(string.Empty, intCount);

                roomNameSettingControl.Location = new Point((roomNameSettingControl.Width + 30) * intCount, 50);
                roomNameSettingControl.dgvBuildingData.Columns[0].ReadOnly = true;
                roomNameSettingControl.dgvBuildingData.Columns[1].ReadOnly = true;
                // Room-name grids get this form's begin-edit, value-change and mouse handlers,
                // plus the shared CMFunction key, leave, cell-leave and editing-control handlers.
                // No painting or dirty-state handler is attached here.
                roomNameSettingControl.dgvBuildingData.CellBeginEdit += new DataGridViewCellCancelEventHandler(dgvBuildingDataOfRoomNameSettingControl_CellBeginEdit);
                roomNameSettingControl.dgvBuildingData.CellValueChanged += new DataGridViewCellEventHandler(dgvBuildingDataOfRoomNameSettingControl_CellValueChanged);
                roomNameSettingControl.dgvBuildingData.MouseDown += new MouseEventHandler(dgvBuildingData_MouseDown);
                roomNameSettingControl.dgvBuildingData.KeyDown += new KeyEventHandler(CMFunction.dgvBuildingData_KeyDown);
                roomNameSettingControl.dgvBuildingData.Leave += new EventHandler(CMFunction.dgvBuildingData_Leave);
                roomNameSettingControl.dgvBuildingData.CellLeave += new DataGridViewCellEventHandler(CMFunction.dgvBuildingSetting_CellLeave);
                roomNameSettingControl.dgvBuildingData.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(CMFunction.dgvBuildingData_EditingControlShowing);
                roomNameSettingControl.dgvBuildingData.ClearSelection();
                lstRoomNameSettingControl.Add(roomNameSettingControl);

                // Set max length
                DataGridViewTextBoxColumn strNameCol = roomNameSettingControl.dgvBuildingData.Columns[2] as DataGridViewTextBoxColumn;
                // The room name column allows 8 characters minus the building name's length plus
                // one. A three-character building name leaves 8 - 4 = 4, and an empty building
                // name leaves all 8. If column 2 is not a text box column, no limit is set.
                if (strNameCol != null)
                {
                    strNameCol.MaxInputLength = 8 - ((lstBuildingSettingModel[intCount].StrBuildingName.Length == 0) ? 0 : lstBuildingSettingModel[intCount].StrBuildingName.Length + 1);
                }
                

                BuildingNameControl buildingNameControl;
                // The title wording depends on the building count. One building gives Building,
                // two to six give the name followed by building, and seven or more give Building
                // followed by the name.
                if (lstRoomSettingModel.Count == 1)
                {
                    buildingNameControl = new BuildingNameControl("Building");
                }
                else if (lstRoomSettingModel.Count <= 6){
                    buildingNameControl = new BuildingNameControl(lstBuildingSettingModel[intCount].StrBuildingName +" building");
                }
                else
                {
                    buildingNameControl = new BuildingNameControl("Building " +lstBuildingSettingModel[intCount].StrBuildingName);
                }
                // Centres the title above its control, then places the control 10 px below the
                // title, replacing the Y of 50 set above.
                buildingNameControl.Location = new Point((roomNameSettingControl.Width + 30) * intCount + roomNameSettingControl.Width / 2 - buildingNameControl.Width / 2, 0);
                roomNameSettingControl.Location = new Point((roomNameSettingControl.Width + 30) * intCount, buildingNameControl.Height + 10);
                lstRoomNameSettingTitleControl.Add(buildingNameControl);



                // As with the device controls, only the first 20 pairs go onto the panels.
                if (intCount < 20)
                {
                    this.pnlRoomNameSettingTitle.Controls.Add(lstRoomNameSettingTitleControl[intCount]);
                    this.pnlRoomNameSetting.Controls.Add(lstRoomNameSettingControl[intCount]);
                }

            }
            // The scroll range and panel sizes follow the same rules as for the device controls,
            // but here both panel widths use lstRoomSettingModel.Count.
            this.hScrollBarNamSettingRoom.Maximum = lstRoomNameSettingControl.Count + 8;
            this.pnlRoomNameSetting.Size = new Size(lstRoomSettingModel.Count * (lstRoomNameSettingControl[0].Width + 30), lstRoomNameSettingControl[0].Height);
            pnlRoomNameSettingTitle.Size = new Size(lstRoomSettingModel.Count * (lstRoomNameSettingControl[0].Width + 30), pnlRoomNameSettingTitle.Height);
            pnlRoomNameSetting.Location = new Point(0, 0);
            pnlRoomNameSettingTitle.Location = new Point(0, 0);
            // Puts the title panel inside the room-name panel, in front of the controls.
            this.pnlRoomNameSetting.Controls.Add(this.pnlRoomNameSettingTitle);
            this.pnlRoomNameSettingTitle.BringToFront();
            this.pnlRoomNameSetting.PerformLayout();
        }
    }
}
