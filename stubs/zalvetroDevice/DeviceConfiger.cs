// Stand-in for the scale driver library's DeviceConfiger (not available): scale search and set-up
// over UDP, scales listening on port 5002.
// Init opens one UDP socket (any free local port) and passes every datagram it receives to
// OnSendData as a DataBag. Search sends the search request 40 F2 04 54 45 0D 0A (the request
// Machineedit sends over a serial port) to the given address, or to the broadcast address when none
// is given, raises OnSearchProgressChanged from 0 to 100 over two seconds, and passes every answer
// that comes in meanwhile to OnFindADvice. SendDataByIP sends a set-up packet as it is.
// Scales answer in the 133-byte settings frame that Machineedit.comsyn_DataReceived reads.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace velveRex.Class
{
    public class DeviceConfiger
    {
        public delegate void SendDataHandler(DataBag data);
        public delegate void FindDeviceHandler(byte[] data);
        public delegate void SearchProgressHandler(uint progress);

        public event SendDataHandler OnSendData;
        public event FindDeviceHandler OnFindADvice;
        public event SearchProgressHandler OnSearchProgressChanged;

        const int ScalePort = 5002, SearchTime = 2000, Steps = 10;
        static readonly byte[] SearchCmd = { 0x40, 0xF2, 0x04, 0x54, 0x45, 0x0D, 0x0A };
        static readonly object sync = new object();
        static DeviceConfiger instance;
        UdpClient udp;
        volatile bool searching;

        public static DeviceConfiger GetInstance()
        {
            lock (sync)
            {
                if (instance == null) instance = new DeviceConfiger();
                return instance;
            }
        }

        /// <summary>Opens the socket and starts receiving; later calls do nothing.</summary>
        public void Init()
        {
            lock (sync)
            {
                if (udp != null) return;
                udp = new UdpClient(0);
                udp.EnableBroadcast = true;
                Thread t = new Thread(ReceiveLoop);
                t.IsBackground = true;
                t.Start();
            }
        }

        void ReceiveLoop()
        {
            while (true)
            {
                IPEndPoint from = null;
                byte[] data;
                try { data = udp.Receive(ref from); }
                catch (SocketException) { continue; }
                catch (ObjectDisposedException) { return; }
                try
                {
                    if (searching && OnFindADvice != null) OnFindADvice(data);
                    if (OnSendData != null)
                    {
                        IPEndPoint local = (IPEndPoint)udp.Client.LocalEndPoint;
                        DataBag bag = new DataBag();
                        bag.FromIP = from.Address.ToString();
                        bag.FromPort = from.Port;
                        bag.TargetIP = local.Address.ToString();
                        bag.TargetPort = local.Port;
                        bag.Valid = true;
                        bag.ErrorMessage = "";
                        bag.Buffer = data;
                        bag.GTime = DateTime.Now;
                        OnSendData(bag);
                    }
                }
                catch { }
            }
        }

        /// <summary>Searches for scales at ip (all on the network when ip is empty: the address in the
        /// SearchBroadcast setting, 255.255.255.255 when none is set).</summary>
        public void Search(string ip, bool board, int type)
        {
            Init();
            searching = true;
            IPEndPoint target = new IPEndPoint(IPAddress.Parse(string.IsNullOrEmpty(ip) ? System.Configuration.ConfigurationManager.AppSettings["SearchBroadcast"] ?? "255.255.255.255" : ip), ScalePort);
            Thread t = new Thread(delegate ()
            {
                try { udp.Send(SearchCmd, SearchCmd.Length, target); }
                catch (SocketException) { }
                for (uint i = 1; i <= Steps && searching; i++)
                {
                    Thread.Sleep(SearchTime / Steps);
                    try { if (searching && OnSearchProgressChanged != null) OnSearchProgressChanged(i * 100 / Steps); }
                    catch { }
                }
                searching = false;
            });
            t.IsBackground = true;
            t.Start();
        }

        public void StopSearch()
        {
            searching = false;
        }

        /// <summary>Sends a set-up packet to the scale at ip.</summary>
        public void SendDataByIP(byte[] data, string ip)
        {
            Init();
            udp.Send(data, data.Length, new IPEndPoint(IPAddress.Parse(ip), ScalePort));
        }
    }
}
