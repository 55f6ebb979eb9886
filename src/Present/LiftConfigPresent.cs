/*
 * Keeps a working copy of per-building lift settings for the lift settings form. It lays out one
 * LiftConfigControl and one building-name label per building inside the form's panel, scaled by a
 * zoom percent. SyncToTemporaryMemory fills the working map from the form's persisted model,
 * StoreToTempMemory reads grid edits back into it, and SyncToPersistentMemory copies it back as
 * clones. Resize and zoom store grid contents first and then redraw from currentControl, while the
 * one-argument DrawUI only refills rows from a vertical scroll offset. That overload and Zoom read
 * the layout counts left by the two-argument DrawUI, so the two-argument one must run first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PCtool.Common;
using PCtool.Model;
using PCtool.View;

namespace PCtool.Present
{
    public class LiftConfigPresent
    {
        public const int MAX_BUILDING_ON_SCREEN = 10;
        /// <summary>
        /// Number of rows that fit in one grid at the current zoom. The two-argument DrawUI sets it
        /// and compares it with the longest lift list to show or hide the vertical scroll bar.
        /// </summary>
        public int rowPerDataGrid = 0;
        private const int componentHeightIndent = 25; // the height of label name of building
        private const int lableSpaceHeight = 20; // the height of "No of lift", "Lift ID"...
        private Size lableSizeBase = new System.Drawing.Size(100, 20); // the size of "No of lift", "Lift ID"...
        private const int liftSettingConfigControlWidthBase = 330;
        private int rowDataHeight = 22; //the height of each row in Datagridview
        private const int bottomIndent = 3;
        private const int firstIndentX = 15;
        private const int betweenIndentXBase = 30;
        
        PCtool.View.LiftSettingForm liftSettingForm;
        public int currentControl = 0;//This field sets which Lift Config control we want to start zooming from
        private int currentPercent = 100;//This field sets current zoom percent 
        public int currentVScrollBarValue = 0;//This field sets which row number that we want to zoom from 
        private Dictionary<string, BuildingLiftDataModel> mapBuildingLiftSettingCurrentProject = new Dictionary<string, BuildingLiftDataModel>();//A building - lift setting map in the current project        
        
        public LiftConfigPresent(PCtool.View.LiftSettingForm liftSettingForm)
        {
            this.liftSettingForm = liftSettingForm;
            // The static field receives the same dictionary instance, so LiftConfigControl sees
            // every later Clear and refill done on this map here.
            LiftConfigControl.mapSetVerScroll = this.mapBuildingLiftSettingCurrentProject;
        }

        public void DataGridViewLift_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            DrawFocusedBuilding();
        }

        private void DrawFocusedBuilding()
        {
            foreach (LiftConfigControl config in liftSettingForm.lstLiftConfigControl)
            {
                // Every grid except the one for the building recorded in LastBuildingName loses
                // its selection, so at most one building shows selected cells.
                if (config.BuildingName != LiftConfigControl.LastBuildingName)
                {
                    config.dgvBuildingData.ClearSelection();
                }
            }
        }

        /// <summary>
        /// The method will be call whenever the user resizes the lift window settings
        /// </summary>
        public void OnResizeEvent()
        {
            // Grid edits are saved first because DrawUI clears every drawn grid and refills it
            // from the working map, and unsaved edits would be lost.
            StoreToTempMemory();
            DrawUI(currentControl, currentPercent);
        }

        /// <summary>
        /// When the user "sync" to persistent memory, we also sync current data to temporary memory
        /// </summary>
        public void SyncToTemporaryMemory()
        {
            int difference = this.mapBuildingLiftSettingCurrentProject.Count -
                             this.liftSettingForm.liftSettingDataModel.mapBuildingLiftSettingCurrentProject.Count;
            // When the working map holds more buildings than the persisted model, the controls at
            // the surplus positions are hidden too, because the refill below will not lay them
            // out.
            if (difference > 0)
            {
                for (int i = this.liftSettingForm.liftSettingDataModel.mapBuildingLiftSettingCurrentProject.Count; i < this.mapBuildingLiftSettingCurrentProject.Count; i++)
                {
                    this.liftSettingForm.lstLiftConfigControl[i].Hide();
                    this.liftSettingForm.lstBuildingName[i].Hide();
                }
            }

            // Controls at every position the persisted model will occupy are hidden as well, so
            // the next DrawUI shows only what it lays out.
            for (int i = 0; i < this.liftSettingForm.liftSettingDataModel.mapBuildingLiftSettingCurrentProject.Count; i++)
            {
                this.liftSettingForm.lstLiftConfigControl[i].Hide();
                this.liftSettingForm.lstBuildingName[i].Hide();
            }

            // View state goes back to the first building at 100% zoom before the working map is
            // rebuilt.
            this.currentControl = 0;
            this.currentPercent = 100;
            this.liftSettingForm.hScrollBar1.Value = 0;
            this.mapBuildingLiftSettingCurrentProject.Clear();
            foreach (KeyValuePair<string, BuildingLiftDataModel> entity in this.liftSettingForm.liftSettingDataModel.mapBuildingLiftSettingCurrentProject)
            {
                // Clones keep later grid edits from reaching the persisted model until
                // SyncToPersistentMemory copies them back.
                this.mapBuildingLiftSettingCurrentProject[entity.Key] = entity.Value.Clone();
            }
        }

        public bool SyncToPersistentMemory()
        {
            //Store to temporary memory
            StoreToTempMemory();

            //Update to persistent memory
            foreach (KeyValuePair<string, BuildingLiftDataModel> entity in this.mapBuildingLiftSettingCurrentProject)
            {
                // Entries are written by key, so persisted buildings that are missing from the
                // working map keep their values. The clone keeps the two maps independent.
                this.liftSettingForm.liftSettingDataModel.mapBuildingLiftSettingCurrentProject[entity.Key] = entity.Value.Clone();
            }
            return true;
        }

        /// <summary>
        /// When show which UI, must update to temporary memory
        /// </summary>
        /// <returns></returns>
        public bool StoreToTempMemory()
        {
            // Controls are taken by position from currentControl onward. Each control's data is
            // then looked up by its BuildingName, so the update goes to the building the control
            // displays.
            int index = currentControl;
            for (int i = index; i < this.mapBuildingLiftSettingCurrentProject.Count; i++)
            {
                // This code is used to get current data from screen and update to model
                KeyValuePair<String, BuildingLiftDataModel> entity = mapBuildingLiftSettingCurrentProject.ElementAt(i);
                LiftConfigControl liftConfigControl = this.liftSettingForm.lstLiftConfigControl[i];
                DataGridView dataGridViewLift = liftConfigControl.dgvBuildingData;

                // A control that was never given a building has an empty name and is skipped.
                if (string.IsNullOrEmpty(liftConfigControl.BuildingName))
                    continue;

                if (mapBuildingLiftSettingCurrentProject.ContainsKey(liftConfigControl.BuildingName))
                {
                    var found = mapBuildingLiftSettingCurrentProject[liftConfigControl.BuildingName];

                    // Text that is not a whole number leaves the previous signal time in place.
                    int signalTime;
                    if (int.TryParse(liftConfigControl.textBoxLiftSignalTime.Text, out signalTime))
                        found.LiftSignalTime = signalTime;

                    // Only rows present in the grid are read. The grid holds lifts from
                    // currentVScrollBarValue onward, so lifts scrolled above the top keep their
                    // stored values.
                    for (int h = 0; h < dataGridViewLift.RowCount; h++)
                    {
                        // Column 4 holds the lift ID, which is the key into MapLift. An ID that is
                        // not yet in the map gets a fresh model.
                        string liftID = dataGridViewLift.Rows[h].Cells[4].Value.ToString();
                        if (!found.MapLift.ContainsKey(liftID))
                        {
                            found.MapLift.Add(liftID, new LiftIndividualModelInternal());
                        }

                        var foundLift = found.MapLift[liftID];

                        // Columns 0 to 3 hold name, base floor, common floor and card reader, in
                        // the same order that both DrawUI overloads add them.
                        foundLift.LiftName = dataGridViewLift.Rows[h].Cells[0].Value.ToString();

                        foundLift.BaseFloorNo = Convert.ToInt32(dataGridViewLift.Rows[h].Cells[1].Value.ToString());

                        string commonFloorNumber = "";
                        // An empty common-floor cell is stored as an empty string without
                        // validation.
                        if (dataGridViewLift.Rows[h].Cells[2].Value != null)
                        {
                            commonFloorNumber = dataGridViewLift.Rows[h].Cells[2].Value.ToString();
                            if (CMFunction.CommonFloorNumberValidation(commonFloorNumber) != CMReturnCode.ValidationErrorCode.RC_SUCCESS)
                            {
                                // If the common floor fails validation, the rest of this row is
                                // skipped. The lift keeps its old common floor, card reader, ID,
                                // port, signal time and security, but its name and base floor were
                                // already updated above.
                                continue;
                            }
                        }

                        foundLift.CommonFloorNo = commonFloorNumber;

                        // Any card reader text other than exactly "Enable" is stored as disabled.
                        foundLift.CardReader = dataGridViewLift.Rows[h].Cells[3].Value.ToString() == "Enable";

                        foundLift.LiftID = liftID;

                        // Port and security are fixed values for every lift. Each lift's signal
                        // time copies the building value parsed above.
                        foundLift.Port = 2003;

                        foundLift.SignalTime = found.LiftSignalTime;

                        foundLift.Security = true;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Unlike the overloaded DrawUI, this function will be call when the user scroll horizontal scroll bar & resize the lift setting window 
        /// only
        /// </summary>
        /// <param name="index"></param>
        public void DrawUI(int index, int percentZoom)
        {
            int totalDataSetSize = this.mapBuildingLiftSettingCurrentProject.Count;
            // Every size and position below is a base pixel value times percentZoom / 100 in
            // integer arithmetic. At 150% the 330 px group box becomes 495 px, and fractional
            // results are truncated.
            Size lableSize = new Size(lableSizeBase.Width * percentZoom / 100,lableSizeBase.Height * percentZoom / 100);
            
            int liftConfigControlWidth = liftSettingConfigControlWidthBase * percentZoom / 100;
            // The gap between the 2 controls region is (30% width control) / 2
            int betweenIndentX = (liftConfigControlWidth - lableSize.Width) / 2;
            
		    NumberOfVisibleTablePerScreen = 0;
            NumberOfTablePerScreen = 0;
            // currentControl records the first building drawn, and StoreToTempMemory and Zoom
            // start from it.
            this.currentControl = index;
            int maxRow = 0;
            int visibleDataGridHeight = 0;
            int rowHeightDataGrid = 0;
            float convertToPoint = 0;
            // The font is 7.8 pt scaled and rounded to two decimals; for example, 150% gives 11.7
            // pt.
            convertToPoint = (float)Math.Round(7.8*percentZoom/100.0,2) ;
            Font fontDefaultSize = new Font("Microsoft Sans Serif",convertToPoint, System.Drawing.GraphicsUnit.Point);
            
            int indentX = firstIndentX;
            int indentY = 70;
            // Controls fill the panel height below a 70 px top band, minus the 3 px bottom margin.
            int liftConfigControlHeight = this.liftSettingForm.pnlLiftConfig.Height - indentY - bottomIndent;
            int labelBuildingNameIndentY = indentY - lableSizeBase.Height - componentHeightIndent;
            for (int i = 0; i < this.mapBuildingLiftSettingCurrentProject.Count; i++)
            {
                KeyValuePair<string, BuildingLiftDataModel> config = this.mapBuildingLiftSettingCurrentProject.ElementAt(i);
                LiftConfigControl liftConfigControl = liftSettingForm.lstLiftConfigControl[i];
                // maxRow is taken over all buildings, including those before index that are
                // skipped below. The vertical scroll bar therefore reflects the longest lift list
                // anywhere.
                if (config.Value.MapLift.Count > maxRow)
                    maxRow = config.Value.MapLift.Count;

                if (i < index)
                    continue;

                this.liftSettingForm.pnlLiftConfig.Controls.Add(liftConfigControl);

                liftConfigControl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                liftConfigControl.Location = new System.Drawing.Point(indentX,indentY);
                liftConfigControl.Width = 350*percentZoom/100;
                liftConfigControl.Height = liftConfigControlHeight;
                liftConfigControl.grbLiftConfig.Height = liftConfigControl.Height;
                liftConfigControl.grbLiftConfig.Width = liftSettingConfigControlWidthBase*percentZoom/100;
                // Only the grid's x position scales; its y stays at 75 px.
                liftConfigControl.dgvBuildingData.Location = new System.Drawing.Point(14 * percentZoom / 100, 75);
                liftConfigControl.BuildingName = config.Key.ToString();
                liftConfigControl.BuildingNumber = config.Value.BuildingNumber;
                liftConfigControl.ThisBuildingData = mapBuildingLiftSettingCurrentProject[liftConfigControl.BuildingName];
                liftConfigControl.label1.Font = fontDefaultSize;
                liftConfigControl.nudLiftNumberSet.Font = fontDefaultSize;
                liftConfigControl.nudLiftNumberSet.Location = new System.Drawing.Point(80 * percentZoom / 100, 29);// Slide right about 1 pixed because "lift" is slightly longer than "lifts"
                liftConfigControl.nudLiftNumberSet.Size = new System.Drawing.Size(52 * percentZoom / 100, lableSpaceHeight * percentZoom / 100);
                liftConfigControl.label2.Font = fontDefaultSize;
                liftConfigControl.label2.Location = new System.Drawing.Point(138 * percentZoom / 100, 33);
                liftConfigControl.textBoxLiftSignalTime.Font = fontDefaultSize;
                liftConfigControl.textBoxLiftSignalTime.Location = new System.Drawing.Point(225 * percentZoom / 100, 29);
                liftConfigControl.textBoxLiftSignalTime.Size = new System.Drawing.Size(48 * percentZoom / 100, lableSpaceHeight * percentZoom / 100);
                liftConfigControl.label4.Font = fontDefaultSize;
                liftConfigControl.label4.Location = new System.Drawing.Point(280 * percentZoom / 100, 33);
                DataGridView dataGridViewLift = liftConfigControl.dgvBuildingData;
                dataGridViewLift.Rows.Clear();
                dataGridViewLift.Font = fontDefaultSize; 
                dataGridViewLift.Width = 301 * percentZoom / 100;
                dataGridViewLift.RowTemplate.Height = this.rowDataHeight * percentZoom/ 100;
                dataGridViewLift.Columns[0].Width = 70 * percentZoom/ 100;
                dataGridViewLift.Columns[1].Width = 65 * percentZoom / 100;
                dataGridViewLift.Columns[2].Width = 75 * percentZoom / 100;
                dataGridViewLift.Columns[3].Width = 70 * percentZoom / 100;
                visibleDataGridHeight = dataGridViewLift.Height;           
                rowHeightDataGrid = dataGridViewLift.RowTemplate.Height;

                // Rows start at the shared vertical scroll offset, and every lift from there to
                // the end is added, not only those that fit.
                int n = this.currentVScrollBarValue;
                for (; n < config.Value.MapLift.Count; n++)
                {
                    var lift = config.Value.MapLift.ElementAt(n);                    
                    dataGridViewLift.Rows.Add(new object[] { lift.Value.LiftName, 
                                                      lift.Value.BaseFloorNo,
                                                      lift.Value.CommonFloorNo,
                                                      lift.Value.CardReader ? "Enable" : "Disable", 
                                                      lift.Value.LiftID });

                    // Lift names from every drawn grid are recorded once in the shared
                    // UniqueLiftMap; nothing here removes them.
                    if (!LiftConfigControl.UniqueLiftMap.ContainsKey(lift.Value.LiftName))
                        LiftConfigControl.UniqueLiftMap.Add(lift.Value.LiftName, true);
                }

                Label lblBuildingName = liftSettingForm.lstBuildingName[i];
                lblBuildingName.Font = fontDefaultSize;
                this.liftSettingForm.pnlLiftConfig.Controls.Add(lblBuildingName);
                lblBuildingName.Anchor = AnchorStyles.Top | AnchorStyles.Left;

                // The building keyed "Common" is labelled as is, and every other key gets a
                // "Building " prefix.
                if (config.Key == "Common")
                {                    
                    lblBuildingName.Text = "Common";
                }
                else
                {
                    lblBuildingName.Text = "Building " + config.Key;
                }

                // At 100% the label x is indentX - 30 + 150, so the first label starts at x = 135.
                // Its y is a fixed 20 px.
                lblBuildingName.Location = new System.Drawing.Point(indentX - betweenIndentXBase*percentZoom/100 + 300 * percentZoom / 200, lableSpaceHeight);
                // The field is overwritten with the scaled size, so the label size computed at the
                // top of the next call starts from this value instead of 100 x 20.
                lableSizeBase = new Size(100 * percentZoom / 100, lableSpaceHeight* percentZoom / 100);
                lblBuildingName.Size = lableSizeBase;
                lblBuildingName.TextAlign = ContentAlignment.MiddleCenter;
                lblBuildingName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                lblBuildingName.Show();
                liftConfigControl.Show();

                liftConfigControl.nudLiftNumberSet.Value = config.Value.MapLift.Count;
                liftConfigControl.textBoxLiftSignalTime.Text = config.Value.LiftSignalTime.ToString();                

                // A table counts as fitting on screen only when its right edge lies inside the
                // panel width.
                if (liftConfigControl.Location.X + liftConfigControl.Width < this.liftSettingForm.pnlLiftConfig.Width)
                {
                    NumberOfTablePerScreen++;
                }

                // The check uses the current control's left edge before moving on. The first
                // control that starts past the panel is still added and shown, but it is not
                // counted in NumberOfVisibleTablePerScreen.
                if (indentX > liftSettingForm.pnlLiftConfig.Width)
                {
                    break;
                }
                // Controls step right by 360 px at 100%, giving x = 15, 375, 735.
                indentX += 360 * percentZoom / 100;
                NumberOfVisibleTablePerScreen++;
            }
            // This divides by the zoomed row height, so at 200% a 440 px grid gives 10 rows.
            rowPerDataGrid = rowHeightDataGrid > 0 ? visibleDataGridHeight / rowHeightDataGrid : 0;          

            // If no table was drawn, rowPerDataGrid is 0, and the bar appears whenever any
            // building has lifts.
            if (maxRow > rowPerDataGrid)
            {
                liftSettingForm.vScrollBar1.Visible = true;
            }
            else
            {
                liftSettingForm.vScrollBar1.Visible = false;
            }
        }
        
        /// <summary>
        /// For OnlyUpdating Data to the datagridview when user scrolls vertical scroll bar
        /// </summary>
        /// <param name="index"></param>
        public void DrawUI(int index)
        {
            int totalDataSetSize = this.mapBuildingLiftSettingCurrentProject.Count;
            int drawnTableCount = 0;
            int currentPos = 0;
            int visiableDataGridHeight = 0;
            
            // The offset is stored so that later two-argument DrawUI calls also start their rows
            // from it.
            currentVScrollBarValue = index;

            foreach (KeyValuePair<string, BuildingLiftDataModel> config in this.mapBuildingLiftSettingCurrentProject)
            {
                // Buildings are filtered by their BuildingNumber rather than their map position,
                // and the control list is indexed by that number.
                if (config.Value.BuildingNumber < currentControl) continue;

                LiftConfigControl liftConfigControl = this.liftSettingForm.lstLiftConfigControl[config.Value.BuildingNumber];
                liftConfigControl.BuildingName = config.Key;
                DataGridView dataGridViewLift = liftConfigControl.dgvBuildingData;
                dataGridViewLift.Rows.Clear();
                // The header height is subtracted so that only the row area counts. For example, a
                // 200 px grid with a 22 px header and 22 px rows gives 178 / 22 = 8.
                visiableDataGridHeight = dataGridViewLift.Height - dataGridViewLift.Columns[0].HeaderCell.Size.Height;
                int rowHeightDataGrid = dataGridViewLift.RowTemplate.Height;
                currentPos = visiableDataGridHeight / rowHeightDataGrid;

                int n = index;
                for (; n < config.Value.MapLift.Count; n++)
                {
                    // Rows index to index + currentPos are added, which is one more than the
                    // computed count, so 8 yields 9 rows. The loop runs on to the end but adds
                    // nothing more.
                    if (n - index > currentPos)
                    {
                        continue;
                    }
                    var lift = config.Value.MapLift.Values.ElementAt(n);
                    dataGridViewLift.Rows.Add(new object[] { lift.LiftName, 
                                                      lift.BaseFloorNo,
                                                      lift.CommonFloorNo,
                                                      lift.CardReader?"Enable":"Disable", 
                                                      lift.LiftID });
                }
                
                // The previously selected row and column are restored. A stored row of 0 selects
                // row 0, and any other value selects the row before it.
                if (LiftConfigControl.currentSelected == 0)
                {
                    try
                    {
                        dataGridViewLift.CurrentCell = dataGridViewLift.Rows[LiftConfigControl.currentSelected].Cells[LiftConfigControl.currentColumn];
                    }
                    catch
                    { }
                }
                else
                {
                    try
                    {
                        // If that cell does not exist in the refilled grid, the assignment throws
                        // and the empty catch skips restoring the selection.
                        dataGridViewLift.CurrentCell = dataGridViewLift.Rows[LiftConfigControl.currentSelected - 1].Cells[LiftConfigControl.currentColumn];
                    }
                    catch
                    { }
                }

                drawnTableCount++;
                // The count is checked after drawing, so up to NumberOfVisibleTablePerScreen + 1
                // tables are refreshed. The count comes from the last two-argument DrawUI.
                if (drawnTableCount > NumberOfVisibleTablePerScreen)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Zoom 
        /// </summary>
        /// <param name="percentZoom"></param>
        public void Zoom(int percentZoom)
        {
            // Grid edits are saved before zooming because DrawUI refills the grids.
            StoreToTempMemory();
            // When zooming in, the tables now on screen are hidden first, and DrawUI shows again
            // only those it lays out.
            if (percentZoom > currentPercent)
            {
                for (int i = currentControl; i < currentControl + NumberOfVisibleTablePerScreen; i++)
                {
                    LiftConfigControl liftConfigControl = this.liftSettingForm.lstLiftConfigControl[i];
                    Label lbl = this.liftSettingForm.lstBuildingName[i];
                    liftConfigControl.Hide();
                    lbl.Hide();
                }

            }

            DrawUI(currentControl, percentZoom);
            
            // The horizontal bar shows when a drawn table is not wholly inside the panel.
            if (NumberOfVisibleTablePerScreen > NumberOfTablePerScreen)
            {
                liftSettingForm.hScrollBar1.Visible = true;
            }
            else
            {
                liftSettingForm.hScrollBar1.Visible = false;
            }
            
            // The new percent is stored after drawing. The comparison above then uses it on the
            // next call, and OnResizeEvent redraws at this zoom.
            currentPercent = percentZoom;
        }

        /// <summary>
        /// Set by the two-argument DrawUI: the number of drawn tables whose left edge was still
        /// inside the panel.
        /// </summary>
        public int NumberOfVisibleTablePerScreen { get; internal set; }

        /// <summary>
        /// Set by the two-argument DrawUI: the number of tables whose right edge fits inside the
        /// panel.
        /// </summary>
        public int NumberOfTablePerScreen { get; internal set; }

        /// <summary>
        /// Gives tests access to the private selection clearing.
        /// </summary>
        public void TestWrapper_DrawFocusedBuilding()
        {
            this.DrawFocusedBuilding();
        }
    }
}
