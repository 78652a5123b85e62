/*
 * Keeps a local SQLite copy of a technician's appointments (Utenti.db) in step with the server
 * agenda, and lets the app read and flag those local rows. LeggiAppuntamenti drives the download.
 * It prunes old rows, then runs ScaricaAppuntamenti for yesterday, today and tomorrow. That method
 * builds an escaped MySQL query, fetches rows as JSON through UtilityArchivi, inserts or updates
 * Appuntamenti, rewrites the team in TecniciInterventi, refreshes client data and calls
 * ScaricaApparecchi for the linked machines. Local rows carry two keys, the server IDagenda string
 * and the local integer Id, and each method picks one. The single-table methods open and dispose
 * their own connection, and they turn SQLite errors into a log entry plus false, 0, null or an
 * empty list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Provider;
using Android.Content;
using Android.Util;
using Android.Widget;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Resources.DataHelper;
using AlveRen.GarveDor.Domain.Aggregates.Appuntamenti;
using AlveRen.Parsing;
using Newtonsoft.Json.Linq;
using SQLite;
using Parser = AlveRen.Parsing.Parser;

namespace App.Garvedor.mysql
{
    /// <summary>
    /// Holds no cached rows or open connection between calls; the only instance state is the
    /// helpers and the folder path below, so methods can be called in any order.
    /// </summary>
    public class LeggiAgenda
    {
        /// <summary>
        /// Used only to read user 1, whose Tecnico value selects which technician's appointments
        /// are downloaded.
        /// </summary>
        private Database db = new Database();
        /// <summary>
        /// Runs a MySQL query on the server and returns its rows, which the download loops iterate
        /// as JObject.
        /// </summary>
        private UtilityArchivi ua = new UtilityArchivi();

        /// <summary>
        /// Base folder for Utenti.db; every local method combines it with that file name and opens
        /// a fresh connection.
        /// </summary>
        private string folder = System.Environment.GetFolderPath(
            System.Environment.SpecialFolder.Personal);

        /// <summary>
        /// Template for string.Format, so {0} and {1} must stay the only braces: {0} gets the date
        /// as yyyy-MM-dd and {1} the technician, both escaped by GetQueryAppuntamenti. Data is
        /// returned as dd/MM/yyyy, the text form that GetList filters on. The RIGHT OUTER JOINs
        /// keep every Agenda row even with no machine or brand. Only the states DA EFFETTUARE,
        /// URGENTE and IN LAVORAZIONE are fetched. Tipo maps tipomanutenzione '1' to TERMICO, '2'
        /// to IMPIANTO, '3' to CLIMA and any other value to TERMICO. Apparecchio ends with
        /// MATRICOLA only for type '1', otherwise rfis_scali.
        /// </summary>
        private const string QueryAppunamenti = @"" +
                                          "SELECT Agenda.IDagenda, date_format(Agenda.data, '%d/%m/%Y') as Data , date_format(Agenda.ora,  '%H:%i') as Ora, date_format(Agenda.FineOra,  '%H:%i') as fineOra, Agenda.DataArrivo, Agenda.latArrivo, Agenda.lonArrivo, Agenda.nominativo, Agenda.indirizzo,  Agenda.telefono,Agenda.telefono2,  Agenda.Annotazione, agenda.causale, Agenda.annota, Agenda.tecnico, Agenda.idmacchina, Agenda.idcliente, agenda.Operatore, agenda.dataChiamata,  agenda.squadra, Agenda.zona, Agenda.Citofono,   Macchine.CodiceCliente, Macchine.Targa, concat_ws('',Marche.Descrizione , ' ' ,Macchine.Modello , ' ' , if(macchine.tipomanutenzione = '1', Macchine.MATRICOLA, macchine.rfis_scali)) as Apparecchio, if(Macchine.TipoManutenzione = '1', 'TERMICO', if(macchine.tipomanutenzione = '2', 'IMPIANTO', if(macchine.tipomanutenzione = '3', 'CLIMA', 'TERMICO'))) as Tipo,macchine.RfisProva,                  date_format(macchine.scadenzamanutenzione, '%d/%m/%Y')  AS ScadenzaManutenzione, date_format(macchine.scadenzaanalisi, '%d/%m/%Y')   AS ScadenzaAnalisi,  macchine.contributo2data AS scadenzaBollino,date_format(macchine.SCAD_CONTR, '%d/%m/%Y') AS scadenzaContratto,macchine.LocaleInstallazione, macchine.tipomanutenzione, macchine.GruppoTermico,macchine.IdGruppoTermico,  agenda.TipoChiamata, agenda.TipoIntervento, agenda.NotediServizio, agenda.NoteTecnico, agenda.Evidenzia, agenda.Piano, agenda.Interno, agenda.Scala, agenda.ZTL,agenda.Parcheggio, agenda.Km, Agenda.SaldoPreventivato, agenda.Preventivato  " +
                                          "FROM            marche RIGHT OUTER JOIN                        macchine ON marche.IdMarca = macchine.IdMarca RIGHT OUTER JOIN                  Agenda ON macchine.IdMacchine = Agenda.idmacchina " +
                                          "WHERE     (Agenda.data = '{0}' )  and  (Agenda.tecnico = '{1}') AND ((Agenda.annota = 'DA EFFETTUARE') or (Agenda.annota = 'URGENTE') or (Agenda.annota = 'IN LAVORAZIONE')) ORDER BY Agenda.data, Agenda.ora ";

        /// <summary>
        /// Sets both sync flags to caller-chosen values on the row whose server key IDagenda
        /// matches; it returns true even when no row matched.
        /// </summary>
        public bool SetModificatoNonSincronizzatoById(int idAgenda, string modificato, string sincronizzato)
        {
            try
            {
                // Zero is treated as "no server id" and rejected before opening the database.
                if (idAgenda == 0)
                    return false;

                using (var con = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    // sqlite-net's Query runs the UPDATE and yields an empty list, which is
                    // discarded; the values are bound as parameters.
                    con.Query<Appuntamenti>("UPDATE Appuntamenti SET Modificato=?, Sincronizzato=? where IDagenda=?", modificato, sincronizzato, idAgenda);
                    return true;
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Marks a row, found by its local Id, as both modified and synchronized, the state a row
        /// takes once its local edits have been sent.
        /// </summary>
        public bool SetModificatoSincronizzato(int id)
        {
            try
            {
                if (id == 0)
                    return false;

                using (var con = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    // Keyed on the local id, unlike SetModificatoNonSincronizzatoById, which
                    // matches the server IDagenda.
                    con.Query<Appuntamenti>("UPDATE Appuntamenti SET Modificato='1', Sincronizzato='1' where id=?", id);
                    return true;
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Marks a row, found by its local Id, as modified but not yet synchronized. DeleteAll then
        /// keeps it, and a later download does not overwrite it.
        /// </summary>
        public bool SetModificatoNonSincronizzato(int id)
        {
            try
            {
                if (id == 0)
                    return false;

                using (var con = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    con.Query<Appuntamenti>("UPDATE Appuntamenti SET Modificato='1', Sincronizzato='0' where id=?", id);
                    return true;
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Stores the arrival time and position for the row with the given server IDagenda; each
        /// null argument is written as SQL NULL rather than skipped.
        /// </summary>
        public bool SetDatiArrivo(int idAgenda, DateTime? dateTime, decimal? latitude, Decimal? longitude)
        {
            try
            {
                if (idAgenda == 0)
                    return false;

                using (var con = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    var sqll = "UPDATE Appuntamenti SET DataArrivo=?, latArrivo=?, lonArrivo=? where IdAgenda=?";
                    // The time is stored as text in yyyy-MM-dd HH:mm:ss, and the coordinates are
                    // stored as text built with the "N" format under
                    // MySqlFormat.GeoCoordinateFormatInfo. The separators and decimal count
                    // therefore come from that format info, not from the device culture.
                    con.Query<Appuntamenti>(sqll, dateTime?.ToString("yyyy-MM-dd HH:mm:ss"),
                        latitude != null ? string.Format(MySqlFormat.GeoCoordinateFormatInfo, "{0:N}", latitude.Value) : null,
                        longitude != null ? string.Format(MySqlFormat.GeoCoordinateFormatInfo, "{0:N}", longitude.Value) : null,
                        idAgenda);
                    return true;
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }


        /// <summary>
        /// Changes the state column annota for the row whose server IDagenda equals id; the
        /// download query only fetches rows in the three open states.
        /// </summary>
        public bool SetStatoById(int id, string stato)
        {
            try
            {
                if (id == 0)
                    return false;

                using (var con = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    con.Query<Appuntamenti>("UPDATE Appuntamenti SET annota=? where IDagenda=?", stato, id);
                    return true;
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same state change as SetStatoById, but keyed on the local Id, passed here as a string;
        /// null or empty ids return false.
        /// </summary>
        public bool SetStatoByIdOffline(string id, string stato)
        {
            try
            {
                if (string.IsNullOrEmpty(id))
                    return false;

                using (var con = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    // The id is bound as a text parameter against the Id column.
                    con.Query<Appuntamenti>("UPDATE Appuntamenti SET annota=? where Id=?", stato, id);
                    return true;
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Removes every team row stored for one server appointment; ScaricaAppuntamenti calls it
        /// before inserting the current team.
        /// </summary>
        public bool DeleteTecnicoIntervento(int id)
        {
            try
            {
                using (var con = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    // The int is concatenated into the SQL; it returns true also when nothing was
                    // deleted.
                    var sqll = "Delete from TecniciInterventi where idAgenda=" + id.ToString();
                    con.Query<TecniciInterventi>(sqll);
                    return true;
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Prunes appointments dated before yesterday, so the three-day window that
        /// LeggiAppuntamenti downloads is not removed.
        /// </summary>
        public bool DeleteVecchiAppuntamenti()
        {
            try
            {
                using (var con = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    // The cutoff is yesterday written as yyyy-MM-dd, compared through SQLite's
                    // date() on both sides.
                    con.Query<Appuntamenti>("Delete from Appuntamenti where date(data)< date('" +
                                            DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd") + "') ");
                    return true;
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Deletes only rows whose modificato is '0', so rows flagged by the SetModificato methods
        /// are kept. A NULL flag does not match either, so those rows stay as well.
        /// </summary>
        public bool DeleteAll()
        {
            try
            {
                using (var con = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    // The string comparison matches the '0'/'1' text flags written elsewhere in
                    // this class.
                    con.Query<Appuntamenti>("Delete from Appuntamenti where modificato='0'");
                    return true;
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Looks up one local appointment by its server key; null or empty input, no match and a
        /// SQLite error all return null.
        /// </summary>
        public Appuntamenti GetById(string id)
        {
            try
            {
                if (string.IsNullOrEmpty(id))
                    return null;

                using (var con = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    var sqll = "Select * from Appuntamenti where IdAgenda=?";
                    // FirstOrDefault gives null on no match, which ScaricaAppuntamenti reads as
                    // "not stored yet" and answers with an insert.
                    var val = con.Query<Appuntamenti>(sqll, id)?.FirstOrDefault();
                    return val;
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Looks up one appointment by its local integer Id; 0 is rejected and returns null.
        /// </summary>
        public Appuntamenti GetByIdOffline(int id)
        {
            try
            {
                if (id == 0)
                    return null;

                using (var con = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    var sqll = "Select * from Appuntamenti where Id=?";
                    var val = con.Query<Appuntamenti>(sqll, id)?.FirstOrDefault();
                    return val;
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the team rows stored under a server IDagenda; on a SQLite error it returns an
        /// empty list, so callers can iterate without a null check.
        /// </summary>
        public List<TecniciInterventi> GetListTecniciByIdAgenda(string idAgenda)
        {
            try
            {
                using (var con = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    var sqll = "Select * from TecniciInterventi where IdAgenda=?";
                    return con.Query<TecniciInterventi>(sqll, idAgenda);
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                // An empty list, not null, unlike GetList.
                return new List<TecniciInterventi>();
            }
        }

        /// <summary>
        /// Same lookup as GetListTecniciByIdAgenda, but through the IDagendaOffline column, which
        /// the download fills with the local appointment Id.
        /// </summary>
        public List<TecniciInterventi> GetListTecnciByIdAgendaOffline(int idAgenda)
        {
            try
            {
                using (var con = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    var sqll = "Select * from TecniciInterventi where IDagendaOffline=?";
                    return con.Query<TecniciInterventi>(sqll, idAgenda);
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return new List<TecniciInterventi>();
            }
        }


        /// <summary>
        /// Inserts one team row and returns its Id as it stands after the insert, or 0 when SQLite
        /// throws.
        /// </summary>
        public int InsertTecnicoIntervento(TecniciInterventi app)
        {
            try
            {
                using (var con = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    con.Insert(app);
                    return app.Id;
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return 0;
            }
        }


        /// <summary>
        /// Inserts an appointment and returns its Id as read back after the insert; 0 signals a
        /// SQLite failure.
        /// </summary>
        public int Insert(Appuntamenti app)
        {
            try
            {
                using (var con = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    // sqlite-net maps the object's properties to the Appuntamenti table columns.
                    con.Insert(app);
                    return app.Id;
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                // Callers that ignore the return value cannot tell a failed insert from a
                // successful one.
                return 0;
            }
        }

        /// <summary>
        /// Writes every mapped column of the object to the row with the same primary key, so the Id
        /// must already be set. ScaricaAppuntamenti copies it from the stored row before calling.
        /// </summary>
        public int Update(Appuntamenti app)
        {
            try
            {
                using (var con = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    // sqlite-net's Update matches on the primary key; an Id that matches no row
                    // changes nothing and still returns that Id.
                    con.Update(app);
                    return app.Id;
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Same primary-key update as Update, applied to a TecniciInterventi row.
        /// </summary>
        public int UpdateTecnicoAgenda(TecniciInterventi app)
        {
            try
            {
                using (var con = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    con.Update(app);
                    return app.Id;
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Lists appointments ordered by day and time. With a date it returns that single day.
        /// Without one it returns yesterday, today and tomorrow. It returns null, not an empty
        /// list, on a SQLite error.
        /// </summary>
        public List<Appuntamenti> GetList(DateTime? data = null)
        {
            try
            {
                using (var con = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    var sqll = "select * from Appuntamenti ";
                    if (data != null)
                    {
                        var x = data.Value;
                        var x1 = x.ToString("dd/MM/yyyy");
                        // Data is stored as dd/MM/yyyy text, so the date is formatted the same
                        // way. The LIKE has no wildcards and acts as an exact text match.
                        sqll += " Where  Data like '" + x1 + "'  order by Data, Ora";
                    }
                    else
                    {
                        // These three days match the days LeggiAppuntamenti downloads.
                        var ieri = DateTime.Today.AddDays(-1).ToString("dd/MM/yyyy");
                        var oggi = DateTime.Today.AddDays(0).ToString("dd/MM/yyyy");
                        var domani = DateTime.Today.AddDays(1).ToString("dd/MM/yyyy");
                        // Text order of dd/MM/yyyy is not chronological: day 01 of next month
                        // would sort before day 31 of this month. The substr calls reorder by year
                        // (characters 7-10), month (4-5) and day (1-2) before sorting on Ora.
                        sqll += " Where  Data like '" + ieri + "'  or Data like '" + oggi + "'  or Data like '" + domani +
                                "'  order by substr(Data, 7, 4), substr(Data, 4, 2), substr(Data, 1, 2), Ora";
                    }

                    return con.Query<Appuntamenti>(sqll);
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                // Null here differs from the empty lists returned by the TecniciInterventi
                // readers.
                return null;
            }
        }

        /// <summary>
        /// Runs a full refresh: it prunes old rows and downloads three days for the technician of
        /// user 1. It returns the check argument unchanged.
        /// </summary>
        public bool LeggiAppuntamenti(bool check)
        {
            // Called before any download; its effect is defined outside this class.
            new ConfiguraMobile().Riattiva(false);
            DeleteVecchiAppuntamenti();

            // A missing user or an empty Tecnico becomes an empty string, which still goes through
            // the query as the technician value.
            var tecnico = db.GetUtenteById(1)?.Tecnico?.ToString() ?? "";
            // Each day is a separate server query; the three calls share no state and run one
            // after another.
            ScaricaAppuntamenti(DateTime.Today.AddDays(-1), tecnico);
            ScaricaAppuntamenti(DateTime.Today, tecnico);
            ScaricaAppuntamenti(DateTime.Today.AddDays(1), tecnico);

            return check;

        }

        /// <summary>
        /// Fills the query template, escaping each value with MySqlHelper.EscapeString so that a
        /// quote inside it cannot close the quoted literal it lands in.
        /// </summary>
        public string GetQueryAppuntamenti(DateTime data, string tecnico)
        {
            // The date is formatted yyyy-MM-dd to compare against the server's Agenda.data column.
            return string.Format(QueryAppunamenti,
                MySql.Data.MySqlClient.MySqlHelper.EscapeString(data.ToString("yyyy-MM-dd")),
                MySql.Data.MySqlClient.MySqlHelper.EscapeString(tecnico));
        }

        /// <summary>
        /// Downloads one day's appointments for one technician and merges each row into the local
        /// tables, together with its team, client and machines.
        /// </summary>
        public bool ScaricaAppuntamenti(DateTime data, string tecnico)
        {
            bool check = false;

            var sql = GetQueryAppuntamenti(data, tecnico);
            // Each returned row is a JSON object keyed by the column aliases in the query, such as
            // Data, Ora, fineOra and Apparecchio.
            var arrAppuntamenti = ua.leggiRigheServer(sql);

            var appuntamento = new Appuntamenti();
            var leggiClienti = new LeggiCliente();

            // A single Appuntamenti and LeggiCliente pair, created above, serves every row of this
            // loop.
            foreach (JObject aa in arrAppuntamenti)
            {
                // Rows with an empty nominativo are skipped entirely: nothing is stored and no
                // client or machine data is fetched for them.
                if (aa["nominativo"].ToString() != "")
                {
                    if (aa["GruppoTermico"] != null) appuntamento.GruppoTermico = aa["GruppoTermico"]?.ToString();
                    if (aa["IdGruppoTermico"] != null)
                        appuntamento.IdGruppoTermico = aa["IdGruppoTermico"]?.ToString();
                    if (aa["CodiceCliente"] != null) appuntamento.CodiceImpianto = aa["CodiceCliente"]?.ToString();
                    if (aa["Targa"] != null) appuntamento.TargaImpianto = aa["Targa"]?.ToString();
                    if (aa["Apparecchio"] != null) appuntamento.Apparecchio = aa["Apparecchio"]?.ToString();
                    if (aa["Tipo"] != null) appuntamento.Tipo = aa["Tipo"]?.ToString();
                    if (aa["RfisProva"] != null) appuntamento.RfisProva = aa["RfisProva"]?.ToString();
                    if (aa["ScadenzaManutenzione"] != null)
                        appuntamento.scadenzamanutenzione = aa["ScadenzaManutenzione"]?.ToString();
                    if (aa["ScadenzaAnalisi"] != null) appuntamento.scadenzaanalisi = aa["ScadenzaAnalisi"]?.ToString();
                    if (aa["scadenzaBollino"] != null) appuntamento.scadenzaBollino = aa["scadenzaBollino"]?.ToString();
                    if (aa["scadenzaContratto"] != null)
                        appuntamento.scadenzaContratto = aa["scadenzaContratto"]?.ToString();
                    if (aa["LocaleInstallazione"] != null)
                        appuntamento.LocaleInstallazione = aa["LocaleInstallazione"]?.ToString();
                    if (aa["tipomanutenzione"] != null) appuntamento.tipomanutenzione = aa["tipomanutenzione"]?.ToString();

                    // The server key; below it decides between insert and update and keys the
                    // team, client and machine refreshes.
                    if (aa["IDagenda"] != null) appuntamento.IDagenda = aa["IDagenda"]?.ToString();
                    if (aa["Data"] != null) appuntamento.data = aa["Data"]?.ToString();
                    if (aa["Ora"] != null) appuntamento.ora = aa["Ora"]?.ToString();
                    if (aa["nominativo"] != null) appuntamento.nominativo = aa["nominativo"]?.ToString();
                    if (aa["indirizzo"] != null) appuntamento.indirizzo = aa["indirizzo"]?.ToString();
                    if (aa["telefono"] != null) appuntamento.telefono = aa["telefono"]?.ToString();
                    if (aa["Annotazione"] != null) appuntamento.Annotazione = aa["Annotazione"]?.ToString();
                    if (aa["causale"] != null) appuntamento.causale = aa["causale"]?.ToString();
                    if (aa["annota"] != null) appuntamento.annota = aa["annota"]?.ToString();
                    if (aa["blocco"] != null) appuntamento.blocco = aa["blocco"]?.ToString();
                    if (aa["spunta"] != null) appuntamento.spunta = aa["spunta"]?.ToString();
                    if (aa["tecnico"] != null) appuntamento.tecnico = aa["tecnico"]?.ToString();
                    if (aa["Operatore"] != null) appuntamento.Operatore = aa["Operatore"]?.ToString();
                    if (aa["idmacchina"] != null) appuntamento.idmacchina = aa["idmacchina"]?.ToString();
                    if (aa["AmPm"] != null) appuntamento.AmPm = aa["AmPm"]?.ToString();
                    if (aa["OraChiamata"] != null) appuntamento.OraChiamata = aa["OraChiamata"]?.ToString();
                    if (aa["dataChiamata"] != null) appuntamento.dataChiamata = aa["dataChiamata"]?.ToString();
                    if (aa["fineOra"] != null) appuntamento.FineOra = aa["fineOra"]?.ToString();
                    if (aa["mappa"] != null) appuntamento.mappa = aa["mappa"]?.ToString();
                    if (aa["idcliente"] != null) appuntamento.idcliente = aa["idcliente"]?.ToString();
                    if (aa["zona"] != null) appuntamento.zona = aa["zona"]?.ToString();
                    if (aa["telefono2"] != null) appuntamento.Telefono2 = aa["telefono2"]?.ToString();
                    if (aa["Citofono"] != null) appuntamento.citofono = aa["Citofono"]?.ToString();
                    if (aa["IDCamioncino"] != null) appuntamento.IDCamioncino = aa["IDCamioncino"]?.ToString();
                    if (aa["DataInserimento"] != null) appuntamento.DataInserimento = aa["DataInserimento"]?.ToString();
                    if (aa["Settore"] != null) appuntamento.Settore = aa["Settore"]?.ToString();


                    if (aa["Settore"] != null) appuntamento.Settore = aa["Settore"]?.ToString();
                    if (aa["Scadenza"] != null) appuntamento.Scadenza = aa["Scadenza"]?.ToString();
                    if (aa["Saldo"] != null) appuntamento.Saldo = aa["Saldo"]?.ToString();
                    if (aa["Preventivato"] != null) appuntamento.Preventivato = aa["Preventivato"]?.ToString();
                    if (aa["Gratuito"] != null) appuntamento.Gratuito = aa["Gratuito"]?.ToString();
                    if (aa["SaldoPreventivato"] != null) appuntamento.SaldoPreventivato = aa["SaldoPreventivato"]?.ToString();
                    if (aa["Stampa"] != null) appuntamento.Stampa = aa["Stampa"]?.ToString();
                    if (aa["squadra"] != null) appuntamento.squadra = aa["squadra"]?.ToString();
                    if (aa["iDComune"] != null) appuntamento.iDComune = aa["iDComune"]?.ToString();
                    if (aa["Via"] != null) appuntamento.Via = aa["Via"]?.ToString();
                    if (aa["NrCivico"] != null) appuntamento.NrCivico = aa["NrCivico"]?.ToString();
                    if (aa["Colore"] != null) appuntamento.Colore = aa["Colore"]?.ToString();
                    if (aa["DataFineOra"] != null) appuntamento.DataFineOra = aa["DataFineOra"]?.ToString();
                    if (aa["IDCantiere"] != null) appuntamento.IDCantiere = aa["IDCantiere"]?.ToString();
                    if (aa["Tiket"] != null) appuntamento.Tiket = aa["Tiket"]?.ToString();
                    if (aa["referente"] != null) appuntamento.referente = aa["referente"]?.ToString();
                    if (aa["Accessi"] != null) appuntamento.Accessi = aa["Accessi"]?.ToString();
                    if (aa["lat"] != null) appuntamento.lat = aa["lat"]?.ToString();
                    if (aa["lon"] != null) appuntamento.lon = aa["lon"]?.ToString();

                    if (aa["Piano"] != null) appuntamento.Piano = aa["Piano"]?.ToString();
                    if (aa["Interno"] != null) appuntamento.Interno = aa["Interno"]?.ToString();
                    if (aa["Scala"] != null) appuntamento.Scala = aa["Scala"]?.ToString();
                    if (aa["ZTL"] != null) appuntamento.ZTL = aa["ZTL"]?.ToString();
                    if (aa["Parcheggio"] != null) appuntamento.Parcheggio = aa["Parcheggio"]?.ToString();
                    if (aa["Km"] != null) appuntamento.Km = aa["Km"]?.ToString();
                    if (aa["NotediServizio"] != null) appuntamento.NotediServizio = aa["NotediServizio"]?.ToString();
                    if (aa["TipoChiamata"] != null) appuntamento.TipoChiamata = aa["TipoChiamata"]?.ToString();
                    if (aa["TipoIntervento"] != null) appuntamento.TipoIntervento = aa["TipoIntervento"]?.ToString();
                    if (aa["Evidenzia"] != null) appuntamento.Evidenzia = aa["Evidenzia"]?.ToString();
                    if (aa["NoteTecnico"] != null) appuntamento.NoteTecnico = aa["NoteTecnico"]?.ToString();
                    if (aa["Tipo"] != null) appuntamento.Tipo = aa["Tipo"]?.ToString();
                    if (aa["Lavorato"] != null) appuntamento.Lavorato = aa["Lavorato"]?.ToString();
                    if (aa["Carico"] != null) appuntamento.Carico = aa["Carico"]?.ToString();
                    if (aa["DataArrivo"] != null) appuntamento.DataArrivo = aa["DataArrivo"]?.ToString();
                    if (aa["latArrivo"] != null) appuntamento.latArrivo = aa["latArrivo"]?.ToString();
                    if (aa["lonArrivo"] != null) appuntamento.lonArrivo = aa["lonArrivo"]?.ToString();

                    // Used only in the insert branch below to drop the cached plant of a new
                    // appointment.
                    var leggiimpianto = new LeggiImpianto();
                    // Looks up the local copy by server IDagenda to decide between inserting and
                    // updating.
                    var appinsert = GetById(aa["IDagenda"].ToString());
                    if (appinsert == null || appinsert.Id == 0)
                    {
                        // On a new appointment the cached client and plant are deleted here. The
                        // client is fetched again below when it has no local edits.
                        Insert(appuntamento);
                        // The discard marks that the delete result is not checked.
                        _ = leggiClienti.DeleteById(aa["idcliente"].ToString());
                        // A non-numeric or empty IdGruppoTermico parses to 0.
                        _ = leggiimpianto.DeleteByIdMacchina(
                            AlveRen.Parsing.Parser.ParseInt32(appuntamento.IdGruppoTermico, 0));
                    }
                    else
                    {
                        // Carries the local primary key over so that Update targets the existing
                        // row.
                        appuntamento.Id = appinsert.Id;
                        // A row whose Modificato flag is set holds local edits; skipping the
                        // update keeps them, and the team, client and machine refreshes below
                        // still run.
                        if (appinsert.Modificato == "0" || appinsert.Modificato == null)
                        {
                            Update(appuntamento);
                        }
                    }

                    // The team is the names parsed from squadra plus the assigned technician;
                    // Distinct drops the technician when squadra already lists them.
                    var arrtecnici = AppuntamentoHelper.ParseSquadra(appuntamento.squadra).ToList();
                    arrtecnici.Add(appuntamento.tecnico);
                    // For example, if squadra yields A and B and tecnico is B, the list becomes A,
                    // B.
                    arrtecnici = arrtecnici.Distinct().ToList();

                    var tecnicoIntervento = new TecniciInterventi();
                    tecnicoIntervento.IDagenda = appuntamento.IDagenda;
                    // Links each team row to the local appointment as well as to the server id, so
                    // GetListTecnciByIdAgendaOffline can find it.
                    tecnicoIntervento.IDagendaOffline = appuntamento.Id;
                    tecnicoIntervento.Tecnico = appuntamento.tecnico;

                    // The stored team is replaced, not extended, on every download.
                    var idAgendaServer = Parser.ParseInt32(appuntamento.IDagenda, 0);
                    if (idAgendaServer != 0) DeleteTecnicoIntervento(idAgendaServer);

                    // The same TecniciInterventi object is inserted once per name, with only
                    // Tecnico changed between inserts.
                    foreach (var tecnico1 in arrtecnici)
                    {
                        tecnicoIntervento.Tecnico = tecnico1;
                        InsertTecnicoIntervento(tecnicoIntervento);
                    }


                    // Client refresh runs only when the appointment names a client.
                    if (aa["idcliente"].ToString() != "")
                    {
                        // A null result is treated like an empty one, meaning no locally modified
                        // record exists for this client.
                        var clientereg = leggiClienti.SelectclienteModificato(aa["idcliente"].ToString()) ??
                                         new List<Rubrica>();
                        // The client is deleted and read again from the server only when no local
                        // edits exist, so local edits to a client survive a download.
                        if (clientereg.Count == 0)
                        {
                            _ = leggiClienti.DeleteById(aa["idcliente"].ToString());
                            _ = leggiClienti.LeggiClienti(aa["idcliente"].ToString());
                        }
                    }

                    // Replaces the stored machine list for this appointment and refreshes each
                    // machine's plant data.
                    ScaricaApparecchi(aa["IDagenda"].ToString());

                    var queryApp = new LeggiIntervento();
                    // Called with the server IDagenda after the appointment and its machines are
                    // stored; its behaviour is defined in LeggiIntervento.
                    queryApp.LeggiCodLav(aa["IDagenda"].ToString());
                }
            }

            return check;
        }


        /// <summary>
        /// Removes every machine link stored for one server appointment, using a bound parameter.
        /// </summary>
        public bool DeleteAppuntamentiMacchine(string id)
        {
            try
            {
                using (var con = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    var sqll = "Delete from AppuntamentiMacchine where idAgenda=?";
                    con.Query<TecniciInterventi>(sqll, id);
                    return true;
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Inserts one appointment-machine link, and returns true once the connection is disposed
        /// or false on a SQLite error.
        /// </summary>
        public bool InsertAppuntamentiMacchine(AppuntamentiMacchine app)
        {
            try
            {
                using (var con = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    con.Insert(app);
                }

                return true;
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the local machine list of one appointment from the server and refreshes plant
        /// data for machines without local edits.
        /// </summary>
        public bool ScaricaApparecchi(string idagenda)
        {
            // A null id becomes an empty string before escaping, so the query still has a quoted
            // literal.
            var idagendaSql = MySql.Data.MySqlClient.MySqlHelper.EscapeString(idagenda ?? "");
            // UNION ALL joins the machines linked through agendamapmacchine with the appointment's
            // own idmacchina. A machine present in both appears twice and gets two local link
            // rows.
            var sqlapp = "SELECT        IDAgenda, IdMacchine FROM            agendamapmacchine WHERE        (IDAgenda = '" +
                         idagendaSql +
                         "') UNION ALL SELECT        IDagenda, idmacchina AS IdMacchine FROM            agenda WHERE        (IDagenda = '" +
                         idagendaSql + "')";
            // The local links are cleared before the server query, so the stored list is replaced,
            // not merged.
            DeleteAppuntamentiMacchine(idagenda);

            var appuntamentoMacchine = new AppuntamentiMacchine();
            var check = false;
            var leggiimpianto = new LeggiImpianto();

            var arrApp = ua.leggiRigheServer(sqlapp);
            // The same AppuntamentiMacchine object is reused for every row, with its two fields
            // overwritten before each insert.
            foreach (JObject ap in arrApp)
            {
                // Rows with an empty machine id are skipped: no link is stored and no plant data
                // is fetched.
                if (ap["IdMacchine"].ToString() != "")
                {
                    if (ap["IDAgenda"] != null) appuntamentoMacchine.IdAgenda = ap["IDAgenda"].ToString();
                    if (ap["IdMacchine"] != null) appuntamentoMacchine.IdMacchine = ap["IdMacchine"].ToString();
                    InsertAppuntamentiMacchine(appuntamentoMacchine);

                    // A null result counts as "no locally modified report", which allows the
                    // refresh below.
                    var clientereg = leggiimpianto.ControllaRapportoModificato(ap["IdMacchine"].ToString()) ??
                                     new List<RapportoControllo>();
                    if (clientereg.Count == 0)
                    {
                        // Parsing falls back to 0 for non-numeric ids, and 0 skips the delete and
                        // reload.
                        var idmacchina = Parser.ParseInt32(ap["IdMacchine"]?.ToString() ?? "", 0);
                        if (idmacchina != 0)
                        {
                            _ = leggiimpianto.DeleteByIdMacchina(idmacchina);
                            _ = leggiimpianto.LeggiGruppoTermico(idmacchina);
                        }
                    }
                }
            }

            return check;
        }
    }
}
