/*
 * Shows the lift settings for one lift, either of one building or of the "Common" entry, and hands
 * drawing, zooming, scrolling, searching and saving to a LiftSettingIndividualRoomDataPresent
 * built on this form. The constructor fills TargetMap from the parent form's project data, then
 * calls Reset and DrawUI(100), so the presenter has its data before it draws at 100 percent. The
 * building, floor and room boxes cascade: choosing a building refills the floors, and choosing a
 * floor refills the rooms. Search passes the three choices to the presenter. OK calls
 * SyncToPersistentMemory before closing, while Back only closes.
 */
using PCtool.Model;
using PCtool.Present;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PCtool.View
{
    public class LiftSettingIndividualForm : Form
    {
        public LiftSettingForm liftSettingForm;
        /// <summary>
        /// Both arrays hold 15 entries, and the constructor fills each one with a new control
        /// before it creates the presenter, so no slot is null once the presenter gets this form.
        /// </summary>
        public LiftSettingRoomEachLiftControl[] arrayOfLiftSettingRoomEachLiftControl = new LiftSettingRoomEachLiftControl[15];
        public Label[] arrayOfLableBuildingName = new Label[15];

        /// <summary>
        /// Building entries the presenter works on, keyed by building name. The constructor fills
        /// it once and then passes it to Reset.
        /// </summary>
        public Dictionary<string, BuildingLiftDataModel> TargetMap = new Dictionary<string, BuildingLiftDataModel>();
        private LiftSettingIndividualRoomDataPresent liftSettingIndividualRoomDataPresent;
        public System.Windows.Forms.GroupBox groupBoxLiftSettingAS;
        public System.Windows.Forms.HScrollBar hScrollBarLiftSettingEachLift;
        public System.Windows.Forms.VScrollBar vScrollBarLiftSettingEachLift;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown nudZoomDS;
        private Label label9;
        private Label label7;
        private ComboBox cbbBuildingSearchDSAS;
        private Label label8;
        private ComboBox cbbFloorSearchDSAS;
        private ComboBox cbbRoomSearchDSAS;
        private System.Windows.Forms.Button buttonLiftSettingASOK;
        private System.Windows.Forms.Button buttonLiftSettingASBack;
        public System.Windows.Forms.Panel pnlLiftSettingEachLift;
        private Button btnSearchASDS;
        private String strLiftID;
        private String strBuildingName;

        public LiftSettingIndividualForm(LiftSettingForm liftSettingForm, String buildingName, String liftID)
        {
            InitializeComponent();
            this.MinimumSize = new Size(1170, 698);
            this.liftSettingForm = liftSettingForm;
            LiftID = liftID;
            BuildingName = buildingName;
            // DropDownList blocks free typing, so the Text that the handlers use as a map key or
            // parse as a number is always one of the listed items.
            cbbBuildingSearchDSAS.DropDownStyle = ComboBoxStyle.DropDownList;
            cbbFloorSearchDSAS.DropDownStyle = ComboBoxStyle.DropDownList;
            cbbRoomSearchDSAS.DropDownStyle = ComboBoxStyle.DropDownList;
            int i = 0;
            for (; i < 15; i++)
            {
                arrayOfLiftSettingRoomEachLiftControl[i] = new LiftSettingRoomEachLiftControl();
                arrayOfLableBuildingName[i] = new System.Windows.Forms.Label();
            }
            liftSettingIndividualRoomDataPresent = new LiftSettingIndividualRoomDataPresent(this);

            // For "Common", TargetMap gets every building in the project and the box lists every
            // building that has floors. Otherwise the box is locked to the one building, and
            // TargetMap holds only "Common" and that building.
            if (BuildingName == "Common")
            {
                // Setting SelectedIndex inside this call fires the building handler, which fills
                // the floor and room boxes in turn, before TargetMap is filled.
                loadAllBuildingNameToCombobox();
                foreach (var item in liftSettingForm.liftSettingDataModel.mapBuildingLiftSettingCurrentProject)
                {
                    TargetMap.Add(item.Key, item.Value);
                }
            }
            else
            {
                cbbBuildingSearchDSAS.Items.Add(BuildingName);
                cbbBuildingSearchDSAS.SelectedIndex = 0;
                cbbBuildingSearchDSAS.Enabled = false;

                foreach (var item in liftSettingForm.liftSettingDataModel.mapBuildingLiftSettingCurrentProject)
                {
                    if (item.Key == "Common" || item.Key == BuildingName)
                    {
                        TargetMap.Add(item.Key, item.Value);
                    }
                }
            }
            // The given building and lift ID must both be present in the project map for this
            // lookup to give the lift name.
            String TargetLiftName = liftSettingForm.liftSettingDataModel.mapBuildingLiftSettingCurrentProject[BuildingName].MapLift[LiftID].LiftName;
            String strLastMemo = "";
            if (BuildingName == "Common")
                strLastMemo = BuildingName;
            else
                strLastMemo = "Building " + BuildingName;
            // Example: building "A" with lift name "L1" turns the designer title "Advance Setting"
            // into "Advance Setting  [Building A] [L1]".
            groupBoxLiftSettingAS.Text += String.Format("  [{0}] [{1}]", strLastMemo, TargetLiftName);
            // Reset must come before DrawUI so the drawing uses this form's TargetMap. The 100
            // matches the zoom box's starting value.
            liftSettingIndividualRoomDataPresent.Reset(TargetMap);
            liftSettingIndividualRoomDataPresent.DrawUI(100);
        }

        /// <summary>
        /// Lists only buildings with at least one floor. Setting SelectedIndex to 0 throws
        /// ArgumentOutOfRangeException if no building qualifies; otherwise it fires the building
        /// handler.
        /// </summary>
        private void loadAllBuildingNameToCombobox()
        {
            cbbBuildingSearchDSAS.Items.Clear();
            foreach (var item in liftSettingForm.liftSettingDataModel.mapBuildingLiftSettingCurrentProject)
            {
                if (item.Value.NumberOfFloor <= 0)
                    continue;
                cbbBuildingSearchDSAS.Items.Add(item.Key);
            }
            cbbBuildingSearchDSAS.SelectedIndex = 0;
        }

        private void cbbBuildingSearchDSAS_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox combo = (ComboBox)sender;
            string selectedBuilding = combo.Text;
            // The room map is keyed by building number. With one entry or none, key 0 is used
            // instead.
            int j = liftSettingForm.liftSettingDataModel.mapBuildingLiftSettingCurrentProject[selectedBuilding].BuildingNumber;
            if (liftSettingForm.liftSettingDataModel.mapRoomNameCurrentProject.Count <= 1)
                j = 0;
            Dictionary<int, Dictionary<int, DeviceSettingModel>> dicFloorRoom = liftSettingForm.liftSettingDataModel.mapRoomNameCurrentProject[j];
            cbbFloorSearchDSAS.Items.Clear();
            BuildingLiftDataModel building = liftSettingForm.liftSettingDataModel.mapBuildingLiftSettingCurrentProject[selectedBuilding];
            // Floors run from 1 to NumberOfFloor, and only floors with an entry in the room map
            // are listed. For example, with 4 floors and rooms on floors 1 and 3, the box shows 1
            // and 3. Selecting index 0 afterwards fires the floor handler.
            for (int i = 1; i <= building.NumberOfFloor; i++)
            {
                if (!dicFloorRoom.ContainsKey(i))
                    continue;
                cbbFloorSearchDSAS.Items.Add(i);
                j++;
            }
            cbbFloorSearchDSAS.SelectedIndex = 0;
        }

        private void cbbFloorSearchDSAS_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbbRoomSearchDSAS.Items.Clear();
            int j = liftSettingForm.liftSettingDataModel.mapBuildingLiftSettingCurrentProject[cbbBuildingSearchDSAS.Text].BuildingNumber;
            if (liftSettingForm.liftSettingDataModel.mapRoomNameCurrentProject.Count <= 1)
                j = 0;
            Dictionary<int, Dictionary<int, DeviceSettingModel>> dicFloorRoom = liftSettingForm.liftSettingDataModel.mapRoomNameCurrentProject[j];
            // The floor box holds ints, so its Text parses back to the same key that was used to
            // fill it.
            Dictionary<int, DeviceSettingModel> dicRoomController = dicFloorRoom[int.Parse(cbbFloorSearchDSAS.Text)];
            foreach (KeyValuePair<int, DeviceSettingModel> item in dicRoomController)
            {
                // Each entry reads "building*room", e.g. "A*Room12" for building A. Search takes
                // the controller number from the last two characters.
                cbbRoomSearchDSAS.Items.Add(cbbBuildingSearchDSAS.Text + "*" + item.Value.StrRoomName);
            }
            cbbRoomSearchDSAS.SelectedIndex = 0;
        }

        /// <summary>
        /// The designer limits the zoom percent to 50 through 200, in steps of 5, and the value
        /// goes to the presenter as an int.
        /// </summary>
        private void nudZoomDS_ValueChanged(object sender, EventArgs e)
        {

            NumericUpDown n = (NumericUpDown)sender;
            liftSettingIndividualRoomDataPresent.Zoom((int)n.Value);

        }

        /// <summary>
        /// Resizing, scrolling and closing each run the grid cell check first, so an invalid edit
        /// is cancelled before the presenter redraws.
        /// </summary>
        private void form_SizeChanged(object sender, EventArgs e)
        {
            ResetActiveControl(true);
            // The presenter is created only after InitializeComponent and the MinimumSize
            // assignment, so a resize raised before that point finds it null.
            if (liftSettingIndividualRoomDataPresent != null)
                liftSettingIndividualRoomDataPresent.OnResizeEvent();
        }
        private void hScrollBarLiftSettingEachLift_ValueChange(object sender, EventArgs e)
        {
            ResetActiveControl(true);
            HScrollBar scrollbar = (HScrollBar)sender;
            int i = scrollbar.Value;
            if (liftSettingIndividualRoomDataPresent != null)
                liftSettingIndividualRoomDataPresent.OnHorizontalScrollMoving(scrollbar.Value);
        }
        private void vScrollBarLiftSettingEachLift_ValueChanged(object sender, EventArgs e)
        {
            ResetActiveControl(true);
            VScrollBar scrollbar = (VScrollBar)sender;
            if (liftSettingIndividualRoomDataPresent != null)
                liftSettingIndividualRoomDataPresent.OnVerticalScrollMoving(scrollbar.Value);
        }

        private void btnSearchASDS_Click(object sender, EventArgs e)
        {
            string selectedBuilding = cbbBuildingSearchDSAS.Text;
            int floor = Convert.ToInt32(cbbFloorSearchDSAS.Text);
            string strRoomName = cbbRoomSearchDSAS.Text;
            // Parses the last two characters of the room text as the controller number, e.g.
            // "A*Room12" gives 12. Text that is shorter or not numeric makes Substring or
            // Convert.ToInt32 throw.
            int selectedMapCcontroller = Convert.ToInt32(strRoomName.Substring(strRoomName.Length - 2));
            if (liftSettingIndividualRoomDataPresent != null)
            {
                liftSettingIndividualRoomDataPresent.OnSearch(selectedBuilding, floor, selectedMapCcontroller);
            }
        }
        public String LiftID { get => strLiftID; internal set => strLiftID = value; }
        public String BuildingName { get => strBuildingName; internal set => strBuildingName = value; }


        private void buttonLiftSettingASOK_Click(object sender, EventArgs e)
        {
            // The presenter saves its data before the form closes. Back skips this call, so edits
            // made there are not synced.
            liftSettingIndividualRoomDataPresent.SyncToPersistentMemory();
            Close();
        }

        private void buttonLiftSettingASBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Passes false, so no message box appears while the form is closing.
        /// </summary>
        private void LiftSettingIndividualForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //On cancel button click or invalidate data form closed, cell with invalidate value need to be cancel in this case
            ResetActiveControl(false);
        }

        /// <summary>
        /// Acts only when the focused control is a lift row control with a current cell. It
        /// validates the cell's edited text by column. If a message comes back, it shows the
        /// message when asked to, then CancelEdit restores the previous value and EndEdit leaves
        /// edit mode. A null or empty message leaves the edit untouched.
        /// </summary>
        private void ResetActiveControl(bool messageShow)
        {
            LiftSettingRoomEachLiftControl currentControl = ActiveControl as LiftSettingRoomEachLiftControl;
            if (currentControl != null && currentControl.dgvLiftDataEachLift.CurrentCell != null)
            {
                string validationMessage = currentControl.GetCellValidationMessage(
                currentControl.dgvLiftDataEachLift.CurrentCell.ColumnIndex,
                currentControl.dgvLiftDataEachLift.CurrentCell.EditedFormattedValue.ToString());

                if (!String.IsNullOrEmpty(validationMessage))
                {
                    if (messageShow)
                    {
                        MessageBox.Show(validationMessage);
                    }
                    currentControl.dgvLiftDataEachLift.CancelEdit();
                    currentControl.dgvLiftDataEachLift.EndEdit();
                }
            }
        }

        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LiftSettingIndividualForm));
            this.groupBoxLiftSettingAS = new System.Windows.Forms.GroupBox();
            this.btnSearchASDS = new System.Windows.Forms.Button();
            this.pnlLiftSettingEachLift = new System.Windows.Forms.Panel();
            this.hScrollBarLiftSettingEachLift = new System.Windows.Forms.HScrollBar();
            this.vScrollBarLiftSettingEachLift = new System.Windows.Forms.VScrollBar();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.nudZoomDS = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cbbBuildingSearchDSAS = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbbFloorSearchDSAS = new System.Windows.Forms.ComboBox();
            this.cbbRoomSearchDSAS = new System.Windows.Forms.ComboBox();
            this.buttonLiftSettingASOK = new System.Windows.Forms.Button();
            this.buttonLiftSettingASBack = new System.Windows.Forms.Button();
            this.groupBoxLiftSettingAS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoomDS)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxLiftSettingAS
            // 
            this.groupBoxLiftSettingAS.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxLiftSettingAS.Controls.Add(this.btnSearchASDS);
            this.groupBoxLiftSettingAS.Controls.Add(this.pnlLiftSettingEachLift);
            this.groupBoxLiftSettingAS.Controls.Add(this.hScrollBarLiftSettingEachLift);
            this.groupBoxLiftSettingAS.Controls.Add(this.vScrollBarLiftSettingEachLift);
            this.groupBoxLiftSettingAS.Controls.Add(this.label11);
            this.groupBoxLiftSettingAS.Controls.Add(this.label12);
            this.groupBoxLiftSettingAS.Controls.Add(this.nudZoomDS);
            this.groupBoxLiftSettingAS.Controls.Add(this.label9);
            this.groupBoxLiftSettingAS.Controls.Add(this.label7);
            this.groupBoxLiftSettingAS.Controls.Add(this.cbbBuildingSearchDSAS);
            this.groupBoxLiftSettingAS.Controls.Add(this.label8);
            this.groupBoxLiftSettingAS.Controls.Add(this.cbbFloorSearchDSAS);
            this.groupBoxLiftSettingAS.Controls.Add(this.cbbRoomSearchDSAS);
            this.groupBoxLiftSettingAS.Location = new System.Drawing.Point(7, 3);
            this.groupBoxLiftSettingAS.Name = "groupBoxLiftSettingAS";
            this.groupBoxLiftSettingAS.Size = new System.Drawing.Size(1125, 618);
            this.groupBoxLiftSettingAS.TabIndex = 11;
            this.groupBoxLiftSettingAS.TabStop = false;
            this.groupBoxLiftSettingAS.Text = "Advance Setting";
            // 
            // btnSearchASDS
            // 

            this.btnSearchASDS.Image = ((Image)(resources.GetObject("btnSearchASDS.Image")));
            this.btnSearchASDS.Location = new System.Drawing.Point(653, 19);
            this.btnSearchASDS.Name = "btnSearchASDS";
            this.btnSearchASDS.Size = new System.Drawing.Size(75, 23);
            this.btnSearchASDS.TabIndex = 18;
            this.btnSearchASDS.Text = "Search";
            this.btnSearchASDS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearchASDS.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSearchASDS.UseVisualStyleBackColor = true;
            this.btnSearchASDS.Click += new System.EventHandler(this.btnSearchASDS_Click);
            // 
            // pnlLiftSettingEachLift
            // 
            this.pnlLiftSettingEachLift.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLiftSettingEachLift.Location = new System.Drawing.Point(6, 48);
            this.pnlLiftSettingEachLift.Name = "pnlLiftSettingEachLift";
            this.pnlLiftSettingEachLift.Size = new System.Drawing.Size(1096, 543);
            this.pnlLiftSettingEachLift.TabIndex = 17;
            // 
            // hScrollBarLiftSettingEachLift
            // 
            this.hScrollBarLiftSettingEachLift.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBarLiftSettingEachLift.Location = new System.Drawing.Point(3, 594);
            this.hScrollBarLiftSettingEachLift.Name = "hScrollBarLiftSettingEachLift";
            this.hScrollBarLiftSettingEachLift.Size = new System.Drawing.Size(1118, 17);
            this.hScrollBarLiftSettingEachLift.TabIndex = 16;
            this.hScrollBarLiftSettingEachLift.ValueChanged += new System.EventHandler(this.hScrollBarLiftSettingEachLift_ValueChange);
            // 
            // vScrollBarLiftSettingEachLift
            // 
            this.vScrollBarLiftSettingEachLift.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vScrollBarLiftSettingEachLift.Location = new System.Drawing.Point(1105, 48);
            this.vScrollBarLiftSettingEachLift.Name = "vScrollBarLiftSettingEachLift";
            this.vScrollBarLiftSettingEachLift.Size = new System.Drawing.Size(19, 535);
            this.vScrollBarLiftSettingEachLift.TabIndex = 15;
            this.vScrollBarLiftSettingEachLift.ValueChanged += new System.EventHandler(this.vScrollBarLiftSettingEachLift_ValueChanged);
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(1088, 23);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(15, 13);
            this.label11.TabIndex = 11;
            this.label11.Text = "%";
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(983, 23);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(34, 13);
            this.label12.TabIndex = 12;
            this.label12.Text = "Zoom";
            // 
            // nudZoomDS
            // 
            this.nudZoomDS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudZoomDS.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudZoomDS.Location = new System.Drawing.Point(1032, 19);
            this.nudZoomDS.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.nudZoomDS.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nudZoomDS.Name = "nudZoomDS";
            this.nudZoomDS.Size = new System.Drawing.Size(50, 20);
            this.nudZoomDS.TabIndex = 10;
            this.nudZoomDS.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudZoomDS.ValueChanged += new System.EventHandler(this.nudZoomDS_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(427, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(69, 13);
            this.label9.TabIndex = 8;
            this.label9.Text = "Room Name:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(227, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(33, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "Floor:";
            // 
            // cbbBuildingSearchDSAS
            // 
            this.cbbBuildingSearchDSAS.FormattingEnabled = true;
            this.cbbBuildingSearchDSAS.Location = new System.Drawing.Point(59, 21);
            this.cbbBuildingSearchDSAS.Name = "cbbBuildingSearchDSAS";
            this.cbbBuildingSearchDSAS.Size = new System.Drawing.Size(121, 21);
            this.cbbBuildingSearchDSAS.TabIndex = 6;
            this.cbbBuildingSearchDSAS.SelectedIndexChanged += new System.EventHandler(this.cbbBuildingSearchDSAS_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 13);
            this.label8.TabIndex = 9;
            this.label8.Text = "Building:";
            // 
            // cbbFloorSearchDSAS
            // 
            this.cbbFloorSearchDSAS.FormattingEnabled = true;
            this.cbbFloorSearchDSAS.Location = new System.Drawing.Point(275, 21);
            this.cbbFloorSearchDSAS.Name = "cbbFloorSearchDSAS";
            this.cbbFloorSearchDSAS.Size = new System.Drawing.Size(121, 21);
            this.cbbFloorSearchDSAS.TabIndex = 5;
            this.cbbFloorSearchDSAS.SelectedIndexChanged += new System.EventHandler(this.cbbFloorSearchDSAS_SelectedIndexChanged);
            // 
            // cbbRoomSearchDSAS
            // 
            this.cbbRoomSearchDSAS.FormattingEnabled = true;
            this.cbbRoomSearchDSAS.Location = new System.Drawing.Point(498, 21);
            this.cbbRoomSearchDSAS.Name = "cbbRoomSearchDSAS";
            this.cbbRoomSearchDSAS.Size = new System.Drawing.Size(121, 21);
            this.cbbRoomSearchDSAS.TabIndex = 5;
            // 
            // buttonLiftSettingASOK
            // 
            this.buttonLiftSettingASOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLiftSettingASOK.Location = new System.Drawing.Point(1014, 625);
            this.buttonLiftSettingASOK.Name = "buttonLiftSettingASOK";
            this.buttonLiftSettingASOK.Size = new System.Drawing.Size(75, 23);
            this.buttonLiftSettingASOK.TabIndex = 12;
            this.buttonLiftSettingASOK.Text = "OK";
            this.buttonLiftSettingASOK.UseVisualStyleBackColor = true;
            this.buttonLiftSettingASOK.Click += new System.EventHandler(this.buttonLiftSettingASOK_Click);
            // 
            // buttonLiftSettingASBack
            // 
            this.buttonLiftSettingASBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLiftSettingASBack.Location = new System.Drawing.Point(909, 625);
            this.buttonLiftSettingASBack.Name = "buttonLiftSettingASBack";
            this.buttonLiftSettingASBack.Size = new System.Drawing.Size(75, 23);
            this.buttonLiftSettingASBack.TabIndex = 13;
            this.buttonLiftSettingASBack.Text = "Back";
            this.buttonLiftSettingASBack.UseVisualStyleBackColor = true;
            this.buttonLiftSettingASBack.Click += new System.EventHandler(this.buttonLiftSettingASBack_Click);
            // 
            // LiftSettingIndividualForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1146, 660);
            this.Controls.Add(this.buttonLiftSettingASBack);
            this.Controls.Add(this.buttonLiftSettingASOK);
            this.Controls.Add(this.groupBoxLiftSettingAS);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LiftSettingIndividualForm";
            this.Text = "Lift Settings For Each Lift";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LiftSettingIndividualForm_FormClosing);
            this.SizeChanged += new System.EventHandler(this.form_SizeChanged);
            this.groupBoxLiftSettingAS.ResumeLayout(false);
            this.groupBoxLiftSettingAS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoomDS)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
