/*
 * Maps VISA resource strings to the hardware interface each was found on. FindResources always
 * scans USB, adds TCP/IP when includeLan is set, and passes the list to _FindResources. TCP/IP
 * entries come from TcpIp.GetNetworkIps; other interfaces are queried through the local VISA
 * resource manager. A key found twice keeps the type written last.
 */
using NationalInstruments.VisaNS;

using System;
using System.Collections.Generic;

namespace NS
{
    public class VISA
    {
        public static Dictionary<string, HardwareInterfaceType> FindResources(bool includeLan, TcpIp.ScanType tcpipScanType, IEnumerable<string> vendorFilters)
        {
            var types = new List<HardwareInterfaceType>();
            types.Add(HardwareInterfaceType.Usb);
            if (includeLan) types.Add(HardwareInterfaceType.Tcpip);
            return _FindResources(types, tcpipScanType, vendorFilters);
        }
        private static Dictionary<string, HardwareInterfaceType> _FindResources(IEnumerable<HardwareInterfaceType> hardwareTypes, TcpIp.ScanType tcpipScanType, IEnumerable<string> vendorFilters)
        {
            var dict = new Dictionary<string, HardwareInterfaceType>();

            foreach (var hardwareType in hardwareTypes)
            {
                switch (hardwareType)
                {
                    case HardwareInterfaceType.Tcpip:
                        foreach (var ip in TcpIp.GetNetworkIps(tcpipScanType, vendorFilters))
                            dict[extVisa.ToVisaString(ip)] = HardwareInterfaceType.Tcpip;
                        break;

                    default:
                        ResourceManager rm = ResourceManager.GetLocalManager();
                        var resources = new List<string>();
                        try
                        {
                            // The search pattern is the enum name plus "?*", for example "Usb?*".
                            // Any failure in the search is swallowed, so that interface simply
                            // adds no entries.
                            resources.AddRange(rm.FindResources($"{hardwareType}?*"));
                        }
                        catch (Exception)
                        {
                        }

                        foreach (var resource in resources)
                        {
                            // The stored type is parsed from the resource string itself, not taken
                            // from the interface being searched.
                            rm.ParseResource(resource, out HardwareInterfaceType interfaceType, out short num, out string rcName, out string alias, out string args);
                            dict[resource] = interfaceType;
                        }
                        break;
                }
            }

            return dict;
        }
    }
}
