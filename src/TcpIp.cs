/*
 * Lists the IPv4 addresses of hosts on the local network by reading the system neighbour table
 * from `arp -a`. With a Ping scan, it first pings every address of each attached subnet so that
 * live hosts enter the table before it is read. Table entries are kept when their MAC starts with
 * any vendor prefix given.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace NS
{
    public static class TcpIp
    {
        public enum ScanType { Arp, Ping }

        /// <summary>
        /// Group 1 is a dotted IPv4 address and group 2 is six hex pairs joined by colons or
        /// dashes, matched in any case.
        /// </summary>
        private static readonly Regex ArpEntry = new Regex(@"\b(\d{1,3}(?:\.\d{1,3}){3})\b.*?\b([0-9a-f]{2}(?:[:-][0-9a-f]{2}){5})\b", RegexOptions.IgnoreCase);

        // vendorFilters are MAC prefixes (the maker's OUI); with none, every host in the neighbour table is kept.
        public static IEnumerable<string> GetNetworkIps(ScanType scanType, IEnumerable<string> vendorFilters)
        {
            // The pings must finish before the table is read, or hosts not yet contacted would be
            // missing.
            if (scanType == ScanType.Ping)
                PingSubnets();
            // Filters get the same colon and uppercase form as table MACs, so "aa-bb-cc" matches
            // "AA:BB:CC:…" under the ordinal comparison.
            var prefixes = vendorFilters.Select(NormalizeMac).ToList();
            return from host in ReadArpTable()
                   where prefixes.Count == 0 || prefixes.Any(prefix => host.Mac.StartsWith(prefix, StringComparison.Ordinal))
                   select host.Ip;
        }

        private static string NormalizeMac(string mac)
        {
            return mac.Replace('-', ':').ToUpperInvariant();
        }

        // The neighbour table as `arp -a` prints it; lines without a MAC (incomplete entries, headers) are skipped.
        private static List<(string Ip, string Mac)> ReadArpTable()
        {
            var hosts = new List<(string Ip, string Mac)>();
            var info = new ProcessStartInfo("arp", "-a") { UseShellExecute = false, RedirectStandardOutput = true, CreateNoWindow = true };
            using (var arp = Process.Start(info))
            {
                string line;
                while ((line = arp.StandardOutput.ReadLine()) != null)
                {
                    var entry = ArpEntry.Match(line);
                    if (entry.Success)
                        hosts.Add((entry.Groups[1].Value, NormalizeMac(entry.Groups[2].Value)));
                }
                // All output is read before waiting, so a full output pipe cannot block the exit.
                arp.WaitForExit();
            }
            return hosts;
        }

        // Pings every host address of each IPv4 subnet of the up, non-loopback interfaces at once, so that they enter the table.
        private static void PingSubnets()
        {
            var pings = new List<Task<PingReply>>();
            foreach (var nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.OperationalStatus != OperationalStatus.Up || nic.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                    continue;
                foreach (var unicast in nic.GetIPProperties().UnicastAddresses)
                {
                    if (unicast.Address.AddressFamily != AddressFamily.InterNetwork)
                        continue;
                    uint address = ToUInt32(unicast.Address), mask = ToUInt32(unicast.IPv4Mask);
                    for (uint host = (address & mask) + 1; host < (address | ~mask); host++)
                        pings.Add(new Ping().SendPingAsync(new IPAddress(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((int)host))), 500));
                }
            }
            // Each ping times out after 500 ms, so this waits for all replies or timeouts.
            Task.WaitAll(pings.ToArray());
        }

        private static uint ToUInt32(IPAddress address)
        {
            return (uint)IPAddress.NetworkToHostOrder(BitConverter.ToInt32(address.GetAddressBytes(), 0));
        }
    }
}
