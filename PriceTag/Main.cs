/*
 * Runs the price-tag window: 33 tab pages each hold a 5 × 8 grid of keys, and every key carries an
 * upper and a lower label with name, code, prices, font and colors. Keys are filled from the
 * UpDownCaption table on load, edited through the shared context menu and toolbar, and written
 * back by SaveMap_Click, which deletes the table and inserts one row per key. The three send
 * methods build packets from the saved rows and push them to each device in the Tags table, either
 * over UDP with an acknowledgement and up to six tries per label side, or over the one static
 * serial port with no replies. Two thread-pool loops run beside the window: ReceiveLoop stores
 * incoming datagrams in a locked list that Checkin searches and consumes, and AutoFilePrint
 * periodically imports the first CSV file from a folder and then sends the whole table. The
 * constructor must set the connection string and build the grids before Main_Load reads them, and
 * Main_FormClosing stops both loops.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Net.Sockets;
using System.Collections;
using velveRex.Class;
using PLUManager.FormBase;
using velveRex.Controls;
using System.IO.Ports;
using System.Threading;
using Progress = PLUManager.Progress;

namespace PriceTag
{
    public partial class Main : basegform
    {
        /// <summary>
        /// Item picker built again on every context-menu click, sized with the number of keys
        /// selected on the current page; the two Select Item branches copy its SelectedDatas into
        /// the selected keys in order.
        /// </summary>
        private PLUManager.PLUSelect selectpload = null;
        private bool Flag = false;
        private string[] linestr = null;
        /// <summary>
        /// One serial port shared by every instance and every send. Each serial tag closes it and
        /// reopens it under its own ComName, so after a send only the last serial tag's port is
        /// left open, until Free closes it when the window closes.
        /// </summary>
        private static SerialPort com = new SerialPort();
        private int cancelPrint = 0;

        #region 变量定义
        //数据库操作类
        velveRex.Class.DbClass opcDb = new velveRex.Class.DbClass();
        /// <summary>
        /// Reader for config.ini in the program folder; the constructor asks it for the
        /// Section/path value to decide which database file to open.
        /// </summary>
        velveRex.Class.inifiles ini = null;
        /// <summary>
        /// One options dialog kept for the life of the window, so Options_Click refills the same
        /// instance from FileSet each time before showing it.
        /// </summary>
        Optionfrm option = new Optionfrm();
        //字体对话框
        FontDialog Fd = null;
        //进度条
        Progress prgs = new Progress();
        //当前位置
        public static OnEventPosition OnPosition = null;
        /// <summary>
        /// Total for the progress window: the selected keys on the current page for
        /// SendCurrentPage, the selected keys summed over all pages for SendAllPages, and the fixed
        /// 1320 for SendDatabase_Click.
        /// </summary>
        private static int ItemMaxCount = 0;
        /// <summary>
        /// Items handled so far in the running send; it is raised before the key or row is looked
        /// up, so it counts keys that have no saved row too.
        /// </summary>
        private static int IntemCurrCount = 0;
        /// <summary>
        /// Filled through the ref argument of OnPosition after each item; when it reads true, the
        /// running send leaves its current key or row loop.
        /// </summary>
        private static bool IsCancel = false;
        /// <summary>
        /// Snapshot of the Labels table taken at the start of every save; searchSN looks each key's
        /// codes up in it by the sno column to refresh prices and unit weights.
        /// </summary>
        DataTable listSn = new DataTable();
        DataTable listOff = new DataTable();
        /// <summary>
        /// Devices read from the Tags table by GetTags. It is emptied on every read and replaced by
        /// null when a row fails to convert, so callers test for null before counting.
        /// </summary>
        private List<Tag> Taglist = new List<Tag>();
        /// <summary>
        /// UDP socket bound to a local port from GetPrinterPort; it both sends label packets and
        /// feeds ReceiveLoop. While it is null the send methods skip every UDP tag, and ReceiveLoop
        /// ends.
        /// </summary>
        private UdpClient _UDPClient = null;
        /// <summary>
        /// Last packet handed to SendUdp; each retry builds it again from the saved row before
        /// sending.
        /// </summary>
        private byte[] sendBytes = null;
        /// <summary>
        /// Remote port every datagram goes to. The local port the client listens on comes from
        /// GetPrinterPort instead, so the two can differ.
        /// </summary>
        private int _UDPPort = 5003;
        /// <summary>
        /// True when the current language id is 0; when it is false the constructor overwrites the
        /// context-menu texts with English strings.
        /// </summary>
        private Boolean _LanguageChanged = velveRex.Class.PublicDefine.CurrentlyLanguageId == 0;

        /// <summary>
        /// Datagrams received by ReceiveLoop that Checkin has not yet matched. It is static, so
        /// every instance shares it, and StoreReceived and Checkin only touch it inside lock
        /// (LOCK).
        /// </summary>
        private static IList<byte[]> listbyte = new List<byte[]>();
        private static readonly object LOCK = new object();
        /// <summary>
        /// Acknowledgement frame expected for the packet just sent; BuildAck makes it and the wait
        /// loops poll Checkin with it every 20 ms.
        /// </summary>
        private byte[] rb_ReceivOK = null;
        /// <summary>
        /// IPs of UDP devices that never acknowledged during the current send. Each send clears it
        /// first, adds an IP at most once through the IndexOf check, and shows the list in one
        /// message at the end.
        /// </summary>
        private static IList<string> failedIps = new List<string>();
        private string failedIpText = string.Empty;
        /// <summary>
        /// Field definitions for imports; openfile clears and reloads it on every import and picks
        /// a set by the numeric FileType value.
        /// </summary>
        private FieldManager _FieldManager = new FieldManager();
        #endregion
        public Main()
        {
            selectpload = null;
            Flag = false;
            cancelPrint = 0;
            #region 窗口初始化
            // Must run first: it creates tabControl1 with its 33 pages and the URightMenu items
            // that the loop and the language block below use.
            InitializeComponent();
            //连接数据库，请按照您的实际数据库路径更改！ 
            //先读取配置文件
            ini = new velveRex.Class.inifiles(Application.StartupPath + @"\config.ini");
            string dbpath = Application.StartupPath + @"\label.db";
            // A path from config.ini replaces label.db only when that file exists; a missing key
            // or a path to no file keeps label.db in the program folder.
            string dbtmppath = ini.IniReadValue("Section", "path", "");
            if (File.Exists(dbtmppath)) dbpath = dbtmppath;
            // The connection string is static on DbClass and is set here before opcDb runs its
            // first statement below.
            velveRex.Class.DbClass.connectionString = @"Data Source=" + dbpath+";";
            // A missing database is made from label.sql beside the program.
            if (!File.Exists(dbpath)) opcDb.PostRow(File.ReadAllText(Path.Combine(Application.StartupPath, "label.sql")));
            //字体对话框
            Fd = new FontDialog();
            Fd.ShowColor = true;            
            // Each page gets a 5 × 8 grid of 40 keys whose numbering starts at Beginindex. The
            // step of 40 matches the grid: page 0 starts at 1, page 1 at 41 and page 32 at 1281,
            // so the 33 pages cover keys 1 to 1320, the count SendDatabase_Click uses as its
            // progress total.
            int i = 0;
            for (i = 0; i < tabControl1.TabPages.Count; i++)
            {
                velveRex.Controls.MPanelLayout pal = new velveRex.Controls.MPanelLayout();
                pal.Dock = DockStyle.Fill;
                pal.RowsCount = 5;
                pal.ColumnsCount = 8;
                pal.ButtonHeight = 115;
                pal.ButtonWidth = 121;
                pal.Beginindex = 40 * i + 1;
                // One context menu serves every page; its handler always works on
                // tabControl1.SelectedTab, so the menu acts on whichever page is in front.
                pal.ContextMenuStrip = this.URightMenu;
                tabControl1.TabPages[i].Controls.Add(pal);
            }
            // URightMenu.Items indexes follow the AddRange order in InitializeComponent: 0
            // upper-label submenu, 1 lower-label submenu, 2 import, 3 clear labels, 4 clear
            // selection, 5 send. The submenu entries are renamed through their own fields because
            // they are not in Items.
            if (_LanguageChanged == false)
            {
                URightMenu.Items[0].Text = "Clear Cancel";
                URightMenu.Items[1].Text = "Clear the Label";

                miSelectUpPlu.Text = "Clear All Label";
                miUpFont.Text = "Clear Upper Label";
                miClearUp.Text = "Clear Down Label";

                miSelectDownPlu.Text = "Clear All Label";
                miDownFont.Text = "Clear Upper Label";
                miClearDown.Text = "Clear Down Label";

                URightMenu.Items[2].Text = "Set Property";
                URightMenu.Items[5].Text = "Clear All";
                URightMenu.Items[3].Text = "Clear Label";
                miClearSelection.Text = "Delete Price Label";
            }
            #endregion
        }
        /// <summary>
        /// Refreshes Taglist from the Tags table and returns it. The send methods call it first and
        /// read the field afterwards rather than the return value.
        /// </summary>
        private List<Tag> GetTags()
        {
            Taglist.Clear();
            string strSql = "select *from Tags";
            DataTable dtd = opcDb.ReadRowsDataTable(strSql);
            // An empty table skips the loop and leaves Taglist empty, which the callers report as
            // no devices found.
            if (dtd.Rows.Count > 0)
            {
                try
                {
                    for (int i = 0; i < dtd.Rows.Count; i++)
                    {
                        Tag tag = new Tag();
                        tag.ID = Convert.ToInt32(dtd.Rows[i]["id"]);
                        tag.Name = dtd.Rows[i]["name"].ToString();
                        tag.IP = dtd.Rows[i]["ip"].ToString();
                        tag.ComName = dtd.Rows[i]["ComName"].ToString();
                        tag.Baudrate = Convert.ToInt32(dtd.Rows[i]["BaudRate"]);
                        tag.ComType = Convert.ToInt32(dtd.Rows[i]["ComType"]);
                        tag.Unit = Convert.ToInt32(dtd.Rows[i]["disunit"]);
                        Taglist.Add(tag);
                    }
                }
                catch
                {
                    // Any row that fails to convert, such as a null or non-numeric BaudRate,
                    // ComType or disunit, drops the whole list to null rather than keeping the
                    // rows read so far.
                    Taglist = null;
                }
            }
            return Taglist;
        }
        /// <summary>
        /// Local port for the UDP client: whatever LocalPC.GetFirstAvailablePort returns, or 8802
        /// when that call throws.
        /// </summary>
        private int GetPrinterPort()
        {
            int port = 8802;
            try
            {
                port = LocalPC.GetFirstAvailablePort();
            }
            catch
            {
            }
            return port;
        }
        /// <summary>
        /// Fills every key from UpDownCaption, then opens UDP and the receive loop through Init,
        /// applies translations, copies the auto-import settings and starts AutoFilePrint. The
        /// layouts it fills were added to the pages by the constructor.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            cancelPrint = 0;
            // Steps SelectedIndex through every page and back to page 0, so each page has been
            // shown once before captions are written into its keys.
            for (int ii = 0; ii < tabControl1.TabPages.Count; ii++)
            {
                tabControl1.SelectedIndex = ii;
            }
            tabControl1.SelectedIndex = 0;
            string strSql = "select *from UpDownCaption";
            System.Data.DataTable dttmp = opcDb.ReadRowsDataTable(strSql);
            if (dttmp.Rows.Count > 0)
            {
                try
                {
                    for (int k = 0; k < this.tabControl1.TabPages.Count; k++)
                    {
                        int k1 = 0;
                        // Each page holds one control, the MPanelLayout the constructor added, so
                        // Controls[0] is always the layout cast here.
                        foreach (velveRex.Controls.MButtonLayout key in ((velveRex.Controls.MPanelLayout)this.tabControl1.TabPages[k].Controls[0]).Buttons)
                        {
                            // Rows are matched by position, not by the Num column: a key whose
                            // Caption is "81" reads row 80. The table therefore needs at least one
                            // row per key, in key order; a shorter table throws at the first
                            // missing row.
                            k1 = Convert.ToInt32(key.Caption) - 1;
                            key.UpCaption = Convert.ToString(dttmp.Rows[k1]["UpName"]);
                            key.UpCode = Convert.ToString(dttmp.Rows[k1]["UpCode"]);
                            
                            key.UpPrice = Convert.ToDouble(dttmp.Rows[k1]["Uppric"]);
                            key.UpMemPrice = Convert.ToDouble(dttmp.Rows[k1]["upMemPric"]);

                            string Upfname = Convert.ToString(dttmp.Rows[k1]["Upfname"]);
                            // The size is read back as a whole number and the style as the int
                            // value of the FontStyle flags that searchSN wrote.
                            int Upfsize = Convert.ToInt32(dttmp.Rows[k1]["upFsize"]);
                            int Upfstyle = Convert.ToInt32(dttmp.Rows[k1]["upFstyle"]);
                            Font fntUp = new Font(Upfname, (float)Upfsize, (FontStyle)Upfstyle);
                            key.UpFont = fntUp;
                            int Upfcolor = Convert.ToInt32(dttmp.Rows[k1]["Upfcolor"]);
                            int UpBcolor = Convert.ToInt32(dttmp.Rows[k1]["UpBcolor"]);
                            // Colors come back from the ARGB ints searchSN stored with ToArgb: -1
                            // restores White and -16777216 restores Black.
                            key.UpFontColor = Color.FromArgb(Upfcolor);
                            key.UpBackColor = Color.FromArgb(UpBcolor);

                            key.DownCaption = Convert.ToString(dttmp.Rows[k1]["DownName"]);
                            key.DownCode = Convert.ToString(dttmp.Rows[k1]["DownCode"]);
                            key.DownMemPrice = Convert.ToDouble(dttmp.Rows[k1]["DownmemPric"]);
                            key.DownPrice = Convert.ToDouble(dttmp.Rows[k1]["Downpric"]);
                            string Downfname = Convert.ToString(dttmp.Rows[k1]["Downfname"]);
                            int Downfsize = Convert.ToInt32(dttmp.Rows[k1]["DownFsize"]);
                            int Downfstyle = Convert.ToInt32(dttmp.Rows[k1]["DownFstyle"]);
                            Font fntDown = new Font(Downfname, (float)Downfsize, (FontStyle)Downfstyle);
                            key.DownFont = fntDown;
                            int Downfcolor = Convert.ToInt32(dttmp.Rows[k1]["Downfcolor"]);
                            int DownBcolor = Convert.ToInt32(dttmp.Rows[k1]["DownBcolor"]);
                            key.DownFontColor = Color.FromArgb(Downfcolor);
                            key.DownBackColor = Color.FromArgb(DownBcolor);
                            int IsLine = Convert.ToInt32(dttmp.Rows[k1]["IsLine"]);
                            key.UpTypeIndex = Convert.ToInt32(dttmp.Rows[k1]["UpTypeIndex"]);
                            key.DownTypeIndex = Convert.ToInt32(dttmp.Rows[k1]["DownTypeIndex"]);
                            // IsLine is stored as 1 for true and any other number for false, so
                            // only an exact 1 turns it on.
                            key.IsLine = false;
                            if (IsLine == 1)
                            {
                                key.IsLine = true;
                            }
                        }
                    }

                }
                catch (Exception exception1)
                {
                    // One failing row stops loading at that key; keys already filled keep their
                    // values and the rest keep their defaults, after the message box shows the
                    // error text.
                    Exception ex = exception1;
                    System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
                }

            }
            
            // Init must run before any send: with _UDPClient still null the send methods skip
            // every UDP tag.
            this.Init();
            PublicDefine.translatelanguage1.Execute("MAIN", this);
            //读取自动导入设置
            strSql = "select *from FileSet";
            dttmp = opcDb.ReadRowsDataTable(strSql);
            // Settings are copied once here; Options_Click only writes the FileSet table, so the
            // running AutoFilePrint loop keeps these values until the window is loaded again.
            if (dttmp.Rows.Count > 0)
            {
                this.retime = dttmp.Rows[0]["retime"].ToString();
                this.autoLoad = dttmp.Rows[0]["AutoLoad"].ToString();
                this.Fildpath = dttmp.Rows[0]["FileType"].ToString();
            }            
            // Starts the auto-import loop on a pool thread; it runs until Main_FormClosing sets
            // isClosing.
            System.Threading.ThreadPool.QueueUserWorkItem(AutoFilePrint, null);
        }
        /// <summary>
        /// FileType text from FileSet. openfile converts it to the field-set index, and an empty
        /// value makes openfile skip the import.
        /// </summary>
        private string Fildpath = "";
        /// <summary>
        /// Minutes between folder checks, kept as text; empty means AutoFilePrint does nothing in
        /// its passes.
        /// </summary>
        private string retime = "";
        /// <summary>
        /// Import switch: only the exact text "1" lets AutoFilePrint import and send a file.
        /// </summary>
        private string autoLoad = "";
        /// <summary>
        /// Set by Main_FormClosing; AutoFilePrint checks it only at the top of each pass, so a pass
        /// already sleeping finishes its wait first.
        /// </summary>
        private bool isClosing = false;
        /// <summary>
        /// Background loop: waits retime minutes, makes sure the print folder exists under the
        /// program folder, and when auto-load is on imports the first CSV file found, sends the
        /// whole table and deletes that file. One file is handled per pass, so several waiting
        /// files take several intervals. Any exception is swallowed and the loop starts its next
        /// pass.
        /// </summary>
        private void AutoFilePrint(object o)
        {
            while (!isClosing)
            {
                try
                {
                    if (!string.IsNullOrEmpty(retime))
                    {
                        // retime is read as Int16 minutes and multiplied by 60000: "5" waits
                        // 300000 ms. Even the largest Int16, 32767, gives 1966020000 ms, which
                        // still fits an int. Text that isn't a number throws here and the pass is
                        // dropped.
                        System.Threading.Thread.Sleep(System.Convert.ToInt16(retime) * 1000 * 60);
                        if (!velveRex.Class.IOHelper.ExistsDir(Application.StartupPath + @"\打印文件"))
                            velveRex.Class.IOHelper.CreateDir(Application.StartupPath + @"\打印文件");
                        System.IO.DirectoryInfo _DirectoryInfo = new DirectoryInfo(Application.StartupPath + @"\打印文件");
                        FileInfo[] fileInfo = _DirectoryInfo.GetFiles("*.csv");
                        if (fileInfo.Length > 0)
                        {
                            // Only the first file in the order GetFiles returns is taken in each
                            // pass.
                            FileInfo info = fileInfo[0];
                            if (autoLoad.Equals("1"))
                            {
                                // The import and the send read and repaint the window's controls,
                                // so they run on the window's thread.
                                this.Invoke(new EventHandler(delegate
                                {
                                    openfile(info.FullName, Fildpath);
                                    SendDatabase_Click(null, null);
                                }));
                                // Invoke waits for the delegate to finish on the window's thread,
                                // so the file is deleted only after the import and the send have
                                // returned.
                                File.Delete(info.FullName);
                            }
                        }
                    }
                }
                catch
                {
                }
            }

        }
        /// <summary>
        /// Imports a text or Excel file into the Labels table using the field set picked by count,
        /// showing a progress window while it runs. An empty count does nothing.
        /// </summary>
        private void openfile(string aFile, string count = "")
        {
            if (!string.IsNullOrEmpty(count))
            {
                _FieldManager.Clear();
                _FieldManager.Load();
                // count is the FileType value from FileSet; Convert.ToInt16 throws for text that
                // is not a number, and that exception is not caught here.
                FieldItems _Fields = _FieldManager[Convert.ToInt16(count)];
                _Fields.TableName = "Labels";
                if (prgs == null)
                {
                    prgs = new Progress();
                }
                prgs.Caption = PublicDefine.translatelanguage1.GetMsg("导入数据", "导入数据");
                prgs.Message = PublicDefine.translatelanguage1.GetMsg("正在导入数据，请稍等……", "Import Data ...! ");
                prgs.execute();
                // Progress from the import is routed through opOnPosition to prgs, which is why
                // prgs must exist before ImportFormText runs.
                _Fields.OnPosition = (OnEventPosition)Delegate.Combine(_Fields.OnPosition, new OnEventPosition(opOnPosition));
                // The extension check ignores case: .csv and .txt files are read as text, and
                // every other extension is handed over as Excel.
                if (System.IO.Path.GetExtension(aFile).ToUpper() == ".CSV" || System.IO.Path.GetExtension(aFile).ToUpper() == ".TXT")
                {
                    _Fields.ImportFormText(aFile, DataTypeOption.dtoText);
                }
                else
                {
                    _Fields.ImportFormText(aFile, DataTypeOption.dtoExcel);
                }
                prgs.Close();
                // prgs is dropped after each use; every method that shows progress creates a new
                // Progress when it finds null.
                prgs = null;
            }
        }
        /// <summary>
        /// Persists every key on every page. It snapshots Labels, deletes all of UpDownCaption
        /// inside a transaction, and has searchSN refresh each key's prices from the snapshot and
        /// insert one row per key. Every edit and every send calls it first, so the sends always
        /// read what the screen shows.
        /// </summary>
        private void SaveMap_Click(object sender, EventArgs e)
        {
            #region 保存
            try
            {
                // Read before the transaction starts so searchSN can look prices up without
                // querying once per key.
                listSn = opcDb.ReadRowsDataTable("select * from Labels");
                opcDb.DataLayer1.BeginTransaction();
                try
                {
                    // The whole table is rewritten each time: all rows are deleted and then up to
                    // 1320 rows, one per key, are inserted in page and key order.
                    opcDb.DeleteRows("Delete from UpDownCaption");
                    for (int k = 0; k < this.tabControl1.TabPages.Count; k++)
                    {
                        foreach (velveRex.Controls.MButtonLayout key in ((velveRex.Controls.MPanelLayout)this.tabControl1.TabPages[k].Controls[0]).Buttons)
                        {
                            this.searchSN(key);
                        }
                    }
                }
                catch (Exception)
                {
                    opcDb.DataLayer1.RollbackTransaction();
                }
                finally
                {
                    opcDb.DataLayer1.CommitTransaction();
                }
            }
            catch
            {
                // Reached when reading Labels or the transaction calls themselves fail; errors
                // inside the delete and insert loop are handled by the inner catch.
                System.Windows.Forms.MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("保存数据失败...", "Failed to save data..."));
            }
            #endregion
        }
        /// <summary>
        /// Brings one key's prices, member prices and unit weights up to date from listSn, then
        /// inserts the key's row into UpDownCaption. SaveMap_Click must fill listSn before calling
        /// it. A code that isn't an integer throws, which ends the save loop in SaveMap_Click's
        /// inner catch.
        /// </summary>
        private void searchSN(velveRex.Controls.MButtonLayout SN)
        {
            DataRow[] drs;
            if (!(string.IsNullOrEmpty(SN.UpCode)))
            {
                // The code is turned into an integer before filtering, so "0042" becomes sno=42
                // and leading zeros don't matter.
                drs = this.listSn.Select("sno=" + Convert.ToInt32(SN.UpCode));
                // When no Labels row matches, the key keeps the price it already had.
                if ((drs.Count<DataRow>() > 0))
                {
                    SN.UpPrice = Convert.ToDouble(drs[0]["pric"].ToString());
                    SN.UPUnitweight = drs[0]["UnitWeight"].ToString();
                    SN.UpMemPrice = Convert.ToDouble((string.IsNullOrEmpty(drs[0]["memPrice"].ToString()) ? "0" : drs[0]["memPrice"].ToString()));
                }
            }
            if (!(string.IsNullOrEmpty(SN.DownCode)))
            {
                drs = this.listSn.Select("sno=" + Convert.ToInt32(SN.DownCode));
                if ((drs.Count<DataRow>() > 0))
                {
                    SN.DownPrice = Convert.ToDouble(drs[0]["pric"].ToString());
                    SN.DownUnitweight = drs[0]["UnitWeight"].ToString();
                    SN.DownMemPrice = Convert.ToDouble((string.IsNullOrEmpty(drs[0]["memPrice"].ToString()) ? "0" : drs[0]["memPrice"].ToString()));
                }
            }
            // Font style is stored as the int value of its FontStyle flags, and colors as ARGB
            // ints, the forms Main_Load turns back into objects.
            int Upstyle = (int)SN.UpFont.Style;
            int Upintcolor = SN.UpFontColor.ToArgb();
            int Upintbackcolor = SN.UpBackColor.ToArgb();
            int line = 0;
            // IsLine is stored as 1 or 0, and Main_Load turns only 1 back into true.
            if (SN.IsLine)
            {
                line = 1;
            }
            string strSql = "";
            // The column list must stay in step with the values appended below: Num from the key's
            // Caption unquoted, eight upper values (name, code, price, font name, size, style,
            // text color, back color), the same eight lower values, the line flag, both type
            // indexes, both unit weights and both member prices, 24 in all.
            strSql = strSql + "INSERT INTO UpDownCaption (Num,UpName,UpCode,Uppric,Upfname,UpFsize,Upfstyle,Upfcolor,UpBcolor,DownName,DownCode,DownpPric,Downfname,Downfsize,Downfstyle,Downfcolor,DownBcolor,IsLine,UpTypeIndex,DownTypeIndex,UPUnitweight,DwonUnitweight,UpMemPrice,downMemPric) VALUES (" + SN.Caption + ",";
            strSql = strSql + PublicDefine.QuotedStr(SN.UpCaption) + ",";
            strSql = strSql + PublicDefine.QuotedStr(SN.UpCode) + ",";
            strSql = strSql + PublicDefine.QuotedStr(SN.UpPrice.ToString()) + ",";
            strSql = strSql + PublicDefine.QuotedStr(SN.UpFont.Name) + ",";
            strSql = strSql + SN.UpFont.Size.ToString() + ",";
            strSql = strSql + Upstyle + ",";
            strSql = strSql + Upintcolor + ",";
            strSql = strSql + Upintbackcolor + ",";
            int Downstyle = (int)SN.DownFont.Style;
            int Downintcolor = SN.DownFontColor.ToArgb();
            int Downintbackcolor = SN.DownBackColor.ToArgb();
            strSql = strSql + PublicDefine.QuotedStr(SN.DownCaption) + ",";
            strSql = strSql + PublicDefine.QuotedStr(SN.DownCode) + ",";
            strSql = strSql + PublicDefine.QuotedStr(SN.DownPrice.ToString()) + ",";
            strSql = strSql + PublicDefine.QuotedStr(SN.DownFont.Name.ToString()) + ",";
            strSql = strSql + PublicDefine.QuotedStr(SN.DownFont.Size.ToString()) + ",";
            strSql = strSql + Downstyle + ",";
            strSql = strSql + Downintcolor + ",";
            strSql = strSql + Downintbackcolor + ",";
            strSql = strSql + line + ",";
            strSql = strSql + SN.UpTypeIndex + ",";
            strSql = strSql + SN.DownTypeIndex + ",";
            // Unit weights go in quoted, so an empty one is stored as empty text.
            strSql = strSql + PublicDefine.QuotedStr(SN.UPUnitweight.ToString()) + ",";
            strSql = strSql + PublicDefine.QuotedStr(SN.DownUnitweight.ToString()) + ",";
            strSql = strSql + PublicDefine.QuotedStr(SN.UpMemPrice.ToString()) + ",";
            strSql = strSql + PublicDefine.QuotedStr(SN.DownMemPrice.ToString()) + ")";
            // One insert per key, run inside the transaction SaveMap_Click opened.
            opcDb.PostRow(strSql);
        }
        /// <summary>
        /// Clears the selected state on every page, not only the current one, and repaints each
        /// page; edits and sends call it so the next action starts with nothing selected.
        /// </summary>
        private void ClearAllSelection()
        {
            for (int i = 0; i < this.tabControl1.TabPages.Count; i++)
            {
                ((velveRex.Controls.MPanelLayout)this.tabControl1.TabPages[i].Controls[0]).ClearButtonStatus();
                ((velveRex.Controls.MPanelLayout)this.tabControl1.TabPages[i].Controls[0]).Refresh();
            }
        }
        /// <summary>
        /// 右键菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void URightMenu_Click(object sender, EventArgs e)
        {
            // Built before the switch for every menu item, with the count of keys selected on the
            // visible page.
            selectpload = new PLUManager.PLUSelect(((velveRex.Controls.MPanelLayout)tabControl1.SelectedTab.Controls[0]).SelectedButtons.Count);
            System.Windows.Forms.ToolStripItem Mitem = (System.Windows.Forms.ToolStripItem)sender;
            // Branches on the menu item's Name, so a renamed item in the designer stops reaching
            // its case.
            switch (Mitem.Name)
            {
                case "miSelectUpPlu": //上标签选择商品
                    if (selectpload.ShowDialog() == DialogResult.OK)
                    {
                        List<velveRex.Controls.ButtonLayoutData> sellist = selectpload.SelectedDatas;
                        // Picks fill selected keys in order; extra picks beyond the selection are
                        // ignored, and when fewer items come back than keys are selected, the
                        // remaining keys keep their upper label.
                        for (int k = 0; k < ((velveRex.Controls.MPanelLayout)tabControl1.SelectedTab.Controls[0]).SelectedButtons.Count; k++)
                        {
                            if (k >= sellist.Count) break;
                            velveRex.Controls.ButtonLayoutData da = sellist[k];
                            ((velveRex.Controls.MPanelLayout)tabControl1.SelectedTab.Controls[0]).SelectedButtons[k].UpCaption = da.Name;
                            ((velveRex.Controls.MPanelLayout)tabControl1.SelectedTab.Controls[0]).SelectedButtons[k].UpPrice = da.Price;
                            ((velveRex.Controls.MPanelLayout)tabControl1.SelectedTab.Controls[0]).SelectedButtons[k].UpCode = da.LfCode.ToString();
                            ((velveRex.Controls.MPanelLayout)tabControl1.SelectedTab.Controls[0]).SelectedButtons[k].UpMemPrice = da.MemPrice;
                            ((velveRex.Controls.MPanelLayout)tabControl1.SelectedTab.Controls[0]).SelectedButtons[k].UpTypeIndex = 0;
                        }
                    }
                    ((velveRex.Controls.MPanelLayout)tabControl1.SelectedTab.Controls[0]).Refresh();
                    // Runs even when the dialog was cancelled, so the selection on every page is
                    // cleared either way.
                    this.ClearAllSelection();
                    break;
                case "miUpFont":
                    #region 上标签字体设置
                    // Font and color come from the one shared dialog Fd, which keeps the last
                    // choice between openings.
                    if (Fd.ShowDialog() == DialogResult.OK)
                    {
                        foreach (velveRex.Controls.MButtonLayout su in ((velveRex.Controls.MPanelLayout)tabControl1.SelectedTab.Controls[0]).SelectedButtons)
                        {
                            velveRex.Controls.MButtonLayout sg = su;
                            sg.UpFont = Fd.Font;
                            sg.UpFontColor = Fd.Color;
                        }
                    }
                    ((velveRex.Controls.MPanelLayout)tabControl1.SelectedTab.Controls[0]).Refresh();
                    #endregion
                    break;
                case "miDownFont":
                    #region 下标签字体设置
                    if (Fd.ShowDialog() == DialogResult.OK)
                    {
                        foreach (velveRex.Controls.MButtonLayout su in ((velveRex.Controls.MPanelLayout)tabControl1.SelectedTab.Controls[0]).SelectedButtons)
                        {
                            velveRex.Controls.MButtonLayout sg = su;
                            sg.DownFont = Fd.Font;
                            sg.DownFontColor = Fd.Color;
                        }
                    }
                    ((velveRex.Controls.MPanelLayout)tabControl1.SelectedTab.Controls[0]).Refresh();
                    #endregion
                    break;
                // Same as the upper branch but fills the lower label and also turns IsLine on.
                case "miSelectDownPlu": //下标签选择商品
                    if (selectpload.ShowDialog() == DialogResult.OK)
                    {
                        List<velveRex.Controls.ButtonLayoutData> sellist = selectpload.SelectedDatas;
                        for (int k = 0; k < ((velveRex.Controls.MPanelLayout)tabControl1.SelectedTab.Controls[0]).SelectedButtons.Count; k++)
                        {
                            if (k >= sellist.Count) break;
                            velveRex.Controls.ButtonLayoutData da = sellist[k];
                            ((velveRex.Controls.MPanelLayout)tabControl1.SelectedTab.Controls[0]).SelectedButtons[k].DownCaption = da.Name;
                            ((velveRex.Controls.MPanelLayout)tabControl1.SelectedTab.Controls[0]).SelectedButtons[k].DownPrice = da.Price;
                            ((velveRex.Controls.MPanelLayout)tabControl1.SelectedTab.Controls[0]).SelectedButtons[k].DownMemPrice = da.MemPrice;
                            ((velveRex.Controls.MPanelLayout)tabControl1.SelectedTab.Controls[0]).SelectedButtons[k].DownCode = da.LfCode.ToString();
                            ((velveRex.Controls.MPanelLayout)tabControl1.SelectedTab.Controls[0]).SelectedButtons[k].DownTypeIndex = 0;
                            ((velveRex.Controls.MPanelLayout)tabControl1.SelectedTab.Controls[0]).SelectedButtons[k].IsLine = true;
                        }
                    }
                    ((velveRex.Controls.MPanelLayout)tabControl1.SelectedTab.Controls[0]).Refresh();
                    this.ClearAllSelection();
                    break;
                // Fills the selected keys straight from Labels in table order: first the upper
                // labels, then, if rows remain, the lower labels of the same keys. With 3 keys
                // selected and 5 rows, rows 0 to 2 go to the upper labels of keys 1 to 3 and rows
                // 3 and 4 to the lower labels of keys 1 and 2.
                case "miImportLabels"://导入查询价格库
                    #region 导入查询价格库
                    {
                        int j = 0;
                        string strSql = "select *from Labels";
                        System.Data.DataTable dtd = new System.Data.DataTable();
                        dtd = opcDb.ReadRowsDataTable(strSql);
                        int tmpcount = dtd.Rows.Count;

                        foreach (velveRex.Controls.MButtonLayout cu in ((velveRex.Controls.MPanelLayout)tabControl1.SelectedTab.Controls[0]).SelectedButtons)
                        {
                            velveRex.Controls.MButtonLayout ct = cu;
                            if (j >= tmpcount)
                            {
                                break;
                            }
                            ct.UpCaption = dtd.Rows[j]["Caption"].ToString();
                            ct.UpPrice = Convert.ToDouble(dtd.Rows[j]["pric"].ToString());
                            // memPrice is converted without the empty check searchSN uses, so an
                            // empty member price throws here.
                            ct.UpMemPrice = Convert.ToDouble(dtd.Rows[j]["memPrice"].ToString());
                            ct.UpCode = dtd.Rows[j]["lfCode"].ToString();
                            ct.UpTypeIndex = 0;
                            j = j + 1;
                        }
                        if (j < tmpcount)
                        {
                            foreach (velveRex.Controls.MButtonLayout ht in ((velveRex.Controls.MPanelLayout)tabControl1.SelectedTab.Controls[0]).SelectedButtons)
                            {
                                velveRex.Controls.MButtonLayout ct = ht;
                                if (j >= tmpcount)
                                {
                                    break;
                                }
                                ct.DownCaption = dtd.Rows[j]["Caption"].ToString();
                                ct.DownPrice = Convert.ToDouble(dtd.Rows[j]["pric"].ToString());
                                ct.DownMemPrice = Convert.ToDouble(dtd.Rows[j]["memPrice"].ToString());
                                ct.DownCode = dtd.Rows[j]["lfCode"].ToString();
                                ct.DownTypeIndex = 0;
                                ct.IsLine = true;
                                j = j + 1;
                            }
                        }
                    }
                    ((velveRex.Controls.MPanelLayout)tabControl1.SelectedTab.Controls[0]).Refresh();
                    #endregion
                    break;
                // Resets both labels of every selected key to blank text, zero prices, a 10-point
                // regular font, black text on white and no line or background image.
                case "miClearLabels": // 清除上下标签
                    foreach (velveRex.Controls.MButtonLayout su in ((velveRex.Controls.MPanelLayout)tabControl1.SelectedTab.Controls[0]).SelectedButtons)
                    {
                        velveRex.Controls.MButtonLayout sg = su;
                        sg.UpCaption = "";
                        sg.UpCode = "";
                        sg.UpPrice = 0.00;
                        sg.UpMemPrice = 0.00;
                        sg.UpTypeIndex = 0;
                        sg.UpBackColor = Color.White;
                        sg.UpFontColor = Color.Black;
                        sg.UpFont = new System.Drawing.Font("宋体", 10, FontStyle.Regular);
                        sg.DownTypeIndex = 0;
                        sg.DownCaption = "";
                        sg.DownCode = "";
                        sg.DownPrice = 0.00;
                        sg.DownMemPrice = 0.00;
                        sg.DownBackColor = Color.White;
                        sg.DownFontColor = Color.Black;
                        sg.DownFont = new System.Drawing.Font("宋体", 10, FontStyle.Regular);
                        sg.IsLine = false;
                        sg.BackBmp = "";
                    }
                    ((velveRex.Controls.MPanelLayout)tabControl1.SelectedTab.Controls[0]).ClearButtonStatus();
                    ((velveRex.Controls.MPanelLayout)tabControl1.SelectedTab.Controls[0]).Refresh();
                    break;
                case "miClearSelection"://清除所有选中状态
                    #region 清除所有选中状态
                    // Clears the selected state on every page; the keys' label data is left as it
                    // is.
                    for (int k = 0; k < this.tabControl1.TabPages.Count; k++)
                    {
                        ((MPanelLayout)this.tabControl1.TabPages[k].Controls[0]).ClearButtonStatus();
                        ((MPanelLayout)this.tabControl1.TabPages[k].Controls[0]).Refresh();
                    }
                    #endregion
                    break;
                // Resets only the upper label of the selected keys; the lower label and IsLine
                // stay as they were.
                case "miClearUp": //清除上标签
                    foreach (velveRex.Controls.MButtonLayout su in ((velveRex.Controls.MPanelLayout)tabControl1.SelectedTab.Controls[0]).SelectedButtons)
                    {
                        velveRex.Controls.MButtonLayout sg = su;
                        sg.UpCaption = "";
                        sg.UpCode = "";
                        sg.UpPrice = 0.00;
                        sg.UpMemPrice = 0.00;
                        sg.UpTypeIndex = 0;
                        sg.UpBackColor = Color.White;
                        sg.UpFontColor = Color.Black;
                        sg.UpFont = new System.Drawing.Font("宋体", 10, FontStyle.Regular);
                        sg.BackBmp = "";
                    }
                    ((MPanelLayout)tabControl1.SelectedTab.Controls[0]).Refresh();
                    this.ClearAllSelection();
                    break;
                // Resets only the lower label of the selected keys and turns IsLine off.
                case "miClearDown": // 清除下标签
                    foreach (velveRex.Controls.MButtonLayout su in ((velveRex.Controls.MPanelLayout)tabControl1.SelectedTab.Controls[0]).SelectedButtons)
                    {
                        velveRex.Controls.MButtonLayout sg = su;
                        sg.DownTypeIndex = 0;
                        sg.DownCaption = "";
                        sg.DownCode = "";
                        sg.DownPrice = 0.00;
                        sg.DownMemPrice = 0.00;
                        sg.DownBackColor = Color.White;
                        sg.DownFontColor = Color.Black;
                        sg.DownFont = new System.Drawing.Font("宋体", 10, FontStyle.Regular);
                        sg.IsLine = false;
                        sg.BackBmp = "";
                    }
                    ((MPanelLayout)tabControl1.SelectedTab.Controls[0]).Refresh();
                    this.ClearAllSelection();
                    break;
                case "miSendPage": //传输当前页选中标签
                    // SendCurrentPage saves first and clears the selection when it is done.
                    this.SendCurrentPage();
                    break;
            }
            // After whichever branch ran, the whole grid is saved again, so even a font change or
            // a cleared label reaches UpDownCaption at once.
            this.SaveMap_Click(sender, e);
        }

        /// <summary>
        /// Hands the text to ScaleConverter.PByteArrP; ntype does not change the result.
        /// </summary>
        private static string PByteArrP(string data, int ntype)
        {
            string tmpStrs = string.Empty;
            tmpStrs = ScaleConverter.PByteArrP(data);
            return tmpStrs;
        }
        /// <summary>
        /// Target of OnPosition and of the import progress; it passes position, total and the
        /// cancel flag on to the prgs window.
        /// </summary>
        private void opOnPosition(int position, int total, ref bool cancel)
        {
            prgs.OnShowPosition(position, total, ref cancel);
        }

        /// <summary>
        /// Turns a price into packet text: one decimal place, halved only when flag is 0 and
        /// timedata is exactly "0", then encoded by ScaleConverter.PByteArrP. Text that isn't a
        /// number throws, which the packet builders catch.
        /// </summary>
        private static string FormatPrice(string intdm, int flag, string timedata = "0")
        {

            // The callers pass the tag's Unit as flag and the row's unit weight as timedata. With
            // flag 0 and unit weight "0", "12.4" becomes 6.2 and is sent as "6.2"; with flag 1, or
            // a unit weight such as "1", it stays "12.4".
            intdm = ((flag == 0) && timedata.Equals("0") ? (Convert.ToDouble(intdm) / 2).ToString("0.0") : Convert.ToDouble(intdm).ToString("0.0"));

            string tmpStrs = string.Empty;
            tmpStrs = ScaleConverter.PByteArrP(intdm);
            return tmpStrs;

        }
        /// <summary>
        /// 下标签空白数据
        /// </summary>
        private static string BuildEmptyDownPacket(string intdm)
        {
            // Blank lower-label frame: the same layout as BuildDownLabelPacket with code 0, both
            // prices "0.0" and no name. The senders use it when a key has only an upper caption,
            // so the device's lower side is blanked.
            string tmpStrs = string.Empty;
            try
            {
                byte wsum;
                byte[] tmbyte = new byte[2];
                //商品id头
                tmbyte = BitConverter.GetBytes(Convert.ToInt16(intdm));
                // The 2-byte key number goes through SmallToMaxType and ByteArr2HexStr before the
                // text "20" is removed, the same steps every builder uses for the number.
                tmbyte = ScaleConverter.SmallToMaxType(tmbyte);
                tmpStrs += ScaleConverter.ByteArr2HexStr(tmbyte).Replace("20", "");
                tmpStrs += '\x00';
                tmpStrs += "d";
                tmbyte = new byte[4];
                tmbyte = ScaleConverter.Int2ByteArr(0);
                tmbyte = ScaleConverter.SmallToMaxType(tmbyte);
                tmpStrs += ScaleConverter.ByteArr2HexStr(tmbyte).Replace("20", "");
                tmpStrs += PByteArrP("0.0", 0);
                tmpStrs += PByteArrP("0.0", 0);
                tmpStrs += '\x00';
                tmpStrs += '\x00';
                byte[] Ldata = System.Text.Encoding.Default.GetBytes(tmpStrs);
                wsum = ScaleConverter.LRC(Ldata);
                // '\x001' is the single char U+0001 and '\x002' is U+0002, because \x takes up to
                // four hex digits; the frame is U+0001, body, two hex digits of checksum, U+0002.
                tmpStrs = '\x001' + tmpStrs + wsum.ToString("X2") + '\x002';
            }

            catch
            {
                // Any exception returns an empty string, which the UDP senders still turn into
                // bytes and send.
                tmpStrs = string.Empty;
            }

            return tmpStrs;
        }
        /// <summary>
        /// 上标签空白数据
        /// </summary>
        private static string BuildEmptyUpPacket(string intdm)
        {
            // Blank upper-label frame with the letter b, the mirror of BuildEmptyDownPacket; it is
            // sent when a key has only a lower caption.
            string tmpStrs = string.Empty;
            try
            {
                byte wsum;
                byte[] tmbyte = new byte[2];
                //商品id头
                tmbyte = BitConverter.GetBytes(Convert.ToInt16(intdm));
                tmbyte = ScaleConverter.SmallToMaxType(tmbyte);
                tmpStrs += ScaleConverter.ByteArr2HexStr(tmbyte).Replace("20", "");
                tmpStrs += '\x00';
                tmpStrs += "b";
                tmbyte = new byte[4];
                tmbyte = ScaleConverter.Int2ByteArr(0);
                tmbyte = ScaleConverter.SmallToMaxType(tmbyte);
                tmpStrs += ScaleConverter.ByteArr2HexStr(tmbyte).Replace("20", "");
                tmpStrs += PByteArrP("0.0", 0);
                tmpStrs += PByteArrP("0.0", 0);
                tmpStrs += '\x00';
                tmpStrs += '\x00';
                byte[] Ldata = System.Text.Encoding.Default.GetBytes(tmpStrs);
                wsum = ScaleConverter.LRC(Ldata);
                tmpStrs = '\x001' + tmpStrs + wsum.ToString("X2") + '\x002';
            }

            catch
            {
                tmpStrs = string.Empty;
            }

            return tmpStrs;
        }
        /// <summary>
        /// 应答数据
        /// </summary>
        private static byte[] BuildAck(string intdm, string command)
        {
            // Builds the reply the device is expected to send back for one key and side: key
            // number, a zero char and the same letter b or d, with its own checksum and framing.
            // Checkin looks for these bytes inside received datagrams, and null on failure is what
            // the senders store.
            byte[] result;
            string tmpStrs = string.Empty;
            try
            {
                byte wsum;
                byte[] tmbyte = new byte[2];
                //商品id头
                tmbyte = BitConverter.GetBytes(Convert.ToInt16(intdm));
                tmbyte = ScaleConverter.SmallToMaxType(tmbyte);
                tmpStrs += ScaleConverter.ByteArr2HexStr(tmbyte).Replace("20", "");
                tmpStrs += '\x00';
                tmpStrs += command;
                // The checksum covers only the body, before the U+0001 and U+0002 chars are added
                // around it.
                byte[] Ldata = System.Text.Encoding.Default.GetBytes(tmpStrs);
                wsum = ScaleConverter.LRC(Ldata);
                tmpStrs = '\x001' + tmpStrs + wsum.ToString("X2") + '\x002';
                result = System.Text.Encoding.Default.GetBytes(tmpStrs);
            }
            catch
            {
                result = null;
            }
            return result;
        }
        /// <summary>
        /// 上标签
        /// </summary>
        /// <param name="intdm"></param>
        /// <param name="N1"></param>
        /// <param name="N2"></param>
        /// <param name="N3"></param>
        /// <param name="flag"></param>
        /// <param name="N4"></param>
        /// <param name="N5"></param>
        /// <returns></returns>
        private static string BuildUpLabelPacket(string intdm,  string N1, string N2, string N3, int flag, string N4,string N5)
        {
            // Builds an upper-label frame. The body is the key number, a zero char, the letter b,
            // the 4-byte item code, the price and the member price through FormatPrice, two zero
            // chars and the trimmed name. The callers pass the row's Num, UpCode, Uppric,
            // upMemPric, the tag's Unit, UPUnitweight and UpName in that order.
            string tmpStrs = string.Empty;
            try
            {
                byte wsum;
                byte[] tmbyte = new byte[2];
                //商品id头
                tmbyte = BitConverter.GetBytes(Convert.ToInt16(intdm));
                tmbyte = ScaleConverter.SmallToMaxType(tmbyte);
                tmpStrs += ScaleConverter.ByteArr2HexStr(tmbyte).Replace("20", "");
                tmpStrs += '\x00';
                tmpStrs += "b";
                //货号Id
                tmbyte = new byte[4];
                // The code is converted to an int, so an empty or non-numeric code throws and the
                // whole packet comes back empty.
                tmbyte = ScaleConverter.Int2ByteArr(Convert.ToInt32(N1));
                tmbyte = ScaleConverter.SmallToMaxType(tmbyte);
                tmpStrs += ScaleConverter.ByteArr2HexStr(tmbyte).Replace("20", "");
                // Both price fields take the same flag and unit weight, so the halving rule in
                // FormatPrice applies to price and member price alike.
                tmpStrs += FormatPrice(N2, flag, N4);
                tmpStrs += FormatPrice(N3, flag, N4);
                tmpStrs += '\x00';
                tmpStrs += '\x00';
                // The name closes the body, so its length sets the packet length; only leading and
                // trailing spaces are trimmed.
                tmpStrs += N5.Trim();
                byte[] Ldata = System.Text.Encoding.Default.GetBytes(tmpStrs);
                // ScaleConverter.LRC gives one byte over the body's Encoding.Default bytes,
                // written as two uppercase hex digits; 10 becomes "0A".
                wsum = ScaleConverter.LRC(Ldata);
                tmpStrs =  '\x001' + tmpStrs + wsum.ToString("X2") + '\x002';
            }

            catch
            {
                tmpStrs = string.Empty;
            }

            return tmpStrs;
        }

        /// <summary>
        /// 下标签
        /// </summary>
        /// <param name="intdm"></param>
        /// <param name="N1"></param>
        /// <param name="N2"></param>
        /// <param name="N3"></param>
        /// <param name="flag"></param>
        /// <param name="N4"></param>
        /// <param name="N5"></param>
        /// <returns></returns>
        private static string BuildDownLabelPacket(string intdm, string N1, string N2, string N3, int flag, string N4, string N5)
        {
            // Builds a lower-label frame with the same layout as BuildUpLabelPacket but the letter
            // d; callers pass the row's Num, DownCode, Downpric, DownmemPric, the tag's Unit,
            // DwonUnitweight and DownName.
            string tmpStrs = string.Empty;
            try
            {
                byte wsum;
                byte[] tmbyte = new byte[2];
                //商品id头
                tmbyte = BitConverter.GetBytes(Convert.ToInt16(intdm));
                tmbyte = ScaleConverter.SmallToMaxType(tmbyte);
                tmpStrs += ScaleConverter.ByteArr2HexStr(tmbyte).Replace("20", "");
                tmpStrs += '\x00';
                tmpStrs += "d";
                //货号Id
                tmbyte = new byte[4];
                tmbyte = ScaleConverter.Int2ByteArr(Convert.ToInt32(N1));
                tmbyte = ScaleConverter.SmallToMaxType(tmbyte);
                tmpStrs +=  ScaleConverter.ByteArr2HexStr(tmbyte).Replace("20","");
                tmpStrs += FormatPrice(N2, flag, N4);
                tmpStrs += FormatPrice(N3, flag, N4);
                tmpStrs +=  '\x00';
                tmpStrs +=  '\x00';
                tmpStrs += N5.Trim();
                byte[] Ldata = System.Text.Encoding.Default.GetBytes(tmpStrs);
                wsum = ScaleConverter.LRC(Ldata);
                tmpStrs =  '\x001' + tmpStrs + wsum.ToString("X2") + '\x002';
            }

            catch
            {
                tmpStrs = string.Empty;
            }

            return tmpStrs;
        }

        #region 通讯方式
        /// <summary>
        /// 当前页选中标签传输
        /// </summary>
        private void SendCurrentPage()
        {
            // Sends the selected keys of the visible page to every device in Tags. It saves first,
            // then for each UDP tag sends each key's upper and lower frames with retries and
            // acknowledgements, and for each serial tag writes them with fixed pauses. Devices
            // that never answer are listed in one message, and the selection is cleared at the
            // end.
            failedIpText = string.Empty;
            failedIps.Clear();
            // Reloads devices every time, so changes made in the settings apply to the next send
            // without restarting.
            this.GetTags();
            if (Taglist == null || Taglist.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show(PublicDefine.translatelanguage1.TrMsg("未找到任何电子秤数据，请进行系统设置后再重新尝试！", "The Setting has been saved!"));
            }
            else
            {
                try
                {
                    // Saving first matters: packets are built from UpDownCaption rows, while the
                    // key's captions only decide which sides are sent, so unsaved edits would
                    // otherwise be sent with stale values.
                    this.SaveMap_Click(null, null);
                    DataTable dt = new DataTable();
                    velveRex.Controls.MButtonLayout ba;
                    bool flags, anretv;
                    DataRow[] drs;
                    int cnt, m;
                    foreach (velveRex.Class.Tag da in Taglist)
                    {
                        // ComType 0 sends over UDP to the tag's IP and 1 writes to the tag's
                        // serial port; tags with any other ComType are skipped.
                        if (da.ComType == 0)
                        {
                            if (!(string.IsNullOrEmpty(da.IP)))
                            {
                                // Without an open UDP client, UDP tags are passed over silently
                                // and never appear in the failure list.
                                if (!(_UDPClient == null))
                                {
                                    ItemMaxCount = ((velveRex.Controls.MPanelLayout)tabControl1.SelectedTab.Controls[0]).SelectedButtons.Count;

                                    IntemCurrCount = 0;
                                    if (ItemMaxCount > 0)
                                    {
                                        if (prgs == null)
                                        {
                                            prgs = new Progress();
                                        }
                                        prgs.Caption = PublicDefine.translatelanguage1.GetMsg("正在发送", "正在发送");
                                        prgs.Message = PublicDefine.translatelanguage1.GetMsg("正在发送中,请稍等...", "Sending , please wait...");
                                        prgs.execute();
                                        OnPosition = (OnEventPosition)Delegate.Combine(OnPosition, new OnEventPosition(opOnPosition));
                                        // Rows are read once per tag, after the save above, and
                                        // looked up per key by Num.
                                        dt = opcDb.ReadRowsDataTable("select * from UpDownCaption");
                                        if (dt.Rows.Count > 0)
                                        {
                                            foreach (velveRex.Controls.MButtonLayout ba2 in ((velveRex.Controls.MPanelLayout)tabControl1.SelectedTab.Controls[0]).SelectedButtons)
                                            {
                                                ba = ba2;
                                                flags = false;
                                                IntemCurrCount = IntemCurrCount + 1;
                                                anretv = false;
                                                // Keys with no row under their number are skipped
                                                // and report no progress.
                                                drs = dt.Select("Num=" + Convert.ToInt32(ba.Caption));
                                                if (drs.Count<DataRow>() > 0)
                                                {
                                                    // Each side gets up to 6 attempts. Every attempt
                                                    // sends the frame and then polls 51 times at 20 ms,
                                                    // about 1 s, so a silent device costs about 6 s per
                                                    // side. Retries wait for the same acknowledgement,
                                                    // so a late reply to an earlier attempt also counts.
                                                    for (cnt = 0; cnt < 6; cnt++)
                                                    {
                                                        // An upper caption sends the upper label; a key with
                                                        // only a lower caption sends the blank upper frame
                                                        // instead; with neither caption nothing is sent and
                                                        // the side counts as done.
                                                        if (!(string.IsNullOrEmpty(ba.UpCaption)))
                                                        {
                                                            flags = true;
                                                            sendBytes = Encoding.Default.GetBytes(BuildUpLabelPacket(drs[0]["Num"].ToString(), drs[0]["UpCode"].ToString(), drs[0]["Uppric"].ToString(), drs[0]["upMemPric"].ToString(), da.Unit, drs[0]["UPUnitweight"].ToString(), drs[0]["UpName"].ToString()));
                                                            SendUdp(sendBytes, da.IP); rb_ReceivOK = BuildAck(drs[0]["Num"].ToString(), "b");
                                                            m = 0; while (true)
                                                            {
                                                                ++m; Thread.Sleep(20);
                                                                if (Checkin(rb_ReceivOK))
                                                                { anretv = true; break; }
                                                                // m is raised before the check, so the loop ends
                                                                // after the 51st empty poll.
                                                                if (m > 50) break;
                                                            }
                                                        }
                                                        else if (!(string.IsNullOrEmpty(ba.DownCaption)))
                                                        {
                                                            flags = true;
                                                            sendBytes = Encoding.Default.GetBytes(BuildEmptyUpPacket(drs[0]["Num"].ToString()));
                                                            SendUdp(sendBytes, da.IP); rb_ReceivOK = BuildAck(drs[0]["Num"].ToString(), "b");
                                                            m = 0; while (true)
                                                            {
                                                                ++m; Thread.Sleep(20);
                                                                if (Checkin(rb_ReceivOK))
                                                                { anretv = true; break; }
                                                                if (m > 50) break;
                                                            }
                                                        }
                                                        if (anretv) break;
                                                    }
                                                    // Only a side that was actually sent and never
                                                    // acknowledged counts as a failure; the tag's IP is
                                                    // listed once and the rest of this tag's keys are
                                                    // skipped.
                                                    if (flags && !anretv)
                                                    {
                                                        if (failedIps.IndexOf(da.IP) < 0) failedIps.Add(da.IP);
                                                        break;
                                                    }
                                                    // Flags are reset so the lower-label pass is judged
                                                    // on its own.
                                                    anretv = false;
                                                    flags = false;
                                                    for (cnt = 0; cnt < 6; cnt++)
                                                    {
                                                        // Mirror of the upper pass: a lower caption sends
                                                        // the lower label, a key with only an upper caption
                                                        // gets the blank lower frame.
                                                        if (!(string.IsNullOrEmpty(ba.DownCaption)))
                                                        {
                                                            flags = true;
                                                            sendBytes = Encoding.Default.GetBytes(BuildDownLabelPacket(drs[0]["Num"].ToString(), drs[0]["DownCode"].ToString(), drs[0]["Downpric"].ToString(), drs[0]["DownmemPric"].ToString(), da.Unit, drs[0]["DwonUnitweight"].ToString(), drs[0]["DownName"].ToString()));
                                                            SendUdp(sendBytes, da.IP); rb_ReceivOK = BuildAck(drs[0]["Num"].ToString(), "d");

                                                            m = 0; while (true)
                                                            {
                                                                ++m;
                                                                Thread.Sleep(20);
                                                                if (Checkin(rb_ReceivOK))
                                                                { anretv = true; break; }
                                                                if (m > 50) break;
                                                            }
                                                        }
                                                        else if (!(string.IsNullOrEmpty(ba.UpCaption)))
                                                        {
                                                            flags = true;
                                                            sendBytes = Encoding.Default.GetBytes(BuildEmptyDownPacket(drs[0]["Num"].ToString()));
                                                            SendUdp(sendBytes, da.IP); rb_ReceivOK = BuildAck(drs[0]["Num"].ToString(), "d");
                                                            m = 0;
                                                            while (true)
                                                            {
                                                                ++m; Thread.Sleep(20);
                                                                if (Checkin(rb_ReceivOK))
                                                                { anretv = true; break; }
                                                                if (m > 50) break;
                                                            }
                                                        }
                                                        if (anretv) break;
                                                    }
                                                    if (flags && !anretv)
                                                    {
                                                        if (failedIps.IndexOf(da.IP) < 0) failedIps.Add(da.IP);
                                                        break;
                                                    }
                                                    // Progress is reported once per key, after both
                                                    // sides are done; a cancel stops this tag's key
                                                    // loop, but the next tag still starts.
                                                    if (!(OnPosition == null)) OnPosition(IntemCurrCount, ItemMaxCount, ref IsCancel);
                                                    if (IsCancel)
                                                    {
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        prgs.Close();
                                        prgs = null;
                                    }
                                }
                            }
                        }
                        else if (da.ComType == 1)
                        {
                            if (!(string.IsNullOrEmpty(da.ComName)))
                            {
                                // The shared port is closed before its settings change, since
                                // PortName cannot be changed while the port is open.
                                if (com.IsOpen) { com.Close(); }
                                com.PortName = da.ComName;//设置串口号
                                com.Encoding = Encoding.ASCII;//设置读写的最简格式为ASCII
                                com.BaudRate = 9600;//设置波特率为9600
                                com.StopBits = StopBits.One;//设置停止位为1
                                com.DataBits = 8;
                                com.Open();//打开串口
                                // A 100 ms pause after opening before the first write.
                                Thread.Sleep(100);
                                if (!(com == null || !com.IsOpen))
                                {
                                    ItemMaxCount = ((velveRex.Controls.MPanelLayout)tabControl1.SelectedTab.Controls[0]).SelectedButtons.Count;

                                    IntemCurrCount = 0;
                                    if (ItemMaxCount > 0)
                                    {
                                        if (prgs == null)
                                        {
                                            prgs = new Progress();
                                        }
                                        prgs.Caption = PublicDefine.translatelanguage1.GetMsg("正在发送", "正在发送");
                                        prgs.Message = PublicDefine.translatelanguage1.GetMsg("正在发送中,请稍等...", "Sending , please wait...");
                                        prgs.execute();
                                        OnPosition = (OnEventPosition)Delegate.Combine(OnPosition, new OnEventPosition(opOnPosition));

                                        dt = opcDb.ReadRowsDataTable("select * from UpDownCaption");
                                        if (dt.Rows.Count > 0)
                                        {
                                            foreach (velveRex.Controls.MButtonLayout su in ((velveRex.Controls.MPanelLayout)tabControl1.SelectedTab.Controls[0]).SelectedButtons)
                                            {
                                                ba = su;
                                                IntemCurrCount = IntemCurrCount + 1;
                                                drs = dt.Select("Num=" + Convert.ToInt32(ba.Caption));
                                                if (drs.Count<DataRow>() > 0)
                                                {
                                                    // The serial path has no acknowledgement and no
                                                    // blank frames: each side with a caption is written
                                                    // once followed by a 200 ms pause, and write errors
                                                    // jump to the catch below.
                                                    if (!(string.IsNullOrEmpty(ba.UpCaption)))
                                                    {
                                                        com.Write(BuildUpLabelPacket(drs[0]["Num"].ToString(), drs[0]["UpCode"].ToString(), drs[0]["Uppric"].ToString(), drs[0]["upMemPric"].ToString(), da.Unit, drs[0]["UPUnitweight"].ToString(), drs[0]["UpName"].ToString()));
                                                        Thread.Sleep(200);
                                                    }
                                                    if (!(string.IsNullOrEmpty(ba.DownCaption)))
                                                    {
                                                        com.Write(BuildDownLabelPacket(drs[0]["Num"].ToString(), drs[0]["DownCode"].ToString(), drs[0]["Downpric"].ToString(), drs[0]["DownmemPric"].ToString(), da.Unit, drs[0]["DwonUnitweight"].ToString(), drs[0]["DownName"].ToString()));
                                                        Thread.Sleep(200);
                                                    }
                                                }
                                                if (!(OnPosition == null)) OnPosition(IntemCurrCount, ItemMaxCount, ref IsCancel);
                                                if (IsCancel)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                        prgs.Close();
                                        prgs = null;
                                    }
                                }

                            }
                        }
                    }
                    // The IPs are joined with commas and the trailing comma cut off, so a list of
                    // A and B becomes "A,B".
                    if (failedIps.Count > 0)
                    {
                        foreach (string di in failedIps)
                        {
                            failedIpText = failedIpText + di + ",";
                        }
                        failedIpText = failedIpText.Substring(0, failedIpText.Length - 1);
                        System.Windows.Forms.MessageBox.Show(PublicDefine.translatelanguage1.TrMsg("以下IP: ", "以下IP ")
                            + failedIpText + " \n" + PublicDefine.translatelanguage1.GetMsg("用户可能未开机或并未连接，无法传输。", "The above IP"));
                    }
                }
                catch
                {
                    // Any exception, such as a serial port that will not open, ends the whole send
                    // for all remaining tags with this message.
                    System.Windows.Forms.MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("用户可能未开机或并未连接，无法传输。", "Error"));
                }
                // Runs after both success and failure, so every page's selection is cleared.
                this.ClearAllSelection();
            }
        }

        /// <summary>
        /// 全部页选中标签传输
        /// </summary>
        private void SendAllPages()
        {
            // Same as SendCurrentPage but walks the selected keys of every page in page order. The
            // total is reset to 0 only here, at the start.
            ItemMaxCount = 0;
            failedIpText = string.Empty;
            failedIps.Clear();
            this.GetTags();
            if (Taglist == null || Taglist.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show(PublicDefine.translatelanguage1.TrMsg("未找到任何电子秤数据，请进行系统设置后再重新尝试！", "The Setting has been saved!"));
            }
            else
            {
                try
                {
                    this.SaveMap_Click(null, null);
                    int k;
                    DataTable dt = new DataTable();
                    int j;
                    velveRex.Controls.MButtonLayout ba;
                    bool flags, anretv;
                    DataRow[] drs;
                    int m;
                    foreach (velveRex.Class.Tag da in Taglist)
                    {
                        if (da.ComType == 0)
                        {
                            if (!(string.IsNullOrEmpty(da.IP)))
                            {
                                if (!(_UDPClient == null))
                                {
                                    // The progress total is the selected keys summed over all 33
                                    // pages.
                                    for (k = 0; k < this.tabControl1.TabPages.Count; k++)
                                    {
                                        ItemMaxCount = ItemMaxCount + ((velveRex.Controls.MPanelLayout)tabControl1.TabPages[k].Controls[0]).SelectedButtons.Count;
                                    }

                                    IntemCurrCount = 0;
                                    if (ItemMaxCount > 0)
                                    {
                                        if (prgs == null)
                                        {
                                            prgs = new Progress();
                                        }
                                        prgs.Caption = PublicDefine.translatelanguage1.GetMsg("正在发送", "正在发送");
                                        prgs.Message = PublicDefine.translatelanguage1.GetMsg("正在发送中,请稍等...", "Sending , please wait...");
                                        prgs.execute();
                                        OnPosition = (OnEventPosition)Delegate.Combine(OnPosition, new OnEventPosition(opOnPosition));
                                        dt = opcDb.ReadRowsDataTable("select * from UpDownCaption");
                                        if (dt.Rows.Count > 0)
                                        {
                                            // Pages are visited in order, and k is free to be
                                            // reused as the retry counter below because the
                                            // counting loop has already finished.
                                            for (j = 0; j < this.tabControl1.TabPages.Count; j++)
                                            {
                                                foreach (velveRex.Controls.MButtonLayout ba2 in ((velveRex.Controls.MPanelLayout)tabControl1.TabPages[j].Controls[0]).SelectedButtons)
                                                {
                                                    ba = ba2;
                                                    flags = false;
                                                    IntemCurrCount = IntemCurrCount + 1;
                                                    anretv = false;
                                                    drs = dt.Select("Num=" + Convert.ToInt32(ba.Caption));
                                                    if (drs.Count<DataRow>() > 0)
                                                    {
                                                        for (k = 0; k < 6; k++)
                                                        {
                                                            if (!(string.IsNullOrEmpty(ba.UpCaption)))
                                                            {
                                                                flags = true;
                                                                sendBytes = Encoding.Default.GetBytes(BuildUpLabelPacket(drs[0]["Num"].ToString(), drs[0]["UpCode"].ToString(), drs[0]["Uppric"].ToString(), drs[0]["upMemPric"].ToString(), da.Unit, drs[0]["UPUnitweight"].ToString(), drs[0]["UpName"].ToString()));
                                                                SendUdp(sendBytes, da.IP); rb_ReceivOK = BuildAck(drs[0]["Num"].ToString(), "b");
                                                                m = 0;
                                                                while (true)
                                                                {
                                                                    ++m;
                                                                    Thread.Sleep(20);
                                                                    if (Checkin(rb_ReceivOK))
                                                                    {
                                                                        anretv = true;
                                                                        break;
                                                                    }
                                                                    if (m > 50) break;
                                                                }
                                                            }
                                                            else if (!(string.IsNullOrEmpty(ba.DownCaption)))
                                                            {
                                                                flags = true;
                                                                sendBytes = Encoding.Default.GetBytes(BuildEmptyUpPacket(drs[0]["Num"].ToString()));
                                                                SendUdp(sendBytes, da.IP); rb_ReceivOK = BuildAck(drs[0]["Num"].ToString(), "b");
                                                                m = 0;
                                                                while (true)
                                                                {
                                                                    ++m; Thread.Sleep(20);
                                                                    if (Checkin(rb_ReceivOK))
                                                                    { anretv = true; break; }
                                                                    if (m > 50) break;
                                                                }
                                                            }
                                                            if (anretv) break;
                                                        }
                                                        if (flags && !anretv)
                                                        {
                                                            if (failedIps.IndexOf(da.IP) < 0) failedIps.Add(da.IP);
                                                            // This break leaves only the current page's key
                                                            // loop, so after a failure the same tag goes on with
                                                            // the next page.
                                                            break;
                                                        }
                                                        anretv = false;
                                                        flags = false;
                                                        for (k = 0; k < 6; k++)
                                                        {
                                                            if (!(string.IsNullOrEmpty(ba.DownCaption)))
                                                            {
                                                                flags = true;
                                                                sendBytes = Encoding.Default.GetBytes(BuildDownLabelPacket(drs[0]["Num"].ToString(), drs[0]["DownCode"].ToString(), drs[0]["Downpric"].ToString(), drs[0]["DownmemPric"].ToString(), da.Unit, drs[0]["DwonUnitweight"].ToString(), drs[0]["DownName"].ToString()));
                                                                SendUdp(sendBytes, da.IP); rb_ReceivOK = BuildAck(drs[0]["Num"].ToString(), "d");

                                                                m = 0;
                                                                while (true)
                                                                {
                                                                    ++m;
                                                                    Thread.Sleep(20);
                                                                    if (Checkin(rb_ReceivOK))
                                                                    { anretv = true; break; }
                                                                    if (m > 50) break;
                                                                }
                                                            }
                                                            else if (!(string.IsNullOrEmpty(ba.UpCaption)))
                                                            {
                                                                flags = true;
                                                                sendBytes = Encoding.Default.GetBytes(BuildEmptyDownPacket(drs[0]["Num"].ToString()));
                                                                SendUdp(sendBytes, da.IP); rb_ReceivOK = BuildAck(drs[0]["Num"].ToString(), "d");
                                                                m = 0;
                                                                while (true)
                                                                {
                                                                    ++m;
                                                                    Thread.Sleep(20);
                                                                    if (Checkin(rb_ReceivOK))
                                                                    { anretv = true; break; }
                                                                    if (m > 50) break;
                                                                }
                                                            }
                                                            if (anretv) break;
                                                        }
                                                        if (flags && !anretv)
                                                        {
                                                            if (failedIps.IndexOf(da.IP) < 0) failedIps.Add(da.IP);
                                                            break;
                                                        }
                                                        if (!(OnPosition == null)) OnPosition(IntemCurrCount, ItemMaxCount, ref IsCancel);
                                                        if (IsCancel)
                                                        {
                                                            // A cancel also ends only the current page's key
                                                            // loop; the following pages are still visited.
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        prgs.Close();
                                        prgs = null;
                                    }
                                }
                            }
                        }
                        else if (da.ComType == 1)
                        {
                            if (!(string.IsNullOrEmpty(da.ComName)))
                            {
                                if (com.IsOpen) { com.Close(); }
                                com.PortName = da.ComName;//设置串口号
                                com.Encoding = Encoding.ASCII;//设置读写的最简格式为ASCII
                                com.BaudRate = 9600;//设置波特率为9600
                                com.StopBits = StopBits.One;//设置停止位为1
                                com.DataBits = 8;
                                com.Open();//打开串口
                                Thread.Sleep(100);
                                if (!(com == null || !com.IsOpen))
                                {
                                    for (k = 0; k < this.tabControl1.TabPages.Count; k++)
                                    {
                                        // The serial path sums the selected keys the same way
                                        // before writing.
                                        ItemMaxCount = ItemMaxCount + ((velveRex.Controls.MPanelLayout)tabControl1.TabPages[k].Controls[0]).SelectedButtons.Count;
                                    }

                                    IntemCurrCount = 0;
                                    if (ItemMaxCount > 0)
                                    {
                                        if (prgs == null)
                                        {
                                            prgs = new Progress();
                                        }
                                        prgs.Caption = PublicDefine.translatelanguage1.GetMsg("正在发送", "正在发送");
                                        prgs.Message = PublicDefine.translatelanguage1.GetMsg("正在发送中,请稍等...", "Sending , please wait...");
                                        prgs.execute();
                                        OnPosition = (OnEventPosition)Delegate.Combine(OnPosition, new OnEventPosition(opOnPosition));

                                        dt = opcDb.ReadRowsDataTable("select * from UpDownCaption");
                                        if (dt.Rows.Count > 0)
                                        {
                                            for (j = 0; j < this.tabControl1.TabPages.Count; j++)
                                            {
                                                foreach (velveRex.Controls.MButtonLayout su in ((velveRex.Controls.MPanelLayout)tabControl1.TabPages[j].Controls[0]).SelectedButtons)
                                                {
                                                    ba = su;
                                                    IntemCurrCount = IntemCurrCount + 1;
                                                    drs = dt.Select("Num=" + Convert.ToInt32(ba.Caption));
                                                    if (drs.Count<DataRow>() > 0)
                                                    {
                                                        if (!(string.IsNullOrEmpty(ba.UpCaption)))
                                                        {
                                                            com.Write(BuildUpLabelPacket(drs[0]["Num"].ToString(), drs[0]["UpCode"].ToString(), drs[0]["Uppric"].ToString(), drs[0]["upMemPric"].ToString(), da.Unit, drs[0]["UPUnitweight"].ToString(), drs[0]["UpName"].ToString()));
                                                            Thread.Sleep(200);
                                                        }
                                                        if (!(string.IsNullOrEmpty(ba.DownCaption)))
                                                        {
                                                            com.Write(BuildDownLabelPacket(drs[0]["Num"].ToString(), drs[0]["DownCode"].ToString(), drs[0]["Downpric"].ToString(), drs[0]["DownmemPric"].ToString(), da.Unit, drs[0]["DwonUnitweight"].ToString(), drs[0]["DownName"].ToString()));
                                                            Thread.Sleep(200);
                                                        }
                                                    }
                                                    if (!(OnPosition == null)) OnPosition(IntemCurrCount, ItemMaxCount, ref IsCancel);
                                                    if (IsCancel)
                                                    {
                                                        break;
                                                    }
                                                }
                                            }
                                            prgs.Close();
                                            prgs = null;
                                        }
                                    }
                                }

                            }
                        }
                    }

                    if (failedIps.Count > 0)
                    {
                        foreach (string di in failedIps)
                        {
                            failedIpText = failedIpText + di + ",";
                        }
                        failedIpText = failedIpText.Substring(0, failedIpText.Length - 1);
                        System.Windows.Forms.MessageBox.Show(PublicDefine.translatelanguage1.TrMsg("以下IP: ", "以下IP ")
                            + failedIpText + " \n" + PublicDefine.translatelanguage1.GetMsg("用户可能未开机或并未连接，无法传输。", "The above IP"));
                    }
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("用户可能未开机或并未连接，无法传输。", "Error"));
                }
                this.ClearAllSelection();
            }
        }
        /// <summary>
        /// 提示全部页标签传输
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendAll_Click(object sender, EventArgs e)
        {
            // Toolbar Send button: sends the selected keys of all pages.
            this.SendAllPages();
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Save_Click(object sender, EventArgs e)
        {
            // Toolbar Save button: saves every key and repaints the pages.
            SaveMap_Click(sender, e);
            tabControl1.Refresh();
        }
        /// <summary>
        /// Opens the UDP client and starts ReceiveLoop; the order matters because the loop returns
        /// at once while _UDPClient is null.
        /// </summary>
        public void Init()
        {
            OpenUdp();
            System.Threading.ThreadPool.QueueUserWorkItem(ReceiveLoop, null);
        }
        /// <summary>
        /// Replaces any existing client with a new one bound to the local port from GetPrinterPort.
        /// A failing Close still leaves the field null before the new client is created.
        /// </summary>
        private void OpenUdp()
        {
            try
            {
                if (_UDPClient != null) _UDPClient.Close();
            }
            finally
            {
                _UDPClient = null;
            }
            _UDPClient = new UdpClient(GetPrinterPort());
            // Broadcast must be enabled for SendUdp's fallback of sending to the broadcast address
            // when no IP is given.
            _UDPClient.EnableBroadcast = true;
            _UDPClient.MulticastLoopback = true;
        }
        /// <summary>
        /// Polls Available and hands each datagram to the pool so the loop can go straight back to
        /// reading. Exceptions are swallowed so the loop keeps running. It returns once Free has
        /// dropped the client (the client or its socket is null).
        /// </summary>
        private void ReceiveLoop(object state)
        {
            // Receive fills remote with the sender's address and port for each datagram.
            IPEndPoint remote = null;
            while (true)
            {
                try
                {
                    // Free closes the client and sets the field to null, which ends this loop on
                    // its next pass.
                    if (_UDPClient == null || _UDPClient.Client == null) return;
                    if (!(_UDPClient.Available > 0))
                    {
                        continue;
                    }
                    byte[] buffer = _UDPClient.Receive(ref remote);
                    DataBag bag = new DataBag();
                    bag.FromIP = remote.Address.ToString();
                    bag.FromPort = remote.Port;
                    bag.Buffer = buffer;
                    bag.GTime = DateTime.Now;
                    // Storing happens on another pool thread so this loop returns to reading right
                    // away.
                    System.Threading.ThreadPool.QueueUserWorkItem(StoreReceived, bag);
                }
                catch (ObjectDisposedException)
                {
                }
                catch (SocketException)
                {
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Adds one received buffer to listbyte under LOCK, the same lock Checkin takes, so the
        /// list is never changed during a search.
        /// </summary>
        private void StoreReceived(object state)
        {
            try
            {
                DataBag bag = (DataBag)state;
                lock (LOCK)
                {
                    listbyte.Add(bag.Buffer);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Sends one datagram to the given IP on port 5003, or to the broadcast address when ip is
        /// null or empty. A bad IP or a send error is swallowed, so the caller only sees it as a
        /// missing acknowledgement.
        /// </summary>
        private void SendUdp(byte[] data, string ip = null)
        {
            DataBag bag = new DataBag();
            bag.FromIP = GetLocalIP();
            bag.FromPort = _UDPPort;
            bag.Buffer = data;
            bag.TargetIP = ip;
            bag.TargetPort = _UDPPort;
            bag.GTime = DateTime.Now;
            try
            {
                IPAddress target = string.IsNullOrEmpty(ip) ? IPAddress.Broadcast : IPAddress.Parse(ip);
                _UDPClient.Send(data, data.Length, new IPEndPoint(target, _UDPPort));
            }
            catch
            {
            }
        }
        private string GetLocalIP()
        {
            string ip = LocalPC.GetLocalIP();
            if (ip.Equals("")) ip = "127.0.0.1";
            return ip;
        }
        /// <summary>
        /// Looks for the expected acknowledgement among received datagrams and removes the first
        /// one that holds it, so one reply satisfies one wait only. Replies that never match stay
        /// in the list.
        /// </summary>
        public static bool Checkin(byte[] bArr)
        {
            bool found = false;
            lock (LOCK)
            {
                if (listbyte != null && listbyte.Count != 0)
                {
                    foreach (byte[] item in listbyte)
                    {
                        // Both sides are compared as hex text, so a datagram matches when the
                        // acknowledgement's bytes appear anywhere inside it.
                        if (ScaleConverter.ByteArr2HexStr(item).IndexOf(ScaleConverter.ByteArr2HexStr(bArr)) > -1)
                        {
                            found = true;
                            // Breaking right after Remove keeps the foreach from moving on over a
                            // list that has changed.
                            listbyte.Remove(item);
                            break;
                        }
                    }
                }
            }
            return found;
        }
        /// <summary>
        /// Closes the UDP client, which ends ReceiveLoop, and the shared serial port if open; the
        /// client field is set to null even if Close throws.
        /// </summary>
        public void Free()
        {
            try
            {
                if (_UDPClient != null) _UDPClient.Close();
                if (com.IsOpen)
                {
                    com.Close();
                }
            }
            finally
            {
                _UDPClient = null;
            }
        }
        /// <summary>
        /// 传输全部已保存的标签数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendDatabase_Click(object sender, EventArgs e)
        {
            // Sends every saved row of UpDownCaption, selected or not, to every device, with the
            // same UDP retry and serial rules as SendCurrentPage. AutoFilePrint also calls it with
            // null arguments after an import.
            failedIpText = string.Empty;
            failedIps.Clear();
            this.GetTags();
            if (Taglist == null || Taglist.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show(PublicDefine.translatelanguage1.TrMsg("未找到任何电子秤数据，请进行系统设置后再重新尝试！", "The Setting has been saved!"));
            }
            else
            {
                try
                {
                    // Saves the grid first, so the table sent is exactly what the keys show.
                    this.SaveMap_Click(sender, e);
                    DataTable dt = new DataTable();
                    int k;
                    bool flags, anretv;
                    int cnt, m;
                    foreach (velveRex.Class.Tag da in Taglist)
                    {
                        if (da.ComType == 0)
                        {
                            if (!(string.IsNullOrEmpty(da.IP)))
                            {
                                if (!(_UDPClient == null))
                                {
                                    // 1320 is 33 pages times 40 keys, the largest number of rows
                                    // SaveMap_Click writes.
                                    ItemMaxCount = 1320;

                                    IntemCurrCount = 0;
                                    if (prgs == null)
                                    {
                                        prgs = new Progress();
                                    }
                                    prgs.Caption = PublicDefine.translatelanguage1.GetMsg("正在发送", "正在发送");
                                    prgs.Message = PublicDefine.translatelanguage1.GetMsg("正在发送中,请稍等...", "Sending , please wait...");
                                    prgs.execute();
                                    OnPosition = (OnEventPosition)Delegate.Combine(OnPosition, new OnEventPosition(opOnPosition));
                                    dt = opcDb.ReadRowsDataTable("select * from UpDownCaption");
                                    if (dt.Rows.Count > 0)
                                    {
                                        for (k = 0; k < dt.Rows.Count; k++)
                                        {
                                            IntemCurrCount = IntemCurrCount + 1;
                                            flags = false;
                                            anretv = false;
                                            for (cnt = 0; cnt < 6; cnt++)
                                            {
                                                // Here the row's UpName and DownName decide which
                                                // frames are sent, where the other sends use the
                                                // key's captions.
                                                if (!(string.IsNullOrEmpty(dt.Rows[k]["UpName"].ToString())))
                                                {
                                                    flags = true;
                                                    sendBytes = Encoding.Default.GetBytes(BuildUpLabelPacket(dt.Rows[k]["Num"].ToString(), dt.Rows[k]["UpCode"].ToString(), dt.Rows[k]["Uppric"].ToString(), dt.Rows[k]["upMemPric"].ToString(), da.Unit, dt.Rows[k]["UPUnitweight"].ToString(), dt.Rows[k]["UpName"].ToString()));
                                                    SendUdp(sendBytes, da.IP); rb_ReceivOK = BuildAck(dt.Rows[k]["Num"].ToString(), "b");
                                                    m = 0;
                                                    while (true)
                                                    {
                                                        ++m;
                                                        Thread.Sleep(20);
                                                        if (Checkin(rb_ReceivOK))
                                                        {
                                                            anretv = true;
                                                            break;
                                                        }
                                                        if (m > 50) break;
                                                    }
                                                }
                                                else if (!(string.IsNullOrEmpty(dt.Rows[k]["DownName"].ToString())))
                                                {
                                                    flags = true;
                                                    sendBytes = Encoding.Default.GetBytes(BuildEmptyUpPacket(dt.Rows[k]["Num"].ToString()));
                                                    SendUdp(sendBytes, da.IP); rb_ReceivOK = BuildAck(dt.Rows[k]["Num"].ToString(), "b");
                                                    m = 0;
                                                    while (true)
                                                    {
                                                        ++m; Thread.Sleep(20);
                                                        if (Checkin(rb_ReceivOK))
                                                        { anretv = true; break; }
                                                        if (m > 50) break;
                                                    }
                                                }
                                                if (anretv) break;
                                            }
                                            if (flags && !anretv)
                                            {
                                                if (failedIps.IndexOf(da.IP) < 0) failedIps.Add(da.IP);
                                                // A failure ends this tag's row loop; the remaining
                                                // rows are not sent to that device.
                                                break;
                                            }
                                            anretv = false;
                                            flags = false;
                                            for (cnt = 0; cnt < 6; cnt++)
                                            {
                                                if (!(string.IsNullOrEmpty(dt.Rows[k]["DownName"].ToString())))
                                                {
                                                    flags = true;
                                                    sendBytes = Encoding.Default.GetBytes(BuildDownLabelPacket(dt.Rows[k]["Num"].ToString(), dt.Rows[k]["DownCode"].ToString(), dt.Rows[k]["Downpric"].ToString(), dt.Rows[k]["DownmemPric"].ToString(), da.Unit, dt.Rows[k]["DwonUnitweight"].ToString(), dt.Rows[k]["DownName"].ToString()));
                                                    SendUdp(sendBytes, da.IP); rb_ReceivOK = BuildAck(dt.Rows[k]["Num"].ToString(), "d");
                                                    m = 0;
                                                    while (true)
                                                    {
                                                        ++m; Thread.Sleep(20);
                                                        if (Checkin(rb_ReceivOK))
                                                        { anretv = true; break; }
                                                        if (m > 50) break;
                                                    }
                                                }
                                                else if (!(string.IsNullOrEmpty(dt.Rows[k]["UpName"].ToString())))
                                                {
                                                    flags = true;
                                                    sendBytes = Encoding.Default.GetBytes(BuildEmptyDownPacket(dt.Rows[k]["Num"].ToString()));
                                                    SendUdp(sendBytes, da.IP); rb_ReceivOK = BuildAck(dt.Rows[k]["Num"].ToString(), "d");
                                                    m = 0;
                                                    while (true)
                                                    {
                                                        ++m;
                                                        Thread.Sleep(20);
                                                        if (Checkin(rb_ReceivOK))
                                                        { anretv = true; break; }
                                                        if (m > 50) break;
                                                    }
                                                }
                                                if (anretv) break;
                                            }
                                            if (flags && !anretv)
                                            {
                                                if (failedIps.IndexOf(da.IP) < 0) failedIps.Add(da.IP);
                                                break;
                                            }
                                            if (!(OnPosition == null)) OnPosition(IntemCurrCount, ItemMaxCount, ref IsCancel);
                                            if (IsCancel)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    prgs.Close();
                                    prgs = null;
                                }
                            }
                        }
                        else if (da.ComType == 1)
                        {
                            if (!(string.IsNullOrEmpty(da.ComName)))
                            {
                                if (com.IsOpen) { com.Close(); }
                                com.PortName = da.ComName;//设置串口号
                                com.Encoding = Encoding.ASCII;//设置读写的最简格式为ASCII
                                com.BaudRate = 9600;//设置波特率为9600
                                com.StopBits = StopBits.One;//设置停止位为1
                                com.DataBits = 8;
                                com.Open();//打开串口
                                Thread.Sleep(100);
                                if (!(com == null || !com.IsOpen))
                                {
                                    ItemMaxCount = 1320;

                                    IntemCurrCount = 0;
                                    if (prgs == null)
                                    {
                                        prgs = new Progress();
                                    }
                                    prgs.Caption = PublicDefine.translatelanguage1.GetMsg("正在发送", "正在发送");
                                    prgs.Message = PublicDefine.translatelanguage1.GetMsg("正在发送中,请稍等...", "Sending , please wait...");
                                    prgs.execute();
                                    OnPosition = (OnEventPosition)Delegate.Combine(OnPosition, new OnEventPosition(opOnPosition));
                                    dt = opcDb.ReadRowsDataTable("select * from UpDownCaption");
                                    if (dt.Rows.Count > 0)
                                    {
                                        for (k = 0; k < dt.Rows.Count; k++)
                                        {
                                            IntemCurrCount = IntemCurrCount + 1;
                                            // Serial rows get one write per named side with a 200
                                            // ms pause and no reply check.
                                            if (!(string.IsNullOrEmpty(dt.Rows[k]["UpName"].ToString())))
                                            {
                                                com.Write(BuildUpLabelPacket(dt.Rows[k]["Num"].ToString(), dt.Rows[k]["UpCode"].ToString(), dt.Rows[k]["Uppric"].ToString(), dt.Rows[k]["upMemPric"].ToString(), da.Unit, dt.Rows[k]["UPUnitweight"].ToString(), dt.Rows[k]["UpName"].ToString()));
                                                Thread.Sleep(200);
                                            }
                                            if (!(string.IsNullOrEmpty(dt.Rows[k]["DownName"].ToString())))
                                            {
                                                com.Write(BuildDownLabelPacket(dt.Rows[k]["Num"].ToString(), dt.Rows[k]["DownCode"].ToString(), dt.Rows[k]["Downpric"].ToString(), dt.Rows[k]["DownmemPric"].ToString(), da.Unit, dt.Rows[k]["DwonUnitweight"].ToString(), dt.Rows[k]["DownName"].ToString()));
                                                Thread.Sleep(200);
                                            }
                                            if (!(OnPosition == null)) OnPosition(IntemCurrCount, ItemMaxCount, ref IsCancel);
                                            if (IsCancel)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    prgs.Close();
                                    prgs = null;
                                }
                            }
                        }
                    }
                    if (failedIps.Count > 0)
                    {
                        foreach (string di in failedIps)
                        {
                            failedIpText = failedIpText + di + ",";
                        }
                        failedIpText = failedIpText.Substring(0, failedIpText.Length - 1);
                        System.Windows.Forms.MessageBox.Show(PublicDefine.translatelanguage1.TrMsg("以下IP: ", "以下IP ")
                            + failedIpText + " \n" + PublicDefine.translatelanguage1.GetMsg("用户可能未开机或并未连接，无法传输。", "The above IP"));
                    }
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("用户可能未开机或并未连接，无法传输。", "Error"));
                }
                this.ClearAllSelection();
            }
        }
        #endregion

        /// <summary>
        /// Clears every key on every page after two confirmations, a Yes in the message box and OK
        /// from PassForm, then saves so UpDownCaption holds blank rows for all keys.
        /// </summary>
        private void ClearAll_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == System.Windows.Forms.MessageBox.Show(PublicDefine.translatelanguage1.GetMsg("是否确定清除所有标签数据？", "Notice"), PublicDefine.translatelanguage1.GetMsg("警告", "Warning"), MessageBoxButtons.YesNo))
            {
                PassForm ps = new PassForm();
                if (DialogResult.OK == ps.ShowDialog())
                {
                    for (int i = 0; i < this.tabControl1.TabPages.Count; i++)
                    {
                        ((velveRex.Controls.MPanelLayout)tabControl1.TabPages[i].Controls[0]).ClearButtonStatus();
                        foreach (velveRex.Controls.MButtonLayout key in ((velveRex.Controls.MPanelLayout)this.tabControl1.TabPages[i].Controls[0]).Buttons)
                        {
                            key.UpCaption = "";
                            key.UpCode = "";
                            key.UpPrice = 0.00;
                            key.UpMemPrice = 0.00;
                            key.UpTypeIndex = 0;
                            key.UpBackColor = Color.White;
                            key.UpFontColor = Color.Black;
                            key.UpFont = new System.Drawing.Font("宋体", 10, FontStyle.Regular);
                            key.DownTypeIndex = 0;
                            key.DownCaption = "";
                            key.DownCode = "";
                            key.DownPrice = 0.00;
                            key.DownMemPrice = 0.00;
                            key.DownBackColor = Color.White;
                            key.DownFontColor = Color.Black;
                            key.DownFont = new System.Drawing.Font("宋体", 10, FontStyle.Regular);
                            key.IsLine = false;
                            key.BackBmp = "";
                        }
                        ((velveRex.Controls.MPanelLayout)tabControl1.TabPages[i].Controls[0]).Refresh();
                    }
                    // Saving writes the blank keys to the database; without it the cleared grid
                    // would be replaced by the old rows on the next load.
                    this.SaveMap_Click(sender, e);
                }
            }

        }
        /// <summary>
        /// Stops AutoFilePrint after its current pass and closes the UDP client and serial port,
        /// which ends ReceiveLoop.
        /// </summary>
        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            isClosing = true;
            Free();
        }
        /// <summary>
        /// 自动导入设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Options_Click(object sender, EventArgs e)
        {
            // Loads the auto-import settings into the options dialog and, on OK, replaces the
            // FileSet table with one new row.
            string strSql = "select *from FileSet";
            System.Data.DataTable dtd = opcDb.ReadRowsDataTable(strSql);
            if (dtd.Rows.Count > 0)
            {
                option.RetryTime = dtd.Rows[0]["retime"].ToString();
                option.AutoStr = dtd.Rows[0]["AutoLoad"].ToString();
                // FileType must be numeric text here; openfile later uses the same value as the
                // field-set index.
                option.index = Convert.ToInt32(dtd.Rows[0]["FileType"].ToString());
            }

            if (option.ShowDialog() == DialogResult.OK)
            {
                // The table keeps a single row: the old one is deleted before the new one is
                // inserted, and Main_Load reads only the first row.
                opcDb.DeleteRows("Delete from FileSet"); //清除原数据
                opcDb.PostRow("INSERT INTO FileSet(retime,AutoLoad,FileType) VALUES(" + PublicDefine.QuotedStr(option.RetryTime) + "," + option.AutoStr + "," + option.index + ")");
            }
        }
    }
}
