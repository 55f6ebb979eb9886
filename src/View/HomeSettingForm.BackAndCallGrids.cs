/*
 * Handles the Back button of a multi-tab settings form and the edit events of three check-box
 * grids. Going back from certain tabs undoes devices that were just added. Each added equipment
 * entry, keyed by terminal plus name, is removed from the equipment, lobby server, monitor, sensor
 * call-ahead and per-device lists, and the device counts are adjusted. The booWriteCSV flags for
 * whatever changed are set, the matching preCSV writers run, and each flag is cleared after its
 * write. The form then hides, shows AddDeleteDetailDeviceSettingForm modally, and either closes or
 * resets its flags and reopens on tab 4 or 6. The grid handlers copy an edited row into a model,
 * pass it with the row's name to a presenter and set a write flag; the call center grid keeps each
 * door column to one checked row, using intCanEdit to skip the events it raises itself.
 */
using PCtool.Common;
using PCtool.Model;
using PCtool.Present;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PCtool.View;

namespace PCtool.View
{
    public partial class HomeSettingForm : Form
    {
        #region btnBack_Click
        /// <summary>
        /// Moves the tab control back and, when leaving an added-device step, rolls back the
        /// additions before reopening the add/delete form. Tab 0 does not move. On tab 4 with
        /// booControlBoxCheck set, confirming jumps to tab 2. On tab 3, confirming moves to tab 2
        /// as well. Every other tab steps back one with no prompt. Cancel on either prompt returns
        /// before anything else runs, including the Next-button reset.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            pnlRoomSetting.Refresh();
            if (SettingTabControl.SelectedIndex > 0)
            {
                // Tab 4 with booControlBoxCheck skips tab 3 and lands on tab 2, so none of the tab
                // tests further down match after this jump.
                if (SettingTabControl.SelectedIndex == 4 && booControlBoxCheck)
                {
                    DialogResult dr = MessageBox.Show("The settings after Name Settings are initialized. OK?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    if (dr == DialogResult.Cancel)
                    {
                        return;
                    }
                    // Two steps back, past the tab 3 screen; the prompt above is the only
                    // confirmation for this jump.
                    SettingTabControl.SelectedIndex = SettingTabControl.SelectedIndex - 2;
                }
                else
                {
                    if (SettingTabControl.SelectedIndex == 3)
                    {
                        // Leaving tab 3 asks the same kind of confirmation as above; Cancel leaves
                        // the tab unchanged.
                        DialogResult dr = MessageBox.Show("The settings after Lobby Server Settings are initialized. OK?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                        if (dr == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    SettingTabControl.SelectedIndex = SettingTabControl.SelectedIndex - 1;
                }
            }
            // Reached on every click that is not cancelled, including from tab 0: the Next button
            // gets its default text and its image from the form's resources, replacing whatever
            // text or image it held.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HomeSettingForm));
            btnNext.Text = "Next";
            btnNext.Image = ((System.Drawing.Image)resources.GetObject("btnNext.Image"));
            // The new tab decides what follows. Arriving at tab 4 (from 5) restores the saved
            // equipment sub-tab. Arriving at tab 3 while intTabIndex is 4, or at tab 5 while
            // StartApplicationForm.booAddNewDevice is set, starts the rollback and add/delete flow
            // below. Any other tab ends the handler here.
            if (SettingTabControl.SelectedIndex == 4)
            {
                tctEquipmentSetting.SelectedIndex = intEquipmentSettingIndex;
            }
            else if ((SettingTabControl.SelectedIndex == 3 && intTabIndex == 4) || (SettingTabControl.SelectedIndex == 5 && StartApplicationForm.booAddNewDevice))
            {
                // Sub-monitor entries added their monitor and door counts onto rooms; subtracting
                // them, indexed by building, floor and room, returns each room to its earlier
                // counts. Example: a room with IntMonitor 3 and a sub-monitor entry of 1 goes back
                // to 2. The list is then replaced by an empty one, so the same entries are not
                // subtracted on a later pass.
                if (StartApplicationForm.booAddNewDevice)
                {
                    foreach (SubMonitorSettingModel subMonitorModel in lstSubMonitorSettingModel)
                    {
                        lstDeviceSettingModel[subMonitorModel.IntBuildingNumber][subMonitorModel.IntFloorNumber][subMonitorModel.IntRoomNo].IntMonitor -= subMonitorModel.IntMonitor;
                        lstDeviceSettingModel[subMonitorModel.IntBuildingNumber][subMonitorModel.IntFloorNumber][subMonitorModel.IntRoomNo].IntDoor -= subMonitorModel.IntDoor;
                        booWriteCSVDeviceRoomSetting = true;
                    }
                    lstSubMonitorSettingModel = new List<SubMonitorSettingModel>();

                    // Two presenters are built in turn under different flag settings. The first
                    // gets the alarm and ARM lists while booNewOrImportDetailDeviceSensorSetting
                    // is true. The second gets the call center, lobby door and IPC lists after
                    // booNewOrImportDetailDeviceMonitorSetting is also set. Only the second
                    // remains in preDetailDeviceDataPresent.
                    booNewOrImportDetailDeviceSensorSetting = true;
                    preDetailDeviceDataPresent = new DetailDeviceDataPresent(this, lstDeviceSettingModel, lstAlarmSettingModel, lstARMSettingModel, lstDetailDeviceSettingModel);
                    booNewOrImportDetailDeviceMonitorSetting = true;
                    preDetailDeviceDataPresent = new DetailDeviceDataPresent(this, lstDeviceSettingModel, lstCallCenterSettingModel, lstLobbyDoorSettingModel, lstIPCSettingModel, lstDetailDeviceSettingModel);
                    booNewOrImportDetailDeviceSensorSetting = false;
                    // Alarm and ARM data are marked for rewriting, so the saving phase below
                    // writes them together with their detail-device categories.
                    booWriteCSVSensorAlarmSetting = true;
                    booWriteCSVSensorARMSetting = true;
                }
                // Cleared whether or not the block above ran, so a later entry through tab 5 needs
                // the flag to be set again.
                StartApplicationForm.booAddNewDevice = false;

                // Common (not per-building) additions are undone one at a time. Each is keyed by
                // StrTerminal + StrName; for example, terminal "01" with name "A" gives "01A".
                // That key is compared against the names held in every related list.
                if (lstAddCommonEquipmentSettingModel.Count > 0)
                {
                    for (int i = 0; i < lstAddCommonEquipmentSettingModel.Count; i++)
                    {
                        EquipmentSettingModel equipmentModel = lstAddCommonEquipmentSettingModel[i];
                        string equipmentName = equipmentModel.StrTerminal + equipmentModel.StrName;
                        // Only the first entry with the same key is removed; the break also stops
                        // the loop right after RemoveAt has shifted the later entries.
                        for (int k = 0; k < lstCommonEquipmentSettingModel.Count; k++)
                        {
                            if (equipmentName.Equals(lstCommonEquipmentSettingModel[k].StrTerminal + lstCommonEquipmentSettingModel[k].StrName))
                            {
                                booWriteCSVEquipmentSetting = true;
                                lstCommonEquipmentSettingModel.RemoveAt(k);
                                break;
                            }
                        }
                        // Call center, lobby door and IPC lists are per building, so every
                        // building's list is searched, and at most one matching entry is removed
                        // from each.
                        for (int l = 0; l < lstCallCenterSettingModel.Count; l++)
                        {
                            for (int j = 0; j < lstCallCenterSettingModel[l].Count; j++)
                            {
                                if (equipmentName.Equals(lstCallCenterSettingModel[l][j].StrCall))
                                {
                                    booWriteCSVMonitorCallCenterSetting = true;
                                    lstCallCenterSettingModel[l].RemoveAt(j);
                                    break;
                                }
                            }
                        }
                        for (int l = 0; l < lstLobbyDoorSettingModel.Count; l++)
                        {
                            for (int j = 0; j < lstLobbyDoorSettingModel[l].Count; j++)
                            {
                                if (equipmentName.Equals(lstLobbyDoorSettingModel[l][j].StrLobbyDoor))
                                {
                                    booWriteCSVMonitorLobbyDoorSetting = true;
                                    lstLobbyDoorSettingModel[l].RemoveAt(j);
                                    break;
                                }
                            }
                        }
                        for (int l = 0; l < lstIPCSettingModel.Count; l++)
                        {
                            for (int j = 0; j < lstIPCSettingModel[l].Count; j++)
                            {
                                if (equipmentName.Equals(lstIPCSettingModel[l][j].StrIPC))
                                {
                                    booWriteCSVMonitorIPCSetting = true;
                                    lstIPCSettingModel[l].RemoveAt(j);
                                    break;
                                }
                            }
                        }
                        // Within each detail-device entry, only the first five sensor settings are
                        // checked, and only those with BooMonitor set have their lobby door, call
                        // center and IPC lists searched. These removals set no flag of their own.
                        // They are saved only through the detail-device rewrites below, which run
                        // when a monitor or sensor flag is set.
                        for (int l = 0; l < lstDetailDeviceSettingModel.Count; l++)
                        {
                            for (int j = 0; j < lstDetailDeviceSettingModel[l].Count; j++)
                            {
                                for (int m = 0; m < lstDetailDeviceSettingModel[l][j].Count; m++)
                                {
                                    for (int n = 0; n < 5; n++)
                                    {
                                        if (lstDetailDeviceSettingModel[l][j][m].ManagementSensorSettingModel[n].BooMonitor)
                                        {
                                            for (int k = 0; k < lstDetailDeviceSettingModel[l][j][m].ManagementSensorSettingModel[n].lstLobbyDoorSettingModel.Count; k++)
                                            {
                                                if (equipmentName.Equals(lstDetailDeviceSettingModel[l][j][m].ManagementSensorSettingModel[n].lstLobbyDoorSettingModel[k].StrLobbyDoor))
                                                {
                                                    lstDetailDeviceSettingModel[l][j][m].ManagementSensorSettingModel[n].lstLobbyDoorSettingModel.RemoveAt(k);
                                                    break;
                                                }
                                            }
                                            for (int k = 0; k < lstDetailDeviceSettingModel[l][j][m].ManagementSensorSettingModel[n].lstCallCenterSettingModel.Count; k++)
                                            {
                                                if (equipmentName.Equals(lstDetailDeviceSettingModel[l][j][m].ManagementSensorSettingModel[n].lstCallCenterSettingModel[k].StrCall))
                                                {
                                                    lstDetailDeviceSettingModel[l][j][m].ManagementSensorSettingModel[n].lstCallCenterSettingModel.RemoveAt(k);
                                                    break;
                                                }
                                            }
                                            for (int k = 0; k < lstDetailDeviceSettingModel[l][j][m].ManagementSensorSettingModel[n].lstIPCSettingModel.Count; k++)
                                            {
                                                if (equipmentName.Equals(lstDetailDeviceSettingModel[l][j][m].ManagementSensorSettingModel[n].lstIPCSettingModel[k].StrIPC))
                                                {
                                                    lstDetailDeviceSettingModel[l][j][m].ManagementSensorSettingModel[n].lstIPCSettingModel.RemoveAt(k);
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Sensor call-ahead entries hold the same key in StrCall and are searched
                        // across all buildings.
                        for (int l = 0; l < lstCallOfSensorReactionAheadSettingModel.Count; l++)
                        {
                            for (int j = 0; j < lstCallOfSensorReactionAheadSettingModel[l].Count; j++)
                            {
                                if (equipmentName.Equals(lstCallOfSensorReactionAheadSettingModel[l][j].StrCall))
                                {
                                    booWriteCSVSensorCallAheadSetting = true;
                                    lstCallOfSensorReactionAheadSettingModel[l].RemoveAt(j);
                                    break;
                                }
                            }
                        }
                        // Lobby server entries are matched on terminal plus name, in the same way
                        // as the equipment list.
                        for (int k = 0; k < lstCommonLobbyServerSettingModel.Count; k++)
                        {
                            if (equipmentName.Equals(lstCommonLobbyServerSettingModel[k].StrTerminal + lstCommonLobbyServerSettingModel[k].StrName))
                            {
                                booWriteCSVLobbyServerSetting = true;
                                lstCommonLobbyServerSettingModel.RemoveAt(k);
                                break;
                            }
                        }

                        // Lowers the common count for the removed kind by one and floors it at
                        // zero, so removing an entry when the count is already 0 leaves 0 rather
                        // than -1. NVR is a yes/no setting and is simply turned off. Kinds not
                        // listed change no count.
                        switch (equipmentModel.StrEquipmentName)
                        {
                            case "Lobby Station":
                                booWriteCSVDeviceBuildingSetting = true;
                                commonDeviceSettingModel.IntLobbyNumber = commonDeviceSettingModel.IntLobbyNumber - 1;
                                if (commonDeviceSettingModel.IntLobbyNumber < 0)
                                    commonDeviceSettingModel.IntLobbyNumber = 0;
                                break;
                            case "Door Station":
                                booWriteCSVDeviceBuildingSetting = true;
                                otherCommonDeviceSettingModel.IntDoorStationNumber = otherCommonDeviceSettingModel.IntDoorStationNumber - 1;
                                if (otherCommonDeviceSettingModel.IntDoorStationNumber < 0)
                                    otherCommonDeviceSettingModel.IntDoorStationNumber = 0;
                                break;
                            case "Call Center":
                                booWriteCSVDeviceBuildingSetting = true;
                                commonDeviceSettingModel.IntCallCenterNumber = commonDeviceSettingModel.IntCallCenterNumber - 1;
                                if (commonDeviceSettingModel.IntCallCenterNumber < 0)
                                    commonDeviceSettingModel.IntCallCenterNumber = 0;
                                break;
                            case "IP Camera":
                                booWriteCSVDeviceBuildingSetting = true;
                                commonDeviceSettingModel.IntIPCNumber = commonDeviceSettingModel.IntIPCNumber - 1;
                                if (commonDeviceSettingModel.IntIPCNumber < 0)
                                    commonDeviceSettingModel.IntIPCNumber = 0;
                                break;
                            case "NVR":
                                booWriteCSVDeviceBuildingSetting = true;
                                commonDeviceSettingModel.BooNVRNumber = false;
                                break;
                            case "SIP Phone":
                                booWriteCSVDeviceBuildingSetting = true;
                                otherCommonDeviceSettingModel.IntSIPPhoneNumber = otherCommonDeviceSettingModel.IntSIPPhoneNumber - 1;
                                if (otherCommonDeviceSettingModel.IntSIPPhoneNumber < 0)
                                    otherCommonDeviceSettingModel.IntSIPPhoneNumber = 0;
                                break;
                            default:
                                break;
                        }
                    }
                }

                // Per-building tallies of the remaining equipment by kind; building counts are
                // rebuilt from these instead of being decremented.
                int buildingLobbyDevice = 0, buildingCallCenter = 0, buildingIPC = 0, buildingDoor = 0, buildingSIP = 0;
                // Per-building additions. Index i is the building, and the same i is used on
                // lstEquipmentSettingModel and on the call center, lobby door, IPC, call-ahead,
                // lobby server and building-device lists. Each of those lists therefore needs an
                // entry for every building present here, or indexing throws.
                if (lstAddEquipmentSettingModel.Count > 0)
                {
                    for (int i = 0; i < lstAddEquipmentSettingModel.Count; i++)
                    {
                        for (int j = 0; j < lstAddEquipmentSettingModel[i].Count; j++)
                        {
                            EquipmentSettingModel equipmentModel = lstAddEquipmentSettingModel[i][j];
                            string equipmentName = equipmentModel.StrTerminal + equipmentModel.StrName;
                            // Removing the match also zeroes all tallies, so the recount below
                            // starts from nothing.
                            for (int k = 0; k < lstEquipmentSettingModel[i].Count; k++)
                            {
                                if (equipmentName.Equals(lstEquipmentSettingModel[i][k].StrTerminal + lstEquipmentSettingModel[i][k].StrName))
                                {
                                    booWriteCSVEquipmentSetting = true;
                                    lstEquipmentSettingModel[i].RemoveAt(k);
                                    buildingLobbyDevice = 0;
                                    buildingCallCenter = 0;
                                    buildingIPC = 0;
                                    buildingDoor = 0;
                                    buildingSIP = 0;
                                    break;
                                }
                            }
                            // Counts what is left in building i after the removal. Example: a
                            // building with three Lobby Station entries, one of them removed,
                            // yields buildingLobbyDevice 2, which the switch below stores as that
                            // building's IntLobbyNumber.
                            for (int k = 0; k < lstEquipmentSettingModel[i].Count; k++)
                            {
                                switch (lstEquipmentSettingModel[i][k].StrEquipmentName)
                                {
                                    case "Lobby Station":
                                        buildingLobbyDevice++;
                                        break;
                                    case "Call Center":
                                        buildingCallCenter++;
                                        break;
                                    case "IP Camera":
                                        buildingIPC++;
                                        break;
                                    case "Door Station":
                                        buildingDoor++;
                                        break;
                                    case "SIP Phone":
                                        buildingSIP++;
                                        break;
                                    default:
                                        break;
                                }
                            }
                            // Call center, lobby door and IPC matches are looked up only in
                            // building i's list, unlike the common pass, which searches all
                            // buildings.
                            for (int k = 0; k < lstCallCenterSettingModel[i].Count; k++)
                            {
                                if (equipmentName.Equals(lstCallCenterSettingModel[i][k].StrCall))
                                {
                                    booWriteCSVMonitorCallCenterSetting = true;
                                    lstCallCenterSettingModel[i].RemoveAt(k);
                                    break;
                                }
                            }
                            for (int k = 0; k < lstLobbyDoorSettingModel[i].Count; k++)
                            {
                                if (equipmentName.Equals(lstLobbyDoorSettingModel[i][k].StrLobbyDoor))
                                {
                                    booWriteCSVMonitorLobbyDoorSetting = true;
                                    lstLobbyDoorSettingModel[i].RemoveAt(k);
                                    break;
                                }
                            }
                            for (int k = 0; k < lstIPCSettingModel[i].Count; k++)
                            {
                                if (equipmentName.Equals(lstIPCSettingModel[i][k].StrIPC))
                                {
                                    booWriteCSVMonitorIPCSetting = true;
                                    lstIPCSettingModel[i].RemoveAt(k);
                                    break;
                                }
                            }
                            // Detail-device lists are searched across every building, not only
                            // building i, with the same five-setting and BooMonitor rules as the
                            // common pass.
                            for (int k = 0; k < lstDetailDeviceSettingModel.Count; k++)
                            {
                                for (int l = 0; l < lstDetailDeviceSettingModel[k].Count; l++)
                                {
                                    for (int m = 0; m < lstDetailDeviceSettingModel[k][l].Count; m++)
                                    {
                                        for (int n = 0; n < 5; n++)
                                        {
                                            if (lstDetailDeviceSettingModel[k][l][m].ManagementSensorSettingModel[n].BooMonitor)
                                            {
                                                for (int x = 0; x < lstDetailDeviceSettingModel[k][l][m].ManagementSensorSettingModel[n].lstLobbyDoorSettingModel.Count; x++)
                                                {

                                                    if (equipmentName.Equals(lstDetailDeviceSettingModel[k][l][m].ManagementSensorSettingModel[n].lstLobbyDoorSettingModel[x].StrLobbyDoor))
                                                    {
                                                        lstDetailDeviceSettingModel[k][l][m].ManagementSensorSettingModel[n].lstLobbyDoorSettingModel.RemoveAt(x);
                                                        break;
                                                    }
                                                }
                                                for (int x = 0; x < lstDetailDeviceSettingModel[k][l][m].ManagementSensorSettingModel[n].lstCallCenterSettingModel.Count; x++)
                                                {
                                                    if (equipmentName.Equals(lstDetailDeviceSettingModel[k][l][m].ManagementSensorSettingModel[n].lstCallCenterSettingModel[x].StrCall))
                                                    {
                                                        lstDetailDeviceSettingModel[k][l][m].ManagementSensorSettingModel[n].lstCallCenterSettingModel.RemoveAt(x);
                                                        break;
                                                    }
                                                }
                                                for (int x = 0; x < lstDetailDeviceSettingModel[k][l][m].ManagementSensorSettingModel[n].lstIPCSettingModel.Count; x++)
                                                {
                                                    if (equipmentName.Equals(lstDetailDeviceSettingModel[k][l][m].ManagementSensorSettingModel[n].lstIPCSettingModel[x].StrIPC))
                                                    {
                                                        lstDetailDeviceSettingModel[k][l][m].ManagementSensorSettingModel[n].lstIPCSettingModel.RemoveAt(x);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Call-ahead and lobby server entries are also looked up only in
                            // building i.
                            for (int k = 0; k < lstCallOfSensorReactionAheadSettingModel[i].Count; k++)
                            {
                                if (equipmentName.Equals(lstCallOfSensorReactionAheadSettingModel[i][k].StrCall))
                                {
                                    booWriteCSVSensorCallAheadSetting = true;
                                    lstCallOfSensorReactionAheadSettingModel[i].RemoveAt(k);
                                    break;
                                }
                            }
                            for (int k = 0; k < lstLobbyServerSettingModel[i].Count; k++)
                            {
                                if (equipmentName.Equals(lstLobbyServerSettingModel[i][k].StrTerminal + lstLobbyServerSettingModel[i][k].StrName))
                                {
                                    booWriteCSVLobbyServerSetting = true;
                                    lstLobbyServerSettingModel[i].RemoveAt(k);
                                    break;
                                }
                            }

                            // Stores the fresh tally for the removed kind in building i and zeroes
                            // the tallies before the next entry. NVR only clears BooNVRNumber and
                            // leaves the tallies as they are. A kind not listed stores nothing.
                            switch (equipmentModel.StrEquipmentName)
                            {
                                case "Lobby Station":
                                    booWriteCSVDeviceBuildingSetting = true;
                                    lstBuildingDeviceSettingModel[i].IntLobbyNumber = buildingLobbyDevice;
                                    buildingLobbyDevice = 0;
                                    buildingCallCenter = 0;
                                    buildingIPC = 0;
                                    buildingDoor = 0;
                                    buildingSIP = 0;
                                    break;
                                case "Door Station":
                                    booWriteCSVDeviceBuildingSetting = true;
                                    lstOtherBuildingDeviceSettingModel[i].IntDoorStationNumber = buildingDoor;
                                    buildingLobbyDevice = 0;
                                    buildingCallCenter = 0;
                                    buildingIPC = 0;
                                    buildingDoor = 0;
                                    buildingSIP = 0;
                                    break;
                                case "Call Center":
                                    booWriteCSVDeviceBuildingSetting = true;
                                    lstBuildingDeviceSettingModel[i].IntCallCenterNumber = buildingCallCenter;
                                    buildingLobbyDevice = 0;
                                    buildingCallCenter = 0;
                                    buildingIPC = 0;
                                    buildingDoor = 0;
                                    buildingSIP = 0;
                                    break;
                                case "IP Camera":
                                    booWriteCSVDeviceBuildingSetting = true;
                                    lstBuildingDeviceSettingModel[i].IntIPCNumber = buildingIPC;
                                    buildingLobbyDevice = 0;
                                    buildingCallCenter = 0;
                                    buildingIPC = 0;
                                    buildingDoor = 0;
                                    buildingSIP = 0;
                                    break;
                                case "NVR":
                                    booWriteCSVDeviceBuildingSetting = true;
                                    lstBuildingDeviceSettingModel[i].BooNVRNumber = false;
                                    break;
                                case "SIP Phone":
                                    booWriteCSVDeviceBuildingSetting = true;
                                    lstOtherBuildingDeviceSettingModel[i].IntSIPPhoneNumber = buildingSIP;
                                    buildingLobbyDevice = 0;
                                    buildingCallCenter = 0;
                                    buildingIPC = 0;
                                    buildingDoor = 0;
                                    buildingSIP = 0;
                                    break;
                            }
                        }
                    }
                }

                // Saving phase: each flag set above triggers its writers once and is then cleared,
                // so nothing is written again unless a later step sets the flag. The
                // building-device flag writes both the per-building and the common models of both
                // device groups.
                if (booWriteCSVDeviceBuildingSetting)
                {
                    preCSV.WriteBuildingDeviceSettingData(lstBuildingDeviceSettingModel);
                    preCSV.WriteBuildingCommonDeviceSettingData(commonDeviceSettingModel);
                    preCSV.WriteOtherBuildingDeviceSettingData(lstOtherBuildingDeviceSettingModel);
                    preCSV.WriteOtherBuildingCommonDeviceSettingData(otherCommonDeviceSettingModel);
                    booWriteCSVDeviceBuildingSetting = false;
                }
                if (booWriteCSVDeviceRoomSetting)
                {
                    preCSV.WriteDeviceSettingData(lstDeviceSettingModel);
                    booWriteCSVDeviceRoomSetting = false;
                }
                if (booWriteCSVLobbyServerSetting)
                {
                    preCSV.WriteCommonLobbyServerSettingData(lstCommonLobbyServerSettingModel);
                    preCSV.WriteLobbyServerSettingData(lstLobbyServerSettingModel);
                    booWriteCSVLobbyServerSetting = false;
                }
                if (booWriteCSVEquipmentSetting)
                {
                    preCSV.WriteEquipmentSettingData(lstEquipmentSettingModel);
                    preCSV.WriteCommonEquipmentSettingData(lstCommonEquipmentSettingModel);
                    booWriteCSVEquipmentSetting = false;
                }
                // For each monitor and sensor category, the category list is written, then the
                // detail-device data for that category is cleared and rewritten from
                // lstDetailDeviceSettingModel. The same category number is passed to both of those
                // calls.
                if (booWriteCSVMonitorCallCenterSetting)
                {
                    preCSV.WriteCallCenterSettingData(lstCallCenterSettingModel);
                    preCSV.ClearAllCSVDetailDeviceFile(3);
                    preCSV.WriteInvididualDeviceSettingData(lstDetailDeviceSettingModel, 3);
                    booWriteCSVMonitorCallCenterSetting = false;
                }
                if (booWriteCSVMonitorLobbyDoorSetting)
                {
                    preCSV.WriteLobbyDoorSettingData(lstLobbyDoorSettingModel);
                    preCSV.ClearAllCSVDetailDeviceFile(4);
                    preCSV.WriteInvididualDeviceSettingData(lstDetailDeviceSettingModel, 4);
                    booWriteCSVMonitorLobbyDoorSetting = false;
                }
                if (booWriteCSVMonitorIPCSetting)
                {
                    preCSV.WriteIPCSettingData(lstIPCSettingModel);
                    preCSV.ClearAllCSVDetailDeviceFile(5);
                    preCSV.WriteInvididualDeviceSettingData(lstDetailDeviceSettingModel, 5);
                    booWriteCSVMonitorIPCSetting = false;
                }
                if (booWriteCSVSensorAlarmSetting)
                {
                    preCSV.WriteAlarmSettingData(lstAlarmSettingModel);
                    preCSV.ClearAllCSVDetailDeviceFile(1);
                    preCSV.WriteInvididualDeviceSettingData(lstDetailDeviceSettingModel, 1);
                    booWriteCSVSensorAlarmSetting = false;
                }
                if (booWriteCSVSensorARMSetting)
                {
                    preCSV.WriteARMSettingData(lstARMSettingModel);
                    preCSV.ClearAllCSVDetailDeviceFile(2);
                    preCSV.WriteInvididualDeviceSettingData(lstDetailDeviceSettingModel, 2);
                    booWriteCSVSensorARMSetting = false;
                }
                // Call-ahead data is written on its own, with no detail-device rewrite.
                if (booWriteCSVSensorCallAheadSetting)
                {
                    preCSV.WriteCallOfSensorReactionAheadSettingData(lstCallOfSensorReactionAheadSettingModel);
                    booWriteCSVSensorCallAheadSetting = false;
                }

                // The form stays hidden while the add/delete form runs modally. That form receives
                // this form and the same list objects used above, so any changes it makes to those
                // lists are visible here afterwards.
                this.Visible = false;
                AddDeleteDetailDeviceSettingForm AddForm = new AddDeleteDetailDeviceSettingForm(this, lstRoomSettingModel, lstDeviceSettingModel, lstDetailDeviceSettingModel, commonDeviceSettingModel, lstBuildingDeviceSettingModel, otherCommonDeviceSettingModel, lstOtherBuildingDeviceSettingModel, lstCommonEquipmentSettingModel, lstEquipmentSettingModel, lstAddCommonEquipmentSettingModel, lstAddEquipmentSettingModel, lstSubMonitorSettingModel);
                AddForm.ShowDialog(this);
                // If the add/delete form did not request a return to resetting and
                // intAbnormalClose is -1, this form closes without being shown again.
                if (!AddDeleteDetailDeviceSettingForm._booGoToResetting && intAbnormalClose == -1)
                {
                    this.Close();
                    return;
                }
                // Otherwise the tab control is reset to 0; the form closes when intTabIndex is 0
                // and is prepared to resume in every other case.
                SettingTabControl.SelectedIndex = 0;
                if (intTabIndex == 0)
                {
                    this.Close();
                }
                else
                {
                    // Resuming: the room name and equipment screens are marked to be built again
                    // rather than reloaded, intTabIndex becomes 4, and a presenter over the alarm
                    // and ARM lists is created.
                    booNewOrImportDetailDeviceSensorSetting = true;
                    UpdateLobbyServerSetting();
                    booFromAddDelete = true;
                    booCreateRoomNameSetting = true;
                    booCreateEquipmentSetting = true;
                    booNewOrImportRoomNameSetting = false;
                    booNewOrImportEquipmentSetting = false;
                    intTabIndex = 4;
                    booNeedCleanBackup = false;
                    preDetailDeviceDataPresent = new DetailDeviceDataPresent(this, lstDeviceSettingModel, lstAlarmSettingModel, lstARMSettingModel, lstDetailDeviceSettingModel);
                    // intAbnormalClose 1 marks every later screen to be rebuilt, turns every
                    // import flag off, requests every CSV write, and reopens on tab 6 with a
                    // presenter over the monitor lists. Any other value reopens on tab 4.
                    if (intAbnormalClose == 1)
                    {
                        booCreateSensorSetting = true;
                        booCreateMonitorSetting = true;
                        booCreateLobbySetting = true;
                        booWriteCSVDeviceBuildingSetting = true;
                        booNewOrImportLobbyServerSetting = true;
                        booNewOrImportAlarmSetting = false;
                        booNewOrImportARMSetting = false;
                        booNewOrImportCallReactionAheadDataSetting = false;
                        booNewOrImportCallCenterSetting = false;
                        booNewOrImportLobbyDoorSetting = false;
                        booNewOrImportIPCSetting = false;
                        booNewOrImportRoomBuildingSetting = false;
                        booNewOrImportDetailDeviceSensorSetting = false;
                        booNewOrImportDetailDeviceMonitorSetting = false;
                        booNewOrImportReceptionCallLobbySetting = false;
                        booNewOrImportCallCenterLobbySetting = false;
                        booNewOrImportRoomLSCallSetting = false;
                        booNewOrImportCallCenterForDoor = false;
                        booNewOrImportRoomCallingForDoor = false;
                        booWriteCSVSensorAlarmSetting = true;
                        booWriteCSVSensorARMSetting = true;
                        booWriteCSVSensorCallAheadSetting = true;
                        booWriteCSVMonitorCallCenterSetting = true;
                        booWriteCSVMonitorLobbyDoorSetting = true;
                        booWriteCSVMonitorIPCSetting = true;
                        booWriteCSVMonitorRoomMonitorSetting = true;
                        booWriteCSVReceptionCallLobbySetting = true;
                        booWriteCSVCallCenterLobbySetting = true;
                        booWriteCSVRoomBuildingLobbySetting = true;
                        booWriteCSVDeviceRoomSetting = true;
                        booWriteCSVLobbyServerSetting = true;
                        booWriteCSVEquipmentSetting = true;
                        SettingTabControl.SelectedIndex = 6;
                        intTabIndex = 6;
                        StartApplicationForm.boolUpdateVersion = false;
                        booCheckChangeValueIPC = false;
                        booCheckChangeValueCallCenter = false;
                        boolCheckChangeValueLobbyDoor = false;
                        preDetailDeviceDataPresent = new DetailDeviceDataPresent(this, lstDeviceSettingModel, lstCallCenterSettingModel, lstLobbyDoorSettingModel, lstIPCSettingModel, lstDetailDeviceSettingModel);
                    }
                    else
                    {
                        SettingTabControl.SelectedIndex = 4;
                    }
                    // Clears the add-device Next state, resets intAbnormalClose to 0 and empties
                    // the progress bar before the form becomes visible again.
                    AdditionDeviceSetting.booGoNext = false;
                    intAbnormalClose = 0;
                    pgrBarAttached.Value = 0;
                    this.Visible = true;
                }
            }
        }
        #endregion

        #region Call Center For Door EditValue
        /// <summary>
        /// Keeps each door column of the call center grid to a single checked row, then sends every
        /// row to the presenter. Setting other cells to false raises this event again, and
        /// intCanEdit counts those writes so each nested call only decrements it and returns.
        /// Example: checking row 2 in column 3 while rows 0 and 4 are checked raises intCanEdit to
        /// 2, and the two events raised for rows 0 and 4 use it up. The counter check comes first,
        /// so a nested event consumes its count even while booCreateLobbySetting is set.
        /// </summary>
        private void dgvCallDoor_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (intCanEdit > 0)
            {
                intCanEdit--;
                return;
            }
            if (booCreateLobbySetting)
            {
                return;
            }
            // User clicks on the grid and moves to new radio button
            DataGridView dgvReceptionCallDoorStationSetting = sender as DataGridView;
            // Events from a sender that is not a grid, or with a RowIndex below 0, are ignored.
            if (dgvReceptionCallDoorStationSetting == null || e.RowIndex < 0)
            {
                return;
            }
            for (int i = 0; i < dgvReceptionCallDoorStationSetting.Rows.Count; i++)
            {
                if (i == e.RowIndex)
                {
                    continue;
                }
                // Empty cells are skipped; any value that parses as true is set to false.
                if (dgvReceptionCallDoorStationSetting.Rows[i].Cells[e.ColumnIndex].Value == null)
                {
                    continue;
                }
                bool check;
                bool.TryParse(dgvReceptionCallDoorStationSetting.Rows[i].Cells[e.ColumnIndex].Value.ToString(), out check);
                if (check)
                {
                    intCanEdit++;
                    dgvReceptionCallDoorStationSetting.Rows[i].Cells[e.ColumnIndex].Value = false;
                }
            }
            int rowIndex = e.RowIndex;
            string strName;
            // If the edited row has no name, nothing is sent, though other rows in the column have
            // already been cleared by this point.
            if (dgvReceptionCallDoorStationSetting.Rows[rowIndex].Cells.Count > 0 && dgvReceptionCallDoorStationSetting.Rows[rowIndex].Cells[0].Value != null)
            {
                strName = dgvReceptionCallDoorStationSetting.Rows[rowIndex].Cells[0].Value.ToString();
            }
            else
            {
                return;
            }
            // Builds one model per row. Column 0 gives StrCallCenter, which also becomes strName,
            // so each row is sent under its own name. Every other column adds one entry to
            // LstBooDoor, in column order.
            for (int i = 0; i < dgvReceptionCallDoorStationSetting.Rows.Count; i++)
            {
                CallCenterForDoorStationModel recModel = new CallCenterForDoorStationModel();
                for (int j = 0; j < dgvReceptionCallDoorStationSetting.ColumnCount; j++)
                {
                    if (j == 0)
                    {
                        if (dgvReceptionCallDoorStationSetting.Rows[i].Cells[0].Value != null)
                        {
                            recModel.StrCallCenter = dgvReceptionCallDoorStationSetting.Rows[i].Cells[0].Value.ToString();
                        }
                        else
                        {
                            recModel.StrCallCenter = string.Empty;
                        }
                        strName = recModel.StrCallCenter;
                    }
                    else
                    {
                        // In the edited column, only the edited row keeps its parsed value; every
                        // other row gets false there, matching the clearing loop above.
                        if (e.ColumnIndex == j)
                        {
                            if (rowIndex == i)
                            {
                                recModel.LstBooDoor.Add(ParseDoorCell(dgvReceptionCallDoorStationSetting.Rows[i].Cells[j].Value));
                            }
                            else
                            {
                                recModel.LstBooDoor.Add(false);
                            }
                        }
                        else
                        {
                            // The other columns are parsed from the cell text. A null or
                            // non-boolean cell there counts as false.
                            recModel.LstBooDoor.Add(ParseDoorCell(dgvReceptionCallDoorStationSetting.Rows[i].Cells[j].Value));
                        }
                    }
                }
                // Called once per row, after all of that row's columns have been added.
                preCallCenterForDoor.dgvDoorCallCenterSettingControl_CellValueChanged(strName, recModel);
            }
            booWriteCSVCallCenterForDoorSetting = true;
        }

        /// <summary>
        /// Convert.ToString turns null into an empty string, which TryParse rejects, so null, empty
        /// or non-boolean values give false, while "True" or "true" give true.
        /// </summary>
        private static bool ParseDoorCell(object objValue)
        {
            bool booResult;
            bool.TryParse(Convert.ToString(objValue), out booResult);
            return booResult;
        }
        #endregion

        #region Room Calling For Door Station EditValue
        /// <summary>
        /// Copies the edited row of the room-calling door grid into a
        /// RoomCallingForDoorStationModel and passes it, with the row's name, to
        /// preRoomCallingForDoor. Unlike the call center grid, it leaves the other rows untouched.
        /// </summary>
        private void dgvRoomDSCall_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (booCreateLobbySetting)
            {
                return;
            }
            DataGridView dgvReceptionCallDoorStationSetting = sender as DataGridView;
            // A sender that is not a grid, or a row without a name, goes to
            // CMFunction.HandleResult with -1; header rows simply return.
            if (dgvReceptionCallDoorStationSetting == null)
            {
                CMFunction.HandleResult(-1, string.Empty);
                return;
            }
            if (e.RowIndex < 0)
            {
                return;
            }
            int rowIndex = e.RowIndex;
            RoomCallingForDoorStationModel recModel = new RoomCallingForDoorStationModel();
            string strName;
            if (dgvReceptionCallDoorStationSetting.Rows[rowIndex].Cells.Count > 0 && dgvReceptionCallDoorStationSetting.Rows[rowIndex].Cells[0].Value != null)
            {
                strName = dgvReceptionCallDoorStationSetting.Rows[rowIndex].Cells[0].Value.ToString();
            }
            else
            {
                CMFunction.HandleResult(-1, string.Empty);
                return;
            }
            // Column 0 sets strRoomCall, and each later column adds one value in column order. A
            // null cell throws at ToString and non-boolean text throws in bool.Parse; both are
            // caught, and false is added.
            for (int i = 0; i < dgvReceptionCallDoorStationSetting.ColumnCount; i++)
            {
                if (i == 0)
                {
                    recModel.strRoomCall = dgvReceptionCallDoorStationSetting.Rows[rowIndex].Cells[0].Value.ToString();
                }
                else
                {
                    try
                    {
                        bool boo = dgvReceptionCallDoorStationSetting.Rows[rowIndex].Cells[i].ReadOnly;
                        // Read-only cells are always allowed, so they are forced to checked before
                        // being read; only when not yet checked, as Mono raises CellValueChanged
                        // again for an equal value.
                        if (boo && !true.Equals(dgvReceptionCallDoorStationSetting.Rows[rowIndex].Cells[i].Value))
                        {
                            dgvReceptionCallDoorStationSetting.Rows[rowIndex].Cells[i].Value = true;
                        }
                        recModel.AddValue(bool.Parse(dgvReceptionCallDoorStationSetting.Rows[rowIndex].Cells[i].Value.ToString()));
                    }
                    catch
                    {
                        recModel.AddValue(false);
                    }
                }
                // This call sits inside the column loop, so the presenter receives the same model
                // once per column, each time with one more value added.
                preRoomCallingForDoor.dgvDoorRoomCallSettingControl_CellValueChanged(strName, recModel);
            }
            // Only sets the flag; this handler writes nothing itself.
            booWriteCSVRoomCallingForDoorSetting = true;
        }
        #endregion

        #region Room LS Call EditValue
        /// <summary>
        /// Uses the same row-to-model pattern for the room lobby-station call grid, filling a
        /// RoomBuildingLobbyCallSettingModel whose StrBuilding comes from column 0. Here the
        /// presenter is called once, after every column has been read.
        /// </summary>
        private void dgvRoomLSCallOfLobbySettingControl_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (booCreateLobbySetting)
            {
                return;
            }
            DataGridView dgvRoomLSCallOfLobbySetting = sender as DataGridView;
            if (dgvRoomLSCallOfLobbySetting == null)
            {
                CMFunction.HandleResult(-1, string.Empty);
                return;
            }
            if (e.RowIndex < 0)
            {
                return;
            }
            int rowIndex = e.RowIndex;
            RoomBuildingLobbyCallSettingModel recModel = new RoomBuildingLobbyCallSettingModel();
            string strName;
            if (dgvRoomLSCallOfLobbySetting.Rows[rowIndex].Cells.Count > 0 && dgvRoomLSCallOfLobbySetting.Rows[rowIndex].Cells[0].Value != null)
            {
                strName = dgvRoomLSCallOfLobbySetting.Rows[rowIndex].Cells[0].Value.ToString();
            }
            else
            {
                CMFunction.HandleResult(-1, string.Empty);
                return;
            }
            for (int i = 0; i < dgvRoomLSCallOfLobbySetting.ColumnCount; i++)
            {
                if (i == 0)
                {
                    recModel.StrBuilding = dgvRoomLSCallOfLobbySetting.Rows[rowIndex].Cells[0].Value.ToString();
                }
                else
                {
                    try
                    {
                        bool boo = dgvRoomLSCallOfLobbySetting.Rows[rowIndex].Cells[i].ReadOnly;
                        if (boo && !true.Equals(dgvRoomLSCallOfLobbySetting.Rows[rowIndex].Cells[i].Value))
                        {
                            // Read-only cells are forced to checked, so those calls always stay
                            // allowed; only when not yet checked, as Mono raises CellValueChanged
                            // again for an equal value.
                            dgvRoomLSCallOfLobbySetting.Rows[rowIndex].Cells[i].Value = true;
                        }
                        // Read-only cells reach this parse already set to true; a null or
                        // non-boolean cell is caught below and recorded as false.
                        recModel.AddValue(bool.Parse(dgvRoomLSCallOfLobbySetting.Rows[rowIndex].Cells[i].Value.ToString()));
                    }
                    catch
                    {
                        recModel.AddValue(false);
                    }
                }
            }
            preRoomBuildingLobbyCallDataPresent.dgvRoomLSCallOfLobbySettingControl_CellValueChanged(strName, recModel);
            // Only marks the room lobby call data as changed; this handler writes nothing itself.
            booWriteCSVRoomBuildingLobbySetting = true;
        }
        #endregion
    }
}
