/*
 * Lets the user add devices row by row, has AdditionDevicePresent record each addition in shared
 * setting lists, and undoes those additions when the user backs out. Rows in pnlData are either
 * AddDeviceControl, for building-level equipment, or AddDeviceControlSubRM, for sub room monitors
 * and room door stations, and _lstAddDeviceControl holds them in the same order. The constructor
 * empties the two 'Add' lists, fills availability tables via prepareDataForFilter, adds a blank
 * row, then builds the presenter over the same list objects. Row events advance steps, save,
 * update or remove model entries, and swap a row's control kind in place. Cancel, and some closes
 * without Next, call RestoreData.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PCtool.Present;
using PCtool.Model;

namespace PCtool.View
{
    public partial class AdditionDeviceSetting : Form
    {
        // data sources
        List<List<RoomSettingModel>> _lstRoomSettingModel;
        /// <summary>
        /// Per-room device counts. prepareDataForFilter sums IntMonitor and IntDoor from it, and
        /// RestoreData subtracts sub monitor and door counts back out of the same rooms.
        /// </summary>
        List<List<List<DeviceSettingModel>>> _lstDeviceSettingModel;    //[building][floor][room]
        /// <summary>
        /// Common equipment added in this session. The constructor empties it so that RestoreData
        /// removes only these entries from _lstCommonEquipmentSettingModel and from the lists that
        /// refer to them by terminal plus name.
        /// </summary>
        List<EquipmentSettingModel> _lstAddCommonEquipmentSettingModel; //[equip]
        /// <summary>
        /// Per-building equipment added in this session. The constructor gives it one inner list
        /// per building with a non-empty name, and RestoreData walks it with the same building
        /// index it uses for _lstEquipmentSettingModel and the per-building lists on
        /// _homeSettingForm.
        /// </summary>
        List<List<EquipmentSettingModel>> _lstAddEquipmentSettingModel; //[building][equip]
        /// <summary>
        /// Full common equipment list. For each session addition, RestoreData deletes the first
        /// entry here whose StrTerminal + StrName is the same.
        /// </summary>
        List<EquipmentSettingModel> _lstCommonEquipmentSettingModel;    //[equip]
        /// <summary>
        /// Full per-building equipment list. After RestoreData deletes an addition, it recounts the
        /// remaining entries by StrEquipmentName to reset that building's device numbers.
        /// </summary>
        List<List<EquipmentSettingModel>> _lstEquipmentSettingModel;    //[building][equip]
        /// <summary>
        /// Per-building device numbers (lobby, call center, IP camera, NVR flag) that RestoreData
        /// overwrites with recounted values. The constructor also takes building names from it,
        /// skipping empty ones.
        /// </summary>
        List<BuildingDeviceSettingModel> _lstBuildingDeviceSettingModel;//[building]
        /// <summary>
        /// Device numbers for the common area. RestoreData decrements them once per removed common
        /// addition and holds them at zero.
        /// </summary>
        BuildingDeviceSettingModel _commonDeviceSettingModel;           //[]
        /// <summary>
        /// Sub monitor entries whose IntBuildingNumber, IntFloorNumber and IntRoomNo index straight
        /// into _lstDeviceSettingModel when RestoreData takes their monitor and door counts back
        /// out.
        /// </summary>
        List<SubMonitorSettingModel> _lstSubMonitorSettingModel;        //[#SMconfigured]
        /// <summary>
        /// Static flag that btnNext_Click sets just before Close, so
        /// AdditionDeviceSetting_FormClosing marks the close as normal. btnCancel_Click clears it.
        /// Being static, one value is shared by all instances.
        /// </summary>
        public static bool booGoNext = false;

        /// <summary>
        /// DetailDeviceSettingModel
        ///                 |_[building]
        ///                             |_[floor]
        ///                                 |_[room]
        /// </summary>
        List<List<List<DetailDeviceSettingModel>>> _lstDetailDeviceSettingModel;

        /// <summary>
        /// Lookup tables built by prepareDataForFilter. They record which buildings, floors and
        /// rooms still accept a sub room monitor or door station, plus name-to-number maps. The
        /// same instance is handed to the presenter and read by AddNewSMControl and
        /// updateDataSubRM.
        /// </summary>
        AdditionalDataSettingModel additionalDataSettingModel = new AdditionalDataSettingModel();


        /// <summary>
        /// Common-area door station and SIP phone numbers, which RestoreData decrements and holds
        /// at zero for each removed common addition.
        /// </summary>
        OtherBuildingDeviceSettingModel _otherCommonDeviceSettingModel;
        /// <summary>
        /// Per-building door station and SIP phone numbers, which RestoreData resets to a recount
        /// of the remaining equipment.
        /// </summary>
        List<OtherBuildingDeviceSettingModel> _lstOtherBuildingDeviceSettingModel;
        /// <summary>
        /// Rows in display order. Each position matches the row's child index in pnlData, which the
        /// type-change handlers use to replace a row in place.
        /// </summary>
        List<UserControl> _lstAddDeviceControl; // AddDeviceControl && AddDeviceControlSubRM
        /// <summary>
        /// Number of rows laid out so far. AddNewControl places a new row in this slot, the
        /// index-based replacements refuse indexes at or above it, and RepaintAfterDelDevice
        /// recounts it from zero.
        /// </summary>
        int intTotalDevice = 0;
        /// <summary>
        /// Names offered in an AddDeviceControl building combo: 'Common' first when a common
        /// equipment list was passed, then each non-empty building name in order.
        /// </summary>
        List<string> _lstBuildingName;
        /// <summary>
        /// Presenter that makes the model edits. Row handlers only read selections and call it to
        /// save, rename, retype or remove a device.
        /// </summary>
        AdditionDevicePresent _additionDevicePresent;
        /// <summary>
        /// Passed unchanged to Validator.CheckErrdgvDeviceSetting when Next is pressed.
        /// </summary>
        private bool _booControlBox;
        /// <summary>
        /// Caller form holding the management and sensor lists and the booWriteCSV flags.
        /// RestoreData sets those flags, writes the files and clears the flags.
        /// </summary>
        HomeSettingForm _homeSettingForm;

        /// <summary>
        /// Takes the caller's lists by reference, so the clears, additions and presenter edits made
        /// here also change the caller's data.
        /// </summary>
        public AdditionDeviceSetting(
            HomeSettingForm homeSettingForm,
            List<List<RoomSettingModel>> lstRoomSettingModel,
            List<List<List<DeviceSettingModel>>> lstDeviceSettingModel,
            BuildingDeviceSettingModel commonDeviceSettingModel,
            List<BuildingDeviceSettingModel> lstBuildingDeviceSettingModel,
            List<EquipmentSettingModel> lstCommonEquipmentSettingModel,
            List<List<EquipmentSettingModel>> lstEquipmentSettingModel,
            List<EquipmentSettingModel> lstAddCommonEquipmentSettingModel,
            List<List<EquipmentSettingModel>> lstAddEquipmentSettingModel,
            OtherBuildingDeviceSettingModel otherCommonDeviceSettingModel,
            List<OtherBuildingDeviceSettingModel> lstOtherBuildingDeviceSettingModel,
            List<List<List<DetailDeviceSettingModel>>> lstDetailDeviceSettingModel,
            List<SubMonitorSettingModel> lstSubMonitorSettingModel,
            bool booControlBox
        )
        {
            // Runs first because AddNewControl adds its row to pnlData, which exists only after
            // the designer code has run.
            InitializeComponent();

            _homeSettingForm = homeSettingForm;
            _booControlBox = booControlBox;

            _lstRoomSettingModel = lstRoomSettingModel;
            _lstDeviceSettingModel = lstDeviceSettingModel;
            _lstAddCommonEquipmentSettingModel = lstAddCommonEquipmentSettingModel;
            _lstAddEquipmentSettingModel = lstAddEquipmentSettingModel;
            _lstCommonEquipmentSettingModel = lstCommonEquipmentSettingModel;
            _lstEquipmentSettingModel = lstEquipmentSettingModel;
            _lstBuildingDeviceSettingModel = lstBuildingDeviceSettingModel;
            _commonDeviceSettingModel = commonDeviceSettingModel;
            _otherCommonDeviceSettingModel = otherCommonDeviceSettingModel;
            _lstOtherBuildingDeviceSettingModel = lstOtherBuildingDeviceSettingModel;
            _lstSubMonitorSettingModel = lstSubMonitorSettingModel;

            // Emptied so the two lists record only what this session adds. RestoreData deletes
            // exactly what is in them, so leftovers from an earlier pass would be deleted as well.
            _lstAddEquipmentSettingModel.Clear();
            _lstAddCommonEquipmentSettingModel.Clear();

            _lstAddDeviceControl = new List<UserControl>();
            _lstDetailDeviceSettingModel = lstDetailDeviceSettingModel;

            _lstBuildingName = new List<string>();
            // The 'Common' entry depends only on the common list being non-null. With a null list,
            // building names start at combo index 0 instead of 1.
            if (_lstCommonEquipmentSettingModel != null)
            {
                _lstBuildingName.Add("Common");
            }
            if (_lstBuildingDeviceSettingModel != null)
            {
                for (int i = 0; i < _lstBuildingDeviceSettingModel.Count; i++)
                {
                    // Unnamed buildings are skipped in both lists at once, so the nth inner list
                    // added belongs to the nth named building. Buildings A, '' and B give the
                    // names Common, A, B and two inner lists.
                    if (_lstBuildingDeviceSettingModel[i].StrBuildingName != string.Empty)
                    {
                        _lstBuildingName.Add(lstBuildingDeviceSettingModel[i].StrBuildingName);
                        _lstAddEquipmentSettingModel.Add(new List<EquipmentSettingModel>());
                    }
                }
            }

            // Fills additionalDataSettingModel before the first row exists, so room-level rows
            // opened later find their availability tables ready.
            prepareDataForFilter();
            // The first row's handlers call _additionDevicePresent, which is assigned only after
            // this line, so they must not fire until the constructor has finished.
            AddNewControl();
            // Receives the same list objects and the same additionalDataSettingModel. Each change
            // it makes is therefore what RestoreData later undoes and what btnNext_Click
            // validates.
            _additionDevicePresent = new AdditionDevicePresent(
                _commonDeviceSettingModel,
                lstBuildingDeviceSettingModel,
                lstCommonEquipmentSettingModel,
                lstEquipmentSettingModel,
                _lstAddCommonEquipmentSettingModel,
                _lstAddEquipmentSettingModel,
                _otherCommonDeviceSettingModel,
                _lstOtherBuildingDeviceSettingModel,
                lstDeviceSettingModel,
                lstDetailDeviceSettingModel,
                additionalDataSettingModel,
                _lstSubMonitorSettingModel
                );
        }

        #region Private function
        /// <summary>
        /// Appends a blank AddDeviceControl at the bottom, in its first step. Its y position is
        /// (Height + 20) * intTotalDevice; with a 40-pixel row, the third row (intTotalDevice 2)
        /// lands at y 120.
        /// </summary>
        private void AddNewControl()
        {
            AddDeviceControl device = new AddDeviceControl();
            device.Location = new System.Drawing.Point(20, (device.Height + 20) * intTotalDevice);
            device.DrawAddDevStep(1);

            // Fills the building combo from _lstBuildingName in order, so the combo's indexes
            // match that list.
            for (int i = 0; i < _lstBuildingName.Count; i++)
            {
                device.cbbBuilding.Items.Add(_lstBuildingName[i]);
            }

            // These handlers find the row through the sender's Parent, so one set of handlers
            // serves every row.
            device.cbbDeviceType.SelectedValueChanged += new System.EventHandler(cbbDeviceType_SelectedValueChanged);
            device.cbbBuilding.SelectedValueChanged += new System.EventHandler(cbbBuilding_SelectedValueChanged);
            device.txtName.TextChanged += new EventHandler(txtName_TextChanged);
            device.btnDelete.Click += new EventHandler(btnDelete_Click);

            // Added to the list and to the panel in the same order, so list index and panel child
            // index stay equal. intTotalDevice then moves on to the next free slot.
            _lstAddDeviceControl.Add(device);
            pnlData.Controls.Add(device);
            intTotalDevice++;
        }

        /// <summary>
        /// Replaces the row at index with an AddDeviceControl already set to type; this is used
        /// when a room-level row is switched to a building-level type. The new row takes the old
        /// row's slot and its position in both the list and the panel.
        /// </summary>
        private void AddNewControl(int index, string type)
        {
            // Indexes past the laid-out rows are ignored and the list is left unchanged.
            if (index >= intTotalDevice) return;

            AddDeviceControl device = new AddDeviceControl();
            device.Location = new System.Drawing.Point(20, (device.Height + 20) * index);
            // Opens at step 2 because the type is already chosen and the building comes next.
            device.DrawAddDevStep(2);

            for (int i = 0; i < _lstBuildingName.Count; i++)
            {
                device.cbbBuilding.Items.Add(_lstBuildingName[i]);
            }

            // Set before any handler is attached, so this selection runs no handler. Recording
            // intOldDeviceIndex makes a later reselection of the same type a no-op.
            device.cbbDeviceType.SelectedValue = type;
            device.intOldDeviceIndex = device.cbbDeviceType.SelectedIndex;

            device.cbbDeviceType.SelectedValueChanged += new System.EventHandler(cbbDeviceType_SelectedValueChanged);
            device.cbbBuilding.SelectedValueChanged += new System.EventHandler(cbbBuilding_SelectedValueChanged);
            device.txtName.TextChanged += new EventHandler(txtName_TextChanged);
            device.btnDelete.Click += new EventHandler(btnDelete_Click);

            // State 4 means the old room-level row has a saved device. That device is taken out of
            // the model under its own type, building, floor and room before the row is discarded.
            if (_lstAddDeviceControl[index].GetType() == typeof(AddDeviceControlSubRM))
            {
                AddDeviceControlSubRM temp = _lstAddDeviceControl[index] as AddDeviceControlSubRM;

                if (temp.intCurrentState == 4)
                    _additionDevicePresent.RemoveDeviceSubRM(temp.cbbDeviceType.SelectedValue.ToString(),
                        temp.cbbBuilding.SelectedItem.ToString(), temp.cbbFloor.SelectedItem.ToString(),
                        temp.cbbName.SelectedItem.ToString());

                // Disposing the old control also takes it out of pnlData, so only the new row
                // occupies the slot.
                _lstAddDeviceControl.Remove(temp);
                temp.Dispose();

            }

            // Inserting at index and then setting the child index keeps pnlData's order equal to
            // _lstAddDeviceControl, which the GetChildIndex lookups depend on.
            _lstAddDeviceControl.Insert(index, device);
            pnlData.Controls.Add(device);
            pnlData.Controls.SetChildIndex(device, index);
        }

        /// <summary>
        /// Replaces the row at index with an AddDeviceControlSubRM for a sub room monitor or a room
        /// door station. Its building list comes from the availability tables, so a building with
        /// no open floor for that type is not offered.
        /// </summary>
        private void AddNewSMControl(int index, string type)
        {
            if (index >= intTotalDevice) return;

            AddDeviceControlSubRM device = new AddDeviceControlSubRM();
            device.Location = new System.Drawing.Point(20, (device.Height + 20) * index);
            device.DrawAddDevStep(1);

            if (type == "Sub Room Monitor")
            {
                for (int i = 0; i < additionalDataSettingModel.availableBuildingRM.Count; i++)
                {
                    string temp = additionalDataSettingModel.availableBuildingRM[i];
                    // Empty building names from the tables are shown as 'Common'. updateDataSubRM
                    // maps 'Common' back to an empty name when it looks floors up.
                    device.cbbBuilding.Items.Add((temp.Equals("") ? "Common" : temp));
                }
                // Index 0 selects this type in the type combo. intOldDeviceIndex is set to match,
                // so the handler attached below treats the selection as unchanged.
                device.cbbDeviceType.SelectedIndex = 0;
                device.intOldDeviceIndex = 0;
            }
            else if (type == "Door Station for Room")
            {
                for (int i = 0; i < additionalDataSettingModel.availableBuildingDS.Count; i++)
                {
                    string temp = additionalDataSettingModel.availableBuildingDS[i];
                    device.cbbBuilding.Items.Add((temp.Equals("") ? "Common" : temp));
                }
                // Same as the branch above, with index 2 for the door station type.
                device.cbbDeviceType.SelectedIndex = 2;
                device.intOldDeviceIndex = 2;
            }

            // Handlers are attached after the selections above, so none of them runs during setup.
            device.cbbDeviceType.SelectedValueChanged += new System.EventHandler(cbbDeviceTypeRM_SelectedValueChanged);
            device.cbbBuilding.SelectedValueChanged += new System.EventHandler(cbbBuildingRM_SelectedValueChanged);
            device.cbbFloor.SelectedValueChanged += new System.EventHandler(cbbFloorRM_SelectedValueChanged);
            device.cbbName.SelectedValueChanged += new System.EventHandler(cbbNameRM_SelectedValueChanged);
            device.cbbName.Validating += new System.ComponentModel.CancelEventHandler(cbbNameRM_Validating);
            device.btnDelete.Click += new EventHandler(btnDeleteRM_Click);

            // An AddDeviceControl in state 3 has a saved device, which is removed from the model
            // first. A blank building text is passed as 'Common'.
            if (_lstAddDeviceControl[index].GetType() == typeof(AddDeviceControl))
            {
                AddDeviceControl temp = _lstAddDeviceControl[index] as AddDeviceControl;

                if (temp.intCurrentState == 3)
                {
                    string _building = temp.cbbBuilding.SelectedItem.ToString();
                    _building = (_building.Equals("") ? "Common" : _building);
                    _additionDevicePresent.RemoveDevice(temp.cbbDeviceType.SelectedValue.ToString(),
                        _building, temp.txtName.Text);
                }

                _lstAddDeviceControl.Remove(temp);
                temp.Dispose();
            }

            else
            {
                // A room-level row reaches here from cbbDeviceTypeRM_SelectedValueChanged, which
                // has already removed its saved device, so the row is only discarded.
                AddDeviceControlSubRM temp = _lstAddDeviceControl[index] as AddDeviceControlSubRM;
                _lstAddDeviceControl.Remove(temp);
                temp.Dispose();
            }

            // Takes the replaced row's list and panel position, keeping both orders in step.
            _lstAddDeviceControl.Insert(index, device);
            pnlData.Controls.Add(device);
            pnlData.Controls.SetChildIndex(device, index);
        }

        /// <summary>
        /// Deletes a building-level row. A row in state 3 has a saved device, which is removed from
        /// the model under the row's current type, building and name. The control is then disposed
        /// and the remaining rows are moved up.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            Button s = sender as Button;
            if (s == null) return;

            AddDeviceControl temp = s.Parent as AddDeviceControl;
            if (temp.intCurrentState == 3)
                _additionDevicePresent.RemoveDevice(temp.cbbDeviceType.SelectedValue.ToString(), temp.cbbBuilding.SelectedItem.ToString(),
                    temp.txtName.Text);
            _lstAddDeviceControl.Remove(temp);
            temp.Dispose();

            //Re-paint again
            RepaintAfterDelDevice();
        }

        /// <summary>
        /// Builds the availability tables used to filter room-level rows. For each floor of each
        /// building, it sums monitors and doors per room, records rooms that have no door station
        /// yet, and lists floors that still have room for a sub monitor or door station. It also
        /// maps names to building number, room number and floor index for the presenter.
        /// </summary>
        private void prepareDataForFilter()
        {
            additionalDataSettingModel.InitData();

            //full Data
            string _tempStr;
            
            for (int i = 0; i < _lstDeviceSettingModel.Count; i++)
                for (int j = 0; j < _lstDeviceSettingModel[i].Count; j++)
                {
                    // Per-floor totals, compared with the room count after the room loop.
                    // _tempStrBuilding ends up holding the building name of the floor's last room.
                    int monitorCount = 0, doorCount = 0;
                    string _tempStrBuilding = "";
                    for (int k = 0; k < _lstDeviceSettingModel[i][j].Count; k++)
                    {
                        // This tests the building count. With one building the room label is the
                        // bare room name; otherwise it is 'building*room', so room 101 in building
                        // A becomes 'A*101'.
                        if (_lstDeviceSettingModel.Count == 1)  // 1 building
                            _tempStr = _lstDeviceSettingModel[i][j][k].StrRoomName;
                        else                                       
                            _tempStr = _lstDeviceSettingModel[i][j][k].StrBuildingName + "*" 
                                + _lstDeviceSettingModel[i][j][k].StrRoomName;

                        //Key 
                        Tuple<int, string> roomKey = new Tuple<int, string>(j + 1, _tempStr);
                        // The room key is (building name, 1-based floor, room label). Floors in
                        // these tables are numbered from 1, so floor index 0 is stored as 1.
                        Tuple<string, Tuple<int, string>> roomKey2 = new Tuple<string, Tuple<int, string>>(_lstDeviceSettingModel[i][j][k].StrBuildingName, roomKey);
                        Tuple<string, int> buildingFloorKey = new Tuple<string, int>(_lstDeviceSettingModel[i][j][k].StrBuildingName, j+1);
                         
                        //key could not exist when add new device.
                        if (!additionalDataSettingModel.numberOfDeviceInRoom.ContainsKey(roomKey2))
                            additionalDataSettingModel.numberOfDeviceInRoom.Add(roomKey2, 0);
                        // Both per-room entries start at 0 when first seen. A room label repeated
                        // on the same floor adds to the same entry.
                        if (!additionalDataSettingModel.hasDoorStationInRoom.ContainsKey(roomKey2))
                            additionalDataSettingModel.hasDoorStationInRoom.Add(roomKey2, 0);


                        monitorCount = monitorCount + _lstDeviceSettingModel[i][j][k].IntMonitor;
                        doorCount = doorCount + _lstDeviceSettingModel[i][j][k].IntDoor;
                        
                        _tempStrBuilding = _lstDeviceSettingModel[i][j][k].StrBuildingName;


                        //valid for sub room monitor, for each room
                        additionalDataSettingModel.numberOfDeviceInRoom[roomKey2] =
                            additionalDataSettingModel.numberOfDeviceInRoom[roomKey2] +
                            _lstDeviceSettingModel[i][j][k].IntMonitor;
                        //valid for door station for room, for each room
                        additionalDataSettingModel.hasDoorStationInRoom[roomKey2] =
                            additionalDataSettingModel.hasDoorStationInRoom[roomKey2] +
                            _lstDeviceSettingModel[i][j][k].IntDoor;

                        // A room is offered for a door station only while its running door total
                        // is below 1. Rooms with no door are listed under (building, floor) in
                        // availableRoomDS, in room order.
                        if (additionalDataSettingModel.hasDoorStationInRoom[roomKey2] < 1)
                        {
                            if(!additionalDataSettingModel.availableRoomDS.ContainsKey(buildingFloorKey))
                                additionalDataSettingModel.availableRoomDS.Add(buildingFloorKey, 
                                    new List<string>());

                            additionalDataSettingModel.availableRoomDS[buildingFloorKey].Add(_tempStr);
                        }
                            
                        

                        //key could not exist when add new device.
                        if(!additionalDataSettingModel.buildingNoByName.ContainsKey(_tempStrBuilding))
                            additionalDataSettingModel.buildingNoByName.Add(
                            _tempStrBuilding, _lstDeviceSettingModel[i][j][k].IntBuildingNumber);
                        //key could not exist when add new device.
                        if (!additionalDataSettingModel.roomNoByName.ContainsKey(_tempStr))
                            additionalDataSettingModel.roomNoByName.Add(_tempStr, _lstDeviceSettingModel[i][j][k].IntRoomNo);

                        // Unlike the keys above, this stores the 0-based floor index j, not j + 1.
                        Tuple<string, string> buildingAndRoomKey = new Tuple<string, string>(_lstDeviceSettingModel[i][j][k].StrBuildingName, _tempStr);
                        if(!additionalDataSettingModel.floorNoByBuildingAndRoom.ContainsKey(buildingAndRoomKey))
                            additionalDataSettingModel.floorNoByBuildingAndRoom.Add(
                                buildingAndRoomKey, j);
                    }

                    // Five sub monitors per room is the cap, matching the < 5 per-room test in
                    // updateDataSubRM. A floor is listed when its monitor total differs from rooms
                    // × 5. Three rooms with 5, 5 and 4 monitors give 14 against 15, so the floor
                    // is listed; 5, 5 and 5 give 15, so it is not.
                    if (monitorCount != _lstDeviceSettingModel[i][j].Count * 5)
                    {
                        if (!additionalDataSettingModel.availableFloorRM.ContainsKey(_tempStrBuilding))
                            additionalDataSettingModel.availableFloorRM.Add(_tempStrBuilding, new List<int>());

                        additionalDataSettingModel.availableFloorRM[_tempStrBuilding].Add(j + 1);
                    }

                    // One door station per room: a floor is listed when its door total differs
                    // from its room count. Doors 1, 1 and 0 in three rooms give 2 against 3. A
                    // floor with no rooms gives 0 against 0 and is listed in neither table.
                    if (doorCount != _lstDeviceSettingModel[i][j].Count)
                    {
                        if (!additionalDataSettingModel.availableFloorDS.ContainsKey(_tempStrBuilding))
                            additionalDataSettingModel.availableFloorDS.Add(_tempStrBuilding, new List<int>());

                        additionalDataSettingModel.availableFloorDS[_tempStrBuilding].Add(j + 1);
                    }
                }


            // The buildings offered for each room-level type are exactly those with at least one
            // listed floor, in the dictionary's enumeration order.
            List<string> buildingListForRM = new List<string>(additionalDataSettingModel.availableFloorRM.Keys);
            for (int i = 0; i < buildingListForRM.Count; i++)
            {
                additionalDataSettingModel.availableBuildingRM.Add(buildingListForRM[i]);
            }

            List<string> buildingListForDS = new List<string>(additionalDataSettingModel.availableFloorDS.Keys);
            for (int i = 0; i < buildingListForDS.Count; i++)
            {
                additionalDataSettingModel.availableBuildingDS.Add(buildingListForDS[i]);
            }
        }

        /// <summary>
        /// Lays every row out again after a delete. pnlData is cleared and each row from
        /// _lstAddDeviceControl is re-added at y = (Height + 20) × its position, so gaps close and
        /// intTotalDevice becomes the row count. Clear only detaches the rows; the same controls
        /// come back.
        /// </summary>
        private void RepaintAfterDelDevice()
        {
            pnlData.Controls.Clear();
            intTotalDevice = 0;
            foreach (UserControl control in _lstAddDeviceControl)
            {
                
                // Both control kinds are placed by the same rule; the branch only selects the
                // cast.
                if (control.GetType().Equals(typeof(AddDeviceControl)))
                {
                    AddDeviceControl temp = (AddDeviceControl)control;
                    temp.Location = new System.Drawing.Point(20, 
                        (temp.Height + 20) * intTotalDevice);
                    

                    pnlData.Controls.Add(temp);
                    intTotalDevice++;
                }
                else
                {
                    AddDeviceControlSubRM temp = (AddDeviceControlSubRM)control;
                    temp.Location = new System.Drawing.Point(20,
                        (temp.Height + 20) * intTotalDevice);
                    

                    pnlData.Controls.Add(temp);
                    intTotalDevice++;
                }
            }
        }
        #endregion

        #region Event Functions
        /// <summary>
        /// Handles a type change on a building-level row. Picking a room-level type removes any
        /// saved device under the old type and swaps the row for an AddDeviceControlSubRM at the
        /// same position. Any other type either retypes the saved device or moves an unsaved row to
        /// its building step.
        /// </summary>
        private void cbbDeviceType_SelectedValueChanged(object sender, EventArgs e)
        {
            ComboBox s = sender as ComboBox;

            if (s == null)
                return;
            
            AddDeviceControl control = s.Parent as AddDeviceControl;
            if (control == null)
                return;

            // Also stops repeat calls when the selection is set to the index already recorded, as
            // happens during row setup.
            if (s.SelectedIndex == control.intOldDeviceIndex)
                return;

            string _oldType = "";
            // Items are KeyValuePair<string, string> entries whose Value is the type string the
            // presenter uses. An index of -1 means there was no earlier type, so the old type
            // stays empty.
            if(control.intOldDeviceIndex != -1)
                _oldType = ((KeyValuePair<string, string>)control.cbbDeviceType.Items[control.intOldDeviceIndex]).Value;

            control.intOldDeviceIndex = s.SelectedIndex;

            string _type = control.cbbDeviceType.SelectedValue.ToString();

            // The panel child index equals the list index, which AddNewSMControl needs in order to
            // put the new row in the same slot.
            int _index = pnlData.Controls.GetChildIndex(control);

            switch (_type)
            {
                case "Sub Room Monitor":

                    // The saved device must be removed under the old type, because the combo
                    // already shows the new one.
                    if (control.intCurrentState == 3)
                        _additionDevicePresent.RemoveDevice(_oldType, control.cbbBuilding.SelectedItem.ToString(),
                            control.txtName.Text);

                    AddNewSMControl(_index, "Sub Room Monitor");
                    break;
                
                case "Door Station for Room":
                    if (control.intCurrentState == 3)
                        _additionDevicePresent.RemoveDevice(_oldType, control.cbbBuilding.SelectedItem.ToString(),
                            control.txtName.Text);

                    AddNewSMControl(_index, "Door Station for Room");
                    break;

                default:
                    // A saved row keeps its building and name and only has its type changed in the
                    // model. An unsaved row moves on to step 2, where the building is chosen.
                    if (control.intCurrentState == 3)
                    {
                        _additionDevicePresent.UpdateDataToModel_ChangeType(control.cbbBuilding.SelectedItem.ToString(),
                        control.cbbDeviceType.SelectedValue.ToString(), control.txtName.Text, control.txtName);
                        
                    }
                    else
                    {
                        control.DrawAddDevStep(2);
                    }
                    break;
            }
        }

        /// <summary>
        /// Handles a building choice on a building-level row. The first choice saves a new device
        /// with a generated name and, on the last row, opens a fresh blank row below. Later choices
        /// move the saved device to the new building and rename it.
        /// </summary>
        private void cbbBuilding_SelectedValueChanged(object sender, EventArgs e)
        {
            ComboBox s = sender as ComboBox;
            if (s == null)
                return;

            AddDeviceControl control = s.Parent as AddDeviceControl;

            if (control == null)
                return;


            // An index already recorded means nothing changed, so no model call is made.
            if (s.SelectedIndex == control.intOldBuildingIndex)
                return;

            control.intOldBuildingIndex = s.SelectedIndex;


            if (control.intCurrentState != 3)
            {
                control.DrawAddDevStep(3);
                // Assigning txtName.Text raises txtName_TextChanged at once, which runs before
                // strOldName and SaveDataToModel on the next lines.
                control.txtName.Text = _additionDevicePresent.GenerateNameOfDevice(control.cbbBuilding.SelectedItem.ToString(), 
                    control.cbbDeviceType.SelectedValue.ToString(), true);
                control.strOldName = control.txtName.Text;
                _additionDevicePresent.SaveDataToModel(control.cbbBuilding.SelectedItem.ToString(),
                    control.cbbDeviceType.SelectedValue.ToString(), control.txtName.Text);

                //Create new control
                if(_lstAddDeviceControl.IndexOf(control) == _lstAddDeviceControl.Count - 1)
                    AddNewControl();
            }
            else
            {
                // The building is updated under the current name first, then a name is generated
                // for the new building. That assignment also runs txtName_TextChanged.
                _additionDevicePresent.UpdateDataToModel_ChangeBuilding(control.cbbBuilding.SelectedItem.ToString(),
                    control.cbbDeviceType.SelectedValue.ToString(), control.txtName.Text);

                control.txtName.Text = _additionDevicePresent.GenerateNameOfDevice(
                    control.cbbBuilding.SelectedItem.ToString(),
                    control.cbbDeviceType.SelectedValue.ToString(),
                    false);
            }
        }

        /// <summary>
        /// Keeps a row's name in the model in step with its text box. UpdateDataToModel_ChangeName
        /// returns -1 when it refuses the change, and the box is then put back to strOldName;
        /// otherwise the new text becomes the accepted name. Restoring the text runs this handler
        /// once more with the old and new names equal.
        /// </summary>
        private void txtName_TextChanged(object sender, EventArgs e)
        {
            TextBox s = sender as TextBox;
            if (s == null)
                return;

            AddDeviceControl control = s.Parent as AddDeviceControl;
            if (control == null)
                return;

            int _tempIndex = _additionDevicePresent.UpdateDataToModel_ChangeName(
                control.cbbBuilding.SelectedItem.ToString(), control.strOldName, control.txtName.Text);
            if (_tempIndex == -1)
            {
                control.txtName.Text = control.strOldName;
            }
            else
            {
                control.strOldName = control.txtName.Text;
            }
        }

        /// <summary>
        /// Rejects room text that matches no item. With no selected item, an error box is shown and
        /// validation is cancelled, which keeps the focus on the combo.
        /// </summary>
        private void cbbNameRM_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ComboBox s = sender as ComboBox;
            if (s == null)
                return;

            AddDeviceControlSubRM control = s.Parent as AddDeviceControlSubRM;

            if (s.SelectedItem == null)
            {
                string message = "Invalid room name. Please try again";
                DialogResult result = System.Windows.Forms.MessageBox.Show(message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Handles a room choice on a room-level row. A saved row (state 4) moves its device from
        /// the old room to the new one; otherwise the device is added. updateDataSubRM step 3 then
        /// moves the row to its final step and may open a new row.
        /// </summary>
        private void cbbNameRM_SelectedValueChanged(object sender, EventArgs e)
        {
            ComboBox s = sender as ComboBox;
            if (s == null)
                return;

            AddDeviceControlSubRM control = s.Parent as AddDeviceControlSubRM;
            if (control == null)
                return;

            if (s.SelectedIndex == control.intOldRoomIndex)
                return;

            string oldname = "";
            // The old room text is read from Items by the recorded index, because the combo
            // already shows the new selection.
            if (control.intOldRoomIndex != -1)
                oldname = control.cbbName.Items[control.intOldRoomIndex].ToString();

            control.intOldRoomIndex = s.SelectedIndex;

            if (control.intCurrentState == 4)
                _additionDevicePresent.UpdateDeviceSubRM(control.cbbDeviceType.SelectedValue.ToString(),
                control.cbbBuilding.SelectedItem.ToString(), control.cbbFloor.SelectedItem.ToString()
                , oldname, control.cbbName.SelectedItem.ToString());

            else _additionDevicePresent.AddDeviceSubRM(control.cbbDeviceType.SelectedValue.ToString(),
                control.cbbBuilding.SelectedItem.ToString(), control.cbbFloor.SelectedItem.ToString()
                , control.cbbName.SelectedItem.ToString());

            updateDataSubRM(3, control, control.cbbDeviceType.SelectedValue.ToString());

            control.strOldName = control.cbbName.SelectedItem.ToString();
        }

        /// <summary>
        /// Handles a floor change on a room-level row. A saved device is removed under the old
        /// floor, read from Items by the recorded index. updateDataSubRM step 2 then clears the
        /// room list and refills it for the new floor.
        /// </summary>
        private void cbbFloorRM_SelectedValueChanged(object sender, EventArgs e)
        {
            ComboBox s = sender as ComboBox;
            if (s == null)
                return;

            AddDeviceControlSubRM control = s.Parent as AddDeviceControlSubRM;
            if (control == null)
                return;

            if (s.SelectedIndex == control.intOldFloorIndex)
                return;

            string oldFloor = "";
            if (control.intOldFloorIndex != -1)
                oldFloor = control.cbbFloor.Items[control.intOldFloorIndex].ToString();

            control.intOldFloorIndex = s.SelectedIndex;

            if (control.intCurrentState == 4)
                _additionDevicePresent.RemoveDeviceSubRM(control.cbbDeviceType.SelectedValue.ToString(),
                control.cbbBuilding.SelectedItem.ToString(), oldFloor,
                control.cbbName.SelectedItem.ToString());

            updateDataSubRM(2, control, control.cbbDeviceType.SelectedValue.ToString());
        }

        /// <summary>
        /// Deletes a room-level row. A saved device (state 4) is removed under the row's type,
        /// building, floor and room before the rows are laid out again.
        /// </summary>
        private void btnDeleteRM_Click(object sender, EventArgs e)
        {
            Button s = sender as Button;
            if (s == null) return;

            AddDeviceControlSubRM temp = s.Parent as AddDeviceControlSubRM;
            if (temp.intCurrentState == 4)
                _additionDevicePresent.RemoveDeviceSubRM(temp.cbbDeviceType.SelectedValue.ToString(), temp.cbbBuilding.SelectedItem.ToString(),
                    temp.cbbFloor.SelectedItem.ToString(), temp.cbbName.SelectedItem.ToString());
            _lstAddDeviceControl.Remove(temp);
            temp.Dispose();

            //Re-paint again
            RepaintAfterDelDevice();
        }

        /// <summary>
        /// Handles a building change on a room-level row. A saved device is removed under the old
        /// building, then updateDataSubRM step 1 refills the floors and clears the floor and room
        /// choices.
        /// </summary>
        private void cbbBuildingRM_SelectedValueChanged(object sender, EventArgs e)
        {
            ComboBox s = sender as ComboBox;
            if (s == null)
                return;

            AddDeviceControlSubRM control = s.Parent as AddDeviceControlSubRM;
            if (control == null)
                return;

            if (s.SelectedIndex == control.intOldBuildingIndex)
                return;

            string _oldBuilding = "";
            if (control.intOldBuildingIndex != -1)
                _oldBuilding = control.cbbBuilding.Items[control.intOldBuildingIndex].ToString();
            
            control.intOldBuildingIndex = s.SelectedIndex;

            if (control.intCurrentState == 4)
                _additionDevicePresent.RemoveDeviceSubRM(control.cbbDeviceType.SelectedValue.ToString(),
                    _oldBuilding, control.cbbFloor.SelectedItem.ToString(),
                    control.cbbName.SelectedItem.ToString());

            updateDataSubRM(1, control, control.cbbDeviceType.SelectedValue.ToString());
        }

        /// <summary>
        /// Handles a type change on a room-level row. Any saved device is removed under the old
        /// type first. The row is then replaced by a new one of the chosen kind, even when
        /// switching between the two room-level types, so the new row starts empty.
        /// </summary>
        private void cbbDeviceTypeRM_SelectedValueChanged(object sender, EventArgs e)
        {
            ComboBox s = sender as ComboBox;
            if (s == null)
                return;

            AddDeviceControlSubRM control = s.Parent as AddDeviceControlSubRM;
            if (control == null)
                return;

            if (s.SelectedIndex == control.intOldDeviceIndex)
                return;

            string _oldType = "";
            if (control.intOldDeviceIndex != -1)
                _oldType = ((KeyValuePair<string, string>)control.cbbDeviceType.Items[control.intOldDeviceIndex]).Value;

            control.intOldDeviceIndex = s.SelectedIndex;

             
            if (control.intCurrentState == 4)
                _additionDevicePresent.RemoveDeviceSubRM(_oldType, control.cbbBuilding.SelectedItem.ToString(),
                    control.cbbFloor.SelectedItem.ToString(),
                    control.cbbName.SelectedItem.ToString());

            string _type = control.cbbDeviceType.SelectedValue.ToString();

            int _index = pnlData.Controls.GetChildIndex(control);

            switch (_type)
            {
                case "Sub Room Monitor":
                    AddNewSMControl(_index, "Sub Room Monitor");
                    break;

                case "Door Station for Room":
                    AddNewSMControl(_index, "Door Station for Room");
                    break;

                default:
                    // Any other type gets a building-level row at the same index.
                    AddNewControl(_index, _type);
                    break;
            }
        }

        /// <summary>
        /// Cascades a change on a room-level row from the given step onward: 1 is a building
        /// change, 2 a floor change, 3 a room change. Each case clears what depends on it and jumps
        /// to the next with goto, so step 1 runs all three.
        /// </summary>
        private void updateDataSubRM(int step, AddDeviceControlSubRM control, string type)
        {
            string selectedBuilding = control.cbbBuilding.SelectedItem.ToString();
            // The tables store the common area under an empty building name, so 'Common' is mapped
            // back to '' for every lookup below.
            selectedBuilding = (selectedBuilding.Equals("Common") ? "" : selectedBuilding);

            switch (step)
            {
                #region Town Change
                case 1:
                    // After a building change the floor list is refilled but nothing is selected.
                    // Case 2 then finds no floor and only clears the rooms, case 3 finds no room,
                    // and the row waits at step 2.
                    control.cbbFloor.Items.Clear(); //clear data of next control
                    control.cbbFloor.SelectedIndex = -1;
                    control.intOldFloorIndex = -1;

                    if (control.cbbBuilding.SelectedItem != null)
                    {
                        control.DrawAddDevStep(2);
                        if (type == "Sub Room Monitor")
                        {
                            // A missing key means no floor is open in that building, which leaves
                            // the floor combo empty.
                            if (additionalDataSettingModel.availableFloorRM.ContainsKey(selectedBuilding))
                            {
                                List<int> _availableFloorList =
                                    additionalDataSettingModel.availableFloorRM[selectedBuilding];

                                for (int i = 0; i < _availableFloorList.Count; i++)
                                    control.cbbFloor.Items.Add(_availableFloorList[i]);
                            }
                        }

                        else if (type == "Door Station for Room")
                        {
                            if (additionalDataSettingModel.availableFloorDS.ContainsKey(selectedBuilding))
                            {
                                List<int> _availableFloorList =
                                    additionalDataSettingModel.availableFloorDS[selectedBuilding];

                                for (int i = 0; i < _availableFloorList.Count; i++)
                                    control.cbbFloor.Items.Add(_availableFloorList[i]);
                            }
                        }
                    }

                    goto case 2;
                #endregion
                #region Floor Change
                case 2:
                    // Clearing the text as well as the selection removes any room text left in the
                    // combo.
                    control.cbbName.Items.Clear();
                    control.cbbName.SelectedIndex = -1;
                    control.cbbName.Text = "";
                    control.intOldRoomIndex = -1;

                    if (control.cbbFloor.SelectedItem != null)
                    {
                        control.DrawAddDevStep(3);
                        if (type == "Sub Room Monitor")
                        {
                            // Lists each room on this building and floor whose monitor total is
                            // below 5. With building 'A' and floor 2, a room keyed (A, (2,
                            // 'A*201')) holding 3 monitors is listed, and one holding 5 is not.
                            foreach (KeyValuePair<Tuple<string, Tuple<int, string>>, int> pair in additionalDataSettingModel.numberOfDeviceInRoom)
                            {
                                string _building = selectedBuilding;
                                // Floor items were added as ints; they are read back through
                                // ToString and parsed.
                                int _floor = Int32.Parse(control.cbbFloor.SelectedItem.ToString());

                                if (pair.Key.Item1 == _building && pair.Key.Item2.Item1 == _floor)
                                {
                                   if (pair.Value < 5)
                                    control.cbbName.Items.Add(pair.Key.Item2.Item2);
                                }
                                    
                            }
                        }

                        else if(type == "Door Station for Room")
                        {
                            string _building = selectedBuilding;
                            int _floor = Int32.Parse(control.cbbFloor.SelectedItem.ToString());
                            // Door rooms come straight from availableRoomDS under (building,
                            // floor), which holds only rooms without a door station.
                            Tuple<string, int> doorKey = new Tuple<string, int>
                                (_building, _floor);

                            if (additionalDataSettingModel.availableRoomDS.ContainsKey(doorKey))
                            {
                                for (int i = 0; 
                                    i < additionalDataSettingModel.availableRoomDS[doorKey].Count; 
                                    i++)
                                {
                                    control.cbbName.Items.Add(additionalDataSettingModel.availableRoomDS[doorKey][i]);
                                }
                            }
                        }
                    }

                    goto case 3;
                #endregion
                #region Name Change
                case 3:
                    // Only a selected room completes the row. canDrawNextControl limits each row
                    // to adding one new row, and only the last row adds one.
                    if (control.cbbName.SelectedItem != null)
                    {
                        control.DrawAddDevStep(4);
                        if (control.canDrawNextControl == true)
                        {
                            if (_lstAddDeviceControl.IndexOf(control) == _lstAddDeviceControl.Count - 1)
                            {
                                //Create new control
                                AddNewControl();
                                control.canDrawNextControl = false;
                            }
                        }
                    }

                    break;
                    #endregion
            }
        }

        /// <summary>
        /// Undoes this session's additions in the shared models and rewrites the affected CSV
        /// files. When StartApplicationForm.booAddNewDevice is set, it first reverses the sub
        /// monitor counts. It then restores every room sensor's three management lists from
        /// HomeSettingForm._lstDetailDeviceSettingModelPre and removes each added equipment entry
        /// wherever it is referenced. Next it corrects the device numbers. Finally it writes each
        /// CSV group whose booWriteCSV flag is set and clears that flag.
        /// </summary>
        private void RestoreData()
        {
            if (StartApplicationForm.booAddNewDevice)
            {
                foreach (SubMonitorSettingModel _subMonitorSetting in _lstSubMonitorSettingModel)
                {
                    // Each sub monitor entry's indexes point at one room. Its monitor and door
                    // counts are subtracted from that room's totals.
                    _lstDeviceSettingModel[_subMonitorSetting.IntBuildingNumber][_subMonitorSetting.IntFloorNumber]
                                         [_subMonitorSetting.IntRoomNo].IntMonitor -= _subMonitorSetting.IntMonitor;

                    _lstDeviceSettingModel[_subMonitorSetting.IntBuildingNumber][_subMonitorSetting.IntFloorNumber]
                        [_subMonitorSetting.IntRoomNo].IntDoor -= _subMonitorSetting.IntDoor;
                    _homeSettingForm.booWriteCSVDeviceRoomSetting = true;
                }

                // The flag is raised only while the DetailDeviceDataPresent objects are built from
                // the corrected room counts. The alarm and ARM CSV groups are then marked for
                // rewriting.
                _homeSettingForm.booNewOrImportDetailDeviceSensorSetting = true;
                // Allocate object with default detail device setting
                _homeSettingForm.preDetailDeviceDataPresent = new DetailDeviceDataPresent(
                    _homeSettingForm, _lstDeviceSettingModel,
                    _homeSettingForm.lstAlarmSettingModel,
                    _homeSettingForm.lstARMSettingModel, _lstDetailDeviceSettingModel);
                _homeSettingForm.preDetailDeviceDataPresent = new DetailDeviceDataPresent(
                    _homeSettingForm, _lstDeviceSettingModel,
                    _homeSettingForm.lstCallCenterSettingModel,
                    _homeSettingForm.lstLobbyDoorSettingModel,
                    _homeSettingForm.lstIPCSettingModel, _lstDetailDeviceSettingModel);
                _homeSettingForm.booNewOrImportDetailDeviceSensorSetting = false;
                _homeSettingForm.booWriteCSVSensorAlarmSetting = true;
                _homeSettingForm.booWriteCSVSensorARMSetting = true;
            }

            //RESET ALL SETTING 
            for (int buildingIndex = 0; buildingIndex < HomeSettingForm._lstDetailDeviceSettingModelPre.Count; buildingIndex++)
            {
                for (int floorIndex = 0; floorIndex < HomeSettingForm._lstDetailDeviceSettingModelPre[buildingIndex].Count; floorIndex++)
                {
                    for (int roomIndex = 0; roomIndex < HomeSettingForm._lstDetailDeviceSettingModelPre[buildingIndex][floorIndex].Count; roomIndex++)
                    {
                        // Each room has five sensors here. The snapshot's list references are
                        // assigned back, so the rooms share the snapshot's list objects rather
                        // than copies of them.
                        for (int sensorIndex = 0; sensorIndex < 5; sensorIndex++)
                        {
                            _lstDetailDeviceSettingModel[buildingIndex][floorIndex][roomIndex].ManagementSensorSettingModel[sensorIndex].lstCallCenterSettingModel =
                              HomeSettingForm._lstDetailDeviceSettingModelPre[buildingIndex][floorIndex][roomIndex].ManagementSensorSettingModel[sensorIndex].lstCallCenterSettingModel;
                            _lstDetailDeviceSettingModel[buildingIndex][floorIndex][roomIndex].ManagementSensorSettingModel[sensorIndex].lstLobbyDoorSettingModel =
                              HomeSettingForm._lstDetailDeviceSettingModelPre[buildingIndex][floorIndex][roomIndex].ManagementSensorSettingModel[sensorIndex].lstLobbyDoorSettingModel;
                            _lstDetailDeviceSettingModel[buildingIndex][floorIndex][roomIndex].ManagementSensorSettingModel[sensorIndex].lstIPCSettingModel =
                              HomeSettingForm._lstDetailDeviceSettingModelPre[buildingIndex][floorIndex][roomIndex].ManagementSensorSettingModel[sensorIndex].lstIPCSettingModel;
                        }
                    }
                }
            }

            //delete data in Management Setting (detail settings)
            if (_lstAddCommonEquipmentSettingModel.Count > 0)
            {
                //delete data in Equipment Setting
                for (int i = 0; i < _lstAddCommonEquipmentSettingModel.Count; i++)
                {
                    // Equipment is matched everywhere by StrTerminal + StrName. This is compared
                    // with StrCall, StrLobbyDoor and StrIPC entries, and with terminal plus name
                    // in the lobby server list.
                    EquipmentSettingModel Equipment = _lstAddCommonEquipmentSettingModel[i];
                    string strEquipmentName = Equipment.StrTerminal + Equipment.StrName;
                    
                    // Only the first match is removed (break), so each added entry deletes one
                    // copy.
                    for (int l = 0; l < _lstCommonEquipmentSettingModel.Count; l++)
                    {
                        if (strEquipmentName.Equals(_lstCommonEquipmentSettingModel[l].StrTerminal + _lstCommonEquipmentSettingModel[l].StrName))
                        {
                            _homeSettingForm.booWriteCSVEquipmentSetting = true;
                            _lstCommonEquipmentSettingModel.RemoveAt(l);
                            break;
                        }
                    }

                    // The breaks leave each inner loop at the first match, so at most one entry
                    // per building is removed for this equipment.
                    for (int building = 0; building < _homeSettingForm.lstCallCenterSettingModel.Count; building++)
                    {
                        for (int index = 0; index < _homeSettingForm.lstCallCenterSettingModel[building].Count; index++)
                        {
                            if (strEquipmentName.Equals(_homeSettingForm.lstCallCenterSettingModel[building][index].StrCall))
                            {
                                _homeSettingForm.booWriteCSVMonitorCallCenterSetting = true;
                                _homeSettingForm.lstCallCenterSettingModel[building].RemoveAt(index);
                                break;
                            }
                        }
                    }

                    for (int building = 0; building < _homeSettingForm.lstLobbyDoorSettingModel.Count; building++)
                    {
                        for (int index = 0; index < _homeSettingForm.lstLobbyDoorSettingModel[building].Count; index++)
                        {
                            if (strEquipmentName.Equals(_homeSettingForm.lstLobbyDoorSettingModel[building][index].StrLobbyDoor))
                            {
                                _homeSettingForm.booWriteCSVMonitorLobbyDoorSetting = true;
                                _homeSettingForm.lstLobbyDoorSettingModel[building].RemoveAt(index);
                                break;
                            }
                        }
                    }

                    for (int building = 0; building < _homeSettingForm.lstIPCSettingModel.Count; building++)
                    {
                        for (int index = 0; index < _homeSettingForm.lstIPCSettingModel[building].Count; index++)
                        {
                            if (strEquipmentName.Equals(_homeSettingForm.lstIPCSettingModel[building][index].StrIPC))
                            {
                                _homeSettingForm.booWriteCSVMonitorIPCSetting = true;
                                _homeSettingForm.lstIPCSettingModel[building].RemoveAt(index);
                                break;
                            }
                        }
                    }

                    for (int building = 0; building < _lstDetailDeviceSettingModel.Count; building++)
                    {
                        for (int floor = 0; floor < _lstDetailDeviceSettingModel[building].Count; floor++)
                        {
                            for (int room = 0; room < _lstDetailDeviceSettingModel[building][floor].Count; room++)
                            {
                                for (int sensor = 0; sensor < 5; sensor++)
                                {
                                    // Detail lists are searched only for sensors with BooMonitor
                                    // set; the others keep any matching entries.
                                    if (_lstDetailDeviceSettingModel[building][floor][room].ManagementSensorSettingModel[sensor].BooMonitor)
                                    {
                                        for (int account = 0; account < _lstDetailDeviceSettingModel[building][floor][room].ManagementSensorSettingModel[sensor].lstLobbyDoorSettingModel.Count; account++)
                                        {
                                            if (strEquipmentName.Equals(_lstDetailDeviceSettingModel[building][floor][room].ManagementSensorSettingModel[sensor].lstLobbyDoorSettingModel[account].StrLobbyDoor))
                                            {
                                                _lstDetailDeviceSettingModel[building][floor][room].ManagementSensorSettingModel[sensor].lstLobbyDoorSettingModel.RemoveAt(account);
                                                break;
                                            }
                                        }
                                        for (int account = 0; account < _lstDetailDeviceSettingModel[building][floor][room].ManagementSensorSettingModel[sensor].lstCallCenterSettingModel.Count; account++)
                                        {
                                            if (strEquipmentName.Equals(_lstDetailDeviceSettingModel[building][floor][room].ManagementSensorSettingModel[sensor].lstCallCenterSettingModel[account].StrCall))
                                            {
                                                _lstDetailDeviceSettingModel[building][floor][room].ManagementSensorSettingModel[sensor].lstCallCenterSettingModel.RemoveAt(account);
                                                break;
                                            }
                                        }
                                        for (int account = 0; account < _lstDetailDeviceSettingModel[building][floor][room].ManagementSensorSettingModel[sensor].lstIPCSettingModel.Count; account++)
                                        {
                                            if (strEquipmentName.Equals(_lstDetailDeviceSettingModel[building][floor][room].ManagementSensorSettingModel[sensor].lstIPCSettingModel[account].StrIPC))
                                            {
                                                _lstDetailDeviceSettingModel[building][floor][room].ManagementSensorSettingModel[sensor].lstIPCSettingModel.RemoveAt(account);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    //delete data in Call of Sensor Reaction Ahead
                    for (int building = 0; building < _homeSettingForm.lstCallOfSensorReactionAheadSettingModel.Count; building++)
                    {
                        for (int index = 0; index < _homeSettingForm.lstCallOfSensorReactionAheadSettingModel[building].Count; index++)
                        {
                            if (strEquipmentName.Equals(_homeSettingForm.lstCallOfSensorReactionAheadSettingModel[building][index].StrCall))
                            {
                                _homeSettingForm.booWriteCSVSensorCallAheadSetting = true;
                                _homeSettingForm.lstCallOfSensorReactionAheadSettingModel[building].RemoveAt(index);
                                break;
                            }
                        }
                    }

                    //delete data in Lobby Server Setting
                    for (int i1 = 0; i1 < HomeSettingForm.lstCommonLobbyServerSettingModel.Count; i1++)
                    {
                        if (strEquipmentName.Equals(HomeSettingForm.lstCommonLobbyServerSettingModel[i1].StrTerminal + HomeSettingForm.lstCommonLobbyServerSettingModel[i1].StrName))
                        {
                            _homeSettingForm.booWriteCSVLobbyServerSetting = true;
                            HomeSettingForm.lstCommonLobbyServerSettingModel.RemoveAt(i1);
                            break;
                        }
                    }

                    //delete Equipment Nums Setting
                    switch (Equipment.StrEquipmentName)
                    {
                        // Common numbers drop by one per removed addition of that type and are
                        // held at zero. NVR is a flag and is simply cleared. Other types leave the
                        // numbers alone.
                        case "Lobby Station":
                            _homeSettingForm.booWriteCSVDeviceBuildingSetting = true;
                            _commonDeviceSettingModel.IntLobbyNumber -= 1;
                            if (_commonDeviceSettingModel.IntLobbyNumber < 0) _commonDeviceSettingModel.IntLobbyNumber = 0;
                            break;
                        case "Door Station":
                            _homeSettingForm.booWriteCSVDeviceBuildingSetting = true;
                            _otherCommonDeviceSettingModel.IntDoorStationNumber -= 1;
                            if (_otherCommonDeviceSettingModel.IntDoorStationNumber < 0) _otherCommonDeviceSettingModel.IntDoorStationNumber = 0;
                            break;
                        case "Call Center":
                            _homeSettingForm.booWriteCSVDeviceBuildingSetting = true;
                            _commonDeviceSettingModel.IntCallCenterNumber -= 1;
                            if (_commonDeviceSettingModel.IntCallCenterNumber < 0) _commonDeviceSettingModel.IntCallCenterNumber = 0;
                            break;
                        case "IP Camera":
                            _homeSettingForm.booWriteCSVDeviceBuildingSetting = true;
                            _commonDeviceSettingModel.IntIPCNumber -= 1;
                            if (_commonDeviceSettingModel.IntIPCNumber < 0) _commonDeviceSettingModel.IntIPCNumber = 0;
                            break;
                        case "NVR":
                            _homeSettingForm.booWriteCSVDeviceBuildingSetting = true;
                            _commonDeviceSettingModel.BooNVRNumber = false;
                            break;
                        case "SIP Phone":
                            _homeSettingForm.booWriteCSVDeviceBuildingSetting = true;
                            _otherCommonDeviceSettingModel.IntSIPPhoneNumber -= 1;
                            if (_otherCommonDeviceSettingModel.IntSIPPhoneNumber < 0) _otherCommonDeviceSettingModel.IntSIPPhoneNumber = 0;
                            break;
                    }
                }
            }


            //delete data in Management Setting (detail settings)
            int lobbyNum = 0, callNum = 0, ipcNum = 0, doorNum = 0, sipPhoneNum = 0;
            // For per-building additions, the building's numbers are set to a recount instead of
            // being decremented.
            if (_lstAddEquipmentSettingModel.Count > 0)
            {
                //delete data in Equipment Setting
                for (int building = 0; building < _lstAddEquipmentSettingModel.Count; building++)
                {
                    for (int i = 0; i < _lstAddEquipmentSettingModel[building].Count; i++)
                    {
                        EquipmentSettingModel Equipment = _lstAddEquipmentSettingModel[building][i];
                        string strEquipmentName = Equipment.StrTerminal + Equipment.StrName;

                        // Removing the matching equipment also zeroes the counters, so the recount
                        // below starts fresh.
                        for (int l = 0; l < _lstEquipmentSettingModel[building].Count; l++)
                        {
                            if (strEquipmentName.Equals(_lstEquipmentSettingModel[building][l].StrTerminal + _lstEquipmentSettingModel[building][l].StrName))
                            {
                                _homeSettingForm.booWriteCSVEquipmentSetting = true;
                                _lstEquipmentSettingModel[building].RemoveAt(l);

                                lobbyNum = 0;
                                callNum = 0;
                                ipcNum = 0;
                                doorNum = 0;
                                sipPhoneNum = 0;
                                break;
                            }
                        }

                        // Recounts the building's remaining equipment by type. If the building had
                        // three IP cameras, one of them added in this session, the removal leaves
                        // two and IntIPCNumber becomes 2 in the switch below.
                        for (int l = 0; l < _lstEquipmentSettingModel[building].Count; l++)
                        {
                            switch (_lstEquipmentSettingModel[building][l].StrEquipmentName)
                            {
                                case "Lobby Station":
                                    {
                                        lobbyNum += 1;
                                        break;
                                    }
                                case "Call Center":
                                    callNum += 1;
                                    break;
                                case "IP Camera":
                                    ipcNum += 1;
                                    break;
                                case "Door Station":
                                    doorNum += 1;
                                    break;
                                case "SIP Phone":
                                    sipPhoneNum += 1;
                                    break;
                            }
                        }

                        for (int room = 0; room < _homeSettingForm.lstCallCenterSettingModel[building].Count; room++)
                        {
                            if (strEquipmentName.Equals(_homeSettingForm.lstCallCenterSettingModel[building][room].StrCall))
                            {
                                _homeSettingForm.booWriteCSVMonitorCallCenterSetting = true;
                                _homeSettingForm.lstCallCenterSettingModel[building].RemoveAt(room);
                                break;
                            }
                        }

                        for (int room = 0; room < _homeSettingForm.lstLobbyDoorSettingModel[building].Count; room++)
                        {
                            if (strEquipmentName.Equals(_homeSettingForm.lstLobbyDoorSettingModel[building][room].StrLobbyDoor))
                            {
                                _homeSettingForm.booWriteCSVMonitorLobbyDoorSetting = true;
                                _homeSettingForm.lstLobbyDoorSettingModel[building].RemoveAt(room);
                                break;
                            }
                        }

                        for (int room = 0; room < _homeSettingForm.lstIPCSettingModel[building].Count; room++)
                        {
                            if (strEquipmentName.Equals(_homeSettingForm.lstIPCSettingModel[building][room].StrIPC))
                            {
                                _homeSettingForm.booWriteCSVMonitorIPCSetting = true;
                                _homeSettingForm.lstIPCSettingModel[building].RemoveAt(room);
                                break;
                            }
                        }

                        // The detail lists of every building are searched, not only those of the
                        // building the equipment belongs to.
                        for (int building1 = 0; building1 < _lstDetailDeviceSettingModel.Count; building1++)
                        {
                            for (int floor = 0; floor < _lstDetailDeviceSettingModel[building1].Count; floor++)
                            {
                                for (int room = 0; room < _lstDetailDeviceSettingModel[building1][floor].Count; room++)
                                {
                                    for (int sensor = 0; sensor < 5; sensor++)
                                    {
                                        if (_lstDetailDeviceSettingModel[building1][floor][room].ManagementSensorSettingModel[sensor].BooMonitor)
                                        {
                                            for (int account = 0; account < _lstDetailDeviceSettingModel[building1][floor][room].ManagementSensorSettingModel[sensor].lstLobbyDoorSettingModel.Count; account++)
                                            {
                                                if (strEquipmentName.Equals(_lstDetailDeviceSettingModel[building1][floor][room].ManagementSensorSettingModel[sensor].lstLobbyDoorSettingModel[account].StrLobbyDoor))
                                                {
                                                    _lstDetailDeviceSettingModel[building1][floor][room].ManagementSensorSettingModel[sensor].lstLobbyDoorSettingModel.RemoveAt(account);
                                                    break;
                                                }
                                            }
                                            for (int account = 0; account < _lstDetailDeviceSettingModel[building1][floor][room].ManagementSensorSettingModel[sensor].lstCallCenterSettingModel.Count; account++)
                                            {
                                                if (strEquipmentName.Equals(_lstDetailDeviceSettingModel[building1][floor][room].ManagementSensorSettingModel[sensor].lstCallCenterSettingModel[account].StrCall))
                                                {
                                                    _lstDetailDeviceSettingModel[building1][floor][room].ManagementSensorSettingModel[sensor].lstCallCenterSettingModel.RemoveAt(account);
                                                    break;
                                                }
                                            }
                                            for (int account = 0; account < _lstDetailDeviceSettingModel[building1][floor][room].ManagementSensorSettingModel[sensor].lstIPCSettingModel.Count; account++)
                                            {
                                                if (strEquipmentName.Equals(_lstDetailDeviceSettingModel[building1][floor][room].ManagementSensorSettingModel[sensor].lstIPCSettingModel[account].StrIPC))
                                                {
                                                    _lstDetailDeviceSettingModel[building1][floor][room].ManagementSensorSettingModel[sensor].lstIPCSettingModel.RemoveAt(account);
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        //delete data in Call of Sensor Reaction Ahead (Sensor Setting)
                        for (int index = 0; index < _homeSettingForm.lstCallOfSensorReactionAheadSettingModel[building].Count; index++)
                        {
                            if (strEquipmentName.Equals(_homeSettingForm.lstCallOfSensorReactionAheadSettingModel[building][index].StrCall))
                            {
                                _homeSettingForm.booWriteCSVSensorCallAheadSetting = true;
                                _homeSettingForm.lstCallOfSensorReactionAheadSettingModel[building].RemoveAt(index);
                                break;
                            }
                        }

                        //delete data in Lobby Server Setting
                        for (int index = 0; index < HomeSettingForm.lstLobbyServerSettingModel[building].Count; index++)
                        {
                            if (strEquipmentName.Equals(HomeSettingForm.lstLobbyServerSettingModel[building][index].StrTerminal + HomeSettingForm.lstLobbyServerSettingModel[building][index].StrName))
                            {
                                _homeSettingForm.booWriteCSVLobbyServerSetting = true;
                                HomeSettingForm.lstLobbyServerSettingModel[building].RemoveAt(index);
                                break;
                            }
                        }

                        //delete Equipment Nums Setting
                        switch (Equipment.StrEquipmentName)
                        {
                            // Each case stores the recount for its own type and zeroes all
                            // counters for the next entry. The NVR case only clears the flag and
                            // leaves the counters as they are.
                            case "Lobby Station":
                                _homeSettingForm.booWriteCSVDeviceBuildingSetting = true;
                                _lstBuildingDeviceSettingModel[building].IntLobbyNumber = lobbyNum;
                                lobbyNum = 0;
                                callNum = 0;
                                ipcNum = 0;
                                doorNum = 0;
                                sipPhoneNum = 0;
                                break;
                            case "Door Station":
                                _homeSettingForm.booWriteCSVDeviceBuildingSetting = true;
                                _lstOtherBuildingDeviceSettingModel[building].IntDoorStationNumber = doorNum;
                                lobbyNum = 0;
                                callNum = 0;
                                ipcNum = 0;
                                doorNum = 0;
                                sipPhoneNum = 0;
                                break;
                            case "Call Center":
                                _homeSettingForm.booWriteCSVDeviceBuildingSetting = true;
                                _lstBuildingDeviceSettingModel[building].IntCallCenterNumber = callNum;
                                lobbyNum = 0;
                                callNum = 0;
                                ipcNum = 0;
                                doorNum = 0;
                                sipPhoneNum = 0;
                                break;
                            case "IP Camera":
                                _homeSettingForm.booWriteCSVDeviceBuildingSetting = true;
                                _lstBuildingDeviceSettingModel[building].IntIPCNumber = ipcNum;
                                lobbyNum = 0;
                                callNum = 0;
                                ipcNum = 0;
                                doorNum = 0;
                                sipPhoneNum = 0;
                                break;
                            case "NVR":
                                _homeSettingForm.booWriteCSVDeviceBuildingSetting = true;
                                _lstBuildingDeviceSettingModel[building].BooNVRNumber = false;
                                break;
                            case "SIP Phone":
                                _homeSettingForm.booWriteCSVDeviceBuildingSetting = true;
                                _lstOtherBuildingDeviceSettingModel[building].IntSIPPhoneNumber = sipPhoneNum;
                                lobbyNum = 0;
                                callNum = 0;
                                ipcNum = 0;
                                doorNum = 0;
                                sipPhoneNum = 0;
                                break;
                        }
                    }
                }
            }
            // Each block below writes one CSV group only when its flag has been set, then clears
            // that flag.
            CSVPresent csvP = new CSVPresent(HomeSettingForm.lstBuildingSettingModel);
            if (_homeSettingForm.booWriteCSVDeviceBuildingSetting)
            {
                csvP.WriteBuildingDeviceSettingData(_lstBuildingDeviceSettingModel);
                csvP.WriteBuildingCommonDeviceSettingData(_commonDeviceSettingModel);
                csvP.WriteOtherBuildingDeviceSettingData(_lstOtherBuildingDeviceSettingModel);
                csvP.WriteOtherBuildingCommonDeviceSettingData(_otherCommonDeviceSettingModel);
                _homeSettingForm.booWriteCSVDeviceBuildingSetting = false;
            }
            if (_homeSettingForm.booWriteCSVDeviceRoomSetting)
            {
                csvP.WriteDeviceSettingData(_lstDeviceSettingModel);
                _homeSettingForm.booWriteCSVDeviceRoomSetting = false;
            }
            if (_homeSettingForm.booWriteCSVLobbyServerSetting)
            {
                csvP.WriteCommonLobbyServerSettingData(HomeSettingForm.lstCommonLobbyServerSettingModel);
                csvP.WriteLobbyServerSettingData(HomeSettingForm.lstLobbyServerSettingModel);
                _homeSettingForm.booWriteCSVLobbyServerSetting = false;
            }
            if (_homeSettingForm.booWriteCSVEquipmentSetting)
            {
                csvP.WriteEquipmentSettingData(_lstEquipmentSettingModel);
                csvP.WriteCommonEquipmentSettingData(_lstCommonEquipmentSettingModel);
                _homeSettingForm.booWriteCSVEquipmentSetting = false;
            }
            if (_homeSettingForm.booWriteCSVMonitorCallCenterSetting)
            {
                csvP.WriteCallCenterSettingData(_homeSettingForm.lstCallCenterSettingModel);
                // Sensor-related groups are written as their list file plus the individual detail
                // files. In the blocks below, the number passed to ClearAllCSVDetailDeviceFile and
                // WriteInvididualDeviceSettingData is 3 for call center, 4 for lobby door, 5 for
                // IPC, 1 for alarm and 2 for ARM.
                csvP.ClearAllCSVDetailDeviceFile(3);
                csvP.WriteInvididualDeviceSettingData(_lstDetailDeviceSettingModel, 3);
                _homeSettingForm.booWriteCSVMonitorCallCenterSetting = false;
            }
            if (_homeSettingForm.booWriteCSVMonitorLobbyDoorSetting)
            {
                csvP.WriteLobbyDoorSettingData(_homeSettingForm.lstLobbyDoorSettingModel);
                csvP.ClearAllCSVDetailDeviceFile(4);
                csvP.WriteInvididualDeviceSettingData(_lstDetailDeviceSettingModel, 4);
                _homeSettingForm.booWriteCSVMonitorLobbyDoorSetting = false;
            }
            if (_homeSettingForm.booWriteCSVMonitorIPCSetting)
            {
                csvP.WriteIPCSettingData(_homeSettingForm.lstIPCSettingModel);
                csvP.ClearAllCSVDetailDeviceFile(5);
                csvP.WriteInvididualDeviceSettingData(_lstDetailDeviceSettingModel, 5);
                _homeSettingForm.booWriteCSVMonitorIPCSetting = false;
            }
            if (_homeSettingForm.booWriteCSVSensorAlarmSetting)
            {
                csvP.WriteAlarmSettingData(_homeSettingForm.lstAlarmSettingModel);
                csvP.ClearAllCSVDetailDeviceFile(1);
                csvP.WriteInvididualDeviceSettingData(_lstDetailDeviceSettingModel, 1);
                _homeSettingForm.booWriteCSVSensorAlarmSetting = false;
            }
            if (_homeSettingForm.booWriteCSVSensorARMSetting)
            {
                csvP.WriteARMSettingData(_homeSettingForm.lstARMSettingModel);
                csvP.ClearAllCSVDetailDeviceFile(2);
                csvP.WriteInvididualDeviceSettingData(_lstDetailDeviceSettingModel, 2);
                _homeSettingForm.booWriteCSVSensorARMSetting = false;
            }
            if (_homeSettingForm.booWriteCSVSensorCallAheadSetting)
            {
                csvP.WriteCallOfSensorReactionAheadSettingData(_homeSettingForm.lstCallOfSensorReactionAheadSettingModel);
                _homeSettingForm.booWriteCSVSensorCallAheadSetting = false;
            }
        }

        /// <summary>
        /// Asks for confirmation, undoes the session and returns to
        /// AddDeleteDetailDeviceSettingForm, shown modally. This form is disposed only after that
        /// form closes.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult result = System.Windows.Forms.MessageBox.Show(
                "Do you want to close Addition Device Setting screen ?",
                "Warning", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning);

            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                RestoreData();

                // -1 marks a close without Next. AdditionDeviceSetting_FormClosing sets 1 instead
                // when booGoNext is set.
                HomeSettingForm.intAbnormalClose = -1;
                AdditionDeviceSetting.booGoNext = false;
                // booClose makes AdditionDeviceSetting_FormClosing skip its own RestoreData and
                // reopening of the detail form, so the undo does not run twice.
                AddDeleteDetailDeviceSettingForm.booClose = true;
                this.Hide();
                AddDeleteDetailDeviceSettingForm detailDeviceSettingForm = new AddDeleteDetailDeviceSettingForm(_homeSettingForm,
                    _lstRoomSettingModel, _lstDeviceSettingModel, _lstDetailDeviceSettingModel, _commonDeviceSettingModel,
                    _lstBuildingDeviceSettingModel, _otherCommonDeviceSettingModel,
                    _lstOtherBuildingDeviceSettingModel, _lstCommonEquipmentSettingModel, _lstEquipmentSettingModel,
                    _lstAddCommonEquipmentSettingModel, _lstAddEquipmentSettingModel, _lstSubMonitorSettingModel);
                detailDeviceSettingForm.ShowDialog();
                this.Dispose();
            }

        }

        /// <summary>
        /// Runs on each close. Without Next, intAbnormalClose becomes -1. Unless a reset is in
        /// progress, devices were already added, or Cancel already handled the close, the session
        /// is undone and AddDeleteDetailDeviceSettingForm is opened. After Next, intAbnormalClose
        /// becomes 1 and the models keep the additions.
        /// </summary>
        private void AdditionDeviceSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!AdditionDeviceSetting.booGoNext)
            {
                HomeSettingForm.intAbnormalClose = -1;
                if (!AddDeleteDetailDeviceSettingForm._booGoToResetting && !StartApplicationForm.booAddNewDevice
                    && !AddDeleteDetailDeviceSettingForm.booClose)
                {
                    //back to AddDeleteDetailDeviceSettingForm
                    this.Hide();
                    // StartApplicationForm.booAddNewDevice is false on this path, so RestoreData
                    // skips its sub monitor reversal and only undoes the equipment and management
                    // changes.
                    RestoreData();
                    AddDeleteDetailDeviceSettingForm detailDeviceSettingForm = new AddDeleteDetailDeviceSettingForm(_homeSettingForm,
                    _lstRoomSettingModel, _lstDeviceSettingModel, _lstDetailDeviceSettingModel, _commonDeviceSettingModel,
                    _lstBuildingDeviceSettingModel, _otherCommonDeviceSettingModel,
                    _lstOtherBuildingDeviceSettingModel, _lstCommonEquipmentSettingModel, _lstEquipmentSettingModel,
                    _lstAddCommonEquipmentSettingModel, _lstAddEquipmentSettingModel, _lstSubMonitorSettingModel);
                    this.Dispose();
                    this.Close();
                    detailDeviceSettingForm.ShowDialog();
                }
            }
            else
            {
                HomeSettingForm.intAbnormalClose = 1;
            }
        }

        /// <summary>
        /// Checks the whole device setup before checking the rows. The Validator methods return 0
        /// when there is no error, and ValidNVRInfo must return true; only then are the rows
        /// counted.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (Validator.CheckErrdgvDeviceSetting(_commonDeviceSettingModel, _otherCommonDeviceSettingModel,
                _lstDeviceSettingModel, _lstRoomSettingModel, _lstBuildingDeviceSettingModel,
                _lstOtherBuildingDeviceSettingModel, _booControlBox, true) == 0)
            {
                if (Validator.CheckErrConnectedDevices(_lstDeviceSettingModel, _lstDetailDeviceSettingModel) == 0)
                {
                    //DO Validate before go to GeneratePage
                    if (_additionDevicePresent.ValidNVRInfo())
                    {
                        int _numberOfDeviceCreated = 0, _numberOfDeviceAlreadyExist = 0;

                        // A finished row is in state 4 for room-level rows and state 3 for
                        // building-level rows. A row with a type chosen but not finished counts as
                        // created, and the trailing blank row, which has no type, counts as
                        // neither. Rows [finished, type only, blank] give 1 created and 1
                        // existing, so the error shows 'Current number: 1'.
                        foreach (UserControl control in _lstAddDeviceControl)
                        {
                            if (control.GetType().Equals(typeof(AddDeviceControlSubRM)))
                            {
                                if (((AddDeviceControlSubRM)control).intCurrentState == 4)
                                    _numberOfDeviceAlreadyExist++;
                                else
                                {
                                    if (((AddDeviceControlSubRM)control).cbbDeviceType.SelectedIndex != -1)
                                        _numberOfDeviceCreated++;
                                }
                            }
                                
                            else
                            {
                                if (((AddDeviceControl)control).intCurrentState == 3)
                                    _numberOfDeviceAlreadyExist++;
                                else
                                {
                                    if (((AddDeviceControl)control).cbbDeviceType.SelectedIndex != -1)
                                        _numberOfDeviceCreated++;
                                }
                            }
                                
                        }

                        if (_numberOfDeviceCreated > 0)
                            //notification
                            System.Windows.Forms.MessageBox.Show(
                                "Invalid device detected. " + "\n" + "Current number: " 
                                  + _numberOfDeviceCreated, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        else
                        {
                            // With no unfinished rows, at least one finished row is still required
                            // before moving on.
                            if (_numberOfDeviceAlreadyExist == 0)
                            {
                                System.Windows.Forms.MessageBox.Show(
                                    "The number of device is 0. Please choose at least one device. ",
                                    "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            }
                            else
                            {
                                // Both flags are set before Close, so
                                // AdditionDeviceSetting_FormClosing takes its normal path. If the
                                // session is undone later, RestoreData also reverses the sub
                                // monitor counts.
                                StartApplicationForm.booAddNewDevice = true;
                                AdditionDeviceSetting.booGoNext = true;
                                this.Close();
                            }
                                
                        }
                    }
                }
            }
        }
        #endregion
    }
}
