using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;
using ScaleStandIn;
using velveRex.Class;
using velveRex.Controls;
using Xunit;

namespace PLUManager.Tests
{
    /// <summary>
    /// Scale jobs against the stand-in scale (stubs/ScaleStandIn) on 127.0.0.1: they run through
    /// DevicesTaskManager, DeviceInterface and the communication view, started from the program's
    /// own windows. Modal windows are answered as a user would: every scale ticked in the
    /// communication window, the file picked in a file dialog, Yes/OK in a message box, and the
    /// communication view closed once its jobs are done.
    /// </summary>
    public class ScaleTests : IDisposable
    {
        const string ScaleRow = "INSERT INTO PTSMachineTable (IsUse, ROJJqLq9k, MachineName, IPAddress, ModelNumber, CommType, TimeOut, MachineID, ScaleNum) VALUES (1, '1', 'Scale 1', '127.0.0.1', 'M', 'UDP', 3, '7', '1')";

        readonly string folder = Path.Combine(Path.GetTempPath(), "scale" + Guid.NewGuid().ToString("N"));
        readonly System.Windows.Forms.Timer answering = new System.Windows.Forms.Timer { Interval = 50 };
        readonly List<Form> made = new List<Form>();
        readonly List<Form> searches = new List<Form>();
        ScaleListener scale;
        string pick;
        Action restore = delegate { };

        public ScaleTests()
        {
            Directory.CreateDirectory(folder);
            answering.Tick += Answer;
            answering.Start();
        }

        public void Dispose()
        {
            answering.Dispose();
            foreach (Form f in made) f.Dispose();
            restore();
            if (scale != null) scale.Stop();
            Directory.Delete(folder, true);
        }

        [Fact]
        public void WriteTaskStoresTheDepartmentsOnTheScaleAndShowsProgressAsPositionOfMaximum()
        {
            Scale(0);
            MachineItems machines = new MachineItems();
            machines.AddDevice().Set(scale.Port, 9600, "1", "Scale 1", "127.0.0.1", deviceoption.doUDP, "", "");
            DataTable departments = new DataTable();
            departments.Columns.Add("DepartmentName");
            departments.Rows.Add("Meat");
            departments.Rows.Add("Fish");
            DataPackageClass.DepartmentPackage(PublicDefine.TaskManager1.AddTask(machines, TaskOption.toWrite, DeviceInterfaceOption.diOTDepartment), departments);
            List<string> progress = new List<string>();
            EventDeviceOnProgress shown = (job, id, max, value) => progress.Add(value + " / " + max);
            PublicDefine.TaskManager1.OnProgress += shown;
            try { Ui.Call(MainWindow(), "ShowCommunicateView", null, EventArgs.Empty); }
            finally { PublicDefine.TaskManager1.OnProgress -= shown; }

            Assert.Equal(new[] { "Name=Meat", "Name=Fish" }, Kept("TDepartment"));
            Assert.Equal(new[] { "1 / 2", "2 / 2" }, progress);
        }

        [Fact]
        public void JobToAnAddressWhereNothingAnswersEndsFailedWithItsErrorShown()
        {
            Scale(0);
            int silent = scale.Port;
            scale.Stop();
            scale = null;
            MachineItems machines = new MachineItems();
            machines.AddDevice().Set(silent, 9600, "1", "Scale 1", "127.0.0.1", deviceoption.doUDP, "", "");
            PublicDefine.TaskManager1.AddTask(machines, TaskOption.toRead, DeviceInterfaceOption.diOTUpReport);
            DateTime start = DateTime.Now;
            Ui.Call(MainWindow(), "ShowCommunicateView", null, EventArgs.Empty);

            Assert.True(DateTime.Now - start < TimeSpan.FromSeconds(20));
            DataGridViewRow row = Ui.Field<DataGridView>(PublicDefine.CmmView, "DG1").Rows[0];
            Assert.Equal("dtoFail", row.Cells[1].Value);
            Assert.NotEqual("", row.Cells[6].Value);
        }

        [Fact]
        public void DownloadSaleRecordsSavesTheScalesSalesInFReport()
        {
            using (TestDb.WithSchema(ScaleRow))
            {
                Scale(5002, "TUpRe",
                    "lfCode=12\tsaletime=2024-05-06 10:11:12\tcode=2000012\torgprice=3.5\tprice=3\tsumprice=3.75\tWeightPcs=1.25\ttare=0.05\tscaleno=1\tDiscount=2\tcrc=77",
                    "lfCode=13\tsaletime=2024-05-06 10:12:00\tprice=8\tWeightPcs=0",
                    "lfCode=14\tsaletime=2024-05-07 09:00:01\tprice=2\tsumprice=6\tWeightPcs=3\tIsPcsFlag=1\tIsBack=1\tcrc=78");
                Ui.Call(MainWindow(), "DownloadSaleRecord_Click");
                Ui.Call(MainWindow(), "DownloadSaleRecord_Click");

                Assert.Equal("12 2024-05-06  10:11:12 2000012 3.5 3 3.75 1.25 0.05   1  2 0 0 77|" +
                             "14 2024-05-07  09:00:01  0 2 6 3000 0     0 1 1 78|",
                    TestDb.Rows("select FLU, Sdate, Stime, Barcode, ItemPrice, ItemPrice2, SaleMoney, SaleNumber, tareweight, Labelno, Pos, ScaleId, Kwd, Discount, IsPrice, IsBack, crc from FReport"));
            }
        }

        [Fact]
        public void TransferToDbSavesTheScalesPluEntriesInFPlu()
        {
            using (TestDb.WithSchema(ScaleRow))
            {
                Scale(5002, "TPLU", "lfCode=7\tname1=Kiwi\tprice=1.5");
                Ui.Call(MainWindow(), "TransferToDb_Click");
                Assert.Equal("7 Kiwi 1.5|", TestDb.Rows("select lfCode, name1, price from FPlu"));
                // The save fills FPlu_HZ with the department numbers in two statements.
                Assert.Equal("21|", TestDb.Rows("select count(*) from FPlu_HZ where lfCode between 3 and 23"));
            }
        }

        [Fact]
        public void EachReportReadFromTheScaleIsSavedInItsTableOneValuePerColumn()
        {
            using (TestDb.WithSchema())
            {
                Scale(0, "TBuRe", "Depart=2\tTotalPrice=6\tWeightPcs=1.5\tSaleTimes=1");
                Scale(0, "TZuRe", "group=4\tTotalPrice=5\tWeightPcs=1\tSaleTimes=2");
                Scale(0, "TDanRe", "PluNum=12\tTotalPrice=7.5\tWeightPcs=2.5\tSaleTimes=3");
                Scale(0, "TLinRe", "WSaleTimes=1\tWTotalPrice=2\tWeight=0.5\tPSaleTimes=3\tPTotalPrice=4\tPCS=6");
                Scale(0, "TTotalRe", "Ptime=9\tSaleTotal=100\tWeightTotal=20\tPluDis=1\tTotalDis=2\tTimes=30\tBuyernum=10\tCancelTime=1\tItemTime=40");
                Scale(0, "TMonthRe", "Ptime=5\tSaleTotal=80");
                Scale(0, "THourRe", "Hour0=1\tHour23=24");
                Scale(0, "TMarpro", "barcode=1\tdept=2\tlabel1=3\tgroup=4\tIsdiscount=1\tIsRecom=0\tIsQuality=1\tIsPackage=0\tIsprice=1");
                Scale(0, "TPLU", "lfCode=101\tname1=Apple\tprice=2.5");
                MachineItems machines = new MachineItems();
                machines.AddDevice().Set(scale.Port, 9600, "1", "Scale 1", "127.0.0.1", deviceoption.doUDP, "", "");
                machines[0].ID = "7";
                PublicDefine.TaskManager1.AddTask(machines, TaskOption.toRead, DeviceInterfaceOption.diOTBuRe, DeviceInterfaceOption.diOTZuRe, DeviceInterfaceOption.diOTDanRe,
                    DeviceInterfaceOption.diOTLinRe, DeviceInterfaceOption.dioTTotalRe, DeviceInterfaceOption.dioTHourRe, DeviceInterfaceOption.diOTMarpro, DeviceInterfaceOption.diOTPLU, DeviceInterfaceOption.dioTMonthRe);
                Ui.Call(MainWindow(), "ShowCommunicateView", null, EventArgs.Empty);
                // Read again, the scale's rows replace the ones kept for it.
                PublicDefine.TaskManager1.AddTask(machines, TaskOption.toRead, DeviceInterfaceOption.diOTBuRe, DeviceInterfaceOption.dioTMonthRe);
                Ui.Call(MainWindow(), "ShowCommunicateView", null, EventArgs.Empty);

                Assert.Equal("4 5 1 2 7 | 6 1.5 1 2 7|", TestDb.Rows("select Gru, Amount, weight, Sale, Flu, Logno from FReport_SortDetail order by Logno"));
                Assert.Equal("12 7.5 2.5 3 7|", TestDb.Rows("select Flu, Amount, weight, Sale, Scaleid from FReport_DT"));
                Assert.Equal("1 2 0.5 3 4 6   7|", TestDb.Rows("select * from FReport_LinS"));
                Assert.Equal("9 100 20 1 2 30 10 1 40|", TestDb.Rows("select * from FReport_Total"));
                Assert.Equal("7 1 0 24 7|", TestDb.Rows("select Flu, T0, T12, T23, Scaleid from FReport_Hour"));
                Assert.Equal("2 4 3 1 1 1 0 1 0|", TestDb.Rows("select * from Fmarpro"));
                Assert.Equal("101 Apple 2.5|", TestDb.Rows("select lfCode, name1, price from FPlu"));
                Assert.Equal("5 80 7 " + DateTime.Now.Month + "|", TestDb.Rows("select Flu, Amount, Scaleid, Mo from FReport_Month"));
            }
        }

        [Fact]
        public void RecipeAndSalesPackagesSendTheirPg7FileToTheScale()
        {
            using (TestDb.WithSchema(ScaleRow))
            {
                Scale(5002);
                byte[] recipe = Enumerable.Range(0, 1500).Select(i => (byte)i).ToArray();
                File.WriteAllBytes(pick = Path.Combine(folder, "recipe.pg7"), recipe);
                Ui.Call(MainWindow(), "UploadRecipePackage_Click");
                Assert.Equal(recipe, Sent("TProgram"));

                File.WriteAllText(pick = Path.Combine(folder, "sales.pg7"), "sales");
                Ui.Call(MainWindow(), "UploadSalesPackage_Click");
                Assert.Equal("sales", Encoding.ASCII.GetString(Sent("TProgram")));
            }
        }

        [Fact]
        public void FontPackageIsPaddedWithZerosToWholeBlocksOf256AndSent()
        {
            using (TestDb.WithSchema(ScaleRow))
            {
                Scale(5002);
                File.WriteAllBytes(pick = Path.Combine(folder, "font.ft7"), Enumerable.Repeat((byte)'F', 300).ToArray());
                Ui.Call(MainWindow(), "UploadFontPackage_Click");

                byte[] padded = Enumerable.Repeat((byte)'F', 300).Concat(new byte[212]).ToArray();
                Assert.Equal(padded, File.ReadAllBytes(pick));
                Assert.Equal(padded, Sent("TFont"));
            }
        }

        [Fact]
        public void SalesOfAUsbSdbFileAreImportedIntoTheSalesTable()
        {
            using (TestDb.WithSchema())
            {
                File.WriteAllBytes(Path.Combine(folder, "鲜售数据1.sdb"), Sdb(12, 3500, 1250, 0, 77).Concat(Sdb(14, 2000, 3, 3, 78)).Concat(Sdb(15, 1000, 0, 0, 79)).ToArray());
                File.WriteAllBytes(Path.Combine(folder, "other.sdb"), Sdb(16, 1000, 1000, 0, 80));
                // The folder, mounted under /media, stands for the removable drive.
                string drive = "/media/plu" + Guid.NewGuid().ToString("N");
                Directory.CreateDirectory(drive);
                Command("mount", "--bind " + folder + " " + drive);
                try
                {
                    Ui.Call(MainWindow(), "ImportSaleFromUsb_Click");
                    // A file with a record that can't be read (a negative net) imports nothing.
                    File.WriteAllBytes(Path.Combine(folder, "鲜售数据2.sdb"), Sdb(17, 1000, -5, 0, 81).Concat(Sdb(18, 1000, 1000, 0, 82)).ToArray());
                    Ui.Call(MainWindow(), "ImportSaleFromUsb_Click");
                }
                finally
                {
                    Command("umount", drive);
                    Directory.Delete(drive);
                }

                Assert.Equal("20240506101112 12 3.5 3.5 4.375 4.375 1.25 0.05 2000012 1 0 0 0 77|" +
                             "20240506101112 14 2 2 4.375 4.375 3 0.05 2000012 1 0 1 1 78|",
                    TestDb.Rows("select SaleTime, lfCode, OrgPrice, Price, OrgSumPrice, SumPrice, Weightpcs, Tare, Code, ScaleNo, DiscountPrice, ispcsflag, isback, CRC from aPA902CYM"));
            }
        }

        /// <summary>
        /// One 128-byte sale of a .sdb file sold 2024-05-06 10:11:12 on scale 1: numbers big-endian,
        /// prices and weighed nets in thousandths; flags bit 0 counts pieces, bit 1 a return.
        /// </summary>
        static byte[] Sdb(int lfCode, long price, int net, byte flags, short crc)
        {
            byte[] sale = new byte[128];
            new byte[] { 0, 0x20, 0x24, 0x05, 0x06, 0x10, 0x11, 0x12 }.CopyTo(sale, 0);
            long[] numbers = { 1, lfCode, 2000012, price, price, 4375, 4375, net, 50 };
            int[] offsets = { 8, 12, 16, 24, 32, 40, 48, 56, 60, 64 };
            for (int i = 0; i < numbers.Length; i++)
                for (int b = offsets[i + 1] - 1, n = 0; b >= offsets[i]; b--, n += 8)
                    sale[b] = (byte)(numbers[i] >> n);
            sale[66] = flags;
            BitConverter.GetBytes(crc).CopyTo(sale, 126);
            return sale;
        }

        internal static void Command(string name, string arguments)
        {
            System.Diagnostics.Process p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(name, arguments) { UseShellExecute = false });
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
        }

        const string StoredScale = "INSERT INTO customer_Scale VALUES (1, 'Counter 1', 1, 0, '', 9600, '127.0.0.1', 1, 1, 0, 1, 3, 1, 10, 1, 0, 2, 3, 0, 0, " +
            "'00-11-22-33-44-55', '255.0.0.0', '127.0.0.1', 1, 2, 2, 0, 0, 5, 80, 0, 0, 0, 30, '', '127.0.0.1')";

        [Fact]
        public void MachineeditSavesANewScaleRowAndDeletesIt()
        {
            using (TestDb.WithSchema())
            {
                Machineedit form = OpenMachineedit();
                DataGridView grid = Ui.Field<DataGridView>(form, "dataGridView1");
                Ui.Call(form, "btnNewSetting_Click");
                DataGridViewRow row = grid.Rows[0];
                grid.CurrentCell = row.Cells[0];
                Ui.Call(form, "menuitem_Click", Ui.Field<ContextMenuStrip>(form, "toolStripDropDownButton3").Items[0], EventArgs.Empty);
                row.Cells[1].Value = "5";
                row.Cells[2].Value = "Counter";
                row.Cells[3].Value = "127.0.0.1";
                row.Cells[10].Value = "2";
                Ui.Call(form, "btnSaveSetting_Click");
                Assert.Equal("1 Counter 1 0  115200 127.0.0.1 5 2|", TestDb.Rows("select ID, DeviceName, ConnectType, ConnectMode, CommonPortName, BaudRate, DeviceIP, Mcvalid, ScaleNo from customer_Scale"));
                Assert.Equal("条码秤 Counter", grid.Rows[0].Cells[0].Value + " " + grid.Rows[0].Cells[2].Value);

                grid.Rows[0].Selected = true;
                Ui.Call(form, "toolStripbuttondeletesetting_Click");
                Assert.Equal("", TestDb.Rows("select ID from customer_Scale"));
                Assert.Equal(0, grid.Rows.Count);
            }
        }

        [Fact]
        public void MachineeditCopyEditsAStoredScaleAndSyncSetsItsSettingsOnTheScale()
        {
            using (TestDb.WithSchema(StoredScale))
            {
                Scale(5002);
                Machineedit form = OpenMachineedit();
                DataGridView grid = Ui.Field<DataGridView>(form, "dataGridView1");
                grid.CurrentCell = grid.Rows[0].Cells[1];
                Ui.Call(form, "btnCopySet_Click");
                DeviceInfo setting = Ui.Field<DeviceInfo>(form, "objDeviceInfo");
                setting.DeviceName = "Counter 2";
                setting.ScaleNo = "4";
                Ui.Call(form, "toolStripButton14_Click");

                Assert.Equal("1 Counter 2 4 127.0.0.1|", TestDb.Rows("select ID, DeviceName, ScaleNo, OldDeviceIP from customer_Scale"));
                byte[] settings = Settings();
                Assert.Equal("Counter 2", Encoding.ASCII.GetString(settings, 8, 60).TrimEnd('\0'));
                Assert.Equal(new byte[] { 127, 0, 0, 1, 0, 0, 0x25, 0x80, 0, 4 }, settings.Skip(68).Take(10));
            }
        }

        [Fact]
        public void MachineeditSetIpSendsAddressBaudRateAndNumberAndReadsTheScaleBackBySearchingItsAddress()
        {
            using (TestDb.WithSchema(StoredScale))
            {
                Scale(5002);
                Machineedit form = OpenMachineedit();
                DataGridView grid = Ui.Field<DataGridView>(form, "dataGridView1");
                grid.CurrentCell = grid.Rows[0].Cells[1];
                grid.Rows[0].Cells[5].Value = "4800";
                grid.Rows[0].Cells[10].Value = "6";
                Ui.Call(form, "btnMachSysUpt_Click");

                byte[] settings = Settings();
                Assert.Equal(new byte[] { 127, 0, 0, 1, 0, 0, 0x12, 0xC0, 0, 6 }, settings.Skip(68).Take(10));
                Assert.Equal(1, Ui.Field<int>(searches.Single(), "foundCount"));
            }
        }

        [Fact]
        public void SearchWithNoAddressFindsTheScaleAtTheSearchSettingsAddress()
        {
            using (TestDb.WithSchema())
            {
                Scale(5002);
                SearchProgressForm search = new SearchProgressForm("", false);
                search.Show();
                for (int i = 0; i < 100 && Ui.Field<int>(search, "foundCount") == 0; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                Assert.Equal(1, Ui.Field<int>(search, "foundCount"));
                search.Close();
            }
        }

        const string LabelTypes = "INSERT INTO LabelType VALUES (1, 'Label scale')";
        const string StoredLabelScale = "INSERT INTO cmmmode VALUES (1, 'Counter 1', 1, 0, '', 9600, '127.0.0.1', 1, 1, 0, 1, 3, 1, 10, 1, 0, 2, 3, 0, 0, " +
            "'00:11:22:33:44:55', '255.0.0.0', '127.0.0.1', 1, 2, 2, 0, 0, 5, 80, 0, 0, 0, 30, '', '127.0.0.1')";

        [Fact]
        public void EMachineeditSavesANewScaleRowAndDeletesIt()
        {
            // Beside a stored scale with AID 6, leaving the grid saves the added row as a new scale.
            using (TestDb.WithSchema(LabelTypes, StoredLabelScale.Replace("VALUES (1,", "VALUES (6,")))
            {
                EMachineedit form = Open(new EMachineedit());
                DataGridView grid = Ui.Field<DataGridView>(form, "dataGridView1");
                Ui.Call(form, "AddLabelMenu_Click");
                DataGridViewRow row = grid.Rows[1];
                grid.CurrentCell = row.Cells[0];
                Ui.Call(form, "item_Click", Ui.Field<ContextMenuStrip>(form, "cMSLabelType").Items[0], EventArgs.Empty);
                row.Cells[1].Value = "5";
                row.Cells[2].Value = "Counter";
                row.Cells[3].Value = "127.0.0.1";
                row.Cells[10].Value = "2";
                Ui.Call(form, "DataGridView1_Leave");
                Assert.Equal("6 Counter 1 1 0  9600 127.0.0.1 1 1|7 Counter 1 0  2 127.0.0.1 5 2|", TestDb.Rows("select AID, ADeviceName, ATypeID, AMode, AComName, ABaudRate, ADeviceIP, Mcvalid, ScaleNo from cmmmode"));
                Ui.Call(form, "BSaveAll_Click");
                Assert.Equal("Label scale", grid.Rows[1].Cells[0].Value);

                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                Ui.Call(form, "BDelete_Click");
                Assert.Equal("6|", TestDb.Rows("select AID from cmmmode"));
                Assert.Equal(1, grid.Rows.Count);
            }
        }

        [Fact]
        public void EMachineeditEditsAStoredScaleAndDownloadSetsItsAddressOnTheScaleAndReadsItBack()
        {
            using (TestDb.WithSchema(LabelTypes, StoredLabelScale))
            {
                Scale(5002);
                EMachineedit form = Open(new EMachineedit());
                DataGridView grid = Ui.Field<DataGridView>(form, "dataGridView1");
                grid.CurrentCell = grid.Rows[0].Cells[1];
                Ui.Call(form, "BEdit_Click");
                EDeviceInfo device = Ui.Field<EDeviceInfo>(form, "wg");
                device.DeviceName = "Counter 2";
                device.ScaleNo = "6";
                Ui.Call(form, "BSaveAll_Click");
                Assert.Equal("1 Counter 2 0 9600 6 127.0.0.1|", TestDb.Rows("select AID, ADeviceName, AMode, ABaudRate, ScaleNo, OldDeviceIP from cmmmode"));

                grid.CurrentCell = grid.Rows[0].Cells[1];
                Ui.Call(form, "m_Item_Click");
                byte[] settings = Settings();
                Assert.Equal(new byte[] { 127, 0, 0, 1, 0, 0, 0x25, 0x80, 0, 6 }, settings.Skip(68).Take(10));
                Assert.Equal(1, Ui.Field<int>(searches.Single(), "foundCount"));
            }
        }

        [Fact]
        public void NetFormListsTheAddressesOfThisMachinesEthernetAdapters()
        {
            string text = Ui.Field<RichTextBox>(Open(new NetForm()), "richTxtbox").Text;
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces().Where(a => a.NetworkInterfaceType == NetworkInterfaceType.Ethernet))
            {
                Assert.Contains("Description : " + adapter.Description, text);
                foreach (UnicastIPAddressInformation address in adapter.GetIPProperties().UnicastAddresses.Where(a => a.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork))
                    Assert.Contains("IP            : " + address.Address, text);
            }
        }

        /// <summary>Machineedit is Main's machine editor in language 0 (Chinese), EMachineedit in the others.</summary>
        Machineedit OpenMachineedit()
        {
            Language(0);
            return Open(new Machineedit());
        }

        /// <summary>The language for this test, as chosen at the program's start; the shipped one afterwards.</summary>
        void Language(int id)
        {
            FieldInfo current = typeof(PublicDefine).GetField("currentlyLanguageId", BindingFlags.NonPublic | BindingFlags.Static);
            int shipped = (int)current.GetValue(null);
            current.SetValue(null, id);
            restore = () => current.SetValue(null, shipped);
        }

        T Open<T>(T form) where T : Form
        {
            made.Add(form);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Main's window; its constructor opens the database beside the exe, which its handlers do not use.</summary>
        static Main MainWindow()
        {
            Main main = (Main)FormatterServices.GetUninitializedObject(typeof(Main));
            GC.SuppressFinalize(main);
            return main;
        }

        /// <summary>Starts the stand-in scale on port (0: any), unless it runs, and gives it the records of one type.</summary>
        void Scale(int port, string type = null, params string[] records)
        {
            if (type != null) File.WriteAllLines(Path.Combine(folder, type + ".txt"), records);
            if (scale != null) return;
            scale = new ScaleListener(port, folder);
            scale.Start();
        }

        /// <summary>The records the stand-in scale keeps for a type.</summary>
        string[] Kept(string type)
        {
            string file = Path.Combine(folder, type + ".txt");
            return File.Exists(file) ? File.ReadAllLines(file) : new string[0];
        }

        /// <summary>The settings the stand-in scale keeps, once it has taken the last packet sent.</summary>
        byte[] Settings()
        {
            scale.Stop();
            scale = null;
            return File.ReadAllBytes(Path.Combine(folder, "Settings.bin"));
        }

        /// <summary>The file the stand-in scale was sent on a file channel, joined from its parts.</summary>
        byte[] Sent(string type)
        {
            return Kept(type).SelectMany(r => Convert.FromBase64String(r.Substring(r.IndexOf("\tData=") + 6))).ToArray();
        }

        /// <summary>Answers the modal windows the program shows.</summary>
        void Answer(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || !f.Modal) continue;
                if (f.GetType().Name == "MessageBoxForm" && f.DialogResult == DialogResult.None)
                {
                    f.DialogResult = Ui.Field<MessageBoxButtons>(f, "msgbox_buttons") == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
                }
                else if (f is CommunicateWindow)
                {
                    Ui.Field<CheckBox>(f, "selectAllCheckBox").Checked = true;
                    Ui.Field<Button>(f, "okButton").PerformClick();
                }
                else if (f is SearchProgressForm)
                {
                    if (!searches.Contains(f)) searches.Add(f);
                }
                else if (f is CommunicateView)
                {
                    if (PublicDefine.TaskManager1.IsCloseed) f.Close();
                }
                else if (f.GetType().Name == "DialogForm")
                    Ui.Choose(f, pick);
            }
        }
    }
}
