/*
 * Holds one row of an add-device form, where the choices for device type, building, floor and name
 * are filled in from left to right. The constructor binds a fixed list of device types to the
 * first combo box. DrawAddDevStep then sets which parts of the row are enabled, each higher step
 * opening one more part. The public fields keep the current step and the earlier selections for
 * the code that hosts the row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace PCtool.View
{
    public partial class AddDeviceControlSubRM : UserControl
    {
        public String strOldName;
        /// <summary>
        /// Holds the last step from 1 to 4 passed to DrawAddDevStep, and stays 0 until the first
        /// such call.
        /// </summary>
        public int intCurrentState = 0;
        /// <summary>
        /// The old-index fields start at -1, the same value a ComboBox SelectedIndex takes when
        /// nothing is selected.
        /// </summary>
        public int intOldDeviceIndex = -1;
        public int intOldBuildingIndex = -1;
        public int intOldFloorIndex = -1;
        public int intOldRoomIndex = -1;

        public bool canDrawNextControl = true;

        public AddDeviceControlSubRM()
        {
            InitializeComponent();

            // Each key is the text shown in the list and each value is what SelectedValue returns;
            // keys must be unique, because Dictionary.Add throws on a duplicate.
            Dictionary<string, string> comboSource = new Dictionary<string, string>();

            comboSource.Add("Sub Room Monitor", "Sub Room Monitor");
            comboSource.Add("Lobby Station", "Lobby Station");
            comboSource.Add("Door Station for Room", "Door Station for Room");
            // This is the only entry whose shown text and value differ: choosing "Door Station
            // Common" gives the value "Door Station".
            comboSource.Add("Door Station Common", "Door Station");
            comboSource.Add("Call Center", "Call Center");
            comboSource.Add("IP Camera", "IP Camera");
            comboSource.Add("NVR", "NVR");
            comboSource.Add("SIP Phone", "SIP Phone");

            cbbDeviceType.DataSource = new BindingSource(comboSource, null);
            cbbDeviceType.DisplayMember = "Key";
            cbbDeviceType.ValueMember = "Value";
            // Clearing the selection after binding leaves the row blank instead of preselecting
            // the first entry.
            cbbDeviceType.SelectedIndex = -1;
        }

        /* Turn on different state controll */
        public void DrawAddDevStep(int intStep)
        {
            // A step outside 1 to 4, such as 0 or 5, changes neither the state nor any Enabled
            // flag, because no case below matches it.
            if (intStep >= 1 && intStep <= 4)
            {
                intCurrentState = intStep;
            }
            switch (intStep)
            {
                // Step 1 opens only device type and building.
                case 1:
                    lblDevice.Enabled = true;
                    cbbDeviceType.Enabled = true;
                    picNext1.Enabled = true;
                    lblBuilding.Enabled = true;
                    cbbBuilding.Enabled = true;


                    picNext2.Enabled = false;
                    lblFloor.Enabled = false;
                    cbbFloor.Enabled = false;

                    picNext3.Enabled = false;
                    lblName.Enabled = false;
                    cbbName.Enabled = false;

                    btnDelete.Enabled = false;

                    break;
                // Step 2 opens the floor box and also the arrow before Name, but the name box
                // stays disabled.
                case 2:
                    lblDevice.Enabled = true;
                    cbbDeviceType.Enabled = true;
                    picNext1.Enabled = true;
                    lblBuilding.Enabled = true;
                    cbbBuilding.Enabled = true;


                    picNext2.Enabled = true;
                    lblFloor.Enabled = true;
                    cbbFloor.Enabled = true;

                    picNext3.Enabled = true;
                    lblName.Enabled = false;
                    cbbName.Enabled = false;

                    btnDelete.Enabled = false;

                    break;
                // Step 3 opens the name box.
                case 3:
                    lblDevice.Enabled = true;
                    cbbDeviceType.Enabled = true;
                    picNext1.Enabled = true;
                    lblBuilding.Enabled = true;
                    cbbBuilding.Enabled = true;


                    picNext2.Enabled = true;
                    lblFloor.Enabled = true;
                    cbbFloor.Enabled = true;

                    picNext3.Enabled = true;
                    lblName.Enabled = true;
                    cbbName.Enabled = true;
                   
                    btnDelete.Enabled = false;

                    break;
                // Step 4 is the only state in which Delete is enabled.
                case 4:
                    lblDevice.Enabled = true;
                    cbbDeviceType.Enabled = true;
                    picNext1.Enabled = true;
                    lblBuilding.Enabled = true;
                    cbbBuilding.Enabled = true;


                    picNext2.Enabled = true;
                    lblFloor.Enabled = true;
                    cbbFloor.Enabled = true;

                    picNext3.Enabled = true;
                    lblName.Enabled = true;
                    cbbName.Enabled = true;
                    

                    btnDelete.Enabled = true;


                    break;
            }
        }
    }
}
