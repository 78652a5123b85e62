/*
 * Keeps a local SQLite copy of job detail rows (InterventiDettagli) in Utenti.db and fills it from
 * the server. Every method opens its own connection to the database file in the app's Personal
 * folder and disposes it before returning, so no connection or transaction spans two calls. Rows
 * are addressed either by server keys held as strings (IDlavorodettaglio, IDlavoro) or by local
 * integers (Id, IDlavoroOffline). LeggiCodLavDettagli reads a job's detail rows through
 * UtilityArchivi.leggiRigheServer, checks them against the local table with
 * SelectInterventoDettagliLavoro and stores new ones with Insert, tagging each with the local job
 * number. SQLite failures are logged and turned into false, 0 or null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Util;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Resources;
using App.Garvedor.mysql.Resources.DataHelper;
using MySqlConnector;
using SQLite;
using Xamarin.Essentials;

namespace App.Garvedor.mysql
{
    public class LeggiInterventoDettagli
    {
        Database db = new Database();
        List<Utente> lstSource = new List<Utente>();

        UtilityArchivi ua = new UtilityArchivi();
        private string sql;
        /// <summary>
        /// Base folder for Utenti.db; every method combines it with the same file name, so all of
        /// them work on one database file.
        /// </summary>
        private string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        /// <summary>
        /// Deletes by the local integer Id. Query only runs the statement and its result list is
        /// discarded; true comes back even when no row matched, so it means only that SQLite raised
        /// no error.
        /// </summary>
        public bool DeleteByIdOffline(int id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"),true))
                {
                    conn.Query<InterventiDettagli>("Delete from Interventidettagli where ID=?", id);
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
        /// Same as DeleteByIdOffline but matches the server detail key IDlavorodettaglio, compared
        /// as a string.
        /// </summary>
        public bool DeleteById(string id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"),true))
                {
                    conn.Query<InterventiDettagli>("Delete from Interventidettagli where IDlavorodettaglio=?", id);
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
        /// Removes every detail row attached to a job created locally, matched on IDlavoroOffline.
        /// </summary>
        public bool DeleteByIdLavoroOffline(int idLavoro)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"),true))
                {
                    conn.Query<InterventiDettagli>("Delete from Interventidettagli where IDlavoroOffline=?", idLavoro);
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
        /// Removes every detail row of a server job, matched on IDlavoro.
        /// </summary>
        public bool DeleteByIdLavoro(string idLavoro)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"),true))
                {
                    conn.Query<InterventiDettagli>("Delete from Interventidettagli where IDlavoro=?", idLavoro);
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
        /// Returns all local rows for one server detail key; LeggiCodLavDettagli reads an empty
        /// list as "this server row is not stored locally yet". No match gives an empty list, while
        /// a SQLiteException gives null.
        /// </summary>
        public List<InterventiDettagli> SelectInterventoDettagliLavoro(string Id)
        {
   
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"),true))
                {
                    return conn.Query<InterventiDettagli>("Select * from InterventiDettagli where IDlavorodettaglio=?", Id);
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        
        public List<InterventiDettagli> GetListByIdLavoroOffline(int idLavoro)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"),true))
                {
                    return conn.Query<InterventiDettagli>("Select * from InterventiDettagli where IDlavoroOffline=?", idLavoro);
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        
        /// <summary>
        /// FirstOrDefault yields null when nothing matches and the catch also yields null, so a
        /// null result does not tell a missing row from a database error.
        /// </summary>
        public InterventiDettagli GetById(string id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"),true))
                {
                    return conn.Query<InterventiDettagli>("Select * from InterventiDettagli where IDlavorodettaglio=?", id).FirstOrDefault();
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        
        /// <summary>
        /// Looks up by the local integer primary key Id rather than by a server key.
        /// </summary>
        public InterventiDettagli GetByIdOffline(int id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"),true))
                {
                    return conn.Query<InterventiDettagli>("Select * from InterventiDettagli where Id=?", id).FirstOrDefault();
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        
        /// <summary>
        /// Returns only the first matching row of the server job; any other detail rows of that job
        /// are not returned.
        /// </summary>
        public InterventiDettagli GetByIdLavoro(string id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"),true))
                {
                    return conn.Query<InterventiDettagli>("Select * from InterventiDettagli where IDlavoro=?", id).FirstOrDefault();
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }       
        
        public InterventiDettagli GetByIdLavoroOffline(int id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"),true))
                {
                    return conn.Query<InterventiDettagli>("Select * from InterventiDettagli where IDlavoroOffline=?", id).FirstOrDefault();
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns app.Id as it reads after the insert, or 0 when SQLite throws, so callers
        /// treating 0 as failure rely on Id being non-zero after a successful insert.
        /// </summary>
        public int Insert(InterventiDettagli app)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"),true))
                {
                    conn.Insert(app);
                    var _id = app.Id;
                    return _id;
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return 0;
            }
        }
        /// <summary>
        /// Returns the Id of the object passed in, not the number of rows changed, so a non-zero
        /// result does not show that a row with that key existed.
        /// </summary>
        public int Update(InterventiDettagli app)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"),true))
                {
                    conn.Update(app);
                    var _id = app.Id;
                    return _id;
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return 0;
            }
        }   
        
        /// <summary>
        /// Writes idLavoro into IdLavoro on every detail row whose IDlavoroOffline equals
        /// idLavoroOffline, so rows stored against a local job number also carry the server job
        /// number; true only means no SQLite error.
        /// </summary>
        public bool SetIdInterventoByIdInterventoOffline(int idLavoro,int idLavoroOffline)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"),true))
                {
                    conn.Query<InterventiDettagli>("Update InterventiDettagli set IdLavoro=? where IDlavoroOffline=?", idLavoro,idLavoroOffline);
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
        /// Imports the detail rows of server job idlavoro into the local table, tagging each with
        /// idlavorooffline. Returns true once at least one row has been passed to Insert, false
        /// when the id is not numeric or no row was imported.
        /// </summary>
        public bool LeggiCodLavDettagli(string idlavoro,int idlavorooffline)
        {
            new ConfiguraMobile().Riattiva(false);
            UtilitySincronizza ut = new UtilitySincronizza();
            List<InterventiDettagli> lstSourcef = new List<InterventiDettagli>();
            bool ret=false;
            // Parsing first means only a value that parses as a long is concatenated into the SQL
            // text; for example "12a" returns false before any server call.
            if (!long.TryParse(idlavoro, out long idLavoroNumerico))
            {
                return ret;
            }
            sql = "Select IDlavorodettaglio, IDlavoro, ricambio, quantita, data, DESLAV, Scaricato, IDArticolo, Importo, IVA, Sconto, IdIva, UM, TotaleAcquistoNetto " +
                " FROM codlavdettaglio WHERE        (IdLavoro = "+ idLavoroNumerico + ") ";
            
            // Each row comes back as a Newtonsoft JObject keyed by the selected column names.
            ArrayList righe = ua.leggiRigheServer(sql);
            // One InterventiDettagli instance is filled and passed to Insert for every row; a key
            // missing from a row leaves that property as it was.
            InterventiDettagli _app = new InterventiDettagli();
            // flag turns true at the first server row whose IDlavorodettaglio has no local copy
            // and is never reset. Example: server rows A, B, C with only A stored locally: A is
            // checked and skipped, B is checked and inserted, C is inserted without a check.
            bool flag = false;
            
            foreach (Newtonsoft.Json.Linq.JObject r in righe)
            {
                if ( flag == false)
                {
                    lstSourcef = SelectInterventoDettagliLavoro(r["IDlavorodettaglio"].ToString());
                    if(lstSourcef.Count == 0)
                    {
                        flag=true;
                    }
                }

                if (flag == true)
                {

                    // The JObject indexer gives null only for a missing key; a JSON null value
                    // yields a token whose ToString is empty, so such a column is stored as an
                    // empty string.
                    if (r["IDlavorodettaglio"] != null)
                    {
                        _app.IDlavorodettaglio = r["IDlavorodettaglio"].ToString();
                    }

                    if (r["IDlavoro"] != null)
                    {
                        _app.IDlavoro = r["IDlavoro"].ToString();
                    }

                    if (r["ricambio"] != null)
                    {
                        _app.ricambio = r["ricambio"].ToString();
                    }

                    if (r["quantita"] != null)
                    {
                        // Numeric and date columns go through UtilityArchivi.ValoreItaliano before
                        // being assigned, while text columns are stored with ToString as received.
                        _app.quantita = UtilityArchivi.ValoreItaliano(r["quantita"].ToString());
                    }


                    if (r["data"] != null)
                    {
                        _app.data = UtilityArchivi.ValoreItaliano(r["data"].ToString()); ;
                    }


                    if (r["DESLAV"] != null)
                    {
                        _app.DESLAV = r["DESLAV"].ToString();
                    }

                    if (r["Scaricato"] != null)
                    {
                        _app.scaricato = r["Scaricato"].ToString();
                    }

                    if (r["IDArticolo"] != null)
                    {
                        _app.IDArticolo = r["IDArticolo"].ToString();
                    }

                    if (r["Importo"] != null)
                    {
                        _app.Importo = UtilityArchivi.ValoreItaliano(r["Importo"].ToString());
                    }

                    if (r["IVA"] != null)
                    {
                        _app.IVA = UtilityArchivi.ValoreItaliano(r["IVA"].ToString());
                    }

                    if (r["Sconto"] != null)
                    {
                        _app.Sconto = UtilityArchivi.ValoreItaliano(r["Sconto"].ToString());
                    }

                    if (r["UM"] != null)
                    {
                        _app.UM= r["UM"].ToString();
                    }

                    if (r["IdIva"] != null)
                    {
                        _app.Idiva = r["IdIva"].ToString();
                    }

                    if (r["TotaleAcquistoNetto"] != null)
                    {
                        _app.TotaleAcquistoNetto = UtilityArchivi.ValoreItaliano(r["TotaleAcquistoNetto"].ToString());
                    }
                    // Links the imported row to the local job number supplied by the caller; the
                    // server job id from the row stays in IDlavoro.
                    _app.IDlavoroOffline=idlavorooffline;
                    Insert(_app);
                    // ret is set after the Insert call whatever Insert returned.
                    ret = true;
                }
            }
            return ret;
        }
    }
}
