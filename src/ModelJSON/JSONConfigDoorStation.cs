/*
 * One door station settings file is held as a tree of section objects. Each section is a get/set
 * property over a private field with no logic, so on a new instance every section is null and
 * readers must check for null. A JSON serializer that maps by property name reads and writes these
 * property names, so renaming a property changes the file format, while renaming a backing field
 * does not. The section types come from the door and lobby namespaces that are imported above.
 */
using System.Collections.Generic;
using PCtool.ModelJSON.JSonConfigLobby;
using PCtool.ModelJSON.JSonConfigDoor;

namespace PCtool.ModelJSON
{
    /// <summary>
    /// Settings file of a door station. Lobby types are used where the door has no type of its own.
    /// </summary>
    public class JSONConfigDoorStation
    {
        /// <summary>
        /// Some property names differ from their type names, as VideoTalkPhoneGeneral is of type
        /// VideoTalkPhoneGeneralDS; with name-based mapping, the section key in the file follows
        /// the property, not the type.
        /// </summary>
        private VideoTalkPhoneGeneralDS videoTalkPhoneGeneral;
        public VideoTalkPhoneGeneralDS VideoTalkPhoneGeneral
        {
            get { return this.videoTalkPhoneGeneral; }
            set { this.videoTalkPhoneGeneral = value; }
        }

        /// <summary>
        /// Single sections such as Network, Web and RTSP hold one object each, so they appear in
        /// the file as objects, not arrays.
        /// </summary>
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

        private AccessControlGeneralDS accessControlGeneral;
        public AccessControlGeneralDS AccessControlGeneral
        {
            get { return this.accessControlGeneral; }
            set { this.accessControlGeneral = value; }
        }

        private DtmfDS dtmf;
        public DtmfDS Dtmf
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
        /// NAS, Account, Registar and VideoInOptions are lists, so each is an array in the file,
        /// and List keeps the entries in the order they were added.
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

        private Encode encode;
        public Encode Encode
        {
            get { return this.encode; }
            set { this.encode = value; }
        }

        private VTOCall vtoCall;
        public VTOCall VTOCall
        {
            get { return this.vtoCall; }
            set { this.vtoCall = value; }
        }

        private FlashLight flashLight;
        public FlashLight FlashLight
        {
            get { return this.flashLight; }
            set { this.flashLight = value; }
        }

        /// <summary>
        /// VideoColor is a list of lists, so the file holds a nested array and each outer entry is
        /// itself an array of VideoColor objects.
        /// </summary>
        private List<List<VideoColor>> lstVideoColor;
        public List<List<VideoColor>> VideoColor
        {
            get { return this.lstVideoColor; }
            set { this.lstVideoColor = value; }
        }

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

        private VTOBasicInfoDoor vtoBasicInfo;
        public VTOBasicInfoDoor VTOBasicInfo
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

        private SIP sip;
        public SIP SIP
        {
            get { return this.sip; }
            set { this.sip = value; }
        }

        /// <summary>
        /// AudioInputVolume is a list of plain ints rather than objects, so the file holds a bare
        /// number array for it.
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

        private BuildingDS building;
        public BuildingDS Building
        {
            get { return this.building; }
            set { this.building = value; }
        }
    }
}
