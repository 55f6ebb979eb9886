/*
 * Holds the control-box, DHCP and language choices for the home setting form: the constructor
 * builds the form's control, resets the model to defaults when settings are new or imported, then
 * displays it. The three handlers copy each edited value into the model, which is the caller's
 * object.
 */
using PCtool.Model;
using PCtool.View;

namespace PCtool.Present
{
    public class ControlBoxDHCPLanguageDataPresent
    {
        public ControlBoxDHCPLanguageSettingModel _controlBoxDHCPLanguageSettingModel;
        private readonly HomeSettingForm _frmHomeSettingForm;

        public ControlBoxDHCPLanguageDataPresent(HomeSettingForm frmHomeSettingForm,
            ControlBoxDHCPLanguageSettingModel controlBoxDHCPLanguageSettingModel)
        {
            // A null model returns before any field is set, so the form is neither built nor shown
            // and each handler returns at its null check.
            if (controlBoxDHCPLanguageSettingModel == null) return;

            _frmHomeSettingForm = frmHomeSettingForm;
            _controlBoxDHCPLanguageSettingModel = controlBoxDHCPLanguageSettingModel;

            _frmHomeSettingForm.CreateForControlBoxDHCPLanguageSettingControl();

            if (_frmHomeSettingForm.booNewOrImportControlBoxDHCPLanguage)
            {
                // InitControlBoxDHCPLanguageSettingModel
                InitForControlBoxDHCPLanguageSettingModel();
            }

            // Display
            _frmHomeSettingForm.DisplayControlBoxDHCPLanguageSetting();
        }

        #region Functions

        /// <summary>
        /// Defaults are both checkboxes off and language "English"; the constructor calls this only
        /// for new or imported settings.
        /// </summary>
        public void InitForControlBoxDHCPLanguageSettingModel()
        {
            if (_controlBoxDHCPLanguageSettingModel == null) return;

            // Set to new state
            _controlBoxDHCPLanguageSettingModel.BooControlbox = false;
            _controlBoxDHCPLanguageSettingModel.BooDHCP = false;
            _controlBoxDHCPLanguageSettingModel.StrLanguage = "English";
        }

        #endregion Functions

        #region Events
        public void dgvControlBoxcheck_CellValueChanged(bool booControlBoxcheck)
        {
            if (_controlBoxDHCPLanguageSettingModel == null) return;
            _controlBoxDHCPLanguageSettingModel.BooControlbox = booControlBoxcheck;
        }

        public void dgvDHCPcheck_CellValueChanged(bool booDHCPcheck)
        {
            if (_controlBoxDHCPLanguageSettingModel == null) return;
            _controlBoxDHCPLanguageSettingModel.BooDHCP = booDHCPcheck;
        }

        public void cbbLanguageSetting_TextChanged(string strLanguage)
        {
            if (_controlBoxDHCPLanguageSettingModel == null) return;
            _controlBoxDHCPLanguageSettingModel.StrLanguage = strLanguage;
        }
        #endregion Events
    }
}
