/*
 * Inserts and lists installer rows in the Installatori table of Utenti.db, opening and disposing a
 * fresh connection on each call and logging any SQLiteException under "SQLiteEx".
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
    public class LeggiInstallatori
    {
        private string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);




        /// <summary>
        /// Returns true once the row is inserted; a SQLiteException such as a constraint violation
        /// is logged and reported as false.
        /// </summary>
        public bool Insert(Installatori app)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Insert(app);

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
        /// Returns all installer rows, or null on a SQLiteException.
        /// </summary>
        public List<Installatori> GetList()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    var dati = conn.Query<Installatori>("Select * from Installatori");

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
