/*
 * Carries a single building name string, null until set and stored without any length or content
 * check.
 */
namespace PCtool.ModelJSON.JSonConfigDoor
{
    public class BuildingDS
    {
        private string strBuildingName;

        public string BuildingName
        {
            get { return this.strBuildingName; }
            set { this.strBuildingName = value; }
        }
    }

}
