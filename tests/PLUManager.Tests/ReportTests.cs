using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace PLUManager.Tests
{
    public class ReportTests
    {
        /// <summary>The table the report shows.</summary>
        private static DataTable Report(Form form)
        {
            return (DataTable)Ui.Field<ReportViewer>(form, "reportViewer1").LocalReport.DataSources.Single().Value;
        }

        private static void Query(PLUDeptForm form, DateTime start, DateTime end, string dept)
        {
            Ui.Field<DateTimePicker>(form, "dt_StartTime").Value = start;
            Ui.Field<DateTimePicker>(form, "dt_EndTime").Value = end;
            Ui.Field<TextBox>(form, "txt_DeptName").Text = dept;
            Ui.Call(form, "bt_Selete_Click");
        }

        /// <summary>
        /// The Data menu's report entries (day and hour sales: SettingFormTests) put their report
        /// window in the main panel; system.ini beside the executable names the test's database.
        /// </summary>
        [Fact]
        public void DataMenuShowsEachReportWindowInTheMainPanel()
        {
            string ini = Path.Combine(Application.StartupPath, "system.ini");
            string before = File.Exists(ini) ? File.ReadAllText(ini) : null;
            using (TestDb db = TestDb.WithSchema())
                try
                {
                    File.WriteAllText(ini, "[postmanconfig]\r\ndbpath=" + db.File + "\r\n");
                    using (Main main = new Main())
                        foreach (var entry in new[] { Tuple.Create("ToolStripWindow11", typeof(Sumplu)), Tuple.Create("ToolStripWindow12", typeof(PLUDeptForm)), Tuple.Create("ToolStripWindow13", typeof(SaleDay)) })
                        {
                            Ui.Call(main, "DataMenu_Click", Ui.Field<ToolStripItem>(main, entry.Item1), EventArgs.Empty);
                            Assert.IsType(entry.Item2, Ui.Field<Panel>(main, "PanelMain").Controls[0]);
                        }
                }
                finally
                {
                    if (before == null) File.Delete(ini); else File.WriteAllText(ini, before);
                }
        }

        [Fact]
        public void PluDeptQueryShowsTheDepartmentsOfThePlusMadeInTheDatesAndName()
        {
            using (TestDb.WithSchema(
                "INSERT INTO Dept (DeptName) VALUES ('Fish'), ('Fruit'), ('Meat')",
                "INSERT INTO Plu (Dept, ShutOff, Created) VALUES ('Fruit', 0, '2024-05-01 10:00:00'), ('Meat', 0, '2024-05-03 09:00:00'), ('Fish', 0, '2024-05-06 08:00:00')"))
            using (PLUDeptForm form = new PLUDeptForm())
            {
                form.Show();
                Assert.Equal(new[] { "Fish", "Fruit", "Meat" }, Report(form).Rows.Cast<DataRow>().Select(r => r["DeptName"]));
                Assert.Equal("1-Fish", Report(form).Rows[0]["cnt"]);

                Query(form, new DateTime(2024, 5, 1), new DateTime(2024, 5, 4), "");
                Assert.Equal(new[] { "Fruit", "Meat" }, Report(form).Rows.Cast<DataRow>().Select(r => r["DeptName"]));

                Query(form, new DateTime(2024, 5, 1), new DateTime(2024, 5, 4), "ea");
                Assert.Equal(new[] { "Meat" }, Report(form).Rows.Cast<DataRow>().Select(r => r["DeptName"]));

                // One day, the start and the end: the PLUs made in that day, after its midnight too.
                Query(form, new DateTime(2024, 5, 3), new DateTime(2024, 5, 3), "");
                Assert.Equal(new[] { "Meat" }, Report(form).Rows.Cast<DataRow>().Select(r => r["DeptName"]));
            }
        }

        [Fact]
        public void PluDeptQueryWithNoPlusInTheDatesShowsAnEmptyReport()
        {
            using (TestDb.WithSchema(
                "INSERT INTO Dept (DeptName) VALUES ('Fruit')",
                "INSERT INTO Plu (Dept, ShutOff, Created) VALUES ('Fruit', 0, '2024-05-01 10:00:00')"))
            using (PLUDeptForm form = new PLUDeptForm())
            {
                form.Show();
                Query(form, new DateTime(2024, 6, 1), new DateTime(2024, 6, 2), "");
                Assert.Empty(Report(form).Rows);
            }
        }

        /// <summary>
        /// The day and hour reports list the rows the scales' reports were saved into
        /// (ParDate1 "yyyy-MM-dd "), for the dates given and optionally one scale.
        /// </summary>
        [Fact]
        public void SaleDayAndHourQueriesShowTheSavedRowsOfTheDatesAndScale()
        {
            foreach (string table in new[] { "FReport_Day", "FReport_Hour" })
                using (TestDb.WithSchema("INSERT INTO " + table + " (Flu, ParDate1, Scaleid) VALUES ('a', '2024-05-01 ', '1'), ('b', '2024-05-02 ', '2'), ('c', '2024-05-03 ', '1')"))
                using (Form form = table == "FReport_Day" ? (Form)new SaleDayForm() : new SaleHour())
                {
                    form.Show();
                    Ui.Field<DateTimePicker>(form, "dTP_day1").Value = new DateTime(2024, 5, 1);
                    Ui.Field<DateTimePicker>(form, "dTP_day2").Value = new DateTime(2024, 5, 2);
                    Ui.Call(form, "btn_cx_Click");
                    Assert.Equal(new[] { "a", "b" }, Report(form).Rows.Cast<DataRow>().Select(r => r["Flu"]));

                    Ui.Field<TextBox>(form, "txtScale").Text = "2";
                    Ui.Call(form, "btn_cx_Click");
                    Assert.Equal(new[] { "b" }, Report(form).Rows.Cast<DataRow>().Select(r => r["Flu"]));

                    Ui.Field<DateTimePicker>(form, "dTP_day1").Value = new DateTime(2024, 6, 1);
                    Ui.Field<DateTimePicker>(form, "dTP_day2").Value = new DateTime(2024, 6, 1);
                    Ui.Call(form, "btn_cx_Click");
                    Assert.Empty(Report(form).Rows);
                }
        }

        /// <summary>
        /// Their SQL is another engine's (exec, CONVERT, COLLATE, tables of other databases): the
        /// windows open and query without a throw, and the report stays empty.
        /// </summary>
        [Fact]
        public void SaleDayAndSumpluOpenAndQueryToAnEmptyReport()
        {
            using (TestDb.WithSchema())
            {
                using (SaleDay form = new SaleDay())
                {
                    form.Show();
                    Ui.Call(form, "btn_cx_Click");
                    Assert.Empty(Report(form).Rows);
                }
                using (Sumplu form = new Sumplu())
                {
                    form.Show();
                    Ui.Call(form, "bt_Search_Click");
                    Assert.Empty(Report(form).Rows);
                }
            }
        }
    }
}
