/*
 * Keeps the device lists of a common area and of each building in step with per-area device
 * counters as the user adds, renames, retypes, moves and removes devices, and also tallies sub
 * room monitors and room door stations per room. Each device is held twice, once in a full list
 * and once in an added list, and both copies are found by matching the terminal name. Lobby, call
 * center, IP camera and NVR counts live in one model per area, while door station and SIP phone
 * counts live in a second 'other' model. Index 0 in the NVR tally and in GetCountDevice means the
 * common area, and building i sits at i + 1. Names come from GetValidName, which counts up from a
 * counter-based start until IsNameDuplicated finds no clash.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PCtool.Common;
using PCtool.Model;
using PCtool.View;

namespace PCtool.Present
{
    /// <summary>
    /// Built with every list and counter model it edits, and edits them in place, so callers
    /// holding the same objects see each change. The per-building lists must line up by position,
    /// so that one index reaches a building's full list, added list, counters, door and SIP
    /// counters and its NVR slot at index + 1.
    /// </summary>
    public class AdditionDevicePresent
    {
        /// <summary>
        /// Added entries for the common area: a second, separate object per device next to the one
        /// in _lstCommonEquipmentSettingModel.
        /// </summary>
        List<EquipmentSettingModel> _lstAddCommonEquipmentSettingModel;

        /// <summary>
        /// Added entries per building, indexed like _lstBuildingDeviceSettingModel; the add paths
        /// also put each new building entry into every other building's list here.
        /// </summary>
        List<List<EquipmentSettingModel>> _lstAddEquipmentSettingModel;

        /// <summary>
        /// Full device list for the common area; IsNameDuplicated searches it, and the common
        /// counters are meant to follow it.
        /// </summary>
        List<EquipmentSettingModel> _lstCommonEquipmentSettingModel;

        /// <summary>
        /// Full device lists per building, indexed like _lstBuildingDeviceSettingModel, and
        /// searched by IsNameDuplicated.
        /// </summary>
        List<List<EquipmentSettingModel>> _lstEquipmentSettingModel;

        /// <summary>
        /// Per-building counters for lobby stations, call centers and IP cameras plus the NVR flag;
        /// position i is building i.
        /// </summary>
        List<BuildingDeviceSettingModel> _lstBuildingDeviceSettingModel;

        /// <summary>
        /// Common-area counters for lobby stations, call centers and IP cameras plus the common NVR
        /// flag.
        /// </summary>
        BuildingDeviceSettingModel _commonDeviceSettingModel;

        /// <summary>
        /// Per-room tallies of sub room monitors and room door stations, each found by its 0-based
        /// building, floor and room number.
        /// </summary>
        List<SubMonitorSettingModel> _lstSubMonitorSettingModel;

        /// <summary>
        /// Common-area counters for door stations and SIP phones.
        /// </summary>
        OtherBuildingDeviceSettingModel _otherCommonDeviceSettingModel;

        /// <summary>
        /// Per-building door station and SIP phone counters, indexed like
        /// _lstBuildingDeviceSettingModel.
        /// </summary>
        List<OtherBuildingDeviceSettingModel> _lstOtherBuildingDeviceSettingModel;

        /// <summary>
        /// Only ever assigned the same list object as _lstAddEquipmentSettingModel, so anything
        /// added through it lands in that list too.
        /// </summary>
        List<List<EquipmentSettingModel>> _lstAddEquipmentSettingModelTemp;

        /// <summary>
        /// Room device models indexed [building][floor][room], each 0-based; the SubRM methods
        /// change IntMonitor and IntDoor here.
        /// </summary>
        List<List<List<DeviceSettingModel>>> _lstDeviceSettingModel;

        List<List<List<DetailDeviceSettingModel>>> _lstDetailDeviceSettingModel;

        /// <summary>
        /// NVR count per area: slot 0 is the common area and slot i + 1 is building i. Unlike the
        /// boolean flags it can go above 1, which is what ValidNVRInfo reports.
        /// </summary>
        List<int> _lstNVROfEachBuilding = new List<int>();

        /// <summary>
        /// Supplies the maps from building name and room name to 1-based numbers used by the SubRM
        /// methods.
        /// </summary>
        AdditionalDataSettingModel _additionalDataSettingModel;

        public AdditionDevicePresent(BuildingDeviceSettingModel commonDeviceSettingModel, List<BuildingDeviceSettingModel> lstBuildingDeviceSettingModel, List<EquipmentSettingModel> lstCommonEquipmentSettingModel, List<List<EquipmentSettingModel>> lstEquipmentSettingModel, List<EquipmentSettingModel> lstAddCommonEquipmentSettingModel, List<List<EquipmentSettingModel>> lstAddEquipmentSettingModel, OtherBuildingDeviceSettingModel otherCommonDeviceSettingModel, List<OtherBuildingDeviceSettingModel> lstOtherBuildingDeviceSettingModel, List<List<List<DeviceSettingModel>>> lstDeviceSettingModel, List<List<List<DetailDeviceSettingModel>>> lstDetailDeviceSettingModel, AdditionalDataSettingModel additionalDataSettingModel, List<SubMonitorSettingModel> lstSubMonitorSettingModel)
        {
            // Every argument is stored as the same object the caller passed, not a copy.
            this._lstAddCommonEquipmentSettingModel = lstAddCommonEquipmentSettingModel;
            this._lstAddEquipmentSettingModel = lstAddEquipmentSettingModel;
            this._lstCommonEquipmentSettingModel = lstCommonEquipmentSettingModel;
            this._lstEquipmentSettingModel = lstEquipmentSettingModel;

            this._lstBuildingDeviceSettingModel = lstBuildingDeviceSettingModel;
            this._lstSubMonitorSettingModel = lstSubMonitorSettingModel;
            this._commonDeviceSettingModel = commonDeviceSettingModel;
            this._otherCommonDeviceSettingModel = otherCommonDeviceSettingModel;
            this._lstOtherBuildingDeviceSettingModel = lstOtherBuildingDeviceSettingModel;
            this._lstDeviceSettingModel = lstDeviceSettingModel;
            this._lstDetailDeviceSettingModel = lstDetailDeviceSettingModel;
            this._additionalDataSettingModel = additionalDataSettingModel;

            // One slot per building plus one, so building i maps to slot i + 1 and slot 0 stays
            // for the common area.
            for (int i = 0; i < _lstBuildingDeviceSettingModel.Count + 1; i++)
            {
                _lstNVROfEachBuilding.Add(0);
            }
            // The tally is seeded from the flags, so each slot starts at 0 or 1; higher counts
            // only come from later adds. Example: two buildings, common flag true, first building
            // false, second true give [1, 0, 1].
            if (_commonDeviceSettingModel.BooNVRNumber)
            {
                _lstNVROfEachBuilding[0] += 1;
            }
            for (int i = 0; i < _lstBuildingDeviceSettingModel.Count; i++)
            {
                if (_lstBuildingDeviceSettingModel[i].BooNVRNumber)
                {
                    _lstNVROfEachBuilding[i + 1] += 1;
                }
            }
        }

        /// <summary>
        /// Adds a new device of the given type and name to the common area or to the named
        /// building: raises the matching counter, then appends one entry to the full list and a
        /// distinct one to the added list. Returns -1 with nothing changed when the building name
        /// is not found or its index is past either counter list; otherwise 0. A type outside the
        /// six known names changes no counter but still adds both entries.
        /// </summary>
        public int SaveDataToModel(string strBuilding, string strDeviceType, string strDeviceName)
        {
            // Two equal but separate objects, so the full and added lists each hold their own
            // entry; later methods find and update each by matching StrTerminal.
            EquipmentSettingModel mod = new EquipmentSettingModel(strDeviceType, strDeviceName, string.Empty);
            EquipmentSettingModel mod1 = new EquipmentSettingModel(strDeviceType, strDeviceName, string.Empty);
            // The literal "Common" selects the common area; any other string is looked up as a
            // building name.
            if (strBuilding.Equals("Common"))
            {
                switch (strDeviceType)
                {
                    case "Lobby Station":
                        this._commonDeviceSettingModel.IntLobbyNumber += 1;
                        break;
                    case "Door Station":
                        this._otherCommonDeviceSettingModel.IntDoorStationNumber += 1;
                        break;
                    case "Call Center":
                        this._commonDeviceSettingModel.IntCallCenterNumber += 1;
                        break;
                    case "IP Camera":
                        this._commonDeviceSettingModel.IntIPCNumber += 1;
                        break;
                    case "NVR":
                        // The flag only says that an NVR exists; slot 0 of the tally counts them,
                        // so a second common NVR makes the slot 2 while the flag stays true.
                        this._commonDeviceSettingModel.BooNVRNumber = true;
                        this._lstNVROfEachBuilding[0] += 1;
                        break;
                    case "SIP Phone":
                        this._otherCommonDeviceSettingModel.IntSIPPhoneNumber += 1;
                        break;
                }
                _lstCommonEquipmentSettingModel.Add(mod);
                _lstAddCommonEquipmentSettingModel.Add(mod1);
                // Publishes the list through a static field of HomeSettingForm; it is the same
                // object this class keeps changing.
                HomeSettingForm.lstAddCommonEquipmentSettingModelPre = this._lstAddCommonEquipmentSettingModel;
            }
            else
            {
                int intBuildingIndex = GetBuildingIndexBasedOnName(strBuilding);
                // Checked before any change, so an unknown building or a too-short counter list
                // leaves counters and lists untouched.
                if (intBuildingIndex == -1
                    || intBuildingIndex >= this._lstBuildingDeviceSettingModel.Count
                    || intBuildingIndex >= this._lstOtherBuildingDeviceSettingModel.Count
                    )
                {
                    return -1;
                }
                switch (strDeviceType)
                {
                    case "Lobby Station":
                        this._lstBuildingDeviceSettingModel[intBuildingIndex].IntLobbyNumber += 1;
                        break;
                    case "Door Station":
                        this._lstOtherBuildingDeviceSettingModel[intBuildingIndex].IntDoorStationNumber += 1;
                        break;
                    case "Call Center":
                        this._lstBuildingDeviceSettingModel[intBuildingIndex].IntCallCenterNumber += 1;
                        break;
                    case "IP Camera":
                        this._lstBuildingDeviceSettingModel[intBuildingIndex].IntIPCNumber += 1;
                        break;
                    case "NVR":
                        this._lstBuildingDeviceSettingModel[intBuildingIndex].BooNVRNumber = true;
                        // Building i's NVR tally lives at slot i + 1 because slot 0 belongs to the
                        // common area.
                        this._lstNVROfEachBuilding[intBuildingIndex + 1] += 1;
                        break;
                    case "SIP Phone":
                        this._lstOtherBuildingDeviceSettingModel[intBuildingIndex].IntSIPPhoneNumber += 1;
                        break;
                }
                // _lstEquipmentSettingModel and _lstAddEquipmentSettingModel are indexed with the
                // same value, so both must hold at least as many building lists as the counter
                // lists checked above.
                _lstEquipmentSettingModel[intBuildingIndex].Add(mod);
                _lstAddEquipmentSettingModel[intBuildingIndex].Add(mod1);

                // Copies the reference, not the lists, so the loop below also adds to
                // _lstAddEquipmentSettingModel.
                _lstAddEquipmentSettingModelTemp = _lstAddEquipmentSettingModel;

                // Puts the same mod1 object into every other building's added list, bounded by the
                // count in StartApplicationForm._lstBuildingEquipInfo, which therefore must not
                // exceed the number of lists here. Because the object is shared, a later rename or
                // type change of it in one building shows in all of them, and ChangeBuilding and
                // RemoveDevice search every building to take the copies out.
                for (int i = 0; i < StartApplicationForm._lstBuildingEquipInfo.Count; i++)
                {
                    if (i == intBuildingIndex)
                    {
                        continue;
                    }
                    _lstAddEquipmentSettingModelTemp[i].Add(mod1);
                }
                // Publishes the same list object that was just extended, as for the common area
                // above.
                HomeSettingForm.lstAddEquipmentSettingModelPre = _lstAddEquipmentSettingModelTemp;
            }

            // Reached for every valid area, whether or not the type was one of the known six.
            return 0;
        }

        /// <summary>
        /// UpdateDataToModel
        /// </summary>
        public int UpdateDataToModel_ChangeName(string strBuilding, String strDeviceOldName, String strDeviceNewName)
        {
            // Renames the first entry whose StrTerminal equals the old name, in both the added and
            // the full list of the given area. maxCount counts the lists in which the name was
            // found, and only 2 gives 0. A -1 result can still follow a rename in one of the two
            // lists, since no step is undone.
            int maxCount = 0;

            if (strDeviceOldName == null)
            {
                // A null old name returns 0 with nothing checked or changed.
                return 0;
            }

            if (String.IsNullOrEmpty(strDeviceNewName))
            {
                // An empty or null new name shows message 14 and returns -1 before any list is
                // touched.
                CMFunction.HandleResult((int)LogMessageID.Message_ID_14, String.Empty);
                return -1;
            }

            // IsNameDuplicated searches the full lists of every area, so the new name must be
            // unique across the common area and all buildings, not only within this one. Renaming
            // a device to its own current name also counts as a duplicate and returns -1.
            if (IsNameDuplicated(strDeviceNewName))
            {
                return -1;
            }

            if (strBuilding.Equals("Common"))
            {
                for (int i = 0; i < _lstAddCommonEquipmentSettingModel.Count; i++)
                {
                    // Only the first match changes; each list adds at most one to maxCount.
                    if (strDeviceOldName.Equals(_lstAddCommonEquipmentSettingModel[i].StrTerminal))
                    {
                        _lstAddCommonEquipmentSettingModel[i].StrTerminal = strDeviceNewName;
                        maxCount++;
                        break;
                    }
                }
                for (int i = 0; i < _lstCommonEquipmentSettingModel.Count; i++)
                {
                    if (strDeviceOldName.Equals(_lstCommonEquipmentSettingModel[i].StrTerminal))
                    {
                        _lstCommonEquipmentSettingModel[i].StrTerminal = strDeviceNewName;
                        maxCount++;
                        break;
                    }
                }
            }
            else
            {
                int intBuildingIndex = GetBuildingIndexBasedOnName(strBuilding);
                // Only the added list's length is checked; _lstEquipmentSettingModel is indexed
                // with the same value below, so it must be at least as long.
                if (intBuildingIndex == -1
                    || intBuildingIndex >= this._lstAddEquipmentSettingModel.Count
                    )
                {
                    return -1;
                }
                for (int i = 0; i < _lstAddEquipmentSettingModel[intBuildingIndex].Count; i++)
                {
                    if (strDeviceOldName.Equals(_lstAddEquipmentSettingModel[intBuildingIndex][i].StrTerminal))
                    {
                        _lstAddEquipmentSettingModel[intBuildingIndex][i].StrTerminal = strDeviceNewName;
                        maxCount++;
                        break;
                    }
                }

                for (int i = 0; i < _lstEquipmentSettingModel[intBuildingIndex].Count; i++)
                {
                    if (strDeviceOldName.Equals(_lstEquipmentSettingModel[intBuildingIndex][i].StrTerminal))
                    {
                        _lstEquipmentSettingModel[intBuildingIndex][i].StrTerminal = strDeviceNewName;
                        maxCount++;
                        break;
                    }
                }
            }
            // ----------------------------------------------
            if (maxCount == 2)
            {
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Changes the type of the named device in the given area and gives it a fresh name. It
        /// marks the first matching added-list entry, then, for the first full-list match, moves
        /// one count from the stored type's counter to the new type's, sets the new type, builds a
        /// new name with GetValidName, shows it in txtName and writes it to both entries. Returns 0
        /// only when the device was in both lists; an unknown building returns -1 before any
        /// change. When old and new type are equal the counters net to zero but the name still
        /// changes.
        /// </summary>
        public int UpdateDataToModel_ChangeType(string strBuilding, String strNewDeviceType, String strDeviceName, TextBox txtName)
        {
            int maxCount = 0;
            // Holds the matched added-list entry so that its name can be set once the new name
            // exists.
            EquipmentSettingModel addModel = null;
            if (strBuilding.Equals("Common"))
            {
                for (int i = 0; i < _lstAddCommonEquipmentSettingModel.Count; i++)
                {
                    if (strDeviceName.Equals(_lstAddCommonEquipmentSettingModel[i].StrTerminal))
                    {
                        // In the added list the type changes here. The name there is set below,
                        // once the full list gets its new name.
                        _lstAddCommonEquipmentSettingModel[i].StrEquipmentName = strNewDeviceType;
                        addModel = _lstAddCommonEquipmentSettingModel[i];
                        maxCount++;
                        break;
                    }
                }
                // The full-list entry still carries the old name here; its type and name only
                // change at the end of the block.
                for (int i = 0; i < _lstCommonEquipmentSettingModel.Count; i++)
                {
                    if (strDeviceName.Equals(_lstCommonEquipmentSettingModel[i].StrTerminal))
                    {
                        // The old type comes from the stored entry, not from the caller. Counters
                        // are clamped at 0, so one that was already 0 stays 0.
                        switch (_lstCommonEquipmentSettingModel[i].StrEquipmentName)
                        {
                            case "Lobby Station":
                                this._commonDeviceSettingModel.IntLobbyNumber -= 1;
                                if (this._commonDeviceSettingModel.IntLobbyNumber < 0)
                                    this._commonDeviceSettingModel.IntLobbyNumber = 0;
                                break;
                            case "Door Station":
                                this._otherCommonDeviceSettingModel.IntDoorStationNumber -= 1;
                                if (this._otherCommonDeviceSettingModel.IntDoorStationNumber < 0)
                                    this._otherCommonDeviceSettingModel.IntDoorStationNumber = 0;
                                break;
                            case "Call Center":
                                this._commonDeviceSettingModel.IntCallCenterNumber -= 1;
                                if (this._commonDeviceSettingModel.IntCallCenterNumber < 0)
                                    this._commonDeviceSettingModel.IntCallCenterNumber = 0;
                                break;
                            case "IP Camera":
                                this._commonDeviceSettingModel.IntIPCNumber -= 1;
                                if (this._commonDeviceSettingModel.IntIPCNumber < 0)
                                    this._commonDeviceSettingModel.IntIPCNumber = 0;
                                break;
                            case "NVR":
                                // The NVR tally has no clamp; the flag is cleared only when the
                                // tally reaches exactly 0. Example: a tally of 2 with one NVR
                                // retyped becomes 1 and the flag stays true.
                                this._lstNVROfEachBuilding[0] -= 1;
                                if (this._lstNVROfEachBuilding[0] == 0)
                                {
                                    this._commonDeviceSettingModel.BooNVRNumber = false;
                                }
                                break;
                            case "SIP Phone":
                                this._otherCommonDeviceSettingModel.IntSIPPhoneNumber -= 1;
                                if (this._otherCommonDeviceSettingModel.IntSIPPhoneNumber < 0)
                                    this._otherCommonDeviceSettingModel.IntSIPPhoneNumber = 0;
                                break;
                        }

                        // The new type's counter rises before the name is built, so GetCountDevice
                        // below already includes this device. Example: one IP camera in the common
                        // area and a lobby station retyped to IP camera: the counter goes to 2,
                        // the start index is 3, and the name is IPC_3 unless that name is taken.
                        switch (strNewDeviceType)
                        {
                            case "Lobby Station":
                                this._commonDeviceSettingModel.IntLobbyNumber += 1;
                                break;
                            case "Door Station":
                                this._otherCommonDeviceSettingModel.IntDoorStationNumber += 1;
                                break;
                            case "Call Center":
                                this._commonDeviceSettingModel.IntCallCenterNumber += 1;
                                break;
                            case "IP Camera":
                                this._commonDeviceSettingModel.IntIPCNumber += 1;
                                break;
                            case "NVR":
                                this._lstNVROfEachBuilding[0] += 1;
                                this._commonDeviceSettingModel.BooNVRNumber = true;
                                break;
                            case "SIP Phone":
                                this._otherCommonDeviceSettingModel.IntSIPPhoneNumber += 1;
                                break;
                        }
                        // ----------------------------------------------
                        _lstCommonEquipmentSettingModel[i].StrEquipmentName = strNewDeviceType;
                        // The common area's names have no building part, such as Lobby_4. A type
                        // outside the six known names gets an empty string.
                        txtName.Text = GetValidName(strNewDeviceType, string.Empty, GetCountDevice(0, strNewDeviceType) + 1);
                        _lstCommonEquipmentSettingModel[i].StrTerminal = txtName.Text.ToString();
                        // addModel is null when the added list had no entry with this name; then
                        // only the full-list entry is renamed and maxCount ends at 1.
                        if (addModel != null)
                            addModel.StrTerminal = txtName.Text.ToString();
                        maxCount++;
                        break;
                    }
                }
            }
            else
            {
                // An unknown building or one past the added lists returns -1 before any counter
                // changes.
                int intBuildingIndex = GetBuildingIndexBasedOnName(strBuilding);
                if (intBuildingIndex == -1
                    || intBuildingIndex >= this._lstAddEquipmentSettingModel.Count
                    )
                {
                    return -1;
                }
                for (int i = 0; i < _lstAddEquipmentSettingModel[intBuildingIndex].Count; i++)
                {
                    if (strDeviceName.Equals(_lstAddEquipmentSettingModel[intBuildingIndex][i].StrTerminal))
                    {
                        _lstAddEquipmentSettingModel[intBuildingIndex][i].StrEquipmentName = strNewDeviceType;
                        addModel = _lstAddEquipmentSettingModel[intBuildingIndex][i];
                        maxCount++;
                        break;
                    }
                }

                // Same steps as the common branch, on this building's counters and its NVR slot
                // intBuildingIndex + 1.
                for (int i = 0; i < _lstEquipmentSettingModel[intBuildingIndex].Count; i++)
                {
                    if (strDeviceName.Equals(_lstEquipmentSettingModel[intBuildingIndex][i].StrTerminal))
                    {
                        // Clamped at 0 for the counters; the NVR tally is not clamped and the flag
                        // clears only at exactly 0.
                        switch (_lstEquipmentSettingModel[intBuildingIndex][i].StrEquipmentName)
                        {
                            case "Lobby Station":
                                _lstBuildingDeviceSettingModel[intBuildingIndex].IntLobbyNumber -= 1;
                                if (_lstBuildingDeviceSettingModel[intBuildingIndex].IntLobbyNumber < 0)
                                    _lstBuildingDeviceSettingModel[intBuildingIndex].IntLobbyNumber = 0;
                                break;
                            case "Door Station":
                                _lstOtherBuildingDeviceSettingModel[intBuildingIndex].IntDoorStationNumber -= 1;
                                if (_lstOtherBuildingDeviceSettingModel[intBuildingIndex].IntDoorStationNumber < 0)
                                    _lstOtherBuildingDeviceSettingModel[intBuildingIndex].IntDoorStationNumber = 0;
                                break;
                            case "Call Center":
                                _lstBuildingDeviceSettingModel[intBuildingIndex].IntCallCenterNumber -= 1;
                                if (_lstBuildingDeviceSettingModel[intBuildingIndex].IntCallCenterNumber < 0)
                                    _lstBuildingDeviceSettingModel[intBuildingIndex].IntCallCenterNumber = 0;
                                break;
                            case "IP Camera":
                                _lstBuildingDeviceSettingModel[intBuildingIndex].IntIPCNumber -= 1;
                                if (_lstBuildingDeviceSettingModel[intBuildingIndex].IntIPCNumber < 0)
                                    _lstBuildingDeviceSettingModel[intBuildingIndex].IntIPCNumber = 0;
                                break;
                            case "NVR":
                                this._lstNVROfEachBuilding[intBuildingIndex + 1] -= 1;
                                if (this._lstNVROfEachBuilding[intBuildingIndex + 1] == 0)
                                {
                                    this._lstBuildingDeviceSettingModel[intBuildingIndex].BooNVRNumber = false;
                                }
                                break; 
                            case "SIP Phone":
                                _lstOtherBuildingDeviceSettingModel[intBuildingIndex].IntSIPPhoneNumber -= 1;
                                if (_lstOtherBuildingDeviceSettingModel[intBuildingIndex].IntSIPPhoneNumber < 0)
                                    _lstOtherBuildingDeviceSettingModel[intBuildingIndex].IntSIPPhoneNumber = 0;
                                break;
                        }

                        switch (strNewDeviceType)
                        {
                            case "Lobby Station":
                                _lstBuildingDeviceSettingModel[intBuildingIndex].IntLobbyNumber += 1;
                                break;
                            case "Door Station":
                                _lstOtherBuildingDeviceSettingModel[intBuildingIndex].IntDoorStationNumber += 1;
                                break;
                            case "Call Center":
                                _lstBuildingDeviceSettingModel[intBuildingIndex].IntCallCenterNumber += 1;
                                break;
                            case "IP Camera":
                                _lstBuildingDeviceSettingModel[intBuildingIndex].IntIPCNumber += 1;
                                break;
                            case "NVR":
                                this._lstNVROfEachBuilding[intBuildingIndex + 1] += 1;
                                this._lstBuildingDeviceSettingModel[intBuildingIndex].BooNVRNumber = true;
                                break;
                            case "SIP Phone":
                                _lstOtherBuildingDeviceSettingModel[intBuildingIndex].IntSIPPhoneNumber += 1;
                                break;
                        }
                        // ----------------------------------------------
                        _lstEquipmentSettingModel[intBuildingIndex][i].StrEquipmentName = strNewDeviceType;
                        // The name carries the building name, such as IPC_North_3, while the start
                        // index comes from GetCountDevice(0, ...), the common-area counter;
                        // GetValidName then steps past any name already in use.
                        txtName.Text = GetValidName(strNewDeviceType, strBuilding, GetCountDevice(0, strNewDeviceType) + 1);
                        _lstEquipmentSettingModel[intBuildingIndex][i].StrTerminal = txtName.Text.ToString();
                        if (addModel != null)
                            addModel.StrTerminal = txtName.Text.ToString();
                        maxCount++;
                        break;
                    }
                }
            }
            // Both the added-list and full-list match must have happened for a 0 result.
            if (maxCount == 2)
            {
                return 0;
            }
            return -1;
        }
        /// <summary>
        /// UpdateDataToModel_ChangeBuilding
        /// </summary>
        public int UpdateDataToModel_ChangeBuilding(string strNewBuilding, string strDeviceType, string strDeviceName)
        {
            // Remove Device in common
            for (int i = 0; i < _lstAddCommonEquipmentSettingModel.Count; i++)
            {
                // Moving works as remove then add: the device is taken out of the common lists and
                // every building's lists by name, lowering the counters of each place where its
                // full-list entry was found by strDeviceType, and two new entries then go to
                // strNewBuilding. The caller's type drives the counters, not the stored type. The
                // result is 0 every time, even when the new building name is not found, in which
                // case the device ends up removed and not re-added.
                if (strDeviceName.Equals(this._lstAddCommonEquipmentSettingModel[i].StrTerminal))
                {
                    this._lstAddCommonEquipmentSettingModel.RemoveAt(i);
                    break;
                }
            }
            // Counters drop only where a full-list entry is found; a match in the added list alone
            // changes no counter.
            for (int i = 0; i < _lstCommonEquipmentSettingModel.Count; i++)
            {
                if (strDeviceName.Equals(this._lstCommonEquipmentSettingModel[i].StrTerminal))
                {
                    this._lstCommonEquipmentSettingModel.RemoveAt(i);
                    switch (strDeviceType)
                    {
                        case "Lobby Station":
                            this._commonDeviceSettingModel.IntLobbyNumber -= 1;
                            if (this._commonDeviceSettingModel.IntLobbyNumber < 0)
                                this._commonDeviceSettingModel.IntLobbyNumber = 0;
                            break;
                        case "Door Station":
                            this._otherCommonDeviceSettingModel.IntDoorStationNumber -= 1;
                            if (this._otherCommonDeviceSettingModel.IntDoorStationNumber < 0)
                                this._otherCommonDeviceSettingModel.IntDoorStationNumber = 0;
                            break;
                        case "Call Center":
                            this._commonDeviceSettingModel.IntCallCenterNumber -= 1;
                            if (this._commonDeviceSettingModel.IntCallCenterNumber < 0)
                                this._commonDeviceSettingModel.IntCallCenterNumber = 0;
                            break;
                        case "IP Camera":
                            this._commonDeviceSettingModel.IntIPCNumber -= 1;
                            if (this._commonDeviceSettingModel.IntIPCNumber < 0)
                                this._commonDeviceSettingModel.IntIPCNumber = 0;
                            break;
                        case "NVR":
                            // The flag clears only when the slot reaches 0, so an area still
                            // holding another NVR keeps it set.
                            this._lstNVROfEachBuilding[0] -= 1;
                            if (this._lstNVROfEachBuilding[0] == 0)
                            {
                                this._commonDeviceSettingModel.BooNVRNumber = false;
                            }
                            break;
                        case "SIP Phone":
                            this._otherCommonDeviceSettingModel.IntSIPPhoneNumber -= 1;
                            if (this._otherCommonDeviceSettingModel.IntSIPPhoneNumber < 0)
                                this._otherCommonDeviceSettingModel.IntSIPPhoneNumber = 0;
                            break;
                    }
                    break;
                }
            }


            // Remove Device in All building
            for (int i = 0; i < this._lstAddEquipmentSettingModel.Count; i++)
            {
                // Every building's added list is searched, since the add paths put the same entry
                // into all of them; at most one match per building is removed.
                for (int j = 0; j < this._lstAddEquipmentSettingModel[i].Count; j++)
                {
                    if (strDeviceName.Equals(this._lstAddEquipmentSettingModel[i][j].StrTerminal))
                    {
                        this._lstAddEquipmentSettingModel[i].RemoveAt(j);
                        break;
                    }
                }
            }

            // Searches every building, not only the old one, and removes the first match in each;
            // index i is also used for the counter lists, so those must line up by building.
            for (int i = 0; i < this._lstEquipmentSettingModel.Count; i++)
            {
                for (int j = 0; j < this._lstEquipmentSettingModel[i].Count; j++)
                {
                    if (strDeviceName.Equals(this._lstEquipmentSettingModel[i][j].StrTerminal))
                    {
                        this._lstEquipmentSettingModel[i].RemoveAt(j);
                        switch (strDeviceType)
                        {
                            case "Lobby Station":
                                this._lstBuildingDeviceSettingModel[i].IntLobbyNumber -= 1;
                                if (this._lstBuildingDeviceSettingModel[i].IntLobbyNumber < 0)
                                    this._lstBuildingDeviceSettingModel[i].IntLobbyNumber = 0;
                                break;
                            case "Door Station":
                                this._lstOtherBuildingDeviceSettingModel[i].IntDoorStationNumber -= 1;
                                if (this._lstOtherBuildingDeviceSettingModel[i].IntDoorStationNumber < 0)
                                    this._lstOtherBuildingDeviceSettingModel[i].IntDoorStationNumber = 0;
                                break;
                            case "Call Center":
                                this._lstBuildingDeviceSettingModel[i].IntCallCenterNumber -= 1;
                                if (this._lstBuildingDeviceSettingModel[i].IntCallCenterNumber < 0)
                                    this._lstBuildingDeviceSettingModel[i].IntCallCenterNumber = 0;
                                break;
                            case "IP Camera":
                                this._lstBuildingDeviceSettingModel[i].IntIPCNumber -= 1;
                                if (this._lstBuildingDeviceSettingModel[i].IntIPCNumber < 0)
                                    this._lstBuildingDeviceSettingModel[i].IntIPCNumber = 0;
                                break;
                            case "NVR":
                                // Building i's NVR slot is i + 1, as everywhere in this class.
                                this._lstNVROfEachBuilding[i + 1] -= 1;
                                if (this._lstNVROfEachBuilding[i + 1] == 0)
                                {
                                    this._lstBuildingDeviceSettingModel[i].BooNVRNumber = false;
                                }
                                break;
                            case "SIP Phone":
                                this._lstOtherBuildingDeviceSettingModel[i].IntSIPPhoneNumber -= 1;
                                if (this._lstOtherBuildingDeviceSettingModel[i].IntSIPPhoneNumber < 0)
                                    this._lstOtherBuildingDeviceSettingModel[i].IntSIPPhoneNumber = 0;
                                break;
                        }
                        break;
                    }
                }
            }
            // ------------------------------------
            EquipmentSettingModel mod = new EquipmentSettingModel(strDeviceType, strDeviceName, string.Empty);
            // Fresh objects replace the removed ones: again one for the full list and a separate
            // one for the added list.
            EquipmentSettingModel mod1 = new EquipmentSettingModel(strDeviceType, strDeviceName, string.Empty);
            // ------------------------------------            
            // Add to New building
            if (strNewBuilding == "Common")
            {
                // For the common area only the common lists and the common published field change;
                // the building added lists are left as they are.
                this._lstCommonEquipmentSettingModel.Add(mod);
                this._lstAddCommonEquipmentSettingModel.Add(mod1);
                HomeSettingForm.lstAddCommonEquipmentSettingModelPre = this._lstAddCommonEquipmentSettingModel;
                switch (strDeviceType)
                {
                    case "Lobby Station":
                        this._commonDeviceSettingModel.IntLobbyNumber += 1;
                        break;
                    case "Door Station":
                        this._otherCommonDeviceSettingModel.IntDoorStationNumber += 1;
                        break;
                    case "Call Center":
                        this._commonDeviceSettingModel.IntCallCenterNumber += 1;
                        break;
                    case "IP Camera":
                        this._commonDeviceSettingModel.IntIPCNumber += 1;
                        break;
                    case "NVR":
                        this._lstNVROfEachBuilding[0] += 1;
                        this._commonDeviceSettingModel.BooNVRNumber = true;
                        break;
                    case "SIP Phone":
                        this._otherCommonDeviceSettingModel.IntSIPPhoneNumber += 1;
                        break;
                }
            }
            else
            {
                int intBuildingIndex = GetBuildingIndexBasedOnName(strNewBuilding);
                // An unknown name gives -1, which skips the add, so the device stays removed.
                if (intBuildingIndex > -1 && intBuildingIndex < this._lstAddEquipmentSettingModel.Count)
                {
                    this._lstEquipmentSettingModel[intBuildingIndex].Add(mod);
                    this._lstAddEquipmentSettingModel[intBuildingIndex].Add(mod1);
                    // Same reference copy and spreading to other buildings as in SaveDataToModel,
                    // bounded by the same StartApplicationForm count.
                    this._lstAddEquipmentSettingModelTemp = this._lstAddEquipmentSettingModel;

                    for (int i = 0; i < StartApplicationForm._lstBuildingEquipInfo.Count; i++)
                    {
                        if (i == intBuildingIndex)
                        {
                            continue;
                        }
                        _lstAddEquipmentSettingModelTemp[i].Add(mod1);
                    }
                    HomeSettingForm.lstAddEquipmentSettingModelPre = _lstAddEquipmentSettingModelTemp;
                    switch (strDeviceType)
                    {
                        case "Lobby Station":
                            this._lstBuildingDeviceSettingModel[intBuildingIndex].IntLobbyNumber += 1;
                            break;
                        case "Door Station":
                            this._lstOtherBuildingDeviceSettingModel[intBuildingIndex].IntDoorStationNumber += 1;
                            break;
                        case "Call Center":
                            this._lstBuildingDeviceSettingModel[intBuildingIndex].IntCallCenterNumber += 1;
                            break;
                        case "IP Camera":
                            this._lstBuildingDeviceSettingModel[intBuildingIndex].IntIPCNumber += 1;
                            break;
                        case "NVR":
                            this._lstNVROfEachBuilding[intBuildingIndex + 1] += 1;
                            this._lstBuildingDeviceSettingModel[intBuildingIndex].BooNVRNumber = true;
                            break;
                        case "SIP Phone":
                            this._lstOtherBuildingDeviceSettingModel[intBuildingIndex].IntSIPPhoneNumber += 1;
                            break;
                    }
                }
            }
            // Returned on every path, including when the move target was not found.
            return 0;
        }

        /// <summary>
        /// GenerateNameOfDevice
        /// </summary>
        /// <param name="strBuildingName">Selected Building in combo box</param>
        /// <param name="strDeviceType">Selected device type in combo box</param>
        /// <param name="isNewDevice">True: our function is called when adding new device. False. our function is called to generate name for other actions.</param>
        public string GenerateNameOfDevice(string strBuildingName, string strDeviceType, bool isNewDevice)
        {
            // Builds a suggested name from the current counter of the type in the chosen area.
            // With isNewDevice the start is count + 1: three lobby stations in building North give
            // start 4 and Lobby_North_4, or the next free number. Without it the start is the
            // count itself, so with count 3 the search begins at Lobby_North_3 and skips ahead if
            // that is taken. For NVR the count is only 0 or 1, from the flag. An unknown building
            // or type returns an empty string.
            int intNameIndex;
            if (strBuildingName.Equals("Common"))
            {
                // when add new device, count device in memory, plus after ++ ending.
                // if not adding, but we still call, e.g. value in combo box changed.
                // this function still count with out ++. to solve this, need the var isNewDevice parameter. 
                intNameIndex = GetCountDevice(0, strDeviceType);
                if (isNewDevice)
                {
                    intNameIndex++;
                }
                return GetValidName(strDeviceType, string.Empty, intNameIndex);
            }
            else
            {
                int intBuildingIndex = GetBuildingIndexBasedOnName(strBuildingName);
                if (intBuildingIndex >= 0)
                {
                    // Building i is passed as i + 1 because GetCountDevice keeps 0 for the common
                    // area.
                    intNameIndex = GetCountDevice(intBuildingIndex + 1, strDeviceType);
                    if (isNewDevice)
                    {
                        intNameIndex++;
                    }
                    return GetValidName(strDeviceType, strBuildingName, intNameIndex);
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Returns the position of the first building whose StrBuildingName equals strName by an
        /// exact, case-sensitive match, or -1. That position indexes every per-building list in
        /// this class.
        /// </summary>
        int GetBuildingIndexBasedOnName(string strName)
        {
            for (int i = 0; i < _lstBuildingDeviceSettingModel.Count; i++)
            {
                if (strName.Equals(_lstBuildingDeviceSettingModel[i].StrBuildingName))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Joins a type prefix, the optional building name with an underscore, and a number,
        /// raising the number until IsNameDuplicated finds no device with that name. Example: "SIP
        /// Phone", building "North", start 2 give Phone_North_2; if that exists, Phone_North_3 is
        /// tried next, and so on. An empty strNameQuote leaves out the building part, as in
        /// Phone_2. A type outside the six known names returns an empty string.
        /// </summary>
        string GetValidName(string strDeviceType, string strNameQuote, int intBeginIndex)
        {
            string strName = string.Empty;

            string strBuildingNameNew = (strNameQuote == string.Empty) ? string.Empty : strNameQuote + "_";

            switch (strDeviceType)
            {
                case "Lobby Station":
                    while (IsNameDuplicated("Lobby_" + strBuildingNameNew + intBeginIndex))
                    {
                        intBeginIndex++;
                    }

                    strName = "Lobby_" + strBuildingNameNew + intBeginIndex;
                    break;
                case "Door Station":
                    while (IsNameDuplicated("Door_" + strBuildingNameNew + intBeginIndex))
                    {
                        intBeginIndex++;
                    }

                    strName = "Door_" + strBuildingNameNew + intBeginIndex;
                    break;
                case "Call Center":
                    while (IsNameDuplicated("Call_" + strBuildingNameNew + intBeginIndex))
                    {
                        intBeginIndex++;
                    }

                    strName = "Call_" + strBuildingNameNew + intBeginIndex;
                    break;
                case "IP Camera":
                    while (IsNameDuplicated("IPC_" + strBuildingNameNew + intBeginIndex))
                    {
                        intBeginIndex++;
                    }

                    strName = "IPC_" + strBuildingNameNew + intBeginIndex;
                    break;
                case "NVR":
                    while (IsNameDuplicated("NVR_" + strBuildingNameNew + intBeginIndex))
                    {
                        intBeginIndex++;
                    }

                    strName = "NVR_" + strBuildingNameNew + intBeginIndex;
                    break;
                case "SIP Phone":
                    while (IsNameDuplicated("Phone_" + strBuildingNameNew + intBeginIndex))
                    {
                        intBeginIndex++;
                    }

                    strName = "Phone_" + strBuildingNameNew + intBeginIndex;
                    break;
            }

            return strName;
        }

        /// <summary>
        /// Returns the counter for a type in an area: 0 is the common area and n from 1 to the
        /// building count is building n - 1. NVR gives 1 or 0 from the flag, not the tally. Any
        /// other area number or unknown type returns 0.
        /// </summary>
        private int GetCountDevice(int intBuilding, string strDeviceType)
        {
            //Common
            if (0 == intBuilding)
            {
                switch (strDeviceType)
                {
                    case "Lobby Station":
                        return this._commonDeviceSettingModel.IntLobbyNumber;
                    case "Door Station":
                        return this._otherCommonDeviceSettingModel.IntDoorStationNumber;
                    case "Call Center":
                        return this._commonDeviceSettingModel.IntCallCenterNumber;
                    case "IP Camera":
                        return this._commonDeviceSettingModel.IntIPCNumber;
                    case "NVR":
                        // The flag hides how many NVRs the area holds; the tally in
                        // _lstNVROfEachBuilding has the true count.
                        return this._commonDeviceSettingModel.BooNVRNumber ? 1 : 0 ;
                    case "SIP Phone":
                        return this._otherCommonDeviceSettingModel.IntSIPPhoneNumber;
                }
            }

            //Building
            else if (intBuilding > 0 && intBuilding <= this._lstBuildingDeviceSettingModel.Count)
            {
                switch (strDeviceType)
                {
                    case "Lobby Station":
                        return this._lstBuildingDeviceSettingModel[intBuilding - 1].IntLobbyNumber;
                    case "Door Station":
                        return this._lstOtherBuildingDeviceSettingModel[intBuilding - 1].IntDoorStationNumber;
                    case "Call Center":
                        return this._lstBuildingDeviceSettingModel[intBuilding - 1].IntCallCenterNumber;
                    case "IP Camera":
                        return this._lstBuildingDeviceSettingModel[intBuilding - 1].IntIPCNumber;
                    case "NVR":
                        return this._lstBuildingDeviceSettingModel[intBuilding - 1].BooNVRNumber ? 1 : 0;
                    case "SIP Phone":
                        return this._lstOtherBuildingDeviceSettingModel[intBuilding - 1].IntSIPPhoneNumber;
                }
            }

            return 0;
        }

        /// <summary>
        /// Check candidate name is duplicated device name or not
        /// </summary>
        private bool IsNameDuplicated(string strName)
        {
            // Compares the candidate with StrTerminal joined to StrName for each entry of the
            // common full list and of every building's full list; the added lists are not
            // searched. A null outer list is skipped, and a match anywhere returns true at once.
            EquipmentSettingModel model;

            if (_lstCommonEquipmentSettingModel != null)
            {
                for (int i = 0; i < _lstCommonEquipmentSettingModel.Count; i++)
                {
                    model = _lstCommonEquipmentSettingModel[i];

                    if (strName.Equals(model.StrTerminal + model.StrName))
                    {
                        return true;
                    }
                }
            }

            if (_lstEquipmentSettingModel != null)
            {
                for (int i = 0; i < _lstEquipmentSettingModel.Count; i++)
                {
                    for (int j = 0; j < _lstEquipmentSettingModel[i].Count; j++)
                    {
                        model = _lstEquipmentSettingModel[i][j];
                        if (strName.Equals(model.StrTerminal + model.StrName))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// ValidNVRInfo
        /// </summary>
        public bool ValidNVRInfo()
        {
            // Fails on the first area whose NVR tally is above 1, showing message 55 and returning
            // false; tallies of 0 or 1 in every area give true. Example: a tally of [1, 2, 0]
            // fails at the first building.
            for (int i = 0; i < _lstNVROfEachBuilding.Count; i++)
            {
                if (this._lstNVROfEachBuilding[i] > 1)
                {
                    CMFunction.HandleResult((int)LogMessageID.Message_ID_55, string.Empty);
                    return false;
                }
            }
            //-------------------------------------
            return true;
        }

        /// <summary>
        /// Removes a device by name and lowers the counter for strDeviceType. "Common" works on the
        /// common lists; any other value searches every building instead of looking up
        /// strDeviceBuilding, removing the first match in each building and lowering the counters
        /// of each building whose full list held it. Counters are clamped at 0; the NVR flag clears
        /// only when its tally reaches 0.
        /// </summary>
        public void RemoveDevice(string strDeviceType, string strDeviceBuilding, string strDeviceName)
        {

            if (strDeviceBuilding == "Common")
            {

                // In the common branch the counter drops before the lists are searched, so it
                // drops even when no entry has this name.
                switch (strDeviceType)
                {
                    case "Lobby Station":
                        this._commonDeviceSettingModel.IntLobbyNumber -= 1;
                        if (this._commonDeviceSettingModel.IntLobbyNumber < 0)
                            this._commonDeviceSettingModel.IntLobbyNumber = 0;
                        break;
                    case "Door Station":
                        this._otherCommonDeviceSettingModel.IntDoorStationNumber -= 1;
                        if (this._otherCommonDeviceSettingModel.IntDoorStationNumber < 0)
                            this._otherCommonDeviceSettingModel.IntDoorStationNumber = 0;
                        break;
                    case "Call Center":
                        this._commonDeviceSettingModel.IntCallCenterNumber -= 1;
                        if (this._commonDeviceSettingModel.IntCallCenterNumber < 0)
                            this._commonDeviceSettingModel.IntCallCenterNumber = 0;
                        break;
                    case "IP Camera":
                        this._commonDeviceSettingModel.IntIPCNumber -= 1;
                        if (this._commonDeviceSettingModel.IntIPCNumber < 0)
                            this._commonDeviceSettingModel.IntIPCNumber = 0;
                        break;
                    case "NVR":
                        this._lstNVROfEachBuilding[0] -= 1;
                        if (this._lstNVROfEachBuilding[0] == 0)
                        {
                            this._commonDeviceSettingModel.BooNVRNumber = false;
                        }
                        break;
                    case "SIP Phone":
                        this._otherCommonDeviceSettingModel.IntSIPPhoneNumber -= 1;
                        if (this._otherCommonDeviceSettingModel.IntSIPPhoneNumber < 0)
                            this._otherCommonDeviceSettingModel.IntSIPPhoneNumber = 0;
                        break;
                }

                for (int i = 0; i < this._lstAddCommonEquipmentSettingModel.Count; i++)
                {
                    if (strDeviceName.Equals(this._lstAddCommonEquipmentSettingModel[i].StrTerminal))
                    {
                        this._lstAddCommonEquipmentSettingModel.RemoveAt(i);
                        break;
                    }
                }

                for (int i = 0; i < this._lstCommonEquipmentSettingModel.Count; i++)
                {
                    if (strDeviceName.Equals(this._lstCommonEquipmentSettingModel[i].StrTerminal))
                    {
                        this._lstCommonEquipmentSettingModel.RemoveAt(i);
                    }
                }
            }
            else
            {
                // The added lists of all buildings are searched because the add paths spread one
                // entry across them.
                for (int i = 0; i < this._lstAddEquipmentSettingModel.Count; i++)
                {
                    for (int j = 0; j < this._lstAddEquipmentSettingModel[i].Count; j++)
                    {
                        if (strDeviceName.Equals(this._lstAddEquipmentSettingModel[i][j].StrTerminal))
                        {
                            this._lstAddEquipmentSettingModel[i].RemoveAt(j);
                            break;
                        }
                    }
                }

                // Counters change only for a building whose full list held the name; a name found
                // nowhere changes nothing.
                for (int i = 0; i < this._lstEquipmentSettingModel.Count; i++)
                {
                    for (int j = 0; j < this._lstEquipmentSettingModel[i].Count; j++)
                    {
                        if (strDeviceName.Equals(this._lstEquipmentSettingModel[i][j].StrTerminal))
                        {
                            this._lstEquipmentSettingModel[i].RemoveAt(j);
                            switch (strDeviceType)
                            {
                                case "Lobby Station":
                                    this._lstBuildingDeviceSettingModel[i].IntLobbyNumber -= 1;
                                    if (this._lstBuildingDeviceSettingModel[i].IntLobbyNumber < 0)
                                        this._lstBuildingDeviceSettingModel[i].IntLobbyNumber = 0;
                                    break;
                                case "Door Station":
                                    this._lstOtherBuildingDeviceSettingModel[i].IntDoorStationNumber -= 1;
                                    if (this._lstOtherBuildingDeviceSettingModel[i].IntDoorStationNumber < 0)
                                        this._lstOtherBuildingDeviceSettingModel[i].IntDoorStationNumber = 0;
                                    break;
                                case "Call Center":
                                    this._lstBuildingDeviceSettingModel[i].IntCallCenterNumber -= 1;
                                    if (this._lstBuildingDeviceSettingModel[i].IntCallCenterNumber < 0)
                                        this._lstBuildingDeviceSettingModel[i].IntCallCenterNumber = 0;
                                    break;
                                case "IP Camera":
                                    this._lstBuildingDeviceSettingModel[i].IntIPCNumber -= 1;
                                    if (this._lstBuildingDeviceSettingModel[i].IntIPCNumber < 0)
                                        this._lstBuildingDeviceSettingModel[i].IntIPCNumber = 0;
                                    break;
                                case "NVR":
                                    this._lstNVROfEachBuilding[i + 1] -= 1;
                                    if (this._lstNVROfEachBuilding[i + 1] == 0)
                                    {
                                        this._lstBuildingDeviceSettingModel[i].BooNVRNumber = false;
                                    }
                                    break;
                                case "SIP Phone":
                                    this._lstOtherBuildingDeviceSettingModel[i].IntSIPPhoneNumber -= 1;
                                    if (this._lstOtherBuildingDeviceSettingModel[i].IntSIPPhoneNumber < 0)
                                        this._lstOtherBuildingDeviceSettingModel[i].IntSIPPhoneNumber = 0;
                                    break;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lowers the count of a sub room monitor or room door station for one room. The building
        /// name, with "Common" mapped to the empty key, and the room name become 1-based numbers
        /// through the maps in _additionalDataSettingModel, and the floor string is parsed; each is
        /// made 0-based by subtracting 1. A missing key throws KeyNotFoundException and a
        /// non-numeric floor throws FormatException. Example: building 2, floor "3" and room 5
        /// lower _lstDeviceSettingModel[1][2][4].
        /// </summary>
        public void RemoveDeviceSubRM(string strDeviceType, string strDeviceBuilding, string strFloor, string strName)
        {
            string t = strDeviceBuilding;
            // The common area is looked up under the empty string key of buildingNoByName.
            if (strDeviceBuilding.Equals("Common"))
            {
                t = "";
            }

            int b = this._additionalDataSettingModel.buildingNoByName[t];
            int f = int.Parse(strFloor);
            int r = this._additionalDataSettingModel.roomNoByName[strName];

            bool isFound = false;
            // monitor and door hold the change applied to the room tally; a type other than the
            // two known names leaves both at 0, so no count moves.
            int monitor = 0;
            int door = 0;
            if (strDeviceType == "Sub Room Monitor")
            {
                monitor--;
                // No lower bound here, so repeated removals can make the count negative.
                this._lstDeviceSettingModel[b-1][f-1][r-1].IntMonitor -= 1;
            }
            else if (strDeviceType == "Door Station for Room")
            {
                door--;
                this._lstDeviceSettingModel[b - 1][f - 1][r - 1].IntDoor -= 1;
            }

            foreach (var sub in _lstSubMonitorSettingModel)
            {
                
                    // Adjusts the first tally with the same 0-based building, floor and room, then
                    // stops.
                    if (sub.IntBuildingNumber.Equals(b - 1) && sub.IntFloorNumber.Equals(f-1) && sub.IntRoomNo.Equals(r-1))
                    {
                        
                        isFound = true;
                        sub.IntMonitor += monitor;
                        sub.IntDoor += door;

                        break;
                    }
            }
            if(!isFound)
            {
                // With no such tally a new one is added holding the change itself, which for a
                // removal is -1.
                SubMonitorSettingModel sm3 = new SubMonitorSettingModel(b - 1, f - 1, r - 1);
                sm3.IntMonitor += monitor;
                sm3.IntDoor += door;
                _lstSubMonitorSettingModel.Add(sm3);
            }
        }

        /// <summary>
        /// Same lookups and 0-based indexing as RemoveDeviceSubRM, but raises the count by 1.
        /// Example: room 5 on floor "3" of building 2 raises
        /// _lstDeviceSettingModel[1][2][4].IntMonitor for a sub room monitor, and the tally for (1,
        /// 2, 4), creating that tally at 1 if it is absent.
        /// </summary>
        public void AddDeviceSubRM(string strDeviceType, string strDeviceBuilding, string strFloor, string strName)
        {
            string t = strDeviceBuilding;
            if (strDeviceBuilding.Equals("Common"))
            {
                t = "";
            }
           
            // Throws KeyNotFoundException when the building name is not a key of buildingNoByName.
            int b = this._additionalDataSettingModel.buildingNoByName[t];
            int f = int.Parse(strFloor);
            int r = this._additionalDataSettingModel.roomNoByName[strName];

            bool isFound = false;
            int monitor = 0;
            int door = 0;
            if (strDeviceType == "Sub Room Monitor")
            {
                monitor++;
                this._lstDeviceSettingModel[b - 1][f - 1][r - 1].IntMonitor += 1;
            }
            else if (strDeviceType == "Door Station for Room")
            {
                door++;
                this._lstDeviceSettingModel[b - 1][f - 1][r - 1].IntDoor += 1;
            }
 
            foreach (var sub in _lstSubMonitorSettingModel)
            {
                // Only the first tally for this room is changed.
                if (sub.IntBuildingNumber.Equals(b-1) && sub.IntFloorNumber.Equals(f-1) && sub.IntRoomNo.Equals(r - 1))
                {
                    isFound = true;
                    sub.IntMonitor += monitor;
                    sub.IntDoor += door;
                    break;
                }
            }
            if (!isFound)
            {
                // A type outside the two known names still adds a tally here, with both counts at
                // 0.
                SubMonitorSettingModel sm3 = new SubMonitorSettingModel(b - 1, f - 1, r - 1);
                sm3.IntMonitor += monitor;
                sm3.IntDoor += door;
                _lstSubMonitorSettingModel.Add(sm3);
            }
        }

        /// <summary>
        /// Moves one sub room monitor or room door station from the room named strOldName to the
        /// room named strNewName on the same building and floor: -1 on the old room and +1 on the
        /// new, both in _lstDeviceSettingModel and in the per-room tallies. Both room names must be
        /// keys of roomNoByName, and the floor string must parse as an integer.
        /// </summary>
        public void UpdateDeviceSubRM(string strDeviceType, string strDeviceBuilding, string strFloor, string strOldName, string strNewName)
        {
            string t = strDeviceBuilding;
            if (strDeviceBuilding.Equals("Common"))
            {
                t = "";
            }

            int b = this._additionalDataSettingModel.buildingNoByName[t];
            int f = int.Parse(strFloor);
            int r = this._additionalDataSettingModel.roomNoByName[strOldName];
            int r2 = this._additionalDataSettingModel.roomNoByName[strNewName];

            bool isFoundNew = false;
            bool isFoundOld = false;

            int monitorOld = 0;
            int doorOld = 0;
            int monitorNew = 0;
            int doorNew = 0;

            if (strDeviceType == "Sub Room Monitor")
            {
                monitorNew++;
                monitorOld--;
                this._lstDeviceSettingModel[b - 1][f - 1][r - 1].IntMonitor -= 1;
                this._lstDeviceSettingModel[b - 1][f - 1][r2 - 1].IntMonitor += 1;

            }
            else if (strDeviceType == "Door Station for Room")
            {
                doorNew++;
                doorOld--;
                this._lstDeviceSettingModel[b - 1][f - 1][r - 1].IntDoor -= 1;
                this._lstDeviceSettingModel[b - 1][f - 1][r2 - 1].IntDoor += 1;
            }

            // foundCount lets the loop stop once both rooms' tallies are adjusted. If old and new
            // names map to the same room, one tally passes both tests, gets -1 and +1 for a net 0,
            // and foundCount reaches 2 on that entry.
            int foundCount = 0;
            foreach (var sub in _lstSubMonitorSettingModel)
            {

                if (sub.IntBuildingNumber.Equals(b - 1) && sub.IntFloorNumber.Equals(f - 1) && sub.IntRoomNo.Equals(r-1))
                {
                    isFoundOld = true;
                    sub.IntMonitor += monitorOld;
                    sub.IntDoor += doorOld;
                    foundCount++;
                }
                if (sub.IntBuildingNumber.Equals(b - 1) && sub.IntFloorNumber.Equals(f - 1) && sub.IntRoomNo.Equals(r2 - 1))
                {
                    isFoundNew = true;
                    sub.IntMonitor += monitorNew;
                    sub.IntDoor += doorNew;
                    foundCount++;
                }
                if(foundCount==2)
                {
                    break;
                }
            }
            // A room without a tally gets a new one holding only its change: +1 for the new room.
            if (!isFoundNew)
            {
                SubMonitorSettingModel sm3 = new SubMonitorSettingModel(b - 1, f - 1, r2 - 1);
                sm3.IntMonitor += monitorNew;
                sm3.IntDoor += doorNew;
                _lstSubMonitorSettingModel.Add(sm3);
            }
            // The old room gets -1 in a new tally; if both names map to the same room and no tally
            // existed, two entries for that room are added, one with +1 and one with -1.
            if(!isFoundOld)
            {
                SubMonitorSettingModel sm4 = new SubMonitorSettingModel(b - 1, f - 1, r - 1);
                sm4.IntMonitor += monitorOld;
                sm4.IntDoor += doorOld;
                _lstSubMonitorSettingModel.Add(sm4);
            }
        }
    }
}
