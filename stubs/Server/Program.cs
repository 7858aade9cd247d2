// Stand-in for the app's back-end server: `dotnet run --project stubs/Server -- PORT` serves 127.0.0.1:PORT.
using System;
using System.Threading.Tasks;

namespace Sybenia.ServerStandIn
{
    public static class Program
    {
        public static async Task<int> Main(string[] args)
        {
            var port = 5000;

            if (args.Length > 0 && !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: dotnet run --project stubs/Server -- [port]");
                return 2;
            }

            var server = await StandInServer.StartAsync(port);
            Console.WriteLine($"Stand-in server listening on {server.Url} (Ctrl+C stops it)");

            await server.WaitForShutdownAsync();
            await server.DisposeAsync();

            return 0;
        }
    }
}
