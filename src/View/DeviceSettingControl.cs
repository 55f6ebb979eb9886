/*
 * Shows one building as a group box holding two grids: a building-wide grid of lobby station, call
 * centre and IP camera counts plus an NVR checkbox, and a floor/room grid with a room monitor
 * count and a door station checkbox. The constructor runs the designer setup first, then sets the
 * caption and a one-based building id, stretches each grid's fourth column to fill the width,
 * creates helper models sized by each grid's column count, and adds header tooltips. The "check
 * all" box copies its state into the door station column of every room row. DoubleBuffered and the
 * CreateParams override work together to reduce repaint flicker.
 */
using PCtool.Model;
using System;
using System.Windows.Forms;

namespace PCtool.View
{
    public partial class DeviceSettingControl : UserControl
    {
        #region 定義
        /// <summary>
        /// 欄ごとの操作
        /// </summary>
        public GroupBoxModel groupBoxModel;

        /// <summary>
        /// Grid関連の処理を保持
        /// </summary>
        public GridViewModel gridViewModel1;

        /// <summary>
        /// Grid関連の処理を保持
        /// </summary>
        public GridViewModel gridViewModel2;

        /// <summary>
        /// 各コントロールの操作
        /// </summary>
        public ControlModel controlModel;

        /// <summary>
        /// チェックボックスを操作
        /// </summary>
        public CheckBoxModel checkBoxModel;

        /// <summary>
        /// 監視下方室の棟集計表のテーブル
        /// </summary>
        public DataGridView dgvCommonBuildingData;

        /// <summary>
        /// 棟名のグループボックス
        /// </summary>
        public GroupBox grbBuildingName;

        /// <summary>
        /// 監視下方室の階層情報
        /// </summary>
        public DataGridView dgvBuildingData;

        /// <summary>
        /// 棟番号
        /// </summary>
        private int _intBuildingId;
        public DataGridViewTextBoxColumn colNumLS;
        public DataGridViewTextBoxColumn colManagTel;
        public DataGridViewTextBoxColumn colIPC;
        public DataGridViewCheckBoxColumn colNVR;
        public DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        public DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        public DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        public DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        public CheckBox checkBoxDoorAll;

        /// <summary>
        /// 棟番号
        /// </summary>
        public int IntBuildingId
        {
            get { return _intBuildingId; }
            set { _intBuildingId = value; }
        }
        #endregion
        #region 画面処理
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public DeviceSettingControl(string strBuildingName, int intBuildingNumber)
        {
            InitializeComponent();



            // Drawing optimized. 
            this.DoubleBuffered = true;

            //棟名
            grbBuildingName.Text = strBuildingName;

            // Stored one-based, so an intBuildingNumber of 0 gives an IntBuildingId of 1.
            IntBuildingId = intBuildingNumber + 1;

            // DataGridViewのサイズ調整
            if (dgvBuildingData.ColumnCount > 3 && dgvCommonBuildingData.ColumnCount > 3)
            {
                dgvBuildingData.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgvCommonBuildingData.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }

            //オブジェクト初期化
            groupBoxModel = new GroupBoxModel();
            // This must run after InitializeComponent, because the grids have no columns before
            // it. Each count is 4 with the designer's layout.
            gridViewModel1 = new GridViewModel(dgvCommonBuildingData.ColumnCount);
            gridViewModel2 = new GridViewModel(dgvBuildingData.ColumnCount);
            controlModel = new ControlModel();
            checkBoxModel = new CheckBoxModel();

            // These indexes are not guarded. They follow the designer's column order: lobby
            // station, call centre, IP camera, NVR.
            dgvCommonBuildingData.Columns[0].HeaderCell.ToolTipText = "Input the number of Lobby Station in this building.";
            dgvCommonBuildingData.Columns[1].HeaderCell.ToolTipText = "Input the number of Call Centre for this building.";
            dgvCommonBuildingData.Columns[2].HeaderCell.ToolTipText = "Input the number of IP Camera for this building.";
            dgvCommonBuildingData.Columns[3].HeaderCell.ToolTipText = "Check when there is Network Video Recorder used for this building.";
        }
        /// <summary>
        ///CreareteParamsをオーバーライド
        ///WS_CLIPCHILDERN を無効に
        ///再描画時のＵＳＥＲコントロールのちらつきを抑える
        /// </summary>
        protected override CreateParams CreateParams

        {
            // Windows Forms reads this when the control's window handle is created, so the style
            // change applies only to handles created from then on.
            get
            {
                CreateParams param = base.CreateParams;
                param.Style &= ~0x02000000; // Turn off WS_CLIPCHILDREN
                return param;
            }
        }
        #endregion
        #region イベント処理
        /// <summary>
        /// 「使用の一括処理」処理
        /// </summary>
        private void checkBoxDoorAll_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox check = sender as CheckBox;

            // find cell in checkbox type
            for (int counter = 0; counter < dgvBuildingData.RowCount; ++counter)
            {
                // Index 3 is the door station checkbox column. The type check leaves any
                // non-checkbox cell unchanged, and with zero rows the loop does nothing.
                DataGridViewCell cell = dgvBuildingData.Rows[counter].Cells[3];
                if (cell is DataGridViewCheckBoxCell)
                {
                    cell.Value = check.Checked;
                }
            }
        }
        #endregion
    }
}
