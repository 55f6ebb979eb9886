// Stand-in for WMI (System.Management) on Windows: the Win32_NetworkAdapter and
// Win32_NetworkAdapterConfiguration classes, answered from this machine's network interfaces.
namespace System.Management
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.NetworkInformation;

    /// <summary>
    /// One WMI class. Each instance is one network interface of this machine, and Index is its
    /// position in the interface list, so the two classes agree on it.
    /// </summary>
    public class ManagementClass
    {
        private readonly string _strClassName;

        public ManagementClass(string path)
        {
            _strClassName = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            ManagementObjectCollection instances = new ManagementObjectCollection();
            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
            for (uint i = 0; i < nics.Length; i++)
            {
                NetworkInterface nic = nics[i];
                Dictionary<string, object> properties = new Dictionary<string, object> { { "Index", i } };
                switch (_strClassName)
                {
                    case "Win32_NetworkAdapter":
                        // As on Windows, the loopback interface has no connection name.
                        properties["NetConnectionID"] = nic.NetworkInterfaceType == NetworkInterfaceType.Loopback ? null : nic.Name;
                        properties["NetEnabled"] = nic.OperationalStatus == OperationalStatus.Up;
                        properties["Description"] = nic.Description;
                        break;
                    case "Win32_NetworkAdapterConfiguration":
                        // Null when the interface has no address, as WMI gives it.
                        string[] addresses = nic.GetIPProperties().UnicastAddresses.Select(a => a.Address.ToString()).ToArray();
                        properties["IPAddress"] = addresses.Length == 0 ? null : addresses;
                        break;
                    default:
                        throw new ArgumentException("Invalid class " + _strClassName);
                }
                instances.Add(new ManagementObject(properties));
            }
            return instances;
        }
    }

    public class ManagementObjectCollection : List<ManagementObject>
    {
    }

    /// <summary>
    /// One instance; a property it does not have reads as null.
    /// </summary>
    public class ManagementObject
    {
        private readonly Dictionary<string, object> _dicProperties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            _dicProperties = properties;
        }

        public object this[string propertyName]
        {
            get => _dicProperties.TryGetValue(propertyName, out object value) ? value : null;
        }
    }
}
