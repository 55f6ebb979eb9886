/*
 * Holds, for each building, a list of rows that each name a building as StrRoomMonitor and carry a
 * BooCall flag, editing the caller's list in place. The constructor rebuilds these rows when a new
 * or imported building setup is flagged. It then asks the home form to display them, passing 0.
 * The cell-change handler swaps edited rows in by label.
 */
using System.Collections.Generic;
using PCtool.Model;
using PCtool.View;

namespace PCtool.Present
{
	public class RoomMonitorDataPresent
	{
		public readonly List<BuildingSettingModel> _lstBuildingSettingModel;
		public List<List<RoomMonitorSettingModel>> _lstRoomMonitorSettingModel;
		private readonly HomeSettingForm _frmHomeSettingForm;

		public RoomMonitorDataPresent(HomeSettingForm frmHomeSettingForm, List<BuildingSettingModel> lstBuildingSettingModel, List<List<RoomMonitorSettingModel>> lstRoomMonitorSettingModel)
		{
			if (lstBuildingSettingModel == null || lstRoomMonitorSettingModel == null) return;

			_frmHomeSettingForm = frmHomeSettingForm;
			_lstBuildingSettingModel = lstBuildingSettingModel;
			_lstRoomMonitorSettingModel = lstRoomMonitorSettingModel;

			if (_frmHomeSettingForm.booNewOrImportRoomBuildingSetting)
			{
				InitDataForlstRoomMonitorSettingModel();
			}
	
			_frmHomeSettingForm.DisplaylstRoomMonitorSettingModel(0);
		}

		public void InitDataForlstRoomMonitorSettingModel()
		{
			if (_lstBuildingSettingModel == null || _lstRoomMonitorSettingModel == null) return;

			_lstRoomMonitorSettingModel.Clear();
			for (int i = 0; i < _lstBuildingSettingModel.Count; i++)
			{
				_lstRoomMonitorSettingModel.Add(new List<RoomMonitorSettingModel>());
				// The inner loop also runs over the buildings, so with N buildings each of the N
				// lists gets N rows. With buildings A and B, both lists hold A / Room in A and B /
				// Room in B.
				for (int j = 0; j < _lstBuildingSettingModel.Count; j++)
				{
					string roomMonitor, buildingRoomMonitor;
					// A lone building gets fixed labels instead of its own name.
					if (_lstBuildingSettingModel.Count == 1)
					{
						roomMonitor = "Building";
						buildingRoomMonitor = "Room in Building";
					}
					else
					{
						roomMonitor = _lstBuildingSettingModel[j].StrBuildingName;
						buildingRoomMonitor = "Room in " + _lstBuildingSettingModel[j].StrBuildingName;
					}
					var roomSettingModel = new RoomMonitorSettingModel
					{
						StrRoomMonitor = roomMonitor,
						StrBuildingRoomMonitor = buildingRoomMonitor,
						BooCall = true
					};
					_lstRoomMonitorSettingModel[i].Add(roomSettingModel);
				}
			}
		}

		public void dgvRoomMonitorOfMonitorSettingControl_CellValueChanged(int intBuilding, string StrRoomMonitor, RoomMonitorSettingModel roomMonitorSettingModel)
		{
			if (_lstBuildingSettingModel == null || _lstRoomMonitorSettingModel == null) return;

			// The StrRoomMonitor argument is compared with each row's StrBuildingRoomMonitor, and
			// every matching row is replaced, not just the first.
			for (int i = 0; i < _lstRoomMonitorSettingModel[intBuilding - 1].Count; i++)
			{
				if (StrRoomMonitor == _lstRoomMonitorSettingModel[intBuilding - 1][i].StrBuildingRoomMonitor)
				{
					_lstRoomMonitorSettingModel[intBuilding - 1][i] = roomMonitorSettingModel;
				}
			}
		}
	}
}
