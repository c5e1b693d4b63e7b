// A stand-in scale (not the real device): runs ScaleListener until the process is ended.
// Usage: mono ScaleStandIn.exe [port, default 5002] [folder, default ./ScaleData]
using System;
using System.Threading;

namespace ScaleStandIn
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 5002;
            string folder = args.Length > 1 ? args[1] : "ScaleData";
            ScaleListener scale = new ScaleListener(port, folder);
            scale.Start();
            Console.WriteLine("ScaleStandIn listening on 127.0.0.1:" + scale.Port + ", folder " + scale.Folder);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
