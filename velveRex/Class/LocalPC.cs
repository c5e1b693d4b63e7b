using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace velveRex.Class
{
    /// <summary>
    /// Facts about this computer's network.
    /// </summary>
    public static class LocalPC
    {
        /// <summary>
        /// The first IPv4 address of this host, or "127.0.0.1" when it has none.
        /// </summary>
        public static string GetLocalIP()
        {
            foreach (IPAddress address in Dns.GetHostAddresses(Dns.GetHostName()))
            {
                if (address.AddressFamily == AddressFamily.InterNetwork) return address.ToString();
            }
            return "127.0.0.1";
        }

        /// <summary>
        /// A TCP port that no listener on this host uses, from 8802 upwards.
        /// </summary>
        public static int GetFirstAvailablePort()
        {
            IPEndPoint[] listeners = IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners();
            for (int port = 8802; port < 65536; port++)
            {
                bool used = false;
                foreach (IPEndPoint ep in listeners)
                {
                    if (ep.Port == port) { used = true; break; }
                }
                if (!used) return port;
            }
            return 8802;
        }
    }
}
