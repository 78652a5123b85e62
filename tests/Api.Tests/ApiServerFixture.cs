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
/// schema), with a technician, the company and e-mail senders of it and of another company. The company has no service
/// end date: a test that needs its service running sets one (<see cref="SetServiceEndDate"/>).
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
            $"CREATE TABLE `{QueueDb}`.sendmail LIKE sendmailclientidbase.sendmail;");
        Insert("collabor", new
        {
            IdCollaboratoe = 1, NOM_COG = "ROSSI MARIO", Username, Password, Email = "m.rossi@example.com", TipoTecnico = 1, Blocca = false,
            Modifiche = true, agenda = false, Anagrafica = false, Assistenze = false, Contabilita = true, Documenti = false, Fatture = false,
            Magazzino = false, Servizi = false, Tabelle = false,
        });
        Insert("dati_ditta", new { IDditta = DittaId, NOME_DITTA = "TERMOSERVICE SRL", PARTITA_IVA = PartitaIva });
        Insert("mittente", new { Id = 1, IdDitta = DittaId, Email = "ufficio@example.com", Smpt = "smtp.example.com", Porta = "587", Tipo = "TLS", Ditta = "TERMOSERVICE SRL" });
        Insert("mittente", new { Id = 2, IdDitta = DittaId, Email = "assistenza@example.com", Ditta = "TERMOSERVICE SRL" });
        Insert("mittente", new { Id = 3, IdDitta = DittaId, Email = "fatture@altro.it", Ditta = "TERMOSERVICE SRL" });
        Insert("mittente", new { Id = 4, IdDitta = 2, Email = "info@example.com", Ditta = "CALORE SNC" });

        Server = ApiServerApp.Build(new[] { "--urls=http://127.0.0.1:0", $"--GARVEDOR_DB_NAME={CompanyDb}", $"--GARVEDOR_QUEUE_DB_NAME={QueueDb}" });
        Server.Start();
        BaseUrl = Server.Urls.Single() + "/api/v1";
    }

    /// <summary>As the company's contract would set it: its service runs until next month.</summary>
    public void SetServiceEndDate() => Server.Services.GetRequiredService<Sessions>().SetServiceEndDate(DittaId, DateTime.Today.AddMonths(1));

    public static LoginRequest Login() => new() { PartitaIva = PartitaIva, Email = Username, Password = Password, DeviceId = "device-1" };

    /// <summary>The rows of a query on the MariaDB server, values by column name; each value goes in as a parameter.</summary>
    public static List<Dictionary<string, object>> Rows(string sql, params (string Name, object Value)[] parameters) =>
        CompanyDatabase.Rows(ServerConnection, sql, parameters);

    /// <summary>Inserts one row into a table of <see cref="CompanyDb"/>, columns and values from the properties of <paramref name="row"/>.</summary>
    static void Insert(string table, object row)
    {
        var properties = row.GetType().GetProperties();
        Rows($"INSERT INTO `{CompanyDb}`.{table} ({string.Join(", ", properties.Select(p => p.Name))}) " +
            $"VALUES ({string.Join(", ", properties.Select(p => "@" + p.Name))})", properties.Select(p => ("@" + p.Name, p.GetValue(row))).ToArray());
    }

    public void Dispose()
    {
        Server.StopAsync().Wait();
        Rows($"DROP DATABASE `{CompanyDb}`; DROP DATABASE `{QueueDb}`;");
    }

    static string Setting(string name, string fallback) => Environment.GetEnvironmentVariable(name) ?? fallback;
}
