using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;

/// <summary>
/// Starts stubs/ConfigServer on a free loopback port, serving a folder of the tests' own, and points
/// HttpClient's default proxy at it.
/// </summary>
public sealed class ConfigServerFixture : IDisposable
{
    public readonly string Folder = Directory.CreateTempSubdirectory().FullName;
    /// <summary>
    /// The lines that the server has printed: each request's URL and status.
    /// </summary>
    public readonly List<string> Lines = new List<string>();
    public readonly int Port;
    readonly Process server;

    public ConfigServerFixture()
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        this.Port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        ProcessStartInfo start = new ProcessStartInfo("dotnet", new[] { Path.Combine(AppContext.BaseDirectory, "ConfigServer.dll"), this.Port.ToString(), this.Folder });
        start.RedirectStandardOutput = true;
        this.server = Process.Start(start);
        this.server.OutputDataReceived += (sender, e) => { lock (this.Lines) this.Lines.Add(e.Data); };
        this.server.BeginOutputReadLine();
        SpinWait.SpinUntil(() => this.Count("listening") == 1, 10000);
        HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + this.Port);
    }

    /// <summary>
    /// The open connections to the server.
    /// </summary>
    public int Connections()
    {
        return IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpConnections().Count(c => c.RemoteEndPoint.Port == this.Port && c.State == TcpState.Established);
    }

    public int Count(string text)
    {
        lock (this.Lines)
            return this.Lines.FindAll(line => line != null && line.Contains(text)).Count;
    }

    public void Dispose()
    {
        this.server.Kill();
        Directory.Delete(this.Folder, true);
    }
}
