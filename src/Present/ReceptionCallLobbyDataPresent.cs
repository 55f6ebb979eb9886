/*
 * Builds and maintains the grid data that links each "Call Center" device to the "Lobby Station"
 * devices, with one check flag per lobby. The data lives in a list of
 * ReceptionCallLobbySettingModel rows that is shared by reference with the caller. The constructor
 * fills that list from the common equipment list and the per-building equipment lists in one of
 * three ways: a fresh default build, a rename pass over rows already present, or a conversion of
 * the previous rows kept in HomeSettingForm's static list. It then asks the form to display the
 * result. Later grid edits come back through the cell-changed handler, which on each check clears
 * that lobby column in every other row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PCtool.Model;
using PCtool.Common;
using PCtool.View;
using ICSharpCode.SharpZipLib.Zip;

namespace PCtool.Present
{
    // Manage configuration and behaviour of Reception Call Lobby setting form
    public class ReceptionCallLobbyDataPresent
    {
        /// <summary>
        /// 関連機器名リスト
        /// </summary>
        public readonly List<EquipmentSettingModel> _lstCommonEquipmentSettingModel;

        /// <summary>
        /// 機器名リスト
        /// </summary>
        public readonly List<List<EquipmentSettingModel>> _lstEquipmentSettingModel;

        /// <summary>
        /// リストの受付呼出ロビー扉関連設定情報
        /// </summary>
        public List<ReceptionCallLobbySettingModel> _lstReceptionCallLobbySettingModel;

        /// <summary>
        /// 設定アプリホームフォーム
        /// </summary>
        private readonly HomeSettingForm _frmHomeSettingForm;

        // Define a new constructor to init data.
        public ReceptionCallLobbyDataPresent(HomeSettingForm frmHomeSettingForm
                , List<EquipmentSettingModel> lstCommonEquipmentSettingModel
                , List<List<EquipmentSettingModel>> lstEquipmentSettingModel
                , List<ReceptionCallLobbySettingModel> lstReceptionCallLobbySettingModel)
        {
            // Any null list ends construction here, so the fields stay null, no fill method runs
            // and the form is never asked to display. The form argument is not checked, so a null
            // form with non-null lists throws NullReferenceException at the flag read below.
            if (lstCommonEquipmentSettingModel == null || lstEquipmentSettingModel == null || lstReceptionCallLobbySettingModel == null) return;

            this._frmHomeSettingForm = frmHomeSettingForm;

            this._lstCommonEquipmentSettingModel = lstCommonEquipmentSettingModel;

            this._lstEquipmentSettingModel = lstEquipmentSettingModel;

            // The lists are stored by reference, so the Clear and Add calls in the fill methods
            // change the caller's own list object.
            this._lstReceptionCallLobbySettingModel = lstReceptionCallLobbySettingModel;

            // With the instance flag set, an empty list leads to a full default build. A cleared
            // static booReSettingLobbyDoor also leads to a default build. Only a non-empty list
            // with that static flag set keeps the existing rows and renames devices in them.
            if (_frmHomeSettingForm.booNewOrImportReceptionCallLobbySetting)
            {
                if (_lstReceptionCallLobbySettingModel.Count == 0)
                {
                    InitDataForlstReceptionCallLobbySettingModel();
                }
                else
                {
                    // booReSettingLobbyDoor is read from HomeSettingForm's static state, not from
                    // the form instance passed in.
                    if (HomeSettingForm.booReSettingLobbyDoor)
                    {
                        ReSettingDataForlstReceptionCallLobbySettingModel();
                    }
                    else
                    {

                        InitDataForlstReceptionCallLobbySettingModel();
                    }
                }
            }
            else //_frmHomeSettingForm.booNewOrImportReceptionCallLobbySetting = false. Old file is format lobby-call center 
            {
                // Inside this branch the instance flag is already false, so booAddNewDevice alone
                // decides. When it is clear, the passed list is displayed unchanged.
                if (StartApplicationForm.booAddNewDevice && !_frmHomeSettingForm.booNewOrImportReceptionCallLobbySetting)
                {
                    // Update file format call center-lobby
                    UpdateDataForlstReceptionCallLobbySettingModel();
                }
            }
            // Runs last, after whichever fill step ran, and also when none of them ran.
            _frmHomeSettingForm.DisplaylstReceptionCallLobbySettingModel();
        }

        /// <summary>
        /// Restores each row's check flags from the previous rows in HomeSettingForm's static list.
        /// It also rewrites any call-center or lobby name that equals a device's StrOldName to that
        /// device's StrTerminal followed by StrName. Rows are matched by index, so the current list
        /// needs at least as many rows as the previous one, or indexing throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void ReSettingDataForlstReceptionCallLobbySettingModel()
        {
            List<ReceptionCallLobbySettingModel> lstReceptionCallLobbySettingModelPre = new List<ReceptionCallLobbySettingModel>();
            // The empty list created above is discarded; the variable ends up pointing at the
            // shared static list itself.
            lstReceptionCallLobbySettingModelPre = HomeSettingForm._lstReceptionCallLobbySettingModelPre;

            if (_lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null || _lstReceptionCallLobbySettingModel == null
                    || lstReceptionCallLobbySettingModelPre == null)
            {
                return;
            }

            for (int I = 0; I < lstReceptionCallLobbySettingModelPre.Count; I++)
            {
                // Re-setting check value at each cell.
                _lstReceptionCallLobbySettingModel[I].lstBooLobby = lstReceptionCallLobbySettingModelPre[I].lstBooLobby;

                // Re-setting old eqManage for data.
                for (int J = 0; J < _lstCommonEquipmentSettingModel.Count; J++)
                {
                    if (_lstCommonEquipmentSettingModel[J].StrEquipmentName.Equals("Call Center"))
                    {
                        // StrCallCenter.ToString() throws if a row has a null call-center name.
                        // Example: a Call Center whose StrOldName equals the row's name, with
                        // StrTerminal "T" and StrName "C", turns the row's name into "TC", with no
                        // separator.
                        if (_lstReceptionCallLobbySettingModel[I].StrCallCenter.ToString().Equals(_lstCommonEquipmentSettingModel[J].StrOldName))
                        {
                            _lstReceptionCallLobbySettingModel[I].StrCallCenter = _lstCommonEquipmentSettingModel[J].StrTerminal
                                    + _lstCommonEquipmentSettingModel[J].StrName;
                            // Stops at the first common Call Center whose old name matches, so
                            // later devices with the same old name are not applied.
                            break;
                        }
                    }
                }

                // Re-setting lobby station for old eqManage for data.
                for (int J = 0; J < _lstCommonEquipmentSettingModel.Count; J++)
                {
                    if (_lstCommonEquipmentSettingModel[J].StrEquipmentName.Equals("Lobby Station"))
                    {
                        // Each lobby name of this row is compared with the current Lobby Station's
                        // old name.
                        for (int J1 = 0; J1 < _lstReceptionCallLobbySettingModel[I].lstStrLobby.Count; J1++)
                        {
                            if (_lstReceptionCallLobbySettingModel[I].lstStrLobby[J1].ToString().Equals(_lstCommonEquipmentSettingModel[J].StrOldName))
                            {
                                _lstReceptionCallLobbySettingModel[I].lstStrLobby[J1] = _lstCommonEquipmentSettingModel[J].StrTerminal
                                        + _lstCommonEquipmentSettingModel[J].StrName;
                                // The break ends only the scan of this row's lobby names; the
                                // remaining Lobby Stations are still checked against the row.
                                break;
                            }
                        }
                    }
                }

                // Repeats both rename passes for building list J. Each comparison uses the row's
                // current value, which an earlier pass may already have rewritten.
                for (int J = 0; J < _lstEquipmentSettingModel.Count; J++)
                {
                    for (int J1 = 0; J1 < _lstEquipmentSettingModel[J].Count; J1++)
                    {
                        if (_lstEquipmentSettingModel[J][J1].StrEquipmentName.Equals("Call Center"))
                        {
                            if (_lstReceptionCallLobbySettingModel[I].StrCallCenter.ToString().Equals(_lstEquipmentSettingModel[J][J1].StrOldName))
                            {
                                // Assign it.
                                _lstReceptionCallLobbySettingModel[I].StrCallCenter = _lstEquipmentSettingModel[J][J1].StrTerminal
                                        + _lstEquipmentSettingModel[J][J1].StrName;
                                // The break ends only the scan of building J; later buildings
                                // still compare against the name, which by now holds the new
                                // value.
                                break;

                            }
                        }
                    }

                    for (int J1 = 0; J1 < _lstEquipmentSettingModel[J].Count; J1++)
                    {
                        if (_lstEquipmentSettingModel[J][J1].StrEquipmentName.Equals("Lobby Station"))
                        {
                            for (int K = 0; K < _lstReceptionCallLobbySettingModel[I].lstStrLobby.Count; K++)
                            {
                                if (_lstReceptionCallLobbySettingModel[I].lstStrLobby[K].ToString().Equals(_lstEquipmentSettingModel[J][J1].StrOldName))
                                {
                                    // Assign it.
                                    _lstReceptionCallLobbySettingModel[I].lstStrLobby[K] = _lstEquipmentSettingModel[J][J1].StrTerminal
                                            + _lstEquipmentSettingModel[J][J1].StrName;
                                    // Ends the scan of this row's lobbies for this device only;
                                    // other Lobby Stations in the building are still tried.
                                    break;

                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the rows from the previous rows in HomeSettingForm's static list. Every current
        /// Call Center gets a row and every current Lobby Station gets a column. A check flag is
        /// carried over when both its call center and its lobby still exist under the same full
        /// name. The previous grid is first flattened into ReceptionCallCenter entries. Then each
        /// new row's flags are laid out in the new column order, with false for lobbies the
        /// previous data lacks and padding up to the column count.
        /// </summary>
        public void UpdateDataForlstReceptionCallLobbySettingModel()
        {
            List<ReceptionCallLobbySettingModel> lstReceptionCallLobbySettingModelPre = new List<ReceptionCallLobbySettingModel>();
            ReceptionCallLobbySettingModel receptionCallLobbyOfLobbySettingModel = new ReceptionCallLobbySettingModel();
            List<string> lstCallCenterPre = new List<string>();
            List<string> lstLobbyDataFromReceptionCallLobbyOfLobbyPrefile = new List<string>();

            // Like the re-setting pass, this works on the shared static list directly; the empty
            // list created above is dropped.
            lstReceptionCallLobbySettingModelPre = HomeSettingForm._lstReceptionCallLobbySettingModelPre;

            if (_lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null || _lstReceptionCallLobbySettingModel == null
                || lstReceptionCallLobbySettingModelPre == null)
            {
                return;
            }

            // ---Start getting data from RECEPTION_CALL_LOBBY_OF_LOBBY file---
            List<ReceptionCallCenter> lstLobbyAndCallCenter = new List<ReceptionCallCenter>();
            // The list is cleared only after the null checks pass, so an early return leaves the
            // caller's rows as they were.
            _lstReceptionCallLobbySettingModel.Clear();

            // Assgin default (Call) for receptionCallLobbyOfLobbySettingModel object.
            receptionCallLobbyOfLobbySettingModel.StrCall = "Call";

            // Get lobby station names from the equipment settings.
            for (int I = 0; I < _lstCommonEquipmentSettingModel.Count; I++)
            {
                // Column order is common Lobby Stations first, then each building's in list order;
                // every row's flag list follows this order.
                if (_lstCommonEquipmentSettingModel[I].StrEquipmentName == "Lobby Station")
                {
                    receptionCallLobbyOfLobbySettingModel.AddLobbyName(_lstCommonEquipmentSettingModel[I].StrTerminal + _lstCommonEquipmentSettingModel[I].StrName);
                }
            }

            for (int I = 0; I < _lstEquipmentSettingModel.Count; I++)
            {
                for (int J = 0; J < _lstEquipmentSettingModel[I].Count; J++)
                {
                    if (_lstEquipmentSettingModel[I][J].StrEquipmentName == "Lobby Station")
                    {
                        receptionCallLobbyOfLobbySettingModel.AddLobbyName(_lstEquipmentSettingModel[I][J].StrTerminal + _lstEquipmentSettingModel[I][J].StrName);
                    }
                }
            }

            // Get CallCenter, Lobby data from RECEPTION_CALL_LOBBY_OF_LOBBY Prefile.
            for (int I = 0; I < lstReceptionCallLobbySettingModelPre.Count; I++)
            {
                // Only rows with a non-null call-center name add a name, but the lobby names are
                // always read from row 0.
                if (lstReceptionCallLobbySettingModelPre[I].StrCallCenter != null)
                {
                    lstCallCenterPre.Add(lstReceptionCallLobbySettingModelPre[I].StrCallCenter.ToString());
                    // This repeats the same assignment on every pass and shares row 0's list. It
                    // stays an empty list when no previous row has a call-center name.
                    lstLobbyDataFromReceptionCallLobbyOfLobbyPrefile = lstReceptionCallLobbySettingModelPre[0].lstStrLobby;
                }
            }

            for (int I = 0; I < lstReceptionCallLobbySettingModelPre.Count; I++)
            {
                for (int J = 0; J < lstReceptionCallLobbySettingModelPre[0].lstStrLobby.Count; J++)
                {
                    if (lstReceptionCallLobbySettingModelPre[I].lstBooLobby.Count > 0)
                    {
                        ReceptionCallCenter receptionCallCenter = new ReceptionCallCenter();
                        // Both branches set the same lobby and call center; they differ only in
                        // booCheck, which ends up equal to the stored flag.
                        if (lstReceptionCallLobbySettingModelPre[I].lstBooLobby[J])
                        {
                            receptionCallCenter.strLobby = lstReceptionCallLobbySettingModelPre[0].lstStrLobby[J].ToString();
                            receptionCallCenter.strCallCenter = lstReceptionCallLobbySettingModelPre[I].StrCallCenter;
                            receptionCallCenter.booCheck = true;
                        }
                        else
                        {
                            receptionCallCenter.strLobby = lstReceptionCallLobbySettingModelPre[0].lstStrLobby[J].ToString();
                            receptionCallCenter.strCallCenter = lstReceptionCallLobbySettingModelPre[I].StrCallCenter;
                            receptionCallCenter.booCheck = false;
                        }
                        lstLobbyAndCallCenter.Add(receptionCallCenter);
                    }
                }
            }

            // ---End getting data from RECEPTION_CALL_LOBBY_OF_LOBBY file---

            // ---Start---
            int rowCount = receptionCallLobbyOfLobbySettingModel.lstStrLobby.Count;

            // rowCount above counts lobby columns. Temp keeps a reference to the first row object,
            // the only one filled by AddLobbyName, so the column names stay reachable after the
            // working variable moves on to fresh objects.
            ReceptionCallLobbySettingModel receptionCallLobbyOfLobbyTemp = receptionCallLobbyOfLobbySettingModel;

            List<bool> lstBooCheckTemp = new List<bool>();

            List<string> lstStrLobbyTemp = new List<string>();

            // Holds the flag count reached before padding.
            int cellIndex = 0;

            // Common Call Centers become rows first, then each building's, in list order.
            for (int I = 0; I < _lstCommonEquipmentSettingModel.Count; I++)
            {
                if (_lstCommonEquipmentSettingModel[I].StrEquipmentName == "Call Center")
                {
                    string strCallCenterCmTemp = _lstCommonEquipmentSettingModel[I].StrTerminal + _lstCommonEquipmentSettingModel[I].StrName;
                    receptionCallLobbyOfLobbySettingModel.StrCallCenter = _lstCommonEquipmentSettingModel[I].StrTerminal + _lstCommonEquipmentSettingModel[I].StrName;
                    // Runs on every common row, including the first object that holds the lobby
                    // names; those names are still read through Temp below.
                    receptionCallLobbyOfLobbySettingModel.ClearValue();
                    lstBooCheckTemp = new List<bool>();
                    lstStrLobbyTemp = new List<string>();
                    // Matching uses the full current name, so a Call Center renamed since the
                    // previous data counts as new and gets all-false flags.
                    if (lstCallCenterPre.Contains(strCallCenterCmTemp))
                    {
                        // For each previous entry of this call center, the column walk appends at
                        // most one carried-over flag, plus false for any new lobby met before it.
                        // Example: new columns [L1, N, L2] with previous columns [L1, L2]. Entry
                        // L1 appends its flag at column 0 and stops. Entry L2 passes N, appends
                        // false once, then appends its flag at column 2. Result: [f1, false, f2].
                        for (int I1 = 0; I1 < lstLobbyAndCallCenter.Count; I1++)
                        {
                            ReceptionCallCenter receptionCallCenterTemp = lstLobbyAndCallCenter[I1];

                            if (strCallCenterCmTemp.Equals(receptionCallCenterTemp.strCallCenter))
                            {
                                for (int J = 0; J < rowCount; J++)
                                {
                                    // A column also present in the previous lobby names is taken
                                    // only when it equals this entry's lobby; other previous
                                    // lobbies are left for their own entries. Previous lobbies
                                    // missing from the new columns never match and add nothing.
                                    if (lstLobbyDataFromReceptionCallLobbyOfLobbyPrefile.Contains(receptionCallLobbyOfLobbyTemp.lstStrLobby[J]))
                                    {
                                        if (receptionCallLobbyOfLobbyTemp.lstStrLobby[J].Equals(receptionCallCenterTemp.strLobby))
                                        {
                                            lstBooCheckTemp.Add(receptionCallCenterTemp.booCheck);
                                            lstStrLobbyTemp.Add(receptionCallCenterTemp.strLobby);
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        // lstStrLobbyTemp records names that already have a slot,
                                        // so a new lobby met again by a later entry does not get a
                                        // second false.
                                        bool booHaveExisted = false;

                                        for (int K = 0; K < lstStrLobbyTemp.Count; K++)
                                        {
                                            if (receptionCallLobbyOfLobbyTemp.lstStrLobby[J] == lstStrLobbyTemp[K].ToString())
                                            {
                                                booHaveExisted = true;
                                                break;
                                            }
                                        }

                                        if (!booHaveExisted)
                                        {
                                            lstBooCheckTemp.Add(false);
                                            lstStrLobbyTemp.Add(receptionCallLobbyOfLobbyTemp.lstStrLobby[J]);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else // Add Call Center
                    {
                        // Call center absent from the previous data: one false per column.
                        for (int J = 0; J < rowCount; J++)
                        {
                            lstBooCheckTemp.Add(false);
                        }
                    }

                    // Pads with false up to the column count. New lobbies after the last matched
                    // column are never reached by the walk, so they are covered here. Example:
                    // columns [L1, N] with previous [L1] give [f1] from the walk, then one false.
                    // Padding only extends the list; a longer list is kept as is.
                    cellIndex = lstBooCheckTemp.Count;
                    if (cellIndex < rowCount)
                    {
                        for (int J = 0; J < (rowCount - cellIndex); J++)
                        {
                            lstBooCheckTemp.Add(false);
                        }
                    }

                    // Insert checked values.
                    receptionCallLobbyOfLobbySettingModel.lstBooLobby = lstBooCheckTemp;
                    // After adding, the variable is replaced with a fresh object, so each row is
                    // separate; only the first keeps StrCall "Call" and the lobby names.
                    _lstReceptionCallLobbySettingModel.Add(receptionCallLobbyOfLobbySettingModel);
                    // Update new Value.
                    receptionCallLobbyOfLobbySettingModel = new ReceptionCallLobbySettingModel();

                }
            }

            // Building Call Centers use the same matching. When no common Call Center exists, the
            // first building row is the original object that holds the lobby names, and ClearValue
            // is not called on it.
            for (int I = 0; I < _lstEquipmentSettingModel.Count; I++)
            {
                for (int J = 0; J < _lstEquipmentSettingModel[I].Count; J++)
                {
                    if (_lstEquipmentSettingModel[I][J].StrEquipmentName == "Call Center")
                    {
                        string strCallCenterCmTemp = _lstEquipmentSettingModel[I][J].StrTerminal + _lstEquipmentSettingModel[I][J].StrName;
                        receptionCallLobbyOfLobbySettingModel.StrCallCenter = _lstEquipmentSettingModel[I][J].StrTerminal + _lstEquipmentSettingModel[I][J].StrName;
                        lstBooCheckTemp = new List<bool>();
                        lstStrLobbyTemp = new List<string>();
                        if (lstCallCenterPre.Contains(strCallCenterCmTemp))
                        {
                            for (int I1 = 0; I1 < lstLobbyAndCallCenter.Count; I1++)
                            {
                                ReceptionCallCenter receptionCallCenterTemp = lstLobbyAndCallCenter[I1];

                                if (strCallCenterCmTemp.Equals(receptionCallCenterTemp.strCallCenter))
                                {
                                    for (int K = 0; K < rowCount; K++)
                                    {
                                        if (lstLobbyDataFromReceptionCallLobbyOfLobbyPrefile.Contains(receptionCallLobbyOfLobbyTemp.lstStrLobby[K]))
                                        {
                                            if (receptionCallLobbyOfLobbyTemp.lstStrLobby[K].Equals(receptionCallCenterTemp.strLobby))
                                            {
                                                // Only the flag is appended here. Slot tracking
                                                // below concerns new lobbies alone, so alignment
                                                // matches the common loop.
                                                lstBooCheckTemp.Add(receptionCallCenterTemp.booCheck);
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            bool booHaveExisted = false;

                                            for (int K1 = 0; K1 < lstStrLobbyTemp.Count; K1++)
                                            {
                                                if (receptionCallLobbyOfLobbyTemp.lstStrLobby[K] == lstStrLobbyTemp[K1].ToString())
                                                {
                                                    booHaveExisted = true;
                                                    break;
                                                }
                                            }

                                            if (!booHaveExisted)
                                            {
                                                lstBooCheckTemp.Add(false);
                                            }

                                            // Every new lobby met is recorded, whether or not it
                                            // already had a slot; the false flag above is still
                                            // added only once.
                                            lstStrLobbyTemp.Add(receptionCallLobbyOfLobbyTemp.lstStrLobby[K]);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            for (int K = 0; K < rowCount; K++)
                            {
                                lstBooCheckTemp.Add(false);
                            }
                        }

                        // Same padding to the column count as for common rows.
                        cellIndex = lstBooCheckTemp.Count;
                        if (cellIndex < rowCount)
                        {
                            for (int K = 0; K < (rowCount - cellIndex); K++)
                            {
                                lstBooCheckTemp.Add(false);
                            }
                        }
                        // Insert checked values.
                        receptionCallLobbyOfLobbySettingModel.lstBooLobby = lstBooCheckTemp;
                        _lstReceptionCallLobbySettingModel.Add(receptionCallLobbyOfLobbySettingModel);
                        // Update new Value.
                        receptionCallLobbyOfLobbySettingModel = new ReceptionCallLobbySettingModel();
                    }
                }
            }

            // With no Call Center at all, the object holding StrCall and the lobby names is added
            // without a call-center name, so the list is never left empty.
            if (_lstReceptionCallLobbySettingModel.Count == 0)
            {
                _lstReceptionCallLobbySettingModel.Add(receptionCallLobbyOfLobbySettingModel);
            }
            // ---End---

        }

        /// <summary>
        /// Builds default rows from scratch, with columns ordered common Lobby Stations first, then
        /// each building's, and one row per Call Center. Only the first common Call Center and the
        /// first Call Center of each building can get true flags. Those flags go to lobbies whose
        /// building index equals the call center's and is not -1; every other cell is false.
        /// </summary>
        private void InitDataForlstReceptionCallLobbySettingModel()
        {
            if (_lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null || _lstReceptionCallLobbySettingModel == null) return;

            // Clearing happens after the null check, so the caller's list is emptied only when a
            // rebuild follows.
            _lstReceptionCallLobbySettingModel.Clear();

            // Init data for view model.
            // reception call lobby of lobby view model
            ReceptionCallLobbySettingModel receptionCallLobbyOfLobbySettingModel = new ReceptionCallLobbySettingModel();

            // Assgin default (Call) for receptionCallLobbyOfLobbySettingModel object.
            receptionCallLobbyOfLobbySettingModel.StrCall = "Call";

            ReceptionCallLobbySettingModel receptionCallLobbyOfLobbySettingModelTemp;

            for (int I = 0; I < _lstCommonEquipmentSettingModel.Count; I++)
            {
                if (_lstCommonEquipmentSettingModel[I].StrEquipmentName == "Lobby Station")
                {
                    receptionCallLobbyOfLobbySettingModel.AddLobbyName(_lstCommonEquipmentSettingModel[I].StrTerminal + _lstCommonEquipmentSettingModel[I].StrName);
                }
            }

            for (int I = 0; I < _lstEquipmentSettingModel.Count; I++)
            {
                for (int J = 0; J < _lstEquipmentSettingModel[I].Count; J++)
                {
                    if (_lstEquipmentSettingModel[I][J].StrEquipmentName == "Lobby Station")
                    {
                        receptionCallLobbyOfLobbySettingModel.AddLobbyName(_lstEquipmentSettingModel[I][J].StrTerminal + _lstEquipmentSettingModel[I][J].StrName);
                    }
                }
            }

            int rowCount = receptionCallLobbyOfLobbySettingModel.lstStrLobby.Count;

            // Temp points at the first row object, the only one holding lobby names; the cell
            // loops read column names through it after the working variable moves to fresh
            // objects.
            receptionCallLobbyOfLobbySettingModelTemp = receptionCallLobbyOfLobbySettingModel;

            // The two flags are always set and reset together, so they act as one switch meaning
            // "first Call Center in this group".
            bool booIsSameBuilding = true;

            bool booCheckOnce = true;

            for (int I = 0; I < _lstCommonEquipmentSettingModel.Count; I++)
            {
                if (_lstCommonEquipmentSettingModel[I].StrEquipmentName == "Call Center")
                {
                    receptionCallLobbyOfLobbySettingModel.StrCallCenter = _lstCommonEquipmentSettingModel[I].StrTerminal + 
                            _lstCommonEquipmentSettingModel[I].StrName;
                    // [Important] Clean value of receptionCallLobbyOfLobbySettingModel object
                    receptionCallLobbyOfLobbySettingModel.ClearValue();
                    for (int J = 0; J < rowCount; J++)
                    {
                        // For each cell, the lobby's building index is compared with the call
                        // center's, and a lobby index of -1 is excluded. Example: for the first
                        // common Call Center at index 0, lobbies at index 0 get true, and those at
                        // index 1 or -1 get false.
                        if (booCheckOnce && booIsSameBuilding 
                                && CMFunction.GetBuildingIndexOfDevice( _lstCommonEquipmentSettingModel, _lstEquipmentSettingModel,
                                        receptionCallLobbyOfLobbySettingModelTemp.lstStrLobby[J]).
                                        Equals(CMFunction.GetBuildingIndexOfDevice(_lstCommonEquipmentSettingModel, 
                                        _lstEquipmentSettingModel, receptionCallLobbyOfLobbySettingModel.StrCallCenter))
                                && CMFunction.GetBuildingIndexOfDevice(_lstCommonEquipmentSettingModel, _lstEquipmentSettingModel,
                                        receptionCallLobbyOfLobbySettingModelTemp.lstStrLobby[J]) != -1)
                        {
                            receptionCallLobbyOfLobbySettingModel.AddValue(true);
                        }
                        else
                        {
                            receptionCallLobbyOfLobbySettingModel.AddValue(false);
                        }
                    }

                    // After the first common Call Center, later common ones get all-false rows.
                    booCheckOnce = false;
                    booIsSameBuilding = false;
                    _lstReceptionCallLobbySettingModel.Add(receptionCallLobbyOfLobbySettingModel);
                    receptionCallLobbyOfLobbySettingModel = new ReceptionCallLobbySettingModel();
                }
            }

            for (int I = 0; I < _lstEquipmentSettingModel.Count; I++)
            {
                // The switch is reset per building, so each building's first Call Center gets its
                // own default ticks and later ones in that building get none.
                booIsSameBuilding = true;
                booCheckOnce = true;
                for (int J = 0; J < _lstEquipmentSettingModel[I].Count; J++)
                {
                    if (_lstEquipmentSettingModel[I][J].StrEquipmentName == "Call Center")
                    {
                        // ClearValue is not called here. The object is fresh unless no common Call
                        // Center exists, in which case it is the first object with the lobby
                        // names.
                        receptionCallLobbyOfLobbySettingModel.StrCallCenter = _lstEquipmentSettingModel[I][J].StrTerminal + 
                                _lstEquipmentSettingModel[I][J].StrName;

                        for (int K = 0; K < rowCount; K++)
                        {
                            if (booCheckOnce && booIsSameBuilding 
                                    && CMFunction.GetBuildingIndexOfDevice( _lstCommonEquipmentSettingModel, _lstEquipmentSettingModel, 
                                    receptionCallLobbyOfLobbySettingModelTemp.lstStrLobby[K]).
                                    Equals(CMFunction.GetBuildingIndexOfDevice(_lstCommonEquipmentSettingModel, 
                                    _lstEquipmentSettingModel, receptionCallLobbyOfLobbySettingModel.StrCallCenter))
                                    && CMFunction.GetBuildingIndexOfDevice(_lstCommonEquipmentSettingModel, _lstEquipmentSettingModel,
                                    receptionCallLobbyOfLobbySettingModelTemp.lstStrLobby[K]) != -1)
                            {
                                receptionCallLobbyOfLobbySettingModel.AddValue(true);
                            }
                            else
                            {
                                receptionCallLobbyOfLobbySettingModel.AddValue(false);
                            }
                        }

                        booCheckOnce = false;
                        booIsSameBuilding = false;
                        _lstReceptionCallLobbySettingModel.Add(receptionCallLobbyOfLobbySettingModel);
                        receptionCallLobbyOfLobbySettingModel = new ReceptionCallLobbySettingModel();
                    }
                }
            }

            // Same fallback as the rebuild: with no Call Center, the lobby-name object is added so
            // columns still exist.
            if (_lstReceptionCallLobbySettingModel.Count == 0)
            {
                _lstReceptionCallLobbySettingModel.Add(receptionCallLobbyOfLobbySettingModel);
            }
        }

        /// <summary>
        /// 受付呼出ロビー扉関連設定情報更新
        /// </summary>
        public void dgvReceptionCallLobbyOfLobbySettingControl_CellValueChanged(string strCallCenter, int intCol, bool booNewValue)
        {
            // strCallCenter: current call center, intCol: current col, booNewValue: check or not.
            // Retrieve new check value for each cells.
            if (_lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null || _lstReceptionCallLobbySettingModel == null) return;

            // Sets column intCol to the new value in every row whose StrCallCenter equals
            // strCallCenter. When the value is true, it also clears column intCol in all other
            // rows, so checking a lobby for one call center unchecks it for the rest; unchecking
            // leaves other rows alone. Example: C1 [true, false] and C2 [false, false]; checking
            // C2 at column 0 gives C2 [true, false] and C1 [false, false]. An intCol outside a
            // row's range changes nothing in that row.
            for (int i = 0; i < _lstReceptionCallLobbySettingModel.Count; i++)
            {
                // String == compares by value, so rows sharing a call-center name are all updated.
                if (_lstReceptionCallLobbySettingModel[i].StrCallCenter == strCallCenter)
                {
                    for (int j = 0; j < _lstReceptionCallLobbySettingModel[i].lstBooLobby.Count; j++)
                    {
                        if (j == intCol)
                        {
                            _lstReceptionCallLobbySettingModel[i].lstBooLobby[j] = booNewValue;
                        }
                    }
                }
                else
                {
                    if (booNewValue)
                    {
                        for (int j = 0; j < _lstReceptionCallLobbySettingModel[i].lstBooLobby.Count; j++)
                        {
                            if (j == intCol)
                            {
                                _lstReceptionCallLobbySettingModel[i].lstBooLobby[j] = false;
                            }
                        }
                    }
                }
            }

            // End retrieve new check value for each cells.
        }
    }

    /// <summary>
    /// Holds one flattened cell of the previous grid: a lobby name, that row's call center and
    /// whether the cell was checked. UpdateDataForlstReceptionCallLobbySettingModel builds a list
    /// of these and looks entries up by call-center name.
    /// </summary>
    class ReceptionCallCenter
    {
        /// <summary>
        /// Backing fields are reached only through the plain get/set properties below.
        /// </summary>
        private string strLobbyData;
        
        private string strCallCenterData;

        private bool booCheckData;

        public string strLobby
        {
            get { return strLobbyData; }
            set { strLobbyData = value; }
        }

        public string strCallCenter
        {
            get { return strCallCenterData; }
            set { strCallCenterData = value; }
        }

        public bool booCheck
        {
            get { return booCheckData; }
            set { booCheckData = value; }
        }
    }
}
