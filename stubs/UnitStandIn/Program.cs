// Stand-in for the unit (a device): starts UnitServer on 127.0.0.1 at the port given on the command line,
// and UpdateServer on the update port 8737.
using System;
using System.Threading;

namespace UnitStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1 || !int.TryParse(args[0], out var port))
            {
                Console.Error.WriteLine("usage: UnitStandIn <port>");
                return 2;
            }
            using (var server = new UnitServer(port))
            using (var update = new UpdateServer())
            {
                server.Start();
                Console.WriteLine($"unit stand-in listening on 127.0.0.1:{server.Port}");
                update.Start();
                Console.WriteLine($"update port listening on 127.0.0.1:{UpdateServer.UpdatePort}");
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                stop.WaitOne();
            }
            return 0;
        }
    }
}
