/*
 * Keeps a local SQLite copy of staff cost rows (InterventiDipendenti) for jobs in Utenti.db and
 * fills it from the server table CostiDipendenti. Each method opens and disposes its own
 * connection to the database file in the Personal folder, so calls share nothing but that file.
 * Rows are found by server keys held as strings (IDCostiDipendenti, IdLavoro) or by local integers
 * (Id, IdLavoroOffline). LeggiCodLavDipendenti reads the job's rows from the server, consults
 * GetListByIdLavoro to see whether the job is already stored, and writes new rows through Insert
 * with the local job number attached. SQLite errors are logged and returned as false, 0 or null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Util;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Resources.DataHelper;
using MySqlConnector;
using SQLite;

namespace App.Garvedor.mysql
{
    public class LeggiInterventoDipendenti
    {
        Database db = new Database();
        List<Utente> lstSource = new List<Utente>();

        UtilityArchivi ua = new UtilityArchivi();
        private string sql;
        private string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        /// <summary>
        /// Copies the server job number idLavoro into IdLavoro on every row whose IDlavoroOffline
        /// equals idLavoroOffline. Query only runs the UPDATE; true means SQLite raised no error,
        /// not that any row changed.
        /// </summary>
        public bool SetIdInterventoByIdInterventoOffline(int idLavoro,int idLavoroOffline)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"),true))
                {
                    conn.Query<InterventiDipendenti>("Update InterventiDipendenti set IdLavoro=? where IDlavoroOffline=?", idLavoro,idLavoroOffline);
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
        /// Deletes by the local integer key; the id is concatenated into the SQL, and an int
        /// formats only as digits with an optional minus sign.
        /// </summary>
        public bool DeleteByIdOffline(int id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"),true))
                {
                    conn.Query<InterventiDipendenti>("Delete  from InterventiDipendenti where id="+id);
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
        /// Returns app.Id as read after the insert, or 0 after a SQLiteException.
        /// </summary>
        public int Insert(InterventiDipendenti app)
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
        /// Returns the passed object's Id rather than the number of rows updated.
        /// </summary>
        public int Update(InterventiDipendenti app)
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
        /// Matches the server key IDCostiDipendenti; null means either no match or a logged SQLite
        /// error.
        /// </summary>
        public InterventiDipendenti GetById(string id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"),true))
                {
                    return conn.Query<InterventiDipendenti>("Select * from InterventiDipendenti where IDCostiDipendenti=?", id).FirstOrDefault();
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        
        /// <summary>
        /// Matches the local integer primary key Id.
        /// </summary>
        public InterventiDipendenti GetByIdOffline(int id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"),true))
                {
                    return conn.Query<InterventiDipendenti>("Select * from InterventiDipendenti where Id=?", id).FirstOrDefault();
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        
        /// <summary>
        /// Cost rows tied to a job created locally; an empty list when none match, null on a SQLite
        /// error.
        /// </summary>
        public List<InterventiDipendenti> GetListByIdLavoroOffline(int idLavoro)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"),true))
                {
                    return conn.Query<InterventiDipendenti>("Select * from InterventiDipendenti where IdLavoroOffline=?", idLavoro);
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        
        /// <summary>
        /// LeggiCodLavDipendenti treats an empty list from here as proof that the job has no local
        /// rows yet.
        /// </summary>
        public List<InterventiDipendenti> GetListByIdLavoro(string Id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"),true))
                {
                    return conn.Query<InterventiDipendenti>("Select * from InterventiDipendenti where IdLavoro=?", Id);
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }        
        
        /// <summary>
        /// Imports the staff cost rows of server job IdLavoro into the local table and tags each
        /// with IdLavorooffiline. Returns false at once when IdLavoro does not parse as a long.
        /// </summary>
        public bool LeggiCodLavDipendenti(string IdLavoro,int IdLavorooffiline)
        {
            new ConfiguraMobile().Riattiva(false);
            UtilitySincronizza ut = new UtilitySincronizza();
            
            List<InterventiDipendenti> lstSourcef = new List<InterventiDipendenti>();
            bool ret = false;
            // Only a parsed long is placed into the SQL text: "45" gives WHERE IdLavoro = 45,
            // while "45;x" stops here.
            if (!long.TryParse(IdLavoro, out long idLavoroNumerico))
            {
                return ret;
            }
            sql = "Select * FROM CostiDipendenti  WHERE IdLavoro = " + idLavoroNumerico + " ";
   
            // Rows come back as Newtonsoft JObjects keyed by column name, carrying every column of
            // CostiDipendenti since the query selects *.
            ArrayList righe = ua.leggiRigheServer(sql);
            // A single InterventiDipendenti instance is refilled and handed to Insert for each
            // row; a column absent from a row leaves that property unchanged.
            InterventiDipendenti _app = new InterventiDipendenti();
            // Every server row has the same IdLavoro because of the WHERE clause, so the check
            // below asks the same question each time. If the job has no local rows when the first
            // row is read, flag becomes true and all rows are inserted; otherwise each row finds
            // the existing local rows and none is inserted.
            bool flag = false;
            foreach (Newtonsoft.Json.Linq.JObject r in righe)
            {
                if ( flag == false)
                {
                    lstSourcef = GetListByIdLavoro(r["IdLavoro"].ToString());
                    if(lstSourcef.Count == 0)
                    {
                        flag=true;
                    }
                }

                if (flag == true)
                {

                    // A missing key gives null and skips the assignment; a JSON null value yields
                    // a token whose ToString is an empty string.
                    if (r["IDCostiDipendenti"] != null)
                    {
                        _app.IDCostiDipendenti = r["IDCostiDipendenti"].ToString();
                    }
   
                    if (r["IDRegistro"] != null)
                    {
                        _app.IDRegistro = r["IDRegistro"].ToString();
                    }
                    if (r["IDDipendente"] != null)
                    {
                        _app.IDDipendente = r["IDDipendente"].ToString();
                    }
                    if (r["IDCantiere"] != null)
                    {
                        _app.IDCantiere = r["IDCantiere"].ToString();
                    }
                    if (r["Giorno"] != null)
                    {
                        // Giorno and the amount columns go through UtilityArchivi.ValoreItaliano,
                        // while hour, time and id columns are stored as their ToString text.
                        _app.Giorno = UtilityArchivi.ValoreItaliano(r["Giorno"].ToString());
                    }
                    if (r["oreLavorative"] != null)
                    {
                        _app.oreLavorative = r["oreLavorative"].ToString();
                    }
                    if (r["ImportoCostoOra"] != null)
                    {
                        _app.ImportoCostoOra = UtilityArchivi.ValoreItaliano(r["ImportoCostoOra"].ToString());
                    }
                    if (r["ImportoCostoGiorno"] != null)
                    {
                        _app.ImportoCostoGiorno = UtilityArchivi.ValoreItaliano(r["ImportoCostoGiorno"].ToString());
                    }
                    if (r["orestraordinario"] != null)
                    {
                        _app.orestraordinario = r["orestraordinario"].ToString();
                    }
                    if (r["costoOraStraordinario"] != null)
                    {
                        _app.costoOraStraordinario = UtilityArchivi.ValoreItaliano(r["costoOraStraordinario"].ToString());
                    }
                    if (r["PAGHE"] != null)
                    {
                        _app.PAGHE = UtilityArchivi.ValoreItaliano(r["PAGHE"].ToString());
                    }
                    if (r["daOra"] != null)
                    {
                        _app.daOra = r["daOra"].ToString(); ;
                    }
                    if (r["aOra"] != null)
                    {
                        _app.aOra = r["aOra"].ToString();
                    }
                    if (r["DescrizioneCosto"] != null)
                    {
                        _app.DescrizioneCosto = r["DescrizioneCosto"].ToString();
                    }
                    if (r["IdLavoro"] != null)
                    {
                        _app.IdLavoro = r["IdLavoro"].ToString();
                    }
                    if (r["Tecnico"] != null)
                    {
                        _app.Tecnico = r["Tecnico"].ToString();
                    }
                    if (r["oreLavorative2"] != null)
                    {
                        _app.oreLavorative2 = r["oreLavorative2"].ToString();
                    }
                    if (r["daOra2"] != null)
                    {
                        _app.daOra2 = r["daOra2"].ToString();
                    }
                    
                    if (r["TotoreLavorative"] != null)
                    {
                        _app.TotoreLavorative = r["TotoreLavorative"].ToString();
                    }
                    if (r["aOra2"] != null)
                    {
                        _app.aOra2 = r["aOra2"].ToString();
                    }
                    if (r["IdGiornata"] != null)
                    {
                        _app.IdGiornata = r["IdGiornata"].ToString();
                    }

                    // Attaches the row to the local job number passed in; the server job number
                    // from the row stays in IdLavoro.
                    _app.IdLavoroOffline=IdLavorooffiline;
                    Insert(_app);
                }
            }
            return ret; 
        }
    }
}
