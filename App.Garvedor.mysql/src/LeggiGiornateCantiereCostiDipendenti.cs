/*
 * Keeps the local GiornataCostiDipendenti table in Utenti.db in step with the server's
 * CostiDipendenti rows, and offers read, insert, update and delete helpers on it.
 * LeggiGiornataDipendenti pulls the server rows for one IdGiornata through
 * UtilityArchivi.leggiRigheServer. It uses ControllaDipendente to skip any IDCostiDipendenti
 * already stored locally, and inserts the rest with Insert. Every other method opens a fresh
 * SQLite connection, runs one statement, and on SQLiteException logs under SQLiteEx and returns
 * null, false or 0. SetOreTecnicoByIdGiornata works out the hours worked from a start and an end
 * time before writing them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using App.Garvedor.Domain;
using Android.Util;
using Newtonsoft.Json.Linq;
using SQLite;
using AlveRen.GarveDor.Domain.Helpers;

namespace App.Garvedor.mysql
{
    public class LeggiGiornateCantiereCostiDipendenti
    {
        /// <summary>
        /// Same Personal-folder path used by the other table helpers, so all of them open the same
        /// Utenti.db.
        /// </summary>
        string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

        /// <summary>
        /// Deletes by the server key IDCostiDipendenti, not by the local id column that
        /// GetByIdOffline uses.
        /// </summary>
        public bool DeleteByIdOffline(int id)
        {
            try
            {
                using (var db = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db")))
                {
                    db.Query<GiornataCostiDipendenti>("Delete from GiornataCostiDipendenti where IDCostiDipendenti=?", id);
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
        /// Returns false for null or empty text before opening the database. Otherwise it removes
        /// every row of that IdGiornata.
        /// </summary>
        public bool DeleteByIdGiornata(string idGiornata)
        {
            if (string.IsNullOrEmpty(idGiornata))
                return false;

            try
            {
                using (var db = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db")))
                {
                    db.Query<GiornataCostiDipendenti>("Delete from GiornataCostiDipendenti where IdGiornata=?", idGiornata);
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
        public int Insert(GiornataCostiDipendenti app)
        {
            try
            {
                using (var db = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db")))
                {
                    db.Insert(app);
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
        /// Updates by primary key and returns the Id, or 0 on SQLiteException.
        /// </summary>
        public int Update(GiornataCostiDipendenti app)
        {
            try
            {
                using (var db = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db")))
                {
                    db.Update(app);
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
        /// Looks up by the local id column. Returns null when nothing matches or SQLite throws.
        /// </summary>
        public GiornataCostiDipendenti GetByIdOffline(int id)
        {
            try
            {
                using (var db = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db")))
                {
                    return db.Query<GiornataCostiDipendenti>("Select * from GiornataCostiDipendenti where id=?", id).FirstOrDefault();
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return default;
            }
        }

        /// <summary>
        /// Returns every row for the IdGiornata, or an empty list when there are none. Returns null
        /// on SQLiteException, so callers must allow for both cases.
        /// </summary>
        public List<GiornataCostiDipendenti> GetListByIdGiornata(int idGiornata)
        {
            try
            {
                using (var db = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db")))
                {
                    return db.Query<GiornataCostiDipendenti>("Select * from GiornataCostiDipendenti WHERE IdGiornata=?", idGiornata);
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Loads the whole table with no filter, or null on SQLiteException.
        /// </summary>
        public List<GiornataCostiDipendenti> GetList()
        {
            try
            {
                using (var db = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db")))
                {
                    string n = "Select * from GiornataCostiDipendenti";
                    return db.Query<GiornataCostiDipendenti>(n);
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Imports the server's cost rows for one IdGiornata. Rows whose IDCostiDipendenti already
        /// exists locally are left untouched: they are not updated.
        /// </summary>
        public bool LeggiGiornataDipendenti(string idGiornata)
        {
            UtilitySincronizza c = new UtilitySincronizza();
            List<GiornataCostiDipendenti> i;
            bool risultato = false;
            // Only integer text passes, so the value concatenated into the server query is digits
            // only. Anything else returns false without contacting the server.
            if (!int.TryParse(idGiornata, out _))
                return risultato;
            string query = "Select * FROM CostiDipendenti " + " WHERE IdGiornata = " + idGiornata + " ";
            UtilityArchivi ua = new UtilityArchivi();
            // The server rows arrive in an untyped ArrayList, and the foreach casts each element
            // to JObject.
            ArrayList lst = ua.leggiRigheServer(query);
            GiornataCostiDipendenti Giornata = new GiornataCostiDipendenti();
            bool fatto = false;
            foreach (JObject e in lst)
            {
                // One or more local rows with the same IDCostiDipendenti mark this server row as
                // already imported.
                i = this.ControllaDipendente(e["IDCostiDipendenti"].ToString());
                if (i.Count == 0)
                    fatto = true;
                else
                    fatto = false;

                if (fatto)
                {
                    // Each field is copied only when its key is present in the JSON; an absent key
                    // leaves the property unchanged. Giorno and ImportoCostoOra go through
                    // UtilityArchivi.ValoreItaliano before they are stored.
                    if (e["IDCostiDipendenti"] != null)
                        Giornata.IDCostiDipendenti = e["IDCostiDipendenti"].ToString();
                    if (e["IdGiornata"] != null)
                        Giornata.IdGiornata = e["IdGiornata"].ToString();
                    if (e["Giorno"] != null)
                        Giornata.Giorno = UtilityArchivi.ValoreItaliano(e["Giorno"].ToString());
                    if (e["DescrizioneCosto"] != null)
                        Giornata.DescrizioneCosto = e["DescrizioneCosto"].ToString();
                    if (e["Tecnico"] != null)
                        Giornata.Tecnico = e["Tecnico"].ToString();
                    if (e["daOra"] != null)
                        Giornata.daOra = e["daOra"].ToString();
                    if (e["aOra"] != null)
                        Giornata.aOra = e["aOra"].ToString();
                    if (e["TotoreLavorative"] != null)
                        Giornata.TotoreLavorative = e["TotoreLavorative"].ToString();
                    if (e["ImportoCostoOra"] != null)
                        Giornata.ImportoCostoOra = UtilityArchivi.ValoreItaliano(e["ImportoCostoOra"].ToString());
                    Insert(Giornata);
                }

            }
            return risultato;
        }

        /// <summary>
        /// Serves as the existence check for the import. Returns the local rows carrying this
        /// server IDCostiDipendenti, an empty list, or null when SQLite throws.
        /// </summary>
        public List<GiornataCostiDipendenti> ControllaDipendente(string Id)
        {
            try
            {
                using (var db = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db")))
                {
                    return db.Query<GiornataCostiDipendenti>("Select * from GiornataCostiDipendenti where IDCostiDipendenti=?", Id);
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns false for id 0 without opening the database; 0 is also what Insert and Update
        /// return on failure. The cost is written as the text given.
        /// </summary>
        public bool AggiornaCostoOra(int id, string costoOra)
        {
            try
            {
                if (id == 0)
                    return false;
                using (var db = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db")))
                {
                    string sql = "UPDATE GiornataCostiDipendenti SET ImportoCostoOra=? WHERE Id=?";
                    db.Query<GiornataCostiDipendenti>(sql, costoOra, id);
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
        /// Sets start time, end time and hours worked on the rows of one IdGiornata whose
        /// DescrizioneCosto equals tecnico. Returns false for idGiornata 0 or an empty tecnico.
        /// </summary>
        public bool SetOreTecnicoByIdGiornata(int idGiornata, string tecnico, DateTime? oraInizio, DateTime? oraFine)
        {
            try
            {
                if (idGiornata == 0 || string.IsNullOrEmpty(tecnico))
                    return false;

                // Only the time of day is kept. A null time becomes 00:00:00.
                TimeSpan inizio = new TimeSpan(oraInizio?.Hour ?? 0, oraInizio?.Minute ?? 0, oraInizio?.Second ?? 0);
                TimeSpan fine = new TimeSpan(oraFine?.Hour ?? 0, oraFine?.Minute ?? 0, oraFine?.Second ?? 0);

                // An end earlier than the start is replaced by start plus one hour. Example: 17:30
                // to 08:00 gives fine 18:30 and diff 1:00. Equal times give a diff of zero.
                if (inizio.TotalMinutes > fine.TotalMinutes)
                {
                    fine = inizio.Add(TimeSpan.FromHours(1));
                }

                var diff = fine - inizio;

                using (var db = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db")))
                {
                    string sql = "UPDATE GiornataCostiDipendenti SET daOra=?, aOra=?, oreLavorative=? WHERE IdGiornata=? AND DescrizioneCosto=?";
                    // daOra and aOra are written from the original arguments as HH:mm, or null
                    // when absent, so a replaced end time only changes oreLavorative. idGiornata
                    // is passed as text for the IdGiornata comparison.
                    db.Query<GiornataCostiDipendenti>(sql, oraInizio?.ToString("HH:mm"), oraFine?.ToString("HH:mm"), FormatHelper.FormatTime(diff), idGiornata.ToString(), tecnico);
                    return true;
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }

    }
}
