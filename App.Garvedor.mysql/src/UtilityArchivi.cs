using System;
using System.Collections;
using System.Globalization;
using System.Net;
using System.Text.RegularExpressions;
using Android.Content;
using Android.Util;
using App.Garvedor.mysql.Helpers;
using App.Garvedor.mysql.Resources.DataHelper;
using MySqlConnector;
using Newtonsoft.Json.Linq;

namespace App.Garvedor.mysql
{
    /// <summary>
    /// Gateway to the company MySQL database. The connection string is the "cod" that a good
    /// activation stores in row Id 1 of the local Utente table (column Connessione): without an
    /// activation there is no connection, reads come back empty and statements return false.
    /// Every call opens and disposes its own connection.
    /// </summary>
    public class UtilityArchivi
    {
        private static readonly CultureInfo Italiano = new CultureInfo("it-IT");

        private static readonly string[] NomiMesi = { "GEN", "FEB", "MAR", "APR", "MAG", "GIU", "LUG", "AGO", "SET", "OTT", "NOV", "DIC" };

        /// <summary>
        /// Id of the row created by the last INSERT run through operazioneSuServer; "" until
        /// there is one.
        /// </summary>
        public string pubId { get; set; } = "";

        #region Server

        /// <summary>
        /// The rows of a SELECT, one JObject per row keyed by the column name or alias as written
        /// in the query; of two columns with one name the first is kept (as a DataTable keeps it,
        /// e.g. a formatted "date_format(OraArrivo, '%H:%i') AS OraArrivo" over a later raw
        /// OraArrivo). Values are text in MySQL's own form, whatever the device's language:
        /// DATE yyyy-MM-dd, DATETIME yyyy-MM-dd HH:mm:ss, TIME HH:mm:ss, numbers with a decimal
        /// point (see ValoreItaliano for readers that keep the Italian form), booleans True/False,
        /// BLOBs as Base64; NULL stays a JSON null, whose text is "" and which (string) casts to
        /// null. An empty list when the query fails.
        /// </summary>
        public ArrayList leggiRigheServer(string sql)
        {
            var righe = new ArrayList();
            try
            {
                using var connection = new MySqlConnection(StringaConnessione());
                connection.Open();
                using var command = new MySqlCommand(sql, connection);
                using var reader = command.ExecuteReader();
                while (reader.Read())
                {
                    var riga = new JObject();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (riga.ContainsKey(reader.GetName(i)))
                            continue;
                        var testo = Testo(reader.GetValue(i), reader.GetDataTypeName(i));
                        riga[reader.GetName(i)] = testo is null ? JValue.CreateNull() : new JValue(testo);
                    }
                    righe.Add(riga);
                }
            }
            catch (Exception ex)
            {
                Log.Info("MySqlEx", ex.Message);
            }
            return righe;
        }

        /// <summary>
        /// The first row of a SELECT, column to value as in leggiRigheServer; Count is 0 when
        /// there is no row or the query fails.
        /// </summary>
        public Hashtable leggiRigaServer(string sql)
        {
            var riga = new Hashtable();
            foreach (JObject prima in leggiRigheServer(sql))
            {
                foreach (var campo in prima.Properties())
                    riga[campo.Name] = ((JValue)campo.Value).Value;
                break;
            }
            return riga;
        }

        /// <summary>
        /// Runs a statement (INSERT, UPDATE, DELETE); after an INSERT pubId holds the new row's
        /// id. False when the statement fails.
        /// </summary>
        public bool operazioneSuServer(string sql)
        {
            try
            {
                using var connection = new MySqlConnection(StringaConnessione());
                connection.Open();
                using var command = new MySqlCommand(sql, connection);
                command.ExecuteNonQuery();
                if (sql.TrimStart().StartsWith("INSERT", StringComparison.OrdinalIgnoreCase))
                    pubId = command.LastInsertedId.ToString(CultureInfo.InvariantCulture);
                return true;
            }
            catch (Exception ex)
            {
                Log.Info("MySqlEx", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Runs an UPDATE; true only when it matched at least one row.
        /// </summary>
        public bool eseguiUpdateServer(string sql)
        {
            try
            {
                using var connection = new MySqlConnection(StringaConnessione());
                connection.Open();
                using var command = new MySqlCommand(sql, connection);
                return command.ExecuteNonQuery() > 0;
            }
            catch (Exception ex)
            {
                Log.Info("MySqlEx", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// True when the company server answers, that is when the device is online.
        /// </summary>
        public bool isInternetNo()
        {
            try
            {
                using var connection = new MySqlConnection(StringaConnessione());
                connection.Open();
                return true;
            }
            catch (Exception ex)
            {
                Log.Info("MySqlEx", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Asks the licence server to activate this device with the data of Utente row 1. The
        /// answer holds giorni, cod, IdTecnico, IMEI and the module flags; it is empty when the
        /// activation is refused or the server does not answer.
        /// </summary>
        public Hashtable leggiConnessioneServer()
        {
            try
            {
                var utente = new Database().GetUtenteById(1);
                return Activation.LicenceServer.RichiediAttivazione(utente?.PIvaAttivazione, utente?.IdDitta ?? 0,
                    utente?.User, utente?.Password, ApplicationHelper.GetDeviceId());
            }
            catch (Exception ex)
            {
                Log.Info("Attivazione", ex.Message);
                return new Hashtable();
            }
        }

        /// <summary>
        /// True when the application is active, that is when today's activation holds (see
        /// ConfiguraMobile.Riattiva).
        /// </summary>
        public bool Autenticazione()
        {
            return new ConfiguraMobile().Riattiva(false);
        }

        private static string StringaConnessione()
        {
            return new Database().GetUtenteById(1)?.Connessione ?? "";
        }

        private static string Testo(object valore, string tipo)
        {
            switch (valore)
            {
                case null:
                case DBNull:
                    return null;
                case DateTime data:
                    return data.ToString(tipo == "DATE" ? MySqlFormat.Date : MySqlFormat.DateTime, CultureInfo.InvariantCulture);
                case byte[] bytes:
                    return Convert.ToBase64String(bytes);
                default:
                    return Convert.ToString(valore, CultureInfo.InvariantCulture);
            }
        }

        #endregion

        #region UI and text

        /// <summary>
        /// Shows a message with a title and an OK button.
        /// </summary>
        public void messaggio(Context context, string testo, string titolo)
        {
            AlertDialogHelper.PopupMessage(context, testo, titolo);
        }

        /// <summary>
        /// The text without HTML tags and with entities decoded, e.g.
        /// "&lt;p&gt;Caldaia &amp;amp; bruciatore&lt;/p&gt;" becomes "Caldaia &amp; bruciatore".
        /// </summary>
        public string rimuoviHTML(string testo)
        {
            if (string.IsNullOrEmpty(testo))
                return "";

            return WebUtility.HtmlDecode(Regex.Replace(testo, "<[^>]*>", "")).Trim();
        }

        /// <summary>
        /// The month's short upper-case name, e.g. "03" gives "MAR"; any other text is returned
        /// as it is.
        /// </summary>
        public string numeroMese(string mese)
        {
            return int.TryParse(mese, out int numero) && numero >= 1 && numero <= 12 ? NomiMesi[numero - 1] : mese;
        }

        #endregion

        #region Dates and times

        /// <summary>
        /// True when the text is an Italian date, e.g. "15/03/2024" or "15/03/2024 10:30:00".
        /// </summary>
        public static bool dataValida(string data)
        {
            return DateTime.TryParse(data, Italiano, DateTimeStyles.None, out _);
        }

        /// <summary>
        /// True when the text is a time of day, e.g. "9:05" or "09:05:00".
        /// </summary>
        public static bool oraValida(string ora)
        {
            return DateTime.TryParseExact(ora?.Trim(), new[] { "H:mm", "H:mm:ss" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out _);
        }

        /// <summary>
        /// An Italian date in SQL form, e.g. "15/03/2024" (a time part is dropped) gives
        /// "2024-03-15".
        /// </summary>
        public static string dataAmericana(string data)
        {
            string[] parti = data.Trim().Split(' ')[0].Split('/');
            return parti[2] + "-" + parti[1] + "-" + parti[0];
        }

        /// <summary>
        /// A raw DATE, DATETIME or number of leggiRigheServer as the Italian device shows it, for
        /// the local tables and screens that keep that form: "2024-03-15" gives "15/03/2024",
        /// "2024-03-15 10:30:00" gives "15/03/2024 10:30:00", "12.50" gives "12,50"; any other text
        /// is returned as it is.
        /// </summary>
        public static string ValoreItaliano(string valore)
        {
            if (DateTime.TryParseExact(valore, new[] { MySqlFormat.Date, MySqlFormat.DateTime }, CultureInfo.InvariantCulture, DateTimeStyles.None, out var data))
                return data.ToString(valore.Length == MySqlFormat.Date.Length ? "dd/MM/yyyy" : "dd/MM/yyyy HH:mm:ss", Italiano);

            return decimal.TryParse(valore, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var numero) ? numero.ToString(Italiano) : valore;
        }

        /// <summary>
        /// A date as dd/MM/yyyy, e.g. "2024-03-15" gives "15/03/2024"; any other text is returned
        /// as it is.
        /// </summary>
        public static string FormattaData(string data)
        {
            if (DateTime.TryParseExact(data, new[] { "dd/MM/yyyy", "dd/MM/yyyy HH:mm:ss", "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss" }, Italiano, DateTimeStyles.None, out var valore))
                return valore.ToString("dd/MM/yyyy", Italiano);

            return data;
        }

        #endregion
    }
}
