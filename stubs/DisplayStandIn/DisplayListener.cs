// A stand-in for PriceTag's shelf displays (devices that cannot be had here). It listens on UDP
// (127.0.0.1:5003 unless told otherwise), takes each datagram in the frame PriceTag builds and
// answers the sender with the acknowledgement PriceTag waits for.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DisplayStandIn
{
    public class DisplayListener
    {
        private readonly IPEndPoint endPoint;
        private UdpClient udp;
        private Thread thread;

        /// <summary>The frames received and acknowledged, in arrival order.</summary>
        public readonly List<byte[]> Frames = new List<byte[]>();

        public DisplayListener(string ip = "127.0.0.1", int port = 5003)
        {
            endPoint = new IPEndPoint(IPAddress.Parse(ip), port);
        }

        public void Start()
        {
            udp = new UdpClient(endPoint);
            thread = new Thread(Listen);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            udp.Close();
            thread.Join();
        }

        private void Listen()
        {
            IPEndPoint from = null;
            try
            {
                while (true)
                {
                    byte[] frame = udp.Receive(ref from);
                    byte[] ack = Ack(frame);
                    if (ack == null) continue;
                    lock (Frames) Frames.Add(frame);
                    udp.Send(ack, ack.Length, from);
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        /// <summary>
        /// A frame is 0x01, the slot number as hex text, 0x00, the command letter ('b' upper half,
        /// 'd' lower half), the rest of the label, the LRC of everything between 0x01 and itself as
        /// two hex digits, then 0x02. The answer is 0x01, the same number, 0x00, the same letter, the
        /// LRC of those, 0x02. A frame that does not read so (or whose LRC is wrong) gets none: null.
        /// </summary>
        public static byte[] Ack(byte[] frame)
        {
            int n = frame.Length;
            if (n < 5 || frame[0] != 0x01 || frame[n - 1] != 0x02) return null;
            byte[] body = new byte[n - 4];
            Array.Copy(frame, 1, body, 0, body.Length);
            if (Encoding.ASCII.GetString(frame, n - 3, 2) != Lrc(body).ToString("X2")) return null;
            int zero = Array.IndexOf(body, (byte)0);
            if (zero < 0 || zero + 1 >= body.Length) return null;
            byte[] head = new byte[zero + 2];
            Array.Copy(body, head, head.Length);
            List<byte> ack = new List<byte>();
            ack.Add(0x01);
            ack.AddRange(head);
            ack.AddRange(Encoding.ASCII.GetBytes(Lrc(head).ToString("X2")));
            ack.Add(0x02);
            return ack.ToArray();
        }

        /// <summary>The two's complement of the bytes' sum.</summary>
        private static byte Lrc(byte[] data)
        {
            byte sum = 0;
            foreach (byte b in data) sum += b;
            return (byte)-sum;
        }
    }
}
