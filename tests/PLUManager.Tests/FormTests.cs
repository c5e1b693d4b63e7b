using System;
using System.Windows.Forms;
using PLUManager.FormBase;
using Xunit;

namespace PLUManager.Tests
{
    public class FormTests
    {
        [Fact]
        public void PrintCommunicateViewAndTheKeysRaiseTheMainWindowsEvents()
        {
            TestForm form = new TestForm();
            string raised = "";
            form.OnCommunicateView += (s, e) => raised += "view ";
            form.OnShowFont += (s, e) => raised += "font ";
            form.OnShowDan += (s, e) => raised += "dan";

            form.PrintCommunicateView();
            form.Press(Keys.Control | Keys.Shift | Keys.F);
            form.Press(Keys.Control | Keys.Shift | Keys.D);
            form.Press(Keys.Control | Keys.D);

            Assert.Equal("view font dan", raised);
        }

        private class TestForm : basegform
        {
            public void Press(Keys keys)
            {
                OnKeyDown(new KeyEventArgs(keys));
            }
        }
    }
}
