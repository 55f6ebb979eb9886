/*
 * Keeps the project's lift settings per building, keyed by building name, with "Common" as the
 * shared entry. The constructor turns the room lists and the equipment lists into maps keyed by
 * building number. AddOrUpdateRoomProps and ReloadLiftOfLobby read those maps, so the constructor
 * must run before LoadStoredData. LoadStoredData reads each building's JSON file, moves Common's
 * rooms to the first building when the project has several, and rebuilds room and lobby data. It
 * then adds any missing entries and drops lift doors that point at rooms that no longer exist.
 * SaveData writes the entries back to their folders, IPGeneration renumbers lift IPs when they are
 * invalid or duplicated, and OnUpdateLobbyStationName renames a lobby and then saves.
 */
using PCtool.Common;
using PCtool.View;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PCtool.Model
{
	public class BuildingLiftSettingDataModel
	{
		// List all Building in project > 2
		//		[Common_Data_of_All_Building] as default 
		// then if exist [Building1_Data],[Building2_Data], ...
		public Dictionary<String, BuildingLiftDataModel> mapBuildingLiftSettingCurrentProject = new Dictionary<string, BuildingLiftDataModel>();

		// <[list building]>
		private List<BuildingSettingModel> lstBuildingSettingModel;

		// <[building number]<[floor]<[room]>>>
		public Dictionary<int, Dictionary<int, Dictionary<int, DeviceSettingModel>>> mapRoomNameCurrentProject = new Dictionary<int, Dictionary<int, Dictionary<int, DeviceSettingModel>>>();

		/// <summary>
		/// Maps building index to lobby row number (starting at 1) to the "Lobby Station" equipment
		/// on that row. Index 0 comes from the common equipment list, and 1, 2, … come from the
		/// per-building lists in order.
		/// </summary>
		public Dictionary<int, Dictionary<int, EquipmentSettingModel>> mapLobbyAllBuilding = new Dictionary<int, Dictionary<int, EquipmentSettingModel>>();

		/// <summary>
		/// Only the building list is stored as given. The room and lobby lists are converted to
		/// maps here, before any load or save runs.
		/// </summary>
		public BuildingLiftSettingDataModel(List<BuildingSettingModel> lstBuildingSettingModel, List<List<List<DeviceSettingModel>>> lstRoomNameSettingModel, List<EquipmentSettingModel> lstCommonEquipmentSettingModel, List<List<EquipmentSettingModel>> lstEquipmentSettingModel)
		{
			this.lstBuildingSettingModel = lstBuildingSettingModel;
			ConvertRoomNameListToMap(lstRoomNameSettingModel);
			ConvertListLobbyToMap(lstCommonEquipmentSettingModel, lstEquipmentSettingModel);
		}

		/// <summary>
		/// Load data and based on it, adjusted or loaded from StoredData
		/// </summary>
		public void LoadStoredData(ProgressBar pgrBar)
		{
			// A new progress bar replaces whatever the caller passed in.
			pgrBar = new ProgressBar("Loading data ...");
			pgrBar.Text = "Loading data ...";
			pgrBar.UpdateProgress(0);
			pgrBar.Show();
			int j = 1;
			this.mapBuildingLiftSettingCurrentProject.Clear();
			// Each folder name under the current project path is one candidate building folder.
			List<string> listLifterData = CMFunction.GetDirectoryNamesFromDirectory(StartApplicationForm.strCurProjectPath);
			// Divides by the folder count minus one, but never by less than 1.
			// Example: 5 folders give perSize 25 and perSizeRemain 0.
			int perSize = 100 / Math.Max(1, listLifterData.Count - 1);
			int perSizeRemain = 100 % Math.Max(1, listLifterData.Count - 1);
			string buldingFindingOrCommon;
			foreach (string data in listLifterData)
			{
				// The bar advances one step per folder until the next step plus the remainder
				// would reach 100. With 5 folders, perSize is 25: folders one to three show 25, 50
				// and 75, and the fourth folder goes to the else branch, which shows 100 and
				// closes the bar.
				if (perSize * j + perSizeRemain < 100)
					pgrBar.UpdateProgress(perSize * j++);
				else
				{
					pgrBar.UpdateProgress(100);
					pgrBar.Close();
				}
				// Only folders whose names hold one of these two markers carry lift data; all
				// other folders are skipped.
				if (data.Contains("Common_Data_of_All_Building") || data.Contains("Data_of_Building_"))
				{
					//Load Lift Data
					buldingFindingOrCommon = "Common";
					if (data.Contains("Data_of_Building_"))
					{
						// The building name is the text after the last underscore. For example,
						// "Data_of_Building_A" gives "A".
						string[] tmpSplit = data.Split('_');
						buldingFindingOrCommon = tmpSplit[tmpSplit.Length - 1];
					}
					// The name is empty only when the folder name ends with an underscore.
					if (String.IsNullOrEmpty(buldingFindingOrCommon)) continue;
					String liftData = Path.Combine(StartApplicationForm.strCurProjectPath, data);
					liftData = Path.Combine(liftData, CMConstant.LIFTSETTING_DATA_FOLDER);
					if (Directory.Exists(liftData))
					{
						// The file is named after the building, for example "A.json" or
						// "Common.json", inside the lift-setting subfolder.
						string filePath = Path.Combine(liftData, buldingFindingOrCommon);
						filePath += ".json";
						if (File.Exists(filePath))
						{
							// Add throws if two folders produce the same building name.
							this.mapBuildingLiftSettingCurrentProject.Add(buldingFindingOrCommon, BuildingLiftDataModel.LoadFromFile(filePath));
							// Marks this entry as read from disk rather than newly created.
							this.mapBuildingLiftSettingCurrentProject[buldingFindingOrCommon].IsFirstLoad = false;
						}
					}
				}
			}
			// AT this point, if mapBuildingLiftSettingCurrentProject size = 2, there must exist 2 file "Common_Data_of_All_Building.json" and "Data_of_Building_1.json"
			// loaded LiftData. If previous project have only 1 Building, common have at least 1 floor defined
			if (this.mapBuildingLiftSettingCurrentProject.ContainsKey("Common"))
			{
				BuildingLiftDataModel commonBuildingLiftDataModel = this.mapBuildingLiftSettingCurrentProject["Common"];
				// With two or more buildings, Common's room table is handed to the first building,
				// but only when Common defines at least one floor.
				if (this.lstBuildingSettingModel.Count >= 2 && commonBuildingLiftDataModel.NumberOfFloor > 0)
				{
					//Change Floor Numb Map for Common to the same as Building 1
					buldingFindingOrCommon = "A";
					// The first building's key is "A" unless there are more than six buildings, in
					// which case it is "1".
					if (this.lstBuildingSettingModel.Count > 6)
					{
						buldingFindingOrCommon = "1";
					}
					if (!this.mapBuildingLiftSettingCurrentProject.ContainsKey(buldingFindingOrCommon))
					{
						this.mapBuildingLiftSettingCurrentProject.Add(buldingFindingOrCommon, new BuildingLiftDataModel());
					}
					BuildingLiftDataModel buildingLiftDataOne = this.mapBuildingLiftSettingCurrentProject[buldingFindingOrCommon];
					// Adjust aggregated values
					buildingLiftDataOne.BuildingNumber = 1;
					buildingLiftDataOne.NumberOfFloor = commonBuildingLiftDataModel.NumberOfFloor;
					buildingLiftDataOne.MaxNumberOfRoomPerFloor = commonBuildingLiftDataModel.MaxNumberOfRoomPerFloor;
					// Move building 0 table to building 1
					foreach (var item in commonBuildingLiftDataModel.MapRoomProperties)
					{
						// Keys follow building#floor#room with 2, 2 and 3 digits. Floor 3, room 12
						// of building 1 gives "01#03#012".
						String key = String.Format("{0:D2}#{1:D2}#{2:D3}", 1, item.Value.FloorNumber, item.Value.RoomNumber);
						buildingLiftDataOne.MapRoomProperties[key] = commonBuildingLiftDataModel.MapRoomProperties[item.Key];
					}
					// After the copy, Common keeps no rooms and its floor and room counts are set
					// to zero below.
					commonBuildingLiftDataModel.MapRoomProperties.Clear();
					// Cleanup building 0
					commonBuildingLiftDataModel.NumberOfFloor = 0;
					commonBuildingLiftDataModel.MaxNumberOfRoomPerFloor = 0;
					// Change building number for each lift in floor list(Map).
					foreach (var item in commonBuildingLiftDataModel.MapLift)
					{
						Dictionary<String, String> tmpDoors = new Dictionary<string, string>();
						foreach (var index in item.Value.MapRoomOfLift)
						{
							string keyTmp = index.Key;
							// Door keys of building 0 are moved to building 1. For example,
							// "00#03#012" becomes "01#03#012".
							keyTmp = keyTmp.Replace("00#", "01#");
							// Each door now maps to the first building's key ("A" or "1").
							tmpDoors.Add(keyTmp, buldingFindingOrCommon);
						}
						// The lift's door map is replaced as a whole because the loop above cannot
						// change keys in place.
						item.Value.MapRoomOfLift = tmpDoors;
					}
				}
			}
			// Rebuilds each loaded entry's room properties from the room-name map, keeping
			// settings for rooms that still exist.
			foreach (KeyValuePair<String, BuildingLiftDataModel> buildingLiftDataItem in this.mapBuildingLiftSettingCurrentProject)
			{
				AdjustLiftSettingDataPerBuilding(buildingLiftDataItem.Value, buildingLiftDataItem.Key);
			}
			//Create model for each building and add to mapBuildingLiftSettingCurrentProject
			//Common
			buldingFindingOrCommon = "Common";
			// Common is created with building number 0 if no Common file was loaded.
			if (!this.mapBuildingLiftSettingCurrentProject.ContainsKey(buldingFindingOrCommon))
			{
				this.CreateAndAddNewBuildingLiftDataModel(buldingFindingOrCommon, 0);
			}
			foreach (BuildingSettingModel building in this.lstBuildingSettingModel)
			{
				buldingFindingOrCommon = building.StrBuildingName;
				// A building with no name shares the Common entry.
				if (buldingFindingOrCommon == null || buldingFindingOrCommon == "") buldingFindingOrCommon = "Common";
				if (!this.mapBuildingLiftSettingCurrentProject.ContainsKey(buldingFindingOrCommon))
				{
					// Only buildings that have no entry yet get a fresh model; loaded entries are
					// kept.
					this.CreateAndAddNewBuildingLiftDataModel(buldingFindingOrCommon, building.IntBuildingNumber);
				}
			}
			foreach (BuildingSettingModel building in this.lstBuildingSettingModel)
			{
				buldingFindingOrCommon = building.StrBuildingName;
				if (buldingFindingOrCommon == null || buldingFindingOrCommon == "") buldingFindingOrCommon = "Common";
				// The indexer cannot miss here, because the loop above added every building name.
				BuildingLiftDataModel buildingLiftData = this.mapBuildingLiftSettingCurrentProject[buldingFindingOrCommon];
				// Floor and room counts always follow the current building settings, not the
				// stored file.
				buildingLiftData.NumberOfFloor = building.IntNumberOfFloor;
				buildingLiftData.MaxNumberOfRoomPerFloor = building.IntNumberOfRoom;
				ReloadLiftOfLobby(buildingLiftData);
			}
			// Common is refreshed with the lobby rows of building index 0.
			this.ReloadLiftOfLobby(this.mapBuildingLiftSettingCurrentProject["Common"]);
			foreach (KeyValuePair<String, BuildingLiftDataModel> buildingLiftDataItem in this.mapBuildingLiftSettingCurrentProject)
			{
				//Delete door of lift that not exist in any building
				foreach (KeyValuePair<String, LiftIndividualModelInternal> liftItem in buildingLiftDataItem.Value.MapLift)
				{
					// Keys are gathered first and removed afterwards, because removing from a
					// dictionary while enumerating it throws.
					List<String> tmpListKeyDelete = new List<string>();
					foreach (KeyValuePair<String, String> doorInLift in liftItem.Value.MapRoomOfLift)
					{
						String buildingNumberString = doorInLift.Key;
						// The first segment of a door key is the building number; Convert.ToInt32
						// throws if it is not numeric.
						int buildingNumberInt = Convert.ToInt32(buildingNumberString.Split('#')[0]);
						// With several entries, building numbers must be below the entry count.
						// Common plus A and B gives 3 entries, so doors of buildings 0 to 2 stay
						// and doors of building 3 are removed. With a single entry, only building
						// 0 is kept.
						if (this.mapBuildingLiftSettingCurrentProject.Count > 1)
						{
							if (buildingNumberInt < this.mapBuildingLiftSettingCurrentProject.Count)
							{
							}
							else
							{
								tmpListKeyDelete.Add(doorInLift.Key);
								continue;
							}
						}
						else
						{
							if (buildingNumberInt > 0)
							{
								tmpListKeyDelete.Add(doorInLift.Key);
								continue;
							}
						}
						// A door is also removed when the building with that number has no room
						// under the same key.
						foreach (KeyValuePair<String, BuildingLiftDataModel> liftTmpItem in this.mapBuildingLiftSettingCurrentProject)
						{
							if (liftTmpItem.Value.BuildingNumber == buildingNumberInt)
							{
								if (!liftTmpItem.Value.MapRoomProperties.ContainsKey(doorInLift.Key))
									tmpListKeyDelete.Add(doorInLift.Key);
							}
						}
					}
					foreach (String keyStr in tmpListKeyDelete)
					{
						liftItem.Value.MapRoomOfLift.Remove(keyStr);
					}
				}
			}
		}

		/// <param name="buildingLiftData"></param>
		/// <param name="buildingName"></param>
		private void AdjustLiftSettingDataPerBuilding(BuildingLiftDataModel buildingLiftData, String buildingName)
		{
			// Room properties are the only part rebuilt here.
			AddOrUpdateRoomProps(buildingLiftData);
		}

		private void ConvertRoomNameListToMap(List<List<List<DeviceSettingModel>>> lstRoomNameSettingModel)
		// <[building number]<[floor]<[room]>>>
		{
			// Each outer list is one building, each middle list one floor, and each inner list the
			// rooms of that floor.
			for (int ion = 0; ion < lstRoomNameSettingModel.Count; ion++)
			{
				Dictionary<int, Dictionary<int, DeviceSettingModel>> mapRoomModel = new Dictionary<int, Dictionary<int, DeviceSettingModel>>();
				for (int i = 0; i < lstRoomNameSettingModel[ion].Count; i++)
				{
					Dictionary<int, DeviceSettingModel> mapSubRoomModel = new Dictionary<int, DeviceSettingModel>();
					DeviceSettingModel roomSubModel = new DeviceSettingModel();
					for (int j = 0; j < lstRoomNameSettingModel[ion][i].Count; j++)
					{
						// If a floor has duplicate room numbers, the later entry wins.
						roomSubModel = lstRoomNameSettingModel[ion][i][j];
						mapSubRoomModel[roomSubModel.IntRoomNo] = roomSubModel;
					}
					// The floor key comes from the last room in the list. For an empty floor list,
					// it comes from a new DeviceSettingModel.
					mapRoomModel[roomSubModel.IntFloorNumber] = mapSubRoomModel;
				}
				int building = ion + 1;
				// A project with one room list is stored as building 0. Otherwise, list index 0
				// becomes building 1, index 1 becomes building 2, and so on.
				if (lstRoomNameSettingModel.Count <= 1) building = 0;
				mapRoomNameCurrentProject[building] = mapRoomModel;
			}
		}

		// <building number, <row, icon>>
		private void ConvertListLobbyToMap(List<EquipmentSettingModel> lstCommonEquipmentSettingModel, List<List<EquipmentSettingModel>> lstEquipmentSettingModel)
		{
			Dictionary<int, EquipmentSettingModel> curRowData;
			//Build 0
			int indexBuilding = 0;
			mapLobbyAllBuilding[indexBuilding] = new Dictionary<int, EquipmentSettingModel>();
			curRowData = mapLobbyAllBuilding[indexBuilding];
			int indexRow = 1;
			for (int ii = 0; ii < lstCommonEquipmentSettingModel.Count; ii++)
			{
				// Only equipment named exactly "Lobby Station" becomes a lobby row, numbered 1, 2,
				// … in list order.
				if (lstCommonEquipmentSettingModel[ii].StrEquipmentName == "Lobby Station")
				{
					curRowData[indexRow++] = lstCommonEquipmentSettingModel[ii];
				}
			}
			for (int jj = 0; jj < lstEquipmentSettingModel.Count; jj++)
			{
				// Per-building lists go under indexes 1, 2, …, after the common list at index 0.
				indexBuilding++;
				mapLobbyAllBuilding[indexBuilding] = new Dictionary<int, EquipmentSettingModel>();
				curRowData = mapLobbyAllBuilding[indexBuilding];
				indexRow = 1;
				for (int ii = 0; ii < lstEquipmentSettingModel[jj].Count; ii++)
				{
					if (lstEquipmentSettingModel[jj][ii].StrEquipmentName == "Lobby Station")
					{
						curRowData[indexRow++] = lstEquipmentSettingModel[jj][ii];
					}
				}
			}
		}

		/// <summary>
		/// Builds an empty entry with a signal time of 300 and room properties from the room-name
		/// map. Add throws on a duplicate name, so callers check the key first.
		/// </summary>
		private void CreateAndAddNewBuildingLiftDataModel(String buildingName, int buildingNumber)
		{
			BuildingLiftDataModel buildingLiftData = new BuildingLiftDataModel();
			buildingLiftData.BuildingNumber = buildingNumber;
			buildingLiftData.LiftSignalTime = 300;
			AddOrUpdateRoomProps(buildingLiftData);
			this.mapBuildingLiftSettingCurrentProject.Add(buildingName, buildingLiftData);
		}

		/// <summary>
		/// Rebuilds MapRoomProperties so that it holds only rooms present in the room-name map for
		/// this building number. Existing entries keep their settings, while new rooms start with
		/// their resident floor set to their own floor.
		/// </summary>
		private void AddOrUpdateRoomProps(BuildingLiftDataModel buildingLiftData)
		{
			Dictionary<String, LiftSettingRoomPropertiesModel> mapRoomProps = new Dictionary<String, LiftSettingRoomPropertiesModel>();
			int building = buildingLiftData.BuildingNumber;
			// A building number with no room-name data leaves the existing room properties
			// untouched.
			if (!this.mapRoomNameCurrentProject.ContainsKey(building)) return;
			String key;
			Dictionary<int, Dictionary<int, DeviceSettingModel>> mapBuildingRoom = this.mapRoomNameCurrentProject[building];
			foreach (var floorItem in mapBuildingRoom)
			{
				LiftSettingRoomPropertiesModel roomModel;
				foreach (var roomItem in floorItem.Value)
				{
					key = String.Format("{0:D2}#{1:D2}#{2:D3}", building, floorItem.Key, roomItem.Key);
					if (buildingLiftData.MapRoomProperties.ContainsKey(key))
					{
						roomModel = buildingLiftData.MapRoomProperties[key];
					}
					else
					{
						roomModel = new LiftSettingRoomPropertiesModel();
						roomModel.ResidentFloorNumber = floorItem.Key;
					}
					roomModel.FloorNumber = floorItem.Key;
					roomModel.RoomNumber = roomItem.Key;
					roomModel.Name = roomItem.Value.StrRoomName;
					// Add cannot collide, because floor and room numbers are unique keys of the
					// source dictionaries.
					mapRoomProps.Add(key, roomModel);
				}
			}
			buildingLiftData.MapRoomProperties = mapRoomProps;
		}

		public void SaveData(ProgressBar pgrBar)
		{
			// As in LoadStoredData, the passed progress bar is replaced by a new one.
			pgrBar = new ProgressBar("Saving data ...");
			pgrBar.Text = "Saving data ...";
			pgrBar.UpdateProgress(0);
			pgrBar.Show();
			List<string> listLifterData = CMFunction.GetDirectoryNamesFromDirectory(StartApplicationForm.strCurProjectPath);
			// Progress steps follow the folder count that the loop below walks, as in
			// LoadStoredData, but never divide by less than 1.
			int perSize = 100 / Math.Max(1, listLifterData.Count - 1);
			int perSizeRemain = 100 % Math.Max(1, listLifterData.Count - 1);
			int j = 1;
			foreach (string data in listLifterData)
			{
				if (perSize * j + perSizeRemain < 100)
					pgrBar.UpdateProgress(perSize * j++);
				else
				{
					pgrBar.UpdateProgress(100);
					pgrBar.Close();
				}
				if (data.Contains("Common_Data_of_All_Building") || data.Contains("Data_of_Building_"))
				{
					//Save Lift Data
					String buildingFindingOrCommon = "";
					if (data.Contains("Data_of_Building_"))
					{
						string[] tmpArr = data.Split('_');
						buildingFindingOrCommon = tmpArr[tmpArr.Length - 1];
					}
					string liftData = Path.Combine(StartApplicationForm.strCurProjectPath, data);
					liftData = Path.Combine(liftData, CMConstant.LIFTSETTING_DATA_FOLDER);
					if (!Directory.Exists(liftData))
					{
						// The lift-setting folder is created when missing, so every matching
						// building folder gets a file.
						Directory.CreateDirectory(liftData);
					}
					// The common folder has no name after the marker, so it saves under "Common".
					if (buildingFindingOrCommon == "") buildingFindingOrCommon = "Common";
					string filePath = Path.Combine(liftData, buildingFindingOrCommon);
					filePath += ".json";
					// The indexer throws KeyNotFoundException if a folder's building name has no
					// entry in the map.
					BuildingLiftDataModel.WriteToFile(filePath, this.mapBuildingLiftSettingCurrentProject[buildingFindingOrCommon]);
				}
			}
		}

		/// <summary>
		/// Makes sure each lobby row of the entry's building number has a lobby entry and refreshes
		/// its ID and name. Entries for rows no longer listed are left as they are.
		/// </summary>
		private void ReloadLiftOfLobby(BuildingLiftDataModel buildingLiftData)
		{
			if (!mapLobbyAllBuilding.ContainsKey(buildingLiftData.BuildingNumber)) return;
			Dictionary<int, EquipmentSettingModel> curRowData = mapLobbyAllBuilding[buildingLiftData.BuildingNumber];
			bool isNew = false;
			foreach (KeyValuePair<int, EquipmentSettingModel> rowItem in curRowData)
			{
				isNew = false;
				if (!buildingLiftData.MapLiftOfLobbyOfBuilding.ContainsKey(rowItem.Key))
				{
					buildingLiftData.MapLiftOfLobbyOfBuilding[rowItem.Key] = new LobbyOfBuildingProp();
					isNew = true;
				}
				LobbyOfBuildingProp lobbyOfBuildingProp = buildingLiftData.MapLiftOfLobbyOfBuilding[rowItem.Key];
				lobbyOfBuildingProp.LobbyID = rowItem.Key;
				// A non-empty equipment name gives "Lobby" plus that name; otherwise the terminal
				// text is used.
				if (!String.IsNullOrEmpty(rowItem.Value.StrName)) lobbyOfBuildingProp.LobbyName = "Lobby" + rowItem.Value.StrName;
				else lobbyOfBuildingProp.LobbyName = rowItem.Value.StrTerminal;
				if (isNew)
				{
					// A newly created lobby gets one placeholder lift with every field set to
					// "00".
					LobbyLiftItem liftItem = new LobbyLiftItem();
					liftItem.LiftID = "00";
					liftItem.LiftIndex = "00";
					liftItem.BuildingName = "00";
					lobbyOfBuildingProp.ListLift.Add(liftItem);
				}
			}
		}

		/// <returns> 
		/// 1: Need sync IP to AutoItem
		/// 0: If hasn't changed
		/// </returns>
		public int IPGeneration(out bool needToUpdate, bool isControlBox)
		{
			IPAddressInfoModel ipAddressInfo;
			ipAddressInfo = new IPAddressInfoModel(isControlBox);
			CMFunction.GetIPAddressInfoFromConfigFile(ipAddressInfo);
			// The base is the first three octets of the lift start address, each followed by a
			// dot, for example "a.b.c.".
			String ipBase = ipAddressInfo.lstIPAddress[IPAddressInfoModel.LIFT_START_ADDRESS][0] + CMConstant.IP_DOT_STRING + ipAddressInfo.lstIPAddress[IPAddressInfoModel.LIFT_START_ADDRESS][1] + CMConstant.IP_DOT_STRING + ipAddressInfo.lstIPAddress[IPAddressInfoModel.LIFT_START_ADDRESS][2] + CMConstant.IP_DOT_STRING;
			//Check Need Update or not
			needToUpdate = false;
			Dictionary<String, bool> mapIpChecker = new Dictionary<string, bool>();
			foreach (KeyValuePair<String, BuildingLiftDataModel> buildingLiftDataItem in this.mapBuildingLiftSettingCurrentProject)
			{
				foreach (KeyValuePair<String, LiftIndividualModelInternal> liftItem in buildingLiftDataItem.Value.MapLift)
				{
					// One invalid or repeated address is enough to trigger renumbering of all
					// lifts.
					if (!IsValidIP(liftItem.Value.IpAddress, ipBase, ipAddressInfo.lstIPAddress[IPAddressInfoModel.LIFT_START_ADDRESS][3]))
					{
						needToUpdate = true;
						break;
					}
					else
					{
						if (mapIpChecker.ContainsKey(liftItem.Value.IpAddress))
						{
							needToUpdate = true;
							break;
						}
						mapIpChecker.Add(liftItem.Value.IpAddress, true);
					}
				}
				if (needToUpdate)
				{
					break;
				}
			}
			//Update
			if (needToUpdate)
			{
				// Lifts are numbered in sequence from the start host in map enumeration order. A
				// start of 10 with three lifts gives hosts 10, 11 and 12.
				int host = ipAddressInfo.lstIPAddress[IPAddressInfoModel.LIFT_START_ADDRESS][3];
				foreach (KeyValuePair<String, BuildingLiftDataModel> buildingLiftDataItem in this.mapBuildingLiftSettingCurrentProject)
				{
					foreach (KeyValuePair<String, LiftIndividualModelInternal> liftItem in buildingLiftDataItem.Value.MapLift)
					{
						liftItem.Value.IpAddress = ipBase + host;
						host++;
					}
				}
				return 1;
			}
			return 0;
		}

		private Boolean IsValidIP(string ip, string ipRange, int startIp)
		{
			// check start with with ipRange
			if(string.IsNullOrEmpty(ip)) return false;
			// The prefix includes the trailing dot, so a match covers the first three octets
			// exactly.
			if (!ip.StartsWith(ipRange)) return false;
			// check length
			String[] tmpArr = ip.Split('.');
			if (tmpArr.Length != 4) return false;
			// last number in range ipControlBox
			int lastIndex = ip.LastIndexOf('.');
			string lastIp = ip.Substring(lastIndex + 1);
			int lastIpInt;
			if (!Int32.TryParse(lastIp, out lastIpInt)) return false;
			// The last octet must lie between startIp and 254. With startIp 10, ".9" and ".255"
			// both fail, while ".10" passes.
			lastIpInt = Convert.ToInt32(lastIp);
			if (lastIpInt > 254 || lastIpInt < startIp) return false;
			return true;
		}

		/// <summary>
		/// Renames only the first lobby found across all entries whose name is empty or equal to
		/// oldName. Both loops stop after the first rename.
		/// </summary>
		public void OnUpdateLobbyStationName(string oldName, string newName)
		{
			if (oldName.Equals(newName)) return;
			bool needSave = false;
			foreach (KeyValuePair<String, BuildingLiftDataModel> buildingLiftDataItem in this.mapBuildingLiftSettingCurrentProject)
			{
				foreach (KeyValuePair<int, LobbyOfBuildingProp> lobbyItem in buildingLiftDataItem.Value.MapLiftOfLobbyOfBuilding)
				{
					if (String.IsNullOrEmpty(lobbyItem.Value.LobbyName) || lobbyItem.Value.LobbyName == oldName)
					{
						lobbyItem.Value.LobbyName = newName;
						needSave = true;
						break;
					}
				}
				if (needSave)
				{
					break;
				}
			}
			if (needSave)
			{
				// A null bar is passed because SaveData creates its own progress bar.
				ProgressBar Pd = null;
				SaveData(Pd);
			}
		}
	}
}
