/*
 * Holds a single alarm switch, false until set, with no other state.
 */
namespace PCtool.ModelJSON.JSonConfigLobby
{
    public class VandalProof
    {
        private bool booAlarmEnable;
        
        public bool AlarmEnable
        {
            get { return this.booAlarmEnable; }
            set { this.booAlarmEnable = value; }
        }
    }

}
