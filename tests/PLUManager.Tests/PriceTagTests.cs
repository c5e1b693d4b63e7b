using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DisplayStandIn;
using velveRex.Class;
using velveRex.Controls;
using Xunit;

namespace PLUManager.Tests
{
    /// <summary>
    /// PriceTag's jobs from its start: config.ini beside the running executable names the test's
    /// label.db (made from label.sql) holding two displays at 127.0.0.1, which the stand-in display
    /// (stubs/DisplayStandIn) answers at 127.0.0.1:5003. A restart is a new window on the same
    /// files. Modal windows are answered as a user would; message box texts are kept in said.
    /// </summary>
    public class PriceTagTests : IDisposable
    {
        readonly string config = Path.Combine(Application.StartupPath, "config.ini");
        readonly string configBefore;
        readonly string watched = Path.Combine(Application.StartupPath, "打印文件");
        readonly bool watchedBefore;
        readonly string folder = Path.Combine(Path.GetTempPath(), "tag" + Guid.NewGuid().ToString("N"));
        readonly DisplayListener display = new DisplayListener();
        readonly System.Windows.Forms.Timer answering = new System.Windows.Forms.Timer { Interval = 50 };
        readonly Dictionary<Type, Action<Form>> answers = new Dictionary<Type, Action<Form>>();
        readonly HashSet<Form> answered = new HashSet<Form>();
        readonly List<string> said = new List<string>();
        readonly List<Form> made = new List<Form>();

        public PriceTagTests()
        {
            configBefore = File.Exists(config) ? File.ReadAllText(config) : null;
            watchedBefore = Directory.Exists(watched);
            Directory.CreateDirectory(folder);
            string db = Path.Combine(folder, "label.db");
            DbClass.connectionString = "Data Source=" + db;
            new DbClass().PostRow(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "label.sql")));
            new DbClass().PostRow("INSERT INTO Tags (name, ip, disunit) VALUES ('A', '127.0.0.1', 1), ('B', '127.0.0.1', 0)");
            new DbClass().PostRow("INSERT INTO stu_plu_duplicate VALUES (1001, 12.5, 'Apple'), (1002, 3.2, 'Pear'), (1003, 7, 'Plum'); INSERT INTO stu_plu_desc VALUES (1001), (1002), (1003)");
            File.WriteAllText(config, "[Section]\r\npath=" + db + "\r\n");
            display.Start();
            answering.Tick += Answer;
            answering.Start();
        }

        public void Dispose()
        {
            answering.Dispose();
            foreach (Form f in made)
            {
                f.Close();
                f.Dispose();
            }
            display.Stop();
            if (configBefore == null) File.Delete(config); else File.WriteAllText(config, configBefore);
            if (watchedBefore) File.Delete(Path.Combine(watched, "prices.csv")); else if (Directory.Exists(watched)) Directory.Delete(watched, true);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void SlotsMappedToPlusAreKeptAndASentPageReachesEveryDisplayWhileASilentOneIsListedAsFailed()
        {
            PriceTag.Main tag = Start();
            Pick(tag, "miSelectUpPlu", new[] { 0, 1 }, 0, 1);
            Pick(tag, "miSelectDownPlu", new[] { 1, 2 }, 2);

            tag = Restart(tag);
            MButtonLayoutCollection slots = Page(tag).Buttons;
            Assert.Equal("Apple 1001 12.5 /   0|Pear 1002 3.2 / Plum 1003 7|  0 /   0|",
                string.Concat(slots.Cast<MButtonLayout>().Take(3).Select(b => b.UpCaption + " " + b.UpCode + " " + b.UpPrice + " / " + b.DownCaption + " " + b.DownCode + " " + b.DownPrice + "|")));
            Select(tag, 0, 1, 2);
            Ui.Call(tag, "URightMenu_Click", Ui.Field<ToolStripItem>(tag, "miSendPage"), EventArgs.Empty);
            string[] page = { "1b 1001 12.5 0 Apple", "1d 0 0 0 ", "2b 1002 3.2 0 Pear", "2d 1003 7 0 Plum" };
            Assert.Equal(page.Concat(page), Received());
            Assert.Empty(said);

            new DbClass().PostRow("INSERT INTO Tags (name, ip) VALUES ('silent', '127.0.0.2')");
            Select(tag, 0);
            Ui.Call(tag, "URightMenu_Click", Ui.Field<ToolStripItem>(tag, "miSendPage"), EventArgs.Empty);
            Assert.Equal(new[] { "1b 1001 12.5 0 Apple", "1d 0 0 0 ", "1b 1001 12.5 0 Apple", "1d 0 0 0 " }, Received());
            Assert.Equal(new[] { "127.0.0.2" }, (IList<string>)typeof(PriceTag.Main).GetField("failedIps", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
            Assert.Contains("127.0.0.2", Assert.Single(said));
        }

        /// <summary>
        /// The options are read at the start, so the import runs on the next start: the folder is
        /// checked a minute (the least the dialog takes) after it.
        /// </summary>
        [Fact]
        public void OptionsAreKeptAndACsvDroppedInTheWatchedFolderIsImportedAndEverySavedTagSent()
        {
            new DbClass().PostRow("INSERT INTO Labels VALUES (1001, 1001, 'Apple', 12.5, 12, 1), (1002, 1002, 'Pear', 3.2, 3, 1)");
            PriceTag.Main tag = Start();
            Select(tag, 0, 1);
            Ui.Call(tag, "URightMenu_Click", Ui.Field<ToolStripItem>(tag, "miImportLabels"), EventArgs.Empty);
            answers[typeof(PriceTag.Optionfrm)] = f =>
            {
                Ui.Field<NumericUpDown>(f, "retryBox").Value = 1;
                Ui.Field<CheckBox>(f, "autoBox").Checked = true;
                Ui.Field<ComboBox>(f, "formatBox").SelectedIndex = 0;
                f.Controls.OfType<Button>().First(b => b.DialogResult == DialogResult.OK).PerformClick();
            };
            Ui.Call(tag, "Options_Click");

            tag = Restart(tag);
            string shown = null;
            answers[typeof(PriceTag.Optionfrm)] = f =>
            {
                shown = Ui.Field<NumericUpDown>(f, "retryBox").Value + " " + Ui.Field<CheckBox>(f, "autoBox").Checked + " " + Ui.Field<ComboBox>(f, "formatBox").Text;
                f.Controls.OfType<Button>().First(b => b.DialogResult == DialogResult.Cancel).PerformClick();
            };
            Ui.Call(tag, "Options_Click");
            Assert.Equal("1 True CSV", shown);

            Directory.CreateDirectory(watched);
            string csv = Path.Combine(watched, "prices.csv");
            File.WriteAllText(csv, "1001,Apple,15.5,14,1\r\n1002,Pear,4.8,4.4,0\r\n");
            // The window's controls may be used from its own thread only.
            Control.CheckForIllegalCrossThreadCalls = true;
            for (DateTime end = DateTime.Now.AddSeconds(150); File.Exists(csv) && DateTime.Now < end; Thread.Sleep(100))
                Application.DoEvents();
            Control.CheckForIllegalCrossThreadCalls = false;

            Assert.False(File.Exists(csv));
            Assert.Equal("1001 1001 Apple 15.5 14 1|1002 1002 Pear 4.8 4.4 0|", TestDb.Rows("select * from Labels"));
            Assert.Equal(new[] { "1b 1001 15.5 14 Apple", "1d 0 0 0 ", "2b 1002 4.8 4.4 Pear", "2d 0 0 0 ",
                                 "1b 1001 15.5 14 Apple", "1d 0 0 0 ", "2b 1002 2.4 2.2 Pear", "2d 0 0 0 " }, Received());
            Assert.Empty(said);
        }

        /// <summary>Starts PriceTag's window as its program does; a new process has no send handlers yet.</summary>
        PriceTag.Main Start()
        {
            typeof(PriceTag.Main).GetField("OnPosition").SetValue(null, null);
            PriceTag.Main tag = new PriceTag.Main();
            made.Add(tag);
            tag.Show();
            Application.DoEvents();
            return tag;
        }

        PriceTag.Main Restart(PriceTag.Main tag)
        {
            tag.Close();
            return Start();
        }

        static MPanelLayout Page(PriceTag.Main tag)
        {
            return (MPanelLayout)Ui.Field<TabControl>(tag, "tabControl1").TabPages[0].Controls[0];
        }

        /// <summary>Selects the slots of the first page, as clicking them does.</summary>
        static void Select(PriceTag.Main tag, params int[] slots)
        {
            MPanelLayout page = Page(tag);
            foreach (int i in slots)
            {
                page.Buttons[i].Selected = true;
                page.SelectedButtons.Add(page.Buttons[i]);
            }
        }

        /// <summary>Selects the slots, runs the menu item and picks the PLUs of the given rows in its dialog.</summary>
        void Pick(PriceTag.Main tag, string item, int[] slots, params int[] rows)
        {
            Select(tag, slots);
            answers[typeof(PLUSelect)] = f =>
            {
                DataGridView grid = Ui.Field<DataGridView>(f, "pluGrid");
                grid.ClearSelection();
                foreach (int r in rows) grid.Rows[r].Selected = true;
                Ui.Call(f, "OkButton_Click");
            };
            Ui.Call(tag, "URightMenu_Click", Ui.Field<ToolStripItem>(tag, item), EventArgs.Empty);
        }

        /// <summary>
        /// The frames the stand-in display acknowledged since the last call, each read as slot and
        /// half ('b' upper, 'd' lower), item code, price, member price and the half's text.
        /// </summary>
        string[] Received()
        {
            List<string> labels = new List<string>();
            lock (display.Frames)
            {
                foreach (byte[] frame in display.Frames)
                {
                    string s = Encoding.Default.GetString(frame, 1, frame.Length - 1);
                    int zero = s.IndexOf('\0');
                    labels.Add(Convert.ToInt32(s.Substring(0, zero).Replace(" ", ""), 16) + s.Substring(zero + 1, 1) + " "
                        + Convert.ToInt32(s.Substring(zero + 2, 12).Replace(" ", ""), 16) + " "
                        + (Convert.ToInt64(s.Substring(zero + 14, 8), 16) / 100.0).ToString(CultureInfo.InvariantCulture) + " "
                        + (Convert.ToInt64(s.Substring(zero + 22, 8), 16) / 100.0).ToString(CultureInfo.InvariantCulture) + " "
                        + s.Substring(zero + 32, s.Length - zero - 35));
                }
                display.Frames.Clear();
            }
            return labels.ToArray();
        }

        /// <summary>
        /// Answers the modal windows the program shows; one left unanswered is cancelled by the
        /// assembly's window watch (Ui.cs).
        /// </summary>
        void Answer(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || !f.Modal) continue;
                if (f.DialogResult != DialogResult.None || answered.Contains(f)) continue;
                if (f.GetType().Name == "MessageBoxForm")
                {
                    said.Add(Ui.Field<string>(f, "msgbox_text"));
                    f.DialogResult = DialogResult.OK;
                }
                else if (answers.ContainsKey(f.GetType()))
                {
                    answered.Add(f);
                    Action<Form> answer = answers[f.GetType()];
                    f.BeginInvoke((Action)(() => answer(f)));
                }
            }
        }
    }
}
