using System;
using System.Diagnostics;
using System.IO;

namespace RestartWs
{
    /// <summary>
    /// PLU Manager's restart helper: started by the main window after its data was cleared, it
    /// starts PLUManager.exe beside it again.
    /// </summary>
    static class Program
    {
        static void Main()
        {
            Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PLUManager.exe"));
        }
    }
}
