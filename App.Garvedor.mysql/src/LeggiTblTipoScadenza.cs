/*
 * Inserts, lists, looks up and clears rows of the TblTipoScadenza table in Utenti.db. A row is
 * identified by the pair IdTipoScadenza and TipoImpianto, which GetByPrimaryKey matches together.
 * Every call opens and disposes its own connection and logs SQLiteException under "SQLiteEx".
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
    public class LeggiTblTipoScadenza
    {
        private string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);




        /// <summary>
        /// Returns true after inserting; a SQLiteException, such as a duplicate key, is logged and
        /// gives false.
        /// </summary>
        public bool Insert(TblTipoScadenza app)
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
        /// All rows, or null on a SQLiteException.
        /// </summary>
        public List<TblTipoScadenza> GetList()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    var dati = conn.Query<TblTipoScadenza>("Select * from TblTipoScadenza");

                    return dati;
                }
            }
            catch (SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);

                return null;
            }
        }

        /// <summary>
        /// An id of 0 returns null before any query. Both values are bound as text, and the row
        /// must match both columns: id 4 with tipoMacchina 2 finds only the row with IdTipoScadenza
        /// 4 and TipoImpianto 2, giving the first such row or null.
        /// </summary>
        public TblTipoScadenza GetByPrimaryKey(int id, byte tipoMacchina)
        {
            try
            {
                if (id == 0)
                {
                    return null;
                }

                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    var dati = conn.Query<TblTipoScadenza>("Select * from TblTipoScadenza where IdTipoScadenza=? AND TipoImpianto =?", id.ToString(), tipoMacchina.ToString());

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
        /// Removes every row; true means the statement ran, false that SQLite threw.
        /// </summary>
        public bool DeleteAll()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {

                    conn.Query<TblTipoScadenza>(
                       "Delete from TblTipoScadenza");

                    return true;
                }
            }
            catch (SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);

                return false;
            }
        }




    }
}
