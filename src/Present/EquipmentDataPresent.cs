/*
 * Keeps the equipment rows shown in the settings grids in step with the per-area device counts,
 * using one common list plus one list per building. Area index 0 always means the common list and
 * models, and index n means building n at position n - 1 of every per-building list.
 * InitForlstEquipmentDataPresent rebuilds every row from the counts. The add handlers raise a
 * count and append a row, the cell-click handler removes a row and lowers its count, and the
 * cell-edit handler renames a row in place. Rows are found by their display name together with the
 * label formed by concatenating StrTerminal and StrName.
 */
using System;
using System.Collections.Generic;

using PCtool.Model;
using PCtool.View;

using System.Windows.Forms;
using CSVFileLib;

namespace PCtool.Present
{
	/// <summary>
	/// Holds references to lists owned by the calling form, so every Add, Remove, Clear and count
	/// change made here is seen directly by that form.
	/// </summary>
	public class EquipmentDataPresent
	{
		/// <summary>
		/// Only the outer Count of this nested list is read here; it decides how many per-building
		/// equipment lists are built.
		/// </summary>
		public readonly List<List<List<DeviceSettingModel>>> _lstDeviceSettingModel;
		public readonly List<BuildingDeviceSettingModel> _lstBuildingDeviceSettingModel;
		/// <summary>
		/// Lobby, call center, IP camera and NVR counts for the common area come from this model,
		/// and door station and SIP phone counts from _OtherCommonDeviceSettingModel; the
		/// per-building lists split the same way.
		/// </summary>
		public readonly BuildingDeviceSettingModel _CommonDeviceSettingModel;
		public readonly List<OtherBuildingDeviceSettingModel> _lstOtherBuildingDeviceSettingModel;
		public readonly OtherBuildingDeviceSettingModel _OtherCommonDeviceSettingModel;

		/// <summary>
		/// Rows for the common area, indexed by area 0.
		/// </summary>
		public readonly List<EquipmentSettingModel> _lstCommonEquipmentSettingModel;
		/// <summary>
		/// One inner list per building; building n is at index n - 1, the same index used in
		/// _lstBuildingDeviceSettingModel and _lstOtherBuildingDeviceSettingModel.
		/// </summary>
		public readonly List<List<EquipmentSettingModel>> _lstEquipmentSettingModel;

		/// <summary>
		/// Each constructor sets only one of these two forms, so the other stays null for the life
		/// of the object.
		/// </summary>
		private readonly HomeSettingForm _frmHomeSettingForm;
		private readonly AddDeleteDetailDeviceSettingForm _frmAddDeleteDetailDeviceSettingForm;

		/// <summary>
		/// Used by the home settings form, which passes itself so this constructor can fill the
		/// lists and trigger the first grid display.
		/// </summary>
		public EquipmentDataPresent(HomeSettingForm frmHomeSettingForm, List<List<List<DeviceSettingModel>>> lstDeviceSettingModel, BuildingDeviceSettingModel CommonDeviceSettingModel, List<BuildingDeviceSettingModel> lstBuildingDeviceSettingModel, OtherBuildingDeviceSettingModel OtherCommonDeviceSettingModel, List<OtherBuildingDeviceSettingModel> lstOtherBuildingDeviceSettingModel, List<EquipmentSettingModel> lstCommonEquipmentSettingModel, List<List<EquipmentSettingModel>> lstEquipmentSettingModel)
		{
			// If any list or model is null the constructor returns before assigning anything, so
			// every readonly field stays null and every public method then returns at its own null
			// check without doing anything.
			if(lstDeviceSettingModel == null || CommonDeviceSettingModel == null || lstBuildingDeviceSettingModel == null || OtherCommonDeviceSettingModel == null || lstOtherBuildingDeviceSettingModel == null || lstCommonEquipmentSettingModel == null || lstEquipmentSettingModel == null)
				return;

			_frmHomeSettingForm = frmHomeSettingForm;
			_lstDeviceSettingModel = lstDeviceSettingModel;

			_CommonDeviceSettingModel = CommonDeviceSettingModel;
			_lstBuildingDeviceSettingModel = lstBuildingDeviceSettingModel;

			_OtherCommonDeviceSettingModel = OtherCommonDeviceSettingModel;
			_lstOtherBuildingDeviceSettingModel = lstOtherBuildingDeviceSettingModel;

			_lstCommonEquipmentSettingModel = lstCommonEquipmentSettingModel;
			_lstEquipmentSettingModel = lstEquipmentSettingModel;

			// The flag is read from the form: only when it is set are the equipment lists rebuilt
			// from the counts, otherwise the lists as passed in are shown unchanged.
			if(_frmHomeSettingForm.booNewOrImportEquipmentSetting)
			{
				InitForlstEquipmentDataPresent();
			}
	
			// Control creation runs after the optional rebuild so the controls see the final
			// lists, and the grid is then shown for area 0, the common area.
			_frmHomeSettingForm.CreateForlstEquipmentSettingControl();	
		
			_frmHomeSettingForm.DisplaylstEquipmentSettingdgvBuildingData(0);
		}

		/// <summary>
		/// Used by the add/delete detail form; it only stores references and neither rebuilds nor
		/// displays anything. That form is the one dgvBuildingData_CellClick flags when it removes
		/// a selected lobby server.
		/// </summary>
		public EquipmentDataPresent(AddDeleteDetailDeviceSettingForm frmAddDeleteDetailDeviceSettingForm, List<List<List<DeviceSettingModel>>> lstDeviceSettingModel, BuildingDeviceSettingModel CommonDeviceSettingModel, List<BuildingDeviceSettingModel> lstBuildingDeviceSettingModel, OtherBuildingDeviceSettingModel OtherCommonDeviceSettingModel, List<OtherBuildingDeviceSettingModel> lstOtherBuildingDeviceSettingModel, List<EquipmentSettingModel> lstCommonEquipmentSettingModel, List<List<EquipmentSettingModel>> lstEquipmentSettingModel)
		{
			if(lstDeviceSettingModel == null || CommonDeviceSettingModel == null || lstBuildingDeviceSettingModel == null || OtherCommonDeviceSettingModel == null || lstOtherBuildingDeviceSettingModel == null || lstCommonEquipmentSettingModel == null || lstEquipmentSettingModel == null)
				return;

			_frmAddDeleteDetailDeviceSettingForm = frmAddDeleteDetailDeviceSettingForm;
			_lstDeviceSettingModel = lstDeviceSettingModel;

			_CommonDeviceSettingModel = CommonDeviceSettingModel;
			_lstBuildingDeviceSettingModel = lstBuildingDeviceSettingModel;

			_OtherCommonDeviceSettingModel = OtherCommonDeviceSettingModel;
			_lstOtherBuildingDeviceSettingModel = lstOtherBuildingDeviceSettingModel;

			_lstCommonEquipmentSettingModel = lstCommonEquipmentSettingModel;
			_lstEquipmentSettingModel = lstEquipmentSettingModel;
		}

		/// <summary>
		/// Clears both equipment lists and regenerates every row from the current counts, so any
		/// earlier renames and StrOldName values are lost.
		/// </summary>
		public void InitForlstEquipmentDataPresent()
		{
			if(_lstDeviceSettingModel == null || _CommonDeviceSettingModel == null || _lstBuildingDeviceSettingModel == null || _OtherCommonDeviceSettingModel == null || _lstOtherBuildingDeviceSettingModel == null || _lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null)
				return;

			// Common rows are added in a fixed order: lobby stations, call centers, IP cameras,
			// the NVR, door stations, then SIP phones. Numbering restarts at 1 for each type; with
			// IntLobbyNumber 2 and IntIPCNumber 1 the labels are Lobby_1, Lobby_2, IPC_1.
			_lstCommonEquipmentSettingModel.Clear();
			for(int k = 0; k < _CommonDeviceSettingModel.IntLobbyNumber; k++)
			{
				EquipmentSettingModel EquipmentSettingModel = new EquipmentSettingModel();
				EquipmentSettingModel.StrEquipmentName = "Lobby Station";
				EquipmentSettingModel.StrTerminal = "Lobby";
				EquipmentSettingModel.StrOldName = "";
				EquipmentSettingModel.StrName = "_" + (k + 1).ToString();
				_lstCommonEquipmentSettingModel.Add(EquipmentSettingModel);
			}
			for(int k = 0; k < _CommonDeviceSettingModel.IntCallCenterNumber; k++)
			{
				EquipmentSettingModel EquipmentSettingModel = new EquipmentSettingModel();
				EquipmentSettingModel.StrEquipmentName = "Call Center";
				EquipmentSettingModel.StrTerminal = "Call";
				EquipmentSettingModel.StrOldName = "";
				EquipmentSettingModel.StrName = "_" + (k + 1).ToString();
				_lstCommonEquipmentSettingModel.Add(EquipmentSettingModel);
			}
			for(int k = 0; k < _CommonDeviceSettingModel.IntIPCNumber; k++)
			{
				EquipmentSettingModel EquipmentSettingModel = new EquipmentSettingModel();
				EquipmentSettingModel.StrEquipmentName = "IP Camera";
				EquipmentSettingModel.StrTerminal = "IPC";
				EquipmentSettingModel.StrOldName = "";
				EquipmentSettingModel.StrName = "_" + (k + 1).ToString();
				_lstCommonEquipmentSettingModel.Add(EquipmentSettingModel);
			}
			// The NVR is a flag rather than a count, so an area gets at most one NVR row here,
			// always numbered 1.
			if(_CommonDeviceSettingModel.BooNVRNumber)
			{
				EquipmentSettingModel EquipmentSettingModel = new EquipmentSettingModel();
				EquipmentSettingModel.StrEquipmentName = "NVR";
				EquipmentSettingModel.StrTerminal = "NVR";
				EquipmentSettingModel.StrOldName = "";
				EquipmentSettingModel.StrName = "_" + (1).ToString();
				_lstCommonEquipmentSettingModel.Add(EquipmentSettingModel);
			}
			// Door station and SIP phone counts come from the other-device model, not from
			// _CommonDeviceSettingModel.
			for(int k = 0; k < _OtherCommonDeviceSettingModel.IntDoorStationNumber; k++)
			{
				EquipmentSettingModel EquipmentSettingModel = new EquipmentSettingModel();
				EquipmentSettingModel.StrEquipmentName = "Door Station";
				EquipmentSettingModel.StrTerminal = "Door";
				EquipmentSettingModel.StrOldName = "";
				EquipmentSettingModel.StrName = "_" + (k + 1).ToString();
				_lstCommonEquipmentSettingModel.Add(EquipmentSettingModel);
			}
			for(int k = 0; k < _OtherCommonDeviceSettingModel.IntSIPPhoneNumber; k++)
			{
				EquipmentSettingModel EquipmentSettingModel = new EquipmentSettingModel();
				EquipmentSettingModel.StrEquipmentName = "SIP Phone";
				EquipmentSettingModel.StrTerminal = "Phone";
				EquipmentSettingModel.StrOldName = "";
				EquipmentSettingModel.StrName = "_" + (k + 1).ToString();
				_lstCommonEquipmentSettingModel.Add(EquipmentSettingModel);
			}

			// Clear empties the caller's list in place rather than replacing it, which keeps the
			// readonly field and the caller sharing the same instance.
			_lstEquipmentSettingModel.Clear();
			// Loops over _lstDeviceSettingModel.Count but indexes _lstBuildingDeviceSettingModel
			// and _lstOtherBuildingDeviceSettingModel with the same k, so both need at least that
			// many entries or indexing throws.
			for(int k = 0; k < _lstDeviceSettingModel.Count; k++)
			{
				_lstEquipmentSettingModel.Add(new List<EquipmentSettingModel>());
				for(int i = 0; i < _lstBuildingDeviceSettingModel[k].IntLobbyNumber; i++)
				{
					EquipmentSettingModel EquipmentSettingModel = new EquipmentSettingModel();
					EquipmentSettingModel.StrEquipmentName = "Lobby Station";
					EquipmentSettingModel.StrTerminal = "Lobby";
					EquipmentSettingModel.StrOldName = "";
					// Building names go between the type and the number; for a building named A
					// with two call centers the labels are Call_A_1 and Call_A_2.
					EquipmentSettingModel.StrName = "_" + _lstBuildingDeviceSettingModel[k].StrBuildingName + "_" + (i + 1).ToString();
					_lstEquipmentSettingModel[k].Add(EquipmentSettingModel);
				}
				for(int i = 0; i < _lstBuildingDeviceSettingModel[k].IntCallCenterNumber; i++)
				{
					EquipmentSettingModel EquipmentSettingModel = new EquipmentSettingModel();
					EquipmentSettingModel.StrEquipmentName = "Call Center";
					EquipmentSettingModel.StrTerminal = "Call";
					EquipmentSettingModel.StrOldName = "";
					EquipmentSettingModel.StrName = "_" + _lstBuildingDeviceSettingModel[k].StrBuildingName + "_" + (i + 1).ToString();
					_lstEquipmentSettingModel[k].Add(EquipmentSettingModel);
				}
				for(int i = 0; i < _lstBuildingDeviceSettingModel[k].IntIPCNumber; i++)
				{
					EquipmentSettingModel EquipmentSettingModel = new EquipmentSettingModel();
					EquipmentSettingModel.StrEquipmentName = "IP Camera";
					EquipmentSettingModel.StrTerminal = "IPC";
					EquipmentSettingModel.StrOldName = "";
					EquipmentSettingModel.StrName = "_" + _lstBuildingDeviceSettingModel[k].StrBuildingName + "_" + (i + 1).ToString();
					_lstEquipmentSettingModel[k].Add(EquipmentSettingModel);
				}
				// As in the common area, the NVR row is added once when the flag is set, with the
				// building name and number 1.
				if(_lstBuildingDeviceSettingModel[k].BooNVRNumber)
				{
					EquipmentSettingModel EquipmentSettingModel = new EquipmentSettingModel();
					EquipmentSettingModel.StrEquipmentName = "NVR";
					EquipmentSettingModel.StrTerminal = "NVR";
					EquipmentSettingModel.StrOldName = "";
					EquipmentSettingModel.StrName = "_" + _lstBuildingDeviceSettingModel[k].StrBuildingName + "_" + 1;
					_lstEquipmentSettingModel[k].Add(EquipmentSettingModel);
				}
				for(int i = 0; i < _lstOtherBuildingDeviceSettingModel[k].IntDoorStationNumber; i++)
				{
					EquipmentSettingModel EquipmentSettingModel = new EquipmentSettingModel();
					EquipmentSettingModel.StrEquipmentName = "Door Station";
					EquipmentSettingModel.StrTerminal = "Door";
					EquipmentSettingModel.StrOldName = "";
					EquipmentSettingModel.StrName = "_" + _lstBuildingDeviceSettingModel[k].StrBuildingName + "_" + (i + 1).ToString();
					_lstEquipmentSettingModel[k].Add(EquipmentSettingModel);
				}
				for(int i = 0; i < _lstOtherBuildingDeviceSettingModel[k].IntSIPPhoneNumber; i++)
				{
					EquipmentSettingModel EquipmentSettingModel = new EquipmentSettingModel();
					EquipmentSettingModel.StrEquipmentName = "SIP Phone";
					EquipmentSettingModel.StrTerminal = "Phone";
					EquipmentSettingModel.StrOldName = "";
					EquipmentSettingModel.StrName = "_" + _lstBuildingDeviceSettingModel[k].StrBuildingName + "_" + (i + 1).ToString();
					_lstEquipmentSettingModel[k].Add(EquipmentSettingModel);
				}
			}
		}

		/// <summary>
		/// Renames an existing row in area intBuilding. A row matches when its display name equals
		/// strPreEquipmentName and its StrTerminal plus StrName equals strPreTerminal. There is no
		/// break, so every matching row in the area is rewritten.
		/// </summary>
		public void dgvCommonData_CellValueChanged(int intBuilding, string strPreEquipmentName, string strPreTerminal, string strPreName, string strEquipmentName, string strTerminal, string strName)
		{
			if (_lstDeviceSettingModel == null || _CommonDeviceSettingModel == null || _lstBuildingDeviceSettingModel == null || _OtherCommonDeviceSettingModel == null || _lstOtherBuildingDeviceSettingModel == null || _lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null)
				return;

			int intPreCommonEquipmentSettingIndex;
			// intBuilding 0 selects the common list; any other value n reads
			// _lstEquipmentSettingModel[n - 1], which throws if n is out of range.
			if(intBuilding == 0)
			{
				for(int k = 0; k < _lstCommonEquipmentSettingModel.Count; k++)
				{
					// Because a match requires StrTerminal + StrName to equal strPreTerminal,
					// every branch below leaves StrOldName equal to that pre-edit label. For
					// example, renaming IPC_2 to IPC_5 leaves StrOldName as IPC_2.
					if(_lstCommonEquipmentSettingModel[k].StrEquipmentName == strPreEquipmentName && _lstCommonEquipmentSettingModel[k].StrTerminal + _lstCommonEquipmentSettingModel[k].StrName == strPreTerminal)
					{
						intPreCommonEquipmentSettingIndex = k;
						// Rows made by the add handlers never set StrOldName, so they keep the
						// model's default; the null branch covers a row whose first rename happens
						// while the value is null.
						if(_lstCommonEquipmentSettingModel[intPreCommonEquipmentSettingIndex].StrOldName != null)
						{
							if(!_lstCommonEquipmentSettingModel[intPreCommonEquipmentSettingIndex].StrOldName.Equals(strPreTerminal))
							{
								_lstCommonEquipmentSettingModel[intPreCommonEquipmentSettingIndex].StrOldName = _lstCommonEquipmentSettingModel[intPreCommonEquipmentSettingIndex].StrTerminal + _lstCommonEquipmentSettingModel[intPreCommonEquipmentSettingIndex].StrName;
							}
						}
						else
						{
							_lstCommonEquipmentSettingModel[intPreCommonEquipmentSettingIndex].StrOldName = _lstCommonEquipmentSettingModel[intPreCommonEquipmentSettingIndex].StrTerminal + _lstCommonEquipmentSettingModel[intPreCommonEquipmentSettingIndex].StrName;
						}

						_lstCommonEquipmentSettingModel[intPreCommonEquipmentSettingIndex].StrEquipmentName = strEquipmentName;
						_lstCommonEquipmentSettingModel[intPreCommonEquipmentSettingIndex].StrTerminal = strTerminal;

						_lstCommonEquipmentSettingModel[intPreCommonEquipmentSettingIndex].StrName = strName;
					}
				}
			}
			else
			{
				// Same rename logic as the common branch, applied to the list of building
				// intBuilding.
				for(int k = 0; k < _lstEquipmentSettingModel[intBuilding - 1].Count; k++)
				{
					if(_lstEquipmentSettingModel[intBuilding-1][k].StrEquipmentName == strPreEquipmentName && _lstEquipmentSettingModel[intBuilding-1][k].StrTerminal + _lstEquipmentSettingModel[intBuilding-1][k].StrName == strPreTerminal)
					{
						intPreCommonEquipmentSettingIndex = k;
						if(_lstEquipmentSettingModel[intBuilding-1][intPreCommonEquipmentSettingIndex].StrOldName != null)
						{
							if(!_lstEquipmentSettingModel[intBuilding-1][intPreCommonEquipmentSettingIndex].StrOldName.Equals(strPreTerminal))
							{
								_lstEquipmentSettingModel[intBuilding-1][intPreCommonEquipmentSettingIndex].StrOldName = _lstEquipmentSettingModel[intBuilding - 1][intPreCommonEquipmentSettingIndex].StrTerminal + _lstEquipmentSettingModel[intBuilding - 1][intPreCommonEquipmentSettingIndex].StrName;
							}
						}
						else
						{
							_lstEquipmentSettingModel[intBuilding-1][intPreCommonEquipmentSettingIndex].StrOldName = _lstEquipmentSettingModel[intBuilding - 1][intPreCommonEquipmentSettingIndex].StrTerminal + _lstEquipmentSettingModel[intBuilding - 1][intPreCommonEquipmentSettingIndex].StrName;
						}

						_lstEquipmentSettingModel[intBuilding-1][intPreCommonEquipmentSettingIndex].StrEquipmentName = strEquipmentName;
						_lstEquipmentSettingModel[intBuilding-1][intPreCommonEquipmentSettingIndex].StrTerminal = strTerminal;

						_lstEquipmentSettingModel[intBuilding-1][intPreCommonEquipmentSettingIndex].StrName = strName;
					}
				}
			}

		}

		/// <summary>
		/// Sets the area's NVR flag and appends an NVR row numbered 1; the flag records presence
		/// only, so no count is increased.
		/// </summary>
		public void btnAddNVR_Click(int intBuilding)
		{
			if (_lstDeviceSettingModel == null || _CommonDeviceSettingModel == null || _lstBuildingDeviceSettingModel == null || _OtherCommonDeviceSettingModel == null || _lstOtherBuildingDeviceSettingModel == null || _lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null)
				return;

			EquipmentSettingModel EquipmentSettingModel;
			if(intBuilding == 0)
			{
				// The flag is set before the row is appended so the model and the list agree once
				// the method returns.
				_CommonDeviceSettingModel.BooNVRNumber = true;

				EquipmentSettingModel = new EquipmentSettingModel();
				EquipmentSettingModel.StrEquipmentName = "NVR";
				EquipmentSettingModel.StrTerminal = "NVR";
				EquipmentSettingModel.StrName = "_" + 1.ToString();
				_lstCommonEquipmentSettingModel.Add(EquipmentSettingModel);
			}
			else
			{
				// For buildings the flag lives in _lstBuildingDeviceSettingModel at index
				// intBuilding - 1, which must exist or indexing throws.
				_lstBuildingDeviceSettingModel[intBuilding-1].BooNVRNumber = true;

				EquipmentSettingModel = new EquipmentSettingModel();
				EquipmentSettingModel.StrEquipmentName = "NVR";
				EquipmentSettingModel.StrTerminal = "NVR";
				EquipmentSettingModel.StrName = "_" + _lstBuildingDeviceSettingModel[intBuilding-1].StrBuildingName + "_" + 1;
				_lstEquipmentSettingModel[intBuilding-1].Add(EquipmentSettingModel);
			}
		}


		/// <summary>
		/// Raises the SIP phone count first, then uses the new count as the unit number. With
		/// IntSIPPhoneNumber 2 the count becomes 3 and the row is labelled Phone_3.
		/// </summary>
		public void btnAddSIPPhone_Click(int intBuilding)
		{
			if (_lstDeviceSettingModel == null || _CommonDeviceSettingModel == null || _lstBuildingDeviceSettingModel == null || _OtherCommonDeviceSettingModel == null || _lstOtherBuildingDeviceSettingModel == null || _lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null)
				return;

			EquipmentSettingModel EquipmentSettingModel;
			if(intBuilding == 0)
			{
				// SIP phone counts live in the other-device model, so this handler never touches
				// _CommonDeviceSettingModel.
				_OtherCommonDeviceSettingModel.IntSIPPhoneNumber += 1;

				EquipmentSettingModel = new EquipmentSettingModel();
				EquipmentSettingModel.StrEquipmentName = "SIP Phone";
				EquipmentSettingModel.StrTerminal = "Phone";
				EquipmentSettingModel.StrName = "_" + _OtherCommonDeviceSettingModel.IntSIPPhoneNumber.ToString();
				_lstCommonEquipmentSettingModel.Add(EquipmentSettingModel);
			}
			else
			{
				_lstOtherBuildingDeviceSettingModel[intBuilding-1].IntSIPPhoneNumber += 1;
				EquipmentSettingModel = new EquipmentSettingModel();
				EquipmentSettingModel.StrEquipmentName = "SIP Phone";
				EquipmentSettingModel.StrTerminal = "Phone";
				// The number comes from the other-device model while the building name comes from
				// the building model, both at index intBuilding - 1. For building B with one phone
				// the new label is Phone_B_2.
				EquipmentSettingModel.StrName = "_" + _lstBuildingDeviceSettingModel[intBuilding - 1].StrBuildingName + "_" +
					_lstOtherBuildingDeviceSettingModel[intBuilding-1].IntSIPPhoneNumber.ToString();
				_lstEquipmentSettingModel[intBuilding-1].Add(EquipmentSettingModel);
			}
		}

		/// <summary>
		/// Same pattern as the SIP phone handler, using the lobby count in the building or common
		/// model. With IntLobbyNumber 2 the new label is Lobby_3.
		/// </summary>
		public void btnAddLobbyStation_Click(int intBuilding)
		{
			if (_lstDeviceSettingModel == null || _CommonDeviceSettingModel == null || _lstBuildingDeviceSettingModel == null || _OtherCommonDeviceSettingModel == null || _lstOtherBuildingDeviceSettingModel == null || _lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null)
				return;

			EquipmentSettingModel EquipmentSettingModel;
			if(intBuilding == 0)
			{
				// StrOldName is not set on rows added here, unlike rows built by
				// InitForlstEquipmentDataPresent.
				_CommonDeviceSettingModel.IntLobbyNumber += 1;

				EquipmentSettingModel = new EquipmentSettingModel();
				EquipmentSettingModel.StrEquipmentName = "Lobby Station";
				EquipmentSettingModel.StrTerminal = "Lobby";
				EquipmentSettingModel.StrName = "_" + _CommonDeviceSettingModel.IntLobbyNumber.ToString();
				_lstCommonEquipmentSettingModel.Add(EquipmentSettingModel);
			}
			else
			{
				// For building n this uses the building model at n - 1 for both the count and the
				// name; for building A with count 1 the label becomes Lobby_A_2.
				_lstBuildingDeviceSettingModel[intBuilding-1].IntLobbyNumber += 1;
				EquipmentSettingModel = new EquipmentSettingModel();
				EquipmentSettingModel.StrEquipmentName = "Lobby Station";
				EquipmentSettingModel.StrTerminal = "Lobby";
				EquipmentSettingModel.StrName = "_" + _lstBuildingDeviceSettingModel[intBuilding-1].StrBuildingName.ToString() + "_" +
					_lstBuildingDeviceSettingModel[intBuilding - 1].IntLobbyNumber.ToString();
				_lstEquipmentSettingModel[intBuilding-1].Add(EquipmentSettingModel);
			}
		}

		/// <summary>
		/// The camera count goes up, and the new count becomes the unit number. A number already
		/// taken by a camera in the same area is skipped.
		/// </summary>
		public void btnAddIPC_Click(int intBuilding)
		{
			if (_lstDeviceSettingModel == null || _CommonDeviceSettingModel == null || _lstBuildingDeviceSettingModel == null || _OtherCommonDeviceSettingModel == null || _lstOtherBuildingDeviceSettingModel == null || _lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null)
				return;

			EquipmentSettingModel EquipmentSettingModel;
			if(intBuilding == 0)
			{
				// The count is raised first, so the search below starts at the new count.
				_CommonDeviceSettingModel.IntIPCNumber += 1;

				EquipmentSettingModel = new EquipmentSettingModel();
				EquipmentSettingModel.StrEquipmentName = "IP Camera";
				EquipmentSettingModel.StrTerminal = "IPC";
				// Worked case: cameras IPC_1, IPC_2 and IPC_3 exist, IPC_1 is deleted and the
				// count drops to 2. The next add raises it to 3, finds IPC_3 taken, and labels the
				// new camera IPC_4. The count stays 3 whatever number is chosen.
				int intIPCNumber = _CommonDeviceSettingModel.IntIPCNumber;
				while(_lstCommonEquipmentSettingModel.Exists(m => m.StrTerminal + m.StrName == "IPC_" + intIPCNumber.ToString()))
					intIPCNumber++;
				EquipmentSettingModel.StrName = "_" + intIPCNumber.ToString();
				_lstCommonEquipmentSettingModel.Add(EquipmentSettingModel);
			}
			else
			{
				_lstBuildingDeviceSettingModel[intBuilding-1].IntIPCNumber += 1;
				EquipmentSettingModel = new EquipmentSettingModel();
				EquipmentSettingModel.StrEquipmentName = "IP Camera";
				EquipmentSettingModel.StrTerminal = "IPC";
				// The building variant searches the building's own list for the full label, for
				// example IPC_A_3, so a number already used in another building or in the common
				// area is not skipped.
				int intIPCNumber = _lstBuildingDeviceSettingModel[intBuilding-1].IntIPCNumber;
				while(_lstEquipmentSettingModel[intBuilding-1].Exists(m => m.StrTerminal + m.StrName == "IPC_" + _lstBuildingDeviceSettingModel[intBuilding - 1].StrBuildingName + "_" + intIPCNumber.ToString()))
					intIPCNumber++;
				EquipmentSettingModel.StrName = "_" + _lstBuildingDeviceSettingModel[intBuilding - 1].StrBuildingName + "_" +
					intIPCNumber.ToString();
				_lstEquipmentSettingModel[intBuilding-1].Add(EquipmentSettingModel);
			}
		}

		/// <summary>
		/// Same pattern as the SIP phone handler, using the door station count in the other-device
		/// models. With a count of 1 the new common row is labelled Door_2.
		/// </summary>
		public void btnAddDoorStation_Click(int intBuilding)
		{
			if (_lstDeviceSettingModel == null || _CommonDeviceSettingModel == null || _lstBuildingDeviceSettingModel == null || _OtherCommonDeviceSettingModel == null || _lstOtherBuildingDeviceSettingModel == null || _lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null)
				return;

			EquipmentSettingModel EquipmentSettingModel;
			if(intBuilding == 0)
			{
				_OtherCommonDeviceSettingModel.IntDoorStationNumber += 1;

				EquipmentSettingModel = new EquipmentSettingModel();
				EquipmentSettingModel.StrEquipmentName = "Door Station";
				EquipmentSettingModel.StrTerminal = "Door";
				EquipmentSettingModel.StrName = "_" + _OtherCommonDeviceSettingModel.IntDoorStationNumber.ToString();
				_lstCommonEquipmentSettingModel.Add(EquipmentSettingModel);
			}
			else
			{
				_lstOtherBuildingDeviceSettingModel[intBuilding-1].IntDoorStationNumber += 1;
				EquipmentSettingModel = new EquipmentSettingModel();
				EquipmentSettingModel.StrEquipmentName = "Door Station";
				EquipmentSettingModel.StrTerminal = "Door";
				EquipmentSettingModel.StrName = "_" + _lstBuildingDeviceSettingModel[intBuilding - 1].StrBuildingName + "_" +
					_lstOtherBuildingDeviceSettingModel[intBuilding-1].IntDoorStationNumber.ToString();
				_lstEquipmentSettingModel[intBuilding-1].Add(EquipmentSettingModel);
			}
		}

		/// <summary>
		/// Same pattern, using the call center count in the building or common model. With
		/// IntCallCenterNumber 1 in building C the new label is Call_C_2.
		/// </summary>
		public void btnAddCallCenter_Click(int intBuilding)
		{
			if (_lstDeviceSettingModel == null || _CommonDeviceSettingModel == null || _lstBuildingDeviceSettingModel == null || _OtherCommonDeviceSettingModel == null || _lstOtherBuildingDeviceSettingModel == null || _lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null)
				return;

			EquipmentSettingModel EquipmentSettingModel;
			if(intBuilding == 0)
			{
				_CommonDeviceSettingModel.IntCallCenterNumber += 1;

				EquipmentSettingModel = new EquipmentSettingModel();
				EquipmentSettingModel.StrEquipmentName = "Call Center";
				EquipmentSettingModel.StrTerminal = "Call";
				EquipmentSettingModel.StrName = "_" + _CommonDeviceSettingModel.IntCallCenterNumber.ToString();
				_lstCommonEquipmentSettingModel.Add(EquipmentSettingModel);
			}
			else
			{
				_lstBuildingDeviceSettingModel[intBuilding-1].IntCallCenterNumber += 1;
				EquipmentSettingModel = new EquipmentSettingModel();
				EquipmentSettingModel.StrEquipmentName = "Call Center";
				EquipmentSettingModel.StrTerminal = "Call";
				EquipmentSettingModel.StrName =  "_" + _lstBuildingDeviceSettingModel[intBuilding - 1].StrBuildingName + "_" +
					_lstBuildingDeviceSettingModel[intBuilding - 1].IntCallCenterNumber.ToString();
				_lstEquipmentSettingModel[intBuilding-1].Add(EquipmentSettingModel);
			}
		}

		/// <summary>
		/// Deletes one equipment row from area intBuilding and lowers the matching count, first
		/// removing a linked lobby server entry when the row is a lobby station. The other rows
		/// keep their numbers and are not renumbered.
		/// </summary>
		public void dgvBuildingData_CellClick(int intBuilding, string strEquipmentName, string strTerminal)
		{
			// Created before the null check so it can be passed by ref and filled by the CSV
			// reader below.
			ControlBoxDHCPLanguageSettingModel ControlBoxDHCPLanguageSettingModel = new ControlBoxDHCPLanguageSettingModel();
			if (_lstDeviceSettingModel == null || _CommonDeviceSettingModel == null || _lstBuildingDeviceSettingModel == null || _OtherCommonDeviceSettingModel == null || _lstOtherBuildingDeviceSettingModel == null || _lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null)
				return;

			string strDGV;
			// Linked lobby server entries are looked up only for lobby station rows, and only in
			// the static lists on HomeSettingForm.
			if(strEquipmentName.Equals("Lobby Station"))
			{
				CSVPresent CSVPresent = new CSVPresent();
				int intReturn = CSVPresent.ReadControlBoxDHCPLanguageSettingData(ref ControlBoxDHCPLanguageSettingModel);
				// Lobby server entries are removed only when the reader returns 0 and the loaded
				// model has BooControlbox false; any other result leaves the lobby server lists
				// unchanged.
				if(intReturn == 0 && !ControlBoxDHCPLanguageSettingModel.BooControlbox)
				{
					if(HomeSettingForm.lstCommonLobbyServerSettingModel != null)
					{
						// Removes the first common lobby server entry whose StrTerminal plus
						// StrName equals the deleted row's label, then stops.
						for(int k = 0; k < HomeSettingForm.lstCommonLobbyServerSettingModel.Count; k++)
						{
							strDGV = HomeSettingForm.lstCommonLobbyServerSettingModel[k].StrTerminal + HomeSettingForm.lstCommonLobbyServerSettingModel[k].StrName;
							if(strTerminal.Equals(strDGV))
							{
								if(HomeSettingForm.lstCommonLobbyServerSettingModel[k].BooSelect)
								{
									_frmAddDeleteDetailDeviceSettingForm.booDelLobbyServer = true;
								}
								// When the removed entry was selected, booDelLobbyServer is set on
								// the add/delete form stored by the second constructor, so that
								// form can see a selected server was deleted.
								HomeSettingForm.lstCommonLobbyServerSettingModel.RemoveAt(k);
								break;
							}
						}
					}
					if(HomeSettingForm.lstLobbyServerSettingModel != null)
					{
						// Each building's lobby server list is searched separately, so an entry
						// with the same label can be removed from the common list and from several
						// buildings.
						for(int i = 0; i < HomeSettingForm.lstLobbyServerSettingModel.Count; i++)
						{
							for(int k = 0; k < HomeSettingForm.lstLobbyServerSettingModel[i].Count; k++)
							{
								strDGV = HomeSettingForm.lstLobbyServerSettingModel[i][k].StrTerminal + HomeSettingForm.lstLobbyServerSettingModel[i][k].StrName;
								if(strTerminal.Equals(strDGV))
								{
									if(HomeSettingForm.lstLobbyServerSettingModel[i][k].BooSelect)
									{
										_frmAddDeleteDetailDeviceSettingForm.booDelLobbyServer = true;
									}
									HomeSettingForm.lstLobbyServerSettingModel[i].RemoveAt(k);
									// This break leaves only the inner loop, so at most one entry
									// is removed per building list and the search continues with
									// the next building.
									break;
								}
							}
						}
					}
				}
			}


			int intEquipmentSettingIndex;
			// The row must match both the display name and the full label; a cell that matches
			// neither leaves the lists and counts untouched.
			if(intBuilding == 0)
			{
				for(int k = 0; k < _lstCommonEquipmentSettingModel.Count; k++)
				{
					if(_lstCommonEquipmentSettingModel[k].StrEquipmentName == strEquipmentName && _lstCommonEquipmentSettingModel[k].StrTerminal + _lstCommonEquipmentSettingModel[k].StrName == strTerminal)
					{
						intEquipmentSettingIndex = k;
						// The display name chooses which count goes down: call center, IP camera
						// and lobby counts in _CommonDeviceSettingModel, SIP phone and door
						// station counts in _OtherCommonDeviceSettingModel, and an NVR clears its
						// flag instead. Deleting Lobby_2 with IntLobbyNumber 3 leaves the count at
						// 2.
						if(_lstCommonEquipmentSettingModel[intEquipmentSettingIndex].StrEquipmentName == "Call Center")
						{
							_CommonDeviceSettingModel.IntCallCenterNumber--;
						}
						else if(_lstCommonEquipmentSettingModel[intEquipmentSettingIndex].StrEquipmentName == "SIP Phone")
						{
							_OtherCommonDeviceSettingModel.IntSIPPhoneNumber--;
						}
						else if(_lstCommonEquipmentSettingModel[intEquipmentSettingIndex].StrEquipmentName == "Door Station")
						{
							_OtherCommonDeviceSettingModel.IntDoorStationNumber--;
						}
						else if(_lstCommonEquipmentSettingModel[intEquipmentSettingIndex].StrEquipmentName == "NVR")
						{
							_CommonDeviceSettingModel.BooNVRNumber = false;
						}
						else if(_lstCommonEquipmentSettingModel[intEquipmentSettingIndex].StrEquipmentName == "IP Camera")
						{
							_CommonDeviceSettingModel.IntIPCNumber--;
						}
						else if(_lstCommonEquipmentSettingModel[intEquipmentSettingIndex].StrEquipmentName == "Lobby Station")
						{
							_CommonDeviceSettingModel.IntLobbyNumber--;
						}

						// The count is adjusted before the row is removed, and the break stops
						// after the first match, so one call deletes at most one row.
						_lstCommonEquipmentSettingModel.Remove(_lstCommonEquipmentSettingModel[intEquipmentSettingIndex]);

						break;
					}
				}
			}
			else
			{
				// Same deletion logic for building intBuilding, adjusting the models at index
				// intBuilding - 1.
				for(int k = 0; k < _lstEquipmentSettingModel[intBuilding-1].Count; k++)
				{
					if(_lstEquipmentSettingModel[intBuilding-1][k].StrEquipmentName == strEquipmentName && _lstEquipmentSettingModel[intBuilding-1][k].StrTerminal + _lstEquipmentSettingModel[intBuilding-1][k].StrName == strTerminal)
					{
						intEquipmentSettingIndex = k;
						if(_lstEquipmentSettingModel[intBuilding-1][intEquipmentSettingIndex].StrEquipmentName == "Call Center")
						{
							_lstBuildingDeviceSettingModel[intBuilding-1].IntCallCenterNumber--;
						}
						else if(_lstEquipmentSettingModel[intBuilding-1][intEquipmentSettingIndex].StrEquipmentName == "SIP Phone")
						{
							_lstOtherBuildingDeviceSettingModel[intBuilding-1].IntSIPPhoneNumber--;
						}
						else if(_lstEquipmentSettingModel[intBuilding-1][intEquipmentSettingIndex].StrEquipmentName == "Door Station")
						{
							_lstOtherBuildingDeviceSettingModel[intBuilding-1].IntDoorStationNumber--;
						}
						else if(_lstEquipmentSettingModel[intBuilding-1][intEquipmentSettingIndex].StrEquipmentName == "NVR")
						{
							_lstBuildingDeviceSettingModel[intBuilding-1].BooNVRNumber = false;
						}
						else if(_lstEquipmentSettingModel[intBuilding-1][intEquipmentSettingIndex].StrEquipmentName == "IP Camera")
						{
							_lstBuildingDeviceSettingModel[intBuilding-1].IntIPCNumber--;
						}
						else if(_lstEquipmentSettingModel[intBuilding-1][intEquipmentSettingIndex].StrEquipmentName == "Lobby Station")
						{
							_lstBuildingDeviceSettingModel[intBuilding-1].IntLobbyNumber--;
						}

						// The element removed is the one found at index k, and the loop ends right
						// after so the shifted indices are never revisited.
						_lstEquipmentSettingModel[intBuilding-1].Remove(_lstEquipmentSettingModel[intBuilding-1][intEquipmentSettingIndex]);

						break;
					}
				}
			}
		}

	}
}
