using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using GameServerStandIn;

// Runs the program as its start command does: the game server stand-in (here in this process), then the host
// example with the player's typed commands on its standard input, http_proxy pointing at the stand-in.
static class Host
{
    /// <summary>
    /// Started once for the whole test process and shared. A test that changes data or players
    /// starts its own with NewServer.
    /// </summary>
    public static readonly GameServer Server = NewServer();

    /// <summary>A server stand-in of its own on the seed (for a test that changes its data or its players).</summary>
    public static GameServer NewServer() { return GameServer.Start(Path.Combine(AppContext.BaseDirectory, "data"), keepAliveSeconds: 0); }

    /// <summary>
    /// A new temporary folder on every call, so no run sees another's PlayerPrefs.
    /// </summary>
    public static string NewProfile() { return Directory.CreateTempSubdirectory("sheep-profile").FullName; }

    /// <summary>A new profile whose PlayerPrefs log in as a seeded player (its guest id and its seed token).</summary>
    public static string SeededProfile(long userId)
    {
        string profile = NewProfile();
        // The token follows the seedtoken-plus-id pattern for the seeded players.
        File.WriteAllText(Path.Combine(profile, "PlayerPrefs.json"), "{\"UserIDguest\":\"" + userId + "\",\"Tokenguest\":\"seedtoken" + userId + "\"}");
        return profile;
    }

    public static string Run(string profile, params string[] commands) { return Run(Server, profile, commands); }

    /// <summary>A seeded player logs in and chooses a mode (its guide page confirmed): the room quick-starts, the
    /// opponent sits down and the level loads; then the commands.</summary>
    public static string Match(GameServer server, long userId, string mode, params string[] commands)
    {
        const string Panel = "UI Root/Camera/Panel";
        // The long last wait covers the quick start, the opponent joining and the level load
        // before the commands run.
        return Run(server, SeededProfile(userId), new[] { "wait 8", "call " + Panel + "/Login onClickLoginLocalBtn", "wait 4", "call " + Panel + "/MainMenu onClickStartContent", "wait 2",
            "call " + Panel + "/ModelChoose/content/modes/" + mode + " onClick", "wait 1", "call " + Panel + "/ModelGuide onClickConfirm", "wait 14" }.Concat(commands).ToArray());
    }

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
        // The profile folder is passed as the host's argument; its PlayerPrefs.json is read and
        // written there.
        start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Example.dll"));
        start.ArgumentList.Add(profile);
        start.Environment["http_proxy"] = "http://127.0.0.1:" + server.HttpPort;
        using var host = Process.Start(start);
        // Stderr is read and discarded so the child cannot block on a full error pipe.
        host.ErrorDataReceived += (_, _) => { };
        host.BeginErrorReadLine();
        // Stdout reading starts before any input is written, so neither pipe can fill and stall
        // the child.
        var output = host.StandardOutput.ReadToEndAsync();
        // The trailing quit ends the host, and closing stdin gives it end of input.
        host.StandardInput.Write(string.Join("\n", commands) + "\nquit\n");
        host.StandardInput.Close();
        // After two minutes the whole process tree is killed; Result then holds whatever was
        // printed before.
        if (!host.WaitForExit(120000)) host.Kill(true);
        return output.Result;
    }
}
