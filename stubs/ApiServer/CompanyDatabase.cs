// REST API server replacement, data: the company MySQL database (users, company, e-mail accounts) and the e-mail queue it writes.
using AlveRen.Domain.SeedWork.ValueOptions;
using AlveRen.GarveDor.Domain.Aggregates.EmailAccounts;
using AlveRen.GarveDor.Services.Dtos.Aggregates.EmailAccounts;
using MySqlConnector;

namespace ApiServer;

/// <summary>
/// Reaches the company database GARVEDOR_DB_NAME (garvedor) and the e-mail queue database GARVEDOR_QUEUE_DB_NAME
/// (sendmailclientidbase) on GARVEDOR_DB_HOST (127.0.0.1), GARVEDOR_DB_PORT (3306) as GARVEDOR_DB_USER (root) with
/// GARVEDOR_DB_PASSWORD (empty). Every value goes in as a parameter.
/// </summary>
public class CompanyDatabase
{
    private readonly string companyConnectionString;
    private readonly string queueConnectionString;

    public CompanyDatabase(IConfiguration configuration)
    {
        string Setting(string name, string fallback) => configuration[name] ?? fallback;
        var builder = new MySqlConnectionStringBuilder
        {
            Server = Setting("GARVEDOR_DB_HOST", "127.0.0.1"),
            Port = uint.Parse(Setting("GARVEDOR_DB_PORT", "3306")),
            UserID = Setting("GARVEDOR_DB_USER", "root"),
            Password = Setting("GARVEDOR_DB_PASSWORD", ""),
            CharacterSet = "utf8",
            ConvertZeroDateTime = true,
        };
        builder.Database = Setting("GARVEDOR_DB_NAME", "garvedor");
        companyConnectionString = builder.ConnectionString;
        builder.Database = Setting("GARVEDOR_QUEUE_DB_NAME", "sendmailclientidbase");
        queueConnectionString = builder.ConnectionString;
    }

    /// <summary>The company whose VAT number this is (dati_ditta), or null.</summary>
    public Dictionary<string, object> FindCompany(string partitaIva) =>
        Rows(companyConnectionString, "SELECT IDditta, NOME_DITTA, PARTITA_IVA FROM dati_ditta WHERE PARTITA_IVA = @PartitaIva",
            ("@PartitaIva", partitaIva)).FirstOrDefault();

    public string CompanyName(int dittaId) =>
        Rows(companyConnectionString, "SELECT NOME_DITTA FROM dati_ditta WHERE IDditta = @IDditta", ("@IDditta", dittaId))
            .Select(x => x["NOME_DITTA"] as string).FirstOrDefault();

    /// <summary>The user (collabor) signing in with this user name or e-mail and password, or null.</summary>
    public Dictionary<string, object> FindUser(string login, string password) =>
        Rows(companyConnectionString,
            "SELECT IdCollaboratoe, NOM_COG, Email, TipoTecnico, Blocca, Modifiche, agenda, Anagrafica, Assistenze, Contabilita, " +
            "Documenti, Fatture, Magazzino, Servizi, Tabelle FROM collabor WHERE (Username = @Login OR Email = @Login) AND Password = @Password",
            ("@Login", login), ("@Password", password)).FirstOrDefault();

    /// <summary>The company's e-mail accounts, from its senders (mittente).</summary>
    public List<EmailAccount> EmailAccounts(int dittaId) => Senders(dittaId).Select(x => new EmailAccount
    {
        Id = Convert.ToInt32(x["Id"]),
        DittaId = Convert.ToInt32(x["IdDitta"]),
        Host = x["Smpt"] as string,
        Port = int.TryParse(x["Porta"] as string, out var port) ? port : (int)PortDefaultValues.Smtp,
        Email = x["Email"] as string,
        Password = x["Password"] as string,
        TipoCrittografia = x["Tipo"] as string ?? TipoCrittografiaValues.Nessuna.Value,
        Firma = new EmailAccountFirma
        {
            RagioneSociale = x["Ditta"] as string,
            Indirizzo = x["Via"] as string,
            Recapiti = x["Recapiti"] as string,
            ParrtitaIva = x["PIva"] as string,
            TestoMessaggio = x["TestoMessaggio"] as string,
        },
    }).ToList();

    public List<EmailAccountListItem> EmailAccountListItems(int dittaId) => Senders(dittaId).Select(x => new EmailAccountListItem
    {
        Id = Convert.ToInt32(x["Id"]),
        Email = x["Email"] as string,
        Ditta = new ValueDisplay<int>(Convert.ToInt32(x["IdDitta"]), x["Ditta"] as string),
    }).ToList();

    /// <summary>Writes one message into the queue table sendmail, a column for each value given.</summary>
    public void QueueEmail(IDictionary<string, object> columns)
    {
        using var connection = new MySqlConnection(queueConnectionString);
        connection.Open();
        using var command = connection.CreateCommand();
        command.CommandText = "INSERT INTO sendmail(" + string.Join(", ", columns.Keys.Select(x => "`" + x + "`")) + ") VALUES (" +
            string.Join(", ", columns.Keys.Select(x => "@" + x)) + ")";
        foreach (var column in columns)
            command.Parameters.AddWithValue("@" + column.Key, column.Value);
        command.ExecuteNonQuery();
    }

    private List<Dictionary<string, object>> Senders(int dittaId) =>
        Rows(companyConnectionString,
            "SELECT Id, IdDitta, Email, Smpt, Porta, Password, Tipo, Ditta, Via, Recapiti, PIva, TestoMessaggio FROM mittente " +
            "WHERE IdDitta = @IdDitta ORDER BY Id", ("@IdDitta", dittaId));

    /// <summary>The rows of a query, values by column name (in any case); each value goes in as a parameter.</summary>
    public static List<Dictionary<string, object>> Rows(string connectionString, string sql, params (string Name, object Value)[] parameters)
    {
        using var connection = new MySqlConnection(connectionString);
        connection.Open();
        using var command = new MySqlCommand(sql, connection);
        foreach (var (name, value) in parameters)
            command.Parameters.AddWithValue(name, value);
        using var reader = command.ExecuteReader();
        var rows = new List<Dictionary<string, object>>();
        while (reader.Read())
        {
            var row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (var i = 0; i < reader.FieldCount; i++)
                row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
            rows.Add(row);
        }
        return rows;
    }
}
