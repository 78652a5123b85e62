/*
 * Keeps a local SQLite table of interventions (Interventi in Utenti.db) in step with a remote
 * MySQL table called codlav. Writer methods open a short-lived connection per call, run one
 * parameterised statement and report success as a bool or the row Id. Reader methods return lists
 * or single rows, with null on a SQLite error. The two Leggi… methods pull codlav rows from the
 * server and copy each one into a new local record. They then load the related detail and staff
 * rows keyed by the new local Id, so each local Insert has to finish before those loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlveRen.Parsing;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Resources.DataHelper;
using Android.Provider;
using Newtonsoft.Json.Linq;
using Android.Database;
using MySqlDataReader = MySqlConnector.MySqlDataReader;

using System.IO;
using SQLite;
using App.Garvedor.mysql;

namespace App.Garvedor.mysql
{
    /// <summary>
    /// Every SQLite method opens and disposes its own connection, so no connection stays open
    /// between calls. The only state shared across calls is the fields below, and the sql field,
    /// which the two server-loading methods overwrite.
    /// </summary>
    public class LeggiIntervento
    {
        /// <summary>
        /// Used only when the server returns no rows for an agenda, to find the matching local
        /// intervention.
        /// </summary>
        Database db = new Database();
        List<Utente> lstSource = new List<Utente>();
        /// <summary>
        /// Runs the MySQL text built in the Leggi… methods; its result is enumerated as Newtonsoft
        /// JObject rows, one per codlav record.
        /// </summary>
        UtilityArchivi ua = new UtilityArchivi();
        /// <summary>
        /// Every local connection below opens the file Utenti.db inside this folder, so all methods
        /// read and write the same database.
        /// </summary>
        string folder = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
        /// <summary>
        /// Holds the server query most recently built by LeggiCodLav or LeggiLavorazioneCantiere;
        /// each of them overwrites it before use.
        /// </summary>
        string sql;

        /// <summary>
        /// Builds an Id-to-label map for picking an intervention, ordered by data ascending and
        /// then numero descending. Any exception, including the one raised when GetList returns
        /// null after a SQLite error, is swallowed and gives an empty dictionary.
        /// </summary>
        public Dictionary<int, string> GetPrimaryKeyDisplayOptions()
        {
            try
            {
                Dictionary<int, string> values = new Dictionary<int, string>();
                IOrderedEnumerable<Interventi> t;
                // Ordering happens on the data column as stored; when two rows share the same data
                // value, the one with the higher numero comes first.
                t = from x in GetList()
                    orderby x.data, x.numero descending
                    select x;

                foreach (var r in t)
                {
                    // TryAdd keeps the first label seen for an Id, so a repeated Id adds no second
                    // entry and throws no exception. Key order follows the sort above.
                    values.TryAdd(r.Id, r.GetDisplay());
                }
                return values;
            }
            catch
            {
                // Reached on any failure, so callers never get null from this method.
                return new Dictionary<int, string>();
            }
        }

        /// <summary>
        /// Records when and where work on an intervention was opened, writing StartDate,
        /// latStartDate and lonStartDate for the row whose local Id matches. It returns true once
        /// the statement has run, whether or not a row matched.
        /// </summary>
        public bool SetDatiAperturaLavorazione(int id, DateTime? dateTime, decimal? latitude, decimal? longitude)
        {
            try
            {
                // Id 0 is treated as "no local record yet" and gives false without opening the
                // database.
                if (id == 0)
                {
                    return false;
                }
                // storeDateTimeAsTicks only affects DateTime parameters; here the date is passed
                // already formatted as text, so the column receives a string.
                using (var sqlite = new SQLite.SQLiteConnection(
                Path.Combine(folder, "Utenti.db"),
                storeDateTimeAsTicks: true))
                {
                    string query = "UPDATE Interventi SET StartDate=?, latStartDate=?, lonStartDate=? where Id=?";

                    // Each null argument is passed as a null parameter, so the matching column
                    // becomes NULL. The date text uses the pattern yyyy-MM-dd HH:mm:ss with a
                    // 24-hour clock. Both coordinates are formatted with the N format under
                    // MySqlFormat.GeoCoordinateFormatInfo, so that format provider decides
                    // separators and decimal places.
                    sqlite.Query<App.Garvedor.Domain.Interventi>(query, dateTime.HasValue ? dateTime.Value.ToString("yyyy-MM-dd HH:mm:ss") : null, latitude.HasValue ? string.Format(MySqlFormat.GeoCoordinateFormatInfo, "{0:N}", latitude.Value) : null, longitude.HasValue ? string.Format(MySqlFormat.GeoCoordinateFormatInfo, "{0:N}", longitude.Value) : null, id);
                    // Query is used only to execute the UPDATE; its empty result is discarded and
                    // true is returned without checking rows affected.
                    return true;
                }

            }
            catch (SQLiteException ex)
            {
                // Only SQLiteException is caught and logged under the tag SQLiteEx; any other
                // exception leaves the method to the caller.
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Mirror of SetDatiAperturaLavorazione for the close of the job. It fills EndDate,
        /// latEndDate and lonEndDate with the same null handling, the same formatting and the same
        /// result rules.
        /// </summary>
        public bool SetDatiChiusuraLavorazione(int id, DateTime? dateTime, decimal? latitude, decimal? longitude)
        {
            try
            {
                if (id == 0)
                {
                    return false;
                }
                using (var sqlite = new SQLite.SQLiteConnection(
                Path.Combine(folder, "Utenti.db"),
                storeDateTimeAsTicks: true))
                {
                    // Positional placeholders: date, latitude and longitude first, Id last,
                    // matching the argument order of the call below.
                    string query = "UPDATE Interventi SET EndDate=?, latEndDate=?, lonEndDate=? where Id=?";

                    // Same conversions as the opening method, so start and end values stored in
                    // the table share one text format.
                    sqlite.Query<App.Garvedor.Domain.Interventi>(query, dateTime.HasValue ? dateTime.Value.ToString("yyyy-MM-dd HH:mm:ss") : null, latitude.HasValue ? string.Format(MySqlFormat.GeoCoordinateFormatInfo, "{0:N}", latitude.Value) : null, longitude.HasValue ? string.Format(MySqlFormat.GeoCoordinateFormatInfo, "{0:N}", longitude.Value) : null, id);
                    return true;
                }

            }
            catch (SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Stores start and end time values in oreI1 and oreI2 for one local intervention. A null
        /// TimeSpan writes NULL; a value is converted to text by FormatHelper.FormatTime before
        /// binding.
        /// </summary>
        public bool SetOraInizioOraFine(int id, TimeSpan? oraInizio, TimeSpan? oraFine)
        {
            try
            {
                if (id == 0)
                {
                    return false;
                }
                using (var sqlite = new SQLite.SQLiteConnection(
                Path.Combine(folder, "Utenti.db"),
                storeDateTimeAsTicks: true))
                {
                    // Only the two time columns change; the date columns set by the opening and
                    // closing methods are left alone.
                    string query = "UPDATE Interventi SET oreI1=?, oreI2=? where Id=?";

                    // Both times are written in one statement, so passing only one value still
                    // overwrites the other column with NULL.
                    sqlite.Query<App.Garvedor.Domain.Interventi>(query,
                        oraInizio.HasValue ? AlveRen.GarveDor.Domain.Helpers.FormatHelper.FormatTime(oraInizio) : null,
                        oraFine.HasValue ? AlveRen.GarveDor.Domain.Helpers.FormatHelper.FormatTime(oraFine) : null, id);
                    return true;
                }

            }
            catch (SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Removes the local row whose Id matches. It returns true when the statement runs, even if
        /// no row had that Id.
        /// </summary>
        public bool DeleteIntervento(int id)
        {
            try
            {
                using (var sqlite = new SQLite.SQLiteConnection(
                Path.Combine(folder, "Utenti.db"),
                storeDateTimeAsTicks: true))
                {
                    // The id is an int, so its ToString output is digits with an optional minus
                    // sign and becomes part of the statement text.
                    sqlite.Query<App.Garvedor.Domain.Interventi>("Delete  from Interventi where id=" + id.ToString());
                    return true;
                }

            }
            catch (SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Clears the server link of one local intervention: Sincronizzato becomes '0' and idlavoro
        /// becomes an empty string. LeggiCodLav calls it when the server no longer returns rows for
        /// an agenda that has a local copy.
        /// </summary>
        public bool UpdateIDLavoro(int id)
        {
            try
            {
                using (var sqlite = new SQLite.SQLiteConnection(
                Path.Combine(folder, "Utenti.db"),
                storeDateTimeAsTicks: true))
                {
                    // Both values are string literals in the SQL, so the columns receive text
                    // rather than numbers.
                    sqlite.Query<App.Garvedor.Domain.Interventi>("Update Interventi set Sincronizzato='0', idlavoro='' where Id=?", id);
                    return true;
                }

            }
            catch (SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Inserts the object into the Interventi table and returns its Id as read after the
        /// insert. It returns 0 when SQLite throws, so callers can test for 0 to detect failure.
        /// </summary>
        public int Insert(Interventi app)
        {
            int res;
            try
            {
                using (var sqlite = new SQLite.SQLiteConnection(Path.Combine(folder, "Utenti.db"), storeDateTimeAsTicks: true))
                {
                    // sqlite-net maps the object's properties to columns. The two Leggi… methods
                    // rely on app.Id holding the local key after this call when they pass it on to
                    // the detail loaders.
                    sqlite.Insert(app);
                    // Read after the insert, so the result is whatever key value the insert left
                    // on the object.
                    res = app.Id;
                    return res;
                }

            }
            catch (SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                // Zero doubles as the "not saved" value, matching the Id 0 guard used by the
                // setters above.
                return 0;
            }
        }

        /// <summary>
        /// Writes every mapped column of the object to the row matched by its primary key,
        /// returning that Id. It returns 0 on a SQLite error; a key that matches no row still
        /// returns the Id.
        /// </summary>
        public int Update(Interventi app)
        {
            int res;
            try
            {
                using (var sqlite = new SQLite.SQLiteConnection(
                Path.Combine(folder, "Utenti.db"),
                storeDateTimeAsTicks: true))
                {
                    // A full-row update, so every column is replaced with the object's current
                    // values, including properties the caller never set.
                    sqlite.Update(app);
                    // Returns the caller's own Id and does not tell whether a row was actually
                    // changed.
                    res = app.Id;
                    return res;
                }
            }
            catch (SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Flags a local intervention as edited and still to be sent: Modificato '1', Sincronizzato
        /// '0'. Id 0 returns false without touching the database.
        /// </summary>
        public bool SetModificatoNonSincronizzato(int id)
        {
            try
            {
                if (id == 0)
                {
                    return false;
                }
                using (var sqlite = new SQLite.SQLiteConnection(
                Path.Combine(folder, "Utenti.db"),
                storeDateTimeAsTicks: true))
                {
                    // Flags are stored as the text values '1' and '0'; any code comparing them has
                    // to use the same text form.
                    string query = "UPDATE Interventi SET Modificato='1', Sincronizzato='0' where id=?";
                    sqlite.Query<App.Garvedor.Domain.Interventi>(query, id);
                    return true;
                }
            }
            catch (SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same as SetModificatoNonSincronizzato but sets Sincronizzato to '1', marking the edited
        /// row as already sent.
        /// </summary>
        public bool SetModificatoSincronizzato(int id)
        {
            try
            {
                if (id == 0)
                {
                    return false;
                }
                using (var sqlite = new SQLite.SQLiteConnection(
                Path.Combine(folder, "Utenti.db"),
                storeDateTimeAsTicks: true))
                {
                    // Only the Sincronizzato value differs from the statement in
                    // SetModificatoNonSincronizzato.
                    string query = "UPDATE Interventi SET Modificato='1', Sincronizzato='1' where id=?";
                    sqlite.Query<App.Garvedor.Domain.Interventi>(query, id);
                    return true;
                }
            }
            catch (SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Copies only the cost and VAT fields of the given object onto its stored row, leaving
        /// every other column as it is. An object with Id 0 returns false.
        /// </summary>
        public bool UpdateCosti(Interventi intervento)
        {
            try
            {
                if (intervento.Id == 0)
                {
                    return false;
                }
                using (var sqlite = new SQLite.SQLiteConnection(
                Path.Combine(folder, "Utenti.db"),
                storeDateTimeAsTicks: true))
                {
                    // Seven columns plus the Id; the placeholder order here must match the
                    // argument order in the call below.
                    string query = "UPDATE Interventi SET Idiva=?, IdIvaBollino=?, IVA=?, ImportoRicevuta=?, " +
                        "ImportoLavoro=?, ImportoBollino=?, TotRicambiIvaCompresa=? where id=?";

                    // Values are bound as the object holds them, with no conversion, so the stored
                    // text matches the object's properties exactly.
                    sqlite.Query<App.Garvedor.Domain.Interventi>(query, intervento.Idiva, intervento.IdIvaBollino, intervento.IVA, intervento.ImportoRicevuta,
                        intervento.ImportoLavoro, intervento.ImportoBollino, intervento.TotRicambiIvaCompresa, intervento.Id);
                    return true;
                }
            }
            catch (SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Despite the parameter name, this matches the IdLavoro column, the server job id stored
        /// as text, and not the local Id. It returns every matching row, an empty list when none
        /// match, or null on a SQLite error.
        /// </summary>
        public List<Interventi> GetById(string Id)
        {
            try
            {
                using (var sqlite = new SQLite.SQLiteConnection(Path.Combine(folder, "Utenti.db"),storeDateTimeAsTicks: true))
                {
                    // Both Leggi… methods use the count of this list to decide whether a server
                    // row already has a local copy.
                    var s = sqlite.Query<Interventi>("Select * from Interventi where IdLavoro=?", Id);
                    return s;
                }
            }
            catch (SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                // Null rather than an empty list, so callers must tell a read error apart from "no
                // rows".
                return null;
            }
        }

        /// <summary>
        /// Returns the first local intervention whose IdAgenda matches, or null when none matches,
        /// when idAgenda is 0, or on a SQLite error.
        /// </summary>
        public Interventi GetByIdAgenda(int idAgenda)
        {
            try
            {
                // 0 short-circuits to null without opening the database.
                if (idAgenda == 0)
                {
                    return null;
                }
                using (var sqlite = new SQLite.SQLiteConnection(
                Path.Combine(folder, "Utenti.db"),
                storeDateTimeAsTicks: true))
                {
                    // The id is bound as text, so the comparison is against its decimal string,
                    // for example 42 becomes "42".
                    var s = sqlite.Query<Interventi>("Select * from Interventi where IdAgenda=?", idAgenda.ToString());
                    // If several rows share the agenda, only the first returned by SQLite is used;
                    // SelectInterventoLavoroByIdAgenda returns all of them.
                    return s?.FirstOrDefault();
                }
            }
            catch (SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns all local interventions, or only those matching filter when one is given. Null
        /// comes back on a SQLite error.
        /// </summary>
        public List<Interventi> GetList(string filter = null)
        {
            try
            {
                using (var sqlite = new SQLite.SQLiteConnection(
                Path.Combine(folder, "Utenti.db"),
                storeDateTimeAsTicks: true))
                {
                    // Local variable that hides the sql field; this method never changes the
                    // field's value.
                    var sql = "Select * from Interventi";
                    if (!string.IsNullOrEmpty(filter))
                    {
                        // The filter is appended verbatim as the WHERE clause, so it must be valid
                        // SQLite syntax on its own. For example, filter IdAgenda='12' produces
                        // Select * from Interventi where IdAgenda='12'.
                        sql += " where " + filter;
                    }
                    // Null or empty filter skips the clause above and returns the whole table.
                    var s = sqlite.Query<Interventi>(sql);
                    return s;
                }
            }
            catch (SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }

        }

        /// <summary>
        /// Looks a row up by local primary key Id, unlike GetById, which matches the server
        /// IdLavoro.
        /// </summary>
        public Interventi GetByIdOffline(int id)
        {
            try
            {
                using (var sqlite = new SQLite.SQLiteConnection(
                Path.Combine(folder, "Utenti.db"),
                storeDateTimeAsTicks: true))
                {
                    // The int Id is bound directly, so no text conversion is involved here.
                    var s = sqlite.Query<Interventi>("Select * from Interventi where id=?", id);
                    // Gives null when no row has this Id.
                    return s.FirstOrDefault();
                }
            }
            catch (SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns every local row for an agenda as a list, or null on a SQLite error. No guard is
        /// made for 0, so an idAgenda of 0 searches for rows whose agenda is "0".
        /// </summary>
        public List<Interventi> SelectInterventoLavoroByIdAgenda(int idAgenda )
        {
            try
            {
                using (var sqlite = new SQLite.SQLiteConnection(
                Path.Combine(folder, "Utenti.db"),
                storeDateTimeAsTicks: true))
                {
                    // The agenda id is bound as text, the same way GetByIdAgenda binds it.
                    var s = sqlite.Query<Interventi>("Select * from Interventi where IDAGENDA=?", idAgenda.ToString());
                    return s;
                }
            }
            catch (SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Downloads the codlav rows for one agenda and saves locally each row not yet present
        /// whose InterventoSospeso code is accepted. Each saved row is followed by its details and
        /// staff. When the server has no rows, the local copy of that agenda is unlinked instead.
        /// The returned flag is never changed from false.
        /// </summary>
        public bool LeggiCodLav(string idagenda)
        {
            UtilitySincronizza us = new UtilitySincronizza();
            List<Interventi> lstintervento = new List<Interventi>();

            bool _retVal = false;
            // EscapeString escapes quotes in the agenda id before it is put between single quotes,
            // and null becomes an empty string. Date_format returns data as day/month/four-digit
            // year text instead of a MySQL date.
            sql = "SELECT       IdLavoro, IDcliente, IDMACCHINA, numero, Date_format(data, '%d/%m/%Y') AS data, deslav, path_foto, Anomalia, desaltro, TipoMovimento, Operatore, IDAGENDA, OraData, AnomaliaRiscontrata, ImportoLavoro, Fatturata, SospesoNope, " +
            "                        AmPm, NrRicevuta, DataRicevuta, ImportoRicevuta, Iva, InterventoSospeso, nrInterventi, oreI1, oreI2, oreI3, DataI2, DataI3, oreI4, OraChiamata, dataChiamata, ImportoPasto, ImportoOreManodopera, nrKm, eurokm, Importokm, " +
            "                       ImportoVarie, ImportoChiamata, fatturare, IDContratto, DataInserimento, Pagato, TipoContatto, Sincronizzato, TipoIntervento, TipoAttivita, IdDitta, Prot, IdRegistroFgas, Dataacconto, Acconto, IdFattura, IdMobile, IdivaBollino, " +
            "                       ImportoBollino, AnagraficaCliente, AnagraficaIndirizzo, AnagraficaNumero, AnagraficaCap, AnagraficaComune, AnagraficaProvincia, IdDeposito, AnagraficaCodiceFiscale, AnagraficaPartitaIva, ContrattoSiNo, ChiamateIncluse, " +
            "                     anagraficaTelefono, anagraficaCellulare, TipoReferente, Referente, TipoAttivitaAltro, Proprietario, Annotazioni, IdPAgamento, Idiva, TotRicambiIvaCompresa, TotCostiIvaCompresa, nrCommessa, TipoCommessa, " +
            "                     Numeroriferimento, OraApertura, OraChiusura, OraFirma, IdNota, Ztl, Km, Parcheggio, Piano, Interno, Scala, TipoIncasso FROM            codlav WHERE        (IDAGENDA = " + "'" + MySqlConnector.MySqlHelper.EscapeString(idagenda ?? "") + "'" + ") ";
            // The server read happens once per call; everything below works on the returned rows.
            var ds1 = ua.leggiRigheServer(sql);
              Interventi app = new Interventi();

            // Taking the other branch means the server has no rows for this agenda.
            if (ds1.Count > 0)
            {
                foreach (JObject row in ds1)
                {

                    // A server row counts as already local when any local row has the same
                    // IdLavoro. Such rows are skipped entirely, so existing local edits are never
                    // overwritten here.
                    lstintervento = GetById(row["IdLavoro"].ToString());
                    // Local rows are only ever created here, never updated.
                    if (lstintervento.Count == 0) //non sresente nel DB localo
                    {
                        var interventoSospeso = row["InterventoSospeso"];
                        // A missing or empty InterventoSospeso counts as accepted, as do the codes
                        // 1, 3, 4, 5, 9 and 12; any other code, such as 2, means the row is not
                        // copied.
                        if (interventoSospeso == null || interventoSospeso.ToString() == "" || interventoSospeso.ToString() == "1"
                                    || interventoSospeso.ToString() == "3"
                                    || interventoSospeso.ToString() == "4"
                                    || interventoSospeso.ToString() == "5"
                                    || interventoSospeso.ToString() == "9"
                                    || interventoSospeso.ToString() == "12")
                        {
                            // On a JObject the indexer gives null only when the key is absent from
                            // the row, so these checks skip columns the server did not return and
                            // leave the object's value for them as it was.
                            if (row["IdLavoro"] != null)
                                app.IdLavoro = row["IdLavoro"].ToString();
                            if (row["IDcliente"] != null)
                                app.IDcliente = row["IDcliente"].ToString();
                            if (row["IDMACCHINA"] != null)
                                app.IDMACCHINA = row["IDMACCHINA"].ToString();
                            if (row["numero"] != null)
                                app.numero = row["numero"].ToString();
                            if (row["data"] != null)
                                app.data = row["data"].ToString();
                            if (row["deslav"] != null)
                                app.deslav = row["deslav"].ToString();
                            // The Anomalia column is written into AnomaliaRiscontrata, and the
                            // AnomaliaRiscontrata column below overwrites it whenever that key is
                            // present, so the later column wins.
                            if (row["Anomalia"] != null)
                                app.AnomaliaRiscontrata = row["Anomalia"].ToString();
                            if (row["desaltro"] != null)
                                app.desaltro = row["desaltro"].ToString();
                            if (row["TipoMovimento"] != null)
                                app.TipoMovimento = row["TipoMovimento"].ToString();
                            if (row["IDAGENDA"] != null)
                                app.IDAGENDA = row["IDAGENDA"].ToString();
                            // Time, amount and date columns go through
                            // UtilityArchivi.ValoreItaliano before storage, while identifiers and
                            // codes are stored as the plain text of the JSON value.
                            if (row["OraData"] != null)
                                app.OraData = UtilityArchivi.ValoreItaliano(row["OraData"].ToString());
                            // Runs after the Anomalia assignment, so when both keys exist this
                            // value is the one kept.
                            if (row["AnomaliaRiscontrata"] != null)
                                app.AnomaliaRiscontrata = row["AnomaliaRiscontrata"].ToString();
                            if (row["ImportoLavoro"] != null)
                                app.ImportoLavoro = UtilityArchivi.ValoreItaliano(row["ImportoLavoro"].ToString());
                            if (row["Fatturata"] != null)
                                app.fatturata = row["Fatturata"].ToString();
                            if (row["SospesoNope"] != null)
                                app.SospesoNope = row["SospesoNope"].ToString();
                            if (row["AmPm"] != null)
                                app.AmPm = row["AmPm"].ToString();
                            // Tecnico is not in this method's SELECT list, so it is copied only if
                            // leggiRigheServer returns a key by that name.
                            if (row["Tecnico"] != null)
                                app.Tecnico = row["Tecnico"].ToString();
                            if (row["InterventoSospeso"] != null)
                                app.InterventoSospeso = row["InterventoSospeso"].ToString();
                            if (row["nrInterventi"] != null)
                                app.nrInterventi = row["nrInterventi"].ToString();
                            if (row["oreI1"] != null)
                                app.oreI1 = UtilityArchivi.ValoreItaliano(row["oreI1"].ToString());
                            if (row["oreI2"] != null)
                                app.oreI2 = UtilityArchivi.ValoreItaliano(row["oreI2"].ToString());
                            if (row["oreI3"] != null)
                                app.oreI3 = UtilityArchivi.ValoreItaliano(row["oreI3"].ToString());
                            if (row["DataI2"] != null)
                                app.DataI2 = UtilityArchivi.ValoreItaliano(row["DataI2"].ToString());
                            if (row["DataI3"] != null)
                                app.DataI3 = UtilityArchivi.ValoreItaliano(row["DataI3"].ToString());
                            if (row["NrRicevuta"] != null)
                                app.NrRicevuta = row["NrRicevuta"].ToString();
                            if (row["DataRicevuta"] != null)
                                app.DataRicevuta = UtilityArchivi.ValoreItaliano(row["DataRicevuta"].ToString());
                            if (row["ImportoRicevuta"] != null)
                                app.ImportoRicevuta = UtilityArchivi.ValoreItaliano(row["ImportoRicevuta"].ToString());
                            if (row["Iva"] != null)
                                app.IVA = row["Iva"].ToString();
                            if (row["oreI4"] != null)
                                app.oreI4 = UtilityArchivi.ValoreItaliano(row["oreI4"].ToString());
                            if (row["OraChiamata"] != null)
                                app.OraChiamata = UtilityArchivi.ValoreItaliano(row["OraChiamata"].ToString());
                            if (row["dataChiamata"] != null)
                                app.dataChiamata = UtilityArchivi.ValoreItaliano(row["dataChiamata"].ToString());
                            if (row["ImportoPasto"] != null)
                                app.ImportoPasto = UtilityArchivi.ValoreItaliano(row["ImportoPasto"].ToString());
                            if (row["ImportoOreManodopera"] != null)
                                app.ImportoOreManodopera = UtilityArchivi.ValoreItaliano(row["ImportoOreManodopera"].ToString());
                            if (row["nrKm"] != null)
                                app.nrKm = UtilityArchivi.ValoreItaliano(row["nrKm"].ToString());
                            if (row["eurokm"] != null)
                                app.eurokm = UtilityArchivi.ValoreItaliano(row["eurokm"].ToString());
                            if (row["Importokm"] != null)
                                app.Importokm = UtilityArchivi.ValoreItaliano(row["Importokm"].ToString());
                            if (row["ImportoVarie"] != null)
                                app.ImportoVarie = UtilityArchivi.ValoreItaliano(row["ImportoVarie"].ToString());
                            if (row["ImportoChiamata"] != null)
                                app.Importochiamata = row["ImportoChiamata"].ToString();
                            if (row["fatturare"] != null)
                                app.fatturare = row["fatturare"].ToString();
                            if (row["IDContratto"] != null)
                                app.IDContratto = row["IDContratto"].ToString();
                            if (row["Pagato"] != null)
                                app.Pagato = row["Pagato"].ToString();
                            if (row["DataInserimento"] != null)
                                app.DataInserimento = UtilityArchivi.ValoreItaliano(row["DataInserimento"].ToString());
                            if (row["TipoContatto"] != null)
                                app.TipoContatto = row["TipoContatto"].ToString();
                            if (row["Sincronizzato"] != null)
                                app.Sincronizzato = row["Sincronizzato"].ToString();
                            if (row["TipoIntervento"] != null)
                                app.TipoIntervento = row["TipoIntervento"].ToString();
                            if (row["nrCommessa"] != null)
                                app.nrCommessa = row["nrCommessa"].ToString();
                            if (row["TipoCommessa"] != null)
                                app.TipoCommessa = row["TipoCommessa"].ToString();
                            if (row["Numeroriferimento"] != null)
                                app.Numeroriferimento = row["Numeroriferimento"].ToString();
                            // IdAnnota, Tipo, IdGiornata, lat, lon, StartDate, EndDate,
                            // Informazioni and IdCantiere are also missing from the SELECT above;
                            // their checks matter only if the server row contains those keys.
                            if (row["IdAnnota"] != null)
                                app.IdAnnota = row["IdAnnota"].ToString();
                            if (row["IdivaBollino"] != null)
                                app.IdIvaBollino = row["IdivaBollino"].ToString();
                            if (row["ImportoBollino"] != null)
                                app.ImportoBollino = UtilityArchivi.ValoreItaliano(row["ImportoBollino"].ToString());
                            if (row["IdMobile"] != null)
                                app.IdMobile = row["IdMobile"].ToString();
                            if (row["AnagraficaCliente"] != null)
                                app.AnagraficaCliente = row["AnagraficaCliente"].ToString();
                            if (row["IdPAgamento"] != null)
                                app.IdPAgamento = row["IdPAgamento"].ToString();
                            if (row["IdDeposito"] != null)
                                app.IdDeposito = row["IdDeposito"].ToString();
                            if (row["Idiva"] != null)
                                app.Idiva = row["Idiva"].ToString();
                            if (row["AnagraficaIndirizzo"] != null)
                                app.AnagraficaIndirizzo = row["AnagraficaIndirizzo"].ToString();
                            if (row["AnagraficaNumero"] != null)
                                app.AnagraficaNumero = row["AnagraficaNumero"].ToString();
                            if (row["AnagraficaCap"] != null)
                                app.AnagraficaCap = row["AnagraficaCap"].ToString();
                            if (row["AnagraficaComune"] != null)
                                app.AnagraficaComune = row["AnagraficaComune"].ToString();
                            if (row["AnagraficaProvincia"] != null)
                                app.AnagraficaProvincia = row["AnagraficaProvincia"].ToString();
                            if (row["AnagraficaCodiceFiscale"] != null)
                                app.AnagraficaCodiceFiscale = row["AnagraficaCodiceFiscale"].ToString();
                            if (row["AnagraficaPartitaIva"] != null)
                                app.AnagraficaPartitaIva = row["AnagraficaPartitaIva"].ToString();
                            if (row["ContrattoSiNo"] != null)
                                app.ContrattoSiNo = row["ContrattoSiNo"].ToString();
                            if (row["ChiamateIncluse"] != null)
                                app.ChiamateIncluse = row["ChiamateIncluse"].ToString();
                            if (row["anagraficaTelefono"] != null)
                                app.anagraficaTelefono = row["anagraficaTelefono"].ToString();
                            if (row["anagraficaCellulare"] != null)
                                app.anagraficaCellulare = row["anagraficaCellulare"].ToString();
                            if (row["TipoReferente"] != null)
                                app.TipoReferente = row["TipoReferente"].ToString();
                            if (row["Referente"] != null)
                                app.Referente = row["Referente"].ToString();
                            if (row["Proprietario"] != null)
                                app.Proprietario = row["Proprietario"].ToString();
                            if (row["Annotazioni"] != null)
                                app.Annotazioni = row["Annotazioni"].ToString();
                            if (row["TotCostiIvaCompresa"] != null)
                                app.TotCostiIvaCompresa = UtilityArchivi.ValoreItaliano(row["TotCostiIvaCompresa"].ToString());
                            if (row["TotRicambiIvaCompresa"] != null)
                                app.TotRicambiIvaCompresa = UtilityArchivi.ValoreItaliano(row["TotRicambiIvaCompresa"].ToString());
                            if (row["TipoAttivitaAltro"] != null)
                                app.TipoAttivitaAltro = row["TipoAttivitaAltro"].ToString();
                            // Tipo is absent from both SELECT lists in this class, so this
                            // assignment runs only if the server row carries that key anyway.
                            if (row["Tipo"] != null)
                                app.Tipo = row["Tipo"].ToString();
                            if (row["IdDitta"] != null)
                                app.IdDitta = row["IdDitta"].ToString();
                            if (row["IdFattura"] != null)
                                app.IdFattura = row["IdFattura"].ToString();
                            if (row["Prot"] != null)
                                app.Prot = row["Prot"].ToString();
                            if (row["Dataacconto"] != null)
                                app.Dataacconto = UtilityArchivi.ValoreItaliano(row["Dataacconto"].ToString());
                            if (row["Acconto"] != null)
                                app.Acconto = UtilityArchivi.ValoreItaliano(row["Acconto"].ToString());
                            if (row["IdRegistroFgas"] != null)
                                app.IdRegistroFgas = row["IdRegistroFgas"].ToString();
                            if (row["TipoAttivita"] != null)
                                app.TipoAttivita = row["TipoAttivita"].ToString();
                            if (row["IdGiornata"] != null)
                                app.IdGiornata = row["IdGiornata"].ToString();
                            if (row["lat"] != null)
                                app.lat = row["lat"].ToString();
                            if (row["lon"] != null)
                                app.lon = row["lon"].ToString();
                            // StartDate and EndDate are copied as text without conversion, unlike
                            // the time columns above.
                            if (row["StartDate"] != null)
                                app.StartDate = row["StartDate"].ToString();
                            if (row["EndDate"] != null)
                                app.EndDate = row["EndDate"].ToString();
                            if (row["Informazioni"] != null)
                                app.Informazioni = row["Informazioni"].ToString();
                            if (row["TipoIncasso"] != null)
                                app.TipoIncasso = row["TipoIncasso"].ToString();
                            if (row["Parcheggio"] != null)
                                app.Parcheggio = row["Parcheggio"].ToString();
                            if (row["Ztl"] != null)
                                app.ZTL = row["Ztl"].ToString();
                            if (row["Km"] != null)
                                app.Km = row["Km"].ToString();
                            if (row["Piano"] != null)
                                app.Piano = row["Piano"].ToString();
                            if (row["Interno"] != null)
                                app.Interno = row["Interno"].ToString();
                            if (row["Scala"] != null)
                                app.Scala = row["Scala"].ToString();
                            if (row["IdCantiere"] != null)
                                app.IdCantiere = row["IdCantiere"].ToString();
                            if (row["IdNota"] != null)
                                app.IdNota = row["IdNota"].ToString();
                            if (row["OraApertura"] != null)
                                app.OraApertura = UtilityArchivi.ValoreItaliano(row["OraApertura"].ToString());
                            if (row["OraChiusura"] != null)
                                app.OraChiusura = UtilityArchivi.ValoreItaliano(row["OraChiusura"].ToString());
                            if (row["OraFirma"] != null)
                                app.OraFirma = UtilityArchivi.ValoreItaliano(row["OraFirma"].ToString());


                            //Inserisco il record nel database locale
                            Insert(app);
                            // The Insert on the line above must run first, because the detail and
                            // staff loaders receive app.Id as the local parent key. A server
                            // IdLavoro of "0" means no dependent rows are fetched.
                            if (app.IdLavoro != "0")
                            {
                                // Loads the detail rows of the server job and ties them to the
                                // local record just inserted.
                                var p = new LeggiInterventoDettagli();
                                p.LeggiCodLavDettagli(app.IdLavoro, app.Id);
                                var d = new LeggiInterventoDipendenti();
                                // Loads the staff rows the same way, using the same pair of server
                                // and local keys.
                                d.LeggiCodLavDipendenti(app.IdLavoro, app.Id);

                            }
                        }
                    }


                }
            }
            else
            {
                // No server rows for this agenda: the local copy, if there is one, has its server
                // link removed.
                Interventi inter = new Interventi();
                // The null-conditional and fallback turn "no result" and "empty list" into a fresh
                // object, whose Id the next check compares with 0.
                inter = db.SelectInterventoAgenda(idagenda)?.FirstOrDefault() ?? new Interventi();
                if (inter.Id != 0)
                {
                    // Resets Sincronizzato and idlavoro on the local row, so it no longer points
                    // at a server job.
                    UpdateIDLavoro(inter.Id);
                }
             }
            // Always false here, whatever was inserted or updated.
            return _retVal;
        }


        /// <summary>
        /// Downloads every codlav row for one working day (IdGiornata) and saves new ones locally,
        /// the same way LeggiCodLav does. It differs in three ways: it calls
        /// ConfiguraMobile.Riattiva(false) first, it has no branch for an empty result, and it
        /// copies a smaller set of columns without the ValoreItaliano conversion.
        /// </summary>
        public bool LeggiLavorazioneCantiere(string idgiornata)
        {
            // Runs before the server query, on every call, whatever the query returns.
            new ConfiguraMobile().Riattiva(false);
            UtilitySincronizza us = new UtilitySincronizza();
            List<Interventi> lstintervento = new List<Interventi>();
            bool _retVal = false;
            // Unlike the agenda query, this one also selects Tecnico, IdGiornata and IdCantiere,
            // and the filter is the escaped day id in single quotes.
            sql = "SELECT        IdLavoro, idcliente, idmacchina, numero, Date_format(data, '%d/%m/%Y') AS data, deslav, path_foto, Anomalia, desaltro, TipoMovimento, Operatore, IDAGENDA, OraData, AnomaliaRiscontrata, ImportoLavoro, Fatturata, " +
            "                         SospesoNope, AmPm, NrRicevuta, DataRicevuta, ImportoRicevuta, Iva, Tecnico, InterventoSospeso, nrInterventi, oreI1, oreI2, oreI3, DataI2, DataI3, oreI4, OraChiamata, dataChiamata, ImportoPasto, ImportoOreManodopera, " +
            "                         nrKm, eurokm, Importokm, ImportoVarie, ImportoChiamata, fatturare, IDContratto, DataInserimento, Pagato, TipoContatto, Sincronizzato, TipoIntervento, TipoAttivita, IdDitta, Prot, IdRegistroFgas, Dataacconto, Acconto, IdFattura, " +
            "                         IdMobile, IdivaBollino, ImportoBollino, AnagraficaCliente, AnagraficaIndirizzo, AnagraficaNumero, AnagraficaCap, AnagraficaComune, AnagraficaProvincia, IdDeposito, AnagraficaCodiceFiscale, AnagraficaPartitaIva, " +
            "                         ContrattoSiNo, ChiamateIncluse, anagraficaTelefono, anagraficaCellulare, TipoReferente, Referente, TipoAttivitaAltro, Proprietario, Annotazioni, IdPAgamento, Idiva, TotRicambiIvaCompresa, TotCostiIvaCompresa, nrCommessa, " +
            "                         TipoCommessa, Numeroriferimento, IdGiornata, OraApertura, OraChiusura, OraFirma, IdNota, IdCantiere, Ztl, Km, Parcheggio, Piano, Interno, Scala, TipoIncasso FROM            codlav WHERE        (IdGiornata = " + "'" + MySqlConnector.MySqlHelper.EscapeString(idgiornata ?? "") + "'" + ") ";
            // The result replaces nothing local by itself; rows are only added further down.
            var ds1 = ua.leggiRigheServer(sql);
            Interventi app = new Interventi();


            // An empty result simply skips the loop; nothing is unlinked here, in contrast to
            // LeggiCodLav.
            foreach (JObject row in ds1)
            {

                // Same existence test as LeggiCodLav: a matching IdLavoro in the local table means
                // the row is skipped.
                lstintervento = GetById(row["IdLavoro"].ToString());
                if (lstintervento.Count == 0) //non sresente nel DB localo
                {
                    var interventoSospeso = row["InterventoSospeso"];
                    // Same accepted codes as LeggiCodLav: missing, empty, 1, 3, 4, 5, 9 or 12.
                    if (interventoSospeso == null || interventoSospeso.ToString() == "" || interventoSospeso.ToString() == "1"
                                            || interventoSospeso.ToString() == "3"
                                            || interventoSospeso.ToString() == "4"
                                            || interventoSospeso.ToString() == "5"
                                            || interventoSospeso.ToString() == "9"
                                            || interventoSospeso.ToString() == "12")
                    {
                        if (row["IdLavoro"] != null)
                            app.IdLavoro = row["IdLavoro"].ToString();
                        // Here the keys are looked up in lower case (idcliente, idmacchina),
                        // matching the aliases in this method's SELECT; JObject key lookup is
                        // case-sensitive.
                        if (row["idcliente"] != null)
                            app.IDcliente = row["idcliente"].ToString();
                        if (row["idmacchina"] != null)
                            app.IDMACCHINA = row["idmacchina"].ToString();
                        if (row["numero"] != null)
                            app.numero = row["numero"].ToString();
                        if (row["data"] != null)
                            app.data = row["data"].ToString();
                        if (row["deslav"] != null)
                            app.deslav = row["deslav"].ToString();
                        // As in LeggiCodLav, AnomaliaRiscontrata below overwrites the value taken
                        // from Anomalia when both keys exist.
                        if (row["Anomalia"] != null)
                            app.AnomaliaRiscontrata = row["Anomalia"].ToString();
                        if (row["desaltro"] != null)
                            app.desaltro = row["desaltro"].ToString();
                        if (row["TipoMovimento"] != null)
                            app.TipoMovimento = row["TipoMovimento"].ToString();
                        if (row["IDAGENDA"] != null)
                            app.IDAGENDA = row["IDAGENDA"].ToString();
                        // Times, amounts and dates here are stored as the raw text of the JSON
                        // value, with no ValoreItaliano conversion.
                        if (row["OraData"] != null)
                            app.OraData = row["OraData"].ToString();
                        if (row["AnomaliaRiscontrata"] != null)
                            app.AnomaliaRiscontrata = row["AnomaliaRiscontrata"].ToString();
                        if (row["ImportoLavoro"] != null)
                            app.ImportoLavoro = row["ImportoLavoro"].ToString();
                        if (row["Fatturata"] != null)
                            app.fatturata = row["Fatturata"].ToString();
                        // Tecnico is selected by this query, so it is normally present in these
                        // rows.
                        if (row["Tecnico"] != null)
                            app.Tecnico = row["Tecnico"].ToString();
                        if (row["InterventoSospeso"] != null)
                            app.InterventoSospeso = row["InterventoSospeso"].ToString();
                        if (row["oreI1"] != null)
                            app.oreI1 = row["oreI1"].ToString();
                        if (row["oreI2"] != null)
                            app.oreI2 = row["oreI2"].ToString();
                        if (row["NrRicevuta"] != null)
                            app.NrRicevuta = row["NrRicevuta"].ToString();
                        if (row["DataRicevuta"] != null)
                            app.DataRicevuta = row["DataRicevuta"].ToString();
                        if (row["ImportoRicevuta"] != null)
                            app.ImportoRicevuta = row["ImportoRicevuta"].ToString();
                        if (row["Iva"] != null)
                            app.IVA = row["Iva"].ToString();
                        if (row["ImportoOreManodopera"] != null)
                            app.ImportoOreManodopera = row["ImportoOreManodopera"].ToString();
                        if (row["ImportoChiamata"] != null)
                            app.Importochiamata = row["ImportoChiamata"].ToString();
                        if (row["Pagato"] != null)
                            app.Pagato = row["Pagato"].ToString();
                        if (row["TipoIntervento"] != null)
                            app.TipoIntervento = row["TipoIntervento"].ToString();
                        if (row["IdivaBollino"] != null)
                            app.IdIvaBollino = row["IdivaBollino"].ToString();
                        if (row["ImportoBollino"] != null)
                            app.ImportoBollino = row["ImportoBollino"].ToString();
                        if (row["IdMobile"] != null)
                            app.IdMobile = row["IdMobile"].ToString();
                        if (row["AnagraficaCliente"] != null)
                            app.AnagraficaCliente = row["AnagraficaCliente"].ToString();
                        if (row["IdPAgamento"] != null)
                            app.IdPAgamento = row["IdPAgamento"].ToString();
                        if (row["IdDeposito"] != null)
                            app.IdDeposito = row["IdDeposito"].ToString();
                        if (row["Idiva"] != null)
                            app.Idiva = row["Idiva"].ToString();
                        if (row["AnagraficaIndirizzo"] != null)
                            app.AnagraficaIndirizzo = row["AnagraficaIndirizzo"].ToString();
                        if (row["AnagraficaNumero"] != null)
                            app.AnagraficaNumero = row["AnagraficaNumero"].ToString();
                        if (row["AnagraficaCap"] != null)
                            app.AnagraficaCap = row["AnagraficaCap"].ToString();
                        if (row["AnagraficaComune"] != null)
                            app.AnagraficaComune = row["AnagraficaComune"].ToString();
                        if (row["AnagraficaProvincia"] != null)
                            app.AnagraficaProvincia = row["AnagraficaProvincia"].ToString();
                        if (row["AnagraficaCodiceFiscale"] != null)
                            app.AnagraficaCodiceFiscale = row["AnagraficaCodiceFiscale"].ToString();
                        if (row["AnagraficaPartitaIva"] != null)
                            app.AnagraficaPartitaIva = row["AnagraficaPartitaIva"].ToString();
                        if (row["ContrattoSiNo"] != null)
                            app.ContrattoSiNo = row["ContrattoSiNo"].ToString();
                        if (row["ChiamateIncluse"] != null)
                            app.ChiamateIncluse = row["ChiamateIncluse"].ToString();
                        if (row["anagraficaTelefono"] != null)
                            app.anagraficaTelefono = row["anagraficaTelefono"].ToString();
                        if (row["anagraficaCellulare"] != null)
                            app.anagraficaCellulare = row["anagraficaCellulare"].ToString();
                        if (row["TipoReferente"] != null)
                            app.TipoReferente = row["TipoReferente"].ToString();
                        if (row["Referente"] != null)
                            app.Referente = row["Referente"].ToString();
                        if (row["Proprietario"] != null)
                            app.Proprietario = row["Proprietario"].ToString();
                        if (row["Annotazioni"] != null)
                            app.Annotazioni = row["Annotazioni"].ToString();
                        if (row["TotCostiIvaCompresa"] != null)
                            app.TotCostiIvaCompresa = row["TotCostiIvaCompresa"].ToString();
                        if (row["TotRicambiIvaCompresa"] != null)
                            app.TotRicambiIvaCompresa = row["TotRicambiIvaCompresa"].ToString();
                        if (row["TipoAttivitaAltro"] != null)
                            app.TipoAttivitaAltro = row["TipoAttivitaAltro"].ToString();
                        if (row["Tipo"] != null)
                            app.Tipo = row["Tipo"].ToString();
                        if (row["IdDitta"] != null)
                            app.IdDitta = row["IdDitta"].ToString();
                        if (row["IdFattura"] != null)
                            app.IdFattura = row["IdFattura"].ToString();
                        if (row["Prot"] != null)
                            app.Prot = row["Prot"].ToString();
                        if (row["Dataacconto"] != null)
                            app.Dataacconto = row["Dataacconto"].ToString();
                        if (row["Acconto"] != null)
                            app.Acconto = row["Acconto"].ToString();
                        if (row["IdRegistroFgas"] != null)
                            app.IdRegistroFgas = row["IdRegistroFgas"].ToString();
                        if (row["TipoAttivita"] != null)
                            app.TipoAttivita = row["TipoAttivita"].ToString();
                        // IdGiornata is in this SELECT, so each saved row keeps the day it was
                        // loaded for.
                        if (row["IdGiornata"] != null)
                            app.IdGiornata = row["IdGiornata"].ToString();
                        if (row["lat"] != null)
                            app.lat = row["lat"].ToString();
                        if (row["lon"] != null)
                            app.lon = row["lon"].ToString();
                        if (row["StartDate"] != null)
                            app.StartDate = row["StartDate"].ToString();
                        if (row["EndDate"] != null)
                            app.EndDate = row["EndDate"].ToString();
                        if (row["Informazioni"] != null)
                            app.Informazioni = row["Informazioni"].ToString();
                        if (row["TipoIncasso"] != null)
                            app.TipoIncasso = row["TipoIncasso"].ToString();
                        if (row["Parcheggio"] != null)
                            app.Parcheggio = row["Parcheggio"].ToString();
                        if (row["Ztl"] != null)
                            app.ZTL = row["Ztl"].ToString();
                        if (row["Km"] != null)
                            app.Km = row["Km"].ToString();
                        if (row["Piano"] != null)
                            app.Piano = row["Piano"].ToString();
                        if (row["Interno"] != null)
                            app.Interno = row["Interno"].ToString();
                        if (row["Scala"] != null)
                            app.Scala = row["Scala"].ToString();
                        if (row["IdCantiere"] != null)
                            app.IdCantiere = row["IdCantiere"].ToString();
                        if (row["IdNota"] != null)
                            app.IdNota = row["IdNota"].ToString();
                        if (row["OraApertura"] != null)
                            app.OraApertura = row["OraApertura"].ToString();
                        if (row["OraChiusura"] != null)
                            app.OraChiusura = row["OraChiusura"].ToString();
                        if (row["OraFirma"] != null)
                            app.OraFirma = row["OraFirma"].ToString();


                        //Inserisco il record nel database locale
                        Insert(app);
                        // Same order as in LeggiCodLav: the local Insert must finish first so that
                        // app.Id can serve as the parent key for the dependent rows.
                        if (app.IdLavoro != "0")
                        {
                            var p = new LeggiInterventoDettagli();
                            // Details are fetched per inserted row, so a day with many new jobs
                            // issues one detail load and one staff load for each.
                            p.LeggiCodLavDettagli(app.IdLavoro, app.Id);
                            var d = new LeggiInterventoDipendenti();
                            d.LeggiCodLavDipendenti(app.IdLavoro, app.Id);
                        }
                    }
                }
            }
            // Never set to true in this method, so callers get false on every path.
            return _retVal;
        }
    }
}
