/*
 * Copies reference tables from the server into the local SQLite file Utenti.db. Each read sends a
 * SQL string through UtilityArchivi.leggiRigheServer, walks the returned rows as JObjects, copies
 * each key that is present into a domain record and inserts it, through this class's helpers or a
 * Leggi* class. The helpers here open and dispose their own connection, so each insert commits
 * alone and nothing is rolled back when a later step fails. LeggiTabella is the full reload, and
 * PuliscieAggiorna runs it after reinitializing the database. LeggiUtente copies the local user's
 * permissions from the server's collabor row.
 */
using Android.Util;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Resources.DataHelper;
using Newtonsoft.Json.Linq;
using SQLite;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace App.Garvedor.mysql
{
   // leggo tutte le tabelle tranne i Clienti
    public class LeggiTabelle
    {

        /// <summary>
        /// Local database helper. LeggiUtente reads user 1 through it, then replaces it with a new
        /// instance before writing permissions.
        /// </summary>
        Database db = new Database();
        /// <summary>
        /// Filled by LeggiUtente from SelectUtente(1); only its first element is read.
        /// </summary>
        private List<Utente> lstSource = new List<Utente>();
        /// <summary>
        /// Shared SQL text that LeggiTabella, LeggiTabellaComuni and LeggiUtente overwrite before
        /// each server read, so its value only means something right after assignment.
        /// </summary>
        private string sql;
        /// <summary>
        /// Server gateway: leggiRigheServer gives an ArrayList whose elements are read as JObject
        /// rows, and leggiRigaServer gives a Hashtable for a single row.
        /// </summary>
        private UtilityArchivi ua = new UtilityArchivi();
        /// <summary>
        /// Environment.SpecialFolder.Personal; every connection in this class opens Utenti.db in
        /// this folder.
        /// </summary>
        private string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
        /// <summary>
        /// Reinitializes the local database with ReinitializeDataBase(false), then reloads every
        /// table through LeggiTabella. LeggiTabella catches its own exceptions and its result is
        /// not used, so this returns true unless an SQLiteException is thrown on the way; other
        /// exception types from the reinitialization reach the caller.
        /// </summary>
        public bool PuliscieAggiorna()
        {
            try
            {
                SQLiteConnection conn;
                using (conn = new SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db"), true))
                {
                    new App.Garvedor.mysql.Resources.DataHelper.Database().ReinitializeDataBase(false);
                    LeggiTabella(true);
                }

                return true;
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);

               
                return false;
            }
        }

        /// <summary>
        /// Empties the local Comuni table. The DELETE runs through Query, whose empty result is
        /// discarded, and false comes back only after an SQLiteException has been logged under the
        /// tag SQLiteEx.
        /// </summary>
        public bool DeleteComuni()
        {
            try
            {
                SQLiteConnection conn;
                using (conn = new SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<App.Garvedor.Domain.Comuni>("Delete from Comuni");
                }

                return true;
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);

              
                return false;
            }
        }

        /// <summary>
        /// Same pattern for tbIva; LeggiTabella calls it before reloading that table from the
        /// server.
        /// </summary>
        public bool Deleteiva()
        {
            try
            {
                SQLiteConnection conn;
                using (conn = new SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<App.Garvedor.Domain.tbIva>("Delete  from tbIva ");
                }

                return true;
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);

                

                return false;
            }
        }

        /// <summary>
        /// Same pattern for TblPagamenti, also emptied at the start of LeggiTabella.
        /// </summary>
        public bool DeletePagamenti()
        {
            try
            {
                SQLiteConnection conn;
                using (conn = new SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<App.Garvedor.Domain.TblPagamenti>("Delete  from TblPagamenti ");
                }

                return true;
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);

               

                return false;
            }
        }

        /// <summary>
        /// Same pattern for Marche, the first table LeggiTabella empties.
        /// </summary>
        public bool DeleteMarche()
        {
            try
            {
                SQLiteConnection conn;
                using (conn = new SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<Marche>("Delete  from Marche ");
                }

                return true;
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);

              
                return false;
            }
        }

        /// <summary>
        /// Each Insert* helper inserts one record in its own connection and returns the key the
        /// caller set on it. On an SQLiteException (for example a broken table constraint) it logs
        /// and returns a fallback that differs per helper: an empty string here, "0" for Marche,
        /// Collabor and tbIva, and null for Dati_Ditta and Combusti. Callers in this class ignore
        /// the return value, so a failed row is skipped and the loop goes on.
        /// </summary>
        public string InsertApptbPagamenti(TblPagamenti app)
        {
            try
            {

                SQLiteConnection conn;
                using (conn = new SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Insert(app);
                    return app.IdPagamento;
                }

            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);

                

                return "";

            }
        }


        public string InsertAppMarche(Marche app)
        {
            try
            {

                SQLiteConnection conn;
                using (conn = new SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Insert(app);
                    return app.IdMarca;
                }

            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);

                

                return "0";

            }
        }

        public string InsertAppCollabor(Collabor app)
        {
            try
            {

                SQLiteConnection conn;
                using (conn = new SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Insert(app);
                    return app.IdTecnico;
                }

            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);

              

                return "0";

            }
        }

        public string InsertAppDati_Ditta(Dati_Ditta app)
        {
            try
            {
                SQLiteConnection conn;
                using (conn = new SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Insert(app);
                    return app.IdDitta;
                }

            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);

                return null;

            }
        }

        public string InsertAppTbiva(tbIva app)
        {
            try
            {

                SQLiteConnection conn;
                using (conn = new SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Insert(app);
                    return app.Idiva;
                }

            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);

                

                return "0";

            }
        }

        public string InsertAppCombusti(Combusti app)
        {
            try
            {
                SQLiteConnection conn;
                using (conn = new SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Insert(app);
                    return app.Codice;
                }

            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);

                return null;

            }
        }

        /// <summary>
        /// Looks up local Comuni rows by IdComune. sqlite-net binds Id to the ? placeholder, so it
        /// needs no escaping, and SQLite matches the lower-case table and column names regardless
        /// of case. A missing town gives an empty list; an SQLiteException gives null.
        /// </summary>
        public List<Comuni> ControllaComune(string Id)
        {

            try
            {
                SQLiteConnection conn;

                using (conn = new SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db"), true))
                {
                    string sql = "Select * from comuni where idcomune=?";
                    return conn.Query<Comuni>(sql, Id);
                }
            }
            catch (SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);

               

                return null;

            }
        }

        /// <summary>
        /// Adds only towns whose IdComune is not stored locally yet, so running it again inserts
        /// just new rows. It returns its argument unchanged and has no try block, so server errors
        /// reach the caller.
        /// </summary>
        public bool LeggiTabellaComuni(bool check)
        {
            // The lookups below use the names as written in this select list (cap1, prov). JObject
            // key lookup is case-sensitive, so the two sides have to change together.
            this.sql = "SELECT        IdComune, Descrizione, cap1, prov, Durezza\r\n" +
                            "FROM            t_comuni";
            List<Comuni> comuni = new List<Comuni>();
            ArrayList elencoRecord = ua.leggiRigheServer(this.sql);

            Comuni record = new Comuni();
            foreach (JObject rigaJson in elencoRecord)
            {
                // One local lookup per server row; LeggiComuni inserts a new Comuni only when no
                // local row matches.
                comuni = ControllaComune(rigaJson["IdComune"].ToString());
                if (comuni.Count == 0)
                {
                    record = new Comuni();
                    if (rigaJson["IdComune"] != null)
                    {
                        record.IdComune = rigaJson["IdComune"].ToString();
                    }
                    if (rigaJson["Descrizione"] != null)
                    {
                        record.Descrizione = rigaJson["Descrizione"].ToString();
                    }
                    if (rigaJson["prov"] != null)
                    {
                        record.Prov = rigaJson["prov"].ToString();
                    }
                    if (rigaJson["cap1"] != null)
                    {
                        record.Cap = rigaJson["cap1"].ToString();
                    }
                    if (rigaJson["Durezza"] != null)
                    {
                        record.Durezza = rigaJson["Durezza"].ToString();
                    }
                    new LeggiComuni().Insert(record);

                }
            }
            return check;
        }


        /// <summary>
        /// Reloads the reference tables in a fixed order: Dati_Ditta, Marche, T_Comuni,
        /// Installatori, tbIva, Combusti, TblPagamenti, collabor, TblTipoScadenza,
        /// ScontriniConfigurazioni, then LeggiMittente. Any exception ends the run and returns
        /// false. Tables finished before it stay filled, because every insert has already
        /// committed.
        /// </summary>
        public bool LeggiTabella(bool check)
        {
            try
            {
                ConfiguraMobile configura = new ConfiguraMobile();
                configura.Riattiva(false);
                // Only Marche, tbIva and TblPagamenti are emptied here; the other tables loaded
                // below are not cleared by this method.
                this.DeleteMarche();
                this.Deleteiva();
                this.DeletePagamenti();
                this.sql = "SELECT IdDitta, Nome_Ditta, Via, Numero, Logo, Sede_Ditta_Citta, Cap, Marchio FROM Dati_Ditta ";
                // A key missing from a row leaves that field unset. A key present with a JSON null
                // passes the != null check and becomes an empty string, because JValue.ToString
                // gives "" for null.
                ArrayList elencoRecord = ua.leggiRigheServer(this.sql);

                Dati_Ditta record = new Dati_Ditta();
                // foreach casts each ArrayList element to JObject. An element of another type
                // throws InvalidCastException and ends the whole run through the catch at the
                // bottom.
                foreach (JObject rigaJson in elencoRecord)
                {
                    // A fresh record for each row, so no value carries over from the previous
                    // server row.
                    record = new Dati_Ditta();
                    if (rigaJson["IdDitta"] != null)
                    {
                        record.IdDitta = rigaJson["IdDitta"].ToString();
                    }
                    if (rigaJson["Nome_Ditta"] != null)
                    {
                        record.Nome_Ditta = rigaJson["Nome_Ditta"].ToString();
                    }
                    if (rigaJson["Via"] != null)
                    {
                        record.Via = rigaJson["Via"].ToString();
                    }
                    if (rigaJson["Numero"] != null)
                    {
                        record.Numero = rigaJson["Numero"].ToString();
                    }
                    if (rigaJson["Sede_Ditta_Citta"] != null)
                    {
                        record.Sede_Ditta_Citta = rigaJson["Sede_Ditta_Citta"].ToString();
                    }
                    if (rigaJson["Cap"] != null)
                    {
                        record.Cap = rigaJson["Cap"].ToString();
                    }
                    if (rigaJson["Provincia"] != null)
                    {
                        record.Provincia = rigaJson["Provincia"].ToString();
                    }

                    if (rigaJson["Logo"] != null)
                    {
                        record.Logo = rigaJson["Logo"].ToString();
                    }
                    if (rigaJson["Marchio"] != null)
                    {
                        record.Marchio = rigaJson["Marchio"].ToString();
                    }


                    this.InsertAppDati_Ditta(record);
                }

                // Marche was emptied at the start of this method, so these inserts rebuild it from
                // the server rows alone.
                this.sql = "Select IdMarca, Descrizione FROM Marche";
                elencoRecord = ua.leggiRigheServer(this.sql);

                Marche rMarche = new Marche();
                foreach (JObject rigaJson in elencoRecord)
                {
                    rMarche = new Marche();
                    if (rigaJson["IdMarca"] != null)
                    {
                        rMarche.IdMarca = rigaJson["IdMarca"].ToString();
                    }
                    if (rigaJson["Descrizione"] != null)
                    {
                        rMarche.Descrizione = rigaJson["Descrizione"].ToString();
                    }



                    InsertAppMarche(rMarche);
                }
                // The alias Cap1 As Cap makes Cap the key read below, while LeggiTabellaComuni
                // reads the same column as cap1. Unlike that method, this loop inserts every row
                // through LeggiComuni.Insert with no ControllaComune check.
                this.sql = "Select IdComune, Descrizione, Prov, Cap1 As Cap, Durezza FROM T_Comuni";
                elencoRecord = ua.leggiRigheServer(this.sql);
                LeggiComuni comuni = new LeggiComuni();
                Comuni rComuni = new Comuni();
                foreach (JObject rigaJson in elencoRecord)
                {
                    rComuni = new Comuni();
                    if (rigaJson["IdComune"] != null)
                    {
                        rComuni.IdComune = rigaJson["IdComune"].ToString();
                    }
                    if (rigaJson["Descrizione"] != null)
                    {
                        rComuni.Descrizione = rigaJson["Descrizione"].ToString();
                    }
                    if (rigaJson["Prov"] != null)
                    {
                        rComuni.Prov = rigaJson["Prov"].ToString();
                    }
                    if (rigaJson["Cap"] != null)
                    {
                        rComuni.Cap = rigaJson["Cap"].ToString();
                    }
                    if (rigaJson["Durezza"] != null)
                    {
                        rComuni.Durezza = rigaJson["Durezza"].ToString();
                    }
                    comuni.Insert(rComuni);
                }


                // Installatori rows go through LeggiInstallatori.Insert rather than a helper of
                // this class.
                this.sql = "Select IdInstallatore, RagioneSociale FROM Installatori";
                elencoRecord = ua.leggiRigheServer(this.sql);

                LeggiInstallatori Leggi = new LeggiInstallatori();
                foreach (JObject rigaJson in elencoRecord)
                {
                    Installatori rInstallatori = new Installatori();
                    if (rigaJson["IdInstallatore"] != null)
                    {
                        rInstallatori.IdInstallatore = rigaJson["IdInstallatore"].ToString();
                    }
                    if (rigaJson["RagioneSociale"] != null)
                    {
                        rInstallatori.RagioneSociale = rigaJson["RagioneSociale"].ToString();
                    }

                    Leggi.Insert(rInstallatori);
                }
                // The server key is IDIva, as written here, and it is copied into Idiva. Iva goes
                // through UtilityArchivi.ValoreItaliano before storing, as CostoAzienda does in
                // the collabor step.
                this.sql = "Select IDIva,Iva,DescrizioneIva, Natura, Predefinita FROM tbIva";
                elencoRecord = ua.leggiRigheServer(this.sql);

                tbIva rtbIva = new tbIva();
                foreach (JObject rigaJson in elencoRecord)
                {
                    rtbIva = new tbIva();
                    if (rigaJson["IDIva"] != null)
                    {
                        rtbIva.Idiva = rigaJson["IDIva"].ToString();
                    }
                    if (rigaJson["DescrizioneIva"] != null)
                    {
                        rtbIva.DescrizioneIva = rigaJson["DescrizioneIva"].ToString();
                    }
                    if (rigaJson["Iva"] != null)
                    {
                        rtbIva.Iva = UtilityArchivi.ValoreItaliano(rigaJson["Iva"].ToString());
                    }
                    if (rigaJson["Natura"] != null)
                    {
                        rtbIva.Natura = rigaJson["Natura"].ToString();
                    }
                    if (rigaJson["Predefinita"] != null)
                    {
                        rtbIva.Predefinita = rigaJson["Predefinita"].ToString();
                    }



                    InsertAppTbiva(rtbIva);
                }

                this.sql = "Select Codice, Desc_Comb, Refrigerante, TipoFluidoCaldaia, Gwp FROM Combusti";
                elencoRecord = ua.leggiRigheServer(this.sql);

                Combusti rCombusti = new Combusti();
                foreach (JObject rigaJson in elencoRecord)
                {
                    rCombusti = new Combusti();
                    if (rigaJson["Codice"] != null)
                    {
                        rCombusti.Codice = rigaJson["Codice"].ToString();
                    }
                    if (rigaJson["Desc_Comb"] != null)
                    {
                        rCombusti.Desc_Comb = rigaJson["Desc_Comb"].ToString();
                    }
                    if (rigaJson["Refrigerante"] != null)
                    {
                        rCombusti.Refrigerante = rigaJson["Refrigerante"].ToString();
                    }
                    if (rigaJson["TipoFluidoCaldaia"] != null)
                    {
                        rCombusti.TipoFluidoCaldaia = rigaJson["TipoFluidoCaldaia"].ToString();
                    }
                    if (rigaJson["Gwp"] != null)
                    {
                        rCombusti.Gwp = rigaJson["Gwp"].ToString();
                    }



                    InsertAppCombusti(rCombusti);
                }

                this.sql = "Select Codice, Desc_Comb, Refrigerante, TipoFluidoCaldaia, Gwp FROM Combusti";
                elencoRecord = ua.leggiRigheServer(this.sql);


                foreach (JObject rigaJson in elencoRecord)
                {
                    Combusti map = new Combusti();
                    if (rigaJson["Codice"] != null)
                    {
                        map.Codice = rigaJson["Codice"].ToString();
                    }
                    if (rigaJson["Desc_Comb"] != null)
                    {
                        map.Desc_Comb = rigaJson["Desc_Comb"].ToString();
                    }
                    if (rigaJson["Refrigerante"] != null)
                    {
                        map.Refrigerante = rigaJson["Refrigerante"].ToString();
                    }
                    if (rigaJson["TipoFluidoCaldaia"] != null)
                    {
                        map.TipoFluidoCaldaia = rigaJson["TipoFluidoCaldaia"].ToString();
                    }
                    if (rigaJson["Gwp"] != null)
                    {
                        map.Gwp = rigaJson["Gwp"].ToString();
                    }



                    InsertAppCombusti(map);
                }


                // TblPagamenti was emptied at the start, so this rebuilds it; a row whose insert
                // fails is only logged and skipped.
                this.sql = "Select IdPagamento, Pagamento FROM TblPagamenti";
                elencoRecord = ua.leggiRigheServer(this.sql);

                foreach (JObject rigaJson in elencoRecord)
                {
                    TblPagamenti rTblPagamenti = new TblPagamenti();
                    if (rigaJson["IdPagamento"] != null)
                    {
                        rTblPagamenti.IdPagamento = rigaJson["IdPagamento"].ToString();
                    }
                    if (rigaJson["Pagamento"] != null)
                    {
                        rTblPagamenti.Pagamento = rigaJson["Pagamento"].ToString();
                    }


                    InsertApptbPagamenti(rTblPagamenti);
                }

                // Only collaborators with TipoTecnico above 0 are copied, and the server's
                // IdCollaboratoe and NOM_COG become IdTecnico and Tecnico locally. The spaces that
                // open each fragment keep the words apart once the strings are joined.
                this.sql = "SELECT   IdCollaboratoe, NOM_COG, CostoAzienda " +
                                "FROM            collabor" +
                                  " WHERE        (TipoTecnico > 0)";
                elencoRecord = ua.leggiRigheServer(this.sql);



                foreach (JObject rigaJson in elencoRecord)
                {
                    Collabor rCollabor = new Collabor();
                    if (rigaJson["IdCollaboratoe"] != null)
                    {
                        rCollabor.IdTecnico = rigaJson["IdCollaboratoe"].ToString();
                    }
                    if (rigaJson["NOM_COG"] != null)
                    {
                        rCollabor.Tecnico = rigaJson["NOM_COG"].ToString();
                    }
                    if (rigaJson["CostoAzienda"] != null)
                    {
                        rCollabor.CostoAzienda = UtilityArchivi.ValoreItaliano(rigaJson["CostoAzienda"].ToString());
                    }
                    InsertAppCollabor(rCollabor);
                }


                LeggiTblTipoScadenza leggi = new LeggiTblTipoScadenza();
                // SELECT * returns whatever columns the server table has. Each field below is
                // filled only when its key is in the row, so a column the server lacks leaves that
                // field unset.
                this.sql = "SELECT * FROM TblTipoScadenza ";
                elencoRecord = ua.leggiRigheServer(this.sql);

                TblTipoScadenza record11 = new TblTipoScadenza();
                foreach (JObject rigaJson in elencoRecord)
                {
                    record11 = new TblTipoScadenza();
                    if (rigaJson["IdTipoScadenza"] != null)
                    {
                        record11.IdTipoScadenza = rigaJson["IdTipoScadenza"].ToString();
                    }
                    if (rigaJson["TipoImpianto"] != null)
                    {
                        record11.TipoImpianto = rigaJson["TipoImpianto"].ToString();
                    }

                    if (rigaJson["Descrizione"] != null)
                    {
                        record11.Descrizione = rigaJson["Descrizione"].ToString();
                    }
                    if (rigaJson["FlagScadenzaAnalisi"] != null)
                    {
                        record11.FlagScadenzaAnalisi = rigaJson["FlagScadenzaAnalisi"].ToString();
                    }
                    if (rigaJson["CadenzaAnnualeAnalisiGas"] != null)
                    {
                        record11.CadenzaAnnualeAnalisiGas = rigaJson["CadenzaAnnualeAnalisiGas"].ToString();
                    }
                    if (rigaJson["CadenzaAnnualeAnalisiOlio"] != null)
                    {
                        record11.CadenzaAnnualeAnalisiOlio = rigaJson["CadenzaAnnualeAnalisiOlio"].ToString();
                    }
                    if (rigaJson["FlagScadMeno8AnniGas"] != null)
                    {
                        record11.FlagScadMeno8AnniGas = rigaJson["FlagScadMeno8AnniGas"].ToString();
                    }
                    if (rigaJson["NrAnniValiditaAttivazioneGas"] != null)
                    {
                        record11.NrAnniValiditaAttivazioneGas = rigaJson["NrAnniValiditaAttivazioneGas"].ToString();
                    }
                    if (rigaJson["CadenzaSpecialeAnniAnalisiGas"] != null)
                    {
                        record11.CadenzaSpecialeAnniAnalisiGas = rigaJson["CadenzaSpecialeAnniAnalisiGas"].ToString();
                    }

                    if (rigaJson["CadenzaSpecialeAnniManutenzioneGas"] != null)
                    {
                        record11.CadenzaSpecialeAnniManutenzioneGas = rigaJson["CadenzaSpecialeAnniManutenzioneGas"].ToString();
                    }
                    if (rigaJson["CadenzaSpecialeAnniBollino"] != null)
                    {
                        record11.CadenzaSpecialeAnniBollino = rigaJson["CadenzaSpecialeAnniBollino"].ToString();
                    }

                    if (rigaJson["FlagScadenzaBollino"] != null)
                    {
                        record11.FlagScadenzaBollino = rigaJson["FlagScadenzaBollino"].ToString();
                    }
                    if (rigaJson["CadenzaAnniBollinoMeno35KwattGas"] != null)
                    {
                        record11.CadenzaAnniBollinoMeno35KwattGas = rigaJson["CadenzaAnniBollinoMeno35KwattGas"].ToString();
                    }
                    if (rigaJson["CadenzaAnniBollinoMagg35KwattGas"] != null)
                    {
                        record11.CadenzaAnniBollinoMagg35KwattGas = rigaJson["CadenzaAnniBollinoMagg35KwattGas"].ToString();
                    }

                    if (rigaJson["CadenzaAnniBollinoOlio"] != null)
                    {
                        record11.CadenzaAnniBollinoOlio = rigaJson["CadenzaAnniBollinoOlio"].ToString();
                    }
                    if (rigaJson["CadenzaAnniBollinoClima"] != null)
                    {
                        record11.CadenzaAnniBollinoClima = rigaJson["CadenzaAnniBollinoClima"].ToString();
                    }
                    if (rigaJson["FlagScadenzaManutenzione"] != null)
                    {
                        record11.FlagScadenzaManutenzione = rigaJson["FlagScadenzaManutenzione"].ToString();
                    }


                    if (rigaJson["TipoScadenzaManutenzione"] != null)
                    {
                        record11.TipoScadenzaManutenzione = rigaJson["TipoScadenzaManutenzione"].ToString();
                    }
                    if (rigaJson["CadenzaManutenzioneAnni"] != null)
                    {
                        record11.CadenzaManutenzioneAnni = rigaJson["CadenzaManutenzioneAnni"].ToString();
                    }
                    if (rigaJson["CadenzaManutenzioneGG"] != null)
                    {
                        record11.CadenzaManutenzioneGG = rigaJson["CadenzaManutenzioneGG"].ToString();
                    }
                    if (rigaJson["FlagScadBollinoMeno8AnniGas"] != null)
                    {
                        record11.FlagScadBollinoMeno8AnniGas = rigaJson["FlagScadBollinoMeno8AnniGas"].ToString();
                    }


                    leggi.Insert(record11);
                }

                LeggiScontriniConfigurazioni scontini = new LeggiScontriniConfigurazioni();
                // Every column copied below is named in this select list, so the key checks pass
                // for each column the server returns.
                this.sql = "SELECT Id, Reparto1, Reparto2, Reparto3, Reparto4, MaxCaratteri, MaxImporto, RagioneSociale, Via, Comune, PartitaIva, Telefono, Matricola FROM ScontriniConfigurazioni ";
                elencoRecord = ua.leggiRigheServer(this.sql);

                ScontriniConfigurazioni record12 = new ScontriniConfigurazioni();
                foreach (JObject rigaJson in elencoRecord)
                {
                    record12 = new ScontriniConfigurazioni();
                    if (rigaJson["Id"] != null)
                    {
                        // Id is the only column converted to a number, through Parser.ParseInt32
                        // with 0 as its second argument; every other column is stored as text.
                        record12.Id = AlveRen.Parsing.Parser.ParseInt32(rigaJson["Id"].ToString(), 0);
                    }
                    if (rigaJson["Reparto1"] != null)
                    {
                        record12.Reparto1 = rigaJson["Reparto1"].ToString();
                    }
                    if (rigaJson["Reparto2"] != null)
                    {
                        record12.Reparto2 = rigaJson["Reparto2"].ToString();
                    }
                    if (rigaJson["Reparto3"] != null)
                    {
                        record12.Reparto3 = rigaJson["Reparto3"].ToString();
                    }

                    if (rigaJson["Reparto4"] != null)
                    {
                        record12.Reparto4 = rigaJson["Reparto4"].ToString();
                    }
                    if (rigaJson["MaxCaratteri"] != null)
                    {
                        record12.MaxCaratteri = rigaJson["MaxCaratteri"].ToString();
                    }
                    if (rigaJson["MaxImporto"] != null)
                    {
                        record12.MaxImporto = rigaJson["MaxImporto"].ToString();
                    }
                    if (rigaJson["RagioneSociale"] != null)
                    {
                        record12.RagioneSociale = rigaJson["RagioneSociale"].ToString();
                    }
                    if (rigaJson["Via"] != null)
                    {
                        record12.Via = rigaJson["Via"].ToString();
                    }
                    if (rigaJson["Comune"] != null)
                    {
                        record12.Comune = rigaJson["Comune"].ToString();
                    }



                    if (rigaJson["PartitaIva"] != null)
                    {
                        record12.PartitaIva = rigaJson["PartitaIva"].ToString();
                    }
                    if (rigaJson["Telefono"] != null)
                    {
                        record12.Telefono = rigaJson["Telefono"].ToString();
                    }
                    if (rigaJson["Matricola"] != null)
                    {
                        record12.Matricola = rigaJson["Matricola"].ToString();
                    }

                    scontini.Insert(record12);
                }
                // LeggiMittente.LeggiTutti runs last, and only when every table above loaded
                // without an exception.
                LeggiMittente leggiMitt = new LeggiMittente();
                leggiMitt.LeggiTutti();

                return true;
            }
            catch (Exception ex)
            {
                // Every exception type lands here and is discarded without logging, unlike the
                // insert helpers, which log each SQLiteException.
                return false;
            }
        }

        /// <summary>
        /// Copies collaborators with TipoTecnico above 0 like the collabor step of LeggiTabella,
        /// but without CostoAzienda and without a try block, so server or cast errors reach the
        /// caller; when it returns, the value is true. One Collabor instance is reused for every
        /// row, and each insert writes its current field values.
        /// </summary>
        public bool LeggiCollabor()
        {

            string sql = "SELECT IdCollaboratoe, NOM_COG FROM collabor WHERE (TipoTecnico > 0)";
            ArrayList elencoRecord = ua.leggiRigheServer(sql);

            Collabor record = new Collabor();
            foreach (JObject rigaJson in elencoRecord)
            {
                if (rigaJson["IdCollaboratoe"] != null)
                {
                    record.IdTecnico = rigaJson["IdCollaboratoe"].ToString();
                }
                if (rigaJson["NOM_COG"] != null)
                {
                    record.Tecnico = rigaJson["NOM_COG"].ToString();
                }

                InsertAppCollabor(record);
            }
            return true;
        }

        /// <summary>
        /// Leggo  solo i dati essenziali del cliente per attribuire i diritti 
        /// </summary>
        /// 
        public void LeggiUtente()
        {
            // Needs at least one local row from SelectUtente(1); with an empty list the [0] index
            // throws ArgumentOutOfRangeException.
            this.lstSource = this.db.SelectUtente(1);



            string User = this.lstSource[0].User;
            string Password = this.lstSource[0].Password;

            // The stored user name and password go inside single-quoted literals after EscapeSql.
            // The alias modifi is the key later read into Abilitato.
            this.sql = "select NOM_COG, Colore, Assistenze, Documenti, Magazzino, Fatture, Contabilita, Tabelle, Servizi, Modifiche as modifi, agenda, Anagrafica, Blocca  from collabor where Username='" + EscapeSql(User.ToString()) + "' and Password ='" + EscapeSql(Password.ToString()) + "'";
            Hashtable rigaJson = this.ua.leggiRigaServer(this.sql);
            // A null or empty result updates nothing, so the local permissions stay as they were.
            if (rigaJson != null && rigaJson.Count > 0)
            {
                db = new Database();
                Utente UserA = new Utente();
                UserA.Id = 1;
                // Only Colore is checked for a missing key. Every other column must be in the row,
                // because Hashtable gives null for an absent key and ToString on it throws
                // NullReferenceException.
                UserA.Agenda = rigaJson["agenda"].ToString();
                UserA.Tecnico = rigaJson["NOM_COG"].ToString();
                UserA.Documenti = rigaJson["Documenti"].ToString();
                UserA.Magazzino = rigaJson["Magazzino"].ToString();
                UserA.Anagrafica = rigaJson["Anagrafica"].ToString();
                UserA.Assistenze = rigaJson["Assistenze"].ToString();
                UserA.Fatture = rigaJson["Fatture"].ToString();
                UserA.Contabilita = rigaJson["Contabilita"].ToString();
                UserA.Tabelle = rigaJson["Tabelle"].ToString();
                UserA.Servizi = rigaJson["Servizi"].ToString(); ;
                UserA.Abilitato = rigaJson["modifi"].ToString(); ;
                UserA.Blocca = rigaJson["Blocca"].ToString(); ;
                UserA.Colore = "";
                // A missing Colore falls back to "2"; either branch replaces the empty string set
                // just above.
                if (rigaJson["Colore"] != null)
                {
                    UserA.Colore = rigaJson["Colore"].ToString();
                }
                else
                {
                    UserA.Colore = "2";
                }

                // UserA carries Id 1, the same id read at the start of this method.
                db.UpdateAutorizzazioniUtente(UserA);
            };
        }

        /// <summary>
        /// Doubles each backslash and then each single quote, so a'b\c becomes a''b\\c inside the
        /// quoted literal. A null value comes back as null through the ?. operator.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value?.Replace("\\", "\\\\").Replace("'", "''");
        }




    }
}
