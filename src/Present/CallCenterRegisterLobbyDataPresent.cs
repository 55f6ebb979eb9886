/*
 * Builds the call-center-to-lobby registration list for the home setting form: one row per call
 * center, each holding a check flag per lobby station. The first row also gets StrCall "Call" and
 * the lobby names, and its lstStrLobby serves as the column list for all rows. The constructor
 * chooses, from form and static flags, a fresh build (InitData), an in-place rename that restores
 * previous checks (ReSetting), or a rebuild that carries previous checks over to a changed device
 * set (UpdateData), and then asks the form to display the list. Names are StrTerminal + StrName of
 * "Lobby Station" or "Call Center" equipment, common devices first, then each building's in order.
 */
using System;
using System.Collections.Generic;
using PCtool.Common;
using PCtool.Model;
using PCtool.View;

namespace PCtool.Present
{
    public class CallCenterRegisterLobbyDataPresent
    {
        /// <summary>
        /// Equipment shared by all buildings; lobby stations and call centers are picked out by
        /// StrEquipmentName.
        /// </summary>
        public readonly List<EquipmentSettingModel> _lstCommonEquipmentSettingModel;
        /// <summary>
        /// Equipment per building, outer index building, inner index device.
        /// </summary>
        public readonly List<List<EquipmentSettingModel>> _lstEquipmentSettingModel;
        /// <summary>
        /// Flat list ordered as common call centers, then per-building call centers in building
        /// order. ReSetting pairs it with the previous list by position; UpdateData pairs them by
        /// name.
        /// </summary>
        public List<CallCenterRegisterLobbySettingModel> _lstCallCenterRegisterLobbySettingModel;
        private readonly HomeSettingForm _frmHomeSettingForm;

        /// <summary>
        /// If any list is null, this returns at once: all fields stay null and nothing is
        /// displayed. New/import with an empty list runs InitData; new/import with rows runs
        /// ReSetting when HomeSettingForm.booReSettingLobbyDoor is set, else InitData. Otherwise
        /// UpdateData runs only when StartApplicationForm.booAddNewDevice is set.
        /// </summary>
        public CallCenterRegisterLobbyDataPresent(HomeSettingForm frmHomeSettingForm, List<EquipmentSettingModel> lstCommonEquipmentSettingModel,
            List<List<EquipmentSettingModel>> lstEquipmentSettingModel, List<CallCenterRegisterLobbySettingModel> lstCallCenterRegisterLobbySettingModel)
        {
            if (lstCommonEquipmentSettingModel == null || lstEquipmentSettingModel == null ||
                lstCallCenterRegisterLobbySettingModel == null)
                return;
            
            _frmHomeSettingForm = frmHomeSettingForm;
            _lstCommonEquipmentSettingModel = lstCommonEquipmentSettingModel;
            _lstEquipmentSettingModel = lstEquipmentSettingModel;
            _lstCallCenterRegisterLobbySettingModel = lstCallCenterRegisterLobbySettingModel;

            if (_frmHomeSettingForm.booNewOrImportCallCenterLobbySetting)
            {
                if (_lstCallCenterRegisterLobbySettingModel.Count == 0)
                {
                    InitDataForlstCallCenterRegisterLobbySettingModel();
                }
                else
                {
                    if (HomeSettingForm.booReSettingLobbyDoor)
                    {
                        ReSettingDataForlstCallCenterRegisterLobbySettingModel();
                    }
                    else
                    {
                        InitDataForlstCallCenterRegisterLobbySettingModel();
                    }
                }
            }
            else
            {
                if (StartApplicationForm.booAddNewDevice && !_frmHomeSettingForm.booNewOrImportCallCenterLobbySetting)
                {
                    UpdateDataForlstCallCenterRegisterLobbySettingModel();
                }
            }
            _frmHomeSettingForm.DisplaylstCallCenterRegisterLobbySettingModel();
        }

        /// <summary>
        /// Edits the current rows in place while walking the previous list by index, so the current
        /// list must have at least as many rows as the previous one. For each row it restores the
        /// previous check flags, then renames the call center and any lobby names that equal a
        /// device's StrOldName to that device's StrTerminal + StrName.
        /// </summary>
        private void ReSettingDataForlstCallCenterRegisterLobbySettingModel()
        {
            List<CallCenterRegisterLobbySettingModel> _lstCallCenterRegisterLobbySettingModelPre =
                new List<CallCenterRegisterLobbySettingModel>();

            _lstCallCenterRegisterLobbySettingModelPre = HomeSettingForm._lstCallCenterRegisterLobbySettingModelPre;


            if (_lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null ||
                _lstCallCenterRegisterLobbySettingModel == null ||
                _lstCallCenterRegisterLobbySettingModelPre == null)
            {
                return;
            }

            for (int i = 0; i < _lstCallCenterRegisterLobbySettingModelPre.Count; i++)
            {
                // Check flags come from the previous row at the same position; rows are paired by
                // position, not by call-center name.
                _lstCallCenterRegisterLobbySettingModel[i].lstBooLobby = _lstCallCenterRegisterLobbySettingModelPre[i].lstBooLobby;

                for (int j = 0; j < _lstCommonEquipmentSettingModel.Count; j++)
                {
                    if (_lstCommonEquipmentSettingModel[j].StrEquipmentName.Equals("Call Center"))
                    {
                        if ( _lstCallCenterRegisterLobbySettingModel[i].StrCallCenter.ToString().Equals(_lstCommonEquipmentSettingModel[j].StrOldName))
                        {
                             _lstCallCenterRegisterLobbySettingModel[i].StrCallCenter = _lstCommonEquipmentSettingModel[j].StrTerminal + _lstCommonEquipmentSettingModel[j].StrName;
                            break;
                        }
                    }
                }

                // Each renamed common lobby station replaces only the first matching name in the
                // row, and then the next station is tried.
                for (int j = 0; j < _lstCommonEquipmentSettingModel.Count; j++)
                {
                    if (_lstCommonEquipmentSettingModel[j].StrEquipmentName.Equals("Lobby Station"))
                    {
                        for (int j1 = 0; j1 < _lstCallCenterRegisterLobbySettingModel[i].lstStrLobby.Count; j1++)
                        {
                            if (_lstCallCenterRegisterLobbySettingModel[i].lstStrLobby[j1].ToString().Equals(_lstCommonEquipmentSettingModel[j].StrOldName))
                            {
                                _lstCallCenterRegisterLobbySettingModel[i].lstStrLobby[j1] = _lstCommonEquipmentSettingModel[j].StrTerminal + _lstCommonEquipmentSettingModel[j].StrName;
                                break;
                            }
                        }
                    }
                }

                // Building devices are compared after the common ones, against names that may
                // already have been renamed above; each break leaves only the innermost loop.
                for (int j = 0; j < _lstEquipmentSettingModel.Count; j++)
                {
                    for (int k = 0; k < _lstEquipmentSettingModel[j].Count; k++)
                    {
                        if (_lstEquipmentSettingModel[j][k].StrEquipmentName.Equals("Call Center"))
                        {
                            if ( _lstCallCenterRegisterLobbySettingModel[i].StrCallCenter.ToString().Equals(_lstEquipmentSettingModel[j][k].StrOldName))
                            {
                                _lstCallCenterRegisterLobbySettingModel[i].StrCallCenter = _lstEquipmentSettingModel[j][k].StrTerminal + _lstEquipmentSettingModel[j][k].StrName;
                                break;
                            }
                        }
                    }
                }
                
                for (int j = 0; j < _lstEquipmentSettingModel.Count; j++)
                {
                    for (int k = 0; k < _lstEquipmentSettingModel[j].Count; k++)
                    {
                        if (_lstEquipmentSettingModel[j][k].StrEquipmentName.Equals("Lobby Station"))
                        {
                            for (int k1 = 0; k1 < _lstCallCenterRegisterLobbySettingModel[i].lstStrLobby.Count; k1++)
                            {
                                if (_lstCallCenterRegisterLobbySettingModel[i].lstStrLobby[k1].ToString().Equals(_lstEquipmentSettingModel[j][k].StrOldName))
                                {
                                    _lstCallCenterRegisterLobbySettingModel[i].lstStrLobby[k1] = _lstEquipmentSettingModel[j][k].StrTerminal + _lstEquipmentSettingModel[j][k].StrName;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the list for a changed device set while keeping previous check marks by name.
        /// The previous list is flattened into (lobby, call center, checked) cells, a new column
        /// list is built from the current lobby stations, and each current call center gets one
        /// flag per column. A flag takes the previous cell's value when both names existed before,
        /// and false otherwise.
        /// </summary>
        public void UpdateDataForlstCallCenterRegisterLobbySettingModel()
        {
            List<CallCenterRegisterLobbySettingModel> _lstCallCenterRegisterLobbySettingModelPre =
                new List<CallCenterRegisterLobbySettingModel>();
            _lstCallCenterRegisterLobbySettingModelPre = HomeSettingForm._lstCallCenterRegisterLobbySettingModelPre;

            if (_lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null ||
                _lstCallCenterRegisterLobbySettingModel == null ||
                _lstCallCenterRegisterLobbySettingModelPre == null)
            {
                return;
            }

            // Clearing here relies on the previous rows being held in a separate list from
            // HomeSettingForm._lstCallCenterRegisterLobbySettingModelPre; if both referred to one
            // list, the previous data would be gone before it is read.
            _lstCallCenterRegisterLobbySettingModel.Clear();

            CallCenterRegisterLobbySettingModel callCenterRegisterLobbySettingModel = new CallCenterRegisterLobbySettingModel();
            CallCenterRegisterLobbySettingModel callCenterRegisterLobbySettingModelClone;
            List<String> lstStrCallCenter = new List<String>();
            List<String> lstStrLobby =new List<string>();
            List<RegisterCallCenter> lstAllStrCallCenter = new List<RegisterCallCenter>();
            // Only this first model gets StrCall and the lobby names; it becomes the first row
            // added, or the only row if there are no call centers.
            callCenterRegisterLobbySettingModel.StrCall = "Call";
            //Add Lobby

            for (int i = 0; i < _lstCommonEquipmentSettingModel.Count; i++)
            {
                if(_lstCommonEquipmentSettingModel[i].StrEquipmentName == "Lobby Station")
                {
                    callCenterRegisterLobbySettingModel.AddLobbyName(_lstCommonEquipmentSettingModel[i].StrTerminal + _lstCommonEquipmentSettingModel[i].StrName);
                }
            }

            for (int i = 0; i < _lstEquipmentSettingModel.Count; i++)
            {
                for (int j = 0; j < _lstEquipmentSettingModel[i].Count; j++)
                {
                    if (_lstEquipmentSettingModel[i][j].StrEquipmentName == "Lobby Station")
                    {
                        callCenterRegisterLobbySettingModel.AddLobbyName(_lstEquipmentSettingModel[i][j].StrTerminal + _lstEquipmentSettingModel[i][j].StrName);
                    }
                }
            }

            // Collects the names of previously registered call centers. The old column list is
            // always taken from row 0 and stays empty if no previous row has a call-center name.
            for (int i = 0; i < _lstCallCenterRegisterLobbySettingModelPre.Count; i++)
            {
                if(_lstCallCenterRegisterLobbySettingModelPre[i].StrCallCenter != null)
                {
                    lstStrCallCenter.Add(_lstCallCenterRegisterLobbySettingModelPre[i].StrCallCenter.ToString());

                    lstStrLobby = _lstCallCenterRegisterLobbySettingModelPre[0].lstStrLobby;
                }
            }
            // Flattens the previous list into cells. Example: old columns [L1, L2] with rows CC1
            // {true, false} and CC2 {false} give (L1, CC1, true), (L2, CC1, false) and (L1, CC2,
            // false).
            for (int i = 0; i < _lstCallCenterRegisterLobbySettingModelPre.Count; i++)
            {
                // Every previous row is indexed up to the first row's column count; a shorter
                // lstBooLobby contributes only the entries it has.
                for (int j = 0; j < _lstCallCenterRegisterLobbySettingModelPre[0].lstStrLobby.Count; j++)
                {
                    if(_lstCallCenterRegisterLobbySettingModelPre[i].lstBooLobby.Count > j)
                    {
                        RegisterCallCenter registerCallCenter = new RegisterCallCenter();
                        if (_lstCallCenterRegisterLobbySettingModelPre[i].lstBooLobby[j] == true)
                        {
                            registerCallCenter.strLobby = _lstCallCenterRegisterLobbySettingModelPre[0].lstStrLobby[j].ToString();
                            registerCallCenter.strCallCenter = _lstCallCenterRegisterLobbySettingModelPre[i].StrCallCenter;
                            registerCallCenter.booCheck = true;
                        }
                        else
                        {
                            registerCallCenter.strLobby = _lstCallCenterRegisterLobbySettingModelPre[0].lstStrLobby[j].ToString();
                            registerCallCenter.strCallCenter = _lstCallCenterRegisterLobbySettingModelPre[i].StrCallCenter;
                            registerCallCenter.booCheck = false;
                        }
                        lstAllStrCallCenter.Add(registerCallCenter);
                    }
                }
            }

            // Column count of the new list: every current lobby station, common ones first.
            int intLstStrLobbyCmnCount = callCenterRegisterLobbySettingModel.lstStrLobby.Count;

            // Keeps the first model, which holds the new column names, so the loops below read
            // column names from it by index while new row models are filled.
            callCenterRegisterLobbySettingModelClone = callCenterRegisterLobbySettingModel;

            List<bool> lstBoolLobby = new List<bool>();
            List<string> lstStrLobbyNotBelongToLobbyStationSetting = new List<string>();
            int intLstBolLobbyCount = 0;

            // For a previously registered center, each of its cells is placed by scanning the new
            // columns in order. An old column gets a value only when its name equals the cell's
            // lobby; a column not in the old list gets false once, tracked in
            // lstStrLobbyNotBelongToLobbyStationSetting. Example: new columns [L1, N, L2] with
            // cells (L1, true) and (L2, false): the first cell adds true at L1; the second passes
            // L1, adds false for N, then false at L2, giving [true, false, false].
            for (int i = 0; i < _lstCommonEquipmentSettingModel.Count; i++)
            {
                if (_lstCommonEquipmentSettingModel[i].StrEquipmentName == "Call Center")
                {
                    lstBoolLobby = new List<bool>();
                    lstStrLobbyNotBelongToLobbyStationSetting = new List<string>();
                    string strCallCenter = _lstCommonEquipmentSettingModel[i].StrTerminal + _lstCommonEquipmentSettingModel[i].StrName;
                    callCenterRegisterLobbySettingModel.StrCallCenter = _lstCommonEquipmentSettingModel[i].StrTerminal + _lstCommonEquipmentSettingModel[i].StrName;
                    callCenterRegisterLobbySettingModel.ClearValue();
                    // Membership is by exact name, so a center renamed since the previous run
                    // counts as new and gets false in every column.
                    if (lstStrCallCenter.Contains(strCallCenter))
                    {
                        for (int j = 0; j < lstAllStrCallCenter.Count; j++)
                        {
                            if (strCallCenter.Equals(lstAllStrCallCenter[j].strCallCenter))
                            {
                                for (int j1 = 0; j1 < intLstStrLobbyCmnCount; j1++)
                                {
                                    if (lstStrLobby.Contains(callCenterRegisterLobbySettingModelClone.lstStrLobby[j1]))
                                    {
                                        if (callCenterRegisterLobbySettingModelClone.lstStrLobby[j1].Equals(lstAllStrCallCenter[j].strLobby))
                                        {
                                            lstBoolLobby.Add(lstAllStrCallCenter[j].booCheck);
                                            lstStrLobbyNotBelongToLobbyStationSetting.Add(lstAllStrCallCenter[j].strLobby);
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        bool booExits = false;

                                        for (int k = 0; k < lstStrLobbyNotBelongToLobbyStationSetting.Count; k++)
                                        {
                                            if (callCenterRegisterLobbySettingModelClone.lstStrLobby[j1] == lstStrLobbyNotBelongToLobbyStationSetting[k].ToString())
                                            {
                                                booExits = true;
                                                break;
                                            }
                                        }

                                        if (!booExits)
                                        {
                                            lstBoolLobby.Add(false);
                                            lstStrLobbyNotBelongToLobbyStationSetting.Add(callCenterRegisterLobbySettingModelClone.lstStrLobby[j1]);

                                        }

                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int j1 = 0; j1 < intLstStrLobbyCmnCount; j1++)
                        {
                            lstBoolLobby.Add(false);
                        }
                    }

                    intLstBolLobbyCount = lstBoolLobby.Count;

                    // Pads with false up to the column count. Example: a single previous cell for
                    // L1 with new columns [L1, L2, N] stops at L1 and gives [true], which is
                    // padded to [true, false, false].
                    if (intLstBolLobbyCount < intLstStrLobbyCmnCount)
                    {
                        for (int j = 0; j < intLstStrLobbyCmnCount - intLstBolLobbyCount; j++)
                        {
                            lstBoolLobby.Add(false);
                        }
                    }

                    callCenterRegisterLobbySettingModel.lstBooLobby = lstBoolLobby;
                    // The filled model is added and a fresh one started, so each call center gets
                    // its own row object.
                    _lstCallCenterRegisterLobbySettingModel.Add(callCenterRegisterLobbySettingModel);
                    callCenterRegisterLobbySettingModel = new CallCenterRegisterLobbySettingModel();
                }
            }

            // Building call centers are placed the same way and follow the common ones in the
            // list; here only new columns enter the tracking list, since matched old names never
            // reach that branch.
            for (int i = 0; i < _lstEquipmentSettingModel.Count; i++)
            {
                for (int j = 0; j < _lstEquipmentSettingModel[i].Count; j++)
                {
                    if (_lstEquipmentSettingModel[i][j].StrEquipmentName == "Call Center")
                    {
                        string strCallCenter = _lstEquipmentSettingModel[i][j].StrTerminal + _lstEquipmentSettingModel[i][j].StrName;
                        callCenterRegisterLobbySettingModel.StrCallCenter = _lstEquipmentSettingModel[i][j].StrTerminal + _lstEquipmentSettingModel[i][j].StrName;
                        lstBoolLobby = new List<bool>();
                        lstStrLobbyNotBelongToLobbyStationSetting = new List<string>();
                        if (lstStrCallCenter.Contains(strCallCenter))
                        {
                            for (int j1 = 0; j1 < lstAllStrCallCenter.Count; j1++)
                            {
                                if (strCallCenter.Equals(lstAllStrCallCenter[j1].strCallCenter))
                                {
                                    for (int k = 0; k < intLstStrLobbyCmnCount; k++)
                                    {
                                        if (lstStrLobby.Contains(callCenterRegisterLobbySettingModelClone.lstStrLobby[k]))
                                        {
                                            if (callCenterRegisterLobbySettingModelClone.lstStrLobby[k].Equals(lstAllStrCallCenter[j1].strLobby))
                                            {
                                                lstBoolLobby.Add(lstAllStrCallCenter[j1].booCheck);
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            bool booExits = false;
                                            for (int l = 0; l < lstStrLobbyNotBelongToLobbyStationSetting.Count; l++)
                                            {
                                                if (callCenterRegisterLobbySettingModelClone.lstStrLobby[k] == lstStrLobbyNotBelongToLobbyStationSetting[l].ToString())
                                                {
                                                    booExits = true;
                                                    break;
                                                }
                                            }

                                            if (!booExits)
                                            {
                                                lstBoolLobby.Add(false);
                                                lstStrLobbyNotBelongToLobbyStationSetting.Add(callCenterRegisterLobbySettingModelClone.lstStrLobby[k]);

                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            for (int k = 0; k < intLstStrLobbyCmnCount; k++)
                            {
                                lstBoolLobby.Add(false);
                            }
                        }

                        intLstBolLobbyCount = lstBoolLobby.Count;

                        if (intLstBolLobbyCount < intLstStrLobbyCmnCount)
                        {
                            for (int j1 = 0; j1 < intLstStrLobbyCmnCount - intLstBolLobbyCount; j1++)
                            {
                                lstBoolLobby.Add(false);
                            }
                        }

                        callCenterRegisterLobbySettingModel.lstBooLobby = lstBoolLobby;
                        _lstCallCenterRegisterLobbySettingModel.Add(callCenterRegisterLobbySettingModel);
                        callCenterRegisterLobbySettingModel = new CallCenterRegisterLobbySettingModel();
                    }
                }
            }

            // With no call centers at all, the first model is still added alone, so the list
            // carries StrCall and the lobby columns.
            if (_lstCallCenterRegisterLobbySettingModel.Count == 0)
            {
                _lstCallCenterRegisterLobbySettingModel.Add(callCenterRegisterLobbySettingModel);
            }
             
        }

        /// <summary>
        /// Builds a fresh list: each common call center gets every lobby checked. A building call
        /// center gets a lobby checked only when CMFunction.GetBuildingIndexOfDevice returns the
        /// same index for both names and that index is not -1. Rows follow the order of common
        /// centers first, then building centers by building.
        /// </summary>
        private void InitDataForlstCallCenterRegisterLobbySettingModel()
        {
            if(_lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null ||
               _lstCallCenterRegisterLobbySettingModel == null)
                return;

            _lstCallCenterRegisterLobbySettingModel.Clear();
            CallCenterRegisterLobbySettingModel callCenterRegisterLobbySettingModel = new CallCenterRegisterLobbySettingModel();
            callCenterRegisterLobbySettingModel.StrCall = "Call";
             
            //Add Lobby

            for (int i = 0; i < _lstCommonEquipmentSettingModel.Count; i++)
            {
                if(_lstCommonEquipmentSettingModel[i].StrEquipmentName == "Lobby Station")
                {
                    callCenterRegisterLobbySettingModel.AddLobbyName(_lstCommonEquipmentSettingModel[i].StrTerminal + _lstCommonEquipmentSettingModel[i].StrName);
                }
            }
            for (int i = 0; i < _lstEquipmentSettingModel.Count; i++)
            {
                for (int j = 0; j < _lstEquipmentSettingModel[i].Count; j++)
                {
                    if (_lstEquipmentSettingModel[i][j].StrEquipmentName == "Lobby Station")
                    {
                        callCenterRegisterLobbySettingModel.AddLobbyName(_lstEquipmentSettingModel[i][j].StrTerminal + _lstEquipmentSettingModel[i][j].StrName);
                    }
                }
            }
            //Add Data
            int intCount = callCenterRegisterLobbySettingModel.lstStrLobby.Count;
            // Keeps the first model, which holds the lobby names, so later rows read column names
            // from it by index.
            CallCenterRegisterLobbySettingModel callCenterRegisterLobbySettingModelClone = callCenterRegisterLobbySettingModel;

            for (int i = 0; i < _lstCommonEquipmentSettingModel.Count; i++)
            {
                if(_lstCommonEquipmentSettingModel[i].StrEquipmentName == "Call Center")
                {
                    callCenterRegisterLobbySettingModel.StrCallCenter = _lstCommonEquipmentSettingModel[i].StrTerminal + _lstCommonEquipmentSettingModel[i].StrName;

                    callCenterRegisterLobbySettingModel.ClearValue();

                    for (int j = 0; j < intCount; j++)
                    {
                        callCenterRegisterLobbySettingModel.AddValue(true);
                    }
                    _lstCallCenterRegisterLobbySettingModel.Add(callCenterRegisterLobbySettingModel);
                    callCenterRegisterLobbySettingModel = new CallCenterRegisterLobbySettingModel();
                }
            }

            for (int i = 0; i < _lstEquipmentSettingModel.Count; i++)
            {
                for (int j = 0; j < _lstEquipmentSettingModel[i].Count; j++)
                {
                    if (_lstEquipmentSettingModel[i][j].StrEquipmentName == "Call Center")
                    {
                        callCenterRegisterLobbySettingModel.StrCallCenter = _lstEquipmentSettingModel[i][j].StrTerminal + _lstEquipmentSettingModel[i][j].StrName;

                        for (int k = 0; k < intCount; k++)
                        {
                            // For a call center whose lookup returns -1, every lobby is false,
                            // even a lobby whose own lookup is also -1.
                            if (( CMFunction.GetBuildingIndexOfDevice(_lstCommonEquipmentSettingModel, _lstEquipmentSettingModel, callCenterRegisterLobbySettingModel.StrCallCenter) == CMFunction.GetBuildingIndexOfDevice(_lstCommonEquipmentSettingModel, _lstEquipmentSettingModel, callCenterRegisterLobbySettingModelClone.lstStrLobby[k])) &&
                                 CMFunction.GetBuildingIndexOfDevice(_lstCommonEquipmentSettingModel, _lstEquipmentSettingModel, callCenterRegisterLobbySettingModel.StrCallCenter) != -1)
                            {
                                callCenterRegisterLobbySettingModel.AddValue(true);
                            }
                            else
                            {
                                callCenterRegisterLobbySettingModel.AddValue(false);
                            }
                        }
                        _lstCallCenterRegisterLobbySettingModel.Add(callCenterRegisterLobbySettingModel);
                        callCenterRegisterLobbySettingModel = new CallCenterRegisterLobbySettingModel();
                    }
                }
            } 

            // Without any call center, the first model, holding StrCall and the lobby names, is
            // still added so the form has its columns.
            if (_lstCallCenterRegisterLobbySettingModel.Count == 0)
            {
                _lstCallCenterRegisterLobbySettingModel.Add(callCenterRegisterLobbySettingModel);
            }
        }

        /// <summary>
        /// Copies the incoming row's lstBooLobby into every row whose StrCallCenter equals
        /// strCallCenter; the incoming model's other fields are ignored, and an unknown name
        /// changes nothing.
        /// </summary>
        public void dgvCallCenterLobbyOfLobbySettingControl_CellValueChanged(string strCallCenter,CallCenterRegisterLobbySettingModel callCenterRegisterLobbySettingModel)
        {
            if (_lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null ||
               _lstCallCenterRegisterLobbySettingModel == null)
                return;

            for (int i = 0; i < _lstCallCenterRegisterLobbySettingModel.Count; i++)
            {
                if (_lstCallCenterRegisterLobbySettingModel[i].StrCallCenter == strCallCenter)
                {
                    _lstCallCenterRegisterLobbySettingModel[i].lstBooLobby = callCenterRegisterLobbySettingModel.lstBooLobby;
                }
            }
        }
    }

    /// <summary>
    /// One cell of the previous list: a lobby name, a call-center name and whether it was checked.
    /// UpdateData builds a flat list of these to look up previous checks by name.
    /// </summary>
    class RegisterCallCenter
    {
        private string strLobby1;
        private string strCallCenter1;
        private bool booCheck1;

        public string strLobby
        {
            get { return strLobby1; }
            set { strLobby1 = value; }
        }

        public string strCallCenter
        {
            get { return strCallCenter1; }
            set { strCallCenter1 = value; }
        }

        public bool booCheck
        {
            get { return booCheck1; }
            set { booCheck1 = value; }
        }

    }
     
    
}
