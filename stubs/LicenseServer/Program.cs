// Stand-in for the licence server: runs LicenseServer on 127.0.0.1:<port>, prints its URL and serves until killed.
using System;
using System.Threading;

internal static class Program
{
    private static int Main(string[] args)
    {
        int port;
        if (args.Length < 1 || !int.TryParse(args[0], out port))
        {
            Console.Error.WriteLine("usage: LicenseServer <port>");
            return 2;
        }
        var server = new LicenseServer(port);
        server.Start();
        Console.WriteLine(server.Url);
        Thread.Sleep(Timeout.Infinite);
        return 0;
    }
}
