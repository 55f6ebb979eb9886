/*
 * Holds only the group-call switch, which reads false on a new instance until set.
 */
namespace PCtool.ModelJSON.JSonConfigLobby
{
    public class VTOCallInfo
    {
        private bool booGroupCallEnable;
        /// <summary>
        /// VTO Group Call Enable
        /// </summary>
        public bool GroupCallEnable
        {
            get { return this.booGroupCallEnable; }
            set { this.booGroupCallEnable = value; }
        }
    }
}
