// Stand-in for the licence (activation) server that the app asks for the device activation: it refuses every request.
using System.Collections;

namespace Activation;

/// <summary>
/// The activation server answers a request with the days left (giorni), the module flags, the
/// technician (IdTecnico), the device (IMEI) and the connection code (cod). This stand-in knows no
/// licence, so every answer is empty: the request is refused, whatever key, setting or date it
/// carries.
/// </summary>
public static class LicenceServer
{
    public static Hashtable RichiediAttivazione(string? partitaIva, int idDitta, string? utente, string? password, string? dispositivo)
    {
        return new Hashtable();
    }
}
