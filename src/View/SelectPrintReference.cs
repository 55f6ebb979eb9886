/*
 * A small menu that holds the project data it was built with and passes it unchanged to one of two
 * report dialogs. Each button opens its dialog modally, owned by this menu. The menu stays open
 * afterwards, so the other dialog can be opened too. Cancel closes the menu through its
 * DialogResult rather than a handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using PCtool.Model;

namespace PCtool.View
{
    /// <summary>
    /// Data Reference menu: opens the device setting reference sheets or the lobby phone book
    /// with the project data it is given.
    /// </summary>
    public class SelectPrintReference : Form
    {
        private StartApplicationForm _frmStartApplicationForm;
        private List<BuildingInfoModel> _lstBuildingInfo;
        private List<BuildingEquipInfoModel> _lstBuildingEquipInfo;
        private CommonInfoModel _commonInfo;
        /// <summary>
        /// The call centre list and the two lobby call lists are passed only to PhonebookPrint. The
        /// setting guide does not receive them.
        /// </summary>
        private List<List<CallCenterSettingModel>> _lstCallCenterSettingModel;
        private List<ReceptionCallLobbySettingModel> _lstReceptionCallLobbySettingModel;
        private List<RoomBuildingLobbyCallSettingModel> _lstRoomBuildingLobbyCallSettingModel;
        private Button btnSettingReference;
        private Button btnPhonebook;
        private Button btnCancel;

        public SelectPrintReference(StartApplicationForm frmStartApplicationForm,
                                    List<BuildingInfoModel> lstBuildingInfo,
                                    List<BuildingEquipInfoModel> lstBuildingEquipInfo,
                                    CommonInfoModel commonInfo,
                                    List<List<CallCenterSettingModel>> lstCallCenterSettingModel,
                                    List<ReceptionCallLobbySettingModel> lstReceptionCallLobbySettingModel,
                                    List<RoomBuildingLobbyCallSettingModel> lstRoomBuildingLobbyCallSettingModel)
        {
            InitializeComponent();
            _frmStartApplicationForm = frmStartApplicationForm;
            _lstBuildingInfo = lstBuildingInfo;
            _lstBuildingEquipInfo = lstBuildingEquipInfo;
            _commonInfo = commonInfo;
            _lstCallCenterSettingModel = lstCallCenterSettingModel;
            _lstReceptionCallLobbySettingModel = lstReceptionCallLobbySettingModel;
            _lstRoomBuildingLobbyCallSettingModel = lstRoomBuildingLobbyCallSettingModel;
        }

        /// <summary>
        /// The setting guide also receives the start form, which the phonebook does not.
        /// </summary>
        private void btnSettingReference_Click(object sender, EventArgs e)
        {
            // HowToSettingGuide takes equipment info before building info, the reverse of the
            // order PhonebookPrint uses. Keep that in mind when editing either call.
            new HowToSettingGuide(_frmStartApplicationForm, _commonInfo, _lstBuildingEquipInfo, _lstBuildingInfo).ShowDialog(this);
        }

        private void btnPhonebook_Click(object sender, EventArgs e)
        {
            new PhonebookPrint(_lstBuildingInfo, _lstBuildingEquipInfo, _commonInfo, _lstCallCenterSettingModel, _lstReceptionCallLobbySettingModel, _lstRoomBuildingLobbyCallSettingModel).ShowDialog(this);
        }

        private IContainer components = null;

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
        /// btnCancel has no Click handler. Its DialogResult of Cancel closes the menu when it was
        /// opened with ShowDialog, and as CancelButton it also answers Esc.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSettingReference = new System.Windows.Forms.Button();
            this.btnPhonebook = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnSettingReference
            // 
            this.btnSettingReference.Location = new System.Drawing.Point(12, 12);
            this.btnSettingReference.Size = new System.Drawing.Size(259, 29);
            this.btnSettingReference.Text = "1. Set Device Reference";
            this.btnSettingReference.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSettingReference.Click += new System.EventHandler(this.btnSettingReference_Click);
            // 
            // btnPhonebook
            // 
            this.btnPhonebook.Location = new System.Drawing.Point(12, 47);
            this.btnPhonebook.Size = new System.Drawing.Size(259, 29);
            this.btnPhonebook.Text = "2. Phonebook of Lobby Station";
            this.btnPhonebook.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPhonebook.Click += new System.EventHandler(this.btnPhonebook_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(196, 88);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // SelectPrintReference
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 123);
            this.Controls.Add(this.btnSettingReference);
            this.Controls.Add(this.btnPhonebook);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Data Reference";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
