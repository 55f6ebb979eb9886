/*
 * Holds one unlock password string for the door station, null until assigned and not validated
 * here.
 */
namespace PCtool.ModelJSON.JSonConfigDoor
{
    public class DtmfDS
    {
        private string strOpenPassword;
        public string OpenPassword
        {
            get { return this.strOpenPassword; }
            set { this.strOpenPassword = value; }
        }
    }
}
