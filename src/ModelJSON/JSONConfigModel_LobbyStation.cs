/*
 * Holds every settings section of one lobby station as a flat set of get/set properties, each a
 * plain wrapper over a private field with no checks or conversion. Most section types come from
 * the lobby namespace, while Building comes from the JSonConfigRM namespace. Every section except
 * LiftControl starts null, so code that builds or edits this object has to assign a section before
 * reading into it. The getters hand back the stored instance, so changes made through a returned
 * list or object land directly in this model.
 */
using System.Collections.Generic;
using PCtool.ModelJSON.JSonConfigLobby;

namespace PCtool.ModelJSON
{
    /// <summary>
    /// Settings file of a lobby station. Properties serialize under their own names, in this order.
    /// </summary>
    public class JSONConfigModel_LobbyStation
    {
        /// <summary>
        /// This is the lobby VideoTalkPhoneGeneral type; the room monitor model uses
        /// VideoTalkPhoneGeneralMM for the same section.
        /// </summary>
        private VideoTalkPhoneGeneral videoTalkPhoneGeneral;
        public VideoTalkPhoneGeneral VideoTalkPhoneGeneral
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

        private Web web;
        public Web Web
        {
            get { return this.web; }
            set { this.web = value; }
        }

        private RTSP rtsp;
        public RTSP RTSP
        {
            get { return this.rtsp; }
            set { this.rtsp = value; }
        }

        private AccessControlGeneral accessControlGeneral;
        public AccessControlGeneral AccessControlGeneral
        {
            get { return this.accessControlGeneral; }
            set { this.accessControlGeneral = value; }
        }

        private Dtmf dtmf;
        public Dtmf Dtmf
        {
            get { return this.dtmf; }
            set { this.dtmf = value; }
        }

        private NTP ntp;
        public NTP NTP
        {
            get { return this.ntp; }
            set { this.ntp = value; }
        }

        /// <summary>
        /// Each list here holds one entry per element of a JSON array. A list that is never
        /// assigned stays null rather than empty, so callers must check it or assign one before
        /// adding.
        /// </summary>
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

        private string strLanguage;
        public string Language
        {
            get { return this.strLanguage; }
            set { this.strLanguage = value; }
        }

        private LanguageTags languageTags;
        public LanguageTags LanguageTags
        {
            get { return this.languageTags; }
            set { this.languageTags = value; }
        }

        private List<AccountOnvif> lstAccountOnvif;
        public List<AccountOnvif> AccountOnvif
        {
            get { return this.lstAccountOnvif; }
            set { this.lstAccountOnvif = value; }
        }

        private Encode encode;
        public Encode Encode
        {
            get { return this.encode; }
            set { this.encode = value; }
        }

        private FlashLight flashLight;
        public FlashLight FlashLight
        {
            get { return this.flashLight; }
            set { this.flashLight = value; }
        }

        /// <summary>
        /// A nested list: each inner list becomes one inner array, so the value is an array of
        /// arrays rather than a flat one.
        /// </summary>
        private List<List<VideoColor>> lstVideoColor;
        public List<List<VideoColor>> VideoColor
        {
            get { return this.lstVideoColor; }
            set { this.lstVideoColor = value; }
        }

        /// <summary>
        /// A list of Registar entries, whereas the room monitor model holds a single Registar
        /// object.
        /// </summary>
        private List<Registar> lstRegistar;
        public List<Registar> Registar
        {
            get { return this.lstRegistar; }
            set { this.lstRegistar = value; }
        }

        private AutoMaintain autoMaintain;
        public AutoMaintain AutoMaintain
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

        private VTOBasicInfo vtoBasicInfo;
        public VTOBasicInfo VTOBasicInfo
        {
            get { return this.vtoBasicInfo; }
            set { this.vtoBasicInfo = value; }
        }

        private List<VideoInOptions> lstVideoInOptions;
        public List<VideoInOptions> VideoInOptions
        {
            get { return this.lstVideoInOptions; }
            set { this.lstVideoInOptions = value; }
        }

        private VTOCallInfo vtoCallInfo;
        public VTOCallInfo VTOCallInfo
        {
            get { return this.vtoCallInfo; }
            set { this.vtoCallInfo = value; }
        }

        private IIREvent iirEvent;
        public IIREvent IIREvent
        {
            get { return this.iirEvent; }
            set { this.iirEvent = value; }
        }

        /// <summary>
        /// The lobby SIP type; the room monitor model uses SIPMM instead.
        /// </summary>
        private SIP sip;
        public SIP SIP
        {
            get { return this.sip; }
            set { this.sip = value; }
        }

        /// <summary>
        /// Plain integers with no range check, so any values put here are stored as they are.
        /// </summary>
        private List<int> lstAudioInputVolume;
        public List<int> AudioInputVolume
        {
            get { return this.lstAudioInputVolume; }
            set { this.lstAudioInputVolume = value; }
        }

        private VandalProof vandalProof;
        public VandalProof VandalProof
        {
            get { return this.vandalProof; }
            set { this.vandalProof = value; }
        }

        /// <summary>
        /// Written out in full because the JSonConfigRM namespace is not imported in this file. The
        /// room monitor model uses BuildingMM for its Building section.
        /// </summary>
        private JSonConfigRM.Building building;
        public JSonConfigRM.Building Building
        {
            get { return this.building; }
            set { this.building = value; }
        }

        /// <summary>
        /// The lift each lift index of this lobby controls; stored into by key, so it exists from
        /// the start.
        /// </summary>
        private Dictionary<string, PCtool.Model.LiftIndividualModel> dicLiftControl = new Dictionary<string, PCtool.Model.LiftIndividualModel>();
        /// <summary>
        /// Setting this property replaces the dictionary created at construction, and a null value
        /// is stored as given. Only code that never assigns this property can rely on it being
        /// non-null.
        /// </summary>
        public Dictionary<string, PCtool.Model.LiftIndividualModel> LiftControl
        {
            get { return this.dicLiftControl; }
            set { this.dicLiftControl = value; }
        }
    }
}
