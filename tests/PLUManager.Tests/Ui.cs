using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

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
}
