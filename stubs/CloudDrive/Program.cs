// Stand-in for the cloud drives: runs CloudDrive on the port given as the first argument
// (default 8766), prints its URL and serves until killed.
using System;
using System.Threading;

static class Program
{
    static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 8766;
        var drive = new CloudDrive(port);
        drive.Start();
        Console.WriteLine(drive.Url);
        Thread.Sleep(Timeout.Infinite);
    }
}
