// REST API server replacement, Services/Authentication: log-in against the company's users, log-out, and the activation request it refuses.
using AlveRen.GarveDor.Domain.Aggregates.Users;
using AlveRen.GarveDor.Services.Dtos.Aggregates.Users;

namespace ApiServer;

public static class AuthenticationRoutes
{
    public static void Map(RouteGroupBuilder group)
    {
        group.MapPost("LogIn", LogIn);
        group.MapPost("LogOut", (HttpRequest request, Sessions sessions) =>
        {
            sessions.Revoke(request);
            return Results.Ok();
        });
        // Device activation is a licence matter: this stand-in never grants it.
        group.MapPost("RichiediAttivazione", () => Results.StatusCode(StatusCodes.Status403Forbidden));
    }

    /// <summary>
    /// The company is the one with the request's VAT number (dati_ditta); the user the collabor row with that user
    /// name or e-mail and password, not blocked. collabor's yes/no area flags block an area when set, as the app reads
    /// them; Modifiche grants writing. Interventi follows Assistenze as the app's activation does, Cantieri follows
    /// Servizi and Configurazioni follows Tabelle. Technicians (TipoTecnico &gt; 0) are users, the others
    /// administrators. The company's ServiceEndDate is the one <see cref="Sessions"/> holds: none unless set.
    /// </summary>
    private static IResult LogIn(LoginRequest request, CompanyDatabase db, Sessions sessions, HttpResponse response)
    {
        if (string.IsNullOrWhiteSpace(request.DeviceId))
            return Results.Unauthorized();
        var company = db.FindCompany(request.PartitaIva);
        var user = company is null ? null : db.FindUser(request.Email, request.Password);
        if (user is null || Flag(user, "Blocca"))
            return Results.Unauthorized();

        PermessiFlags Area(string column) => Permessi.GetPermessiFlags(!Flag(user, column), !Flag(user, column) && Flag(user, "Modifiche"));
        var userId = Convert.ToInt32(user["IdCollaboratoe"]);
        var dittaId = Convert.ToInt32(company["IDditta"]);
        var technician = Convert.ToInt32(user["TipoTecnico"] ?? 0) > 0;
        var token = sessions.Issue(dittaId);
        // The client logs out with no body and no bearer: the session cookie its HTTP client keeps tells which one.
        response.Cookies.Append(Sessions.SessionCookie, token.Token, new CookieOptions { HttpOnly = true });
        return Results.Ok(new LoginResponse
        {
            User = new LoginResponseUser
            {
                Id = userId,
                NomeUtente = user["NOM_COG"] as string,
                Email = user["Email"] as string,
                DeviceId = request.DeviceId,
                TipoUtente = technician ? TipoUtenteValues.Utente : TipoUtenteValues.Amministratore,
                TecnicoId = technician ? userId : 0,
                Permessi = new Permessi
                {
                    Agenda = Area("agenda"),
                    Anagrafica = Area("Anagrafica"),
                    Assistenze = Area("Assistenze"),
                    Cantieri = Area("Servizi"),
                    Contabilita = Area("Contabilita"),
                    Documenti = Area("Documenti"),
                    Fatture = Area("Fatture"),
                    Interventi = Area("Assistenze"),
                    Magazzino = Area("Magazzino"),
                    Configurazioni = Area("Tabelle"),
                },
                Ditta = new LoginResponseDitta
                {
                    Id = dittaId,
                    RagioneSociale = company["NOME_DITTA"] as string,
                    PartitaIva = company["PARTITA_IVA"] as string,
                    ServiceEndDate = sessions.ServiceEndDate(dittaId),
                },
            },
            AuthenticationToken = token,
        });
    }

    private static bool Flag(Dictionary<string, object> row, string column) => Convert.ToBoolean(row[column] ?? false);
}
