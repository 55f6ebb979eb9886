/*
 * Holds a single sensitivity integer, 0 until set, with no range enforced by the setter.
 */
namespace PCtool.ModelJSON.JSonConfigLobby
{
    public class FlashLight
    {
        private int intSensitivity;
        /// <summary>
        /// sensitivity
        /// </summary>
        public int Sensitivity
        {
            get { return this.intSensitivity; }
            set { this.intSensitivity = value; }
        }
    }
}
