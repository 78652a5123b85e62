// REST API server replacement: builds the web application and mounts the routes the AlveRen.GarveDor.Services.Api client calls under /api/v1.
using AlveRen.Domain.SeedWork.ValueOptions;
using AlveRen.GarveDor.Domain.Aggregates.EmailAccounts;
using AlveRen.GarveDor.Services.Dtos.Aggregates.EmailAccounts;

namespace ApiServer;

public static class ApiServerApp
{
    public const string UrlDefault = "http://127.0.0.1:5080";

    /// <summary>
    /// Settings come from the command line and the environment: --urls, GARVEDOR_DB_HOST, _PORT, _USER, _PASSWORD,
    /// _NAME and GARVEDOR_QUEUE_DB_NAME (see <see cref="CompanyDatabase"/>).
    /// </summary>
    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        if (string.IsNullOrEmpty(builder.Configuration["urls"]))
            builder.WebHost.UseUrls(UrlDefault);
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        // The client reads and writes member names exactly as the C# properties (no naming policy).
        builder.Services.ConfigureHttpJsonOptions(options => options.SerializerOptions.PropertyNamingPolicy = null);
        builder.Services.AddSingleton<CompanyDatabase>();
        builder.Services.AddSingleton<Sessions>();

        var app = builder.Build();
        var api = app.MapGroup("/api/v1");
        AuthenticationRoutes.Map(api.MapGroup("Services/Authentication"));
        EmailOutRoutes.Map(api.MapGroup("Services/EmailOut").AddEndpointFilter(Sessions.RequireBearer));

        var emailAccounts = api.MapGroup("Entities/EmailAccount").AddEndpointFilter(Sessions.RequireBearer);
        var emailAccountList = api.MapGroup("Entities/EmailAccount/Presentation/DisplayList").AddEndpointFilter(Sessions.RequireBearer);
        new EntityRoutes<EmailAccount>((db, dittaId) => db.EmailAccounts(dittaId), x => x.Email, () => new Dictionary<string, IDictionary<string, string>>
        {
            [nameof(EmailAccount.TipoCrittografia)] = new EnumerationOptionsProvider<TipoCrittografiaValues, string>().GetValueDisplayOptions()
                .ToDictionary(x => (string)x.Key, x => x.Value),
        }).Map(emailAccounts);
        new EntityRoutes<EmailAccountListItem>((db, dittaId) => db.EmailAccountListItems(dittaId), x => x.Email).Map(emailAccountList);
        return app;
    }
}
