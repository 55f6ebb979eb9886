/*
 * Handles edits in three kinds of grid on the settings form: the building list, each building's
 * room name grid and each equipment grid. Every grid works in two steps. A begin-edit or
 * validating handler first snapshots all rows into a "Pre" list. The value-changed handler then
 * reads the edited row's old values from that list by row index, so the snapshot must already
 * exist. Invalid or duplicate input is answered by writing the old values back into the cells.
 * Accepted input goes to a presenter, and many form-level flags are raised to mark dependent
 * settings and CSV files as needing to be rebuilt or rewritten.
 */
using PCtool.Common;
using PCtool.Model;
using PCtool.Present;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace PCtool.View
{
    /// <summary>
    /// 表示開啟 PC Tool 後該 Tool 會顯示的視窗
    /// </summary>
    public partial class HomeSettingForm : Form
    {
        /// <summary>
        /// 表示 dgvBuildingSetting 的 DataGridView 中的一個儲存格的值即將驗證。
        /// </summary>
        /// <param name="sender"></param> 參數表示為傳送訊息的物件
        /// <param name="e"></param> 參數表示為目標方法將要處理之事件
        private void dgvBuildingSetting_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            int intMaxElevator;
            int intMaxFloor;
            string strBuildingIPSecondSet;
            string strBuildingName;
            int intRowIndex = e.RowIndex;

            // booRecoverValue is set just before this handler writes an old building name back.
            // That write raises CellValueChanged again, and this branch absorbs the re-entry once
            // and clears the flag, so the write-back is neither validated nor saved a second time.
            if (booRecoverValue)
            {
                booRecoverValue = false;
            }
            else
            {
                // A negative row index comes from header cells. It would make every Rows and
                // snapshot lookup below throw.
                if (intRowIndex < 0)
                {
                    return;
                }

                // The name is accepted only when the cell type is green, blue or blank text and
                // CheckBuildingNameValid passes. The name is then upper-cased. For example, typing
                // "a1" gives "A1", which is written back into the cell.
                int dataType = Validator.CheckDataGridViewCellType(dgvBuildingSetting.Rows[intRowIndex].Cells[0]);
                bool validBuildingName = dataType == (int)BMEnum.PublicVariablesOfDataType.GreenText || dataType == (int)BMEnum.PublicVariablesOfDataType.BlueText || dataType == (int)BMEnum.PublicVariablesOfDataType.BlankText ? Validator.CheckBuildingNameValid(dgvBuildingSetting.Rows[intRowIndex].Cells[0].Value.ToString()) : false;
                if (validBuildingName)
                {
                    strBuildingName = dgvBuildingSetting.Rows[intRowIndex].Cells[0].Value.ToString().ToUpper();
                    // Mono raises CellValueChanged again for an equal value; set only a changed one.
                    if (strBuildingName != dgvBuildingSetting.Rows[intRowIndex].Cells[0].Value.ToString())
                        dgvBuildingSetting.Rows[intRowIndex].Cells[0].Value = strBuildingName;
                }
                else
                {
                    // An invalid name becomes an empty string. This affects the duplicate count
                    // below, which then counts rows whose name is empty. The message is shown only
                    // when column 0 itself was edited, so an edit in another column of a row with
                    // a bad name stays silent.
                    strBuildingName = string.Empty;
                    if (e.ColumnIndex == 0)
                    {
                        CMFunction.HandleResult(14, string.Empty);
                    }
                }

                // Column 1 holds the top floor. Green or blue typed cells with a value are parsed
                // with int.Parse. The allowed top floor depends on the building count in
                // nudBuildingNumber. Exactly 9 buildings allows up to 69 floors, 10 or more allows
                // up to 9, and fewer than 9 allows up to 99. A blue-text cell is rejected in every
                // case.
                int dataTypeMax = Validator.CheckDataGridViewCellType(dgvBuildingSetting.Rows[intRowIndex].Cells[1]);
                if ((dataTypeMax == (int)BMEnum.PublicVariablesOfDataType.GreenText || dataTypeMax == (int)BMEnum.PublicVariablesOfDataType.BlueText) && dgvBuildingSetting.Rows[intRowIndex].Cells[1].Value != null)
                {
                    intMaxFloor = int.Parse(dgvBuildingSetting.Rows[intRowIndex].Cells[1].Value.ToString());
                    int iBuldingNumber = int.Parse(nudBuildingNumber.Value.ToString());
                    // The range checks run only when column 1 was the edited column. intMaxFloor
                    // still holds the parsed value and is passed on to the presenter below either
                    // way.
                    if (e.ColumnIndex == 1)
                    {
                        if (iBuldingNumber == 9)
                        {
                            if (dataTypeMax == (int)BMEnum.PublicVariablesOfDataType.BlueText || intMaxFloor > 69)
                            {
                                CMFunction.HandleResult(56, string.Empty);
                            }
                        }
                        else if (iBuldingNumber >= 10)
                        {
                            if (dataTypeMax == (int)BMEnum.PublicVariablesOfDataType.BlueText || intMaxFloor > 9)
                            {
                                // booChangeValue is raised before the cell is cleared. Clearing it
                                // raises CellValueChanged again with an empty floor cell, and the
                                // flag stops that pass from adding result 14 on top of result 58.
                                // For example, with 12 buildings and a floor of 15, the user sees
                                // only result 58, and the cell is emptied.
                                booChangeValue = true;
                                CMFunction.HandleResult(58, string.Empty);
                                dgvBuildingSetting.Rows[intRowIndex].Cells[1].Value = string.Empty;
                            }
                        }
                        else
                        {
                            if (dataTypeMax == (int)BMEnum.PublicVariablesOfDataType.BlueText || intMaxFloor > 99)
                            {
                                CMFunction.HandleResult(15, string.Empty);
                            }
                        }
                    }
                }
                else
                {
                    // A floor cell that is not green or blue text, or that is null, counts as 0
                    // floors. Result 14 is shown only for a direct edit of column 1 while no
                    // clearing is under way.
                    if (e.ColumnIndex == 1 && !booChangeValue)
                    {
                        CMFunction.HandleResult(14, string.Empty);
                    }
                    intMaxFloor = 0;
                }

                // Column 2 holds the elevator count. It is parsed only for green or blue text.
                // More than 99 elevators, or blue text, shows result 16 when column 2 was the
                // edited column. Any other cell type gives 0 elevators.
                int dataTypeMaxElevator = Validator.CheckDataGridViewCellType(dgvBuildingSetting.Rows[intRowIndex].Cells[2]);
                if (dataTypeMaxElevator == (int)BMEnum.PublicVariablesOfDataType.GreenText || dataTypeMaxElevator == (int)BMEnum.PublicVariablesOfDataType.BlueText)
                {
                    if (dgvBuildingSetting.Rows[intRowIndex].Cells.Count > 2 && dgvBuildingSetting.Rows[intRowIndex].Cells[2] != null && dgvBuildingSetting.Rows[intRowIndex].Cells[2].Value != null)
                        intMaxElevator = int.Parse(dgvBuildingSetting.Rows[intRowIndex].Cells[2].Value.ToString());
                    else
                        intMaxElevator = 0;

                    if (dataTypeMaxElevator == (int)BMEnum.PublicVariablesOfDataType.BlueText || intMaxElevator > 99)
                    {
                        if (e.ColumnIndex == 2)
                        {
                            CMFunction.HandleResult(16, string.Empty);
                        }
                    }
                }
                else
                {
                    intMaxElevator = 0;
                    if (e.ColumnIndex == 2)
                    {
                        CMFunction.HandleResult(14, string.Empty);
                    }
                }

                // The old name comes from the snapshot that dgvBuildingSetting_CellValidating took
                // before the edit was committed. It is used both to restore a duplicate and to
                // tell the presenter which building changed.
                strBuildingIPSecondSet = lstBuildingSettingModelPre[intRowIndex].StrBuildingName;
                int intCount = 0;

                // Names are compared upper-cased against the already upper-cased new name, so "a1"
                // and "A1" count as the same building. The edited row matches itself, so a count
                // above 1 means a clash. For example, with rows "A", "B" and "A", the count is 2.
                for (int i = 0; i < dgvBuildingSetting.Rows.Count; i++)
                {
                    if (dgvBuildingSetting.Rows[i].Cells[0] != null && dgvBuildingSetting.Rows[i].Cells[0].Value != null)
                    {
                        if (dgvBuildingSetting.Rows[i].Cells[0].Value.ToString().ToUpper() == strBuildingName)
                        {
                            intCount++;
                        }
                    }
                    else
                    {
                        // Any row with no name value ends the whole handler. Nothing is restored,
                        // passed to the presenter or flagged.
                        return;
                    }
                }

                if (intCount > 1)
                {
                    // The flag must be set before the cell is written. The write re-enters this
                    // handler, and the flag makes that pass skip. PerformLayout then refreshes the
                    // grid, and the snapshot entry is set to the old name again.
                    booRecoverValue = true;
                    CMFunction.HandleResult(17, string.Empty);
                    dgvBuildingSetting.Rows[intRowIndex].Cells[0].Value = strBuildingIPSecondSet;
                    dgvBuildingSetting.PerformLayout();
                    lstBuildingSettingModelPre[intRowIndex].StrBuildingName = strBuildingIPSecondSet;
                }
                else
                {
                    // The presenter receives the old name, the current column 0 text (empty when
                    // null), the parsed floor count and the parsed elevator count.
                    if (dgvBuildingSetting.Rows[intRowIndex].Cells[0].Value != null)
                    {
                        preBuildingDataPresent.dgvBuildingSetting_CellValueChanged(strBuildingIPSecondSet, dgvBuildingSetting.Rows[intRowIndex].Cells[0].Value.ToString(), intMaxFloor, intMaxElevator);
                    }
                    else
                    {
                        preBuildingDataPresent.dgvBuildingSetting_CellValueChanged(strBuildingIPSecondSet, string.Empty, intMaxFloor, intMaxElevator);
                    }
                    // A building change can alter every dependent table. For that reason, every
                    // CSV write flag, create flag and new-or-import flag in this list is raised.
                    // booControlBoxCheck is cleared.
                    StartApplicationForm.boolUpdateVersion = true;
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
                    booCreateRoomSetting = true;
                    booCreateDeviceSetting = true;
                    booCreateLobbyServerSetting = true;
                    booCreateRoomNameSetting = true;
                    booCreateEquipmentSetting = true;
                    booCreateSensorSetting = true;
                    booCreateMonitorSetting = true;
                    booCreateLobbySetting = true;
                    booCreateControlBoxDHCPLanguage = true;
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
                    booControlBoxCheck = false;
                }
            }
        }
        /// <summary>
        /// 表示 Cell 即將驗證
        /// </summary>
        /// <param name="sender"></param> 參數表示為傳送訊息的物件
        /// <param name="e"></param> 參數表示為目標方法將要處理之事件
        private void dgvBuildingSetting_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            int intValueType;
            int intRowIndex = e.RowIndex;
            // Only column 0, the building name, is checked here. The pattern allows letters and
            // digits only. An empty string also matches, because of the "*". Anything else shows
            // result 14 and cancels validation, which keeps the cell in edit mode.
            if (e.ColumnIndex == 0)
            {
                string strText = Convert.ToString(e.FormattedValue);
                if (Regex.IsMatch(strText, "^[a-zA-Z0-9]*$"))
                {
                    intValueType = (int)BMEnum.PublicVariablesOfDataType.BlankText;
                }
                else
                {
                    intValueType = (int)BMEnum.PublicVariablesOfDataType.RedText;
                }
                if (intValueType == (int)BMEnum.PublicVariablesOfDataType.RedText)
                {
                    CMFunction.HandleResult(14, string.Empty);
                    e.Cancel = true;
                }
            }

            // When the sender is not a DataGridView, the snapshot is reset to an empty list. Any
            // later lookup by row index in dgvBuildingSetting_CellValueChanged would then fail.
            if (!(sender is DataGridView dataGridView)) // DataGridView 即將開啟要被編輯的 Cell所屬的 DataGridView
            {
                lstBuildingSettingModelPre = new List<BuildingSettingModel>();
                return;
            }

            // These two variables live outside the loop. A cell whose value is an empty string
            // takes neither branch below, so that row keeps whatever the variable already held.
            int intMaxFloorCheck = 0;          //表示原先指定的最高樓層數
            int intMaxElevatorCheck = 0;       //表示原先指定的最高電梯數
            lstBuildingSettingModelPre = new List<BuildingSettingModel>();

            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                if (dataGridView.Rows[i].Cells[1].Value == null)
                {
                    intMaxFloorCheck = 0;
                }
                else if (!String.IsNullOrEmpty(dataGridView.Rows[i].Cells[1].Value.ToString()))
                {
                    // int.TryParse writes 0 when the text is not a number, so non-numeric floor or
                    // elevator text is stored in the snapshot as 0.
                    int.TryParse(dataGridView.Rows[i].Cells[1].Value.ToString(), out intMaxFloorCheck);
                }

                if (dataGridView.Rows[i].Cells[2].Value == null)
                {
                    intMaxElevatorCheck = 0;
                }
                else if (!String.IsNullOrEmpty(dataGridView.Rows[i].Cells[2].Value.ToString()))
                {
                    int.TryParse(dataGridView.Rows[i].Cells[2].Value.ToString(), out intMaxElevatorCheck);
                }

                string strExchangeBuildingName;
                if (dataGridView.Rows[i].Cells[0] != null && dataGridView.Rows[i].Cells[0].Value != null)
                {
                    strExchangeBuildingName = dataGridView.Rows[i].Cells[0].Value.ToString();
                }
                else
                {
                    strExchangeBuildingName = string.Empty;
                }

                // Building ids in the snapshot are 1-based row positions. The constructor takes
                // the elevator count before the floor count.
                lstBuildingSettingModelPre.Add(new BuildingSettingModel(i + 1, strExchangeBuildingName, intMaxElevatorCheck, intMaxFloorCheck));
            }
        }
        /// <summary>
        /// 表示按下 dgvBuildingDataOfRoomNameSettingControl 的 DataGridView 編輯模式前的先前值。
        /// </summary>
        /// <param name="sender"></param> 參數表示為傳送訊息的物件
        /// <param name="e"></param> 參數表示為目標方法將要處理之事件
        private void dgvBuildingDataOfRoomNameSettingControl_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // This snapshot lets dgvBuildingDataOfRoomNameSettingControl_CellValueChanged restore
            // a row when the edit is rejected. It must be taken on every begin-edit, because it is
            // read by row index.
            if (!(sender is DataGridView dataGridView)) // DataGridView 即將開啟要被編輯的 Cell所屬的 DataGridView
            {
                return;
            }

            lstRoomNameSettingModelPre = new List<RoomNameSettingModel>();
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                try
                {
                    // Column 0 is parsed as the floor, column 1 is the building name and column 2
                    // is the room name. When reading column 2 throws, for example on a null value,
                    // the same row is stored again with an empty room name instead.
                    lstRoomNameSettingModelPre.Add(new RoomNameSettingModel(int.Parse(dataGridView.Rows[i].Cells[0].Value.ToString()), dataGridView.Rows[i].Cells[1].Value.ToString(), i, dataGridView.Rows[i].Cells[2].Value.ToString()));
                }
                catch (Exception)
                {
                    lstRoomNameSettingModelPre.Add(new RoomNameSettingModel(int.Parse(dataGridView.Rows[i].Cells[0].Value.ToString()), dataGridView.Rows[i].Cells[1].Value.ToString(), i, string.Empty));
                }

            }
        }
        /// <summary>
        /// 表示 dgvBuildingDataOfRoomNameSettingControl 的 DataGridView 的一個儲存格的值即將驗證。
        /// </summary>
        /// <param name="sender"></param> 參數表示為傳送訊息的物件
        /// <param name="e"></param> 參數表示為目標方法將要處理之事件
        private void dgvBuildingDataOfRoomNameSettingControl_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!(sender is DataGridView dataGridView)) // DataGridView 即將開啟要被編輯的 Cell所屬的 DataGridView
            {
                return;
            }

            int intBuildingId = 0;
            // The grid sits two levels inside a RoomNameSettingControl, and that control supplies
            // the building id. Any other hosting makes the handler ignore the change.
            if (!(dataGridView.Parent.Parent is RoomNameSettingControl roomNameSettingControl)) // sender 是否為 RoomNameSettingControl
            {
                return;
            }
            intBuildingId = roomNameSettingControl.IntBuildingId;   //大樓的 id
            int intChangeDataIndex = e.RowIndex;     //目標 row 的 index
            if (intChangeDataIndex < 0)
            {
                return;
            }

            // The old floor, building name and room name come from the begin-edit snapshot of the
            // same row index. They are used for restoring and as the presenter's key.
            int intFloorPre = (int)lstRoomNameSettingModelPre[intChangeDataIndex].IntFloor;
            string strBuildingName = lstRoomNameSettingModelPre[intChangeDataIndex].StrBuildingName;
            string strRoomNamePre = lstRoomNameSettingModelPre[intChangeDataIndex].StrRoomName;
            int intFloor;
            string strRoomName;
            string temp;

            try
            {
                // If the floor or building cell cannot be read or parsed, result 30 is shown and
                // the change is dropped. Nothing is restored.
                intFloor = int.Parse(dataGridView.Rows[intChangeDataIndex].Cells[0].Value.ToString());
                strRoomName = dataGridView.Rows[intChangeDataIndex].Cells[1].Value.ToString();
            }
            catch (Exception)
            {
                CMFunction.HandleResult(30, string.Empty);
                return;
            }

            // Mono gives "" where .NET gives null for an emptied cell.
            if (dataGridView.Rows[intChangeDataIndex].Cells[2].Value != null && dataGridView.Rows[intChangeDataIndex].Cells[2].Value.ToString() != string.Empty)
            {
                temp = dataGridView.Rows[intChangeDataIndex].Cells[2].Value.ToString();
            }
            else
            {
                temp = string.Empty;
                // Emptying the room name directly shows result 14 and writes the old name back.
                // That write raises this handler again, with the old name in column 2.
                if (e.ColumnIndex == 2)
                {
                    CMFunction.HandleResult(14, string.Empty);
                    dataGridView.Rows[intChangeDataIndex].Cells[2].Value = strRoomNamePre;
                    return;
                }
            }

            int count = 0;
            // The match is exact and case-sensitive against column 2 of every row. The edited row
            // always matches itself, so only a count above 1 marks a duplicate room name.
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                if (dataGridView.Rows[i].Cells[2].Value != null && dataGridView.Rows[i].Cells[2].Value != null && temp == dataGridView.Rows[i].Cells[2].Value.ToString())
                {
                    count++;
                }
            }

            if (count > 1)
            {
                // All three cells are restored from the snapshot, so a rejected edit leaves the
                // row exactly as it was before editing began. Only a changed cell is set, as Mono
                // raises CellValueChanged again for an equal value.
                if (!intFloorPre.Equals(dataGridView.Rows[intChangeDataIndex].Cells[0].Value))
                {
                    dataGridView.Rows[intChangeDataIndex].Cells[0].Value = intFloorPre;
                }
                if (!strBuildingName.Equals(dataGridView.Rows[intChangeDataIndex].Cells[1].Value))
                {
                    dataGridView.Rows[intChangeDataIndex].Cells[1].Value = strBuildingName;
                }
                dataGridView.Rows[intChangeDataIndex].Cells[2].Value = strRoomNamePre;
                CMFunction.HandleResult(32, string.Empty);
                return;
            }
            else
            {
                // The room name change invalidates the sensor detail settings and the alarm and
                // ARM CSVs, so those are flagged for rewriting. The alarm and ARM new-or-import
                // flags are cleared, not raised.
                booWriteCSVRoomNameSetting = true;
                booNewOrImportDetailDeviceSensorSetting = true;
                HomeSettingForm.booReSettingSensor = true;
                booNewOrImportAlarmSetting = false;
                booNewOrImportARMSetting = false;
                booWriteCSVSensorAlarmSetting = true;
                booWriteCSVSensorARMSetting = true;
                booNewOrImportDetailDeviceMonitorSetting = true;
                // The presenter receives the building id, the old room name, the parsed column 0
                // floor, the column 1 text, the new room name and lstDetailDeviceSettingModel.
                preRoomNameDataPresent.dgvBuildingDataOfRoomNameSettingControl_CellValueChanged(intBuildingId, strRoomNamePre, intFloor, strRoomName, temp, lstDetailDeviceSettingModel);
                booNameChangedSetting = true;
            }
        }



        /// <summary>
        /// 表示 dgvCommonData 的 DataGridView 中的一個儲存格的值即將驗證。
        /// </summary>
        /// <param name="sender"></param> 參數表示為傳送訊息的物件
        /// <param name="e"></param> 參數表示為目標方法將要處理之事件
        private void dgvCommonData_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            EquipmentSettingControl equipmentSettingControl = null;
            int count = 0;
            int rowIndex = e.RowIndex;
            string strEquipmentName, strExchangeEquipmentName;
            string strTerminal, strExchangeTerminal, strName;
            // Any of these cases, or a host other than EquipmentSettingControl, ends the handler
            // with no change. An IntBuildingId of 0 selects the common equipment list, and any
            // other value selects a 1-based building.
            if (!(sender is DataGridView dataGridView) || dataGridView.Parent == null || dataGridView.Parent.Parent == null) // DataGridView 即將開啟要被編輯的 Cell所屬的 DataGridView
            {
                return;
            }

            equipmentSettingControl = dataGridView.Parent.Parent as EquipmentSettingControl;
            if (equipmentSettingControl == null)
            {
                return;
            }

            int intBuildingId = equipmentSettingControl.IntBuildingId;   //大樓的 id
            if (rowIndex < 0)
            {
                return;
            }

            // The old values come from dgvCommonData_CellBeginEdit. That snapshot stores an empty
            // name for every row, so strName is empty whenever the snapshot was taken there.
            strEquipmentName = lstEquipmentSettingModelPre[rowIndex].StrEquipmentName;
            strTerminal = lstEquipmentSettingModelPre[rowIndex].StrTerminal;
            strName = lstEquipmentSettingModelPre[rowIndex].StrName;

            if (dataGridView.Rows[rowIndex].Cells[0] != null && dataGridView.Rows[rowIndex].Cells[0].Value != null)
            {
                strExchangeEquipmentName = dataGridView.Rows[rowIndex].Cells[0].Value.ToString();
            }
            else
            {
                strExchangeEquipmentName = string.Empty;
            }

            int dataTypeTerminal = Validator.CheckDataGridViewCellType(dataGridView.Rows[rowIndex].Cells[1]);
            // Despite its name, boolValidTerminal is true when the new terminal must be rejected.
            // That happens when the cell type is not green, blank or blue text, or when the cell
            // is null, or when the text is longer than 10 characters. Only a false value takes the
            // new text, for example "T01", with length 3, as green text.
            bool boolValidTerminal = dataTypeTerminal == (int)BMEnum.PublicVariablesOfDataType.GreenText || dataTypeTerminal == (int)BMEnum.PublicVariablesOfDataType.BlankText || dataTypeTerminal == (int)BMEnum.PublicVariablesOfDataType.BlueText ? (dataGridView.Rows[rowIndex].Cells[1].Value == null ? true : dataGridView.Rows[rowIndex].Cells[1].Value.ToString().Length > 10) : true;
            if (!boolValidTerminal)
            {
                strExchangeTerminal = dataGridView.Rows[rowIndex].Cells[1].Value.ToString();
            }
            else
            {
                // A rejected terminal falls back to the old terminal, and result 14 is shown only
                // for a direct edit of column 1. The duplicate search below still runs, using this
                // old value.
                strExchangeTerminal = strTerminal;
                if (e.ColumnIndex == 1)
                {
                    CMFunction.HandleResult(14, string.Empty);
                }
            }

            // Each stored entry is compared as terminal plus name, across every building's list
            // and the common list. For example, an entry with terminal "T0" and name "1" matches
            // new text "T01". A single match is enough to reject.
            for (int i = 0; i < lstEquipmentSettingModel.Count; i++)
            {
                for (int j = 0; j < lstEquipmentSettingModel[i].Count; j++)
                {
                    EquipmentSettingModel element = lstEquipmentSettingModel[i][j];
                    if (strExchangeTerminal == element.StrTerminal + element.StrName)
                    {
                        count++;
                    }
                }
            }

            for (int i = 0; i < lstCommonEquipmentSettingModel.Count; i++)
            {
                EquipmentSettingModel element = lstCommonEquipmentSettingModel[i];
                if (strExchangeTerminal == element.StrTerminal + element.StrName)
                {
                    count++;
                }
            }

            if (count > 0)
            {
                // On a clash, the equipment name and terminal cells are written back from the
                // snapshot, and nothing reaches the presenter.
                dataGridView.Rows[rowIndex].Cells[0].Value = strEquipmentName;
                dataGridView.Rows[rowIndex].Cells[1].Value = strTerminal;
            }
            else
            {
                // For common equipment, the lobby server title list is created with a single
                // "Common " entry when it is still null. Index 0 of that list therefore stands for
                // the common section.
                if (intBuildingId == 0)
                {
                    if (lstCommonLobbyServerSettingModel != null)
                    {
                        if (lstLobbyServerSettingTitleControl == null)
                        {
                            lstLobbyServerSettingTitleControl = new List<BuildingNameControl>();
                            lstLobbyServerSettingTitleControl.Add(new BuildingNameControl("Common "));
                        }

                        for (int i = 0; i < lstCommonLobbyServerSettingModel.Count; i++)
                        {
                            // Only the first lobby server entry whose equipment name matches and
                            // whose terminal plus name equals the old terminal is updated. Its
                            // terminal becomes the new text and its name is cleared, because the
                            // new terminal text stands for both.
                            if (strEquipmentName.Equals(lstCommonLobbyServerSettingModel[i].StrEquipmentName) && lstLobbyServerSettingTitleControl[intBuildingId].label1.Text.Equals("Common "))
                            {
                                if (strTerminal.Equals(lstCommonLobbyServerSettingModel[i].StrTerminal.ToString() + lstCommonLobbyServerSettingModel[i].StrName.ToString()))
                                {
                                    lstCommonLobbyServerSettingModel[i].StrTerminal = strExchangeTerminal;
                                    lstCommonLobbyServerSettingModel[i].StrName = string.Empty;
                                    break;
                                }
                            }
                        }
                    }
                    // A Call Center change under the "Common " title marks the call center,
                    // call-ahead, monitor call center and reception lobby CSVs for rewriting.
                    if (strEquipmentName.Equals("Call Center") && lstLobbyServerSettingTitleControl[intBuildingId].label1.Text.Equals("Common "))
                    {
                        booWriteCSVCallCenterLobbySetting = true;
                        booWriteCSVSensorCallAheadSetting = true;
                        booWriteCSVMonitorCallCenterSetting = true;
                        booWriteCSVReceptionCallLobbySetting = true;
                    }
                }
                else
                {
                    string strBuildingName = string.Empty;
                    // The label text is derived from the building count and must match the title
                    // control for this building. With 0 buildings it is "Common ", with 1 it is
                    // "Building", with 2 to 6 it is "<name> building", and with more than 6 it is
                    // "Building <name>". For example, 3 buildings and id 2 named "B" give "B
                    // building".
                    if (lstBuildingSettingModel.Count == 0)
                    {
                        strBuildingName = "Common ";
                    }
                    else if (lstBuildingSettingModel.Count == 1)
                    {
                        strBuildingName = "Building";
                    }
                    else if (lstBuildingSettingModel.Count <= 6)
                    {
                        strBuildingName = lstBuildingSettingModel[intBuildingId - 1].StrBuildingName + " building";
                    }
                    else
                    {
                        strBuildingName = "Building " + lstBuildingSettingModel[intBuildingId - 1].StrBuildingName;
                    }

                    // Building models are indexed from 0 by intBuildingId - 1. Title controls are
                    // indexed by intBuildingId, because index 0 is the common title. Lobby server
                    // entries are updated only while the control box flag is off.
                    if (lstLobbyServerSettingModel != null && !controlBoxDHCPLanguageSettingModel.BooControlbox)
                    {
                        for (int i = 0; i < lstLobbyServerSettingModel[intBuildingId - 1].Count; i++)
                        {
                            // The title list must have an entry for this id before it is read. A
                            // mismatched label means the list does not belong to this building, so
                            // no entry is changed.
                            if (lstLobbyServerSettingTitleControl != null && lstLobbyServerSettingTitleControl.Count > intBuildingId)
                            {
                                if (strEquipmentName.Equals(lstLobbyServerSettingModel[intBuildingId - 1][i].StrEquipmentName) && lstLobbyServerSettingTitleControl[intBuildingId].label1.Text.Equals(strBuildingName))
                                {
                                    if (strTerminal.Equals(lstLobbyServerSettingModel[intBuildingId - 1][i].StrTerminal.ToString() + lstLobbyServerSettingModel[intBuildingId - 1][i].StrName.ToString()))
                                    {
                                        lstLobbyServerSettingModel[intBuildingId - 1][i].StrTerminal = strExchangeTerminal;
                                        lstLobbyServerSettingModel[intBuildingId - 1][i].StrName = string.Empty;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    if (lstLobbyServerSettingTitleControl != null && lstLobbyServerSettingTitleControl.Count > intBuildingId)
                    {
                        if (strEquipmentName.Equals("Call Center") && lstLobbyServerSettingTitleControl[intBuildingId].label1.Text.Equals(strBuildingName))
                        {
                            booWriteCSVCallCenterLobbySetting = true;
                            booWriteCSVSensorCallAheadSetting = true;
                            booWriteCSVMonitorCallCenterSetting = true;
                            booWriteCSVReceptionCallLobbySetting = true;
                        }
                    }
                }

                booWriteCSVEquipmentSetting = true;
                // The presenter gets the building id, the old equipment name, terminal and name,
                // the new equipment name and terminal, and an empty new name.
                preEquipmentDataPresent.dgvCommonData_CellValueChanged(intBuildingId, strEquipmentName, strTerminal, strName, strExchangeEquipmentName, strExchangeTerminal, String.Empty);
                booCreateSensorSetting = true;
                booCreateMonitorSetting = true;
                booCreateLobbySetting = true;
                booCreateLobbyServerSetting = true;
                booWriteCSVLobbyServerSetting = true;
                booNewOrImportLobbyServerSetting = false;
                booWriteCSVRoomBuildingLobbySetting = true;
                booWriteCSVMonitorIPCSetting = true;
                booWriteCSVMonitorLobbyDoorSetting = true;
                booWriteCSVCallCenterLobbySetting = true;
                booWriteCSVSensorCallAheadSetting = true;
                booWriteCSVMonitorCallCenterSetting = true;
                booWriteCSVReceptionCallLobbySetting = true;
                booWriteCSVCallCenterForDoorSetting = true;
                booWriteCSVRoomCallingForDoorSetting = true;
                // Unlike an accepted building change, an accepted equipment change clears
                // boolUpdateVersion and clears booNewOrImportLobbyServerSetting.
                StartApplicationForm.boolUpdateVersion = false;
                booNewOrImportDetailDeviceMonitorSetting = true;
                // Further tables are flagged according to the new equipment name. "Lobby Station",
                // "Call Center", "IP Camera" and "Door Station" each raise their own set of flags.
                // Any other name raises only the common flags above.
                if (strExchangeEquipmentName.Equals("Lobby Station"))
                {
                    booNewOrImportLobbyDoorSetting = true;
                    booNewOrImportReceptionCallLobbySetting = true;
                    booNewOrImportCallCenterLobbySetting = true;
                    booNewOrImportRoomLSCallSetting = true;
                    booReSettingLobbyDoor = true;
                    booReSettingMonitor = true;
                }
                else if (strExchangeEquipmentName.Equals("Call Center"))
                {
                    booNewOrImportCallCenterForDoor = true;
                    booNewOrImportCallCenterSetting = true;
                    booNewOrImportCallReactionAheadDataSetting = true;
                    booNewOrImportReceptionCallLobbySetting = true;
                    booNewOrImportCallCenterLobbySetting = true;
                    booReSettingLobbyDoor = true;
                    booReSettingMonitor = true;
                    booReSettingSensor = true;
                }
                else if (strExchangeEquipmentName.Equals("IP Camera"))
                {
                    booNewOrImportCallCenterSetting = true;
                    booNewOrImportIPCSetting = true;
                    booReSettingMonitor = true;
                }
                else if (strExchangeEquipmentName.Equals("Door Station"))
                {
                    booNewOrImportCallCenterForDoor = true;
                    booNewOrImportRoomCallingForDoor = true;
                    booNewOrImportLobbyDoorSetting = true;
                    booReSettingLobbyDoor = true;
                    booReSettingMonitor = true;
                }
            }
        }
        /// <summary>
        ///表示按下 dgvCommonData 的 DataGridView 編輯模式前的先前值。
        /// </summary>
        /// <param name="sender"></param> 參數表示為傳送訊息的物件
        /// <param name="e"></param> 參數表示為目標方法將要處理之事件
        private void dgvCommonData_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The snapshot is rebuilt from every row at each begin-edit, so row indexes line up
            // with dgvCommonData_CellValueChanged. When the sender is not a grid, the list is left
            // empty.
            if (!(sender is DataGridView dataGridView))// DataGridView 即將開啟要被編輯的 Cell所屬的 DataGridView
            {
                lstEquipmentSettingModelPre = new List<EquipmentSettingModel>();
                return;
            }

            lstEquipmentSettingModelPre = new List<EquipmentSettingModel>();      //暫存原先的 row 資料
            string temp, temp2;            //暫存原先 row 的一個 string 值
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                // A missing cell or a null value is stored as an empty string, so later
                // comparisons never meet a null old equipment name or terminal.
                if (dataGridView.Rows[i].Cells[0] != null && dataGridView.Rows[i].Cells[0].Value != null)
                {
                    temp = dataGridView.Rows[i].Cells[0].Value.ToString();
                }
                else
                {
                    temp = string.Empty;
                }
                if (dataGridView.Rows[i].Cells[1] != null && dataGridView.Rows[i].Cells[1].Value != null)
                {
                    temp2 = dataGridView.Rows[i].Cells[1].Value.ToString();
                }
                else
                {
                    temp2 = string.Empty;
                }
                lstEquipmentSettingModelPre.Add(new EquipmentSettingModel(temp, temp2, String.Empty));  //將原先一個Row的資料暫存到 lstEquipmentSettingPre 中的裝置名稱、端設定與名稱設定
            }
        }
        /// <summary>
        /// 表示點擊按鈕。
        /// </summary>
        /// <param name="sender"></param> 參數表示為傳送訊息的物件
        /// <param name="e"></param> 參數表示為目標方法將要處理之事件
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing or reverting the form is left entirely to Cancel.
            Cancel();
        }
    }
}
