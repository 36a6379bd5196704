// The game server stand-in (a plain stand-in, not the real server): the console program.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace GameServerStandIn
{
    /// <summary>
    /// dotnet run --project stubs/GameServer -- [--data DIR|seed.json] [--http PORT] [--tcp PORT] [--keepalive SECONDS] [--state FILE]
    /// Ports default to GAMESERVER_HTTP_PORT / GAMESERVER_TCP_PORT, else 0 (a free port). When both listen it
    /// prints one line on stdout:  GameServer ready http=127.0.0.1:PORT tcp=127.0.0.1:PORT
    /// (logs go to stderr) and runs until Ctrl+C / SIGTERM. --state keeps the players and changed replies in FILE across runs.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            string data = Path.Combine(AppContext.BaseDirectory, "data");
            int http = EnvPort("GAMESERVER_HTTP_PORT"), tcp = EnvPort("GAMESERVER_TCP_PORT"), keepAlive = 5;
            string state = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--data": data = args[i + 1]; break;
                    case "--http": http = int.Parse(args[i + 1]); break;
                    case "--tcp": tcp = int.Parse(args[i + 1]); break;
                    case "--keepalive": keepAlive = int.Parse(args[i + 1]); break;
                    case "--state": state = args[i + 1]; break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
                }
            }
            if (args.Length % 2 != 0) { Console.Error.WriteLine("usage: [--data DIR] [--http PORT] [--tcp PORT] [--keepalive SECONDS] [--state FILE]"); return 2; }

            var server = GameServer.Start(data, http, tcp, keepAlive, state);
            Console.Out.WriteLine("GameServer ready http=127.0.0.1:" + server.HttpPort + " tcp=127.0.0.1:" + server.TcpPort);
            Console.Out.Flush();

            var done = new ManualResetEventSlim();
            using (PosixSignalRegistration.Create(PosixSignal.SIGINT, c => { c.Cancel = true; done.Set(); }))
            using (PosixSignalRegistration.Create(PosixSignal.SIGTERM, c => { c.Cancel = true; done.Set(); }))
                done.Wait();
            server.Stop();
            return 0;
        }

        static int EnvPort(string name)
        {
            return int.TryParse(Environment.GetEnvironmentVariable(name), out int p) ? p : 0;
        }
    }
}
