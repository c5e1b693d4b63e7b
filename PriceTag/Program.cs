using System;
using System.Windows.Forms;

namespace PriceTag
{
    static class Program
    {
        /// <summary>
        /// PriceTag's start: its main window runs.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Main());
        }
    }
}
