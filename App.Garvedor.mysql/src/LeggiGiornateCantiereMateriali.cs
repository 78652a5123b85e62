/*
 * Copies the material rows of one work day (notes and their detail lines) from the server into the
 * local SQLite table GiornateCantiereMateriali in Utenti.db. Each method opens its own short-lived
 * connection to that file, catches only SQLiteException, logs it, and returns false, 0 or null.
 * LeggiGiornateCantieriMateriali drives the sync. It builds the server query with
 * GetQueryMateriali and reads the rows through UtilityArchivi. For each row it finds the local
 * record by detail key or, for a note with no detail, by note key, then calls Insert or Update.
 * The delete methods let the day-level code clear materials by note key, local Id or day.
 */
using Android.Util;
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

namespace App.Garvedor.mysql
{
   public class LeggiGiornateCantiereMateriali
   {
      Database db = new Database();
      UtilityArchivi ua = new UtilityArchivi();
      /// <summary>
      /// Every method opens Utenti.db from this folder with its own connection, so no connection
      /// state is shared between calls.
      /// </summary>
      string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
      string sql;

      /// <summary>  
      /// Cancello Materiale da Server  
      /// </summary>  
      /// <returns>true/false</returns>  
      public bool DeleteById(string id)
      {
         // A null or empty key returns false without touching the database, so false means either
         // no key or a caught SQLite error.
         if (string.IsNullOrEmpty(id)) return false;
         try
         {
            using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
            {
               // The DELETE runs through Query and its row result is discarded; true is returned
               // whether no row or many rows had this IDnota.
               conn.Query<GiornateCantiereMateriali>("Delete from GiornateCantiereMateriali where IDnota=?", id);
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
      /// Cancello Materiali non da Server  
      /// </summary>  
      /// <returns>true/false</returns>  

      public bool DeleteByIdOffline(int id)
      {
         // Local Id 0 is treated as no record and rejected before a connection is opened.
         if (id == 0) return false;
         try
         {
            using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
            {
               // Matches the local primary key Id, unlike DeleteById, which matches the server
               // note key IDnota.
               conn.Query<GiornateCantiereMateriali>("Delete from GiornateCantiereMateriali where Id=?", id);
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
      /// Cancello materiali collegati a una giornata  
      /// </summary>  

      public bool DeleteByIdGiornata(string idGiornata)
      {
         if (string.IsNullOrEmpty(idGiornata)) return false;
         try
         {
            using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
            {
               // Removes every material row of the day, note rows and detail rows alike, since all
               // of them carry the same IdGiornata.
               conn.Query<GiornateCantiereMateriali>("Delete from GiornateCantiereMateriali where IdGiornata=?", idGiornata);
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
      /// Updates the specified record in the database.   
      /// </summary>  
      public int Update(GiornateCantiereMateriali app)
      {
         try
         {
            using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
            {
               // Update finds the row by the object's primary key, so app.Id must already hold the
               // local Id; LeggiGiornateCantieriMateriali sets it before calling.
               conn.Update(app);
               // Returns the Id carried by the object; 0 signals a caught SQLite error.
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
      /// Insert the new record into the database.   
      /// </summary>  
      public int Insert(GiornateCantiereMateriali app)
      {
         try
         {
            using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
            {
               conn.Insert(app);
               // Returns app.Id as it stands after Insert; the sync loop below does not use this
               // value.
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
      /// Selects all the records that are stored in the database]  
      /// </summary>  
      public List<GiornateCantiereMateriali> GetList()
      {
         try
         {
            using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
            {
               // An empty table yields an empty list, while null comes only from the catch block,
               // so callers must handle both.
               return conn.Query<GiornateCantiereMateriali>("Select * from GiornateCantiereMateriali") ?? new List<GiornateCantiereMateriali>();
            }
         }
         catch (SQLiteException ex)
         {
            Log.Info("SQLiteEx", ex.Message);
            return null;
         }
      }

      /// <summary>  
      /// Retrieves the specific record from the database.   
      /// </summary>  
      public GiornateCantiereMateriali GetById(string idDettaglio)
      {
         try
         {
            // Looks up by the server detail key IDDettaglionote, not by the local Id; an empty key
            // returns null, which the sync treats as a row to insert.
            if (string.IsNullOrEmpty(idDettaglio)) return null;
            using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
            {
               var list = conn.Query<GiornateCantiereMateriali>("Select * from GiornateCantiereMateriali where IDDettaglionote=?", idDettaglio);
               return list?.FirstOrDefault();
            }
         }
         catch (SQLiteException ex)
         {
            Log.Info("SQLiteEx", ex.Message);
            return null;
         }
      }

      /// <summary>
      /// Finds the local row of a note that has no detail line, accepting a detail key that is
      /// either NULL or the empty string, and returns null for an empty note key or on a caught
      /// error.
      /// </summary>
      private GiornateCantiereMateriali GetByIdNotaSenzaDettaglio(string idNota)
      {
         try
         {
            if (string.IsNullOrEmpty(idNota)) return null;
            using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
            {
               var list = conn.Query<GiornateCantiereMateriali>("Select * from GiornateCantiereMateriali where IDnota=? and (IDDettaglionote is null or IDDettaglionote='')", idNota);
               return list?.FirstOrDefault();
            }
         }
         catch (SQLiteException ex)
         {
            Log.Info("SQLiteEx", ex.Message);
            return null;
         }
      }

      /// <summary>
      /// Looks up by the local primary key; 0 returns null without running a query.
      /// </summary>
      public GiornateCantiereMateriali GetByIdOffline(int id)
      {
         try
         {
            if (id == 0) return null;
            using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
            {
               var list = conn.Query<GiornateCantiereMateriali>("Select * from GiornateCantiereMateriali where Id=?", id);
               return list?.FirstOrDefault();
            }
         }
         catch (SQLiteException ex)
         {
            Log.Info("SQLiteEx", ex.Message);
            return null;
         }
      }

      /// <summary>  
      /// Seleziono Lista dalla Tabella GiornateCantiereMateriali per Idgiornata  
      /// </summary>  
      public List<GiornateCantiereMateriali> GetListByIdGiornata(string idGiornata)
      {
         try
         {
            // An empty day key returns null, while a day with no materials returns an empty list.
            if (string.IsNullOrEmpty(idGiornata)) return null;
            using (var conn = new SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
            {
               return conn.Query<GiornateCantiereMateriali>("Select * from GiornateCantiereMateriali where IdGiornata=?", idGiornata) ?? new List<GiornateCantiereMateriali>();
            }
         }
         catch (SQLiteException ex)
         {
            Log.Info("SQLiteEx", ex.Message);
            return null;
         }
      }

      /// <summary>
      /// The LEFT OUTER JOIN keeps notes without any detail line, and these come back with null
      /// detail columns; {0} is filled only by GetQueryMateriali, with a number.
      /// </summary>
      private const string QueryMateriali = "SELECT note.IDnota, note.IdGiornata, dettaglinote.IDDettaglionote, dettaglinote.IDArticolo, dettaglinote.descrizionearticolo, dettaglinote.Articolo, dettaglinote.Quantita, note.IdDitta FROM note LEFT OUTER JOIN dettaglinote ON note.IDnota = dettaglinote.IDmovimentonote where  note.IdGiornata ={0}";

      /// <summary>
      /// Parses the day key as a long with invariant culture and writes it back the same way, so
      /// only an optional sign and digits reach the SQL text. Example: "125" gives "... where
      /// note.IdGiornata =125", while "12a" or null gives "... =0".
      /// </summary>
      public string GetQueryMateriali(string idGiornata)
      {
         var id = long.TryParse(idGiornata, NumberStyles.Integer, CultureInfo.InvariantCulture, out var parsed) ? parsed : 0;
         return string.Format(QueryMateriali, id.ToString(CultureInfo.InvariantCulture));
      }

      /// <summary>
      /// Returns true once the loop ends; a failed insert or update is only logged inside Insert or
      /// Update.
      /// </summary>
      public bool LeggiGiornateCantieriMateriali(string idGiornata)
      {
         new ConfiguraMobile().Riattiva(false);

         // Each server row arrives as a JObject keyed by the column aliases of QueryMateriali.
         ArrayList giornateCantiereMateriali = ua.leggiRigheServer(GetQueryMateriali(idGiornata));
         var giornataCantiereMateriale = new GiornateCantiereMateriali();

         foreach (JObject item in giornateCantiereMateriali)
         {
            // Rows whose IDnota is "0" are skipped.
            if (item["IDnota"].ToString() != "0")
            {
               // Each field is copied only when the row has that key.
               if (item["IdDitta"] != null) giornataCantiereMateriale.IdDitta = item["IdDitta"].ToString();
               if (item["IDnota"] != null) giornataCantiereMateriale.IDnota = item["IDnota"].ToString();
               if (item["IdGiornata"] != null) giornataCantiereMateriale.IdGiornata = item["IdGiornata"].ToString();
               if (item["IDDettaglionote"] != null) giornataCantiereMateriale.IDDettaglionote = item["IDDettaglionote"].ToString();
               if (item["IDArticolo"] != null) giornataCantiereMateriale.IDArticolo = item["IDArticolo"].ToString();
               if (item["descrizionearticolo"] != null) giornataCantiereMateriale.descrizionearticolo = item["descrizionearticolo"].ToString();
               // Quantita goes through UtilityArchivi.ValoreItaliano instead of being stored as
               // the raw server text.
               if (item["Quantita"] != null) giornataCantiereMateriale.Quantita = UtilityArchivi.ValoreItaliano(item["Quantita"].ToString());
               if (item["Articolo"] != null) giornataCantiereMateriale.Articolo = item["Articolo"].ToString();

               // A note row without a detail gives a null or empty key, so it is looked up by
               // IDnota among the local rows that have no detail key.
               var idDettaglioServer = item["IDDettaglionote"]?.ToString();
               var giornataCantiereMaterialeLocale = string.IsNullOrEmpty(idDettaglioServer)
                  ? GetByIdNotaSenzaDettaglio(item["IDnota"].ToString())
                  : GetById(idDettaglioServer);
               // A found row with local Id 0 counts as not found, so the server row is inserted.
               if (giornataCantiereMaterialeLocale == null || giornataCantiereMaterialeLocale.Id == 0)
               {
                  Insert(giornataCantiereMateriale);
               }
               else
               {
                  // Copying the local Id makes Update overwrite the existing record instead of
                  // adding a second one with the same key.
                  giornataCantiereMateriale.Id = giornataCantiereMaterialeLocale.Id;
                  Update(giornataCantiereMateriale);
               }
            }
         }

         return true;
      }
   }
}
