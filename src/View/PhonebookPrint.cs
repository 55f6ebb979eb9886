/*
 * Shows the lobby names taken from the first room-building-lobby setting in a one-column list, and
 * prints a phonebook for the lobby the user clicks. A click finds the buildings enabled for that
 * lobby and gathers their room names. Each room is paired with its room code and, when the lift
 * settings have one, its resident floor number. Call-center entries, SIP phones and reception
 * modes are gathered as well, and all of it goes to PdfCreatorPresent.PrintLobbyPhonebook as three
 * flat string lists. Each list has a fixed number of strings per entry: four per room, two per
 * call-center entry and three per reception entry. Also defined here are the row type for floor
 * numbers and a base column class with its mouse event arguments, used by the list-view extender.
 */
using PCtool.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PCtool.View
{
    public class PhonebookPrint : Form
    {
        /// <summary>
        /// Settings handed in by the owner form and stored as given; the click handler reads some
        /// of them when a phonebook is built.
        /// </summary>
        List<BuildingInfoModel> _lstBuildingInfo;
        List<BuildingEquipInfoModel> _lstBuildingEquipInfo;
        CommonInfoModel _commonInfo;
        List<List<CallCenterSettingModel>> _lstCallCenterSettingModel;
        List<ReceptionCallLobbySettingModel> _lstReceptionCallLobbySettingModel;
        List<RoomBuildingLobbyCallSettingModel> _lstRoomBuildingLobbyCallSettingModel;
        /// <summary>
        /// Lobby names from the first room-building-lobby setting. A name's position here is the
        /// index used into every setting's lstBooLobby, so GetAllBuildingOfLobby depends on this
        /// list. It stays null when there is no setting or that setting has no lobby list.
        /// </summary>
        List<string> lobbyList;

        public System.Windows.Forms.ListView listLobby;
        private System.Windows.Forms.ColumnHeader Lobby;
        private System.ComponentModel.IContainer components = null;

        public PhonebookPrint(List<BuildingInfoModel> lstBuildingInfo,
                            List<BuildingEquipInfoModel> lstBuildingEquipInfo,
                            CommonInfoModel commonInfo,
                            List<List<CallCenterSettingModel>> lstCallCenterSettingModel,
                            List<ReceptionCallLobbySettingModel> lstReceptionCallLobbySettingModel,
                            List<RoomBuildingLobbyCallSettingModel> lstRoomBuildingLobbyCallSettingModel)
        {
            // Must run first, because it creates listLobby, which every following statement uses.
            InitializeComponent();
            _lstBuildingInfo = lstBuildingInfo;
            _lstBuildingEquipInfo = lstBuildingEquipInfo;
            _commonInfo = commonInfo;
            _lstCallCenterSettingModel = lstCallCenterSettingModel;
            _lstReceptionCallLobbySettingModel = lstReceptionCallLobbySettingModel;
            _lstRoomBuildingLobbyCallSettingModel = lstRoomBuildingLobbyCallSettingModel;

            listLobby.Sorting = SortOrder.None;
            listLobby.GridLines = true;

            //Add custom extenders for control click mouse button
            ImageList imgList = new ImageList();
            // In Details view the small image height sets the row height, so this 1-pixel-wide
            // image makes each row about 30 pixels tall.
            imgList.ImageSize = new System.Drawing.Size(1, 30);
            listLobby.SmallImageList = imgList;
            ListViewExtender extender = new ListViewExtender(listLobby);
            // Attaches a button column to column 0, which is the only column InitializeComponent
            // creates.
            ListViewButtonColumn buttonAction = new ListViewButtonColumn(0);
            extender.AddColumn(buttonAction);
            //End add custom extenders

            //Get lobby name from building setting
            if (_lstRoomBuildingLobbyCallSettingModel.Count > 0 && _lstRoomBuildingLobbyCallSettingModel[0].lstStrLobby != null)
            {
                // The first setting's lobby list is taken for all settings, and list items are
                // added in the same order, so item positions match lstBooLobby positions.
                lobbyList = _lstRoomBuildingLobbyCallSettingModel[0].lstStrLobby;
                foreach (string lobbyName in lobbyList)
                {
                    // The item text is the lobby name itself; the click handler reads it back from
                    // FocusedItem.Text.
                    listLobby.Items.Add(lobbyName);
                }

                if (listLobby.Columns.Count > 0)
                {
                    // The column takes half the control's width, for example 359 / 2 = 179 with
                    // integer division.
                    listLobby.Columns[0].Width = listLobby.Width / 2;
                }
            }
        }

        /// <summary>
        /// Keeps the column at half the list width after each resize; column 0 always exists
        /// because InitializeComponent adds it.
        /// </summary>
        private void PhonebookPrint_SizeChanged(object sender, System.EventArgs e)
        {
            listLobby.Columns[0].Width = listLobby.Width / 2;
        }

        private void PhonebookPrint_Load(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Get and return all room name from building setting
        /// </summary>
        private List<string> GetAllRoomName(BuildingInfoModel buildingInfo)
        {
            // Walks every floor in order and every room on that floor, so the names come out floor
            // by floor; duplicate names are kept.
            List<string> lstRoomName = new List<string>();
            foreach (FloorInfoModel floorInfo in buildingInfo.LstFloorInfo)
            {
                foreach (RoomInfoModel roomInfo in floorInfo.LstRoomInfo)
                {
                    lstRoomName.Add(roomInfo.StrRoomName);
                }
            }
            return lstRoomName;
        }

        /// <summary>
        /// Extract building name from "Room in ..." text
        /// </summary>
        private string GetBuildingName(string roomInBuilding)
        {
            // Drops the first eight characters, the length of "Room in ", without checking what
            // they are; "Room in Tower" gives "Tower". Input shorter than eight characters makes
            // Substring throw.
            string buildingName = roomInBuilding.Substring("Room in ".Length);
            return buildingName;
        }

        /// <summary>
        /// Return building list of lobby
        /// </summary>
        private List<string> GetAllBuildingOfLobby(string lobby)
        {
            List<string> lstBuilding = new List<string>();
            // The lobby's position in lobbyList picks the flag that is read from each setting's
            // lstBooLobby.
            int indexLobby = lobbyList.IndexOf(lobby);
            foreach (RoomBuildingLobbyCallSettingModel roomBuildingLobbyCallSettingModel in _lstRoomBuildingLobbyCallSettingModel)
            {
                if (roomBuildingLobbyCallSettingModel.lstBooLobby[indexLobby])
                {
                    // One name is added per setting whose flag is set, in setting order, so a
                    // building named in two settings appears twice.
                    lstBuilding.Add(GetBuildingName(roomBuildingLobbyCallSettingModel.StrBuilding));
                }
            }
            return lstBuilding;
        }

        /// <summary>
        /// from lobby, find Room name list by using StrBuildingName to find index room list
        /// </summary>
        private void FindRoomNameList(string lobby, ref List<string> lstRoomName)
        {
            // The ref argument is replaced with a new list, so whatever the caller passed in is
            // discarded.
            lstRoomName = new List<string>();
            List<string> lstBuilding = GetAllBuildingOfLobby(lobby);
            foreach (string strBuilding in lstBuilding)
            {
                foreach (BuildingInfoModel buildingInfo in _lstBuildingInfo)
                {
                    // A building matches by exact name; the name "Building" also matches any
                    // building whose name is null or empty.
                    if (strBuilding.Equals(buildingInfo.StrBuildingName)
                        || (strBuilding.Equals("Building") && string.IsNullOrEmpty(buildingInfo.StrBuildingName)))
                    {
                        // If several buildings match one name, the rooms of all of them are added.
                        lstRoomName.AddRange(GetAllRoomName(buildingInfo));
                    }
                }
            }
        }

        private List<ModelJSON.JSONPhoneBookItem> listRoomMonitor(List<string> lstRoomName)
        {
            // Only the VideoTalkContact list of this model is used and returned; the model object
            // itself is not kept.
            ModelJSON.JSONPhoneBookModel modelPhoneBook = new ModelJSON.JSONPhoneBookModel();
            modelPhoneBook.VideoTalkContact = new List<ModelJSON.JSONPhoneBookItem>();
            ModelJSON.JSONPhoneBookItem roomMonitor;
            foreach (string roomNo in lstRoomName)
            {
                roomMonitor = new ModelJSON.JSONPhoneBookItem();
                // The nickname is always empty, so the first of the four phonebook strings for
                // each room is blank.
                roomMonitor.NickName = string.Empty;
                roomMonitor.RoomNo = roomNo;
                modelPhoneBook.VideoTalkContact.Add(roomMonitor);
            }

            return modelPhoneBook.VideoTalkContact;
        }

        private List<ExtensionNoModelPhoneBook> listExtensionNo(string strLobby,
                                                                List<BuildingInfoModel> lstBuildingInfo)
        {
            // Uses the same building list and the same name rule as FindRoomNameList, but matches
            // against the static StartApplicationForm._lstBuildingInfo. It yields one
            // RoomNo/ExtensionNo pair per room, taking the extension from StrRoomCode.
            List<string> lstBuilding = GetAllBuildingOfLobby(strLobby);
            List<ExtensionNoModelPhoneBook> lstExtensionNoModel = new List<ExtensionNoModelPhoneBook>();
            ExtensionNoModelPhoneBook extensionNoModel;
            foreach (string strBuilding in lstBuilding)
            {
                foreach (BuildingInfoModel buildingInfo in StartApplicationForm._lstBuildingInfo)
                {
                    if (strBuilding.Equals(buildingInfo.StrBuildingName)
                        || (strBuilding.Equals("Building") && string.IsNullOrEmpty(buildingInfo.StrBuildingName)))
                    {
                        foreach (FloorInfoModel floorInfo in buildingInfo.LstFloorInfo)
                        {
                            foreach (RoomInfoModel roomInfo in floorInfo.LstRoomInfo)
                            {
                                extensionNoModel = new ExtensionNoModelPhoneBook();
                                extensionNoModel.RoomNo = roomInfo.StrRoomName;
                                extensionNoModel.ExtensionNo = roomInfo.StrRoomCode;
                                lstExtensionNoModel.Add(extensionNoModel);
                            }
                        }                        
                    }
                }
            }

            return lstExtensionNoModel;
        }

        private List<ResidentFloorNumber> listResidentFloorNumber(List<string> lstRoomName)
        {
            List<ResidentFloorNumber> lstResidentFloorNumber = new List<ResidentFloorNumber>();
            // Any exception in this block, for example when the form two owners up is not a
            // StartApplicationForm, ends the search, and the entries found so far are returned.
            try
            {
                // The lift settings are reached through the owner of this form's owner.
                StartApplicationForm frmStartApplicationForm = this.Owner.Owner as StartApplicationForm;
                BuildingLiftSettingDataModel liftSettingDataModel = frmStartApplicationForm.FrmLiftSettingForm.liftSettingDataModel;
                Dictionary<string, LiftSettingRoomPropertiesModel> mapRoomPropertiesCommon;
                string strBuilding;
                foreach (string strRoomName in lstRoomName)
                {
                    foreach (KeyValuePair<string, BuildingLiftDataModel> itemBuildingLiftSetting in liftSettingDataModel.mapBuildingLiftSettingCurrentProject)
                    {
                        // Buildings with no floors are skipped, and so are their room properties.
                        if (itemBuildingLiftSetting.Value.NumberOfFloor <= 0)
                        {
                            continue;
                        }
        
                        mapRoomPropertiesCommon = itemBuildingLiftSetting.Value.MapRoomProperties;
                        foreach (KeyValuePair<string, LiftSettingRoomPropertiesModel> itemRoomPropertiesCommon in mapRoomPropertiesCommon)
                        {
                            // Rooms under the key "Common" are compared by bare name, and other
                            // rooms by "key*name"; key "B1" and name "101" give "B1*101".
                            strBuilding = itemBuildingLiftSetting.Key == "Common" ? string.Empty : itemBuildingLiftSetting.Key + "*";
                            if (strRoomName.Equals(strBuilding + itemRoomPropertiesCommon.Value.Name))
                            {
                                ResidentFloorNumber residentFloorNumber = new ResidentFloorNumber();
                                residentFloorNumber.RoomNo = strRoomName;
                                // The floor number is padded to at least two digits, so 3 becomes
                                // "03".
                                residentFloorNumber.ResidentFloorNo = itemRoomPropertiesCommon.Value.ResidentFloorNumber.ToString("D2");
                                lstResidentFloorNumber.Add(residentFloorNumber);
                            }
                        }
                    }
                }
                
            }
            catch
            {
            }
            return lstResidentFloorNumber;
        }

        /// <summary>
        /// Return list order by: NickName, RoomNo, ExtensionNo, ResidentFloorNumber
        /// </summary>
        private List<string> listPhoneBook(List<ModelJSON.JSONPhoneBookItem> lstRoomMonitor,
                                        List<ExtensionNoModelPhoneBook> lstExtensionNo,
                                        List<ResidentFloorNumber> lstResidentFloorNumber)
        {
            // Builds one row for each pair of room monitor and extension entry with equal RoomNo.
            // A row is four strings: nickname, room, extension and floor, or an empty string when
            // no floor is known. For example, room "101" with code "1001" on floor "03" gives "",
            // "101", "1001", "03". A room listed twice in either input produces more than one row.
            List<string> lstPhoneBook = new List<string>();
            ResidentFloorNumber residentFloorNumber;
            foreach (ModelJSON.JSONPhoneBookItem strRoomNo in lstRoomMonitor)
            {
                foreach (ExtensionNoModelPhoneBook aExtensionNo in lstExtensionNo)
                {
                    if (strRoomNo.RoomNo == aExtensionNo.RoomNo)
                    {
                        lstPhoneBook.Add(strRoomNo.NickName);
                        lstPhoneBook.Add(strRoomNo.RoomNo);
                        lstPhoneBook.Add(aExtensionNo.ExtensionNo);
                        // Only the first floor entry with this room name is used.
                        residentFloorNumber = lstResidentFloorNumber.Where(x => strRoomNo.RoomNo.Equals(x.RoomNo)).FirstOrDefault();
                        if (residentFloorNumber != null)
                        {
                            lstPhoneBook.Add(residentFloorNumber.ResidentFloorNo);
                        }
                        else
                        {
                            lstPhoneBook.Add(string.Empty);
                        }
                    }
                }
            }
            return lstPhoneBook;
        }
        
        private List<string> listCallCenter(string strLobby,
                                            CommonInfoModel commonInfo,
                                            List<BuildingEquipInfoModel> lstBuildingEquipInfo,
                                            List<CallCenterRegisterLobbySettingModel> lstCallCenterRegisterLobbySettingModel,
                                            List<TerminalJSONMonitorSetting> lstTerminalMonitorSeting)
        {
            List<string> lstCallCenter = new List<string>();
            // Stays -1 unless the lobby is found in the first register setting's lobby list; in
            // that case an empty list is returned straight away.
            int indexLobby = -1;
            string strEquipType;
            string strExtensionNo = string.Empty;
            List<ModelJSON.JSONMiddleItemCallCenterInfoModel> lstMiddleItemCallCenterInfo = new List<ModelJSON.JSONMiddleItemCallCenterInfoModel>();
            if (lstCallCenterRegisterLobbySettingModel.Count > 0)
            {
                for (int i = 0; i < lstCallCenterRegisterLobbySettingModel[0].lstStrLobby.Count; i++)
                {
                    if (strLobby.Equals(lstCallCenterRegisterLobbySettingModel[0].lstStrLobby[i]))
                    {
                        indexLobby = i;
                        break;
                    }
                }
            }
            if (indexLobby == -1)
            {
                return lstCallCenter;
            }
            
            for (int i = 0; i < lstCallCenterRegisterLobbySettingModel.Count; i++)
            {
                strEquipType = lstCallCenterRegisterLobbySettingModel[i].StrCallCenter;
                strExtensionNo = string.Empty;
                // A setting whose flag list is too short to hold this lobby's index is skipped.
                if (lstCallCenterRegisterLobbySettingModel[i].lstBooLobby.Count > indexLobby)
                {
                    if (lstCallCenterRegisterLobbySettingModel[i].lstBooLobby[indexLobby])
                    {
                        // The equipment name is matched against terminal type joined to name, so
                        // type "X" with name "Y" matches "XY". The common equipment is searched
                        // first.
                        for (int k = 0; k < commonInfo.LstEquipInfo.Count; k++)
                        {
                            if (strEquipType.Equals(commonInfo.LstEquipInfo[k].StrTerminalType + commonInfo.LstEquipInfo[k].StrName))
                            {
                                strExtensionNo = commonInfo.LstEquipInfo[k].StrCode;
                                break;
                            }
                        }

                        // The building equipment is searched only when the common equipment gave
                        // no code. Each break ends only the inner loop, so a match in a later
                        // building overwrites an earlier one.
                        if (strExtensionNo == string.Empty)
                        {
                            for (int j = 0; j < lstBuildingEquipInfo.Count; j++)
                            {
                                for (int k = 0; k < lstBuildingEquipInfo[j].LstEquipInfo.Count; k++)
                                {
                                    if (strEquipType.Equals(lstBuildingEquipInfo[j].LstEquipInfo[k].StrTerminalType + lstBuildingEquipInfo[j].LstEquipInfo[k].StrName))
                                    {
                                        strExtensionNo = lstBuildingEquipInfo[j].LstEquipInfo[k].StrCode;
                                        break;
                                    }
                                }
                            }
                        }
                        // An entry is added even when no code was found; its extension is then
                        // empty.
                        ModelJSON.JSONMiddleItemCallCenterInfoModel jsonMiddleModel = new ModelJSON.JSONMiddleItemCallCenterInfoModel();
                        jsonMiddleModel.ExtensionNo = strExtensionNo;
                        jsonMiddleModel.NickName = strEquipType;
                        lstMiddleItemCallCenterInfo.Add(jsonMiddleModel);
                    }
                }
            }

            // Flattens each entry into two strings: name, then extension.
            foreach (ModelJSON.JSONMiddleItemCallCenterInfoModel aJsonMiddleModel in lstMiddleItemCallCenterInfo)
            {
                lstCallCenter.Add(aJsonMiddleModel.NickName);
                lstCallCenter.Add(aJsonMiddleModel.ExtensionNo);
            }

            // SIP phones from every monitor setting are appended as name and number pairs,
            // whatever lobby was chosen.
            if (lstTerminalMonitorSeting != null)
            {
                foreach (TerminalJSONMonitorSetting terminalMonitorSetting in lstTerminalMonitorSeting)
                {
                    if (terminalMonitorSetting.lstSIPPhone != null)
                    {
                        foreach (SIPPhone sipPhone in terminalMonitorSetting.lstSIPPhone)
                        {
                            lstCallCenter.Add(sipPhone.strSIPPhoneName);
                            lstCallCenter.Add(sipPhone.strSIPPhoneNo);
                        }
                    }
                }
            }

            // Distinct keeps the first occurrence of each name/number pair, in original order.
            lstCallCenter = lstCallCenter.Select((s, i) => new { s, i }).GroupBy(x => x.i / 2).Select(g => Tuple.Create(g.First().s, g.Last().s)).Distinct().SelectMany(t => new[] { t.Item1, t.Item2 }).ToList();

            // Entries are grouped in pairs by position and repeated pairs are dropped;
            // "A","1","B","2","A","1" becomes "A","1","B","2".
            return lstCallCenter;
        }

        private List<string> listReception(List<TerminalJSONMonitorSetting> lstTerminalMonitorSeting)
        {
            // Gives three strings per reception entry, taken from every monitor setting: lobby
            // name, reception mode and extension. The lobby that was clicked plays no part in
            // this.
            List<string> lstReception = new List<string>();
            if (lstTerminalMonitorSeting != null)
            {
                foreach (TerminalJSONMonitorSetting terminalMonitorSetting in lstTerminalMonitorSeting)
                {
                    if (terminalMonitorSetting.lstLobbyNameReceptionMode != null)
                    {
                        foreach (LobbyNameReceptionMode lobbyNameReceptionMode in terminalMonitorSetting.lstLobbyNameReceptionMode)
                        {
                            lstReception.Add(lobbyNameReceptionMode.LobbyName);
                            lstReception.Add(lobbyNameReceptionMode.ReceptionMode);
                            lstReception.Add(lobbyNameReceptionMode.ExtensionNo);
                        }
                    }
                }
            }
            return lstReception;
        }

        private void listLobby_Click(object sender, System.EventArgs e)
        {
            List<string> lstPhoneBook = new List<string>();
            List<string> lstCallCenter = new List<string>();
            List<string> lstReception = new List<string>();
            List<string> lstRoomName = new List<string>();
            string strLobby = string.Empty;
            int index = -1;
            try
            {
                // SelectedItems[0] throws when nothing is selected; the exception is swallowed,
                // index stays -1 and nothing is printed.
                index = listLobby.SelectedItems[0].Index;
            }
            catch
            {
            }

            if (index != -1)
            {
                // The lobby name is the text of the focused item, which with single selection is
                // the clicked row.
                strLobby = listLobby.FocusedItem.Text;
                FindRoomNameList(strLobby, ref lstRoomName);
                // The room names found here feed both the room monitor list and the floor lookup;
                // the extension list is rebuilt from the lobby name.
                lstPhoneBook = listPhoneBook(listRoomMonitor(lstRoomName), listExtensionNo(strLobby, _lstBuildingInfo), listResidentFloorNumber(lstRoomName));
                lstCallCenter = listCallCenter(strLobby, _commonInfo, _lstBuildingEquipInfo, StartApplicationForm._lstCallCenterRegisterLobbySettingModel, PCtool.Present.BuildingInfoConverting.lstTerminalJSONMonitorSetting);
                lstReception = listReception(PCtool.Present.BuildingInfoConverting.lstTerminalJSONMonitorSetting);
                PCtool.Present.PdfCreatorPresent printLobby = new PCtool.Present.PdfCreatorPresent();
                // The lobby name is passed in both of the last two arguments.
                int nOutputResult = printLobby.PrintLobbyPhonebook(lstPhoneBook, lstCallCenter, lstReception, strLobby, strLobby);
                // Any nonzero result is reported through CMFunction.HandleResult with code 2073.
                if (nOutputResult != 0)
                {
                    PCtool.Common.CMFunction.HandleResult(2073, string.Empty);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container only on an explicit dispose and only when
            // it exists; the base class then releases the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a docked, single-select, full-row list in Details view that is
        /// activated by one click. It wires the Click and SizeChanged handlers above, and its
        /// column starts 175 wide until the constructor resizes it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhonebookPrint));
            this.listLobby = new System.Windows.Forms.ListView();
            this.Lobby = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // listLobby
            // 
            this.listLobby.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listLobby.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
            this.listLobby.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Lobby});
            this.listLobby.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listLobby.FullRowSelect = true;
            this.listLobby.GridLines = true;
            this.listLobby.Location = new System.Drawing.Point(0, 0);
            this.listLobby.MultiSelect = false;
            this.listLobby.Name = "listLobby";
            this.listLobby.Size = new System.Drawing.Size(359, 358);
            this.listLobby.TabIndex = 1;
            this.listLobby.UseCompatibleStateImageBehavior = false;
            this.listLobby.View = System.Windows.Forms.View.Details;
            this.listLobby.Click += new System.EventHandler(this.listLobby_Click);
            // 
            // Lobby
            // 
            this.Lobby.Text = "Lobby list";
            this.Lobby.Width = 175;
            // 
            // PhonebookPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(359, 358);
            this.Controls.Add(this.listLobby);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PhonebookPrint";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Phonebook";
            this.SizeChanged += new System.EventHandler(this.PhonebookPrint_SizeChanged);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// One room name with its two-digit resident floor string; listPhoneBook matches these to rooms
    /// by RoomNo.
    /// </summary>
    public class ResidentFloorNumber
    {
        string _strRoomNo;
        string _strResidentFloorNo;

        public string RoomNo
        {
            get { return _strRoomNo; }
            set { _strRoomNo = value; }
        }

        public string ResidentFloorNo
        {
            get { return _strResidentFloorNo; }
            set { _strResidentFloorNo = value; }
        }
    }

    //Custom extenders for control click mouse buttons
    /// <summary>
    /// Base-class for columns that can be added to the ListViewExtender.
    /// </summary>
    public abstract class ListViewColumn
    {
        // This constructor is protected to prevent instances of this class
        // from being made. Instead use the subclasses of this class.
        protected ListViewColumn(int columnIndex)
        {
            // Negative column indexes are rejected before the column is created.
            if (columnIndex < 0)
                throw new ArgumentException(null, "columnIndex");

            this.ColumnIndex = columnIndex;
        }

        /// <summary>
        /// Gets the binding that attaches this control to a ListView.
        /// </summary>
        public virtual ListViewExtender Extender
        {
            // Only subclasses or code in the same assembly can set this. While it is null, Font
            // and ListView return null and Invalidate does nothing.
            get;
            protected internal set;
        }

        /// <summary>
        /// Gets the index of the column in a System.Windows.Forms.ListView.
        /// </summary>
        public int ColumnIndex
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the font of the column.
        /// </summary>
        public virtual Font Font
        {
            get { return (Extender == null) ? null : Extender.Font; }
        }

        /// <summary>
        /// Gets the control binded to.
        /// </summary>
        public ListView ListView
        {
            get { return (Extender == null) ? null : Extender.ListView; }
        }

        /// <summary>
        /// Occurs when the control is clicked.
        /// </summary>
        public event EventHandler<ListViewColumnMouseEventArgs> Click;

        /// <summary>
        /// Is fired when the item is clicked.
        /// </summary>
        public virtual void MouseClick(MouseEventArgs e, ListViewItem item, ListViewItem.ListViewSubItem subItem)
        {
            // Raise the Click event
            if (Click != null)
            {
                // Handlers receive the original mouse data together with the clicked item and
                // sub-item; with no handlers the click is ignored.
                Click(this, new ListViewColumnMouseEventArgs(e, item, subItem));
            }
        }

        /// <summary>
        /// Invalidate the subitem.
        /// </summary>
        public virtual void Invalidate(ListViewItem item, ListViewItem.ListViewSubItem subItem)
        {
            // Invalidate the subitem's bounds
            if (Extender != null)
            {
                // Repaints only the sub-item's own bounds rather than the whole list.
                Extender.ListView.Invalidate(subItem.Bounds);
            }
        }

        /// <summary>
        /// Implement to draw the cell.
        /// </summary>
        public abstract void Draw(DrawListViewSubItemEventArgs e);
    }

    /// <summary>
    /// Copies button, clicks, X, Y and delta from the original mouse event and adds the item and
    /// sub-item that were hit.
    /// </summary>
    public class ListViewColumnMouseEventArgs : MouseEventArgs
    {
        public ListViewColumnMouseEventArgs(MouseEventArgs e, 
                                                ListViewItem item,
                                                ListViewItem.ListViewSubItem subItem)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            Item = item;
            SubItem = subItem;
        }

        /// <summary>
        /// The row that was clicked, set only by the constructor.
        /// </summary>
        public ListViewItem Item
        {
            get;
            private set;
        }

        public ListViewItem.ListViewSubItem SubItem
        {
            get;
            private set;
        }
    }
}
