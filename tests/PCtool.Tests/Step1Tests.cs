/*
 * Walks projects through the Buildings and Rooms wizard by calling its private handlers through
 * reflection and writing grid cells directly, much as a user's clicks and edits would. The main
 * test finishes every step, checks the files written into the project, the IP plan and the saved
 * status, then reopens the project and checks that the wizard restores what was set. The others
 * check search and zoom across the tabs, the handling of an unticked floor and of bad room names,
 * and the building name rules. Each project gets a GUID name under the default folder and is
 * deleted in finally. State passes between windows through static fields on StartApplicationForm
 * and HomeSettingForm.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PCtool.Common;
using PCtool.Present;
using PCtool.View;
using Xunit;
using static PCtool.Tests.TestHelpers;

namespace PCtool.Tests
{
    /// <summary>
    /// Step 1 ("Buildings and Rooms Configuration") driven through the wizard's own handlers.
    /// </summary>
    public class Step1Tests
    {
        /// <summary>
        /// About 200 ms of message pumping (20 rounds of DoEvents and a 10 ms sleep) so queued
        /// invokes, timers and handlers run before the next step.
        /// </summary>
        private static void Pump()
        {
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Opens the wizard as btnEquipSetting does and waits for its CSV load to finish.
        /// </summary>
        private static HomeSettingForm OpenWizard(StartApplicationForm start)
        {
            // The constructor starts the CSV load; preBuildingDataPresent stays null until it
            // ends, so the loop waits up to 300 pumps (at least 60 s) and goes on regardless after
            // that.
            var home = new HomeSettingForm(start, CMConstant.P_DEFAULT_PROJECT_FOLDER);
            for (int i = 0; i < 300 && Field<BuildingDataPresent>(home, "preBuildingDataPresent") == null; i++)
            {
                Pump();
            }
            home.Show();
            Pump();
            return home;
        }

        /// <summary>
        /// A user's cell edit: the grid validates the cell, then takes the value.
        /// </summary>
        private static void Edit(HomeSettingForm home, DataGridView dgv, int intRow, int intColumn, string strValue)
        {
            // The event args' constructor is not public, so it is built by reflection with the
            // arguments column, row and proposed value.
            var args = (DataGridViewCellValidatingEventArgs)Activator.CreateInstance(typeof(DataGridViewCellValidatingEventArgs),
                BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new object[] { intColumn, intRow, strValue }, null);
            // The validating handler runs first, as it would for a real edit, then the value is
            // put into the cell.
            typeof(HomeSettingForm).GetMethod("dgvBuildingSetting_CellValidating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(home, new object[] { dgv, args });
            dgv.Rows[intRow].Cells[intColumn].Value = strValue;
        }

        private static void Next(HomeSettingForm home)
        {
            Call(home, "btnNext_Click");
            Pump();
        }

        /// <summary>
        /// Reads the Config.ini beside the test binaries; First throws if the key is missing, and
        /// Substring skips "key=" so only the value is returned.
        /// </summary>
        private static string ConfigValue(string strKey)
        {
            return File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config.ini"))
                .First(l => l.StartsWith(strKey + "=")).Substring(strKey.Length + 1);
        }

        [Fact]
        public void TwoBuildingProjectCompletesStep1AndIsLoadedAgain()
        {
            // "P" plus eight random hex digits gives each run its own project folder.
            string strName = "P" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string strFolder = Path.Combine(CMConstant.P_DEFAULT_PROJECT_FOLDER, strName);
            try
            {
                string strProject;
                using (var start = new StartApplicationForm())
                {
                    start.Show();
                    Field<TextBox>(start, "txtProjectName").Text = strName;
                    Field<Button>(start, "btnCreateProject").PerformClick();
                    // The path of the created project is kept for the file checks and for
                    // comparing after it is loaded again.
                    strProject = StartApplicationForm.strCurProjectPath;
                    var home = OpenWizard(start);

                    // Buildings A (3 floors, 4 rooms a floor) and B (2 floors, 3 rooms a floor).
                    Field<NumericUpDown>(home, "nudBuildingNumber").Value = 2;
                    // Columns are name, floors and rooms per floor, as the reload check joins them
                    // ("A|3|4").
                    var dgvBuilding = Field<DataGridView>(home, "dgvBuildingSetting");
                    Edit(home, dgvBuilding, 0, 1, "3");
                    Edit(home, dgvBuilding, 0, 2, "4");
                    Edit(home, dgvBuilding, 1, 1, "2");
                    Edit(home, dgvBuilding, 1, 2, "3");
                    // Building tab, then the next tab, kept at the defaults.
                    Next(home);
                    Next(home);
                    // One common call centre; the common lobby station is the lobby server.
                    Field<DataGridView>(home, "dgvCommonDeviceSetting").Rows[0].Cells[1].Value = "1";
                    Next(home);
                    // Column 2 of row 0 in the first lobby server grid is the selection tick.
                    HomeSettingForm.lstLobbyServerSettingControl[0].dgvBuildingData.Rows[0].Cells[2].Value = true;
                    // Six more steps; the one at i == 5 opens the monitor tab, and the last one
                    // completes the wizard.
                    for (int i = 3; i <= 8; i++)
                    {
                        Next(home);
                        if (i == 5)
                        {
                            // Monitor tab, Individual Setting: room A*301's main monitor is not
                            // called by the common lobby station.
                            using (var frmMonitor = new DetailMonitorSettingControlForm(1, "A", 3, "A*301", 0, home.lstDetailDeviceSettingModel, home.lstIPCSettingModel))
                            {
                                // The dialog edits the shared lstDetailDeviceSettingModel of the
                                // wizard, and btnOK_Click writes its grid back into it.
                                Field<MonitorSettingControl>(frmMonitor, "ctlMonitorSetting").dgvLobbyDoor.Rows[0].Cells[1].Value = false;
                                typeof(DetailMonitorSettingControlForm).GetMethod("btnOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frmMonitor, new object[] { null, EventArgs.Empty });
                            }
                        }
                    }

                    // Set only once the last step has gone through.
                    Assert.True(StartApplicationForm.booCompleted);
                    foreach (string strFile in new[] { @"Setup_data\CommonInfo.bin", @"Setup_data\BuildingInfo.bin", @"Setup_data\DeviceSettingModel.bin",
                        @"Setup_data\TerminalJSONMonitorSetting.json", @"Common_Data_of_All_Building\Building_Settings.csv",
                        @"Data_of_Building_01_A\Room_Settings.csv", @"Data_of_Building_02_B\Device_Settings_Room_Device.csv",
                        @"Generating data\CSV\common_info.csv", "building_info.json", "connect_lobby.json" })
                    {
                        // The message names the file, so a failure says which one is missing.
                        Assert.True(File.Exists(Path.Combine(strProject, strFile)), strFile);
                    }
                    // Rooms are numbered from the plan's start address; the lobby server takes the SIP server address.
                    string[] arrIP = File.ReadAllLines(Path.Combine(strProject, @"Setup_data\IP.csv"));
                    // A*301 takes exactly the start address, so it is the first room numbered in
                    // the plan.
                    Assert.Contains("RM_A*301_0," + ConfigValue("StartAddress"), arrIP);
                    Assert.Contains("Lobby_1," + ConfigValue("SipServerAddress"), arrIP);
                }
                // Closing the main window saved the status.
                Assert.Equal("True|False", CMFunction.DeserializeObject(Path.Combine(strProject, @"Setup_data\SettingStatus.bin")));

                // Cleared so the second window does not start with the flag left by the run above.
                StartApplicationForm.booCompleted = false;
                using (var start = new StartApplicationForm())
                {
                    start.Show();
                    ((Button)start.panelLeft.Controls.Cast<Control>().First(c => c.Text == strName)).PerformClick();
                    // Choosing the project in the list loads it; the pump lets the selection
                    // handler finish.
                    Field<ListView>(start, "listProject").Items[0].Selected = true;
                    Pump();
                    Assert.Equal(strProject, StartApplicationForm.strCurProjectPath);
                    Assert.True(Field<Button>(start, "btnAddDel").Enabled && Field<Button>(start, "btnGenerateData").Enabled
                        && Field<Button>(start, "buttonLiftSetting").Enabled);

                    using (var home = OpenWizard(start))
                    {
                        // Read back from the project's files, not from the first window's
                        // controls.
                        Assert.Equal(2, Field<NumericUpDown>(home, "nudBuildingNumber").Value);
                        // Each row joined cell by cell into name|floors|rooms.
                        Assert.Equal(new[] { "A|3|4", "B|2|3" }, Field<DataGridView>(home, "dgvBuildingSetting").Rows.Cast<DataGridViewRow>()
                            .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))));
                        Assert.True(HomeSettingForm.lstCommonLobbyServerSettingModel[0].BooSelect);
                        // False means the wizard kept the settings it loaded instead of making new
                        // ones.
                        Assert.False(home.booNewOrImportDetailDeviceSensorSetting);
                        // The monitor tab keeps the individual setting read back from the project.
                        for (int i = 0; i < 6; i++)
                        {
                            Next(home);
                        }
                        // Building 0, floor index 2 (the third floor): 301 keeps the false set in
                        // the dialog, 302 the default true.
                        Assert.Equal(new[] { false, true }, home.lstDetailDeviceSettingModel[0][2].Where(r => r.StrRoomName == "301" || r.StrRoomName == "302")
                            .Select(r => r.ManagementSensorSettingModel[0].lstLobbyDoorSettingModel[0].BooRoomMonitorMain));

                        // Edit > Building Number Setting: back to the Building tab with one building, every step to be set again.
                        Field<ToolStripMenuItem>(home, "buildingNumberSettingToolStripMenuItem").PerformClick();
                        // Tab 0 is the Building tab; the grid is cut back to one row and the flag
                        // asks for the detail settings to be made again.
                        Assert.Equal(0, Field<TabControl>(home, "SettingTabControl").SelectedIndex);
                        Assert.Equal(1, Field<DataGridView>(home, "dgvBuildingSetting").Rows.Count);
                        Assert.True(home.booNewOrImportDetailDeviceSensorSetting);
                    }
                }
            }
            finally
            {
                // Removes the project and everything written under it.
                Directory.Delete(strFolder, true);
            }
        }

        [Fact]
        public void SearchBringsTheBuildingIntoViewAndZoomScalesEveryBuilding()
        {
            string strName = "P" + Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                using (var start = new StartApplicationForm())
                {
                    start.Show();
                    Field<TextBox>(start, "txtProjectName").Text = strName;
                    Field<Button>(start, "btnCreateProject").PerformClick();
                    var home = OpenWizard(start);
                    // Buildings A, B (4 floors, 3 rooms a floor) and C (1 floor, 1 room).
                    Field<NumericUpDown>(home, "nudBuildingNumber").Value = 3;
                    var dgvBuilding = Field<DataGridView>(home, "dgvBuildingSetting");
                    for (int i = 0; i < 3; i++)
                    {
                        // i == 1 is building B with 4 floors of 3 rooms; A and C get 1 floor of 1
                        // room.
                        Edit(home, dgvBuilding, i, 1, i == 1 ? "4" : "1");
                        Edit(home, dgvBuilding, i, 2, i == 1 ? "3" : "1");
                    }
                    Next(home);
                    // Room tab: search for floor 2 of building B.
                    Field<ComboBox>(home, "cbbBuildingSearchRS").Text = "B";
                    Field<ComboBox>(home, "cbbFloorSearchRS").Text = "2";
                    Field<Button>(home, "btnSearchRS").PerformClick();
                    Field<NumericUpDown>(home, "nudZoomRS").Value = 150;
                    // B is the second building, so the bar stays at 1 after the zoom.
                    Assert.Equal(1, Field<HScrollBar>(home, "hScrollBarRoomSetting").Value);
                    // One distinct width means the zoom reached every building's control, not only
                    // the one in view.
                    Assert.Single(HomeSettingForm.lstRoomSettingControl.Select(c => c.Width).Distinct());

                    Next(home);
                    Field<ComboBox>(home, "cbbBuildingSearchDS").Text = "B";
                    Field<ComboBox>(home, "cbbFloorSearchDS").Text = "3";
                    Field<ComboBox>(home, "cbbRoomSearchDS").Text = "B*302";
                    Field<Button>(home, "btnSearchDS").PerformClick();
                    // Index 1 is B's device control, the one the search put in the panel.
                    Assert.Same(HomeSettingForm.lstDeviceSettingControl[1], Field<Panel>(home, "pnlDeviceSetting").Controls[0]);
                    // Only the searched room's row is selected.
                    Assert.Equal(new object[] { "B*302" }, HomeSettingForm.lstDeviceSettingControl[1].dgvBuildingData.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));

                    // Name tab: a zoom keeps the second column in view, scrolled to (room names) or searched (device names).
                    Next(home);
                    // A lobby server is ticked, as in the full walk-through, before the next step.
                    HomeSettingForm.lstLobbyServerSettingControl[0].dgvBuildingData.Rows[0].Cells[2].Value = true;
                    Next(home);
                    Field<NumericUpDown>(home, "nudZoomRNS").Value = 150;
                    Field<HScrollBar>(home, "hScrollBarNamSettingRoom").Value = 1;
                    // A second zoom after scrolling by hand keeps the bar at the column it was on.
                    Field<NumericUpDown>(home, "nudZoomRNS").Value = 200;
                    Field<TabControl>(home, "tctEquipmentSetting").SelectedIndex = 1;
                    Field<ComboBox>(home, "cbbBuildingSearchEQ").Text = "A";
                    Field<Button>(home, "btnSearchEQ").PerformClick();
                    // The search for A sets the terminal bar and the zoom after it keeps it there,
                    // so both bars end at 1.
                    Field<NumericUpDown>(home, "nudZoomEQ").Value = 150;
                    Assert.Equal(new[] { 1, 1 }, new[] { Field<HScrollBar>(home, "hScrollBarNamSettingRoom").Value, Field<HScrollBar>(home, "hScrollBarNameSettingTerminal").Value });
                    home.Close();
                }
            }
            finally
            {
                // Only the project folder made here is deleted.
                Directory.Delete(Path.Combine(CMConstant.P_DEFAULT_PROJECT_FOLDER, strName), true);
            }
        }

        [Fact]
        public void UntickedFloorIsSavedWithoutRoomsAndDuplicateOrEmptyRoomNameIsRefused()
        {
            string strName = "P" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var lstTexts = new List<string>();
            try
            {
                // Closes each of the tool's own message box forms, matched by type name, and
                // records its private msgbox_text, so the order of messages can be checked.
                using (var timer = new Timer { Interval = 100 })
                using (var start = new StartApplicationForm())
                {
                    timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()
                        .ForEach(f => { lstTexts.Add(Field<string>(f, "msgbox_text")); f.Close(); });
                    timer.Start();
                    start.Show();
                    Field<TextBox>(start, "txtProjectName").Text = strName;
                    Field<Button>(start, "btnCreateProject").PerformClick();
                    var home = OpenWizard(start);
                    // One building of 2 floors with 2 rooms each: rooms 101, 102, 201 and 202.
                    Edit(home, Field<DataGridView>(home, "dgvBuildingSetting"), 0, 1, "2");
                    Edit(home, Field<DataGridView>(home, "dgvBuildingSetting"), 0, 2, "2");
                    Next(home);
                    // Rows run from the top floor down: row 1 is floor 1.
                    HomeSettingForm.lstRoomSettingControl[0].dgvBuildingData.Rows[1].Cells[0].Value = false;
                    Next(home);
                    // The saved row ends ",False,1,0": floor 1 unticked with, as the test name
                    // says, no rooms.
                    Assert.Contains(",False,1,0", File.ReadAllLines(Directory.GetFiles(StartApplicationForm.strCurProjectPath, "Room_Settings.csv", SearchOption.AllDirectories).Single()));
                    Field<DataGridView>(home, "dgvCommonDeviceSetting").Rows[0].Cells[1].Value = "1";
                    Next(home);
                    HomeSettingForm.lstLobbyServerSettingControl[0].dgvBuildingData.Rows[0].Cells[2].Value = true;
                    Next(home);

                    // Room 202 renamed to 201, then emptied: each is refused and the name stays.
                    var dgvName = HomeSettingForm.lstRoomNameSettingControl[0].dgvBuildingData;
                    // Each value goes through begin-edit first and is then written; 201 is already
                    // taken and the empty name fails the format check, so both must leave 202.
                    foreach (string strValue in new[] { "201", string.Empty })
                    {
                        typeof(HomeSettingForm).GetMethod("dgvBuildingDataOfRoomNameSettingControl_CellBeginEdit", BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(home, new object[] { dgvName, new DataGridViewCellCancelEventArgs(2, 1) });
                        dgvName.Rows[1].Cells[2].Value = strValue;
                        Assert.Equal("202", dgvName.Rows[1].Cells[2].Value);
                    }
                    // The boxes were raised in this order, one per refused value.
                    Assert.Equal(new[] { CMReturnCode.ERR_DUPLICATE_ROOM_NAME, CMReturnCode.ERR_DGV_COLUMN_WRONG_FORMAT }.Select(i => CMReturnCode.MESSAGE_TABLE[i].strMsg), lstTexts);
                }
            }
            finally
            {
                // Removes the project made by this test.
                Directory.Delete(Path.Combine(CMConstant.P_DEFAULT_PROJECT_FOLDER, strName), true);
            }
        }

        [Fact]
        public void BuildingNamesAreLettersOrDigits()
        {
            // Letters and digits pass; an empty name and one with an underscore fail, and the grid
            // cell check gives DGV_CELL_INVALID_STRING for the same underscore.
            Assert.True(Validator.CheckBuildingNameValid("A1"));
            Assert.False(Validator.CheckBuildingNameValid(string.Empty));
            Assert.False(Validator.CheckBuildingNameValid("A_1"));
            Assert.Equal(CMReturnCode.DGV_CELL_INVALID_STRING, Validator.CheckDataGridViewCellType(new DataGridViewTextBoxCell { Value = "A_1" }));
        }
    }
}
