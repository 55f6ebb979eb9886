/*
 * Drives device addition, batch options and lift settings through the tool's forms and presenters,
 * with each test against a fresh project folder under the temp path. The constructor creates that
 * folder with its option subfolder and points the static StartApplicationForm.strCurProjectPath at
 * it, and Dispose deletes it recursively. Static state that outlives a form (HomeSettingForm and
 * AddDeleteDetailDeviceSettingForm flags, StartApplicationForm._lstBuildingEquipInfo,
 * LiftConfigControl.UniqueLiftMap) is reset inside the tests that touch it. Handlers and fields
 * reached by name go through Call and Field from TestHelpers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using PCtool.Common;
using PCtool.Model;
using PCtool.Present;
using PCtool.View;
using Xunit;
using static PCtool.Tests.TestHelpers;

namespace PCtool.Tests
{
    /// <summary>
    /// Device addition/re-setting, batch setting (OptionForm) and lift settings (LiftSettingForm),
    /// through the forms' own handlers and presenters, on a project folder of their own.
    /// </summary>
    public class OptionsAndLiftTests : IDisposable
    {
        /// <summary>
        /// "N" plus the first 8 hex digits of a new Guid, e.g. "N1a2b3c4d", so each test instance
        /// gets its own folder and tests cannot see each other's files.
        /// </summary>
        private readonly string strProject = Path.Combine(Path.GetTempPath(), "N" + Guid.NewGuid().ToString("N").Substring(0, 8));

        public OptionsAndLiftTests()
        {
            // CreateDirectory also creates the missing project folder above the option folder.
            Directory.CreateDirectory(Path.Combine(strProject, CMConstant.OPTION_FOLDER));
            // The current-project path is a static, so it is set again for every test; the
            // option-file checks below expect saves to land under this folder.
            StartApplicationForm.strCurProjectPath = strProject;
        }

        public void Dispose()
        {
            Directory.Delete(strProject, true);
        }

        private string Folder(string strName)
        {
            // CreateDirectory does not fail on an existing folder, so calling this twice with one
            // name returns the same full path.
            return Directory.CreateDirectory(Path.Combine(strProject, strName)).FullName;
        }

        [Fact]
        public void ReSettingFromTheAddDeleteDialogLeavesTheMainWindowEnabled()
        {
            // The dialog is built with no data at all; only its re-setting handler is exercised.
            using (var main = new StartApplicationForm())
            using (var form = new AddDeleteDetailDeviceSettingForm(null, null, null, null, null, null, null, null, null, null, null, null, null))
            {
                main.Show();
                // Hooking Shown runs the handler inside the modal loop, while WinForms keeps the
                // owner disabled, which is what the Enabled check afterwards is about.
                form.Shown += (sender, e) => Call(form, "btnResetting_Click");
                form.ShowDialog(main);
                Assert.True(main.Enabled);
                Assert.True(AddDeleteDetailDeviceSettingForm._booGoToResetting);
                // The wizard then reopens on the existing data (0: not closed abnormally).
                Assert.Equal(0, HomeSettingForm.intAbnormalClose);
                Assert.True(HomeSettingForm.booFromAddDelete);
                // These flags are static, so they are cleared here to keep later tests from seeing
                // a pending re-setting.
                HomeSettingForm.booFromAddDelete = AddDeleteDetailDeviceSettingForm._booGoToResetting = false;
            }
        }

        [Fact]
        public void AnAddedDeviceTakesTheNextFreeNameOfItsBuilding()
        {
            // Cleared because the list is static and may hold buildings from an earlier test.
            StartApplicationForm._lstBuildingEquipInfo = new List<BuildingEquipInfoModel>();
            var buildingA = new BuildingDeviceSettingModel { StrBuildingName = "A", IntLobbyNumber = 1 };
            // One inner list per building; building A already holds one lobby station and its
            // count is 1.
            var lstEquipment = new List<List<EquipmentSettingModel>> { new List<EquipmentSettingModel> { new EquipmentSettingModel("Lobby Station", "Lobby", "_A_1") } };
            var present = new AdditionDevicePresent(new BuildingDeviceSettingModel(), new List<BuildingDeviceSettingModel> { buildingA },
                new List<EquipmentSettingModel>(), lstEquipment, new List<EquipmentSettingModel>(), new List<List<EquipmentSettingModel>> { new List<EquipmentSettingModel>() },
                new OtherBuildingDeviceSettingModel(), new List<OtherBuildingDeviceSettingModel> { new OtherBuildingDeviceSettingModel() }, null, null, null, new List<SubMonitorSettingModel>());

            // With one lobby station counted in A, the next name is Lobby_A_2; saving it raises
            // the count to 2, so the following proposal is Lobby_A_3.
            string strName = present.GenerateNameOfDevice("A", "Lobby Station", true);
            Assert.Equal("Lobby_A_2", strName);
            Assert.Equal(0, present.SaveDataToModel("A", "Lobby Station", strName));
            Assert.Equal(2, buildingA.IntLobbyNumber);
            Assert.Equal("Lobby_A_3", present.GenerateNameOfDevice("A", "Lobby Station", true));
            // Deleting the row frees its name again; an unknown building is refused.
            present.RemoveDevice("Lobby Station", "A", strName);
            Assert.Equal("Lobby_A_2", present.GenerateNameOfDevice("A", "Lobby Station", true));
            // Building "Z" is not in the building list, so the save returns -1.
            Assert.Equal(-1, present.SaveDataToModel("Z", "Lobby Station", "Lobby_Z_1"));
        }

        [Fact]
        public void ADeviceWhoseTypeChangedIsRemovedFromTheAddedListByItsNewName()
        {
            var lstAddCommon = new List<EquipmentSettingModel>();
            // lstAddCommon is passed in fifth place so the test can see what the presenter adds to
            // and removes from it.
            var present = new AdditionDevicePresent(new BuildingDeviceSettingModel(), new List<BuildingDeviceSettingModel>(),
                new List<EquipmentSettingModel>(), new List<List<EquipmentSettingModel>>(), lstAddCommon, new List<List<EquipmentSettingModel>>(),
                new OtherBuildingDeviceSettingModel(), new List<OtherBuildingDeviceSettingModel>(), null, null, null, new List<SubMonitorSettingModel>());
            Assert.Equal(0, present.SaveDataToModel("Common", "IP Camera", "IPC_1"));
            using (var txtName = new TextBox())
            {
                // The type change writes the device's new name into txtName, and that name is what
                // RemoveDevice gets, leaving the list empty.
                Assert.Equal(0, present.UpdateDataToModel_ChangeType("Common", "Lobby Station", "IPC_1", txtName));
                present.RemoveDevice("Lobby Station", "Common", txtName.Text);
            }
            Assert.Empty(lstAddCommon);
        }

        [Fact]
        public void BatchOptionsAreSavedOnOkAndLoadedWithTheProject()
        {
            using (var form = new OptionForm())
            {
                form.txtLightSensitivity.Text = "100";
                form.txtProjectPassword.Text = "111111";
                form.txtUnlockPassword.Text = "222222";
                form.txtMenacePassword.Text = "333333";
                // The OK handler is called directly, without showing the form.
                form.btnOk_Click(null, EventArgs.Empty);
            }
            // A successful OK writes one option file for common settings and one per station type.
            foreach (string strFile in new[] { "CommonOption.bin", "LobbyStationOption.bin", "DoorStationOption.bin", "RoomMonitorOption.bin" })
                Assert.True(File.Exists(Path.Combine(strProject, CMConstant.OPTION_FOLDER, strFile)), strFile);

            CommonOptionModel common = null;
            LobbyStationModel lobby = null;
            DoorStationModel door = null;
            RoomMonitorModel room = null;
            // All four models start null and are filled from the files just written.
            OptionFormPresent.LoadOptionData(ref common, ref lobby, ref door, ref room);
            Assert.True(StartApplicationForm.booLoadOptionData);
            Assert.Equal(100, lobby.IntSensitivityOfFillLight);
            // A new form shows the saved unlock password, so the form loads saved options when it
            // is built.
            using (var form = new OptionForm())
                Assert.Equal("222222", form.txtUnlockPassword.Text);
        }

        [Fact]
        public void OptionPasswordsMustDifferAndHaveOneToSixDigits()
        {
            using (var form = new OptionForm())
            {
                // The presenter is taken from the form so that BtnOK_Click's return code can be
                // checked.
                var present = Field<OptionFormPresent>(form, "_optionFormPresent");
                // Two equal passwords are refused, and the project password box is emptied.
                form.txtProjectPassword.Text = form.txtUnlockPassword.Text = "123456";
                Assert.Equal(CMReturnCode.ERR_PROJECT_PASSWORD_UNLOCK_PASSWORD_MANACE_PASSWORD_SAME, present.BtnOK_Click());
                Assert.Equal(string.Empty, form.txtProjectPassword.Text);

                form.txtProjectPassword.Text = "1234567";
                form.txtUnlockPassword.Text = "2";
                form.txtMenacePassword.Text = "3";
                // A seven-digit project password is refused with a different code than the
                // duplicate case.
                Assert.Equal(508, present.BtnOK_Click());
            }
            // Both attempts were refused, so no option file was written.
            Assert.False(File.Exists(Path.Combine(strProject, CMConstant.OPTION_FOLDER, "CommonOption.bin")));
        }

        [Fact]
        public void LiftsLobbiesAndRoomsAreSavedPerBuildingAndLoadedAgain()
        {
            // Step 1's files: building A (2 floors of 1 room) and B (1 room), one lobby station in
            // each and one common lobby station.
            File.WriteAllText(Path.Combine(Folder("Common_Data_of_All_Building"), "Building_Settings.csv"), "Name,Floors,Rooms\nA,2,1\nB,1,1\n");
            // The common lobby station C1 sits beside the one lobby station each building has.
            File.WriteAllText(Path.Combine(Folder("Common_Data_of_All_Building"), "Name_Settings_Device_Name.csv"), "Type,Terminal,Name\nLobby Station,1,C1\n");
            foreach (string strBuilding in new[] { "01_A", "02_B" })
            {
                // Rows follow the header No, Name, Floor, Room, ID, Monitor, Door: A has room 101
                // on floor 1 and 201 on floor 2, B has only 101.
                string strRooms = strBuilding == "01_A" ? "1,A,1,1,101,1,0\n1,A,2,1,201,1,0\n" : "2,B,1,1,101,1,0\n";
                File.WriteAllText(Path.Combine(Folder("Data_of_Building_" + strBuilding), "Device_Settings_Room_Device.csv"), "No,Name,Floor,Room,ID,Monitor,Door\n" + strRooms);
                File.WriteAllText(Path.Combine(Folder("Data_of_Building_" + strBuilding), "Name_Settings_Device_Name.csv"), "Type,Terminal,Name\nLobby Station,1,L\n");
            }
            string strA = Folder("Data_of_Building_01_A");

            using (var form = new LiftSettingForm(null, CMConstant.P_DEFAULT_PROJECT_FOLDER))
            {
                form.LoadLiftSettingForCurrentProject();
                form.StartLiftSettingAtFirstScreen();
                form.Show();
                // Two lifts set here are what the reloaded building A shows after OK.
                form.lstLiftConfigControl[1].nudLiftNumberSet.Value = 2;
                // A zoom with the signal time box emptied redraws the page and keeps the time.
                form.lstLiftConfigControl[1].textBoxLiftSignalTime.Text = "";
                Field<NumericUpDown>(form, "nudZoom").Value = 110;
                // Two Next clicks reach the room page that the search below works on.
                Call(form, "btnNext_Click");
                Call(form, "btnNext_Click");
                // The search of page 3 selects the room's row in its building's table.
                Field<ComboBox>(form, "cbbBuildingSearch").SelectedItem = "B";
                Call(form, "btnSearch_Click");
                // B's table is the second one, and its single room is row 0.
                Assert.True(form.arrayOfLiftSettingRoomAllLiftControl[1].dgvLiftData.Rows[0].Cells[0].Selected);
                // A lift's own rooms (Lift Detail Setting): the form fills its grid while it is built.
                using (var individual = new LiftSettingIndividualForm(form, "A", "1#1"))
                    Assert.Equal(2, individual.arrayOfLiftSettingRoomEachLiftControl[0].dgvLiftDataEachLift.Rows.Count);
                // OK saves each building's lift data as a JSON file in that building's lift
                // folder.
                Call(form, "btnOK_Click");
            }
            Assert.True(File.Exists(Path.Combine(strA, CMConstant.LIFTSETTING_DATA_FOLDER, "A.json")));

            // A second form reads back what the first one saved.
            using (var form = new LiftSettingForm(null, CMConstant.P_DEFAULT_PROJECT_FOLDER))
            {
                form.LoadLiftSettingForCurrentProject();
                BuildingLiftDataModel buildingA = form.liftSettingDataModel.mapBuildingLiftSettingCurrentProject["A"];
                Assert.Equal(2, buildingA.MapLift.Count);
                // The signal time stays 300 although its box was emptied before the zoom.
                Assert.Equal(300, buildingA.LiftSignalTime);
                // The lobby of building A uses both of its lifts by default.
                Assert.Equal(2, buildingA.MapLiftOfLobbyOfBuilding[1].ListLift.Count);
            }
        }

        [Fact]
        public void LiftTableRefusesAFloorOutOfRangeAndALiftNameTakenOrTooLong()
        {
            // The map is static; clearing it drops names from other tests, and Lift_1 is then
            // marked as taken.
            LiftConfigControl.UniqueLiftMap.Clear();
            LiftConfigControl.UniqueLiftMap.Add("Lift_1", true);
            var control = new LiftConfigControl();
            // Column 1 is the floor: 64 passes and 65 is refused; column 0 is the lift name.
            Assert.Equal(string.Empty, control.GetCellValidationMessage(1, "64"));
            Assert.Equal("Range of value in [1..64]", control.GetCellValidationMessage(1, "65"));
            Assert.Equal("Duplicate lift, please change to diferent name!", control.GetCellValidationMessage(0, "Lift_1"));
            // "Lift_A_1234" has 11 characters, one over the limit.
            Assert.Equal("Too long, Lift Name is limited to 10 digits.", control.GetCellValidationMessage(0, "Lift_A_1234"));
            // A name kept with a trailing space is still the cell's own when it is entered again.
            Assert.Equal(string.Empty, control.GetCellValidationMessage(0, "Lift_2 "));
            // The row's name keeps its trailing space, the way it is entered and checked again.
            Field<DataGridView>(control, "dgvBuildingData").Rows.Add("Lift_2 ", "1", "", "Disable", "0#1");
            // Entering cell (0, 0) makes that row the current one, whose own name is not counted
            // as a duplicate.
            Call(control, "dgvBuildingData_CellEnter", new DataGridViewCellEventArgs(0, 0));
            Assert.Equal(string.Empty, control.GetCellValidationMessage(0, "Lift_2 "));
            // Cleared again so other tests start with no taken lift names.
            LiftConfigControl.UniqueLiftMap.Clear();
        }
    }
}
