using System.IO;
using System.Windows.Forms;
using velveRex.Class;
using Xunit;

namespace PLUManager.Tests
{
    public class CoreTests
    {
        [Fact]
        public void ShippedLanguageFileTranslatesTheMainWindowsMenu()
        {
            ToolStripMenuItem window = new ToolStripMenuItem("x") { Name = "ToolStripWindow" };
            MenuStrip menu = new MenuStrip();
            menu.Items.Add(window);
            Form form = new Form { Name = "main" };
            form.Controls.Add(menu);

            PublicDefine.translatelanguage1.Execute("Main", form);

            Assert.Equal("&Window", window.Text);
            Assert.Equal("Resend departments", PublicDefine.translatelanguage1.GetMsg("25", "x"));
        }

        [Fact]
        public void ImportFormatFromTheDatabaseImportsATextFileIntoItsTable()
        {
            using (new TestDb(
                "CREATE TABLE DbField (idx integer, db_type integer, splitter_char integer, header_lines integer, caption text, ext text)",
                "CREATE TABLE DATAFORMAT (ID integer, FIELDINDEX integer, EXTRIORFIELDINDEX integer, FIELDNAME text, FIELDTYPE text, FIELDVALUE text, EXPRESSION integer, ReplaceValue text)",
                "CREATE TABLE Items (code integer, name text)",
                "INSERT INTO DbField VALUES (1, 0, 44, 1, 'CSV', '.csv')",
                "INSERT INTO DATAFORMAT VALUES (1, 0, 1, 'code', 'System.Int32', '', 0, '')",
                "INSERT INTO DATAFORMAT VALUES (1, 1, 2, 'name', 'System.Decimal', '', 0, '')"))
            {
                string file = Path.Combine(Path.GetTempPath(), "items.csv");
                File.WriteAllText(file, "code,name\r\n1001,Apple\r\n1002,Pear\r\n");

                FieldManager formats = new FieldManager();
                formats.Load();
                Assert.Equal("CSV(*.csv)|*.csv", formats.FilterString);
                formats[0].TableName = "Items";
                formats[0].ImportFormText(file);

                Assert.Equal("Pear", new DbClass().GetStr("SELECT name FROM Items WHERE code=1002"));
                Assert.Equal(2, new DbClass().ReadRowsCount("SELECT * FROM Items"));
            }
        }

        [Fact]
        public void AddressChecksAcceptOnlyWellFormedValues()
        {
            Assert.True(Functions.IsCorrectIP("127.0.0.1"));
            Assert.False(Functions.IsCorrectIP("127.0.0.256"));
            Assert.True(Functions.IsCorrectMask("255.255.255.0"));
            Assert.False(Functions.IsCorrectMask("255.0.255.0"));
            Assert.True(Functions.IsMacAddress("00-1A-2B-3C-4D-5E"));
            Assert.False(Functions.IsMacAddress("00-1A-2B-3C-4D"));
        }
    }
}
