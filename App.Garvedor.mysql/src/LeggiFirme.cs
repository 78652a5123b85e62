/*
 * Reads and writes signature rows (Firme) in the local SQLite database Utenti.db, kept in the
 * app's Personal folder. Each method opens its own connection, runs one statement and disposes the
 * connection, so calls share no state apart from the folder path. Lookups return the first
 * matching row or null. A SQLiteException is logged under the tag SQLiteEx and turned into null,
 * false or 0 instead of being rethrown.
 */
using System;
using App.Garvedor.Domain;
using Android.Util;
using System.Linq;
using SQLite;

namespace App.Garvedor.mysql
{
    public class LeggiFirme
    {
        /// <summary>
        /// Resolved once per instance. Every method combines it with Utenti.db, so all instances
        /// read and write the same file.
        /// </summary>
        string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

        /// <summary>
        /// Returns the first signature linked to the given offline intervention id, or null when
        /// none matches or SQLite throws. With several matches, the row returned is whichever
        /// SQLite yields first.
        /// </summary>
        public Firme GetByIdInterventoOffline(int id)
        {
            try
            {
                using (var db = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db")))
                {
                    return db.Query<Firme>("Select * from firme where IdInterventoOffline=?", id).FirstOrDefault();
                }
            }
            catch (SQLiteException ex)
            {
                // Only SQLiteException is caught; exceptions of any other type reach the caller.
                Log.Info("SQLiteEx", ex.Message);
                return default;
            }
        }

        /// <summary>
        /// Same lookup as above, keyed on the IdGiornata column.
        /// </summary>
        public Firme GetByIdGiornata(int id)
        {
            try
            {
                using (var db = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db")))
                {
                    return db.Query<Firme>("Select * from firme where IdGiornata=?", id).FirstOrDefault();
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return default;
            }
        }

        public Firme GetByIdGiornataOffline(int id)
        {
            try
            {
                using (var db = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db")))
                {
                    return db.Query<Firme>("Select * from firme where IdGiornataOffline=?", id).FirstOrDefault();
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return default;
            }
        }

        /// <summary>
        /// Matches the IdInterventoOffline column, as GetByIdInterventoOffline does, but also
        /// requires tipo = 'int', so a row with the same id and another tipo is ignored. Because id
        /// is an int, the text concatenated into the SQL is only digits and an optional minus sign.
        /// </summary>
        public Firme GetByIdIntervento(int id)
        {
            try
            {
                using (var db = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db")))
                {
                    var a = db.Query<Firme>("Select * from firme where IdInterventoOffline=" + id.ToString() + " and tipo = 'int'");
                    // The ?. yields null if Query returned null. An empty list also gives null,
                    // through FirstOrDefault.
                    return a?.FirstOrDefault();
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return default;
            }
        }

        /// <summary>
        /// Same first-match lookup on IdRapporto; GetByIdRapportoOffline below does the same on
        /// IdRapportoOffline.
        /// </summary>
        public Firme GetByIdRapporto(int id)
        {
            try
            {
                using (var db = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db")))
                {
                    var a = db.Query<Firme>("Select * from firme where IdRapporto=?", id);
                    return a?.FirstOrDefault();
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return default;
            }
        }

        public Firme GetByIdRapportoOffline(int id)
        {
            try
            {
                using (var db = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db")))
                {
                    var a = db.Query<Firme>("Select * from firme where IdRapportoOffline=?", id);
                    return a?.FirstOrDefault();
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return default;
            }
        }

        /// <summary>
        /// Writes idLavoro into IdLavoro on every row whose IdInterventoOffline equals
        /// idLavoroOffline. A true result only means the statement ran without SQLiteException,
        /// even when no row matched.
        /// </summary>
        public bool SetIdInterventoByIdInterventoOffline(int idLavoro, int idLavoroOffline)
        {
            try
            {
                using (var db = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db")))
                {
                    // Query runs the UPDATE and its returned list is discarded.
                    db.Query<Firme>("Update Firme set IdLavoro=? where IdInterventoOffline=?", idLavoro, idLavoroOffline);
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
        /// Mind the argument order: idOffline is the local Id matched in WHERE, and id is written
        /// into IdDatabase. Example: SetIdByIdOffline(5, 120) sets IdDatabase=120 on the row whose
        /// Id is 5.
        /// </summary>
        public bool SetIdByIdOffline(int idOffline, int id)
        {
            try
            {
                using (var db = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db")))
                {
                    db.Query<Firme>("Update Firme set IdDatabase=? where Id=?", id, idOffline);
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
        /// Returns false for null or empty text without opening the database. Otherwise it removes
        /// every signature with that IdGiornata.
        /// </summary>
        public bool DeleteByIdGiornata(string idGiornata)
        {
            if (string.IsNullOrEmpty(idGiornata))
                return false;

            try
            {
                using (var db = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db")))
                {
                    db.Query<Firme>("Delete from Firme where IdGiornata=?", idGiornata);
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
        /// Returns the Id the object holds after the insert, or 0 when SQLite throws, so 0 also
        /// signals failure.
        /// </summary>
        public int Insert(Firme firme)
        {
            try
            {
                using (var db = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db")))
                {
                    db.Insert(firme);
                    return firme.Id;
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Updates the row matched by the object's primary key and returns that Id, or 0 on
        /// SQLiteException.
        /// </summary>
        public int Update(Firme firme)
        {
            try
            {
                using (var db = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db")))
                {
                    db.Update(firme);
                    return firme.Id;
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return 0;
            }
        }
    }
}
