/*
 * Gathers the settings sections of one room monitor as get/set properties over private fields,
 * with no checks or conversion. No field here is initialised, so every section starts null and
 * stays out of the written file until assigned. Several sections use room-monitor variants of the
 * lobby types (the MM types), while Network, Web, NAS, Account and Locales use the same type names
 * as the lobby station model. The getters return the stored instance, so edits made through a
 * returned list or object change this model directly.
 */
using System.Collections.Generic;
using PCtool.ModelJSON.JSonConfigLobby;
using PCtool.ModelJSON.JSonConfigRM;

namespace PCtool.ModelJSON
{
    /// <summary>
    /// Settings file of a room monitor. It is written with null values left out, so an unset member
    /// (for example VTHGroupList of a single-monitor room) does not appear.
    /// </summary>
    public class JSONRoomMonitorConfigModel
    {
        /// <summary>
        /// The MM variant rather than the lobby model's VideoTalkPhoneGeneral, so the two settings
        /// files carry different types for this section.
        /// </summary>
        private VideoTalkPhoneGeneralMM videoTalkPhoneGeneral;
        public VideoTalkPhoneGeneralMM VideoTalkPhoneGeneral
        {
            get { return this.videoTalkPhoneGeneral; }
            set { this.videoTalkPhoneGeneral = value; }
        }

        private Network network;
        public Network Network
        {
            get { return this.network; }
            set { this.network = value; }
        }

        private List<GUISetMM> lstGUISet;
        public List<GUISetMM> GUISet
        {
            get { return this.lstGUISet; }
            set { this.lstGUISet = value; }
        }

        private Sound sound;
        public Sound Sound
        {
            get { return this.sound; }
            set { this.sound = value; }
        }

        private Web web;
        public Web Web
        {
            get { return this.web; }
            set { this.web = value; }
        }

        private List<NAS> lstNAS;
        public List<NAS> NAS
        {
            get { return this.lstNAS; }
            set { this.lstNAS = value; }
        }

        private List<Account> lstAccount;
        public List<Account> Account
        {
            get { return this.lstAccount; }
            set { this.lstAccount = value; }
        }

        private VTHNumberInfoMM vthNumberInfo;
        public VTHNumberInfoMM VTHNumberInfo
        {
            get { return this.vthNumberInfo; }
            set { this.vthNumberInfo = value; }
        }

        private VTHPassword vthPassword;
        public VTHPassword VTHPassword
        {
            get { return this.vthPassword; }
            set { this.vthPassword = value; }
        }

        /// <summary>
        /// Only nulls are left out. Assigning an empty list here instead of leaving it null writes
        /// an empty array rather than omitting the key.
        /// </summary>
        private List<VTHGroupList> lstVTHGroupList;
        public List<VTHGroupList> VTHGroupList
        {
            get { return this.lstVTHGroupList; }
            set { this.lstVTHGroupList = value; }
        }

        /// <summary>
        /// Language is a bare string; LanguageTags below uses the LanguageTagsMM type.
        /// </summary>
        private string strLanguage;
        public string Language
        {
            get { return this.strLanguage; }
            set { this.strLanguage = value; }
        }

        private LanguageTagsMM languageTags;
        public LanguageTagsMM LanguageTags
        {
            get { return this.languageTags; }
            set { this.languageTags = value; }
        }

        /// <summary>
        /// Alarm and VTHAlarmSenseMethodCallNumber are separate lists, and nothing here ties their
        /// counts together.
        /// </summary>
        private List<Alarm> lstAlarm;
        public List<Alarm> Alarm
        {
            get { return this.lstAlarm; }
            set { this.lstAlarm = value; }
        }

        private CommGlobal commGlobal;
        public CommGlobal CommGlobal
        {
            get { return this.commGlobal; }
            set { this.commGlobal = value; }
        }

        private VideoTalkPhoneBasic videoTalkPhoneBasic;
        public VideoTalkPhoneBasic VideoTalkPhoneBasic
        {
            get { return this.videoTalkPhoneBasic; }
            set { this.videoTalkPhoneBasic = value; }
        }

        /// <summary>
        /// A single Registar object here, where the lobby station model keeps a list.
        /// </summary>
        private Registar registar;
        public Registar Registar
        {
            get { return this.registar; }
            set { this.registar = value; }
        }

        private List<VTHAlarmSenseMethodCallNumber> lstVTHAlarmSenseMethodCallNumber;
        public List<VTHAlarmSenseMethodCallNumber> VTHAlarmSenseMethodCallNumber
        {
            get { return this.lstVTHAlarmSenseMethodCallNumber; }
            set { this.lstVTHAlarmSenseMethodCallNumber = value; }
        }

        private AutoMaintainMM autoMaintain;
        public AutoMaintainMM AutoMaintain
        {
            get { return this.autoMaintain; }
            set { this.autoMaintain = value; }
        }

        private Locales locales;
        public Locales Locales
        {
            get { return this.locales; }
            set { this.locales = value; }
        }

        /// <summary>
        /// SIPMM here, not the lobby SIP type.
        /// </summary>
        private SIPMM sip;
        public SIPMM SIP
        {
            get { return this.sip; }
            set { this.sip = value; }
        }

        private VoiceMail voiceMail;
        public VoiceMail VoiceMail
        {
            get { return this.voiceMail; }
            set { this.voiceMail = value; }
        }

        /// <summary>
        /// BuildingMM rather than the Building type that the lobby station model names in full.
        /// </summary>
        private BuildingMM building;
        public BuildingMM Building
        {
            get { return this.building; }
            set { this.building = value; }
        }
    }
}
