/*
 * Manages receipt headers in the Scontrini table and builds the receipt list shown to the user.
 * Headers carry two keys, a local IdOffline and an Id that SetId fills in later, and the detail
 * lines in ScontriniDettagli point back to a header through IdScontrinoOffline. GetDisplayList
 * reads the headers, then for each one loads its detail lines through LeggiScontriniDettagli, its
 * customer through LeggiCliente and its job through LeggiIntervento, computing the total and line
 * count and returning the list newest first. Every method opens and disposes its own connection to
 * Utenti.db and logs SQLiteException under "SQLiteEx".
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
using AlveRen.GarveDor.Domain.Helpers;

namespace App.Garvedor.mysql
{
    public class LeggiScontrini
    {
        private string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);



        /// <summary>
        /// Id 0 is rejected with false. The update runs through Query and its empty result is
        /// discarded; true means the statement ran, even when no row had that Id.
        /// </summary>
        public bool SetStamaAttiva(int id, bool stampaAttiva)
        {
            try
            {
                if (id == 0)
                {
                    return false;
                }

                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<Scontrini>(
                       "Update Scontrini set DaStampare=? where Id=?", stampaAttiva, id);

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
        /// Copies a header's Id onto the row found by its local IdOffline; an idOffline of 0
        /// returns false without touching the database. True is returned even if no row matched.
        /// </summary>
        public bool SetId(int idOffline, int id)
        {
            try
            {
                if(idOffline==0)
                {
                    return false;
                }
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<Scontrini>(
                       "Update Scontrini set Id=? where IdOffline=?", id, idOffline);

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
        /// Ordinato per data
        /// </summary>
        public List<ScontrinoListItem> GetDisplayList()
        {
            // Mantieni solo i campi di testata già inclusi dalla query secca (come l'oggetto prima)
            // e aggiungi i campi derivati: RighiCount, Totale calcolato e infoEx (cliente, protocollo, data intervento).
            List<ScontrinoListItem> retVal = new List<ScontrinoListItem>();

            // The SELECT aliases IdCliente to ClienteId and IdLavoro to InterventoId so the
            // columns map onto ScontrinoListItem properties; derived fields are then filled per
            // header by separate lookups instead of joins.
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    // SELECT secca solo su Scontrini (niente JOIN)
                    string sql = @"
                        SELECT  IdOffline, Id, IdDitta, CodiceFiscale, TipoPagamento, CodiceLotteria, Stampato,
                                DaStampare, Risposta, Operatore, Data, DataOra, Documento, Contabilizza, IdCliente AS ClienteId,
                                IdLavoro AS InterventoId
                        FROM    Scontrini";


                    // A null result from Query is replaced by an empty list so the following Any()
                    // and loop never see null.
                    retVal = conn.Query<ScontrinoListItem>(sql) ?? new List<ScontrinoListItem>();

                    // Letture complementari fuori dalla query: nessuna join
                    var leggiCliente = new LeggiCliente();
                    var leggiIntervento = new LeggiIntervento();

                    // Completa i campi derivati come il vecchio workspace
                    if (!retVal.Any())
                    {
                        // No headers means no lookups and no sort; the empty list goes straight
                        // back.
                        return retVal;
                    }

                       var leggiRighi = new LeggiScontriniDettagli();
                       // Each header is enriched in three independent try blocks, so a failure
                       // reading lines, customer or job leaves only that part unset and the loop
                       // continues with the next header.
                       for (int i = 0; i < retVal.Count; i++)
                       {
                           var testata = retVal[i];

                           // The bare catch covers any exception here, including a null righi
                           // reaching the Count read, and then RighiCount keeps its previous
                           // value.
                           try
                           {
                              var righi = leggiRighi.GetListByIdScontrinoOffline(testata.IdOffline); // ScontriniDettagli della testata

                               // The total is the sum of Prezzo times Quantita over the lines:
                               // lines of 2.5 x 2 and 1.0 x 3 give 5 + 3 = 8, which is added to
                               // Totale; headers with no lines skip the sum but still get
                               // RighiCount 0.
                               if (righi != null && righi.Any())
                               {
                                   // Totale = somma(Prezzo*Quantita), come vecchia query
                                   double calcolato = 0;
                                   foreach (var d in righi)
                                   {
                                       calcolato += (d.Prezzo * d.Quantita);
                                   }

                                   testata.Totale += calcolato;
                               }

                              // numero dei dettagli dello scontrino
                              testata.RighiCount = righi.Count;
                           }
                           catch
                           {
                               // nessun dettaglio
                           }

                           try
                           {
                               int idCliente = testata.ClienteId;
                               // A ClienteId of 0 means no customer and skips the lookup; when the
                               // customer exists, its Rag_Soc is copied into the three customer
                               // name fields.
                               if (idCliente != 0)
                               {
                                   var cliente = leggiCliente.GetById(idCliente);
                                   if (cliente != null)
                                   {
                                     testata.ClienteRagioneSociale = cliente.Rag_Soc;
                                        testata.ClienteNome = cliente.Rag_Soc;
                                        testata.ClienteCognome = cliente.Rag_Soc;
                                   }
                               }
                           }
                           catch
                           {
                               // cliente non trovato
                           }

                           try
                           {
                               int idIntervento = testata.InterventoId;
                               if (idIntervento != 0)
                               {
                                   // The job is looked up by its id as text and the first match
                                   // used; its date passes through ParseHelper.CorreggiFormatoData
                                   // before being stored, and an id of 0 skips the lookup.
                                   var intervento = leggiIntervento.GetById(testata.InterventoId.ToString()).FirstOrDefault();
                                   if (intervento != null)
                                   {
                                       testata.InterventoData = ParseHelper.CorreggiFormatoData(intervento.data);
                                       testata.InterventoNumeroProtocollo = intervento.numero;
                                   }
                               }
                           }
                           catch
                           {
                               // intervento non trovato
                           }
                       }

                    // Ordina per Data desc per mantenere la coerenza con il vecchio elenco
                    retVal = retVal.OrderByDescending(x => x.Data).ToList();

                    // The list has just been sorted by Data descending; the LINQ sort is stable,
                    // so receipts with equal Data keep their table order.
                    return retVal;
                }
            }
            catch (SQLiteException ex)
            {
                // Only a SQLiteException is caught here, and it returns whatever retVal holds at
                // that point, which is the empty list when the header query itself failed; other
                // exceptions outside the inner try blocks propagate.
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return retVal;
            }
        }





        /// <summary>
        /// Stamps Data with the current local time before inserting, overwriting any value the
        /// caller set. Returns the IdOffline read back from the object after Insert, or 0 on a
        /// SQLiteException, so 0 doubles as the failure value.
        /// </summary>
        public int Insert(Scontrini app)
        {
            try
            {
                app.Data = DateTime.Now;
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
        /// Updates the row matched by the mapped primary key and returns the object's IdOffline, or
        /// 0 on a SQLiteException.
        /// </summary>
        public int Update(Scontrini app)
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
        /// Removes every header but leaves detail lines in ScontriniDettagli; true means the
        /// statement ran.
        /// </summary>
        public bool DeleteAll()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {

                    conn.Query<Scontrini>(
                       "Delete from Scontrini");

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
        /// Cancella per IdOffline e anche i relativi dettagli
        /// </summary>
        public bool DeleteByIdOffline(int id)
        {
            // The header is deleted first, then its lines by IdScontrinoOffline, on the same
            // connection but not in a transaction: if the second statement throws, the header is
            // already gone and false is returned.
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {

                    conn.Query<Scontrini>(
                       "Delete from Scontrini where IdOffline=?", id);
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
        /// Deletes headers whose Data is earlier than midnight today, so only today's receipts
        /// remain; detail lines of the deleted headers are not touched.
        /// </summary>
        public bool DeleteAllOld()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {

                    conn.Query<Scontrini>(
                       "Delete from Scontrini where Data<?", DateTime.Today);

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
        /// An id of 0 returns null without a query; otherwise returns the first header with that
        /// IdOffline, or null.
        /// </summary>
        public Scontrini GetByIdOffline(int id)
        {
            try
            {
                if (id == 0)
                {
                    return null;
                }

                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    var dati = conn.Query<Scontrini>("Select * from Scontrini where IdOffline=?", id.ToString());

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
        /// Looks up by the Id set through SetId rather than the local key; 0 returns null straight
        /// away.
        /// </summary>
        public Scontrini GetById(int id)
        {
            try
            {
                if (id == 0)
                {
                    return null;
                }

                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    var dati = conn.Query<Scontrini>("Select * from Scontrini where Id=?", id.ToString());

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
        /// Returns all headers unsorted and without derived fields, or null on a SQLiteException.
        /// </summary>
        public List<Scontrini> GetList()
        {
            try
            {
                using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    var dati = conn.Query<Scontrini>("Select * from Scontrini");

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
