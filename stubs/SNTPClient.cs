// Stand-in for the outside SNTP client class that Form1 uses; no NuGet package serves one.
// It holds only what Form1 calls and does a real SNTP (RFC 4330) query over UDP port 123.
using System;
using System.Net.Sockets;

namespace WindowsFormsApplication1
{
    public class SNTPClient
    {
        readonly string server;

        /// <summary>The server's transmit time, as a local DateTime.</summary>
        public DateTime TransmitTimestamp { get; private set; }

        public SNTPClient(string host)
        {
            server = host;
        }

        /// <summary>
        /// Asks the server once, waiting at most timeout milliseconds; throws on a timeout or a
        /// malformed reply. This stand-in never sets the system clock, whatever updateSystemTime
        /// says; Form1 passes false.
        /// </summary>
        public void Connect(int timeout, bool updateSystemTime)
        {
            using (UdpClient udp = new UdpClient())
            {
                udp.Client.ReceiveTimeout = timeout;
                udp.Connect(server, 123);
                byte[] request = new byte[48];
                request[0] = 0x1B; // LI 0, version 3, mode 3 (client)
                udp.Send(request, request.Length);
                System.Net.IPEndPoint from = null;
                byte[] reply = udp.Receive(ref from);
                if (reply.Length < 48 || (reply[0] & 7) != 4)
                {
                    throw new FormatException("Malformed SNTP reply from " + server);
                }
                ulong seconds = ((ulong)reply[40] << 24) | ((ulong)reply[41] << 16) | ((ulong)reply[42] << 8) | reply[43];
                ulong fraction = ((ulong)reply[44] << 24) | ((ulong)reply[45] << 16) | ((ulong)reply[46] << 8) | reply[47];
                double milliseconds = seconds * 1000.0 + fraction * 1000.0 / 4294967296.0;
                TransmitTimestamp = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(milliseconds).ToLocalTime();
            }
        }
    }
}
