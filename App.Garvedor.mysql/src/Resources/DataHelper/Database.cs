/*
 * Keeps the app's local data in one SQLite file, Utenti.db in the personal folder, with one method
 * per insert, query, update or delete through the sqlite-net API. Each method that touches the
 * database opens its own connection in a using block and disposes it before returning, so calls
 * share no connection or transaction. The only shared state is the folder path and the static
 * tableTypes list, which drives the schema work; ReinitializeDataBase calls DropTables and then
 * CreateTables. Every other method wraps its work in a handler for SQLiteException that logs the
 * message under the SQLiteEx tag and returns a sentinel: false, 0, null or, in SelectTableRicambi,
 * an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Widget;
using Android.Webkit;
using Android.Graphics.Drawables;
using System.IO;
using SQLite;
using AlveRen.Domain.SeedWork;
using App.Garvedor.Domain;
using Android.Database;
using Android.Database.Sqlite;
using Android.Util;
using App.Garvedor.mysql.Resources.DataHelper;
using MySql.Data.MySqlClient;
using Android.Locations;
using Android.Content.PM;


namespace App.Garvedor.mysql.Resources.DataHelper
{
    public class Database
    {
        /// <summary>
        /// Directory that holds Utenti.db, read from Environment.SpecialFolder.Personal when the
        /// instance is built. Every method combines it with the same file name, so all instances of
        /// this class work on one database file.
        /// </summary>
        private string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
        /// <summary>
        /// Rebuilds the schema from tableTypes. With dropUtenti left false, the Utente table and
        /// its rows survive, while each other listed table is dropped and then created again from
        /// its current class mapping. Passing true drops Utente as well.
        /// </summary>
        public bool ReinitializeDataBase(bool dropUtenti = false)
        {
            // Dropping has to come first. CreateTables leaves an existing table in place, so a
            // table is rebuilt from its mapping only after the drop has removed it.
            DropTables(dropUtenti);
            CreateTables();
            // The bool results of DropTables and CreateTables are discarded, so true here does not
            // mean that either step succeeded. Call those methods directly when the outcome
            // matters.
            return true;
        }



        /// <summary>
        /// createTables
        /// </summary>
        public bool CreateTables()
        {
            //Create Database and Tables
            try
            {
                // The second argument is sqlite-net's storeDateTimeAsTicks flag. Every connection
                // in this class passes true, so DateTime properties are stored and read as tick
                // counts, and all callers must keep that setting for existing rows to read back
                // the same way.
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    //Create Tables
                    foreach (var tableType in tableTypes)
                    {
                        // Each table gets its own try, so a failure on one type, of any exception
                        // kind, is swallowed and the loop carries on with the next type in
                        // tableTypes.
                        try
                        {
                            // sqlite-net CreateTable creates the table for the mapped type when it
                            // is missing. When the table exists, it adds columns for properties
                            // the table does not yet have, and it leaves existing columns as they
                            // are.
                            conn.CreateTable(tableType);
                        }
                        catch
                        {
                        }
                    }

                    // Reached even when some CreateTable calls failed inside the inner catch, so
                    // true only tells the caller that the connection opened.
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                // Per-table errors are swallowed above, so this handler only sees an
                // SQLiteException raised outside the loop, such as while opening the connection.
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Drop Tables
        /// </summary>
        /// <returns></returns>
        public bool DropTables(bool dropUtenti = false)
        {
            try
            {
                // Opens its own connection on the same file as CreateTables. The two never share
                // one, so ReinitializeDataBase opens and closes the file twice.
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    // ToList makes a mutable copy of the static array. Removing Utente below
                    // changes only this call's list, and tableTypes stays whole for CreateTables.
                    var tables = tableTypes.ToList();
                    // The default of false keeps the Utente table, so stored users survive a
                    // reinitialisation. Only an explicit true drops that table.
                    if (dropUtenti == false)
                        tables.Remove(typeof(Utente));

                    //Drop  Tables
                    foreach (var tableType in tables)
                    {
                        try
                        {
                            // GetMapping builds the table mapping for the type, and DropTable
                            // drops the table that the mapping names. The per-table catch lets the
                            // loop continue past a type whose drop throws.
                            conn.DropTable(conn.GetMapping(tableType));
                        }
                        catch
                        {
                        }
                    }


                    // As in CreateTables, true only means the connection worked. Failures of
                    // individual drops are not reported to the caller.
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                // Logged under the same SQLiteEx tag used throughout the class, so all database
                // failures can be filtered from the device log together.
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        // insert
        public bool InsertTbIvaMobile(TbIvaMobile TbIvaMobile)
        {
            try
            {
                // A fresh connection is opened for each insert and no transaction is begun, so
                // every insert commits on its own as soon as it runs.
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    // sqlite-net Insert maps the object's properties to a new row in the table
                    // mapped for its type. A constraint violation, such as a duplicate primary
                    // key, raises SQLiteException and so yields false.
                    conn.Insert(TbIvaMobile);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                // false covers any SQLiteException, so a caller cannot tell a duplicate key from a
                // missing table. Only the logged message separates the two.
                return false;
            }
        }
        // insert
        public bool InsertlistaSMS(listaSMS listaSMS)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    // Inserts one listaSMS row. Its detail rows are inserted separately through
                    // InsertlistaSMSdettagli, and nothing links the two inserts or wraps them in
                    // one transaction.
                    conn.Insert(listaSMS);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Inserts one detail row. SelectTableSMSDettagli later lists the row while both
        /// CheckInviatoSms and CheckInviatoWhatsApp are 0.
        /// </summary>
        public bool InsertlistaSMSdettagli(listaSMSdettagli listaSMSdettagli)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Insert(listaSMSdettagli);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Adds one AppMessaggi row. SelectTableAppMessaggi reads that table back whole.
        /// </summary>
        public bool InsertAppMessaggi(AppMessaggi AppMessaggi)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Insert(AppMessaggi);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Adds one tbIva row. Deletetbiva empties this table, and Selecttbiva reads it sorted by
        /// iva.
        /// </summary>
        public bool InserttbIva(tbIva tbIva)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Insert(tbIva);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Adds a Utente row. DropTables keeps this table unless dropUtenti is true, so an inserted
        /// user survives ReinitializeDataBase by default.
        /// </summary>
        public bool InsertUtente(Utente utente)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Insert(utente);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same body as InsertStoricoAssistenza. Both add one StoricoAssistenza row through the
        /// object's mapping.
        /// </summary>
        public bool InsertStorico(StoricoAssistenza storico)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Insert(storico);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Adds a client row to Rubrica. SelectTableClienteCerca and Selectcliente read it back,
        /// and DeleteCliente or DeleteRubrica remove it.
        /// </summary>
        public bool InsertCliente(Rubrica rubrica)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Insert(rubrica);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Adds an Apparecchi row. SelectApparecchiCliente finds it again through its IdCliente
        /// value.
        /// </summary>
        public bool InsertApparecchio(Apparecchi app)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Insert(app);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Adds an Appuntamenti row. SelectTableAppuntamenti only returns it if its Data text has
        /// the exact dd/MM/yyyy form that query compares against.
        /// </summary>
        public bool InsertAppAppuntamento(Appuntamenti app)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Insert(app);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Returns the Id read from the object after the insert, or 0 when an SQLiteException
        /// occurs.
        /// </summary>
        public int InsertAppInterventi(Interventi app)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Insert(app);
                    // When Id is mapped as an auto-increment primary key, sqlite-net Insert writes
                    // the new row id back into app.Id, which is why it is read after the call.
                    // Otherwise this is whatever Id the caller set.
                    int id = app.Id;
                    return id;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                // 0 marks failure. SQLite's automatic row ids start at 1, so a newly assigned key
                // does not come back as 0.
                return 0;
            }
        }
        /// <summary>
        /// Identical to InsertStorico: one StoricoAssistenza row per call, with true on success.
        /// </summary>
        public bool InsertStoricoAssistenza(StoricoAssistenza app)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Insert(app);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Adds one Deposito row. The Deposito readers SelectTableDeposito, SelectTableRicambi and
        /// Selectricambi all read this table back and differ only in how they report an error.
        /// </summary>
        public bool InsertDeposito(Deposito app)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Insert(app);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Same pattern as InsertAppInterventi. It returns RapportoRTC1.Id after the insert, or 0
        /// on failure.
        /// </summary>
        public int InsertRTC1(RapportoRTC1 app)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Insert(app);
                    int id = app.Id;
                    return id;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// RapportoRTC2 counterpart of InsertRTC1, with the same Id write-back and the same 0 on
        /// failure.
        /// </summary>
        public int InsertRTC2(RapportoRTC2 app)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Insert(app);
                    int id = app.Id;
                    return id;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return 0;
            }
        }
        /// <summary>
        /// Adds an Avvisi row. SelectAvvisiEffettuati and ControllaAvviso later filter this table
        /// by Blocco and IdAgenda.
        /// </summary>
        public bool InsertAppAvviso(Avvisi app)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Insert(app);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Adds one InterventiDettagli row. SelectDInt finds it again by its IdIntervento value,
        /// and SelecDettagliINtervento finds it by its own Id.
        /// </summary>
        public bool InsertDettInt(InterventiDettagli app)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Insert(app);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        //Select

        public List<Utente> SelectTableUtente()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    // Table<Utente>().ToList() reads every row. An empty table gives an empty
                    // list, while null comes back only from the catch below.
                    return conn.Table<Utente>().ToList();
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                // Callers have to tell null, meaning failure, apart from an empty list, meaning no
                // rows. SelectTableRicambi is the one reader that returns an empty list on failure
                // instead.
                return null;
            }
        }
        /// <summary>
        /// Reads every AppMessaggi row. No order is requested, so rows come back in whatever order
        /// SQLite returns them.
        /// </summary>
        public List<AppMessaggi> SelectTableAppMessaggi()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Table<AppMessaggi>().ToList();
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Reads the whole Deposito table. The result matches SelectTableRicambi, except that this
        /// method returns null on failure.
        /// </summary>
        public List<Deposito> SelectTableDeposito()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Table<Deposito>().ToList();
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Substring search on Articolo only. Id is wrapped in % on both sides and bound as a
        /// parameter, so "12" matches articles 12, A120 and X512. A null Id makes the pattern "%%",
        /// which matches every row whose Articolo is not NULL.
        /// </summary>
        public List<Deposito> SelectTableArticoloDeposito(string Id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    // SQLite's LIKE ignores case for ASCII letters. A % or _ inside Id works as a
                    // wildcard, not as a literal character.
                    return conn.Query<Deposito>("Select * from Deposito where (Articolo) like ?", new object[] { "%" + Id + "%" }).ToList();

                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Reads all Interventi rows with no filter. SelectInterventoLavoro and
        /// SelectInterventoAgenda narrow the same table by IdLavoro or by IdAgenda.
        /// </summary>
        public List<Interventi> SelectTableInterventi()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Table<Interventi>().ToList();
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Reads all Rubrica clients. SelectTableClienteCerca is the filtered search over the same
        /// table.
        /// </summary>
        public List<Rubrica> SelectTableCliente()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Table<Rubrica>().ToList();
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Reads all Apparecchi rows with no filter. SelectTableApparecchiCerca and
        /// SelectApparecchiCliente are the filtered reads.
        /// </summary>
        public List<Apparecchi> SelectTableApparecchio()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Table<Apparecchi>().ToList();
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Reads all RapportoRTC2 rows. Selectrtc2App and Selectrtc2 filter the same table by
        /// idApparecchio and by Id.
        /// </summary>
        public List<RapportoRTC2> SelectTableRTC2()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Table<RapportoRTC2>().ToList();
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Reads all listaSMS rows. SelectTableSMS gets the same rows through raw SQL.
        /// </summary>
        public List<listaSMS> SelectTablelistaSMS()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Table<listaSMS>().ToList();
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Reads all RapportoRTC1 rows. SelectRTC1Effettuati keeps only the closed ones.
        /// </summary>
        public List<RapportoRTC1> SelectTableRTC1()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Table<RapportoRTC1>().ToList();
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Searches clients for one string across three columns joined end to end.
        /// </summary>
        public List<Rubrica> SelectTableClienteCerca(string str)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    // The || operator joins rag_soc, indirizzo and comune into one string before
                    // matching, so a match can straddle two columns: with rag_soc "AB" and
                    // indirizzo "CD", str "BC" matches. If any of the three is NULL, the joined
                    // value is NULL and the row never matches.
                    return conn.Query<Rubrica>("Select * from Rubrica where (rag_soc || indirizzo || comune) like ?", new object[] { "%" + str + "%" }).ToList();
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Part search over Articolo and DescrizioneArticolo joined with ||. As in the client
        /// search, a NULL in either column hides the row, and a match can span the join.
        /// </summary>
        public List<Deposito> SelectTableRicambiCerca(string str)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Query<Deposito>("Select * from Deposito where (Articolo || DescrizioneArticolo) like ?", new object[] { "%" + str + "%" }).ToList();
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Clients whose Modificato column equals 1. Rows holding 0, NULL or any other value are
        /// left out.
        /// </summary>
        public List<Rubrica> SelectClienteModifica()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Query<Rubrica>("Select * from Rubrica where Modificato=1");
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Searches Apparecchi over five columns joined with ||. A NULL in any of cliente,
        /// Responsabile, apparecchio, comune or indubicazione keeps that row out of every result.
        /// </summary>
        public List<Apparecchi> SelectTableApparecchiCerca(string str)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    // SQLite table names ignore case, so apparecchi here reaches the same table as
                    // Apparecchi in the other methods.
                    return conn.Query<Apparecchi>("Select * from apparecchi where (cliente || Responsabile  || apparecchio || comune || indubicazione) like  ?", new object[] { "%" + str + "%" }).ToList();

                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Returns appointments in a four-day window around today, read from the Data text column.
        /// </summary>
        public List<Appuntamenti> SelectTableAppuntamenti()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    // AddDays handles the ends of months and years, so the four strings are
                    // yesterday, today, tomorrow and the day after even when the window crosses
                    // into a new month. The / in the format is replaced by the current culture's
                    // date separator, so stored Data values must use the same separator to match.
                    string ieri = (DateTime.Today.AddDays(-1)).ToString("dd/MM/yyyy");
                    string oggi = (DateTime.Today.AddDays(0)).ToString("dd/MM/yyyy");
                    string domani = (DateTime.Today.AddDays(+1)).ToString("dd/MM/yyyy");
                    string dopodomani = (DateTime.Today.AddDays(+2)).ToString("dd/MM/yyyy");

                    // Dates are compared as text in dd/MM/yyyy form, so only rows whose Data was
                    // stored in exactly this format match. The order takes year, month and day
                    // out of that text, so rows sort by calendar date, then by Ora.
                    string qry = @"select * from Appuntamenti Where Data like  '" + ieri + "' or Data like '" + oggi + "' or Data like '" + domani + "' or Data like '" + dopodomani + "' order by substr(Data, 7, 4), substr(Data, 4, 2), substr(Data, 1, 2), Ora";

                    // The date strings are placed into the SQL text instead of being bound. They
                    // hold only digits and the date separator, and with no % or _ in them, each
                    // LIKE compares the whole value while ignoring ASCII case.
                    return conn.Query<Appuntamenti>(qry);
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Returns the same rows as SelectTablelistaSMS, fetched through raw SQL. The trailing
        /// spaces in the statement have no effect.
        /// </summary>
        public List<listaSMS> SelectTableSMS()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Query<listaSMS>("Select * FROM listaSMS  ").ToList();

                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the pending messages of one list: detail rows whose Idlista equals id and which
        /// are marked as sent neither by SMS nor by WhatsApp.
        /// </summary>
        public List<listaSMSdettagli> SelectTableSMSDettagli(int id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    // id is an int, so the concatenation only adds a number; for id 7 the
                    // statement ends in Idlista=7. Rows where either flag is NULL are left out,
                    // because NULL=0 is not true in SQL.
                    return conn.Query<listaSMSdettagli>("Select * FROM listaSMSdettagli where CheckInviatoSms=0 and CheckInviatoWhatsApp=0 and Idlista=" + id).ToList();

                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Selects only the IDagenda column, so every other property of the returned Appuntamenti
        /// objects keeps its default value. Only the agenda id in each result is meaningful.
        /// </summary>
        public List<Appuntamenti> SelectQryAppuntamenti()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Query<Appuntamenti>("Select IDagenda FROM Appuntamenti  ").ToList();

                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the history rows for one machine id.
        /// </summary>
        public List<StoricoAssistenza> SelectStoricoInt(string idm)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    // A null idm becomes an empty string, so the query compares IdMacchina with ''
                    // instead of binding NULL, which would match no row.
                    return conn.Query<StoricoAssistenza>("Select  *  FROM StoricoAssistenza  where (IdMacchina =?)", idm ?? string.Empty).ToList();

                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Same whole-table read as SelectTableAvvisi, with the same null on failure.
        /// </summary>
        public List<Avvisi> SelectQryAvvisi()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Table<Avvisi>().ToList();
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Reads all Avvisi rows. SelectQryAvvisi returns the same rows.
        /// </summary>
        public List<Avvisi> SelectTableAvvisi()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Table<Avvisi>().ToList();
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Reads the whole Deposito table.
        /// </summary>
        public List<Deposito> SelectTableRicambi()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Table<Deposito>().ToList();
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                // Unlike the other readers, this one returns an empty list on failure. Callers
                // cannot tell a failed read from an empty table, but they can iterate the result
                // without a null check.
                return new List<Deposito>();
            }
        }
        /// <summary>
        /// Returns a list with the Utente rows that have this Id, or an empty list if there are
        /// none. It runs the same query as SelectUtente, and GetUtenteById reduces that result to
        /// one object.
        /// </summary>
        public List<Utente> SelectUser(int Id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Query<Utente>("Select * from Utente where Id=?", new object[] { Id });
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Looks up listaSMS rows by Id. An unknown Id gives an empty list.
        /// </summary>
        public List<listaSMS> SelectSmS(int Id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Query<listaSMS>("Select * from listaSMS where Id=?", new object[] { Id });
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Looks up appointments by IdAgenda. A non-empty result means that an appointment with
        /// that agenda id is already stored.
        /// </summary>
        public List<Appuntamenti> ControllaAppuntamento(string Id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    // new[] { Id } is a string array passed as the parameter list. A null Id binds
                    // as NULL, and IdAgenda=NULL is never true, so the result is then empty.
                    return conn.Query<Appuntamenti>("Select * from Appuntamenti where IdAgenda=?", new[] { Id });
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Returns detail rows flagged as sent through WhatsApp, SMS or both.
        /// Updatemessaggiodettagliwathsapp and UpdatemessaggiodettagliSms are the methods that set
        /// those flags.
        /// </summary>
        public List<listaSMSdettagli> ControllaSMS()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Query<listaSMSdettagli>("Select * from listaSMSdettagli where CheckInviatoWhatsApp=1 or CheckInviatoSms=1");
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Returns the detail rows of one intervention, matched on IdIntervento. A null Id becomes
        /// an empty string, as in SelectStoricoInt.
        /// </summary>
        public List<InterventiDettagli> SelectDInt(string Id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Query<InterventiDettagli>("Select * from InterventiDettagli where IdIntervento=?", Id ?? string.Empty);
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Reads a detail row by its own Id, not by its parent intervention; SelectDInt is the
        /// per-intervention read.
        /// </summary>
        public List<InterventiDettagli> SelecDettagliINtervento(int Id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Query<InterventiDettagli>("Select * from InterventiDettagli where Id=?", new object[] { Id });
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Reads one Interventi row by Id. An empty list means there is no such row.
        /// </summary>
        public List<Interventi> SelectIntervento(int Id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Query<Interventi>("Select * from Interventi where Id=?", new object[] { Id });
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Returns the RTC1 reports of one appliance, matched on idApparecchio through a string
        /// parameter.
        /// </summary>
        public List<RapportoRTC1> SelectrtcApp(string Id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Query<RapportoRTC1>("Select * from RapportoRTC1 where idApparecchio=?", new[] { Id });
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// RTC2 counterpart of SelectrtcApp, filtered on idApparecchio.
        /// </summary>
        public List<RapportoRTC2> Selectrtc2App(string Id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Query<RapportoRTC2>("Select * from RapportoRTC2 where idApparecchio=?", new[] { Id });
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Reads one RTC1 report by its own Id.
        /// </summary>
        public List<RapportoRTC1> Selectrtc1(int Id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Query<RapportoRTC1>("Select * from RapportoRTC1 where Id=?", new object[] { Id });
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Reads one RTC2 report by its own Id.
        /// </summary>
        public List<RapportoRTC2> Selectrtc2(int Id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Query<RapportoRTC2>("Select * from RapportoRTC2 where Id=?", new object[] { Id });
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Returns the interventions linked to an agenda entry through IdAgenda. A null Id gives an
        /// empty list.
        /// </summary>
        public List<Interventi> SelectInterventoAgenda(string Id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Query<Interventi>("Select * from Interventi where IdAgenda=?", new[] { Id });
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the interventions that carry the given IdLavoro. UpdateIdIntervento is the
        /// method that writes this value onto a row.
        /// </summary>
        public List<Interventi> SelectInterventoLavoro(string Id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Query<Interventi>("Select * from Interventi where IdLavoro=?", new[] { Id });
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns history rows for a given IdLavoro, while SelectStoricoInt filters the same table
        /// by IdMacchina.
        /// </summary>
        public List<StoricoAssistenza> SelectStoricoAssistenza(string Id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Query<StoricoAssistenza>("Select * from StoricoAssistenza where IdLavoro=?", new[] { Id });
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Runs exactly the same IdLavoro query as SelectInterventoLavoro.
        /// </summary>
        public List<Interventi> VediIntervento(string Id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Query<Interventi>("Select * from Interventi where IdLavoro=?", new[] { Id });
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Reads one Avvisi row by Id.
        /// </summary>
        public List<Avvisi> SelectAvviso(int Id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Query<Avvisi>("Select * from Avvisi where Id=?", new object[] { Id });
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Returns the Avvisi rows tied to an agenda entry through IdAgenda. A null Id gives an
        /// empty list.
        /// </summary>
        public List<Avvisi> ControllaAvviso(string Id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Query<Avvisi>("Select * from Avvisi where IdAgenda=?", new[] { Id });
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Returns appointments whose Annota text equals EFFETTUATO. SQLite's = compares
        /// case-sensitively unless the column declares another collation, so other spellings are
        /// left out.
        /// </summary>
        public List<Appuntamenti> SelectAppuntamentiEffettuati()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Query<Appuntamenti>("Select * from Appuntamenti where Annota='EFFETTUATO'");
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Returns the RTC1 reports marked closed, that is, those whose chiuso holds the text SI.
        /// </summary>
        public List<RapportoRTC1> SelectRTC1Effettuati()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Query<RapportoRTC1>("Select * from RapportoRTC1 where chiuso='SI'");
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Returns the RTC2 reports whose chiuso equals SI.
        /// </summary>
        public List<RapportoRTC2> SelectRTC2Effettuati()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Query<RapportoRTC2>("Select * from RapportoRTC2 where chiuso='SI'");
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        public List<Interventi> SelectInterventiEffettuati()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    string qry = "Select * from Interventi where " +
                        " (InterventoSospeso='6') " +
                        " || " +
                        " (InterventoSospeso='2') " +
                        " || " +
                        " (InterventoSospeso='7') " +
                        " || " +
                        " (InterventoSospeso='8') " +
                        "|| " +
                        " (InterventoSospeso='10') ";




                    return conn.Query<Interventi>(qry);
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Overload that takes one id. It returns the Interventi row with that Id and applies no
        /// status filter.
        /// </summary>
        public List<Interventi> SelectInterventiEffettuati(int id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    // id.ToString() gives a plain number, so for id 42 the statement reads Select
                    // * from Interventi where Id = 42.
                    string qry = "Select * from Interventi where Id = " + id.ToString();




                    return conn.Query<Interventi>(qry);
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Reads the whole Deposito table through raw SQL. The lower-case name deposito reaches the
        /// same table.
        /// </summary>
        public List<Deposito> Selectricambi()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {


                    string qry = "Select * from deposito ";





                    return conn.Query<Deposito>(qry);
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Returns the Avvisi rows whose Blocco value equals the text True.
        /// </summary>
        public List<Avvisi> SelectAvvisiEffettuati()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Query<Avvisi>("Select * from Avvisi where Blocco='True'");
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Reads one Rubrica client by Id.
        /// </summary>
        public List<Rubrica> Selectcliente(int Id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Query<Rubrica>("Select * from Rubrica where Id=?", new object[] { Id });
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Selects only Iva, Idiva and DescrizioneIva, for rows whose Iva equals iva. Any other
        /// tbIva property on the results keeps its default, and a null iva matches nothing.
        /// </summary>
        public List<tbIva> SelecttbivaSelezionata(String iva)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Query<tbIva>("Select Iva, Idiva, DescrizioneIva from tbIva  where Iva=?", new[] { iva });
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Reads the whole TbIvaMobile table.
        /// </summary>
        public List<TbIvaMobile> Selecttbivamobile()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Query<TbIvaMobile>("Select * from TbIvaMobile ");
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Reads all tbIva rows with five of their columns, sorted by iva. Properties outside the
        /// selected columns stay at their defaults.
        /// </summary>
        public List<tbIva> Selecttbiva()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Query<tbIva>("Select Iva, Idiva, DescrizioneIva, Natura, Predefinita from tbIva order by iva");
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Reads the payment terms, sorted by Pagamento.
        /// </summary>
        public List<TblPagamenti> SelecTblPagamenti()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Query<TblPagamenti>("Select * from TblPagamenti order by Pagamento");
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Reads one Apparecchi row by Id.
        /// </summary>
        public List<Apparecchi> SelectApparecchio(int Id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Query<Apparecchi>("Select * from Apparecchi where Id=?", new object[] { Id });
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Returns the appliances owned by one client, matched on IdCliente with the client's int
        /// id.
        /// </summary>
        public List<Apparecchi> SelectApparecchiCliente(int Id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Query<Apparecchi>("Select * from Apparecchi where IdCliente=?", new object[] { Id }).ToList();
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Overwrites the login and company fields of the user with utente.Id. Other columns, such
        /// as the permission flags, keep their stored values.
        /// </summary>
        public bool UpdateUtente(Utente utente)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    // Query runs the UPDATE and maps no rows back. The number of changed rows is
                    // never read, so true is returned even when no user has that Id.
                    conn.Query<Utente>("Update Utente set User=?, Password=?, Dominio=?, PIvaAttivazione=?, IdDitta=? where Id=?", utente.User, utente.Password, utente.Dominio, utente.PIvaAttivazione, utente.IdDitta, utente.Id);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Changes only Dominio and PIvaAttivazione of the user with utente.Id.
        /// </summary>
        public bool Updateditta(Utente utente)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<Utente>("Update Utente set  Dominio=?, PIvaAttivazione=? where Id=?", utente.Dominio, utente.PIvaAttivazione, utente.Id);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Takes a client Id and returns true whenever the statement runs, whether or not a client
        /// has that Id.
        /// </summary>
        public bool UpdateModificacliente(int Id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    // Clears the Modificato flag so the client no longer appears in
                    // SelectClienteModifica.
                    conn.Query<Rubrica>("Update Rubrica set Modificato=0 where Id=?",Id);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Writes the permission flags, colour and enabled state of one user. User, Password and
        /// the company fields are left alone, the reverse of the split in UpdateUtente.
        /// </summary>
        public bool UpdateAutorizzazioniUtente(Utente utente)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<Utente>("Update Utente set Tecnico=?, Agenda=?, Documenti=?, Magazzino=?, Anagrafica=?,Assistenze=?, Fatture=?, Contabilita=?, Tabelle=?, Servizi=?,Blocca=?, Colore=?, Abilitato=? where Id=?", utente.Tecnico, utente.Agenda, utente.Documenti, utente.Magazzino, utente.Anagrafica, utente.Assistenze, utente.Fatture, utente.Contabilita, utente.Tabelle, utente.Servizi, utente.Blocca, utente.Colore, utente.Abilitato, utente.Id);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Sets only ScadAttivazione, for the user with utente.Id.
        /// </summary>
        public bool UpdateAttivazioneUtente(Utente utente)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<Utente>("Update Utente set  ScadAttivazione=? where Id=?", utente.ScadAttivazione, utente.Id);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Overwrites the contact fields of the client with rubrica.Id. The Id=? assignment writes
        /// back the same value the filter uses, so the key does not change.
        /// </summary>
        public bool UpdateCliente(Rubrica rubrica)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<Rubrica>("Update Rubrica set Id=?, Rag_Soc=?, Indirizzo=?, Cap=? , Provincia=? , Comune=? , Telefono=? , Cellulare=? , Email=? where Id=?", rubrica.Id, rubrica.Rag_Soc, rubrica.Indirizzo, rubrica.Cap, rubrica.Provincia, rubrica.Comune, rubrica.Telefono, rubrica.Cellulare, rubrica.Email, rubrica.Id);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Runs the statement text in qry exactly as passed. The SQL in qry alone decides which
        /// Rubrica rows and which columns change.
        /// </summary>
        public bool UpdateModCliente(Rubrica rubrica, string qry)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<Rubrica>(qry);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        public bool UpdateDettInt(InterventiDettagli intervento)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Deletes one detail row by id. DeleteDettagliIntervento runs the same statement.
        /// </summary>
        public bool deleteDettInt(int id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<InterventiDettagli>("delete from InterventiDettagli where id=?", id);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Stores iddett in IDlavorodettaglio of the detail row with the given local id.
        /// </summary>
        public bool UpdateDettIntIdDettagli(int id, int iddett)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<InterventiDettagli>("Update InterventiDettagli set IDlavorodettaglio=?  where id=?", iddett, id);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Stores iddett in IDCostiDipendenti of the InterventiDipendenti row with the given id.
        /// </summary>
        public bool UpdateDettIntIdDip(int id, int iddett)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<InterventiDipendenti>("Update InterventiDipendenti set IDCostiDipendenti=?  where id=?", iddett, id);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Writes iddett into IdDatabase and idl into IdInterventoOffline of the
        /// InterventiDipendenti row with this id. The arguments bind in that order, so swapping
        /// them swaps the columns; the Firme type argument only shapes result rows, and an UPDATE
        /// returns none.
        /// </summary>
        public bool UpdateDettIntFirme(int id, int iddett,int idl)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<Firme>("Update InterventiDipendenti set  IdDatabase=?, IdInterventoOffline=?  where id=?", iddett,idl, id);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        public bool UpdateDettIntIdlavoro(InterventiDettagli intervento)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Flags one detail row as sent by WhatsApp. That takes it out of SelectTableSMSDettagli
        /// and adds it to ControllaSMS.
        /// </summary>
        public bool Updatemessaggiodettagliwathsapp(int id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<listaSMSdettagli>("Update listaSMSdettagli set  CheckInviatoWhatsApp=1  where id=?", id);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// SMS counterpart of the method above. It sets CheckInviatoSms to 1 for the row, with the
        /// same effect on the two SMS readers.
        /// </summary>
        public bool UpdatemessaggiodettagliSms(int id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<listaSMSdettagli>("Update listaSMSdettagli set  CheckInviatoSms=1  where id=?", id);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        public bool UpdateAppuntamento(Appuntamenti appuntamento)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                  
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        public bool UpdateAppuntamentoEffettuato(Appuntamenti appuntamento)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                   
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        public bool UpdateInterventoEffettuato(Interventi intervento)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {                   
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Writes idLavoro onto the intervention with local Id id, so that SelectInterventoLavoro
        /// and VediIntervento can find it.
        /// </summary>
        public bool UpdateIdIntervento(string idLavoro, int id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<Interventi>("Update interventi set IdLavoro=? where Id=?", idLavoro, id);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Rewrites every listed column of the RTC1 report with rtc.Id from the object. Any field
        /// left unset on rtc overwrites the stored value with its default.
        /// </summary>
        public bool Updatertc1(RapportoRTC1 rtc)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    // The 21 values bind to the ? marks in order, and rtc.Id binds last, to the
                    // where clause. Adding a column means adding it at the same position in both
                    // the SQL and the argument list.
                    conn.Query<RapportoRTC1>("Update RapportoRTC1 set Apparecchio=?,  Indirizzo=?, Cliente=?, idApparecchio=?, DataInterv=?, DalleOre=?, AlleOre=?, temp_fumi=?, Temp_Amb=?, O2=?, Co2=?, Bacharach=?, RenConPotNom=?, Temp_Mandata=?, Nox=?, osservazioni=?, raccomandazioni=?, prescrizioni=?, Tecnico=?, Bollino=?, Chiuso=? where Id=?", rtc.Apparecchio, rtc.Indirizzo, rtc.Cliente, rtc.idApparecchio, rtc.DataInterv, rtc.DalleOre, rtc.AlleOre, rtc.temp_fumi, rtc.Temp_Amb, rtc.O2, rtc.Co2, rtc.Bacharach, rtc.RenConPotNom, rtc.Temp_Mandata, rtc.Nox, rtc.osservazioni, rtc.raccomandazioni, rtc.prescrizioni, rtc.Tecnico, rtc.Bollino, rtc.Chiuso, rtc.Id);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Full rewrite of one RTC2 report by rtc.Id, climate readings included. Unset fields
        /// overwrite stored values, as in Updatertc1.
        /// </summary>
        public bool Updatertc2(RapportoRTC2 rtc)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    // The last three SET columns come after Chiuso, and the arguments follow that
                    // same order: 23 values, then rtc.Id.
                    conn.Query<RapportoRTC2>("Update RapportoRTC2 set Apparecchio=?,  Indirizzo=?, Cliente=?, idApparecchio=?, DataInterv=?, DalleOre=?, AlleOre=?, ClimaSurriscaldamento=?, ClimaSottoraffreddamento=?, ClimaTCondensa=?, ClimaTEvaporazione=?, ClimaTIngLatoEst=?, ClimaTUscLatoEst=?, ClimaTIngLatoUtente=?, osservazioni=?, raccomandazioni=?, prescrizioni=?, Tecnico=?, Bollino=?, Chiuso=?, ClimaTUscLatoUtente=?, ClimaNumeroCircuito=?, PotenzaAssorbita=? where Id=?", rtc.Apparecchio, rtc.Indirizzo, rtc.Cliente, rtc.idApparecchio, rtc.DataInterv, rtc.DalleOre, rtc.AlleOre, rtc.ClimaSurriscaldamento, rtc.ClimaSottoraffreddamento, rtc.ClimaTCondensa, rtc.ClimaTEvaporazione, rtc.ClimaTIngLatoEst, rtc.ClimaTUscLatoEst, rtc.ClimaTIngLatoUtente, rtc.osservazioni, rtc.raccomandazioni, rtc.prescrizioni, rtc.Tecnico, rtc.Bollino, rtc.Chiuso, rtc.ClimaTUscLatoUtente, rtc.ClimaNumeroCircuito, rtc.PotenzaAssorbita, rtc.Id);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Writes avviso.Blocco to the notice with avviso.Id. SelectAvvisiEffettuati then filters
        /// on the stored value.
        /// </summary>
        public bool UpdateAvvisoEffettuato(Avvisi avviso)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<Avvisi>("Update avvisi set blocco=? where Id=?", avviso.Blocco, avviso.Id);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Deletes every user whose id is above 1, so the row with id 1, and any row with a lower
        /// id, stays.
        /// </summary>
        public bool DeleteUtente()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<App.Garvedor.Domain.Utente>("Delete  from Utente where id >1");
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Removes listaSMS rows whose id is greater than 1, keeping id 1 and below.
        /// </summary>
        public bool DeletelistaSMS()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    // The generic type passed to Query only shapes the rows it maps back. A DELETE
                    // returns none, so Utente here has no bearing on which table is touched.
                    conn.Query<App.Garvedor.Domain.Utente>("Delete  from listaSMS where id >1");
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Applies the same id &gt; 1 rule to listaSMSdettagli.
        /// </summary>
        public bool DeletelistaSMSdettagli()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<App.Garvedor.Domain.Utente>("Delete  from listaSMSdettagli where id >1");
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Removes Firme rows whose id is above 1.
        /// </summary>
        public bool DeleteFirme()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<App.Garvedor.Domain.Utente>("Delete  from Firme where id >1");
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// sqlite-net Delete removes the row whose primary key equals that of rubrica. The object's
        /// other property values play no part.
        /// </summary>
        public bool DeleteRubrica(Rubrica rubrica)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Delete(rubrica);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Empties Rubrica completely, with no id threshold.
        /// </summary>
        public bool DeleteClienti()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<App.Garvedor.Domain.Rubrica>("Delete  from Rubrica");
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Empties Apparecchi.
        /// </summary>
        public bool DeleteApparecchi()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<App.Garvedor.Domain.Apparecchi>("Delete  from Apparecchi");
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Removes stock rows whose iddeposito is above 1. DeletedepositoTutto removes them all.
        /// </summary>
        public bool Deletedeposito()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<App.Garvedor.Domain.Deposito>("Delete  from Deposito where iddeposito>1");
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Empties Deposito.
        /// </summary>
        public bool DeletedepositoTutto()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<App.Garvedor.Domain.Deposito>("Delete  from Deposito");
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Removes only the appointments whose annota is DA EFFETTUARE, so rows marked otherwise,
        /// such as EFFETTUATO, stay. DeleteAgenda clears everything.
        /// </summary>
        public bool DeleteAppuntamenti()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<App.Garvedor.Domain.Appuntamenti>("Delete  from Appuntamenti where annota='DA EFFETTUARE'");
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Empties Appuntamenti, whatever the annota value.
        /// </summary>
        public bool DeleteAgenda()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<App.Garvedor.Domain.Appuntamenti>("Delete  from Appuntamenti");
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Empties Avvisi.
        /// </summary>
        public bool DeleteAvvisi()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<App.Garvedor.Domain.Avvisi>("Delete  from Avvisi");
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Deletes one appointment by its local id.
        /// </summary>
        public bool DeleteAppuntamento(int id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<App.Garvedor.Domain.Appuntamenti>("Delete  from Appuntamenti where id=?", id);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Deletes all history rows of one machine, matched on idMacchina. A null id binds as NULL
        /// and deletes nothing.
        /// </summary>
        public bool DeleteStorico(string id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<App.Garvedor.Domain.StoricoAssistenza>("Delete  from StoricoAssistenza where idMacchina=?", id);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Empties StoricoAssistenza.
        /// </summary>
        public bool DeleteStoricoAssistenza()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<App.Garvedor.Domain.StoricoAssistenza>("Delete  from StoricoAssistenza");
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Deletes one client by id. This statement does not touch the client's Apparecchi rows.
        /// </summary>
        public bool DeleteCliente(int id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<App.Garvedor.Domain.Rubrica>("Delete  from rubrica where id=?", id);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Deletes one appliance by id.
        /// </summary>
        public bool DeleteApparecchio(int id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<App.Garvedor.Domain.Apparecchi>("Delete  from apparecchi where id=?", id);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Deletes one intervention by id. Its InterventiDettagli rows stay until they are removed
        /// separately.
        /// </summary>
        public bool DeleteIntervento(int id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<App.Garvedor.Domain.Interventi>("Delete  from interventi where id=?", id);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Deletes one Firme row by id.
        /// </summary>
        public bool DeleteFirma(int id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<App.Garvedor.Domain.Interventi>("Delete  from firme where id=?", id);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Empties the interventi table.
        /// </summary>
        public bool DeleteInterventi()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<App.Garvedor.Domain.Interventi>("Delete  from interventi");
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Deletes one detail row by its own id, with the same statement as deleteDettInt.
        /// </summary>
        public bool DeleteDettagliIntervento(int id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<App.Garvedor.Domain.InterventiDettagli>("Delete  from InterventiDettagli where id=?", id);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Empties InterventiDettagli.
        /// </summary>
        public bool DeleteDettagliInterventi()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<App.Garvedor.Domain.InterventiDettagli>("Delete  from InterventiDettagli");
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Empties tbIva.
        /// </summary>
        public bool Deletetbiva()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<App.Garvedor.Domain.tbIva>("Delete  from tbIva");
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Empties TbIvaMobile.
        /// </summary>
        public bool Deletetbivamobile()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<App.Garvedor.Domain.TbIvaMobile>("Delete  from TbIvaMobile");
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Deletes one RTC1 report by id.
        /// </summary>
        public bool Deletertc1(int id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<App.Garvedor.Domain.RapportoRTC1>("Delete  from RapportoRTC1 where id=?", id);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Empties both report tables, RTC1 first and then RTC2, as two separate statements with no
        /// transaction around them. If the second fails, the first stays done and false is
        /// returned.
        /// </summary>
        public bool Deletertc()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<App.Garvedor.Domain.RapportoRTC1>("Delete  from RapportoRTC1");
                    conn.Query<App.Garvedor.Domain.RapportoRTC1>("Delete  from RapportoRTC2");
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Deletes one RTC2 report by id.
        /// </summary>
        public bool Deletertc2(int id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<App.Garvedor.Domain.RapportoRTC2>("Delete  from RapportoRTC2 where id=?", id);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Deletes one notice by id.
        /// </summary>
        public bool DeleteAvviso(int id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<App.Garvedor.Domain.Avvisi>("Delete  from avvisi where id=?", id);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Runs the same query as SelectUser.
        /// </summary>
        public List<Utente> SelectUtente(int Id)
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    return conn.Query<Utente>("Select * from Utente where Id=?", new object[] { Id });
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Single-user form of SelectUtente. It returns the first matching Utente, or null both
        /// when no user has this id and when an SQLiteException occurs.
        /// </summary>
        public Utente GetUtenteById(int id)
        {
            try
            {
                // The using declaration disposes the connection when the method returns, including
                // when an exception leaves for the catch.
                using var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true);
                // Query returns a list, which may be empty, and FirstOrDefault turns an empty list
                // into null.
                return conn.Query<Utente>("Select * from Utente where Id=?", new object[] { id })?.FirstOrDefault();
            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Tables the types.
        /// </summary>
        /// <returns>The types.</returns>
        static readonly Type[] tableTypes = new Type[]
        {
            typeof(Apparecchi),
            typeof(AppMessaggi),
            typeof(Appuntamenti),
            typeof(AppuntamentiMacchine),
            typeof(Avvisi),
            typeof(CantiereOpere),
            typeof(Combusti),
            typeof(Collabor),
            typeof(Comuni),
            typeof(Dati_Ditta),
            typeof(Deposito),
            typeof(Firme),
            typeof(CassaTecnico),
            typeof(GiornateCantiere),
            typeof(GiornateCantiereLavorazione),
            typeof(GiornateCantiereMateriali),
            typeof(GiornataCostiDipendenti),
            typeof(Installatori),
            typeof(Interventi),
            typeof(InterventiDettagli),
            typeof(InterventiDipendenti),
            typeof(listaSMS),
            typeof(listaSMSdettagli),
            typeof(Marche),
            typeof(Mittente),
            typeof(RapportoControllo),
            typeof(RapportoRTC1),
            typeof(RapportoRTC2),
            typeof(Rubrica),
            typeof(Scontrini),
            typeof(ScontriniDettagli),
            typeof(ScontriniConfigurazioni),
            typeof(StoricoAssistenza),
            typeof(TbIvaMobile),
            typeof(tbIva),
            typeof(TblPagamenti),
            typeof(TblTipoScadenza),
            typeof(TecniciInterventi),
            typeof(Utente),
            typeof(VocePredefinitaScontrino),
        };
    }
}
