/*
 * Rebuilds the room-setting and equipment-setting grids of HomeSettingForm from their model lists,
 * and drives the search combo boxes and buttons that jump to a building, floor or room. Each
 * display method clears one grid per building, refills it with a window of at most 200 entries
 * starting at a 1-based scroll position, restores the focused cell, and resizes every grid, group
 * box and host control to the tallest grid. When the matching create flag is set, the methods also
 * refill the building combo, reset the scroll bars and record each control's position and size in
 * its layout models. Later calls pass the grid's gridViewModel to CMFunction.ZoomRowOfGrid. The
 * search handlers share _intBuildingIndex, _intFloorIndex and _intRoomIndex, which the CMFunction
 * check helpers set through ref parameters before the lists are indexed.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using PCtool.Common;

using Newtonsoft.Json;
using ICSharpCode.SharpZipLib.Zip;
using PCtool.Model;
using System.Security.Cryptography;
using System.ServiceProcess;
using System.Management;
using System.DirectoryServices;

namespace PCtool.View
{
    public partial class HomeSettingForm : Form
    {
        /// <summary>
        /// Display all building information
        /// </summary>
        /// <param name="intStartRow">the row start scroll</param>
        public void DisplaylstRoomSettingdgvBuildingData(int intStartRow)
        {
            // Largest entry count of any building that reaches the windowing code; becomes the
            // vertical scroll bar's range when the page is created.
            int MaxBuildingIndex = 0;
            // Each lstRoomSettingModel[i] is shown in lstRoomSettingControl[i]; the two lists are
            // indexed together.
            for (int i = 0; i < lstRoomSettingModel.Count; ++i)
            {
                int intRowStackCurrentCell = -1;
                int intColumnStackCurrentCell = -1;

                // The cell is saved only when this grid has focus, so a refresh does not move the
                // caret into an unfocused grid; -1 means nothing to restore.
                if (lstRoomSettingControl[i].dgvBuildingData.CurrentCell != null && lstRoomSettingControl[i].dgvBuildingData.Focused)
                {
                    intRowStackCurrentCell = lstRoomSettingControl[i].dgvBuildingData.CurrentCell.RowIndex;
                    intColumnStackCurrentCell = lstRoomSettingControl[i].dgvBuildingData.CurrentCell.ColumnIndex;
                }

                int intStartRowI = intStartRow;    //the row start scroll
                // Upper bound on rows added per grid in one call; the loop trims it to what
                // remains after the start row.
                int TotalRowForShow = 200;
                int countI = 0;

                lstRoomSettingControl[i].dgvBuildingData.Rows.Clear();

                // Entries are walked from last to first, so the last model entry becomes the
                // grid's top row.
                for (int j = lstRoomSettingModel[i].Count - 1; j >= 0; --j)
                {
                    ++countI;

                    // countI is 1-based, so start rows 0 and 1 both show from the first entry.
                    // Example: 5 entries and start 2, countI 1 is skipped and countI 2 to 5 add j
                    // = 3, 2, 1, 0.
                    if (countI < intStartRowI)
                    {
                        continue;
                    }

                    // Shrinks the window to the entries left. With 5 entries and start 2 it
                    // becomes 3, and the break below fires at countI 5.
                    if (lstRoomSettingModel[i].Count - intStartRow < TotalRowForShow)
                    {
                        TotalRowForShow = lstRoomSettingModel[i].Count - intStartRow;
                    }
                    if (lstRoomSettingModel[i].Count > MaxBuildingIndex)
                    {
                        MaxBuildingIndex = lstRoomSettingModel[i].Count;
                    }
                    RoomSettingModel m = lstRoomSettingModel[i][j];
                    CMFunction.AddRow(lstRoomSettingControl[i].dgvBuildingData, m.BooCheck, m.IntFloor, m.IntRoom);

                    // Stops once the window is full. With 500 entries and start 0 that is after
                    // countI 200.
                    if (countI >= TotalRowForShow + intStartRow)
                    {
                        break;
                    }
                }
                // If the start row skipped every entry, the first model entry is added so the grid
                // always keeps a row; Rows[0].Height below depends on that.
                if (lstRoomSettingControl[i].dgvBuildingData.RowCount <= 0)
                {
                    RoomSettingModel m = lstRoomSettingModel[i][0];
                    CMFunction.AddRow(lstRoomSettingControl[i].dgvBuildingData, m.BooCheck, m.IntFloor, m.IntRoom);
                }
                // Zoom is skipped while creating because the zoom baseline in gridViewModel is
                // only recorded at the end of the create pass.
                if (booCreateRoomSetting == false)
                {
                    CMFunction.ZoomRowOfGrid(lstRoomSettingControl[i].dgvBuildingData, lstRoomSettingControl[i].gridViewModel);
                }
                lstRoomSettingControl[i].dgvBuildingData.ClearSelection();
                // The saved cell is put back one row higher, except row 0, which stays. Example:
                // row 4 becomes row 3.
                if (intRowStackCurrentCell != -1 && intColumnStackCurrentCell != -1)
                {
                    if (intRowStackCurrentCell == 0)
                    {
                        lstRoomSettingControl[i].dgvBuildingData.CurrentCell = lstRoomSettingControl[i].dgvBuildingData.Rows[intRowStackCurrentCell].Cells[intColumnStackCurrentCell];
                    }
                    else
                    {
                        // If the rebuilt grid is too short for that row, the last row is used
                        // instead.
                        if (intRowStackCurrentCell - 1 >= lstRoomSettingControl[i].dgvBuildingData.Rows.Count)
                        {
                            lstRoomSettingControl[i].dgvBuildingData.CurrentCell = lstRoomSettingControl[i].dgvBuildingData.Rows[lstRoomSettingControl[i].dgvBuildingData.Rows.Count - 1].Cells[intColumnStackCurrentCell];
                        }
                        else
                        {
                            lstRoomSettingControl[i].dgvBuildingData.CurrentCell = lstRoomSettingControl[i].dgvBuildingData.Rows[intRowStackCurrentCell - 1].Cells[intColumnStackCurrentCell];
                        }
                    }
                }
            }

            // The tallest grid across buildings sets a common height, so all building panels line
            // up.
            int[] countArr = new int[lstBuildingSettingModel.Count];
            int maxRowCount = 0;
            for (int i = 0; i < lstBuildingSettingModel.Count; i++)
            {
                countArr[i] = lstRoomSettingControl[i].dgvBuildingData.Rows.Count;
                maxRowCount = maxRowCount > countArr[i] ? maxRowCount : countArr[i];
            }

            // Grid height is max(maxRowCount, 10) rows times the first row's height (22 if empty),
            // plus the row-header width and 5. Example: 6 rows of 22 px with a 41 px header gives
            // 10 * 22 + 41 + 5 = 266.
            for (int i = 0; i < lstBuildingSettingModel.Count; i++)
            {
                //resize the size of view 
                lstRoomSettingControl[i].dgvBuildingData.Height = (maxRowCount < 10 ? 10 : maxRowCount) * (lstRoomSettingControl[i].dgvBuildingData.RowCount == 0 ? 22 : lstRoomSettingControl[i].dgvBuildingData.Rows[0].Height) + lstRoomSettingControl[i].dgvBuildingData.RowHeadersWidth + 5;
                lstRoomSettingControl[i].grbBuildingName.Height = lstRoomSettingControl[i].dgvBuildingData.Height + 30;
                // The control grows by the group box height, 15 px and the group box height scaled
                // by fScale.
                lstRoomSettingControl[i].Height = lstRoomSettingControl[i].grbBuildingName.Height + 15 + (int)(lstRoomSettingControl[i].grbBuildingName.Height * fScale);
            }

            // Panel size comes from the first control. The width holds every control, 30 px apart
            // as RePaintRoomSetting lays them out, whichever building is shown first.
            pnlRoomSetting.Height = lstRoomSettingControl[0].Height + 55;
            // Example: three controls 300 px wide give 300 + 2 * 330 + 5 = 965.
            pnlRoomSetting.Width = lstRoomSettingControl[0].Width + (lstRoomSettingControl.Count - 1) * (lstRoomSettingControl.Count > 1 ? lstRoomSettingControl[1].Width + 30 : 0) + 5;

            // Runs only on the create pass: it refills the search combos, resets scrolling and
            // stores the unzoomed layout.
            if (booCreateRoomSetting == true)
            {
                // The floor combo is emptied here; it is refilled from the selected building.
                cbbBuildingSearchRS.Items.Clear();
                cbbFloorSearchRS.Items.Clear();
                cbbFloorSearchRS.Text = string.Empty;
                
                foreach (var m in lstBuildingSettingModel)
                {
                    cbbBuildingSearchRS.Items.Add(m.StrBuildingName);
                }
                // Selecting the first building changes the combo's Text, which raises TextChanged
                // for whatever handler is attached.
                if (cbbBuildingSearchRS.Items.Count > 0)
                {
                    cbbBuildingSearchRS.SelectedIndex = 0;
                }
                
                // The scroll range is the longest building's entry count plus 10.
                vScrollBarRoomSetting.Maximum = MaxBuildingIndex + 10;
                vScrollBarRoomSetting.Value = 0;
                hScrollBarRoomSetting.Value = 0;
                // Baseline positions and sizes of the control, group box, grid and title control
                // are copied into their models. gridViewModel is what later ZoomRowOfGrid calls
                // receive.
                for (int i = 0; i < lstRoomSettingModel.Count; i++)
                {
                    //initialize origianl size of scrollGridView
                    lstRoomSettingControl[i].controlModel.FltLocationX = lstRoomSettingControl[i].Location.X;
                    lstRoomSettingControl[i].controlModel.FltLocationY = lstRoomSettingControl[i].Location.Y;
                    lstRoomSettingControl[i].controlModel.FltSizeHeight = lstRoomSettingControl[i].Height;
                    lstRoomSettingControl[i].controlModel.FltSizeWidth = lstRoomSettingControl[i].Width;

                    lstRoomSettingControl[i].groupBoxModel.FltLocationX = lstRoomSettingControl[i].grbBuildingName.Location.X;
                    lstRoomSettingControl[i].groupBoxModel.FltLocationY = lstRoomSettingControl[i].grbBuildingName.Location.Y;
                    lstRoomSettingControl[i].groupBoxModel.FltSizeHeight = lstRoomSettingControl[i].grbBuildingName.Height;
                    lstRoomSettingControl[i].groupBoxModel.FltSizeWidth = lstRoomSettingControl[i].grbBuildingName.Width;

                    lstRoomSettingControl[i].gridViewModel.FltLocationX = lstRoomSettingControl[i].dgvBuildingData.Location.X;
                    lstRoomSettingControl[i].gridViewModel.FltLocationY = lstRoomSettingControl[i].dgvBuildingData.Location.Y;
                    lstRoomSettingControl[i].gridViewModel.FltSizeHeight = lstRoomSettingControl[i].dgvBuildingData.Height;
                    lstRoomSettingControl[i].gridViewModel.FltSizeWidth = lstRoomSettingControl[i].dgvBuildingData.Width;
                    // Rows[0] exists because the fallback above adds a row to every grid.
                    lstRoomSettingControl[i].gridViewModel.FltRowHeight = lstRoomSettingControl[i].dgvBuildingData.Rows[0].Height;
                    lstRoomSettingControl[i].gridViewModel.FltRowHeaderWidth = lstRoomSettingControl[i].dgvBuildingData.RowHeadersWidth;

                    // The loop length comes from the model's FltColumnWidth array, and each entry
                    // takes the width of the grid column with the same index.
                    for (int j = 0; j < lstRoomSettingControl[i].gridViewModel.FltColumnWidth.Count(); j++)
                    {
                        lstRoomSettingControl[i].gridViewModel.FltColumnWidth[j] = lstRoomSettingControl[i].dgvBuildingData.Columns[j].Width;
                    }

                    // The title control for building i gets the same baseline treatment as its
                    // grid control.
                    lstRoomSettingTitleControl[i].controlModel.FltLocationX = lstRoomSettingTitleControl[i].Location.X;
                    lstRoomSettingTitleControl[i].controlModel.FltLocationY = lstRoomSettingTitleControl[i].Location.Y;
                    lstRoomSettingTitleControl[i].controlModel.FltSizeHeight = lstRoomSettingTitleControl[i].Height;
                    lstRoomSettingTitleControl[i].controlModel.FltSizeWidth = lstRoomSettingTitleControl[i].Width;

                    lstRoomSettingTitleControl[i].labelModel.FltLocationX = lstRoomSettingTitleControl[i].label1.Location.X;
                    lstRoomSettingTitleControl[i].labelModel.FltLocationY = lstRoomSettingTitleControl[i].label1.Location.Y;

                    lstRoomSettingTitleControl[i].groupBoxModel.FltLocationX = lstRoomSettingTitleControl[i].Location.X;
                    lstRoomSettingTitleControl[i].groupBoxModel.FltLocationY = lstRoomSettingTitleControl[i].Location.Y;
                    lstRoomSettingTitleControl[i].groupBoxModel.FltSizeHeight = lstRoomSettingTitleControl[i].grbBuildingName.Height;
                    lstRoomSettingTitleControl[i].groupBoxModel.FltSizeWidth = lstRoomSettingTitleControl[i].grbBuildingName.Width;
                }
            }
        }
        /// <summary>
        /// Rebuilds the control-box and DHCP check grids as one row each from
        /// controlBoxDHCPLanguageSettingModel and shows the stored language text.
        /// </summary>
        public void DisplayControlBoxDHCPLanguageSetting()
        {
            dgvControlBoxcheck.Rows.Clear();
            CMFunction.AddRow(dgvControlBoxcheck, controlBoxDHCPLanguageSettingModel.BooControlbox);

            dgvDHCPcheck.Rows.Clear();
            CMFunction.AddRow(dgvDHCPcheck, controlBoxDHCPLanguageSettingModel.BooDHCP);

            cbbLanguageSetting.Text = controlBoxDHCPLanguageSettingModel.StrLanguage;
           
        }
        /// <summary>
        /// Display all Device information include common device
        /// </summary>
        /// <param name="intStartRow">the row start scroll</param>
        public void DisplaylstEquipmentSettingdgvBuildingData(int intStartRow)
        {
            // Reentrancy guard. While a draw is running, booDrawCompleted is false and further
            // calls return at once; it is set back to true only at the end.
            if (booDrawCompleted == false)
            {
                return;
            }
            booDrawCompleted = false;
            // Layout is suspended while grids are refilled and resized, then resumed once at the
            // end.
            pnlEquipmentSetting.SuspendLayout();
            int iTotalRow;
            // With one device-setting entry only the common grid (index 0) is drawn. Otherwise
            // there is one grid per entry plus the common grid: 3 entries give 4 grids.
            if (lstDeviceSettingModel.Count == 1)
            {
                iTotalRow = lstDeviceSettingModel.Count;
            }
            else
            {
                iTotalRow = lstDeviceSettingModel.Count + 1;
            }

            int MaxDeviceIndex = 0;
            // k = 0 is the common-device grid. Grid k > 0 shows lstEquipmentSettingModel[k - 1].
            for (int k = 0; k < iTotalRow; k++)
            {
                int intRowStackCurrentCell = -1;
                int intColumnStackCurrentCell = -1;

                if (lstEquipmentSettingControl[k].dgvBuildingData.CurrentCell != null && lstEquipmentSettingControl[k].dgvBuildingData.Focused)
                {
                    intRowStackCurrentCell = lstEquipmentSettingControl[k].dgvBuildingData.CurrentCell.RowIndex;
                    intColumnStackCurrentCell = lstEquipmentSettingControl[k].dgvBuildingData.CurrentCell.ColumnIndex;
                }

                int intStartRowI = intStartRow;    //the row start scroll
                int TotalRowForShow = 200;
                int countI = 0;

                // Unlike the room grids, entries are added in list order, with the same 1-based
                // start and 200-row window.
                if (k == 0) //Common device
                {
                    lstEquipmentSettingControl[0].dgvBuildingData.Rows.Clear();
                    for (int j = 0; j < lstCommonEquipmentSettingModel.Count; j++)
                    {
                        ++countI;

                        if (countI < intStartRowI)
                        {
                            continue;
                        }

                        // Example: 10 common devices and start 4 give a window of 6; countI 4 to
                        // 10 add j = 3 to 9.
                        if (lstCommonEquipmentSettingModel.Count - intStartRow < TotalRowForShow)
                        {
                            TotalRowForShow = lstCommonEquipmentSettingModel.Count - intStartRow;
                        }
                        if (lstCommonEquipmentSettingModel.Count > MaxDeviceIndex)
                        {
                            MaxDeviceIndex = lstCommonEquipmentSettingModel.Count;
                        }
                        // Columns are the equipment name, terminal and name joined into one cell,
                        // and an empty third cell.
                        CMFunction.AddRow(lstEquipmentSettingControl[0].dgvBuildingData, lstCommonEquipmentSettingModel[j].StrEquipmentName, lstCommonEquipmentSettingModel[j].StrTerminal + lstCommonEquipmentSettingModel[j].StrName, string.Empty);
                        lstEquipmentSettingControl[0].dgvBuildingData.ClearSelection();
                        if (countI >= TotalRowForShow + intStartRow)
                        {
                            break;
                        }
                    }
                    // If the window skipped everything, the last entry is shown instead. An empty
                    // model list leaves the grid empty, which the height and row-height fallbacks
                    // below allow for.
                    if (lstEquipmentSettingControl[k].dgvBuildingData.RowCount <= 0 && lstCommonEquipmentSettingModel.Count > 0)
                    {
                        EquipmentSettingModel m = lstCommonEquipmentSettingModel[lstCommonEquipmentSettingModel.Count - 1];
                        CMFunction.AddRow(lstEquipmentSettingControl[k].dgvBuildingData, m.StrEquipmentName, m.StrTerminal + m.StrName, string.Empty);
                    }
                }
                else    //device in different building
                {
                    // A building grid is filled the same way from its own list, shifted by one
                    // because index 0 is the common grid.
                    lstEquipmentSettingControl[k].dgvBuildingData.Rows.Clear();
                    for (int j = 0; j < lstEquipmentSettingModel[k-1].Count; j++)
                    {
                        ++countI;

                        if (countI < intStartRowI)
                        {
                            continue;
                        }

                        if (lstEquipmentSettingModel[k-1].Count - intStartRow < TotalRowForShow)
                        {
                            TotalRowForShow = lstEquipmentSettingModel[k-1].Count - intStartRow;
                        }
                        if (lstEquipmentSettingModel[k - 1].Count > MaxDeviceIndex)
                        {
                            MaxDeviceIndex = lstEquipmentSettingModel[k - 1].Count;
                        }
                        CMFunction.AddRow(lstEquipmentSettingControl[k].dgvBuildingData, lstEquipmentSettingModel[k-1][j].StrEquipmentName, lstEquipmentSettingModel[k-1][j].StrTerminal + lstEquipmentSettingModel[k-1][j].StrName, string.Empty);
                        lstEquipmentSettingControl[k].dgvBuildingData.ClearSelection();
                        if (countI >= TotalRowForShow + intStartRow)
                        {
                            break;
                        }
                    }
                    if (lstEquipmentSettingControl[k].dgvBuildingData.RowCount <= 0 && lstEquipmentSettingModel[k - 1].Count > 0)
                    {
                        EquipmentSettingModel m = lstEquipmentSettingModel[k-1][lstEquipmentSettingModel[k-1].Count - 1];
                        CMFunction.AddRow(lstEquipmentSettingControl[k].dgvBuildingData, m.StrEquipmentName, m.StrTerminal + m.StrName, string.Empty);
                    }
                }   
                // As with rooms, zoom applies only after the create pass has stored the baseline.
                if (booCreateEquipmentSetting == false)
                {
                    CMFunction.ZoomRowOfGrid(lstEquipmentSettingControl[k].dgvBuildingData, lstEquipmentSettingControl[k].gridViewModel);
                    
                }
                lstEquipmentSettingControl[k].dgvBuildingData.ClearSelection();
                if (intRowStackCurrentCell != -1 && intColumnStackCurrentCell != -1)
                {
                    // The cell is restored only if the rebuilt grid has a current cell; the rule
                    // is the same one-row-up rule, clamped to the last row.
                    if (lstEquipmentSettingControl[k].dgvBuildingData.CurrentCell != null)
                    {
                        if (intRowStackCurrentCell == 0)
                        {
                            lstEquipmentSettingControl[k].dgvBuildingData.CurrentCell = lstEquipmentSettingControl[k].dgvBuildingData.Rows[intRowStackCurrentCell].Cells[intColumnStackCurrentCell];
                        }
                        else
                        {
                            if (intRowStackCurrentCell - 1 >= lstEquipmentSettingControl[k].dgvBuildingData.Rows.Count)
                            {
                                lstEquipmentSettingControl[k].dgvBuildingData.CurrentCell = lstEquipmentSettingControl[k].dgvBuildingData.Rows[lstEquipmentSettingControl[k].dgvBuildingData.Rows.Count - 1].Cells[intColumnStackCurrentCell];
                            }
                            else
                            {
                                lstEquipmentSettingControl[k].dgvBuildingData.CurrentCell = lstEquipmentSettingControl[k].dgvBuildingData.Rows[intRowStackCurrentCell - 1].Cells[intColumnStackCurrentCell];
                            }
                        }
                    }
                }
            }
            // Row counts are gathered only for the grids drawn, and the largest sets the shared
            // height.
            int[] countArr = new int[lstBuildingSettingModel.Count + 1];
            int maxRowCount = 0;
            for (int i = 0; i < iTotalRow; i++)
            {
                countArr[i] = lstEquipmentSettingControl[i].dgvBuildingData.Rows.Count;
                maxRowCount = maxRowCount > countArr[i] ? maxRowCount : countArr[i];
            }

            // Here the group box height also adds the grid height scaled by fScale, and the
            // control height adds the group box height scaled again.
            for (int i = 0; i < iTotalRow; i++)
            {
                //resize the size of view 
                lstEquipmentSettingControl[i].dgvBuildingData.Height = (maxRowCount < 10 ? 10 : maxRowCount) * (lstEquipmentSettingControl[i].dgvBuildingData.Rows.Count == 0 ? 22 : lstEquipmentSettingControl[i].dgvBuildingData.Rows[0].Height) + lstEquipmentSettingControl[i].dgvBuildingData.RowHeadersWidth + 5;
                lstEquipmentSettingControl[i].grbBuildingName.Height = lstEquipmentSettingControl[i].dgvBuildingData.Height + 30 + (int)(lstEquipmentSettingControl[i].dgvBuildingData.Height * fScale);
                lstEquipmentSettingControl[i].Height = lstEquipmentSettingControl[i].grbBuildingName.Height + 15 + (int)(lstEquipmentSettingControl[i].grbBuildingName.Height * fScale);
            }

            // Panel height follows the first grid control. The width uses the first control's
            // width plus (count - 1) times the second control's width plus 30, plus 5.
            pnlEquipmentSetting.Height = lstEquipmentSettingControl[0].Height + 55;
            pnlEquipmentSetting.Width = lstEquipmentSettingControl[0].Width + (iTotalRow - 1) * (iTotalRow > 1 ? lstEquipmentSettingControl[1].Width + 30 : 0) + 5;

            // Create pass for the equipment page: combo refill, scroll reset, tab reset and
            // baseline capture.
            if (booCreateEquipmentSetting == true)
            {
                cbbBuildingSearchEQ.Items.Clear();
                // "Common " is item 0, so a combo index equals a grid index in
                // lstEquipmentSettingControl, which btnSearchEQ_Click relies on.
                cbbBuildingSearchEQ.Items.Add("Common ");
                foreach (var m in lstBuildingSettingModel)
                {
                    cbbBuildingSearchEQ.Items.Add(m.StrBuildingName);
                }
                cbbBuildingSearchEQ.SelectedIndex = 0;
                // Values are reset before the new Maximum of the longest device list plus 10 is
                // set.
                vScrollBarNameSettingTerminal.Value = 0;
                hScrollBarNameSettingTerminal.Value = 0;
                vScrollBarNameSettingTerminal.Maximum = MaxDeviceIndex + 10;
                tctEquipmentSetting.SelectedIndex = 0;
                for (int i = 0; i < iTotalRow; i++)
                {
                    //initialize origianl size of scrollGridView
                    lstEquipmentSettingControl[i].controlModel.FltLocationX = lstEquipmentSettingControl[i].Location.X;
                    lstEquipmentSettingControl[i].controlModel.FltLocationY = lstEquipmentSettingControl[i].Location.Y;
                    lstEquipmentSettingControl[i].controlModel.FltSizeHeight = lstEquipmentSettingControl[i].Height;
                    lstEquipmentSettingControl[i].controlModel.FltSizeWidth = lstEquipmentSettingControl[i].Width;

                    lstEquipmentSettingControl[i].groupBoxModel.FltLocationX = lstEquipmentSettingControl[i].grbBuildingName.Location.X;
                    lstEquipmentSettingControl[i].groupBoxModel.FltLocationY = lstEquipmentSettingControl[i].grbBuildingName.Location.Y;
                    lstEquipmentSettingControl[i].groupBoxModel.FltSizeHeight = lstEquipmentSettingControl[i].grbBuildingName.Height;
                    lstEquipmentSettingControl[i].groupBoxModel.FltSizeWidth = lstEquipmentSettingControl[i].grbBuildingName.Width;

                    lstEquipmentSettingControl[i].gridViewModel.FltLocationX = lstEquipmentSettingControl[i].dgvBuildingData.Location.X;
                    lstEquipmentSettingControl[i].gridViewModel.FltLocationY = lstEquipmentSettingControl[i].dgvBuildingData.Location.Y;
                    lstEquipmentSettingControl[i].gridViewModel.FltSizeHeight = lstEquipmentSettingControl[i].dgvBuildingData.Height;
                    lstEquipmentSettingControl[i].gridViewModel.FltSizeWidth = lstEquipmentSettingControl[i].dgvBuildingData.Width;
                    // An empty grid has no Rows[0], so a row height of 25 is recorded instead.
                    if (lstEquipmentSettingControl[i].dgvBuildingData.RowCount > 0)
                    {
                        lstEquipmentSettingControl[i].gridViewModel.FltRowHeight = lstEquipmentSettingControl[i].dgvBuildingData.Rows[0].Height;
                    }
                    else
                    {
                        lstEquipmentSettingControl[i].gridViewModel.FltRowHeight = 25;
                    }
                    lstEquipmentSettingControl[i].gridViewModel.FltRowHeaderWidth = lstEquipmentSettingControl[i].dgvBuildingData.RowHeadersWidth;

                    for (int j = 0; j < lstEquipmentSettingControl[i].gridViewModel.FltColumnWidth.Count(); j++)
                    {
                        lstEquipmentSettingControl[i].gridViewModel.FltColumnWidth[j] = lstEquipmentSettingControl[i].dgvBuildingData.Columns[j].Width;
                    }

                    lstEquipmentSettingTitleControl[i].controlModel.FltLocationX = lstEquipmentSettingTitleControl[i].Location.X;
                    lstEquipmentSettingTitleControl[i].controlModel.FltLocationY = lstEquipmentSettingTitleControl[i].Location.Y;
                    lstEquipmentSettingTitleControl[i].controlModel.FltSizeHeight = lstEquipmentSettingTitleControl[i].Height;
                    lstEquipmentSettingTitleControl[i].controlModel.FltSizeWidth = lstEquipmentSettingTitleControl[i].Width;

                    lstEquipmentSettingTitleControl[i].labelModel.FltLocationX = lstEquipmentSettingTitleControl[i].label1.Location.X;
                    lstEquipmentSettingTitleControl[i].labelModel.FltLocationY = lstEquipmentSettingTitleControl[i].label1.Location.Y;

                    lstEquipmentSettingTitleControl[i].groupBoxModel.FltLocationX = lstEquipmentSettingTitleControl[i].Location.X;
                    lstEquipmentSettingTitleControl[i].groupBoxModel.FltLocationY = lstEquipmentSettingTitleControl[i].Location.Y;
                    lstEquipmentSettingTitleControl[i].groupBoxModel.FltSizeHeight = lstEquipmentSettingTitleControl[i].grbBuildingName.Height;
                    lstEquipmentSettingTitleControl[i].groupBoxModel.FltSizeWidth = lstEquipmentSettingTitleControl[i].grbBuildingName.Width;
                }
            }
            // Layout resumes once for all grids, then the guard is released for the next draw.
            pnlEquipmentSetting.ResumeLayout(true);
            booDrawCompleted = true;
        }

        /// <summary>
        /// Finds the typed building in cbbBuildingSearchEQ and selects the first row of that
        /// building's equipment grid.
        /// </summary>
        private void btnSearchEQ_Click(object sender, EventArgs e)
        {
            bool booBuilding = false;

            // Selection is cleared in every equipment grid first, so only the found grid ends up
            // highlighted.
            for (int i = 0; i < lstEquipmentSettingControl.Count; i++)
            {
                lstEquipmentSettingControl[i].dgvBuildingData.ClearSelection();
            }

            // An exact text match against the combo items sets _intBuildingIndex to the item's
            // index, so 0 means the common grid. Empty text never matches.
            for (int i = 0; i < cbbBuildingSearchEQ.Items.Count; i++)
            {
                if (cbbBuildingSearchEQ.Text != "")
                {
                    if (cbbBuildingSearchEQ.Text == cbbBuildingSearchEQ.Items[i].ToString())
                    {
                        booBuilding = true;
                        _intBuildingIndex = i;
                        break;
                    }
                }
            }

            // With no match, the NoCorrectBuilding result is reported and nothing is selected.
            if (booBuilding == false)
            {
                CMFunction.HandleResult(ECode.NoCorrectBuilding, string.Empty);
                return;
            }
            // When the page scrolls horizontally, the grids are repainted starting at the found
            // building, and the bar is moved to match.
            if (hScrollBarNameSettingTerminal.Visible == true)
            {
                RePaintNameSettingTerminal(_intBuildingIndex);
                hScrollBarNameSettingTerminal.Value = _intBuildingIndex;
            }
            // Full-row mode is set before row 0 is selected and the grid focused; an empty grid
            // only gets focus.
            lstEquipmentSettingControl[_intBuildingIndex].dgvBuildingData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            if (lstEquipmentSettingControl[_intBuildingIndex].dgvBuildingData.Rows.Count > 0)
            {
                lstEquipmentSettingControl[_intBuildingIndex].dgvBuildingData.Rows[0].Selected = true;
            }
            lstEquipmentSettingControl[_intBuildingIndex].dgvBuildingData.Focus();
        }

        /// <summary>
        /// When the room-setting building text is valid, the floor combo is refilled with the
        /// IntFloor of every room-setting entry of that building.
        /// </summary>
        private void cbbBuildingSearchRS_TextChanged(object sender, EventArgs e)
        {
            // A nonzero result from the check means the text names no usable building; the floor
            // combo is then left unchanged.
            if (CMFunction.CheckSearchBuildingContent(cbbBuildingSearchRS, ref _intBuildingIndex) != 0)
            {
                return;
            }
            cbbFloorSearchRS.Items.Clear();

            for (int i = 0; i < lstRoomSettingModel[_intBuildingIndex].Count; i++)
            {
                cbbFloorSearchRS.Items.Add(lstRoomSettingModel[_intBuildingIndex][i].IntFloor);
            }
            if (cbbFloorSearchRS.Items.Count > 0)
            {
                // Selecting the first floor changes the floor text; with no entries the text is
                // cleared instead.
                cbbFloorSearchRS.SelectedIndex = 0;
            }
            else
            {
                cbbFloorSearchRS.Text = string.Empty;
            }
        }

        /// <summary>
        /// Refills the device-search floor combo for the chosen building.
        /// </summary>
        private void cbbBuildingSearchDS_TextChanged(object sender, EventArgs e)
        {
            if (CMFunction.CheckSearchBuildingContent(cbbBuildingSearchDS, ref _intBuildingIndex) != 0)
            {
                return;
            }
            cbbFloorSearchDS.Items.Clear();

            for (int i = 0; i < lstDeviceSettingModel[_intBuildingIndex].Count; i++)
            {
                // Floor i of the device list pairs with room-setting entry i. A floor is listed
                // only if that entry is checked and the floor has at least one device, and the
                // first device's floor number is shown.
                if (lstRoomSettingModel[_intBuildingIndex][i].BooCheck)
                {
                    if (lstDeviceSettingModel[_intBuildingIndex][i].Count > 0)
                    {
                        cbbFloorSearchDS.Items.Add(lstDeviceSettingModel[_intBuildingIndex][i][0].IntFloorNumber);
                    }
                }
            }
            if (cbbFloorSearchDS.Items.Count > 0)
            {
                cbbFloorSearchDS.SelectedIndex = 0;
            }
            else
            {
                // With no eligible floor, the room combo and both texts are cleared, so no stale
                // room from another building remains.
                cbbRoomSearchDS.Items.Clear();
                cbbFloorSearchDS.Text = string.Empty;
                cbbRoomSearchDS.Text = string.Empty;
            }
        }

        /// <summary>
        /// A selection from the list goes through the same path as typing.
        /// </summary>
        private void cbbBuildingNameRNSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbbBuildingNameRNSearch_TextChanged(sender, e);
        }

        /// <summary>
        /// Refills the room-name floor combo with the floors of the chosen building that are
        /// checked in room settings and have at least one room.
        /// </summary>
        private void cbbBuildingNameRNSearch_TextChanged(object sender, EventArgs e)
        {
            if (CMFunction.CheckSearchBuildingContent(cbbBuildingNameRNSearch, ref _intBuildingIndex) != 0)
            {
                return;
            }
            cbbFloorRNSearch.Items.Clear();

            for (int i = 0; i < lstRoomNameSettingModel[_intBuildingIndex].Count; i++)
            {
                // Floors beyond the room-setting list's length are skipped, so index i is used
                // there only when it exists.
                if (lstRoomSettingModel[_intBuildingIndex].Count > i)
                {
                    if (lstRoomSettingModel[_intBuildingIndex][i].BooCheck)
                    {
                        if (lstRoomNameSettingModel[_intBuildingIndex][i].Count > 0)
                        {
                            cbbFloorRNSearch.Items.Add(lstRoomNameSettingModel[_intBuildingIndex][i][0].IntFloor);
                        }
                    }
                }
            }
            if (cbbFloorRNSearch.Items.Count > 0)
            {
                cbbFloorRNSearch.SelectedIndex = 0;
            }
            else
            {
                // With no eligible floor, both the floor and room texts are cleared.
                cbbFloorRNSearch.Text = string.Empty;
                cbbRoomRNSearch.Text = string.Empty;
            }
        }

        /// <summary>
        /// Building and floor are checked again because this handler can fire on its own; each
        /// check sets its shared index through ref.
        /// </summary>
        private void cbbFloorRNSearch_TextChanged(object sender, EventArgs e)
        {
            if (CMFunction.CheckSearchBuildingContent(cbbBuildingNameRNSearch, ref _intBuildingIndex) != 0)
            {
                return;
            }

            if (CMFunction.CheckSearchFloorContent(cbbFloorRNSearch, ref _intFloorIndex) != 0)
            {
                return;
            }

            cbbRoomRNSearch.Items.Clear();
            // Every room of the chosen floor is listed by name, in list order.
            for (int i = 0; i < lstRoomNameSettingModel[_intBuildingIndex][_intFloorIndex].Count; i++)
            {
                cbbRoomRNSearch.Items.Add(lstRoomNameSettingModel[_intBuildingIndex][_intFloorIndex][i].StrRoomName);
            }
            if (cbbRoomRNSearch.Items.Count > 0)
            {
                cbbRoomRNSearch.SelectedIndex = 0;
            }
            else
            {
                cbbRoomRNSearch.Text = string.Empty;
            }
        }

        /// <summary>
        /// Finds the chosen room in the room-name grid, scrolls it into view and selects its row.
        /// Any exception during the search is caught and ignored, so the click simply ends.
        /// </summary>
        private void btnSearchRNS_Click(object sender, EventArgs e)
        {
            try
            {
                // Selection is cleared across all room-name grids before the building, floor and
                // room checks, which can each end the search.
                for (int i = 0; i < lstRoomNameSettingModel.Count; i++)
                {
                    lstRoomNameSettingControl[i].dgvBuildingData.ClearSelection();
                }
                if (CMFunction.CheckSearchBuildingContent(cbbBuildingNameRNSearch, ref _intBuildingIndex) != 0)
                {
                    return;
                }

                if (CMFunction.CheckSearchFloorContent(cbbFloorRNSearch, ref _intFloorIndex) != 0)
                {
                    return;
                }

                // The room check sets _intRoomIndex; the target room is the one whose
                // IntRoomNumber is _intRoomIndex + 1.
                if (CMFunction.CheckSearchRoomContent(cbbRoomRNSearch, ref _intRoomIndex, false) != 0)
                {
                    return;
                }

                // intCount is the room's zero-based position when floors are walked from last to
                // first and rooms in order. Example: floors 0 to 2 with 3 rooms each and target
                // floor 1 room number 2: floor 2 counts 3, floor 1 room 1 makes 4, so intCount is
                // 4.
                int intCount = 0;
                for (int i = lstRoomNameSettingModel[_intBuildingIndex].Count - 1; i >= 0; i--)
                {
                    for (int j = 0; j < lstRoomNameSettingModel[_intBuildingIndex][i].Count; j++)
                    {
                        // Only the first room matching both the floor index and the room number is
                        // used; the method returns right after.
                        if (i == _intFloorIndex && (lstRoomNameSettingModel[_intBuildingIndex][i][j].IntRoomNumber == _intRoomIndex + 1))
                        {
                            if (vScrollBarNameSettingRoom.Visible == true)
                            {
                                // intCount + 1 is the room's 1-based position. The list is redrawn
                                // starting there, so the room lands on Rows[0], which is then
                                // selected.
                                vScrollBarNameSettingRoom.Value = intCount + 1;
                                DisplaylstRoomNameSetting(pgrBarAttached, vScrollBarNameSettingRoom.Value);
                                if (hScrollBarNamSettingRoom.Visible == true)
                                {
                                    hScrollBarNamSettingRoom.Value = _intBuildingIndex;
                                    RePaintNameSettingRoom(hScrollBarNamSettingRoom.Value);
                                }
                                lstRoomNameSettingControl[_intBuildingIndex].dgvBuildingData.ClearSelection();
                                lstRoomNameSettingControl[_intBuildingIndex].dgvBuildingData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                                lstRoomNameSettingControl[_intBuildingIndex].dgvBuildingData.Rows[0].Selected = true;

                            }
                            else
                            {
                                // Without a vertical scroll bar every row is shown, so the room's
                                // row is found directly at index intCount.
                                if (hScrollBarNamSettingRoom.Visible == true)
                                {
                                    hScrollBarNamSettingRoom.Value = _intBuildingIndex;
                                }
                                lstRoomNameSettingControl[_intBuildingIndex].dgvBuildingData.ClearSelection();
                                lstRoomNameSettingControl[_intBuildingIndex].dgvBuildingData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                                lstRoomNameSettingControl[_intBuildingIndex].dgvBuildingData.Rows[intCount].Selected = true;
                            }
                            // Focus moves to the grid so the selected row is visible to the user.
                            lstRoomNameSettingControl[_intBuildingIndex].dgvBuildingData.Focus();
                            return;
                        }
                        intCount++;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Refills the device-search room combo for the chosen building and floor, after both
        /// checks set their shared indexes.
        /// </summary>
        private void cbbFloorSearchDS_TextChanged(object sender, EventArgs e)
        {
            if (CMFunction.CheckSearchBuildingContent(cbbBuildingSearchDS, ref _intBuildingIndex) != 0)
            {
                return;
            }
            if (CMFunction.CheckSearchFloorContent(cbbFloorSearchDS, ref _intFloorIndex) != 0)
            {
                return;
            }
            cbbRoomSearchDS.Items.Clear();

            for (int i = 0; i < lstDeviceSettingModel[_intBuildingIndex][_intFloorIndex].Count; i++)
            {
                // With a single device-setting entry, plain room names are listed; otherwise each
                // item is the building name, "*", then the room name.
                if (lstDeviceSettingModel.Count == 1)
                {
                    cbbRoomSearchDS.Items.Add(lstDeviceSettingModel[_intBuildingIndex][_intFloorIndex][i].StrRoomName);
                }
                else
                {
                    cbbRoomSearchDS.Items.Add(lstDeviceSettingModel[_intBuildingIndex][_intFloorIndex][i].StrBuildingName + "*" + lstDeviceSettingModel[_intBuildingIndex][_intFloorIndex][i].StrRoomName);
                }
            }
            if (cbbRoomSearchDS.Items.Count > 0)
            {
                cbbRoomSearchDS.SelectedIndex = 0;
            }
            else
            {
                cbbRoomSearchDS.Text = string.Empty;
            }
        }
    }
}
