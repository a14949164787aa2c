// Stand-in for the e-Form document server (see Server.cs): the console entry point.
// Usage: DocServer.exe [port=18080] [rest=emrmgr/rest] [file=emrmgr/file]
using System;
using System.Threading;

namespace DocServer
{
    static class Program
    {
        static int Main(string[] args)
        {
            int port = 18080;
            if (args.Length > 0 && !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: DocServer.exe [port=18080] [rest=emrmgr/rest] [file=emrmgr/file]");
                return 2;
            }
            string rest = args.Length > 1 ? args[1] : "emrmgr/rest";
            string file = args.Length > 2 ? args[2] : "emrmgr/file";

            Server server = Server.Start(port, rest, file);
            Console.WriteLine("DocServer listening on {0} (rest /{1}, file /{2}, data {3})", server.BaseUrl, rest.Trim('/'), file.Trim('/'), server.BaseDir);

            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                stop.Set();
            };
            stop.WaitOne();
            server.Stop();
            return 0;
        }
    }
}
