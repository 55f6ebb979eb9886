/*
 * Builds and updates the lobby station selection lists for the lobby server settings: one flat
 * list for common equipment and one list per building. The constructor stores the shared lists
 * and, in new-or-import mode, regenerates them from the lobby counts. It then asks the home
 * settings form to create and fill its lobby server control. SaveDataToModel writes single
 * checkbox changes back into those same lists.
 */
using System.Collections.Generic;

using PCtool.Model;
using PCtool.View;

namespace PCtool.Present
{
    /// <summary>
    /// LobbyserverDataPresent
    /// </summary>
    public class LobbyServerDataPresent
    {
        #region Define Variable Field
        /// <summary>
        /// _lstBuildingDeviceSettingModel
        /// </summary>
        public readonly List<BuildingDeviceSettingModel> _lstBuildingDeviceSettingModel;

        /// <summary>
        /// _CommonDeviceSettingModel
        /// </summary>
        public readonly BuildingDeviceSettingModel _CommonDeviceSettingModel;

        /// <summary>
        /// _lstCommonLobbyServerSettingModel
        /// </summary>
        public readonly List<LobbyServerSettingModel> _lstCommonLobbyServerSettingModel;

        /// <summary>
        /// _lstLobbyServerSettingModel
        /// </summary>
        public readonly List<List<LobbyServerSettingModel>> _lstLobbyServerSettingModel;

        /// <summary>
        /// _frmHomeSettingForm
        /// </summary>
        private readonly HomeSettingForm _frmHomeSettingForm;
        #endregion

        /// <summary>
        /// LobbyserverDataPresent
        /// </summary>
        /// <param name="frmHomeSettingForm"></param>
        /// <param name="CommonDeviceSettingModel"></param>
        /// <param name="lstBuildingDeviceSettingModel"></param>
        /// <param name="lstCommonLobbyServerSettingModel"></param>
        /// <param name="lstLobbyServerSettingModel"></param>
        public LobbyServerDataPresent(HomeSettingForm frmHomeSettingForm,
            BuildingDeviceSettingModel CommonDeviceSettingModel,
            List<BuildingDeviceSettingModel> lstBuildingDeviceSettingModel,
            List<LobbyServerSettingModel> lstCommonLobbyServerSettingModel,
            List<List<LobbyServerSettingModel>> lstLobbyServerSettingModel)
        {
            // Any null input ends construction before the fields are set, so the form's lobby
            // server control is not created here.
            if (CommonDeviceSettingModel == null
                || lstBuildingDeviceSettingModel == null
                || lstCommonLobbyServerSettingModel == null
                || lstLobbyServerSettingModel == null)
            {
                return;
            }

            // 设置主窗体Form变量
            this._frmHomeSettingForm = frmHomeSettingForm;

            // Held by reference. InitForlstLobbyServerDataPresent clears and refills these same
            // lists, so the caller sees the new entries.
            this._lstBuildingDeviceSettingModel = lstBuildingDeviceSettingModel;
            this._CommonDeviceSettingModel = CommonDeviceSettingModel;
            this._lstCommonLobbyServerSettingModel = lstCommonLobbyServerSettingModel;
            this._lstLobbyServerSettingModel = lstLobbyServerSettingModel;

            // Outside new-or-import mode the existing entries and their selections are shown
            // unchanged.
            if (this._frmHomeSettingForm.booNewOrImportLobbyServerSetting)
            {
                InitForlstLobbyServerDataPresent();
            }
            
            this._frmHomeSettingForm.CreateForlstLobbyServerSettingControl();
            this._frmHomeSettingForm.DisplaylstLobbyServerSettingdgvBuildingData(0);
        }

        /// <summary>
        /// SaveDataToModel
        /// </summary>
        /// <param name="booSaveCommon"></param>
        /// <param name="intBuilding"></param>
        /// <param name="intRowIndex"></param>
        /// <param name="booNewValue"></param>
        public void SaveDataToModel(bool booSaveCommon,
            int intBuilding, int intRowIndex, bool booNewValue)
        {
            // true:common
            if (booSaveCommon)
            {
                // booSaveCommon selects the common list, where intBuilding is ignored. Otherwise
                // intBuilding is 1-based and intRowIndex is 0-based within that building's list.
                this._lstCommonLobbyServerSettingModel[intRowIndex].BooSelect = booNewValue;
            }
            else
            {
                this._lstLobbyServerSettingModel[intBuilding - 1][intRowIndex].BooSelect = booNewValue;
            }
        }

        /// <summary>
        /// InitForlstLobbyServerDataPresent
        /// </summary>
        private void InitForlstLobbyServerDataPresent()
        {
            // Rebuilds from scratch, so every earlier BooSelect value is lost.
            this._lstCommonLobbyServerSettingModel.Clear();
            // Adds one unselected Lobby Station per common lobby under terminal "Lobby", named
            // "_1", "_2" and so on.
            for (int i = 0; i < this._CommonDeviceSettingModel.IntLobbyNumber; i++) // 首先是Common的的Equipment
            {
                LobbyServerSettingModel lobbyServerSettingModel = new LobbyServerSettingModel();
                lobbyServerSettingModel.StrEquipmentName = "Lobby Station";
                lobbyServerSettingModel.StrTerminal = "Lobby";
                lobbyServerSettingModel.StrName = "_" + (i + 1).ToString();
                lobbyServerSettingModel.BooSelect = false;
                this._lstCommonLobbyServerSettingModel.Add(lobbyServerSettingModel);
            }

            this._lstLobbyServerSettingModel.Clear();

            // Adds one list per building, in building order, each with IntLobbyNumber entries. A
            // building named A with two lobbies yields "_A_1" and "_A_2". A count of zero gives an
            // empty list but keeps that building's position.
            for (int i = 0; i < this._lstBuildingDeviceSettingModel.Count; i++)
            {
                this._lstLobbyServerSettingModel.Add(new List<LobbyServerSettingModel>());
                for (int j = 0; j < this._lstBuildingDeviceSettingModel[i].IntLobbyNumber; j++)
                {
                    LobbyServerSettingModel lobbyServerSettingModel = new LobbyServerSettingModel();
                    lobbyServerSettingModel.StrEquipmentName = "Lobby Station";
                    lobbyServerSettingModel.StrTerminal = "Lobby";
                    lobbyServerSettingModel.StrName = "_" + this._lstBuildingDeviceSettingModel[i].StrBuildingName + "_" + (j + 1).ToString();
                    lobbyServerSettingModel.BooSelect = false;
                    this._lstLobbyServerSettingModel[i].Add(lobbyServerSettingModel);
                }
            }
        }
    }
}
