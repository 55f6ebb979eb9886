using System;
using System.IO;
using System.Linq;
using System.Management;
using Microsoft.Web.Administration;
using NetFwTypeLib;
using PCtool.Common;
using PCtool.FtpServerIf;
using PCtool.Model;
using Xunit;

namespace PCtool.Tests
{
    /// <summary>
    /// Both read Config.ini beside the program, which the first test rewrites for a while.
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

        [Fact]
        public void FtpSetUpInTheOrderOfStepFourServesTheProjectAndTheCloseUndoesIt()
        {
            // The adapter chosen in NetworkAdapterSelectionForm: one with an IPv4 address.
            ManagementObject adapter = new ManagementClass("Win32_NetworkAdapterConfiguration").GetInstances()
                .First(mo => mo["IPAddress"] is string[] ips && ips.Any(ip => ip.Contains(".")));
            FtpIf.strFtpAdapterId = adapter["Index"].ToString();
            string strAddress = ((string[])adapter["IPAddress"]).First(ip => ip.Contains("."));
            var policy = new FwPolicy2();

            var site = new FtpIf();
            site.StartFTPService();
            site.EnableFirewallRule();
            Assert.Equal(0, site.SetInformationForSite());
            Assert.Contains(site.AddUserToSystem(), new[] { 0, 235 });
            Assert.Equal(0, site.InstallToGAC());
            // Before the FTP server is installed the stop answers -2: the set-up installs it and goes on.
            int intStop = site.StopAllFtpSite();
            if (intStop == -2)
            {
                Assert.Equal(0, site.InstallFTPServerOnIIS());
                Assert.Equal(0, site.StopAllFtpSite());
            }
            Assert.Equal(0, site.CreateFTPSite("ProjectA"));
            Assert.Equal(0, site.StartIPtoolFtpSite());
            Assert.Equal(0, site.RemoveProviderDefinition());
            Assert.Equal(0, site.RemoveProviderActivation());
            Assert.Equal(0, site.RegisterProvider());
            Assert.Equal(0, site.AddProviderIntoSite());
            site.DisableCredentialCaching();

            Site served = new ServerManager().Sites[CMConstant.FTP_SITE_NAME];
            Assert.Equal(strAddress + ":21:", served.Bindings[0].BindingInformation);
            Assert.Equal(ObjectState.Started, served.GetChildElement("ftpServer")["state"]);
            Assert.True(policy.IsRuleGroupEnabled(0x7FFFFFFF, "FTP Server"));

            // Closing the tool: the site stops and the firewall rule goes.
            var close = new FtpIf();
            close.StopIPtoolFtpSite();
            close.DisableFirewallRule();
            Assert.Equal(ObjectState.Stopped, new ServerManager().Sites[CMConstant.FTP_SITE_NAME].GetChildElement("ftpServer")["state"]);
            Assert.False(policy.IsRuleGroupEnabled(0x7FFFFFFF, "FTP Server"));
        }
    }
}
