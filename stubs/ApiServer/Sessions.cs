// REST API server replacement, sign-in state: the bearer tokens issued at log-in and the companies' service end dates.
using System.Collections.Concurrent;
using System.Security.Cryptography;
using AlveRen.GarveDor.Services.Dtos.Aggregates.Users;

namespace ApiServer;

public class Sessions
{
    public static readonly TimeSpan TokenLifetime = TimeSpan.FromHours(8);

    public record Session(int DittaId, DateTime ExpireDateTime);

    private readonly ConcurrentDictionary<string, Session> sessions = new();
    private readonly ConcurrentDictionary<int, DateTime> serviceEndDates = new();

    /// <summary>
    /// The date the company's service ends; none (DateTime.MinValue, long past) unless
    /// <see cref="SetServiceEndDate"/> gave one.
    /// </summary>
    public DateTime ServiceEndDate(int dittaId) => serviceEndDates.TryGetValue(dittaId, out var date) ? date : default;

    /// <summary>
    /// Called in-process by a test alone, as the company's contract would set it: no setting, route or start
    /// argument reaches it.
    /// </summary>
    public void SetServiceEndDate(int dittaId, DateTime serviceEndDate) => serviceEndDates[dittaId] = serviceEndDate;

    public AuthenticationToken Issue(int dittaId)
    {
        var issued = DateTime.UtcNow;
        var token = new AuthenticationToken(Convert.ToBase64String(RandomNumberGenerator.GetBytes(32)), issued, issued + TokenLifetime);
        sessions[token.Token] = new Session(dittaId, token.ExpireDateTime);
        return token;
    }

    /// <summary>The cookie that carries the token of the log-in to the log-out.</summary>
    public const string SessionCookie = "session";

    /// <summary>Ends the session of the request's bearer token, else of its session cookie.</summary>
    public void Revoke(HttpRequest request)
    {
        if ((BearerToken(request) ?? request.Cookies[SessionCookie]) is { } token)
            sessions.TryRemove(token, out _);
    }

    /// <summary>
    /// The session of the request's bearer token while the token lasts and the company's service has not ended;
    /// null otherwise.
    /// </summary>
    public Session Find(HttpRequest request)
    {
        if (BearerToken(request) is not { } token || !sessions.TryGetValue(token, out var session))
            return null;
        var now = DateTime.UtcNow;
        if (session.ExpireDateTime < now || ServiceEndDate(session.DittaId) < now)
            return null;
        return session;
    }

    /// <summary>Endpoint filter: 401 without a valid session, else the session is kept for the handler.</summary>
    public static async ValueTask<object> RequireBearer(EndpointFilterInvocationContext context, EndpointFilterDelegate next)
    {
        var http = context.HttpContext;
        var session = http.RequestServices.GetRequiredService<Sessions>().Find(http.Request);
        if (session is null)
            return Results.Unauthorized();
        http.Items[typeof(Session)] = session;
        return await next(context);
    }

    public static Session Of(HttpContext http) => (Session)http.Items[typeof(Session)];

    private static string BearerToken(HttpRequest request)
    {
        const string scheme = "Bearer ";
        string header = request.Headers.Authorization;
        return header is not null && header.StartsWith(scheme, StringComparison.OrdinalIgnoreCase) ? header[scheme.Length..].Trim() : null;
    }
}
