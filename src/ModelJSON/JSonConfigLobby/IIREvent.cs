/*
 * Holds two independent bools for this event: whether to take a snapshot and whether to notify.
 * Both read false until set, and setting one does not affect the other.
 */
namespace PCtool.ModelJSON.JSonConfigLobby
{
    public class IIREvent
    {
        private bool booAutoSnapshot;
        /// <summary>
        /// Enable auto snapshot
        /// </summary>
        public bool AutoSnapshot
        {
            get { return this.booAutoSnapshot; }
            set { this.booAutoSnapshot = value; }
        }
        private bool booNotifyEnable;
        /// <summary>
        /// Notify selected monitoring stations 
        /// </summary>
        public bool NotifyEnable
        {
            get { return this.booNotifyEnable; }
            set { this.booNotifyEnable = value; }
        }
    }
}
