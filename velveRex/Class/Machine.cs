/*
 * Keeps the list of devices the program talks to, with each MachineItem holding one device's link
 * settings: mode, address, port name, port, baud rate and scale number. MachineItems fills the
 * list either from the mc1 table through DbClass or from a text file written by SaveToFile. In
 * that file each item is one tab-separated line produced by GetString and read back by SetString.
 * Items are looked up and deleted by their GetHashCode value, so callers keep the code of an item
 * they already hold.
 */
using DAL;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace velveRex.Class {
    public class MachineItem {
        private string m_mc;
        private deviceoption m_option;
        private string m_name;
        private string m_type;
        private string m_portName;
        private string m_adr;
        private int m_port;
        private int m_baudrate;
        private string m_ScaleNum;
        /// <summary>
        /// Not part of GetString or SetString, so a file round trip loses it; only the ID setter
        /// and Assing fill it.
        /// </summary>
        private string m_ID;
        private string m_PLUFile1;
        private string m_PLUFile2;
        private int m_FilterIdx;

        /// <summary>
        /// Writes 12 fields in this order: mc, mode as its enum number, name, type, portName,
        /// address, baud rate, port, ScaleNum, PLUFile1, PLUFile2 and FilterIdx, with baud before
        /// port. A new item yields "\t1\t\t\t\t\t115200\t5002\t0000\t\t\t0". A field holding a tab
        /// would shift every later field on reading, and a null string field throws at its ToString
        /// call.
        /// </summary>
        public string GetString() {
            string text;

            text = m_mc.ToString() + '\t' + ((int)m_option).ToString() + '\t' + m_name.ToString() + '\t' + m_type.ToString() + "\t" + m_portName.ToString() + '\t' + m_adr + '\t' + 
                    m_baudrate.ToString() + '\t' + m_port.ToString() + '\t';
            text = text + m_ScaleNum.ToString() + '\t' + m_PLUFile1.ToString() + '\t' + m_PLUFile2.ToString() + '\t' + m_FilterIdx.ToString();
            return text;
        }

        /// <summary>
        /// Needs at least 12 tab-separated parts, or indexing throws IndexOutOfRangeException.
        /// Parts 1, 6, 7 and 11 must be integers for Convert.ToInt32, and any parts beyond the
        /// twelfth are ignored.
        /// </summary>
        public void SetString(string text) {
            string[] ss = text.Split('\t');

            m_mc = ss[0].ToString();
            m_option = (deviceoption)Convert.ToInt32(ss[1].ToString());
            m_name = ss[2].ToString();
            m_type = ss[3].ToString();
            m_portName = ss[4].ToString();
            m_adr = ss[5].ToString();
            m_baudrate = Convert.ToInt32(ss[6].ToString());
            m_port = Convert.ToInt32(ss[7].ToString());
            m_ScaleNum = ss[8].ToString();
            m_PLUFile1 = ss[9].ToString();
            m_PLUFile2 = ss[10].ToString();
            m_FilterIdx = Convert.ToInt32(ss[11].ToString());
        }

        public int FilterIdx {
            get {
                return m_FilterIdx;
            }
            set {
                m_FilterIdx = value;
            }
        }
        public string PLUFile2 {
            get {
                return m_PLUFile2;
            }
            set {
                m_PLUFile2 = value;
            }
        }
        public string PLUFile1 {
            get {
                return m_PLUFile1;
            }
            set {
                m_PLUFile1 = value;
            }
        }

        public string ScaleNum {
            get {
                return m_ScaleNum;
            }
            set {
                m_ScaleNum = value;
            }
        }

        public string ID {
            get {
                return m_ID;
            }
            set {
                m_ID = value;
            }
        }

        /// <summary>
        /// Copies ten settings, including ID, but not PLUFile1, PLUFile2 or FilterIdx, which keep
        /// their constructor defaults in the copy that AddDevice(MachineItem) makes.
        /// </summary>
        public void Assing(MachineItem SourceDevice) {
            m_port = SourceDevice.m_port;
            m_portName = SourceDevice.PortName;
            m_mc = SourceDevice.Mc;
            m_name = SourceDevice.Name;
            m_adr = SourceDevice.Address;
            m_option = SourceDevice.Mode;
            m_baudrate = SourceDevice.BaudRate;
            m_ScaleNum = SourceDevice.ScaleNum;
            m_ID = SourceDevice.ID;
            m_type = SourceDevice.Type;
        }

        /// <summary>
        /// Leaves ScaleNum, ID, PLUFile1, PLUFile2 and FilterIdx untouched, which is why loadDevice
        /// sets ScaleNum separately afterwards.
        /// </summary>
        public void Set(int c_port,int c_baudrate, string c_mc, string c_name, string c_adr, deviceoption c_deviceoption, 
                        string c_portname, string c_type) {
            m_port = c_port;
            m_portName = c_portname;
            m_mc = c_mc;
            m_name = c_name;
            m_adr = c_adr;
            m_option = c_deviceoption;
            m_baudrate = c_baudrate;            
            m_type = c_type;
        }

        /// <summary>
        /// Port, BaudRate, Mode, Type and PortName have no setters; only Set, Assing and SetString
        /// change them.
        /// </summary>
        public int Port {
            get {
                return m_port;
            }
        }

        public int BaudRate {
            get {
                return m_baudrate;
            }
        }

        public string Address {
            get {
                return m_adr;
            }
            set {
                m_adr = value;
            }
        }

        public string Mc {
            get {
                return m_mc;
            }
            set {
                m_mc = value;
            }
        }

        public deviceoption Mode {
            get {
                return m_option;
            }
        }

        public string Name {
            get {
                return m_name;
            }
            set {
                m_name = value;
            }
        }

        public string Type {
            get { 
                return m_type;
            }
        }

        public string PortName {
            get {
                return m_portName;
            }

        }

        /// <summary>
        /// Defaults are UDP mode, baud rate 115200, port 5002 and scale number "0000", with every
        /// other string empty, so GetString never meets a null field on a fresh item.
        /// </summary>
        public MachineItem() {
            m_mc = "";
            m_option = deviceoption.doUDP;
            m_name = "";
            m_type = "";
            m_portName = "";
            m_adr = "";

            m_baudrate = 115200;
            m_port = 5002;
            m_ScaleNum = "0000";
            m_ID = "";
            m_PLUFile1 = "";
            m_PLUFile2 = "";
            m_FilterIdx = 0;
        }
    }

    public class MachineItems : List<MachineItem> {
        private DbClass m_sqlite;

        /// <summary>
        /// m_sqlite is created once per list and is used only by loadDevice.
        /// </summary>
        public MachineItems() {
            m_sqlite = new DbClass();
        }

        public MachineItem AddDevice() {
            MachineItem mItem;

            mItem = new MachineItem();
            Add(mItem);

            return mItem;
        }

        public void AddDevice(MachineItem e) {
            MachineItem mItem;
 
            mItem = new MachineItem();
            mItem.Assing(e);

            Add(mItem);
        }

        /// <summary>
        /// MachineItem does not override GetHashCode, so codes come from the default object hash.
        /// The first item with an equal code is returned, or null if none matches.
        /// </summary>
        public MachineItem IndexOf(int hrCode) {
            for(int i = 0; i < Count; i++) {
                if(this[i].GetHashCode() == hrCode) return this[i];
            }

            return null;
        }

        /// <summary>
        /// Removes only the first item with a matching code and does nothing when none matches.
        /// Remove compares by reference here, so it drops exactly that object.
        /// </summary>
        public void DeleteDevice(int hrCode) {
            MachineItem mItem = null;

            for(int i = 0; i < Count; i++) {
                mItem = this[i];
                if(mItem.GetHashCode() == hrCode) {
                    Remove(mItem);
                    break;
                }
            }
        }

        public void loadDevice() {
            DataTable dt = new DataTable();

            // Reads before clearing, so a failed read leaves the current list intact. The table's
            // name alone is no statement: its rows are selected.
            dt = m_sqlite.ReadRowsDataTable("select * from mc1");

            Clear();

            for(int i = 0; i < dt.Rows.Count; i++) {
                DataRow dr = dt.Rows[i];
                // The name column feeds both Mc and Name through Set.
                string ip = dr["name"].ToString();
                string adr = dr["adr"].ToString();
                string _type = dr["type"].ToString();
                // Every row gets port 5002, because the port is not read from the table.
                int port = 5002;
                // A non-numeric baud value throws here, after Clear, leaving only the rows added
                // so far.
                int baudrate = Convert.ToInt32(dr["baud"].ToString(), 10);
                string portname = dr["portname"].ToString();
                deviceoption _mode = deviceoption.doUDP;

                // "COM" in any letter case selects doCOM; any other text, including "TCP", gives
                // doUDP.
                if(dr["mode"].ToString().ToUpper() == "COM") _mode = deviceoption.doCOM;
                
                MachineItem mItem = new MachineItem();

                mItem.Set(port, baudrate, ip, ip, adr, _mode, portname, _type);
                mItem.ScaleNum = dr["ScaleNum"].ToString();

                Add(mItem);
            }
        }

        /// <summary>
        /// FileMode.Create overwrites an existing file, and Encoding.Default writes in the system's
        /// default encoding, which LoadToFile must match when reading.
        /// </summary>
        public void SaveToFile(String filename) {
            using(FileStream stream = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None)) {
                using(StreamWriter sw = new StreamWriter(stream, Encoding.Default)) {
                    for(int i = 0; i < Count; i++) sw.WriteLine(this[i].GetString());
                }
            }
        }

        /// <summary>
        /// Clears first, then adds a default item before parsing each line. A line SetString
        /// rejects, an empty one included, throws and leaves that default item at the end of the
        /// list.
        /// </summary>
        public void LoadToFile(String filename) {
            MachineItem item;
            string text = "";

            Clear();

            using(FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.None)) {
                using(StreamReader sw = new StreamReader(stream, Encoding.Default)) {                    
                    while((text = sw.ReadLine()) != null) {
                        item = AddDevice();
                        item.SetString(text);                                               
                    }
                }
            }
        }
    }
    /// <summary>
    /// Values are 0 to 3 in declaration order, and GetString stores these numbers, so reordering
    /// the members changes what saved files mean.
    /// </summary>
    public enum deviceoption {
        doCOM,
        doUDP,
        doTCP,
        doNULL
    }
}
