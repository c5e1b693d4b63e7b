// Stand-in for the scale driver library zalvetroDevice (not available): the base of every record
// channel. It queues records (Add, then set the fields), sends them to the scale at Host:Port over
// UDP (Mode 0) or over the serial port CommName at BaudRate (Mode 1), reads them back (Read, then
// Count/Next), and raises OnProgress, OnError and OnComplete for DeviceInterface.
//
// Wire format: one message per UDP datagram, or per "\n"-ended line on the serial port; UTF-8 text
// with tab-separated fields. A record is its fields as Name=value (\\, \t, \n and \r escaped,
// numbers invariant, dates yyyy-MM-dd HH:mm:ss). <Type> is the channel's class name (TDepartment...).
//   BEGIN <Type> <count>            -> OK BEGIN <Type> <count>          the scale empties its <Type> store
//   REC <Type> <index> <record>     -> OK REC <Type> <index>            the scale keeps record <index>
//   READ <Type> <index>             -> OK READ <Type> <index> <count> [<record>]  no record: index >= count
//   TIME <yyyy-MM-dd HH:mm:ss>      -> OK TIME <same>
//   PING                            -> OK PING
//   a refused request               -> ERR <message>
// A request unanswered within 500 ms is sent again; after 3 tries the job fails (error 1).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;

namespace zalvetroDevice
{
    public delegate void TProgressEvent(int Position, int Max, string MacId);
    public delegate void TErrorEvent(string MacId, int ErrId, string ErrMessage);
    public delegate void TCompleteEvent(string MacId, bool Ok);

    public class TInterfaceBase
    {
        const int TimeOut = 500, Tries = 3, FilePart = 1024;

        public string Host = "", CommName = "", MacId = "";
        public int Port = 5002, Mode, BaudRate = 9600;
        public bool Multithreading;

        public event TProgressEvent OnProgress;
        public event TErrorEvent OnError;
        public event TCompleteEvent OnComplete;

        readonly List<string> records = new List<string>();
        readonly List<string> devices = new List<string>();
        int current = -1;
        volatile bool busy, aborted;
        Link link;

        #region record cursor
        public int Count { get { return records.Count; } }

        /// <summary>Starts a new record; its fields start empty.</summary>
        public void Add()
        {
            Store();
            records.Add("");
            current = records.Count - 1;
            Load("");
        }

        /// <summary>Makes record index the current one.</summary>
        public void Next(int index)
        {
            Store();
            current = index;
            Load(records[index]);
        }

        List<MemberInfo> Members()
        {
            List<MemberInfo> list = new List<MemberInfo>();
            foreach (FieldInfo f in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                if (f.DeclaringType != typeof(TInterfaceBase)) list.Add(f);
            foreach (PropertyInfo p in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                if (p.DeclaringType != typeof(TInterfaceBase) && p.CanWrite) list.Add(p);
            return list;
        }

        void Store()
        {
            if (current >= 0 && current < records.Count) records[current] = Fields();
        }

        /// <summary>The current fields as one record.</summary>
        string Fields()
        {
            List<string> parts = new List<string>();
            foreach (MemberInfo m in Members())
            {
                object v = m is FieldInfo ? ((FieldInfo)m).GetValue(this) : ((PropertyInfo)m).GetValue(this, null);
                string s = v == null ? "" : v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)
                    : Convert.ToString(v, CultureInfo.InvariantCulture);
                parts.Add(m.Name + "=" + Escape(s));
            }
            return string.Join("\t", parts.ToArray());
        }

        void Load(string record)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string part in record.Split('\t'))
            {
                int i = part.IndexOf('=');
                if (i > 0) values[part.Substring(0, i)] = Unescape(part.Substring(i + 1));
            }
            foreach (MemberInfo m in Members())
            {
                Type t = m is FieldInfo ? ((FieldInfo)m).FieldType : ((PropertyInfo)m).PropertyType;
                string s;
                object v = t == typeof(string) ? null : Activator.CreateInstance(t);
                if (values.TryGetValue(m.Name, out s) && (s != "" || t == typeof(string)))
                    v = Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
                if (m is FieldInfo) ((FieldInfo)m).SetValue(this, v); else ((PropertyInfo)m).SetValue(this, v, null);
            }
        }

        static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        static string Unescape(string s)
        {
            StringBuilder b = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    c = s[++i];
                    c = c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c;
                }
                b.Append(c);
            }
            return b.ToString();
        }
        #endregion

        #region device
        /// <summary>Registers the id of a job that uses this channel.</summary>
        public void AddDevice(string id)
        {
            if (!devices.Contains(id)) devices.Add(id);
        }

        /// <summary>True while a job of this id is running on this channel.</summary>
        public bool CheckStatus(string id)
        {
            return busy && devices.Contains(id);
        }

        /// <summary>Stops the running job; it ends failed (error 3).</summary>
        public void Abort()
        {
            aborted = true;
            Link l = link;
            if (l != null) l.Close();
        }

        /// <summary>Sends the queued records (a file channel sends its file).</summary>
        public void Write()
        {
            Run(delegate
            {
                Store();
                List<string> lines = Outgoing();
                string type = GetType().Name;
                Exchange("BEGIN\t" + type + "\t" + lines.Count);
                for (int i = 0; i < lines.Count; i++)
                {
                    Exchange("REC\t" + type + "\t" + i + "\t" + lines[i]);
                    if (OnProgress != null) OnProgress(i + 1, lines.Count, MacId);
                }
            });
        }

        /// <summary>Sends program, font or label files; the same transfer as Write.</summary>
        public void UpDate()
        {
            Write();
        }

        /// <summary>Reads the scale's records of this type, at most count of them (0: all).</summary>
        public void Read(int count)
        {
            Run(delegate
            {
                records.Clear();
                current = -1;
                string type = GetType().Name;
                for (int i = 0; count <= 0 || i < count; i++)
                {
                    string[] a = Exchange("READ\t" + type + "\t" + i);
                    int total = int.Parse(a[4]);
                    if (i >= total) break;
                    records.Add(string.Join("\t", a, 5, a.Length - 5));
                    if (OnProgress != null) OnProgress(i + 1, total, MacId);
                }
            });
        }

        /// <summary>Asks the scale whether it answers; raises OnComplete with the answer.</summary>
        public bool Connected
        {
            get { return Guard(delegate { Exchange("PING"); }); }
        }

        /// <summary>Sets the scale's clock to this computer's time.</summary>
        public bool SyncDateTime()
        {
            return Guard(delegate { Exchange("TIME\t" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)); });
        }

        /// <summary>The queued records, or for a channel with a FileName field the file in parts.</summary>
        List<string> Outgoing()
        {
            List<string> lines = new List<string>(records);
            FieldInfo f = GetType().GetField("FileName");
            string file = f == null ? null : (string)f.GetValue(this);
            if (!string.IsNullOrEmpty(file))
            {
                string head = Fields();
                byte[] data = File.ReadAllBytes(file);
                for (int i = 0, part = 0; i < data.Length || part == 0; i += FilePart, part++)
                    lines.Add(head + "\tPart=" + part + "\tData=" + Convert.ToBase64String(data, i, Math.Min(FilePart, data.Length - i)));
            }
            return lines;
        }

        void Run(ThreadStart work)
        {
            if (!Multithreading) { Guard(work); return; }
            Thread t = new Thread(delegate () { Guard(work); });
            t.IsBackground = true;
            t.Start();
        }

        bool Guard(ThreadStart work)
        {
            busy = true;
            aborted = false;
            bool ok = false;
            int errId = 0;
            string err = "";
            try
            {
                link = Mode == 1 ? (Link)new SerialLink(CommName, BaudRate) : new UdpLink(Host, Port);
                if (aborted) throw new OperationCanceledException();
                work();
                ok = true;
            }
            catch (Exception e)
            {
                errId = aborted ? 3 : e is TimeoutException ? 1 : 2;
                err = aborted ? "Aborted" : e.Message;
            }
            finally
            {
                if (link != null) link.Close();
                link = null;
                busy = false;
            }
            if (!ok && OnError != null) OnError(MacId, errId, err);
            if (OnComplete != null) OnComplete(MacId, ok);
            return ok;
        }

        /// <summary>Sends a request and returns the matching answer split into its fields.</summary>
        string[] Exchange(string request)
        {
            string[] q = request.Split('\t');
            string key = "OK\t" + string.Join("\t", q, 0, Math.Min(q.Length, 3));
            for (int t = 0; t < Tries; t++)
            {
                link.Send(request);
                DateTime end = DateTime.Now.AddMilliseconds(TimeOut);
                while (DateTime.Now < end)
                {
                    string a = link.Receive();
                    if (a == null) break;
                    a = a.TrimEnd('\r', '\n');
                    if (a.StartsWith("ERR\t")) throw new InvalidOperationException(a.Substring(4));
                    if (a == key || a.StartsWith(key + "\t")) return a.Split('\t');
                }
            }
            throw new TimeoutException("No answer from " + (Mode == 1 ? CommName : Host + ":" + Port));
        }
        #endregion

        abstract class Link
        {
            public abstract void Send(string line);
            /// <summary>The next message, or null when none came within the timeout.</summary>
            public abstract string Receive();
            public abstract void Close();
        }

        class UdpLink : Link
        {
            readonly UdpClient udp = new UdpClient();

            public UdpLink(string host, int port)
            {
                udp.Client.ReceiveTimeout = TimeOut;
                udp.Connect(host, port);
            }

            public override void Send(string line)
            {
                byte[] b = Encoding.UTF8.GetBytes(line);
                udp.Send(b, b.Length);
            }

            public override string Receive()
            {
                try
                {
                    IPEndPoint from = null;
                    return Encoding.UTF8.GetString(udp.Receive(ref from));
                }
                catch (SocketException e)
                {
                    if (e.SocketErrorCode == SocketError.TimedOut || e.SocketErrorCode == SocketError.WouldBlock) return null;
                    throw;
                }
            }

            public override void Close() { udp.Close(); }
        }

        class SerialLink : Link
        {
            readonly SerialPort port;

            public SerialLink(string name, int baudRate)
            {
                port = new SerialPort(name, baudRate, Parity.None, 8, StopBits.One);
                port.ReadTimeout = TimeOut;
                port.NewLine = "\n";
                port.Encoding = Encoding.UTF8;
                port.Open();
            }

            public override void Send(string line) { port.WriteLine(line); }

            public override string Receive()
            {
                try { return port.ReadLine(); }
                catch (TimeoutException) { return null; }
            }

            public override void Close() { port.Close(); }
        }
    }
}
