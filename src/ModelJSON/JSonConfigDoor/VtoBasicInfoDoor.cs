namespace PCtool.ModelJSON.JSonConfigDoor
{
    /// <summary>
    /// Door standard information 
    /// </summary>
    public class VTOBasicInfoDoor
    {

        /// <summary>
        /// A string, so leading zeros and non-digit characters are kept as written.
        /// </summary>
        private string strNumber;
        /// <summary>
        /// Device SN
        /// </summary>
        public string Number
        {
            get { return this.strNumber; }
            set { this.strNumber = value; }
        }
    }
}
