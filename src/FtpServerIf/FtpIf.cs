using System;
using System.DirectoryServices;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using Microsoft.Web.Administration;
using NetFwTypeLib;
using PCtool.Common;
using PCtool.ModelJSON.JSonConfigLobby;
using WindowsTools;

namespace PCtool.FtpServerIf
{
    /// <summary>
    /// Sets up the IIS FTP site the devices download their data from, and stops it again. The site
    /// serves CMConstant.ROOT_FOLDER_PATH\project on port 21 of the chosen adapter's IPv4 address,
    /// to the data download user through the authentication provider in FtpServerLib.dll. Methods
    /// that return int give 0 on success, and -2 when the FTP server is not installed in IIS. Other
    /// failures are shown here, except the codes the caller shows itself.
    /// </summary>
    public class FtpIf
    {
        /// <summary>
        /// WMI Index of the adapter chosen in NetworkAdapterSelectionForm; "-1" when there is none.
        /// </summary>
        public static string strFtpAdapterId;

        private const int FTP_PORT = 21;
        private const string FTP_SERVICE_NAME = "ftpsvc";
        /// <summary>
        /// The firewall rules that come with the FTP server, for port 21 and the passive data ports.
        /// </summary>
        private const string FTP_RULE_GROUP = "FTP Server";
        private const int NET_FW_PROFILE2_ALL = 0x7FFFFFFF;
        private const string SECTION_PROVIDER_DEFINITIONS = "system.ftpServer/providerDefinitions";
        private static readonly string[] FTP_FEATURES = { "IIS-FTPServer", "IIS-FTPSvc", "IIS-FTPExtensibility" };

        /// <summary>
        /// The data download account, read by SetInformationForSite.
        /// </summary>
        private string _strUserName;
        private string _strPassword;

        /// <summary>
        /// Does nothing when the service is missing, as it is before the FTP server is installed.
        /// </summary>
        public void StartFTPService()
        {
            try
            {
                using (ServiceController service = new ServiceController(FTP_SERVICE_NAME))
                {
                    if (service.Status != ServiceControllerStatus.Running)
                    {
                        service.Start();
                        service.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public void EnableFirewallRule()
        {
            SetFirewallRule(true);
        }

        public void DisableFirewallRule()
        {
            SetFirewallRule(false);
        }

        /// <summary>
        /// Takes the account from the NAS entry of the config file, the one every device is given
        /// for its download.
        /// </summary>
        public int SetInformationForSite()
        {
            NAS nas = new NAS();
            try
            {
                CMFunction.GetNasFromConfigFile(nas);
            }
            catch (Exception)
            {
                CMFunction.HandleResult(CMReturnCode.ERR_FTP_CANNOT_FIND_INI_FILE, string.Empty);
                return -1;
            }
            if (string.IsNullOrEmpty(nas.UserName) || string.IsNullOrEmpty(nas.Password))
            {
                CMFunction.HandleResult(CMReturnCode.ERR_FTP_WRONG_USER_PWD_FORMAT, string.Empty);
                return -1;
            }
            _strUserName = nas.UserName;
            _strPassword = nas.Password;
            return 0;
        }

        /// <summary>
        /// Adds the account as a local user in Guests, where PermissionDispatcher looks for it.
        /// Returns 235 when the user already exists and 234 when it cannot be added; the caller
        /// shows both.
        /// </summary>
        public int AddUserToSystem()
        {
            try
            {
                DirectoryEntry computer = new DirectoryEntry("WinNT://" + Environment.MachineName + ",computer");
                try
                {
                    computer.Children.Find(_strUserName, "user");
                    return CMReturnCode.INF_FTP_USER_FTP_HAS_EXIST;
                }
                catch (COMException)
                {
                }
                DirectoryEntry user = computer.Children.Add(_strUserName, "user");
                user.Invoke("SetPassword", _strPassword);
                user.CommitChanges();
                computer.Children.Find("Guests", "group").Invoke("Add", user.Path);
                return 0;
            }
            catch (Exception)
            {
                return CMReturnCode.ERR_FTP_CANNOT_ADD_USER_LOCAL;
            }
        }

        /// <summary>
        /// Installs FtpServerLib.dll from the program folder into the GAC, where IIS loads the
        /// provider from (gacutil /i).
        /// </summary>
        public int InstallToGAC()
        {
            string strLibraryPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CMConstant.FTP_LIBRARY_NAME);
            if (GacUtil.Install(strLibraryPath) != 0)
            {
                CMFunction.HandleResult(CMReturnCode.ERR_FTP_CANNOT_INSTALL_TO_GAC, string.Empty);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Stops every site with an FTP binding, so none holds the address the site is bound to.
        /// </summary>
        public int StopAllFtpSite()
        {
            try
            {
                using (ServerManager manager = new ServerManager())
                {
                    if (!IsFtpServerInstalled(manager))
                    {
                        return -2;
                    }
                    foreach (Site site in manager.Sites.Where(s => s.Bindings.Any(b => b.Protocol == "ftp")))
                    {
                        Execute(site, "Stop");
                    }
                }
                return 0;
            }
            catch (Exception)
            {
                CMFunction.HandleResult(CMReturnCode.ERR_FTP_CANNOT_STOP_SERVER, string.Empty);
                return -1;
            }
        }

        /// <summary>
        /// Turns on the FTP server features of IIS, with extensibility for the provider (dism
        /// /enable-feature).
        /// </summary>
        public int InstallFTPServerOnIIS()
        {
            foreach (string strFeature in FTP_FEATURES)
            {
                if (Dism.EnableFeature(strFeature) != 0)
                {
                    CMFunction.HandleResult(CMReturnCode.ERR_FTP_CANNOT_INSTALL_IIS, string.Empty);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Replaces the site: bound to the chosen adapter's IPv4 address, serving the project's
        /// folder, open to the data download user for reading the data and writing the results.
        /// Returns 237, which the caller shows, when the adapter has no IPv4 address.
        /// </summary>
        public int CreateFTPSite(string strProjectFolder)
        {
            string strAddress = GetAdapterAddress();
            if (strAddress == null)
            {
                return CMReturnCode.ERR_FTP_NIC_NOT_AVAILABLE;
            }
            try
            {
                using (ServerManager manager = new ServerManager())
                {
                    if (!IsFtpServerInstalled(manager))
                    {
                        return -2;
                    }
                    Site oldSite = manager.Sites[CMConstant.FTP_SITE_NAME];
                    if (oldSite != null)
                    {
                        manager.Sites.Remove(oldSite);
                    }
                    Site site = manager.Sites.Add(CMConstant.FTP_SITE_NAME, "ftp", strAddress + ":" + FTP_PORT + ":",
                        CMConstant.ROOT_FOLDER_PATH + "\\" + strProjectFolder);
                    // The devices log in without TLS.
                    ConfigurationElement ssl = site.GetChildElement("ftpServer").GetChildElement("security").GetChildElement("ssl");
                    ssl["controlChannelPolicy"] = "SslAllow";
                    ssl["dataChannelPolicy"] = "SslAllow";
                    ConfigurationElementCollection rules = manager.GetApplicationHostConfiguration()
                        .GetSection("system.ftpServer/security/authorization", CMConstant.FTP_SITE_NAME).GetCollection();
                    rules.Clear();
                    AddElement(rules, "add", "accessType", "Allow", "users", _strUserName, "permissions", "Read, Write");
                    manager.CommitChanges();
                }
                return 0;
            }
            catch (Exception)
            {
                CMFunction.HandleResult(CMReturnCode.ERR_FTP_CANNOT_START_NORMALLY, string.Empty);
                return -1;
            }
        }

        public int StartIPtoolFtpSite()
        {
            try
            {
                using (ServerManager manager = new ServerManager())
                {
                    if (!IsFtpServerInstalled(manager))
                    {
                        return -2;
                    }
                    Execute(manager.Sites[CMConstant.FTP_SITE_NAME], "Start");
                }
                return 0;
            }
            catch (Exception)
            {
                CMFunction.HandleResult(CMReturnCode.ERR_FTP_CANNOT_START_NORMALLY, string.Empty);
                return -1;
            }
        }

        /// <summary>
        /// Does nothing when there is no site to stop.
        /// </summary>
        public void StopIPtoolFtpSite()
        {
            try
            {
                using (ServerManager manager = new ServerManager())
                {
                    Execute(manager.Sites[CMConstant.FTP_SITE_NAME], "Stop");
                }
            }
            catch (Exception)
            {
            }
        }

        public int RemoveProviderDefinition()
        {
            return RemoveProvider(null);
        }

        public int RemoveProviderActivation()
        {
            return RemoveProvider("activation");
        }

        /// <summary>
        /// Registers the provider class of the GAC's FtpServerLib with IIS, and its activation data:
        /// the account it lets in.
        /// </summary>
        public int RegisterProvider()
        {
            string strAssembly = Path.GetFileNameWithoutExtension(CMConstant.FTP_LIBRARY_NAME);
            try
            {
                if (!GacUtil.IsInstalled(strAssembly))
                {
                    throw new FileNotFoundException(CMConstant.FTP_LIBRARY_NAME);
                }
                using (ServerManager manager = new ServerManager())
                {
                    ConfigurationSection definitions = manager.GetApplicationHostConfiguration().GetSection(SECTION_PROVIDER_DEFINITIONS);
                    AddElement(definitions.GetCollection(), "add",
                        "name", CMConstant.FTP_PROVIDER_NAME, "type", CMConstant.FTP_PROVIDER_NAME + ", " + strAssembly);
                    ConfigurationElement providerData = AddElement(definitions.GetCollection("activation"), "providerData",
                        "name", CMConstant.FTP_PROVIDER_NAME);
                    AddElement(providerData.GetCollection(), "add", "key", "userName", "value", _strUserName);
                    AddElement(providerData.GetCollection(), "add", "key", "password", "value", _strPassword);
                    manager.CommitChanges();
                }
                return 0;
            }
            catch (Exception)
            {
                CMFunction.HandleResult(CMReturnCode.ERR_FTP_CANNOT_REGISTER_PROVIDER, string.Empty);
                return -1;
            }
        }

        /// <summary>
        /// Makes the provider the site's way of logging users in.
        /// </summary>
        public int AddProviderIntoSite()
        {
            try
            {
                using (ServerManager manager = new ServerManager())
                {
                    ConfigurationElementCollection providers = manager.Sites[CMConstant.FTP_SITE_NAME].GetChildElement("ftpServer")
                        .GetChildElement("security").GetChildElement("authentication").GetChildElement("customAuthentication")
                        .GetCollection("providers");
                    RemoveByName(providers);
                    AddElement(providers, "add", "name", CMConstant.FTP_PROVIDER_NAME, "enabled", true);
                    manager.CommitChanges();
                }
                return 0;
            }
            catch (Exception)
            {
                CMFunction.HandleResult(CMReturnCode.ERR_FTP_CANNOT_ADD_PROVIDER_INTO_SITE, string.Empty);
                return -1;
            }
        }

        /// <summary>
        /// Without the cache, a changed password is checked by the provider at the next login.
        /// </summary>
        public void DisableCredentialCaching()
        {
            try
            {
                using (ServerManager manager = new ServerManager())
                {
                    manager.GetApplicationHostConfiguration().GetSection("system.ftpServer/caching")
                        .GetChildElement("credentialsCache")["enabled"] = false;
                    manager.CommitChanges();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// On Windows the policy object is created from the COM class HNetCfg.FwPolicy2.
        /// </summary>
        private static void SetFirewallRule(bool booEnable)
        {
            try
            {
                INetFwPolicy2 policy = new FwPolicy2();
                policy.EnableRuleGroup(NET_FW_PROFILE2_ALL, FTP_RULE_GROUP, booEnable);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The FTP sections are unknown to IIS until the FTP server is installed.
        /// </summary>
        private static bool IsFtpServerInstalled(ServerManager manager)
        {
            try
            {
                manager.GetApplicationHostConfiguration().GetSection(SECTION_PROVIDER_DEFINITIONS);
                return true;
            }
            catch (COMException)
            {
                return false;
            }
        }

        /// <summary>
        /// FTP sites are started and stopped through their ftpServer element, not Site.Start/Stop.
        /// </summary>
        private static void Execute(Site site, string strMethod)
        {
            site.GetChildElement("ftpServer").Methods[strMethod].CreateInstance().Execute();
        }

        /// <summary>
        /// Removes the provider's entry from a providerDefinitions collection (strCollection null)
        /// or from its named child collection.
        /// </summary>
        private static int RemoveProvider(string strCollection)
        {
            try
            {
                using (ServerManager manager = new ServerManager())
                {
                    ConfigurationSection definitions = manager.GetApplicationHostConfiguration().GetSection(SECTION_PROVIDER_DEFINITIONS);
                    RemoveByName(strCollection == null ? definitions.GetCollection() : definitions.GetCollection(strCollection));
                    manager.CommitChanges();
                }
                return 0;
            }
            catch (Exception)
            {
                CMFunction.HandleResult(CMReturnCode.ERR_FTP_CANNOT_REMOVE_PROVIDER, string.Empty);
                return -1;
            }
        }

        private static void RemoveByName(ConfigurationElementCollection collection)
        {
            foreach (ConfigurationElement element in collection.Where(e => (string)e["name"] == CMConstant.FTP_PROVIDER_NAME).ToList())
            {
                collection.Remove(element);
            }
        }

        /// <summary>
        /// attributes holds name, value pairs.
        /// </summary>
        private static ConfigurationElement AddElement(ConfigurationElementCollection collection, string strTagName, params object[] attributes)
        {
            ConfigurationElement element = collection.CreateElement(strTagName);
            for (int i = 0; i < attributes.Length; i += 2)
            {
                element[(string)attributes[i]] = attributes[i + 1];
            }
            return collection.Add(element);
        }

        /// <summary>
        /// The first IPv4 address of the chosen adapter, or null.
        /// </summary>
        private static string GetAdapterAddress()
        {
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            foreach (ManagementObject mo in mc.GetInstances())
            {
                if (mo["Index"].ToString() == strFtpAdapterId && mo["IPAddress"] is string[] addresses)
                {
                    return addresses.FirstOrDefault(a => IPAddress.TryParse(a, out IPAddress ip) && ip.AddressFamily == AddressFamily.InterNetwork);
                }
            }
            return null;
        }
    }
}
