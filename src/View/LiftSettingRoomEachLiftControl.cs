/*
 * Wraps a five-column grid (room, floor, resident floor number, common floor number, enable
 * checkbox) and re-raises its mouse, key, row-enter and value-change events to an owning view.
 * Columns 2 and 3 are checked through GetCellValidationMessage, which both the validating handler
 * and the mouse-down handler call. IsReDraw starts true and blocks the row-enter and value-change
 * events while the owner fills rows, so the owner must clear it afterwards. The static properties
 * are shared by every instance, so keyboard and column state carries across all grids of this
 * type.
 */
using System;
using System.Windows.Forms;
using PCtool.Common;
using PCtool.Properties;
using static PCtool.Common.CMReturnCode;
using static PCtool.Common.CMFunction;

namespace PCtool.View
{
    public partial class LiftSettingRoomEachLiftControl : UserControl
    {
        /// <summary>
        /// Public so the owner can fill and read the rows; InitializeComponent creates it.
        /// </summary>
        public DataGridView dgvLiftDataEachLift;
        public event DataGridViewCellEventHandler CellValueChanged_Event;
        public int SelectedRowIndex { get; set; }
        /// <summary>
        /// Static: set by a mouse click on any instance and reused by keyboard moves to keep the
        /// same column.
        /// </summary>
        public static int LastColIndex { get; internal set; }
        public event DataGridViewCellMouseEventHandler MouseEventOnCell_Down;
        public event KeyEventHandler KeyUpDown_Event;
        /// <summary>
        /// True after Up, Down or Return; false after Left, Right or a mouse click.
        /// </summary>
        public static bool IsUpDownKey { get; internal set; }
        /// <summary>
        /// Goes down by one on Up and up by one on Down or Return; each constructor resets it to 0
        /// for all instances.
        /// </summary>
        public static int UpDownValue { get; set; }
        public static string LastBuildingName { get; internal set; }
        public string BuildingName { get; set; }
        /// <summary>
        /// While true, RowEnter and CellValueChanged are not passed on.
        /// </summary>
        public bool IsReDraw { get; set; }
        public event DataGridViewCellEventHandler RowEnter_Event;

        public LiftSettingRoomEachLiftControl()
        {
            this.InitializeComponent();
            // Column 4 is the Enable checkbox column.
            dgvLiftDataEachLift.Columns[4].ToolTipText = "Enable：\nAllows residents of the room to use the lift.";
            this.IsReDraw = true;
            UpDownValue = 0;
            IsUpDownKey = false;
        }
        #region Method

        #region DataGridView Events
        private void dgvLiftDataEachLift_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string errorMessage = GetCellValidationMessage(e.ColumnIndex, e.FormattedValue.ToString());
            if (!string.IsNullOrEmpty(errorMessage))
            {
                // CancelEdit drops the typed text, and setting Cancel keeps the focus in the cell.
                MessageBox.Show(errorMessage);
                this.dgvLiftDataEachLift.CancelEdit();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// GetCellValidationMessage
        /// </summary>
        public string GetCellValidationMessage(int columnIndex, string str)
        {
            // Indexes follow the designer column order. Any other column, or a code not listed in
            // a switch, gives an empty string, meaning valid.
            if (columnIndex == 2)
            {
                switch (ResidentFloorNumberValidation(str))
                {
                    case ValidationErrorCode.RC_SUCCESS: break;
                    case ValidationErrorCode.RC_WRONG_INPUT:
                        return "Please insert number!";
                    case ValidationErrorCode.RC_OUT_OF_RANGE:
                        return "Range of value in [1..64]";
                }
            }
            else if (columnIndex == 3)
            {
                switch (CommonFloorNumberValidation(str))
                {
                    case ValidationErrorCode.RC_SUCCESS: break;
                    case ValidationErrorCode.RC_WRONG_INPUT:
                        return "Please insert right input!";
                    case ValidationErrorCode.RC_WRONG_FORMAT:
                        return "Wrong format";
                    case ValidationErrorCode.RC_OUT_OF_RANGE:
                        return "Range of value in [1..64]";
                    case ValidationErrorCode.RC_TOO_MANY_ELEMENTS:
                        return "Number of elements not great than 5";
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Cell Event
        /// </summary>
        private void dgvLiftDataEachLift_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Negative indexes come from header cells and are ignored.
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
            if (RowEnter_Event != null && !IsReDraw)
            {
                // Recorded before the event so its handlers can read which building the row
                // belongs to.
                LastBuildingName = BuildingName;
                this.RowEnter_Event(this, e);
            }

        }

        private void dgvLiftDataEachLift_KeyDown(object sender, KeyEventArgs e)
        {
            // Up, Down and Return are suppressed so the grid does not move the current cell itself;
            // the owner moves the selection through KeyUpDown_Event and SelectedRowIndex.
            e.SuppressKeyPress = e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Return;
            switch (e.KeyCode)
            {
                case Keys.Up:
                    {
                        UpDownValue--;
                        // Raised before the move so a handler can update SelectedRowIndex first.
                        // With 3 rows and SelectedRowIndex 3, the check below fails and the
                        // current cell stays put.
                        if (this.KeyUpDown_Event != null) this.KeyUpDown_Event(this, e);
                        IsUpDownKey = true;
                        if (dgvLiftDataEachLift.RowCount > SelectedRowIndex)
                        {
                            dgvLiftDataEachLift.CurrentCell = dgvLiftDataEachLift[LastColIndex, SelectedRowIndex];
                        }
                        break;
                    }
                case Keys.Return:
                case Keys.Down:
                    {
                        UpDownValue++;
                        if (this.KeyUpDown_Event != null) this.KeyUpDown_Event(this, e);
                        IsUpDownKey = true;
                        if (dgvLiftDataEachLift.RowCount > SelectedRowIndex)
                        {
                            dgvLiftDataEachLift.CurrentCell = dgvLiftDataEachLift[LastColIndex, SelectedRowIndex];
                        }
                        break;
                    }
                case Keys.Left:
                    {
                        IsUpDownKey = false;
                        break;
                    }
                case Keys.Right:
                    {
                        IsUpDownKey = false;
                        break;
                    }
            }
            // Raises this control's own KeyDown with the same arguments.
            base.OnKeyDown(e);
        }

        private void dgvLiftDataEachLift_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
            // If the cell being left holds an invalid edit, the click is ignored and the selection
            // does not move.
            if (!string.IsNullOrEmpty(GetCellValidationMessage(dgvLiftDataEachLift.CurrentCell.ColumnIndex, dgvLiftDataEachLift.CurrentCell.EditedFormattedValue.ToString())))
            {

            }
            else
            {
                dgvLiftDataEachLift.CurrentCell = dgvLiftDataEachLift[e.ColumnIndex, e.RowIndex];
                IsUpDownKey = false;
                // Kept for Up, Down and Return, which reuse this column.
                LastColIndex = e.ColumnIndex;
                if (this.MouseEventOnCell_Down != null)
                {
                    this.MouseEventOnCell_Down(this, e);
                }
            }
        }

        private void dgvLiftDataEachLift_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Mono raises this for the values of rows added while the grid is filled.
            if (e.ColumnIndex < 0 || e.RowIndex < 0 || IsReDraw) return;
            // Only reached after filling is over, so the owner hears user edits alone.
            if (this.CellValueChanged_Event != null)
            {
                this.CellValueChanged_Event(this, e);
            }
        }
        #endregion

        #endregion
    }
}
