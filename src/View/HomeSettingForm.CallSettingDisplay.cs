/*
 * Fills and sizes the grids on the call-related tabs of the home settings form from the form's
 * model lists: sensor reaction calls, call-centre monitor calls, door stations, and two lobby
 * matrices (reception calls and call-centre calls). Each Display method clears and refills a
 * DataGridView, gives it a height from a row count and the first row's height, and resizes the
 * group box or panel around it. It then copies positions and sizes into the control's label, group
 * box and grid view models; for the sensor and monitor grids this copy happens only while the
 * matching booCreate flag is set. The lobby grids stack vertically, and the call-centre lobby grid
 * is placed using the reception grid's current position and height, so the reception method has to
 * run first. The Shown and tab-change handlers only clear grid selections, and one of them also
 * updates scroll bars.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PCtool.Common;
using PCtool.View;
using PCtool.Model;

namespace PCtool.View
{
    public partial class HomeSettingForm : Form
    {
        /// <summary>
        /// Form表示時機
        /// </summary>
        /// <param name="sender">イベント呼び出し元</param>
        /// <param name="e">イベント</param>
        private void HomeSettingForm_Shown(object sender, EventArgs e)
        {
            ///DataGridViewの一部分が暗闇になる場合のため
            
            //建物設定画面表示
            dgvBuildingSetting.ClearSelection();

            //ControlBox握り変更設定画面表示
            dgvControlBoxcheck.ClearSelection();

            //DHCP設定画面表示
            dgvDHCPcheck.ClearSelection();

            //室内音数設定画面の表示
            if (SettingTabControl.SelectedIndex == 4) 
            {
                // Runs only while tab index 4 is selected. It loops over the room-name model count
                // but indexes the control list, so each room model needs a control at the same
                // index.
                for (int i = 0; i < lstRoomNameSettingModel.Count; i++)
                {
                    // ClearSelection drops the default first-cell highlight that the grid gets
                    // when it is shown.
                    lstRoomNameSettingControl[i].dgvBuildingData.ClearSelection();
                }
            }
        }

        /// <summary>
        /// 設備設定画面
        /// </summary>
        private void tctEquipmentSetting_SelectedIndexChanged(object sender, EventArgs e)
        {

            ///DataGridViewの一部分が暗闇になる場合のため
            int count = 0;
            // Chooses how many equipment controls to clear. A single model clears exactly one
            // control. Any other count, zero included, clears one more than the model count, so
            // the control list must hold that extra entry. Example: 3 models clear indexes 0 to 3,
            // and 0 models still clear index 0.
            if(this.lstDeviceSettingModel.Count == 1)
            {
                count = this.lstDeviceSettingModel.Count;
            }
            else
            {
                count = this.lstDeviceSettingModel.Count + 1;
            }
            for (int i = 0; i < count; i++)
            {
                lstEquipmentSettingControl[i].dgvBuildingData.ClearSelection();
            }

            //設備表示アイテム設定
            if (tctEquipmentSetting.SelectedIndex == 1)
            {
                // Only on equipment tab index 1 does it pass the config panel, its outer panel and
                // the terminal name scroll bars to HandleVisibleScrollBar to redo the scroll bars.
                this.HandleVisibleScrollBar(this.pnlEquipmentSettingConfig, this.pnlEquipmentSetting, this.hScrollBarNameSettingTerminal, this.vScrollBarNameSettingTerminal);
            }
        }

        /// <summary>
        /// センサ反応一代応答表示
        /// </summary>
        public void DisplaylstCallSensorReactionAhead()
        {
            //コールリスト化
            for (int i = 0; i < this.lstCallOfSensorReactionAheadSettingModel.Count; i++)
            {
                // Clearing first means calling this method again rebuilds the rows instead of
                // adding duplicates. Model list i always fills the sensor control at index i.
                lstSensorSettingControl[i].dgvCallSensorReaction.Rows.Clear();
                for (int j = 0; j < this.lstCallOfSensorReactionAheadSettingModel[i].Count; j++)
                {
                    // Each row takes three values in column order: the call name, the emergency
                    // flag and the urgency sensor flag.
                    CMFunction.AddRow(lstSensorSettingControl[i].dgvCallSensorReaction, new Object[] { this.lstCallOfSensorReactionAheadSettingModel[i][j].StrCall,
                                                                                        this.lstCallOfSensorReactionAheadSettingModel[i][j].BooEmergency,
                                                                                        this.lstCallOfSensorReactionAheadSettingModel[i][j].BooUrgencySensor});
                }
                // Clears the selection after all rows are added, so no row starts out highlighted.
                lstSensorSettingControl[i].dgvCallSensorReaction.ClearSelection();
            }

            //コールリスト化の一代データ取得
            int[] caseToFore = new int[this.lstCallOfSensorReactionAheadSettingModel.Count];

            //一代サイズ
            int biggestCaseToFore = 0;
            // Finds the largest row count over all sensor grids, so every grid gets the same
            // height and the controls side by side line up at the bottom.
            for (int i = 0; i < this.lstCallOfSensorReactionAheadSettingModel.Count; i++)
            {
                caseToFore[i] = lstSensorSettingControl[i].dgvCallSensorReaction.Rows.Count;
                biggestCaseToFore = biggestCaseToFore > caseToFore[i] ? biggestCaseToFore : caseToFore[i];
            }

            // Grid height is max(largest row count, 3) times the row height, plus RowHeadersWidth
            // plus 5. The row height is a fixed 22 when every grid is empty, otherwise the height
            // of this grid's first row. Example: largest count 5, rows 22 high, header width 41
            // gives 5*22+41+5 = 156. If all grids are empty, three rows' worth of space is still
            // kept. The group box then ends 10 below the grid, and the control is 10 taller than
            // its group box.
            for (int i = 0; i < this.lstCallOfSensorReactionAheadSettingModel.Count; i++)
            {
                //センサ反応一代応答の高さサイズ計算
                lstSensorSettingControl[i].dgvCallSensorReaction.Height = ((biggestCaseToFore < 3 ? 3 : biggestCaseToFore)
                    * (biggestCaseToFore == 0 ? 22
                                            : lstSensorSettingControl[i].dgvCallSensorReaction.Rows[0].Height)
                    + lstSensorSettingControl[i].dgvCallSensorReaction.RowHeadersWidth + 5);

                //センサ反応一代応答の枠線の高さを調整
                lstSensorSettingControl[i].grbBuildingName.Height = lstSensorSettingControl[i].dgvCallSensorReaction.Location.Y +
                    lstSensorSettingControl[i].dgvCallSensorReaction.Height + 10;

                //センサ反応一代応答の高さを調整
                lstSensorSettingControl[i].Height = lstSensorSettingControl[i].grbBuildingName.Height + 10;
            }

            //センサ反応一代応答のパネルサイズを設定
            this.pnlSensorSetting.Height = lstSensorSettingControl[0].Height + 75;
            // The panel height comes from control 0 alone, plus 75; this works because every
            // control got the same grid height. The width treats control 1's X as the step between
            // controls: control 0's width plus (n-1) times that X, plus 5. Example: 3 controls 300
            // wide with control 1 at X 310 gives 300+2*310+5 = 925. With one control the step term
            // is 0.
            this.pnlSensorSetting.Width = lstSensorSettingControl[0].Width +
                (lstSensorSettingControl.Count - 1) * (lstSensorSettingControl.Count > 1 ? lstSensorSettingControl[1].Location.X : 0) + 5;

            // The layout models are written only while booCreateSensorSetting is set. Otherwise
            // only the grids and sizes on screen change and the stored models keep their earlier
            // values.
            if (this.booCreateSensorSetting)
            {
                //アイテムモデルを作成
                for (int i = 0; i < this.lstCallOfSensorReactionAheadSettingModel.Count; i++)
                {
                    // Stores the user control's location and size as float fields of its control
                    // model.
                    lstSensorSettingControl[i].controlModel.FltLocationX = lstSensorSettingControl[i].Location.X;
                    lstSensorSettingControl[i].controlModel.FltLocationY = lstSensorSettingControl[i].Location.Y;
                    lstSensorSettingControl[i].controlModel.FltSizeHeight = lstSensorSettingControl[i].Height;
                    lstSensorSettingControl[i].controlModel.FltSizeWidth = lstSensorSettingControl[i].Width;

                    // Stores the group box's bounds in the same way, using the height just
                    // computed above.
                    lstSensorSettingControl[i].groupBoxModel.FltLocationX = lstSensorSettingControl[i].grbBuildingName.Location.X;
                    lstSensorSettingControl[i].groupBoxModel.FltLocationY = lstSensorSettingControl[i].grbBuildingName.Location.Y;
                    lstSensorSettingControl[i].groupBoxModel.FltSizeHeight = lstSensorSettingControl[i].grbBuildingName.Height;
                    lstSensorSettingControl[i].groupBoxModel.FltSizeWidth = lstSensorSettingControl[i].grbBuildingName.Width;

                    // labelModels[2] gets only the location of label3; its size is not recorded.
                    lstSensorSettingControl[i].labelModels[2].FltLocationX = lstSensorSettingControl[i].label3.Location.X;
                    lstSensorSettingControl[i].labelModels[2].FltLocationY = lstSensorSettingControl[i].label3.Location.Y;

                    // gridViewModels[2] is the model slot that belongs to the call sensor reaction
                    // grid on this control.
                    lstSensorSettingControl[i].gridViewModels[2].FltLocationX =
                        lstSensorSettingControl[i].dgvCallSensorReaction.Location.X;
                    lstSensorSettingControl[i].gridViewModels[2].FltLocationY =
                        lstSensorSettingControl[i].dgvCallSensorReaction.Location.Y;
                    lstSensorSettingControl[i].gridViewModels[2].FltSizeHeight =
                        lstSensorSettingControl[i].dgvCallSensorReaction.Height;
                    lstSensorSettingControl[i].gridViewModels[2].FltSizeWidth =
                        lstSensorSettingControl[i].dgvCallSensorReaction.Width;
                    // Row height is stored as 0 when every grid is empty, matching the case where
                    // the height formula used the fixed 22.
                    lstSensorSettingControl[i].gridViewModels[2].FltRowHeight =
                        biggestCaseToFore == 0 ? 0 : lstSensorSettingControl[i].dgvCallSensorReaction.Rows[0].Height;
                    lstSensorSettingControl[i].gridViewModels[2].FltRowHeaderWidth =
                        lstSensorSettingControl[i].dgvCallSensorReaction.RowHeadersWidth;
                    // Copies column widths up to the length of the model's width array, so the
                    // grid must have at least that many columns.
                    for (int j = 0; j < lstSensorSettingControl[i].gridViewModels[2].FltColumnWidth.Count(); j++)
                    {
                        lstSensorSettingControl[i].gridViewModels[2].FltColumnWidth[j] =
                            lstSensorSettingControl[i].dgvCallSensorReaction.Columns[j].Width;
                    }

                    // Title controls are paired with sensor controls by index, so the title list
                    // must be at least as long as the sensor model list.
                    lstSensorSettingTitleControl[i].controlModel.FltLocationX = lstSensorSettingTitleControl[i].Location.X;
                    lstSensorSettingTitleControl[i].controlModel.FltLocationY = lstSensorSettingTitleControl[i].Location.Y;
                    lstSensorSettingTitleControl[i].controlModel.FltSizeHeight = lstSensorSettingTitleControl[i].Height;
                    lstSensorSettingTitleControl[i].controlModel.FltSizeWidth = lstSensorSettingTitleControl[i].Width;

                    lstSensorSettingTitleControl[i].labelModel.FltLocationX = lstSensorSettingTitleControl[i].label1.Location.X;
                    lstSensorSettingTitleControl[i].labelModel.FltLocationY = lstSensorSettingTitleControl[i].label1.Location.Y;

                    lstSensorSettingTitleControl[i].groupBoxModel.FltLocationX = lstSensorSettingTitleControl[i].grbBuildingName.Location.X;
                    lstSensorSettingTitleControl[i].groupBoxModel.FltLocationY = lstSensorSettingTitleControl[i].grbBuildingName.Location.Y;
                    lstSensorSettingTitleControl[i].groupBoxModel.FltSizeHeight = lstSensorSettingTitleControl[i].grbBuildingName.Height;
                    lstSensorSettingTitleControl[i].groupBoxModel.FltSizeWidth = lstSensorSettingTitleControl[i].grbBuildingName.Width;
                }
            }
        }

        /// <summary>
        /// 本体名称の設定
        /// </summary>
        public void DisplaylstCallCenterSettingModel()
        {

            // 本体のコールリスト化
            for (int i = 0; i < this.lstCallCenterSettingModel.Count; i++)
            {
                // The call-centre grid is rebuilt from scratch on every call; model list i fills
                // monitor control i.
                lstMonitorSettingControl[i].dgvCallCenter.Rows.Clear();
                for (int j = 0; j < this.lstCallCenterSettingModel[i].Count; j++)
                {
                    // Column 0 holds the call and column 1 holds the room-monitor-main flag.
                    // Column 2 is a combo cell whose list is then built, starting with an
                    // empty-string entry that stands for no connection.
                    CMFunction.AddRow(lstMonitorSettingControl[i].dgvCallCenter, new Object[] { this.lstCallCenterSettingModel[i][j].StrCall,
                                                                                            this.lstCallCenterSettingModel[i][j].BooRoomMonitorMain});
                    ((DataGridViewComboBoxCell)lstMonitorSettingControl[i].dgvCallCenter.Rows[j].Cells[2]).Items.Add(string.Empty);

                    // Adds every IPC name from every IPC list, in the order first seen, and skips
                    // names already present. Example: IPC lists [[A,B],[B,C]] give the items "",
                    // A, B, C.
                    for (int k = 0; k < this.lstIPCSettingModel.Count; k++)
                    {
                        for (int l = 0; l < this.lstIPCSettingModel[k].Count; l++)
                        {
                            if (!((DataGridViewComboBoxCell)lstMonitorSettingControl[i].dgvCallCenter.Rows[j].Cells[2]).Items.Contains(
                                this.lstIPCSettingModel[k][l].StrIPC))
                            {
                                ((DataGridViewComboBoxCell)lstMonitorSettingControl[i].dgvCallCenter.Rows[j].Cells[2]).Items.Add(this.lstIPCSettingModel[k][l].StrIPC);
                            }
                        }
                    }

                    // The stored connection is assigned only when it is non-empty and appears in
                    // the item list, so the combo never holds a value that is not in its list.
                    if (!string.IsNullOrEmpty(this.lstCallCenterSettingModel[i][j].StrIPCConnect) && ((DataGridViewComboBoxCell)lstMonitorSettingControl[i].dgvCallCenter.Rows[j].Cells[2]).Items.Contains(
                                this.lstCallCenterSettingModel[i][j].StrIPCConnect))
                    {
                        ((DataGridViewComboBoxCell)lstMonitorSettingControl[i].dgvCallCenter.Rows[j].Cells[2]).Value
                            = this.lstCallCenterSettingModel[i][j].StrIPCConnect;
                    }

                    // 室内モニタ設定のチェックボックスの状態を設定する（コンボボックスを編集可能になる）
                    if (this.lstCallCenterSettingModel[i][j].BooRoomMonitorMain)
                    {
                        // A checked room-monitor-main flag makes the IPC combo editable.
                        lstMonitorSettingControl[i].dgvCallCenter.Rows[j].Cells[2].ReadOnly = false;
                    }
                    else
                    {
                        // When the flag is unchecked, the combo is locked and reset to the empty
                        // entry. Only the cell changes here; the model's StrIPCConnect is not
                        // cleared.
                        lstMonitorSettingControl[i].dgvCallCenter.Rows[j].Cells[2].ReadOnly = true;
                        lstMonitorSettingControl[i].dgvCallCenter.Rows[j].Cells[2].Value = string.Empty;
                    }

                    lstMonitorSettingControl[i].dgvCallCenter.ClearSelection();
                }
            }

            // Uses the same largest-row-count approach as the sensor grids, but with no three-row
            // minimum and no fixed fallback. An all-empty set therefore gets height
            // RowHeadersWidth+5. Example: 4 rows of 22 with header width 41 gives 4*22+41+5 = 134.
            int[] count = new int[this.lstCallCenterSettingModel.Count];
            int biggestCount = 0;

            for (int i = 0; i < this.lstCallCenterSettingModel.Count; i++)
            {
                count[i] = lstMonitorSettingControl[i].dgvCallCenter.Rows.Count;
                biggestCount = biggestCount > count[i] ? biggestCount : count[i];
            }
            for (int i = 0; i < this.lstCallCenterSettingModel.Count; i++)
            {
                // 本体名称の高さ調整
                lstMonitorSettingControl[i].dgvCallCenter.Height = (biggestCount) * (biggestCount == 0 ? 0 :
                    lstMonitorSettingControl[i].dgvCallCenter.Rows[0].Height) + lstMonitorSettingControl[i].dgvCallCenter.RowHeadersWidth + 5;
            }

            // booCreateMonitorSetting controls both refilling the building search combo and
            // recording the grid layout models.
            if (this.booCreateMonitorSetting)
            {
                // The combo lists building names in lstBuildingSettingModel order, after any old
                // entries are removed.
                this.cbbBuildingSearchMS.Items.Clear();
                foreach (BuildingSettingModel buildingSettingModel in lstBuildingSettingModel)
                {
                    this.cbbBuildingSearchMS.Items.Add(buildingSettingModel.StrBuildingName);
                }
                // Selecting index 0 expects at least one building; the selection change also fires
                // the combo's SelectedIndexChanged event.
                this.cbbBuildingSearchMS.SelectedIndex = 0;

                //アイテムモデルの作成
                for (int i = 0; i < this.lstCallCenterSettingModel.Count; i++)
                {
                    // labelModels[0] records only the location of the call-centre label.
                    lstMonitorSettingControl[i].labelModels[0].FltLocationX = lstMonitorSettingControl[i].lblCallCenter.Location.X;
                    lstMonitorSettingControl[i].labelModels[0].FltLocationY = lstMonitorSettingControl[i].lblCallCenter.Location.Y;

                    // gridViewModels[0] holds the call-centre grid's location, size, row height,
                    // row header width and column widths.
                    lstMonitorSettingControl[i].gridViewModels[0].FltLocationX = lstMonitorSettingControl[i].dgvCallCenter.Location.X;
                    lstMonitorSettingControl[i].gridViewModels[0].FltLocationY = lstMonitorSettingControl[i].dgvCallCenter.Location.Y;
                    lstMonitorSettingControl[i].gridViewModels[0].FltSizeHeight = lstMonitorSettingControl[i].dgvCallCenter.Height;
                    lstMonitorSettingControl[i].gridViewModels[0].FltSizeWidth = lstMonitorSettingControl[i].dgvCallCenter.Width;
                    // Row height is stored as 0 when no grid has rows, just as the height formula
                    // gives no row space then.
                    lstMonitorSettingControl[i].gridViewModels[0].FltRowHeight =
                        biggestCount == 0 ? 0 : lstMonitorSettingControl[i].dgvCallCenter.Rows[0].Height;
                    lstMonitorSettingControl[i].gridViewModels[0].FltRowHeaderWidth =
                        lstMonitorSettingControl[i].dgvCallCenter.RowHeadersWidth;
                    // The grid must have at least as many columns as the model's width array
                    // holds.
                    for (int j = 0; j < lstMonitorSettingControl[i].gridViewModels[0].FltColumnWidth.Count(); j++)
                    {
                        lstMonitorSettingControl[i].gridViewModels[0].FltColumnWidth[j] =
                            lstMonitorSettingControl[i].dgvCallCenter.Columns[j].Width;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the door station matrix: a read-only "Call" text column, then one green checkbox
        /// column per door station. Column names come from the saved door models when any exist;
        /// otherwise they come from every equipment entry named "Door Station". When there are no
        /// saved models and no such equipment, the door station group box is taken off the lobby
        /// control and nothing else is done.
        /// </summary>
        public void DisplaylstCallDoorSettingModel()
        {
            #region 前処理

            // Door Station設定画面は最初から表示する
            // 操作しなくても、設備設定画面にDoor Stationが設定されている場合は画面に触る前に初期画面と比較して差分として出れるので、
            // 画面が変わる前に、設定画面を表示し、必要な部分（コールリストを作る必要な部分）は計算しておく

            int size;
            // Is turns true only when the columns were just built from equipment settings. In that
            // case the saved-data branch below is skipped and the grid gets columns but no rows.
            bool Is = false;
            // With saved models, size is the first model's door flag count plus 1 for the Call
            // column. The names are then read from that model's LstStrDoorName, which must have at
            // least as many entries. Example: 3 flags give size 4.
            if (this.lstCallCenterForDoorStationModel.Count > 0)
            {
                //本体のプール数+１を反映
                size = this.lstCallCenterForDoorStationModel[0].LstBooDoor.Count + 1;
            }
            else
            {
                //設備設定で「Door Station」に設定のものを探してコールリストを作る
                List<string> doorName = new List<string>();
                // Looks in the common equipment list first, then in each nested equipment list.
                // The name must equal "Door Station" exactly, case included. The column name joins
                // the terminal and the name with no separator.
                for (int i = 0; i < lstCommonEquipmentSettingModel.Count; i++)
                {
                    EquipmentSettingModel equipmentSettingModel = lstCommonEquipmentSettingModel[i];
                    if ("Door Station".Equals(equipmentSettingModel.StrEquipmentName))
                    {
                        doorName.Add(equipmentSettingModel.StrTerminal + equipmentSettingModel.StrName);
                    }
                }

                for (int i = 0; i < lstEquipmentSettingModel.Count; i++)
                {
                    for (int j = 0; j < lstEquipmentSettingModel[i].Count; j++)
                    {
                        EquipmentSettingModel equipmentSettingModel = lstEquipmentSettingModel[i][j];
                        if ("Door Station".Equals(equipmentSettingModel.StrEquipmentName))
                        {
                            doorName.Add(equipmentSettingModel.StrTerminal + equipmentSettingModel.StrName);
                        }
                    }
                }

                // With no door stations at all, the group box is removed from the lobby control.
                // The method returns before any sizing, and the panel and models are left
                // unchanged.
                if (doorName.Count == 0)
                {
                    //Door Stationがない場合
                    this._LobbySettingControl.Controls.Remove(this._LobbySettingControl.grbDoorStation);
                    return;
                }

                // Columns are cleared before they are rebuilt, so a repeated call does not add
                // duplicate door columns.
                this._LobbySettingControl.dgvCallDoor.Columns.Clear();


                DataGridViewTextBoxColumn callNameColumn = new DataGridViewTextBoxColumn();

                // Adding 1 makes room for the Call column at index 0, so door i-1 goes into column
                // i.
                size = doorName.Count + 1;
                callNameColumn.Name = "Call";

                this._LobbySettingControl.dgvCallDoor.Columns.Add(callNameColumn);

                // Column index i maps to door name index i minus CMConstant.NUM_ONE. Only door
                // columns get the green edit colour.
                for (int i = CMConstant.NUM_ONE; i < size; i++)
                {
                    //コールリストを作る
                    DataGridViewCheckBoxColumn doorColumn = new DataGridViewCheckBoxColumn();
                    doorColumn.Name = doorName[i - CMConstant.NUM_ONE];
                    this._LobbySettingControl.dgvCallDoor.Columns.Add(doorColumn);
                    this._LobbySettingControl.dgvCallDoor.Columns[i].DefaultCellStyle.BackColor = CMConstant.GREEN_EDIT_COLOR;
                }
                // The call name column is locked after the columns are added, since only the door
                // checkboxes are meant to be edited.
                this._LobbySettingControl.dgvCallDoor.Columns[0].ReadOnly = true;

                Is = true;
            }

            #endregion

            #region 各々

            // This path runs only when saved door models exist. Columns are rebuilt from the first
            // model's names, and rows from all models.
            if (!Is)
            {
                this._LobbySettingControl.dgvCallDoor.Columns.Clear();

                DataGridViewTextBoxColumn callNameColumn = new DataGridViewTextBoxColumn();
                callNameColumn.Name = "Call";
                this._LobbySettingControl.dgvCallDoor.Columns.Add(callNameColumn);


                for (int i = CMConstant.NUM_ONE; i < size; i++)
                {
                    //コールリストを作る
                    DataGridViewCheckBoxColumn doorColumn = new DataGridViewCheckBoxColumn();
                    // Each column name comes from the first model, so every saved model is assumed
                    // to use the same door order.
                    doorColumn.Name = this.lstCallCenterForDoorStationModel[0].LstStrDoorName[i - CMConstant.NUM_ONE];
                    this._LobbySettingControl.dgvCallDoor.Columns.Add(doorColumn);
                    this._LobbySettingControl.dgvCallDoor.Columns[i].DefaultCellStyle.BackColor = CMConstant.GREEN_EDIT_COLOR;
                }
                this._LobbySettingControl.dgvCallDoor.Columns[0].ReadOnly = true;

                #region 画面を表示する

                // A saved model with no door flags leaves the grid with columns and no rows.
                int count = this.lstCallCenterForDoorStationModel[0].LstBooDoor.Count;
                //count == 0は初めて、値がなく、直接画面を表示する
                if (count == 0)
                {
                    //設定ない場合
                }
                else
                {
                    // Adds one row per call-centre model. Cell 0 holds the call-centre name and
                    // cells 1 to size-1 hold that model's door flags, so each model's LstBooDoor
                    // must be at least as long as the first model's.
                    for (int i = 0; i < this.lstCallCenterForDoorStationModel.Count; i++)
                    {
                        DataGridViewRow row = new DataGridViewRow();
                        // CreateCells shapes the row to the grid's current columns, which must
                        // already be in place before this line.
                        row.CreateCells(this._LobbySettingControl.dgvCallDoor);

                        for (int j = 0; j < size; j++)
                        {
                            //本体名
                            if (j == 0)
                            {
                                row.Cells[0].Value = this.lstCallCenterForDoorStationModel[i].StrCallCenter;
                            }
                            else
                            {
                                row.Cells[j].Value = this.lstCallCenterForDoorStationModel[i].LstBooDoor[j - CMConstant.NUM_ONE];
                            }
                        }

                        // The row is added only after all its cells are filled.
                        this._LobbySettingControl.dgvCallDoor.Rows.Add(row);
                    }
                }

                #endregion
            }

            #endregion

            #region 表示

            // Any exception during layout is caught and discarded. The steps after the failing one
            // are skipped and the method returns normally.
            try
            {

                // The row count is read once and used for both the grid height and the stored row
                // height.
                int doorRowCount = this._LobbySettingControl.dgvCallDoor.RowCount;
                // Slot 3 gets a new grid model for each build, created with the current column
                // count, so the width copy below follows the new columns.
                this._LobbySettingControl.gridViewModels[3] = new GridViewModel(this._LobbySettingControl.dgvCallDoor.ColumnCount);

                // The door station group box is placed 5 below the bottom of the lobby setting
                // group box.
                this._LobbySettingControl.grbDoorStation.Location = new Point(this._LobbySettingControl.grbDoorStation.Location.X, this._LobbySettingControl.grbLobbySetting.Location.Y +
                    this._LobbySettingControl.grbLobbySetting.Height + 5);

                // Height is row count times the first row's height, plus RowHeadersWidth plus 5.
                // Example: 2 rows of 22 with header width 41 gives 90.
                this._LobbySettingControl.dgvCallDoor.Height = doorRowCount * (doorRowCount == 0 ?
                    0 : this._LobbySettingControl.dgvCallDoor.Rows[0].Height) + this._LobbySettingControl.dgvCallDoor.RowHeadersWidth + 5;
                // Width is size times the Call column's width, plus 50. Example: 4 columns with a
                // 100-wide first column gives 450. The last column then fills whatever width is
                // left.
                this._LobbySettingControl.dgvCallDoor.Width = size * (size == 0 ? 0 : this._LobbySettingControl.dgvCallDoor.Columns[0].Width) + 50;
                this._LobbySettingControl.dgvCallDoor.Columns[size - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                this._LobbySettingControl.dgvCallDoor.ClearSelection();
                // The guide label is placed 5 below the resized grid, so it has to follow the
                // height change.
                this._LobbySettingControl.lblGuideDoor.Location = new Point(this._LobbySettingControl.lblGuideDoor.Location.X, this._LobbySettingControl.dgvCallDoor.Location.Y +
                    this._LobbySettingControl.dgvCallDoor.Height + 5);

                #region 画面部品モデルデータ登録

                // labelModels[3] and labelModels[4] record only the locations of the door label
                // and the guide label.
                this._LobbySettingControl.labelModels[3].FltLocationX = this._LobbySettingControl.lblCallDoor.Location.X;
                this._LobbySettingControl.labelModels[3].FltLocationY = this._LobbySettingControl.lblCallDoor.Location.Y;

                this._LobbySettingControl.labelModels[4].FltLocationX = this._LobbySettingControl.lblGuideDoor.Location.X;
                this._LobbySettingControl.labelModels[4].FltLocationY = this._LobbySettingControl.lblGuideDoor.Location.Y;

                // Door Station表示リストモデルに各情報を設定
                this._LobbySettingControl.gridViewModels[3].FltLocationX = this._LobbySettingControl.dgvCallDoor.Location.X;
                this._LobbySettingControl.gridViewModels[3].FltLocationY = this._LobbySettingControl.dgvCallDoor.Location.Y;
                this._LobbySettingControl.gridViewModels[3].FltSizeHeight = this._LobbySettingControl.dgvCallDoor.Height;
                this._LobbySettingControl.gridViewModels[3].FltSizeWidth = this._LobbySettingControl.dgvCallDoor.Width;
                // Row height is stored as 0 for an empty grid.
                this._LobbySettingControl.gridViewModels[3].FltRowHeight = doorRowCount == 0 ? 0 : this._LobbySettingControl.dgvCallDoor.Rows[0].Height;
                this._LobbySettingControl.gridViewModels[3].FltRowHeaderWidth = this._LobbySettingControl.dgvCallDoor.RowHeadersWidth;
                for (int j = 0; j < this._LobbySettingControl.gridViewModels[3].FltColumnWidth.Count(); j++)
                {
                    this._LobbySettingControl.gridViewModels[3].FltColumnWidth[j] = this._LobbySettingControl.dgvCallDoor.Columns[j].Width;
                }

                // The group box is 30 taller and 15 wider than its grid.
                this._LobbySettingControl.grbDoorStation.Height = this._LobbySettingControl.dgvCallDoor.Height + 30;
                this._LobbySettingControl.grbDoorStation.Width = this._LobbySettingControl.dgvCallDoor.Width + 15;
                // The panel is 30 wider than the wider of the two group boxes. Its height adds
                // both box heights, the 5 gap and 30. Example: lobby box 400x200 and door box
                // 450x150 give a panel of 480x385.
                int maxWidth = this._LobbySettingControl.grbLobbySetting.Width > this._LobbySettingControl.grbDoorStation.Width ? this._LobbySettingControl.grbLobbySetting.Width : this._LobbySettingControl.grbDoorStation.Width;
                this.pnlLobbySetting.Size = new Size(maxWidth + 30, this._LobbySettingControl.grbLobbySetting.Height +
                    5 + this._LobbySettingControl.grbDoorStation.Height + 30);

                #endregion

            }
            catch { }

            #endregion
        }

        /// <summary>
        /// 受付着信起動先の設定画面
        /// </summary>
        public void DisplaylstReceptionCallLobbySettingModel()
        {
            // control_tmp counts the checked call centres in the current lobby column, and
            // isCBinitOK holds the flag being read.
            int count;
            int control_tmp = 0;
            bool isCBinitOK = false;

            // With no reception models, the method returns and the grid keeps its old columns and
            // rows.
            if (this.lstReceptionCallLobbySettingModel.Count > 0)
            {
                // Adding 1 to the first model's lobby name count makes room for the call-centre
                // column at index 0.
                count = this.lstReceptionCallLobbySettingModel[0].lstStrLobby.Count + 1;
            }
            else
            {
                return;
            }

            // Rebuilds the grid as a read-only "Call Centre" text column plus one green checkbox
            // column per lobby name.
            this._LobbySettingControl.dgvReceptionCallLobby.Columns.Clear();
            DataGridViewTextBoxColumn callCenterColumn = new DataGridViewTextBoxColumn();
            callCenterColumn.Name = "Call Centre";
            this._LobbySettingControl.dgvReceptionCallLobby.Columns.Add(callCenterColumn);

            for (int i = 1; i < count; i++)
            {
                DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
                dataGridViewCheckBoxColumn.Name = lstReceptionCallLobbySettingModel[0].lstStrLobby[i - CMConstant.NUM_ONE];

                this._LobbySettingControl.dgvReceptionCallLobby.Columns.Add(dataGridViewCheckBoxColumn);
                this._LobbySettingControl.dgvReceptionCallLobby.Columns[i].DefaultCellStyle.BackColor = CMConstant.GREEN_EDIT_COLOR;
            }
            this._LobbySettingControl.dgvReceptionCallLobby.Columns[0].ReadOnly = true;

            // When the first model has no lobby flags, only the columns are shown.
            if (this.lstReceptionCallLobbySettingModel[0].lstBooLobby.Count == 0)
            {
            }
            else
            {
                //ControlBoxなしの場合、各ロビーに設定できる本体は一つのみ
                if (controlBoxDHCPLanguageSettingModel != null && !controlBoxDHCPLanguageSettingModel.BooControlbox)
                {
                    // Runs only when a ControlBox setting exists and is turned off. In each lobby
                    // column, only the first call centre with a check keeps it; later checks are
                    // set to false in the model itself, so the change outlasts this display.
                    // Example: flags [false,true,true,false,true] become
                    // [false,true,false,false,false].
                    for (int i = CMConstant.NUM_ONE; i < count; i++)
                    {
                        // The counter is reset for each lobby column, so the one-per-lobby limit
                        // applies per column.
                        control_tmp = 0;
                        for (int j = 0; j < this.lstReceptionCallLobbySettingModel.Count; j++)
                        {
                            isCBinitOK = this.lstReceptionCallLobbySettingModel[j].lstBooLobby[i - CMConstant.NUM_ONE];
                            if (isCBinitOK)
                            {
                                control_tmp++;
                            }
                            // Until a second check turns up, the flag is written back unchanged.
                            if (control_tmp <= CMConstant.NUM_ONE)
                            {
                                this.lstReceptionCallLobbySettingModel[j].lstBooLobby[i - CMConstant.NUM_ONE] = isCBinitOK;
                                continue;
                            }
                            else
                            {
                                // Once the count passes one, every later entry in this column is
                                // set to false, including entries that were already false.
                                this.lstReceptionCallLobbySettingModel[j].lstBooLobby[i - CMConstant.NUM_ONE] = false;
                            }
                        }
                    }
                }

                // Adds one row per reception model: cell 0 holds the call-centre name and the
                // remaining cells hold that model's lobby flags after the limit above. Each
                // model's lstBooLobby must be at least as long as the first model's lobby name
                // list.
                for (int i = 0; i < this.lstReceptionCallLobbySettingModel.Count; i++)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    row.CreateCells(this._LobbySettingControl.dgvReceptionCallLobby);

                    for (int j = 0; j < count; j++)
                    {
                        //本体名
                        if (j == 0)
                        {
                            row.Cells[0].Value = this.lstReceptionCallLobbySettingModel[i].StrCallCenter;
                        }
                        else
                        {
                            row.Cells[j].Value = this.lstReceptionCallLobbySettingModel[i].lstBooLobby[j - CMConstant.NUM_ONE];
                        }
                    }
                    this._LobbySettingControl.dgvReceptionCallLobby.Rows.Add(row);
                }
            }

            // The row count drives both the grid height and the stored row height.
            int row_count = this._LobbySettingControl.dgvReceptionCallLobby.RowCount;

            // Slot 0 gets a new grid model on every call, created with the current column count.
            // Unlike the sensor and monitor grids, the layout models are always written here.
            this._LobbySettingControl.gridViewModels[0] = new GridViewModel(this._LobbySettingControl.dgvReceptionCallLobby.ColumnCount);

            // Height is row count times the first row's height, plus RowHeadersWidth plus 5, or
            // just RowHeadersWidth+5 with no rows.
            this._LobbySettingControl.dgvReceptionCallLobby.Height = row_count * (row_count == 0 ? 0 : this._LobbySettingControl.dgvReceptionCallLobby.Rows[0].Height)
                + this._LobbySettingControl.dgvReceptionCallLobby.RowHeadersWidth + 5;
            // Width is count times the first column's width, plus 50.
            this._LobbySettingControl.dgvReceptionCallLobby.Width = count * (count == 0 ? 0 : this._LobbySettingControl.dgvReceptionCallLobby.Columns[0].Width) + 50;

            // The last column fills the remaining width; count is at least 1 here, so the index is
            // valid.
            this._LobbySettingControl.dgvReceptionCallLobby.Columns[count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this._LobbySettingControl.dgvReceptionCallLobby.ClearSelection();
            // labelModels[0] records only the location of the reception label.
            this._LobbySettingControl.labelModels[0].FltLocationX = this._LobbySettingControl.lblRecep.Location.X;
            this._LobbySettingControl.labelModels[0].FltLocationY = this._LobbySettingControl.lblRecep.Location.Y;
            this._LobbySettingControl.gridViewModels[0].FltLocationX = this._LobbySettingControl.dgvReceptionCallLobby.Location.X;
            this._LobbySettingControl.gridViewModels[0].FltLocationY = this._LobbySettingControl.dgvReceptionCallLobby.Location.Y;
            this._LobbySettingControl.gridViewModels[0].FltSizeHeight = this._LobbySettingControl.dgvReceptionCallLobby.Height;
            this._LobbySettingControl.gridViewModels[0].FltSizeWidth = this._LobbySettingControl.dgvReceptionCallLobby.Width;
            this._LobbySettingControl.gridViewModels[0].FltRowHeight = row_count == 0 ? 0 : this._LobbySettingControl.dgvReceptionCallLobby.Rows[0].Height;
            this._LobbySettingControl.gridViewModels[0].FltRowHeaderWidth = this._LobbySettingControl.dgvReceptionCallLobby.RowHeadersWidth;
            // The model's width array follows the column count it was created with, so every entry
            // has a matching column.
            for (int i = 0; i < this._LobbySettingControl.gridViewModels[0].FltColumnWidth.Count(); i++)
            {
                this._LobbySettingControl.gridViewModels[0].FltColumnWidth[i] = this._LobbySettingControl.dgvReceptionCallLobby.Columns[i].Width;
            }
        }

        /// <summary>
        /// 呼出着信起動先の設定画面
        /// </summary>
        public void DisplaylstCallCenterRegisterLobbySettingModel()
        {
            int count;

            // With no call-centre lobby models, the method returns and the grid is left as it was.
            if (this.lstCallCenterRegisterLobbySettingModel.Count > 0)
            {
                count = this.lstCallCenterRegisterLobbySettingModel[0].lstStrLobby.Count + 1;
            }
            else
            {
                return;
            }

            this._LobbySettingControl.dgvCallCenterLobby.Columns.Clear();

            DataGridViewTextBoxColumn receptionNameColumn = new DataGridViewTextBoxColumn();
            // Unlike the reception grid, the first column header is the first model's StrCall, not
            // fixed text.
            receptionNameColumn.Name = lstCallCenterRegisterLobbySettingModel[0].StrCall;
            this._LobbySettingControl.dgvCallCenterLobby.Columns.Add(receptionNameColumn);

            // One green checkbox column is added per lobby name in the first model.
            for (int i = 1; i < count; i++)
            {
                DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
                dataGridViewCheckBoxColumn.Name = lstCallCenterRegisterLobbySettingModel[0].lstStrLobby[i - CMConstant.NUM_ONE];

                this._LobbySettingControl.dgvCallCenterLobby.Columns.Add(dataGridViewCheckBoxColumn);
                this._LobbySettingControl.dgvCallCenterLobby.Columns[i].DefaultCellStyle.BackColor = CMConstant.GREEN_EDIT_COLOR;
            }
            this._LobbySettingControl.dgvCallCenterLobby.Columns[0].ReadOnly = true;

            // When the first model has no lobby flags, only the columns are shown. No
            // one-per-lobby limit is applied in this grid.
            if (this.lstCallCenterRegisterLobbySettingModel[0].lstBooLobby.Count == 0)
            {
            }
            else
            {
                // Adds one row per model: cell 0 holds the call-centre name and the rest hold its
                // lobby flags.
                for (int i = 0; i < this.lstCallCenterRegisterLobbySettingModel.Count; i++)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    row.CreateCells(this._LobbySettingControl.dgvCallCenterLobby);

                    for (int j = 0; j < count; j++)
                    {
                        //本体名
                        if (j == 0)
                        {
                            row.Cells[0].Value = this.lstCallCenterRegisterLobbySettingModel[i].StrCallCenter;
                        }
                        else
                        {
                            row.Cells[j].Value = this.lstCallCenterRegisterLobbySettingModel[i].lstBooLobby[j - CMConstant.NUM_ONE];
                        }
                    }
                    this._LobbySettingControl.dgvCallCenterLobby.Rows.Add(row);
                }
            }

            int row_count = this._LobbySettingControl.dgvCallCenterLobby.RowCount;

            // Slot 1 gets a new grid model created with the current column count.
            this._LobbySettingControl.gridViewModels[1] = new GridViewModel(this._LobbySettingControl.dgvCallCenterLobby.ColumnCount);

            // The label goes 5 below the bottom of the reception grid, and this grid goes 5 below
            // the label. The reception grid must already be sized for this to line up.
            this._LobbySettingControl.lblCallCenter.Location = new Point(this._LobbySettingControl.lblCallCenter.Location.X, this._LobbySettingControl.dgvReceptionCallLobby.Location.Y +
                this._LobbySettingControl.dgvReceptionCallLobby.Height + 5);
            this._LobbySettingControl.dgvCallCenterLobby.Location = new Point(this._LobbySettingControl.dgvCallCenterLobby.Location.X, this._LobbySettingControl.lblCallCenter.Location.Y +
                this._LobbySettingControl.lblCallCenter.Height + 5);
            // Same height rule as the other grids: row count times the first row's height, plus
            // RowHeadersWidth plus 5.
            this._LobbySettingControl.dgvCallCenterLobby.Height = row_count * (row_count == 0 ? 0 : this._LobbySettingControl.dgvCallCenterLobby.Rows[0].Height) +
                this._LobbySettingControl.dgvCallCenterLobby.RowHeadersWidth + 5;
            // Width is count times the first column's width, plus 50, and the last column fills
            // the rest.
            this._LobbySettingControl.dgvCallCenterLobby.Width = count * (count == 0 ? 0 : this._LobbySettingControl.dgvCallCenterLobby.Columns[0].Width) + 50;

            this._LobbySettingControl.dgvCallCenterLobby.Columns[count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this._LobbySettingControl.dgvCallCenterLobby.ClearSelection();

            // labelModels[1] takes the label's new location after it was moved above.
            this._LobbySettingControl.labelModels[1].FltLocationX = this._LobbySettingControl.lblCallCenter.Location.X;
            this._LobbySettingControl.labelModels[1].FltLocationY = this._LobbySettingControl.lblCallCenter.Location.Y;
            this._LobbySettingControl.gridViewModels[1].FltLocationX = this._LobbySettingControl.dgvCallCenterLobby.Location.X;
            this._LobbySettingControl.gridViewModels[1].FltLocationY = this._LobbySettingControl.dgvCallCenterLobby.Location.Y;
            this._LobbySettingControl.gridViewModels[1].FltSizeHeight = this._LobbySettingControl.dgvCallCenterLobby.Height;
            this._LobbySettingControl.gridViewModels[1].FltSizeWidth = this._LobbySettingControl.dgvCallCenterLobby.Width;
            this._LobbySettingControl.gridViewModels[1].FltRowHeight = row_count == 0 ? 0 : this._LobbySettingControl.dgvCallCenterLobby.Rows[0].Height;
            this._LobbySettingControl.gridViewModels[1].FltRowHeaderWidth = this._LobbySettingControl.dgvCallCenterLobby.RowHeadersWidth;
            // Copies one width per entry of the new model's array, which was created with the
            // grid's column count.
            for (int i = 0; i < this._LobbySettingControl.gridViewModels[1].FltColumnWidth.Count(); i++)
            {
                this._LobbySettingControl.gridViewModels[1].FltColumnWidth[i] = this._LobbySettingControl.dgvCallCenterLobby.Columns[i].Width;
            }
        }
    }
}
