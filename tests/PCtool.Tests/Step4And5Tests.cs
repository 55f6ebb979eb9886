/*
 * Exercises step 4 (an FTP site on IIS with a firewall rule, served on the chosen network
 * adapter), step 5 (confirmation grids coloured from the devices' result files) and the prompt to
 * stop the site when the main window closes. The tests run against the real machine: WMI lists the
 * adapters, Microsoft.Web.Administration reads the IIS site and the firewall COM API reports the
 * rule group. Answer and Call, from the test helpers, answer message boxes and call private
 * handlers. Static flags such as booFTPServerCompleted and _lstBuildingInfo are reset after use,
 * so later tests start with the site counted as stopped and no buildings loaded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Web.Administration;
using NetFwTypeLib;
using PCtool.Common;
using PCtool.FtpServerIf;
using PCtool.Model;
using PCtool.Present;
using PCtool.View;
using Xunit;
using static PCtool.Tests.TestHelpers;

namespace PCtool.Tests
{
    /// <summary>
    /// Steps 4 and 5 and closing the tool, through the forms' own handlers.
    /// </summary>
    public class Step4And5Tests
    {
        /// <summary>
        /// Texts looked up from the message table, so they follow it if it changes; the two
        /// constants below are the literal texts of the boxes.
        /// </summary>
        private static readonly string CONFIG_FTP_SUCCESS = CMReturnCode.MESSAGE_TABLE[CMReturnCode.INF_CONFIG_FTP_SEVER_SUCCESS].strMsg;
        private static readonly string USER_EXISTS = CMReturnCode.MESSAGE_TABLE[CMReturnCode.INF_FTP_USER_FTP_HAS_EXIST].strMsg;
        private const string STOP_PROMPT = "FTP server will be stopped! OK?";
        private const string NO_RESULT_FILE = "Result file of this device doesn't exist!";

        private static ObjectState SiteState()
        {
            // Reads the state attribute of the ftpServer element of the tool's site from IIS.
            return (ObjectState)new ServerManager().Sites[CMConstant.FTP_SITE_NAME].GetChildElement("ftpServer")["state"];
        }

        private static bool FirewallRuleEnabled()
        {
            // True when the firewall rule group named "FTP Server" is enabled.
            return new FwPolicy2().IsRuleGroupEnabled(0x7FFFFFFF, "FTP Server");
        }

        /// <summary>
        /// Step 4 of project strProject on the main window, answering its messages with OK.
        /// </summary>
        private static void StartStepFour(StartApplicationForm form, string strProject)
        {
            // Sets the private folder field directly, so the handler serves this project without
            // one being opened.
            typeof(StartApplicationForm).GetField("_strCurFolder", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, strProject);
            // Boxes are answered with OK; the adapter form is handled by ticking its first radio
            // button and pressing its OK, and the success message must be among the texts shown.
            Assert.Contains(CONFIG_FTP_SUCCESS, Answer("OK", () => Call(form, "btnEquipDownload_Click"), new Dictionary<string, Action<Form>>
            {
                { "NetworkAdapterSelectionForm", f => { f.Controls.Find("pnlControls", true)[0].Controls.OfType<RadioButton>().First().Checked = true; Call(f, "btnOK_Click"); } },
            }, CONFIG_FTP_SUCCESS));
        }

        [Fact]
        public void AdapterFormTakesTheOnlyWiredAdapterOrAsksForOne()
        {
            // Adapters with a connection name that are enabled, identified by their WMI Index as
            // text, the same form as FtpIf.strFtpAdapterId.
            List<string> lstIds = new ManagementClass("Win32_NetworkAdapter").GetInstances()
                .Where(mo => !string.IsNullOrEmpty(mo["NetConnectionID"] as string) && (bool)mo["NetEnabled"])
                .Select(mo => mo["Index"].ToString()).ToList();
            using (var form = new NetworkAdapterSelectionForm())
            {
                List<RadioButton> lstRadios = form.Controls.Find("pnlControls", true)[0].Controls.OfType<RadioButton>().ToList();
                // By this assertion the method is true for two or more adapters.
                Assert.Equal(lstIds.Count >= 2, form.IsMoreThanTwoAdapters());
                // With one adapter or none there is nothing to choose: no buttons, selection
                // counted as done, and the id is that adapter's or "-1" when there is none.
                if (lstIds.Count < 2)
                {
                    Assert.Empty(lstRadios);
                    Assert.True(StartApplicationForm.isAdapterSelected);
                    Assert.Equal(lstIds.DefaultIfEmpty("-1").First(), FtpIf.strFtpAdapterId);
                    return;
                }
                // OK with no button ticked shows one box and leaves the selection open.
                Assert.Equal(new[] { "Please select a Network Adapter!" }, Answer("OK", () => Call(form, "btnOK_Click")));
                Assert.False(StartApplicationForm.isAdapterSelected);
                lstRadios[0].Checked = true;
                Call(form, "btnOK_Click");
                Assert.True(StartApplicationForm.isAdapterSelected);
                Assert.Contains(FtpIf.strFtpAdapterId, lstIds);
            }
        }

        [Fact]
        public void StepFourServesTheProjectFolderOnTheChosenAdaptersAddress()
        {
            using (var form = new StartApplicationForm())
            {
                try
                {
                    // Shown, as the program shows it, so that a worker's box goes to its thread.
                    form.Show();
                    // LStep4 is the project folder name under the FTP root.
                    StartStepFour(form, "LStep4");

                    Site site = new ServerManager().Sites[CMConstant.FTP_SITE_NAME];
                    // The addresses of the adapter chosen during step 4.
                    string[] addresses = (string[])new ManagementClass("Win32_NetworkAdapterConfiguration").GetInstances()
                        .First(mo => mo["Index"].ToString() == FtpIf.strFtpAdapterId)["IPAddress"];
                    // IIS binding information reads ip:port:host, so the part before the first
                    // colon is the address served on.
                    Assert.Contains(site.Bindings[0].BindingInformation.Split(':')[0], addresses);
                    // The site root is the project folder under the FTP root.
                    Assert.Equal(CMConstant.ROOT_FOLDER_PATH + "\\LStep4", site.Applications["/"].VirtualDirectories["/"].PhysicalPath);
                    Assert.Equal(ObjectState.Started, SiteState());
                    Assert.True(FirewallRuleEnabled());
                    // Step 4 done opens the confirmation step.
                    Assert.True(Field<Button>(form, "btnConfirm").Enabled);

                    // Pressed again, the FTP user exists (235): its box is shown on the main window's
                    // thread, the only one Mono lets the user answer under the progress dialog.
                    bool booMainThreadBox = false;
                    // Ticks every 20 ms on this thread; a box for which InvokeRequired is false
                    // was created on the main window's thread.
                    using (var tmrCheck = new System.Windows.Forms.Timer { Interval = 20, Enabled = true })
                    {
                        tmrCheck.Tick += (s, e) => booMainThreadBox |= System.Windows.Forms.Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm" && !f.InvokeRequired);
                        // The second run shows the user-exists box before the success one.
                        Assert.Equal(new[] { USER_EXISTS, CONFIG_FTP_SUCCESS }, Answer("OK", () => Call(form, "btnEquipDownload_Click"), null, CONFIG_FTP_SUCCESS));
                    }
                    Assert.True(booMainThreadBox);
                }
                finally
                {
                    // Cleared so later tests do not find the site counted as running.
                    StartApplicationForm.booFTPServerCompleted = false;
                }
            }
        }

        [Fact]
        public void ClosingAfterStepFourStopsTheSiteOnOkAndKeepsItOnCancel()
        {
            // Not in a using block, since closing with OK disposes the form, which is asserted
            // below.
            var form = new StartApplicationForm();
            StartStepFour(form, "LClose");
            // Nothing of a project to save on closing.
            StartApplicationForm.strCurProjectPath = null;
            form.Show();

            // Cancel leaves the form open and the site and firewall rule as they were.
            Assert.Equal(new[] { STOP_PROMPT }, Answer("Cancel", form.Close));
            Assert.False(form.IsDisposed);
            Assert.Equal(ObjectState.Started, SiteState());
            Assert.True(FirewallRuleEnabled());

            // OK closes and disposes the form, stops the site and disables the rule group.
            Assert.Equal(new[] { STOP_PROMPT }, Answer("OK", form.Close));
            Assert.True(form.IsDisposed);
            Assert.Equal(ObjectState.Stopped, SiteState());
            Assert.False(FirewallRuleEnabled());
            // Reset by hand here, as this test has no finally.
            StartApplicationForm.booFTPServerCompleted = false;
        }

        [Fact]
        public void ChoosingAnotherProjectWhileTheSiteRunsStillAsksToStopItOnClosing()
        {
            using (var form = new StartApplicationForm())
            {
                StartApplicationForm.strCurProjectPath = null;
                form.Show();
                // The site runs (step 4 done); the project list's tab is where another project is
                // chosen.
                StartApplicationForm.booFTPServerCompleted = true;
                // Tab 1 is the project list, where another project would be chosen.
                Field<TabControl>(form, "tabMenu").SelectedIndex = 1;

                // The running site still brings the stop prompt, answered with Cancel.
                Assert.Equal(new[] { STOP_PROMPT }, Answer("Cancel", form.Close));
                // Cleared before the using block disposes the form.
                StartApplicationForm.booFTPServerCompleted = false;
            }
        }

        private static DetailDeviceSettingModel Room(int intFloor, string strRoom, bool booDoor)
        {
            // One room of building 1 "A"; BooDoor gives it a door station.
            var room = new DetailDeviceSettingModel { IntBuildingNumber = 1, StrBuildingName = "A", IntFloorNumber = intFloor, StrRoomName = strRoom, BooDoor = booDoor, StrMacAddress = "" };
            // The main monitor is on; its ARM row is where the monitor flag is read back from.
            room.ManagementSensorSettingModel = Enumerable.Range(0, 5).Select(i => new ManagementSensorSettingModel { BooMonitor = i == 0, StrMacAddress = "" }).ToList();
            // One ARM row on the main monitor's sensor model.
            room.ManagementSensorSettingModel[0].lstARMSettingModel = new List<ARMSettingModel> { new ARMSettingModel() };
            return room;
        }

        private static void WriteResult(string strFolder, string strFile, string strIdentity, string strResult, string strCause)
        {
            Directory.CreateDirectory(strFolder);
            // Three key="value" lines ending in CRLF: identity, result and cause, e.g. Room
            // No.(LS/DS Name)="A*101#0", result="OK".
            File.WriteAllText(Path.Combine(strFolder, strFile), "Room No.(LS/DS Name)=\"" + strIdentity + "\"\r\nresult=\"" + strResult + "\"\r\ncause=\"" + strCause + "\"\r\n");
        }

        [Fact]
        public void ResultFilesColourTheGridOfTheirKindAndCountPerBuilding()
        {
            // "L" plus eight random hex digits names both the settings folder in temp and the
            // result folder under the FTP root.
            string strProject = "L" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string strProjectPath = Path.Combine(Path.GetTempPath(), strProject);
            // Results are read under the FTP root, apart from the settings under
            // strCurProjectPath.
            string strResults = Path.Combine(CMConstant.ROOT_FOLDER_PATH, strProject, CMConstant.FTP_RESULT_FOLDER);
            try
            {
                // Step 1's files of one building: rooms 101 (with a door station) and 201, lobby
                // stations LS-A1 and LS-A2, door station DS-A1.
                StartApplicationForm.strCurProjectPath = strProjectPath;
                Directory.CreateDirectory(Path.Combine(strProjectPath, "Common_Data_of_All_Building"));
                Directory.CreateDirectory(Path.Combine(strProjectPath, "Data_of_Building_01_A"));
                var csv = new CSVPresent();
                var rooms = new List<List<List<DetailDeviceSettingModel>>> { new List<List<DetailDeviceSettingModel>> {
                    new List<DetailDeviceSettingModel> { Room(1, "101", true) }, new List<DetailDeviceSettingModel> { Room(2, "201", false) } } };
                // Every CSV writer returns 0 on success.
                Assert.Equal(0, csv.WriteAllDetailDeviceSettingData(rooms));
                Assert.Equal(0, csv.WriteLobbyDoorSettingData(new List<List<LobbyDoorSettingModel>> { new[] { "LS-A1", "LS-A2", "DS-A1" }
                    .Select(n => new LobbyDoorSettingModel { StrLobbyDoor = n, StrMacAddress = "", StrOldName = n }).ToList() }));
                Assert.Equal(0, csv.WriteEquipmentSettingData(new List<List<EquipmentSettingModel>> { new List<EquipmentSettingModel> {
                    // Each equipment's prefix and number give the names above, such as LS-A plus 1
                    // for LS-A1.
                    new EquipmentSettingModel("Lobby Station", "LS-A", "1"), new EquipmentSettingModel("Lobby Station", "LS-A", "2"), new EquipmentSettingModel("Door Station", "DS-A", "1") } }));
                Assert.Equal(0, csv.WriteCommonEquipmentSettingData(new List<EquipmentSettingModel>()));
                // One building, A, number 1, as the form matches result identities against.
                StartApplicationForm._lstBuildingInfo = new List<BuildingInfoModel> { new BuildingInfoModel { IntBuildingNo = 1, StrBuildingName = "A" } };
                // The RM, DS and LS file prefixes pick the grid; "A*101#0" is room A*101's monitor
                // 0.
                WriteResult(strResults, "RM_00_11_22_33_44_00.txt", "A*101#0", "OK", "");
                WriteResult(strResults, "DS_00_11_22_33_44_01.txt", "A*101", "NG", "Timeout");
                WriteResult(strResults, "DS_00_11_22_33_44_02.txt", "DS-A1", "OK", "");
                WriteResult(strResults, "LS_00_11_22_33_44_03.txt", "LS-A1", "NG", "No response");
                // Z*999 matches no room, so it goes to the unknown grid.
                WriteResult(strResults, "RM_00_11_22_33_44_04.txt", "Z*999", "OK", "");

                // The passed lists are empty, so the grids come from the CSV files written above.
                using (var form = new ConfirmationForm(new List<List<List<DetailDeviceSettingModel>>>(), new List<List<LobbyDoorSettingModel>>(), new List<List<LobbyDoorSettingModel>>(), strProject))
                {
                    ConfirmationRoomControl room = ConfirmationForm.lstConfirmationRoomControl[0];
                    DataGridViewRow row101 = room.dgvRoomMonitor.Rows[0], row201 = room.dgvRoomMonitor.Rows[1];
                    Assert.Equal(new object[] { "A*101", "A*201" }, new[] { row101.Cells[1].Value, row201.Cells[1].Value });
                    // Monitor OK gives green, the door station's NG red in column 7, and room 201
                    // with no file orange.
                    Assert.Equal(CMConstant.GREEN_EDIT_COLOR, row101.Cells[2].Style.BackColor);
                    Assert.Equal(CMConstant.RED_EDIT_COLOR, row101.Cells[7].Style.BackColor);
                    Assert.Equal(CMConstant.ORANGE_EDIT_COLOR, row201.Cells[2].Style.BackColor);
                    // Index 0 of the door and lobby controls is the common one.
                    Assert.Equal(CMConstant.GREEN_EDIT_COLOR, ConfirmationForm.lstConfirmationDoorControl[1].dgvDoorStation.Rows[0].Cells[1].Style.BackColor);
                    ConfirmationLobbyControl lobby = ConfirmationForm.lstConfirmationLobbyControl[1];
                    Assert.Equal("NG:No response", lobby.dgvLobbyStation.Rows[0].Cells[1].Value);
                    Assert.Equal("Z*999", ConfirmationForm.lstConfirmationUnknownControl[0].dgvUnknown.Rows[0].Cells[0].Value);
                    // Three room devices (101's monitor and door station, 201's monitor), two with
                    // a file, so "2/3": an NG file counts as done as well.
                    Assert.Equal("2/3", room.lblRMProgressValue.Text);
                    // LS-A1 has a file and LS-A2 none: "1/2".
                    Assert.Equal("1/2", lobby.lblLSProgressValue.Text);

                    // Double-clicking a device shows its result file, or says there is none.
                    string strContent = File.ReadAllText(Path.Combine(strResults, "LS_00_11_22_33_44_03.txt"));
                    // Row 0 shows the file's whole text; row 1, LS-A2, has no file.
                    Assert.Equal(new[] { strContent }, Answer("OK", () => Call(lobby, "dgvLobbyStation_CellDoubleClick", new DataGridViewCellEventArgs(1, 0))));
                    Assert.Equal(new[] { NO_RESULT_FILE }, Answer("OK", () => Call(lobby, "dgvLobbyStation_CellDoubleClick", new DataGridViewCellEventArgs(1, 1))));

                    WriteResult(strResults, "RM_00_11_22_33_44_05.txt", "A*201", "OK", "");
                    // Refresh reads the result folder again: 201 turns green and the count becomes
                    // "3/3".
                    Call(form, "btnRefresh_Click");
                    Assert.Equal(CMConstant.GREEN_EDIT_COLOR, ConfirmationForm.lstConfirmationRoomControl[0].dgvRoomMonitor.Rows[1].Cells[2].Style.BackColor);
                    Assert.Equal("3/3", ConfirmationForm.lstConfirmationRoomControl[0].lblRMProgressValue.Text);
                }
            }
            finally
            {
                // Cleared so later tests do not see this building.
                StartApplicationForm._lstBuildingInfo = null;
                // Removes the settings folder in temp and the result folder under the FTP root.
                Directory.Delete(strProjectPath, true);
                Directory.Delete(Path.Combine(CMConstant.ROOT_FOLDER_PATH, strProject), true);
            }
        }

        [Fact]
        public void RefreshAfterASearchZoomsEveryBuildingBack()
        {
            string strProject = "L" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string strProjectPath = Path.Combine(Path.GetTempPath(), strProject);
            string[] arrBuilding = { "A", "B" };
            try
            {
                // Buildings A and B, each with a room and lobby station Lobby_<building>_1.
                StartApplicationForm.strCurProjectPath = strProjectPath;
                foreach (string strFolder in new[] { "Common_Data_of_All_Building", "Data_of_Building_01_A", "Data_of_Building_02_B" })
                {
                    Directory.CreateDirectory(Path.Combine(strProjectPath, strFolder));
                }
                var csv = new CSVPresent();
                // One room, 101, in each of A and B.
                Assert.Equal(0, csv.WriteAllDetailDeviceSettingData(arrBuilding.Select(b => new List<List<DetailDeviceSettingModel>> { new List<DetailDeviceSettingModel> { Room(1, "101", false) } }).ToList()));
                Assert.Equal(0, csv.WriteLobbyDoorSettingData(arrBuilding.Select(b => new List<LobbyDoorSettingModel> { new LobbyDoorSettingModel { StrLobbyDoor = "Lobby_" + b + "_1", StrMacAddress = "" } }).ToList()));
                // Prefix plus number gives Lobby_A_1 and Lobby_B_1, as the lobby names above.
                Assert.Equal(0, csv.WriteEquipmentSettingData(arrBuilding.Select(b => new List<EquipmentSettingModel> { new EquipmentSettingModel("Lobby Station", "Lobby_" + b + "_", "1") }).ToList()));
                Assert.Equal(0, csv.WriteCommonEquipmentSettingData(new List<EquipmentSettingModel>()));
                StartApplicationForm._lstBuildingInfo = arrBuilding.Select((b, i) => new BuildingInfoModel { IntBuildingNo = i + 1, StrBuildingName = b }).ToList();

                using (var form = new ConfirmationForm(new List<List<List<DetailDeviceSettingModel>>>(), new List<List<LobbyDoorSettingModel>>(), new List<List<LobbyDoorSettingModel>>(), strProject))
                {
                    form.Show();
                    // The zoom is set before the search, so refresh has to bring it back to every
                    // building.
                    Field<NumericUpDown>(form, "nudZoomBuilding").Value = 200;
                    Field<ComboBox>(form, "cboIdentity").Text = "Lobby_B_1";
                    Call(form, "btnSearch_Click");
                    // Index 0 is the common control, so index 2 is building B's.
                    Assert.Same(ConfirmationForm.lstConfirmationLobbyControl[2], Field<Panel>(form, "pnlLobby").Controls[0]);
                    Call(form, "btnRefresh_Click");
                    // One distinct width means refresh rescaled every building's control after the
                    // search.
                    Assert.Single(ConfirmationForm.lstConfirmationLobbyControl.Select(c => c.Width).Distinct());
                }
            }
            finally
            {
                StartApplicationForm._lstBuildingInfo = null;
                // Only the settings folder was made here; no result folder was created.
                Directory.Delete(strProjectPath, true);
            }
        }
    }
}
