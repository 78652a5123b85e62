/*
 * Keeps the local CantiereOpere table in step with the server's progress records for one job site,
 * and offers the single-row insert, update and query calls that this sync uses. LeggiCantiereOpere
 * fetches the server rows through UtilityArchivi and reads the site's local rows with
 * ControllaCantiereOpere. It then calls InsertCantiereOpere or UpdateGiornataopera for each server
 * row. Every local call opens its own connection to Utenti.db in the app's personal folder and
 * disposes it when the method returns. Each one logs only SQLiteException and reports the failure
 * as false or null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using App.Garvedor.Domain;
using Newtonsoft.Json.Linq;
using SQLite;

namespace App.Garvedor.mysql
{
    public class CantieriOpere
    {
        Resources.DataHelper.Database db = new Resources.DataHelper.Database();
        List<Utente> lstSource = new List<Utente>();
		/// <summary>
		/// ua runs the server query in LeggiCantiereOpere.
		/// </summary>
		UtilityArchivi ua = new UtilityArchivi();
		private string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);


		/// <summary>
		/// Holds the last server query built by LeggiCantiereOpere; as an instance field it is
		/// shared by every call on the same object.
		/// </summary>
		private string sql;
		
		/// <summary>
		/// Writes app over the stored row with the same primary key. The row count from Update is
		/// not read, so true means only that no SQLiteException was raised.
		/// </summary>
		public bool UpdateGiornataopera(CantiereOpere app)
        {
			try
			{
				var dbFilePath = System.IO.Path.Combine(folder, "Utenti.db");
				using var conn = new SQLiteConnection(dbFilePath, true);
				{
					conn.Update(app);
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
		/// Removes every GiornateCantiere row with Aperto=1: Query runs the DELETE and its empty
		/// result is dropped. Returns false only on a SQLite error.
		/// </summary>
		public bool DeleteGiornataOpera()
        {
			try
			{
				var dbFilePath = System.IO.Path.Combine(folder, "Utenti.db");
				using var conn = new SQLiteConnection(dbFilePath, true);
				{
					conn.Query<CantiereOpere>("Delete  from GiornateCantiere where Aperto=1");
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
		/// Returns the local rows whose idcantiere equals Id, or an empty list when none match. It
		/// returns null after a SQLite error, and LeggiCantiereOpere treats that as a reason to
		/// skip the row.
		/// </summary>
		public List<CantiereOpere> ControllaCantiereOpere(string Id)
		{
			try
			{
				var dbFilePath = System.IO.Path.Combine(folder, "Utenti.db");
				using var conn = new SQLiteConnection(dbFilePath, true);
				{
					return conn.Query<CantiereOpere>("Select * from CantiereOpere where idcantiere=?", Id);
				}
			}
			catch (SQLiteException ex)
			{
				Android.Util.Log.Info("SQLiteEx", ex.Message);
				return null;
			}
		}
		/// <summary>
		/// True means only that the insert raised no SQLiteException.
		/// </summary>
		public bool InsertCantiereOpere(CantiereOpere app)
        {
			try
			{
				var dbFilePath = System.IO.Path.Combine(folder, "Utenti.db");
				using var conn = new SQLiteConnection(dbFilePath, true);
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
		/// Pulls the server's progress rows for idcantiere and inserts or updates the matching
		/// local rows. Nothing is synced when no connection is available. The method returns true
		/// in every case that does not throw.
		/// </summary>
		public bool LeggiCantiereOpere(string idcantiere)
		{

			var configura = new ConfiguraMobile();
			configura.Riattiva(false);
			var utility = new UtilitySincronizza();
			List<string> lstEsistenti = new List<string>();
			List<string> lstCancellate = new List<string>();
			bool internetV;
			internetV = utility.isInternetAvailable();
			if (internetV == true)
			{
				List<CantiereOpere> lstcantieriopera = new List<CantiereOpere>();

				// A non-numeric idcantiere parses to 0, so the query then asks for idcantiere = 0.
				// Only the int's text is concatenated into the SQL.
				int.TryParse(idcantiere, out int idCantiereNumero);
				// Only rows with fatturato='NO' are fetched, ordered by datainizio, so rows
				// already billed are not touched by this sync.
				sql = "SELECT        IDAvanzamento, datainizio, DataFine, Descrizione, Importo,extra, ManodoperaImpiegata, Fatturato ,idcantiere        From avanzamentolavori where idcantiere = " + idCantiereNumero + " and fatturato='NO' order by datainizio";

				ArrayList righe;
				righe = ua.leggiRigheServer(sql);
				var giornate = new CantiereOpere();

				foreach (JObject riga in righe)
				{

					// The local rows of the job site are read here and matched below by
					// IDAvanzamento, so each progress row keeps its own local row.
					lstcantieriopera = ControllaCantiereOpere(riga["idcantiere"].ToString());
					var idcantiere1 = riga["idcantiere"].ToString();
					if (idcantiere1 != "0")
					{
                        // Each field is copied only when its key is present in the JSON row. A key
                        // holding JSON null still passes the check, and its ToString gives an
                        // empty string.
                        if (riga["IDAvanzamento"] != null)
                        {
							giornate.IDAvanzamento = riga["IDAvanzamento"].ToString();
                        }
						if (riga["idcantiere"] != null)
						{
							giornate.IDcantiere = riga["idcantiere"].ToString();
						}

						if (riga["datainizio"] != null)
						{
							giornate.dataInizio = riga["datainizio"].ToString();
						}
						if (riga["DataFine"] != null)
						{
							giornate.DataFine = riga["DataFine"].ToString();
						}
						// codice, Iva, Parziale and IdFattura are not in the SELECT list above, so
						// these assignments happen only if the returned row still carries those
						// keys.
						if (riga["codice"] != null)
						{
							giornate.codice = riga["codice"].ToString();
						}
						if (riga["Descrizione"] != null)
						{
							giornate.Descrizione = riga["Descrizione"].ToString();
						}
						if (riga["Iva"] != null)
						{
							giornate.Iva = riga["Iva"].ToString();
						}
						if (riga["Importo"] != null)
                        {
							giornate.Importo = riga["Importo"].ToString();
                        }
						if (riga["Fatturato"] != null)
						{
							giornate.Fatturato = riga["Fatturato"].ToString();
						}
						
						if (riga["ManodoperaImpiegata"] != null)
						{
							giornate.ManodoperaImpiegata = riga["ManodoperaImpiegata"].ToString();
						}
						if (riga["Parziale"] != null)
						{
							giornate.Parziale = riga["Parziale"].ToString();
						}
						if (riga["IdFattura"] != null)
						{
							giornate.IdFattura = riga["IdFattura"].ToString();
						}
						if (riga["extra"] != null)
						{
							giornate.extra = riga["extra"].ToString();
						}
						
						// A null list means the local query failed, so this server row is neither
						// inserted nor updated.
						if (lstcantieriopera == null)
						{
							continue;
						}
						var esistente = lstcantieriopera.Find(c => c.IDAvanzamento == giornate.IDAvanzamento);
						if (esistente == null)
						{
							
							InsertCantiereOpere(giornate);
						}
						else
						{
							// Copying the local Id onto the object lets Update find the existing
							// row by its primary key.
							int id = esistente.Id;
							
							giornate.Id = id;
							UpdateGiornataopera(giornate);
							
						}
						
                    }
					}
				}
			

			return true;
		}
    }



}
