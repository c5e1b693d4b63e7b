using System;
using System.Windows.Forms;

namespace PLUManager.FormBase
{
    /// <summary>
    /// The form the program's windows derive from. The main window listens to its three events:
    /// OnCommunicateView opens the communication view, OnShowFont and OnShowDan toggle the debug
    /// menu and the packet menu. The windows set KeyPreview, so the two toggles come from their
    /// keys: Ctrl+Shift+F raises OnShowFont, Ctrl+Shift+D raises OnShowDan.
    /// </summary>
    public class basegform : Form
    {
        public event EventHandler OnCommunicateView;
        public event EventHandler OnShowFont;
        public event EventHandler OnShowDan;

        /// <summary>Asks the main window to run the queued communication tasks.</summary>
        public void PrintCommunicateView()
        {
            if (OnCommunicateView != null) OnCommunicateView(this, EventArgs.Empty);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Control && e.Shift && e.KeyCode == Keys.F && OnShowFont != null) OnShowFont(this, EventArgs.Empty);
            if (e.Control && e.Shift && e.KeyCode == Keys.D && OnShowDan != null) OnShowDan(this, EventArgs.Empty);
        }
    }
}
