/*
 * Keeps the local copy of today's work days (table GiornateCantiere in Utenti.db) in step with the
 * server, and clears old days together with their child rows. LeggiGiornate runs the flow. It
 * first calls DeleteVecchieGiornate, then reads today's days for the technician of local user 1.
 * It inserts or updates each day and asks the materials, lavorazione and dipendenti readers to
 * refresh that day's children. The string flags Modificato and Sincronizzato decide what the sync
 * may touch: a day with Modificato "1" and Sincronizzato other than "1" is neither overwritten nor
 * removed as old. The Set methods change those flags or the arrival data of single rows.
 */
using Android.Util;
using Android.Widget;
using App.Garvedor.Domain;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using SQLite;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using App.Garvedor.mysql.Resources.DataHelper;
using AlveRen.GarveDor.Domain.Helpers;

namespace App.Garvedor.mysql
{
   public class LeggiGiornateCantieri
   {
      Database db = new Database();
      List<Utente> lstSource = new List<Utente>();
      UtilityArchivi ua = new UtilityArchivi();
      /// <summary>
      /// Every method opens Utenti.db from this folder with its own connection.
      /// </summary>
      string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
      string sql;

      /// <summary>  
      /// Cancello tutte le Giornate non di oggi, tranne quelle modificate e non sincronizzate  
      /// </summary>  

      public bool DeleteVecchieGiornate()
      {
         try
         {
            // A null list, which GetList returns after a caught error, is treated as empty, so the
            // method returns true with nothing deleted.
            var giornateCantieri = GetList() ?? new List<GiornateCantiere>();
            if (giornateCantieri == null || giornateCantieri.Count() == 0) return true;

            for (var i = 0; i < giornateCantieri.Count(); i++)
            {
               // StartDate is corrected only on the in-memory objects so that the string
               // comparison below works; nothing is written back.
               giornateCantieri[i].StartDate = ParseHelper.CorreggiFormatoData(giornateCantieri[i].StartDate);
            }

            List<GiornateCantiere> LstDaCancellare;

            // A day is kept only when its corrected StartDate equals this string exactly, so both
            // helpers must produce the same text format, or every day counts as old.
            var today = FormatHelper.FormatDate(DateTime.Today);

            //CANCELLO TUTTE LE GIORNATE PRECEDENTI
            LstDaCancellare = giornateCantieri.Where(x => x.StartDate != today).ToList();

            if (LstDaCancellare == null || LstDaCancellare.Count() == 0) return true;

            LeggiGiornateCantiereMateriali lgcm = new LeggiGiornateCantiereMateriali();
            LeggiGiornateCantiereLavorazione lgcl = new LeggiGiornateCantiereLavorazione();
            LeggiGiornateCantiereCostiDipendenti lgcd = new LeggiGiornateCantiereCostiDipendenti();
            LeggiFirme lf = new LeggiFirme();

            foreach (var item in LstDaCancellare)
            {
               // Keeps days changed locally but not yet sent. Example: Modificato "1" with
               // Sincronizzato "0" is kept, Modificato "1" with Sincronizzato "1" is deleted, and
               // Modificato "0" is deleted whatever Sincronizzato holds.
               if(!(item.Modificato == "1" && item.Sincronizzato != "1"))
               {
                  // The day row is removed by its local Id, while the child tables are cleared by
                  // the server key IdGiornata. Each helper catches its own SQLite errors, so their
                  // results are ignored and one failed delete does not stop the loop.
                  DeleteByIdOffline(item.Id);
                  lgcm.DeleteByIdGiornata(item.IdGiornata);
                  lgcl.DeleteByIdGiornata(item.IdGiornata);
                  lgcd.DeleteByIdGiornata(item.IdGiornata);
                  lf.DeleteByIdGiornata(item.IdGiornata);
               }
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
      /// Cancello tutte le Giornate  
      /// </summary>  

      public bool DeleteTuttoGiornate()
      {
         try
         {
            // Reads all days once; an empty table or a read error returns true without deleting
            // anything.
            var giornateCantieri = GetList() ?? new List<GiornateCantiere>();
            if (giornateCantieri == null || giornateCantieri.Count() == 0) return true;

            LeggiGiornateCantiereMateriali lgcm = new LeggiGiornateCantiereMateriali();
            LeggiGiornateCantiereLavorazione lgcl = new LeggiGiornateCantiereLavorazione();
            LeggiGiornateCantiereCostiDipendenti lgcd = new LeggiGiornateCantiereCostiDipendenti();
            LeggiFirme lf = new LeggiFirme();

            // No flag is checked here, so days with unsent changes are removed too, together with
            // their rows in the materials, lavorazione, costi dipendenti and LeggiFirme tables.
            foreach (var item in giornateCantieri)
            {
               DeleteByIdOffline(item.Id);
               lgcm.DeleteByIdGiornata(item.IdGiornata);
               lgcl.DeleteByIdGiornata(item.IdGiornata);
               lgcd.DeleteByIdGiornata(item.IdGiornata);
               lf.DeleteByIdGiornata(item.IdGiornata);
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
      /// Cancello la giornata di quell id  
      /// </summary>  
      public bool DeleteByIdOffline(int id)
      {
         try
         {
            using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
            {
               // The DELETE goes through Query; true is returned even when no row had this Id.
               conn.Query<GiornateCantiere>("Delete from GiornateCantiere where Id=?", id);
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
      /// Insert the new record into the database.   
      /// </summary>  
      public int Insert(GiornateCantiere app)
      {
         try
         {
            using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
            {
               conn.Insert(app);
               // Returns the object's Id after Insert; 0 signals a caught SQLite error.
               return app.Id;
            }
         }
         catch (SQLiteException ex)
         {
            Log.Info("SQLiteEx", ex.Message);
            return 0;
         }
      }

      /// <summary>  
      /// Updates the specified record in the database.   
      /// </summary>  
      public int Update(GiornateCantiere app)
      {
         try
         {
            using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
            {
               // Update finds the row by primary key, so app.Id must hold the local Id;
               // LeggiGiornate copies it from the found local row.
               conn.Update(app);
               return app.Id;
            }
         }
         catch (SQLiteException ex)
         {
            Log.Info("SQLiteEx", ex.Message);
            return 0;
         }
      }

      /// <summary>  
      /// Retrieves the specific record from the database.   
      /// </summary>  
      public GiornateCantiere GetById(string id)
      {
         try
         {
            using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
            {
               // Matches the server key IdGiornata, not the local Id; FirstOrDefault gives null
               // when the day is not stored.
               return conn.Query<GiornateCantiere>("Select * from GiornateCantiere where IdGiornata=?", id).FirstOrDefault();
            }
         }
         catch (SQLiteException ex)
         {
            Log.Info("SQLiteEx", ex.Message);
            return null;
         }
      }

      public GiornateCantiere GetByIdOffline(int id)
      {
         try
         {
            using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
            {
               // Matches the local primary key, unlike GetById.
               return conn.Query<GiornateCantiere>("Select * from GiornateCantiere where id=?", id).FirstOrDefault();
            }
         }
         catch (SQLiteException ex)
         {
            Log.Info("SQLiteEx", ex.Message);
            return null;
         }
      }

      /// <summary>  
      /// Selects all the records that are stored in the database]  
      /// </summary>  
      public List<GiornateCantiere> GetList()
      {
         try
         {
            using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
            {
               var sql = "Select * from GiornateCantiere";
               // Returns the query result as it comes; null is returned only from the catch block,
               // and the delete methods replace it with an empty list.
               return conn.Query<GiornateCantiere>(sql);
            }
         }
         catch (SQLiteException ex)
         {
            Log.Info("SQLiteEx", ex.Message);
            return null;
         }
      }

      /// <summary>  
      /// Aggiorna il campo modificato  
      /// </summary>  
      public bool SetModificatoSincronizzato(int id)
      {
         try
         {

            if (id == 0) return false;
            using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
            {
               // Marking a day as both modified and synchronized lifts its protection, so the next
               // LeggiGiornate may overwrite it and DeleteVecchieGiornate may delete it once it is
               // old.
               conn.Query<GiornateCantiere>("UPDATE GiornateCantiere SET Modificato='1', Sincronizzato='1' where id=?", id);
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
      /// Aggiorna il campo Modificato per Odare Arrivo  
      /// </summary>  

      public bool SetSincronizzatoOrarioArrivo(int id)
      {
         try
         {

            if (id == 0) return false;
            using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
            {
               // Only Modificato is set and Sincronizzato keeps its value, so whether the day
               // becomes protected depends on what Sincronizzato already holds.
               conn.Query<GiornateCantiere>("UPDATE GiornateCantiere SET  Modificato='1' where id=?", id);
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
      /// Writes the arrival time as "HH:mm" and the coordinates with the "N" format of
      /// MySqlFormat.GeoCoordinateFormatInfo; a null argument becomes a null parameter, which sets
      /// the column to NULL. The id is compared with the IdGiornata column, not the local Id, and 0
      /// returns false before any query.
      /// </summary>
      public bool SetDatiArrivo(int id, DateTime? dateTime, decimal? latitude, decimal? longitude)
      {
         try
         {

            if (id == 0) return false;
            using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
            {
               var query = "UPDATE GiornateCantiere SET OraArrivo=?, latStartDate=?, lonStartDate=? where IdGiornata=?";
               conn.Query<GiornateCantiere>(query, dateTime?.ToString("HH:mm"),
                  latitude?.ToString("N", MySqlFormat.GeoCoordinateFormatInfo),
                  longitude?.ToString("N", MySqlFormat.GeoCoordinateFormatInfo),
                  id);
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
      /// Aggiorna il campo modificato  
      /// </summary>  
      public bool SetModificatoNonSincronizzato(int id)
      {
         try
         {

            if (id == 0) return false;
            using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
            {
               // Puts the day into the protected state: after this it survives
               // DeleteVecchieGiornate, and LeggiGiornate leaves its stored fields unchanged.
               conn.Query<GiornateCantiere>("UPDATE GiornateCantiere SET Modificato='1', Sincronizzato='0' where id=?", id);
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
      /// The query returns StartDate as day/month/year text and OraArrivo and OraFine as
      /// hour:minute text through date_format; {0} and {1} are filled only by GetQueryGiornate.
      /// </summary>
      private const string QueryGiornate = "SELECT   cantierigiornate.IdGiornata, cantierigiornate.AnnotazioneRientro, cantierigiornate.StatoMobile,  cantierigiornate.IdCantiere, Date_format(cantierigiornate.StartDate, '%d/%m/%Y') AS StartDate, date_format(cantierigiornate.OraArrivo,  '%H:%i') AS OraArrivo, date_format(cantierigiornate.OraFine, '%H:%i') AS OraFine, cantierigiornate.Stato, cantierigiornate.Nominativo, cantierigiornate.AnnotazioneUscita ,   cantieri.descrizionecantiere As Cantiere,   concat_ws('', t_comuni.Descrizione, ' (', t_comuni.prov, ') ', cantieri.Indirizzo) AS Indirizzo, mezzi.Descrizione as Mezzo,  cantierigiornate.Aperto, cantierigiornate.telefono, cantierigiornate.OraArrivo, cantierigiornate.OraFine, clienti.Rag_soc, cantierigiornate.Tecnico, cantierigiornate.oreLavorazionicantiere, cantierigiornate.orelavorate, cantierigiornate.OreResidue FROM            cantieri INNER JOIN                        cantierigiornate ON cantieri.IDCantiere = cantierigiornate.IdCantiere LEFT OUTER JOIN                         clienti ON cantieri.IdCommittente = clienti.IdCliente LEFT OUTER JOIN                      mezzi ON cantierigiornate.IdMezzo = mezzi.IDMezzi LEFT OUTER JOIN                        t_comuni ON cantieri.IDcomune = t_comuni.IdComune where    (cantierigiornate.StartDate = '{0}' )   and (cantierigiornate.Tecnico like '%{1}%')";

      /// <summary>
      /// Fills in the date as yyyy-MM-dd and the technician, escaped with MySqlHelper.EscapeString,
      /// inside LIKE '%...%', so the technician is matched as a substring: "AB" also matches
      /// "XABY", and an empty value matches every non-null Tecnico.
      /// </summary>
      public string GetQueryGiornate(DateTime data, string tecnico)
      {
         return string.Format(QueryGiornate, data.ToString("yyyy-MM-dd"), MySqlHelper.EscapeString(tecnico));
      }

      public bool LeggiGiornate()
      {
         try
         {
            // Old days are pruned before today's rows are merged; protected old days stay.
            this.DeleteVecchieGiornate();

            new ConfiguraMobile().Riattiva(false);

            UtilitySincronizza us = new UtilitySincronizza();
            // The technician comes from local user 1, and an empty string is used when that user
            // or field is missing.
            string tecnico = db.SelectUtente(1)?.FirstOrDefault()?.Tecnico?.ToString() ?? "";

            // Each server row is a JObject, and below a field is copied only when the row has that
            // key.
            ArrayList jLoginUser = ua.leggiRigheServer(GetQueryGiornate(DateTime.Today, tecnico));
            var giornataCantiere = new GiornateCantiere();
            LeggiGiornateCantiereMateriali lgcm = new LeggiGiornateCantiereMateriali();
            LeggiGiornateCantiereLavorazione lgcl = new LeggiGiornateCantiereLavorazione();
            LeggiGiornateCantiereCostiDipendenti lgdc = new LeggiGiornateCantiereCostiDipendenti();

            foreach (JObject item in jLoginUser)
            {
               // Rows whose IdGiornata is "0" are skipped entirely, including the refresh of their
               // children.
               if (item["IdGiornata"].ToString() != "0")
               {
                  if (item["IdGiornata"] != null) giornataCantiere.IdGiornata = item["IdGiornata"].ToString();
                  if (item["IdCantiere"] != null) giornataCantiere.IdCantiere = item["IdCantiere"].ToString();
                  if (item["IdMezzo"] != null) giornataCantiere.IdMezzo = item["IdMezzo"].ToString();
                  if (item["IdCliente"] != null) giornataCantiere.IdCliente = item["IdCliente"].ToString();
                  if (item["StartDate"] != null) giornataCantiere.StartDate = item["StartDate"].ToString();
                  if (item["Stato"] != null) giornataCantiere.Stato = item["Stato"].ToString();
                  if (item["Aperto"] != null) giornataCantiere.Aperto = item["Aperto"].ToString();
                  if (item["Nominativo"] != null) giornataCantiere.Nominativo = item["Nominativo"].ToString();
                  if (item["Cantiere"] != null) giornataCantiere.Cantiere = item["Cantiere"].ToString();
                  if (item["Indirizzo"] != null) giornataCantiere.indirizzo = item["Indirizzo"].ToString();
                  if (item["telefono"] != null) giornataCantiere.telefono = item["telefono"].ToString();
                  if (item["telefono2"] != null) giornataCantiere.telefono2 = item["telefono2"].ToString();
                  if (item["AnnotazioneRientro"] != null) giornataCantiere.AnnotazioneRientro = item["AnnotazioneRientro"].ToString();
                  if (item["AnnotazioneUscita"] != null) giornataCantiere.AnnotazioneUscita = item["AnnotazioneUscita"].ToString();
                  if (item["Tecnico"] != null) giornataCantiere.Tecnico = item["Tecnico"].ToString();
                  if (item["IdTecnico"] != null) giornataCantiere.IdTecnico = item["IdTecnico"].ToString();
                  if (item["StatoMobile"] != null) giornataCantiere.StatoMobile = item["StatoMobile"].ToString();
                  if (item["ckLavorazione"] != null) giornataCantiere.ckLavorazione = item["ckLavorazione"].ToString();
                  if (item["ckDipendenti"] != null) giornataCantiere.ckDipendenti = item["ckDipendenti"].ToString();
                  if (item["ckMerce"] != null) giornataCantiere.ckMerce = item["ckMerce"].ToString();
                  if (item["ckAttezzatura"] != null) giornataCantiere.ckAttezzatura = item["ckAttezzatura"].ToString();
                  if (item["oreLavorazionicantiere"] != null) giornataCantiere.oreLavorazionicantiere = item["oreLavorazionicantiere"].ToString();
                  if (item["orelavorate"] != null) giornataCantiere.OreLavorate = item["orelavorate"].ToString();
                  if (item["oreResidue"] != null) giornataCantiere.OreResidue = item["oreResidue"].ToString();
                  if (item["OraArrivo"] != null) giornataCantiere.OraArrivo = item["OraArrivo"].ToString();
                  if (item["OraFine"] != null) giornataCantiere.OraFine = item["OraFine"].ToString();

                  // Hours are parsed with Italian number format, allowing only a leading sign and
                  // a decimal comma; text that fails to parse, including text with thousands
                  // separators, counts as 0. Example: "8,5" and "3" give OreResidue 5.5, written
                  // with the current culture's ToString.
                  var resultOLL = double.TryParse(giornataCantiere.oreLavorazionicantiere, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, new CultureInfo("it-IT").NumberFormat, out var oreLavCant);
                  oreLavCant = resultOLL ? oreLavCant : 0;

                  var resultOL = double.TryParse(giornataCantiere.OreLavorate, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, new CultureInfo("it-IT").NumberFormat, out var orelavorate);
                  orelavorate = resultOL ? orelavorate : 0;

                  var oreResidue = oreLavCant - orelavorate;

                  // The computed value replaces any OreResidue copied from the row.
                  giornataCantiere.OreResidue = oreResidue.ToString();

                  // The local lookup uses the server IdGiornata; a missing row or local Id 0 leads
                  // to Insert.
                  var giornataLocale = GetById(item["IdGiornata"].ToString());
                  if (giornataLocale == null || giornataLocale.Id == 0)
                  {
                     Insert(giornataCantiere);
                  }
                  else if (!(giornataLocale.Modificato == "1" && giornataLocale.Sincronizzato != "1"))
                  {
                     // Only reached for unprotected days: a day with Modificato "1" and
                     // Sincronizzato not "1" skips the update and keeps its local edits. Copying
                     // the local Id makes Update rewrite the existing record.
                     giornataCantiere.Id = giornataLocale.Id;
                     Update(giornataCantiere);
                  }

                  // Children are refreshed for every non-zero day, protected ones included, and
                  // each reader receives the server IdGiornata.
                  if (item["IdGiornata"].ToString() != "0")
                  {
                     lgcm.LeggiGiornateCantieriMateriali(item["IdGiornata"].ToString());
                  }
                  if (item["IdGiornata"].ToString() != "0")
                  {
                     lgcl.LeggiGiornateCantieriLavorazioni(item["IdGiornata"].ToString());
                  }
                  if (item["IdGiornata"].ToString() != "0")
                  {
                     lgdc.LeggiGiornataDipendenti(item["IdGiornata"].ToString());
                  }
               }
            }

            return true;
         }
         catch
         {
            // Any exception, not only SQLite ones, ends the sync with false; rows already written
            // stay written.
            return false;
         }
      }
   }
}
