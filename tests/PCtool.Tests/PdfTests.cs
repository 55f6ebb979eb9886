/*
 * Builds a small two-building project in memory (common devices, per-building devices, two rooms a
 * building), lets the setting guide, the phone book dialog and the PDF presenter write their
 * sheets under Resource, and reads each PDF back as a list of words whose order is asserted. Words
 * rebuilds the drawn text from the content streams and the fonts' ToUnicode maps.
 * CloseMessageBoxes runs a writer while closing the modal boxes it raises and counts them. The
 * tests also set static fields on StartApplicationForm and BuildingInfoConverting, which the
 * sheets read, so each test sets those it relies on before printing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PCtool.Model;
using PCtool.Present;
using PCtool.View;
using PdfSharpCore.Pdf;
using PdfSharpCore.Pdf.IO;
using Xunit;

namespace PCtool.Tests
{
    /// <summary>
    /// The Data Reference PDFs, made from a project of two buildings. The sheets read the
    /// addresses from Config.ini, which ConfigAndFtpTests rewrites for a while.
    /// </summary>
    [Collection("Config.ini")]
    public class PdfTests
    {
        /// <summary>
        /// Every sheet is written to Resource beside the test binaries under its title, so
        /// "DataUsing" gives &lt;base&gt;\Resource\DataUsing.pdf.
        /// </summary>
        private static string Pdf(string strName)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resource", strName + ".pdf");
        }

        /// <summary>
        /// The words a PDF draws: each glyph string shown with Tj, mapped back to text through the
        /// font's ToUnicode ranges (PdfSharpCore draws words one by one).
        /// </summary>
        private static List<string> Words(string strFile)
        {
            // Glyph id (four hex digits) to character, filled from every stream before any word is
            // decoded; a later stream mapping the same glyph id replaces the earlier entry.
            var dicChar = new Dictionary<string, char>();
            var lstHex = new List<string>();
            // Every object carrying a stream is scanned, so the page contents and the fonts'
            // ToUnicode maps are both read in one pass; Import mode opens the file without
            // allowing changes.
            foreach (PdfDictionary dict in PdfReader.Open(strFile, PdfDocumentOpenMode.Import).Internals.GetAllObjects().OfType<PdfDictionary>().Where(d => d.Stream != null))
            {
                // UnfilteredValue gives the stream after its filters are undone, so the hex
                // operators can be matched as ASCII text.
                string strStream = Encoding.ASCII.GetString(dict.Stream.UnfilteredValue);
                // Only one-glyph ranges match, because the backreference needs start and end to be
                // equal: "<0024><0024><0041>" maps glyph 0024 to U+0041.
                foreach (Match m in Regex.Matches(strStream, @"<([0-9A-F]{4})><\1><([0-9A-F]{4})>"))
                    dicChar[m.Groups[1].Value] = (char)Convert.ToInt32(m.Groups[2].Value, 16);
                // Only hex strings shown with Tj are collected; literal strings and TJ arrays are
                // not.
                lstHex.AddRange(Regex.Matches(strStream, @"<([0-9A-F]+)> Tj").Cast<Match>().Select(m => m.Groups[1].Value));
            }
            // Each word's hex is cut into four-digit glyph ids, so a twelve-digit string gives
            // three characters; a glyph with no mapping throws KeyNotFoundException and fails the
            // test.
            return lstHex.Select(h => new string(Enumerable.Range(0, h.Length / 4).Select(i => dicChar[h.Substring(i * 4, 4)]).ToArray())).ToList();
        }

        /// <summary>
        /// Runs the action while closing each message box it shows (no PDF viewer here, so the
        /// code says it cannot open the file); returns how many there were.
        /// </summary>
        private static int CloseMessageBoxes(Action action)
        {
            // Counted inside the Tick lambda, which captures this local.
            int intBoxes = 0;
            // A Forms timer ticks from the message loop of this thread, so it fires while a
            // blocking box runs its own modal loop inside the action, which is what lets it close
            // that box.
            using (var timer = new Timer { Interval = 100 })
            {
                // Every modal form open at a tick is counted and closed at once, so each box
                // counts once however long it stayed up; any modal form counts, not only message
                // boxes.
                timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => { intBoxes++; f.Close(); });
                timer.Start();
                action();
            }
            return intBoxes;
        }

        /// <summary>
        /// The same password goes to both StrPwd and the ONVIF password, so either may appear on a
        /// sheet.
        /// </summary>
        private static EquipmentInfoModel Equip(string strEquip, string strTerminal, string strName, string strCode, string strIP, string strPwd)
        {
            return new EquipmentInfoModel { StrEquipName = strEquip, StrTerminalType = strTerminal, StrName = strName, StrCode = strCode, StrIP = strIP, StrPwd = strPwd, StrONVIFpassword = strPwd };
        }

        private static BuildingInfoModel Building(int intNo, string strName)
        {
            // Two rooms on floor 1: for (1, "A") the names are "A" + "*10" + r giving A*101 and
            // A*102, and the codes 1 + "010" + r giving 10101 and 10102, the values the phone book
            // test expects.
            var rooms = Enumerable.Range(1, 2).Select(r => new RoomInfoModel { StrRoomName = strName + "*10" + r, StrRoomCode = intNo + "010" + r, IntDoor = 1, LstDeviceInfo = new List<DeviceInfoModel>() });
            return new BuildingInfoModel { IntBuildingNo = intNo, StrBuildingName = strName, LstFloorInfo = new List<FloorInfoModel> { new FloorInfoModel { IntFloorNo = 1, LstRoomInfo = rooms.ToList() } } };
        }

        /// <summary>
        /// Two call centres and one lobby station in common; Call_2 has an empty address, which its
        /// sheet prints as "Auto", and the NVR has an empty password.
        /// </summary>
        private static readonly CommonInfoModel COMMON_INFO = new CommonInfoModel
        {
            IntCCCount = 2,
            IntLSCount = 1,
            LstEquipInfo = new List<EquipmentInfoModel>
            {
                Equip("Lobby Station", "Lobby", "_1", "7001", "192.168.1.1", "lsPw1"),
                Equip("Call Center", "Call", "_1", "7101", "192.168.0.40", "ccPw1"),
                Equip("Call Center", "Call", "_2", "7102", "", "ccPw2"),
                Equip("IP Camera", "IPC", "_1", "", "192.168.0.50", "camPw1"),
                Equip("NVR", "NVR", "_1", "", "192.168.0.60", ""),
            },
        };

        /// <summary>
        /// Building A has its own lobby station and a camera with no address (printed "Auto");
        /// building B has no devices.
        /// </summary>
        private static readonly List<BuildingEquipInfoModel> BUILDING_EQUIP_INFO = new List<BuildingEquipInfoModel>
        {
            new BuildingEquipInfoModel { IntBuildingNo = 1, StrBuildingName = "A", LstEquipInfo = new List<EquipmentInfoModel> { Equip("Lobby Station", "Lobby", "_A_1", "7002", "192.168.1.2", "lsPwA"), Equip("IP Camera", "IPC", "_A_1", "", "", "camPwA") } },
            new BuildingEquipInfoModel { IntBuildingNo = 2, StrBuildingName = "B", LstEquipInfo = new List<EquipmentInfoModel>() },
        };

        private static readonly List<BuildingInfoModel> BUILDING_INFO = new List<BuildingInfoModel> { Building(1, "A"), Building(2, "B") };

        [Fact]
        public void SettingReferenceButtonsWriteSheetsOfTheProjectsDevicesAndTheConfigAddresses()
        {
            // Static project name that the guide reads while writing its sheets.
            StartApplicationForm.strCurNameProject = "MPdf";
            using (var guide = new HowToSettingGuide(null, COMMON_INFO, BUILDING_EQUIP_INFO, BUILDING_INFO))
            {
                // Runs a private click handler by reflection with a null sender and returns how
                // many boxes it raised.
                Func<string, int> click = strButton => CloseMessageBoxes(() => typeof(HowToSettingGuide).GetMethod(strButton + "_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(guide, new object[] { null, EventArgs.Empty }));
                // The shipped guides: opening fails without a viewer, with one message.
                Assert.Equal(1, click("btnOverview"));
                Assert.Equal(1, click("btnDeliveryRoom"));
                // The sheets are written; opening each fails with two messages.
                Assert.All(new[] { "btnCallCenter", "btnIPCamera", "btnNVR", "btnOther" }, b => Assert.Equal(2, click(b)));
            }
            // These two guides are shipped files, checked only for being one page each.
            Assert.Equal(1, PdfReader.Open(Pdf("ProgramOverview"), PdfDocumentOpenMode.Import).PageCount);
            Assert.Equal(1, PdfReader.Open(Pdf("DataUsing"), PdfDocumentOpenMode.Import).PageCount);
            // SkipWhile drops the sheet's headings; what follows must be exactly the two call
            // centre rows, name, address, code and password, with Call_2's empty address shown as
            // "Auto".
            Assert.Equal(new[] { "Call_1", "192.168.0.40", "7101", "ccPw1", "Call_2", "Auto", "7102", "ccPw2" },
                Words(Pdf("Call center information")).SkipWhile(s => s != "Call_1"));
            // An address not set anywhere in COMMON_INFO, so it reaches the sheet from the
            // Config.ini the class summary names.
            Assert.Contains("192.168.0.31", Words(Pdf("Call center information")));
            // The common camera comes before building A's, each with the fixed user "monitor";
            // IPC_A_1's empty address again prints as "Auto".
            Assert.Equal(new[] { "IPC_1", "192.168.0.50", "monitor", "camPw1", "IPC_A_1", "Auto", "monitor", "camPwA" },
                Words(Pdf("IP Camera information")).SkipWhile(s => s != "IPC_1"));
            // The NVR sheet lists the NVR itself and also the lobby stations of the buildings.
            var lstNvr = Words(Pdf("Network video record information"));
            Assert.Equal(new[] { "NVR_1", "192.168.0.60" }, lstNvr.SkipWhile(s => s != "NVR_1").Take(2));
            // Building A's lobby station is written with the user "admin" and its own password.
            Assert.Equal(new[] { "Lobby_A_1", "192.168.1.2", "admin", "lsPwA" }, lstNvr.SkipWhile(s => s != "Lobby_A_1").Take(4));
            // Others, without the Control Box: the gateway and the range the config file gives.
            Assert.Equal(new[] { "192.168.0.1", "192.168.0.35", "~", "192.168.0.254/22" }, Words(Pdf("Others information")).Where(s => char.IsDigit(s[0]) || s == "~"));
        }

        [Fact]
        public void LiftSheetListsEachLiftWithTheAddressGivenFromTheLiftStartAddress()
        {
            // Empty building, device and equipment lists: only the lift map filled in below goes
            // on the sheet.
            var liftData = new BuildingLiftSettingDataModel(new List<BuildingSettingModel>(), new List<List<List<DeviceSettingModel>>>(), new List<EquipmentSettingModel>(), new List<List<EquipmentSettingModel>>());
            var building = new BuildingLiftDataModel();
            // Lifts are keyed by their number as a string under the building name A.
            building.MapLift["1"] = new LiftIndividualModelInternal { LiftName = "Lift_A_1" };
            building.MapLift["2"] = new LiftIndividualModelInternal { LiftName = "Lift_A_2" };
            liftData.mapBuildingLiftSettingCurrentProject["A"] = building;

            // Writing succeeds and the one box is the failure to open the file without a viewer.
            Assert.Equal(1, CloseMessageBoxes(() => new PdfCreatorPresent().PrintLiftSettingInfor(liftData, COMMON_INFO, @"Resource\Lift Setting information.pdf")));
            // Addresses count up from the lift start address, so the second lift gets the address
            // one above the first (.150, .151).
            Assert.Equal(new[] { "Lift_A_1", "192.168.3.150", "Lift_A_2", "192.168.3.151" },
                Words(Pdf("Lift Setting information")).SkipWhile(s => s != "Lift_A_1"));
        }

        [Fact]
        public void PhonebookOfALobbyListsTheRoomsAndCallCentresItMayCall()
        {
            // The lobby names run parallel to every bool list below: index 0 is Lobby_1, index 1
            // is Lobby_A_1.
            var lstLobby = new List<string> { "Lobby_1", "Lobby_A_1" };
            Func<string, bool[], RoomBuildingLobbyCallSettingModel> rooms = (b, v) => new RoomBuildingLobbyCallSettingModel { StrBuilding = b, lstStrLobby = lstLobby, lstBooLobby = v.ToList() };
            Func<string, bool[], CallCenterRegisterLobbySettingModel> callCentre = (c, v) => new CallCenterRegisterLobbySettingModel { StrCallCenter = c, lstStrLobby = lstLobby, lstBooLobby = v.ToList() };
            StartApplicationForm._lstBuildingInfo = BUILDING_INFO;
            // Call_1 may be called from both lobbies; Call_2's { true, false } allows only
            // Lobby_1, so it must be missing from Lobby_A_1's phone book.
            StartApplicationForm._lstCallCenterRegisterLobbySettingModel = new List<CallCenterRegisterLobbySettingModel> { callCentre("Call_1", new[] { true, true }), callCentre("Call_2", new[] { true, false }) };
            // Cleared so monitor settings left in this static by another test do not reach the
            // phone book.
            BuildingInfoConverting.lstTerminalJSONMonitorSetting = null;
            // Rooms in B are not allowed for Lobby_A_1, so B*101 must not appear.
            var lstRooms = new List<RoomBuildingLobbyCallSettingModel> { rooms("Room in A", new[] { true, true }), rooms("Room in B", new[] { true, false }) };

            PrintPhonebookOfLobbyA1(lstRooms);
            var lstWords = Words(Pdf("Phonebook for Lobby_A_1"));
            Assert.Equal(new[] { "Call_1", "7101" }, lstWords.SkipWhile(s => s != "Call_1").Take(2));
            // Building A's room names and codes as made by Building.
            Assert.Equal(new[] { "A*101", "10101", "A*102", "10102" }, lstWords.SkipWhile(s => s != "A*101").Take(4));
            Assert.DoesNotContain("Call_2", lstWords);
            Assert.DoesNotContain("B*101", lstWords);
        }

        /// <summary>
        /// Clicks Lobby_A_1 in the phone book dialog, which writes its PDF.
        /// </summary>
        private static void PrintPhonebookOfLobbyA1(List<RoomBuildingLobbyCallSettingModel> lstRooms)
        {
            // No per-building call centre settings and no reception settings, so only the register
            // list and the room list decide who is listed.
            using (var form = new PhonebookPrint(BUILDING_INFO, BUILDING_EQUIP_INFO, COMMON_INFO, new List<List<CallCenterSettingModel>>(), new List<ReceptionCallLobbySettingModel>(), lstRooms))
            {
                form.Show();
                // Single fails the test if the lobby list holds Lobby_A_1 none or several times.
                ListViewItem item = form.listLobby.Items.Cast<ListViewItem>().Single(i => i.Text == "Lobby_A_1");
                item.Selected = true;
                // Both Selected and FocusedItem are set, as a real click on the item would set
                // them.
                form.listLobby.FocusedItem = item;
                // The click handler writes the PDF; the one box is the failure to open it.
                Assert.Equal(1, CloseMessageBoxes(() => typeof(PhonebookPrint).GetMethod("listLobby_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty })));
            }
        }

        /// <summary>
        /// Two call centres with no code found each keep their own (empty) number.
        /// </summary>
        [Fact]
        public void PhonebookListsEveryCallCentreWhenTwoHaveNoNumber()
        {
            var lstLobby = new List<string> { "Lobby_1", "Lobby_A_1" };
            var lstBoo = new List<bool> { true, true };
            StartApplicationForm._lstBuildingInfo = BUILDING_INFO;
            // Three call centres, all allowed for both lobbies; Call_8 and Call_9 have no
            // equipment entry in COMMON_INFO, so no code is found for them.
            StartApplicationForm._lstCallCenterRegisterLobbySettingModel = new[] { "Call_1", "Call_8", "Call_9" }
                .Select(c => new CallCenterRegisterLobbySettingModel { StrCallCenter = c, lstStrLobby = lstLobby, lstBooLobby = lstBoo }).ToList();
            BuildingInfoConverting.lstTerminalJSONMonitorSetting = null;
            var lstRooms = new List<RoomBuildingLobbyCallSettingModel> { new RoomBuildingLobbyCallSettingModel { StrBuilding = "Room in A", lstStrLobby = lstLobby, lstBooLobby = lstBoo } };

            PrintPhonebookOfLobbyA1(lstRooms);
            // Left column Call_1 and Call_8, right column Call_9.
            Assert.Equal(new[] { "Call_1", "7101", "Call_9", "Call_8" }, Words(Pdf("Phonebook for Lobby_A_1")).SkipWhile(s => s != "Call_1").Take(4));
        }
    }
}
