/*
 * Lists the Marche table of Utenti.db through a connection opened and disposed within the single
 * call.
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
using App.Garvedor.Domain;
using SQLite;
using System.IO;

namespace App.Garvedor.mysql
{
    public class LeggiMarche
    {
        private string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

        /// <summary>
        /// A SQLiteException is logged and gives null rather than an empty list, so callers must
        /// handle null.
        /// </summary>
        public List<Marche> GetList()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    var dati = conn.Query<Marche>("Select * from Marche");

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
