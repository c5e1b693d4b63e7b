using System.Windows.Forms;
using velveRex.Class;
using Xunit;

namespace PLUManager.Tests
{
    public class StartTests
    {
        private static DialogResult Ok(Form dialog, params string[] boxes)
        {
            for (int i = 0; i < boxes.Length; i += 2)
                Ui.Field<TextBox>(dialog, boxes[i]).Text = boxes[i + 1];
            Ui.Call(dialog, "okButton_Click");
            return dialog.DialogResult;
        }

        [Fact]
        public void LoginRefusesAWrongPasswordAndAcceptsTheStoredOne()
        {
            using (TestDb.WithSchema())
            {
                Login login = new Login();
                Assert.Single(Ui.Answering(() => Ok(login, "userNameTextBox", "admin", "passwordTextBox", "wrong")));
                Assert.NotEqual(DialogResult.OK, login.DialogResult);
                Assert.Equal(DialogResult.OK, Ok(new Login(), "userNameTextBox", "admin", "passwordTextBox", "123456"));
            }
        }

        [Fact]
        public void ChangedPasswordUnlocksTheScreenAndTheOldOneNoLonger()
        {
            using (TestDb.WithSchema())
            {
                Pswchange change = new Pswchange();
                Ui.Answering(() => Ok(change, "oldPasswordTextBox", "123456", "newPasswordTextBox", "654321", "confirmPasswordTextBox", "654321"));
                Assert.Equal("654321", UserInfo.Load().PassWord);

                LockForm locked = new LockForm();
                Ui.Answering(() => Ok(locked, "passwordTextBox", "123456"));
                Assert.NotEqual(DialogResult.OK, locked.DialogResult);
                Assert.Equal(DialogResult.OK, Ok(new LockForm(), "passwordTextBox", "654321"));
            }
        }

        [Fact]
        public void LauncherStartsOnANewDatabaseMadeFromTheSchemaAndWaitsForTheLogin()
        {
            string dir = System.AppDomain.CurrentDomain.BaseDirectory;
            string database = System.IO.Path.Combine(dir, "SmartCalesPlu.mdb");
            System.IO.File.Delete(database);
            System.Diagnostics.Process program = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono", "PLUManager.exe")
            {
                WorkingDirectory = dir,
                UseShellExecute = false
            });
            try
            {
                for (int i = 0; i < 60 && !System.IO.File.Exists(database); i++)
                    System.Threading.Thread.Sleep(500);
                System.Threading.Thread.Sleep(3000);
                Assert.False(program.HasExited);
                using (new TestDb())
                {
                    DbClass.connectionString = "Data Source=" + database;
                    Assert.Equal("admin", UserInfo.Load().UserName);
                }
            }
            finally
            {
                program.Kill();
                program.WaitForExit();
                System.IO.File.Delete(database);
            }
        }
    }
}
