using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test drives the example host's scenes on a fresh data folder (also the working directory), with
/// the game's server address on a closed loopback port and no social user, unless it says otherwise.
/// </summary>
public abstract class HostTest : IDisposable
{
    protected readonly string data = Directory.CreateTempSubdirectory("wordgame").FullName;
    readonly string workingDirectory = Directory.GetCurrentDirectory();
    GameServer.Server server;
    protected string serverAddress;

    protected HostTest()
    {
        Environment.SetEnvironmentVariable("GAME_DATA", data);
        Environment.SetEnvironmentVariable("GAME_ASSETS", Path.Combine(data, "assets"));
        Environment.SetEnvironmentVariable("GAME_SERVER", "http://127.0.0.1:" + FreePort());
        Environment.SetEnvironmentVariable("FB_USER", null);
        Directory.SetCurrentDirectory(data);
        Scenes.Register();
    }

    static int FreePort()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    /// <summary>Runs host commands and answers what they printed.</summary>
    protected static string Run(params string[] commands)
    {
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try
        {
            foreach (var command in commands) Host.Run(command);
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    protected static T Get<T>(int n = 0) { return Engine.Components.OfType<T>().ElementAt(n); }

    /// <summary>Starts the game's server on a free loopback port, serving files from folder, and points the game at it.</summary>
    protected void StartServer(string folder = null)
    {
        int port = FreePort();
        server = new GameServer.Server(port, folder ?? data);
        serverAddress = "http://127.0.0.1:" + port;
        Environment.SetEnvironmentVariable("GAME_SERVER", serverAddress);
    }

    /// <summary>A request straight to the server, as another player's game would make it.</summary>
    protected string Ask(string pathAndQuery)
    {
        using (var client = new HttpClient()) return client.GetStringAsync(serverAddress + pathAndQuery).Result;
    }

    public void Dispose()
    {
        Directory.SetCurrentDirectory(workingDirectory);
        if (server != null) server.Dispose();
        Directory.Delete(data, true);
    }
}
