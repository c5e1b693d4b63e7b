using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;
using PLUManager.FormBase;
using ScaleStandIn;
using velveRex.Class;
using velveRex.Controls;
using Xunit;

namespace PLUManager.Tests
{
    /// <summary>
    /// The jobs of the PLU form (PLUEdit, the window shown after login) that rest on no hidden
    /// string, each through the form's own handler on PLUs put into the database.
    /// </summary>
    public class PluEditTests : IDisposable
    {
        const string ScaleRow = "INSERT INTO PTSMachineTable (IsUse, ROJJqLq9k, MachineName, IPAddress, ModelNumber, CommType, TimeOut, MachineID, ScaleNum) VALUES (1, '1', 'S1', '127.0.0.1', 'M', 'UDP', 3, '1', '1')";
        const string Plus = "insert into product (plu, name1, price) values (101, 'Apple', 2.5), (102, 'Pear', 3)";
        readonly List<IDisposable> made = new List<IDisposable>();

        [Fact]
        public void ListsThePlusAndFiltersThemByCodeOrName()
        {
            using (TestDb.WithSchema(Plus))
            {
                PLUEdit form = Open();
                Assert.Equal("101 Apple 2.5|102 Pear 3|", Rows(Grid(form), "FLCODE", "NAME", "UNITPRICE"));
                Ui.Field<blcTextBox>(form, "searchTextBox").Text = "pear";
                Assert.Equal("102 Pear 3|", Rows(Grid(form), "FLCODE", "NAME", "UNITPRICE"));
            }
        }

        [Fact]
        public void AddsAPluFromTheFieldsAndRefusesACodeThatExists()
        {
            using (TestDb.WithSchema(Plus, "insert into kds_machine values (101, 'G', '201')", "insert into kds_Cshlink values ('G', 'G')"))
            {
                PLUEdit form = Open();
                Ui.Call(form, "OnNewToolClick");
                Fields(form, "201", "Plum", "4.5");
                Assert.Empty(Ui.Answering(() => Ui.Call(form, "OnFirstToolClick")));
                Assert.Equal("101 Apple 2.5|102 Pear 3|201 Plum 4.5|", Rows(Grid(form), "FLCODE", "NAME", "UNITPRICE"));
                // Each kds flag is whether its count of kitchen-display links is above 0.
                Assert.Equal("0 0 1|", Query("select kds1, kds2, kds3 from product where plu=201"));

                Ui.Call(form, "OnNewToolClick");
                Fields(form, "101", "Cherry", "9");
                Assert.Single(Ui.Answering(() => Ui.Call(form, "OnFirstToolClick")));
                Assert.Equal("101 Apple|102 Pear|201 Plum|", Query("select plu, name1 from product order by plu"));
            }
        }

        [Fact]
        public void EditShowsTheChosenRowInTheFields()
        {
            using (TestDb.WithSchema(Plus))
            {
                PLUEdit form = Open();
                Grid(form).CurrentCell = Grid(form).Rows[1].Cells["NAME"];
                Ui.Call(form, "EditCurrentRow");
                Assert.Equal("102 Pear 3", Box(form, "LfCodeBox") + " " + Box(form, "NameBox") + " " + Box(form, "PriceBox"));
            }
        }

        [Fact]
        public void DeletesTheSelectedPlusAndTheirRowsInTheOpoTables()
        {
            using (TestDb.WithSchema(Plus, "insert into opo_pludir values (101), (102)", "insert into opo_saleprice values (101)"))
            {
                PLUEdit form = Open();
                Select(Grid(form), 0);
                Ui.Call(form, "OnDeleteToolClick");
                Assert.Equal("102 Pear|", Rows(Grid(form), "FLCODE", "NAME"));
                Assert.Equal("102|", Query("select plu from product"));
                Assert.Equal("102||", Query("select pluno from opo_pludir") + "|" + Query("select pluno from opo_saleprice"));
            }
        }

        [Fact]
        public void ExportsTheGridAsTextAndAsAnExcelSheet()
        {
            using (TestDb.WithSchema(Plus))
            {
                PLUEdit form = Open();
                string file = Path.Combine(Path.GetTempPath(), "grid" + Guid.NewGuid().ToString("N"));
                foreach (int type in new[] { 0, 1 })
                {
                    Ui.OnDialog(f => Ui.Choose(f, file, type));
                    Ui.Call(form, "ExportGrid");
                }
                string[] lines = File.ReadAllLines(file + ".txt");
                Assert.Equal(3, lines.Length);
                string[] pear = lines[2].Split('\t');
                Assert.Equal("102 Pear 3", pear[0] + " " + pear[4] + " " + pear[6]);
                byte[] sheet = File.ReadAllBytes(file + ".xls");
                Assert.Equal(new byte[] { 0xFF, 0xFE }, sheet.Take(2).ToArray());
                Assert.Equal(File.ReadAllText(file + ".txt"), File.ReadAllText(file + ".xls", Encoding.Unicode));
                File.Delete(file + ".txt");
                File.Delete(file + ".xls");
            }
        }

        [Fact]
        public void CopiesTheSelectedRowsToTheClipboard()
        {
            using (TestDb.WithSchema(Plus))
            {
                PLUEdit form = Open();
                Select(Grid(form), 1);
                Ui.Call(form, "CopyGridToClipboard");
                string[] cells = Clipboard.GetText().Split('\t');
                Assert.Contains("Pear", cells);
                Assert.DoesNotContain("Apple", cells);
                Grid(form).ClearSelection();
                Ui.Call(form, "CopyGridToClipboard");
                Assert.Contains("Pear", Clipboard.GetText());
            }
        }

        [Fact]
        public void PrintPackTakesTheSelectedPlusOnceAndDeletesSomeOrAll()
        {
            using (TestDb.WithSchema(Plus))
            {
                PLUEdit form = Open();
                DataGridView pack = Ui.Field<DataGridView>(form, "printGrid");
                Select(Grid(form), 0, 1);
                Ui.Call(form, "InsertSelectedRows");
                Ui.Call(form, "InsertSelectedRows");
                Assert.Equal("101 Apple 2.5|102 Pear 3|", Query("select FLCODE, NAME, UNITPRICE from PLUPACK order by FLCODE"));
                Assert.Equal(2, pack.Rows.Count);

                Select(pack, pack.Rows.Cast<DataGridViewRow>().First(r => r.Cells["NAME"].Value.Equals("Apple")).Index);
                typeof(PLUEdit).GetMethod("DeleteSelectedRows", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(object), typeof(EventArgs) }, null)
                    .Invoke(form, new object[] { null, EventArgs.Empty });
                Assert.Equal("102 Pear|", Rows(pack, "FLCODE", "NAME"));

                Ui.Call(form, "DeleteAllRows");
                Assert.Equal("", Query("select * from PLUPACK") + Rows(pack));
            }
        }

        [Fact]
        public void PickersPutTheChosenScalePluInTheFields()
        {
            using (TestDb.WithSchema("insert into aPA903CH (lfcode, name1, price, vailddate) values (7, 'Kiwi', 1.5, 3), (8, 'Fig', 2, 5)"))
            {
                PLUEdit form = Open();
                Ui.OnDialog(f => Pick(f, 1));
                Ui.Call(form, "SelectFirstPlu");
                Assert.Equal("8 Fig 2 5", Box(form, "LfCodeBox") + " " + Box(form, "NameBox") + " " + Box(form, "PriceBox") + " " + Box(form, "startTextBox"));
                Ui.OnDialog(f => Pick(f, 0));
                Ui.Call(form, "SelectSecondPlu");
                Assert.Equal("7 Kiwi", Box(form, "LfCodeBox") + " " + Box(form, "SecondNameBox"));
                Ui.OnDialog(f => Pick(f, 1));
                Ui.Call(form, "SearchItem");
                Assert.Equal("8", Ui.Field<TextBox>(form, "customLimitTextBox").Text);
            }
        }

        [Fact]
        public void ReadsThePlusOfTheStandInScaleIntoFPlu()
        {
            // Of two scales, the one ticked in the window that allows one is read.
            using (TestDb.WithSchema(ScaleRow.Replace("(1, '1'", "(0, '1'") + ", (0, '2', 'S2', '127.0.0.1', 'M', 'UDP', 3, '2', '2')"))
            {
                PLUEdit form = Open();
                OnScale(folder => File.WriteAllLines(Path.Combine(folder, "TPLU.txt"), new[] { "lfCode=7\tname1=Kiwi\tprice=1.5", "lfCode=8\tname1=Fig\tprice=2" }),
                    () => Ui.Call(form, "AddDeviceTask"), folder => { }, f =>
                    {
                        Ui.Field<DataGridView>(f, "machineGridView").Rows[1].Cells[0].Value = true;
                        Ui.Field<Button>(f, "okButton").PerformClick();
                    });
                Assert.Equal("7 Kiwi 1.5|8 Fig 2|", Query("select lfCode, name1, price from FPlu order by lfCode"));
            }
        }

        [Fact]
        public void SendsThePrintPackWithItsMessagesIngredientsAndDiscountsToTheScale()
        {
            using (TestDb.WithSchema("insert into product (plu, code, name1, name2, price, dept, maxprice) values (101, 11, 'Apple', 'Red', 2.5, 3, 9), (102, 12, 'Pear', '', 3, 4, NULL), (103, 13, 'Plum', '', 1, 4, NULL)",
                ScaleRow,
                "insert into SYSTEMPLU values (101, 101, 'Keep cool'), (103, 103, 'Not packed')", "insert into INGREDIENTSPLU values (101, 101, 'Apple, sugar')",
                "insert into DISCOUNTPLU values (102, 102, 1, 2.25, '2024-05-06', '08:00:00', '12:30:00', 'Morning')"))
            {
                PLUEdit form = Open();
                // As the main window joins a form it shows: its communication view runs the queued tasks.
                form.OnCommunicateView += (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), FormatterServices.GetUninitializedObject(typeof(Main)), "ShowCommunicateView");
                Select(Grid(form), 0, 1);
                Ui.Call(form, "InsertSelectedRows");
                string[] plus = null, kept = null;
                OnScale(folder => { }, () => Ui.Call(form, "SendPackages"), folder =>
                {
                    plus = File.ReadAllLines(Path.Combine(folder, "TPLU.txt"))
                        .Select(r => string.Join(" ", r.Split('\t').Where(f => new[] { "lfCode", "code", "dept", "name1", "name2", "price", "limtMaxPrice" }.Contains(f.Split('=')[0]))))
                        .OrderBy(r => r).ToArray();
                    kept = new[] { "TOtherMsg", "TIngredient", "TDiscount" }.Select(t => File.ReadAllText(Path.Combine(folder, t + ".txt"))).ToArray();
                });
                Assert.Equal(new[] { "lfCode=101 dept=3 code=11 name1=Apple name2=Red price=2.5 limtMaxPrice=9", "lfCode=102 dept=4 code=12 name1=Pear name2= price=3 limtMaxPrice=0" }, plus);
                Assert.Equal(new[] { "lfCode=101\ttext=Keep cool\n", "lfCode=101\ttext=Apple, sugar\n",
                    "lfCode=102\titype=1\tbargainprice=2.25\tbargainstarttime=2024-05-06 08:00:00\tbargainendtime=2024-05-06 12:30:00\tName=Morning\n" }, kept);
                Assert.Equal("", Query("select * from PLUPACK"));
            }
        }

        [Fact]
        public void ExportsThePlusToAUsbDriveAndImportsThemBack()
        {
            using (TestDb.WithSchema())
            {
                PLUEdit form = Open();
                foreach (string[] plu in new[] { new[] { "101", "Apple", "2.5" }, new[] { "102", "Pear", "3" } })
                {
                    Ui.Call(form, "OnNewToolClick");
                    Fields(form, plu[0], plu[1], plu[2]);
                    Ui.Call(form, "OnFirstToolClick");
                }
                // The folder, mounted under /media, stands for the removable drive.
                string folder = Path.Combine(Path.GetTempPath(), "usb" + Guid.NewGuid().ToString("N"));
                string drive = "/media/plu" + Guid.NewGuid().ToString("N");
                Directory.CreateDirectory(folder);
                Directory.CreateDirectory(drive);
                ScaleTests.Command("mount", "--bind " + folder + " " + drive);
                try
                {
                    Ui.Answering(() => Ui.Call(form, "ExportPluToUsb"));
                    Assert.Equal(1024, new FileInfo(Path.Combine(folder, "Label.plu")).Length);
                    Ui.Answering(() => Ui.Call(form, "ImportPluFromUsb"));
                    // A file whose first record has no readable number imports nothing.
                    string file = Path.Combine(folder, "Label.plu");
                    File.WriteAllBytes(file, new byte[] { 0xAA }.Concat(File.ReadAllBytes(file).Skip(1)).ToArray());
                    Ui.Answering(() => Ui.Call(form, "ImportPluFromUsb"));
                }
                finally
                {
                    ScaleTests.Command("umount", drive);
                    Directory.Delete(drive);
                    Directory.Delete(folder, true);
                }
                Assert.Equal("101 Apple 2.5|102 Pear 3|", Query("select lfcode, name1, price from aPA903CH order by lfcode"));
            }
        }

        public void Dispose()
        {
            foreach (IDisposable d in made) d.Dispose();
        }

        PLUEdit Open()
        {
            PLUEdit form = new PLUEdit();
            made.Add(form);
            form.Show();
            Application.DoEvents();
            return form;
        }

        static DataGridView Grid(PLUEdit form)
        {
            return Ui.Field<DataGridView>(form, "itemGrid");
        }

        static string Box(PLUEdit form, string name)
        {
            return Ui.Field<blcTextBox>(form, name).Text;
        }

        static void Fields(PLUEdit form, string code, string name, string price)
        {
            Ui.Field<blcTextBox>(form, "LfCodeBox").Text = code;
            Ui.Field<blcTextBox>(form, "NameBox").Text = name;
            Ui.Field<blcTextBox>(form, "PriceBox").Text = price;
        }

        static void Select(DataGridView grid, params int[] rows)
        {
            grid.ClearSelection();
            foreach (int row in rows) grid.Rows[row].Selected = true;
        }

        static string Rows(DataGridView grid, params string[] columns)
        {
            string text = "";
            foreach (DataGridViewRow row in grid.Rows)
                if (!row.IsNewRow) text += string.Join(" ", columns.Select(c => Convert.ToString(row.Cells[c].Value))) + "|";
            return text;
        }

        static string Query(string sql)
        {
            string text = "";
            foreach (DataRow row in new DbClass().ReadRowsDataTable(sql).Rows)
                text += string.Join(" ", row.ItemArray.Select(Convert.ToString)) + "|";
            return text;
        }

        /// <summary>Chooses row of a picker's PLU list and presses its OK button.</summary>
        static void Pick(Form picker, int row)
        {
            DataGridView grid = Ui.Field<DataGridView>(picker, "pluGrid");
            grid.CurrentCell = grid.Rows[row].Cells[0];
            Ui.Field<Button>(picker, "okButton").PerformClick();
        }

        /// <summary>
        /// Runs step against the stand-in scale on its folder (given first by give), every scale ticked in the
        /// communication window (or the window filled in by choose) and the communication view closed once its
        /// jobs are done; read sees the folder after.
        /// </summary>
        void OnScale(Action<string> give, Action step, Action<string> read, Action<Form> choose = null)
        {
            string folder = Path.Combine(Path.GetTempPath(), "scale" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            give(folder);
            ScaleListener scale = new ScaleListener(5002, folder);
            scale.Start();
            try
            {
                Ui.OnDialog(choose ?? (f =>
                {
                    Ui.Field<CheckBox>(f, "selectAllCheckBox").Checked = true;
                    Ui.Field<Button>(f, "okButton").PerformClick();
                }));
                Ui.OnDialog(f => f is CommunicateView && PublicDefine.TaskManager1.IsCloseed, f => f.Close());
                step();
                scale.Stop();
                read(folder);
            }
            finally
            {
                scale.Stop();
                Directory.Delete(folder, true);
            }
        }
    }
}
