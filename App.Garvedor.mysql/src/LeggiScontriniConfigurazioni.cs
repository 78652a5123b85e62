/*
 * Stores and reads receipt configuration rows in the ScontriniConfigurazioni table of Utenti.db.
 * Each call opens and disposes its own connection and maps a SQLiteException to a logged log entry
 * plus a neutral result: 0 for writes, false for the delete, null for reads. DeleteAll clears only
 * rows whose modificato is '0', so the other rows outlive it.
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
    public class LeggiScontriniConfigurazioni
    {
        private string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

        /// <summary>
        /// Returns the Id read from the object after Insert, or 0 when SQLite throws, so a caller
        /// cannot tell a failure from an Id of 0.
        /// </summary>
        public int Insert(ScontriniConfigurazioni app)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Insert(app);

                    return app.Id;
                }
            }
            catch (SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);

                return 0;
            }
        }

        /// <summary>
        /// Updates by the mapped primary key and returns the object's Id, or 0 on a
        /// SQLiteException.
        /// </summary>
        public int Update(ScontriniConfigurazioni app)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Update(app);
                    return app.Id;
                }
            }
            catch (SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);

                return 0;
            }
        }
        /// <summary>
        /// Sono le config predefinite del SERVER che mi arrivano
        /// </summary>
        public bool DeleteAll()
        {
            // Despite the name, only rows with modificato equal to '0' are deleted; rows with any
            // other value stay in the table. True means the statement ran, whatever the number of
            // rows removed.
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {

                    conn.Query<ScontriniConfigurazioni>(
                       "Delete from ScontriniConfigurazioni where modificato='0'");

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
        /// Id 0 returns null without a query; otherwise the first matching row or null.
        /// </summary>
        public ScontriniConfigurazioni GetById(int id)
        {
            try
            {
                if (id == 0)
                {
                    return null;
                }

                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    var dati = conn.Query<ScontriniConfigurazioni>("Select * from ScontriniConfigurazioni where Id=?", id.ToString());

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
        /// Returns all configuration rows, or null on a SQLiteException.
        /// </summary>
        public List<ScontriniConfigurazioni> GetList()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    var dati = conn.Query<ScontriniConfigurazioni>("Select * from ScontriniConfigurazioni");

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
