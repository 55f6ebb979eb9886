/*
 * Plain serializable holder for one call center's call name, room monitor main flag and IPC
 * connection text, with no checks on any value.
 */
namespace PCtool.Model
{
    /// <summary>
    /// One call center entry in the monitor settings of a building.
    /// </summary>
    [System.Serializable]
    public class CallCenterSettingModel
    {
        /// <summary>
        /// Both strings stay null and the flag stays false on a new instance until a caller sets
        /// them.
        /// </summary>
        private string _strCall;
        private bool _booRoomMonitorMain;
        private string _strIPCConnect;

        public string StrCall
        {
            get => _strCall;
            set => _strCall = value;
        }

        public bool BooRoomMonitorMain
        {
            get => _booRoomMonitorMain;
            set => _booRoomMonitorMain = value;
        }

        public string StrIPCConnect
        {
            get => _strIPCConnect;
            set => _strIPCConnect = value;
        }
    }
}
