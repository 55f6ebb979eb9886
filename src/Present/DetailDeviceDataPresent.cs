/*
 * Keeps each room's detail settings in step with a building/floor/room device list and with
 * per-building alarm, ARM, call center, lobby/door and IPC lists. Each detail model is read as
 * five slots in ManagementSensorSettingModel, and a slot counts as enabled when its BooMonitor is
 * true. Each constructor stores the lists it is given and then, depending on flags on the calling
 * form or static flags on HomeSettingForm, StartApplicationForm and
 * AddDeleteDetailDeviceSettingForm, rebuilds, extends, renames, merges or re-points the detail
 * models in place, so the results are carried in the caller's own list objects. Every walk is
 * driven by the device list, reads detail models at the same [building][floor][room] indices, and
 * reads per-building lists by the building index alone. The two grid handlers at the end later
 * push single alarm or ARM edits into every enabled slot of one building, and
 * UpdateDataForMonitorDataAddDeletePresent clears the booCheckChangeValue flags it consumes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PCtool.Model;
using PCtool.View;

namespace PCtool.Present
{
    /// <summary>
    /// Holds no results of its own, only references to the caller's lists, so everything it
    /// computes is visible through those lists once a constructor returns.
    /// </summary>
    public class DetailDeviceDataPresent
    {
        /// <summary>
        /// Device list indexed [building][floor][room]; it is only read here, and its counts set
        /// how far every walk goes, so the detail list must have at least these indices.
        /// </summary>
        private readonly List<List<List<DeviceSettingModel>>> _lstDeviceSettingModel;
        /// <summary>
        /// Detail list with the same [building][floor][room] shape, shared with the caller; methods
        /// change it in place, and InitDataForSensorDataPresent even clears and refills it, which
        /// is how the results reach the forms.
        /// </summary>
        private readonly List<List<List<DetailDeviceSettingModel>>> _lstDetailDeviceSettingModel;
        /// <summary>
        /// Alarm and ARM lists per building (index = building); only the two sensor constructors
        /// set them, so they stay null when a monitor constructor was used.
        /// </summary>
        private List<List<AlarmSettingModel>> _lstAlarmSettingModel;
        private List<List<ARMSettingModel>> _lstARMSettingModel;
        /// <summary>
        /// Call center, lobby/door and IPC lists per building; only the two monitor constructors
        /// set them, and slots are either pointed at the entry for their building or filled from
        /// it.
        /// </summary>
        private List<List<CallCenterSettingModel>> _lstCallCenterSettingModel;
        private List<List<LobbyDoorSettingModel>> _lstLobbyDoorSettingModel;
        /// <summary>
        /// Each constructor sets one of the two form references and leaves the other null.
        /// </summary>
        private readonly HomeSettingForm _frmHomeSettingForm;
        private readonly DetailDeviceSettingForm _frmDetailDeviceSettingForm;
        /// <summary>
        /// Work lists for UpdateDataForMonitorDataAddDeletePresent, which makes a new instance for
        /// every slot; a slot keeps the instance that was last assigned to it.
        /// </summary>
        private List<CallCenterSettingModel> lstCallCenterSettingModelTemp = new List<CallCenterSettingModel>();
        private List<LobbyDoorSettingModel> lstLobbyDoorSettingModelTemp = new List<LobbyDoorSettingModel>();
        private List<List<IPCSettingModel>> _lstIPCSettingModel;
        private List<IPCSettingModel> lstIPCSettingModelTemp = new List<IPCSettingModel>();
        #region Public method

        /// <summary>
        /// Sensor setup from the home form: a new or imported sensor setting either builds the
        /// detail list afresh or extends it, and without that flag booNameDeviceSetting makes it
        /// copy room names only.
        /// </summary>
        public DetailDeviceDataPresent(HomeSettingForm frmHomeSettingForm,
            List<List<List<DeviceSettingModel>>> lstDeviceSettingModel,
            List<List<AlarmSettingModel>> lstAlarmSettingModel,
            List<List<ARMSettingModel>> lstARMSettingModel,
            List<List<List<DetailDeviceSettingModel>>> lstDetailDeviceSettingModel)
        {
            // The lists are kept by reference and not copied, so every change below lands in the
            // caller's objects.
            _frmHomeSettingForm = frmHomeSettingForm;
            _lstDeviceSettingModel = lstDeviceSettingModel;
            _lstAlarmSettingModel = lstAlarmSettingModel;
            _lstARMSettingModel = lstARMSettingModel;
            _lstDetailDeviceSettingModel = lstDetailDeviceSettingModel;

            if (_frmHomeSettingForm.booNewOrImportDetailDeviceSensorSetting)
            {
                // An empty detail list has nothing worth keeping, so it is built from scratch.
                if (_lstDetailDeviceSettingModel.Count == 0)
                {
                    InitDataForSensorDataPresent();
                }
                else if (AddDeleteDetailDeviceSettingForm._booGoToResetting == false && StartApplicationForm.booAddNewDevice == false && HomeSettingForm.booReSettingSensor == false)
                {
                    // Reached when no add or resetting flag is set: the import replaces
                    // everything, and existing slot settings are discarded.
                    InitDataForSensorDataPresent();
                }
                else
                {
                    // After an added device or during a resetting, existing slots are kept and
                    // only slots that are still off are filled in.
                    UpdateDataForAdditionalSensorDataPresent();
                }

                // Clearing the flag makes the rebuild run once per import; later constructions
                // with this form go to the name branch instead.
                _frmHomeSettingForm.booNewOrImportDetailDeviceSensorSetting = false;
            }
            else if (_frmHomeSettingForm.booNameDeviceSetting)
            {
                // Only room names change, and the detail list must already have an entry at every
                // device index.
                UpdateNameForDetailDeviceSettingModel();
            }
        }

        /// <summary>
        /// Monitor setup from the home form. The order of the steps matters, because the methods
        /// run one after the other on the same slots, and a later step can overwrite what an
        /// earlier one wrote.
        /// </summary>
        public DetailDeviceDataPresent(HomeSettingForm frmHomeSettingForm,
            List<List<List<DeviceSettingModel>>> lstDeviceSettingModel,
            List<List<CallCenterSettingModel>> lstCallCenterSettingModel,
            List<List<LobbyDoorSettingModel>> lstLobbyDoorSettingModel,
            List<List<IPCSettingModel>> lstIPCSettingModel,
            List<List<List<DetailDeviceSettingModel>>> lstDetailDeviceSettingModel)
        {
            _frmHomeSettingForm = frmHomeSettingForm;
            _lstDeviceSettingModel = lstDeviceSettingModel;
            _lstCallCenterSettingModel = lstCallCenterSettingModel;
            _lstLobbyDoorSettingModel = lstLobbyDoorSettingModel;
            _lstIPCSettingModel = lstIPCSettingModel;
            _lstDetailDeviceSettingModel = lstDetailDeviceSettingModel;

            // After an added device, outside an import, each enabled slot's lists are first merged
            // from the Pre lists and from the added equipment.
            if (StartApplicationForm.booAddNewDevice && _frmHomeSettingForm.booNewOrImportDetailDeviceMonitorSetting == false)
            {
                UpdateDataForMonitorDataAddDeletePresent();
            }

            // An import points the enabled slots at the freshly read building lists and clears the
            // flag, so the import is acted on once.
            if (_frmHomeSettingForm.booNewOrImportDetailDeviceMonitorSetting)
            {
                UpdateDataForMonitorDataPresent();
                _frmHomeSettingForm.booNewOrImportDetailDeviceMonitorSetting = false;
            }
            else
            {
                // booReSettingMonitor takes priority over the other flags. When a device was added
                // and no import or resetting is pending, the merge above runs and the else-if
                // below then also calls UpdateDataForMonitorDataPresent, which points every
                // enabled slot at the building lists again.
                if (HomeSettingForm.booReSettingMonitor)
                {
                    // Renames entries in place by position and restores the per-slot choices from
                    // HomeSettingForm._lstDetailDeviceSettingModelPre.
                    ReSettingDataForMonitorDataPresent();
                }
                else if (StartApplicationForm.booAddNewDevice || _frmHomeSettingForm.booNewOrImportCallCenterSetting || _frmHomeSettingForm.booNewOrImportLobbyDoorSetting || _frmHomeSettingForm.booNewOrImportIPCSetting)
                {
                    // The building lists replace the monitors' own lists only when they were made
                    // again or took added devices; lists read from the individual CSVs are kept.
                    UpdateDataForMonitorDataPresent();
                }
            }
        }

        /// <summary>
        /// Monitor setup from the detail form. An import re-points the enabled slots at the
        /// building lists; otherwise only the order of each slot's lobby/door list is brought in
        /// line with the building list.
        /// </summary>
        public DetailDeviceDataPresent(DetailDeviceSettingForm frmDetailDeviceSettingForm,
            List<List<List<DeviceSettingModel>>> lstDeviceSettingModel,
            List<List<CallCenterSettingModel>> lstCallCenterSettingModel,
            List<List<LobbyDoorSettingModel>> lstLobbyDoorSettingModel,
            List<List<IPCSettingModel>> lstIPCSettingModel,
             List<List<List<DetailDeviceSettingModel>>> lstDetailDeviceSettingModel)
        {
            _frmDetailDeviceSettingForm = frmDetailDeviceSettingForm;
            _lstDeviceSettingModel = lstDeviceSettingModel;
            _lstCallCenterSettingModel = lstCallCenterSettingModel;
            _lstLobbyDoorSettingModel = lstLobbyDoorSettingModel;
            _lstIPCSettingModel = lstIPCSettingModel;
            _lstDetailDeviceSettingModel = lstDetailDeviceSettingModel;
            if (frmDetailDeviceSettingForm.booNewOrImportDetailDeviceMonitorSetting)
            {
                UpdateDataForMonitorDataPresent();
            }
            else
            {
                UpdateDataForLobbyDoorOfMonitor();
            }
        }

        /// <summary>
        /// Returns list1 reordered to follow list2, matching entries by StrLobbyDoor. FindIndex
        /// gives -1 for an entry that is missing from list2, so such entries come first, and
        /// because OrderBy is stable, ties keep their order. For example, list1 [B, X, A] with
        /// list2 [A, B] gives the keys 1, -1, 0 and the result [X, A, B]. If either list is null,
        /// list1 itself is returned; otherwise a new list holding the same entry objects is
        /// returned.
        /// </summary>
        public List<LobbyDoorSettingModel> SortListLobbyDoor(List<LobbyDoorSettingModel> list1, List<LobbyDoorSettingModel> list2)
        {
            List<LobbyDoorSettingModel> sortList;
            if (list1 != null && list2 != null)
            {
                sortList = list1.OrderBy(d => list2.FindIndex(a => a.StrLobbyDoor.Equals(d.StrLobbyDoor))).ToList();
                return sortList;
            }
            else
            {
                return list1;
            }
        }
        /// <summary>
        /// Walks every device and all five slots, enabled or not, and gives each slot a copy of its
        /// lobby/door list sorted into the building list's order. The detail list must match the
        /// device list's shape, and _lstLobbyDoorSettingModel needs an entry per building, because
        /// neither is bounds-checked.
        /// </summary>
        public void UpdateDataForLobbyDoorOfMonitor()
        {
            for (int i = 0; i < _lstDeviceSettingModel.Count; i++)
            {
                for (int j = 0; j < _lstDeviceSettingModel[i].Count; j++)
                {
                    for (int k = 0; k < _lstDeviceSettingModel[i][j].Count; k++)
                    {
                        for (int l = 0; l < 5; l++)
                        {
                            // An empty detail list means no setup exists yet, so nothing is
                            // sorted, although the loops still run through every device.
                            if (_lstDetailDeviceSettingModel.Count > 0)
                            {
                                // Only the slot's list reference changes; the entries inside the
                                // sorted list are the same objects as before.
                                _lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel[l].lstLobbyDoorSettingModel = SortListLobbyDoor(_lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel[l].lstLobbyDoorSettingModel, _lstLobbyDoorSettingModel[i]);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Sensor setup from the detail form: only an import changes anything, and then only the
        /// alarm and ARM lists of enabled slots are re-pointed, while room data and slot states
        /// stay as they are.
        /// </summary>
        public DetailDeviceDataPresent(DetailDeviceSettingForm frmDetailDeviceSettingForm,
            List<List<List<DeviceSettingModel>>> lstDeviceSettingModel,
            List<List<AlarmSettingModel>> lstAlarmSettingModel,
            List<List<ARMSettingModel>> lstARMSettingModel,
            List<List<List<DetailDeviceSettingModel>>> lstDetailDeviceSettingModel)
        {
            _frmDetailDeviceSettingForm = frmDetailDeviceSettingForm;
            _lstDeviceSettingModel = lstDeviceSettingModel;
            _lstAlarmSettingModel = lstAlarmSettingModel;
            _lstARMSettingModel = lstARMSettingModel;
            _lstDetailDeviceSettingModel = lstDetailDeviceSettingModel;
            if (frmDetailDeviceSettingForm.booNewOrImportDetailDeviceSensorSetting)
            {
                UpdateDataForSensorDataPresent();
            }
        }
        #endregion

        #region Private method

        /// <summary>
        /// Copies each device's room name into the matching detail model and changes nothing else;
        /// the detail list needs an entry at every device index.
        /// </summary>
        private void UpdateNameForDetailDeviceSettingModel()
        {
            for (int i = 0; i < _lstDeviceSettingModel.Count; i++)
            {
                for (int j = 0; j < _lstDeviceSettingModel[i].Count; j++)
                {
                    for (int k = 0; k < _lstDeviceSettingModel[i][j].Count; k++)
                    {
                        _lstDetailDeviceSettingModel[i][j][k].StrRoomName = _lstDeviceSettingModel[i][j][k].StrRoomName;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the detail list from the device list, one new detail model per device. The list
        /// object is cleared and refilled rather than replaced, so the caller's reference sees the
        /// new content. The room and its slots start with empty MAC addresses.
        /// </summary>
        public void InitDataForSensorDataPresent()
        {
            _lstDetailDeviceSettingModel.Clear();
            for (int i = 0; i < _lstDeviceSettingModel.Count; i++)
            {
                _lstDetailDeviceSettingModel.Add(new List<List<DetailDeviceSettingModel>>());
                for (int j = 0; j < _lstDeviceSettingModel[i].Count; j++)
                {
                    _lstDetailDeviceSettingModel[i].Add(new List<DetailDeviceSettingModel>());
                    for (int k = 0; k < _lstDeviceSettingModel[i][j].Count; k++)
                    {
                        var model = _lstDeviceSettingModel[i][j][k];
                        var detailDeviceSettingModel = new DetailDeviceSettingModel
                        {
                            IntBuildingNumber = model.IntBuildingNumber,
                            StrBuildingName = model.StrBuildingName,
                            IntFloorNumber = model.IntFloorNumber,
                            IntRoomNo = model.IntRoomNo,
                            StrRoomName = model.StrRoomName,
                        };
                        // Slots are set up only when both building lists exist; otherwise the five
                        // slots keep whatever a new DetailDeviceSettingModel gives them. Both
                        // lists are indexed by building, so each needs an entry for every building
                        // that has devices.
                        if (_lstAlarmSettingModel.Count > 0 && _lstARMSettingModel.Count > 0)
                        {
                            // Slot indices run 0 to 4, so ManagementSensorSettingModel must hold
                            // at least five entries.
                            for (int l = 0; l < 5; l++)
                            {
                                // A slot is enabled when IntMonitor is greater than its index:
                                // IntMonitor 3 turns on slots 0, 1 and 2 and leaves 3 and 4 off.
                                detailDeviceSettingModel.ManagementSensorSettingModel[l].BooMonitor = model.IntMonitor > l;
                                // Every slot in building i, disabled ones included, gets a
                                // reference to the same alarm and ARM list objects, so a change
                                // made through one of them shows in all.
                                detailDeviceSettingModel.ManagementSensorSettingModel[l].lstAlarmSettingModel = _lstAlarmSettingModel[i];
                                detailDeviceSettingModel.ManagementSensorSettingModel[l].lstARMSettingModel = _lstARMSettingModel[i];
                                detailDeviceSettingModel.ManagementSensorSettingModel[l].StrMacAddress = string.Empty;
                            }
                        }

                        // Only IntDoor 1 counts as a door; any other value, 0 or 2 alike, gives
                        // false.
                        detailDeviceSettingModel.BooDoor = model.IntDoor == 1;
                        detailDeviceSettingModel.StrMacAddress = string.Empty;

                        _lstDetailDeviceSettingModel[i][j].Add(detailDeviceSettingModel);
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the location fields and door flag, and enables new slots without discarding
        /// existing ones. The detail list is indexed at every device index without checks, so
        /// entries for added devices must already be there.
        /// </summary>
        public void UpdateDataForAdditionalSensorDataPresent()
        {
            for (int i = 0; i < _lstDeviceSettingModel.Count; i++)
            {
                for (int j = 0; j < _lstDeviceSettingModel[i].Count; j++)
                {
                    for (int k = 0; k < _lstDeviceSettingModel[i][j].Count; k++)
                    {
                        var model = _lstDeviceSettingModel[i][j][k];
                        _lstDetailDeviceSettingModel[i][j][k].IntBuildingNumber = model.IntBuildingNumber;
                        _lstDetailDeviceSettingModel[i][j][k].StrBuildingName = model.StrBuildingName;
                        _lstDetailDeviceSettingModel[i][j][k].IntFloorNumber = model.IntFloorNumber;
                        _lstDetailDeviceSettingModel[i][j][k].IntRoomNo = model.IntRoomNo;
                        _lstDetailDeviceSettingModel[i][j][k].StrRoomName = model.StrRoomName;
                        if (_lstAlarmSettingModel.Count > 0 && _lstARMSettingModel.Count > 0)
                        {
                            for (int l = 0; l < 5; l++)
                            {
                                // Slots that are already enabled keep their lists and MAC address,
                                // and only disabled ones are recomputed. Raising IntMonitor from 2
                                // to 4 therefore turns on slots 2 and 3, while lowering it leaves
                                // the enabled slots on.
                                if (_lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel[l].BooMonitor == false)
                                {
                                    _lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel[l].BooMonitor = model.IntMonitor > l;
                                    _lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel[l].lstAlarmSettingModel = _lstAlarmSettingModel[i];
                                    _lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel[l].lstARMSettingModel = _lstARMSettingModel[i];
                                    _lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel[l].StrMacAddress = string.Empty;
                                }
                            }
                        }
                        // The door flag always follows the device list, unlike the slots.
                        _lstDetailDeviceSettingModel[i][j][k].BooDoor = model.IntDoor == 1;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the call center, lobby/door and IPC lists of each slot after devices or equipment
        /// were added or deleted. It picks a source, copies each enabled slot's lists from it,
        /// merges in the equipment from lstAddCommonEquipmentSettingModelPre and
        /// lstAddEquipmentSettingModelPre, applies the booCheckChangeValue flags and then clears
        /// them.
        /// </summary>
        public void UpdateDataForMonitorDataAddDeletePresent()
        {
            List<List<List<DetailDeviceSettingModel>>> lstDetailDeviceSettingModelPre = new List<List<List<DetailDeviceSettingModel>>>();
            // Without an added device, HomeSettingForm._lstDetailDeviceSettingModelPre is used
            // directly as the source.
            if (StartApplicationForm.booAddNewDevice == false)
            {
                lstDetailDeviceSettingModelPre = HomeSettingForm._lstDetailDeviceSettingModelPre;
            }
            else
            {
                // With an added device, slots that are enabled in the current detail list are
                // first pointed at the Pre lists' call center, lobby/door and IPC lists, for every
                // index the Pre list has, and the current detail list then serves as the source.
                // Every index in the Pre list must also exist in the current list.
                for (int i = 0; i < HomeSettingForm._lstDetailDeviceSettingModelPre.Count; i++)
                {
                    for (int j = 0; j < HomeSettingForm._lstDetailDeviceSettingModelPre[i].Count; j++)
                    {
                        for (int k = 0; k < HomeSettingForm._lstDetailDeviceSettingModelPre[i][j].Count; k++)
                        {
                            for (int l = 0; l < 5; l++)
                            {
                                if (_lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel[l].BooMonitor)
                                {
                                    _lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel[l].lstCallCenterSettingModel = HomeSettingForm._lstDetailDeviceSettingModelPre[i][j][k].ManagementSensorSettingModel[l].lstCallCenterSettingModel;
                                    _lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel[l].lstLobbyDoorSettingModel = HomeSettingForm._lstDetailDeviceSettingModelPre[i][j][k].ManagementSensorSettingModel[l].lstLobbyDoorSettingModel;
                                    _lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel[l].lstIPCSettingModel = HomeSettingForm._lstDetailDeviceSettingModelPre[i][j][k].ManagementSensorSettingModel[l].lstIPCSettingModel;
                                }
                            }
                        }
                    }
                }
                // From here on, source and target are the same list, so each slot's new lists are
                // built from its own current lists before they are replaced.
                lstDetailDeviceSettingModelPre = _lstDetailDeviceSettingModel;
            }

            // A null source or device list leaves the slots untouched and the booCheckChangeValue
            // flags still set.
            if (lstDetailDeviceSettingModelPre == null || _lstDeviceSettingModel == null)
            {
                return;
            }

            lstCallCenterSettingModelTemp.Clear();
            lstLobbyDoorSettingModelTemp.Clear();
            lstIPCSettingModelTemp.Clear();

            for (int i = 0; i < _lstDeviceSettingModel.Count; i++)
            {
                for (int j = 0; j < _lstDeviceSettingModel[i].Count; j++)
                {
                    for (int k = 0; k < _lstDeviceSettingModel[i][j].Count; k++)
                    {
                        for (int l = 0; l < 5; l++)
                        {
                            // Each slot gets fresh list instances, so after this pass no two slots
                            // share a list; whatever the fields held before this line never
                            // reaches a slot.
                            lstCallCenterSettingModelTemp = new List<CallCenterSettingModel>();
                            lstLobbyDoorSettingModelTemp = new List<LobbyDoorSettingModel>();
                            lstIPCSettingModelTemp = new List<IPCSettingModel>();

                            // Only slots that exist and are enabled in the source are rebuilt;
                            // skipped slots keep their current lists. Floors, rooms and slots are
                            // bounds-checked, but the building index is not, so the source needs
                            // an entry for every building.
                            if (lstDetailDeviceSettingModelPre[i].Count > j && lstDetailDeviceSettingModelPre[i][j].Count > k && lstDetailDeviceSettingModelPre[i][j][k].ManagementSensorSettingModel.Count > l && lstDetailDeviceSettingModelPre[i][j][k].ManagementSensorSettingModel[l].BooMonitor)
                            {
                                // Source entries are copied into new objects field by field, so
                                // later edits to the slot's list leave the source entries alone. A
                                // null source list falls back to the building's entries, which are
                                // added as the same objects.
                                if (lstDetailDeviceSettingModelPre[i][j][k].ManagementSensorSettingModel[l].lstCallCenterSettingModel != null)
                                {
                                    for (int m = 0; m < lstDetailDeviceSettingModelPre[i][j][k].ManagementSensorSettingModel[l].lstCallCenterSettingModel.Count; m++)
                                    {
                                        var temp = new CallCenterSettingModel
                                        {
                                            StrCall = lstDetailDeviceSettingModelPre[i][j][k].ManagementSensorSettingModel[l].lstCallCenterSettingModel[m].StrCall,
                                            BooRoomMonitorMain = lstDetailDeviceSettingModelPre[i][j][k].ManagementSensorSettingModel[l].lstCallCenterSettingModel[m].BooRoomMonitorMain,
                                            StrIPCConnect = lstDetailDeviceSettingModelPre[i][j][k].ManagementSensorSettingModel[l].lstCallCenterSettingModel[m].StrIPCConnect,
                                        };
                                        lstCallCenterSettingModelTemp.Add(temp);
                                    }
                                }
                                else
                                {
                                    for (int m = 0; m < _lstCallCenterSettingModel[i].Count; m++)
                                    {
                                        lstCallCenterSettingModelTemp.Add(_lstCallCenterSettingModel[i][m]);
                                    }
                                }

                                // Lobby/door copies keep the source's main flag and MAC address,
                                // and the fallback again shares the building's entry objects.
                                if (lstDetailDeviceSettingModelPre[i][j][k].ManagementSensorSettingModel[l].lstLobbyDoorSettingModel != null)
                                {
                                    for (int m = 0; m < lstDetailDeviceSettingModelPre[i][j][k].ManagementSensorSettingModel[l].lstLobbyDoorSettingModel.Count; m++)
                                    {
                                        var temp = new LobbyDoorSettingModel
                                        {
                                            StrLobbyDoor = lstDetailDeviceSettingModelPre[i][j][k].ManagementSensorSettingModel[l].lstLobbyDoorSettingModel[m].StrLobbyDoor,
                                            BooRoomMonitorMain = lstDetailDeviceSettingModelPre[i][j][k].ManagementSensorSettingModel[l].lstLobbyDoorSettingModel[m].BooRoomMonitorMain,
                                            StrMacAddress = lstDetailDeviceSettingModelPre[i][j][k].ManagementSensorSettingModel[l].lstLobbyDoorSettingModel[m].StrMacAddress,
                                        };
                                        lstLobbyDoorSettingModelTemp.Add(temp);
                                    }
                                }
                                else
                                {
                                    for (int m = 0; m < _lstLobbyDoorSettingModel[i].Count; m++)
                                    {
                                        lstLobbyDoorSettingModelTemp.Add(_lstLobbyDoorSettingModel[i][m]);
                                    }
                                }
                                // IPC copies carry stream and type along with the main flag.
                                if (lstDetailDeviceSettingModelPre[i][j][k].ManagementSensorSettingModel[l].lstIPCSettingModel != null)
                                {
                                    for (int m = 0; m < lstDetailDeviceSettingModelPre[i][j][k].ManagementSensorSettingModel[l].lstIPCSettingModel.Count; m++)
                                    {
                                        var temp = new IPCSettingModel
                                        {
                                            StrIPC = lstDetailDeviceSettingModelPre[i][j][k].ManagementSensorSettingModel[l].lstIPCSettingModel[m].StrIPC,
                                            BooRoomMonitorMain = lstDetailDeviceSettingModelPre[i][j][k].ManagementSensorSettingModel[l].lstIPCSettingModel[m].BooRoomMonitorMain,
                                            IntStream = lstDetailDeviceSettingModelPre[i][j][k].ManagementSensorSettingModel[l].lstIPCSettingModel[m].IntStream,
                                            StrType = lstDetailDeviceSettingModelPre[i][j][k].ManagementSensorSettingModel[l].lstIPCSettingModel[m].StrType,
                                        };
                                        lstIPCSettingModelTemp.Add(temp);
                                    }
                                }
                                else
                                {
                                    for (int m = 0; m < _lstIPCSettingModel[i].Count; m++)
                                    {
                                        lstIPCSettingModelTemp.Add(_lstIPCSettingModel[i][m]);
                                    }
                                }
                                // These entries are merged into every enabled slot, whatever its
                                // building. A name is StrTerminal followed directly by StrName, so
                                // terminal "01" and name "Lobby" give "01Lobby".
                                if (HomeSettingForm.lstAddCommonEquipmentSettingModelPre != null && HomeSettingForm.lstAddCommonEquipmentSettingModelPre.Count > 0)
                                {
                                    for (int m = 0; m < HomeSettingForm.lstAddCommonEquipmentSettingModelPre.Count; m++)
                                    {
                                        // Equipment is sorted by its exact StrEquipmentName:
                                        // "Lobby Station" and "Door Station" both go to the
                                        // lobby/door list, and any other name is ignored.
                                        if (HomeSettingForm.lstAddCommonEquipmentSettingModelPre[m].StrEquipmentName.Equals("Call Center"))
                                        {
                                            var model = new CallCenterSettingModel
                                            {
                                                StrCall = HomeSettingForm.lstAddCommonEquipmentSettingModelPre[m].StrTerminal + HomeSettingForm.lstAddCommonEquipmentSettingModelPre[m].StrName,
                                                BooRoomMonitorMain = false,
                                                StrIPCConnect = string.Empty,
                                            };

                                            // A name that is already in the list is replaced in
                                            // place by the fresh entry, which keeps its position
                                            // but resets its main flag and IPC connection; a new
                                            // name is appended. Only the first match is replaced.
                                            bool isExit = false;
                                            for (int y = 0; y < lstCallCenterSettingModelTemp.Count; y++)
                                            {
                                                if (lstCallCenterSettingModelTemp[y].StrCall.Equals(model.StrCall))
                                                {
                                                    isExit = true;
                                                    lstCallCenterSettingModelTemp[y] = model;
                                                    break;
                                                }
                                            }
                                            if (!isExit)
                                            {
                                                lstCallCenterSettingModelTemp.Add(model);
                                            }
                                        }

                                        if (HomeSettingForm.lstAddCommonEquipmentSettingModelPre[m].StrEquipmentName.Equals("Lobby Station") || HomeSettingForm.lstAddCommonEquipmentSettingModelPre[m].StrEquipmentName.Equals("Door Station"))
                                        {
                                            var model = new LobbyDoorSettingModel
                                            {
                                                StrLobbyDoor = HomeSettingForm.lstAddCommonEquipmentSettingModelPre[m].StrTerminal + HomeSettingForm.lstAddCommonEquipmentSettingModelPre[m].StrName,
                                                BooRoomMonitorMain = false,
                                                StrMacAddress = string.Empty,
                                            };
                                            bool isExit = false;
                                            for (int y = 0; y < lstLobbyDoorSettingModelTemp.Count; y++)
                                            {
                                                if (lstLobbyDoorSettingModelTemp[y].StrLobbyDoor.Equals(model.StrLobbyDoor))
                                                {
                                                    isExit = true;
                                                    lstLobbyDoorSettingModelTemp[y] = model;
                                                    break;
                                                }
                                            }
                                            if (!isExit)
                                            {
                                                lstLobbyDoorSettingModelTemp.Add(model);
                                            }
                                        }
                                        if (HomeSettingForm.lstAddCommonEquipmentSettingModelPre[m].StrEquipmentName.Equals("IP Camera"))
                                        {
                                            // An added camera starts with stream 1, type "Main"
                                            // and the main flag off.
                                            var model = new IPCSettingModel
                                            {
                                                StrIPC = HomeSettingForm.lstAddCommonEquipmentSettingModelPre[m].StrTerminal + HomeSettingForm.lstAddCommonEquipmentSettingModelPre[m].StrName,
                                                BooRoomMonitorMain = false,
                                                IntStream = 1,
                                                StrType = "Main",
                                            };
                                            bool isExit = false;
                                            for (int y = 0; y < lstIPCSettingModelTemp.Count; y++)
                                            {
                                                if (lstIPCSettingModelTemp[y].StrIPC.Equals(model.StrIPC))
                                                {
                                                    isExit = true;
                                                    lstIPCSettingModelTemp[y] = model;
                                                    break;
                                                }
                                            }
                                            if (!isExit)
                                            {
                                                lstIPCSettingModelTemp.Add(model);
                                            }
                                        }
                                    }
                                }
                                // Per-building equipment is read from entry i, so once this list
                                // is non-empty it needs an entry for every building. It is merged
                                // after the common equipment, so when a name appears in both, the
                                // per-building entry is the one left in the list.
                                if (HomeSettingForm.lstAddEquipmentSettingModelPre != null && HomeSettingForm.lstAddEquipmentSettingModelPre.Count > 0)
                                {
                                    for (int m = 0; m < HomeSettingForm.lstAddEquipmentSettingModelPre[i].Count; m++)
                                    {
                                        if (HomeSettingForm.lstAddEquipmentSettingModelPre[i][m].StrEquipmentName.Equals("Call Center"))
                                        {
                                            var model = new CallCenterSettingModel
                                            {
                                                StrCall = HomeSettingForm.lstAddEquipmentSettingModelPre[i][m].StrTerminal + HomeSettingForm.lstAddEquipmentSettingModelPre[i][m].StrName,
                                                BooRoomMonitorMain = false,
                                                StrIPCConnect = string.Empty,
                                            };

                                            bool isExit = false;
                                            for (int y = 0; y < lstCallCenterSettingModelTemp.Count; y++)
                                            {
                                                if (lstCallCenterSettingModelTemp[y].StrCall.Equals(model.StrCall))
                                                {
                                                    isExit = true;
                                                    lstCallCenterSettingModelTemp[y] = model;
                                                    break;
                                                }
                                            }
                                            if (isExit == false)
                                            {
                                                lstCallCenterSettingModelTemp.Add(model);
                                            }
                                        }

                                        if (HomeSettingForm.lstAddEquipmentSettingModelPre[i][m].StrEquipmentName.Equals("Lobby Station") || HomeSettingForm.lstAddEquipmentSettingModelPre[i][m].StrEquipmentName.Equals("Door Station"))
                                        {
                                            var model = new LobbyDoorSettingModel
                                            {
                                                StrLobbyDoor = HomeSettingForm.lstAddEquipmentSettingModelPre[i][m].StrTerminal + HomeSettingForm.lstAddEquipmentSettingModelPre[i][m].StrName,
                                                BooRoomMonitorMain = false,
                                                StrMacAddress = string.Empty,
                                            };
                                            bool isExit = false;
                                            for (int y = 0; y < lstLobbyDoorSettingModelTemp.Count; y++)
                                            {
                                                if (lstLobbyDoorSettingModelTemp[y].StrLobbyDoor.Equals(model.StrLobbyDoor))
                                                {
                                                    isExit = true;
                                                    lstLobbyDoorSettingModelTemp[y] = model;
                                                    break;
                                                }
                                            }
                                            if (isExit == false)
                                            {
                                                lstLobbyDoorSettingModelTemp.Add(model);
                                            }
                                        }
                                        if (HomeSettingForm.lstAddEquipmentSettingModelPre[i][m].StrEquipmentName.Equals("IP Camera"))
                                        {
                                            var model = new IPCSettingModel
                                            {
                                                StrIPC = HomeSettingForm.lstAddEquipmentSettingModelPre[i][m].StrTerminal + HomeSettingForm.lstAddEquipmentSettingModelPre[i][m].StrName,
                                                BooRoomMonitorMain = false,
                                                IntStream = 1,
                                                StrType = "Main",
                                            };
                                            bool isExit = false;
                                            for (int y = 0; y < lstIPCSettingModelTemp.Count; y++)
                                            {
                                                if (lstIPCSettingModelTemp[y].StrIPC.Equals(model.StrIPC))
                                                {
                                                    isExit = true;
                                                    lstIPCSettingModelTemp[y] = model;
                                                    break;
                                                }
                                            }
                                            if (isExit == false)
                                            {
                                                lstIPCSettingModelTemp.Add(model);
                                            }
                                        }
                                    }
                                }
                                // The merged lists are assigned first. A set flag then replaces
                                // the matching kind with a reference to the building list, which
                                // drops both the copied entries and the merge for that kind.
                                _lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel[l].lstLobbyDoorSettingModel = lstLobbyDoorSettingModelTemp;
                                _lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel[l].lstCallCenterSettingModel = lstCallCenterSettingModelTemp;
                                _lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel[l].lstIPCSettingModel = lstIPCSettingModelTemp;
                                if (HomeSettingForm.boolCheckChangeValueLobbyDoor)
                                {
                                    _lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel[l].lstLobbyDoorSettingModel = _lstLobbyDoorSettingModel[i];
                                }
                                if (HomeSettingForm.booCheckChangeValueCallCenter)
                                {
                                    _lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel[l].lstCallCenterSettingModel = _lstCallCenterSettingModel[i];
                                }
                                if (HomeSettingForm.booCheckChangeValueIPC)
                                {
                                    _lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel[l].lstIPCSettingModel = _lstIPCSettingModel[i];
                                }
                            }
                        }
                    }
                }
            }
            // The flags are cleared once, after every building, so a flag that was set before this
            // call affects every enabled slot in this pass and is not seen again unless it is set
            // anew.
            HomeSettingForm.boolCheckChangeValueLobbyDoor = false;
            HomeSettingForm.booCheckChangeValueCallCenter = false;
            HomeSettingForm.booCheckChangeValueIPC = false;
        }
        
        /// <summary>
        /// Points the alarm and ARM lists of each enabled slot at its building's lists, leaving
        /// slot states and other data alone. Nothing happens unless both building lists are
        /// non-empty.
        /// </summary>
        public void UpdateDataForSensorDataPresent()
        {
            if (_lstAlarmSettingModel.Count > 0 && _lstARMSettingModel.Count > 0)
            {
                for (int i = 0; i < _lstDeviceSettingModel.Count; i++)
                {
                    for (int j = 0; j < _lstDeviceSettingModel[i].Count; j++)
                    {
                        for (int k = 0; k < _lstDeviceSettingModel[i][j].Count; k++)
                        {
                            var model = _lstDeviceSettingModel[i][j][k];
                            for (int l = 0; l < 5; l++)
                            {
                                // The building index of the detail list is not bounds-checked, so
                                // a non-empty detail list needs an entry for every building in the
                                // device list; floors, rooms and slots are checked.
                                if (_lstDetailDeviceSettingModel.Count > 0)
                                {
                                    if (_lstDetailDeviceSettingModel[i].Count > j && _lstDetailDeviceSettingModel[i][j].Count > k && _lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel.Count > l && _lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel[l].BooMonitor)
                                    {
                                        _lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel[l].lstAlarmSettingModel = _lstAlarmSettingModel[i];
                                        _lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel[l].lstARMSettingModel = _lstARMSettingModel[i];
                                    }

                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Applies renamed entries after a resetting. For each slot enabled in
        /// HomeSettingForm._lstDetailDeviceSettingModelPre, entry h takes its name from position h
        /// of the building list, while its main flag and other per-slot values come back from the
        /// Pre list. Matching is by position only, so the current slot lists and the building lists
        /// need at least as many entries as the Pre list, and all changes are made to existing
        /// entries in place.
        /// </summary>
        private void ReSettingDataForMonitorDataPresent()
        {
            List<List<List<DetailDeviceSettingModel>>> lstDetailDeviceSettingModelPre = new List<List<List<DetailDeviceSettingModel>>>();

            lstDetailDeviceSettingModelPre = HomeSettingForm._lstDetailDeviceSettingModelPre;

            if (lstDetailDeviceSettingModelPre == null)
            {
                return;
            }

            for (int i = 0; i < lstDetailDeviceSettingModelPre.Count; i++)
            {
                for (int j = 0; j < lstDetailDeviceSettingModelPre[i].Count; j++)
                {
                    for (int k = 0; k < lstDetailDeviceSettingModelPre[i][j].Count; k++)
                    {
                        for (int l = 0; l < 5; l++)
                        {
                            // A slot that is enabled in the Pre list must also exist in the
                            // current detail list, and all three of its Pre lists must be
                            // non-null.
                            if (lstDetailDeviceSettingModelPre[i][j][k].ManagementSensorSettingModel[l].BooMonitor)
                            {
                                List<CallCenterSettingModel> lstCallCenterSettingModelPre = lstDetailDeviceSettingModelPre[i][j][k].ManagementSensorSettingModel[l].lstCallCenterSettingModel;
                                List<LobbyDoorSettingModel> lstLobbyDoorSettingModelPre = lstDetailDeviceSettingModelPre[i][j][k].ManagementSensorSettingModel[l].lstLobbyDoorSettingModel;
                                List<IPCSettingModel> lstIPCSettingModelPre = lstDetailDeviceSettingModelPre[i][j][k].ManagementSensorSettingModel[l].lstIPCSettingModel;

                                for (int h = 0; h < lstCallCenterSettingModelPre.Count; h++)
                                {
                                    _lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel[l].lstCallCenterSettingModel[h].StrCall = _lstCallCenterSettingModel[i][h].StrCall;
                                    _lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel[l].lstCallCenterSettingModel[h].BooRoomMonitorMain = lstCallCenterSettingModelPre[h].BooRoomMonitorMain;
                                    // With lstReSettingIPCSettingModel present, the call center's
                                    // IPC connection is compared with each StrOldName in every
                                    // building in turn, and on a match it takes that entry's
                                    // StrIPC; later comparisons see the value already changed. A
                                    // connection that matches none keeps its current value rather
                                    // than the Pre list's. Without that list, the Pre list's value
                                    // is restored.
                                    if (HomeSettingForm.lstReSettingIPCSettingModel != null)
                                    {
                                        for (int m = 0; m < HomeSettingForm.lstReSettingIPCSettingModel.Count; m++)
                                        {
                                            for (int n = 0; n < HomeSettingForm.lstReSettingIPCSettingModel[m].Count; n++)
                                            {
                                                if (HomeSettingForm.lstReSettingIPCSettingModel[m][n].StrOldName != null)
                                                {
                                                    if (_lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel[l].lstCallCenterSettingModel[h].StrIPCConnect.Equals(HomeSettingForm.lstReSettingIPCSettingModel[m][n].StrOldName))
                                                    {
                                                        _lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel[l].lstCallCenterSettingModel[h].StrIPCConnect = HomeSettingForm.lstReSettingIPCSettingModel[m][n].StrIPC;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        _lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel[l].lstCallCenterSettingModel[h].StrIPCConnect = lstCallCenterSettingModelPre[h].StrIPCConnect;
                                    }
                                }
                                // Lobby/door entries take the new name and get the main flag and
                                // MAC address back from the Pre list. If position 2 of the
                                // building list now has a new name, entry 2 of every enabled slot
                                // gets that name while its main flag and MAC stay as they were.
                                for (int h = 0; h < lstLobbyDoorSettingModelPre.Count; h++)
                                {
                                    _lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel[l].lstLobbyDoorSettingModel[h].StrLobbyDoor = _lstLobbyDoorSettingModel[i][h].StrLobbyDoor;
                                    _lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel[l].lstLobbyDoorSettingModel[h].BooRoomMonitorMain = lstLobbyDoorSettingModelPre[h].BooRoomMonitorMain;
                                    _lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel[l].lstLobbyDoorSettingModel[h].StrMacAddress = lstLobbyDoorSettingModelPre[h].StrMacAddress;
                                }
                                // IPC entries likewise take the new name and get the main flag,
                                // stream and type back.
                                for (int h = 0; h < lstIPCSettingModelPre.Count; h++)
                                {
                                    _lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel[l].lstIPCSettingModel[h].StrIPC = _lstIPCSettingModel[i][h].StrIPC;
                                    _lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel[l].lstIPCSettingModel[h].BooRoomMonitorMain = lstIPCSettingModelPre[h].BooRoomMonitorMain;
                                    _lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel[l].lstIPCSettingModel[h].IntStream = lstIPCSettingModelPre[h].IntStream;
                                    _lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel[l].lstIPCSettingModel[h].StrType = lstIPCSettingModelPre[h].StrType;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Points every enabled slot at its building's call center, lobby/door and IPC lists and
        /// recomputes its enabled state from IntMonitor. Disabled slots are never touched, so this
        /// can switch slots off but not on: with IntMonitor lowered from 4 to 2, slots 2 and 3 turn
        /// off yet still receive the building lists, while slots 0 and 1 stay on. The slots then
        /// share the building list objects, so any per-slot copies made earlier are dropped.
        /// </summary>
        public void UpdateDataForMonitorDataPresent()
        {
            for (int i = 0; i < _lstDeviceSettingModel.Count; i++)
            {
                for (int j = 0; j < _lstDeviceSettingModel[i].Count; j++)
                {
                    for (int k = 0; k < _lstDeviceSettingModel[i][j].Count; k++)
                    {
                        var model = _lstDeviceSettingModel[i][j][k];
                        for (int l = 0; l < 5; l++)
                        {
                            // Only floor, room and slot are bounds-checked; the building index is
                            // not, so a non-empty detail list needs an entry per building.
                            if (_lstDetailDeviceSettingModel.Count > 0)
                            {
                                if (_lstDetailDeviceSettingModel[i].Count > j && _lstDetailDeviceSettingModel[i][j].Count > k && _lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel.Count > l && _lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel[l].BooMonitor)
                                {
                                    _lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel[l].BooMonitor = _lstDeviceSettingModel[i][j][k].IntMonitor > l;
                                    _lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel[l].lstCallCenterSettingModel = _lstCallCenterSettingModel[i];
                                    _lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel[l].lstLobbyDoorSettingModel = _lstLobbyDoorSettingModel[i];
                                    _lstDetailDeviceSettingModel[i][j][k].ManagementSensorSettingModel[l].lstIPCSettingModel = _lstIPCSettingModel[i];
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion


        /// <summary>
        /// Writes one edited alarm row into every enabled slot of one building. intBuilding and
        /// intAlarmNo are 1-based, so building 1 and alarm 3 write index 2 of the alarm lists under
        /// building index 0. Here k is the building, j the floor and i the room.
        /// </summary>
        public void dgvAlarmSettingOfSensorSettingControl_CellValueChanged(int intBuilding, int intAlarmNo,
            AlarmSettingModel alarmSettingModel)
        {
            // k is set once in the initializer and never changes, so only that one building is
            // walked.
            for (int k = intBuilding - 1, j = 0; j < _lstDetailDeviceSettingModel[k].Count; j++)
            {
                for (int i = 0; i < _lstDetailDeviceSettingModel[k][j].Count; i++)
                {
                    for (int l = 0; l < _lstDetailDeviceSettingModel[k][j][i].ManagementSensorSettingModel.Count; l++)
                    {
                        if (_lstDetailDeviceSettingModel[k][j][i].ManagementSensorSettingModel[l].BooMonitor)
                        {
                            // Where slots hold the same list object, as the sensor setup methods
                            // arrange, the same element is simply written again for each slot.
                            // intAlarmNo must lie within the list's count.
                            _lstDetailDeviceSettingModel[k][j][i].ManagementSensorSettingModel[l].lstAlarmSettingModel[intAlarmNo - 1] = alarmSettingModel;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the ARM entry whose StrARM equals the given name in every enabled slot of
        /// building intBuilding, which is 1-based. Only the first match in each slot's list is
        /// replaced, and a slot with no match is left as it is. The string == comparison is by
        /// value, ordinal and case-sensitive.
        /// </summary>
        public void dgvARMSettingOfSensorSettingControl_CellValueChanged(int intBuilding, string StrARM,
            ARMSettingModel ARMSettingModel)
        {
            for (int k = intBuilding - 1, j = 0; j < _lstDetailDeviceSettingModel[k].Count; j++)
            {
                for (int i = 0; i < _lstDetailDeviceSettingModel[k][j].Count; i++)
                {
                    for (int l = 0; l < _lstDetailDeviceSettingModel[k][j][i].ManagementSensorSettingModel.Count; l++)
                    {
                        if (_lstDetailDeviceSettingModel[k][j][i].ManagementSensorSettingModel[l].BooMonitor)
                        {
                            for (int h = 0; h < _lstDetailDeviceSettingModel[k][j][i].ManagementSensorSettingModel[l].lstARMSettingModel.Count; h++)
                            {
                                if (StrARM == _lstDetailDeviceSettingModel[k][j][i].ManagementSensorSettingModel[l].lstARMSettingModel[h].StrARM)
                                {
                                    _lstDetailDeviceSettingModel[k][j][i].ManagementSensorSettingModel[l].lstARMSettingModel[h] = ARMSettingModel;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
