/*
 * Plain holder of raw byte arrays and config text strings; all fields are public and null until
 * assigned.
 */
using ICSharpCode.SharpZipLib.Zip;

namespace PCtool.Common
{
    public class Datadll
    {
        public byte[] data_gacutlrc;
        public byte[] data_snrc ;
        public byte[] data_sn_exe;
        public byte[] data_gacutil_exe;
        public byte[] data_FirewallAPI;

        public string data_sn_exe_config;
        public string data_gacutil_exe_config;
    }
}
