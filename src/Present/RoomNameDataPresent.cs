/*
 * Derives a default room name for each device, grouped by building and floor, and carries user
 * renames back to the device and detail-device models. The constructor has the home form create
 * its control first. When a new or imported setup is flagged, it rebuilds the names while
 * advancing the supplied progress bar, then displays them. Renames edit only the name list;
 * SaveRoomNameChanged later copies the names into the device list.
 */
using System.Collections.Generic;
using PCtool.Model;
using PCtool.View;
using ProgressBar = PCtool.View.ProgressBar;
using System.Windows.Forms;

namespace PCtool.Present
{
	public class RoomNameDataPresent
	{
		private List<List<List<DeviceSettingModel>>> _lstDeviceSettingModel;
		private List<List<List<RoomNameSettingModel>>> _lstRoomNameSettingModel;
		private readonly HomeSettingForm _frmHomeSettingForm;

		public RoomNameDataPresent(HomeSettingForm frmHomeSettingForm, List<List<List<DeviceSettingModel>>> lstDeviceSettingModel, List<List<List<RoomNameSettingModel>>> lstRoomNameSettingModel, ProgressBar pgrBar)
		{
			if (lstDeviceSettingModel == null || lstRoomNameSettingModel == null) return;

			_frmHomeSettingForm = frmHomeSettingForm;
			_lstDeviceSettingModel = lstDeviceSettingModel;
			_lstRoomNameSettingModel = lstRoomNameSettingModel;

			_frmHomeSettingForm.CreateForlstRoomNameSettingControl();

			if (_frmHomeSettingForm.booNewOrImportRoomNameSetting)
			{
				InitForlstRoomNameSettingModel(pgrBar);
			}

			_frmHomeSettingForm.DisplaylstRoomNameSetting(pgrBar, 0);
		}

		private void InitForlstRoomNameSettingModel(ProgressBar pgrBar)
		{
			if (_lstDeviceSettingModel == null || _lstRoomNameSettingModel == null) return;

			RoomNameSettingModel roomNameSettingModel;
			var procesBar = 20;
			int count = 0;
			for (int i = 0; i < _lstDeviceSettingModel.Count; i++)
			{
				for (int j = 0; j < _lstDeviceSettingModel[i].Count; j++)
				{
					for (int k = 0; k < _lstDeviceSettingModel[i][j].Count; k++)
					{
						count++;
					}
				}
			}
			// Integer division turns the device total into a per-step threshold. With 200 devices
			// it is 10, and since the bar moves only once count exceeds it, the bar advances once
			// every 11 devices. Under 20 devices the threshold is 0, so the bar advances on every
			// device.
			procesBar = count/procesBar;
			count = 0;
			_lstRoomNameSettingModel.Clear();

			for (int i = 0; i < _lstDeviceSettingModel.Count; i++)
			{
				_lstRoomNameSettingModel.Add(new List<List<RoomNameSettingModel>>());
				for (int j = 0; j < _lstDeviceSettingModel[i].Count; j++)
				{
					_lstRoomNameSettingModel[i].Add(new List<RoomNameSettingModel>());
					for (int k = 0; k < _lstDeviceSettingModel[i][j].Count; k++)
					{
						string newOrOldBuildingName;
						// With a single building the name is left empty; otherwise the device's
						// building name gets a trailing asterisk.
						if (_lstDeviceSettingModel.Count == 1)
						{
							newOrOldBuildingName = string.Empty;
						}
						else
						{
							newOrOldBuildingName = _lstDeviceSettingModel[i][j][k].StrBuildingName + "*";
						}
						// The default room name is the floor times the form's room factor, plus
						// the room number. If the factor is 100, floor 3 room 5 becomes "305".
						roomNameSettingModel = new RoomNameSettingModel
						{
							IntFloor = _lstDeviceSettingModel[i][j][k].IntFloorNumber,
							StrBuildingName = newOrOldBuildingName,
							IntRoomNumber = _lstDeviceSettingModel[i][j][k].IntRoomNo,
							StrRoomName = ((_lstDeviceSettingModel[i][j][k].IntFloorNumber*_frmHomeSettingForm.UpdateRoomFactor()) + _lstDeviceSettingModel[i][j][k].IntRoomNo).ToString()
						};
						_lstRoomNameSettingModel[i][j].Add(roomNameSettingModel);

						count++;
						// The bar never goes past 100.
						if (count > procesBar && pgrBar.Value + 1 <= 100)
						{
							pgrBar.Value += 1;
							count = 0;
						}
					}
				}
			}
		}

		public void dgvBuildingDataOfRoomNameSettingControl_CellValueChanged(int intBuilding, string strPreRoomName, int intFloor, string strBuildingName, string strRoomName,
			List<List<List<DetailDeviceSettingModel>>> lstDetailDeviceSettingModel)
		{
			if (_lstDeviceSettingModel == null || _lstRoomNameSettingModel == null) return;

			// Every room on the given 1-based building and floor whose current name equals
			// strPreRoomName is updated.
			for (int i = 0; i < _lstRoomNameSettingModel[intBuilding - 1][intFloor - 1].Count; i++)
			{
				if (_lstRoomNameSettingModel[intBuilding - 1][intFloor - 1][i].StrRoomName == strPreRoomName)
				{
					_lstRoomNameSettingModel[intBuilding - 1][intFloor - 1][i].IntFloor = intFloor;
					_lstRoomNameSettingModel[intBuilding - 1][intFloor - 1][i].StrBuildingName = strBuildingName;
					// StrOldRoomName is set only on the first rename, so later renames keep the
					// earliest name.
					if (string.IsNullOrEmpty(_lstRoomNameSettingModel[intBuilding - 1][intFloor - 1][i].StrOldRoomName))
					{
						_lstRoomNameSettingModel[intBuilding - 1][intFloor - 1][i].StrOldRoomName = _lstRoomNameSettingModel[intBuilding - 1][intFloor - 1][i].StrRoomName;
					}
					_lstRoomNameSettingModel[intBuilding - 1][intFloor - 1][i].StrRoomName = strRoomName;
				}
			}
			// The detail-device list is checked for this building and floor first, and only its
			// first device with the old name is renamed.
			if (lstDetailDeviceSettingModel.Count > intBuilding - 1 && lstDetailDeviceSettingModel[intBuilding - 1].Count > intFloor - 1)
			{
				for (int i = 0; i < lstDetailDeviceSettingModel[intBuilding - 1][intFloor - 1].Count; i++)
				{
					if (strPreRoomName.Equals(lstDetailDeviceSettingModel[intBuilding - 1][intFloor - 1][i].StrRoomName))
					{
						lstDetailDeviceSettingModel[intBuilding - 1][intFloor - 1][i].StrRoomName = strRoomName;
						break;
					}
				}
			}
		}

		public void SaveRoomNameChanged()
		{
			if (_lstDeviceSettingModel == null || _lstRoomNameSettingModel == null) return;

			for (int i = 0; i < _lstDeviceSettingModel.Count; i++)
			{
				for (int j = 0; j < _lstDeviceSettingModel[i].Count; j++)
				{
					for (int k = 0; k < _lstDeviceSettingModel[i][j].Count; k++)
					{
						// The name list is indexed with the device list's bounds, so it must have
						// the same building, floor and room layout that
						// InitForlstRoomNameSettingModel builds.
						_lstDeviceSettingModel[i][j][k].StrRoomName = _lstRoomNameSettingModel[i][j][k].StrRoomName;
						_lstDeviceSettingModel[i][j][k].StrOldRoomName = _lstRoomNameSettingModel[i][j][k].StrOldRoomName;
					}
				}
			}
		}
	}
}
