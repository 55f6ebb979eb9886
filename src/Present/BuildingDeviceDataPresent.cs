/*
 * Keeps device counts for the common area and for each building in step with the home settings
 * form's device grids. The constructor holds the caller's room lists and device models and, for a
 * new or imported setting, resets them to defaults before asking the form to redisplay. Two grid
 * handlers then write edited values straight into either one building's record or the shared
 * common record.
 */
using System.Collections.Generic;
using PCtool.Model;
using PCtool.View;

namespace PCtool.Present
{
    public class BuildingDeviceDataPresent
    {
        /// <summary>
        /// Common-area record shared with the caller; reset by InitBuildingDeviceSettingModel and
        /// edited by dgvCommonDeviceSetting_CellValueChanged.
        /// </summary>
        private BuildingDeviceSettingModel _CommonDeviceSettingModel;

        // Input data
        private readonly List<List<RoomSettingModel>> _lstRoomSettingModel;

        // Write results
        private readonly List<BuildingDeviceSettingModel> _lstBuildingDeviceSettingModel;

        private readonly HomeSettingForm _frmHomeSettingForm;

        public BuildingDeviceDataPresent(HomeSettingForm frmHomeSettingForm, List<List<RoomSettingModel>> lstRoomSettingModel, BuildingDeviceSettingModel CommonDeviceSettingModel, List<BuildingDeviceSettingModel> lstBuildingDeviceSettingModel)
        {
            // Any null argument leaves all fields unset and skips the display; every later method
            // then returns at its null check.
            if (lstRoomSettingModel == null || CommonDeviceSettingModel == null || lstBuildingDeviceSettingModel == null)
                return;

            this._frmHomeSettingForm = frmHomeSettingForm;

            this._lstRoomSettingModel = lstRoomSettingModel;
            this._CommonDeviceSettingModel = CommonDeviceSettingModel;
            this._lstBuildingDeviceSettingModel = lstBuildingDeviceSettingModel;

            if (this._frmHomeSettingForm.booNewOrImportBuildingDeviceSetting)
            {
                InitBuildingDeviceSettingModel();
            }

            this._frmHomeSettingForm.DisplaylstDeviceSettingdgvCommonBuildingData();
        }

        private void InitBuildingDeviceSettingModel()
        {
            if (_lstRoomSettingModel == null || _CommonDeviceSettingModel == null || _lstBuildingDeviceSettingModel == null)
                return;

            _CommonDeviceSettingModel.IntLobbyNumber = 1;
            _CommonDeviceSettingModel.IntCallCenterNumber = 0;
            _CommonDeviceSettingModel.IntIPCNumber = 0;
            _CommonDeviceSettingModel.BooNVRNumber = false;
            // The common name is stored exactly as written, trailing space included.
            _CommonDeviceSettingModel.StrBuildingName = "Common ";

            this._lstBuildingDeviceSettingModel.Clear();
            BuildingDeviceSettingModel buildingDeviceSettingModel;
            // Creates one device record per building in the room list, read by position. Each
            // building's room list needs at least one entry, since the name is taken from element
            // 0; an empty inner list throws.
            for (int i = 0; i < _lstRoomSettingModel.Count; i++)
            {
                // With more than one building, each building gets one lobby by default; a single
                // building gets zero, while the common record always starts at one.
                if (_lstRoomSettingModel.Count > 1)
                {
                    buildingDeviceSettingModel = new BuildingDeviceSettingModel
                    {
                        IntLobbyNumber = 1,
                        IntCallCenterNumber = 0,
                        IntIPCNumber = 0,
                        BooNVRNumber = false,
                        StrBuildingName = _lstRoomSettingModel[i][0].StrBuildingName
                    };
                }
                else
                {
                    buildingDeviceSettingModel = new BuildingDeviceSettingModel
                    {
                        IntLobbyNumber = 0,
                        IntCallCenterNumber = 0,
                        IntIPCNumber = 0,
                        BooNVRNumber = false,
                        StrBuildingName = _lstRoomSettingModel[i][0].StrBuildingName
                    };
                }

                this._lstBuildingDeviceSettingModel.Add(buildingDeviceSettingModel);
            }
        }

        public void dgvCommonBuildingData_CellValueChanged(int intBuilding, int intLobbyNumber, int intCallCenterNumber, int intIPCNumber, bool booNVRNumber)
        {
            if (_lstRoomSettingModel == null || _CommonDeviceSettingModel == null || _lstBuildingDeviceSettingModel == null)
                return;

            // intBuilding is 1-based; the record is changed in place, so the caller's list sees
            // the new values without reassignment. A value outside 1 to the list count throws.
            var buildingDeviceSettingModel = _lstBuildingDeviceSettingModel[intBuilding - 1];
            buildingDeviceSettingModel.IntLobbyNumber = intLobbyNumber;
            buildingDeviceSettingModel.IntCallCenterNumber = intCallCenterNumber;
            buildingDeviceSettingModel.IntIPCNumber = intIPCNumber;
            buildingDeviceSettingModel.BooNVRNumber = booNVRNumber;
        }

        public void dgvCommonDeviceSetting_CellValueChanged(int intLobbyNumber, int intCallCenterNumber, int intIPCNumber, bool booNVRNumber)
        {
            if (_lstRoomSettingModel == null || _CommonDeviceSettingModel == null || _lstBuildingDeviceSettingModel == null)
                return;

            // Only the common record changes here; per-building records are untouched.
            this._CommonDeviceSettingModel.IntLobbyNumber = intLobbyNumber;
            this._CommonDeviceSettingModel.IntCallCenterNumber = intCallCenterNumber;
            this._CommonDeviceSettingModel.IntIPCNumber = intIPCNumber;
            this._CommonDeviceSettingModel.BooNVRNumber = booNVRNumber;
        }
    }
}
