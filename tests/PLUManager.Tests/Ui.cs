using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit.Sdk;

namespace PLUManager.Tests
{
    /// <summary>
    /// Drives a form's private members as a click would, and answers the message boxes that a
    /// step shows, keeping their texts.
    /// </summary>
    public static class Ui
    {
        public static T Field<T>(object form, string name)
        {
            return (T)Find(form.GetType(), t => t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)).GetValue(form);
        }

        public static object Call(object form, string method, params object[] args)
        {
            MethodInfo m = Find(form.GetType(), t => t.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly));
            return m.Invoke(form, m.GetParameters().Length == 2 && args.Length == 0 ? new object[] { form, EventArgs.Empty } : args);
        }

        /// <summary>
        /// Runs the step; every message box it shows is closed with its default button and its
        /// text returned.
        /// </summary>
        public static List<string> Answering(Action step)
        {
            List<string> shown = new List<string>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    if (open.GetType().Name.Contains("MessageBox"))
                    {
                        shown.Add(string.Join(" ", open.Controls.Cast<Control>().Select(c => c.Text)) + open.Text);
                        open.Close();
                    }
            };
            timer.Start();
            try { step(); }
            finally { timer.Stop(); timer.Dispose(); }
            return shown;
        }

        /// <summary>Runs act on the next modal window that is shown, until it closes.</summary>
        public static void OnDialog(Action<Form> act)
        {
            OnDialog(f => true, act);
        }

        /// <summary>
        /// Runs act on the next new modal window that wanted accepts, from the tick after it shows and
        /// again on every tick until it closes: a window filled in before it was ready is filled in anew.
        /// </summary>
        public static void OnDialog(Func<Form, bool> wanted, Action<Form> act)
        {
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>().Where(f => f.Modal));
            Form found = null;
            Timer timer = new Timer { Interval = 50 };
            WatchWindowsAttribute.Helpers.Add(timer);
            timer.Tick += delegate
            {
                if (found == null)
                    found = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !seen.Contains(f) && wanted(f));
                else if (!found.Visible)
                    timer.Stop();
                else
                    act(found);
            };
            timer.Start();
        }

        /// <summary>Types the file name into a file dialog's window, picks the file type when one is given, and presses Open/Save.</summary>
        public static void Choose(Form dialogForm, string file, int type = -1)
        {
            FileDialog dialog = Field<FileDialog>(dialogForm, "owner");
            if (type >= 0) Field<ComboBox>(dialog, "fileTypeComboBox").SelectedIndex = type;
            Field<ComboBox>(dialog, "fileNameComboBox").Text = file;
            Call(dialog, "OnClickOpenSaveButton", null, EventArgs.Empty);
        }

        private static T Find<T>(Type type, Func<Type, T> lookup) where T : class
        {
            for (; type != null; type = type.BaseType)
            {
                T found = lookup(type);
                if (found != null) return found;
            }
            throw new MissingMemberException(type + "");
        }
    }

    /// <summary>
    /// Set on the assembly, so it runs around every test. Before the test, Mono's file dialog forgets
    /// what it keeps from earlier dialogs and runs (~/.mono/mwf_config): it opens on the current folder,
    /// as on a fresh machine, not on a remembered folder that is gone. While the test runs, the message
    /// boxes of Mono's own file dialog are answered as the program's are (Yes or OK), and a modal window
    /// still open after Bound is cancelled and fails the test instead of holding the run; after the test,
    /// the windows it left open are hidden.
    /// </summary>
    public class WatchWindowsAttribute : BeforeAfterTestAttribute
    {
        /// <summary>The timers of Ui.OnDialog, stopped after each test.</summary>
        public static readonly List<Timer> Helpers = new List<Timer>();
        static readonly TimeSpan Bound = TimeSpan.FromSeconds(30);
        readonly Dictionary<Form, DateTime> opened = new Dictionary<Form, DateTime>();
        readonly List<string> late = new List<string>();
        Timer timer;

        public override void Before(MethodInfo test)
        {
            opened.Clear();
            late.Clear();
            typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig").GetMethod("RemoveClass").Invoke(null, new object[] { "FileDialog" });
            timer = new Timer { Interval = 100 };
            timer.Tick += Watch;
            timer.Start();
        }

        public override void After(MethodInfo test)
        {
            timer.Dispose();
            foreach (Timer helper in Helpers) helper.Dispose();
            Helpers.Clear();
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                f.Hide();
            if (late.Count > 0) throw new TimeoutException("Still open after " + Bound.TotalSeconds + " s: " + string.Join(", ", late));
        }

        void Watch(object sender, EventArgs e)
        {
            List<Form> modal = Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList();
            bool fileDialog = modal.Any(f => f.GetType().Name == "DialogForm");
            foreach (Form closed in opened.Keys.Except(modal).ToList()) opened.Remove(closed);
            foreach (Form f in modal)
            {
                if (!opened.ContainsKey(f)) opened[f] = DateTime.Now;
                if (fileDialog && f.GetType().Name == "MessageBoxForm")
                {
                    if (f.DialogResult == DialogResult.None) f.DialogResult = Ui.Field<MessageBoxButtons>(f, "msgbox_buttons") == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
                }
                else if (DateTime.Now - opened[f] > Bound)
                {
                    string window = f.GetType().Name + " \"" + f.Text + "\"";
                    if (!late.Contains(window)) late.Add(window);
                    f.DialogResult = DialogResult.Cancel;
                }
            }
        }
    }
}
