using System;
using System.Diagnostics;
using System.IO;
using GameServerStandIn;

// Runs the program as its start command does: the game server stand-in (here in this process), then the host
// example with the player's typed commands on its standard input, http_proxy pointing at the stand-in.
static class Host
{
    public static readonly GameServer Server = GameServer.Start(Path.Combine(AppContext.BaseDirectory, "data"), keepAliveSeconds: 0);

    public static string NewProfile() { return Directory.CreateTempSubdirectory("sheep-profile").FullName; }

    public static string Run(string profile, params string[] commands) { return Run(Server, profile, commands); }

    /// <summary>The same against another server stand-in (e.g. one started on a changed copy of the data).</summary>
    public static string Run(GameServer server, string profile, params string[] commands)
    {
        var start = new ProcessStartInfo("dotnet")
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            WorkingDirectory = AppContext.BaseDirectory,
        };
        start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Example.dll"));
        start.ArgumentList.Add(profile);
        start.Environment["http_proxy"] = "http://127.0.0.1:" + server.HttpPort;
        using var host = Process.Start(start);
        host.ErrorDataReceived += (_, _) => { };
        host.BeginErrorReadLine();
        var output = host.StandardOutput.ReadToEndAsync();
        host.StandardInput.Write(string.Join("\n", commands) + "\nquit\n");
        host.StandardInput.Close();
        if (!host.WaitForExit(120000)) host.Kill(true);
        return output.Result;
    }
}
