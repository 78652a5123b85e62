/*
 * Manages receipt detail lines in the ScontriniDettagli table of Utenti.db. A line has its own
 * local IdOffline and later Id, plus two links to its header: IdScontrinoOffline, used by
 * LeggiScontrini for totals and deletion, and IdScontrino, which SetIdScontrino fills in. Lines
 * can be read, deleted or re-keyed either by their own key or by their header's key. Each method
 * opens and disposes its own connection and logs SQLiteException under "SQLiteEx", though the
 * failure value differs: the two by-header list reads return an empty list while GetList and the
 * single-row reads return null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SQLite;
using System.IO;
using App.Garvedor.Domain;

namespace App.Garvedor.mysql
{
    public class LeggiScontriniDettagli
    {
        private string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);



        /// <summary>
        /// Sets Id on the line with the given IdOffline; idOffline 0 returns false without touching
        /// the database, and true is returned even if no line matched.
        /// </summary>
        public bool SetId(int idOffline, int id)
        {
            try
            {
                if (idOffline == 0)
                {
                    return false;
                }
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<ScontriniDettagli>(
                       "Update ScontriniDettagli set Id=? where IdOffline=?", id, idOffline);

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
        /// Writes idScontrino into IdScontrino of every line whose IdScontrinoOffline matches, so a
        /// header with three lines updates all three in one statement; an idScontrinoOffline of 0
        /// returns false without a query.
        /// </summary>
        public bool SetIdScontrino(int idScontrinoOffline, int idScontrino)
        {
            try
            {
                if (idScontrinoOffline == 0)
                {
                    return false;
                }
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<ScontriniDettagli>(
                       "Update ScontriniDettagli set IdScontrino=? where IdScontrinoOffline=?", idScontrino, idScontrinoOffline);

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
        /// Lines whose IdScontrino matches; a SQLiteException gives an empty list instead of null,
        /// so callers can iterate the result directly.
        /// </summary>
        public List<ScontriniDettagli> GetListByIdScontrino(int idScontrino)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    var dati = conn.Query<ScontriniDettagli>("Select * from ScontriniDettagli where IdScontrino=?", idScontrino);

                    return dati;
                }
            }
            catch (SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return new List<ScontriniDettagli>();
            }
        }
        /// <summary>
        /// Despite the parameter name, this filters on IdScontrinoOffline; it is the read
        /// GetDisplayList uses for totals and line counts, and it returns an empty list on a
        /// SQLiteException.
        /// </summary>
        public List<ScontriniDettagli> GetListByIdScontrinoOffline(int idScontrino)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    var dati = conn.Query<ScontriniDettagli>("Select * from ScontriniDettagli where IdScontrinoOffline=?", idScontrino);

                    return dati;
                }
            }
            catch (SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return new List<ScontriniDettagli>();
            }
        }

        /// <summary>
        /// Returns the IdOffline read back after Insert, or 0 when SQLite throws.
        /// </summary>
        public int Insert(ScontriniDettagli app)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Insert(app);

                    return app.IdOffline;
                }
            }
            catch (SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);

                return 0;
            }
        }

        /// <summary>
        /// Updates by the mapped primary key and returns the object's IdOffline, or 0 on failure.
        /// </summary>
        public int Update(ScontriniDettagli app)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Update(app);
                    return app.IdOffline;
                }
            }
            catch (SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);

                return 0;
            }
        }

        /// <summary>
        /// Empties the whole table regardless of header; true means the statement ran.
        /// </summary>
        public bool DeleteAll()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {

                    conn.Query<ScontriniDettagli>(
                       "Delete from ScontriniDettagli");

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
        /// Cancella per IdOffline
        /// </summary>
        public bool DeleteByIdOffline(int id)
        {
            // Removes the single line with this IdOffline; unlike the by-id reads there is no
            // guard for 0, so the delete always runs.
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {

                    conn.Query<ScontriniDettagli>(
                       "Delete from ScontriniDettagli where IdOffline=?", id);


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
        /// Cancella per IdScontrinoOffline
        /// </summary>
        public bool DeleteByIdScontrinoOffline(int id)
        {
            // Removes all lines of one header by IdScontrinoOffline, the same delete
            // LeggiScontrini.DeleteByIdOffline runs after removing the header.
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {

                    conn.Query<ScontriniDettagli>(
                       "Delete from ScontriniDettagli where IdScontrinoOffline=?", id);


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
        /// Id 0 returns null without a query; otherwise the first line with that IdOffline or null.
        /// </summary>
        public ScontriniDettagli GetByIdOffline(int id)
        {
            try
            {
                if (id == 0)
                {
                    return null;
                }

                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    var dati = conn.Query<ScontriniDettagli>("Select * from ScontriniDettagli where IdOffline=?", id.ToString());

                    return dati?.FirstOrDefault();
                }
            }
            catch (SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);

                return null;
            }
        }
        /// <summary>
        /// Looks up by the later Id instead of IdOffline; 0 returns null straight away.
        /// </summary>
        public ScontriniDettagli GetById(int id)
        {
            try
            {
                if (id == 0)
                {
                    return null;
                }

                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    var dati = conn.Query<ScontriniDettagli>("Select * from ScontriniDettagli where Id=?", id.ToString());

                    return dati?.FirstOrDefault();
                }
            }
            catch (SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);

                return null;
            }
        }

        /// <summary>
        /// Returns every line of every header, or null on a SQLiteException.
        /// </summary>
        public List<ScontriniDettagli> GetList()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    var dati = conn.Query<ScontriniDettagli>("Select * from ScontriniDettagli");

                    return dati;
                }
            }
            catch (SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);

                return null;
            }
        }

    }
}
