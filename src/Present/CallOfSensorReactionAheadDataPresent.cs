/*
 * Builds and keeps, for each building, a list of call targets (a call center's terminal plus name,
 * held in StrCall) with two flags per target, BooEmergency and BooUrgencySensor. The constructor
 * picks a fill path from form and static flags: a fresh build from the equipment settings, or a
 * carry-over of flags and renamed targets from the previous list held statically on
 * HomeSettingForm. When a device is being added, it can then run a further rebuild that appends
 * newly added call centers, and it finally asks the form to display the result. Grid edits later
 * replace entries through the cell-change handler. The presenter holds the caller's list objects,
 * so each change it makes is seen by the form that passed them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PCtool.Common;
using PCtool.Model;
using PCtool.Present;
using PCtool.View;

namespace PCtool.Present
{
    public class CallOfSensorReactionAheadDataPresent
    {
        public readonly List<EquipmentSettingModel> _lstCommonEquipmentSettingModel;
        /// <summary>
        /// Per-building equipment lists; a building's index here is the index of its call-target
        /// list in _lstCallOfSensorReactionAheadSettingModel after a fresh build or an added-device
        /// rebuild.
        /// </summary>
        public readonly List<List<EquipmentSettingModel>> _lstEquipmentSettingModel;
        /// <summary>
        /// Outer index is the 0-based building and inner entries are call targets matched by
        /// StrCall; the fill methods clear and refill this same list object rather than replacing
        /// it.
        /// </summary>
        public List<List<CallOfSensorReactionAheadSettingModel>> _lstCallOfSensorReactionAheadSettingModel;
        private readonly HomeSettingForm _frmHomeSettingForm;

        public CallOfSensorReactionAheadDataPresent(HomeSettingForm frmHomeSettingForm,
            List<EquipmentSettingModel> lstCommonEquipmentSettingModel,
            List<List<EquipmentSettingModel>> lstEquipmentSettingModel,
            List<List<CallOfSensorReactionAheadSettingModel>> lstCallOfSensorReactionAheadSettingModel)
        {
            // With any list null the constructor returns before storing anything, so every field,
            // the form included, stays null and nothing is displayed; the other methods then
            // return at their own null checks.
            if (lstCommonEquipmentSettingModel == null || lstEquipmentSettingModel == null ||
                lstCallOfSensorReactionAheadSettingModel == null) return;

            _frmHomeSettingForm = frmHomeSettingForm;
            _lstCommonEquipmentSettingModel = lstCommonEquipmentSettingModel;
            _lstEquipmentSettingModel = lstEquipmentSettingModel;
            _lstCallOfSensorReactionAheadSettingModel = lstCallOfSensorReactionAheadSettingModel;

            // Fills only when the form asks for new or imported data: an empty list always gets a
            // fresh build, and a filled list is carried over when sensors are being re-set,
            // otherwise rebuilt from scratch with its flags recomputed.
            if (_frmHomeSettingForm.booNewOrImportCallReactionAheadDataSetting)
            {
                if (_lstCallOfSensorReactionAheadSettingModel.Count == 0)
                {
                    InitDataForCallOfSensorReactionAheadDataPresent();
                }
                else
                {
                    if (HomeSettingForm.booReSettingSensor)
                    {
                        ReSettingDataForCallOfSensorReactionAheadDataPresent();
                    }
                    else
                    {
                        InitDataForCallOfSensorReactionAheadDataPresent();
                    }

                }
            }
            // If booAddNewDevice == true ==> add new device
            if (StartApplicationForm.booAddNewDevice && !_frmHomeSettingForm.booNewOrImportCallCenterSetting)
            {
                UpdateDataForCallOfSensorReactionAheadDataPresent();

            }

            // Display runs on every path that got past the null check, after all filling is done.
            _frmHomeSettingForm.DisplaylstCallSensorReactionAhead();
        }

        // Resetting Data
        private void ReSettingDataForCallOfSensorReactionAheadDataPresent()
        {
            var lstCallOfSensorReactionAheadSettingModelPre = new List<List<CallOfSensorReactionAheadSettingModel>>();
            lstCallOfSensorReactionAheadSettingModelPre = HomeSettingForm._lstCallOfSensorReactionAheadSettingModelPre;

            // The previous list drives the loops below, so the current list must have at least as
            // many buildings, and entries per building, at the same positions or indexing throws.
            if (_lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null ||
                _lstCallOfSensorReactionAheadSettingModel == null || lstCallOfSensorReactionAheadSettingModelPre == null)
            {
                return;
            }
            for (int i = 0; i < lstCallOfSensorReactionAheadSettingModelPre.Count; i++)
            {
                for (int j = 0; j < lstCallOfSensorReactionAheadSettingModelPre[i].Count; j++)
                {
                    // Flags are copied by position, not by StrCall, so entry j of building i takes
                    // the flags of entry j of the previous list whatever its target is.
                    _lstCallOfSensorReactionAheadSettingModel[i][j].BooEmergency =
                            lstCallOfSensorReactionAheadSettingModelPre[i][j].BooEmergency;
                    _lstCallOfSensorReactionAheadSettingModel[i][j].BooUrgencySensor =
                            lstCallOfSensorReactionAheadSettingModelPre[i][j].BooUrgencySensor;

                    // Renames a target whose call string still equals a call center's old name to
                    // that call center's current terminal plus name; for example old name "A1"
                    // with terminal "T" and name "2" gives "T2". Common call centers are checked
                    // first and the first match ends this loop.
                    for (var k = 0; k < _lstCommonEquipmentSettingModel.Count; k++)
                    {
                        if (_lstCommonEquipmentSettingModel[k].StrEquipmentName.Equals("Call Center"))
                        {
                            if (_lstCallOfSensorReactionAheadSettingModel[i][j].StrCall.Equals(
                                _lstCommonEquipmentSettingModel[k].StrOldName))
                            {
                                _lstCallOfSensorReactionAheadSettingModel[i][j].StrCall =
                                   _lstCommonEquipmentSettingModel[k].StrTerminal +
                                   _lstCommonEquipmentSettingModel[k].StrName;
                                break;
                            }                  
                        }
                    }
                    // Building call centers are compared against the value as it stands after the
                    // common pass; break leaves only the inner loop, so every further building is
                    // still checked.
                    for (var m = 0; m < _lstEquipmentSettingModel.Count; m++)
                    {
                        for (var n = 0; n < _lstEquipmentSettingModel[m].Count; n++)
                        {
                            if (_lstEquipmentSettingModel[m][n].StrEquipmentName.Equals("Call Center"))
                            {
                                if (_lstCallOfSensorReactionAheadSettingModel[i][j].StrCall.Equals(
                                    _lstEquipmentSettingModel[m][n].StrOldName))
                                {
                                    _lstCallOfSensorReactionAheadSettingModel[i][j].StrCall =
                                        _lstEquipmentSettingModel[m][n].StrTerminal +
                                        _lstEquipmentSettingModel[m][n].StrName;
                                    break;
                                }                                
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the list from the static previous copy and then appends call centers added
        /// since, with both flags off; the constructor calls it when a device is being added.
        /// </summary>
        public void UpdateDataForCallOfSensorReactionAheadDataPresent()
        {
            var lstCallOfSensorReactionAheadSettingModelPre = new List<List<CallOfSensorReactionAheadSettingModel>>();
            lstCallOfSensorReactionAheadSettingModelPre = HomeSettingForm._lstCallOfSensorReactionAheadSettingModelPre;

            // Without a previous list the method returns before the clear, so the current list
            // stays as it was.
            if (_lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null ||
               _lstCallOfSensorReactionAheadSettingModel == null || lstCallOfSensorReactionAheadSettingModelPre == null)

            {
                return;
            }
            // The shared list is cleared first; buildings are counted from the current equipment
            // list, so the previous copy must have at least that many buildings or indexing
            // throws.
            _lstCallOfSensorReactionAheadSettingModel.Clear();
            for (int i = 0; i < _lstEquipmentSettingModel.Count; i++)
            {
                _lstCallOfSensorReactionAheadSettingModel.Add(new List<CallOfSensorReactionAheadSettingModel>());
                for (int j = 0; j < lstCallOfSensorReactionAheadSettingModelPre[i].Count; j++)
                {
                    // New objects copy the three fields, so later edits to the rebuilt entries do
                    // not reach the previous copy's entries.
                    CallOfSensorReactionAheadSettingModel callOfSensorReactionAheadSettingModel = new CallOfSensorReactionAheadSettingModel
                    {
                        StrCall = lstCallOfSensorReactionAheadSettingModelPre[i][j].StrCall,
                        BooEmergency = lstCallOfSensorReactionAheadSettingModelPre[i][j].BooEmergency,
                        BooUrgencySensor = lstCallOfSensorReactionAheadSettingModelPre[i][j].BooUrgencySensor
                    };
                    _lstCallOfSensorReactionAheadSettingModel[i].Add(callOfSensorReactionAheadSettingModel);
                }


                // Each newly added common call center is appended to every building, after that
                // building's carried-over entries.
                if (HomeSettingForm.lstAddCommonEquipmentSettingModelPre != null && HomeSettingForm.lstAddCommonEquipmentSettingModelPre.Count > 0)
                {
                    for (var c = 0; c < HomeSettingForm.lstAddCommonEquipmentSettingModelPre.Count; c++)
                    {
                        if (HomeSettingForm.lstAddCommonEquipmentSettingModelPre[c].StrEquipmentName.Equals("Call Center"))
                        {
                            var callOfSensorReactionAheadSettingModel = new CallOfSensorReactionAheadSettingModel
                            {
                                StrCall = HomeSettingForm.lstAddCommonEquipmentSettingModelPre[c].StrTerminal + HomeSettingForm.lstAddCommonEquipmentSettingModelPre[c].StrName,
                                BooEmergency = false,
                                BooUrgencySensor = false
                            };
                            _lstCallOfSensorReactionAheadSettingModel[i].Add(callOfSensorReactionAheadSettingModel);
                        }
                    }
                }
            }

            // Newly added building call centers are appended only after all buildings are rebuilt,
            // and only to the building at the same index, so that index must exist in the rebuilt
            // list.
            if (HomeSettingForm.lstAddEquipmentSettingModelPre != null && HomeSettingForm.lstAddEquipmentSettingModelPre.Count > 0)
            {
                for (var i = 0; i < HomeSettingForm.lstAddEquipmentSettingModelPre.Count; i++)
                {
                    for (var j = 0; j < HomeSettingForm.lstAddEquipmentSettingModelPre[i].Count; j++)
                    {
                        if (HomeSettingForm.lstAddEquipmentSettingModelPre[i][j].StrEquipmentName.Equals("Call Center"))
                        {
                            var callOfSensorReactionAheadSettingModel = new CallOfSensorReactionAheadSettingModel
                            {
                                StrCall = HomeSettingForm.lstAddEquipmentSettingModelPre[i][j].StrTerminal + HomeSettingForm.lstAddEquipmentSettingModelPre[i][j].StrName,
                                BooEmergency = false,
                                BooUrgencySensor = false
                            };
                            _lstCallOfSensorReactionAheadSettingModel[i].Add(callOfSensorReactionAheadSettingModel);
                        }
                    }
                }
            }



        }



        // When models setting don't have value ==> Initial data from set data
        private void InitDataForCallOfSensorReactionAheadDataPresent()
        {
            if (_lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null ||
                _lstCallOfSensorReactionAheadSettingModel == null)
            {
                return;
            }
            // Marks that the next call center added for the current building gets both flags on;
            // it is reset after each use, so at most one entry per building list is flagged.
            var booSecurityCenter = false;

            _lstCallOfSensorReactionAheadSettingModel.Clear();

            // Each building's list holds every common call center followed by the call centers of
            // all buildings in order, so all lists name the same targets and differ only in which
            // one is flagged.
            for (var i = 0; i < _lstEquipmentSettingModel.Count; i++)
            {
                _lstCallOfSensorReactionAheadSettingModel.Add(new List<CallOfSensorReactionAheadSettingModel>());

                // A building without its own call center gets its first common call center
                // flagged.
                if (_lstEquipmentSettingModel[i].Count(x => x.StrEquipmentName == "Call Center") == 0)
                {
                    booSecurityCenter = true;
                }

                for (var j = 0; j < _lstCommonEquipmentSettingModel.Count; j++)
                {
                    if (_lstCommonEquipmentSettingModel[j].StrEquipmentName == "Call Center")
                    {
                        CallOfSensorReactionAheadSettingModel callOfSensorReactionAheadSettingModel = new CallOfSensorReactionAheadSettingModel
                        {
                            StrCall = _lstCommonEquipmentSettingModel[j].StrTerminal +
                                      _lstCommonEquipmentSettingModel[j].StrName,
                            BooEmergency = booSecurityCenter,
                            BooUrgencySensor = booSecurityCenter
                        };
                        _lstCallOfSensorReactionAheadSettingModel[i].Add(callOfSensorReactionAheadSettingModel);

                        booSecurityCenter = false;
                    }
                }
                // Cleared so the building-by-building pass starts unflagged whatever the common
                // pass did.
                booSecurityCenter = false;

                // A building with its own call center flags its own first call center; one without
                // flags the first building call center met, and only if no common one was flagged.
                // Example: building 0 has "C1", building 1 has none, common "CX": building 0 gets
                // CX off and C1 on, building 1 gets CX on and C1 off.
                for (var j = 0; j < _lstEquipmentSettingModel.Count; j++)
                {
                    if (_lstEquipmentSettingModel[i].Count(x => x.StrEquipmentName == "Call Center") > 0)
                    {
                        if (i == j)
                        {
                            booSecurityCenter = true;
                        }
                    }
                    else
                    {
                        if (_lstCallOfSensorReactionAheadSettingModel[i].Count(x => x.BooEmergency) == 0)
                        {
                            booSecurityCenter = true;
                        }
                    }

                    for (var k = 0; k < _lstEquipmentSettingModel[j].Count; k++)
                    {
                        if (_lstEquipmentSettingModel[j][k].StrEquipmentName == "Call Center")
                        {
                            CallOfSensorReactionAheadSettingModel callOfSensorReactionAheadSettingModel;
                            if (booSecurityCenter)
                            {
                                callOfSensorReactionAheadSettingModel = new CallOfSensorReactionAheadSettingModel
                                {
                                    StrCall = _lstEquipmentSettingModel[j][k].StrTerminal + _lstEquipmentSettingModel[j][k].StrName,
                                    BooEmergency = true,
                                    BooUrgencySensor = true
                                };
                                booSecurityCenter = false;
                            }
                            else
                            {
                                callOfSensorReactionAheadSettingModel = new CallOfSensorReactionAheadSettingModel
                                {
                                    StrCall = _lstEquipmentSettingModel[j][k].StrTerminal + _lstEquipmentSettingModel[j][k].StrName,
                                    BooEmergency = false,
                                    BooUrgencySensor = false
                                };
                            }
                            _lstCallOfSensorReactionAheadSettingModel[i].Add(callOfSensorReactionAheadSettingModel);
                        }
                    }
                    // Reset after each building so a flag raised for a building with no call
                    // center does not carry to the next.
                    booSecurityCenter = false;
                }
            }
        }

        /// <summary>
        /// intBuilding is 1-based; every entry of that building whose StrCall equals the given
        /// value is replaced by the same passed object, so later changes to that object show in
        /// each replaced slot, and no match leaves the list unchanged.
        /// </summary>
        public void dgvCallSensorReactionOfSensorSettingControl_CellValueChanged(int intBuilding, string StrCall,
            CallOfSensorReactionAheadSettingModel callOfSensorReactionAheadSettingModel)
        {
            if (_lstCommonEquipmentSettingModel == null || _lstEquipmentSettingModel == null ||
                _lstCallOfSensorReactionAheadSettingModel == null)
            {
                return;
            }
            for (int i = 0; i < _lstCallOfSensorReactionAheadSettingModel[intBuilding - 1].Count; i++)
            {
                if (StrCall == _lstCallOfSensorReactionAheadSettingModel[intBuilding - 1][i].StrCall)
                {
                    _lstCallOfSensorReactionAheadSettingModel[intBuilding - 1][i] =
                        callOfSensorReactionAheadSettingModel;
                }
            }
        }
    }
}
