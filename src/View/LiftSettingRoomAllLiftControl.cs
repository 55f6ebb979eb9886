/*
 * A user control that wraps a four-column lift grid, where Room and Floor are read-only and the
 * Resident and Common floor columns are editable. It checks the two editable columns and passes
 * grid activity on to the host through its events. Up, Down and Return change the static
 * UpDownValue and raise KeyUpDown_Event, then move the current cell to LastColIndex in
 * SelectedRowIndex. The static members are shared by every instance. While IsReDraw is true, which
 * the constructor sets, RowEnter_Event and CellValueChanged_Event are not raised.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PCtool.Common;

namespace PCtool.View
{
    public class LiftSettingRoomAllLiftControl : UserControl
    {
        #region Properties

        /// <summary>
        /// Never written by this class, so the KeyUpDown_Event handler can set it before KeyDown
        /// reads it as the target row.
        /// </summary>
        private int selectedRowIndex;
        /// <summary>
        /// Get SelectedRowIndex
        /// </summary>
        public int SelectedRowIndex
        {
            get { return selectedRowIndex; }
            set { selectedRowIndex = value; }
        }

        public event DataGridViewCellEventHandler CellValueChanged_Event;
        public event DataGridViewCellMouseEventHandler MouseEventOnCell_Down;
        public event KeyEventHandler KeyUpDown_Event;

        /// <summary>
        /// Get Last Index Column
        /// </summary>
        private static int lastColIndex;
        /// <summary>
        /// Static, so a mouse click in any instance sets the column that later keyboard moves use
        /// in every instance; it starts at 0.
        /// </summary>
        public static int LastColIndex
        {
            get { return lastColIndex; }
            internal set { lastColIndex = value; }
        }

        /// <summary>
        /// Event Row Enter
        /// </summary>
        public event DataGridViewCellEventHandler RowEnter_Event;

        /// <summary>
        /// Is UP Down key events
        /// </summary>
        private static bool isUpDownKey;
        /// <summary>
        /// Set true by Up, Down or Return, and false by Left, Right or a cell mouse-down; every
        /// constructor sets it back to false.
        /// </summary>
        public static bool IsUpDownKey
        {
            get { return isUpDownKey; }
            internal set { isUpDownKey = value; }
        }

        /// <summary>
        /// Count to move Up Down key
        /// </summary>
        private static int upDownValue;
        /// <summary>
        /// Up subtracts 1 and Down or Return add 1. Because the field is static, each new instance
        /// resets this count to 0 for all instances.
        /// </summary>
        public static int UpDownValue
        {
            get { return upDownValue; }
            set { upDownValue = value; }
        }

        /// <summary>
        /// Get Lift Building Name
        /// </summary>
        private static string lastBuildingName;
        /// <summary>
        /// Copied from BuildingName just before RowEnter_Event is raised, so the handler can tell
        /// which control's row was entered.
        /// </summary>
        public static string LastBuildingName
        {
            get { return lastBuildingName; }
            internal set { lastBuildingName = value; }
        }

        /// <summary>
        /// Building Name
        /// </summary>
        private string buildingName;
        public string BuildingName
        {
            get { return buildingName; }
            set { buildingName = value; }
        }

        /// <summary>
        /// Is Redraw Expand Lifttree
        /// </summary>
        private bool isReDraw;
        /// <summary>
        /// Events are held back while this is true, so the host must set it to false once the rows
        /// are filled.
        /// </summary>
        public bool IsReDraw
        {
            get { return isReDraw; }
            set { isReDraw = value; }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Constructor
        /// </summary>
        public LiftSettingRoomAllLiftControl()
        {
            // The grid handlers are attached here first, so setting IsReDraw to true right after
            // blocks events raised while the host fills rows.
            InitializeComponent();
            this.IsReDraw = true;
            UpDownValue = 0;
            IsUpDownKey = false;
        }

        /// <summary>
        /// Cell Validating
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvLiftData_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // FormattedValue holds the text the user typed, before it is committed to the cell.
            string message = GetCellValidationMessage(e.ColumnIndex, e.FormattedValue.ToString());
            if (!string.IsNullOrEmpty(message))
            {
                MessageBox.Show(message);
                // CancelEdit puts back the cell's old value, and e.Cancel keeps the current cell
                // from changing.
                dgvLiftData.CancelEdit();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Returns an empty string when input is valid and for every other column. Any return code
        /// a switch does not list also gives an empty string, so that input is accepted.
        /// </summary>
        public string GetCellValidationMessage(int columnIndex, string str)
        {
            switch (columnIndex)
            {
                case CMConstant.PreprogramResidentFloorColIndex:
                    //ResidentFloorNumberValidation
                    switch (CMFunction.ResidentFloorNumberValidation(str))
                    {
                        case CMReturnCode.ValidationErrorCode.RC_SUCCESS:
                            break;
                        case CMReturnCode.ValidationErrorCode.RC_WRONG_INPUT:
                            return "Please insert number!";
                        case CMReturnCode.ValidationErrorCode.RC_OUT_OF_RANGE:
                            return "Range of value in [1..64]";
                    }
                    break;
                // This column handles two more codes than the resident column: RC_WRONG_FORMAT and
                // RC_TOO_MANY_ELEMENTS.
                case CMConstant.PreprogramCommonFloorColIndex:
                    //CommonFloorNumberValidation
                    switch (CMFunction.CommonFloorNumberValidation(str))
                    {
                        case CMReturnCode.ValidationErrorCode.RC_SUCCESS:
                            break;
                        case CMReturnCode.ValidationErrorCode.RC_WRONG_INPUT:
                            return "Please insert right input!";
                        case CMReturnCode.ValidationErrorCode.RC_WRONG_FORMAT:
                            return "Wrong format";
                        case CMReturnCode.ValidationErrorCode.RC_OUT_OF_RANGE:
                            return "Range of value in [1..64]";
                        case CMReturnCode.ValidationErrorCode.RC_TOO_MANY_ELEMENTS:
                            return "Number of elements not great than 5";
                    }
                    break;
                default:
                    break;
            }

            return string.Empty;
        }

        /// <summary>
        /// Row Enter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvLiftData_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Negative indices mean a header cell and are ignored.
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
            // No event is raised while the grid is being redrawn, even when rows are entered.
            if (RowEnter_Event != null && !this.IsReDraw)
            {
                LastBuildingName = this.BuildingName;
                RowEnter_Event(this, e);
            }
        }

        private void dgvLiftData_KeyDown(object sender, KeyEventArgs e)
        {
            // Up, Down and Return never reach the grid's own handling, so the current row moves
            // only through the code below and the host's handler.
            e.SuppressKeyPress = e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Return;
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                    IsUpDownKey = false;
                    break;
                case Keys.Up:
                    // The count changes before the event is raised, so the handler sees the new
                    // value.
                    UpDownValue--;
                    if (KeyUpDown_Event != null) KeyUpDown_Event(this, e);
                    IsUpDownKey = true;
                    // Skips the move when the row is past the end; for example, with 10 rows a
                    // SelectedRowIndex of 10 does nothing.
                    if (dgvLiftData.RowCount > SelectedRowIndex)
                    {
                        dgvLiftData.CurrentCell = dgvLiftData[LastColIndex, SelectedRowIndex];
                    }
                    break;
                // Return is handled the same way as Down.
                case Keys.Return:
                case Keys.Down:
                    UpDownValue++;
                    if (KeyUpDown_Event != null) KeyUpDown_Event(this, e);
                    IsUpDownKey = true;
                    if (dgvLiftData.RowCount > SelectedRowIndex)
                    {
                        dgvLiftData.CurrentCell = dgvLiftData[LastColIndex, SelectedRowIndex];
                    }
                    break;
                default:
                    break;
            }
            // Raises this control's own KeyDown for anyone who subscribed to the user control.
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Mouse down
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvLiftData_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicks on column or row headers are ignored.
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;

            // Checks the uncommitted text in the current cell. If it is invalid the click is
            // dropped, so the focus does not leave a bad edit.
            string message = GetCellValidationMessage(dgvLiftData.CurrentCell.ColumnIndex, dgvLiftData.CurrentCell.EditedFormattedValue.ToString());
            if (!string.IsNullOrEmpty(message))
            {
                return;
            }

            // Setting CurrentCell runs CellValidating on the cell being left, and RowEnter when
            // the row changes.
            dgvLiftData.CurrentCell = dgvLiftData[e.ColumnIndex, e.RowIndex];
            IsUpDownKey = false;
            // Saves the clicked column so Up and Down keep the cursor in it.
            LastColIndex = e.ColumnIndex;
            if (MouseEventOnCell_Down != null)
            {
                MouseEventOnCell_Down(this, e);
            }
        }

        /// <summary>
        /// Cell Value Changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvLiftData_CellValueChanged(Object sender, DataGridViewCellEventArgs e)
        {
            // Changes made while IsReDraw is true, such as the host loading values, are not passed
            // on.
            if (e.ColumnIndex < 0 || e.RowIndex < 0 || IsReDraw) return;
            if (CellValueChanged_Event != null)
            {
                CellValueChanged_Event(this, e);
            }
        }

        #endregion

        #region Designer

        private IContainer components = null;
        /// <summary>
        /// Public, so the host fills and reads the rows directly.
        /// </summary>
        public DataGridView dgvLiftData;
        private DataGridViewTextBoxColumn LiftSettingEachLiftRoom;
        private DataGridViewTextBoxColumn LiftSettingEachLiftFloor;
        private DataGridViewTextBoxColumn LiftSettingEachLiftResidentFloorNo;
        private DataGridViewTextBoxColumn LiftSettingEachLiftCommonFloorNo;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of AddRange sets the column indices that GetCellValidationMessage compares
        /// with the CMConstant column indices.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle roomCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle floorCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle residentFloorCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle commonFloorCellStyle = new DataGridViewCellStyle();
            this.dgvLiftData = new DataGridView();
            this.LiftSettingEachLiftRoom = new DataGridViewTextBoxColumn();
            this.LiftSettingEachLiftFloor = new DataGridViewTextBoxColumn();
            this.LiftSettingEachLiftResidentFloorNo = new DataGridViewTextBoxColumn();
            this.LiftSettingEachLiftCommonFloorNo = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dgvLiftData)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvLiftData
            // 
            this.dgvLiftData.AllowUserToAddRows = false;
            this.dgvLiftData.AllowUserToResizeColumns = false;
            this.dgvLiftData.AllowUserToResizeRows = false;
            this.dgvLiftData.BackgroundColor = Color.White;
            columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeaderStyle.BackColor = SystemColors.Control;
            columnHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            columnHeaderStyle.ForeColor = SystemColors.WindowText;
            columnHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dgvLiftData.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            this.dgvLiftData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLiftData.Columns.AddRange(new DataGridViewColumn[] {
                this.LiftSettingEachLiftRoom,
                this.LiftSettingEachLiftFloor,
                this.LiftSettingEachLiftResidentFloorNo,
                this.LiftSettingEachLiftCommonFloorNo});
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = SystemColors.Window;
            defaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgvLiftData.DefaultCellStyle = defaultCellStyle;
            this.dgvLiftData.Dock = DockStyle.Fill;
            this.dgvLiftData.Location = new Point(0, 0);
            this.dgvLiftData.Name = "dgvLiftData";
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = SystemColors.Control;
            rowHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rowHeaderStyle.ForeColor = SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dgvLiftData.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dgvLiftData.RowHeadersVisible = false;
            this.dgvLiftData.ScrollBars = ScrollBars.None;
            this.dgvLiftData.Size = new Size(263, 425);
            this.dgvLiftData.TabIndex = 2;
            this.dgvLiftData.TabStop = false;
            this.dgvLiftData.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dgvLiftData_CellMouseDown);
            this.dgvLiftData.CellValidating += new DataGridViewCellValidatingEventHandler(this.dgvLiftData_CellValidating);
            this.dgvLiftData.CellValueChanged += new DataGridViewCellEventHandler(this.dgvLiftData_CellValueChanged);
            this.dgvLiftData.RowEnter += new DataGridViewCellEventHandler(this.dgvLiftData_RowEnter);
            this.dgvLiftData.KeyDown += new KeyEventHandler(this.dgvLiftData_KeyDown);
            // 
            // LiftSettingEachLiftRoom
            // 
            roomCellStyle.BackColor = Color.White;
            this.LiftSettingEachLiftRoom.DefaultCellStyle = roomCellStyle;
            this.LiftSettingEachLiftRoom.HeaderText = "Room";
            this.LiftSettingEachLiftRoom.Name = "LiftSettingEachLiftRoom";
            this.LiftSettingEachLiftRoom.ReadOnly = true;
            this.LiftSettingEachLiftRoom.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.LiftSettingEachLiftRoom.Width = 65;
            // 
            // LiftSettingEachLiftFloor
            // 
            floorCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.LiftSettingEachLiftFloor.DefaultCellStyle = floorCellStyle;
            this.LiftSettingEachLiftFloor.HeaderText = "Floor";
            this.LiftSettingEachLiftFloor.Name = "LiftSettingEachLiftFloor";
            this.LiftSettingEachLiftFloor.ReadOnly = true;
            this.LiftSettingEachLiftFloor.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.LiftSettingEachLiftFloor.Width = 55;
            // 
            // LiftSettingEachLiftResidentFloorNo
            // 
            residentFloorCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            residentFloorCellStyle.BackColor = Color.FromArgb(255, 192, 0);
            this.LiftSettingEachLiftResidentFloorNo.DefaultCellStyle = residentFloorCellStyle;
            this.LiftSettingEachLiftResidentFloorNo.HeaderText = "Resident Floor Number";
            this.LiftSettingEachLiftResidentFloorNo.Name = "LiftSettingEachLiftResidentFloorNo";
            this.LiftSettingEachLiftResidentFloorNo.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.LiftSettingEachLiftResidentFloorNo.Width = 70;
            // 
            // LiftSettingEachLiftCommonFloorNo
            // 
            commonFloorCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            commonFloorCellStyle.BackColor = Color.FromArgb(146, 208, 80);
            this.LiftSettingEachLiftCommonFloorNo.DefaultCellStyle = commonFloorCellStyle;
            this.LiftSettingEachLiftCommonFloorNo.HeaderText = "Common Floor Number";
            this.LiftSettingEachLiftCommonFloorNo.Name = "LiftSettingEachLiftCommonFloorNo";
            this.LiftSettingEachLiftCommonFloorNo.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.LiftSettingEachLiftCommonFloorNo.Width = 70;
            // 
            // LiftSettingRoomAllLiftControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dgvLiftData);
            this.DoubleBuffered = true;
            this.Name = "LiftSettingRoomAllLiftControl";
            this.Size = new Size(263, 425);
            ((ISupportInitialize)(this.dgvLiftData)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
