using System;
using System.Linq;
using NS;

// Lists the instruments this PC can reach: USB only with no arguments; with arguments, also the LAN,
// scanned by the TcpIp.ScanType named first (Arp or Ping), kept by the MAC vendor filters that follow.
class Program
{
    static void Main(string[] args)
    {
        var found = args.Length == 0
            ? VISA.FindResources(false, default, new string[0])
            : VISA.FindResources(true, (TcpIp.ScanType)Enum.Parse(typeof(TcpIp.ScanType), args[0], true), args.Skip(1));
        foreach (var resource in found)
            Console.WriteLine($"{resource.Key} {resource.Value}");
    }
}
