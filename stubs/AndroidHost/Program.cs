// Stand-in for the Android host's start: `dotnet run --project stubs/AndroidHost -- [--data DIR] [--server URL] [--user NAME]`.
using System;
using System.IO;
using System.Threading;

namespace AndroidHost
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var data = Path.Combine(Path.GetTempPath(), "valsanex");
            string server = null;
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--data")
                    data = args[i + 1];
                if (args[i] == "--server")
                    server = args[i + 1];
                if (args[i] == "--user")
                    SignIn.UserName = args[i + 1];
            }
            Directory.CreateDirectory(data);
            Host.Start(data, server);
            var stop = new ManualResetEventSlim();
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            stop.Wait();
        }
    }
}
