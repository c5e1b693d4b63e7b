using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using velveRex.Class;
using Xunit;

namespace PLUManager.Tests
{
    /// <summary>
    /// The main window's own jobs, run from its start: system.ini beside the running executable
    /// names the test's database, the window is shown and the login answered, then its menu
    /// handlers run. Modal windows are answered as a user would, by what each test sets in
    /// answers; message boxes get Yes (or No when yes is false) and their texts are kept in said.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        readonly string ini = Path.Combine(Application.StartupPath, "system.ini");
        readonly string iniBefore;
        readonly string languages = PublicDefine.engendertmpfile("Language", "Language.fds");
        readonly string languagesBefore;
        readonly int languageBefore = PublicDefine.CurrentlyLanguageId;
        readonly Timer answering = new Timer { Interval = 50 };
        readonly Dictionary<Type, Action<Form>> answers = new Dictionary<Type, Action<Form>>();
        readonly List<string> said = new List<string>();
        readonly List<Form> made = new List<Form>();
        readonly List<TestDb> dbs = new List<TestDb>();
        bool yes = true;

        public MainWindowTests()
        {
            iniBefore = File.Exists(ini) ? File.ReadAllText(ini) : null;
            languagesBefore = File.ReadAllText(languages);
            answers[typeof(Login)] = f => Ok(f, "userNameTextBox", "admin", "passwordTextBox", "123456");
            answering.Tick += Answer;
            answering.Start();
        }

        public void Dispose()
        {
            answering.Dispose();
            foreach (Form f in made) f.Dispose();
            foreach (TestDb db in dbs) db.Dispose();
            PutIniBack();
            PublicDefine.CurrentlyLanguageId = languageBefore;
            File.WriteAllText(languages, languagesBefore);
        }

        [Fact]
        public void ChosenLanguageIsKeptTheProgramClosesAndTheNextStartShowsIt()
        {
            int other = 1 - PublicDefine.CurrentlyLanguageId;
            Main main = Start(Db());
            answers[typeof(SystemOption)] = f => { Ui.Field<ComboBox>(f, "comboBox1").SelectedIndex = other; Ui.Field<Button>(f, "button1").PerformClick(); };
            Ui.Call(main, "SystemOption_Click");

            Assert.True(main.IsDisposed);
            Assert.Equal(new[] { PublicDefine.translatelanguage1.GetMsg("LANGUAGEREBOOT", "LANGUAGEREBOOT") }, said);
            Assert.Equal(other.ToString(), new inifiles(languages).IniReadValue("multi-language", "current", ""));
            Ui.Call(main = Start(Db()), "MachineEdit_Click");
            Assert.IsType(other == 0 ? typeof(Machineedit) : typeof(EMachineedit), Ui.Field<Panel>(main, "PanelMain").Controls[0]);
            Assert.Equal(other == 0 ? "登录" : "Login", LoginTitleOfTheNextStart());
        }

        [Fact]
        public void ChosenDatabaseIsWrittenToSystemIniAndUsedByTheNextStart()
        {
            TestDb chosen = Db("INSERT INTO Department (SN, Name) VALUES (1, 'chosen')");
            Main main = Start(Db("INSERT INTO Department (SN, Name) VALUES (1, 'first')"));
            answers[typeof(OpenFileDialog)] = f => Ui.Choose(f, chosen.File);
            Ui.Call(main, "SelectAccessDb_Click");

            Assert.Equal(chosen.File, new inifiles(ini).IniReadValue("postmanconfig", "dbpath", ""));
            DbClass.connectionString = null;
            new Main().Dispose();
            Assert.Equal("chosen", new DbClass().GetStr("select Name from Department"));
        }

        [Fact]
        public void ClearDataEmptiesTheTablesItNamesAndKeepsTheUser()
        {
            // Beside the test runner there is no RestartWs.exe, so the restart fails and is
            // reported instead of ending this process.
            Assert.False(File.Exists(Path.Combine(Application.StartupPath, "RestartWs.exe")));
            Main main = Start(Db("INSERT INTO Department (SN, Name) VALUES (1, 'Meat')", "INSERT INTO Scale (ID) VALUES (1)",
                "INSERT INTO BarCodeSet (BarCodeFormatID) VALUES (1)", "INSERT INTO LfInfo3 (ID) VALUES (1)"));
            Ui.Call(main, "ClearData_Click");

            Assert.Equal("0 0 0 0 1", Counts("Department", "Scale", "BarCodeSet", "LfInfo3", "UserInfo"));
            Assert.Equal(PublicDefine.translatelanguage1.GetMsg("VgfpUdG46xZJU25FLnxk2TtH", ""), said[1]);
        }

        [Fact]
        public void DeleteDataOfTheUploadedTotalsEmptiesScaleOnly()
        {
            Main main = Start(Db("INSERT INTO Scale (ID) VALUES (1)", "INSERT INTO Department (SN, Name) VALUES (1, 'Meat')"));
            answers[typeof(syncdatafrm)] = f => { Ui.Field<CheckBox>(f, "chkMenuNameSelectAll").Checked = true; Ui.Field<Button>(f, "btnyes").PerformClick(); };
            Ui.Call(main, "DataMenu_Click", Item(main, "ToolStripWindow16"), EventArgs.Empty);

            Assert.Equal("0 1", Counts("Scale", "Department"));
            Assert.Equal(2, said.Count);
        }

        [Fact]
        public void CancelAtTheLoginClosesTheWindowWithoutAsking()
        {
            answers[typeof(Login)] = f => f.DialogResult = DialogResult.Cancel;
            Main main = Start(Db());
            Assert.True(main.IsDisposed);
            Assert.Empty(said);
        }

        [Fact]
        public void CancelledDialogsAndANoChangeNothing()
        {
            TestDb db = Db("INSERT INTO Scale (ID) VALUES (1)", "INSERT INTO Department (SN, Name) VALUES (1, 'Meat')");
            Main main = Start(db);
            answers[typeof(SystemOption)] = f => Ui.Field<Button>(f, "button2").PerformClick();
            answers[typeof(OpenFileDialog)] = f => f.Close();
            answers[typeof(syncdatafrm)] = f => Ui.Field<Button>(f, "btncancel").PerformClick();
            yes = false;
            Ui.Call(main, "SystemOption_Click");
            Ui.Call(main, "SelectAccessDb_Click");
            Ui.Call(main, "DataMenu_Click", Item(main, "ToolStripWindow16"), EventArgs.Empty);
            Ui.Call(main, "ClearData_Click");

            Assert.False(main.IsDisposed);
            Assert.Equal(languagesBefore, File.ReadAllText(languages));
            Assert.Equal(iniBefore, File.Exists(ini) ? File.ReadAllText(ini) : null);
            Assert.Equal("Data Source=" + db.File, DbClass.connectionString);
            Assert.Equal("1 1", Counts("Scale", "Department"));
        }

        [Fact]
        public void ViewMenuTogglesToolbarStatusBarAndCustomPanelAndTheWindowListReopensAForm()
        {
            typeof(Show).GetField("OnShowPara", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(Show.ShowEvent, null);
            Main main = Start(Db());
            Ui.Call(main, "MachineEdit_Click");
            SplitContainer panel = PublicDefine.CurrentlyLanguageId == 0
                ? Ui.Field<SplitContainer>(Ui.Field<Form>(main, "machineEditForm"), "splitContainer1")
                : Ui.Field<SplitContainer>(Ui.Field<Form>(main, "eMachineEditForm"), "boxmain");
            bool collapsed = panel.Panel1Collapsed;
            string shown = "";
            foreach (string view in new[] { "ToolStripSelView2", "ToolStripSelView3", "ToolStripSelView1", "ToolStripSelView2", "ToolStripSelView3" })
            {
                Ui.Call(main, "DataMenu_Click", Item(main, view), EventArgs.Empty);
                shown += Ui.Field<ToolStrip>(main, "ToolStrip1").Visible + " " + Ui.Field<StatusStrip>(main, "StatusStrip1").Visible + ", ";
            }
            Assert.Equal("False True, False False, False False, True False, True True, ", shown);
            Assert.NotEqual(collapsed, panel.Panel1Collapsed);

            ToolStripMenuItem windows = Ui.Field<ToolStripMenuItem>(main, "ToolStripWindowList");
            Assert.Equal(2, windows.DropDownItems.Count);
            windows.DropDownItems[0].PerformClick();
            Assert.Same(Ui.Field<Form>(main, "pluEditForm"), Ui.Field<Panel>(main, "PanelMain").Controls[0]);
        }

        [Fact]
        public void PasswordChangedFromTheMenuUnlocksTheLockedScreen()
        {
            Main main = Start(Db());
            answers[typeof(Pswchange)] = f => Ok(f, "oldPasswordTextBox", "123456", "newPasswordTextBox", "654321", "confirmPasswordTextBox", "654321");
            Ui.Call(main, "PasswordChange_Click");
            answers[typeof(LockForm)] = f => Ok(f, "passwordTextBox", "654321");
            Ui.Call(main, "LockScreen_Click");

            Assert.Equal("654321", UserInfo.Load().PassWord);
            Assert.Equal(DialogResult.OK, Ui.Field<Form>(main, "lockForm").DialogResult);
            Assert.Empty(said);
        }

        [Fact]
        public void SyncDataListsTheAddressesOfTheWiredAdaptersAndAboutOpens()
        {
            Main main = Start(Db());
            string listed = null;
            answers[typeof(NetForm)] = f => { listed = Ui.Field<RichTextBox>(f, "richTxtbox").Text; f.Close(); };
            answers[typeof(AboutForm)] = f => f.Close();
            Ui.Call(main, "SyncData_Click");
            Ui.Call(main, "About_Click");

            foreach (NetworkInterface wired in NetworkInterface.GetAllNetworkInterfaces().Where(n => n.NetworkInterfaceType == NetworkInterfaceType.Ethernet))
                foreach (UnicastIPAddressInformation address in wired.GetIPProperties().UnicastAddresses.Where(a => a.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork))
                    Assert.Contains("IP            : " + address.Address, listed);
            Assert.Equal(new[] { typeof(NetForm), typeof(AboutForm) }, shownDialogs);
        }

        [Fact]
        public void HelpManualAndAlbumDoNothingWithoutTheirPdf()
        {
            Main main = Start(Db());
            foreach (string pdf in new[] { "HelpPdf_Click", "ManualPdf_Click", "AlbumPdf_Click" })
                Ui.Call(main, pdf);
            Assert.Empty(said);
        }

        /// <summary>
        /// A fresh database made from the schema, with the given rows.
        /// </summary>
        TestDb Db(params string[] rows)
        {
            TestDb db = TestDb.WithSchema(rows);
            dbs.Add(db);
            return db;
        }

        /// <summary>
        /// Starts the main window on the database as the program does: system.ini beside the
        /// executable names it (put back at once, as the runner's folder is shared); showing the
        /// window asks for the login, answered as admin.
        /// </summary>
        Main Start(TestDb db)
        {
            File.WriteAllText(ini, "[postmanconfig]\r\ndbpath=" + db.File + "\r\n");
            Main main = new Main();
            PutIniBack();
            made.Add(main);
            main.Show();
            Application.DoEvents();
            return main;
        }

        void PutIniBack()
        {
            if (iniBefore == null) File.Delete(ini); else File.WriteAllText(ini, iniBefore);
        }

        static ToolStripItem Item(Main main, string name)
        {
            return Ui.Field<ToolStripItem>(main, name);
        }

        static string Counts(params string[] tables)
        {
            return string.Join(" ", tables.Select(t => new DbClass().GetStr("select count(*) from " + t)));
        }

        static void Ok(Form dialog, params string[] boxes)
        {
            for (int i = 0; i < boxes.Length; i += 2)
                Ui.Field<TextBox>(dialog, boxes[i]).Text = boxes[i + 1];
            Ui.Call(dialog, "okButton_Click");
        }

        /// <summary>
        /// Starts the built program as a user would, beside this test's files, and returns the
        /// title of its login window.
        /// </summary>
        static string LoginTitleOfTheNextStart()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string database = Path.Combine(dir, "SmartCalesPlu.mdb");
            File.Delete(database);
            Process program = Process.Start(new ProcessStartInfo("mono", "PLUManager.exe") { WorkingDirectory = dir, UseShellExecute = false });
            try
            {
                for (int i = 0; i < 60; i++)
                {
                    Process windows = Process.Start(new ProcessStartInfo("xwininfo", "-root -tree") { UseShellExecute = false, RedirectStandardOutput = true });
                    string tree = windows.StandardOutput.ReadToEnd();
                    windows.WaitForExit();
                    foreach (string title in new[] { "登录", "Login" })
                        if (tree.Contains("\"" + title + "\"")) return title;
                    System.Threading.Thread.Sleep(500);
                }
                return null;
            }
            finally
            {
                program.Kill();
                program.WaitForExit();
                File.Delete(database);
            }
        }

        readonly List<Type> shownDialogs = new List<Type>();

        /// <summary>
        /// Answers the modal windows the program shows.
        /// </summary>
        void Answer(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || !f.Modal || f.DialogResult != DialogResult.None) continue;
                if (f.GetType().Name == "MessageBoxForm")
                {
                    said.Add(Ui.Field<string>(f, "msgbox_text"));
                    f.DialogResult = Ui.Field<MessageBoxButtons>(f, "msgbox_buttons") != MessageBoxButtons.YesNo ? DialogResult.OK : yes ? DialogResult.Yes : DialogResult.No;
                    continue;
                }
                Type type = f.GetType().Name == "DialogForm" ? Ui.Field<FileDialog>(f, "owner").GetType() : f.GetType();
                if (!answers.ContainsKey(type)) continue;
                if (type != typeof(Login)) shownDialogs.Add(type);
                answers[type](f);
            }
        }
    }
}
