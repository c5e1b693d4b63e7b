using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using ScaleStandIn;
using velveRex.Class;
using velveRex.Controls;
using Xunit;

namespace PLUManager.Tests
{
    /// <summary>
    /// The setting windows, opened from the main window's menus: each shows what its
    /// table holds, keeps a saved edit for the next start of the program, and its send (or read)
    /// reaches the stand-in scale at 127.0.0.1:5002, the port the communication window gives every
    /// scale. Modal windows are answered as a user would: the test's answer for its dialog, every
    /// scale ticked in the communication window, the communication view closed once its jobs are
    /// done, OK in a message box.
    /// </summary>
    public class SettingFormTests : IDisposable
    {
        const string ScaleRow = "INSERT INTO PTSMachineTable (IsUse, ROJJqLq9k, MachineName, IPAddress, ModelNumber, CommType, TimeOut, MachineID, ScaleNum) VALUES (1, '1', 'S1', '127.0.0.1', 'M', 'UDP', 3, '1', '1')";

        readonly string ini = Path.Combine(Application.StartupPath, "system.ini");
        readonly string iniBefore;
        readonly string folder = Path.Combine(Path.GetTempPath(), "scale" + Guid.NewGuid().ToString("N"));
        readonly ScaleListener scale;
        readonly Timer answering = new Timer { Interval = 50 };
        readonly Dictionary<Type, Action<Form>> answers = new Dictionary<Type, Action<Form>>();
        readonly HashSet<Form> answered = new HashSet<Form>();
        readonly Dictionary<Form, DateTime> opened = new Dictionary<Form, DateTime>();
        readonly List<Form> made = new List<Form>();
        TestDb db;

        public SettingFormTests()
        {
            iniBefore = File.Exists(ini) ? File.ReadAllText(ini) : null;
            scale = new ScaleListener(5002, folder);
            scale.Start();
            answers[typeof(Login)] = f =>
            {
                Ui.Field<TextBox>(f, "userNameTextBox").Text = "admin";
                Ui.Field<TextBox>(f, "passwordTextBox").Text = "123456";
                Ui.Call(f, "okButton_Click");
            };
            answering.Tick += Answer;
            answering.Start();
        }

        public void Dispose()
        {
            answering.Dispose();
            foreach (Form f in made) f.Dispose();
            scale.Stop();
            Directory.Delete(folder, true);
            if (db != null) db.Dispose();
            if (iniBefore == null) File.Delete(ini); else File.WriteAllText(ini, iniBefore);
        }

        [Fact]
        public void QrCodeAndAdvertTextsShowTheNewestRowSaveOnOkOnlyAndAreSent()
        {
            Main main = Start("INSERT INTO EQ VALUES ('old qr', '2024-01-01 08:00:00'), ('last qr', '2024-03-01 08:00:00')",
                              "INSERT INTO AD VALUES ('last ad', '2024-03-01 08:00:00'), ('old ad', '2024-01-01 08:00:00')");
            foreach (string[] job in new[] { new[] { "EqMessage_Click", "EqMessage", "EQ", "TQRCodeMessage", "QRCodeText", "qr" },
                                             new[] { "AdMessage_Click", "AdMessage", "AD", "TIAdMessage", "AdText", "ad" } })
            {
                List<string> shown = new List<string>();
                Type form = job[0] == "EqMessage_Click" ? typeof(EQForm) : typeof(AdForm);
                answers[form] = f =>
                {
                    shown.Add((string)form.GetProperty(job[1]).GetValue(f));
                    form.GetProperty(job[1]).SetValue(f, "Tom's " + job[5]);
                    Ui.Call(f, "sendButton_Click");
                    Ui.Field<Button>(f, "okButton").PerformClick();
                };
                Ui.Call(main, job[0]);

                Assert.Equal(new[] { job[4] + "=Tom's " + job[5] }, Kept(job[3]));
                main = Start();
                answers[form] = f =>
                {
                    shown.Add((string)form.GetProperty(job[1]).GetValue(f));
                    form.GetProperty(job[1]).SetValue(f, "not kept");
                    Ui.Field<Button>(f, "cancelButton").PerformClick();
                };
                Ui.Call(main, job[0]);
                Assert.Equal(new[] { "last " + job[5], "Tom's " + job[5] }, shown);
                Assert.Equal("Tom's " + job[5] + "|", TestDb.Rows("select eqmessage from " + job[2]));
            }
        }

        [Fact]
        public void UnitWeightsShowTheTableKeepAnEditAndTheSavedUnitsAreSent()
        {
            Main main = Start("INSERT INTO UnitWeight VALUES (1, 'kg', 'kilogram'), (3, 'lb', 'pound')");
            Ui.Call(main, "UnitSetting_Click");
            DataGridView grid = Ui.Field<DataGridView>(Shown(main), "unitView");
            Assert.Equal("kg kilogram| |lb pound| | |", Text(grid));
            grid.Rows[1].Cells[0].Value = "g";
            grid.Rows[1].Cells[1].Value = "gram";
            Ui.Call(Shown(main), "saveToolStripButton_Click");
            grid.Rows[4].Cells[0].Value = "unsaved";

            Ui.Call(main = Start(), "UnitSetting_Click");
            Assert.Equal("kg kilogram|g gram|lb pound| | |", Text(Ui.Field<DataGridView>(Shown(main), "unitView")));
            Ui.Call(Shown(main), "communicateToolStripButton_Click");
            Assert.Equal(new[] { "id=1\tName=kg", "id=2\tName=g", "id=3\tName=lb", "id=4\tName=", "id=5\tName=" }, Kept("TUnitWeight"));
        }

        [Fact]
        public void CustomBarcodeRowEditedInItsDialogIsKeptShownWithItsItemAndAllEightyRowsAreSent()
        {
            Main main = Start("INSERT INTO BarCodeSet VALUES (0, 0, 5, 1, 0, 7, 4)");
            Ui.Call(main, "CustomBarCode_Click");
            Form form = Shown(main);
            DataGridView grid = Ui.Field<DataGridView>(form, "barCodeView");
            Assert.Equal(80, grid.Rows.Count);
            Assert.Equal(new barcodeitems()[3].Caption + " 5 1 0 7 4", Text(grid.Rows[0]));

            answers[typeof(DefbarCodeedit)] = f =>
            {
                Ui.Field<ComboBox>(f, "cmbItem").SelectedIndex = 0;
                Ui.Field<ComboBox>(f, "cmbLength").SelectedIndex = 6;
                Ui.Field<ComboBox>(f, "cmbShift").SelectedIndex = 2;
                Ui.Field<ComboBox>(f, "cmbChecksum").SelectedIndex = 1;
                Ui.Field<Button>(f, "btnOK").PerformClick();
            };
            Ui.Call(form, "barCodeView_CellDoubleClick", grid, new DataGridViewCellEventArgs(1, 9));
            answers[typeof(DefbarCodeedit)] = f =>
            {
                Ui.Field<ComboBox>(f, "cmbItem").SelectedIndex = 2;
                Ui.Field<Button>(f, "btnCancel").PerformClick();
            };
            Ui.Call(form, "barCodeView_CellDoubleClick", grid, new DataGridViewCellEventArgs(1, 0));
            Ui.Call(form, "saveToolStripButton_Click");

            Ui.Call(main = Start(), "CustomBarCode_Click");
            grid = Ui.Field<DataGridView>(Shown(main), "barCodeView");
            Assert.Equal(new barcodeitems()[3].Caption + " 5 1 0 7 4", Text(grid.Rows[0]));
            Assert.Equal(new barcodeitems()[0].Caption + " 6 2 1 0 1", Text(grid.Rows[9]));
            Assert.Equal(" 0 0 0 0 0", Text(grid.Rows[8]));
            Ui.Call(Shown(main), "communicateToolStripButton_Click");
            string[] sent = Kept("TDefBarCode");
            Assert.Equal(80, sent.Length);
            Assert.Equal(new[] { "Value=7\tLen=5\tCommand=4\tShift=1\tChkSum=0", "Value=0\tLen=0\tCommand=0\tShift=0\tChkSum=0", "Value=0\tLen=6\tCommand=1\tShift=2\tChkSum=1" },
                new[] { sent[0], sent[8], sent[9] });
        }

        [Fact]
        public void PrintSettingKeepsLabelIndexAndFileAndSendsTheLabelFile()
        {
            string label = Path.Combine(folder, "shelf.lb7");
            File.WriteAllBytes(label, new byte[] { 1, 2, 3, 250 });
            Main main = Start("INSERT INTO SystemParameter VALUES (2, 'old.lb7')");
            string shown = null, refused = null;
            answers[typeof(SystemP)] = f =>
            {
                shown = Ui.Field<TextBox>(f, "indexTextBox").Text + " " + Ui.Field<TextBox>(f, "fileTextBox").Text;
                Ui.Field<TextBox>(f, "indexTextBox").Text = "";
                Ui.Call(f, "sendButton_Click");
                Ui.Call(f, "okButton_Click");
                refused = TestDb.Rows("select LabelIndex, LabelFile from SystemParameter") + f.DialogResult;
                Ui.Field<TextBox>(f, "indexTextBox").Text = "3";
                Ui.Field<TextBox>(f, "fileTextBox").Text = label;
                Ui.Call(f, "sendButton_Click");
                Ui.Call(f, "okButton_Click");
            };
            Ui.Call(main, "PrintSetting_Click");
            Assert.Equal("2 old.lb7", shown);
            Assert.Equal("2 old.lb7|None", refused);
            Assert.Equal(new[] { "LabelIndex=3\tFileName=" + label + "\tPart=0\tData=AQID+g==" }, Kept("TXcLabel"));

            answers[typeof(SystemP)] = f =>
            {
                shown = Ui.Field<TextBox>(f, "indexTextBox").Text + " " + Ui.Field<TextBox>(f, "fileTextBox").Text;
                Ui.Field<Button>(f, "cancelButton").PerformClick();
            };
            Ui.Call(Start(), "Settings_Click");
            Assert.Equal("3 " + label, shown);
            Assert.Equal("3 " + label + "|", TestDb.Rows("select LabelIndex, LabelFile from SystemParameter"));
        }

        [Fact]
        public void ReceiptSendStoppedWhileTheReceiptHasTheFocusClosesTheView()
        {
            Main main = Start();
            answers[typeof(Receipt)] = f =>
            {
                foreach (string box in new[] { "comboProCodeSign", "comboWordType", "comboProCodeSign1", "comboWordType1" })
                    Ui.Field<ComboBox>(f, box).SelectedIndex = 1;
                Ui.Field<TextBox>(f, "txtName").Text = "Shop";
                Ui.Call(f, "btnOkPrint_Click");
                Ui.Call(f, "btnExit_Click");
            };
            // A window manager gives the X input focus to the receipt window; Mono takes the
            // window that has it as the active form.
            answers[typeof(CommunicateView)] = f =>
            {
                IntPtr display = (IntPtr)typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("DisplayHandle", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                XSetInputFocus(display, Application.OpenForms.OfType<Receipt>().Single().Handle, 1, IntPtr.Zero);
                Ui.Call(f, "Button1_Click");
            };
            Ui.Call(main, "Receipt_Click");
            Assert.Equal(new[] { "Align=1\tFonttype=1\tLine0=Shop\tLine1=\tLine2=\tLine3=", "Align=1\tFonttype=1\tLine0=\tLine1=\tLine2=\tLine3=" }, Kept("TReceipt"));
        }

        [DllImport("libX11")]
        static extern int XSetInputFocus(IntPtr display, IntPtr window, int revertTo, IntPtr time);

        [Fact]
        public void DayAndHourReportsReadFromTheScaleAreSavedAndShownByTheQuery()
        {
            File.WriteAllLines(Path.Combine(folder, "TDayRe.txt"), new[] { "Ptime=7\tTimes=3\tBuyernum=2\tCancelTime=1\tItemTime=5\tSaleTotal=12.5\tWeightTotal=1.25\tPluDis=0.5\tTotalDis=0" });
            File.WriteAllLines(Path.Combine(folder, "THourRe.txt"), new[] { "Hour9=12.5\tHour10=3" });
            Main main = Start();
            string today = DateTime.Now.ToString("yyyy-MM-dd ");
            foreach (string[] job in new[] { new[] { "ToolStripWindow15", "select Flu, Amount, weight, Plu_Dis, Times, Customer, CancelTime, ItemTime, Scaleid, ParDate1 from FReport_Day", "7 12.5 1.25 0.5 3 2 1 5 1 " + today },
                                             new[] { "ToolStripWindow14", "select Flu, T0, T9, T10, T23, Scaleid, ParDate1 from FReport_Hour", "1 0 12.5 3 0 1 " + today } })
            {
                Ui.Call(main, "DataMenu_Click", Ui.Field<ToolStripItem>(main, job[0]), EventArgs.Empty);
                Form form = Shown(main);
                Ui.Call(form, "btn_read_Click");
                Ui.Call(form, "btn_read_Click");
                Assert.Equal(job[2] + "|", TestDb.Rows(job[1]));
                Ui.Call(form, "btn_cx_Click");
                DataTable report = (DataTable)Ui.Field<ReportViewer>(form, "reportViewer1").LocalReport.DataSources.Single().Value;
                Assert.Equal(new object[] { job[2].Split(' ')[0] }, report.Rows.Cast<DataRow>().Select(r => r["Flu"].ToString()));
            }
        }

        [Fact]
        public void ImportFormatsShowTheFieldsOfTheChosenFormatAndKeepEditsOfBoth()
        {
            Main main = Start("INSERT INTO DbField VALUES (1, 0, 44, 0, 'CSV', '.csv')",
                              "INSERT INTO DATAFORMAT VALUES (1, 0, 1, 'sno', 'Numeric', '', 4, ''), (1, 1, 2, 'Caption', 'System.String', '', 4, '')");
            Ui.Call(main, "ConvertSetting_Click");
            Form form = Shown(main);
            DataGridView formats = Ui.Field<DataGridView>(form, "formatView");
            DataGridView fields = Ui.Field<DataGridView>(form, "fieldView");
            Assert.Equal("1 0 44 0 CSV .csv|", Text(formats));
            Assert.Equal("0 1 sno Numeric  4 |1 2 Caption System.String  4 |", Text(fields));

            fields.Rows[1].Cells[2].Value = "name";
            formats.Rows.Add("2", "0", "9", "1", "TAB", ".txt");
            Ui.Call(form, "saveToolStripButton_Click");
            formats.CurrentCell = formats.Rows[1].Cells[0];
            Assert.Equal("", Text(fields));
            fields.Rows.Add("0", "3", "pric", "System.Decimal", "", "4", "");
            Ui.Call(form, "saveToolStripButton_Click");

            Ui.Call(main = Start(), "ConvertSetting_Click");
            form = Shown(main);
            formats = Ui.Field<DataGridView>(form, "formatView");
            fields = Ui.Field<DataGridView>(form, "fieldView");
            Assert.Equal("1 0 44 0 CSV .csv|2 0 9 1 TAB .txt|", Text(formats));
            Assert.Equal("0 1 sno Numeric  4 |1 2 name System.String  4 |", Text(fields));
            formats.CurrentCell = formats.Rows[1].Cells[0];
            Assert.Equal("0 3 pric System.Decimal  4 |", Text(fields));
        }

        /// <summary>
        /// Starts the main window as the program does, on the test's database (made from the schema
        /// with the scale and the given rows on the first start): system.ini beside the executable
        /// names it, showing the window asks for the login, answered as admin.
        /// </summary>
        Main Start(params string[] rows)
        {
            if (db == null) db = TestDb.WithSchema(new[] { ScaleRow }.Concat(rows).ToArray());
            File.WriteAllText(ini, "[postmanconfig]\r\ndbpath=" + db.File + "\r\n");
            Main main = new Main();
            made.Add(main);
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>The window the main window shows in its panel.</summary>
        static Form Shown(Main main)
        {
            return (Form)Ui.Field<Panel>(main, "PanelMain").Controls[0];
        }

        /// <summary>The records the stand-in scale keeps for a type.</summary>
        string[] Kept(string type)
        {
            string file = Path.Combine(folder, type + ".txt");
            return File.Exists(file) ? File.ReadAllLines(file) : new string[0];
        }

        static string Text(DataGridViewRow row)
        {
            return string.Join(" ", row.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)));
        }

        static string Text(DataGridView grid)
        {
            return string.Concat(grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Text(r) + "|"));
        }

        /// <summary>
        /// Answers the modal windows the program shows. A communication view still open after a
        /// minute is stopped; any other window left unanswered is cancelled by the assembly's
        /// window watch (Ui.cs).
        /// </summary>
        void Answer(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || !f.Modal) continue;
                if (!opened.ContainsKey(f)) opened[f] = DateTime.Now;
                bool late = DateTime.Now - opened[f] > TimeSpan.FromMinutes(1);
                if (f is CommunicateView)
                {
                    // The one view is shown again for every send; it closes once its jobs are done,
                    // or the test's answer stops it then.
                    if (PublicDefine.TaskManager1.IsCloseed && answers.ContainsKey(f.GetType())) { if (answered.Add(f)) answers[f.GetType()](f); }
                    else if (PublicDefine.TaskManager1.IsCloseed) { f.Close(); opened.Remove(f); }
                    else if (late) Ui.Call(f, "Button1_Click");
                    continue;
                }
                if (f.DialogResult != DialogResult.None || answered.Contains(f)) continue;
                if (f.GetType().Name == "MessageBoxForm")
                    f.DialogResult = DialogResult.OK;
                else if (f is CommunicateWindow)
                {
                    answered.Add(f);
                    Ui.Field<CheckBox>(f, "selectAllCheckBox").Checked = true;
                    Ui.Field<Button>(f, "okButton").PerformClick();
                }
                else if (answers.ContainsKey(f.GetType()))
                {
                    // Run from the message queue, not inside this tick: a tick does not come again
                    // while its handler runs, and the answer may open the next modal window.
                    answered.Add(f);
                    Action<Form> answer = answers[f.GetType()];
                    f.BeginInvoke((Action)(() => answer(f)));
                }
            }
        }
    }
}
