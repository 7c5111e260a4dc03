// Runs stubs/server (the stand-in for the game's config, coupon and notice feed servers, built beside the tests) on a
// free port of 127.0.0.1 and points the game's HttpClient and CallTime's feed at it through GAME_SERVER_URL until disposed.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

sealed class StandInServer : IDisposable
{
    readonly Process server;

    public StandInServer()
    {
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        server = Process.Start(new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet")
        {
            ArgumentList = { Path.Combine(AppContext.BaseDirectory, "server.dll"), port.ToString() },
            RedirectStandardOutput = true,
        });
        Assert.StartsWith("Listening", server.StandardOutput.ReadLine());
        Environment.SetEnvironmentVariable("GAME_SERVER_URL", "http://127.0.0.1:" + port);
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("GAME_SERVER_URL", null);
        server.Kill();
        server.WaitForExit();
    }
}
