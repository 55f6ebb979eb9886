/*
 * A dialog that lets the user choose between MAC address and room number as the source of device
 * information. The constructor stores the three device lists and preselects the first option. On
 * OK, the MAC choice opens MenuMacSetting modally with those lists, and the room-number choice
 * runs the delivery step in PdfCreatorPresent. On success it sets
 * StartApplicationForm.booGenerateDataMac to match the choice and closes. On failure this dialog
 * stays open.
 */
using PCtool.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PCtool.Common;
using PCtool.Present;
namespace PCtool.View
{
    public partial class MenuMacAndRoomConfig : Form
    {
        #region PRIVATE VARIABLES
        List<List<List<DetailDeviceSettingModel>>> _lstRoomDevices;
        List<List<LobbyDoorSettingModel>> _lstLobbyDevices, _lstDoorDevices;
        #endregion

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED makes Windows paint the form and its children double-buffered,
                // which cuts flicker while redrawing.
                cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                return cp;
            }
        }

        #region CONSTRUCTOR
        public MenuMacAndRoomConfig(List<List<List<DetailDeviceSettingModel>>> lstRoomDevices,List<List<LobbyDoorSettingModel>>  lstLobbyDevices
            ,List<List<LobbyDoorSettingModel>> lstDoorDevices)
        {
            InitializeComponent();
            _lstRoomDevices = lstRoomDevices;
            _lstDoorDevices = lstDoorDevices;
            _lstLobbyDevices = lstLobbyDevices;
            // Index 0 is "MAC Address" in the designer's item list. Left unset, SelectedIndex
            // would be -1, which is not 0 and so would take the room-number branch.
            cbbRelateType.SelectedIndex = 0;
        }
        #endregion

        #region EVENT
        /// <summary>
        /// Description : Confirm to the operation sequence (1001 : MAC Address or 1000 : Room Number)
        /// EventHandles :btnOK_Click
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //MAC Address
            if (cbbRelateType.SelectedIndex == 0)
            {
                // Reported before MenuMacSetting is built, so it runs even when construction then
                // throws.
                CMFunction.HandleResult(1001, string.Empty);
                MenuMacSetting menuMacSetting;
                try
                {
                    menuMacSetting = new MenuMacSetting(_lstRoomDevices, _lstLobbyDevices, _lstDoorDevices, true);
                }
                catch (Exception)
                {
                    // A constructor exception is swallowed, and this dialog stays open with no
                    // flag changed.
                    return;
                }
                // When IsCancelDisplay is true, nothing is shown and this dialog stays open;
                // either way the setting form is closed below.
                if (!menuMacSetting.IsCancelDisplay)
                {
                    menuMacSetting.ShowDialog();
                    // Set after ShowDialog returns, however the setting dialog was closed.
                    StartApplicationForm.booGenerateDataMac = true;
                    Close();
                }
                menuMacSetting.Close();
            }
            //Room Number
            else
            {
                var pdfCreatorPresent = new PdfCreatorPresent();
                // A result of -1 counts as failure: code 2073 is reported, the flag is left as it
                // was, and the dialog stays open.
                if (pdfCreatorPresent.Data_Delivery_Using_The_Room_Number() == -1)
                {
                    CMFunction.HandleResult(2073, string.Empty);
                }
                else
                {
                    CMFunction.HandleResult(1000, string.Empty);
                    StartApplicationForm.booGenerateDataMac = false;
                    Close();
                }
            }
        }
        #endregion
    }
}
