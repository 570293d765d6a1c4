// Stand-in for the vendor's update web server (see README, "Stand-ins"): it answers the program's
// update check on 127.0.0.1, acting as the HTTP proxy the program is pointed at.
using System;

namespace UpdateServer
{
    public static class Program
    {
        /// <summary>
        /// UpdateServer port versions-file: serves until the process is ended
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: UpdateServer <port> <versions file>");
                return 2;
            }
            Server server = new Server(args[1], int.Parse(args[0]));
            Console.WriteLine("listening on 127.0.0.1:{0}", server.Port);
            server.Run();
            return 0;
        }
    }
}
