/*
 * Maintains the shared list of building records behind the home settings form's building grid. The
 * constructor keeps the caller's list and, for a new or imported setting, resets it to one unnamed
 * building before asking the form to redisplay. A change of building count rebuilds the list with
 * generated names, carrying floor and room counts over by position, and grid edits update records
 * found by their previous name.
 */
using System.Collections.Generic;
using PCtool.Model;
using PCtool.View;

namespace PCtool.Present
{
    public class BuildingDataPresent
    {
        private readonly HomeSettingForm _frmHomeSettingForm;

        private readonly List<BuildingSettingModel> _lstBuildingSettingModel;

        public BuildingDataPresent(HomeSettingForm frmHomeSettingForm, List<BuildingSettingModel> BuildingSettingModel)
        {
            if (BuildingSettingModel == null)
                return;

            this._frmHomeSettingForm = frmHomeSettingForm;

            this._lstBuildingSettingModel = BuildingSettingModel;

            if (this._frmHomeSettingForm.booNewOrImportBuildingSetting)
            {

                InitialBuildingFormData();
            }

            this._frmHomeSettingForm.DisplaydgvBuildingSetting();
        }

        public void InitialBuildingFormData()
        {
            if (_lstBuildingSettingModel == null)
                return;

            // The reset leaves exactly one building, number 1, with an empty name and zero floors
            // and rooms.
            this._lstBuildingSettingModel.Clear();
            var buildingSettingModel = new BuildingSettingModel
            {
                IntBuildingNumber = 1,
                StrBuildingName = string.Empty,
                IntNumberOfFloor = 0,
                IntNumberOfRoom = 0
            };

            this._lstBuildingSettingModel.Add(buildingSettingModel);
        }

        public void BuildingTextBox_TextChanged(int intBuildingTotal)
        {
            if (_lstBuildingSettingModel == null)
                return;
            // The list is rebuilt only for a new or imported setting or when it holds a single
            // building; otherwise the count is ignored and the grid is only redrawn.
            if (this._frmHomeSettingForm.booNewOrImportBuildingSetting || _lstBuildingSettingModel.Count == 1)
            {
                var intPreBuildingTotal = _lstBuildingSettingModel.Count;

                var tempBuildingSettingModel = new List<BuildingSettingModel>();
                // Old records are copied aside first because Clear empties the same shared list
                // they are read back from.
                tempBuildingSettingModel.AddRange(_lstBuildingSettingModel);

                this._lstBuildingSettingModel.Clear();
                // 65 is the character code of 'A', so generated names run A, B, C and so on.
                int intAFromSymbol = 65;
                for (int i = 0; i < intBuildingTotal; i++)
                {
                    char ch = (char)intAFromSymbol;

                    BuildingSettingModel buildingSettingModel = new BuildingSettingModel
                    {
                        IntBuildingNumber = i + 1,
                    };

                    // One building gets an empty name, two to six get letters A to F, and seven or
                    // more get numbers starting at "1". For example, a total of 3 after 2 gives A
                    // and B with their old floor and room counts and C with zeros.
                    if (intBuildingTotal == 1)
                    {
                        buildingSettingModel.StrBuildingName = string.Empty;
                    }
                    else if (intBuildingTotal <= 6)
                    {
                        buildingSettingModel.StrBuildingName = ch.ToString();
                    }
                    else
                    {
                        buildingSettingModel.StrBuildingName = (i + 1).ToString();
                    }

                    if (i < intPreBuildingTotal)
                    {
                        buildingSettingModel.IntNumberOfFloor = tempBuildingSettingModel[i].IntNumberOfFloor;
                        buildingSettingModel.IntNumberOfRoom = tempBuildingSettingModel[i].IntNumberOfRoom;
                    }
                    else
                    {
                        buildingSettingModel.IntNumberOfFloor = 0;
                        buildingSettingModel.IntNumberOfRoom = 0;
                    }

                    this._lstBuildingSettingModel.Add(buildingSettingModel);
                    intAFromSymbol++;
                    // Set inside the loop, so a total of zero or less empties the list without
                    // setting the flag.
                    this._frmHomeSettingForm.booNewOrImportBuildingSetting = true;
                }
            }
            this._frmHomeSettingForm.DisplaydgvBuildingSetting();
        }

        public void dgvBuildingSetting_CellValueChanged(string strPreBuildingName, string strBuildingName, int intNumberOfFloor, int intNumberOfRoom)
        {
            if (_lstBuildingSettingModel == null)
                return;

            // There is no break: every record with the previous name is updated, so buildings
            // sharing a name, such as several empty ones, all change together.
            for (int i = 0; i < _lstBuildingSettingModel.Count; i++)
            {
                if (_lstBuildingSettingModel[i].StrBuildingName == strPreBuildingName)
                {
                    this._lstBuildingSettingModel[i].StrBuildingName = strBuildingName;
                    this._lstBuildingSettingModel[i].IntNumberOfFloor = intNumberOfFloor;
                    this._lstBuildingSettingModel[i].IntNumberOfRoom = intNumberOfRoom;
                }
            }
        }
    }
}
