// The display stand-in as a program: DisplayStandIn.exe [ip] [port] listens until it is stopped
// (Ctrl+C) and prints each frame it acknowledges.
using System;
using System.Threading;

namespace DisplayStandIn
{
    static class Program
    {
        static void Main(string[] args)
        {
            DisplayListener display = new DisplayListener(args.Length > 0 ? args[0] : "127.0.0.1", args.Length > 1 ? int.Parse(args[1]) : 5003);
            display.Start();
            Console.WriteLine("Display stand-in listening; Ctrl+C stops it.");
            for (int shown = 0; ; Thread.Sleep(100))
            {
                lock (display.Frames)
                {
                    for (; shown < display.Frames.Count; shown++) Console.WriteLine(BitConverter.ToString(display.Frames[shown]));
                }
            }
        }
    }
}
