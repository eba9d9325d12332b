/*
 * Builds two lists of network identifiers for this machine and returns them under "FP1" and "FP2".
 * Active adapters, apart from loopback and unknown types, are put in a fixed order. FP1 holds
 * their hardware addresses, and FP2 holds the hardware addresses of their IPv4 gateways, found
 * with the Windows ARP call. Both queries are lazy, so adapters and ARP requests are only
 * evaluated when each array is built.
 */
using CBShared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace frontend
{
    class BGTasks
    {
        [DllImport("iphlpapi.dll", ExactSpelling = true)]
        private static extern int SendARP(uint DestIP, int SrcIp,
            [Out] byte[] pMacAddr, ref uint PhyAddrLen);
        public static Dictionary<string, string[]> GetNetFingerprint()
        {
            var ret = new Dictionary<string, string[]>();

            // The ordering keeps the output stable: adapters whose description contains "Remote
            // NDIS" sort last (false sorts before true), then by interface type, then fastest
            // first, then by description.
            IOrderedEnumerable<NetworkInterface> nics = from ni in NetworkInterface.GetAllNetworkInterfaces()
                                                        where ni.OperationalStatus == OperationalStatus.Up &&
                                                              ni.NetworkInterfaceType != NetworkInterfaceType.Unknown &&
                                                              ni.NetworkInterfaceType != NetworkInterfaceType.Loopback
                                                        orderby
                                                            ni.Description.IndexOf("Remote NDIS") > -1,
                                                            ni.NetworkInterfaceType,
                                                            -ni.Speed,
                                                            ni.Description
                                                        select ni;
            ret.Add("FP1", nics.Select(x => x.GetPhysicalAddress().ToString()).ToArray());

            // The set drops gateways that several adapters share, so each gateway is resolved only
            // once.
            var gateways = nics.SelectMany(x => x.GetIPProperties().GatewayAddresses).Select(x => x.Address).ToHashSet();
            var macs = gateways.Select(ip =>
            {
                if (ip.AddressFamily != AddressFamily.InterNetwork)
                    return null;
                byte[] macAddr = new byte[6];
                uint macAddrLen = (uint)macAddr.Length;
                // The four bytes stay in network order, which is the form SendARP takes; IPv6
                // gateways have already returned null.
                uint uip = BitConverter.ToUInt32(ip.GetAddressBytes(), 0);
                // A zero return means the lookup succeeded; each of the six bytes becomes two hex
                // digits, and the result is upper-cased.
                if (SendARP(uip, 0, macAddr, ref macAddrLen) == 0)
                    return macAddr.Select(x => x.ToString("x2")).ToCSV("").ToUpper();
                return null;
            });
            // Failed lookups and non-IPv4 gateways are dropped here, so FP2 can be shorter than
            // the gateway set, or empty.
            macs = macs.Where(x => x != null);
            ret.Add("FP2", macs.ToArray());


            return ret;
        }
    }

}
