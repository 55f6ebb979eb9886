namespace PCtool.Model
{
    /// <summary>
    /// ビルディング情報基本
    /// </summary>
    public class BuildingSettingModel
    {
        /// <summary>
        /// Building number
        /// </summary>
        public int IntBuildingNumber { get; set; }

        /// <summary>
        /// Building name
        /// </summary>
        public string StrBuildingName { get; set; }

        /// <summary>
        /// Number of floors
        /// </summary>
        public int IntNumberOfFloor { get; set; }

        /// <summary>
        /// Number of rooms
        /// </summary>
        public int IntNumberOfRoom { get; set; }

        /// <summary>
        /// The floor argument fills IntNumberOfFloor.
        /// </summary>
        public BuildingSettingModel(int intBuildingNumber, string strBuildingName, int intFloor, int intNumberOfRoom)
        {
            this.IntBuildingNumber = intBuildingNumber;
            this.StrBuildingName = strBuildingName;
            this.IntNumberOfFloor = intFloor;
            this.IntNumberOfRoom = intNumberOfRoom;
        }

        /// <summary>
        /// Parameterless constructor for initializers; the name stays null until set.
        /// </summary>
        public BuildingSettingModel()
        {
        }
    }
}
