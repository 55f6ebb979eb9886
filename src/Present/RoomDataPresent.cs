/*
 * Builds and edits per-building floor rows for the room settings grid, writing into the caller's
 * list in place. The constructor regenerates the rows from the building list when a new or
 * imported setup is flagged. It then has the home form create its control and display the data,
 * passing 0.
 */
using System.Collections.Generic;
using PCtool.Model;
using PCtool.View;

namespace PCtool.Present
{
	public class RoomDataPresent
	{
		private readonly List<List<RoomSettingModel>> _lstRoomSettingModel;
		private readonly List<BuildingSettingModel> _lstBuildingSettingModel;
		private readonly HomeSettingForm _frmHomeSettingForm;

		public RoomDataPresent(HomeSettingForm frmHomeSettingForm, List<BuildingSettingModel> lstBuildingSettingModel, List<List<RoomSettingModel>> lstRoomSettingModel)
		{
			if (lstBuildingSettingModel == null || lstRoomSettingModel == null) return;

			_frmHomeSettingForm = frmHomeSettingForm;
			_lstBuildingSettingModel = lstBuildingSettingModel;
			_lstRoomSettingModel = lstRoomSettingModel;

			if (_frmHomeSettingForm.booNewOrImportRoomSetting)
			{
				UpdateData();
			}

			frmHomeSettingForm.CreateForlstRoomSettingControl();
			frmHomeSettingForm.DisplaylstRoomSettingdgvBuildingData(0);
		}

		public void UpdateData()
		{
			if (_lstBuildingSettingModel == null || _lstRoomSettingModel == null) return;

			// Makes one row per floor for each building, all checked, with floors numbered from 1
			// and IntRoom set to the building's room count. A building with 3 floors and 10 rooms
			// yields floors 1 to 3, each with IntRoom 10.
			_lstRoomSettingModel.Clear();

			for (int i = 0; i < _lstBuildingSettingModel.Count; i++)
			{
				_lstRoomSettingModel.Add(new List<RoomSettingModel>());
				for (int j = 0; j < _lstBuildingSettingModel[i].IntNumberOfFloor; j++)
				{
					var roomSettingModel = new RoomSettingModel
					{
						IntBuildingNumber = _lstBuildingSettingModel[i].IntBuildingNumber,
						StrBuildingName = _lstBuildingSettingModel[i].StrBuildingName,
						BooCheck = true,
						IntFloor = j + 1,
						IntRoom = _lstBuildingSettingModel[i].IntNumberOfRoom
					};

					_lstRoomSettingModel[i].Add(roomSettingModel);
				}
			}
		}

		public void dgvBuildingDataOfRoomSettingControl_CellValueChanged(int intBuilding, bool booCheck, int intFloor, int intRoom)
		{
			if (_lstBuildingSettingModel == null || _lstRoomSettingModel == null) return;

			// intBuilding and intFloor are 1-based, and intFloor both picks the row and is stored
			// back into it.
			_lstRoomSettingModel[intBuilding - 1][intFloor - 1].BooCheck = booCheck;
			_lstRoomSettingModel[intBuilding - 1][intFloor - 1].IntFloor = intFloor;
			_lstRoomSettingModel[intBuilding - 1][intFloor - 1].IntRoom = intRoom;
		}
	}
}
