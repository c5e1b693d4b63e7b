using System;
using System.Data;
using System.IO;
using System.Linq;
using Solvelio.DataAccessLayer;
using velveRex.Class;
using Xunit;

namespace PLUManager.Tests
{
    public class DataLayerTests : IDisposable
    {
        private readonly string file = Path.Combine(Path.GetTempPath(), "dl" + Guid.NewGuid().ToString("N") + ".db");

        public DataLayerTests()
        {
            DbClass.connectionString = "Data Source=" + file;
            new DbClass().PostRow("CREATE TABLE Department(SN integer, Name text)");
        }

        public void Dispose()
        {
            File.Delete(file);
        }

        [Fact]
        public void RowsWrittenThroughDbClassAreReadBack()
        {
            DbClass db = new DbClass();
            Assert.Equal(1, db.PostRow("INSERT INTO Department(SN, Name) VALUES(1, 'Fruit')"));
            Assert.Equal(1, db.PostRow("INSERT INTO Department(SN, Name) VALUES(2, 'Meat')"));

            Assert.Equal("Meat", db.GetStr("SELECT Name FROM Department WHERE SN=2"));
            Assert.Equal(2, db.ReadRowsDataTable("SELECT * FROM Department").Rows.Count);
            Assert.Equal("Fruit", db.ReadRowsDataSet("SELECT Name FROM Department ORDER BY SN").Tables[0].Rows[0][0]);
            Assert.Equal(1, db.DeleteRows("DELETE FROM Department WHERE SN=1"));
            Assert.Equal(1, db.ReadRowsCount("SELECT * FROM Department"));
            Assert.Equal("", db.GetStr("SELECT Name FROM Department WHERE SN=1"));
        }

        [Fact]
        public void FailingStatementInTransactionIsRolledBackAndCommitAfterwardsIsHarmless()
        {
            DbClass db = new DbClass();
            db.DataLayer1.BeginTransaction();
            Assert.True(db.DataLayer1.InTransaction);
            db.PostRow("INSERT INTO Department(SN, Name) VALUES(3, 'Fish')");
            Assert.Equal(-1, db.PostRow("INSERT INTO NoSuchTable VALUES(1)"));
            db.DataLayer1.RollbackTransaction();
            db.DataLayer1.CommitTransaction();

            Assert.False(db.DataLayer1.InTransaction);
            Assert.Equal(0, new DbClass().ReadRowsCount("SELECT * FROM Department"));
        }

        [Fact]
        public void CommittedTransactionIsSeenByAnotherConnection()
        {
            DbClass db = new DbClass();
            db.DataLayer1.BeginTransaction();
            db.PostRow("INSERT INTO Department(SN, Name) VALUES(4, 'Bread')");
            db.DataLayer1.CommitTransaction();
            Assert.Equal("Bread", new DbClass().GetStr("SELECT Name FROM Department"));
        }

        [Fact]
        public void BadStatementIsReportedThroughIsErrorLastErrorAndTheEvent()
        {
            DbClass db = new DbClass();
            string raised = null;
            db.DataLayer1.DatabaseError += (sender, message) => raised = message;

            Assert.Equal(0, db.ReadRowsDataTable("SELEC nothing").Rows.Count);
            Assert.True(db.DataLayer1.IsError);
            Assert.Contains("syntax error", db.DataLayer1.LastError);
            Assert.Equal(db.DataLayer1.LastError, raised);

            db.ReadRowsDataTable("SELECT * FROM Department");
            Assert.False(db.DataLayer1.IsError);
        }

        [Fact]
        public void RERaiseExceptionThrowsTheErrorAgain()
        {
            DbClass db = new DbClass();
            db.DataLayer1.RERaiseException = true;
            Assert.Throws<DataException>(() => db.PostRow("INSERT INTO NoSuchTable VALUES(1)"));
            Assert.Equal(-1, db.PostRows("INSERT INTO NoSuchTable VALUES(1)"));
        }

        [Fact]
        public void ParametersAreBoundByPlaceholderOrder()
        {
            IDataLayer dl = new DbClass().DataLayer1;
            Assert.True(dl.ExecuteNonQuery("INSERT INTO Department(SN, Name) VALUES(@sn, @name)", 5, "Milk's"));
            Assert.Equal("Milk's", dl.ExecuteScalar("SELECT Name FROM Department WHERE SN=@sn", 5));
        }

        [Fact]
        public void SchemaListsTheTables()
        {
            DataTable tables = new DbClass().GetSchema();
            Assert.Contains(tables.Rows.Cast<DataRow>(), r => (string)r["TABLE_NAME"] == "Department");
        }

        [Fact]
        public void GetInstanceCachesSingletonsOnly()
        {
            string cs = "Data Source=" + file;
            Assert.Same(DataLayer.GetInstance(DatabaseTypes.Sqlite, cs, true), DataLayer.GetInstance(DatabaseTypes.Sqlite, cs, true));
            Assert.NotSame(DataLayer.GetInstance(DatabaseTypes.Sqlite, cs, false), DataLayer.GetInstance(DatabaseTypes.Sqlite, cs, false));
        }
    }
}
