/*
 * Finds a chosen building, floor and room in the room- and device-setting grids, and rebuilds the
 * device-setting grids one window of rows at a time. The two search handlers check the search
 * combo boxes through CMFunction, which leaves the picks in the shared fields _intBuildingIndex,
 * _intFloorIndex and _intRoomIndex. When a vertical scroll bar is shown, they move the scroll bars
 * and redraw from the found row; otherwise they select that row in place.
 * DisplaylstDeviceSettingdgvBuildingData fills each building's grid with a read-only Total row
 * followed by devices of ticked floors, highest floor first. It then gives every building control
 * the height of the tallest grid and, while booCreateDeviceSetting is set, records control
 * geometry into models such as gridViewModel2, which later calls pass to ZoomRowOfGrid.
 */
using ICSharpCode.SharpZipLib.Zip;
using PCtool.Common;
using PCtool.Model;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace PCtool.View
{
	public partial class HomeSettingForm : Form
	{
		/// <summary>
		/// Selects the row for the chosen floor in the chosen building's room-setting grid.
		/// Selections in every building grid are cleared first, so only the found row stays
		/// highlighted.
		/// </summary>
		private void btnSearchRS_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < lstRoomSettingControl.Count; i++)
			{
				lstRoomSettingControl[i].dgvBuildingData.ClearSelection();
			}
			// A nonzero result from either check ends the search with nothing selected. Otherwise
			// the indices used below are the ones the checks left in the shared fields.
			if (CMFunction.CheckSearchBuildingContent(cbbBuildingSearchRS, ref _intBuildingIndex) != 0)
			{
				return;
			}
			if (CMFunction.CheckSearchFloorContent(cbbFloorSearchRS, ref _intFloorIndex) != 0)
			{
				return;
			}
			// Walks the building's floor models from the last index down. It stops at the first
			// one whose IntFloor equals the one-based floor the user picked.
			for (int i = lstRoomSettingModel[_intBuildingIndex].Count - 1; i >= 0; i--)
			{
				if (lstRoomSettingModel[_intBuildingIndex][i].IntFloor == _intFloorIndex + 1)
				{
					if (vScrollBarRoomSetting.Visible)
					{
						// The scroll value counts back from the end of the list. For example, with
						// 10 floor models and a hit at i = 2 it becomes Minimum + 8; after the
						// redraw from that value, the first row of the redrawn grid is selected.
						vScrollBarRoomSetting.Value = vScrollBarRoomSetting.Minimum + lstRoomSettingModel[_intBuildingIndex].Count - i;
						DisplaylstRoomSettingdgvBuildingData(vScrollBarRoomSetting.Value);
						if (hScrollBarRoomSetting.Visible)
						{
							hScrollBarRoomSetting.Value = _intBuildingIndex;
						}
						lstRoomSettingControl[_intBuildingIndex].dgvBuildingData.ClearSelection();
						lstRoomSettingControl[_intBuildingIndex].dgvBuildingData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
						lstRoomSettingControl[_intBuildingIndex].dgvBuildingData.Rows[0].Selected = true;
					}
					else
					{
						if (hScrollBarRoomSetting.Visible)
						{
							hScrollBarRoomSetting.Value = _intBuildingIndex;
						}
						lstRoomSettingControl[_intBuildingIndex].dgvBuildingData.ClearSelection();
						lstRoomSettingControl[_intBuildingIndex].dgvBuildingData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
						// Without scrolling, the grid lists floors from highest to lowest, so the
						// zero-based floor index is mirrored. For example, 10 floors with floor
						// index 2 gives row 7.
						int intRow = lstRoomSettingModel[_intBuildingIndex].Count - _intFloorIndex - 1;
						lstRoomSettingControl[_intBuildingIndex].dgvBuildingData.Rows[intRow].Selected = true;
					}
					lstRoomSettingControl[_intBuildingIndex].dgvBuildingData.Focus();
					// Only the first matching floor is used; the focus call above puts keyboard
					// input on the grid that holds the selection.
					break;
				}
			}
		}

		/// <summary>
		/// Selects the grid row for the chosen building, floor and room in the device-setting view.
		/// The row position is found by counting device rows from the highest floor down, the same
		/// order in which DisplaylstDeviceSettingdgvBuildingData adds them.
		/// </summary>
		private void btnSearchDS_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < lstDeviceSettingControl.Count; i++)
			{
				lstDeviceSettingControl[i].dgvBuildingData.ClearSelection();
			}
			if (CMFunction.CheckSearchBuildingContent(cbbBuildingSearchDS, ref _intBuildingIndex) != 0)
			{
				return;
			}
			if (CMFunction.CheckSearchFloorContent(cbbFloorSearchDS, ref _intFloorIndex) != 0)
			{
				return;
			}
			// The result of the room check is ignored, so the search goes on with whatever room
			// index the check left in _intRoomIndex.
			CMFunction.CheckSearchRoomContent(cbbRoomSearchDS, ref _intRoomIndex, false);
			int intRowCount = 0;
			for (int j = lstDeviceSettingModel[_intBuildingIndex].Count - 1; j >= 0; j--)
			{
				for (int i = 0; i < lstDeviceSettingModel[_intBuildingIndex][j].Count; i++)
				{
					// The floor is matched by its position j in the device model list, but the
					// room is matched by its one-based IntRoomNo.
					if (j == _intFloorIndex && lstDeviceSettingModel[_intBuildingIndex][j][i].IntRoomNo == _intRoomIndex + 1)
					{
						if (vScrollBarDevicesSetting.Visible)
						{
							// The +1 allows for the Total row that every device grid keeps at
							// index 0. For example, with 3 rows on the ticked floor above, the
							// second room of the next floor is found at intRowCount 4, giving a
							// scroll value of 5.
							vScrollBarDevicesSetting.Value = intRowCount + 1;
							if (hScrollBarDevicesSetting.Visible)
							{
								hScrollBarDevicesSetting.Value = _intBuildingIndex;
								RePaintDeviceSetting(hScrollBarDevicesSetting.Value);
							}
							// The horizontal scroll and repaint run before the grids are refilled
							// from the new vertical position, so the refill uses the building that
							// is now shown.
							DisplaylstDeviceSettingdgvBuildingData(pgrBarAttached, vScrollBarDevicesSetting.Value);
							lstDeviceSettingControl[_intBuildingIndex].dgvBuildingData.ClearSelection();
							lstDeviceSettingControl[_intBuildingIndex].dgvBuildingData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
							// After the refill starts at the found device, that device is the
							// first data row, just below Total.
							lstDeviceSettingControl[_intBuildingIndex].dgvBuildingData.Rows[1].Selected = true;
						}
						else
						{
							if (hScrollBarDevicesSetting.Visible)
							{
								hScrollBarDevicesSetting.Value = _intBuildingIndex;
							}
							lstDeviceSettingControl[_intBuildingIndex].dgvBuildingData.ClearSelection();
							lstDeviceSettingControl[_intBuildingIndex].dgvBuildingData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
							// Without scrolling, every counted row stays in the grid, so the
							// position is intRowCount plus one for the Total row.
							lstDeviceSettingControl[_intBuildingIndex].dgvBuildingData.Rows[intRowCount + 1].Selected = true;
						}
						lstDeviceSettingControl[_intBuildingIndex].dgvBuildingData.Focus();
						// This break leaves only the room loop, and the outer loop keeps going. No
						// later floor can match, because the floor test accepts just one value of
						// j.
						break;
					}
					// Every shown row before the hit counts toward its grid position, including rows on
					// other ticked floors.
					if (lstRoomSettingModel[_intBuildingIndex][j].BooCheck)
					{
						intRowCount++;
					}
				}
			}
		}
		/// <summary>
		/// hien thi DeviceSettingControl CommonBuilding
		/// </summary>
		public void DisplaylstDeviceSettingdgvCommonBuildingData()
		{
			// The site-wide summary grid is rebuilt as one row holding the lobby, call-center and
			// IPC counts and the NVR flag.
			this.dgvCommonDeviceSetting.Rows.Clear();
			CMFunction.AddRow(this.dgvCommonDeviceSetting, commonDeviceSettingModel.IntLobbyNumber,
				commonDeviceSettingModel.IntCallCenterNumber, commonDeviceSettingModel.IntIPCNumber, commonDeviceSettingModel.BooNVRNumber);
			this.dgvCommonDeviceSetting.ClearSelection();
			// Each building's summary row comes from lstBuildingDeviceSettingModel at the same
			// index, so that list must be at least as long as lstDeviceSettingModel.
			for (int i = 0; i < lstDeviceSettingModel.Count; i++)
			{
				lstDeviceSettingControl[i].dgvCommonBuildingData.Rows.Clear();
				BuildingDeviceSettingModel buildingDeviceSettingModel = lstBuildingDeviceSettingModel[i];
				CMFunction.AddRow(lstDeviceSettingControl[i].dgvCommonBuildingData, buildingDeviceSettingModel.IntLobbyNumber,
				   buildingDeviceSettingModel.IntCallCenterNumber, buildingDeviceSettingModel.IntIPCNumber, buildingDeviceSettingModel.BooNVRNumber);

				// With a single building, its summary grid is disabled and its cells are painted
				// white.
				if (lstDeviceSettingModel.Count == 1)
				{
					lstDeviceSettingControl[i].dgvCommonBuildingData.Enabled = false;
					for (int j = 0; j < lstDeviceSettingControl[i].dgvCommonBuildingData.ColumnCount; j++)
					{
						lstDeviceSettingControl[i].dgvCommonBuildingData.Rows[0].Cells[j].Style.BackColor = System.Drawing.Color.White;
					}
				}
				lstDeviceSettingControl[i].dgvBuildingData.ClearSelection();
				lstDeviceSettingControl[i].dgvCommonBuildingData.ClearSelection();
				// The summary grid takes the width of the device grid below it, so their columns
				// line up.
				lstDeviceSettingControl[i].dgvCommonBuildingData.Width = lstDeviceSettingControl[i].dgvBuildingData.Width;
			}
			// Records the summary grid's position, size, row height and column widths into
			// gridViewModel1. Rows[0] exists only because AddRow ran in the loop above.
			for (int i = 0; i < lstBuildingSettingModel.Count; i++)
			{
				lstDeviceSettingControl[i].gridViewModel1.FltLocationX = lstDeviceSettingControl[i].dgvCommonBuildingData.Location.X;
				lstDeviceSettingControl[i].gridViewModel1.FltLocationY = lstDeviceSettingControl[i].dgvCommonBuildingData.Location.Y;
				lstDeviceSettingControl[i].gridViewModel1.FltSizeHeight = lstDeviceSettingControl[i].dgvCommonBuildingData.Height;
				lstDeviceSettingControl[i].gridViewModel1.FltSizeWidth = lstDeviceSettingControl[i].dgvCommonBuildingData.Width;
				lstDeviceSettingControl[i].gridViewModel1.FltRowHeight = lstDeviceSettingControl[i].dgvCommonBuildingData.Rows[0].Height;
				lstDeviceSettingControl[i].gridViewModel1.FltRowHeaderWidth = lstDeviceSettingControl[i].dgvCommonBuildingData.RowHeadersWidth;
				for (int j = 0; j < lstDeviceSettingControl[i].gridViewModel1.FltColumnWidth.Count(); j++)
				{
					lstDeviceSettingControl[i].gridViewModel1.FltColumnWidth[j] = lstDeviceSettingControl[i].dgvCommonBuildingData.Columns[j].Width;
				}
			}
		}

		/// <summary>
		/// hien thi DeviceSettingControl
		/// </summary>
		/// <param name="pgrBar">phan tram %</param>
		/// <param name="intStartRow">row moi bat dau hien thi</param>
		public void DisplaylstDeviceSettingdgvBuildingData(ProgressBar pgrBar, int intStartRow)
		{
			int intRowCount = 0;
			int intRowsLen, intRowStart, intRowEnd, intRowNumber;
			// Holds monitor and door totals per building, used for the Total row.
			int[] lsttemCountDevice = new int[lstDeviceSettingModel.Count];
			int[] lsttemCountDoor = new int[lstDeviceSettingModel.Count];
			pnlDeviceSetting.SuspendLayout();
			// intAllRow ends up as the number of added rows per progress-bar step. For example,
			// 600 devices over all buildings gives 600 / 30 = 20. With fewer than 30 devices it
			// becomes 0, so every added row advances the bar.
			int intAllRow = 30;//kieu khoi tao ngau nhien nhung phai != 0
			int intCountLength = 0;
			for (int a = 0; a < lstDeviceSettingModel.Count; a++)
			{
				for (int i = lstDeviceSettingModel[a].Count - 1; i >= 0; i--)
				{
					for (int j = 0; j < lstDeviceSettingModel[a][i].Count; j++)
					{
						intCountLength += 1;
					}
				}
			}
			// intCountLength is reused afterwards as the count of rows added since the last
			// progress step.
			intAllRow = intCountLength / intAllRow;
			intCountLength = 0;
			try
			{
				for (int a = 0; a < lstDeviceSettingModel.Count; a++)
				{
					intRowEnd = -1;
					intRowStart = -1;
					// The current cell is saved only if this grid has focus. Despite their names,
					// intRowEnd holds its row index and intRowStart its column index; -1 means
					// there is nothing to restore.
					if (lstDeviceSettingControl[a].dgvBuildingData.CurrentCell != null && lstDeviceSettingControl[a].dgvBuildingData.Focused)
					{
						intRowEnd = lstDeviceSettingControl[a].dgvBuildingData.CurrentCell.RowIndex;
						intRowStart = lstDeviceSettingControl[a].dgvBuildingData.CurrentCell.ColumnIndex;
					}
					intRowsLen = intStartRow;
					intRowNumber = 0;
					lsttemCountDevice[a] = 0;
					lsttemCountDoor[a] = 0;
					lstDeviceSettingControl[a].dgvBuildingData.Rows.Clear();
					// Row 0 is the Total row. Its door cell is replaced by a text cell so it can
					// show a door count instead of a check flag.
					CMFunction.AddRow(lstDeviceSettingControl[a].dgvBuildingData, "Total: ", string.Empty, lsttemCountDevice[a], false);
					CMFunction.ReplaceCell(lstDeviceSettingControl[a].dgvBuildingData, 3, 0, new DataGridViewTextBoxCell());
					lstDeviceSettingControl[a].dgvBuildingData[3, 0].Value = lsttemCountDoor[a];
					lstDeviceSettingControl[a].dgvBuildingData.Rows[0].ReadOnly = true;
					intRowCount = 0;
					// intRowCount counts every device of the building, on ticked and unticked
					// floors alike.
					for (int i = lstDeviceSettingModel[a].Count - 1; i >= 0; i--)
					{
						for (int j = 0; j < lstDeviceSettingModel[a][i].Count; j++)
						{
							intRowCount++;
						}
					}
					//if intRowCount - intRowsLen >200 => dat int = 200(so dong la 200 )
					for (int i = lstDeviceSettingModel[a].Count - 1; i >= 0; i--)
					{
						// The window holds at most 200 rows, or fewer when the remaining devices
						// after intStartRow are fewer. An empty floor keeps the value 200.
						intRowsLen = 200;
						if (lstDeviceSettingModel[a][i].Count != 0 && intRowCount - intStartRow < intRowsLen)
						{
							intRowsLen = intRowCount - intStartRow;
						}
						if (lstRoomSettingModel[a][i].BooCheck)
						{
							for (int j = 0; j < lstDeviceSettingModel[a][i].Count; j++)
							{
								// Devices on ticked floors are numbered from 1 in display order,
								// and those numbered below intStartRow are skipped. For example,
								// intStartRow 5 with 300 devices adds devices 5 through 205 before
								// the limit test breaks.
								intRowNumber += 1;
								if (intRowNumber < intStartRow)
								{
									continue;
								}
								DeviceSettingModel deviceSettingModel = lstDeviceSettingModel[a][i][j];
								string strRoomResult = null;
								if (lstDeviceSettingModel.Count == 1)
								{
									strRoomResult = deviceSettingModel.StrRoomName;
								}
								else
								{
									// With more than one building, the room label is prefixed with
									// the building name and "*".
									strRoomResult = deviceSettingModel.StrBuildingName + "*" + deviceSettingModel.StrRoomName;
								}
								CMFunction.AddRow(lstDeviceSettingControl[a].dgvBuildingData, deviceSettingModel.IntFloorNumber,
									   strRoomResult, deviceSettingModel.IntMonitor, ((deviceSettingModel.IntDoor == 1) ? true : false));
								intCountLength += 1;
								if (intCountLength >= intAllRow)
								{
									// The progress bar is capped at 100, so extra steps leave it
									// full.
									if (pgrBar.Value < 100)
									{
										pgrBar.Value += 1;
									}
									intCountLength = 0;
								}
								if (intRowNumber >= intRowsLen + intStartRow)
								{
									break;
								}

							}
						}
						if (intRowNumber > intRowsLen + intStartRow)
						{
							break;
						}
					}
					// The totals cover every device on ticked floors, not just the rows in the
					// current window.
					for (int i = lstDeviceSettingModel[a].Count - 1; i >= 0; i--)
					{
						if (lstRoomSettingModel[a][i].BooCheck)
						{
							for (int j = 0; j < lstDeviceSettingModel[a][i].Count; j++)
							{
								DeviceSettingModel deviceSettingModel = lstDeviceSettingModel[a][i][j];
								lsttemCountDevice[a] += deviceSettingModel.IntMonitor;
								lsttemCountDoor[a] += deviceSettingModel.IntDoor;
							}
						}
					}
					// If the window added no device rows, the grid still gets one. The top-down
					// scan leaves intIdxLocation at one past the lowest-index floor that has
					// devices, and that floor's last device is added.
					if (lstDeviceSettingControl[a].dgvBuildingData.RowCount <= 1)
					{
						int intIdxLocation = 0;
						for (int i = lstDeviceSettingModel[a].Count - 1; i >= 0; i--)
						{
							intIdxLocation = lstDeviceSettingModel[a][i].Count > 0 ? i+1 : intIdxLocation;

						}
						if (intIdxLocation > 0)
						{
							int intCount = lstDeviceSettingModel[a][intIdxLocation - 1].Count;
							if (intCount > 0)
							{
								DeviceSettingModel deviceSettingModel = lstDeviceSettingModel[a][intIdxLocation - 1][intCount - 1];
								string strRoomResult = null;
								if (lstDeviceSettingModel.Count == 1)
								{
									strRoomResult = deviceSettingModel.StrRoomName;
								}
								else
								{
									strRoomResult = deviceSettingModel.StrBuildingName + "*" + deviceSettingModel.StrRoomName;
								}
								CMFunction.AddRow(lstDeviceSettingControl[a].dgvBuildingData, deviceSettingModel.IntFloorNumber,
										strRoomResult, deviceSettingModel.IntMonitor, ((deviceSettingModel.IntDoor == 1) ? true : false));
							}
						}

					}

					// The Total row is filled only after all device rows are added, because the
					// totals are summed separately above.
					lstDeviceSettingControl[a].dgvBuildingData.Rows[0].Cells[2].Value = lsttemCountDevice[a];
					lstDeviceSettingControl[a].dgvBuildingData.Rows[0].Cells[3].Value = lsttemCountDoor[a];
					lstDeviceSettingControl[a].dgvBuildingData.Rows[0].Cells[2].Style.BackColor = System.Drawing.Color.White;
					lstDeviceSettingControl[a].dgvBuildingData.Rows[0].Cells[3].Style.BackColor = System.Drawing.Color.White;
					lstDeviceSettingControl[a].dgvBuildingData.Rows[0].Cells[0].Style.ForeColor = System.Drawing.Color.Blue;
					lstDeviceSettingControl[a].dgvBuildingData.Rows[0].Cells[2].Style.ForeColor = System.Drawing.Color.Blue;
					lstDeviceSettingControl[a].dgvBuildingData.Rows[0].Cells[3].Style.ForeColor = System.Drawing.Color.Blue;

					// Outside the creation pass, the grid is rescaled by ZoomRowOfGrid from the
					// geometry recorded in gridViewModel2 during that pass.
					if (!booCreateDeviceSetting)
					{
						CMFunction.ZoomRowOfGrid(lstDeviceSettingControl[a].dgvBuildingData, lstDeviceSettingControl[a].gridViewModel2);
					}
					lstDeviceSettingControl[a].dgvBuildingData.ClearSelection();
					if (intRowEnd != -1 && intRowStart != -1)
					{
						try
						{
							// A saved row of 0 (the Total row) is restored as it is. Any other
							// saved row comes back one row higher, or as the last row when that
							// position no longer exists. Failures while setting the cell are
							// ignored.
							if (intRowEnd == 0)
							{
								lstDeviceSettingControl[a].dgvBuildingData.CurrentCell = lstDeviceSettingControl[a].dgvBuildingData.Rows[intRowEnd].Cells[intRowStart];
							}

							else
							{
								if (intRowEnd - 1 >= lstDeviceSettingControl[a].dgvBuildingData.Rows.Count)
								{
									lstDeviceSettingControl[a].dgvBuildingData.CurrentCell = lstDeviceSettingControl[a].dgvBuildingData.Rows[lstDeviceSettingControl[a].dgvBuildingData.Rows.Count - 1].Cells[intRowStart];
								}
								else
								{
									lstDeviceSettingControl[a].dgvBuildingData.CurrentCell = lstDeviceSettingControl[a].dgvBuildingData.Rows[intRowEnd - 1].Cells[intRowStart];
								}
							}
						}
						catch
						{

						}
					}
				}
				int[] lstintCountRow = new int[lstDeviceSettingModel.Count];
				int maxRow = 0;
				// maxRow is the largest row count of any building grid, Total row included.
				for (int a = 0; a < lstDeviceSettingModel.Count; a++)
				{
					lstintCountRow[a] = lstDeviceSettingControl[a].dgvBuildingData.Rows.Count;
					maxRow = maxRow > lstintCountRow[a] ? maxRow : lstintCountRow[a];
				}
				for (int i = 0; i < lstDeviceSettingModel.Count; i++)
				{
					// Each call widens the group box by fScale times its current width.
					lstDeviceSettingControl[i].grbBuildingName.Width = lstDeviceSettingControl[i].grbBuildingName.Width + (int)(lstDeviceSettingControl[i].grbBuildingName.Width * fScale);
					// Every building grid gets the same height, from at least 7 rows. For example,
					// maxRow 4, row height 22 and RowHeadersWidth 41 give 7 * 22 + 41 + 20 = 215.
					lstDeviceSettingControl[i].dgvBuildingData.Height = ((maxRow < 7 ? 7 : maxRow) * lstDeviceSettingControl[i].dgvBuildingData.Rows[0].Height) + lstDeviceSettingControl[i].dgvBuildingData.RowHeadersWidth + 20;
					lstDeviceSettingControl[i].grbBuildingName.Height = lstDeviceSettingControl[i].dgvBuildingData.Location.Y + lstDeviceSettingControl[i].dgvBuildingData.Height + 10;
					lstDeviceSettingControl[i].Height = lstDeviceSettingControl[i].grbBuildingName.Location.Y + lstDeviceSettingControl[i].grbBuildingName.Height + 20;
				}
				// The panel width holds every building control, 30 px apart as RePaintDeviceSetting
				// lays them out, whichever building is shown first. With one building it is just
				// the first control's width plus 5.
				pnlDeviceSetting.Height = lstDeviceSettingControl[0].Height + 55;
				pnlDeviceSetting.Width = lstDeviceSettingControl[0].Width + (lstDeviceSettingModel.Count - 1) *
					(lstDeviceSettingModel.Count > 1 ? lstDeviceSettingControl[1].Width + 30 : 0) + 5;
				// The creation pass refills the building search list, sets up the scroll bars and
				// records the baseline geometry of every control.
				if (booCreateDeviceSetting)
				{
					cbbBuildingSearchDS.Items.Clear();
					foreach (BuildingSettingModel buildingSettingModel in lstBuildingSettingModel)
					{
						cbbBuildingSearchDS.Items.Add(buildingSettingModel.StrBuildingName);
					}
					if (cbbBuildingSearchDS.Items.Count > 0)
					{ }
					else
					{
						cbbBuildingSearchDS.Text = string.Empty;
					}
					// The first building is preselected; an exception here would be absorbed by
					// the catch below.
					cbbBuildingSearchDS.SelectedIndex = 0;
					List<int> lstRowCount = new List<int>();

					for (int i = 0; i < lstDeviceSettingModel.Count; i++)
					{
						int rowCount = 0;
						for (int j = 0; j < lstDeviceSettingModel[i].Count; j++)
						{
							rowCount += lstDeviceSettingModel[i][j].Count;
						}
						lstRowCount.Add(rowCount);
					}
					int iMax = 0;
					for (int i = 0; i < lstRowCount.Count; i++)
					{
						if (lstRowCount[i] > iMax)
						{
							iMax = lstRowCount[i];
						}
					}
					// The vertical range is the largest device count of any building, counting
					// unticked floors, plus 10.
					vScrollBarDevicesSetting.Maximum = iMax + 10;
					vScrollBarDevicesSetting.Value = 0;
					hScrollBarDevicesSetting.Value = 0;
					// These loops index the controls by lstBuildingSettingModel.Count, so each
					// control list must hold at least that many entries.
					for (int i = 0; i < lstBuildingSettingModel.Count; i++)
					{
						lstDeviceSettingControl[i].controlModel.FltLocationX = lstDeviceSettingControl[i].Location.X;
						lstDeviceSettingControl[i].controlModel.FltLocationY = lstDeviceSettingControl[i].Location.Y;
						lstDeviceSettingControl[i].controlModel.FltSizeHeight = lstDeviceSettingControl[i].Height;
						lstDeviceSettingControl[i].controlModel.FltSizeWidth = lstDeviceSettingControl[i].Width;

						lstDeviceSettingControl[i].groupBoxModel.FltLocationX = lstDeviceSettingControl[i].grbBuildingName.Location.X;
						lstDeviceSettingControl[i].groupBoxModel.FltLocationY = lstDeviceSettingControl[i].grbBuildingName.Location.Y;
						lstDeviceSettingControl[i].groupBoxModel.FltSizeHeight = lstDeviceSettingControl[i].grbBuildingName.Height;
						lstDeviceSettingControl[i].groupBoxModel.FltSizeWidth = lstDeviceSettingControl[i].grbBuildingName.Width;

						lstDeviceSettingControl[i].gridViewModel2.FltLocationX = lstDeviceSettingControl[i].dgvBuildingData.Location.X;
						lstDeviceSettingControl[i].gridViewModel2.FltLocationY = lstDeviceSettingControl[i].dgvBuildingData.Location.Y;
						lstDeviceSettingControl[i].gridViewModel2.FltSizeHeight = lstDeviceSettingControl[i].dgvBuildingData.Height;
						lstDeviceSettingControl[i].gridViewModel2.FltSizeWidth = lstDeviceSettingControl[i].dgvBuildingData.Width;
						lstDeviceSettingControl[i].gridViewModel2.FltRowHeight = lstDeviceSettingControl[i].dgvBuildingData.Rows[0].Height;
						lstDeviceSettingControl[i].gridViewModel2.FltRowHeaderWidth = lstDeviceSettingControl[i].dgvBuildingData.RowHeadersWidth;
						for (int j = 0; j < lstDeviceSettingControl[i].gridViewModel2.FltColumnWidth.Count(); j++)
						{
							lstDeviceSettingControl[i].gridViewModel2.FltColumnWidth[j] = lstDeviceSettingControl[i].dgvBuildingData.Columns[j].Width;
						}
						lstDeviceSettingControl[i].checkBoxModel.FltLocationX = lstDeviceSettingControl[i].checkBoxDoorAll.Location.X;
						lstDeviceSettingControl[i].checkBoxModel.FltLocationY = lstDeviceSettingControl[i].checkBoxDoorAll.Location.Y;
						lstDeviceSettingControl[i].checkBoxModel.FltSizeHeight = lstDeviceSettingControl[i].checkBoxDoorAll.Height;
						lstDeviceSettingControl[i].checkBoxModel.FltSizeWidth = lstDeviceSettingControl[i].checkBoxDoorAll.Width;

						lstDeviceSettingTitleControl[i].controlModel.FltLocationX = lstDeviceSettingTitleControl[i].Location.X;
						lstDeviceSettingTitleControl[i].controlModel.FltLocationY = lstDeviceSettingTitleControl[i].Location.Y;
						lstDeviceSettingTitleControl[i].controlModel.FltSizeHeight = lstDeviceSettingTitleControl[i].Height;
						lstDeviceSettingTitleControl[i].controlModel.FltSizeWidth = lstDeviceSettingTitleControl[i].Width;

						lstDeviceSettingTitleControl[i].labelModel.FltLocationX = lstDeviceSettingTitleControl[i].label1.Location.X;
						lstDeviceSettingTitleControl[i].labelModel.FltLocationY = lstDeviceSettingTitleControl[i].label1.Location.Y;

						lstDeviceSettingTitleControl[i].groupBoxModel.FltLocationX = lstDeviceSettingTitleControl[i].Location.X;
						lstDeviceSettingTitleControl[i].groupBoxModel.FltLocationY = lstDeviceSettingTitleControl[i].Location.Y;
						lstDeviceSettingTitleControl[i].groupBoxModel.FltSizeHeight = lstDeviceSettingTitleControl[i].grbBuildingName.Height;
						lstDeviceSettingTitleControl[i].groupBoxModel.FltSizeWidth = lstDeviceSettingTitleControl[i].grbBuildingName.Width;
					}
				}
			}
			catch (Exception)
			{ }
			// ResumeLayout sits outside the try, so the panel's layout is resumed even when the
			// catch has absorbed an exception.
			pnlDeviceSetting.ResumeLayout(true);
		}
	}
}
