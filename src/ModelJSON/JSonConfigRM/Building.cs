/*
 * Holds a building's name and number as two separate strings. The number is text, not an int, so
 * leading zeros are kept, and both values start null.
 */
namespace PCtool.ModelJSON.JSonConfigRM
{
    public class Building
    {
        private string strBuildingName;
        /// <summary>
        /// building name
        /// </summary>
        public string BuildingName
        {
            get { return this.strBuildingName; }
            set { this.strBuildingName = value; }
        }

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
