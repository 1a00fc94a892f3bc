using System;
using System.Diagnostics;
using System.IO;
using NationalInstruments.VisaNS;
using NS;
using Xunit;

// Every test that sets environment variables (VISA_RESOURCES, and PATH for the fake arp) stays in this class,
// so that they run one after another.
public class VISATests
{
    const string Usb1 = "USB0::0x1AB1::0x04CE::DS1ZA0001::INSTR";
    const string Usb2 = "USB1::0x0957::0x1798::MY54321::INSTR";

    public VISATests()
    {
        Environment.SetEnvironmentVariable("VISA_RESOURCES", $"{Usb1};GPIB0::5::INSTR;{Usb2};TCPIP0::scope.example::INSTR");
    }

    // Puts a fake `arp` that prints the given table first on the PATH.
    static void FakeArp(string table)
    {
        var dir = Path.Combine(Path.GetTempPath(), "ns-tests-arp");
        Directory.CreateDirectory(dir);
        var script = Path.Combine(dir, "arp");
        File.WriteAllText(script, "#!/bin/sh\ncat <<'EOF'\n" + table + "\nEOF\n");
        Process.Start("chmod", $"+x {script}").WaitForExit();
        var path = Environment.GetEnvironmentVariable("PATH");
        if (!path.StartsWith(dir + Path.PathSeparator))
            Environment.SetEnvironmentVariable("PATH", dir + Path.PathSeparator + path);
    }

    [Fact]
    public void FindsOnlyTheUsbInstruments()
    {
        var found = VISA.FindResources(false, default, new string[0]);

        Assert.Equal(new[] { Usb1, Usb2 }, found.Keys);
        Assert.All(found.Values, type => Assert.Equal(HardwareInterfaceType.Usb, type));
    }

    [Fact]
    public void NoUsbInstrumentGivesAnEmptyResult()
    {
        Environment.SetEnvironmentVariable("VISA_RESOURCES", "GPIB0::5::INSTR");

        Assert.Empty(VISA.FindResources(false, default, new string[0]));
    }

    [Fact]
    public void FindsTheLanInstrumentsOfTheVendorBesideTheUsbOnes()
    {
        FakeArp("? (10.77.0.2) at 00:19:af:12:34:56 [ether] on br0\n? (10.77.0.3) at 08:00:11:ab:cd:ef [ether] on br0");

        var found = VISA.FindResources(true, TcpIp.ScanType.Arp, new[] { "00:19:AF" });

        Assert.Equal(new[] { Usb1, Usb2, "TCPIP::10.77.0.2::INSTR" }, found.Keys);
        Assert.Equal(HardwareInterfaceType.Tcpip, found["TCPIP::10.77.0.2::INSTR"]);
    }

    [Fact]
    public void LanScanRules()
    {
        Environment.SetEnvironmentVariable("VISA_RESOURCES", "");
        FakeArp(string.Join("\n",
            "Interface: 10.77.0.1 --- 0xb",
            "  Internet Address      Physical Address      Type",
            "  10.77.0.2             00-19-af-12-34-56     dynamic",
            "  10.77.0.3             08-00-11-ab-cd-ef     dynamic",
            "? (10.77.0.4) at <incomplete> on br0",
            "? (10.77.0.2) at 00:19:af:12:34:56 [ether] on br0"));

        // No filters keep every host; the incomplete entry and the header are skipped.
        Assert.Equal(new[] { "TCPIP::10.77.0.2::INSTR", "TCPIP::10.77.0.3::INSTR" },
            VISA.FindResources(true, TcpIp.ScanType.Arp, new string[0]).Keys);
        // A filter in the other MAC form and case still matches; the host listed twice gives one entry.
        Assert.Equal(new[] { "TCPIP::10.77.0.2::INSTR" },
            VISA.FindResources(true, TcpIp.ScanType.Arp, new[] { "00-19-af" }).Keys);
    }
}
