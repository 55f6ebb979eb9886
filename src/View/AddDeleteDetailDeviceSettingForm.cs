/*
 * Shows a small two-button dialog that either hands the caller's setting lists to an
 * AdditionDeviceSetting dialog for adding equipment or marks the session for re-setting. The
 * constructor only stores references to the lists it is given, so the add dialog and this form
 * work on the same list objects as the caller. The outcome is passed back through static flags:
 * this form's _booGoToResetting and booClose, plus flags on HomeSettingForm and
 * StartApplicationForm. FormClosing reads those flags to pick the close code it writes to
 * HomeSettingForm.intAbnormalClose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PCtool.Model;

namespace PCtool.View
{
    public class AddDeleteDetailDeviceSettingForm : Form
    {
        #region × ®“¬ “ ’  > ÿ™—¡‹
            public bool booCreateDetailDeviceSetting = true;

            public bool booCreateEquipmentSetting = true;
            public bool booDelLobbyServer = false;

            /// <summary>
            /// These statics are shared by every instance and outlive the form, so values set here
            /// stay visible to other forms after this one closes.
            /// </summary>
            public static bool booTerminal = false;
            public static bool _booGoToResetting = false;
            public static bool booClose = false;

            private List<List<RoomSettingModel>> _lstRoomSettingModel;
            private List<List<List<DeviceSettingModel>>> _lstDeviceSettingModel;
            private List<List<List<DetailDeviceSettingModel>>> _lstDetailDeviceSettingModel;

            private List<SubMonitorSettingModel> _lstSubMonitorSettingModel;

            public readonly List<BuildingDeviceSettingModel> lstBuildingDeviceSettingModel;
            public readonly BuildingDeviceSettingModel commonDeviceSettingModel;

            public readonly List<OtherBuildingDeviceSettingModel> lstOtherBuildingDeviceSettingModel;
            public readonly OtherBuildingDeviceSettingModel otherCommonDeviceSettingModel;
            public readonly List<EquipmentSettingModel> lstCommonEquipmentSettingModel;
            public readonly List<List<EquipmentSettingModel>> lstEquipmentSettingModel;

            private HomeSettingForm _frmHomeSettingForm;

            protected override CreateParams CreateParams
            {
                get
                {
                    CreateParams cp = base.CreateParams;
                    // Adds the extended style WS_EX_COMPOSITED, so the window and its children are
                    // painted together with double buffering, which reduces flicker.
                    cp.ExStyle |= 0x02000000;
                    return cp;
                }
            }


            /// <summary>
            /// Equipment queued for addition, passed through unchanged to AdditionDeviceSetting.
            /// </summary>
            private List<EquipmentSettingModel> _lstAddCommonEquipmentSettingModel;
            private List<List<EquipmentSettingModel>> _lstAddEquipmentSettingModel;

            private Button btnResetting;
            private Button btnAdd;

            private IContainer components = null;
        #endregion × ®“¬ “ ’  > ÿ™—¡‹

        #region ∑—Ë«ÊÌ‘
        public AddDeleteDetailDeviceSettingForm(HomeSettingForm frmHomeSettingForm,
                                            List<List<RoomSettingModel>> lstRoomSettingModel,
                                            List<List<List<DeviceSettingModel>>> lstDeviceSettingModel,
                                            List<List<List<DetailDeviceSettingModel>>> lstDetailDeviceSettingModel,
                                            BuildingDeviceSettingModel CommonDeviceSettingModel,
                                            List<BuildingDeviceSettingModel> lstBuildingDeviceSettingModel,
                                            OtherBuildingDeviceSettingModel OtherCommonDeviceSettingModel,
                                            List<OtherBuildingDeviceSettingModel> lstOtherBuildingDeviceSettingModel,
                                            List<EquipmentSettingModel> lstCommonEquipmentSettingModel,
                                            List<List<EquipmentSettingModel>> lstEquipmentSettingModel,
                                            List<EquipmentSettingModel> lstAddCommonEquipmentSettingModel,
                                            List<List<EquipmentSettingModel>> lstAddEquipmentSettingModel,
                                            List<SubMonitorSettingModel> lstSubMonitorSettingModel)
        {
            InitializeComponent();
            this._frmHomeSettingForm = frmHomeSettingForm;
            _lstRoomSettingModel = lstRoomSettingModel;
            _lstDeviceSettingModel = lstDeviceSettingModel;
            _lstDetailDeviceSettingModel = lstDetailDeviceSettingModel;
            this.commonDeviceSettingModel = CommonDeviceSettingModel;
            this.lstBuildingDeviceSettingModel = lstBuildingDeviceSettingModel;
            this.otherCommonDeviceSettingModel = OtherCommonDeviceSettingModel;
            this.lstOtherBuildingDeviceSettingModel = lstOtherBuildingDeviceSettingModel;
            this.lstCommonEquipmentSettingModel = lstCommonEquipmentSettingModel;
            this.lstEquipmentSettingModel = lstEquipmentSettingModel;
            _lstSubMonitorSettingModel = lstSubMonitorSettingModel;

            this._lstAddCommonEquipmentSettingModel = lstAddCommonEquipmentSettingModel;
            this._lstAddEquipmentSettingModel = lstAddEquipmentSettingModel;
            // The static flag keeps its value from any earlier instance, so it is cleared here;
            // otherwise a past re-setting choice would change what this form's FormClosing
            // reports.
            _booGoToResetting = false;
        }
        #endregion ∑—Ë«ÊÌ‘

        #region EVENT

            /// <summary>
            /// Records a re-setting choice. The flags tell HomeSettingForm the request came from
            /// this dialog and tell StartApplicationForm that no device is being added, and
            /// _booGoToResetting makes FormClosing write 0.
            /// </summary>
            private void btnResetting_Click(object sender, EventArgs e)
            {
                HomeSettingForm.booFromAddDelete = true;
                StartApplicationForm.booAddNewDevice = false;
                _booGoToResetting = true;
                Hide();
                // Mono enables the windows this dialog disabled only when it closes with a result.
                DialogResult = DialogResult.Cancel;
            }

            /// <summary>
            /// Branches are checked in order, so _booGoToResetting wins over booAddNewDevice.
            /// Neither flag set gives -1, for example when the window is closed without choosing;
            /// resetting gives 0; an add in progress without AdditionDeviceSetting.booGoNext takes
            /// the third branch. Any other combination leaves intAbnormalClose unchanged.
            /// </summary>
            private void AddDeleteDetailDeviceSettingForm_FormClosing(object sender, FormClosingEventArgs e)
            {
                if (_booGoToResetting == false && StartApplicationForm.booAddNewDevice == false)
                {
                    HomeSettingForm.intAbnormalClose = -1;
                }
                else if(_booGoToResetting)
                {
                    HomeSettingForm.intAbnormalClose = 0;
                }
                else if(_booGoToResetting == false && StartApplicationForm.booAddNewDevice && !AdditionDeviceSetting.booGoNext)
                {
                    // booClose is set to true before an AdditionDeviceSetting is built with the
                    // same arguments as in btnAdd_Click. That dialog is then disposed without
                    // being shown, and this form disposes and closes itself.
                    booClose = true;
                    AdditionDeviceSetting additionDevice = new AdditionDeviceSetting(_frmHomeSettingForm, _lstRoomSettingModel, _lstDeviceSettingModel, commonDeviceSettingModel, lstBuildingDeviceSettingModel, lstCommonEquipmentSettingModel, lstEquipmentSettingModel, _lstAddCommonEquipmentSettingModel, _lstAddEquipmentSettingModel, otherCommonDeviceSettingModel, lstOtherBuildingDeviceSettingModel, _lstDetailDeviceSettingModel, _lstSubMonitorSettingModel, _frmHomeSettingForm.controlBoxDHCPLanguageSettingModel.BooControlbox);
                    additionDevice.Dispose();
                    additionDevice.Close();
                    Dispose();
                    Close();
                }
            }

            /// <summary>
            /// Starts an addition by replacing the static pre-lists on HomeSettingForm and emptying
            /// the sub-monitor list. That list is the caller's own object, so the caller sees it
            /// emptied too.
            /// </summary>
            private void btnAdd_Click(object sender, EventArgs e)
            {
                HomeSettingForm.lstAddEquipmentSettingModelPre = new List<List<EquipmentSettingModel>>();
                HomeSettingForm.lstAddCommonEquipmentSettingModelPre = new List<EquipmentSettingModel>();

                _lstSubMonitorSettingModel.Clear();
                booClose = false;

                AdditionDeviceSetting additionDevice;
                // If reading BooControlbox through the home form, or the first construction,
                // throws, the dialog is built again with true in place of that flag.
                try
                {
                    additionDevice = new AdditionDeviceSetting(_frmHomeSettingForm, _lstRoomSettingModel, _lstDeviceSettingModel, commonDeviceSettingModel, lstBuildingDeviceSettingModel, lstCommonEquipmentSettingModel, lstEquipmentSettingModel, _lstAddCommonEquipmentSettingModel, _lstAddEquipmentSettingModel, otherCommonDeviceSettingModel, lstOtherBuildingDeviceSettingModel, _lstDetailDeviceSettingModel, _lstSubMonitorSettingModel, _frmHomeSettingForm.controlBoxDHCPLanguageSettingModel.BooControlbox);
                }
                catch
                { 
                    additionDevice = new AdditionDeviceSetting(_frmHomeSettingForm, _lstRoomSettingModel, _lstDeviceSettingModel, commonDeviceSettingModel, lstBuildingDeviceSettingModel, lstCommonEquipmentSettingModel, lstEquipmentSettingModel, _lstAddCommonEquipmentSettingModel, _lstAddEquipmentSettingModel, otherCommonDeviceSettingModel, lstOtherBuildingDeviceSettingModel, _lstDetailDeviceSettingModel, _lstSubMonitorSettingModel, true);
                }

                // Hides this form before the add dialog runs modally. ShowDialog blocks until that
                // dialog closes, and only then is DialogResult set, which ends this form's own
                // modal loop when it was opened with ShowDialog.
                Hide();

                additionDevice.ShowDialog();
                DialogResult = DialogResult.Cancel;
            }
        #endregion EVENT

        /// <summary>
        /// components stays null here, because InitializeComponent never assigns it, so only the
        /// base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Equal MinimumSize and MaximumSize pin the dialog size so it cannot be resized. Both
        /// buttons share TabIndex 1.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AddDeleteDetailDeviceSettingForm));
            this.btnResetting = new Button();
            this.btnAdd = new Button();
            this.SuspendLayout();
            // 
            // btnResetting
            // 
            this.btnResetting.Location = new Point(26, 69);
            this.btnResetting.Name = "btnResetting";
            this.btnResetting.Size = new Size(316, 35);
            this.btnResetting.TabIndex = 1;
            this.btnResetting.Text = "Equipment Re-Settings";
            this.btnResetting.UseVisualStyleBackColor = true;
            this.btnResetting.Click += new EventHandler(this.btnResetting_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new Point(26, 28);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(316, 35);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Equipment Addition";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // AddDeleteDetailDeviceSettingForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(374, 127);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnResetting);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximumSize = new Size(390, 165);
            this.MinimumSize = new Size(390, 165);
            this.Name = "AddDeleteDetailDeviceSettingForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Device Addition/Re-Settings";
            this.FormClosing += new FormClosingEventHandler(this.AddDeleteDetailDeviceSettingForm_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
