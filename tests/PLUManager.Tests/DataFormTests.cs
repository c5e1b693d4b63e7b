using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Windows.Forms;
using PLUManager.FormBase;
using ScaleStandIn;
using velveRex.Class;
using velveRex.Controls;
using Xunit;

namespace PLUManager.Tests
{
    /// <summary>
    /// The data forms: each saves its rows, shows them again when opened anew (as after
    /// a restart) and sends them to the stand-in scale at 127.0.0.1:5002.
    /// </summary>
    public class DataFormTests : IDisposable
    {
        readonly List<IDisposable> made = new List<IDisposable>();
        Timer answering;

        const string Scale = "INSERT INTO PTSMachineTable (IsUse, ROJJqLq9k, MachineName, IPAddress, ModelNumber, CommType, TimeOut, MachineID, ScaleNum) VALUES (1, '1', 'S1', '127.0.0.1', 'M', 'UDP', 3, '1', '1')";
        const string Plus = "INSERT INTO stu_plu_duplicate VALUES (101, 2.5, 'Apple'), (102, 3, 'Pear'), (103, 4, 'Plum'); INSERT INTO stu_plu_desc VALUES (101), (102), (103)";

        [Fact]
        public void DepartmentSavesNinetyNineNamesShowsThemAgainAndSendsThem()
        {
            using (new TestDb(Schema(), Scale))
            {
                Department form = Open(new Department());
                DataGridView grid = Ui.Field<DataGridView>(form, "departmentView");
                grid.Rows[0].Cells[0].Value = "Meat";
                grid.Rows[1].Cells[0].Value = "Fish";
                Ui.Call(form, "loadToolStripButton_Click");
                grid.Rows[0].Cells[0].Value = "肉类";
                Ui.Call(form, "loadToolStripButton_Click");

                Department again = Open(new Department());
                grid = Ui.Field<DataGridView>(again, "departmentView");
                Assert.Equal(new object[] { "肉类", "Fish", "" }, new[] { grid.Rows[0].Cells[0].Value, grid.Rows[1].Cells[0].Value, grid.Rows[2].Cells[0].Value });
                string[] sent = Send(again, "communicateToolStripButton_Click", "TDepartment");
                Assert.Equal(99, sent.Length);
                Assert.Equal(new[] { "Name=肉类", "Name=Fish", "Name=" }, new[] { sent[0], sent[1], sent[2] });
            }
        }

        [Fact]
        public void GroupSavesNinetyNineNamesShowsThemAgainAndSendsThem()
        {
            using (new TestDb(Schema(), Scale))
            {
                Group form = Open(new Group());
                DataGridView grid = Ui.Field<DataGridView>(form, "_DataGridButton");
                grid.Rows[0].Cells[0].Value = "Fruit";
                grid.Rows[98].Cells[0].Value = "Bread";
                Ui.Call(form, "_SaveItem_Click");

                Group again = Open(new Group());
                grid = Ui.Field<DataGridView>(again, "_DataGridButton");
                Assert.Equal(new object[] { "Fruit", "Bread" }, new[] { grid.Rows[0].Cells[0].Value, grid.Rows[98].Cells[0].Value });
                string[] sent = Send(again, "_CommunicationdBt_Click", "TGroup");
                Assert.Equal(99, sent.Length);
                Assert.Equal(new[] { "Name=Fruit", "Name=Bread" }, new[] { sent[0], sent[98] });
            }
        }

        [Fact]
        public void TareAddsEditsSavesDeletesAndSendsRowsSkippingIncompleteOnes()
        {
            using (new TestDb(Schema(), Scale))
            {
                tareform form = Open(new tareform());
                DataGridView grid = Ui.Field<DataGridView>(form, "dgv1");
                for (int i = 0; i < 4; i++) Ui.Call(form, "ToolStripGrid1AddButton_Click");
                Fill(grid.Rows[0], null, "Box", "0.25");
                Fill(grid.Rows[1], null, "Tray", "1.5");
                Fill(grid.Rows[2], null, "", "2");
                Fill(grid.Rows[3], null, "Bag", "heavy");
                Ui.Call(form, "dgv1_DoubleClick");
                Assert.False(Ui.Field<ToolStripButton>(form, "addtoolStrip").Enabled);
                Ui.Call(form, "toolStripSaveButton_Click");
                Assert.True(Ui.Field<ToolStripButton>(form, "sendToolStripButton").Enabled);

                tareform again = Open(new tareform());
                grid = Ui.Field<DataGridView>(again, "dgv1");
                Assert.Equal("1 Box 0.25|2 Tray 1.5|", Text(grid));
                grid.CurrentCell = grid.Rows[0].Cells[1];
                List<string> asked = Answer(DialogResult.Yes);
                Ui.Call(again, "ToolStripGrid1DelButton_Click");
                Assert.Single(asked);
                Fill(grid.Rows[0], null, "Crate", null);
                Ui.Call(again, "ToolStripGrid1AddButton_Click");
                Fill(grid.Rows[1], null, "Cup", "0.1");
                Ui.Call(again, "toolStripSaveButton_Click");
                Assert.Equal("2 Crate 1.5|3 Cup 0.1|", Text(Ui.Field<DataGridView>(Open(new tareform()), "dgv1")));
                Assert.Equal(new[] { "id=2\tName=Crate\ttareValue=1.5", "id=3\tName=Cup\ttareValue=0.1" }, Send(again, "sendToolStripButton_Click", "TTaretable"));
            }
        }

        [Fact]
        public void HotKeyTakesPlusFontsAndColoursSavesLayoutAndTableReopensAndSends()
        {
            using (new TestDb(Schema(), Scale, Plus))
            {
                string dat = PublicDefine.engendertmpfile("mtvppos", "dat");
                File.Delete(dat);
                HotKey form = Open(new HotKey());
                Assert.Equal("Select PLU Caption Font", Ui.Field<ToolStripItem>(form, "tmPLUs").Text + " " + Ui.Field<ToolStripItem>(form, "tmUpCaptionFont").Text);
                PanelLayout keys = Ui.Field<PanelLayout>(form, "priAutoAlignBtn");
                keys.SelectedButtons.Add(keys.Buttons[0]);
                keys.SelectedButtons.Add(keys.Buttons[1]);
                Ui.OnDialog(f => { DataGridView g = Ui.Field<DataGridView>(f, "pluGrid"); g.ClearSelection(); g.Rows[0].Selected = g.Rows[1].Selected = true; Ui.Field<Button>(f, "okButton").PerformClick(); });
                Ui.Call(form, "MenuStripMouseHover", Ui.Field<ToolStripItem>(form, "tmPLUs"), EventArgs.Empty);
                keys.SelectedButtons.RemoveAt(1);
                Ui.OnDialog(f => { DataGridView g = Ui.Field<DataGridView>(f, "pluGrid"); g.ClearSelection(); g.Rows[2].Selected = true; Ui.Field<Button>(f, "okButton").PerformClick(); });
                Ui.Call(form, "MenuStripMouseHover", Ui.Field<ToolStripItem>(form, "tmDownPLUs"), EventArgs.Empty);
                Ui.Field<FontDialog>(form, "fd").Font = new Font("DejaVu Sans", 14, FontStyle.Bold);
                Ui.Field<FontDialog>(form, "fd").Color = Color.Red;
                Ui.OnDialog(f => f.DialogResult = DialogResult.OK);
                Ui.Call(form, "MenuStripMouseHover", Ui.Field<ToolStripItem>(form, "tmUpCaptionFont"), EventArgs.Empty);
                Ui.Field<ColorDialog>(form, "cd").Color = Color.Yellow;
                Ui.OnDialog(f => f.DialogResult = DialogResult.OK);
                Ui.Call(form, "MenuStripMouseHover", Ui.Field<ToolStripItem>(form, "tmUpBackColor"), EventArgs.Empty);
                // A fractional size, such as Mono's dialog rounds away, is kept too.
                keys.Buttons[1].UpFont = new Font("DejaVu Sans", 10.5f);
                List<string> said = Answer(DialogResult.OK);
                Ui.Call(form, "SaveToolStripButtonClick");
                Assert.Equal(new[] { PublicDefine.translatelanguage1.GetMsg("TipInfo", "保存成功！") }, said);

                HotKey again = Open(new HotKey());
                PanelLayout shown = Ui.Field<PanelLayout>(again, "priAutoAlignBtn");
                ButtonLayout key = shown.Buttons[0];
                Assert.Equal("Apple 101 2.5 / Plum 103 4 line", key.UpCaption + " " + key.UpCode + " " + key.UpPrice + " / " + key.DownCaption + " " + key.DownCode + " " + key.DownPrice + (key.IsLine ? " line" : ""));
                Assert.Equal("14 Bold " + Color.Red.ToArgb() + " " + Color.Yellow.ToArgb(), key.UpFont.Size + " " + key.UpFont.Style + " " + key.UpFontColor.ToArgb() + " " + key.UpBackColor.ToArgb());
                Assert.Equal("Pear 102 10.5", shown.Buttons[1].UpCaption + " " + shown.Buttons[1].UpCode + " " + shown.Buttons[1].UpFont.Size);
                DataTable table = new DbClass().ReadRowsDataTable("select HOTKEY_ID, KEY_POS, UPDOWN_NAME, UPDOWN_PLUNO, IS_LINE, UPDOWN_BACK_COLOR from PLU_Hotkey where UPDOWN_PLUNO <> '' order by HOTKEY_ID, KEY_POS");
                Assert.Equal("0 0 Apple 101 1 " + Color.Yellow.ToArgb() + "|0 1 Plum 103 1 -1|1 0 Pear 102 0 -1|", Text(table));
                Assert.Equal(120, new DbClass().ReadRowsCount("select * from PLU_Hotkey"));

                Answer(DialogResult.OK);
                string[] sent = Send(again, "ToolStripButton5Click", "THotKey");
                Assert.Equal(240, sent.Length);
                Assert.Equal(new[] { "lfCode=101", "lfCode=103", "lfCode=102", "lfCode=0" }, new[] { sent[0], sent[1], sent[2], sent[3] });
                File.Delete(dat);
            }
        }

        [Fact]
        public void HotKeyFillsClearsKeepsEachLayoutInItsOwnFileAndSavesAsAndOpensOthers()
        {
            using (new TestDb(Schema(), Plus))
            {
                string[] files = { PublicDefine.engendertmpfile("mtvppos", "pdh"), PublicDefine.engendertmpfile("mtvppos", "dat"), PublicDefine.engendertmpfile("mtvppos", "wty"), PublicDefine.engendertmpfile("mtvppos", "fky") };
                foreach (string file in files) File.Delete(file);
                File.WriteAllText(files[0], "7;11\n");
                File.WriteAllText(files[2], "2;10\n");
                HotKey form = Open(new HotKey());
                PanelLayout keys = Ui.Field<PanelLayout>(form, "priAutoAlignBtn");
                Assert.Equal(60, keys.Buttons.Count);
                Ui.Call(form, "MenuStripReadDataOne");
                Assert.Equal(71, keys.Buttons.Count);
                Ui.Call(form, "AddAllToolStripButtonClick");
                Assert.Equal("Apple Pear Plum ", keys.Buttons[0].UpCaption + " " + keys.Buttons[1].UpCaption + " " + keys.Buttons[2].UpCaption + " " + keys.Buttons[3].UpCaption);
                Answer(DialogResult.OK);
                Ui.Call(form, "SaveToolStripButtonClick");
                Ui.Call(form, "MenuStripReadDataFour");
                Assert.Equal(20, keys.Buttons.Count);
                Assert.True(string.IsNullOrEmpty(keys.Buttons[0].UpCaption));
                Ui.Call(form, "MenuStripReadDataOne");
                Assert.Equal("Pear", keys.Buttons[1].UpCaption);

                string other = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dat");
                Ui.OnDialog(f => Ui.Choose(f, other));
                Ui.Call(form, "ToolStripButton11Click");
                Assert.Equal(142, new DbClass().ReadRowsCount("select * from PLU_Hotkey"));
                Ui.Call(form, "ToolStripButton9Click");
                Assert.Equal("", keys.Buttons[1].UpCaption + keys.Buttons[1].UpCode);
                Ui.OnDialog(f => Ui.Choose(f, other));
                Ui.Call(form, "OpenToolStripButtonClick");
                Assert.Equal("Pear 102", keys.Buttons[1].UpCaption + " " + keys.Buttons[1].UpCode);
                File.Delete(other);

                // A key line that does not parse is refused with its message; the next line fills that key.
                File.AppendAllText(files[2], "Bad;1;x;Arial;9;0;0;0;;;0;Arial;9;0;0;0;0;0;0\nGood;7;1;Arial;9;0;0;0;;;0;Arial;9;0;0;0;0;0;0\n");
                List<string> said = Answer(DialogResult.OK);
                Ui.Call(form, "MenuStripReadDataFour");
                Assert.Single(said);
                Assert.Equal("Good 7", keys.Buttons[0].UpCaption + " " + keys.Buttons[0].UpCode);
                foreach (string file in files) File.Delete(file);
            }
        }

        [Fact]
        public void ReceiptSavesBothInvoiceRowsReopensRefusesAnIncompleteFormAndSendsHeaderAndFooter()
        {
            using (new TestDb(Schema(), Scale))
            {
                Receipt form = Open(new Receipt());
                Ui.Field<TextBox>(form, "txtName").Text = "Shop";
                Ui.Field<TextBox>(form, "txtComAddr").Text = "1 Road";
                Ui.Field<TextBox>(form, "txtName1").Text = "Refund";
                Ui.Field<ComboBox>(form, "comboProCodeSign").SelectedIndex = 1;
                Ui.Field<ComboBox>(form, "comboWordType").SelectedIndex = 16;
                Ui.Field<ComboBox>(form, "comboProCodeSign1").SelectedIndex = 2;
                Ui.Field<ComboBox>(form, "comboWordType1").SelectedIndex = 20;
                List<string> said = Answer(DialogResult.OK);
                Ui.Call(form, "btnOk_Click");
                Assert.Equal(new[] { PublicDefine.translatelanguage1.GetMsg("正常に記録されました", "Record Saved Normally") }, said);

                Receipt again = Open(new Receipt());
                Assert.Equal("Shop 1 Road 1 16 Q / Refund 2 20", Ui.Field<TextBox>(again, "txtName").Text + " " + Ui.Field<TextBox>(again, "txtComAddr").Text + " " + Ui.Field<ComboBox>(again, "comboProCodeSign").SelectedIndex + " " + Ui.Field<ComboBox>(again, "comboWordType").SelectedIndex + " " + Ui.Field<ComboBox>(again, "comboWordType").Text
                    + " / " + Ui.Field<TextBox>(again, "txtName1").Text + " " + Ui.Field<ComboBox>(again, "comboProCodeSign1").SelectedIndex + " " + Ui.Field<ComboBox>(again, "comboWordType1").SelectedIndex);

                Ui.Field<ComboBox>(again, "comboWordType1").SelectedItem = null;
                said = Answer(DialogResult.OK);
                Ui.Call(again, "btnOk_Click");
                Assert.Equal(new[] { PublicDefine.translatelanguage1.GetMsg("数据请填写完整", "Please fill in all the data") }, said);
                Assert.Equal(2, new DbClass().ReadRowsCount("select * from LocalConfigTable"));

                Ui.Field<ComboBox>(again, "comboWordType1").SelectedIndex = 3;
                Answer(DialogResult.OK);
                Assert.Equal(new[] { "Align=1\tFonttype=16\tLine0=Shop\tLine1=1 Road\tLine2=\tLine3=", "Align=2\tFonttype=3\tLine0=Refund\tLine1=\tLine2=\tLine3=" },
                    Send(again, "btnOkPrint_Click", "TReceipt"));
            }
        }

        [Fact]
        public void MachineTypesAreSavedWhenTheirIdIsANumberAndDeletedAfterConfirming()
        {
            using (new TestDb(Schema()))
            {
                Machinetype form = Open(new Machinetype());
                DataGridView grid = Ui.Field<DataGridView>(form, "dataGridView1");
                for (int i = 0; i < 3; i++) Ui.Call(form, "btnAdd_Click");
                Fill(grid.Rows[0], "1", "PS1");
                Fill(grid.Rows[1], "2", "PS2");
                Fill(grid.Rows[2], "x", "PS3");
                Ui.Call(form, "btnSave_Click");

                Machinetype again = Open(new Machinetype());
                grid = Ui.Field<DataGridView>(again, "dataGridView1");
                Assert.Equal("1 PS1|2 PS2|", Text(grid));
                grid.CurrentCell = grid.Rows[0].Cells[1];
                Answer(DialogResult.Yes);
                Ui.Call(again, "btnDelete_Click");
                Assert.Equal("2 PS2|", Text(Ui.Field<DataGridView>(Open(new Machinetype()), "dataGridView1")));
            }
        }

        [Fact]
        public void MachineManagerSavesCodedRowsInOrderAndDeletesAfterConfirming()
        {
            using (new TestDb(Schema()))
            {
                Machinemanger form = Open(new Machinemanger());
                DataGridView grid = Ui.Field<DataGridView>(form, "DV_Data");
                for (int i = 0; i < 3; i++) Ui.Call(form, "B_add_Click");
                Fill(grid.Rows[0], "M1", "Front");
                Fill(grid.Rows[1], "", "Nobody");
                Fill(grid.Rows[2], "M2", "Back");
                Ui.Call(form, "B_save_Click");

                Machinemanger again = Open(new Machinemanger());
                grid = Ui.Field<DataGridView>(again, "DV_Data");
                Assert.Equal("M1 Front|M2 Back|", Text(grid, 0, 1));
                grid.CurrentCell = grid.Rows[0].Cells[0];
                Answer(DialogResult.Yes);
                Ui.Call(again, "B_del_Click");
                Assert.Equal("M2 Back|", Text(Ui.Field<DataGridView>(Open(new Machinemanger()), "DV_Data"), 0, 1));
            }
        }

        [Fact]
        public void TagListSavesTagsWithTheirModeFindsThemAndDeletesByUid()
        {
            using (new TestDb(Schema()))
            {
                TagList form = Open(new TagList());
                DataGridView grid = Ui.Field<DataGridView>(form, "DataGridView");
                for (int i = 0; i < 3; i++) Ui.Call(form, "btnAddTag_Click");
                grid.Rows[0].Cells[1].Value = "A1";
                grid.Rows[0].Cells[2].Value = "Shelf 1";
                grid.Rows[1].Cells[1].Value = "A2";
                grid.CurrentCell = grid.Rows[1].Cells[5];
                Ui.Call(form, "DataGridView_DoubleClick");
                Ui.Field<ContextMenuStrip>(form, "contextMenuStrip1").Items[1].PerformClick();
                Ui.Call(form, "btnSave_Click");

                TagList again = Open(new TagList());
                grid = Ui.Field<DataGridView>(again, "DataGridView");
                Ui.Call(again, "BtnFind_Click");
                Assert.Equal("A1 Shelf 1 C2000 1|A2  FMIRI 0|", Text(grid, 1, 2, 5, 6));
                grid.CurrentCell = grid.Rows[0].Cells[1];
                Answer(DialogResult.Yes);
                Ui.Call(again, "BtnDelTag_Click");
                Assert.Equal("A2", new DbClass().ReadRowsDataTable("select * from D_TAGS").Rows[0]["sUID"]);
                Assert.Equal(1, new DbClass().ReadRowsCount("select * from D_TAGS"));
            }
        }

        /// <summary>The program's schema (Database/schema.sql).</summary>
        static string Schema([CallerFilePath] string here = "")
        {
            return File.ReadAllText(Path.Combine(Path.GetDirectoryName(here), "..", "..", "Database", "schema.sql"));
        }

        public void Dispose()
        {
            if (answering != null) answering.Dispose();
            foreach (IDisposable d in made) d.Dispose();
        }

        T Open<T>(T form) where T : Form
        {
            made.Add(form);
            form.Show();
            Application.DoEvents();
            return form;
        }

        static void Fill(DataGridViewRow row, params string[] values)
        {
            for (int i = 0; i < values.Length; i++)
                if (values[i] != null) row.Cells[i].Value = values[i];
        }

        static string Text(DataGridView grid, params int[] columns)
        {
            string text = "";
            foreach (DataGridViewRow row in grid.Rows)
            {
                List<string> cells = new List<string>();
                for (int i = 0; i < (columns.Length == 0 ? row.Cells.Count : columns.Length); i++)
                    cells.Add(Convert.ToString(row.Cells[columns.Length == 0 ? i : columns[i]].Value));
                text += string.Join(" ", cells) + "|";
            }
            return text;
        }

        static string Text(DataTable table)
        {
            string text = "";
            foreach (DataRow row in table.Rows)
                text += string.Join(" ", Array.ConvertAll(row.ItemArray, Convert.ToString)) + "|";
            return text;
        }

        static List<Form> Dialogs()
        {
            List<Form> list = new List<Form>();
            foreach (Form f in Application.OpenForms)
                if (f.Modal) list.Add(f);
            return list;
        }

        /// <summary>Answers every message box from now until the next Answer; gives their texts.</summary>
        List<string> Answer(DialogResult answer)
        {
            List<string> said = new List<string>();
            if (answering != null) answering.Dispose();
            Timer timer = answering = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Dialogs())
                    if (f.GetType().Name == "MessageBoxForm" && f.Visible && f.DialogResult == DialogResult.None)
                    {
                        said.Add(Ui.Field<string>(f, "msgbox_text"));
                        f.DialogResult = answer;
                    }
            };
            timer.Start();
            return said;
        }

        /// <summary>
        /// Presses the form's send button with the stand-in scale listening: the scale is ticked in
        /// the communication window, and the communication view runs the jobs as Main shows it.
        /// Gives the records the scale kept for the channel type.
        /// </summary>
        string[] Send(basegform form, string handler, string type)
        {
            string folder = Path.Combine(Path.GetTempPath(), "scale" + Guid.NewGuid().ToString("N"));
            ScaleListener scale = new ScaleListener(5002, folder);
            scale.Start();
            try
            {
                Ui.OnDialog(f => f is CommunicateWindow, f =>
                {
                    Ui.Field<CheckBox>(f, "selectAllCheckBox").Checked = true;
                    Ui.Field<Button>(f, "okButton").PerformClick();
                });
                form.OnCommunicateView += delegate
                {
                    if (PublicDefine.CmmView == null) PublicDefine.CmmView = new CommunicateView();
                    Ui.OnDialog(f => f is CommunicateView && PublicDefine.TaskManager1.IsCloseed, f => f.Close());
                    PublicDefine.CmmView.Execute();
                    PublicDefine.CmmView.ShowDialog();
                };
                Ui.Call(form, handler);
                string file = Path.Combine(folder, type + ".txt");
                return File.Exists(file) ? File.ReadAllLines(file) : new string[0];
            }
            finally
            {
                scale.Stop();
                Directory.Delete(folder, true);
            }
        }
    }
}
