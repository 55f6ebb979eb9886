/*
 * Lets the user set how many lifts a building has and edit each lift's name, base floor, common
 * floor and card reader setting in a grid, keeping the grid rows and the building's MapLift
 * dictionary in step. Changing the number box either adds rows with generated unique names or
 * removes rows from the end, and each change is written back into the building's entry in the
 * static mapSetVerScroll. Lift names are kept unique across all instances through the static
 * UniqueLiftMap, which insertion, deletion and name validation all update. CellEnter records the
 * entered cell's text so that name validation can tell an unchanged name from a duplicate.
 * ThisBuildingData must be assigned before the lift count changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using PCtool.Model;
using PCtool.Common;
using System.Text.RegularExpressions;
using System.Linq;

namespace PCtool.View
{
    public partial class LiftConfigControl : UserControl
    {
        /// <summary>
        /// Static, so every instance shares it. Insert and delete write the current MapLift into
        /// the entry whose enumeration position equals ThisBuildingData.BuildingNumber.
        /// </summary>
        public static Dictionary<string, BuildingLiftDataModel> mapSetVerScroll = new Dictionary<string, BuildingLiftDataModel>();
        public event DataGridViewCellEventHandler GridView_CellEnter;
        /// <summary>
        /// Every deleteDataGridView call sets this to true, even one that removes nothing, and
        /// every insertDataGridView call sets it to false.
        /// </summary>
        public static bool isDelete = false;

        /// <summary>
        /// Static set of lift names in use across all instances; only the keys matter, and every
        /// value added here is true.
        /// </summary>
        public static Dictionary<string, bool> UniqueLiftMap = new Dictionary<string, bool>();
        public ControlModel controlModel;
        /// <summary>
        /// Trimmed text of the last cell entered. Name validation treats this name as the row's
        /// own, so confirming it again is not reported as a duplicate.
        /// </summary>
        private string currentLiftName = "";
        public static string LastBuildingName { get; internal set; }

        public BuildingLiftDataModel ThisBuildingData { get; set; }

        /// <summary>
        /// result of the last cell validating
        /// </summary>
        public bool RightFormatBaseFloor { get; internal set; }

        public LiftConfigControl()
        {
            InitializeComponent();
            //tooltip
            dgvBuildingData.Columns[3].ToolTipText = "Card Reader：\nIt  enables you to use Card Reader in Lift.";

            ToolTip ToolTip1 = new ToolTip();
            ToolTip1.SetToolTip(this.nudLiftNumberSet, "Number of Lift");
            ToolTip1.SetToolTip(this.label2, "Lift Signal Time：\nSet the time to allow lift operation (time to press the destination floor button after unlocking  the Lobby) .");

            // Starts true so the flag reads as valid before any cell has been validated.
            RightFormatBaseFloor = true;
            dgvBuildingData.KeyDown += dgvBuildingData_KeyDown;
        }

        private void nudLiftNumberSet_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The decimal Value is formatted and parsed back to int. A count above the current
                // MapLift count adds rows, and an equal or lower count goes to delete, which
                // removes nothing when the counts are equal. Example: with 5 lifts, setting 3
                // deletes two.
                if (int.Parse(nudLiftNumberSet.Value.ToString()) - ThisBuildingData.MapLift.Count > 0)
                    insertDataGridView(int.Parse(nudLiftNumberSet.Value.ToString()));
                else
                    deleteDataGridView(int.Parse(nudLiftNumberSet.Value.ToString()));
            }
            catch (FormatException) { }

            // Raised after the rows and the model have been adjusted, and also when parsing
            // failed.
            if (NumberOfLift_ValueChange != null)
                NumberOfLift_ValueChange(this, e);
        }

        public void InitialNumberOfLift()
        {
            // NumericUpDown raises ValueChanged only when the value actually changes, so if it is
            // already 1 no rows are added or removed.
            nudLiftNumberSet.Value = 1;
        }

        public bool CheckLiftNumberValue()
        {
            // False when the model holds no lifts, for example after the count is set to 0.
            return ThisBuildingData.MapLift.Count > 0;
        }

        /// <summary>
        /// delete last row in datagridview
        /// </summary>
        /// <param name="number"></param>
        private void deleteDataGridView(int number)
        {

            // Example: with 5 lifts in MapLift and number 3, two passes remove the keys for lift 5
            // and then lift 4.
            int deleteNumber = ThisBuildingData.MapLift.Count - number;
            isDelete = true;

            for (int i = 0; i < deleteNumber; i++)
            {
                int count = ThisBuildingData.MapLift.Count;
                // Keys have the form "BuildingNumber#index" with index starting at 1, so the key
                // built from the current count is taken as the last lift. The name comes from the
                // last entry in the dictionary's enumeration order.
                string newKey = String.Format("{0}#{1}", BuildingNumber, ThisBuildingData.MapLift.Count);//key
                string namelift = ThisBuildingData.MapLift.ElementAt(count - 1).Value.LiftName;

                // The grid row is removed only when its name cell matches the model's last lift
                // name. The name is freed and the model entry dropped either way.
                if (dgvBuildingData.RowCount > 0 && namelift.Equals(dgvBuildingData.Rows[dgvBuildingData.Rows.Count - 1].Cells[0].Value.ToString()))
                {
                    dgvBuildingData.Rows.RemoveAt(dgvBuildingData.Rows.Count - 1);
                }
                UniqueLiftMap.Remove(namelift);

                ThisBuildingData.MapLift.Remove(newKey);
                if (mapSetVerScroll != null) //keep in dictionary
                    mapSetVerScroll.ElementAt(ThisBuildingData.BuildingNumber).Value.MapLift = ThisBuildingData.MapLift; // number building,lift

            }
        }

        public int BuildingNumber { get; set; }
        public string BuildingName { get; set; }

        /// <summary>
        /// insert to datagridview
        /// </summary>
        /// <param name="number"></param>
        private void insertDataGridView(int number)
        {

            string string_ = "";
            string buildingname = "";
            buildingname = BuildingName;
            isDelete = false;
            // Building 0 gets names like Lift_3. Any other building gets its name inserted, for
            // example Lift_B_3 for a building named B.
            if (BuildingNumber != 0)
                string_ = BuildingName + "_";
            int value_ = number - ThisBuildingData.MapLift.Count;

            for (int i = 0; i < value_; i++)
            {
                int num = ThisBuildingData.MapLift.Count;
                string value = "";
                // Starts from the current count plus one and steps up until it finds a name not in
                // UniqueLiftMap, wrapping to 0 after 100. Example: with a count of 2 and Lift_3
                // taken elsewhere, the new lift gets Lift_4.
                do
                {
                    num = num + 1;
                    if (num > 100)
                        num = 0;
                    value = String.Format("Lift_{0}{1}", string_, num);
                } while (UniqueLiftMap.ContainsKey(value));
                // The key always uses the count plus one, regardless of the number in the name, so
                // the key number and the name number can differ.
                string key = String.Format("{0}#{1}", BuildingNumber, (ThisBuildingData.MapLift.Count + 1));
                // Values follow the column order: the name, base floor 1, an empty common floor,
                // card reader Disable, and the key in the hidden LiftID column.
                dgvBuildingData.Rows.Add(new object[] { value, "1", "", "Disable", key });
                UniqueLiftMap.Add(value, true);
                LiftIndividualModelInternal modelNew = new LiftIndividualModelInternal();
                modelNew.LiftName = value;
                modelNew.LiftID = key;
                // Removing first keeps Add from throwing when the key is already present.
                ThisBuildingData.MapLift.Remove(key);
                ThisBuildingData.MapLift.Add(key, modelNew);
                mapSetVerScroll.ElementAt(ThisBuildingData.BuildingNumber).Value.MapLift = ThisBuildingData.MapLift; // update value model
            }
        }

        /// <summary>
        /// cell validating event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvBuildingData_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Reset on every validation so the flag reflects only the latest cell.
            RightFormatBaseFloor = true;

            string errResult = GetCellValidationMessage(e.ColumnIndex, e.FormattedValue.ToString());
            if (!String.IsNullOrEmpty(errResult))
            {
                RightFormatBaseFloor = false;
                MessageBox.Show(errResult);
                // CancelEdit restores the cell's previous value, and e.Cancel keeps focus in the
                // cell until the input is valid.
                dgvBuildingData.CancelEdit();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Returns an empty string when the text is valid or the column has no rules (columns 3 and
        /// 4), and otherwise the message to show. For column 0 a valid new name also replaces
        /// currentLiftName in UniqueLiftMap, so calling this changes shared state.
        /// </summary>
        public string GetCellValidationMessage(int columnIndex, string str)
        {
            if (columnIndex == 1)
            {
                // Any return code not listed falls through and counts as valid.
                switch (CMFunction.ResidentFloorNumberValidation(str))
                {
                    case CMReturnCode.ValidationErrorCode.RC_SUCCESS:
                        break;
                    case CMReturnCode.ValidationErrorCode.RC_WRONG_INPUT:
                        return "Please insert number!";
                    case CMReturnCode.ValidationErrorCode.RC_OUT_OF_RANGE:
                        return "Range of value in [1..64]";
                }

            }
            else if (columnIndex == 2)
            {
                switch (CMFunction.CommonFloorNumberValidation(str))
                {
                    case CMReturnCode.ValidationErrorCode.RC_SUCCESS:
                        break;
                    case CMReturnCode.ValidationErrorCode.RC_WRONG_INPUT:
                        return "Please insert right input!";
                    case CMReturnCode.ValidationErrorCode.RC_WRONG_FORMAT:
                        return "wrong format";
                    case CMReturnCode.ValidationErrorCode.RC_OUT_OF_RANGE:
                        return "Range of value in [1..64]";
                    case CMReturnCode.ValidationErrorCode.RC_TOO_MANY_ELEMENTS:
                        return "number of elements not great than 5";
                }
            }
            else if (columnIndex == 0)
            {
                string data = str;
                string pattern = "[^\\x00-\\x7F]";
                bool blnEnglish = false;


                // If the text is empty, blnEnglish stays false, so an empty name is rejected as
                // out of ASCII.
                foreach (char word in data)
                {
                    blnEnglish = !Regex.IsMatch(word.ToString(), pattern);

                    if (!blnEnglish)
                    {
                        break;
                    }


                }

                if (blnEnglish)
                {
                    // The length is checked before trimming, so surrounding spaces count toward
                    // the limit of 10.
                    if (data.Length > 10)
                    {
                        return "Too long, Lift Name is limited to 10 digits.";
                    }

                    data = data.Trim();
                    // A name already in use is accepted only when it equals the name the cell had
                    // when it was entered.
                    if (UniqueLiftMap.ContainsKey(data))
                    {
                        if (currentLiftName != data)
                        {
                            return "Duplicate lift, please change to diferent name!";
                        }
                    }
                    else
                    {
                        // Swapping the old name for the new one frees the old name for other
                        // lifts.
                        UniqueLiftMap.Remove(currentLiftName);
                        currentLiftName = data;
                        UniqueLiftMap.Add(currentLiftName, true);
                    }
                }
                else
                {
                    return "Out of ASCII character!";
                }

            }
            return string.Empty;
        }

        #region event handle keyDown

        /// <summary>
        /// up,down to change position in datagridview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void dgvBuildingData_KeyDown(object sender, KeyEventArgs e)
        {
            // For Up, Enter and Down, the current position is stored in the static currentSelected
            // and currentColumn, and the selection is narrowed to the current cell alone.
            switch (e.KeyCode)
            {
                case Keys.Up:
                    currentSelected = dgvBuildingData.CurrentCell.RowIndex;
                    currentColumn = dgvBuildingData.CurrentCell.ColumnIndex;
                    dgvBuildingData.ClearSelection();
                    dgvBuildingData.CurrentCell = dgvBuildingData.Rows[currentSelected].Cells[currentColumn];

                    break;
                case Keys.Enter:
                case Keys.Down:

                    currentSelected = dgvBuildingData.CurrentCell.RowIndex;
                    currentColumn = dgvBuildingData.CurrentCell.ColumnIndex;
                    dgvBuildingData.ClearSelection();
                    dgvBuildingData.CurrentCell = dgvBuildingData.Rows[currentSelected].Cells[currentColumn];
                    break;

                case Keys.Right:

                    break;
                default:
                    break;
            }
            // Raised for every key, including keys with no case above.
            if (SelectedRowChange != null)
                SelectedRowChange(this, e);
        }

        #endregion
        public event EventHandler NumberOfLift_ValueChange;

        private void textBoxLiftSignalTime_Validating(object sender, CancelEventArgs e)
        {
            int result;
            // Example: "abc" fails to parse, "0" and "901" fail the range check, and "300" passes.
            // Cancelling keeps focus in the box.
            if (!Int32.TryParse(textBoxLiftSignalTime.Text, out result))
            {
                MessageBox.Show("Please insert number!");
                e.Cancel = true;
            }
            else
            {
                result = Convert.ToInt32(textBoxLiftSignalTime.Text);
                if (result > 900 || result < 1)
                {
                    MessageBox.Show("Range in [1..900]");
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// current cell name
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvBuildingData_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report index -1 and are ignored.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;
            // This records the text of whichever cell was entered, not only the name column. Name
            // validation compares against this value, trimmed as the names in UniqueLiftMap are.
            currentLiftName = Convert.ToString(dgvBuildingData.Rows[e.RowIndex].Cells[e.ColumnIndex].Value).Trim();

            // Static, so it records which building's control most recently had a cell entered.
            LastBuildingName = BuildingName;
            if (GridView_CellEnter != null)
                GridView_CellEnter(this, e);
        }

        /// <summary>
        /// Static, so all instances share them, and only the key handler writes them.
        /// </summary>
        public static int currentSelected = 0, currentColumn = 0;
        public static bool isScroll = false;
        public event EventHandler SelectedRowChange;
    }
}
