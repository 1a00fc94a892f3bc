namespace NS
{
    public static class extVisa
    {
        public static string ToVisaString(System.Net.IPAddress ip)
        {
            return $"TCPIP::{ip}::INSTR";
        }
        public static string ToVisaString(string ip)
        {
            return $"TCPIP::{ip}::INSTR";
        }
    }
}
