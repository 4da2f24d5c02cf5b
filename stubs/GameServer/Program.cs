// Stand-in for the game's server: listens on 127.0.0.1 (port from the command line, default 7882)
// until it is stopped.
using System;
using System.Threading;

namespace GameServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 7882;
            new Server(port).Start();
            Console.WriteLine("GameServer listening on 127.0.0.1:" + port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
