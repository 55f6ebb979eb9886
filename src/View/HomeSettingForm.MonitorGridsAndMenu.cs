/*
 * Handles edits in the lobby and monitor setting grids of the home setting form, along with the
 * menu, zoom, right-click copy/paste and check-box events. Each CellValueChanged handler reads the
 * edited row, builds a setting model from its cells, and passes it to the matching presenter with
 * a row key. For monitor grids it also passes the building id, taken from the
 * MonitorSettingControl two levels above the grid. The handler then sets a booWriteCSV flag.
 * Shared form fields gate these handlers: booCreate flags, intCanEdit and booRecoverValue make
 * them return early. MouseDown stores the clicked grid in cmtRighClickRS.Tag, where the copy and
 * paste items read it back.
 */
using System;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PCtool.Common;
using PCtool.Present;
using PCtool.Model;

namespace PCtool.View
{
    /// <summary>
    /// Class to set Home
    /// </summary>

    public partial class HomeSettingForm : Form
    {
        #region Check appear address line
        /// <summary>
        /// Edit value after change in dgvReceptionCallLobbyOfLobbySettingControl
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        private void dgvReceptionCallLobbyOfLobbySettingControl_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView data;
            int intRow;
            bool isLast;
            string strRowkey;
            int intColumnIndex = -1;
            bool booCheck = false;

            // skip first: changer control false value 
            if (intCanEdit > 0)
            {
                // Each uncheck made by the loop below adds one to intCanEdit. Setting a cell Value
                // raises CellValueChanged again, so each such re-entry uses up one count here and
                // returns without reaching the presenter.
                intCanEdit--;
                return;
            }

            // dgvControlBoxcheck_CellValueChanged sets booCreateLobbySetting when its box is
            // unchecked. From then on, edits in this grid are ignored.
            if (booCreateLobbySetting)
            {
                return;
            }

            // A sender that is not a DataGridView makes the cast give null, and the event is
            // dropped.
            data = sender as DataGridView;
            if (data == null)
            {
                return;
            }

            // change value in pre data
            intRow = e.RowIndex;
            // A negative row index comes from a header cell, which holds no setting.
            if (intRow < 0)
            {
                return;
            }

            // Makes the edited column exclusive: every other row holding True in it is set to
            // False. For example, if column 2 has row B checked and the user checks row C, then B
            // becomes False, intCanEdit goes to 1, and B's re-entry is swallowed at the top.
            for (int i = 0; i < data.Rows.Count; i++)
            {
                if (i == e.RowIndex)
                {
                    continue;
                }
                // Update again value cell
                if (data.Rows[i].Cells[e.ColumnIndex].Value != null)
                {
                    // TryParse leaves isLast false for text that is not "True" or "False", so such
                    // cells are not touched.
                    bool.TryParse(data.Rows[i].Cells[e.ColumnIndex].Value.ToString(), out isLast);
                    if (isLast == true)
                    {
                        // The count is raised before the assignment because the assignment raises
                        // this event again at once, and that call must find the count already set.
                        intCanEdit++;
                        data.Rows[i].Cells[e.ColumnIndex].Value = false;
                    }
                }
            }

            // change value in pre data
            intRow = e.RowIndex;

            // Column 0 holds the row key, so the presenter gets the index among the check columns
            // only. An edit in grid column 3 becomes index 2, and an edit in column 0 becomes -1,
            // which is rejected below.
            intColumnIndex = e.ColumnIndex - 1;

            // get key
            if (data.Rows[intRow].Cells.Count > 0 && data.Rows[intRow].Cells[0].Value != null)
            {
                // The first cell is the key the presenter uses to find the row. A row with no key
                // falls to the else branch and is ignored.
                strRowkey = data.Rows[intRow].Cells[0].Value.ToString();
                // An edited cell that is null or is not "True"/"False" is ignored.
                object objCheck = data.Rows[intRow].Cells[e.ColumnIndex].Value;
                if (objCheck == null || !bool.TryParse(objCheck.ToString(), out booCheck))
                {
                    return;
                }
            }
            else
            {
                return;
            }

            // An index of -1 means the key column itself was edited, which has no check value to
            // store.
            if (intColumnIndex < 0)
            {
                return;
            }
            // The presenter gets the key, the check-column index and the new state. The flag then
            // marks reception-lobby data as needing to be written to CSV.
            preReceptionCallLobbyDataPresent.dgvReceptionCallLobbyOfLobbySettingControl_CellValueChanged(strRowkey, intColumnIndex, booCheck);
            booWriteCSVReceptionCallLobbySetting = true;
        }

        /// <summary>
        /// Edit value after change in CallCenterLobbyOfLobbySetting
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        private void dgvCallCenterLobbyOfLobbySettingControl_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The same booCreateLobbySetting gate as the reception grid, so both lobby grids stop
            // accepting edits together.
            if (booCreateLobbySetting)
            {
                return;
            }
            // Get object sender
            DataGridView dgvCallCenterLobbyOfLobbySetting = sender as DataGridView;
            // Unlike the reception handler, a missing grid here is reported through
            // CMFunction.HandleResult with an NG result before returning.
            if (dgvCallCenterLobbyOfLobbySetting == null)
            {
                CMFunction.HandleResult((int)CMFunction.Result.NG, string.Empty);
                return;
            }

            if (e.RowIndex < 0)
            {
                return;
            }
            int intRowIndex = e.RowIndex;

            // Rather than sending only the edited cell, the handler rebuilds a model from the
            // whole row.
            CallCenterRegisterLobbySettingModel preCallCenterRegisterLobbySetting = new CallCenterRegisterLobbySettingModel();

            string strCallCenter;

            // The call-center name in column 0 is the key. A row without it is reported as NG and
            // dropped.
            if (dgvCallCenterLobbyOfLobbySetting.Rows[intRowIndex].Cells.Count > 0 && dgvCallCenterLobbyOfLobbySetting.Rows[intRowIndex].Cells[0].Value != null)
            {
                strCallCenter = dgvCallCenterLobbyOfLobbySetting.Rows[intRowIndex].Cells[0].Value.ToString();
            }
            else
            {
                CMFunction.HandleResult((int)CMFunction.Result.NG, string.Empty);
                return;
            }

            // Column 0 becomes StrCallCenter and every later column is appended in order through
            // AddValue. A null or non-boolean cell throws in bool.Parse and is stored as false.
            // For example, a row "X", True, null, False gives values true, false, false.
            for (int column = 0; column < dgvCallCenterLobbyOfLobbySetting.ColumnCount; column++)
            {
                if (column == 0)
                {
                    preCallCenterRegisterLobbySetting.StrCallCenter = dgvCallCenterLobbyOfLobbySetting.Rows[intRowIndex].Cells[0].Value.ToString();
                }
                else
                {
                    try
                    {
                        preCallCenterRegisterLobbySetting.AddValue(bool.Parse(dgvCallCenterLobbyOfLobbySetting.Rows[intRowIndex].Cells[column].Value.ToString()));
                    }
                    catch
                    {
                        preCallCenterRegisterLobbySetting.AddValue(false);
                    }
                }
            }

            // The complete row model goes to the presenter under the call-center key. The flag
            // then marks this grid's data for CSV writing.
            preCallCenterRegisterLobbyDataPresent.dgvCallCenterLobbyOfLobbySettingControl_CellValueChanged(strCallCenter, preCallCenterRegisterLobbySetting);
            booWriteCSVCallCenterLobbySetting = true;
        }

        #region Monitor setting

        /// <summary>
        /// Edit value after change in dgvRoomMonitorOfMonitorSetting
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        private void dgvRoomMonitorOfMonitorSettingControl_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The row index is read here but used only after the negative-row check below.
            int intRow = e.RowIndex;
            // Change value into pre data
            // Get object sender
            DataGridView dgvRoomMonitorOfMonitorSetting = sender as DataGridView;
            // Only a DataGridView sender is handled.
            if (dgvRoomMonitorOfMonitorSetting == null)
            {
                return;
            }

            // Get parent
            if (dgvRoomMonitorOfMonitorSetting.Parent == null || dgvRoomMonitorOfMonitorSetting.Parent.Parent == null)
            {
                return;
            }

            // Get building id
            MonitorSettingControl monitorSettingControl = dgvRoomMonitorOfMonitorSetting.Parent.Parent as MonitorSettingControl;
            // The room-monitor grid sits two levels inside a MonitorSettingControl. Without one,
            // there is no building to attribute the change to.
            if (monitorSettingControl == null)
            {
                return;
            }

            // The building id scopes the presenter update to the building whose panel holds this
            // grid.
            int intBuildingId = monitorSettingControl.IntBuildingId;

            string strRowKey;
            bool isCall;

            if (e.RowIndex < 0)
            {
                return;
            }

            // The row key comes from column 0. When it is missing, an empty key is used instead of
            // returning.
            if (dgvRoomMonitorOfMonitorSetting.Rows[intRow].Cells[0] != null && dgvRoomMonitorOfMonitorSetting.Rows[intRow].Cells[0].Value != null)
            {
                strRowKey = dgvRoomMonitorOfMonitorSetting.Rows[intRow].Cells[0].Value.ToString();
            }
            else
            {
                strRowKey = string.Empty;
            }
            // Column 1 is the call flag. A null or non-boolean value falls to the catch and counts
            // as true.
            try
            {
                isCall = bool.Parse(dgvRoomMonitorOfMonitorSetting.Rows[intRow].Cells[1].Value.ToString());
            }
            catch
            {
                isCall = true;
            }
            // Split() with no arguments splits on whitespace. The third word of the key becomes
            // StrRoomMonitor, so the key must hold at least three words.
            string[] arrStrTemp = strRowKey.Split();

            RoomMonitorSettingModel roomMonitorSettingModel = new RoomMonitorSettingModel()
            {
                StrBuildingRoomMonitor = strRowKey,
                StrRoomMonitor = arrStrTemp[2],
                BooCall = isCall
            };
            // The presenter receives the building id, the full row key and the model. The flag
            // then marks room-monitor data for CSV writing.
            preRoomMonitorDataPresent.dgvRoomMonitorOfMonitorSettingControl_CellValueChanged(intBuildingId, strRowKey, roomMonitorSettingModel);
            booWriteCSVMonitorRoomMonitorSetting = true;
        }

        #region dgvIPCOfMonitorSettingControl
        /// <summary>
        /// Holds a snapshot of every IPC grid row. It is static, so it is one list shared by all
        /// instances of the form, and each validating event replaces it.
        /// </summary>
        static List<IPCSettingModel> lstIPCSettingModelPre;

        /// <summary>
        /// Event check IPC: the first time click edit IPC no check value
        /// Add data pre dgvIPCOfMonitorSettingControl
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        private void dgvIPCOfMonitorSettingControl_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Get object sender
            DataGridView dgvIPCOfMonitorSetting = sender as DataGridView;
            if (dgvIPCOfMonitorSetting == null)
            {
                return;
            }

            // CellValidating fires before the edited value is committed. Building a new list here
            // therefore records the grid as it stood before the pending edit.
            lstIPCSettingModelPre = new List<IPCSettingModel>();

            string strIpc;
            bool boolMainIPC;
            IPCSettingModel iPCSettingModel;
            for (int i = 0; i < dgvIPCOfMonitorSetting.Rows.Count; i++)
            {
                if (dgvIPCOfMonitorSetting.Rows[i].Cells[0] != null && dgvIPCOfMonitorSetting.Rows[i].Cells[0].Value != null)
                {
                    // A row with no IPC name is still recorded, with an empty name, so the
                    // snapshot keeps one entry per grid row.
                    strIpc = dgvIPCOfMonitorSetting.Rows[i].Cells[0].Value.ToString();
                }
                else
                {
                    strIpc = string.Empty;
                }
                try
                {
                    // In this snapshot, a main-IPC cell that is null or not a boolean counts as
                    // false.
                    boolMainIPC = bool.Parse(dgvIPCOfMonitorSetting.Rows[i].Cells[1].Value.ToString());
                }
                catch
                {
                    boolMainIPC = false;
                }

                iPCSettingModel = new IPCSettingModel()
                {
                    StrIPC = strIpc,
                    BooRoomMonitorMain = boolMainIPC
                };

                lstIPCSettingModelPre.Add(iPCSettingModel);
            }
        }
        /// <summary>
        /// Edit value after change in dgvIPCOfMonitorSetting
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        private void dgvIPCOfMonitorSettingControl_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // IPCDataPresent.IsNotUserChange is a static flag on the presenter type. While it is
            // set, value changes are not treated as user edits and are ignored.
            if (IPCDataPresent.IsNotUserChange)
            {
                return;
            }
            #region Old
            MonitorSettingControl monitorSettingControl = null;
            // booRecoverValue is one-shot: the first change after it is set clears it and returns.
            // booCreateMonitorSetting stays set and keeps blocking every change.
            if (booCreateMonitorSetting || booRecoverValue == true)
            {
                booRecoverValue = false;
                return;
            }

            // Get object sender
            DataGridView dgvIPCOfMonitorSetting = sender as DataGridView;
            if (dgvIPCOfMonitorSetting == null)
            {
                return;
            }

            // Get parent
            if (dgvIPCOfMonitorSetting.Parent != null && dgvIPCOfMonitorSetting.Parent.Parent != null)
            {
                // The grid must sit two levels inside a MonitorSettingControl, which supplies the
                // building id.
                monitorSettingControl = dgvIPCOfMonitorSetting.Parent.Parent as MonitorSettingControl;
            }

            if (monitorSettingControl == null)
            {
                return;
            }

            int intBuildingId = monitorSettingControl.IntBuildingId;

            if (e.RowIndex < 0)
            {
                return;
            }

            //change value in pre data dgvIPCOfMonitorSetting
            int intRow = e.RowIndex;

            #region Change value
            string strIpc;
            // The IPC name in column 0 is the key passed to the presenter, or empty when the cell
            // holds nothing.
            if (dgvIPCOfMonitorSetting.Rows[intRow].Cells[0] != null && dgvIPCOfMonitorSetting.Rows[intRow].Cells[0].Value != null)
            {
                strIpc = dgvIPCOfMonitorSetting.Rows[intRow].Cells[0].Value.ToString();
            }
            else
            {
                strIpc = string.Empty;
            }
            bool boolMainIPC;
            try
            {
                // Here a missing or non-boolean main cell counts as true, unlike the false used in
                // the validating snapshot.
                boolMainIPC = bool.Parse(dgvIPCOfMonitorSetting.Rows[intRow].Cells[1].Value.ToString());
            }
            catch
            {
                boolMainIPC = true;
            }
            int intStream;
            // The stream column must parse as an integer. Otherwise, for example with "abc" or a
            // null cell, the edit is dropped before the presenter or any flag is touched.
            if (dgvIPCOfMonitorSetting.Rows[intRow].Cells[2].Value == null || !int.TryParse(dgvIPCOfMonitorSetting.Rows[intRow].Cells[2].Value.ToString(), out intStream))
            {
                return;
            }
            // The type in column 3 is optional and becomes an empty string when the cell is null.
            IPCSettingModel iPCSettingModel = new IPCSettingModel()
            {
                StrIPC = strIpc,
                BooRoomMonitorMain = boolMainIPC,
                IntStream = intStream,
                StrType = dgvIPCOfMonitorSetting.Rows[intRow].Cells[3].Value != null ? dgvIPCOfMonitorSetting.Rows[intRow].Cells[3].Value.ToString() : string.Empty
            };
            #endregion

            // After the presenter update, both the change flag and the CSV flag for IPC data are
            // raised.
            preIPCDataPresent.dgvIPCOfMonitorSettingControl_CellValueChanged(intBuildingId, strIpc, iPCSettingModel);
            booCheckChangeValueIPC = true;
            booWriteCSVMonitorIPCSetting = true;

            // Counts the rows whose main column parses as true. For example, cells True, False and
            // null give 1.
            int intContinuousLinkRoom = 0;
            for (int row = 0; row < dgvIPCOfMonitorSetting.Rows.Count; row++)
            {
                // A row whose main cell is null or not a boolean counts as not main.
                bool booRowMain;
                int intBool = dgvIPCOfMonitorSetting.Rows[row].Cells[1].Value != null && bool.TryParse(dgvIPCOfMonitorSetting.Rows[row].Cells[1].Value.ToString(), out booRowMain) && booRowMain ? 1 : 0;
                intContinuousLinkRoom += intBool;
            }
            // change value relate
            booNewOrImportDetailDeviceMonitorSetting = true;
            // The detail-device presenter is rebuilt from the form's current model lists after
            // every accepted IPC edit, with its flag set just before.
            preDetailDeviceDataPresent = new DetailDeviceDataPresent(this, lstDeviceSettingModel, lstCallCenterSettingModel, lstLobbyDoorSettingModel, lstIPCSettingModel, lstDetailDeviceSettingModel);
            #endregion
        }
        #endregion

        #region dgvLobbyDoorOfMonitorSetting
        /// <summary>
        /// Event check LobbyDoor: the first time click edit LobbyDoor no check value
        /// Add data pre dgvLobbyDoorOfMonitorSettingControl
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        private void dgvLobbyDoorOfMonitorSettingControl_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Get object sender
            DataGridView dgvLobbyDoorOfMonitorSetting = sender as DataGridView;
            if (dgvLobbyDoorOfMonitorSetting == null)
            {
                return;
            }

            // As with the IPC grid, a fresh snapshot is taken before each lobby-door cell edit is
            // committed.
            lstLobbyDoorSettingModelPre = new List<LobbyDoorSettingModel>();

            LobbyDoorSettingModel lobbyDoorSettingModel;
            string strLobbyDoor;
            bool boolMainLobbyDoor;

            for (int i = 0; i < dgvLobbyDoorOfMonitorSetting.Rows.Count; i++)
            {
                if (dgvLobbyDoorOfMonitorSetting.Rows[i].Cells[0] != null && dgvLobbyDoorOfMonitorSetting.Rows[i].Cells[0].Value != null)
                {
                    // A row with no lobby-door name is recorded under an empty name.
                    strLobbyDoor = dgvLobbyDoorOfMonitorSetting.Rows[i].Cells[0].Value.ToString();
                }
                else
                {
                    strLobbyDoor = string.Empty;
                }
                try
                {
                    // In this snapshot, a missing or non-boolean main flag counts as true.
                    boolMainLobbyDoor = bool.Parse(dgvLobbyDoorOfMonitorSetting.Rows[i].Cells[1].Value.ToString());
                }
                catch
                {
                    boolMainLobbyDoor = true;
                }

                // Snapshot entries carry a fixed MAC string. No grid column is read for it.
                lobbyDoorSettingModel = new LobbyDoorSettingModel()
                {
                    StrLobbyDoor = strLobbyDoor,
                    BooRoomMonitorMain = boolMainLobbyDoor,
                    StrMacAddress = "00:00:00:00:00:00"
                };

                lstLobbyDoorSettingModelPre.Add(lobbyDoorSettingModel);
            }
        }
        /// <summary>
        /// Edit value after change in dgvLobbyDoorOfMonitorSettingControl
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        private void dgvLobbyDoorOfMonitorSettingControl_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            #region Old
            // The same gate as the IPC grid: a creation flag or a one-shot booRecoverValue drops
            // the change, and booRecoverValue is cleared.
            if (booCreateMonitorSetting || booRecoverValue == true)
            {
                booRecoverValue = false;
                return;
            }

            DataGridView dgvLobbyDoorOfMonitorSetting;
            if (sender != null)
            {
                // A sender of another type gives null here and is rejected by the parent check
                // below.
                dgvLobbyDoorOfMonitorSetting = sender as DataGridView;
            }
            else
            {
                return;
            }

            MonitorSettingControl monitorSettingControl;
            // The building id comes from the MonitorSettingControl two parents up. A grid placed
            // elsewhere is ignored.
            if (dgvLobbyDoorOfMonitorSetting != null && dgvLobbyDoorOfMonitorSetting.Parent != null && dgvLobbyDoorOfMonitorSetting.Parent.Parent != null)
            {
                monitorSettingControl = dgvLobbyDoorOfMonitorSetting.Parent.Parent as MonitorSettingControl;
            }
            else
            {
                return;
            }

            if (monitorSettingControl == null)
            {
                return;
            }

            int intBuildingId = monitorSettingControl.IntBuildingId;

            if (e.RowIndex < 0)
            {
                return;
            }

            //change value in pre data dgvLobbyDoorOfMonitorSetting
            int intRow = e.RowIndex;

            string strLobbyDoor;
            if (dgvLobbyDoorOfMonitorSetting.Rows[intRow].Cells[0] != null && dgvLobbyDoorOfMonitorSetting.Rows[intRow].Cells[0].Value != null)
            {
                // The lobby-door name in column 0 is the key for the presenter update.
                strLobbyDoor = dgvLobbyDoorOfMonitorSetting.Rows[intRow].Cells[0].Value.ToString();
            }
            else
            {
                strLobbyDoor = string.Empty;
            }
            bool boolMainLobbyDoor;
            try
            {
                // A missing or non-boolean main flag counts as true.
                boolMainLobbyDoor = bool.Parse(dgvLobbyDoorOfMonitorSetting.Rows[intRow].Cells[1].Value.ToString());
            }
            catch (Exception)
            {
                boolMainLobbyDoor = true;
            }

            // This model sets only the name and the main flag, and leaves StrMacAddress unset.
            LobbyDoorSettingModel lobbyDoorSettingModel = new LobbyDoorSettingModel()
            {
                StrLobbyDoor = dgvLobbyDoorOfMonitorSetting.Rows[intRow].Cells[0].Value.ToString(),
                BooRoomMonitorMain = boolMainLobbyDoor,
            };

            // After the presenter update, the change flag and the CSV flag for lobby-door data are
            // raised.
            preLobbyDoorDataPresent.dgvLobbyDoorOfMonitorSettingControl_CellValueChanged(intBuildingId, strLobbyDoor, lobbyDoorSettingModel);
            boolCheckChangeValueLobbyDoor = true;
            booWriteCSVMonitorLobbyDoorSetting = true;

            // Counts the rows whose main column parses as true, in the same way as the IPC
            // handler.
            int intContinuousLinkRoom = 0;
            for (int row = 0; row < dgvLobbyDoorOfMonitorSetting.Rows.Count; row++)
            {
                bool booRowMain;
                int intBool = dgvLobbyDoorOfMonitorSetting.Rows[row].Cells[1].Value != null && bool.TryParse(dgvLobbyDoorOfMonitorSetting.Rows[row].Cells[1].Value.ToString(), out booRowMain) && booRowMain ? 1 : 0;
                intContinuousLinkRoom += intBool;
            }
            // change value relate
            booNewOrImportDetailDeviceMonitorSetting = true;
            // As after an IPC edit, the detail-device presenter is rebuilt from the current model
            // lists.
            preDetailDeviceDataPresent = new DetailDeviceDataPresent(this, lstDeviceSettingModel, lstCallCenterSettingModel, lstLobbyDoorSettingModel, lstIPCSettingModel, lstDetailDeviceSettingModel);
            #endregion
        }
        #endregion

        #region dgvCallCenterOfMonitorSettingControl
        /// <summary>
        /// Event check CallCenter: the first time click edit CallCenter no check value
        /// Add data pre CallCenterSettingControl
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        private void dgvCallCenterOfMonitorSettingControl_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Get object sender
            DataGridView dgvCallCenterOfMonitorSetting = sender as DataGridView;
            if (dgvCallCenterOfMonitorSetting == null)
            {
                // A missing grid is reported through CMFunction.HandleResult as NG before
                // returning.
                CMFunction.HandleResult((int)CMFunction.Result.NG, string.Empty);
                return;
            }

            // The snapshot is rebuilt from every row before the pending call-center edit is
            // committed.
            lstCallCenterSettingModelPre = new List<CallCenterSettingModel>();

            CallCenterSettingModel callCenterSettingModel;
            string strCall;
            bool boolMainCall;

            for (int i = 0; i < dgvCallCenterOfMonitorSetting.Rows.Count; i++)
            {
                if (dgvCallCenterOfMonitorSetting.Rows[i].Cells[0] != null && dgvCallCenterOfMonitorSetting.Rows[i].Cells[0].Value != null)
                {
                    strCall = dgvCallCenterOfMonitorSetting.Rows[i].Cells[0].Value.ToString();
                }
                else
                {
                    strCall = string.Empty;
                }
                try
                {
                    // A null or non-boolean main flag counts as true in this snapshot.
                    boolMainCall = bool.Parse(dgvCallCenterOfMonitorSetting.Rows[i].Cells[1].Value.ToString());
                }
                catch (Exception)
                {
                    boolMainCall = true;

                }

                // StrCall is read directly from cell 0 and not from strCall.
                callCenterSettingModel = new CallCenterSettingModel()
                {
                    StrCall = dgvCallCenterOfMonitorSetting.Rows[i].Cells[0].Value.ToString(),
                    BooRoomMonitorMain = boolMainCall
                };

                lstCallCenterSettingModelPre.Add(callCenterSettingModel);
            }

        }
        /// <summary>
        /// Edit value after change in CallCenterOfMonitorSetting
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        private void dgvCallCenterOfMonitorSettingControl_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            #region Old
            // Shares the creation and one-shot recovery gate with the other monitor grids.
            if (booCreateMonitorSetting || booRecoverValue == true)
            {
                booRecoverValue = false;
                return;
            }
            DataGridView dgvCallCenterOfMonitorSetting;
            if (sender != null)
            {
                dgvCallCenterOfMonitorSetting = sender as DataGridView;
            }
            else
            {
                return;
            }

            MonitorSettingControl monitorSettingControl;
            // The building id again comes from the MonitorSettingControl two levels up.
            if (dgvCallCenterOfMonitorSetting != null && dgvCallCenterOfMonitorSetting.Parent != null && dgvCallCenterOfMonitorSetting.Parent.Parent != null)
            {
                monitorSettingControl = dgvCallCenterOfMonitorSetting.Parent.Parent as MonitorSettingControl;
            }
            else
            {
                return;
            }

            if (monitorSettingControl == null)
            {
                return;
            }

            int intBuildingId = monitorSettingControl.IntBuildingId;

            if (e.RowIndex < 0)
            {
                return;
            }

            // Change value into pre data dgvCallCenterOfMonitorSetting
            int intRow = e.RowIndex;

            string strCall;
            if (dgvCallCenterOfMonitorSetting.Rows[intRow].Cells[0] != null && dgvCallCenterOfMonitorSetting.Rows[intRow].Cells[0].Value != null)
            {
                // The call-center name in column 0 is the key passed to the presenter.
                strCall = dgvCallCenterOfMonitorSetting.Rows[intRow].Cells[0].Value.ToString();
            }
            else
            {
                strCall = string.Empty;
            }
            bool boolMainCall;
            try
            {
                // Here a missing or non-boolean main flag counts as false. This value decides
                // below whether the IPC column stays editable.
                boolMainCall = bool.Parse(dgvCallCenterOfMonitorSetting.Rows[intRow].Cells[1].Value.ToString());
            }
            catch (Exception ex)
            {
                boolMainCall = false;
                ex.ToString();
            }

            // Null cells in the first three columns are replaced with empty strings, so the
            // ToString calls in the model build can run.
            for (int i = 0; i < 3; i++)
            {
                if (dgvCallCenterOfMonitorSetting.Rows[intRow].Cells[i].Value == null)
                {
                    dgvCallCenterOfMonitorSetting.Rows[intRow].Cells[i].Value = string.Empty;
                }
            }

            CallCenterSettingModel callCenterSettingModel;
            try
            {
                // Cell 1 is parsed again, strictly. If it was null it now holds an empty string,
                // so bool.Parse throws and the catch returns without updating the presenter, even
                // though boolMainCall fell back to false.
                callCenterSettingModel = new CallCenterSettingModel()
                {
                    StrCall = dgvCallCenterOfMonitorSetting.Rows[intRow].Cells[0].Value.ToString(),
                    BooRoomMonitorMain = bool.Parse(dgvCallCenterOfMonitorSetting.Rows[intRow].Cells[1].Value.ToString()),
                    StrIPCConnect = dgvCallCenterOfMonitorSetting.Rows[intRow].Cells[2].Value.ToString()
                };
            }
            catch (Exception ex1)
            {
                ex1.ToString();
                return;
            }

            // The call-center model, including the IPC it connects to from column 2, goes to the
            // presenter. The change and CSV flags are then set.
            preCallCenterDataPresent.dgvCallCenterOfMonitorSettingControl_CellValueChanged(intBuildingId, strCall, callCenterSettingModel);
            booCheckChangeValueCallCenter = true;

            booWriteCSVMonitorCallCenterSetting = true;

            #region change cell status IPC column
            // Only a main call center may name an IPC. Otherwise column 2 is locked and cleared.
            // Because the value is set in code, the grid raises this event again for column 2 of
            // the same row.
            if (boolMainCall)
            {
                dgvCallCenterOfMonitorSetting.Rows[intRow].Cells[2].ReadOnly = false;
            }
            else
            {
                dgvCallCenterOfMonitorSetting.Rows[intRow].Cells[2].ReadOnly = true;
                dgvCallCenterOfMonitorSetting.Rows[intRow].Cells[2].Value = string.Empty;
            }
            #endregion

            // change value relate
            booNewOrImportDetailDeviceMonitorSetting = true;
            // The detail-device presenter is rebuilt from the form's lists after the call-center
            // update.
            preDetailDeviceDataPresent = new DetailDeviceDataPresent(this, lstDeviceSettingModel, lstCallCenterSettingModel, lstLobbyDoorSettingModel, lstIPCSettingModel, lstDetailDeviceSettingModel);
            #endregion
        }
        #endregion

        #endregion MonitorSetting

        #endregion
        /// <summary>
        /// Remove pnlMonitorSetting, pnlMonitorSettingTitle
        /// </summary>
        public void RemoveForlstMonitorSettingControl()
        {
            // The scroll offsets are reset before the panels are emptied, and layout is suspended
            // around the removal so the panels are not re-laid out once per control.
            pnlMonitorSettingConfig.VerticalScroll.Value = 0;
            pnlMonitorSettingConfig.HorizontalScroll.Value = 0;
            pnlMonitorSettingTitle.SuspendLayout();
            pnlMonitorSetting.SuspendLayout();

            // Walks backwards so removing an item never shifts the positions still to be visited.
            // Each step disposes a monitor control and removes the title at the same position, so
            // the two lists are treated as parallel.
            if (lstMonitorSettingControl != null)
                for (int i = lstMonitorSettingControl.Count - 1; i >=0; i--)
                {
                    lstMonitorSettingControl[i].Dispose();
                    lstMonitorSettingControl.Remove(lstMonitorSettingControl[i]);
                    lstMonitorSettingTitleControl.Remove(lstMonitorSettingTitleControl[i]);
                }
            // Both panels are cleared even when the control list is null.
            pnlMonitorSetting.Controls.Clear();
            pnlMonitorSettingTitle.Controls.Clear();
            pnlMonitorSettingTitle.ResumeLayout();
            pnlMonitorSetting.ResumeLayout();
        }
        /// <summary>
        /// Remove pnlLobbySetting
        /// </summary>
        public void RemoveForLobbySettingControl()
        {
            // The lobby control is disposed when present, and the panel's control collection is
            // emptied either way.
            if (_LobbySettingControl != null)
            {
                _LobbySettingControl.Dispose();
            }
            pnlLobbySetting.Controls.Clear();
        }

        #region Menu click event

        /// <summary>
        /// Edit NumberOf Building on Tab building number of Building Setting
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        private void editNumberOfBuildingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Switches to the first tab and gives the building-number box focus and selection. The
            // tooltip is anchored to that box and is hidden again by its LostFocus handler.
            SettingTabControl.SelectedIndex = 0;
            nudBuildingNumber.Focus();
            nudBuildingNumber.Select();
            BuildingNumberToolTip.Show("Edit Number of Building", nudBuildingNumber);
        }
        /// <summary>
        /// Lost focus numericUpDownBuilding
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event</param>
        private void BuildingNumericUpDown_LostFocus(object sender, EventArgs e)
        {
            // Pairs with the menu item above: the tooltip disappears as soon as the
            // building-number box loses focus.
            BuildingNumberToolTip.Hide(nudBuildingNumber);
        }
        /// <summary>
        /// Set value on Building set 
        /// - Set intBuildingNumbe to data building number of each building
        /// - Set value for Floor base in the building
        /// - Set value building name
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        private void buildingNumberSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Resets the building count to 1 and raises every new-or-import flag listed, then
            // builds a new BuildingDataPresent from lstBuildingSettingModel.
            SettingTabControl.SelectedIndex = 0;
            nudBuildingNumber.Value = 1;
            booNewOrImportBuildingSetting = true;
            booNewOrImportRoomSetting = true;
            booNewOrImportDeviceSetting = true;
            booNewOrImportBuildingDeviceSetting = true;
            booNewOrImportOtherBuildingDeviceSetting = true;
            booNewOrImportDetailDeviceSensorSetting = true;
            booNewOrImportDetailDeviceMonitorSetting = true;
            booNewOrImportRoomNameSetting = true;
            booNewOrImportEquipmentSetting = true;
            booNewOrImportAlarmSetting = true;
            booNewOrImportARMSetting = true;
            booNewOrImportCallCenterForDoor = true;
            booNewOrImportRoomCallingForDoor = true;
            booNewOrImportCallReactionAheadDataSetting = true;
            booNewOrImportCallCenterSetting = true;
            booNewOrImportLobbyDoorSetting = true;
            booNewOrImportIPCSetting = true;
            booNewOrImportRoomBuildingSetting = true;
            booNewOrImportReceptionCallLobbySetting = true;
            booNewOrImportCallCenterLobbySetting = true;
            booNewOrImportRoomLSCallSetting = true;
            booNewOrImportControlBoxDHCPLanguage = true;
            booNewOrImportLobbyDoorSetting = true;
            preBuildingDataPresent = new BuildingDataPresent(this, lstBuildingSettingModel);
        }
        /// <summary>
        /// Close the application
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Exiting goes through Cancel.
            Cancel();
        }

        /// <summary>
        /// Disable default context menu of edit text box of data grid view
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">Event</param>
        private void dgvBuildingSetting_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // An empty ContextMenu replaces the editing control's own menu, so right-clicking
            // inside a cell being edited shows no items.
            e.Control.ContextMenu = new ContextMenu();
        }

        private void dgvBuildingData_MouseDown(object sender, MouseEventArgs e)
        {
            // Right-click handler for the building data grids. It decides whether the copy/paste
            // menu opens and which cells it acts on.
            DataGridView dgvBuildingData;
            Control parentControl;
            bool inSelection = false;
            dgvBuildingData = sender as DataGridView;

            // The grandparent control decides which cells block the menu, so a grid without two
            // parent levels is ignored.
            if (dgvBuildingData == null || dgvBuildingData.Parent == null || dgvBuildingData.Parent.Parent == null)
            {
                return;
            }
            parentControl = dgvBuildingData.Parent.Parent;
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo ht = dgvBuildingData.HitTest(e.X, e.Y);
                // The current selection is stored in the form field dgvSelectCollection before any
                // change is made to it.
                dgvSelectCollection = dgvBuildingData.SelectedCells;

                // Checks whether the clicked cell is already part of the selection.
                for (int i = 0; i < dgvSelectCollection.Count; i++)
                {
                    if (dgvSelectCollection[i].ColumnIndex == ht.ColumnIndex && dgvSelectCollection[i].RowIndex == ht.RowIndex)
                    {
                        inSelection = true;
                        break;
                    }
                }
                // disable paste in room data of building
                if ((parentControl is RoomSettingControl && ht.ColumnIndex == 1)
                    || (parentControl is TabPage && ht.ColumnIndex == 0 && dgvBuildingData.Rows.Count == 1))
                {
                    // The menu is withheld for column 1 of a room-setting grid, and for column 0
                    // of a one-row grid placed directly on a tab page.
                    return;
                }

                // Clicks on headers or empty space return a negative row or column and open no
                // menu.
                if (ht.RowIndex < 0 || ht.ColumnIndex < 0)
                {
                    return;
                }
                else if (!inSelection)
                {
                    // Right-clicking outside the selection replaces it with the clicked cell
                    // alone. Right-clicking inside keeps a multi-cell selection, so copy acts on
                    // all of it.
                    dgvBuildingData.CurrentCell = null;
                    dgvBuildingData.ClearSelection();
                    dgvBuildingData.Rows[ht.RowIndex].Cells[ht.ColumnIndex].Selected = true;

                }

                // Mono leaves SourceControl unset, so the copy/paste items find the grid here.
                cmtRighClickRS.Tag = dgvBuildingData;
                cmtRighClickRS.Show(dgvBuildingData, e.Location);
            }
        }

        /// <summary>
        /// Change value value ZoomInZoomOut in pnlBuildingDataSetting by nudZoomBDS
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        private void nudZoomRS_ValueChanged(object sender, EventArgs e)
        {
            // No zoom while the room grids are being created. The numeric value is converted to a
            // short size change for CMFunction.ZoomInZoomOut, which updates the zoom state fields
            // through ref. Every zoom handler in this file passes the same _booUp field.
            if (booCreateRoomSetting) return;
            int intSizeChange = decimal.ToInt16(nudZoomRS.Value);
            CMFunction.ZoomInZoomOut(pnlRoomSettingConfig, pnlRoomSetting, pnlRoomSettingTitle, intSizeChange, ref _intZoomOldRS, ref _fltZoomRS, ref _fltPreZoomRS, ref _booUp, lstRoomSettingControl, lstRoomSettingTitleControl);
            // Stepping the scroll bar away and back leaves its Value unchanged but raises
            // ValueChanged twice. The direction keeps the temporary value at or above the bar's
            // value: 5 goes to 4 and back to 5, while 0 goes to 1 and back to 0.
            if (hScrollBarRoomSetting.Visible)
            {
                if (hScrollBarRoomSetting.Value > 0)
                {
                    hScrollBarRoomSetting.Value -= 1;
                    hScrollBarRoomSetting.Value += 1;
                }
                else
                {
                    hScrollBarRoomSetting.Value += 1;
                    hScrollBarRoomSetting.Value -= 1;
                }
            }

            // The room grids are redrawn from the current vertical offset, or from the top when
            // the bar is hidden.
            if (vScrollBarRoomSetting.Visible)
            {
                DisplaylstRoomSettingdgvBuildingData(vScrollBarRoomSetting.Value);
            }
            else
            {
                DisplaylstRoomSettingdgvBuildingData(0);
            }
        }

        /// <summary>
        /// Change value value ZoomInZoomOut in pnlDeviceSetting by nudZoomDS
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        private void nudZoomDS_ValueChanged(object sender, EventArgs e)
        {
            // No zoom while device-setting grids are being created.
            if (booCreateDeviceSetting)
            {
                return;
            }
            int intSizeChange = decimal.ToInt16(nudZoomDS.Value);
            CMFunction.ZoomInZoomOut(pnlDeviceSettingConfig, pnlDeviceSetting, pnlDeviceSettingTitle, intSizeChange, ref _intZoomOldDS, ref _fltZoomDS, ref _fltPreZoomDS, ref _booUp, lstDeviceSettingControl, lstDeviceSettingTitleControl);
            // Set size of last Row
            if (hScrollBarDevicesSetting.Visible)
            {
                RePaintDeviceSetting(hScrollBarDevicesSetting.Value);
            }
            else
            {
                RePaintDeviceSetting(0);
            }

            if (vScrollBarDevicesSetting.Visible)
            {
                DisplaylstDeviceSettingdgvBuildingData(pgrBarAttached, vScrollBarDevicesSetting.Value);
            }
            else
            {
                DisplaylstDeviceSettingdgvBuildingData(pgrBarAttached, 0);
            }
        }

        /// <summary>
        /// Change value value ZoomInZoomOut in pnlEquipmentSettingConfig by nudZoomEQ
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        private void nudZoomEQ_ValueChanged(object sender, EventArgs e)
        {
            // The equipment zoom has its own creation gate, which
            // dgvControlBoxcheck_CellValueChanged and btnOtherSetting_Click both set.
            if (booCreateEquipmentSetting) return;
            int intSizeChange = decimal.ToInt16(nudZoomEQ.Value);
            CMFunction.ZoomInZoomOut(pnlEquipmentSettingConfig, pnlEquipmentSetting, pnlEquipmentSettingTitle, intSizeChange, ref _intZoomOldEQ, ref _fltZoomEQ, ref _fltPreZoomEQ, ref _booUp, lstEquipmentSettingControl, lstEquipmentSettingTitleControl);
            // Set size of last Row
            if (hScrollBarNameSettingTerminal.Visible)
            {
                RePaintNameSettingTerminal(hScrollBarNameSettingTerminal.Value);
            }
            else
            {
                RePaintNameSettingTerminal(0);
            }
            if (vScrollBarNameSettingTerminal.Visible)
            {
                DisplaylstEquipmentSettingdgvBuildingData(vScrollBarNameSettingTerminal.Value);
            }
            else
            {
                DisplaylstEquipmentSettingdgvBuildingData(0);
            }
        }

        /// <summary>
        /// Change value value ZoomInZoomOut in pnlMonitorSetting by nudZoomMs
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        private void nudZoomMS_ValueChanged(object sender, EventArgs e)
        {
            // Monitor zoom is blocked while booCreateMonitorSetting is set. That same flag also
            // blocks the monitor grid edit handlers.
            if (booCreateMonitorSetting) return;
            int intSizeChange = decimal.ToInt16(nudZoomMS.Value);
            CMFunction.ZoomInZoomOut(pnlMonitorSettingConfig, pnlMonitorSetting, pnlMonitorSettingTitle, intSizeChange, ref _intZoomOldMS, ref _fltZoomMS, ref _fltPreZoomMS, ref _booUp, lstMonitorSettingControl, lstMonitorSettingTitleControl);
            // Only the horizontal repaint follows a monitor zoom. There is no vertical redisplay
            // step.
            if (hScrollBarMonitorSetting.Visible)
            {
                RePaintSRoomMonitorSetting(hScrollBarMonitorSetting.Value);
            }
            else
            {
                RePaintSRoomMonitorSetting(0);
            }
        }

        /// <summary>
        /// Change value value ZoomInZoomOut in pnlRoomNameSettingConfig by nudZoomBNS
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        private void nudZoomBNS_ValueChanged(object sender, EventArgs e)
        {
            // This handler reads nudZoomRNS and has no creation-flag check, so it zooms whenever
            // the value changes.
            int intSizeChange = decimal.ToInt16(nudZoomRNS.Value);
            CMFunction.ZoomInZoomOut(pnlRoomNameSettingConfig, pnlRoomNameSetting, pnlRoomNameSettingTitle, intSizeChange, ref _intZoomOldRNS, ref _fltZoomRNS, ref _fltPreZoomRNS, ref _booUp, lstRoomNameSettingControl, lstRoomNameSettingTitleControl);
            if (hScrollBarNamSettingRoom.Visible)
            {
                RePaintNameSettingRoom(hScrollBarNamSettingRoom.Value);
            }
            else
            {
                RePaintNameSettingRoom(0);
            }
            // Room-name grids redisplay with the shared progress bar from the vertical offset, or
            // from 0 when the bar is hidden.
            if (vScrollBarNameSettingRoom.Visible)
            {
                DisplaylstRoomNameSetting(pgrBarAttached, vScrollBarNameSettingRoom.Value);
            }
            else
            {
                DisplaylstRoomNameSetting(pgrBarAttached, 0);
            }
        }

        /// <summary>
        /// Change value value ZoomInZoomOut in pnlSensorSetting by nudZoomSS
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        private void nudZoomSS_ValueChanged(object sender, EventArgs e)
        {
            // The sensor zoom has no creation gate and repaints only along the horizontal offset.
            int intSizeChange = decimal.ToInt16(nudZoomSS.Value);
            CMFunction.ZoomInZoomOut(pnlSensorSettingConfig, pnlSensorSetting, pnlSensorSettingTitle, intSizeChange, ref _intZoomOldSS, ref _fltZoomSS, ref _fltPreZoomSS, ref _booUp, lstSensorSettingControl, lstSensorSettingTitleControl);
            if (hScrollBarSensorSetting.Visible)
            {
                RePaintSensorSetting(hScrollBarSensorSetting.Value);
            }
            else
            {
                RePaintSensorSetting(0);
            }
        }

        /// <summary>
        /// Change value ZoomInZoomOut Lobby
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nudZoomLS_ValueChanged(object sender, EventArgs e)
        {
            int intSizeChange = decimal.ToInt16(nudZoomLS.Value);
            // The lobby zoom passes null for the title panel and the control list, and does no
            // repaint afterwards.
            CMFunction.ZoomInZoomOut(pnlLobbySettingConfig, pnlLobbySetting, null, intSizeChange, ref _intZoomOldLS, ref _fltZoomLS, ref _fltPreZoomLS, ref _booUp, null);
        }
        /// <summary>
        /// Copy Room or Building on Buildingto other data area
        /// </summary>
        /// <param name="sender">sender objet</param>
        /// <param name="e">event</param>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copies the selected cells of the grid the menu was opened on, as the grid's own
            // Ctrl+C does. Sent keys would reach it only through an active window, which Mono
            // finds only under a window manager.
            DataGridView dgvData = cmtRighClickRS.Tag as DataGridView;
            // Nothing is copied unless MouseDown has stored a grid in the menu's Tag and that grid
            // has at least one selected cell.
            if (dgvData != null && dgvData.GetCellCount(DataGridViewElementStates.Selected) > 0)
            {
                Clipboard.SetDataObject(dgvData.GetClipboardContent());
            }
        }
        /// <summary>
        /// Paste Room or Building on Buildingto other data area
        /// </summary>
        /// <param name="sender">sender objet</param>
        /// <param name="e">event</param>
        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Pastes as the grid's Ctrl+V handler does (see the copy item), after ending an edit
            // that Mono starts on a right-click of the current cell.
            DataGridView dgvData = cmtRighClickRS.Tag as DataGridView;
            if (dgvData != null)
            {
                // Pasting goes through the shared CMFunction key handler with a Ctrl+V key event,
                // so both menu paste and keyboard paste follow the same path.
                dgvData.EndEdit();
                CMFunction.dgvBuildingData_KeyDown(dgvData, new KeyEventArgs(Keys.Control | Keys.V));
            }
        }

        /// <summary>
        /// Event change value in DgvControlBoxcheck
        /// </summary>
        /// <param name="sender">sender DgvControlBoxcheck</param>
        /// <param name="e">e DataGridViewCellEventArgs</param>
        private void dgvControlBoxcheck_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Reads the check cell from the form's dgvControlBoxcheck field, not from the sender.
            // It returns during creation or while the cell is null.
            if (booCreateControlBoxDHCPLanguage || dgvControlBoxcheck.Rows[0].Cells[0].Value == null)
            {
                return;
            }
            bool isCheck = bool.Parse(dgvControlBoxcheck.Rows[0].Cells[0].Value.ToString());
            // Unchecking the box sets booCreateLobbySetting. That makes both lobby grid handlers
            // in this file ignore further edits.
            if (!isCheck)
            {
                booNewOrImportReceptionCallLobbySetting = true;
                booCreateLobbySetting = true;
            }

            // The new state goes to the presenter. The room-name and equipment creation flags are
            // then raised, which for example stops equipment zoom.
            preControlBoxDHCPLanguageDataPresent.dgvControlBoxcheck_CellValueChanged(isCheck);
            booCreateRoomNameSetting = true;
            booCreateEquipmentSetting = true;
            booWriteCSVDeviceControlBoxDHCPLanguageSetting = true;

            // Whether checked or not, the lobby, door, IPC, equipment and server settings are
            // marked for rebuilding.
            booNewOrImportReceptionCallLobbySetting = true;
            booNewOrImportCallCenterLobbySetting = true;
            booNewOrImportRoomLSCallSetting = true;
            booNewOrImportLobbyDoorSetting = true;
            booNewOrImportCallCenterSetting = true;
            booNewOrImportIPCSetting = true;
            booNewOrImportOtherBuildingDeviceSetting = true;
            booNewOrImportLobbyServerSetting = true;
            booNewOrImportEquipmentSetting = true;
            booNewOrImportCallCenterForDoor = true;
            booNewOrImportRoomCallingForDoor = true;
            // Marks the backup for cleaning and sets the static boolUpdateVersion flag on
            // StartApplicationForm.
            booNeedCleanBackup = true;
            StartApplicationForm.boolUpdateVersion = true;
        }

        /// <summary>
        /// Event change value in DgvDHCPcheck
        /// </summary>
        /// <param name="sender">sender DgvDHCPcheck</param>
        /// <param name="e">e DataGridViewCellEventArgs</param>
        private void dgvDHCPcheck_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (booCreateControlBoxDHCPLanguage)
            {
                return;
            }
            // A null or non-boolean DHCP cell, or an exception from the presenter, lands in the
            // empty catch. In that case no CSV or backup flag is raised.
            try
            {
                bool isCheck = bool.Parse(dgvDHCPcheck.Rows[0].Cells[0].Value.ToString());
                preControlBoxDHCPLanguageDataPresent.dgvDHCPcheck_CellValueChanged(isCheck);
                booWriteCSVDeviceControlBoxDHCPLanguageSetting = true;
                booNeedCleanBackup = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Edit value after click btnOtherSetting
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        private void btnOtherSetting_Click(object sender, EventArgs e)
        {
            // The presenter handles the click itself. Its own booCreateEquipmentSetting field
            // decides whether the form then marks everything as changed.
            preOtherBuildingDeviceDataPresent.btnOtherSetting_Click();
            if (preOtherBuildingDeviceDataPresent.booCreateEquipmentSetting)
            {

                //set changed true
                booWriteCSVDeviceRoomSetting = true;

                booCreateEquipmentSetting = true;

                booWriteCSVDeviceBuildingSetting = true;

                booWriteCSVLobbyServerSetting = true;

                // Setting booCreateMonitorSetting makes the IPC, lobby-door and call-center
                // monitor grid handlers ignore edits and blocks monitor zoom.
                booCreateMonitorSetting = true;

                #region CSV
                // Every CSV output handled by the form's flags is marked for writing, from room
                // names to door calling.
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
                #endregion

                // Every dependent setting is marked as new or imported, so each is rebuilt from
                // the changed data.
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
                booNewOrImportLobbyServerSetting = true;
                booNewOrImportCallCenterForDoor = true;
                booNewOrImportRoomCallingForDoor = true;

                booNewOrImportRoomNameSetting = true;
                booNewOrImportDetailDeviceSensorSetting = true;
                booNewOrImportDetailDeviceMonitorSetting = true;
                booNewOrImportLobbyDoorSetting = true;

                // The static flag on StartApplicationForm is raised in the same way as after a
                // control-box change.
                StartApplicationForm.boolUpdateVersion = true;
            }
        }
        /// <summary>
        /// Event clock on btnSeparateSetting
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event</param>
        private void btnSeparateSetting_Click(object sender, EventArgs e)
        {
            // The device presenter is created only on first use, from the room and device model
            // lists and the shared progress bar.
            if (preDeviceDataPresent == null)
            {
                preDeviceDataPresent = new DeviceDataPresent(this, lstRoomSettingModel, lstDeviceSettingModel, pgrBarAttached);
            }

            // The presenter receives the model lists and the current tab index. Afterwards the
            // form switches to the tab index the presenter reports in intTabIndex.
            preDeviceDataPresent.btnSeparateSetting_Click(lstRoomSettingModel, lstDeviceSettingModel, lstAlarmSettingModel, lstARMSettingModel, lstDetailDeviceSettingModel, this.SettingTabControl.SelectedIndex);

            this.SettingTabControl.SelectedIndex = preDeviceDataPresent.intTabIndex;

        }
        #endregion
    }
}
