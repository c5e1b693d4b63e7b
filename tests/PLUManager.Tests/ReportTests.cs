using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace PLUManager.Tests
{
    public class ReportTests
    {
        private const string PluTables = "CREATE TABLE Plu (Dept text, ShutOff integer, Created text); CREATE TABLE Dept (DeptName text);";

        private static T Field<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Click(Form form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>The table the report shows.</summary>
        private static DataTable Report(Form form)
        {
            return (DataTable)Field<ReportViewer>(form, "reportViewer1").LocalReport.DataSources.Single().Value;
        }

        private static void Query(PLUDeptForm form, DateTime start, DateTime end, string dept)
        {
            Field<DateTimePicker>(form, "dt_StartTime").Value = start;
            Field<DateTimePicker>(form, "dt_EndTime").Value = end;
            Field<TextBox>(form, "txt_DeptName").Text = dept;
            Click(form, "bt_Selete_Click");
        }

        [Fact]
        public void PluDeptQueryShowsTheDepartmentsOfThePlusMadeInTheDatesAndName()
        {
            using (new TestDb(PluTables,
                "INSERT INTO Dept VALUES ('Fish'), ('Fruit'), ('Meat')",
                "INSERT INTO Plu VALUES ('Fruit', 0, '2024-05-01 10:00:00'), ('Meat', 0, '2024-05-03 09:00:00'), ('Fish', 0, '2024-05-06 08:00:00')"))
            using (PLUDeptForm form = new PLUDeptForm())
            {
                form.Show();
                Assert.Equal(new[] { "Fish", "Fruit", "Meat" }, Report(form).Rows.Cast<DataRow>().Select(r => r["DeptName"]));
                Assert.Equal("1-Fish", Report(form).Rows[0]["cnt"]);

                Query(form, new DateTime(2024, 5, 1), new DateTime(2024, 5, 4), "");
                Assert.Equal(new[] { "Fruit", "Meat" }, Report(form).Rows.Cast<DataRow>().Select(r => r["DeptName"]));

                Query(form, new DateTime(2024, 5, 1), new DateTime(2024, 5, 4), "ea");
                Assert.Equal(new[] { "Meat" }, Report(form).Rows.Cast<DataRow>().Select(r => r["DeptName"]));
            }
        }

        [Fact]
        public void PluDeptQueryWithNoPlusInTheDatesShowsAnEmptyReport()
        {
            using (new TestDb(PluTables,
                "INSERT INTO Dept VALUES ('Fruit')",
                "INSERT INTO Plu VALUES ('Fruit', 0, '2024-05-01 10:00:00')"))
            using (PLUDeptForm form = new PLUDeptForm())
            {
                form.Show();
                Query(form, new DateTime(2024, 6, 1), new DateTime(2024, 6, 2), "");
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
            using (new TestDb(PluTables))
            {
                using (SaleDay form = new SaleDay())
                {
                    form.Show();
                    Click(form, "btn_cx_Click");
                    Assert.Empty(Report(form).Rows);
                }
                using (Sumplu form = new Sumplu())
                {
                    form.Show();
                    Click(form, "bt_Search_Click");
                    Assert.Empty(Report(form).Rows);
                }
            }
        }
    }
}
