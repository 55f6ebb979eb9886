/*
 * Collects a project's building and device settings in one controller and turns them into JSON
 * output. The constructor copies the passed-in models into fields, most of them static and so
 * shared by all instances. It then loads the connected-lobby list from the project folder.
 * WriteLorvolinLiftInfo walks the lift settings of one building and lobby, finds each lift by ID
 * across all buildings, and writes one entry per room that lift serves. ReadConnectedLobby turns a
 * missing or unreadable file into null rather than an exception.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.BZip2;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using PCtool.Common;
using PCtool.Model;
using PCtool.ModelJSON.JSonConfigRM;
using PCtool.View;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

#endregion

namespace PCtool.Present
{
    /// <summary>
    /// main controller for project
    /// </summary>
    public partial class FTPDataGenerationPresent
    {
        #region Private Constant

        private const int BYTES_TO_READ = 8;

        #endregion 

        #region Private Models

        /// <summary>
        /// These fields are static, so each new FTPDataGenerationPresent overwrites them for every
        /// other instance, and two generators built from different data share whichever was
        /// constructed last.
        /// </summary>
        private static PCtool.Model.LobbyStationModel _lobbyStationModel;
        private static PCtool.Model.DoorStationModel _doorStationModel;
        private static PCtool.Model.RoomMonitorModel _roomMonitorModel;
        private static PCtool.Model.CommonOptionModel _commonOptionModel;
        private static PCtool.Model.CommonInfoModel _commonInfo;
        private static List<PCtool.Model.BuildingInfoModel> _lstBuildingInfo;
        private static List<PCtool.Model.BuildingEquipInfoModel> _lstBuildingEquipInfo;
        private static List<List<List<PCtool.Model.DetailDeviceSettingModel>>> _lstDetailDeviceSettingModel;
        private static List<List<PCtool.Model.RoomMonitorSettingModel>> _lstRoomMonitorSettingModel;
        private static List<List<PCtool.Model.LobbyDoorSettingModel>> _lstLobbyDoorSettingModel;
        private static List<List<PCtool.Model.CallOfSensorReactionAheadSettingModel>> _lstCallOfSensorReactionAheadSettingModel;
        private static List<List<List<PCtool.Model.DetailDeviceSettingModel>>> _lstRoomDevices;
        private static List<List<PCtool.Model.LobbyDoorSettingModel>> _lstLobbyDevices;
        private static List<List<PCtool.Model.LobbyDoorSettingModel>> _lstDoorDevices;
        /// <summary>
        /// Instance field, unlike most models above; it holds whatever ReadConnectedLobby returned,
        /// which can be null.
        /// </summary>
        List<PCtool.Model.ConnectedLobbyModel> _lstConnectedLobbyModel;
        private static List<PCtool.Model.ReceptionCallLobbySettingModel> _lstReceptionCallLobbySettingModel;
        private static PCtool.Model.ControlBoxDHCPLanguageSettingModel _controlBoxDHCPLanguageSettingModel;
        private static List<List<PCtool.Model.LobbyServerSettingModel>> _lstLobbyServerSettingModel;
        private static List<PCtool.Model.LobbyServerSettingModel> _lstLobbyCommonServerSettingModel;
        
        private static List<PCtool.Model.CallCenterRegisterLobbySettingModel> _lstCallCenterRegisterLobbySettingModel;
        /// <summary>
        /// Instance fields, each set from the constructor argument of its own instance rather than
        /// shared.
        /// </summary>
        private List<List<PCtool.Model.CallCenterSettingModel>> _lstCallCenterSettingModel;
        private List<PCtool.Model.CallCenterForDoorStationModel> _lstCallCenterForDoorStationModel;
        private List<PCtool.Model.RoomCallingForDoorStationModel> _lstRoomCallingForDoorStationModel;
       
        string strCurrProjectFolder;
        List<string> lobbyList;
        Dictionary<string, string> _dicLobbyDoorRtspPassword;
        /// <summary>
        /// Public and read by WriteLorvolinLiftInfo, whose lookups go through its
        /// mapBuildingLiftSettingCurrentProject, keyed by building name.
        /// </summary>
        public BuildingLiftSettingDataModel liftSettingDataModel = null;
        /// <summary>
        /// Set by a field initializer, which runs before the constructor body, from the static
        /// project path current at that moment; later changes to
        /// StartApplicationForm.strCurProjectPath do not update it.
        /// </summary>
        string strOptionFolderPath = Path.Combine(PCtool.View.StartApplicationForm.strCurProjectPath, PCtool.Common.CMConstant.OPTION_FOLDER);
        string strMasterPassword = "<MASTER_PASSWORD>";



        #endregion

        #region Public Constructor 

        public FTPDataGenerationPresent(
            CommonOptionModel commonOptionModel,            
            LobbyStationModel lobbyStationModel,
            DoorStationModel doorStationModel,
            RoomMonitorModel roomMonitorModel,
            CommonInfoModel lstCommonInfo, 
            List<PCtool.Model.BuildingInfoModel> lstBuildingInfo,
            List<PCtool.Model.BuildingEquipInfoModel> lstBuildingEquipInfo,
            List<List<List<PCtool.Model.DetailDeviceSettingModel>>> lstDetailDeviceSettingModel,
            List<List<PCtool.Model.RoomMonitorSettingModel>> lstRoomMonitorSettingModel,
            List<List<PCtool.Model.LobbyDoorSettingModel>> lstLobbyDoorSettingModel,
            List<List<PCtool.Model.CallOfSensorReactionAheadSettingModel>> lstCallOfSensorReactionAheadSettingModel,
            List<List<List<PCtool.Model.DetailDeviceSettingModel>>> lstRoomDevices,
            List<List<PCtool.Model.LobbyDoorSettingModel>> lstLobbyDevices,
            List<List<PCtool.Model.LobbyDoorSettingModel>> lstDoorDevices,
            List<PCtool.Model.ReceptionCallLobbySettingModel> lstReceptionCallLobbySettingModel,
            PCtool.Model.ControlBoxDHCPLanguageSettingModel controlBoxDHCPLanguageSettingModel,
            List<List<PCtool.Model.LobbyServerSettingModel>> lstLobbyServerSettingModel,
            List<PCtool.Model.LobbyServerSettingModel> lstLobbyCommonServerSettingModel,
            List<PCtool.Model.CallCenterRegisterLobbySettingModel> lstCallCenterRegisterLobbySettingModel,
            List<List<PCtool.Model.CallCenterSettingModel>> lstCallCenterSettingModel,
            List<PCtool.Model.CallCenterForDoorStationModel> lstCallCenterForDoorStationModel,
            List<PCtool.Model.RoomCallingForDoorStationModel> lstRoomCallingForDoorStationModel,
            BuildingLiftSettingDataModel liftSettingDataModel,
            string strProject
            )
        {
            // liftSettingDataModel is assigned before GetDataFromFile is called.
            // WriteLorvolinLiftInfo dereferences it without a null check, so a null argument makes
            // lift output throw later.
            this.liftSettingDataModel = liftSettingDataModel;
            // Runs before strCurrProjectFolder and the static models below are assigned, so during
            // this call strCurrProjectFolder is still null and the static models still hold
            // whatever an earlier instance stored.
            GetDataFromFile();
            this.strCurrProjectFolder = strProject;
            _lobbyStationModel = lobbyStationModel;
            _doorStationModel = doorStationModel;
            _roomMonitorModel = roomMonitorModel;
            _commonOptionModel = commonOptionModel;
            _commonInfo = lstCommonInfo;
            _lstBuildingInfo = lstBuildingInfo;
            _lstBuildingEquipInfo = lstBuildingEquipInfo;
            _lstDetailDeviceSettingModel = lstDetailDeviceSettingModel;
            _lstRoomMonitorSettingModel = lstRoomMonitorSettingModel;
            _lstLobbyDoorSettingModel = lstLobbyDoorSettingModel;
            _lstCallOfSensorReactionAheadSettingModel = lstCallOfSensorReactionAheadSettingModel;
            _lstReceptionCallLobbySettingModel = lstReceptionCallLobbySettingModel;
            _controlBoxDHCPLanguageSettingModel = controlBoxDHCPLanguageSettingModel;
            _lstLobbyServerSettingModel = lstLobbyServerSettingModel; 
            _lstLobbyCommonServerSettingModel = lstLobbyCommonServerSettingModel;
            _lstCallCenterRegisterLobbySettingModel = lstCallCenterRegisterLobbySettingModel;
            _lstCallCenterSettingModel = lstCallCenterSettingModel;
            _lstCallCenterForDoorStationModel = lstCallCenterForDoorStationModel;
            _lstRoomCallingForDoorStationModel = lstRoomCallingForDoorStationModel;
            // Read after all models are stored; a failed read leaves this null, not an empty list,
            // so later users of the field must check for null.
            _lstConnectedLobbyModel = this.ReadConnectedLobby();
            var CurrentDir = System.Environment.CurrentDirectory;
            var strFilePath = Path.Combine(CurrentDir, "Config.ini");

            List<string> lstConfig = new List<string>();
            List<string> lstConfigKey = new List<string>();

            // Created as the last constructor step, after GetDataFromFile and ReadConnectedLobby
            // have run, so every instance leaves the constructor with this dictionary empty.
            _dicLobbyDoorRtspPassword = new Dictionary<string, string>();
        }
         
        #endregion

        #region Public Methods

        /// <summary>
        /// Writes the lift JSON for one lobby. If the building has no lift settings, or none of its
        /// lobbies is named strCurLobbyName, the file is still written, holding an empty
        /// LorvolinLiftInfo list. An existing file at strJSONFilePath is overwritten.
        /// </summary>
        private void WriteLorvolinLiftInfo(string strJSONFilePath, string strCurLobbyName,string buildingName)
        {
            PCtool.Model.JSONLiftInfoModel obj = new Model.JSONLiftInfoModel(); 

            
            // A building name missing from the project map skips all processing and falls through
            // to write the empty list.
            if (this.liftSettingDataModel.mapBuildingLiftSettingCurrentProject.ContainsKey(buildingName))
            {
                BuildingLiftDataModel bModel = this.liftSettingDataModel.mapBuildingLiftSettingCurrentProject[buildingName];

                // The check is by lobby name, so if several entries carry the same name, each one
                // adds its lifts and entries can repeat.
                foreach (KeyValuePair<int, LobbyOfBuildingProp> lobbyPair in bModel.MapLiftOfLobbyOfBuilding)
                {
                    if (strCurLobbyName == lobbyPair.Value.LobbyName)// this is current lobby
                    {
                        foreach (LobbyLiftItem lItem in lobbyPair.Value.ListLift)
                        {
                            LiftIndividualModelInternal individualLift = null;

                            // The lobby entry only holds the lift ID. The lift itself is searched
                            // in every building of the project, and the first building in
                            // enumeration order whose MapLift holds the ID supplies it.
                            foreach (KeyValuePair<string, BuildingLiftDataModel> liftPair in this.liftSettingDataModel.mapBuildingLiftSettingCurrentProject)
                            {
                                if (liftPair.Value.MapLift.ContainsKey(lItem.LiftID))
                                {
                                    individualLift = liftPair.Value.MapLift[lItem.LiftID];
                                    break;
                                }
                            }

                            // A lift ID found in no building is skipped without writing anything
                            // for it.
                            if (individualLift == null)
                                continue;


                            //Process CommonFloor and ResidentFloor
                            foreach (KeyValuePair<string, string> roomIdPair in individualLift.MapRoomOfLift)
                            {
                                // MapRoomOfLift maps a room ID to the building name holding that
                                // room, or "Common". The indexer throws KeyNotFoundException if
                                // that name is not in the project map, and the MapRoomProperties
                                // lookups below throw the same way for an unknown room ID.
                                BuildingLiftDataModel currentBModel = this.liftSettingDataModel.mapBuildingLiftSettingCurrentProject[roomIdPair.Value];

                                PCtool.Model.RoomLiftInfo roomLiftInfo = new Model.RoomLiftInfo();
                                roomLiftInfo.CheckEnable = 1;
                                // Floor numbers set on the lift for this room ID take precedence;
                                // otherwise the room's own CommonFloorNumber and
                                // ResidentFloorNumber from its building model are used.
                                roomLiftInfo.CommonFloorNo = individualLift.MapCommonFloor.ContainsKey(roomIdPair.Key) ? individualLift.MapCommonFloor[roomIdPair.Key] : currentBModel.MapRoomProperties[roomIdPair.Key].CommonFloorNumber;
                                roomLiftInfo.ResidentFloorNo = individualLift.MapResidentFloor.ContainsKey(roomIdPair.Key) ? individualLift.MapResidentFloor[roomIdPair.Key] : currentBModel.MapRoomProperties[roomIdPair.Key].ResidentFloorNumber;

                                // For example, a room named "305" in building "B2" gives RoomNo
                                // "B2*305", while a room under "Common" gives just "305".
                                string strRoomNoPrefix = roomIdPair.Value + "*";
                                if(roomIdPair.Value =="Common")
                                    strRoomNoPrefix = "";
                                roomLiftInfo.RoomNo = strRoomNoPrefix  +currentBModel.MapRoomProperties[roomIdPair.Key].Name;

                                // The index comes from the lobby's lift entry lItem, not from the
                                // lift model found above.
                                roomLiftInfo.LiftIndex = lItem.LiftIndex;


                                obj.LorvolinLiftInfo.Add(roomLiftInfo);
                            }


                        }
                    }
                }

            }

            // Serialized with indentation and default JsonSerializerSettings, so properties
            // holding null are still written out.
            string output = JsonConvert.SerializeObject(obj, Newtonsoft.Json.Formatting.Indented,
                    new JsonSerializerSettings());

            // WriteAllText creates the file or replaces its content; a missing target directory
            // raises DirectoryNotFoundException, which this method does not catch.
            File.WriteAllText(strJSONFilePath, output);


        }

        #endregion

        
  
        #region Private Methods

        private List<PCtool.Model.ConnectedLobbyModel> ReadConnectedLobby()
        {
            try
            {
                // Built by plain string concatenation, not Path.Combine, so no separator is
                // inserted between the project path and the constant.
                string ConnectedLobbyPath = PCtool.View.StartApplicationForm.strCurProjectPath + CMConstant.JSON_FILE_CONNECT_LOBBY;
                string strJson = File.ReadAllText(ConnectedLobbyPath);
                var lstConnectedLobby = JsonConvert.DeserializeObject<List<PCtool.Model.ConnectedLobbyModel>>(strJson);
                return lstConnectedLobby;
            }
            catch (Exception)
            {
                // Any exception, such as a missing file, denied access or malformed JSON, ends
                // here as null; a file whose JSON is the literal null also yields null from the
                // try block.
                return null;
            }
            

        }

        #endregion

      

    }
}
