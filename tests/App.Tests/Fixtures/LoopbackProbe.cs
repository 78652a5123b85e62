using System.Net;
using System.Net.Sockets;
using App.Garvedor.mysql.AppSettings;

namespace App.Tests.Fixtures;

/// <summary>
/// A web address on this machine that answers 200, for the app's connectivity probe (setting
/// InternetProbeUrl) instead of the outside host it names. <see cref="Offline"/> points the probe
/// at a closed port.
/// </summary>
public sealed class LoopbackProbe : IDisposable
{
    readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);

    public LoopbackProbe()
    {
        listener.Start();
        _ = AnswerAsync();
    }

    public string Url => $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/";

    /// <summary>Points the booted device's probe here: the device is online.</summary>
    public void Online() => Settings.InternetProbeUrl = Url;

    /// <summary>Points the booted device's probe at a port nothing listens on: the device is offline.</summary>
    public static void Offline() => Settings.InternetProbeUrl = "http://127.0.0.1:9/";

    async Task AnswerAsync()
    {
        while (true)
        {
            TcpClient client;
            try { client = await listener.AcceptTcpClientAsync(); }
            catch (Exception) { return; }
            using (client)
            using (var stream = client.GetStream())
            {
                var buffer = new byte[4096];
                await stream.ReadAsync(buffer);
                await stream.WriteAsync("HTTP/1.1 200 OK\r\nContent-Length: 0\r\nConnection: close\r\n\r\n"u8.ToArray());
            }
        }
    }

    public void Dispose() => listener.Stop();
}
