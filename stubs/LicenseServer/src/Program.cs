// Starts the stand-in licence host: LicenseServer.exe [port], 5010 by default, until Enter.
using System;

namespace LicenseServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Server server = new Server(args.Length > 0 ? int.Parse(args[0]) : 5010);

            server.Start();
            Console.WriteLine("Licence host stand-in on http://127.0.0.1:" + server.Port + "/ refuses every request; Enter stops it.");
            Console.ReadLine();
            server.Stop();
        }
    }
}
