/*
 * Lets the user edit door station and SIP phone counts while the models passed in stay untouched.
 * The constructor keeps those models as a baseline and gives OtherBuildingDeviceDataPresent fresh
 * copies; the presenter then drives the two public grid methods. Each finished cell edit is
 * checked, written back to the grid as a whole number and forwarded to the presenter, either as
 * the common count or with a building id. OK compares the copies with the baseline and sets the
 * two public result flags for the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PCtool.Model;
using PCtool.Present;

namespace PCtool.View
{
    /// <summary>
    /// Edits the number of door stations and SIP phones for common use: one grid for the whole
    /// site and one per building. It works on copies, which OtherBuildingDeviceDataPresent takes
    /// over only when booSaveOtherBuildingDeviceSettingData is set.
    /// </summary>
    public class OtherSettingDeviceForm : Form
    {
        /// <summary>
        /// Working copies of the counts. The presenter is given these same objects, and GetModel
        /// reads them for display and for fallback values.
        /// </summary>
        public OtherBuildingDeviceSettingModel otherCommonDeviceSettingModel;
        public List<OtherBuildingDeviceSettingModel> lstOtherBuildingDeviceSettingModel;
        /// <summary>
        /// Set only by OK. Cancel or the close box leaves it at its default of false.
        /// </summary>
        public bool booSaveOtherBuildingDeviceSettingData;
        /// <summary>
        /// True after OK when any count differs from the value the form was opened with.
        /// </summary>
        public bool booCreateEquipmentSetting;
        private readonly List<List<RoomSettingModel>> _lstRoomSettingModel;
        /// <summary>
        /// Baseline references to the caller's models, compared with the copies in btnOK_Click. The
        /// constructor does not modify them.
        /// </summary>
        private readonly OtherBuildingDeviceSettingModel _otherCommonDeviceSettingModelPre;
        private readonly List<OtherBuildingDeviceSettingModel> _lstOtherBuildingDeviceSettingModelPre;
        private readonly OtherBuildingDeviceDataPresent _preOtherBuildingDeviceDataPresent;
        /// <summary>
        /// The common grid first (IntBuildingId 0), then one per building.
        /// </summary>
        private List<OtherDeviceSettingControl> _lstOtherDeviceSettingControl;
        private FlowLayoutPanel pnlOtherDeviceSetting;
        private Button btnOK;
        private Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        public OtherSettingDeviceForm(List<List<RoomSettingModel>> lstRoomSettingModel, OtherBuildingDeviceSettingModel otherCommonDeviceSettingModel, List<OtherBuildingDeviceSettingModel> lstOtherBuildingDeviceSettingModel)
        {
            InitializeComponent();
            _lstRoomSettingModel = lstRoomSettingModel;
            _otherCommonDeviceSettingModelPre = otherCommonDeviceSettingModel;
            _lstOtherBuildingDeviceSettingModelPre = lstOtherBuildingDeviceSettingModel;
            // Copy carries just the two counts into a new object, so editing a copy never touches
            // the baseline.
            this.otherCommonDeviceSettingModel = Copy(otherCommonDeviceSettingModel);
            this.lstOtherBuildingDeviceSettingModel = lstOtherBuildingDeviceSettingModel.ConvertAll(Copy);
            // The presenter builds and fills the grids through the two methods below.
            _preOtherBuildingDeviceDataPresent = new OtherBuildingDeviceDataPresent(this, lstRoomSettingModel, this.otherCommonDeviceSettingModel, this.lstOtherBuildingDeviceSettingModel);
        }

        private static OtherBuildingDeviceSettingModel Copy(OtherBuildingDeviceSettingModel model)
        {
            return new OtherBuildingDeviceSettingModel { IntDoorStationNumber = model.IntDoorStationNumber, IntSIPPhoneNumber = model.IntSIPPhoneNumber };
        }

        /// <summary>
        /// Creates the common grid and one grid per building.
        /// </summary>
        public void CreateForOtherDeviceSettingControl()
        {
            // Id -1 gives IntBuildingId 0, which marks the common grid.
            _lstOtherDeviceSettingControl = new List<OtherDeviceSettingControl> { new OtherDeviceSettingControl("Common", -1) };
            // The loop length follows the device model list, but the title reads
            // _lstRoomSettingModel[i][0]. The room list therefore needs a building with at least
            // one room for each index i. With a single building, the title is just "Building".
            for (int i = 0; i < lstOtherBuildingDeviceSettingModel.Count; i++)
            {
                _lstOtherDeviceSettingControl.Add(new OtherDeviceSettingControl(_lstRoomSettingModel.Count == 1 ? "Building" : "Building " + _lstRoomSettingModel[i][0].StrBuildingName, i));
            }
            foreach (OtherDeviceSettingControl otherDeviceSettingControl in _lstOtherDeviceSettingControl)
            {
                // Every grid, the common one included, shares one handler. The handler finds the
                // grid's model through its parent control.
                otherDeviceSettingControl.dgvBuildingData.CellEndEdit += dgvBuildingData_CellEndEdit;
                // The flow panel lays the grids out in list order, so the common grid comes first.
                pnlOtherDeviceSetting.Controls.Add(otherDeviceSettingControl);
            }
        }

        /// <summary>
        /// Shows the counts held in the form's models.
        /// </summary>
        public void DisplaylstOtherBuildingDeviceSettingModel()
        {
            foreach (OtherDeviceSettingControl otherDeviceSettingControl in _lstOtherDeviceSettingControl)
            {
                OtherBuildingDeviceSettingModel model = GetModel(otherDeviceSettingControl);
                // Clearing before adding keeps exactly one row per grid on repeated calls. The
                // edit handler reads only row 0.
                otherDeviceSettingControl.dgvBuildingData.Rows.Clear();
                otherDeviceSettingControl.dgvBuildingData.Rows.Add(model.IntDoorStationNumber, model.IntSIPPhoneNumber);
                // Leaves no cell shown as selected after the row is added.
                otherDeviceSettingControl.dgvBuildingData.ClearSelection();
            }
        }

        private OtherBuildingDeviceSettingModel GetModel(OtherDeviceSettingControl otherDeviceSettingControl)
        {
            // For example, IntBuildingId 2 reads lstOtherBuildingDeviceSettingModel[1]. Any id
            // other than 0 must lie in 1 to Count.
            return otherDeviceSettingControl.IntBuildingId == 0 ? otherCommonDeviceSettingModel : lstOtherBuildingDeviceSettingModel[otherDeviceSettingControl.IntBuildingId - 1];
        }

        /// <summary>
        /// Passes the edited counts to the presenter. A cell that is not a whole number of zero or
        /// more gets its previous value back.
        /// </summary>
        private void dgvBuildingData_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // Relies on the grid sitting two levels below its OtherDeviceSettingControl. A
            // different nesting would make this cast fail.
            OtherDeviceSettingControl otherDeviceSettingControl = (OtherDeviceSettingControl)dgv.Parent.Parent;
            OtherBuildingDeviceSettingModel model = GetModel(otherDeviceSettingControl);
            int intDoorStationNumber, intSIPPhoneNumber;
            // A null cell becomes an empty string and fails TryParse. For example, "abc" or "-2"
            // falls back to the model's current count, while "7" is kept as 7.
            if (!int.TryParse(Convert.ToString(dgv.Rows[0].Cells[0].Value), out intDoorStationNumber) || intDoorStationNumber < 0)
            {
                intDoorStationNumber = model.IntDoorStationNumber;
            }
            if (!int.TryParse(Convert.ToString(dgv.Rows[0].Cells[1].Value), out intSIPPhoneNumber) || intSIPPhoneNumber < 0)
            {
                intSIPPhoneNumber = model.IntSIPPhoneNumber;
            }
            // Writing the parsed ints back shows "07" as 7 and puts rejected input back to the
            // previous count.
            dgv.Rows[0].Cells[0].Value = intDoorStationNumber;
            dgv.Rows[0].Cells[1].Value = intSIPPhoneNumber;
            // Common grid edits go to one presenter method. Building edits pass the one-based id
            // with the two counts.
            if (otherDeviceSettingControl.IntBuildingId == 0)
            {
                _preOtherBuildingDeviceDataPresent.dgvBuildingData_CellEndEdit(intDoorStationNumber, intSIPPhoneNumber);
            }
            else
            {
                _preOtherBuildingDeviceDataPresent.dgvBuildingDataOfOtherDeviceSettingControl_CellEndEdit(otherDeviceSettingControl.IntBuildingId, intDoorStationNumber, intSIPPhoneNumber);
            }
        }

        /// <summary>
        /// Reports a save; a changed count also asks the wizard to rebuild the equipment setting.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            booSaveOtherBuildingDeviceSettingData = true;
            // The flag is recomputed on each OK. The common counts seed it and each building ORs
            // in its own comparison, so one change anywhere (for example a door station count
            // going from 2 to 3) makes it true.
            booCreateEquipmentSetting = otherCommonDeviceSettingModel.IntDoorStationNumber != _otherCommonDeviceSettingModelPre.IntDoorStationNumber
                || otherCommonDeviceSettingModel.IntSIPPhoneNumber != _otherCommonDeviceSettingModelPre.IntSIPPhoneNumber;
            for (int i = 0; i < lstOtherBuildingDeviceSettingModel.Count; i++)
            {
                // The baseline list is indexed by i. This relies on ConvertAll having built the
                // copies with the same length and order.
                booCreateEquipmentSetting |= lstOtherBuildingDeviceSettingModel[i].IntDoorStationNumber != _lstOtherBuildingDeviceSettingModelPre[i].IntDoorStationNumber
                    || lstOtherBuildingDeviceSettingModel[i].IntSIPPhoneNumber != _lstOtherBuildingDeviceSettingModelPre[i].IntSIPPhoneNumber;
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The panel is anchored on all sides and has AutoScroll, so it scrolls when the grids
        /// outgrow it. OK and Cancel stay at the bottom right when the form is resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlOtherDeviceSetting = new FlowLayoutPanel();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.pnlOtherDeviceSetting.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlOtherDeviceSetting.AutoScroll = true;
            this.pnlOtherDeviceSetting.Location = new Point(6, 6);
            this.pnlOtherDeviceSetting.Name = "pnlOtherDeviceSetting";
            this.pnlOtherDeviceSetting.Size = new Size(672, 330);
            this.pnlOtherDeviceSetting.TabIndex = 0;
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new Point(522, 342);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Location = new Point(603, 342);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(684, 371);
            this.Controls.Add(this.pnlOtherDeviceSetting);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MinimizeBox = false;
            this.Name = "OtherSettingDeviceForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Other Device Setting";
            this.ResumeLayout(false);
        }
    }
}
