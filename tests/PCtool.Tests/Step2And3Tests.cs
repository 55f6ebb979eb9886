/*
 * Builds a fresh two-building project through the wizard forms, then drives step 2 (MAC addresses)
 * and step 3 (data generation). It calls the forms' private handlers by reflection and answers
 * their message boxes through TestHelpers.Answer. Each test creates a CompletedStepOneProject and
 * reopens it through StartApplicationForm, which loads the device lists and static flags the later
 * forms read. State is shared through static fields such as
 * StartApplicationForm.strCurProjectPath, MenuMacSetting.lstMenuMacControl and
 * MenuMacSettingPresent.lstWrittenMac, so the project must be opened before any MAC form is built.
 * Dispose removes the project folder and, if present, the generated data folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json.Linq;
using PCtool.Common;
using PCtool.Model;
using PCtool.Present;
using PCtool.View;
using Xunit;
using static PCtool.Tests.TestHelpers;

namespace PCtool.Tests
{
    /// <summary>
    /// Steps 2 (MAC or room number) and 3 (data generation), through the forms' own handlers, on a
    /// project whose step 1 is complete.
    /// </summary>
    public class Step2And3Tests
    {
        /// <summary>
        /// A two-building project (two floors of two rooms each, a door station at A*101) whose step 1
        /// is completed through the wizard's own Next button.
        /// </summary>
        private class CompletedStepOneProject : IDisposable
        {
            /// <summary>
            /// "OT" plus six random hex characters (e.g. "OT3fa9c1") keeps each test's project
            /// folder apart from every other run's.
            /// </summary>
            public readonly string StrName = "OT" + Guid.NewGuid().ToString("N").Substring(0, 6);

            /// <summary>
            /// Creates the project on the start form, then presses Next on HomeSettingForm until
            /// the form hides itself, filling in whatever the current tab needs on each pass.
            /// </summary>
            public CompletedStepOneProject()
            {
                using (var start = new StartApplicationForm())
                {
                    start.Show();
                    Field<TextBox>(start, "txtProjectName").Text = StrName;
                    Field<Button>(start, "btnCreateProject").PerformClick();
                    var home = new HomeSettingForm(start, CMConstant.P_DEFAULT_PROJECT_FOLDER);
                    home.Show();
                    // Waits up to about 5 s (100 rounds of 50 ms) for the form's presenter field
                    // to be set before touching its controls.
                    Pump(() => Field<object>(home, "preBuildingDataPresent") != null);
                    // The loop below writes into grid row 1, so the count of two buildings is set
                    // first.
                    Field<NumericUpDown>(home, "nudBuildingNumber").Value = 2;
                    var dgvBuilding = Field<DataGridView>(home, "dgvBuildingSetting");
                    // As typed: each cell is validated, then takes its value.
                    foreach (int intCell in new[] { 1, 2, 5, 6 })
                    {
                        // Cells 1, 2, 5, 6 map through % 4 and / 4 to (column, row) = (1,0),
                        // (2,0), (1,1), (2,1). The event-args constructor is non-public, so it is
                        // reached by reflection with column, row and the formatted value "2".
                        var args = Activator.CreateInstance(typeof(DataGridViewCellValidatingEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { intCell % 4, intCell / 4, "2" }, null);
                        // The private validation handler runs with the grid as sender, as it would
                        // for a typed edit.
                        home.GetType().GetMethod("dgvBuildingSetting_CellValidating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(home, new[] { dgvBuilding, args });
                        // The value is stored only after validation, matching the order of a real
                        // edit.
                        dgvBuilding.Rows[intCell / 4].Cells[intCell % 4].Value = "2";
                    }
                    var tabs = Field<TabControl>(home, "SettingTabControl");
                    // Each pass handles the tab now showing, then presses Next; the loop ends when
                    // the last Next hides the form.
                    while (home.Visible)
                    {
                        if (tabs.SelectedIndex == 2)
                        {
                            // On tab 2, the row reading "A*101" in column 1 gets column 3 ticked.
                            // First() throws if that row is missing, which fails the setup.
                            HomeSettingForm.lstDeviceSettingControl[0].dgvBuildingData.Rows.Cast<DataGridViewRow>().First(r => "A*101".Equals(r.Cells[1].Value)).Cells[3].Value = true;
                        }
                        if (tabs.SelectedIndex == 3)
                        {
                            // On tab 3, the first lobby server row is ticked in column 2.
                            HomeSettingForm.lstLobbyServerSettingControl[0].dgvBuildingData.Rows[0].Cells[2].Value = true;
                        }
                        // Call passes the form itself as sender and EventArgs.Empty.
                        Call(home, "btnNext_Click");
                    }
                }
            }

            public void Dispose()
            {
                // The project folder is deleted recursively and must exist. The generated data
                // folder under ROOT_FOLDER_PATH may not exist, so it is checked first.
                Directory.Delete(Path.Combine(CMConstant.P_DEFAULT_PROJECT_FOLDER, StrName), true);
                if (Directory.Exists(Path.Combine(CMConstant.ROOT_FOLDER_PATH, StrName)))
                {
                    Directory.Delete(Path.Combine(CMConstant.ROOT_FOLDER_PATH, StrName), true);
                }
            }
        }

        /// <summary>
        /// Runs DoEvents and sleeps 50 ms until done returns true or 100 rounds pass. It returns
        /// silently on timeout, so callers rely on later asserts to catch a form that never got
        /// ready.
        /// </summary>
        private static void Pump(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Returns the message-table text for a return code, used to compare against the message
        /// box texts that Answer collects.
        /// </summary>
        private static string Msg(int intCode)
        {
            return CMReturnCode.MESSAGE_TABLE[intCode].strMsg;
        }

        /// <summary>
        /// The main window with the project opened from its revision list, as the user does.
        /// </summary>
        private static StartApplicationForm OpenProject(CompletedStepOneProject project)
        {
            // Opens the project as the user does: its button in the left panel, then the first
            // revision in the list. booCompleted must be true, meaning step 1 was saved; the
            // caller disposes the returned form.
            var start = new StartApplicationForm();
            start.Show();
            start.panelLeft.Controls.OfType<Button>().First(b => b.Text == project.StrName).PerformClick();
            Field<ListView>(start, "listProject").Items[0].Selected = true;
            Assert.True(StartApplicationForm.booCompleted);
            return start;
        }

        private static MenuMacSetting OpenMacSetting(StartApplicationForm start)
        {
            // Builds the MAC setting form from the device lists the start form loaded when the
            // project was opened.
            var macSetting = new MenuMacSetting(Field<List<List<List<DetailDeviceSettingModel>>>>(start, "_lstRoomDevices"),
                Field<List<List<LobbyDoorSettingModel>>>(start, "_lstLobbyDevices"), Field<List<List<LobbyDoorSettingModel>>>(start, "_lstDoorDevices"), true);
            macSetting.Show();
            return macSetting;
        }

        [Fact]
        public void RoomNumberOpensTheShippedGuideAndMacAddressOpensTheMacSetting()
        {
            using (var project = new CompletedStepOneProject())
            using (var start = OpenProject(project))
            {
                // With null device lists, this instance is used only for the guide path chosen by
                // index 1.
                var config = new MenuMacAndRoomConfig(null, null, null);
                var cbbRelateType = Field<ComboBox>(config, "cbbRelateType");
                cbbRelateType.SelectedIndex = 1;
                // The guide is shipped beside the program; with no PDF viewer here, opening it fails
                // with the code's message.
                Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resource", "DataDeliveryUsingTheRoomNumber.pdf")));
                // Exactly one box must appear, and OK dismisses it.
                Assert.Equal(new[] { Msg(CMReturnCode.ERR_CANNOT_PRINT_DATA) }, Answer("OK", () => Call(config, "btnOK_Click")));

                // A second instance gets the real lists and keeps the default selection, so OK
                // opens MenuMacSetting. The form handler records its tab count and closes it so
                // btnOK_Click can return.
                config = new MenuMacAndRoomConfig(Field<List<List<List<DetailDeviceSettingModel>>>>(start, "_lstRoomDevices"),
                    Field<List<List<LobbyDoorSettingModel>>>(start, "_lstLobbyDevices"), Field<List<List<LobbyDoorSettingModel>>>(start, "_lstDoorDevices"));
                int intTabs = 0;
                var lstTexts = Answer("OK", () => Call(config, "btnOK_Click"), new Dictionary<string, Action<Form>>
                {
                    { "MenuMacSetting", f => { intTabs = Field<TabControl>(f, "tabBuilding").TabCount; f.Close(); } },
                });
                Assert.Equal(new[] { Msg(CMReturnCode.INF_GEN_DATA_BASE_MAC) }, lstTexts);
                // One tab per building.
                Assert.Equal(2, intTabs);
                Assert.True(StartApplicationForm.booGenerateDataMac);
            }
        }

        [Fact]
        public void MacsEnteredPerBuildingAreSavedAndAMalformedOrRepeatedMacIsRefused()
        {
            using (var project = new CompletedStepOneProject())
            using (var start = OpenProject(project))
            {
                using (var macSetting = OpenMacSetting(start))
                {
                    var present = Field<MenuMacSettingPresent>(macSetting, "_menuMacSettingPresent");
                    // Each building starts at "0/4": two floors of two rooms.
                    Assert.Equal(new[] { "0/4", "0/4" }, MenuMacSetting.lstMenuMacControl.Select(c => c.lblRMProgressValue.Text));
                    Assert.Equal(new object[] { "A*101" }, MenuMacSetting.lstMenuMacControl[0].dgvDoorStation.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));

                    // Five octets are refused; six colon-separated octets are accepted.
                    Assert.Equal(CMReturnCode.ERR_MAC_ADDRESS_INVALID, present.SaveDSMacAddress(0, "A*101", "00:11:22:33:44"));
                    Assert.Equal(CMReturnCode.INF_SAVE_MAC_SUCCESS, present.SaveDSMacAddress(0, "A*101", "00:11:22:33:44:05"));
                    string strLobby = Field<List<List<LobbyDoorSettingModel>>>(start, "_lstLobbyDevices")[0][1].StrLobbyDoor;
                    // The lobby station may not reuse the door station's MAC: duplicates are
                    // refused across device kinds.
                    Assert.Equal(CMReturnCode.ERR_DUPLICATE_MAC_ADDRESS, present.SaveLSMacAddress(0, 1, strLobby, "00:11:22:33:44:05"));
                    Assert.Equal(CMReturnCode.INF_SAVE_MAC_SUCCESS, present.SaveLSMacAddress(0, 1, strLobby, "00:11:22:33:44:07"));
                    // A room save returns 0 here. The second room reusing that MAC raises an error
                    // box rather than returning the code, hence Answer.
                    Assert.Equal(0, present.SaveRoomMacAddress(1, "201", 0, "00:11:22:33:44:11"));
                    Assert.Equal(new[] { Msg(CMReturnCode.ERR_DUPLICATE_MAC_ADDRESS) }, Answer("OK", () => present.SaveRoomMacAddress(1, "202", 0, "00:11:22:33:44:11")));

                    // OK answers any boxes the save raises; IsFinishTask confirms it ran to the
                    // end.
                    Answer("OK", () => Call(macSetting, "btnSave_Click"));
                    Assert.True(macSetting.IsFinishTask);
                }
                string strProject = StartApplicationForm.strCurProjectPath;
                Assert.True(File.Exists(Path.Combine(strProject, CMConstant.OPTION_FOLDER, "DoorDevices.bin")));
                // The lobby MAC reads back from the serialized option file. Building B's room 201
                // and building A's door station show up in their CSVs.
                Assert.Equal("00:11:22:33:44:07", ((List<List<LobbyDoorSettingModel>>)CMFunction.DeserializeObject(Path.Combine(strProject, CMConstant.OPTION_FOLDER, "LobbyDevices.bin")))[0][1].StrMacAddress);
                Assert.Contains("00:11:22:33:44:11", File.ReadAllText(Path.Combine(strProject, "Data_of_Building_02_B", "(02#02#01#main)Individual_Sensor_For_Monitor_Room201.csv")));
                Assert.Contains("00:11:22:33:44:05", File.ReadAllText(Path.Combine(strProject, "Data_of_Building_01_A", "(01#01#01#detail)Detail_Device_For_Room101.csv")));
            }
        }

        /// <summary>
        /// Building A lists two lobby stations of its own with MACs, building B one of its own
        /// without: the save ends, and B's station takes no MAC of A's.
        /// </summary>
        [Fact]
        public void MacsAreSavedWhenTheBuildingsListDifferentLobbyStations()
        {
            using (var project = new CompletedStepOneProject())
            using (var start = OpenProject(project))
            {
                string strProject = StartApplicationForm.strCurProjectPath;
                string strFileA = Path.Combine(strProject, "Data_of_Building_01_A", "Monitor_Settings_Lobby_Door_On_Monitor.csv");
                string strFileB = Path.Combine(strProject, "Data_of_Building_02_B", "Monitor_Settings_Lobby_Door_On_Monitor.csv");
                // Rows are appended before the MAC form reads these files. A's two rows carry
                // MACs; B's row leaves the MAC field empty.
                File.AppendAllText(strFileA, "Lobby_A_2,True,00:11:22:33:44:09,\nLobby_A_3,True,00:11:22:33:44:0A,\n");
                File.AppendAllText(strFileB, "Lobby_B_2,True,,\n");
                using (var macSetting = OpenMacSetting(start))
                {
                    // A save that never ends leaves its progress dialog open: closed after 5 s.
                    Answer("OK", () => Call(macSetting, "btnSave_Click"), new Dictionary<string, Action<Form>>
                    {
                        { "ProgressBar", f => { var timer = new System.Windows.Forms.Timer { Interval = 5000 }; timer.Tick += (s, e) => { timer.Stop(); if (f.Visible) f.Close(); }; timer.Start(); } },
                    });
                    // The save must finish even though the buildings list different lobby
                    // stations.
                    Assert.True(macSetting.IsFinishTask);
                }
                Assert.Contains("Lobby_A_2,True,00:11:22:33:44:09", File.ReadAllText(strFileA));
                // B's file must not pick up a MAC from A's station.
                Assert.DoesNotContain("00:11:22:33:44:09", File.ReadAllText(strFileB));
            }
        }

        [Fact]
        public void EachDevicesOwnDialogRegistersItsMacAndMovesOnWhenItIsWritten()
        {
            using (var project = new CompletedStepOneProject())
            using (var start = OpenProject(project))
            using (var macSetting = OpenMacSetting(start))
            {
                var present = Field<MenuMacSettingPresent>(macSetting, "_menuMacSettingPresent");
                var control = MenuMacSetting.lstMenuMacControl[0];
                var lstRooms = Field<List<List<List<DetailDeviceSettingModel>>>>(start, "_lstRoomDevices");
                // Each device dialog's "SaveMAC" follow-up is answered by pressing its OK.
                var dicWritten = new Dictionary<string, Action<Form>> { { "SaveMAC", f => Call(f, "btnOK_Click") } };
                // Types the MAC into a device dialog, presses Registration and returns the texts
                // of any boxes raised.
                Func<Form, string, List<string>> register = (dialog, strMac) =>
                {
                    Field<TextBox>(dialog, "txtMacAddr").Text = strMac;
                    return Answer("OK", () => Call(dialog, "btnRegistration_Click"), new Dictionary<string, Action<Form>>(dicWritten));
                };

                // The main monitor of the first room listed (A 201, top floor first).
                control.dgvRoomMonitor.CurrentCell = control.dgvRoomMonitor.Rows[0].Cells[2];
                var roomMonitor = new MenuRMMacIndividual(0, control.dgvRoomMonitor, present, lstRooms);
                // Dashes are refused as invalid; the same address with colons passes with no box.
                Assert.Equal(new[] { Msg(CMReturnCode.ERR_MAC_ADDRESS_INVALID) }, register(roomMonitor, "00-11-22-33-44-01"));
                Assert.Empty(register(roomMonitor, "00:11:22:33:44:01"));
                // The registered MAC lands in the grid, progress goes to "1/4", and the dialog
                // moves on to room "202".
                Assert.Equal("00:11:22:33:44:01", control.dgvRoomMonitor.Rows[0].Cells[2].Value);
                Assert.Equal("1/4", control.lblRMProgressValue.Text);
                Assert.Equal("202", Field<TextBox>(roomMonitor, "txtRoomID").Text);

                control.dgvDoorStation.CurrentCell = control.dgvDoorStation.Rows[0].Cells[2];
                register(new MenuDSMacIndividual(0, control.dgvDoorStation, present, lstRooms, Field<List<List<LobbyDoorSettingModel>>>(start, "_lstDoorDevices")), "00:11:22:33:44:05");
                control.dgvLobbyStation.CurrentCell = control.dgvLobbyStation.Rows[1].Cells[1];
                register(new MenuLSMacIndividual(0, control.dgvLobbyStation, present, Field<List<List<LobbyDoorSettingModel>>>(start, "_lstLobbyDevices")), "00:11:22:33:44:07");
                Assert.Equal(new[] { "00:11:22:33:44:05", "00:11:22:33:44:07" }, new[] { control.dgvDoorStation.Rows[0].Cells[2].Value, control.dgvLobbyStation.Rows[1].Cells[1].Value });
                // Door and lobby stations count separately: 1 of 1 door station, 1 of 2 lobby
                // stations.
                Assert.Equal(new[] { "1/4", "1/1", "1/2" }, new[] { control.lblRMProgressValue.Text, control.lblDSProgressValue.Text, control.lblLSProgressValue.Text });
                // lstWrittenMac keeps the registered MACs in the order they were written.
                Assert.Equal(new[] { "00:11:22:33:44:01", "00:11:22:33:44:05", "00:11:22:33:44:07" }, MenuMacSettingPresent.lstWrittenMac);
            }
        }

        /// <summary>
        /// The ConfigData of a device folder's DataDL.zip, opened with the code's password for it.
        /// </summary>
        private static JObject ConfigData(string strDeviceFolder)
        {
            // Opens the folder's DataDL.zip using a fixed prefix plus the folder's own name as the
            // password (e.g. prefix + "A_201"), and parses its "ConfigData" entry as JSON.
            using (var zip = new ZipFile(Path.Combine(strDeviceFolder, "DataDL.zip")))
            {
                zip.Password = "MASTER_PASSWORD_PLACEHOLDER_" + Path.GetFileName(strDeviceFolder);
                using (var reader = new StreamReader(zip.GetInputStream(zip.GetEntry("ConfigData"))))
                {
                    return JObject.Parse(reader.ReadToEnd());
                }
            }
        }

        [Fact]
        public void GenerationPacksEachDevicesOwnAddressAndExtensionByCodeAndByMacAndAsksBeforeOverwriting()
        {
            using (var project = new CompletedStepOneProject())
            using (var start = OpenProject(project))
            {
                using (var macSetting = OpenMacSetting(start))
                {
                    // Giving room A 201 a MAC makes generation also write a folder named after
                    // that MAC.
                    Field<MenuMacSettingPresent>(macSetting, "_menuMacSettingPresent").SaveRoomMacAddress(0, "201", 0, "00:11:22:33:44:21");
                    Answer("OK", () => Call(macSetting, "btnSave_Click"));
                }
                // The batch options' user passwords, typed with a backslash.
                using (var option = new OptionForm())
                {
                    // Both user password boxes get a backslash value. Their Leave handlers run as
                    // if focus left them, then OK stores the options.
                    option.txtUserManagerPassword.Text = option.txtUserManagerPasswordRM.Text = @"pw\1";
                    Call(option, "txtUserManagerPassword_Leave");
                    Call(option, "txtUserManagerPasswordRM_Leave");
                    option.btnOk_Click(null, EventArgs.Empty);
                }
                // Generation must report success with a single box and enable the download and
                // confirm buttons.
                Assert.Equal(new[] { "Data Generation is success." }, Answer("OK", () => Call(start, "btnGenerateData_Click")));
                Assert.True(Field<Button>(start, "btnEquipDownload").Enabled && Field<Button>(start, "btnConfirm").Enabled);

                string strData = Path.Combine(CMConstant.ROOT_FOLDER_PATH, project.StrName);
                // Folders are named by building and room ("A_201"), by MAC with colons as
                // underscores ("00:11:22:33:44:21" becomes "00_11_22_33_44_21"), or by number
                // ("97010").
                JObject roomA = ConfigData(Path.Combine(strData, "A_201")), roomB = ConfigData(Path.Combine(strData, "B_201"));
                // Same room number, different buildings: user IDs "10201" and "20201", and
                // different IP addresses.
                Assert.Equal(new[] { "10201", "20201" }, new[] { (string)roomA["SIP"]["UserID"], (string)roomB["SIP"]["UserID"] });
                Assert.NotEqual((string)roomA["Network"]["eth0"]["IPAddress"], (string)roomB["Network"]["eth0"]["IPAddress"]);
                // The MAC-named folder holds the same ConfigData as room A 201.
                Assert.Equal(roomA.ToString(), ConfigData(Path.Combine(strData, "00_11_22_33_44_21")).ToString());
                // A backslash in a value stays one; the lobby's unlock flag reads back as written.
                JObject lobby = ConfigData(Path.Combine(strData, "97010"));
                Assert.Equal(new[] { @"pw\1", @"pw\1" }, new[] { (string)roomA["Account"][0]["Password"], (string)lobby["Account"][0]["Password"] });
                // Converting the lobby's section to the model class and back must give identical
                // JSON.
                Assert.Equal(lobby["AccessControlGeneral"].ToString(), JObject.FromObject(lobby["AccessControlGeneral"].ToObject<PCtool.ModelJSON.JSonConfigLobby.AccessControlGeneral>()).ToString());
                Assert.True(File.Exists(Path.Combine(strData, "A_201", "Version.txt")) && Directory.Exists(Path.Combine(strData, "Result")));
                // The first PhoneBook subfolder holds exactly these three files, compared sorted
                // by name.
                Assert.Equal(new[] { "CallCenter", "ExtensionNo", "Phonebook" }, Directory.GetFiles(Directory.GetDirectories(Path.Combine(strData, "PhoneBook")).First()).Select(Path.GetFileName).OrderBy(f => f));

                // A second run asks first; Cancel leaves the data as it is.
                Assert.Equal(new[] { "Current Configuration Files will be overwritten! OK?" }, Answer("Cancel", () => Call(start, "btnGenerateData_Click")));
            }
        }
    }
}
