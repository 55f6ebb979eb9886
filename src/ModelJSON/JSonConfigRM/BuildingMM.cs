/*
 * Carries only the building number, kept as a string so any text is accepted; it starts null.
 */
namespace PCtool.ModelJSON.JSonConfigRM
{
    public class BuildingMM
    {
        private string strBuildingNumber;
        /// <summary>
        /// building number
        /// </summary>
        public string BuildingNumber
        {
            get { return this.strBuildingNumber; }
            set { this.strBuildingNumber = value; }
        }
    }
}
