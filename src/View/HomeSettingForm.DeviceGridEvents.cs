/*
 * Handles edits to the device-count grids on the settings form and builds the room and equipment
 * panels. The CellBeginEdit and CellValidating handlers save grid values into
 * BuildingDeviceSettingModelPre and lstDeviceSettingModelPre. The CellValueChanged handlers then
 * parse each cell and check it against a type code from Validator and a fixed upper limit; a bad
 * value in the edited column shows a message and the saved value is written back. Accepted values
 * go to the presenters, and then a shared set of form flags and
 * StartApplicationForm.boolUpdateVersion is set so later CSV writing and regeneration steps know
 * the data changed. Cancel asks for confirmation, closes the form and removes equipment added in
 * this session, and the two Create methods lay out one grid control per column and attach the grid
 * event handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using PCtool.Common;
using PCtool.Model;
using PCtool.Present;
using System.Linq;
using System.Diagnostics.CodeAnalysis;

namespace PCtool.View
{
    /// <summary>
    /// HomeSettingForm
    /// </summary>
    public partial class HomeSettingForm : Form
    {
        /// <summary>
        /// dgvCommonBuildingDataOfDeviceSettingControl_CellBeginEdit
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void dgvCommonBuildingDataOfDeviceSettingControl_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Runs before a cell in a building totals grid enters edit mode and records the
            // current row 0 values, which the CellValueChanged handler writes back when a new
            // value is rejected.
            var prdgvCommonBuildingDataOfDeviceSettingControl = sender as DataGridView;
            // The saved values are replaced before the null check, so an earlier grid's values
            // never carry over into a later edit, even when sender is not a grid.
            BuildingDeviceSettingModelPre = new BuildingDeviceSettingModel();
            if (prdgvCommonBuildingDataOfDeviceSettingControl == null) return;

            try
            {
                // Columns 0 to 2 hold the lobby, call center and IPC counts as integers and column
                // 3 holds the NVR checkbox as a bool. Each value is read through ToString, so both
                // typed and string cell values can be parsed.
                BuildingDeviceSettingModelPre = new BuildingDeviceSettingModel
                {
                    IntLobbyNumber = int.Parse(prdgvCommonBuildingDataOfDeviceSettingControl.Rows[0].Cells[0].Value.ToString()),
                    IntCallCenterNumber = int.Parse(prdgvCommonBuildingDataOfDeviceSettingControl.Rows[0].Cells[1].Value.ToString()),
                    IntIPCNumber = int.Parse(prdgvCommonBuildingDataOfDeviceSettingControl.Rows[0].Cells[2].Value.ToString()),
                    BooNVRNumber = bool.Parse(prdgvCommonBuildingDataOfDeviceSettingControl.Rows[0].Cells[3].Value.ToString()),
                    StrBuildingName = string.Empty
                };
            }
            catch (Exception)
            {
                // A null cell value or unparsable text in any column lands here and resets every
                // field, not just the bad one. Example: if column 1 is empty, rejecting an IPC
                // count of 600 later writes 0 back to column 2.
                BuildingDeviceSettingModelPre = new BuildingDeviceSettingModel
                {
                    IntLobbyNumber = 0,
                    IntCallCenterNumber = 0,
                    IntIPCNumber = 0,
                    BooNVRNumber = false,
                    StrBuildingName = string.Empty
                };
            }
        }

        /// <summary>
        /// dgvCommonBuildingDataOfDeviceSettingControl_CellValueChanged
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void dgvCommonBuildingDataOfDeviceSettingControl_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // All four cells of row 0 are read on every change, whichever column was edited,
            // because the presenter call needs the complete set.
            int intBuildingId = 0;
            int intLobby;
            int intCallCenter;
            int intIpc;
            bool booNvr;
            int type;

            var prdgvCommonBuildingDataOfDeviceSettingControl = sender as DataGridView;
            if (prdgvCommonBuildingDataOfDeviceSettingControl == null) return;
            // The grid is expected to sit two container levels inside a DeviceSettingControl,
            // whose IntBuildingId names the building. Any other parent layout makes the handler
            // return without saving.
            var dvc = prdgvCommonBuildingDataOfDeviceSettingControl.Parent.Parent as DeviceSettingControl;
            if (dvc == null) return;
            intBuildingId = dvc.IntBuildingId;

            // Check typ edata
            type = Validator.CheckDataGridViewCellType(prdgvCommonBuildingDataOfDeviceSettingControl.Rows[0].Cells[0]);
            // Only the two type codes INT_703 and INT_704 from Validator are treated as numeric
            // here; any other code means the cell cannot be used as a count.
            if (type == Constant.CommonConstant.INT_703 || type == Constant.CommonConstant.INT_704)
            {
                intLobby = int.Parse(prdgvCommonBuildingDataOfDeviceSettingControl.Rows[0].Cells[0].Value.ToString());
                // The lobby limit is 100, and a larger value is rejected only when column 0 is the
                // column just edited. If another column was edited, an over-limit lobby value
                // already in the cell is passed on unchanged.
                if (intLobby > 100)
                {
                    if (e.ColumnIndex == 0)
                    {
                        // Message E_T004_0007
                        CMFunction.HandleResult(Constant.MessageConstant.INT_19, string.Empty);
                        // Writing the saved value back changes the cell again, so DataGridView
                        // raises CellValueChanged once more and the restored value goes through
                        // this same handler.
                        prdgvCommonBuildingDataOfDeviceSettingControl.Rows[0].Cells[0].Value = BuildingDeviceSettingModelPre.IntLobbyNumber;
                        return;
                    }
                }
            }
            else
            {
                // A non-numeric lobby cell is sent to the presenter as 0 when some other column
                // was edited; only an edit of column 0 itself is rejected and restored.
                intLobby = 0;
                if (e.ColumnIndex == 0)
                {
                    // Message E_T004_0002
                    CMFunction.HandleResult(Constant.MessageConstant.INT_14, string.Empty);
                    prdgvCommonBuildingDataOfDeviceSettingControl.Rows[0].Cells[0].Value = BuildingDeviceSettingModelPre.IntLobbyNumber;
                    return;
                }
            }

            type = Validator.CheckDataGridViewCellType(prdgvCommonBuildingDataOfDeviceSettingControl.Rows[0].Cells[1]);
            if (type == Constant.CommonConstant.INT_703 || type == Constant.CommonConstant.INT_704)
            {
                intCallCenter = int.Parse(prdgvCommonBuildingDataOfDeviceSettingControl.Rows[0].Cells[1].Value.ToString());
                // The call center limit is 50, with the same edited-column rule as the lobby
                // check. Example: typing 51 in column 1 shows message INT_20 and restores the
                // saved value.
                if (intCallCenter > 50)
                {
                    if (e.ColumnIndex == 1)
                    {
                        // Message E_T004_0008
                        CMFunction.HandleResult(Constant.MessageConstant.INT_20, string.Empty);
                        prdgvCommonBuildingDataOfDeviceSettingControl.Rows[0].Cells[1].Value = BuildingDeviceSettingModelPre.IntCallCenterNumber;
                        return;
                    }
                }
            }
            else
            {
                intCallCenter = 0;
                if (e.ColumnIndex == 1)
                {
                    // Message E_T004_0002
                    CMFunction.HandleResult(Constant.MessageConstant.INT_14, string.Empty);
                    prdgvCommonBuildingDataOfDeviceSettingControl.Rows[0].Cells[1].Value = BuildingDeviceSettingModelPre.IntCallCenterNumber;
                    return;
                }
            }

            type = Validator.CheckDataGridViewCellType(prdgvCommonBuildingDataOfDeviceSettingControl.Rows[0].Cells[2]);
            if (type == Constant.CommonConstant.INT_703 || type == Constant.CommonConstant.INT_704)
            {
                intIpc = int.Parse(prdgvCommonBuildingDataOfDeviceSettingControl.Rows[0].Cells[2].Value.ToString());
                // The IPC limit is 500: a value of 500 is accepted, and 501 is rejected when
                // column 2 was edited.
                if (intIpc > 500)
                {
                    if (e.ColumnIndex == 2)
                    {
                        // Message E_T004_0009
                        CMFunction.HandleResult(Constant.MessageConstant.INT_21, string.Empty);
                        prdgvCommonBuildingDataOfDeviceSettingControl.Rows[0].Cells[2].Value = BuildingDeviceSettingModelPre.IntIPCNumber;
                        return;
                    }
                }
            }
            else
            {
                intIpc = 0;
                if (e.ColumnIndex == 2)
                {
                    // Message E_T004_0002
                    CMFunction.HandleResult(Constant.MessageConstant.INT_14, string.Empty);
                    prdgvCommonBuildingDataOfDeviceSettingControl.Rows[0].Cells[2].Value = BuildingDeviceSettingModelPre.IntIPCNumber;
                    return;
                }
            }

            type = Validator.CheckDataGridViewCellType(prdgvCommonBuildingDataOfDeviceSettingControl.Rows[0].Cells[3]);
            // Check valid
            try
            {
                // The NVR checkbox value is read as text and parsed as a bool; a null or
                // non-boolean value counts as unchecked rather than being reported.
                booNvr = bool.Parse(prdgvCommonBuildingDataOfDeviceSettingControl.Rows[0].Cells[3].Value.ToString());
            }
            catch (Exception)
            {
                booNvr = false;
            }


            // This call is reached only when the edited column passed its checks. The presenter
            // gets the building id and all four values, and the columns that were not edited may
            // carry 0 or an over-limit number as described above.
            preBuildingDeviceDataPresent.dgvCommonBuildingData_CellValueChanged(
                intBuildingId, intLobby, intCallCenter, intIpc, booNvr);
            // Each flag marks a later CSV write or regeneration step as out of date. Any accepted
            // count change sets all of them together.
            booCreateEquipmentSetting = true;
            booWriteCSVDeviceBuildingSetting = true;
            booWriteCSVLobbyServerSetting = true;
            booCreateMonitorSetting = true;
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
            booWriteCSVCallCenterForDoorSetting = true;
            booWriteCSVRoomCallingForDoorSetting = true;
            // StartApplicationForm.boolUpdateVersion is a shared static flag, so this change is
            // visible to code outside this form.
            StartApplicationForm.boolUpdateVersion = true;
            booNewOrImportEquipmentSetting = true;
            booNewOrImportCallReactionAheadDataSetting = true;
            booNewOrImportCallCenterSetting = true;
            booNewOrImportLobbyDoorSetting = true;
            booNewOrImportIPCSetting = true;
            booNewOrImportRoomBuildingSetting = true;
            booNewOrImportReceptionCallLobbySetting = true;
            booNewOrImportCallCenterLobbySetting = true;
            booNewOrImportRoomLSCallSetting = true;
            booNewOrImportControlBoxDHCPLanguage = true;
            booNewOrImportDetailDeviceMonitorSetting = true;
            booNewOrImportLobbyServerSetting = true;
            booNewOrImportCallCenterForDoor = true;
            booNewOrImportRoomCallingForDoor = true;

            // Unlike the flags set to true above, the control box check and the three re-setting
            // flags are cleared, so those states must be set again after any accepted count
            // change.
            booControlBoxCheck = false;

            booReSettingLobbyDoor = false;
            booReSettingMonitor = false;
            booReSettingSensor = false;
        }

        /// <summary>
        /// dgvCommonDeviceSetting_CellValueChanged
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void dgvCommonDeviceSetting_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The common device grid is read through this form's field, not through sender. An
            // empty grid has no row 0, so the handler stops.
            if (dgvCommonDeviceSetting.Rows.Count == 0) return;
            int intLobby;
            int intCallCenter;
            int intIpc;
            bool booNvr;
            int type;

            // Check type data
            type = Validator.CheckDataGridViewCellType(dgvCommonDeviceSetting.Rows[0].Cells[0]);
            // This uses the same four-column validation as the building handler, with the same
            // limits of 100, 50 and 500 and the same rule that only the edited column is rejected.
            if (type == Constant.CommonConstant.INT_703 || type == Constant.CommonConstant.INT_704)
            {
                intLobby = int.Parse(dgvCommonDeviceSetting.Rows[0].Cells[0].Value.ToString());
                if (intLobby > 100)
                {
                    if (e.ColumnIndex == 0)
                    {
                        // Message E_T004_0007
                        CMFunction.HandleResult(Constant.MessageConstant.INT_19, string.Empty);
                        // Rejected values are restored from BuildingDeviceSettingModelPre, which
                        // dgvCommonBuildingDataOfDeviceSettingControl_CellBeginEdit fills, so the
                        // restored number is whatever that handler last recorded.
                        dgvCommonDeviceSetting.Rows[0].Cells[0].Value = BuildingDeviceSettingModelPre.IntLobbyNumber;
                        return;
                    }
                }
            }
            else
            {
                intLobby = 0;
                if (e.ColumnIndex == 0)
                {
                    // Message E_T004_0002
                    CMFunction.HandleResult(Constant.MessageConstant.INT_14, string.Empty);
                    dgvCommonDeviceSetting.Rows[0].Cells[0].Value = BuildingDeviceSettingModelPre.IntLobbyNumber;
                    return;
                }
            }

            type = Validator.CheckDataGridViewCellType(dgvCommonDeviceSetting.Rows[0].Cells[1]);
            if (type == Constant.CommonConstant.INT_703 || type == Constant.CommonConstant.INT_704)
            {
                intCallCenter = int.Parse(dgvCommonDeviceSetting.Rows[0].Cells[1].Value.ToString());
                if (intCallCenter > 50)
                {
                    if (e.ColumnIndex == 1)
                    {
                        // Message E_T004_0008
                        CMFunction.HandleResult(Constant.MessageConstant.INT_20, string.Empty);
                        dgvCommonDeviceSetting.Rows[0].Cells[1].Value = BuildingDeviceSettingModelPre.IntCallCenterNumber;
                        return;
                    }
                }
            }
            else
            {
                intCallCenter = 0;
                if (e.ColumnIndex == 1)
                {
                    // Message E_T004_0002
                    CMFunction.HandleResult(Constant.MessageConstant.INT_14, string.Empty);
                    dgvCommonDeviceSetting.Rows[0].Cells[1].Value = BuildingDeviceSettingModelPre.IntCallCenterNumber;
                    return;
                }
            }

            type = Validator.CheckDataGridViewCellType(dgvCommonDeviceSetting.Rows[0].Cells[2]);
            if (type == Constant.CommonConstant.INT_703 || type == Constant.CommonConstant.INT_704)
            {
                intIpc = int.Parse(dgvCommonDeviceSetting.Rows[0].Cells[2].Value.ToString());
                if (intIpc > 500)
                {
                    if (e.ColumnIndex == 2)
                    {
                        // Message E_T004_0009
                        CMFunction.HandleResult(Constant.MessageConstant.INT_21, string.Empty);
                        dgvCommonDeviceSetting.Rows[0].Cells[2].Value = BuildingDeviceSettingModelPre.IntIPCNumber;
                        return;
                    }
                }
            }
            else
            {
                intIpc = 0;
                if (e.ColumnIndex == 2)
                {
                    // Message E_T004_0002
                    CMFunction.HandleResult(Constant.MessageConstant.INT_14, string.Empty);
                    dgvCommonDeviceSetting.Rows[0].Cells[2].Value = BuildingDeviceSettingModelPre.IntIPCNumber;
                    return;
                }
            }

            // Check valid
            try
            {
                booNvr = bool.Parse(dgvCommonDeviceSetting.Rows[0].Cells[3].Value.ToString());
            }
            catch (Exception)
            {
                booNvr = false;
            }


            // The common grid has no building id, so the presenter receives only the four values.
            preBuildingDeviceDataPresent.dgvCommonDeviceSetting_CellValueChanged(intLobby, intCallCenter, intIpc, booNvr);
            // These flags match the building handler's set exactly, including the cleared control
            // box and re-setting flags below, so both grids leave the form marked as changed in
            // the same way.
            booCreateEquipmentSetting = true;
            booWriteCSVDeviceBuildingSetting = true;
            booWriteCSVLobbyServerSetting = true;
            booCreateMonitorSetting = true;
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
            booWriteCSVCallCenterForDoorSetting = true;
            booWriteCSVRoomCallingForDoorSetting = true;
            StartApplicationForm.boolUpdateVersion = true;
            booNewOrImportEquipmentSetting = true;
            booNewOrImportCallReactionAheadDataSetting = true;
            booNewOrImportCallCenterSetting = true;
            booNewOrImportLobbyDoorSetting = true;
            booNewOrImportIPCSetting = true;
            booNewOrImportRoomBuildingSetting = true;
            booNewOrImportReceptionCallLobbySetting = true;
            booNewOrImportCallCenterLobbySetting = true;
            booNewOrImportRoomLSCallSetting = true;
            booNewOrImportControlBoxDHCPLanguage = true;
            booNewOrImportDetailDeviceMonitorSetting = true;
            booNewOrImportLobbyServerSetting = true;
            booNewOrImportCallCenterForDoor = true;
            booNewOrImportRoomCallingForDoor = true;

            booControlBoxCheck = false;

            booReSettingSensor = false;
            booReSettingMonitor = false;
            booReSettingLobbyDoor = false;
        }

        /// <summary>
        /// dgvBuildingDataOfDeviceSettingControl_CellValidating
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void dgvBuildingDataOfDeviceSettingControl_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Runs when a cell in a room device grid is about to lose focus. During validation the
            // cell still holds its committed value, so the list rebuilt here holds the state
            // before the pending edit.
            var dgvBuildingDataOfDeviceSettingControl = sender as DataGridView;
            // The list is rebuilt from scratch each time so that its positions match the current
            // grid rows one to one. The CellValueChanged handler looks up lstDeviceSettingModelPre
            // by the changed row index.
            lstDeviceSettingModelPre = new List<DeviceSettingModel>();
            if (dgvBuildingDataOfDeviceSettingControl == null) return;
            for (int i = 0; i < dgvBuildingDataOfDeviceSettingControl.Rows.Count; i++)
            {
                try
                {

                    // Row 0 is stored as an all-zero entry because that row holds the totals
                    // written by the CellValueChanged handler, not a room.
                    if (i == 0)
                    {
                        lstDeviceSettingModelPre.Add(new DeviceSettingModel(0, string.Empty, 0, 0, string.Empty, 0, 0));
                    }
                    else
                    {
                        // Column 0 holds the number the CellValueChanged handler reads as intNo,
                        // column 1 the room name text, column 2 the monitor count, and column 3
                        // the door checkbox, stored as 1 or 0.
                        lstDeviceSettingModelPre.Add(
                            new DeviceSettingModel(
                                0,
                                string.Empty,
                                int.Parse(dgvBuildingDataOfDeviceSettingControl.Rows[i].Cells[0].Value.ToString()),
                                0,
                                dgvBuildingDataOfDeviceSettingControl.Rows[i].Cells[1].Value.ToString(),
                                int.Parse(dgvBuildingDataOfDeviceSettingControl.Rows[i].Cells[2].Value.ToString()),
                                bool.Parse(dgvBuildingDataOfDeviceSettingControl.Rows[i].Cells[3].Value.ToString()) ? 1 : 0));
                    }
                }
                catch (Exception)
                {
                    // A row with a null or unparsable cell still gets an all-zero entry, which
                    // keeps list positions aligned with row indices.
                    lstDeviceSettingModelPre.Add(new DeviceSettingModel(0, string.Empty, 0, 0, string.Empty, 0, 0));
                }
            }
        }

        /// <summary>
        /// dgvBuildingDataOfDeviceSettingControl_CellValueChanged
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void dgvBuildingDataOfDeviceSettingControl_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            string strRoomName;
            int intNo, intMonitor, intDoor, type;
            // sumColumn stays 0, so the totals are always written to row 0 of the grid.
            int intBuildingId = 0, intMonitorSum = 0, intDoorSum = 0, sumColumn = 0;
            // While booCreateDeviceSetting is true, value changes are not processed at all.
            if (booCreateDeviceSetting) return;
            var dgvBuildingDataOfDeviceSettingControl = sender as DataGridView;
            if (dgvBuildingDataOfDeviceSettingControl == null) return;
            var cast = (dgvBuildingDataOfDeviceSettingControl.Parent.Parent as DeviceSettingControl);
            if (cast == null) return;
            intBuildingId = cast.IntBuildingId;
            // The row comes from e.RowIndex, and lstDeviceSettingModelPre must have an entry at
            // this index for a rejected value to be restored.
            int intIndex = e.RowIndex;

            // Rows whose name cell is empty are skipped before any parsing or presenter call.
            if (dgvBuildingDataOfDeviceSettingControl.Rows[intIndex].Cells[1].Value.ToString() == string.Empty)
                return;

            //remove prefix buildingname from room name
            string strTempRoomIndex = dgvBuildingDataOfDeviceSettingControl.Rows[intIndex].Cells[1].Value.ToString();
            // With more than one building, a cell shows the building name, then one separator
            // character, then the room name, and Remove strips the name length plus one. Example:
            // building name "A" and cell text "A-101" give "101"; with a single building the text
            // is used as it is.
            if (lstRoomSettingModel.Count > 1)
            {
                // IntBuildingId is 1-based, so building 1 uses list index 0, and the prefix length
                // comes from the first room entry of that building.
                strTempRoomIndex = strTempRoomIndex.Remove(0, lstRoomSettingModel[intBuildingId - 1][0].StrBuildingName.Length + 1);
            }
            strRoomName = strTempRoomIndex;

            // Column 0 is parsed without a type check, so the row must hold a number there.
            intNo = int.Parse(dgvBuildingDataOfDeviceSettingControl.Rows[intIndex].Cells[0].Value.ToString());
            // Check type datta
            type = Validator.CheckDataGridViewCellType(dgvBuildingDataOfDeviceSettingControl.Rows[intIndex].Cells[2]);
            if (type == Constant.CommonConstant.INT_703 || type == Constant.CommonConstant.INT_704)
            {
                intMonitor = int.Parse(dgvBuildingDataOfDeviceSettingControl.Rows[intIndex].Cells[2].Value.ToString());
                // For the monitor column, type code INT_704 is rejected even though it passed the
                // numeric test above, and the limit is 5. Example: typing 6 in column 2 shows
                // message INT_18 and restores the earlier value.
                if (type == Constant.CommonConstant.INT_704 || intMonitor > 5)
                {
                    if (e.ColumnIndex == 2)
                    {
                        // Message E_T004_0011
                        CMFunction.HandleResult(Constant.MessageConstant.INT_18, string.Empty);
                        // When the saved value is 0, 1 is restored instead, so a reverted cell
                        // never shows 0 monitors.
                        dgvBuildingDataOfDeviceSettingControl.Rows[intIndex].Cells[2].Value = lstDeviceSettingModelPre[intIndex].IntMonitor == 0 ? 1 : lstDeviceSettingModelPre[intIndex].IntMonitor;
                        return;
                    }
                }
            }
            else
            {
                intMonitor = 0;
                if (e.ColumnIndex == 2)
                {
                    // Message E_T004_0002
                    CMFunction.HandleResult(Constant.MessageConstant.INT_14, string.Empty);
                    dgvBuildingDataOfDeviceSettingControl.Rows[intIndex].Cells[2].Value = lstDeviceSettingModelPre[intIndex].IntMonitor == 0 ? 1 : lstDeviceSettingModelPre[intIndex].IntMonitor;
                    return;
                }
            }
            // Check valid
            try
            {
                // The door checkbox is converted to 1 or 0, and a null or non-boolean value counts
                // as 0.
                intDoor = bool.Parse(dgvBuildingDataOfDeviceSettingControl.Rows[intIndex].Cells[3].Value.ToString()) ? 1 : 0;
            }
            catch (Exception)
            {
                intDoor = 0;
            }

            // After this call, the totals below are read from lstDeviceSettingModel, not from the
            // grid cells.
            preDeviceDataPresent.dgvBuildingDataOfDeviceSettingControl_CellValueChanged(intBuildingId, intNo, strRoomName, intMonitor, intDoor);

            // Adds up the monitor and door counts over every device entry of each room whose
            // BooCheck is set in lstRoomSettingModel. The two lists are indexed in parallel by
            // room, and unchecked rooms add nothing. Example: checked rooms with monitors 2 and 3
            // and doors 1 and 0 give totals of 5 and 1.
            for (int i = lstDeviceSettingModel[intBuildingId - 1].Count - 1; i >= 0; i--)
            {
                if (lstRoomSettingModel[intBuildingId - 1][i].BooCheck)
                {
                    for (int j = 0; j < lstDeviceSettingModel[intBuildingId - 1][i].Count; j++)
                    {
                        var deviceSettingModel = lstDeviceSettingModel[intBuildingId - 1][i][j];
                        intMonitorSum += deviceSettingModel.IntMonitor;
                        intDoorSum += deviceSettingModel.IntDoor;
                    }
                }
            }
            // The totals overwrite columns 2 and 3 of row 0, the row that CellValidating stores as
            // an all-zero entry.
            dgvBuildingDataOfDeviceSettingControl.Rows[sumColumn].Cells[2].Value = intMonitorSum;
            dgvBuildingDataOfDeviceSettingControl.Rows[sumColumn].Cells[3].Value = intDoorSum;
            // Besides the flags the building-level handlers set, room edits also mark the room
            // CSV, room name and sensor detail steps as out of date. They leave the control box
            // and re-setting flags unchanged.
            booWriteCSVDeviceRoomSetting = true;
            booCreateEquipmentSetting = true;
            booWriteCSVDeviceBuildingSetting = true;
            booWriteCSVLobbyServerSetting = true;
            booCreateMonitorSetting = true;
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
            booWriteCSVCallCenterForDoorSetting = true;
            booWriteCSVRoomCallingForDoorSetting = true;
            booNewOrImportEquipmentSetting = true;
            booNewOrImportCallReactionAheadDataSetting = true;
            booNewOrImportCallCenterSetting = true;
            booNewOrImportLobbyDoorSetting = true;
            booNewOrImportIPCSetting = true;
            booNewOrImportRoomBuildingSetting = true;
            booNewOrImportReceptionCallLobbySetting = true;
            booNewOrImportCallCenterLobbySetting = true;
            booNewOrImportRoomLSCallSetting = true;
            booNewOrImportControlBoxDHCPLanguage = true;
            booNewOrImportDetailDeviceMonitorSetting = true;
            booNewOrImportLobbyServerSetting = true;
            booNewOrImportCallCenterForDoor = true;
            booNewOrImportRoomCallingForDoor = true;
            booNewOrImportRoomNameSetting = true;
            booNewOrImportDetailDeviceSensorSetting = true;

            StartApplicationForm.boolUpdateVersion = true;
        }

        private void Cancel()
        {
            // The confirmation result decides whether the form closes. The rollback below
            // runs only when the user confirmed.
            int res = CMFunction.HandleResult(Constant.MessageConstant.INT_1007, string.Empty);
            // Any result other than INT_ONE leaves the form open and the equipment lists
            // untouched.
            if (res == Constant.CommonConstant.INT_ONE)
            {
                this.Close();
            }
            else
            {
                return;
            }

            // Rollback runs only when StartApplicationForm.booAddNewDevice is set. The lists of
            // added equipment then name the entries to remove.
            if (StartApplicationForm.booAddNewDevice)
            {
                if (lstAddCommonEquipmentSettingModel.Count > 0)
                {
                    for (int i = 0; i < lstAddCommonEquipmentSettingModel.Count; i++)
                    {
                        // Equipment is matched by joining terminal and name. Example: terminal "T"
                        // and name "01" give the key "T01".
                        string name = lstAddCommonEquipmentSettingModel[i].StrTerminal + lstAddCommonEquipmentSettingModel[i].StrName;
                        int j = 0;
                        // Only the first matching common entry is removed. The break ends the
                        // search after one RemoveAt, so the shifted list is not walked further.
                        for (j = 0; j < lstCommonEquipmentSettingModel.Count; j++)
                        {
                            if (name.Equals(lstCommonEquipmentSettingModel[j].StrTerminal + lstCommonEquipmentSettingModel[j].StrName))
                            {
                                booWriteCSVEquipmentSetting = true;
                                lstCommonEquipmentSettingModel.RemoveAt(j);
                                break;
                            }
                        }
                        // Lobby doors are searched in every group, and the inner break removes at
                        // most one match per group, so the same key can be removed from several
                        // groups.
                        for (j = 0; j < lstLobbyDoorSettingModel.Count; j++)
                        {
                            for (int z = 0; z < lstLobbyDoorSettingModel[j].Count; z++)
                            {
                                if (name.Equals(lstLobbyDoorSettingModel[j][z].StrLobbyDoor))
                                {
                                    booWriteCSVMonitorLobbyDoorSetting = true;
                                    lstLobbyDoorSettingModel[j].RemoveAt(z);
                                    break;
                                }
                            }
                        }

                    }
                }
                // Added equipment for building index i is removed from lstEquipmentSettingModel[i]
                // and lstLobbyDoorSettingModel[i], so the three lists must use the same building
                // order and have an entry for each i.
                if (lstAddEquipmentSettingModel.Count > 0)
                {
                    for (int i = 0; i < lstAddEquipmentSettingModel.Count; i++)
                    {
                        for (int j = 0; j < lstAddEquipmentSettingModel[i].Count; j++)
                        {
                            string name = lstAddEquipmentSettingModel[i][j].StrTerminal + lstAddEquipmentSettingModel[i][j].StrName;
                            int k = 0;
                            for (k = 0; k < lstEquipmentSettingModel[i].Count; k++)
                            {
                                if (name.Equals(lstEquipmentSettingModel[i][k].StrTerminal + lstEquipmentSettingModel[i][k].StrName))
                                {
                                    booWriteCSVEquipmentSetting = true;
                                    lstEquipmentSettingModel[i].RemoveAt(k);
                                    break;
                                }
                            }
                            for (k = 0; k < lstLobbyDoorSettingModel[i].Count; k++)
                            {
                                if (name.Equals(lstLobbyDoorSettingModel[i][k].StrLobbyDoor))
                                {
                                    booWriteCSVMonitorLobbyDoorSetting = true;
                                    lstLobbyDoorSettingModel[i].RemoveAt(k);
                                    break;
                                }
                            }
                        }


                    }
                }
            }
        }

        /// <summary>
        /// tạo phòng
        /// </summary>
        public void CreateForlstRoomSettingControl()
        {
            // Both control lists are replaced with new ones, so controls from an earlier call are
            // no longer tracked in them.
            lstRoomSettingControl = new List<RoomSettingControl>();
            lstRoomSettingTitleControl = new List<BuildingNameControl>();
            RoomSettingControl newRoomSettingControl;
            BuildingNameControl newRoomSettingTitleControl;

            for (int i = 0; i < lstBuildingSettingModel.Count; i++)
            {
                // One RoomSettingControl is made per building, and it receives the zero-based loop
                // index i.
                newRoomSettingControl = new RoomSettingControl(string.Empty, i);
                newRoomSettingControl.Location = new Point(((newRoomSettingControl.Width + 30) * i), 50);
                newRoomSettingControl.Visible = true;
                // Begin-edit and value-changed events go to this form's room handlers. Key, paint,
                // leave, dirty-state and editing-control events use shared handlers from
                // CMFunction.
                newRoomSettingControl.dgvBuildingData.CellBeginEdit += dgvBuildingDataOfRoomSettingControl_CellBeginEdit;
                newRoomSettingControl.dgvBuildingData.CellValueChanged += dgvBuildingDataOfRoomSettingControl_CellValueChanged;
                newRoomSettingControl.dgvBuildingData.KeyDown += new KeyEventHandler(CMFunction.dgvBuildingData_KeyDown);
                newRoomSettingControl.dgvBuildingData.CellPainting += PCtool.Common.CMFunction.dgvBuildingData_CellPainting;
                newRoomSettingControl.dgvBuildingData.MouseDown += new MouseEventHandler(dgvBuildingData_MouseDown);
                newRoomSettingControl.dgvBuildingData.Leave += CMFunction.dgvBuildingData_Leave;
                newRoomSettingControl.dgvBuildingData.CellLeave += CMFunction.dgvBuildingSetting_CellLeave;
                newRoomSettingControl.dgvBuildingData.CurrentCellDirtyStateChanged += PCtool.Common.CMFunction.dgvBuildingData_CurrentCellDirtyStateChanged;
                newRoomSettingControl.dgvBuildingData.EditingControlShowing += PCtool.Common.CMFunction.dgvBuildingData_EditingControlShowing;
                // A single building gets the plain title "Building"; otherwise each title includes
                // the building name.
                if (lstBuildingSettingModel.Count == 1)
                {
                    newRoomSettingTitleControl = new BuildingNameControl("Building");
                }
                else
                {
                    newRoomSettingTitleControl = new BuildingNameControl("Building " + lstBuildingSettingModel[i].StrBuildingName);
                }
                // Columns are spaced by the control width plus 30 pixels, and each title is
                // centered over its column. Example: a control width of 200 and a title width of
                // 80 put building 1 at x 230 and its title at 230 + 100 - 40 = 290.
                newRoomSettingTitleControl.Location = new Point(((newRoomSettingControl.Width + 30) * i) + (newRoomSettingControl.Width / 2) - (newRoomSettingTitleControl.Width / 2), 0);
                // The first Location is replaced here because the vertical offset needs the title
                // height, which is known only after the title exists. Controls start 10 pixels
                // below it.
                newRoomSettingControl.Location = new Point(((newRoomSettingControl.Width + 30) * i), newRoomSettingTitleControl.Height + 10);
                lstRoomSettingControl.Add(newRoomSettingControl);
                lstRoomSettingTitleControl.Add(newRoomSettingTitleControl);
                // Every control goes into the lists, but only the first 20 are added to the
                // panels.
                if (i < 20)
                {

                    pnlRoomSetting.Controls.Add(lstRoomSettingControl[i]);
                    pnlRoomSettingTitle.Controls.Add(lstRoomSettingTitleControl[i]);
                }
            }
            // The horizontal scroll range is the building count plus 8, and both scroll bars start
            // at 0.
            hScrollBarRoomSetting.Maximum = lstBuildingSettingModel.Count + 8;
            hScrollBarRoomSetting.Value = 0;
            vScrollBarRoomSetting.Value = 0;
            // The panel width covers every building column, not only the 20 that were added.
            // Reading lstRoomSettingControl[0] requires at least one building.
            pnlRoomSetting.Size = new Size(lstBuildingSettingModel.Count * (lstRoomSettingControl[0].Width + 30), lstRoomSettingControl[0].Height);
            pnlRoomSettingTitle.Size = new Size(lstBuildingSettingModel.Count * (lstRoomSettingControl[0].Width + 30), pnlRoomSettingTitle.Height);
            pnlRoomSetting.Location = new Point(0, 0);
            pnlRoomSettingTitle.Location = new Point(0, 0);

            // The title panel is nested inside the room panel and brought to the front so the
            // titles draw above the grid controls.
            pnlRoomSetting.Controls.Add(pnlRoomSettingTitle);
            pnlRoomSettingTitle.BringToFront();
            pnlRoomSetting.PerformLayout();
        }

        /// <summary>
        /// tạo thiết bị ngoài
        /// </summary>
        public void CreateForlstEquipmentSettingControl()
        {
            lstEquipmentSettingControl = new List<EquipmentSettingControl>();
            lstEquipmentSettingTitleControl = new List<BuildingNameControl>();

            //set building amount
            int intBuildingAmount = 0;
            // With one building there is a single column. With more, an extra column at position 0
            // holds common equipment and the building columns follow it.
            if (lstBuildingSettingModel.Count == 1)
            {
                intBuildingAmount = lstBuildingSettingModel.Count;
            }
            else
            {
                intBuildingAmount = lstBuildingSettingModel.Count + 1;
            }

            //create outside device 
            EquipmentSettingControl eSettingControl;
            BuildingNameControl newEquipmentSettingTitleControl = null;
            for (int i = 0; i < intBuildingAmount; i++)
            {
                // The control receives i - 1, so the common column gets -1 and building columns
                // get zero-based building indices.
                eSettingControl = new EquipmentSettingControl(string.Empty, i - 1);
                eSettingControl.Location = new Point(((eSettingControl.Width + 30) * i), 50);
                eSettingControl.Visible = true;
                // Every equipment grid, the common one included, uses the common data handlers for
                // begin-edit and value-changed.
                eSettingControl.dgvBuildingData.CellValueChanged += dgvCommonData_CellValueChanged;
                eSettingControl.dgvBuildingData.KeyDown += new KeyEventHandler(CMFunction.dgvBuildingData_KeyDown);
                eSettingControl.dgvBuildingData.MouseDown += new MouseEventHandler(dgvBuildingData_MouseDown);
                eSettingControl.dgvBuildingData.CellBeginEdit += dgvCommonData_CellBeginEdit;
                eSettingControl.dgvBuildingData.Leave += CMFunction.dgvBuildingData_Leave;
                eSettingControl.dgvBuildingData.CellLeave += CMFunction.dgvBuildingSetting_CellLeave;
                //set MaxLength
                DataGridViewTextBoxColumn dataColumn = eSettingControl.dgvBuildingData.Columns[1] as DataGridViewTextBoxColumn;
                // Input in column 1 is limited to 10 characters. The limit is skipped when that
                // column is not a text box column.
                if (dataColumn != null)
                {
                    dataColumn.MaxInputLength = 10;
                }
                //add to eqiupment control list
                lstEquipmentSettingControl.Add(eSettingControl);

                //create equipment control list
                if (i == 0)
                {
                    // Column 0 is always titled "Common ". With a single building it is the only
                    // column created, so it carries index -1.
                    newEquipmentSettingTitleControl = new BuildingNameControl("Common ");
                }
                else
                {
                    if (lstBuildingSettingModel.Count == 1)
                    {
                        newEquipmentSettingTitleControl = new BuildingNameControl("Building");
                    }
                    else
                    {
                        // Building titles use i - 1 because column 0 is the common column.
                        newEquipmentSettingTitleControl = new BuildingNameControl("Building " + lstBuildingSettingModel[i - 1].StrBuildingName);
                    }
                }

                // Titles sit 5 pixels from the top, and the controls start 10 pixels below the
                // title height.
                newEquipmentSettingTitleControl.Location = new Point(((eSettingControl.Width + 30) * i) + (eSettingControl.Width / 2) - (newEquipmentSettingTitleControl.Width / 2), 5);
                lstEquipmentSettingTitleControl.Add(newEquipmentSettingTitleControl);
                eSettingControl.Location = new Point(((eSettingControl.Width + 30) * i), newEquipmentSettingTitleControl.Height + 10);
                // As with rooms, only the first 20 columns are added to the panels.
                if (i < 20)
                {
                    pnlEquipmentSettingTitle.Controls.Add(lstEquipmentSettingTitleControl[i]);
                    pnlEquipmentSetting.Controls.Add(lstEquipmentSettingControl[i]);
                }
            }
            // The panel width always allows for the building count plus one column.
            pnlEquipmentSetting.Size = new Size((lstBuildingSettingModel.Count + 1) * (lstEquipmentSettingControl[0].Width + 30), lstEquipmentSettingControl[0].Height);
            pnlEquipmentSettingTitle.Size = new Size((lstBuildingSettingModel.Count + 1) * (lstEquipmentSettingControl[0].Width + 30), pnlEquipmentSettingTitle.Height);
            // The horizontal scroll range here is the building count plus 9.
            hScrollBarNameSettingTerminal.Maximum = lstBuildingSettingModel.Count + 9;
            pnlEquipmentSetting.Location = new Point(0, 0);
            pnlEquipmentSettingTitle.Location = new Point(0, 0);
            // The title panel is nested inside the equipment panel and brought to the front, as in
            // the room layout.
            pnlEquipmentSetting.Controls.Add(pnlEquipmentSettingTitle);
            pnlEquipmentSettingTitle.BringToFront();
            pnlEquipmentSetting.PerformLayout();
        }
    }
}
