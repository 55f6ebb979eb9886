/*
 * Checks how CMFunction.GetIPAddressInfoFromConfigFile fills an IPAddressInfoModel from Config.ini
 * in three cases: the shipped file, a rewritten file with a malformed address, and no file. The
 * shipped text is saved first and written back in finally, so later tests see it even after a
 * failed assertion.
 */
using System;
using System.IO;
using PCtool.Common;
using PCtool.Model;
using Xunit;

namespace PCtool.Tests
{
    /// <summary>
    /// Reads Config.ini beside the program, which it rewrites for a while.
    /// </summary>
    [Collection("Config.ini")]
    public class ConfigAndFtpTests
    {
        private static readonly string CONFIG_PATH = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config.ini");

        [Fact]
        public void IpConfigReaderTakesTheShippedPlanAndFlagsAMalformedAddress()
        {
            var shipped = new IPAddressInfoModel(false);
            Assert.Equal(CMReturnCode.SUCCESS, CMFunction.GetIPAddressInfoFromConfigFile(shipped));
            Assert.Equal("192.168.0.35", shipped.GetIPAddress(IPAddressInfoModel.START_ADDRESS));

            string strShipped = File.ReadAllText(CONFIG_PATH);
            try
            {
                // 300 is above 255, so SipServerAddress is malformed. StartAddress is valid, and
                // the test expects it to be read even though the call returns the error.
                File.WriteAllText(CONFIG_PATH, "[IPAddress]\nSipServerAddress=192.168.0.300\nStartAddress=10.1.2.3\n");
                var malformed = new IPAddressInfoModel(false);
                Assert.Equal(CMReturnCode.ERR_FTP_WRONG_IP_ADRR_FORMAT, CMFunction.GetIPAddressInfoFromConfigFile(malformed));
                Assert.Equal("192.168.0.31", malformed.GetIPAddress(IPAddressInfoModel.SIP_SERVER_ADDRESS));
                Assert.Equal("10.1.2.3", malformed.GetIPAddress(IPAddressInfoModel.START_ADDRESS));

                File.Delete(CONFIG_PATH);
                Assert.Equal(CMReturnCode.ERR_FTP_CANNOT_FIND_INI_FILE, CMFunction.GetIPAddressInfoFromConfigFile(new IPAddressInfoModel(false)));
            }
            finally
            {
                File.WriteAllText(CONFIG_PATH, strShipped);
            }
        }
    }
}
