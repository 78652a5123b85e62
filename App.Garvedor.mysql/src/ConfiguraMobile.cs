/*
 * Keeps the device's activation and permission record in a local SQLite file, Utenti.db in the
 * documents folder, and refreshes it from the server. Riattiva is the entry point the data classes
 * call before server work. It reuses the local record with Id 1 when that record was stamped
 * today. Otherwise AttivazioneMobile reads a settings table through UtilityArchivi, copies it into
 * the record, looks up the technician's name with a server query and saves the row. Each local
 * method opens and disposes its own connection and logs SQLite errors, returning null or false.
 */
namespace App.Garvedor.mysql
{
    using System.Collections;

    using System.Data;

    using SQLite;

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    using Android.Util;
    using App.Garvedor.Domain;

    using MySql.Data.MySqlClient;
    using Newtonsoft.Json.Linq;
    using AlveRen.Parsing;

    public class ConfiguraMobile
    {
        UtilityArchivi ua = new UtilityArchivi();

        public string StringaConnessione { get; set; }

        /// <summary>
        /// Resolved once per instance and combined with "Utenti.db" by every local method.
        /// </summary>
        string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);

        /// <summary>
        /// Returns the rows whose Id matches, as a list that is empty when none match. Null is
        /// returned only after a SQLiteException; other exceptions reach the caller.
        /// </summary>
        public List<Utente>? GetUtenteById(int id)
        {
            try
            {
                var DB_PATH = Path.Combine(folder, "Utenti.db");

                // The using declaration disposes the connection when the method exits, after the
                // query has produced its list.
                using var connection = new SQLiteConnection(DB_PATH, true);
                return connection.Query<Utente>("Select * from Utente where Id=?", id);
            }
            catch (SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;

            }
        }

        /// <summary>
        /// Runs the DELETE through Query, removing every Utente row. Returns true unless SQLite
        /// throws.
        /// </summary>
        public bool DeleteAllUtente()
        {
            try
            {
                var DB_PATH = Path.Combine(folder, "Utenti.db");

                using var connection = new SQLiteConnection(DB_PATH, true);
                connection.Query<Utente>("Delete from Utente");
                return true;
            }
            catch (SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;

            }
        }

        /// <summary>
        /// Writes all permission and connection fields to the row with utente.Id. The arguments
        /// bind to the ? placeholders by position, so their order must follow the column list
        /// exactly.
        /// </summary>
        public bool UpdateConnessioneUtente(Utente utente)
        {
            try
            {
                var DB_PATH = Path.Combine(folder, "Utenti.db");

                using var connection = new SQLiteConnection(DB_PATH, true);
                connection.Query<Utente>("Update Utente set giorni=?,Riattiva=?, Connessione=?, TipoAccesso=?,Cantieri=?, IdTecnico=?, Tecnico=?, Agenda=?, Documenti=?, Magazzino=?, Anagrafica=?,Assistenze=?, Fatture=?, Contabilita=?, Tabelle=?, Servizi=?,IMEI=? where Id=?", utente.giorni,
                    utente.Riattiva, utente.Connessione, utente.TipoAccesso, utente.Cantieri, utente.IdTecnico, utente.Tecnico,
                    utente.Agenda, utente.Documenti, utente.Magazzino, utente.Anagrafica, utente.Assistenze, utente.Fatture, utente.Contabilita, utente.Tabelle,
                    utente.Servizi, utente.IMEI, utente.Id);
                return true;
            }
            catch (SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;

            }
        }



        /// <summary>
        /// Narrower update that sets only the connection string, day count and activation stamp for
        /// row ID.
        /// </summary>
        public bool UpdateConnessione(string Conn, int gg, int r, int ID)
        {
            try
            {
                var DB_PATH = Path.Combine(folder, "Utenti.db");

                using var connection = new SQLiteConnection(DB_PATH, true);
                connection.Query<Utente>("Update Utente set Connessione=?, giorni=?,Riattiva=? where Id=?", Conn, gg, r, ID);
                return true;
            }
            catch (SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;

            }
        }


        /// <summary>
        /// Passing configurazione as true forces a fresh activation even when today's stamp is
        /// already stored.
        /// </summary>
        public bool Riattiva(bool configurazione = false)
        {

            var lista = GetUtenteById(1);
            var utente = lista?.FirstOrDefault();

            var ret = false;
            // Today is turned into an int in the form ddMMyyyy; the largest such value, 31122099,
            // fits in an int. A leading zero in the day is lost in the int, but AttivazioneMobile
            // stores its stamp the same way, so the equality still holds. A missing record or a
            // stamp from another day triggers activation.
            if (utente == null || (utente.Riattiva != int.Parse(DateTime.Today.ToString("ddMMyyyy")) || configurazione))
            {
                ret = AttivazioneMobile();
            }
            else
                ret = true;

            return ret;
        }



        /// <summary>
        /// Effettua la procedura di attivazione automatica 
        /// </summary>
        /// <returns></returns>
        public bool AttivazioneMobile()
        {
            try
            {
                // Starts from the stored record, or a new Utente, so fields not supplied by the
                // server keep their previous values.
                var lista = GetUtenteById(1);
                var utente = lista?.FirstOrDefault() ?? new Utente();

                Hashtable hashTable = ua.leggiConnessioneServer();
                // A null or empty table returns false and leaves the local record unchanged.
                if (hashTable?.Count > 0)
                {
                    // Convert.ToInt32 of a null string gives 0, so a missing "giorni" key leads to
                    // the else branch below.
                    utente.giorni = Convert.ToInt32(hashTable["giorni"]?.ToString());
                    utente.Assistenze = hashTable["Assistenze"]?.ToString();
                    utente.IdTecnico = hashTable["IdTecnico"]?.ToString();

                    utente.TipoAccesso = hashTable["Assistenze"]?.ToString();

                    utente.Anagrafica = hashTable["Assistenze"]?.ToString();
                    utente.Agenda = hashTable["Assistenze"]?.ToString();
                    utente.Interventi = hashTable["Assistenze"]?.ToString();
                    utente.Cantieri = hashTable["Cantieri"]?.ToString();
                    utente.Documenti = hashTable["Documenti"]?.ToString();
                    utente.Magazzino = hashTable["Magazzino"]?.ToString();
                    utente.Fatture = hashTable["Fatture"]?.ToString();
                    utente.Contabilita = hashTable["Contabilita"]?.ToString();
                    utente.Tabelle = hashTable["Tabelle"]?.ToString();
                    utente.Servizi = hashTable["Servizi"]?.ToString();
                    utente.IMEI = hashTable["IMEI"]?.ToString();



                    // Forced to 1, the only row that Riattiva and this method read.
                    utente.Id = 1;
                    // With a positive day count, today's stamp and the "cod" value are stored. A
                    // missing "cod" key throws there, and the catch returns false before anything
                    // is saved. Otherwise the stamp becomes 0, which never equals a date value, so
                    // the next Riattiva activates again.
                    if (utente.giorni > 0)
                    {
                        utente.Riattiva = int.Parse(DateTime.Today.ToString("ddMMyyyy"));
                        utente.Connessione = hashTable["cod"].ToString();
                    }
                    else
                    {
                        utente.Riattiva = 0;
                        utente.Connessione = "";
                    }

                    // The first save stores the server data before the technician lookup makes
                    // another server query. The second save adds the Tecnico name.
                    UpdateConnessioneUtente(utente);
                    // Tecnico ends up null when the collabor query finds no row or fails.
                    utente.Tecnico = GetTecnicoCongomeNomeById(Parser.ParseInt32(utente.IdTecnico));
                    UpdateConnessioneUtente(utente);
                    return true;
                }

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// The int id is formatted straight into the query. Returns NOM_COG from the first row, or
        /// null when there are no rows or any exception occurs.
        /// </summary>
        protected string GetTecnicoCongomeNomeById(int id)
        {
            try
            {
                var strQry = string.Format("SELECT IdCollaboratoe, NOM_COG, CostoAzienda FROM collabor WHERE IdCollaboratoe={0}", id);
                var res = ua.leggiRigheServer(strQry);
                var jRes = res?.Cast<JObject>().FirstOrDefault();

                if (jRes is null)
                    return null;

                return jRes["NOM_COG"]?.ToString();
            }
            catch (Exception)
            {
                return null;
            }
        }





    }

}
