using System.Collections.Generic;
using System.Windows.Forms;
using System;
using System.Linq;
using PCtool.Model;
using PCtool.Common;
using PCtool.Present;
using System.Drawing;


namespace PCtool.View
{
    public partial class HomeSettingForm : Form
    {
        /// <summary>
        /// Reacts to any cell edit in a building's alarm grid. It finds the owning
        /// SensorSettingControl, reads the alarm number, and for rows 3–5 keeps the delay/reset
        /// cell in line with the timing column. It copies the sensor type into the matching ARM
        /// grid header, then packs the whole row into an AlarmSettingModel and forwards it to two
        /// presenters keyed by building id and alarm number.
        /// </summary>
        private void dgvBuildingDataOfSensorSettingControl_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // When building number changed auto create please ignore this method.
            if (booCreateSensorSetting) return;

            // initialize parent control object
            DataGridView dgvBSAS = sender as DataGridView;
            // Each parent is checked before the next hop, so a grid that is not nested two levels
            // inside a control simply ends the handler without error.
            if (dgvBSAS == null) return;
            if (dgvBSAS.Parent == null) return;
            if (dgvBSAS.Parent.Parent == null) return;

            // The grid sits in a container inside SensorSettingControl, hence Parent.Parent; any
            // other owner type makes the cast null and the edit is dropped.
            SensorSettingControl sensorSettingControl = dgvBSAS.Parent.Parent as SensorSettingControl;
            if (sensorSettingControl == null) return;

            int index = 0;
            // IntBuildingId is passed unchanged to both presenters as the building key.
            int buildingIndex = sensorSettingControl.IntBuildingId;

            // negative row index is invalid
            if (e.RowIndex < 0) return;

            int rowIndex = e.RowIndex;

            // get alarm number
            try
            {
                // Column 0 holds the alarm number; an empty or non-numeric cell makes Parse or
                // ToString throw, and index falls back to 0, which is then forwarded as the alarm
                // number.
                index = int.Parse(dgvBSAS.Rows[rowIndex].Cells[0].Value.ToString());
            }
            catch (System.Exception)
            {
                index = 0;
            }
            // columnIndex is only used to detect edits to the timing column (3), whose neighbour
            // at columnIndex + 1 is the delay/reset column (4).
            int columnIndex = e.ColumnIndex;

            // only Alarm 4, 5, 6 change the delay/reset combobox value
            if (2 < rowIndex && rowIndex < 6)
            {
                // when alarm number and alram type is change, the combobox datasource will change
                if (columnIndex == 3)
                {
                    // Column 4 of the same row is the delay/reset combobox cell; its item list is
                    // changed per cell, so other rows keep their own lists.
                    DataGridViewComboBoxCell dgvAlarmSettingCombobox = dgvBSAS.Rows[rowIndex].Cells[columnIndex + 1] as DataGridViewComboBoxCell;
                    // alarm type delay alarm is delay options
                    if(dgvBSAS.Rows[rowIndex].Cells[columnIndex].Value.ToString() != "Delay Alarm")
                    {

                        if (dgvAlarmSettingCombobox.Items.IndexOf("0s/0s") == -1)
                        {
                            dgvAlarmSettingCombobox.Items.Add("0s/0s");
                        }
                        // This assignment raises CellValueChanged again for column 4; that nested
                        // call skips this block (it only runs for column 3) and just forwards the
                        // row once more.
                        dgvBSAS.Rows[rowIndex].Cells[4].Value = "0s/0s";

                        dgvBSAS.Rows[rowIndex].Cells[4].ReadOnly = true;
                        // White marks the cell as not editable, matching the read-only flag set
                        // just above.
                        dgvBSAS.Rows[rowIndex].Cells[4].Style.BackColor = Color.White;
                    }
                    else
                    {
                        // For "Delay Alarm" the cell becomes editable and is shown in the edit
                        // colour used throughout these grids.
                        dgvBSAS.Rows[rowIndex].Cells[4].ReadOnly = false;
                        dgvBSAS.Rows[rowIndex].Cells[4].Style.BackColor = CMConstant.GREEN_EDIT_COLOR;

                        // 0s/0s is removed so it cannot be chosen as a real delay, and the cell is
                        // moved to the first remaining option. For example, switching Alarm 5 from
                        // "Off" to "Delay Alarm" replaces 0s/0s with the first item of its list.
                        if (dgvAlarmSettingCombobox.Items.IndexOf("0s/0s") != -1)
                        {
                            dgvAlarmSettingCombobox.Items.Remove("0s/0s");
                        }
                        // As with the 0s/0s assignment, this raises a nested CellValueChanged for
                        // column 4.
                        dgvAlarmSettingCombobox.Value = dgvAlarmSettingCombobox.Items[0];
                    }

                }
            }
            

            // select sensor type alarm column's cell
            string alarmSensor = string.Empty;

            // Column 1 is the sensor type. Rows 3, 4 and 5 (Alarm 4–6) are mirrored into ARM grid
            // column headers 4, 5 and 6. For example, choosing "IR" in row 4 makes dgvARMSetting
            // column 5 read "IR", and a null value restores "Alarm5".
            if (dgvBSAS.Rows[rowIndex].Cells[1] != null)
            {
                alarmSensor = string.Empty;
                // display the alarm sensor as result column's header in armsetting gridview
                if (rowIndex == 3)
                {
                    if (dgvBSAS.Rows[rowIndex].Cells[1].Value != null)
                    {
                        alarmSensor = dgvBSAS.Rows[rowIndex].Cells[1].Value.ToString();
                        sensorSettingControl.dgvARMSetting.Columns[4].HeaderText = alarmSensor;
                    }
                    else
                    {
                        sensorSettingControl.dgvARMSetting.Columns[4].HeaderText = "Alarm4";
                    }

                }
                else if (rowIndex == 4)
                {
                    if (dgvBSAS.Rows[rowIndex].Cells[1].Value != null)
                    {
                        alarmSensor = dgvBSAS.Rows[rowIndex].Cells[1].Value.ToString();
                        sensorSettingControl.dgvARMSetting.Columns[5].HeaderText = alarmSensor;
                    }
                    else
                    {
                        sensorSettingControl.dgvARMSetting.Columns[5].HeaderText = "Alarm5";
                    }
                }
                else if (rowIndex == 5)
                {
                    if (dgvBSAS.Rows[rowIndex].Cells[1].Value != null)
                    {
                        alarmSensor = dgvBSAS.Rows[rowIndex].Cells[1].Value.ToString();
                        sensorSettingControl.dgvARMSetting.Columns[6].HeaderText = alarmSensor;
                    }
                    else
                    {
                        sensorSettingControl.dgvARMSetting.Columns[6].HeaderText = "Alarm6";
                    }
                }
                else
                {
                    // Rows outside 3–5 still contribute their sensor type to the model, but touch
                    // no ARM header.
                    if (dgvBSAS.Rows[rowIndex].Cells[1].Value != null)
                    {
                        alarmSensor = dgvBSAS.Rows[rowIndex].Cells[1].Value.ToString();
                    }
                }                
            }
            else
            {
                alarmSensor = string.Empty;
            }

            // select alarm type column's cell
            string alarmType;
            // Columns 2, 3 and 4 are read the same way: a missing cell or null value becomes an
            // empty string, so the model never carries null strings.
            if (dgvBSAS.Rows[rowIndex].Cells[2] != null && dgvBSAS.Rows[rowIndex].Cells[2].Value != null)
            {
                alarmType = dgvBSAS.Rows[rowIndex].Cells[2].Value.ToString();                
            }
            else
            {
                alarmType = string.Empty;
            }

            // select alarm timing column's cell
            string alarmTiming;
            if (dgvBSAS.Rows[rowIndex].Cells[3] != null && dgvBSAS.Rows[rowIndex].Cells[3].Value != null)
            {
                alarmTiming = dgvBSAS.Rows[rowIndex].Cells[3].Value.ToString();
            }
            else
            {
                alarmTiming = string.Empty;
            }

            // select alarm delay reset column's cell
            string alarmDelayReset;
            if (dgvBSAS.Rows[rowIndex].Cells[4] != null && dgvBSAS.Rows[rowIndex].Cells[4].Value != null)
            {
                alarmDelayReset = dgvBSAS.Rows[rowIndex].Cells[4].Value.ToString();
            }
            else
            {
                alarmDelayReset = string.Empty;
            }

            // The model holds the entire row, not only the edited cell, so the presenters always
            // receive a complete alarm record whichever column changed.
            AlarmSettingModel alarmSettingModel = new AlarmSettingModel
                                                             {
                                                                 IntAlarmNum = index,
                                                                 StrTypeSensor = alarmSensor,
                                                                 StrType = alarmType,
                                                                 StrAlarmTiming = alarmTiming,
                                                                 StrDelay = alarmDelayReset
                                                             };

            // Only the alarm presenter is checked before use; when it is absent, the write flag
            // below stays untouched and nothing is forwarded.
            if (preAlarmDataPresent == null) return;

            // Marks the sensor alarm CSV for rewriting; it is raised before forwarding, on every
            // accepted edit.
            booWriteCSVSensorAlarmSetting = true;

            preAlarmDataPresent.dgvBuildingDataOfSensorSettingControl_CellValueChanged(buildingIndex,
                                                       index,
                                                       alarmSettingModel);

            // The detail-device presenter gets the same building id, alarm number and model, so
            // both keep the same alarm data.
            preDetailDeviceDataPresent.dgvAlarmSettingOfSensorSettingControl_CellValueChanged(buildingIndex,
                                                       index,
                                                       alarmSettingModel);
        }

        /// <summary>
        /// Display the info about the AlarmSetting in computer.
        /// </summary>
        public void DisplaylstAlarmSetting()
        {
            // Renders each building's alarm models into the matching SensorSettingControl by list
            // position. lstSensorSettingControl must therefore have at least as many entries as
            // lstAlarmSettingModel.
            int index = 0;
            for (; index < lstAlarmSettingModel.Count; index++)
            {
                // remove all rows in datagridview
                lstSensorSettingControl[index].dgvBuildingData.Rows.Clear();

                // The choice lists are set on the columns before any rows are added, so each new
                // row's combobox cells start with them. Column 1 is sensor type, column 3 is
                // timing and column 4 is the delay options produced by CMFunction.
                DataGridViewComboBoxColumn typeDataSource = lstSensorSettingControl[index].dgvBuildingData.Columns[1] as DataGridViewComboBoxColumn;
                typeDataSource.Items.Add(string.Empty);
                typeDataSource.Items.Add("Gas Sensor");
                typeDataSource.Items.Add("IR");
                typeDataSource.Items.Add("Sensor");
                typeDataSource.Items.Add("Door Sensor");
                typeDataSource.Items.Add("Stolen Alarm");
                typeDataSource.Items.Add("Perimeter");
                typeDataSource.Items.Add("Water Leak");

                DataGridViewComboBoxColumn delayDataSource = lstSensorSettingControl[index].dgvBuildingData.Columns[3] as DataGridViewComboBoxColumn;
                delayDataSource.Items.Add("No-Delay Alarm");
                delayDataSource.Items.Add("Delay Alarm");
                delayDataSource.Items.Add("Off(Once)");
                delayDataSource.Items.Add("Off");

                DataGridViewComboBoxColumn delayResDataSource = lstSensorSettingControl[index].dgvBuildingData.Columns[4] as DataGridViewComboBoxColumn;
                delayResDataSource.Items.AddRange(CMFunction.CreateAlarmSettingDelayOptions().ToArray());

                int index1 = 0;
                for (; index1 < lstAlarmSettingModel[index].Count; index1++)
                {
                    // display the info sorted by alarm number in every gridview
                    AlarmSettingModel alarmSettingModel = lstAlarmSettingModel[index][index1];

                    // One grid row per model, in list order, so the row position index1 is what
                    // the Alarm 4–6 rules below test, not IntAlarmNum.
                    CMFunction.AddRow(lstSensorSettingControl[index].dgvBuildingData, new object[]{                             
                                                                     alarmSettingModel.IntAlarmNum,
                                                                     alarmSettingModel.StrTypeSensor,
                                                                     alarmSettingModel.StrType,
                                                                     alarmSettingModel.StrAlarmTiming,
                                                                     alarmSettingModel.StrDelay,
                                                                       });

                    // Same rule as in the edit handler: any timing other than "Delay Alarm" locks
                    // the delay cell. "Delay Alarm" unlocks it, colours it and removes 0s/0s from
                    // that cell's own list.
                    if (alarmSettingModel.StrAlarmTiming != "Delay Alarm")
                    {
                        lstSensorSettingControl[index].dgvBuildingData[4, index1].ReadOnly = true;
                    }
                    else
                    {
                        lstSensorSettingControl[index].dgvBuildingData[4, index1].ReadOnly = false;
                        lstSensorSettingControl[index].dgvBuildingData[4, index1].Style.BackColor = CMConstant.GREEN_EDIT_COLOR;

                        DataGridViewComboBoxCell dgvAlarmSettingCombobox = lstSensorSettingControl[index].dgvBuildingData[4, index1] as DataGridViewComboBoxCell;
                        if (dgvAlarmSettingCombobox.Items.IndexOf("0s/0s") != -1)
                        {
                            dgvAlarmSettingCombobox.Items.Remove("0s/0s");
                        }
                    }

                    // only alarm4, 5, 6 are editable
                    // the other rows are read only
                    if (3 <= index1 && index1 <= 5)
                    {
                        lstSensorSettingControl[index].dgvBuildingData.Rows[index1].Cells[1].Style.BackColor = CMConstant.GREEN_EDIT_COLOR;
                    }
                    else
                    {
                        CMFunction.ReplaceCell(lstSensorSettingControl[index].dgvBuildingData, 1, index1, new DataGridViewTextBoxCell());
                        lstSensorSettingControl[index].dgvBuildingData[1, index1].ReadOnly = true;

                        lstSensorSettingControl[index].dgvBuildingData[3, index1].ReadOnly = true;
                        lstSensorSettingControl[index].dgvBuildingData[3, index1].Style.BackColor = Color.White;
                    }
                    // The sensor type is written again after the possible replacement, so column 1
                    // shows the model's text whichever cell type the row now has. Like every Value
                    // assignment here, it reaches the edit handler, which ignores it only while
                    // booCreateSensorSetting is true.
                    lstSensorSettingControl[index].dgvBuildingData.Rows[index1].Cells[1].Value = alarmSettingModel.StrTypeSensor;
                }

                // unselect cells
                lstSensorSettingControl[index].dgvBuildingData.ClearSelection();
            }

            // Only on a generation pass: refill the building search list, then record the layout
            // of label1 and dgvBuildingData into slot 0 of each control's label and grid models.
            if (booCreateSensorSetting)
            {
                // fill in building index list
                cbbBuildingSearchSS.Items.Clear();
                // One entry per building, in the same order as lstBuildingSettingModel.
                foreach (BuildingSettingModel buildingSettingModel in lstBuildingSettingModel)
                {
                    cbbBuildingSearchSS.Items.Add(buildingSettingModel.StrBuildingName);
                }

                if (cbbBuildingSearchSS.Items.Count > 0)
                {
                }
                else
                {
                    // With no buildings, the combobox text is blanked as well, since clearing
                    // Items alone leaves the old text.
                    cbbBuildingSearchSS.Text = string.Empty;
                }

                // select the first element of the building searching combobox
                cbbBuildingSearchSS.SelectedIndex = 0;

                index = 0;
                for (; index < lstAlarmSettingModel.Count; index++)
                {
                    // fill in the first SensorSettingControl model in every building
                    lstSensorSettingControl[index].labelModels[0].FltLocationX = lstSensorSettingControl[index].label1.Location.X;
                    // Label position is stored as the float location fields of labelModels[0].
                    lstSensorSettingControl[index].labelModels[0].FltLocationY = lstSensorSettingControl[index].label1.Location.Y;
                    
                    // information in sensor setting gridview 
                    lstSensorSettingControl[index].gridViewModels[0].FltLocationX = lstSensorSettingControl[index].dgvBuildingData.Location.X;
                    lstSensorSettingControl[index].gridViewModels[0].FltLocationY = lstSensorSettingControl[index].dgvBuildingData.Location.Y;
                    lstSensorSettingControl[index].gridViewModels[0].FltSizeHeight = lstSensorSettingControl[index].dgvBuildingData.Height;
                    lstSensorSettingControl[index].gridViewModels[0].FltSizeWidth = lstSensorSettingControl[index].dgvBuildingData.Width;
                    // The row height is taken from row 0, so this relies on the grid having at
                    // least one row after the fill above.
                    lstSensorSettingControl[index].gridViewModels[0].FltRowHeight = lstSensorSettingControl[index].dgvBuildingData.Rows[0].Height;
                    lstSensorSettingControl[index].gridViewModels[0].FltRowHeaderWidth = lstSensorSettingControl[index].dgvBuildingData.RowHeadersWidth;

                    int index1 = 0;

                    // The length of FltColumnWidth decides how many column widths are copied. Each
                    // entry takes the width of the grid column with the same index.
                    for (; index1 < lstSensorSettingControl[index].gridViewModels[0].FltColumnWidth.Count(); index1++)
                    {
                        lstSensorSettingControl[index].gridViewModels[0].FltColumnWidth[index1] = lstSensorSettingControl[index].dgvBuildingData.Columns[index1].Width;
                    }
                }
            }
        }

        /// <summary>
        /// Display the info about the ARMSetting in computer.
        /// </summary>
        public void DisplaylstARMSetting()
        {
            // Holds the text of column 1 in the alarm grid row being read; it becomes an ARM
            // column header.
            string alarmSensor;

            int index = 0;
            // Works per building by list position, like the alarm display. It reads rows 3–5 of
            // dgvBuildingData, which therefore must already hold at least six rows.
            for (; index < lstARMSettingModel.Count; index++)
            {
                // set the alarm4,5,6 column headers from the alarm setting gridview
                int index2 = 3;
                // Row 3 maps to header 4, row 4 to header 5 and row 5 to header 6. An empty sensor
                // type restores the default "AlarmN" text, and a null value leaves the header as
                // it was.
                for (index2 = 3; index2 < 6; index2++)
                {
                    if (lstSensorSettingControl[index].dgvBuildingData.Rows[index2].Cells[1] != null &&
                        lstSensorSettingControl[index].dgvBuildingData.Rows[index2].Cells[1].Value != null)
                    {
                        alarmSensor = lstSensorSettingControl[index].dgvBuildingData.Rows[index2].Cells[1].Value.ToString();

                        if (index2 == 3)
                        {
                            if (lstSensorSettingControl[index].dgvBuildingData.Rows[index2].Cells[1].Value.ToString() != string.Empty)
                            {
                                lstSensorSettingControl[index].dgvARMSetting.Columns[4].HeaderText = alarmSensor;
                            }
                            else
                            {
                                lstSensorSettingControl[index].dgvARMSetting.Columns[4].HeaderText = "Alarm4";
                            }
                        }
                        if (index2 == 4)
                        {
                            if (lstSensorSettingControl[index].dgvBuildingData.Rows[index2].Cells[1].Value.ToString() != string.Empty)
                            {
                                lstSensorSettingControl[index].dgvARMSetting.Columns[5].HeaderText = alarmSensor;
                            }
                            else
                            {
                                lstSensorSettingControl[index].dgvARMSetting.Columns[5].HeaderText = "Alarm5";
                            }
                        }
                        if (index2 == 5)
                        {
                            if (lstSensorSettingControl[index].dgvBuildingData.Rows[index2].Cells[1].Value.ToString() != string.Empty)
                            {
                                lstSensorSettingControl[index].dgvARMSetting.Columns[6].HeaderText = alarmSensor;
                            }
                            else
                            {
                                lstSensorSettingControl[index].dgvARMSetting.Columns[6].HeaderText = "Alarm6";
                            }
                        }
                    }
                }

                // The rows are cleared only after the headers are set; this keeps the column
                // objects, and only their header text changes.
                lstSensorSettingControl[index].dgvARMSetting.Rows.Clear();
                // Column 0 is skipped, and every later column gets the two choices ON and OFF, in
                // that order.
                index2 = 1;

                // the combobox's datasource can only be ON or Off
                for (; index2 < lstSensorSettingControl[index].dgvARMSetting.Columns.Count; index2++)
                {
                    DataGridViewComboBoxColumn typeDataSource = lstSensorSettingControl[index].dgvARMSetting.Columns[index2] as DataGridViewComboBoxColumn;
                    typeDataSource.Items.Add("ON");
                    typeDataSource.Items.Add("OFF");
                }

                index2 = 0;
                for (; index2 < lstARMSettingModel[index].Count; index2++)
                {
                    // fill the info into dgvARMSetting
                    ARMSettingModel armSettingModel = lstARMSettingModel[index][index2];
                    // Each ARMSettingModel fills one row: the ARM name in column 0, then Urgency,
                    // Emergency, DoorBell and Alarm 4–6 in columns 1–6.
                    CMFunction.AddRow(lstSensorSettingControl[index].dgvARMSetting, new object[]{
                                                                        armSettingModel.StrARM,
                                                                        armSettingModel.StrUrgency,
                                                                        armSettingModel.StrEmergency,
                                                                        armSettingModel.StrDoorBell,
                                                                        armSettingModel.StrAlarm4,
                                                                        armSettingModel.StrAlarm5,
                                                                        armSettingModel.StrAlarm6
                                                                          }
                );
                }

                // unselect the cells
                lstSensorSettingControl[index].dgvARMSetting.ClearSelection();
            }

            // Only on a generation pass: record label2 and dgvARMSetting into slot 1 of each
            // control's label and grid models, mirroring slot 0 filled for the alarm grid.
            if (booCreateSensorSetting)
            {
                index = 0;
                for (; index < lstARMSettingModel.Count; index++)
                {
                    // fill in the second SensorSettingControl model in every building
                    lstSensorSettingControl[index].labelModels[1].FltLocationX = lstSensorSettingControl[index].label2.Location.X;
                    lstSensorSettingControl[index].labelModels[1].FltLocationY = lstSensorSettingControl[index].label2.Location.Y;

                    lstSensorSettingControl[index].gridViewModels[1].FltLocationX = lstSensorSettingControl[index].dgvARMSetting.Location.X;
                    lstSensorSettingControl[index].gridViewModels[1].FltLocationY = lstSensorSettingControl[index].dgvARMSetting.Location.Y;
                    lstSensorSettingControl[index].gridViewModels[1].FltSizeHeight = lstSensorSettingControl[index].dgvARMSetting.Height;
                    lstSensorSettingControl[index].gridViewModels[1].FltSizeWidth = lstSensorSettingControl[index].dgvARMSetting.Width;
                    // As for the alarm grid, the row height comes from row 0, so at least one ARM
                    // row must exist here.
                    lstSensorSettingControl[index].gridViewModels[1].FltRowHeight = lstSensorSettingControl[index].dgvARMSetting.Rows[0].Height;
                    lstSensorSettingControl[index].gridViewModels[1].FltRowHeaderWidth = lstSensorSettingControl[index].dgvARMSetting.RowHeadersWidth;

                    int index2 = 0;

                    // Copies as many column widths as FltColumnWidth holds, index by index.
                    for (; index2 < lstSensorSettingControl[index].gridViewModels[1].FltColumnWidth.Count(); index2++)
                    {
                        lstSensorSettingControl[index].gridViewModels[1].FltColumnWidth[index2] = lstSensorSettingControl[index].dgvARMSetting.Columns[index2].Width;
                    }
                }
            }
        }

        /// <summary>
        /// Clear data in RoomSetting components.
        /// </summary>
        public void RemoveForlstRoomSettingControl()
        {
            // when current building number changed, initialize roomsetting
            // recovery the room panel scroll bar's initial value 
            pnlRoomSettingConfig.VerticalScroll.Value = 0;
            // Both scroll positions go back to the top left before the panel contents are removed.
            pnlRoomSettingConfig.HorizontalScroll.Value = 0;

            // Layout is suspended on both panels so that removing many controls does not lay the
            // panels out once per removal. ResumeLayout(true) below then performs a single pending
            // layout.
            pnlRoomSettingTitle.SuspendLayout();
            pnlRoomSetting.SuspendLayout();
            
            // A null control list is allowed and skipped; only the list's entries are dropped, and
            // the panels are emptied separately below.
            if (lstRoomSettingControl != null)
            {
                lstRoomSettingControl.Clear();
            }

            // Both the content panel and the title panel are emptied; the room setting page is
            // then rebuilt from scratch elsewhere.
            pnlRoomSetting.Controls.Clear();
            pnlRoomSettingTitle.Controls.Clear();

            pnlRoomSetting.ResumeLayout(true);
            pnlRoomSettingTitle.ResumeLayout(true);
        }

        /// <summary>
        /// Clear data in DeviceSetting components.
        /// </summary>
        public void RemoveForlstDeviceSettingControl()
        {
            // when current building number changed, initialize device panel
            // recovery the device panel scroll bar's initial value 
            pnlDeviceSettingConfig.VerticalScroll.Value = 0;
            // Same reset as for rooms: the scroll position of the device config panel returns to
            // the top left.
            pnlDeviceSettingConfig.HorizontalScroll.Value = 0;

            // because the title label is fixed
            // so dont need to reset the scroll bar value
            pnlDeviceSettingTitle.SuspendLayout();
            // Suspend, clear, then resume, as in RemoveForlstRoomSettingControl, so the device
            // panels lay out once at the end.
            pnlDeviceSetting.SuspendLayout();

            // The device control list may be null; only an existing list is cleared.
            if (lstDeviceSettingControl != null)
            {
                lstDeviceSettingControl.Clear();
            }

            pnlDeviceSetting.Controls.Clear();
            pnlDeviceSettingTitle.Controls.Clear();

            pnlDeviceSetting.ResumeLayout(true);
            pnlDeviceSettingTitle.ResumeLayout(true);
        }

        /// <summary>
        /// Clear data in RoomNameSetting components.
        /// </summary>
        public void RemoveForlstRoomNameSettingControl()
        {
            // when current building number changed, initialize roomnamesetting
            // recovery the roomnamesetting panel scroll bar's initial value 
            pnlRoomNameSettingConfig.VerticalScroll.Value = 0;
            // The room name config panel's scroll position is reset before its controls are
            // removed.
            pnlRoomNameSettingConfig.HorizontalScroll.Value = 0;

            // because the title label is fixed
            // so dont need to reset the scroll bar value
            pnlRoomNameSettingTitle.SuspendLayout();
            // Same suspend/clear/resume order as the other Remove methods, applied to the room
            // name panels.
            pnlRoomNameSetting.SuspendLayout();

            if (lstRoomNameSettingControl != null)
            {
                lstRoomNameSettingControl.Clear();
            }

            pnlRoomNameSetting.Controls.Clear();
            pnlRoomNameSettingTitle.Controls.Clear();

            pnlRoomNameSetting.ResumeLayout(true);
            pnlRoomNameSettingTitle.ResumeLayout(true);
        }


        /// <summary>
        /// Clears the equipment panels and control list with the same suspend/clear/resume order,
        /// but leaves the scroll positions unchanged.
        /// </summary>
        public void RemoveForlstEquipmentSettingControl()
        {
            pnlEquipmentSettingTitle.SuspendLayout();
            pnlEquipmentSetting.SuspendLayout();

            if (lstEquipmentSettingControl != null)
            {
                lstEquipmentSettingControl.Clear();
            }

            pnlEquipmentSetting.Controls.Clear();
            pnlEquipmentSettingTitle.Controls.Clear();

            pnlEquipmentSetting.ResumeLayout(true);
            pnlEquipmentSettingTitle.ResumeLayout(true);
        }

        /// <summary>
        /// Clears the lobby server panels and control list the same way as the equipment ones, also
        /// without touching any scroll position.
        /// </summary>
        public void RemoveForlstLobbyServerSettingControl()
        {
            pnlLobbyServerSettingTitle.SuspendLayout();
            pnlLobbyServerSetting.SuspendLayout();

            if (lstLobbyServerSettingControl != null)
            {
                lstLobbyServerSettingControl.Clear();
            }

            pnlLobbyServerSetting.Controls.Clear();
            pnlLobbyServerSettingTitle.Controls.Clear();

            pnlLobbyServerSetting.ResumeLayout(true);
            pnlLobbyServerSettingTitle.ResumeLayout(true);
        }

        /// <summary>
        /// Clear data in SensorSetting components.
        /// </summary>
        public void RemoveForlstSensorSettingControl()
        {
            // when current building number changed, initialize sensorsetting
            // recovery the sensor setting panel scroll bar's initial value 
            pnlSensorSettingConfig.VerticalScroll.Value = 0;
            // The sensor setting config panel's scroll position goes back to the top left before
            // the SensorSettingControls are removed.
            pnlSensorSettingConfig.HorizontalScroll.Value = 0;

            pnlSensorSettingTitle.SuspendLayout();
            pnlSensorSetting.SuspendLayout();

            // After this, lstSensorSettingControl is empty, so the display methods above have no
            // controls until new ones are added.
            if (lstSensorSettingControl != null)
            {
                lstSensorSettingControl.Clear();
            }

            pnlSensorSetting.Controls.Clear();
            pnlSensorSettingTitle.Controls.Clear();

            pnlSensorSetting.ResumeLayout(true);
            pnlSensorSettingTitle.ResumeLayout(true);
        }

        /// <summary>
        /// Runs when a room grid cell enters edit mode. It snapshots every row as a
        /// RoomSettingModel holding the column 0 checkbox, the floor (column 1) and the room count
        /// (column 2). The value-changed handler restores column 2 from this snapshot by row index.
        /// </summary>
        private void dgvBuildingDataOfRoomSettingControl_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataGridView dgvBRS = sender as DataGridView;
            // A new list is made on every edit start, even before the sender check, so a stale
            // snapshot from an earlier edit is never reused.
            lstRoomSettingModelPre = new List<RoomSettingModel>();

            if (dgvBRS == null) return;
            int index = 0;
            for (; index < dgvBRS.Rows.Count; index++)
            {
                // backup the data used before datagridview cellendedit event, and the data is used afterword.
                try
                {
                    // Building id and name are stored as 0 and empty, because only the check,
                    // floor and room values are needed for reverting.
                    lstRoomSettingModelPre.Add(new RoomSettingModel(0,string.Empty,
                                                                         bool.Parse(dgvBRS.Rows[index].Cells[0].Value.ToString()),
                                                                         int.Parse(dgvBRS.Rows[index].Cells[1].Value.ToString()),
                                                                         int.Parse(dgvBRS.Rows[index].Cells[2].Value.ToString())));                                                                    
                }
                catch (System.Exception)
                {
                    // Any row whose cells cannot be parsed is stored as unchecked, floor 0 and
                    // room 0, so the snapshot keeps one entry per row and row indexes stay
                    // aligned.
                    lstRoomSettingModelPre.Add(new RoomSettingModel(0,
                                                                            string.Empty,
                                                                            false,
                                                                            0,
                                                                            0));
                }
            }
        }

        /// <summary>
        /// Validates and forwards an edit in a building's room grid. The room count in column 2
        /// must parse, must not exceed the building's IntNumberOfRoom, and needs the floor checkbox
        /// set. A bad value typed in column 2 is reported and reverted; otherwise the row goes to
        /// the room presenter, and dependent pages and files are flagged.
        /// </summary>
        private void dgvBuildingDataOfRoomSettingControl_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Set only around this handler's own writes to column 2, so that a revert or zeroing
            // does not run validation again.
            if (booRoomSettingGridViewSelfChange) return;
            int buildingIndex = 0;

            // initialize parent control object
            DataGridView dgvBRS = sender as DataGridView;
            if (dgvBRS == null)
            {
                // A sender that is not a DataGridView is reported with result code -1 before
                // leaving.
                CMFunction.HandleResult(-1, string.Empty);
                return;
            }

            // As with the alarm grid, the owning RoomSettingControl sits two parents up; any other
            // owner is reported with code -1.
            RoomSettingControl roomSettingControl = dgvBRS.Parent.Parent as RoomSettingControl;
            if (roomSettingControl == null)
            {
                CMFunction.HandleResult(-1, string.Empty);
                return;
            }

            // IntBuildingId is 1-based: the lists below are read at buildingIndex - 1. For
            // example, building id 2 reads lstBuildingSettingModel[1].
            buildingIndex = roomSettingControl.IntBuildingId;

            int rowIndex = e.RowIndex;

            // judge the enter floor number is correct or not
            bool booFloorValueCheck;
            try
            {
                // Column 0 is the floor's checkbox; an unreadable value counts as checked here,
                // while the snapshot's fallback is unchecked.
                booFloorValueCheck = bool.Parse(dgvBRS.Rows[rowIndex].Cells[0].Value.ToString());
            }
            catch (System.Exception)
            {
                booFloorValueCheck = true;
            }

            int intFloor;
            try
            {
                // Column 1 is the floor number; an unreadable value becomes floor 0.
                intFloor = int.Parse(dgvBRS.Rows[rowIndex].Cells[1].Value.ToString());
            }
            catch (System.Exception)
            {
                intFloor = 0;
            }

            // Only results 703 and 704 lead to parsing column 2; any other result takes the
            // invalid-format path below.
            int result = Validator.CheckDataGridViewCellType(dgvBRS.Rows[rowIndex].Cells[2]);

            // if the Dataformat is invalid, dont check the room number is correct or not
            int roomValueCheck;
            if (result == 703 || result == 704)
            {
                roomValueCheck = int.Parse(dgvBRS.Rows[rowIndex].Cells[2].Value.ToString());
                // The row passes only when the result is 703, the room count is at most the
                // building's maximum and the floor is checked; 704 never passes. Example: maximum
                // 10 and 12 entered with the box checked reports code 61 and restores the old
                // count.
                if (!((result != 704)
                        && (roomValueCheck <= lstBuildingSettingModel[buildingIndex - 1].IntNumberOfRoom))
                            && (booFloorValueCheck))
                {
                    // The revert happens only when column 2 itself was edited. A failure caused by
                    // another column, such as unchecking column 0, falls through to the code
                    // below.
                    if (e.ColumnIndex == 2)
                    {
                        CMFunction.HandleResult(61,
                                               lstRoomSettingTitleControl[buildingIndex - 1].label1.Text + " Floor: " +
                                                dgvBRS.Rows[rowIndex].Cells[1].Value + " Maximum Room: " +
                                              lstBuildingSettingModel[buildingIndex - 1].IntNumberOfRoom);

                        // set back to the fromer value
                        booRoomSettingGridViewSelfChange = true;
                        // The previous room count comes from the snapshot taken at CellBeginEdit,
                        // at the same row index.
                        dgvBRS.Rows[rowIndex].Cells[2].Value = lstRoomSettingModelPre[rowIndex].IntRoom;
                        booRoomSettingGridViewSelfChange = false;
                        return;
                    }
                }
            }
            else
            {
                // With an unusable format, the room count is treated as 0. Only a column 2 edit is
                // reported with code 14 and reverted; edits to other columns continue with 0.
                roomValueCheck = 0;
                if (e.ColumnIndex == 2)
                {
                    CMFunction.HandleResult(14,
                                           lstRoomSettingTitleControl[buildingIndex - 1].label1.Text + " Floor: " + dgvBRS.Rows[rowIndex].Cells[1].Value);

                    // set back to the fromer value
                    booRoomSettingGridViewSelfChange = true;
                    dgvBRS.Rows[rowIndex].Cells[2].Value = lstRoomSettingModelPre[rowIndex].IntRoom;
                    booRoomSettingGridViewSelfChange = false;
                    return;
                }
            }

            // An unchecked floor always has its room count forced to 0, both in the grid and in
            // what is forwarded. Example: unchecking floor 3 with 5 rooms sends false, 3, 0.
            if (!booFloorValueCheck)
            {
                booRoomSettingGridViewSelfChange = true;
                dgvBRS.Rows[rowIndex].Cells[2].Value = 0;
                booRoomSettingGridViewSelfChange = false;
                roomValueCheck = 0;
            }
            // The presenter receives the building id, the checkbox state, the floor and the
            // validated room count.
            preRoomDataPresent.dgvBuildingDataOfRoomSettingControl_CellValueChanged(buildingIndex,
                                                                                     booFloorValueCheck,
                                                                                     intFloor,
                                                                                     roomValueCheck);

            // A room count change alters the device, room name, lobby server and monitor data, so
            // those pages are flagged for regeneration.
            booCreateDeviceSetting = true;
            booCreateRoomNameSetting = true;
            booCreateLobbyServerSetting = true;
            booCreateMonitorSetting = true;

            // because of building or room number changes,the digital of jsons file or many csv files assosicated with building index and room index,device count will change
            // so what files will have been moditified need to write.
            // these booleans wiu decided the value will write into the file.
            StartApplicationForm.boolUpdateVersion = true;
            // Each flag marks one CSV to rewrite or one data set to rebuild.
            // StartApplicationForm.boolUpdateVersion is static, so it is set for the whole
            // application, not just this form.
            booNewOrImportDeviceSetting = true;
            booWriteCSVDeviceRoomSetting = true;
            booWriteCSVDeviceBuildingSetting = true;
            booWriteCSVRoomSetting = true;
            booWriteCSVSensorAlarmSetting = true;
            booWriteCSVSensorARMSetting = true;
            booWriteCSVSensorCallAheadSetting = true;
            booWriteCSVMonitorCallCenterSetting = true;
            booWriteCSVMonitorIPCSetting = true;
            booWriteCSVMonitorLobbyDoorSetting = true;
            booNewOrImportRoomBuildingSetting = true;
            booNewOrImportIPCSetting = true;
            booNewOrImportCallCenterSetting = true;
            booNewOrImportDetailDeviceSensorSetting = true;
            booNewOrImportDetailDeviceMonitorSetting = true;
            booNewOrImportLobbyDoorSetting = true;
            booNewOrImportRoomNameSetting = true;
            booNewOrImportLobbyServerSetting = true;
            // booControlBoxCheck is cleared together with the other flags on every accepted room
            // edit.
            booControlBoxCheck = false;
            booNewOrImportAlarmSetting = true;
            booNewOrImportARMSetting = true;
            booNewOrImportCallReactionAheadDataSetting = true;
        }

        /// <summary>
        /// when building number changed ,auto generate roomsetting info and initialize relative components.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void BuildingNumericUpDown_ValueChanged(object sender, EventArgs e)
        { 
            // The presenter regenerates building data for the new count. Decimal.ToInt16 drops any
            // fraction, so 3.0 becomes 3.
            preBuildingDataPresent.BuildingTextBox_TextChanged(Decimal.ToInt16(nudBuildingNumber.Value));
            // Room setting regeneration is flagged on every change, in both branches below.
            booCreateRoomSetting = true;

            // While booNewOrImportBuildingSetting is false, a change only sets it and leaves every
            // other flag alone. Any later change, with the flag already true, takes the else
            // branch.
            if (!booNewOrImportBuildingSetting)
            {
                booNewOrImportBuildingSetting = true;
            }
            else
            {
                // A building count change touches nearly every page, so every CSV write flag is
                // raised.
                booWriteCSVBuildingSetting = true;
                booWriteCSVRoomSetting = true;

                booWriteCSVDeviceBuildingSetting = true;
                booWriteCSVDeviceRoomSetting = true;

                booWriteCSVLobbyServerSetting = true;
                booWriteCSVRoomNameSetting = true;
                booWriteCSVEquipmentSetting = true;
                booWriteCSVSensorAlarmSetting = true;
                booWriteCSVSensorARMSetting = true;
                booWriteCSVSensorCallAheadSetting = true;
                booWriteCSVMonitorCallCenterSetting = true;
                booWriteCSVMonitorLobbyDoorSetting = true;
                booWriteCSVMonitorIPCSetting = true;
                booWriteCSVMonitorRoomMonitorSetting = true;
                booWriteCSVReceptionCallLobbySetting = true;
                booWriteCSVCallCenterLobbySetting = true;
                booWriteCSVRoomBuildingLobbySetting = true;
                booWriteCSVControlBoxAndLang = true;

                // Every page that depends on the building count is marked for regeneration.
                booCreateRoomSetting = true;
                booCreateDeviceSetting = true;
                booCreateLobbyServerSetting = true;
                booCreateRoomNameSetting = true;
                booCreateEquipmentSetting = true;
                booCreateSensorSetting = true;
                booCreateMonitorSetting = true;
                booCreateLobbySetting = true;
                booCreateControlBoxDHCPLanguage = true;

                // All new/import flags are raised, so each data set is rebuilt rather than kept.
                booNewOrImportBuildingSetting = true;
                booNewOrImportRoomSetting = true;
                booNewOrImportDeviceSetting = true;
                booNewOrImportBuildingDeviceSetting = true;
                booNewOrImportOtherBuildingDeviceSetting = true;
                booNewOrImportRoomNameSetting = true;
                booNewOrImportDetailDeviceSensorSetting = true;
                booNewOrImportDetailDeviceMonitorSetting = true;
                booNewOrImportLobbyServerSetting = true;
                booNewOrImportEquipmentSetting = true;
                booNewOrImportAlarmSetting = true;
                booNewOrImportARMSetting = true;
                booNewOrImportCallReactionAheadDataSetting = true;
                booNewOrImportCallCenterSetting = true;
                booNewOrImportLobbyDoorSetting = true;
                booNewOrImportIPCSetting = true;
                booNewOrImportRoomBuildingSetting = true;
                booNewOrImportReceptionCallLobbySetting = true;
                booNewOrImportCallCenterLobbySetting = true;
                booNewOrImportRoomLSCallSetting = true;
                booNewOrImportControlBoxDHCPLanguage = true;
                booNewOrImportCallCenterForDoor = true;
                booNewOrImportRoomCallingForDoor = true;

                // As in the room handler, booControlBoxCheck is cleared when the building count
                // changes.
                booControlBoxCheck = false;
            }
        }

        /// <summary>
        /// Display the lstBuildingSettingModel info in datagridviewbuildingsetting.
        /// As building number increases,row of dataGridViewBuildingSetting will increase too.
        /// And also fill the info about number of floor and room in every building in the datagridview.
        /// </summary>
        public void DisplaydgvBuildingSetting()
        {
            // Rebuilds the building grid from lstBuildingSettingModel, one row per building, in
            // list order.
            dgvBuildingSetting.Rows.Clear();

            int index = 0;
            for (; index < lstBuildingSettingModel.Count;index++ )
            {
                // Floor and room counts of 0 are shown as empty cells rather than "0". For
                // example, a new building with no floors shows its name and two blank cells.
                CMFunction.AddRow(dgvBuildingSetting, new object[]{
                                                             lstBuildingSettingModel[index].StrBuildingName,
                                                             lstBuildingSettingModel[index].IntNumberOfFloor == 0 ? string.Empty : lstBuildingSettingModel[index].IntNumberOfFloor.ToString(),
                                                             lstBuildingSettingModel[index].IntNumberOfRoom == 0 ? string.Empty : lstBuildingSettingModel[index].IntNumberOfRoom.ToString()
                                                         });
            }

            // With exactly one building, its name cell is locked and shown in white, which marks
            // it as not editable. With several buildings, names stay editable.
            if (lstBuildingSettingModel.Count == 1)
            {
                dgvBuildingSetting.Rows[0].Cells[0].Style.BackColor = Color.White;
                dgvBuildingSetting.Rows[0].Cells[0].ReadOnly = true;
            }
            // The as-cast allows column 0 to be another column type, in which case no length limit
            // is set. Otherwise typed building names are limited to 3 characters.
            DataGridViewTextBoxColumn col_txt = dgvBuildingSetting.Columns[0] as DataGridViewTextBoxColumn;
            if (col_txt != null)
            {
                col_txt.MaxInputLength = 3;
            }

            // unselect cells
            dgvBuildingSetting.ClearSelection();
        }

        
    }
}
