/*
 * Keeps six IPv4 addresses as four-int lists at the indexes given by SIP_SERVER_ADDRESS through
 * SUBNETMASK, with defaults picked by the controlBox flag. GetIPAddress formats one stored
 * address, GetCBDSPAddress and GetEndAddress derive new addresses from the stored ones, and
 * GetSubnetCIDR turns the mask into a prefix length. The list is public, so callers may change
 * octets, and each method reads it again on every call.
 */
using PCtool.Common;
using System;
using System.Collections.Generic;

namespace PCtool.Model
{
    public class IPAddressInfoModel
    {
        /// <summary>
        /// These constants are list indexes, so the order of the Add calls in the constructor must
        /// match them.
        /// </summary>
        public const int SIP_SERVER_ADDRESS = 0;
        public const int START_ADDRESS = 1;
        public const int LS_START_ADDRESS = 2;
        public const int LIFT_START_ADDRESS = 3;
        public const int GATEWAY_ADDRESS = 4;
        public const int SUBNETMASK = 5;
        public List<List<int>> lstIPAddress;
        public IPAddressInfoModel(bool controlBox)
        {
            lstIPAddress = new List<List<int>>();

            lstIPAddress.Add(new List<int>{192, 168, 0, 31});
            lstIPAddress.Add(new List<int>{192, 168, 0, 35});

            // Only the third, fourth and sixth entries depend on controlBox; the SIP server, start
            // and gateway defaults are the same either way.
            if (controlBox == false)
            {
                lstIPAddress.Add(new List<int>{192, 168, 1, 1});//ls
                lstIPAddress.Add(new List<int>{192, 168, 3, 150});//lift
            }
            else//control box
            {
                lstIPAddress.Add(new List<int>{192, 168, 8, 1});//ls
                lstIPAddress.Add(new List<int>{192, 168, 10, 150});//lift
            }

            lstIPAddress.Add(new List<int>{192, 168, 0, 1});
            if (controlBox == false)
            {
                lstIPAddress.Add(new List<int>{255, 255, 252, 0});//subnet mask default
            }
            else//control box
            {
                lstIPAddress.Add(new List<int> { 255, 255, 240, 0 });//subnet mask default
            }
        }

        public string GetIPAddress(int type)
        {
            if (type >= 0 && type <= 5)
            {
                return lstIPAddress[type][0] + CMConstant.IP_DOT_STRING + lstIPAddress[type][1] + CMConstant.IP_DOT_STRING + lstIPAddress[type][2] + CMConstant.IP_DOT_STRING + lstIPAddress[type][3];
            }
            else
            {
                return "0.0.0.0";
            }
        }

        public string GetCBDSPAddress()
        {
            return lstIPAddress[SIP_SERVER_ADDRESS][0] + CMConstant.IP_DOT_STRING + lstIPAddress[SIP_SERVER_ADDRESS][1] + CMConstant.IP_DOT_STRING + lstIPAddress[SIP_SERVER_ADDRESS][2] + CMConstant.IP_DOT_STRING + (lstIPAddress[SIP_SERVER_ADDRESS][3]+1);
        }

        /// <summary>
        /// Counts how many third-octet blocks a fixed number of addresses needs after the start
        /// address, then returns .254 in the last block. Without controlBox: 199 - (255 - 35) = -21
        /// after one pass, so intLoop = 0 and the result is 192.168.0.254. With controlBox: 1998 -
        /// 220 = 1778, then six passes of 254 leave 254 and a seventh leaves 0, so intLoop = 7 and
        /// the result is 192.168.7.254. The first three octets come from the SIP server address,
        /// not the start address.
        /// </summary>
        public string GetEndAddress(bool controlBox)
        {
            int intPlus = 199;
            if (controlBox)
                intPlus = 1998;
            int intLoop = -1;
            int intByte4 = lstIPAddress[START_ADDRESS][3];
            while (intPlus > 0)
            {
                // The first pass counts from the start's fourth octet up to 255; each later pass
                // counts a full 1..255 block of 254 addresses.
                intPlus -= (255 - intByte4);
                intByte4 = 1;
                intLoop += 1;
            }
            return lstIPAddress[SIP_SERVER_ADDRESS][0] + CMConstant.IP_DOT_STRING + lstIPAddress[SIP_SERVER_ADDRESS][1] + CMConstant.IP_DOT_STRING + (lstIPAddress[SIP_SERVER_ADDRESS][2] + intLoop) + CMConstant.IP_DOT_STRING + 254;
        }

        public int GetSubnetCIDR()
        {
            int[] intCidrReference = new int[] { 0, 128, 192, 224, 240, 248, 252, 254, 255 };
            int cidrnotation = 0;
            for (int i = 0; i < 4; i++)
            {
                int ReferenceByte = lstIPAddress[SUBNETMASK][i];
                for (int k = 0; k < intCidrReference.Length; k++)
                {
                    if (ReferenceByte.Equals(intCidrReference[k]))
                    {
                        cidrnotation += k;
                    }
                }
            }
            return cidrnotation;
        }
    }
}
