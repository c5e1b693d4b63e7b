// A stand-in scale (not the real device). It listens on 127.0.0.1 at a UDP port (5002 by default)
// and answers the scale driver stand-in (stubs/zalvetroDevice, wire format described in
// TInterfaceBase.cs) and DeviceConfiger:
// - BEGIN/REC keep the records received for each type in <folder>/<Type>.txt, one record a line
//   (Name=value fields separated by tabs); READ answers with the lines of that file, so sale
//   records put there as input (e.g. TUpRe.txt) are what a read task brings back.
// - TIME keeps the clock sent in <folder>/Time.txt; PING is answered.
// - Any other (binary) packet is a set-up packet: a 275-byte settings frame (first byte 03,
//   payload at 17) replaces the settings, a 12-byte frame (IP, baud rate, scale number, CRC) and
//   EMachineedit's 26-byte frame (FF 00, a 10-byte header, IP, baud rate, scale number, AA AA,
//   CRC) set those three; the settings are kept in <folder>/Settings.bin. Every such packet, the
//   search request among them, is answered with the 133-byte settings frame Machineedit reads:
//   byte 0 is 03, bytes 5-6 "OK", the 114-byte settings from 17 and their CRC-16 (Modbus, low
//   byte first).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ScaleStandIn
{
    public class ScaleListener
    {
        const int SettingsLength = 114;
        readonly object sync = new object();
        readonly int port;
        UdpClient udp;
        Thread thread;
        byte[] settings;

        public ScaleListener(int port, string folder)
        {
            this.port = port;
            Folder = Path.GetFullPath(folder);
        }

        /// <summary>The folder holding the records, one file per type.</summary>
        public string Folder { get; private set; }

        /// <summary>The UDP port listened on (the one chosen by the system when 0 was given).</summary>
        public int Port { get { return udp == null ? port : ((IPEndPoint)udp.Client.LocalEndPoint).Port; } }

        public void Start()
        {
            Directory.CreateDirectory(Folder);
            string file = Path.Combine(Folder, "Settings.bin");
            settings = File.Exists(file) ? File.ReadAllBytes(file) : DefaultSettings();
            udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            thread = new Thread(Listen);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            UdpClient u = udp;
            udp = null;
            if (u != null) u.Close();
            if (thread != null) thread.Join(2000);
            thread = null;
        }

        void Listen()
        {
            UdpClient u = udp;
            while (udp != null)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] data;
                try { data = u.Receive(ref from); }
                catch (SocketException) { continue; }
                catch (ObjectDisposedException) { return; }
                byte[] answer;
                try
                {
                    lock (sync) answer = Answer(data);
                }
                catch (Exception e)
                {
                    answer = Encoding.UTF8.GetBytes("ERR\t" + e.Message.Replace('\t', ' ').Replace('\n', ' '));
                }
                try { u.Send(answer, answer.Length, from); }
                catch (SocketException) { }
                catch (ObjectDisposedException) { return; }
            }
        }

        byte[] Answer(byte[] data)
        {
            string text = Encoding.UTF8.GetString(data).TrimEnd('\r', '\n');
            string[] q = text.Split('\t');
            switch (q[0])
            {
                case "BEGIN":
                    if (q.Length < 3) break;
                    File.WriteAllText(TypeFile(q[1]), "");
                    return Reply("OK\tBEGIN\t" + q[1] + "\t" + q[2]);
                case "REC":
                    if (q.Length < 3) break;
                    StoreRecord(q[1], int.Parse(q[2]), q.Length > 3 ? string.Join("\t", q, 3, q.Length - 3) : "");
                    return Reply("OK\tREC\t" + q[1] + "\t" + q[2]);
                case "READ":
                    if (q.Length < 3) break;
                    List<string> lines = Records(q[1]);
                    int index = int.Parse(q[2]);
                    return Reply("OK\tREAD\t" + q[1] + "\t" + q[2] + "\t" + lines.Count + (index < lines.Count ? "\t" + lines[index] : ""));
                case "TIME":
                    if (q.Length < 2) break;
                    File.WriteAllText(Path.Combine(Folder, "Time.txt"), q[1]);
                    return Reply("OK\tTIME\t" + q[1]);
                case "PING":
                    return Reply("OK\tPING");
                default:
                    return SetUp(data);
            }
            return Reply("ERR\tbad request");
        }

        static byte[] Reply(string text)
        {
            return Encoding.UTF8.GetBytes(text);
        }

        string TypeFile(string type)
        {
            return Path.Combine(Folder, Path.GetFileName(type) + ".txt");
        }

        List<string> Records(string type)
        {
            List<string> lines = new List<string>();
            string file = TypeFile(type);
            if (File.Exists(file))
                foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
                    if (line.Trim() != "") lines.Add(line);
            return lines;
        }

        /// <summary>Keeps record index; a record sent again (a retry) replaces the one kept.</summary>
        void StoreRecord(string type, int index, string record)
        {
            List<string> lines = Records(type);
            if (index == lines.Count)
            {
                File.AppendAllText(TypeFile(type), record + "\n", Encoding.UTF8);
                return;
            }
            while (lines.Count <= index) lines.Add("");
            lines[index] = record;
            File.WriteAllText(TypeFile(type), string.Join("\n", lines.ToArray()) + "\n", Encoding.UTF8);
        }

        byte[] SetUp(byte[] data)
        {
            if (data.Length == 275 && data[0] == 0x03)
                Array.Copy(data, 17, settings, 0, SettingsLength);
            else if (data.Length == 12)
                Array.Copy(data, 0, settings, 68, 10);
            else if (data.Length == 26 && data[0] == 0xFF)
                Array.Copy(data, 12, settings, 68, 10);
            File.WriteAllBytes(Path.Combine(Folder, "Settings.bin"), settings);
            byte[] frame = new byte[133];
            frame[0] = 0x03;
            frame[5] = 0x4F;
            frame[6] = 0x4B;
            Array.Copy(settings, 0, frame, 17, SettingsLength);
            ushort crc = Crc16(settings, SettingsLength);
            frame[131] = (byte)(crc & 0xFF);
            frame[132] = (byte)(crc >> 8);
            return frame;
        }

        /// <summary>
        /// Settings in the order Machineedit reads them: Mcvalid (8, big-endian), name (60), IP (4),
        /// baud rate (4, big-endian), scale number (2, big-endian), 11 one-byte options, MAC (6),
        /// subnet mask (4), gateway (4), 11 one-byte options.
        /// </summary>
        static byte[] DefaultSettings()
        {
            byte[] s = new byte[SettingsLength];
            s[7] = 1;
            byte[] name = Encoding.ASCII.GetBytes("ScaleStandIn");
            Array.Copy(name, 0, s, 8, name.Length);
            new byte[] { 127, 0, 0, 1 }.CopyTo(s, 68);
            new byte[] { 0, 0, 0x25, 0x80 }.CopyTo(s, 72);
            s[77] = 1;
            new byte[] { 255, 255, 255, 0 }.CopyTo(s, 95);
            return s;
        }

        static ushort Crc16(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int b = 0; b < 8; b++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }
    }
}
