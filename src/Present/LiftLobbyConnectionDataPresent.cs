/*
 * Shows and edits which lifts serve each lobby of each building, as a vertical stack of grid
 * controls on a settings form. Each grid row is a lobby name followed by ten lift cells.
 * SyncToTemporaryMemory fills a private working copy from the form's model, DrawUI draws that copy
 * into the form's pre-built controls, StoreToTempMemory reads the grids back into it, and
 * SyncToPersistentMemory writes it to the model. The zoom, resize and scroll handlers always store
 * the grids before redrawing, because drawing rebuilds every row from the working copy. A cell
 * maps to a lift through a "LiftNN" index plus lift ID: cell 1 is Lift00 and cell 10 is Lift09.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PCtool.Common;
using PCtool.Model;
using PCtool.View;

namespace PCtool.Present
{
   
    /// <summary>
    /// Holds only the working copy and the current zoom; the controls, labels, panels and scroll
    /// bars it arranges all belong to the LiftSettingForm passed to the constructor.
    /// </summary>
    public class LiftLobbyConnectionDataPresent
    {

        

        /// <summary>
        /// Upper bound on how many entries of the form's control array UpdateDrawingParams
        /// examines; that loop also stops earlier at the first null entry.
        /// </summary>
        public const int NUM_CONTROL_TO_DRAW = 101;


        /// <summary>
        /// The row, column and table counts are recomputed by UpdateDrawingParams at the end of
        /// every DrawUI, so they describe the latest layout.
        /// </summary>
        private int numberOfRowPerScreen; public int NumberOfRowPerScreen { get { return this.numberOfRowPerScreen; } internal set { this.numberOfRowPerScreen = value; } }
        private int numberOfColumnPerScreen; public int NumberOfColumnPerScreen { get { return this.numberOfColumnPerScreen; } internal set { this.numberOfColumnPerScreen = value; } }
        private int numberOfTablePerScreen; public int NumberOfTablePerScreen { get { return this.numberOfTablePerScreen; } internal set { this.numberOfTablePerScreen = value; } }
        private int numberOfVisibleTablePerScreen; public int NumberOfVisibleTablePerScreen { get { return this.numberOfVisibleTablePerScreen; } internal set { this.numberOfVisibleTablePerScreen = value; } }
        
        
        /// <summary>
        /// Vertical gap between a building's name label and its grid; the label's Y is the grid's Y
        /// plus 9, minus this value and the scaled label height.
        /// </summary>
        private const int componentHeightIndent = 20 ;


        /// <summary>
        /// Name label size at 100 percent; DrawUI scales both sides by percent / 100, so 80 percent
        /// gives 80 by 18 after integer truncation.
        /// </summary>
        private Size lableSizeBase = new Size(100, 23);
        /// <summary>
        /// Grid control width at 100 percent; at 80 percent DrawUI sets 1016 * 80 / 100 = 812,
        /// since integer division drops the .8.
        /// </summary>
        private const int liftSettingLiftLobbyControlWidthBase = 1016;
        /// <summary>
        /// Its value of 50 is also the lower bound of the fourth font-scaling band in both DrawUI
        /// overloads.
        /// </summary>
        private const int liftSettingLiftLobbyControlHeightBase = 50;
        private const int bottomIndent = 5 ;
        private const int firstIndentX = 15 ;
        private const int betweenIndentXBase = 30 ;
        /// <summary>
        /// UpdateDrawingParams divides a control's height by this value to get a row count.
        /// </summary>
        private const int rowDataHeight = 23 ;
        /// <summary>
        /// Its value of 100 is also the divisor in every percent-based size, the upper limit of the
        /// font bands, and the zoom that SyncToTemporaryMemory resets to.
        /// </summary>
        private const int columnDataWidth = 100 ;
        private int buildingNameLocateX = 77 ;
        /// <summary>
        /// Vertical gap added below each building's control before the next building starts.
        /// </summary>
        private int controlSpaceHeight = 82 ;
        /// <summary>
        /// Height of one lobby line at 100 percent; each control is sized as (lobbies + 1) times
        /// the scaled value.
        /// </summary>
        private const int textHeightBase = 20 ;
        /// <summary>
        /// A single space marks an empty lift cell and is always the first dropdown choice;
        /// StoreToTempMemory skips cells holding it, as it does the "-- -- -- -- --" group
        /// separator.
        /// </summary>
        private String notSetItem = " " ;

        
        private LiftSettingForm liftSettingForm;

        /// <summary>
        /// Added, together with a fixed 70, to the height of the lobby lines for each control.
        /// </summary>
        private int bottomPadding = 20;
        /// <summary>
        /// Zoom that resize and scroll redraws reuse; Zoom sets it and SyncToTemporaryMemory resets
        /// it to 100.
        /// </summary>
        private int currentPercent = 100;
        /// <summary>
        /// Working copy keyed by building name, with "Common" as the shared key. Its enumeration
        /// order decides which control index DrawUI gives each building. Edits stay here until
        /// SyncToPersistentMemory.
        /// </summary>
        private Dictionary<string, BuildingLiftDataModel> mapBuildingLiftSettingCurrentProject = new Dictionary<string, BuildingLiftDataModel>();

        public LiftLobbyConnectionDataPresent(LiftSettingForm liftSettingForm)
        {
            this.liftSettingForm = liftSettingForm;
            // Every control in the form's array gets the same cell-enter handler, so entering a
            // cell in one building's grid clears selections in the other grids.
            foreach (LiftLobbyConnectionControl control in liftSettingForm.arrayLiftLobbyConnectionControl)
                control.GridView_CellEnter += new DataGridViewCellEventHandler(dgvLiftSettingLiftLobby_CellEnter);
        }
        /// <summary>
        /// Empties the rows of every control in the form's array, hidden ones included, and leaves
        /// the working copy unchanged.
        /// </summary>
        public void CleanGridViewData()
        {
            foreach (LiftLobbyConnectionControl control in liftSettingForm.arrayLiftLobbyConnectionControl)
                control.dgvLiftSettingLiftLobby.Rows.Clear();
        }
        private void dgvLiftSettingLiftLobby_CellEnter(Object sender, DataGridViewCellEventArgs e)
        {
            DrawFocusedBuilding();
        }
        /// <summary>
        /// Pairs control indexes 0 to Count - 1 with the working copy's entries by position. It
        /// clears the selection of each control whose BuildingName differs from the static
        /// LiftLobbyConnectionControl.LastBuildingName, so only grids named after that building
        /// keep a highlighted cell.
        /// </summary>
        private void DrawFocusedBuilding()
        {
            int i = 0;
            LiftLobbyConnectionControl control;
            foreach (KeyValuePair<String, BuildingLiftDataModel> pair in mapBuildingLiftSettingCurrentProject)
            {
                control = liftSettingForm.arrayLiftLobbyConnectionControl[i++];
                if (control.BuildingName != LiftLobbyConnectionControl.LastBuildingName)
                {
                    control.dgvLiftSettingLiftLobby.ClearSelection();
                }
            }
        }
        public void SyncToTemporaryMemory()
        {
            int NumOfBuildingNeedToRemove = mapBuildingLiftSettingCurrentProject.Count - liftSettingForm.liftSettingDataModel.mapBuildingLiftSettingCurrentProject.Count;
            // When the model now holds fewer buildings than the working copy, the controls and
            // name labels at the surplus indexes are hidden. For example, 5 shown and 3 in the
            // model hides indexes 3 and 4.
            if (NumOfBuildingNeedToRemove > 0)
            {
                for (int i = liftSettingForm.liftSettingDataModel.mapBuildingLiftSettingCurrentProject.Count; i < mapBuildingLiftSettingCurrentProject.Count; i++)
                {
                    liftSettingForm.arrayLiftLobbyConnectionControl[i].Hide();
                    liftSettingForm.arrayBuildingNameLobbyLift[i].Hide();
                }

            }
            // Clearing first drops buildings that are gone from the model, so they don't stay
            // beside the new clones.
            mapBuildingLiftSettingCurrentProject.Clear();
            foreach (KeyValuePair<String, BuildingLiftDataModel> pair in liftSettingForm.liftSettingDataModel.mapBuildingLiftSettingCurrentProject)
            {
                mapBuildingLiftSettingCurrentProject[pair.Key] = pair.Value.Clone();
            }
            // columnDataWidth is 100, so this resets the zoom to 100 percent for the next resize
            // or scroll redraw.
            currentPercent = columnDataWidth;
        }

        /// <summary>
        /// Harvests the grids into the working copy first so that edits not yet stored are
        /// included, then assigns a clone of each working building into the model. Model buildings
        /// absent from the working copy are left as they are, and true is returned in every path.
        /// </summary>
        public Boolean SyncToPersistentMemory()
        {
            StoreToTempMemory();
            foreach (KeyValuePair<String, BuildingLiftDataModel> pair in mapBuildingLiftSettingCurrentProject)
            {
                liftSettingForm.liftSettingDataModel.mapBuildingLiftSettingCurrentProject[pair.Key] = pair.Value.Clone();
            }

            return true;
        }
        /// <summary>
        /// Rebuilds every lobby's lift list in the working copy from the grid cells. Control i is
        /// matched to the building named by its BuildingName, so DrawUI must first have given the
        /// first Count controls current keys; otherwise the dictionary indexer throws
        /// KeyNotFoundException.
        /// </summary>
        Boolean StoreToTempMemory()
        {
            for (int i = 0; i < mapBuildingLiftSettingCurrentProject.Count; i++)
            {
                LiftLobbyConnectionControl control = liftSettingForm.arrayLiftLobbyConnectionControl[i];
                
                BuildingLiftDataModel oneBuildingLiftData = mapBuildingLiftSettingCurrentProject[control.BuildingName];
                
                int NumLobby = oneBuildingLiftData.MapLiftOfLobbyOfBuilding.Count;
                DataGridView grid = control.dgvLiftSettingLiftLobby;
                foreach (DataGridViewRow row in grid.Rows)
                {
                    String lobbyName = row.Cells[0].Value.ToString();

                    // Lobby IDs follow row position, so row 0 is lobby 1; an ID missing from the
                    // map gets a fresh LobbyOfBuildingProp before its list is rebuilt.
                    int lobbyID = row.Index + 1;
                    if(oneBuildingLiftData.MapLiftOfLobbyOfBuilding.ContainsKey(lobbyID) == false)
                        oneBuildingLiftData.MapLiftOfLobbyOfBuilding.Add(lobbyID, new LobbyOfBuildingProp());
                    
                    
                    LobbyOfBuildingProp lobbyProp = oneBuildingLiftData.MapLiftOfLobbyOfBuilding[lobbyID];
                    List<LobbyLiftItem> lobbyList = lobbyProp.ListLift;
                    // The old items are copied before the list is cleared, so an item that still
                    // matches a cell can be restored as a clone with its stored fields, such as
                    // IsFirstSetting, instead of as a new item.
                    List<LobbyLiftItem> cloneList = (List<LobbyLiftItem>)CMFunction.Clone<LobbyLiftItem>(lobbyList);
                    lobbyList.Clear();

                    // Column 0 is the lobby name, and cells 1 to 10 are lifts. Cell n becomes
                    // LiftIndex "Lift" plus n - 1 in two digits, so cell 1 is Lift00 and cell 10
                    // is Lift09, the same mapping DrawUI reads back.
                    for (int cellIndex = 1; cellIndex <= 10; cellIndex++)
                    {
                        if (row.Cells[cellIndex].Value == null) continue;
                        String liftName = row.Cells[cellIndex].Value.ToString();
                        if (liftName == notSetItem || liftName == "-- -- -- -- --") continue;
                        // A Common control can match lifts of any building; any other control
                        // matches only its own lifts and Common's, the same sets its dropdown
                        // offers.
                        foreach (KeyValuePair<string, BuildingLiftDataModel> pair in mapBuildingLiftSettingCurrentProject)
                        {
                            if (control.BuildingName != "Common")
                            {
                                if (pair.Key != control.BuildingName && pair.Key != "Common")
                                    continue;
                            }
                            Boolean isFound = false;
                            // The first lift whose name equals the cell text wins, and the break
                            // at the end of the building loop stops at the first building that
                            // holds it, so duplicate names resolve by enumeration order. Text that
                            // matches no lift adds nothing. Example: cell 2 of building A holding
                            // "A2", whose lift key is "L7", yields ID "L7", index "Lift01",
                            // building "A".
                            foreach(KeyValuePair<String, LiftIndividualModelInternal> liftNameID in pair.Value.MapLift)
                            {
                                if(liftNameID.Value.LiftName == liftName)
                                {
                                    LobbyLiftItem lob = new LobbyLiftItem();
                                    lob.LiftID = liftNameID.Key;
                                    lob.LiftIndex = String.Format("Lift{0:D2}", cellIndex-1);
                                    lob.BuildingName = pair.Key;

                                    // Matching uses LobbyLiftItem.Equals; on a match the old
                                    // item's clone is added and the new one is discarded.
                                    foreach (LobbyLiftItem liftClone in cloneList)
                                    {
                                        if (liftClone.Equals(lob))
                                        {
                                            lob.IsFirstSetting = liftClone.IsFirstSetting;
                                            lobbyList.Add((LobbyLiftItem)liftClone.Clone());

                                            isFound = true;
                                            break;
                                        }
                                    }
                                    if (isFound == true) break;
                                    lobbyList.Add(lob);
                                    isFound = true;
                                    break;
                                }
                            }
                            if (isFound == true) break;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Stores the grids first, then redraws at the current zoom.
        /// </summary>
        public void OnResizeEvent()
        {
            StoreToTempMemory();
            DrawUI(currentPercent);
        }
        /// <summary>
        /// The percent is saved before drawing so that later resize and scroll redraws keep this
        /// zoom. Storing first keeps grid edits that DrawUI would otherwise overwrite with the
        /// working copy's rows.
        /// </summary>
        public void Zoom(int percent)
        {
            currentPercent = percent;
            StoreToTempMemory();
            DrawUI(percent);
        }
        

        /// <summary>
        /// Redraws at the current zoom after storing the grids, in the same sequence as a resize.
        /// </summary>
        public void OnVerticalScrollMoving(int value)
        {
            StoreToTempMemory();
            DrawUI(currentPercent);
        }


        /// <summary>
        /// Counts the leading controls that fit across the lobby panel and derives rows and columns
        /// per screen from the last control examined. It hides the horizontal scroll bar when that
        /// count reaches the number of buildings minus one (with 3 buildings, a count of 2 hides
        /// it), then reapplies the focused-building selection rule.
        /// </summary>
        private void UpdateDrawingParams(int percent)
        {
            int tableHeight = 0;
            int tableWidth = 0;
 
            NumberOfTablePerScreen = 0;
            
            for (int i = 0; i < LiftLobbyConnectionDataPresent.NUM_CONTROL_TO_DRAW; i++)
            {
                LiftLobbyConnectionControl tableLiftSettingLiftLobby = liftSettingForm.arrayLiftLobbyConnectionControl[i];
                if (tableLiftSettingLiftLobby == null)
                    break;

                tableHeight = tableLiftSettingLiftLobby.Height;
                tableWidth = tableLiftSettingLiftLobby.Width;
             
                // Counting stops at the first control whose right edge reaches the panel's width.
                // DrawUI puts every drawn control at X 15, so at 100 percent a panel 1031 pixels
                // wide or narrower counts none.
                if (tableLiftSettingLiftLobby.Location.X + tableLiftSettingLiftLobby.Width >= liftSettingForm.pnlLiftSettingLiftLobby.Width)
                    break;

                NumberOfTablePerScreen += 1;
            }
            NumberOfRowPerScreen = 0;
          

            // tableHeight and tableWidth come from the last control examined, including the one
            // that ended the loop. A 170-pixel control gives 170 / 23 = 7, minus 3 at the next
            // step, so 4 rows, and 1016 / 100 gives 10 columns. If the first entry is null, both
            // stay 0 and the row count ends at -3.
            NumberOfRowPerScreen = tableHeight / rowDataHeight;

            NumberOfColumnPerScreen = tableWidth / columnDataWidth;



            NumberOfRowPerScreen -= 3;


            HScrollBar hscrollBarLiftLobby = liftSettingForm.hScrollBarLiftLobby;
            VScrollBar vscrollBarLiftLobby = liftSettingForm.vScrollBarLiftLobby;
                   if (NumberOfTablePerScreen >= mapBuildingLiftSettingCurrentProject.Count - 1)
            {
                hscrollBarLiftLobby.Hide();
            }
            

            
            DrawFocusedBuilding();
        }

        /// <summary>
        /// Lays out one grid control and one name label per building, top to bottom in working-copy
        /// order. It scales sizes and the font by percent and refills each grid's dropdown choices
        /// and rows from the working copy.
        /// </summary>
        public void DrawUI(int percent)
        {
            int numBuilding = mapBuildingLiftSettingCurrentProject.Count;

            float textZoomPercent = 0f;

            // Piecewise font scale, in percent of the form's font size. For example, 95 gives 0.65
            // * 95 + 35 = 96.75, 80 gives 71, 60 gives 44 and 52 gives 35.8. A percent of 100 or
            // more, or below 50, uses 0.45 * p + 55, so 100 gives exactly 100.
            if(percent < columnDataWidth && percent >= 90) 
                textZoomPercent = 0.65f * percent + 35;
            else if (percent < 90 && percent >= 70) 
                textZoomPercent = 0.45f*percent + 35;
            else if (percent < 70 && percent >= 55) 
                textZoomPercent = 0.15f*percent + 35;
            else if (percent < 55 && percent >= liftSettingLiftLobbyControlHeightBase) 
                textZoomPercent = 0.15f*percent + 28;
            else 
                textZoomPercent = 0.45f*percent + 55;

            // Example: a 10-point form font at 80 percent becomes 10 * 71 / 100 = 7.1 points.
            Font font = new Font("Microsoft Sans Serif", liftSettingForm.Font.Size * textZoomPercent / 100, GraphicsUnit.Point);
            Size lableSize = new Size(lableSizeBase.Width * percent / columnDataWidth, lableSizeBase.Height * percent / columnDataWidth);

            int textHeight = textHeightBase * percent / columnDataWidth;
            int betweenIndentX = betweenIndentXBase * percent / columnDataWidth;
            int LiftSettingLiftLobbyControlWidth = liftSettingLiftLobbyControlWidthBase * percent / columnDataWidth;
            int LiftSettingLiftLobbyControlHeight = liftSettingLiftLobbyControlHeightBase * percent / columnDataWidth;

            int count = 0;
            int liftLobbyControlLocationX = firstIndentX;
            // The first control starts at Y 63 (40 plus the 23-pixel label height), which leaves
            // room above it for its name label.
            int liftLobbyControlLocationY = 40 + lableSizeBase.Height;
            int LiftLobbyHeightTemp = liftSettingForm.pnlLiftSettingEachFloor.Height - liftLobbyControlLocationY - bottomIndent;
            int partLiftSettingLiftLobbyWidth = liftSettingForm.pnlLiftSettingLiftLobby.Width - liftLobbyControlLocationX;
            int timeBetweenEachLobby = liftLobbyControlLocationY - lableSizeBase.Height - 40;



            // Maps each building key to its lift names in MapLift order, for building the dropdown
            // choices below.
            Dictionary<String, List<String>> map2 = new Dictionary<String, List<string>>();
            foreach (KeyValuePair<String, BuildingLiftDataModel> pair in mapBuildingLiftSettingCurrentProject)
            {
                map2.Add(pair.Key, new List<string>());
                List<String> liftList = map2[pair.Key];
                foreach (KeyValuePair<String, LiftIndividualModelInternal> liftNameID in pair.Value.MapLift)
                {
                    liftList.Add(liftNameID.Value.LiftName);
                }

            }




            //ListAllSetLift             
            foreach (KeyValuePair<String, BuildingLiftDataModel> pair in mapBuildingLiftSettingCurrentProject)
            {
                int Total = pair.Value.MapLiftOfLobbyOfBuilding.Count;
                // Height follows the lobby count: 3 lobbies at 100 percent give (3 + 1) * 20 = 80,
                // so the control is 80 + 20 + 70 = 170 pixels tall.
                LiftLobbyHeightTemp = (Total + 1) * textHeight;


                // The count-th control and label of the form's arrays are reused for the count-th
                // building, so both arrays need an entry for each building.
                LiftLobbyConnectionControl tableLiftSettingLiftLobby = liftSettingForm.arrayLiftLobbyConnectionControl[count];
                tableLiftSettingLiftLobby.BuildingName = pair.Key;
                tableLiftSettingLiftLobby.BuildingNumber = pair.Value.BuildingNumber;
                liftSettingForm.pnlLiftSettingLiftLobby.Controls.Add(tableLiftSettingLiftLobby);
                tableLiftSettingLiftLobby.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
                tableLiftSettingLiftLobby.Location = new Point(liftLobbyControlLocationX, liftLobbyControlLocationY);
                tableLiftSettingLiftLobby.Width = LiftSettingLiftLobbyControlWidth;
                tableLiftSettingLiftLobby.Height = LiftLobbyHeightTemp + bottomPadding + 70;
                
                // Column widths are scaled from a newly built control's default widths rather than
                // the current ones, so repeated zooms don't compound; a 100-pixel default column
                // becomes 80 at 80 percent.
                LiftLobbyConnectionControl fakeControl = new LiftLobbyConnectionControl();
                for(int i = 0; i < fakeControl.dgvLiftSettingLiftLobby.ColumnCount; i++)
                {
                    tableLiftSettingLiftLobby.dgvLiftSettingLiftLobby.Columns[i].Width = fakeControl.dgvLiftSettingLiftLobby.Columns[i].Width * percent / columnDataWidth;
                }
               

                // Choices start with the blank item. Common lists every building's non-empty lift
                // group, and any other building lists only Common's and its own, each group
                // followed by a separator. Example: Common [C1] and A [A1, A2] give A the choices
                // blank, C1, separator, A1, A2 once the trailing separator is dropped.
                List<String> tempLiftData = new List<String>();
                tempLiftData.Add(notSetItem);
                if (pair.Key == "Common")
                {
                    foreach(KeyValuePair<String, List<String>> pair2 in map2)
                    {
                        if (pair2.Value.Count > 0)
                        {
                            tempLiftData.AddRange(pair2.Value);
                            tempLiftData.Add("-- -- -- -- --");
                        }
                    }

                }
                else
                {
                    foreach (KeyValuePair<String, List<String>> pair2 in map2)
                    {
                        if (pair2.Key == "Common" || pair2.Key == pair.Key)
                        {
                            if (pair2.Value.Count > 0)
                            {
                                tempLiftData.AddRange(pair2.Value);
                                tempLiftData.Add("-- -- -- -- --");
                            }
                        }
                    }
                }
                // Removes the trailing separator; with no lift groups the list is just the blank
                // item, and nothing is removed.
                if (tempLiftData.Count > 1)
                    tempLiftData.RemoveAt(tempLiftData.Count - 1);


                tableLiftSettingLiftLobby.setListLift(tempLiftData.ToArray());

                DataGridView dataGridView = tableLiftSettingLiftLobby.dgvLiftSettingLiftLobby;

                // Rows present before the refill; they are removed below, after the first new row
                // has been appended.
                int previousCount = dataGridView.RowCount;

                foreach (KeyValuePair<int, LobbyOfBuildingProp> pair3 in pair.Value.MapLiftOfLobbyOfBuilding)
                {
                    // Runs before the AddLift calls below, which register this lobby's non-empty
                    // cells with the control under the same lobby name.
                    tableLiftSettingLiftLobby.RemoveAllLiftOfLobby(pair3.Value.LobbyName);

                    List<String> newLiftList = new List<string>();

                    newLiftList.Add(pair3.Value.LobbyName);

                    // A lift list holding only an item that equals this "00" placeholder means
                    // "show the building's own lifts in MapLift order". Those names are padded
                    // with blank cells until the row has 11 entries.
                    LobbyLiftItem lli = new LobbyLiftItem();
                    lli.LiftID = "00";
                    lli.LiftIndex = "00";
                    lli.BuildingName = "00";
                    //Add another 10 lift
                    if (pair3.Value.ListLift.Count == 1 && pair3.Value.ListLift[0].Equals(lli))
                    {
                        foreach (KeyValuePair<String, LiftIndividualModelInternal> liftID in pair.Value.MapLift)
                        {
                            newLiftList.Add(liftID.Value.LiftName);
                        }
                        while (newLiftList.Count <= 10)
                        {
                            newLiftList.Add(notSetItem);
                        }
                    }
                            
                    else
                    {
                        // Each pass fills the next cell: at Count c the key is "Lift" plus c - 1,
                        // so the first pass looks for Lift00. The name is read live through the
                        // item's building and lift ID, so a renamed lift shows its new name.
                        while (newLiftList.Count <= 10)
                        {
                            int index = newLiftList.Count - 1;
                           
                            String key = String.Format("Lift{0:D2}", index);
                            Boolean isFound = false;
                            List<LobbyLiftItem> liftList = new List<LobbyLiftItem>();
                            foreach (LobbyLiftItem liftIndex in pair3.Value.ListLift)
                            {
                                if (liftIndex.LiftIndex == key)
                                {
                                    
                                    // The item's BuildingName must be a working-copy key, or the
                                    // indexer throws KeyNotFoundException.
                                    BuildingLiftDataModel building = mapBuildingLiftSettingCurrentProject[liftIndex.BuildingName];
                                    if (building.MapLift.ContainsKey(liftIndex.LiftID))
                                    {
                                      newLiftList.Add(building.MapLift[liftIndex.LiftID].LiftName);
                                        isFound = true; break;
                                    }
                                    else
                                    {
                                        // Items whose lift ID no longer exists are collected and
                                        // removed from ListLift after the scan, because removing
                                        // inside the foreach would throw
                                        // InvalidOperationException. If no valid item follows, the
                                        // cell shows the blank item.
                                        liftList.Add(liftIndex);
                                    }
                                }
                            }
                            if (!isFound)
                            {
                                newLiftList.Add(notSetItem);
                            }
                            foreach (LobbyLiftItem liftIndex in liftList)
                            {
                                pair3.Value.ListLift.Remove(liftIndex);
                            }
                            
                        }
                    }
                    //Add
                    for (int i = 1; i <= 10; i++)
                    {
                        // Cells holding the blank item or a separator are not registered with the
                        // control.
                        if (i >= newLiftList.Count)
                        {
                            break;
                        }
                        String name = newLiftList[i];
                        if (name != "-- -- -- -- --" && name != notSetItem)
                            tableLiftSettingLiftLobby.AddLift(pair3.Value.LobbyName, newLiftList[i]);
                    }

                    // The new row goes to the bottom. The first lobby's pass then removes
                    // previousCount rows from index 0, which are exactly the old rows, and counts
                    // previousCount down to 0, so later lobbies remove nothing. A building with no
                    // lobbies never enters this loop, so its earlier rows stay.
                    CMFunction.AddRow(dataGridView, newLiftList.ToArray());
                    
                    for (; previousCount > 0; previousCount--)
                    {
                        dataGridView.Rows.RemoveAt(0);
                    }
                }
                
                // Leaves the freshly drawn grid with no highlighted cell.
                dataGridView.ClearSelection();


                Label tempLabel = liftSettingForm.arrayBuildingNameLobbyLift[count];
                liftSettingForm.pnlLiftSettingLiftLobby.Controls.Add(tempLabel);
                tempLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
                if(pair.Key == "Common")
                    tempLabel.Text = pair.Key;
                else
                     tempLabel.Text = "Building " + pair.Key;
                // The label sits above its control at X 77; at 100 percent the first one is at Y
                // 63 + 9 - (23 + 20) = 29.
                tempLabel.Location = new Point(buildingNameLocateX, liftLobbyControlLocationY + 9 - (lableSize.Height + componentHeightIndent));
                tempLabel.Size = lableSize;
                tempLabel.TextAlign = ContentAlignment.MiddleCenter;
                tempLabel.BorderStyle = BorderStyle.FixedSingle;
                tempLabel.Font = font;
                tempLabel.Show();

                tableLiftSettingLiftLobby.Font = font;
                tableLiftSettingLiftLobby.Show();

                // The next building starts 82 pixels below this control's bottom; after a
                // 170-pixel control at 63, the next is at 315.
                liftLobbyControlLocationY +=  controlSpaceHeight + tableLiftSettingLiftLobby.Height;

                

                count++;
            }
            // Recomputes the per-screen counts and scroll bar state from the finished layout.
            UpdateDrawingParams(percent);
        }


        /// <summary>
        /// Redraws only the building whose key equals buildingName, into control and label index 0
        /// at the top position, with the same scaling as DrawUI(int). The loop breaks after the
        /// first match, other controls keep their current state, and a name matching no key shows a
        /// message box.
        /// </summary>
        public void DrawUI(int percent, String buildingName)
        {
            int numBuilding = mapBuildingLiftSettingCurrentProject.Count;

            float textZoomPercent = 0f;

            if(percent < columnDataWidth && percent >= 90) 
                textZoomPercent = 0.65f * percent + 35;
            else if (percent < 90 && percent >= 70) 
                textZoomPercent = 0.45f*percent + 35;
            else if (percent < 70 && percent >= 55) 
                textZoomPercent = 0.15f*percent + 35;
            else if (percent < 55 && percent >= liftSettingLiftLobbyControlHeightBase) 
                textZoomPercent = 0.15f*percent + 28;
            else 
                textZoomPercent = 0.45f*percent + 55;

               Font font = new Font("Microsoft Sans Serif", liftSettingForm.Font.Size * textZoomPercent / 100, GraphicsUnit.Point);
            Size lableSize = new Size(lableSizeBase.Width * percent / columnDataWidth, lableSizeBase.Height * percent / columnDataWidth);

            int textHeight = textHeightBase * percent / columnDataWidth;
            int betweenIndentX = betweenIndentXBase * percent / columnDataWidth;
            int LiftSettingLiftLobbyControlWidth = liftSettingLiftLobbyControlWidthBase * percent / columnDataWidth;


            int count = 0;
            int liftLobbyControlLocationX = firstIndentX;
            int liftLobbyControlLocationY = 40 + lableSizeBase.Height;
            int LiftLobbyHeightTemp = liftSettingForm.pnlLiftSettingEachFloor.Height - liftLobbyControlLocationY - bottomIndent;
            int partLiftSettingLiftLobbyWidth = liftSettingForm.pnlLiftSettingLiftLobby.Width - liftLobbyControlLocationX;
            int timeBetweenEachLobby = liftLobbyControlLocationY - lableSizeBase.Height - 40;

            int foundFlagBuilChange = 0;

            Dictionary<String, List<String>> map2 = new Dictionary<String, List<string>>();
            foreach (KeyValuePair<String, BuildingLiftDataModel> pair in mapBuildingLiftSettingCurrentProject)
            {
                map2.Add(pair.Key, new List<string>());
                List<String> liftList = map2[pair.Key];
                foreach (KeyValuePair<String, LiftIndividualModelInternal> liftNameID in pair.Value.MapLift)
                {
                    liftList.Add(liftNameID.Value.LiftName);
                }

            }
            //ListAllSetLift             
            foreach (KeyValuePair<String, BuildingLiftDataModel> pair in mapBuildingLiftSettingCurrentProject)
            {
                if (pair.Key == buildingName)
                {
                    int Total = pair.Value.MapLiftOfLobbyOfBuilding.Count;
                    LiftLobbyHeightTemp = (Total + 1) * textHeight;


                    LiftLobbyConnectionControl tableLiftSettingLiftLobby = liftSettingForm.arrayLiftLobbyConnectionControl[count];
                    tableLiftSettingLiftLobby.BuildingName = pair.Key;
                    tableLiftSettingLiftLobby.BuildingNumber = pair.Value.BuildingNumber;
                    liftSettingForm.pnlLiftSettingLiftLobby.Controls.Add(tableLiftSettingLiftLobby);
                    tableLiftSettingLiftLobby.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
                    tableLiftSettingLiftLobby.Location = new Point(liftLobbyControlLocationX, liftLobbyControlLocationY);
                    tableLiftSettingLiftLobby.Width = LiftSettingLiftLobbyControlWidth;
                    tableLiftSettingLiftLobby.Height = LiftLobbyHeightTemp + bottomPadding + 70;
                
                    LiftLobbyConnectionControl fakeControl = new LiftLobbyConnectionControl();
                    for(int i = 0; i < fakeControl.dgvLiftSettingLiftLobby.ColumnCount;i++)
                    {
                           tableLiftSettingLiftLobby.dgvLiftSettingLiftLobby.Columns[i].Width = fakeControl.dgvLiftSettingLiftLobby.Columns[i].Width * percent / columnDataWidth;
                    }

                    List<String> tempLiftData = new List<String>();
                    tempLiftData.Add(notSetItem);
                    // Groups are added without the empty-group check that DrawUI(int) applies, so
                    // a building with no lifts still contributes a separator here.
                    if (pair.Key == "Common")
                    {
                        foreach (KeyValuePair<String, List<String>> pair2 in map2)
                        {
                            tempLiftData.AddRange(pair2.Value);
                            tempLiftData.Add("-- -- -- -- --");
                        }

                    }
                    else
                    {
                        foreach (KeyValuePair<String, List<String>> pair2 in map2)
                        {
                            if (pair2.Key == "Common" || pair2.Key == pair.Key)
                            {
                                tempLiftData.AddRange(pair2.Value);
                                tempLiftData.Add("-- -- -- -- --");
                            }
                        }
                    }
                    if (tempLiftData.Count > 1)
                        tempLiftData.RemoveAt(tempLiftData.Count - 1);


                    tableLiftSettingLiftLobby.setListLift(tempLiftData.ToArray());

                    DataGridView dataGridView = tableLiftSettingLiftLobby.dgvLiftSettingLiftLobby;

                    int previousCount = dataGridView.RowCount;

                    foreach (KeyValuePair<int, LobbyOfBuildingProp> pair3 in pair.Value.MapLiftOfLobbyOfBuilding)
                    {
                        tableLiftSettingLiftLobby.RemoveAllLiftOfLobby(pair3.Value.LobbyName);

                        List<String> newLiftList = new List<string>();

                        newLiftList.Add(pair3.Value.LobbyName);


                        // Same "00" placeholder rule as DrawUI(int): if this is the only item, the
                        // row lists the building's own lifts.
                        LobbyLiftItem lli = new LobbyLiftItem();
                        lli.LiftID = "00";
                        lli.LiftIndex = "00";
                        lli.BuildingName = "00";
                        //Add another 10 lift
                        if (pair3.Value.ListLift.Count == 1 && pair3.Value.ListLift[0].Equals(lli))
                        {

                            foreach (KeyValuePair<String, LiftIndividualModelInternal> liftID in pair.Value.MapLift)
                            {
                                newLiftList.Add(liftID.Value.LiftName);
                            }
                            while (newLiftList.Count <= 10)
                            {
                                newLiftList.Add(notSetItem);
                            }
                        }
                        else
                        {
                            while (newLiftList.Count <= 10)
                            {
                                int index = newLiftList.Count - 1;
                           
                                String key = String.Format("Lift{0:D2}", index);
                                Boolean isFound = false;
                                List<LobbyLiftItem> liftList = new List<LobbyLiftItem>();
                                foreach (LobbyLiftItem liftIndex in pair3.Value.ListLift)
                                {
                                    if (liftIndex.LiftIndex == key)
                                    {
                                    
                                        BuildingLiftDataModel building = mapBuildingLiftSettingCurrentProject[liftIndex.BuildingName];
                                        if (building.MapLift.ContainsKey(liftIndex.LiftID))
                                        {
                                          newLiftList.Add(building.MapLift[liftIndex.LiftID].LiftName);
                                            isFound = true; break;
                                        }
                                        else
                                        {
                                            liftList.Add(liftIndex);
                                        }
                                    }
                                }
                                if (!isFound)
                                {
                                    newLiftList.Add(notSetItem);
                                }
                                foreach (LobbyLiftItem liftIndex in liftList)
                                {
                                    pair3.Value.ListLift.Remove(liftIndex);
                                }
                            
                            }
                        }
                        //Add
                        for (int i = 1; i <= 10; i++)
                        {
                            if (i >= newLiftList.Count)
                            {
                                break;
                            }
                            String name = newLiftList[i];
                            if (name != "-- -- -- -- --" && name != notSetItem)
                                tableLiftSettingLiftLobby.AddLift(pair3.Value.LobbyName, newLiftList[i]);
                        }
                    
                        CMFunction.AddRow(dataGridView, newLiftList.ToArray());
                    
                        for (; previousCount > 0; previousCount--)
                        {
                            dataGridView.Rows.RemoveAt(0);
                        }
                    }
                    
                    
                    dataGridView.ClearSelection();



                    Label tempLabel = liftSettingForm.arrayBuildingNameLobbyLift[count];
                    liftSettingForm.pnlLiftSettingLiftLobby.Controls.Add(tempLabel);
                    tempLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
                    if(pair.Key == "Common")
                        tempLabel.Text = pair.Key;
                    else
                         tempLabel.Text = "Building " + pair.Key;
                    tempLabel.Location = new Point(buildingNameLocateX, liftLobbyControlLocationY + 9 - (lableSize.Height + componentHeightIndent));
                    tempLabel.Size = lableSize;
                    tempLabel.TextAlign = ContentAlignment.MiddleCenter;
                    tempLabel.BorderStyle = BorderStyle.FixedSingle;
                    tempLabel.Font = font;
                    tempLabel.Show();

                    tableLiftSettingLiftLobby.Font = font;
                    tableLiftSettingLiftLobby.Show();

                    liftLobbyControlLocationY +=  controlSpaceHeight + tableLiftSettingLiftLobby.Height;

                

                    count++;
                    foundFlagBuilChange = 1;
                    break;
                    
                }
            }
            // The flag stays 0 only when no key equals buildingName; the message is shown, and the
            // per-screen counts are still recomputed.
            if (foundFlagBuilChange == 0)
            {
                MessageBox.Show("Can not find this building!");
            }
            
            UpdateDrawingParams(percent);
        }

    }




}
