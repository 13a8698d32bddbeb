// 登記・供託オンライン申請システムの Web サービスの代わり (stand-in) の起動: TokinetServer.exe <データフォルダー> <ポート>
using System;
using System.Threading;

namespace TokinetStandIn
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            int port;
            if (args.Length != 2 || !int.TryParse(args[1], out port))
            {
                Console.Error.WriteLine("usage: TokinetServer.exe <data folder> <port>");
                return 1;
            }
            var server = new TokinetServer(args[0], port);
            server.Start();
            Console.WriteLine("TokinetServer: " + server.BaseAddress + " (data: " + args[0] + "), Ctrl+C to stop");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
