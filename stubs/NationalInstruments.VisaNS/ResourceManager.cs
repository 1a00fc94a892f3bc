// Stand-in for NI-VISA's .NET API (NationalInstruments.VisaNS) and the instruments attached to the PC:
// the attached instruments are the resource strings in the environment variable VISA_RESOURCES, separated by ';'.
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace NationalInstruments.VisaNS
{
    public enum HardwareInterfaceType { Usb, Tcpip }

    public class ResourceManager
    {
        public static ResourceManager GetLocalManager()
        {
            return new ResourceManager();
        }

        // VISA's expression: '?' is any one character, '*' repeats what stands before it, case is ignored.
        public string[] FindResources(string expression)
        {
            var pattern = new StringBuilder("^");
            foreach (char c in expression)
                pattern.Append(c == '?' ? "." : c == '*' ? "*" : Regex.Escape(c.ToString()));
            var regex = new Regex(pattern.Append('$').ToString(), RegexOptions.IgnoreCase);
            var found = (Environment.GetEnvironmentVariable("VISA_RESOURCES") ?? "")
                .Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Where(resource => regex.IsMatch(resource)).ToArray();
            if (found.Length == 0)
                throw new InvalidOperationException($"No resource matches {expression}");
            return found;
        }

        public void ParseResource(string resourceName, out HardwareInterfaceType interfaceType, out short interfaceNumber,
            out string resourceClass, out string expandedUnaliasedName, out string aliasIfExists)
        {
            var match = Regex.Match(resourceName, "^([A-Za-z]*)([0-9]*)");
            interfaceType = (HardwareInterfaceType)Enum.Parse(typeof(HardwareInterfaceType), match.Groups[1].Value, true);
            interfaceNumber = match.Groups[2].Value.Length == 0 ? (short)0 : short.Parse(match.Groups[2].Value);
            resourceClass = resourceName.Split(new[] { "::" }, StringSplitOptions.None).Last();
            expandedUnaliasedName = "";
            aliasIfExists = "";
        }
    }
}
