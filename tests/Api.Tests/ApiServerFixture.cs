using ApiServer;
using AlveRen.GarveDor.Services.Dtos.Aggregates.Users;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using MySqlConnector;

namespace Api.Tests;

[CollectionDefinition(Name)]
public sealed class ApiServerCollection : ICollectionFixture<ApiServerFixture>
{
    public const string Name = "api server";
}

/// <summary>
/// Starts the REST API replacement in-process on a free loopback port, over databases of these tests' own on the
/// MariaDB of GARVEDOR_DB_HOST/_PORT/_USER/_PASSWORD (tables copied from GARVEDOR_DB_NAME and the e-mail queue of the
/// schema), with a technician, the company and e-mail senders of it and of another company. The company's service runs
/// until next month, as its contract would say.
/// </summary>
public sealed class ApiServerFixture : IDisposable
{
    public const string PartitaIva = "01234567890";
    public const string Username = "mrossi", Password = "caldaia24";
    public const int DittaId = 1;

    static readonly string DbName = Setting("GARVEDOR_DB_NAME", "garvedor");
    public static readonly string CompanyDb = DbName + "_api", QueueDb = DbName + "_api_queue";

    static readonly string ServerConnection = new MySqlConnectionStringBuilder
    {
        Server = Setting("GARVEDOR_DB_HOST", "127.0.0.1"),
        Port = uint.Parse(Setting("GARVEDOR_DB_PORT", "3306")),
        UserID = Setting("GARVEDOR_DB_USER", "root"),
        Password = Setting("GARVEDOR_DB_PASSWORD", ""),
    }.ConnectionString;

    public WebApplication Server { get; }
    public string BaseUrl { get; }

    public ApiServerFixture()
    {
        Rows($"DROP DATABASE IF EXISTS `{CompanyDb}`; CREATE DATABASE `{CompanyDb}`; " +
            $"DROP DATABASE IF EXISTS `{QueueDb}`; CREATE DATABASE `{QueueDb}`; " +
            string.Concat(new[] { "collabor", "dati_ditta", "mittente" }.Select(t => $"CREATE TABLE `{CompanyDb}`.{t} LIKE `{DbName}`.{t}; ")) +
            $"CREATE TABLE `{QueueDb}`.sendmail LIKE sendmailclientidbase.sendmail; " +
            $"INSERT INTO `{CompanyDb}`.collabor (IdCollaboratoe, NOM_COG, Username, Password, Email, TipoTecnico, Blocca, Modifiche, agenda, " +
            "Anagrafica, Assistenze, Contabilita, Documenti, Fatture, Magazzino, Servizi, Tabelle) VALUES " +
            $"(1, 'ROSSI MARIO', '{Username}', '{Password}', 'm.rossi@example.com', 1, 0, 1, 0, 0, 0, 1, 0, 0, 0, 0, 0); " +
            $"INSERT INTO `{CompanyDb}`.dati_ditta (IDditta, NOME_DITTA, PARTITA_IVA) VALUES " +
            $"(1, 'TERMOSERVICE SRL', '{PartitaIva}'); " +
            $"INSERT INTO `{CompanyDb}`.mittente (Id, IdDitta, Email, Smpt, Porta, Tipo, Ditta) VALUES " +
            "(1, 1, 'ufficio@example.com', 'smtp.example.com', '587', 'TLS', 'TERMOSERVICE SRL'), " +
            "(2, 1, 'assistenza@example.com', NULL, NULL, NULL, 'TERMOSERVICE SRL'), " +
            "(3, 1, 'fatture@altro.it', NULL, NULL, NULL, 'TERMOSERVICE SRL'), " +
            "(4, 2, 'info@example.com', NULL, NULL, NULL, 'CALORE SNC');");

        Server = ApiServerApp.Build(new[] { "--urls=http://127.0.0.1:0", $"--GARVEDOR_DB_NAME={CompanyDb}", $"--GARVEDOR_QUEUE_DB_NAME={QueueDb}" });
        Server.Start();
        BaseUrl = Server.Urls.Single() + "/api/v1";
        Server.Services.GetRequiredService<Sessions>().SetServiceEndDate(DittaId, DateTime.Today.AddMonths(1));
    }

    public static LoginRequest Login() => new() { PartitaIva = PartitaIva, Email = Username, Password = Password, DeviceId = "device-1" };

    /// <summary>The rows of a query on the MariaDB server, values by column name; each value goes in as a parameter.</summary>
    public static List<Dictionary<string, object>> Rows(string sql, params (string Name, object Value)[] parameters) =>
        CompanyDatabase.Rows(ServerConnection, sql, parameters);

    public void Dispose()
    {
        Server.StopAsync().Wait();
        Rows($"DROP DATABASE `{CompanyDb}`; DROP DATABASE `{QueueDb}`;");
    }

    static string Setting(string name, string fallback) => Environment.GetEnvironmentVariable(name) ?? fallback;
}
