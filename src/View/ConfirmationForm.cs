/*
 * Shows per-building tables of room monitors, door stations and lobby stations, plus one table of
 * unknown terminals, and colours each terminal's cell as its status is reported. The constructor
 * builds one control per building and tab (AddControlToPanel), fills their grids from the plot
 * data while counting expected terminals in the presenter (ShowDataToGridview), then has
 * ConfirmationFormPresent update terminal statuses; ColorCell, ResizeUnknownGridview and
 * ShowSettingTerminalProgress are the public entry points for those results. Door and lobby lists
 * keep a shared Common slot at index 0 ahead of the buildings, so they are one longer than the
 * room list, and progress is counted per slot. At most 20 building controls sit on a panel at
 * once: each horizontal bar picks the first one shown and a RePaint method rebuilds the panel,
 * while zoom, search, refresh and fail-only filtering all work on the same static control lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using PCtool.Present;
using PCtool.Common;
using PCtool.Model;

namespace PCtool.View
{
    /// <summary>
    /// 端末データ配信確認画面．
    /// </summary>

    public partial class ConfirmationForm : Form
    {
        #region フィールド

        public bool IsCancelDisplay = false;

        /// <summary>
        /// 当画面のPresentャークラス
        /// </summary>
        private ConfirmationFormPresent _confirmationFormPresent = null;
        
        /// <summary>
        /// 当画面に表示するRoom Monitor Controlのリスト.
        /// </summary>
        public static List<ConfirmationRoomControl> lstConfirmationRoomControl;
        /// <summary>
        /// 当画面に表示するDoor Station Controlのリスト.
        /// </summary>
        public static List<ConfirmationDoorControl> lstConfirmationDoorControl;
        /// <summary>
        /// 当画面に表示するLobby Stationコントロールのリスト.
        /// </summary>
        public static List<ConfirmationLobbyControl> lstConfirmationLobbyControl;
        /// <summary>
        /// 当画面に表示する未知端末コントロールのリスト.
        /// </summary>
        public static List<ConfirmationUnknownControl> lstConfirmationUnknownControl;

        /// <summary>
        /// Room Monitorや居室情報Model（データ1列File）
        /// </summary>
        private List<List<List<DetailDeviceSettingModel>>> _lstRoomDevices;

        /// <summary>
        /// ロビーDS情報Model（データ1列File）
        /// </summary>
        private List<List<LobbyDoorSettingModel>> _lstLobbyDevices;

        /// <summary>
        /// ドアDS情報Model（データ1列File）
        /// </summary>
        private List<List<LobbyDoorSettingModel>> _lstDoorDevices;

        /// <summary>
        /// Room Monitorテーブルのタイトル列の位置（y座標）
        /// </summary>
        private int _intFirstRowYInRoomMonitor;

        /// <summary>
        /// Room MonitorテーブルのRowの高さ．
        /// </summary>
        private int _rowHeight;

        /// <summary>
        /// 画面初期化が完了したらTrue; そうでないを同じFalse
        /// </summary>
        private bool _isFinishInitForm;

        /// <summary>
        /// Room Monitor Control列の index.
        /// </summary>
        public static int ROOM_MONITOR_DGV_NAME_COL_INDEX = 1;

        /// <summary>
        /// DoorStation Control列の index.
        /// </summary>
        public static int DOOR_STATION_DGV_NAME_COL_INDEX = 0;

        /// <summary>
        ///  Lobby Station Control列の index.
        /// </summary>
        public static int LOBBY_STATION_DGV_NAME_COL_INDEX = 0;

        /// <summary>
        /// Room MonitorのMAC列のindiex．
        /// </summary>
        private int[] ROOM_MONITOR_DGV_MAC_COL_INDICES = new int[] { 2, 3, 4, 5, 6 };

        /// <summary>
        /// DSのMAC列のindiex．
        /// </summary>
        private int[] DOOR_STATION_DGV_MAC_COL_INDICES = new int[] { 1 };

        /// <summary>
        ///  LSのMAC列のindiex．
        /// </summary>
        private int[] LOBBY_STATION_DGV_MAC_COL_INDICES = new int[] { 1 };

        #endregion

        #region  コンストラクター

        /// <summary>
        /// Room Monitorや居室情報Model（データ1列File）
        /// </summary>
        /// <param name="lstRoomDevices">Room Monitorや居室情報Model（データ1列File）</param>
        /// <param name="lstLobbyDevices">ロビーDS情報Model（データ1列File）</param>
        /// <param name="lstDoorDevices">ドアDS情報Model（データ1列File）</param>
        /// <param name="projectFolder">プロジェクトフォルダ</param>
        public ConfirmationForm(List<List<List<DetailDeviceSettingModel>>> lstRoomDevices, List<List<LobbyDoorSettingModel>> lstLobbyDevices, List<List<LobbyDoorSettingModel>> lstDoorDevices, string projectFolder)
        {
            InitializeComponent();
            // Starts on the first tab, Room Monitor; ConfirmationForm_Load later cycles through
            // all tabs and ends on this one again.
            this.tctDashboard.SelectedIndex = 0;
            // The control lists are static, so they are shared by every ConfirmationForm and
            // reachable from other classes, and each new form replaces them. AddControlToPanel
            // fixes their index layout: room index b is building b, while door and lobby index 0
            // is the Common slot and index b + 1 is building b.
            lstConfirmationRoomControl = new List<ConfirmationRoomControl>();
            lstConfirmationDoorControl = new List<ConfirmationDoorControl>();
            lstConfirmationLobbyControl = new List<ConfirmationLobbyControl>();
            lstConfirmationUnknownControl = new List<ConfirmationUnknownControl>();

            // Keeps the caller's nested lists by reference. Room devices are indexed building,
            // floor, row; door and lobby devices are indexed building, row. ColorCell and
            // btnSearch_Click take the building count from the lobby list.
            _lstRoomDevices = lstRoomDevices;
            _lstDoorDevices = lstDoorDevices;
            _lstLobbyDevices = lstLobbyDevices;
            
            // Presentャークラスのインスタンスを生成します。
            _confirmationFormPresent = new ConfirmationFormPresent(this, _lstRoomDevices, _lstLobbyDevices, _lstDoorDevices, projectFolder);
            // When the presenter reports a failed setup, Close is called from inside the
            // constructor and none of the layout or grid filling below runs.
            if (!_confirmationFormPresent.booInitOK)
            {
                this.Close();
            }
            else
            {

                // Kept false while controls are added and resized, so the SizeChanged handlers,
                // which fire during this setup, skip their scroll-bar handling until the end of
                // the constructor.
                _isFinishInitForm = false;
                // Order matters: the controls must exist before ShowDataToGridview fills their
                // grids, and the grids must hold rows before the row height is read a few lines
                // further down.
                AddControlToPanel(_lstRoomDevices);
                ShowDataToGridview();
                // Room, door and lobby panels move sideways through their HScrollBar and RePaint
                // methods rather than the panel's own horizontal bar; the Unknown panel is not
                // passed here and keeps normal auto-scrolling.
                DisableHorizontalScrollBar(this.pnlRoomConfig);
                DisableHorizontalScrollBar(this.pnlDoorConfig);
                DisableHorizontalScrollBar(this.pnlLobbyConfig);
                // Key and focus-loss handlers from CMFunction are added on top of the ValueChanged
                // handler wired in the designer.
                nudZoomBuilding.KeyDown += new KeyEventHandler(CMFunction.nudZoom_KeyDown);
                nudZoomBuilding.Leave += new EventHandler(CMFunction.nudZoom_Leave);
                // Reads Rows[0] of the first building's room grid, so at least one building with
                // at least one room row is required; the value is reused by the search to turn a
                // row index into a scroll position.
                _rowHeight = lstConfirmationRoomControl[0].dgvRoomMonitor.Rows[0].Height;
                // Pixel offset of the first data row inside the panel: panel Y + control Y + grid
                // Y + one row height standing in for the header. Example: 0 + 5 + 40 + 22 gives
                // 67.
                _intFirstRowYInRoomMonitor = this.pnlRoom.Location.Y
                    + lstConfirmationRoomControl[0].Location.Y
                    + lstConfirmationRoomControl[0].dgvRoomMonitor.Location.Y
                    + _rowHeight;

                // Called only after the grids are filled and the row geometry is known, since
                // status results are matched against those grid rows.
                _confirmationFormPresent.UpdateTerminalSettingStatus();
                // From here on, size changes of the four panels trigger horizontal scroll
                // handling.
                this._isFinishInitForm = true;
                // CSVで定義した棟の数とFolder数は一致しなければならないCheck．
                if (StartApplicationForm._lstBuildingInfo != null)
                {
                    // The building list from StartApplicationForm must have as many entries as
                    // there are per-building door lists; any difference makes the constructor
                    // throw.
                    if (StartApplicationForm._lstBuildingInfo.Count != _lstDoorDevices.Count)
                    {
                        throw new Exception();
                    }
                }
                
            }


        }

        /// <summary>
        /// 画面のロードイベントプロシージャです。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントハンドラ</param>
        private void ConfirmationForm_Load(object sender, EventArgs e)
        {
            // Each tab is made the selected tab before its grids' selection is cleared; the
            // Unknown grid exists only at index 0.
            tctDashboard.SelectedTab = tabUnknown;
            lstConfirmationUnknownControl[0].dgvUnknown.ClearSelection();

            // Selection is cleared on every lobby grid, including the Common one at index 0.
            tctDashboard.SelectedTab = tabLobby;
            for (int i = 0; i < lstConfirmationLobbyControl.Count; i++)
            {
                lstConfirmationLobbyControl[i].dgvLobbyStation.ClearSelection();
            }

            tctDashboard.SelectedTab = tabDoor;
            for (int i = 0; i < lstConfirmationDoorControl.Count; i++)
            {
                lstConfirmationDoorControl[i].dgvDoorStation.ClearSelection();
            }

            // Room tab is selected last, so the form opens on Room Monitor with no grid cell
            // highlighted.
            tctDashboard.SelectedTab = tabRoom;
            for (int i = 0; i < lstConfirmationRoomControl.Count; i++)
            {
                lstConfirmationRoomControl[i].dgvRoomMonitor.ClearSelection();
            }
        }

        #endregion

       

        #region パブリック メソッド


        /// <summary>
        /// 渡った端末情報に合わせてMACのテキストボックスに、色を設定する。
        /// </summary>
        /// <param name="terminalStatus">端末情報．</param>
        /// <returns>該当セルがあれば0、未知端末なら-1</returns>
        public int ColorCell(TerminalSettingStatusModel terminalStatus)
        {
            // Number of buildings, taken from the lobby device list. The loop below runs one step
            // further because door and lobby lists carry the extra Common slot.
            int intLSDSNum = _lstLobbyDevices.Count;
            TerminalType type = terminalStatus.TerminalType;
            String strIdentity = terminalStatus.StrIdentity;
            // OK maps to green, NG to red and every other status to orange, as decided in
            // GetColorBaseStatus.
            Color color = GetColorBaseStatus(terminalStatus.StrStatus);
            //find data in Room Monitor GridView, Door Station GridView anf Lobby Station GridView
            for (int listIndex = 0; listIndex < intLSDSNum + 1; listIndex++)
            {
                DataGridView dgv;
                int[] intMACColumnIndices;
                int nameColIndex;
                // Each pass picks the grid, its MAC columns and its name column for the terminal
                // type; anything that is neither room monitor nor door station is searched in the
                // lobby grids.
                if (type == TerminalType.ROOM_MONITOR)
                {
                    // Room controls run from 0 to intLSDSNum - 1; leaving the loop here sends a
                    // room monitor found in no room grid to the Unknown table.
                    if (listIndex == intLSDSNum)
                    {
                        break;
                    }
                    dgv = lstConfirmationRoomControl[listIndex].dgvRoomMonitor;
                    intMACColumnIndices = this.ROOM_MONITOR_DGV_MAC_COL_INDICES;
                    nameColIndex = ConfirmationForm.ROOM_MONITOR_DGV_NAME_COL_INDEX;
                }
                else if (type == TerminalType.DOOR_STATION)
                {
                    // For door and lobby terminals listIndex is the slot: 0 is Common and 1 onward
                    // are buildings 0 onward.
                    dgv = lstConfirmationDoorControl[listIndex].dgvDoorStation;
                    intMACColumnIndices = this.DOOR_STATION_DGV_MAC_COL_INDICES;
                    nameColIndex = ConfirmationForm.DOOR_STATION_DGV_NAME_COL_INDEX;
                }
                else
                {
                    dgv = lstConfirmationLobbyControl[listIndex].dgvLobbyStation;
                    intMACColumnIndices = this.LOBBY_STATION_DGV_MAC_COL_INDICES;
                    nameColIndex = ConfirmationForm.LOBBY_STATION_DGV_NAME_COL_INDEX;
                }

                // The identity is split on '#': "101#2" gives room "101" and command number 2,
                // which picks MAC column ROOM_MONITOR_DGV_MAC_COL_INDICES[2] = 4. With no '#', or
                // with more than one, the first MAC column is used.
                string[] identityData = strIdentity.Split('#');
                string room = identityData[0];
                int index;
                //Room Monitorの場合はcmd番号ぞれぞれで確認する。
                if (type == TerminalType.ROOM_MONITOR && identityData.Length == 2)
                {
                    // The suffix must be an integer from 0 to 4, because it indexes the five-entry
                    // room MAC column array.
                    index = int.Parse(identityData[1]);
                }
                else
                {
                    index = 0;
                }
                // Rows are matched on the name column. GetCellInRow reads a null or missing cell
                // as String.Empty, so such a row matches only an empty room name.
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    string macInRow = GetCellInRow(row, nameColIndex);
                    if (room.Equals(macInRow))
                    {
                        DataGridViewCell cell = row.Cells[intMACColumnIndices[index]];

                        // ROOM_MONITORは他の端末と違ってx: +1 し、11/11 プログレスバーに正しい値が入らないバグを修正した
                        if (type == TerminalType.ROOM_MONITOR)
                        {
                            // Room control index b lines up with progress slot b + 1, because slot
                            // 0 is Common. Door and lobby list indices already equal their slots.
                            // (int)type is passed as the type column.
                            this._confirmationFormPresent.IncreaseProgress(listIndex + 1, (int)type);
                        }
                        else
                        {
                            this._confirmationFormPresent.IncreaseProgress(listIndex, (int)type);
                        }

                        // Returns on the first matching row, so a name listed twice is coloured
                        // only in the first grid and row reached.
                        this.SetCellColor(cell, color, terminalStatus.StrFailCause);
                        return 0;
                    }
                }
                //For the connected Room Monitors (Inputted in .FDQ file) haven't the DS connected yet
                //several statuses for query
                if (type == TerminalType.DOOR_STATION && listIndex != intLSDSNum)
                {

                    nameColIndex = ConfirmationForm.ROOM_MONITOR_DGV_NAME_COL_INDEX;
                    foreach (DataGridViewRow row in lstConfirmationRoomControl[listIndex].dgvRoomMonitor.Rows)
                    {
                        string macInRow = GetCellInRow(row, nameColIndex);
                        //several DS(multiple lobby DS) will check this
                        //just update status
                        if (room.Equals(macInRow))
                        {
                            DataGridViewCell cell = row.Cells[7];
                            this._confirmationFormPresent.IncreaseProgress(listIndex + 1, 0);
                            this.SetCellColor(cell, color, terminalStatus.StrFailCause);
                            return 0;
                        }
                    }
                }
            }

            // No grid matched in any pass: the identity gets a new row in the single Unknown grid,
            // coloured by status, the model is retagged UNKNOWN for the caller, and the name
            // becomes searchable in cboIdentity.
            lstConfirmationUnknownControl[0].dgvUnknown.Rows.Add(strIdentity);
            lstConfirmationUnknownControl[0].dgvUnknown.Rows[lstConfirmationUnknownControl[0].dgvUnknown.Rows.Count - 1].Cells[0].Style.BackColor = color;
            terminalStatus.TerminalType = TerminalType.UNKNOWN;
            AddIdentityToComboBox(strIdentity);
            return -1;
        }

        /// <summary>
        /// 未知端末があった時、そのテーブルの行数に合わせてTableを作成する。
        /// </summary>
        //戻り値 なし
        public void ResizeUnknownGridview()
        {
            // Only the control at index 0 is resized; AddControlToPanel creates exactly one
            // Unknown control.
            if (lstConfirmationUnknownControl.Count > 0)
            {
                if (lstConfirmationUnknownControl[0].dgvUnknown.RowCount > 0)
                {
                    // Height grows with row count. Example: 3 rows of 22 pixels with
                    // RowHeadersWidth 41 give 3 * 22 + 41 + 40 = 147; the group box then becomes
                    // 247 and the control 287.
                    lstConfirmationUnknownControl[0].dgvUnknown.Height = lstConfirmationUnknownControl[0].dgvUnknown.Rows.Count * lstConfirmationUnknownControl[0].dgvUnknown.Rows[0].Height + lstConfirmationUnknownControl[0].dgvUnknown.RowHeadersWidth + 40;
                }
                else
                {
                    // With no rows there is no row to measure, so only the fixed padding remains.
                    lstConfirmationUnknownControl[0].dgvUnknown.Height = lstConfirmationUnknownControl[0].dgvUnknown.RowHeadersWidth + 40;
                }
                lstConfirmationUnknownControl[0].grbBuildingName.Height = lstConfirmationUnknownControl[0].dgvUnknown.Height + 100;
                lstConfirmationUnknownControl[0].Height = lstConfirmationUnknownControl[0].grbBuildingName.Height + 40;
                // Clears the selection so a newly added row does not stay highlighted.
                lstConfirmationUnknownControl[0].dgvUnknown.ClearSelection();

                //サイズ変更が必要な場合は、共通.XMLへ格納
                for (int bid = 0; bid < lstConfirmationUnknownControl.Count; bid++)
                {
                    // Copies the new position and sizes into the control's models, in the same way
                    // ShowDataToGridview records the other tabs.
                    lstConfirmationUnknownControl[bid].controlModel.FltLocationX = lstConfirmationUnknownControl[bid].Location.X;
                    lstConfirmationUnknownControl[bid].controlModel.FltLocationY = lstConfirmationUnknownControl[bid].Location.Y;

                    lstConfirmationUnknownControl[bid].controlModel.FltSizeHeight = lstConfirmationUnknownControl[bid].Height;
                    lstConfirmationUnknownControl[bid].controlModel.FltSizeWidth = lstConfirmationUnknownControl[bid].Width;

                    lstConfirmationUnknownControl[bid].groupBoxModel.FltLocationX = lstConfirmationUnknownControl[bid].grbBuildingName.Location.X;
                    lstConfirmationUnknownControl[bid].groupBoxModel.FltLocationY = lstConfirmationUnknownControl[bid].grbBuildingName.Location.Y;

                    lstConfirmationUnknownControl[bid].groupBoxModel.FltSizeHeight = lstConfirmationUnknownControl[bid].grbBuildingName.Height;
                    lstConfirmationUnknownControl[bid].groupBoxModel.FltSizeWidth = lstConfirmationUnknownControl[bid].grbBuildingName.Width;

                    lstConfirmationUnknownControl[bid].gridViewModels[0].FltLocationX = lstConfirmationUnknownControl[bid].dgvUnknown.Location.X;
                    lstConfirmationUnknownControl[bid].gridViewModels[0].FltLocationY = lstConfirmationUnknownControl[bid].dgvUnknown.Location.Y;
                    lstConfirmationUnknownControl[bid].gridViewModels[0].FltSizeHeight = lstConfirmationUnknownControl[bid].dgvUnknown.Height;
                    lstConfirmationUnknownControl[bid].gridViewModels[0].FltSizeWidth = lstConfirmationUnknownControl[bid].dgvUnknown.Width;
                    if (lstConfirmationUnknownControl[bid].dgvUnknown.RowCount > 0)
                    {
                        lstConfirmationUnknownControl[bid].gridViewModels[0].FltRowHeight = lstConfirmationUnknownControl[bid].dgvUnknown.Rows[0].Height;
                    }
                    else
                    {
                        // An empty grid has no row to measure, so 25 is stored as the row height.
                        lstConfirmationUnknownControl[bid].gridViewModels[0].FltRowHeight = 25f;
                    }
                    lstConfirmationUnknownControl[bid].gridViewModels[0].FltRowHeaderWidth = lstConfirmationUnknownControl[bid].dgvUnknown.RowHeadersWidth;
                    // One width is copied for each entry of FltColumnWidth, so the model array's
                    // length decides how many grid columns are read.
                    for (var i = 0; i < lstConfirmationUnknownControl[bid].gridViewModels[0].FltColumnWidth.Count<float>(); i++)
                    {
                        lstConfirmationUnknownControl[bid].gridViewModels[0].FltColumnWidth[i] = lstConfirmationUnknownControl[bid].dgvUnknown.Columns[i].Width;
                    }
                }
            }
        }

        /// <summary>
        ///　進捗率を表示する。
        /// </summary>
        /// <param name="lstProgress">進捗率データ</param>
        /// <param name="lstTotal">総数</param>
        public void ShowSettingTerminalProgress(List<List<int>> lstProgress, List<List<int>> lstTotal)
        {
            // Running sums for the overall label, built over every slot and every terminal type.
            int totalProgress = 0;
            int total = 0;

            // Nothing is shown until the door controls exist.
            if (lstConfirmationDoorControl.Count > 0)
            {
                // lstProgress and lstTotal are indexed by slot (0 Common, b + 1 building b) and
                // then by type (0 room, 1 door, 2 lobby). The door and lobby labels at list index
                // i show slot i, so neither list may be longer than the door control list.
                for (int buildingIndex = 0; buildingIndex < lstProgress.Count; buildingIndex++)
                {
                    // The room label for building b reads slot b + 1, so the last pass has no room
                    // control to fill. With two buildings there are slots 0, 1 and 2; room labels
                    // 0 and 1 read slots 1 and 2.
                    if (buildingIndex != lstProgress.Count - 1)
                    {
                        lstConfirmationRoomControl[buildingIndex].lblRMProgressValue.Text = lstProgress[buildingIndex + 1][0].ToString() + "/" + lstTotal[buildingIndex + 1][0].ToString();
                    }
                    lstConfirmationDoorControl[buildingIndex].lblDSProgressValue.Text = lstProgress[buildingIndex][1].ToString() + "/" + lstTotal[buildingIndex][1].ToString();
                    lstConfirmationLobbyControl[buildingIndex].lblLSProgressValue.Text = lstProgress[buildingIndex][2].ToString() + "/" + lstTotal[buildingIndex][2].ToString();
                    // The overall figure sums all three types over every slot, Common included.
                    // Example: progress {0,2,1} and {3,1,0} against totals {0,2,2} and {5,1,0}
                    // give 7/10.
                    totalProgress += lstProgress[buildingIndex][0] + lstProgress[buildingIndex][1] + lstProgress[buildingIndex][2];
                    total += lstTotal[buildingIndex][0] + lstTotal[buildingIndex][1] + lstTotal[buildingIndex][2];
                }
                this.lblAllProgressValue.Text = totalProgress.ToString() + "/" + total.ToString();
            }
        }

        #endregion

        #region プライベート メソッド

        /// <summary>
        /// レイアウトで用意したコントロールをパネルに追加する。
        /// </summary>
        private void AddControlToPanel(List<List<List<DetailDeviceSettingModel>>> lstRoomDevices)
        {
            //Do not show "common Door and Lobby" if there are do not more than one building.
            ConfirmationRoomControl confirmationRoomcontrol;
            ConfirmationDoorControl confirmationDoorcontrol;
            ConfirmationLobbyControl confirmationLobbycontrol;
            // Title of the shared slot, and also the building name kept for every building when
            // StartApplicationForm._lstBuildingInfo is null.
            string buildingName = "Common";
            // The Common door and lobby controls are added first, so they take index 0 in their
            // lists and position x = 0 on their panels.
            confirmationDoorcontrol = new ConfirmationDoorControl(buildingName, 0);
            confirmationDoorcontrol.Location = new System.Drawing.Point(0, 5);
            confirmationDoorcontrol.Visible = true;
            confirmationDoorcontrol.dgvDoorStation.Leave += new EventHandler(dgvDataGridView_Leave);
            confirmationDoorcontrol.dgvDoorStation.ReadOnly = true;
            lstConfirmationDoorControl.Add(confirmationDoorcontrol);
            confirmationLobbycontrol = new ConfirmationLobbyControl(buildingName, 0);
            confirmationLobbycontrol.Location = new System.Drawing.Point(0, 5);
            confirmationLobbycontrol.Visible = true;
            confirmationLobbycontrol.dgvLobbyStation.Leave += new EventHandler(dgvDataGridView_Leave);
            confirmationLobbycontrol.dgvLobbyStation.ReadOnly = true;
            lstConfirmationLobbyControl.Add(confirmationLobbycontrol);

            // One room, door and lobby control is created per building, with door and lobby
            // controls landing at list index buildingIndex + 1.
            for (int buildingIndex = 0; buildingIndex < lstRoomDevices.Count; buildingIndex++)
            {
                if (StartApplicationForm._lstBuildingInfo != null)
                {
                    // Building info is read by the same index, so it must hold at least as many
                    // entries as lstRoomDevices.
                    buildingName = StartApplicationForm._lstBuildingInfo[buildingIndex].StrBuildingName;
                }

                confirmationRoomcontrol = new ConfirmationRoomControl(buildingName, buildingIndex);
                // Controls sit side by side with a 30-pixel gap. A 300-pixel room control puts
                // building 2 at x = (300 + 30) * 2 = 660; door and lobby controls move one place
                // right to leave x = 0 for Common.
                confirmationRoomcontrol.Location = new System.Drawing.Point((confirmationRoomcontrol.Width + 30) * buildingIndex, 5);
                confirmationRoomcontrol.Visible = true;
                confirmationRoomcontrol.dgvRoomMonitor.Leave += new EventHandler(dgvDataGridView_Leave);
                confirmationRoomcontrol.dgvRoomMonitor.ReadOnly = true;
                lstConfirmationRoomControl.Add(confirmationRoomcontrol);

                confirmationDoorcontrol = new ConfirmationDoorControl(buildingName, buildingIndex);
                confirmationDoorcontrol.Location = new System.Drawing.Point((confirmationDoorcontrol.Width + 30) * (buildingIndex + 1), 5);
                confirmationDoorcontrol.Visible = true;
                confirmationDoorcontrol.dgvDoorStation.Leave += new EventHandler(dgvDataGridView_Leave);
                confirmationDoorcontrol.dgvDoorStation.ReadOnly = true;
                lstConfirmationDoorControl.Add(confirmationDoorcontrol);
                
                confirmationLobbycontrol = new ConfirmationLobbyControl(buildingName, buildingIndex);
                confirmationLobbycontrol.Location = new System.Drawing.Point((confirmationLobbycontrol.Width + 30) * (buildingIndex + 1), 5);
                confirmationLobbycontrol.Visible = true;
                confirmationLobbycontrol.dgvLobbyStation.Leave += new EventHandler(dgvDataGridView_Leave);
                confirmationLobbycontrol.dgvLobbyStation.ReadOnly = true;
                lstConfirmationLobbyControl.Add(confirmationLobbycontrol);

                // The loop adds list entries 0 to 19 by index. For door and lobby that is Common
                // plus buildings 0 to 18, because their lists are shifted by one.
                if (buildingIndex < 20)
                {
                    this.pnlRoom.Controls.Add(lstConfirmationRoomControl[buildingIndex]);
                    this.pnlDoor.Controls.Add(lstConfirmationDoorControl[buildingIndex]);
                    this.pnlLobby.Controls.Add(lstConfirmationLobbyControl[buildingIndex]);
                }
            }

            // With fewer than 20 buildings the door and lobby entry at index N, the last building,
            // is still missing and is added here. Example: N = 3 adds door entries 0, 1 and 2 in
            // the loop and 3 here.
            if (lstRoomDevices.Count < 20)
            {
                this.pnlDoor.Controls.Add(lstConfirmationDoorControl[lstRoomDevices.Count]);
                this.pnlLobby.Controls.Add(lstConfirmationLobbyControl[lstRoomDevices.Count]);
            }

            // With a single building the Common controls are hidden; RePaintDoor and RePaintLobby
            // hide them again after each rebuild, because those methods set every control visible.
            if (lstRoomDevices.Count == 1)
            {
                lstConfirmationLobbyControl[0].Visible = false;
                lstConfirmationDoorControl[0].Visible = false;
            }
            //未知端末タブのコントロールを追加する。
            ConfirmationUnknownControl confirmationUnknownControl = new ConfirmationUnknownControl();
            // One Unknown control serves all buildings; ColorCell, the search and
            // ResizeUnknownGridview always read it at index 0.
            confirmationUnknownControl.Location = new System.Drawing.Point(0, 5);
            confirmationUnknownControl.Visible = true;
            confirmationUnknownControl.dgvUnknown.Leave += new EventHandler(dgvDataGridView_Leave);
            confirmationUnknownControl.dgvUnknown.ReadOnly = true;
            lstConfirmationUnknownControl.Add(confirmationUnknownControl);
            pnlUnknown.Controls.Add(lstConfirmationUnknownControl[0]);

            // HScrollBar's LargeChange is left at its default of 10, and the highest value a user
            // can reach is Maximum - LargeChange + 1. Count + 8 therefore caps it at count - 1,
            // the last control index. Example: 25 controls give Maximum 33 and a top value of 24.
            hScrollBarRoom.Maximum = lstConfirmationRoomControl.Count + 8;
            hScrollBarDoor.Maximum = lstConfirmationDoorControl.Count + 8;
            hScrollBarLobby.Maximum = lstConfirmationLobbyControl.Count + 8;
            // A single building needs no horizontal paging, so all three bars are hidden.
            if (lstRoomDevices.Count == 1)
            {
                this.hScrollBarDoor.Visible = false;
                this.hScrollBarRoom.Visible = false;
                this.hScrollBarLobby.Visible = false;
            }
        }

        //No.@@@：プロット図ファイルによって、テーブルのぞれぞれのデータを更新する。
        /// <summary>
        /// プロット図ファイルによって、テーブルのぞれぞれのデータを更新する。
        /// </summary>
        private void ShowDataToGridview()
        {
            // Largest row counts per tab; every grid on a tab is later sized to its tab's largest.
            int maxROW = 0;
            int maxLSRow = 0;
            int maxDSRow = 0;

            DetailDeviceSettingModel roomModel;
            LobbyDoorSettingModel doorLobbyModel;

            string roomName;
            string mac;

            int updateDestId;
            int newRowIndex2;
            int newRowIndex3;
            // These carry over from one building to the next: each marks how many leading rows of
            // the following building were already placed in Common and must be skipped.
            int prevLSIndex = 0, prevDSIndex = 0;

            #region Room Monitor対応により、書き直ししました

            // Room Monitorは、「すべてのTAB」表示でよい． nameの*でBuilding単位を表現する．
            for (int buildingIndex = 0; buildingIndex < lstConfirmationDoorControl.Count; buildingIndex++)
            {
                // The last door and lobby index has no room counterpart, since the room list is
                // one shorter.
                if (buildingIndex != lstConfirmationDoorControl.Count - 1)
                {
                    lstConfirmationRoomControl[buildingIndex].dgvRoomMonitor.Rows.Clear();
                }
                lstConfirmationDoorControl[buildingIndex].dgvDoorStation.Rows.Clear();
                lstConfirmationLobbyControl[buildingIndex].dgvLobbyStation.Rows.Clear();
            }

            // Walks every building, floor and room row, appending room rows in floor order.
            for (int buildingIndex = 0; buildingIndex < _lstRoomDevices.Count; buildingIndex++)
            {
                // Rows were cleared above, so counting from -1 and stepping after each Add keeps
                // this equal to the index of the row just added.
                newRowIndex2 = -1;

                for (int floorIndex = 0; floorIndex < _lstRoomDevices[buildingIndex].Count; floorIndex++)
                {
                    for (int rowIndex = 0; rowIndex < _lstRoomDevices[buildingIndex][floorIndex].Count; rowIndex++)
                    {
                        roomModel = _lstRoomDevices[buildingIndex][floorIndex][rowIndex];
                        roomName = GetRoomName(roomModel);

                        // Column 0 is the floor number, 1 the name used in searches, and 2 to 6
                        // the five sensor MAC cells; column 7, the door MAC, is left empty here.
                        lstConfirmationRoomControl[buildingIndex].dgvRoomMonitor.Rows.Add(roomModel.IntFloorNumber, roomName
                           , GetMacAdrrOfModel(roomModel.ManagementSensorSettingModel[0])
                           , GetMacAdrrOfModel(roomModel.ManagementSensorSettingModel[1])
                           , GetMacAdrrOfModel(roomModel.ManagementSensorSettingModel[2])
                           , GetMacAdrrOfModel(roomModel.ManagementSensorSettingModel[3])
                           , GetMacAdrrOfModel(roomModel.ManagementSensorSettingModel[4]));
                        newRowIndex2++;

                        // Room names also feed the search box; AddIdentityToComboBox skips
                        // duplicates.
                        AddIdentityToComboBox(GetRoomName(roomModel));

                        // Only cells that got a value, meaning the sensor's BooMonitor is set, are
                        // painted orange and counted in the expected total for slot buildingIndex
                        // + 1, type 0.
                        for (int cmdNo = 0; cmdNo < 5; cmdNo++)
                        {
                            DataGridViewCell cell = lstConfirmationRoomControl[buildingIndex].dgvRoomMonitor.Rows[newRowIndex2].Cells[cmdNo + 2];
                            if (cell.Value != null && !string.IsNullOrEmpty(cell.Value.ToString()))
                            {
                                SetCellColor(cell, CMConstant.ORANGE_EDIT_COLOR);
                                this._confirmationFormPresent.IncreaseTerminalTotal(buildingIndex + 1, 0);
                            }
                        }

                        // A room with a door device gets column 7 filled and counted as a
                        // room-type terminal in the same slot.
                        if (roomModel.BooDoor)
                        {
                            mac = GetValidMacAddress(roomModel.StrMacAddress);
                            lstConfirmationRoomControl[buildingIndex].dgvRoomMonitor.Rows[newRowIndex2].Cells[7].Value = mac;
                            this._confirmationFormPresent.IncreaseTerminalTotal(buildingIndex + 1, 0);
                            SetCellColor(lstConfirmationRoomControl[buildingIndex].dgvRoomMonitor.Rows[newRowIndex2].Cells[7], CMConstant.ORANGE_EDIT_COLOR);
                        }
                    }

                }

                // Door rows are placed in the building's own slot unless the same name sits at the
                // same row of the next building, in which case the row goes to Common. Example:
                // building 0 [A,B,C] and building 1 [A,B,D] put A and B in Common, C in slot 1,
                // and D in slot 2, since building 1 starts at prevDSIndex = 2.
                for (int rowIndex = prevDSIndex; rowIndex < _lstDoorDevices[buildingIndex].Count; rowIndex++)
                {
                    doorLobbyModel = _lstDoorDevices[buildingIndex][rowIndex];
                    updateDestId = buildingIndex + 1;

                    // The bounds check keeps the last building, and rows past the next building's
                    // length, from being compared.
                    if (buildingIndex + 1 < _lstDoorDevices.Count && rowIndex < _lstDoorDevices[buildingIndex + 1].Count)
                    {
                        if (doorLobbyModel.StrLobbyDoor == _lstDoorDevices[buildingIndex + 1][rowIndex].StrLobbyDoor)
                        {
                            updateDestId = 0;
                            prevDSIndex = rowIndex + 1;
                        }
                    }
                    mac = GetValidMacAddress(doorLobbyModel.StrMacAddress);
                    lstConfirmationDoorControl[updateDestId].dgvDoorStation.Rows.Add(doorLobbyModel.StrLobbyDoor, mac);
                    AddIdentityToComboBox(doorLobbyModel.StrLobbyDoor);
                    this._confirmationFormPresent.IncreaseTerminalTotal(updateDestId, 1);
                    // The row just added is the last row of the destination grid, which can be
                    // Common or the building's own slot.
                    newRowIndex3 = lstConfirmationDoorControl[updateDestId].dgvDoorStation.Rows.Count - 1;
                    SetCellColor(lstConfirmationDoorControl[updateDestId].dgvDoorStation.Rows[newRowIndex3].Cells[1], CMConstant.ORANGE_EDIT_COLOR);
                }

                // Lobby stations follow the same Common rule with their own carried offset,
                // prevLSIndex.
                for (int rowIndex = prevLSIndex; rowIndex < _lstLobbyDevices[buildingIndex].Count; rowIndex++)
                {
                    doorLobbyModel = _lstLobbyDevices[buildingIndex][rowIndex];
                    updateDestId = buildingIndex + 1;

                    if (buildingIndex + 1 < _lstLobbyDevices.Count && rowIndex < _lstLobbyDevices[buildingIndex + 1].Count)
                    {
                        if (doorLobbyModel.StrLobbyDoor == _lstLobbyDevices[buildingIndex + 1][rowIndex].StrLobbyDoor)
                        {
                            updateDestId = 0;
                            prevLSIndex = rowIndex + 1;
                        }
                    }
                    mac = GetValidMacAddress(doorLobbyModel.StrMacAddress);
                    lstConfirmationLobbyControl[updateDestId].dgvLobbyStation.Rows.Add(doorLobbyModel.StrLobbyDoor, mac);
                    AddIdentityToComboBox(doorLobbyModel.StrLobbyDoor);
                    this._confirmationFormPresent.IncreaseTerminalTotal(updateDestId, 2);
                    newRowIndex3 = lstConfirmationLobbyControl[updateDestId].dgvLobbyStation.Rows.Count - 1;
                    SetCellColor(lstConfirmationLobbyControl[updateDestId].dgvLobbyStation.Rows[newRowIndex3].Cells[1], CMConstant.ORANGE_EDIT_COLOR);
                }
                // Tallest room grid so far; all room grids are later given this height.
                if (lstConfirmationRoomControl[buildingIndex].dgvRoomMonitor.RowCount > maxROW)
                {
                    maxROW = lstConfirmationRoomControl[buildingIndex].dgvRoomMonitor.RowCount;
                }

                lstConfirmationRoomControl[buildingIndex].dgvRoomMonitor.ClearSelection();
            }

            // Collects the tallest door and lobby grids over every slot, Common included, and
            // clears any selection the Adds left behind.
            for (int bid = 0; bid < lstConfirmationDoorControl.Count; bid++)
            {
                if (lstConfirmationLobbyControl[bid].dgvLobbyStation.RowCount > maxLSRow)
                {
                    maxLSRow = lstConfirmationLobbyControl[bid].dgvLobbyStation.RowCount;
                }
                if (lstConfirmationDoorControl[bid].dgvDoorStation.RowCount > maxDSRow)
                {
                    maxDSRow = lstConfirmationDoorControl[bid].dgvDoorStation.RowCount;
                }
                lstConfirmationDoorControl[bid].dgvDoorStation.ClearSelection();
                lstConfirmationLobbyControl[bid].dgvLobbyStation.ClearSelection();
            }

            // Gives every grid on a tab the height of that tab's tallest grid. Example: 12 rows of
            // 22 pixels with RowHeadersWidth 41 give 12 * 22 + 41 + 40 = 345; the group box then
            // becomes 445 and the control 485.
            for (int bid = 0; bid < lstConfirmationDoorControl.Count; bid++)
            {
                if (bid != lstConfirmationDoorControl.Count - 1)
                {
                    // Room grids read Rows[0] without a check, so every building needs at least
                    // one room row at this point.
                    lstConfirmationRoomControl[bid].dgvRoomMonitor.Height = maxROW * lstConfirmationRoomControl[bid].dgvRoomMonitor.Rows[0].Height + lstConfirmationRoomControl[bid].dgvRoomMonitor.RowHeadersWidth + 40;
                    lstConfirmationRoomControl[bid].grbBuildingName.Height = lstConfirmationRoomControl[bid].dgvRoomMonitor.Height + 100;
                    lstConfirmationRoomControl[bid].Height = lstConfirmationRoomControl[bid].grbBuildingName.Height + 40;
                }

                // Door and lobby grids without rows cannot read Rows[0], so they shrink to the
                // padding alone.
                if (lstConfirmationDoorControl[bid].dgvDoorStation.RowCount > 0)
                {
                    lstConfirmationDoorControl[bid].dgvDoorStation.Height = maxDSRow * lstConfirmationDoorControl[bid].dgvDoorStation.Rows[0].Height + lstConfirmationDoorControl[bid].dgvDoorStation.RowHeadersWidth + 40;
                }
                else
                {
                    lstConfirmationDoorControl[bid].dgvDoorStation.Height = lstConfirmationDoorControl[bid].dgvDoorStation.RowHeadersWidth + 40;
                }

                if (lstConfirmationLobbyControl[bid].dgvLobbyStation.RowCount > 0)
                {
                    lstConfirmationLobbyControl[bid].dgvLobbyStation.Height = maxLSRow * lstConfirmationLobbyControl[bid].dgvLobbyStation.Rows[0].Height + lstConfirmationLobbyControl[bid].dgvLobbyStation.RowHeadersWidth + 40;
                }
                else
                {
                    lstConfirmationLobbyControl[bid].dgvLobbyStation.Height = lstConfirmationLobbyControl[bid].dgvLobbyStation.RowHeadersWidth + 40;
                }

                lstConfirmationDoorControl[bid].grbBuildingName.Height = lstConfirmationDoorControl[bid].dgvDoorStation.Height + 100;
                lstConfirmationDoorControl[bid].Height = lstConfirmationDoorControl[bid].grbBuildingName.Height + 40;

                lstConfirmationLobbyControl[bid].grbBuildingName.Height = lstConfirmationLobbyControl[bid].dgvLobbyStation.Height + 100;
                lstConfirmationLobbyControl[bid].Height = lstConfirmationLobbyControl[bid].grbBuildingName.Height + 40;
            }

            #endregion

            #region Lobby DS対応により書き直ししました。

            // Records each control's current position and sizes in its models. Both callers run
            // this at 100% zoom (the constructor before any zoom, btnRefresh right after
            // PerformZoom(100)), so the stored figures are the base layout.
            for (int bid = 0; bid < lstConfirmationDoorControl.Count; bid++)
            {
                if (bid != lstConfirmationDoorControl.Count - 1)
                {
                    lstConfirmationRoomControl[bid].controlModel.FltLocationX = lstConfirmationRoomControl[bid].Location.X;
                    lstConfirmationRoomControl[bid].controlModel.FltLocationY = lstConfirmationRoomControl[bid].Location.Y;
                    lstConfirmationRoomControl[bid].controlModel.FltSizeHeight = lstConfirmationRoomControl[bid].Height;
                    lstConfirmationRoomControl[bid].controlModel.FltSizeWidth = lstConfirmationRoomControl[bid].Width;
                    lstConfirmationRoomControl[bid].groupBoxModel.FltLocationX = lstConfirmationRoomControl[bid].grbBuildingName.Location.X;
                    lstConfirmationRoomControl[bid].groupBoxModel.FltLocationY = lstConfirmationRoomControl[bid].grbBuildingName.Location.Y;
                    lstConfirmationRoomControl[bid].groupBoxModel.FltSizeHeight = lstConfirmationRoomControl[bid].grbBuildingName.Height;
                    lstConfirmationRoomControl[bid].groupBoxModel.FltSizeWidth = lstConfirmationRoomControl[bid].grbBuildingName.Width;
                    lstConfirmationRoomControl[bid].labelModels[0].FltLocationX = lstConfirmationRoomControl[bid].lblRoomMonitor.Location.X;
                    lstConfirmationRoomControl[bid].labelModels[0].FltLocationY = lstConfirmationRoomControl[bid].lblRoomMonitor.Location.Y;
                    lstConfirmationRoomControl[bid].labelModels[1].FltLocationX = lstConfirmationRoomControl[bid].lblRMProgress.Location.X;
                    lstConfirmationRoomControl[bid].labelModels[1].FltLocationY = lstConfirmationRoomControl[bid].lblRMProgress.Location.Y;
                    lstConfirmationRoomControl[bid].labelModels[2].FltLocationX = lstConfirmationRoomControl[bid].lblRMProgressValue.Location.X;
                    lstConfirmationRoomControl[bid].labelModels[2].FltLocationY = lstConfirmationRoomControl[bid].lblRMProgressValue.Location.Y;
                    lstConfirmationRoomControl[bid].gridViewModels[0].FltLocationX = lstConfirmationRoomControl[bid].dgvRoomMonitor.Location.X;
                    lstConfirmationRoomControl[bid].gridViewModels[0].FltLocationY = lstConfirmationRoomControl[bid].dgvRoomMonitor.Location.Y;
                    lstConfirmationRoomControl[bid].gridViewModels[0].FltSizeHeight = lstConfirmationRoomControl[bid].dgvRoomMonitor.Height;
                    lstConfirmationRoomControl[bid].gridViewModels[0].FltSizeWidth = lstConfirmationRoomControl[bid].dgvRoomMonitor.Width;
                    lstConfirmationRoomControl[bid].gridViewModels[0].FltRowHeight = lstConfirmationRoomControl[bid].dgvRoomMonitor.Rows[0].Height;
                    lstConfirmationRoomControl[bid].gridViewModels[0].FltRowHeaderWidth = lstConfirmationRoomControl[bid].dgvRoomMonitor.RowHeadersWidth;
                    // One width is copied for each entry of FltColumnWidth; the model array's
                    // length decides how many columns are read.
                    for (var i = 0; i < lstConfirmationRoomControl[bid].gridViewModels[0].FltColumnWidth.Count<float>(); i++)
                    {
                        lstConfirmationRoomControl[bid].gridViewModels[0].FltColumnWidth[i] = lstConfirmationRoomControl[bid].dgvRoomMonitor.Columns[i].Width;
                    }
                }


                lstConfirmationDoorControl[bid].controlModel.FltLocationX = lstConfirmationDoorControl[bid].Location.X;
                lstConfirmationDoorControl[bid].controlModel.FltLocationY = lstConfirmationDoorControl[bid].Location.Y;
                lstConfirmationDoorControl[bid].controlModel.FltSizeHeight = lstConfirmationDoorControl[bid].Height;
                lstConfirmationDoorControl[bid].controlModel.FltSizeWidth = lstConfirmationDoorControl[bid].Width;
                lstConfirmationDoorControl[bid].groupBoxModel.FltLocationX = lstConfirmationDoorControl[bid].grbBuildingName.Location.X;
                lstConfirmationDoorControl[bid].groupBoxModel.FltLocationY = lstConfirmationDoorControl[bid].grbBuildingName.Location.Y;
                lstConfirmationDoorControl[bid].groupBoxModel.FltSizeHeight = lstConfirmationDoorControl[bid].grbBuildingName.Height;
                lstConfirmationDoorControl[bid].groupBoxModel.FltSizeWidth = lstConfirmationDoorControl[bid].grbBuildingName.Width;

                lstConfirmationDoorControl[bid].labelModels[0].FltLocationX = lstConfirmationDoorControl[bid].lblDoorStation.Location.X;
                lstConfirmationDoorControl[bid].labelModels[0].FltLocationY = lstConfirmationDoorControl[bid].lblDoorStation.Location.Y;
                lstConfirmationDoorControl[bid].labelModels[1].FltLocationX = lstConfirmationDoorControl[bid].lblDSProgress.Location.X;
                lstConfirmationDoorControl[bid].labelModels[1].FltLocationY = lstConfirmationDoorControl[bid].lblDSProgress.Location.Y;
                lstConfirmationDoorControl[bid].labelModels[2].FltLocationX = lstConfirmationDoorControl[bid].lblDSProgressValue.Location.X;
                lstConfirmationDoorControl[bid].labelModels[2].FltLocationY = lstConfirmationDoorControl[bid].lblDSProgressValue.Location.Y;
                lstConfirmationDoorControl[bid].gridViewModels[0].FltLocationX = lstConfirmationDoorControl[bid].dgvDoorStation.Location.X;
                lstConfirmationDoorControl[bid].gridViewModels[0].FltLocationY = lstConfirmationDoorControl[bid].dgvDoorStation.Location.Y;
                lstConfirmationDoorControl[bid].gridViewModels[0].FltSizeHeight = lstConfirmationDoorControl[bid].dgvDoorStation.Height;
                lstConfirmationDoorControl[bid].gridViewModels[0].FltSizeWidth = lstConfirmationDoorControl[bid].dgvDoorStation.Width;
                // Empty door grids store 25 as the row height, since there is no row to measure.
                if (lstConfirmationDoorControl[bid].dgvDoorStation.RowCount > 0)
                {
                    lstConfirmationDoorControl[bid].gridViewModels[0].FltRowHeight = lstConfirmationDoorControl[bid].dgvDoorStation.Rows[0].Height;
                }
                else
                {
                    lstConfirmationDoorControl[bid].gridViewModels[0].FltRowHeight = 25f;
                }
                lstConfirmationDoorControl[bid].gridViewModels[0].FltRowHeaderWidth = lstConfirmationDoorControl[bid].dgvDoorStation.RowHeadersWidth;
                for (var i = 0; i < lstConfirmationDoorControl[bid].gridViewModels[0].FltColumnWidth.Count<float>(); i++)
                {
                    lstConfirmationDoorControl[bid].gridViewModels[0].FltColumnWidth[i] = lstConfirmationDoorControl[bid].dgvDoorStation.Columns[i].Width;
                }

                lstConfirmationLobbyControl[bid].controlModel.FltLocationX = lstConfirmationLobbyControl[bid].Location.X;
                lstConfirmationLobbyControl[bid].controlModel.FltLocationY = lstConfirmationLobbyControl[bid].Location.Y;
                lstConfirmationLobbyControl[bid].controlModel.FltSizeHeight = lstConfirmationLobbyControl[bid].Height;
                lstConfirmationLobbyControl[bid].controlModel.FltSizeWidth = lstConfirmationLobbyControl[bid].Width;
                lstConfirmationLobbyControl[bid].groupBoxModel.FltLocationX = lstConfirmationLobbyControl[bid].grbBuildingName.Location.X;
                lstConfirmationLobbyControl[bid].groupBoxModel.FltLocationY = lstConfirmationLobbyControl[bid].grbBuildingName.Location.Y;
                lstConfirmationLobbyControl[bid].groupBoxModel.FltSizeHeight = lstConfirmationLobbyControl[bid].grbBuildingName.Height;
                lstConfirmationLobbyControl[bid].groupBoxModel.FltSizeWidth = lstConfirmationLobbyControl[bid].grbBuildingName.Width;

                lstConfirmationLobbyControl[bid].labelModels[0].FltLocationX = lstConfirmationLobbyControl[bid].lblLobbyStation.Location.X;
                lstConfirmationLobbyControl[bid].labelModels[0].FltLocationY = lstConfirmationLobbyControl[bid].lblLobbyStation.Location.Y;
                lstConfirmationLobbyControl[bid].labelModels[1].FltLocationX = lstConfirmationLobbyControl[bid].lblLSProgress.Location.X;
                lstConfirmationLobbyControl[bid].labelModels[1].FltLocationY = lstConfirmationLobbyControl[bid].lblLSProgress.Location.Y;
                lstConfirmationLobbyControl[bid].labelModels[2].FltLocationX = lstConfirmationLobbyControl[bid].lblLSProgressValue.Location.X;
                lstConfirmationLobbyControl[bid].labelModels[2].FltLocationY = lstConfirmationLobbyControl[bid].lblLSProgressValue.Location.Y;
                lstConfirmationLobbyControl[bid].gridViewModels[0].FltLocationX = lstConfirmationLobbyControl[bid].dgvLobbyStation.Location.X;
                lstConfirmationLobbyControl[bid].gridViewModels[0].FltLocationY = lstConfirmationLobbyControl[bid].dgvLobbyStation.Location.Y;
                lstConfirmationLobbyControl[bid].gridViewModels[0].FltSizeHeight = lstConfirmationLobbyControl[bid].dgvLobbyStation.Height;
                lstConfirmationLobbyControl[bid].gridViewModels[0].FltSizeWidth = lstConfirmationLobbyControl[bid].dgvLobbyStation.Width;
                // Empty lobby grids store 25 as the row height, as the door grids do.
                if (lstConfirmationLobbyControl[bid].dgvLobbyStation.RowCount > 0)
                {
                    lstConfirmationLobbyControl[bid].gridViewModels[0].FltRowHeight = lstConfirmationLobbyControl[bid].dgvLobbyStation.Rows[0].Height;
                }
                else
                {
                    lstConfirmationLobbyControl[bid].gridViewModels[0].FltRowHeight = 25f;
                }
                lstConfirmationLobbyControl[bid].gridViewModels[0].FltRowHeaderWidth = lstConfirmationLobbyControl[bid].dgvLobbyStation.RowHeadersWidth;
                for (var i = 0; i < lstConfirmationLobbyControl[bid].gridViewModels[0].FltColumnWidth.Count<float>(); i++)
                {
                    lstConfirmationLobbyControl[bid].gridViewModels[0].FltColumnWidth[i] = lstConfirmationLobbyControl[bid].dgvLobbyStation.Columns[i].Width;
                }
            }

            #endregion

            // Sorts the collected identities and preselects the first, but only when there is at
            // least one.
            if (this.cboIdentity.Items.Count > 0)
            {
                this.SortComboBoxSearch();
                this.cboIdentity.SelectedIndex = 0;
            }
        }

        


        /// <summary>
        /// 当該登録したコントロールの背景色をＸＸに設定する。
        /// </summary>
        /// <param name="cell">当該処理へのコントロール</param>
        /// <param name="color">色</param>
        /// <param name="failCause">failed理由</param>
        private void SetCellColor(DataGridViewCell cell, Color color, string failCause = null)
        {
            // A cell with no value is left uncoloured; column 7 stays null for rooms without a
            // door device, so it is skipped here.
            if (cell == null || cell.Value == null)
            {
                return;
            }

            //セルの背景色をＸＸに設定する。
            cell.Style.BackColor = color;
            // The placeholder written by GetValidMacAddress is wiped on first colouring, so
            // pending cells show as empty orange boxes.
            if ("Input MAC".Equals(cell.Value.ToString()))
            {
                cell.Value = string.Empty;
            }

            // Green writes OK and red writes NG; orange leaves the value as it is.
            if (color == CMConstant.GREEN_EDIT_COLOR)
            {
                cell.Value = "OK";
            }
            else if (color == CMConstant.RED_EDIT_COLOR)
            {
                cell.Value = "NG";
                // The failure cause is appended after a colon: failCause "timeout" gives
                // "NG:timeout".
                if (failCause != null)
                {
                    cell.Value = cell.Value + ":" + failCause;
                }
            }
        }

        //Zoom変更
        #region nudZoomBuilding_ValueChanged

        //    No.@@@：nudZoomBuildingの値が変わる時、変えた値によって、画面全体を拡大したい。
        /// <summary>
        /// nudZoomBuildingの値が変わる時、変えた値によって、画面全体を拡大したい。
        /// </summary>
        ///  <param name="sender">nudZoomBuilding</param>
        ///  <param name="e">イベントハンドラ</param>
        private void nudZoomBuilding_ValueChanged(object sender, EventArgs e)
        {
            // An empty first room grid has no row to measure, so a dummy row is added for the
            // zoom, measured and removed again. The eight values assume the grid has at least
            // eight columns.
            if (lstConfirmationRoomControl[0].dgvRoomMonitor.Rows.Count == 0)
            {
                lstConfirmationRoomControl[0].dgvRoomMonitor.Rows.Add("A", "A", "A", "A", "A", "A", "A", "A");
                // nudZoomBuilding runs from 50 to 200, which fits an Int16.
                PerformZoom(decimal.ToInt16(nudZoomBuilding.Value));
                _rowHeight = lstConfirmationRoomControl[0].dgvRoomMonitor.Rows[0].Height;
                lstConfirmationRoomControl[0].dgvRoomMonitor.Rows.RemoveAt(0);
            }
            else
            {
                PerformZoom(decimal.ToInt16(nudZoomBuilding.Value));
                _rowHeight = lstConfirmationRoomControl[0].dgvRoomMonitor.Rows[0].Height;
            }
            // Recomputed after every zoom, because the grid position and row height both change,
            // and the search scroll position depends on them.
            _intFirstRowYInRoomMonitor = this.pnlRoom.Location.Y
                                       + lstConfirmationRoomControl[0].Location.Y
                                       + lstConfirmationRoomControl[0].dgvRoomMonitor.Location.Y
                                       + _rowHeight;
        }

        #endregion

        #region dgvDataGridView_Leave

        /// <summary>
        /// テーブルからフォーカスが外れた時、選択を解除する。
        /// </summary>
        ///  <param name="sender">DataGridView</param>
        ///  <param name="e">イベントハンドラ</param>
        private void dgvDataGridView_Leave(object sender, EventArgs e)
        {
            // Attached to every grid in AddControlToPanel; the cast guards against a sender that
            // is not a grid.
            DataGridView dgv = sender as DataGridView;
            if (dgv != null)
            {
                dgv.ClearSelection();
            }
        }

        #endregion

        #region btnSearch_Click

        /// <summary>
        /// 入力したIdentityに該当する行を各テーブルから探して選択する。
        /// </summary>
        ///  <param name="sender">btnSearch</param>
        ///  <param name="e">イベントハンドラ</param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Whatever is typed or picked in cboIdentity is matched exactly and case-sensitively
            // against the name columns.
            string strIdentity = cboIdentity.Text;
            int intLSDSNum = _lstLobbyDevices.Count;
            if (!String.IsNullOrEmpty(strIdentity))
            {
                // Runs over slots 0 to N and skips the room grid on the last pass. Within a slot
                // the order is room, door, lobby and then unknown, and the first hit ends the
                // search.
                for (int buildingIndex = 0; buildingIndex < intLSDSNum + 1; buildingIndex++)
                {
                    if (buildingIndex != intLSDSNum)
                    {
                        if (HightlightSearchRow(strIdentity, lstConfirmationRoomControl[buildingIndex].dgvRoomMonitor, ROOM_MONITOR_DGV_NAME_COL_INDEX, buildingIndex, pnlRoomConfig, new RePaint(RePaintRoom), hScrollBarRoom, tabRoom) == 0)
                        {
                            return;
                        }
                    }
                    if (HightlightSearchRow(strIdentity, lstConfirmationDoorControl[buildingIndex].dgvDoorStation, DOOR_STATION_DGV_NAME_COL_INDEX, buildingIndex, pnlDoorConfig, new RePaint(RePaintDoor), hScrollBarDoor, tabDoor) == 0)
                    {
                        return;
                    }
                    if (HightlightSearchRow(strIdentity, lstConfirmationLobbyControl[buildingIndex].dgvLobbyStation, LOBBY_STATION_DGV_NAME_COL_INDEX, buildingIndex, pnlLobbyConfig, new RePaint(RePaintLobby), hScrollBarLobby, tabLobby) == 0)
                    {
                        return;
                    }
                    // The Unknown grid is checked on every pass, so a name in the Unknown table is
                    // found before a match in building 1's tables.
                    if (HightlightSearchRowInUnknownGridView(strIdentity) == 0)
                    {
                        return;
                    }
                }
            }
            // Reached for empty text or no match anywhere; the identity goes to
            // CMFunction.HandleResult with code 2075.
            CMFunction.HandleResult(2075, strIdentity);
        }

        #endregion

        //初期化の際、変数よって画面を初期化する。
        #region ResetAllValue

        /// <summary>
        ///     No.@@@：初期化の際、変数よって画面を初期化する。
        /// </summary>
        ///  <param name="sender">btnRefresh</param>
        ///  <param name="e">イベントハンドラ</param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Zoom is reset before ShowDataToGridview so that the layout it records is the 100%
            // one. Setting nudZoomBuilding afterwards raises ValueChanged only when the value was
            // not already 100.
            this.PerformZoom(100);
            this.nudZoomBuilding.Value = 100;
            //値により、設定する。
            this._confirmationFormPresent.ResetAllValue();
            //プロット図ファイルにより、各テーブルに登録データを表示を追加する。
            this.ShowDataToGridview();
            // Bars back at the first control; hidden bars are left alone.
            if (hScrollBarRoom.Visible)
            {
                this.hScrollBarRoom.Value = 0;
            }
            if (hScrollBarDoor.Visible)
            {
                this.hScrollBarDoor.Value = 0;
            }
            if (hScrollBarLobby.Visible)
            {
                this.hScrollBarLobby.Value = 0;
            }
            // The room panel's vertical scroll goes back to the top as well.
            if (this.pnlRoomConfig.VerticalScroll.Visible)
            {
                this.pnlRoomConfig.VerticalScroll.Value = 0;
            }
            this.pnlRoomConfig.PerformLayout();
            // Unknown rows are dropped only now, after the main grids are rebuilt. Identities
            // already in cboIdentity stay, and AddIdentityToComboBox keeps the refill from adding
            // them twice.
            lstConfirmationUnknownControl[0].dgvUnknown.Rows.Clear();
            // Statuses are updated again against the freshly filled grids.
            _confirmationFormPresent.UpdateTerminalSettingStatus();
        }

        #endregion



        //FailListクリックの場合
        #region btnFailList_Click

        /// <summary>
        /// No.@@@：FailListクリックの場合、Gridviewの行のFail列みんなが空白行の場合、行を削除したい。
        /// </summary>
        ///  <param name="sender">btnFailList</param>
        ///  <param name="e">イベントハンドラ</param>
        private void btnFailList_Click(object sender, EventArgs e)
        {
            bool booRmvRow;

            // Keeps only rows with at least one red cell. Rows removed here come back only when
            // btnRefresh calls ShowDataToGridview.
            for (int i = 0; i < lstConfirmationRoomControl.Count; i++)
            {
                for (int j = 0; j < lstConfirmationRoomControl[i].dgvRoomMonitor.Rows.Count; j++)
                {
                    booRmvRow = false;
                    // Columns 2 to 7 cover the five sensor MAC cells and the door MAC cell.
                    for (int k = 2; k <= 7; k++)
                    {
                        if (IsFailTerminalCell(lstConfirmationRoomControl[i].dgvRoomMonitor.Rows[j].Cells[k]))
                        {
                            booRmvRow = true;
                            break;
                        }
                    }

                    // After RemoveAt the next row moves into index j, so j is stepped back to
                    // check it too. Example: removing row 3 of 5 makes the old row 4 the new row
                    // 3.
                    if (!booRmvRow)
                    {
                        lstConfirmationRoomControl[i].dgvRoomMonitor.Rows.RemoveAt(j);
                        j--;
                    }
                }
            }

            for (int i = 0; i < lstConfirmationDoorControl.Count; i++)
            {
                for (int j = 0; j < lstConfirmationDoorControl[i].dgvDoorStation.Rows.Count; j++)
                {
                    // Door and lobby grids have a single MAC cell, column 1, that decides.
                    booRmvRow = IsFailTerminalCell(lstConfirmationDoorControl[i].dgvDoorStation.Rows[j].Cells[1]);
                    if (!booRmvRow)
                    {
                        lstConfirmationDoorControl[i].dgvDoorStation.Rows.RemoveAt(j);
                        j--;
                    }
                }
            }

            for (int i = 0; i < lstConfirmationLobbyControl.Count; i++)
            {
                for (int j = 0; j < lstConfirmationLobbyControl[i].dgvLobbyStation.Rows.Count; j++)
                {
                    // Same rule for lobby grids, Common included.
                    booRmvRow = IsFailTerminalCell(lstConfirmationLobbyControl[i].dgvLobbyStation.Rows[j].Cells[1]);
                    if (!booRmvRow)
                    {
                        lstConfirmationLobbyControl[i].dgvLobbyStation.Rows.RemoveAt(j);
                        j--;
                    }
                }
            }
        }

        #endregion

        //当画面を中止するｔ見たい。
        #region btnCancel_Click

        /// <summary>
        ///     No.@@@：当画面を中止するｔ見たい。
        /// </summary>
        ///  <param name="sender">btnCancel</param>
        ///  <param name="e">イベントハンドラ</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            //カレント画面を中止する。
            this.Close();
        }

        #endregion

        //Horizon Scroll Barを修正達します。
        #region hScrollrb_ValueChanged

        /// <summary>
        /// No.@@@：Horizon Scroll Barを修正達します。
        /// </summary>
        ///  <param name="sender">hScrollBarRoom</param>
        ///  <param name="e">イベントハンドラ</param>
        private void hScrollBarRoom_ValueChanged(object sender, EventArgs e)
        {
            // The scroll value is the list index of the first control to show.
            RePaintRoom(hScrollBarRoom.Value);
        }

        /// <summary>
        /// No.@@@：Horizon Scroll Barを修正達します。
        /// </summary>
        ///  <param name="sender">hScrollBarDoor</param>
        ///  <param name="e">イベントハンドラ</param>
        private void hScrollBarDoor_ValueChanged(object sender, EventArgs e)
        {
            // The door bar's value is a list index in which 0 is the Common control.
            RePaintDoor(hScrollBarDoor.Value);
        }

        /// <summary>
        /// No.@@@：Horizon Scroll Barを修正達します。
        /// </summary>
        ///  <param name="sender">hScrollbarrLobby</param>
        ///  <param name="e">イベントハンドラ</param>
        private void hScrollBarLobby_ValueChanged(object sender, EventArgs e)
        {
            // The lobby bar's value is a list index in which 0 is the Common control.
            RePaintLobby(hScrollBarLobby.Value);
        }

        #endregion

        //Control変更
        #region pnlRoom_SizeChanged

        /// <summary>
        /// No.@@@：Control変更
        /// </summary>
        ///  <param name="sender">pnlRoom</param>
        ///  <param name="e">イベントハンドラ</param>
        private void pnlRoom_SizeChanged(object sender, EventArgs e)
        {
            // The inner panel and its scrolling container both trigger the same check, and only
            // after construction has set _isFinishInitForm.
            if (_isFinishInitForm)
            {
                this.HandleHorizontalScrollRoom();
            }
        }

        /// <summary>
        /// No.@@@：Control変更
        /// </summary>
        ///  <param name="sender">pnlRoomConfig</param>
        ///  <param name="e">イベントハンドラ</param>
        private void pnlRoomConfig_SizeChanged(object sender, EventArgs e)
        {
            if (_isFinishInitForm)
            {
                this.HandleHorizontalScrollRoom();
            }
        }

        /// <summary>
        /// No.@@@：Control変更
        /// </summary>
        ///  <param name="sender">pnlDoor</param>
        ///  <param name="e">イベントハンドラ</param>
        private void pnlDoor_SizeChanged(object sender, EventArgs e)
        {
            if (_isFinishInitForm)
            {
                this.HandleHorizontalScrollDoor();
            }
        }

        /// <summary>
        /// No.@@@：Control変更
        /// </summary>
        ///  <param name="sender">pnlDoorConfig</param>
        ///  <param name="e">イベントハンドラ</param>
        private void pnlDoorConfig_SizeChanged(object sender, EventArgs e)
        {
            if (_isFinishInitForm)
            {
                this.HandleHorizontalScrollDoor();
            }
        }

        /// <summary>
        /// No.@@@：Control変更
        /// </summary>
        ///  <param name="sender">pnlLobbyConfig</param>
        ///  <param name="e">イベントハンドラ</param>
        private void pnlLobbyConfig_SizeChanged(object sender, EventArgs e)
        {
            if (_isFinishInitForm)
            {
                this.HandleHorizontalScrollLobby();
            }
        }

        /// <summary>
        /// No.@@@：Control変更
        /// </summary>
        ///  <param name="sender">pnlLobby</param>
        ///  <param name="e">イベントハンドラ</param>
        private void pnlLobby_SizeChanged(object sender, EventArgs e)
        {
            if (_isFinishInitForm)
            {
                this.HandleHorizontalScrollLobby();
            }
        }

        #endregion

        //Re-Paint
        #region RePaint

        /// <summary>
        /// No.@@@：Re-Paint
        /// </summary>
        ///  <param name="intScrollValue">int値</param>
        private void RePaintRoom(int intScrollValue)
        {
            // The vertical position is saved because clearing and re-adding controls can reset it.
            int intOldPaneMonHeight = this.pnlRoomConfig.VerticalScroll.Value;

            // The panel is emptied and up to 20 controls are re-added starting at intScrollValue.
            this.pnlRoom.Controls.Clear();

            // Stops early when the list runs out.
            for (int i = 0; i < 20; i++)
            {
                if (intScrollValue < lstConfirmationRoomControl.Count)
                {
                    // Placement is by screen position i, not list index, so the first control
                    // shown always sits at x = 0 with a 30-pixel gap between neighbours.
                    lstConfirmationRoomControl[intScrollValue].Location = new System.Drawing.Point((lstConfirmationRoomControl[intScrollValue].Width + 30) * i, lstConfirmationRoomControl[intScrollValue].Location.Y);
                    lstConfirmationRoomControl[intScrollValue].Visible = true;
                    this.pnlRoom.Controls.Add(lstConfirmationRoomControl[intScrollValue]);
                    // Selection is cleared unless the control has focus, so a row chosen by the
                    // search is not cleared on the control it focused.
                    if (!lstConfirmationRoomControl[intScrollValue].Focused)
                    {
                        lstConfirmationRoomControl[intScrollValue].dgvRoomMonitor.ClearSelection();
                    }
                    intScrollValue++;
                }
                else
                {
                    break;
                }
            }

            // The panel width ends at the right edge of the last control added. Example: starting
            // at 3 out of 25 controls of width 300 adds 3 to 22, and the last sits at x = 19 * 330
            // = 6270, giving width 6570.
            pnlRoom.Width = lstConfirmationRoomControl[intScrollValue - 1].Location.X + lstConfirmationRoomControl[intScrollValue - 1].Width;
            // Puts the saved vertical position back.
            this.pnlRoomConfig.VerticalScroll.Value = intOldPaneMonHeight;
            this.pnlRoomConfig.PerformLayout();
            this.PerformLayout();
        }

        /// <summary>
        /// No.@@@：Re-Paint
        /// </summary>
        ///  <param name="intScrollValue">int値</param>
        private void RePaintDoor(int intScrollValue)
        {
            // Works like RePaintRoom, with list index 0 being the Common door control.
            int intOldPaneMonHeight = this.pnlDoorConfig.VerticalScroll.Value;

            this.pnlDoor.Controls.Clear();

            for (int i = 0; i < 20; i++)
            {
                if (intScrollValue < lstConfirmationDoorControl.Count)
                {
                    lstConfirmationDoorControl[intScrollValue].Location = new System.Drawing.Point((lstConfirmationDoorControl[intScrollValue].Width + 30) * i, lstConfirmationDoorControl[intScrollValue].Location.Y);
                    lstConfirmationDoorControl[intScrollValue].Visible = true;
                    this.pnlDoor.Controls.Add(lstConfirmationDoorControl[intScrollValue]);
                    if (!lstConfirmationDoorControl[intScrollValue].Focused)
                    {
                        lstConfirmationDoorControl[intScrollValue].dgvDoorStation.ClearSelection();
                    }
                    intScrollValue++;
                }
                else
                {
                    break;
                }
            }

            pnlDoor.Width = lstConfirmationDoorControl[intScrollValue - 1].Location.X + lstConfirmationDoorControl[intScrollValue - 1].Width;
            this.pnlDoorConfig.VerticalScroll.Value = intOldPaneMonHeight;

            // Every control was just set visible, so Common is hidden again for a single building.
            if (this._lstRoomDevices.Count == 1)
            {
                lstConfirmationDoorControl[0].Visible = false;
            }

            pnlDoorConfig.PerformLayout();
            this.PerformLayout();
        }

        /// <summary>
        /// No.@@@：Re-Paint
        /// </summary>
        ///  <param name="intScrollValue">int値</param>
        private void RePaintLobby(int intScrollValue)
        {
            // Works like RePaintLobby's room and door counterparts, with list index 0 being the
            // Common lobby control.
            int intOldPaneMonHeight = this.pnlLobbyConfig.VerticalScroll.Value;

            this.pnlLobby.Controls.Clear();

            for (int i = 0; i < 20; i++)
            {
                if (intScrollValue < lstConfirmationLobbyControl.Count)
                {
                    lstConfirmationLobbyControl[intScrollValue].Location = new System.Drawing.Point((lstConfirmationLobbyControl[intScrollValue].Width + 30) * i, lstConfirmationLobbyControl[intScrollValue].Location.Y);
                    lstConfirmationLobbyControl[intScrollValue].Visible = true;
                    this.pnlLobby.Controls.Add(lstConfirmationLobbyControl[intScrollValue]);
                    if (!lstConfirmationLobbyControl[intScrollValue].Focused)
                    {
                        lstConfirmationLobbyControl[intScrollValue].dgvLobbyStation.ClearSelection();
                    }
                    intScrollValue++;
                }
                else
                {
                    break;
                }
            }

            pnlLobby.Width = lstConfirmationLobbyControl[intScrollValue - 1].Location.X + lstConfirmationLobbyControl[intScrollValue - 1].Width;
            this.pnlLobbyConfig.VerticalScroll.Value = intOldPaneMonHeight;

            // Every control was just set visible, so Common is hidden again for a single building.
            if (this._lstRoomDevices.Count == 1)
            {
                lstConfirmationLobbyControl[0].Visible = false;
            }

            pnlLobbyConfig.PerformLayout();
            this.PerformLayout();
        }

        #endregion

        //scroll Barを設定する。
        #region HandleHorizontalScroll

        /// <summary>
        /// No.@@@：scroll Barを設定する。
        /// </summary>
        private void HandleHorizontalScrollRoom()
        {
            // Counts the room controls currently on the panel; after a RePaint that is at most 20.
            int pnlSize = 0;
            if (hScrollBarRoom != null)
            {
                foreach (Control control in pnlRoom.Controls)
                {
                    if (control is ConfirmationRoomControl)
                    {
                        pnlSize++;
                    }
                }


                // Content wider than the visible area shows and enables the bar, keeping its
                // current value.
                if (this.pnlRoomConfig.Width < this.pnlRoom.Width)
                {
                    this.hScrollBarRoom.Visible = true;
                    this.hScrollBarRoom.Enabled = true;
                }
                else
                {
                    // The bar is hidden and reset only when every control is on the panel.
                    // Otherwise a narrow window with hidden controls would lose its scroll
                    // position. Only a bar still enabled is reset: each repaint raises
                    // SizeChanged again under Mono, which would repaint without end.
                    if (pnlSize == lstConfirmationRoomControl.Count && this.hScrollBarRoom.Enabled)
                    {
                        this.hScrollBarRoom.Visible = false;
                        this.hScrollBarRoom.Enabled = false;
                        this.hScrollBarRoom.Value = 0;
                        // Setting Value to 0 raises ValueChanged, and so a repaint, only when it
                        // was not already 0; this call covers the case where it already was.
                        RePaintRoom(0);
                    }
                }
            }
        }

        /// <summary>
        /// scroll Barを設定する。
        /// </summary>
        private void HandleHorizontalScrollDoor()
        {
            // Same rule as HandleHorizontalScrollRoom, applied to the door controls, Common
            // included in the count.
            int pnlSize = 0;
            if (hScrollBarDoor != null)
            {
                foreach (Control control in pnlDoor.Controls)
                {
                    if (control is ConfirmationDoorControl)
                    {
                        pnlSize++;
                    }
                }

                if (this.pnlDoorConfig.Width < this.pnlDoor.Width)
                {
                    this.hScrollBarDoor.Visible = true;
                    this.hScrollBarDoor.Enabled = true;
                }
                else
                {
                    if (pnlSize == lstConfirmationDoorControl.Count && this.hScrollBarDoor.Enabled)
                    {
                        this.hScrollBarDoor.Visible = false;
                        this.hScrollBarDoor.Enabled = false;
                        this.hScrollBarDoor.Value = 0;
                        RePaintDoor(0);
                    }
                }
            }
        }

        /// <summary>
        /// scroll Barを設定する。
        /// </summary>
        private void HandleHorizontalScrollLobby()
        {
            // Same rule as HandleHorizontalScrollRoom, applied to the lobby controls, Common
            // included in the count.
            int pnlSize = 0;
            if (hScrollBarLobby != null)
            {
                foreach (Control control in pnlLobby.Controls)
                {
                    if (control is ConfirmationLobbyControl)
                    {
                        pnlSize++;
                    }
                }

                if (this.pnlLobbyConfig.Width < this.pnlLobby.Width)
                {
                    this.hScrollBarLobby.Visible = true;
                    this.hScrollBarLobby.Enabled = true;
                }
                else
                {
                    if (pnlSize == lstConfirmationLobbyControl.Count && this.hScrollBarLobby.Enabled)
                    {
                        this.hScrollBarLobby.Visible = false;
                        this.hScrollBarLobby.Enabled = false;
                        this.hScrollBarLobby.Value = 0;
                        RePaintLobby(0);
                    }
                }
            }
        }

        #endregion

        //Zoomよって、縮小、拡大表示する。
        #region PerformZoom

        /// <summary>
        ///  Zoomよって、縮小、拡大表示する。
        /// </summary>
        /// <param name="intRatioZoom">intRatioZoom内容</param>
        private void PerformZoom(int intRatioZoom)
        {
            //全てのテーブルのvScrollBarを0に設定する。
            if (this.pnlRoomConfig.VerticalScroll.Visible)
            {
                // All four panels are scrolled to the top before scaling.
                this.pnlRoomConfig.VerticalScroll.Value = 0;
            }
            if (this.pnlDoorConfig.VerticalScroll.Visible)
            {
                this.pnlDoorConfig.VerticalScroll.Value = 0;
            }
            if (this.pnlLobbyConfig.VerticalScroll.Visible)
            {
                this.pnlLobbyConfig.VerticalScroll.Value = 0;
            }
            if (this.pnlUnknownConfig.VerticalScroll.Visible)
            {
                this.pnlUnknownConfig.VerticalScroll.Value = 0;
            }
            // Each panel has its own set of zoom fields, passed by ref so CMFunction.ZoomInZoomOut
            // can read the previous state and update it: set 1 is room, 2 door, 3 lobby and 4
            // unknown.
            CMFunction.ZoomInZoomOut(this.pnlRoomConfig, this.pnlRoom, null, intRatioZoom, ref _intZoomOld, ref _fltZoom, ref _fltPreZoom, ref _booUp, lstConfirmationRoomControl);

            CMFunction.ZoomInZoomOut(this.pnlDoorConfig, this.pnlDoor, null, intRatioZoom, ref _intZoomOld2, ref _fltZoom2, ref _fltPreZoom2, ref _booUp2, lstConfirmationDoorControl);

            CMFunction.ZoomInZoomOut(this.pnlLobbyConfig, this.pnlLobby, null, intRatioZoom, ref _intZoomOld3, ref _fltZoom3, ref _fltPreZoom3, ref _booUp3, lstConfirmationLobbyControl);

            // The Unknown panel is zoomed with a null control list.
            CMFunction.ZoomInZoomOut(this.pnlUnknownConfig, this.pnlUnknown, null, intRatioZoom, ref _intZoomOld4, ref _fltZoom4, ref _fltPreZoom4, ref _booUp4, null);

         //全てscroll Barを設定する。
            if (hScrollBarRoom.Visible)
            {
                // Each tab is rebuilt after scaling, from its bar's current value when the bar is
                // shown and from the first control otherwise.
                this.RePaintRoom(hScrollBarRoom.Value);
            }
            else
            {
                this.RePaintRoom(0);
            }

            if (hScrollBarDoor.Visible)
            {
                this.RePaintDoor(hScrollBarDoor.Value);
            }
            else
            {
                this.RePaintDoor(0);
            }

            if (hScrollBarLobby.Visible)
            {
                this.RePaintLobby(hScrollBarLobby.Value);
            }
            else
            {
                this.RePaintLobby(0);
            }
        }

        #endregion

        //Identityから探す。
        #region AddIdentityToComboBox
        /// <summary>
        /// Identityから探す。
        /// </summary>
        /// <param name="strIdentity">string内容</param>
        private void AddIdentityToComboBox(string strIdentity)
        {
            // Empty names are ignored. The duplicate check is an exact, case-sensitive comparison
            // against every item, so "a1" and "A1" both get added.
            if (!String.IsNullOrEmpty(strIdentity))
            {
                for (int i = 0; i < cboIdentity.Items.Count; i++)
                {
                    if (strIdentity.Equals(cboIdentity.Items[i].ToString()))
                    {
                        return;
                    }
                }
                cboIdentity.Items.Add(strIdentity);
            }
        }
        #endregion

        #region GetMacAdrrOfModel

        /// <summary>
        /// No.@@@：Modelにより、端末の設定状態を取得する。
        /// </summary>
        /// <param name="mngSettingModel">ManagementSensorSettingModel値</param>
        /// <returns></returns>
        private string GetMacAdrrOfModel(ManagementSensorSettingModel mngSettingModel)
        {
            // A sensor without BooMonitor yields an empty string, and ShowDataToGridview neither
            // colours nor counts an empty cell.
            if (mngSettingModel.BooMonitor)
            {
                return GetValidMacAddress(mngSettingModel.StrMacAddress);
            }
            else
            {
                return String.Empty;
            }
        }
        #endregion

        #region GetValidMacAddress

        /// <summary>
        ///  No.@@@：MACの形式を合わせる。
        /// </summary>
        /// <param name="MacAddress">MacAddress内容</param>
        /// <returns></returns>
        private String GetValidMacAddress(String MacAddress)
        {
            // Returns the literal "Input MAC" for any argument; SetCellColor replaces that text
            // with an empty value when it first colours the cell.
            return "Input MAC";
        }
        #endregion

        //Horizon Scrollを設定する。
        #region HightlightSearchRow

        /// <summary>
        /// Horizon Scrollを設定する。
        /// </summary>
        /// <param name="strMAC">strMAC値</param>
        /// <param name="dgv">DataGridView値</param>
        /// <param name="intNameColumnIndex">Index値</param>
        /// <param name="intBuildingIndex">Index値</param>
        /// <param name="panelConfig">CustomPanel値</param>
        /// <param name="repaintFunction">RePaint値</param>
        /// <param name="hScrollBar">HScrollBar値</param>
        /// <param name="tabPage">TabPage値</param>
        /// <returns></returns>
        private int HightlightSearchRow(String strMAC, DataGridView dgv, int intNameColumnIndex, int intBuildingIndex, CustomPanel panelConfig, RePaint repaintFunction, HScrollBar hScrollBar, TabPage tabPage)
        {
            // Matches strMAC against the name column of each row and acts on the first hit.
            foreach (DataGridViewRow row in dgv.Rows)
            {
                string macInRow = GetCellInRow(row, intNameColumnIndex);
                if (strMAC.Equals(macInRow))
                {
                    // Switches to the tab holding the grid before scrolling or focusing it.
                    tctDashboard.SelectedTab = tabPage;
                    if (hScrollBar.Visible)
                    {
                        // Rebuilds the panel so the found building's control comes first. Setting
                        // Value afterwards raises ValueChanged, which repaints from the same index
                        // when the value has changed.
                        repaintFunction(intBuildingIndex);
                        hScrollBar.Value = intBuildingIndex;
                    }

                    if (panelConfig.VerticalScroll.Visible)
                    {
                        // Scroll position is row index times row height plus the first-row offset,
                        // both measured on the first room grid and used here for every tab.
                        // Example: row 10, height 22 and offset 67 give 287.
                        int intLblPixel = (row.Index) * _rowHeight + _intFirstRowYInRoomMonitor;
                        SetVerticalScrollValue(panelConfig, intLblPixel);
                        panelConfig.PerformLayout();
                    }
                    // Only the name cell of the found row is selected, and the grid takes focus,
                    // so RePaint leaves this selection in place.
                    dgv.ClearSelection();
                    row.Cells[intNameColumnIndex].Selected = true;
                    dgv.Focus();
                    return 0;
                }
            }

            return -1;
        }

        #endregion

        #region HightlightSearchRowInUnknownGridView

        /// <summary>
        /// No.@@@：見たいGridviewを設定する。
        /// </summary>
        /// <param name="strMAC">strMAC値</param>
        /// <returns></returns>
        private int HightlightSearchRowInUnknownGridView(String strMAC)
        {
            // Searches the single Unknown grid, where column 0 holds the identity.
            DataGridView dgvMonitor = lstConfirmationUnknownControl[0].dgvUnknown;

            foreach (DataGridViewRow row in dgvMonitor.Rows)
            {
                string macInRow = GetCellInRow(row, 0);
                if (strMAC.Equals(macInRow))
                {
                    if (this.pnlUnknownConfig.VerticalScroll.Visible)
                    {
                        // Uses the room-grid row height and offset to find the pixel position, as
                        // HightlightSearchRow does.
                        int intLblPixel = (row.Index) * _rowHeight + _intFirstRowYInRoomMonitor;
                        SetVerticalScrollValue(this.pnlUnknownConfig, intLblPixel);
                        this.pnlUnknownConfig.PerformLayout();
                    }
                    this.tctDashboard.SelectedTab = tabUnknown;
                    dgvMonitor.ClearSelection();
                    row.Cells[0].Selected = true;
                    dgvMonitor.Focus();
                    return 0;
                }
            }

            return -1;
        }

        #endregion

        //色の状態を取得する。
        #region GetColorBaseStatus

        /// <summary>
        /// No.@@@：色の状態を取得する。
        /// </summary>
        /// <param name="status">string類別値</param>
        /// <returns></returns>
        private Color GetColorBaseStatus(string status)
        {
            // Exact, case-sensitive match: only "OK" and "NG" give green and red, and any other
            // string, null included, gives orange.
            switch (status)
            {
                case "OK":
                    return CMConstant.GREEN_EDIT_COLOR;
                case "NG":
                    return CMConstant.RED_EDIT_COLOR;
                default:
                    return CMConstant.ORANGE_EDIT_COLOR;
            }
        }

        #endregion

        #region GetCellInRow

        /// <summary>
        /// No.@@@：行の中にセルの情報を取得する。
        /// </summary>
        /// <param name="row">DataGridViewRow値</param>
        /// <param name="macColumnIndex">Index値</param>
        /// <returns></returns>
        private string GetCellInRow(DataGridViewRow row, int macColumnIndex)
        {
            // Returns String.Empty when the value is null or the index is out of range, since both
            // throw and the exception is caught.
            string strRowValue = String.Empty;
            try
            {
                strRowValue = row.Cells[macColumnIndex].Value.ToString();
            }
            catch (Exception)
            {
            }
            return strRowValue;
        }

        #endregion

        /// <summary>
        /// DisableHorizontalScrollBar:HorizontalScrollBarを錆びる。
        /// </summary>
        /// <param name="panel">AUTO_SCROLLBAR値</param>
        private void DisableHorizontalScrollBar(CustomPanel panel)
        {
            // AutoScroll is turned off while the horizontal range is set to zero and disabled,
            // then back on, so the panel keeps vertical scrolling and sideways movement is left to
            // the separate HScrollBar and RePaint methods.
            panel.AutoScroll = false;
            panel.HorizontalScroll.Maximum = 0;
            panel.HorizontalScroll.Enabled = false;
            panel.AutoScroll = true;
        }

        /// <summary>
        /// SetVerticalScrollValue:VerticalScrollBarを更新する。
        /// </summary>
        /// <param name="panel">CustomPanel値</param>
        /// <param name="value">int値</param>
        private void SetVerticalScrollValue(CustomPanel panel, int value)
        {
            //validity arrange
            if (value > panel.VerticalScroll.Maximum)
            {
                // Values past the bar's maximum are clamped to it, so a row near the bottom
                // scrolls as far as the panel allows.
                value = panel.VerticalScroll.Maximum;
            }

            panel.VerticalScroll.Value = value;
        }

        /// <summary>
        /// GetRoomName:居室のテキストボックス情報を取得する。
        /// </summary>
        /// <param name="detailDeviceSettingModel">Modelデータ</param>
        /// <returns></returns>
        private String GetRoomName(DetailDeviceSettingModel detailDeviceSettingModel)
        {
            string roomName;
            if (!String.IsNullOrEmpty(detailDeviceSettingModel.StrBuildingName))
            {
                // Building and room are joined with '*': building "B1" and room "101" give
                // "B1*101". With no building name, only the room name is used.
                roomName = String.Join("*", detailDeviceSettingModel.StrBuildingName, detailDeviceSettingModel.StrRoomName);
            }
            else
            {
                roomName = detailDeviceSettingModel.StrRoomName;
            }
            return roomName;
        }

        /// <summary>
        /// IsFailTerminalCell：端末情報はFailかどうかの判断結果。
        /// </summary>
        /// <param name="cell">当該tribute</param>
        /// <returns></returns>
        private bool IsFailTerminalCell(DataGridViewCell cell)
        {
            // A cell counts as failed when its background is the red that SetCellColor uses for
            // NG.
            return cell.Style.BackColor == CMConstant.RED_EDIT_COLOR;
        }

        /// <summary>
        /// No.@@@：未知端末リストを並んで、Indexは降下の順番になるように設定する。
        /// </summary>
        private void SortComboBoxSearch()
        {
            string strForeword, strNext;
            // Swaps items in place with pairwise compares, leaving the list at the index that
            // ShowDataToGridview then selects.
            for (int i = 0; i < this.cboIdentity.Items.Count - 1; i++)
            {
                for (int j = i + 1; j < this.cboIdentity.Items.Count; j++)
                {
                    strForeword = this.cboIdentity.Items[i].ToString();
                    strNext = this.cboIdentity.Items[j].ToString();
                    if (String.Compare(strForeword, strNext, true) > 0)
                    {
                        // Swaps only when the earlier item sorts after the later one (ignoring
                        // case) and is not shorter. Example: "A9" against "A10" sorts after it but
                        // is shorter, so "A9" stays first.
                        if (strForeword.Length >= strNext.Length)
                        {
                            object strExchange = this.cboIdentity.Items[i];
                            this.cboIdentity.Items[i] = this.cboIdentity.Items[j];
                            this.cboIdentity.Items[j] = strExchange;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// IsColoredCell:着色済みのセルかどうか。
        /// </summary>
        /// <param name="cell">DataGridViewCell値</param>
        /// <returns></returns>
        public static bool IsColoredCell(DataGridViewCell cell)
        {
            // Null cells, and cells in any colour other than the three status colours, return
            // false.
            if (cell != null)
            {
                Color colorCell = cell.Style.BackColor;
                if (colorCell == CMConstant.GREEN_EDIT_COLOR || colorCell == CMConstant.ORANGE_EDIT_COLOR || colorCell == CMConstant.RED_EDIT_COLOR)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 検索時の再描画用Delegate
        /// </summary>
        /// <param name="intScrollValue"></param>
        private delegate void RePaint(int intScrollValue);

        #endregion

        //Zoomの状態．
        #region ZoomState
        float _fltPreZoom = 1;
        /// <summary>
        /// Zoom state for the room panel, updated by CMFunction.ZoomInZoomOut through ref
        /// parameters. Its start values, factor 1 and 100 percent, match nudZoomBuilding's initial
        /// value of 100.
        /// </summary>
        float _fltZoom = 1;
        int _intZoomOld = 100;
        bool _booUp = false;

        /// <summary>
        /// Zoom state for the door panel, passed by ref in the same way.
        /// </summary>
        float _fltPreZoom2 = 1;
        float _fltZoom2 = 1;
        int _intZoomOld2 = 100;
        bool _booUp2 = false;

        /// <summary>
        /// Zoom state for the lobby panel, passed by ref in the same way.
        /// </summary>
        float _fltPreZoom3 = 1;
        float _fltZoom3 = 1;
        int _intZoomOld3 = 100;
        bool _booUp3 = false;

        /// <summary>
        /// Zoom state for the Unknown panel, passed by ref in the same way.
        /// </summary>
        float _fltPreZoom4 = 1;
        float _fltZoom4 = 1;
        int _intZoomOld4 = 100;
        bool _booUp4 = false;
        #endregion
    }
}
