using System.Net;
using System.Net.Sockets;
using App.Garvedor.mysql.AppSettings;

namespace App.Tests.Fixtures;

/// <summary>
/// A web site on this machine that answers every request with 200 OK: the company's portal host (Utente.Dominio)
/// and the page the sync fetches to tell that the device is online.
/// </summary>
public sealed class LoopbackSite : IDisposable
{
    readonly TcpListener listener = new(IPAddress.Loopback, 0);
    string previousCheckUrl;

    /// <summary>host:port, as Utente.Dominio holds a portal host.</summary>
    public string Host { get; }

    public LoopbackSite()
    {
        listener.Start();
        Host = "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
        new Thread(Serve) { IsBackground = true }.Start();
    }

    void Serve()
    {
        try
        {
            while (true)
            {
                using var client = listener.AcceptTcpClient();
                var stream = client.GetStream();
                _ = stream.Read(new byte[4096]);
                stream.Write("HTTP/1.1 200 OK\r\nContent-Length: 0\r\nConnection: close\r\n\r\n"u8);
            }
        }
        catch (SocketException) { }
        catch (ObjectDisposedException) { }
    }

    /// <summary>
    /// The local Utente row as the legacy and online-office screens read it beside a good activation: the portal
    /// host here, and the technician's Modifiche and Blocca flags as UtilitySincronizza.AttivazioneUtente copies
    /// them from collabor (both false there).
    /// </summary>
    public void WritePortalUser(ActivatedFixture fixture) =>
        fixture.ExecuteLocal("UPDATE Utente SET Dominio = ?, Abilitato = ?, Blocca = ? WHERE Id = ?", Host, "False", "False", 1);

    /// <summary>On a booted device: the sync's online check fetches this site (until Dispose).</summary>
    public void ServeInternetCheck()
    {
        previousCheckUrl = Settings.InternetCheckUrl;
        Settings.InternetCheckUrl = $"http://{Host}/";
    }

    public void Dispose()
    {
        if (previousCheckUrl != null) Settings.InternetCheckUrl = previousCheckUrl;
        listener.Stop();
    }
}
