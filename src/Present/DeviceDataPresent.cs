/*
 * Builds and edits the per-room device settings behind the home settings form's device grid. The
 * constructor stores the shared room and device lists and, in new-or-import mode, regenerates the
 * devices from the room counts. It then has the form create and fill its device control.
 * UpdateData rebuilds the three-level device list (building, floor, room) in place, so the form's
 * own reference sees the result. The cell handlers edit one room or a whole building. The two
 * separate-setting handlers open a modal detail form that receives this presenter, then read back
 * its final tab index.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using PCtool.Model;
using PCtool.View;
using ProgressBar = PCtool.View.ProgressBar;

namespace PCtool.Present
{
    /// <summary>
    /// DeviceDataPresent
    /// </summary>
    public class DeviceDataPresent
    {
        #region Define Variable Field
        /// <summary>
        /// _lstDeviceSettingModel
        /// </summary>
        private readonly List<List<List<DeviceSettingModel>>> _lstDeviceSettingModel;

        /// <summary>
        /// _lstRoomSettingModel
        /// </summary>
        private readonly List<List<RoomSettingModel>> _lstRoomSettingModel;

        /// <summary>
        /// _frmHomeSettingForm
        /// </summary>
        private readonly HomeSettingForm _frmHomeSettingForm;


        /// <summary>
        /// intTabIndex
        /// </summary>
        public int intTabIndex;

        /// <summary>
        /// booNewOrImportDetailSetting
        /// </summary>
        public bool booNewOrImportDetailDeviceSensorSetting = true;

        /// <summary>
        /// booNewOrImportDetailSetting
        /// </summary>
        public bool booNewOrImportDetailDeviceMonitorSetting = true;
        #endregion

        /// <summary>
        /// DeviceDataPresent
        /// </summary>
        /// <param name="frmHomeSettingForm"></param>
        /// <param name="lstRoomSettingModel"></param>
        /// <param name="lstDeviceSettingModel"></param>
        /// <param name="pgrBar"></param>
        public DeviceDataPresent(HomeSettingForm frmHomeSettingForm,
            List<List<RoomSettingModel>> lstRoomSettingModel,
            List<List<List<DeviceSettingModel>>> lstDeviceSettingModel,
            ProgressBar pgrBar)
        {
            // When either list is null, the constructor returns before anything is stored, so
            // every field stays at its default and the form's device control is never created
            // here.
            if (lstRoomSettingModel == null || lstDeviceSettingModel == null)
            {
                return;
            }
            // 设置主窗体Form变量
            this._frmHomeSettingForm = frmHomeSettingForm;

            // The lists are kept by reference. UpdateData and the cell handlers change the
            // caller's objects directly, which is how edits reach the form.
            this._lstRoomSettingModel = lstRoomSettingModel;

            this._lstDeviceSettingModel = lstDeviceSettingModel;

            // The device list is regenerated from the room counts only in new-or-import mode.
            // Otherwise the existing device entries, with any edited Monitor and Door values, are
            // displayed as they are.
            if (this._frmHomeSettingForm.booNewOrImportDeviceSetting)
            {
                UpdateData(pgrBar);
            }

            // Creates the device control and then fills its building grid, passing the same
            // progress bar and 0.
            this._frmHomeSettingForm.CreateForlstDeviceSettingControl();
            this._frmHomeSettingForm.DisplaylstDeviceSettingdgvBuildingData(pgrBar, 0);
        }

        /// <summary>
        /// UpdateData
        /// </summary>
        /// <param name="pgrBar"></param>
        public void UpdateData(ProgressBar pgrBar)
        {
            if (this._lstRoomSettingModel == null || this._lstDeviceSettingModel == null)
            {
                return;
            }

            // ProgressBar增加速度
            float progressBarMaxNumber = 30.0f;

            // 计算Room总数
            int roomCount = 0;
            // This first pass only counts rooms. It adds up IntRoom for every floor entry of every
            // building, so the progress step can be sized before any device is built.
            for (int i = 0; i < this._lstRoomSettingModel.Count; i++)
            {
                for (int j = 0; j < this._lstRoomSettingModel[i].Count; j++)
                {
                    for (int k = 0; k < this._lstRoomSettingModel[i][j].IntRoom; k++)
                    {
                        roomCount++;
                    }
                }
            }

            // Turns the fixed 30 into rooms per progress tick, in float arithmetic. For 90 rooms
            // this gives 3.0, so the bar advances every 3 rooms, 30 ticks in all. For 100 rooms it
            // gives about 3.33, so a tick fires on every 4th room, 25 ticks. With no rooms the
            // result is 0 and the loop below adds nothing.
            progressBarMaxNumber = roomCount / progressBarMaxNumber;
            // From here on the counter is reused as the count of rooms since the last tick.
            roomCount = 0;

            // The list is cleared in place rather than replaced, because the field is readonly and
            // the form holds the same list. Every previous device entry, including edited Monitor
            // and Door values, is discarded.
            this._lstDeviceSettingModel.Clear();
            for (int i = 0; i < this._lstRoomSettingModel.Count; i++)
            {
                // The device list mirrors the room list's shape: one entry per building, one inner
                // list per floor entry, and IntRoom devices in each.
                this._lstDeviceSettingModel.Add(new List<List<DeviceSettingModel>>());
                for (int j = 0; j < this._lstRoomSettingModel[i].Count; j++)
                {
                    this._lstDeviceSettingModel[i].Add(new List<DeviceSettingModel>());
                    for (int k = 0; k < this._lstRoomSettingModel[i][j].IntRoom; k++)
                    {
                        var rm = this._lstRoomSettingModel[i][j];

                        // Each room gets a 1-based IntRoomNo and a name equal to the floor times
                        // the form's room factor plus the room number. For example, floor 3, room
                        // 2 and a factor of 100 give "302". Monitor starts at 1 and Door at 0.
                        var dev = new DeviceSettingModel()
                        {
                            IntBuildingNumber = rm.IntBuildingNumber,
                            StrBuildingName = rm.StrBuildingName,
                            IntFloorNumber = rm.IntFloor,
                            IntRoomNo = k + 1,
                            StrRoomName = (rm.IntFloor * this._frmHomeSettingForm.UpdateRoomFactor() + (k + 1)).ToString(),
                            IntMonitor = 1,
                            IntDoor = 0
                        };

                        this._lstDeviceSettingModel[i][j].Add(dev);

                        roomCount++;
                        // Once enough rooms have been built for one step, the bar moves by 1 and
                        // the counter restarts.
                        if (roomCount >= progressBarMaxNumber)
                        {
                            pgrBar.Value += 1;
                            roomCount = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// dgvBuildingDataOfDeviceSettingControl_CellValueChanged
        /// </summary>
        public void dgvBuildingDataOfDeviceSettingControl_CellValueChanged(
            int intBuilding, int intFloor, string strRoomNo, int inMonitor, int intDoor)
        {
            if (this._lstRoomSettingModel == null
                || this._lstDeviceSettingModel == null)
            {
                return;
            }

            // intBuilding and intFloor are 1-based, hence the -1. The room is found by its name
            // string, not its position. There is no break, so every room on that floor with the
            // same name gets the new Monitor and Door values.
            for (int i = 0; i < this._lstDeviceSettingModel[intBuilding - 1][intFloor - 1].Count; i++)
            {
                if (strRoomNo == this._lstDeviceSettingModel[intBuilding - 1][intFloor - 1][i].StrRoomName)
                {
                    // 如果修改了Monitor和Door的数据，那么更新_lstDeviceSettingModel。
                    DeviceSettingModel deviceSettingModel = this._lstDeviceSettingModel[intBuilding - 1][intFloor - 1][i];
                    deviceSettingModel.IntMonitor = inMonitor;
                    deviceSettingModel.IntDoor = intDoor;
                }
            }
        }

        /// <summary>
        /// dgvBuildingDataOfDeviceSettingControlDoorAllChecked
        /// </summary>
        /// <param name="intBuilding"></param>
        /// <param name="intDoor"></param>
        public void dgvBuildingDataOfDeviceSettingControlDoorAllChecked(
            int intBuilding, int intDoor)
        {
            if (this._lstRoomSettingModel == null
                || this._lstDeviceSettingModel == null)
            {
                return;
            }

            // Walks every floor of the 1-based building and sets the same Door value on all of its
            // rooms. Monitor values are left as they are.
            for (int j = 1; j <= this._lstDeviceSettingModel[intBuilding - 1].Count; j++)
            {
                for (int i = 0; i < this._lstDeviceSettingModel[intBuilding - 1][j - 1].Count; i++)
                {
                    DeviceSettingModel deviceSettingModel = this._lstDeviceSettingModel[intBuilding - 1][j - 1][i];
                    deviceSettingModel.IntDoor = intDoor;
                }
            }
        }

        /// <summary>
        /// btnSeparateSetting_Click
        /// </summary>
        public void btnSeparateSetting_Click(
            List<List<RoomSettingModel>> lstRoomSettingModel,
            List<List<List<DeviceSettingModel>>> lstDeviceSettingModel,
            List<List<AlarmSettingModel>> lstAlarmSettingModel,
            List<List<ARMSettingModel>> lstARMSettingModel,
            List<List<List<DetailDeviceSettingModel>>> lstDetailDeviceSettingModel,
            int intTabIndex)
        {
            // A null in any list makes the click do nothing, so no detail form opens.
            if (lstRoomSettingModel == null
                || lstDeviceSettingModel == null
                || lstAlarmSettingModel == null
                || lstARMSettingModel == null
                || lstDetailDeviceSettingModel == null)
            {
                return;
            }

            // 切换到2个界面的数据的设置，其余数据属性都一样。
            if (!this._frmHomeSettingForm.booNewOrImportDetailDeviceSensorSetting)
            {
                // The flag starts true and is only ever cleared here, copying a false value from
                // the home form. This class never sets it back to true.
                this.booNewOrImportDetailDeviceSensorSetting = false;
            }

            // The detail form receives this presenter, so it can reach the presenter's public
            // members while it is open.
            DetailDeviceSettingForm detailDeviceSettingForm =
                new DetailDeviceSettingForm(this,
                lstRoomSettingModel, lstDeviceSettingModel,
                lstAlarmSettingModel, lstARMSettingModel,
                lstDetailDeviceSettingModel, intTabIndex);
            // ShowDialog blocks until the detail form closes, so the tab index read afterwards is
            // the one the form ended on.
            detailDeviceSettingForm.ShowDialog();
            detailDeviceSettingForm.Focus();

            this.intTabIndex = detailDeviceSettingForm.intTabIndex;
        }

        /// <summary>
        /// btnSeparateMS_Click
        /// </summary>
        public void btnSeparateMS_Click(
            List<List<RoomSettingModel>> lstRoomSettingModel,
            List<List<List<DeviceSettingModel>>> lstDeviceSettingModel,
            List<List<CallCenterSettingModel>> lstCallCenterSettingModel,
            List<List<LobbyDoorSettingModel>> lstLobbyDoorSettingModel,
            List<List<IPCSettingModel>> lstIPCSettingModel,
            List<List<List<DetailDeviceSettingModel>>> lstDetailDeviceSettingModel,
            int intTabIndex)
        {
            // Same flow as btnSeparateSetting_Click, but it passes the call-center, lobby-door and
            // IPC lists, uses the monitor flag, and calls the other DetailDeviceSettingForm
            // constructor.
            if (lstRoomSettingModel == null
                || lstDeviceSettingModel == null
                || lstCallCenterSettingModel == null
                || lstLobbyDoorSettingModel == null
                || lstIPCSettingModel == null
                || lstDetailDeviceSettingModel == null)
            {
                return;
            }

            // 切换到2个界面的数据的设置，其余数据属性都一样。
            if (!this._frmHomeSettingForm.booNewOrImportDetailDeviceMonitorSetting)
            {
                this.booNewOrImportDetailDeviceMonitorSetting = false;
            }

            DetailDeviceSettingForm detailDeviceSettingForm =
                new DetailDeviceSettingForm(this,
                lstRoomSettingModel, lstDeviceSettingModel,
                lstCallCenterSettingModel, lstLobbyDoorSettingModel,
                lstIPCSettingModel, lstDetailDeviceSettingModel, intTabIndex);
            detailDeviceSettingForm.ShowDialog();
            detailDeviceSettingForm.Focus();

            this.intTabIndex = detailDeviceSettingForm.intTabIndex;
        }

        /// <summary>
        /// WriteSensorSettingsToCSV
        /// </summary>
        public void WriteSensorSettingsToCSV()
        {
            // Both CSV writers delegate to the home form, which gives the detail form a route to
            // them through this presenter.
            this._frmHomeSettingForm.WriteSensorSettingsToCSV();
        }

        /// <summary>
        /// WriteMonitorSettingsToCSV
        /// </summary>
        public void WriteMonitorSettingsToCSV()
        {
            this._frmHomeSettingForm.WriteMonitorSettingsToCSV();
        }
    }
}
