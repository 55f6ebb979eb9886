/*
 * Describes one network interface: gateway, DHCP switches, DNS server list, IP address and subnet
 * mask. Addresses are kept as strings and are not parsed or checked, so any text, including an
 * empty string, is accepted.
 */
using System.Collections.Generic;

namespace PCtool.ModelJSON.JSonConfigLobby
{
    public class eth0
    {
        private string strDefaultGateway;
        /// <summary>
        /// VTO eth0：Default Gateway
        /// </summary>
        public string DefaultGateway
        {
            get { return this.strDefaultGateway; }
            set { this.strDefaultGateway = value; }
        }

        private bool booDhcpEnable;
        /// <summary>
        /// VTO eth0：Enable Dhcp
        /// </summary>
        public bool DhcpEnable
        {
            get { return this.booDhcpEnable; }
            set { this.booDhcpEnable = value; }
        }

        /// <summary>
        /// DnsServers is null until assigned. The getter returns the stored list itself, so adding
        /// to it changes this object. An empty list and null are distinct states here.
        /// </summary>
        private List<string> lstDnsServers;

        public List<string> DnsServers
        {
            get { return this.lstDnsServers; }
            set { this.lstDnsServers = value; }
        }

        /// <summary>
        /// This flag and DhcpEnable are independent fields, and nothing here relates them.
        /// </summary>
        private bool booEnableDhcpReservedIP;
        /// <summary>
        /// VTO eth0：Enable Dhcp Reserved IP
        /// </summary>
        public bool EnableDhcpReservedIP
        {
            get { return this.booEnableDhcpReservedIP; }
            set { this.booEnableDhcpReservedIP = value; }
        }

        private string strIPAddress;
        /// <summary>
        /// VTO eth0：IP Address
        /// </summary>
        public string IPAddress
        {
            get { return this.strIPAddress; }
            set { this.strIPAddress = value; }
        }

        private string strSubnetMask;
        /// <summary>
        /// VTO eth0：Subnet Mask
        /// </summary>
        public string SubnetMask
        {
            get { return this.strSubnetMask; }
            set { this.strSubnetMask = value; }
        }
    }
}
