/*
 * Copies the server's cantierigiornatechecklist rows for one IdGiornata into the local
 * GiornateCantiereLavorazione table in Utenti.db, and offers read, insert, update and delete
 * helpers on that table. LeggiGiornateCantieriLavorazioni checks connectivity through
 * UtilitySincronizza and reads the rows through the shared UtilityArchivi field. For each row it
 * calls GetListEsiste on IdCheckList to choose between Insert and Update, so the import adds new
 * rows and overwrites existing ones keyed on the checklist id. Every other method opens its own
 * SQLite connection, runs one statement, and on SQLiteException logs under SQLiteEx and returns
 * null, false or 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Resources.DataHelper;
using Android.Util;
using Newtonsoft.Json.Linq;
using SQLite;
using AlveRen.GarveDor.Domain;
using System.Collections;

namespace App.Garvedor.mysql
{
    public class LeggiGiornateCantiereLavorazione
    {
        string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
        /// <summary>
        /// The Database helper used by LeggiGiornateCantieriLavorazioni. Inside the using blocks of
        /// the other methods, the local db connection shadows this field.
        /// </summary>
        Database db = new Database();
        /// <summary>
        /// Refilled from db.SelectUtente(1) on each import. The import reads element 0, so an empty
        /// result throws there.
        /// </summary>
        List<Utente> lstSource = new List<Utente>();
        /// <summary>
        /// Shared by the import to read rows from the server.
        /// </summary>
        UtilityArchivi ua = new UtilityArchivi();

        /// <summary>
        /// Returns false for null or empty text. Otherwise it removes every row of that IdGiornata.
        /// </summary>
        public bool DeleteByIdGiornata(string idGiornata)
        {
            if (string.IsNullOrEmpty(idGiornata))
                return false;

            try
            {
                using (var db = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db")))
                {
                    db.Query<GiornateCantiereLavorazione>("Delete from GiornateCantiereLavorazione where IdGiornata=?", idGiornata);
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
        /// Writes stato into CheckLavorazione for the local row with that Id. Returns false for id
        /// 0 before any database work.
        /// </summary>
        public bool SetStato(int id, string stato)
        {
            try
            {
                if (id == 0)
                    return false;
                using (var db = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db")))
                {
                    db.Query<GiornateCantiereLavorazione>("UPDATE GiornateCantiereLavorazione SET CheckLavorazione=? where Id=?", stato, id);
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
        /// Deletes by IdChecklist, the server checklist key, not by the local Id.
        /// </summary>
        public bool DeleteByIdOffline(int id)
        {
            try
            {
                using (var db = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db")))
                {
                    db.Query<GiornateCantiereLavorazione>("Delete from GiornateCantiereLavorazione where IdChecklist=?", id);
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
        /// Same write as Update below, but it reports the outcome as a bool instead of returning
        /// the Id.
        /// </summary>
        public bool UpdateGiornata(GiornateCantiereLavorazione app)
        {
            try
            {
                using (var db = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db")))
                {
                    db.Update(app);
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
        /// Returns the Id on the object after the insert, or 0 when SQLite throws.
        /// </summary>
        public int Insert(GiornateCantiereLavorazione app)
        {
            try
            {
                using (var db = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db")))
                {
                    db.Insert(app);
                    var rtValue = app.Id;
                    return rtValue;
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Updates by primary key and returns the Id, or 0 on SQLiteException.
        /// </summary>
        public int Update(GiornateCantiereLavorazione app)
        {
            try
            {
                using (var db = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db")))
                {
                    db.Update(app);
                    var rtValue = app.Id;
                    return rtValue;
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Returns the rows of that IdGiornata, an empty list, or null on SQLiteException.
        /// </summary>
        public List<GiornateCantiereLavorazione> GetListByIdGiornata(int idGiornata)
        {
            try
            {
                using (var db = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db")))
                {
                    return db.Query<GiornateCantiereLavorazione>("Select * from GiornateCantiereLavorazione WHERE IdGiornata=?", idGiornata);
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }

        public List<GiornateCantiereLavorazione> GetList()
        {
            try
            {
                using (var db = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db")))
                {
                    string n = "Select * from GiornateCantiereLavorazione";
                    return db.Query<GiornateCantiereLavorazione>(n);
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Serves as the existence check for the import. Returns the local rows with the given
        /// IdCheckList, an empty list when there are none, or null when SQLite throws.
        /// </summary>
        public List<GiornateCantiereLavorazione> GetListEsiste(string idcheck)
        {
            try
            {
                using (var db = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db")))
                {
                    string n = "Select * from GiornateCantiereLavorazione where IdCheckList=?";
                    return db.Query<GiornateCantiereLavorazione>(n, idcheck);
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Imports one IdGiornata's checklist from the server and returns true only when at least
        /// one row was written.
        /// </summary>
        public bool LeggiGiornateCantieriLavorazioni(string idgiornata)
        {
            ConfiguraMobile cm = new ConfiguraMobile();
            cm.Riattiva(false);
            UtilitySincronizza c = new UtilitySincronizza();
            bool risultato = false;

            lstSource = db.SelectUtente(1);
            string lavoratore = lstSource[0].Tecnico.ToString();

            // Without connectivity, nothing is read or written and false is returned.
            bool internetEsterno = c.isInternetAvailable();

            if (internetEsterno)
            {
                // Only integer text reaches the concatenated server query. Any other value returns
                // false before the server is contacted.
                if (!int.TryParse(idgiornata, out _))
                    return risultato;

                List<GiornateCantiereLavorazione> ListGiornateLavorazioni = new List<GiornateCantiereLavorazione>();
                string query = "SELECT IdCheckList, IdCantiere, IdGiornata, IdAvanzamento , IdLavoro, Descrizione, CheckLavorazione, CheckOk" +
                                " FROM cantierigiornatechecklist" +
                                " WHERE (IdGiornata = " + idgiornata + ") ORDER BY IdCheckList";
                ArrayList lst = ua.leggiRigheServer(query);
                GiornateCantiereLavorazione Giornata = new GiornateCantiereLavorazione();
                List<GiornateCantiereLavorazione> ri;

                foreach (JObject e in lst)
                {
                    // Rows whose IdGiornata is "0" are skipped and do not count toward the result.
                    if (e["IdGiornata"].ToString() != "0")
                    {

                        // The local lookup uses this row's server IdCheckList. It is done before
                        // the fields are copied onto Giornata.
                        ri=this.GetListEsiste(e["IdCheckList"].ToString());
                        if (e["IdCheckList"] != null)
                            Giornata.IdCheckList = e["IdCheckList"].ToString();
                        if (e["IdCantiere"] != null)
                            Giornata.IdCantiere = e["IdCantiere"].ToString();
                        if (e["IdGiornata"] != null)
                            Giornata.IdGiornata = e["IdGiornata"].ToString();
                        if (e["Descrizione"] != null)
                            Giornata.Descrizione = e["Descrizione"].ToString();
                        if (e["CheckLavorazione"] != null)
                            Giornata.CheckLavorazione = e["CheckLavorazione"].ToString();
                        if (e["CheckOk"] != null)
                            Giornata.CheckOk = e["CheckOk"].ToString();

                        // With no local match the row is inserted. Otherwise the local Id of the
                        // first match is copied in, so Update overwrites that row instead of
                        // adding a duplicate.
                        if (ri.Count == 0)
                            this.Insert(Giornata);
                        else
                        {
                            var result = ri[0].Id;
                            Giornata.Id = result;
                            this.Update(Giornata);
                        }
                        // Set on any written row, whether it was inserted or updated.
                        risultato = true;
                    }
                }
            }
            return risultato;
        }

    }
}
