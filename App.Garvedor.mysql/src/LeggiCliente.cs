/*
 * Manages the local Rubrica client table in Utenti.db and fills it from the server's Clienti data.
 * LeggiClienti and GetAll send a MySQL query through UtilityArchivi and map each returned JSON row
 * onto a Rubrica. They insert it through the shared Database helper only when that helper finds no
 * local client with the same IdCliente, so existing clients are left unchanged. GetAll also loads
 * the installations of each newly inserted client. The other methods each open their own
 * connection to read, update or delete Rubrica rows, logging SQLiteException and returning null, 0
 * or false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using App.Garvedor.Domain;
using Newtonsoft.Json.Linq;
using SQLite;

namespace App.Garvedor.mysql
{
	public class LeggiCliente
	{
		/// <summary>
		/// db looks up and inserts clients during both server syncs.
		/// </summary>
		Resources.DataHelper.Database db = new Resources.DataHelper.Database();
		List<Utente> lstSource = new List<Utente>();
		/// <summary>
		/// ua runs the server queries for LeggiClienti and GetAll.
		/// </summary>
		UtilityArchivi ua = new UtilityArchivi();
		private string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);


		/// <summary>
		/// Overwritten by each sync call and kept on the instance.
		/// </summary>
		private string sql;
		/// <summary>
		/// Builds an Id-to-display map in Rag_Soc order. If GetList returns null after a SQLite
		/// error, OrderBy throws and the catch returns an empty dictionary. When two rows share an
		/// Id, TryAdd keeps the first one.
		/// </summary>
		public Dictionary<int, string> GetPrimaryKeyDisplayOptions()
		{
			try
			{
				var options = new Dictionary<int, string>();

				var clienti = GetList().OrderBy(x => x.Rag_Soc);

				foreach (var cliente in clienti)
				{
					options.TryAdd(cliente.Id, cliente.GetDisplay());
				}
				return options;
			}
			catch
			{
				return new Dictionary<int, string>();
			}
		}
		/// <summary>
		/// Returns every Rubrica row, an empty list for an empty table, or null on a SQLite error.
		/// </summary>
		public List<Rubrica> GetList()
        {
			try
			{
				var dbFilePath = System.IO.Path.Combine(folder, "Utenti.db");
				using var conn = new SQLiteConnection(dbFilePath, true);
				{
					return conn.Query<Rubrica>("Select * from Rubrica");
				}
			}
			catch (SQLiteException ex)
			{
				Android.Util.Log.Info("SQLiteEx", ex.Message);
				return null;
			}
		}

		/// <summary>
		/// Writes app over the row with the same primary key and returns app.Id, or 0 on a SQLite
		/// error. The rows-changed count is not read, so an Id with no stored row is still
		/// returned.
		/// </summary>
		public int Update(Rubrica app)
		{
			try
			{
				var dbFilePath = System.IO.Path.Combine(folder, "Utenti.db");
				using var conn = new SQLiteConnection(dbFilePath, true);
				{
					conn.Update(app);
					var id = app.Id;
					return id;
				}
			}
			catch (SQLiteException ex)
			{
				Android.Util.Log.Info("SQLiteEx", ex.Message);
				return 0;
			}
		}

		/// <summary>
		/// An id of 0 returns null without opening the database. Otherwise the first row with that
		/// Id is returned, or null when none exists.
		/// </summary>
		public Rubrica GetById(int id)
		{
			try
			{
				if(id == 0)
				{
					return null;
				}
				var dbFilePath = System.IO.Path.Combine(folder, "Utenti.db");
				using var conn = new SQLiteConnection(dbFilePath, true);
				{
                    List <Rubrica>  lst = conn.Query<Rubrica>("Select * from Rubrica where Id=?", id.ToString());
                    return lst?.FirstOrDefault();
				}
			}
			catch (SQLiteException ex)
			{
				Android.Util.Log.Info("SQLiteEx", ex.Message);
				return null;
			}
		}

        /// <summary>
        /// Returns the row with this Id only if its modificato column equals '1'. An empty list
        /// therefore means the client is either absent or not marked as changed.
        /// </summary>
        public List<Rubrica> SelectclienteModificato(string Id)
        {
            try
            {
                var dbFilePath = System.IO.Path.Combine(folder, "Utenti.db");
                using var conn = new SQLiteConnection(dbFilePath, true);
                {
                    return conn.Query<Rubrica>("Select * from Rubrica where modificato='1' and Id=?", Id);
                }
            }
            catch (SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Empties the Rubrica table: Query runs the DELETE and its empty result is dropped.
        /// </summary>
        public bool DeleteAll()
        {
            try
            {
                var dbFilePath = System.IO.Path.Combine(folder, "Utenti.db");
                using var conn = new SQLiteConnection(dbFilePath, true);
                {
                    conn.Query<Rubrica>("Delete from rubrica");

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
        /// Returns true even when no row had this Id.
        /// </summary>
        public bool DeleteById(String id)
        {
            try
            {
                var dbFilePath = System.IO.Path.Combine(folder, "Utenti.db");
                using var conn = new SQLiteConnection(dbFilePath, true);
                {
                    // The local Id is the server's idcliente.
                    conn.Query<Rubrica>("Delete  from rubrica where Id=?", id);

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
        /// Imports one client from the server by IdCliente and adds it locally only when it is not
        /// already present. Always returns true. A non-numeric IdCliente in a returned row makes
        /// Int32.Parse throw, and that exception is not caught here.
        /// </summary>
        public bool LeggiClienti(string id)
		{


			var utility = new UtilitySincronizza();
			List<Appuntamenti> lstmodificati = new List<Appuntamenti>();

			// A non-numeric id parses to 0, so the query then asks for Clienti.IdCliente=0.
			int.TryParse(id, out int idNumero);
			// The LEFT OUTER JOINs keep a client that has no zone or comune; the joined columns
			// then come back as NULL.
			sql = sql = "SELECT  Clienti.IdCliente, Clienti.rag_soc, T_comuni.Descrizione  AS Comune,  T_comuni.cap1  AS Cap,    T_comuni.Prov  AS Provincia,Clienti.INDIRIZZO , Clienti.numero ,  zone.DES_ZONA AS zona, Clienti.cellulare, Clienti.telefono, Clienti.fax as email,  Clienti.PartitaIva, Clienti.citofono, Clienti.scala,  Clienti.piano,  Clienti.interno, Clienti.COD_FIS AS cf, Clienti.tipoContatto, Clienti.Tipo,  Parcheggio, ZTL, Km, clienti.pec, clienti.CodiceDestinatario  FROM     ((Clienti LEFT OUTER JOIN   zone ON Clienti.zona = zone.COD_ZONA) LEFT OUTER JOIN T_comuni ON Clienti.IdComune = T_comuni.IdComune)  where  Clienti.IdCliente=" + idNumero.ToString();
			ArrayList righe;
			righe = ua.leggiRigheServer(sql);

			foreach (JObject riga in righe)
			{


				// A null result from the helper is treated as an empty list, so the client is
				// inserted.
				var lstutenti = db.Selectcliente(Int32.Parse(riga["IdCliente"].ToString())) ?? new List<Rubrica>();
				// Only clients missing locally are built and inserted; a client already in Rubrica
				// keeps its local data.
				if (lstutenti.Count == 0)
				{
					var app = new Rubrica();


					app.Id = Int32.Parse(riga["IdCliente"].ToString());
					// Each field is set only when its JSON key exists. A key holding JSON null
					// passes the check, and ToString then yields an empty string.
					if (riga["rag_soc"] != null)
					{
						app.Rag_Soc = riga["rag_soc"].ToString();
					}
					if (riga["INDIRIZZO"] != null)
					{
						app.Indirizzo = riga["INDIRIZZO"].ToString();
					}
					if (riga["numero"] != null)
					{
						app.Numero = riga["numero"].ToString();
					}

					if (riga["Comune"] != null)
					{
						app.Comune = riga["Comune"].ToString();
					}
					if (riga["Cap"] != null)
					{
						app.Cap = riga["Cap"].ToString();
					}
					if (riga["Provincia"] != null)
					{
						app.Provincia = riga["Provincia"].ToString();
					}
					
					if (riga["zona"] != null)
					{
						app.Zona = riga["zona"].ToString();
					}
					if (riga["telefono"] != null)
					{
						app.Telefono = riga["telefono"].ToString();
					}
                    if (riga["cellulare"] != null)
                    {
						 app.Cellulare = riga["cellulare"].ToString();
                    }
					if (riga["email"] != null)
					{
						// email holds the Clienti.fax column, aliased in the query.
						app.Email = riga["email"].ToString();
					}
					
					
					if (riga["cf"] != null)
					{
						app.CodFis = riga["cf"].ToString();
					}
                    if (riga["PartitaIva"] != null)
                    {
						app.PIva = riga["PartitaIva"].ToString();
					}
					if (riga["citofono"] != null)
					{
						app.Citofono = riga["citofono"].ToString();
					}
					if (riga["scala"] != null)
					{
						app.Scala = riga["scala"].ToString();
					}
					if (riga["piano"] != null)
					{
						app.Piano = riga["piano"].ToString();
					}
					if (riga["interno"] != null)
					{
						app.Interno = riga["interno"].ToString();
					}

                    if (riga["Parcheggio"] != null)
                    {
						app.Parcheggio = riga["Parcheggio"].ToString();
                    }
                    if (riga["ZTL"] != null)
                    {
						app.ZTL = riga["ZTL"].ToString();
					}
                    if (riga["Km"] != null)
                    {
						app.Km = riga["Km"].ToString();
                    }
                    if (riga["pec"] != null)
                    {
						app.Pec = riga["pec"].ToString();
                    }
                    if (riga["CodiceDestinatario"] != null)
                    {
						app.CodiceDestinatario = riga["CodiceDestinatario"].ToString();
					}
					db.InsertCliente(app);
                 

				}



			}
			return true;
		}
        /// <summary>
        /// Imports every server client whose tipo is not 2, inserting only those missing locally,
        /// then loads installations for each inserted client. Returns true unless an exception
        /// escapes, for example from Int32.Parse on a non-numeric IdCliente.
        /// </summary>
        public bool GetAll()
        {


			// concat_ws with an empty separator joins INDIRIZZO, ', ' and numero and skips NULL
			// arguments. 'Via Roma' and '5' give 'Via Roma, 5', while a NULL numero gives 'Via
			// Roma, '. The filter tipo<>2 also drops clients whose tipo is NULL, because that
			// comparison is unknown rather than true.
			sql = sql = "SELECT  Clienti.IdCliente, Clienti.rag_soc, T_comuni.Descrizione  AS Comune,  T_comuni.cap1  AS Cap,    T_comuni.Prov  AS Provincia, concat_ws('',Clienti.INDIRIZZO,', ' , Clienti.numero) AS via,    zone.DES_ZONA AS zona, Clienti.cellulare, Clienti.telefono, Clienti.fax as email,  Clienti.PartitaIva, Clienti.citofono, Clienti.scala,  Clienti.piano,  Clienti.interno, Clienti.COD_FIS AS cf, Clienti.tipoContatto, Clienti.Tipo,  Parcheggio, ZTL, Km, clienti.pec, clienti.CodiceDestinatario  FROM     ((Clienti LEFT OUTER JOIN   zone ON Clienti.zona = zone.COD_ZONA) LEFT OUTER JOIN T_comuni ON Clienti.IdComune = T_comuni.IdComune)  where  Clienti.tipo<>2";
			ArrayList righe;
            righe = ua.leggiRigheServer(sql);

            foreach (JObject riga in righe)
            {

                LeggiImpianto li =  new LeggiImpianto();
                var lstclienti = db.Selectcliente(Int32.Parse(riga["IdCliente"].ToString())) ?? new List<Rubrica>();
                if (lstclienti.Count == 0)
                {
                    var app = new Rubrica();


                    app.Id = Int32.Parse(riga["IdCliente"].ToString());
                    if (riga["rag_soc"] != null)
                    {
                        app.Rag_Soc = riga["rag_soc"].ToString();
                    }
                    // Here street and number arrive already joined in via, so Numero is left
                    // unset, unlike in LeggiClienti.
                    if (riga["via"] != null)
                    {
                        app.Indirizzo = riga["via"].ToString();
                    }

                    if (riga["Comune"] != null)
                    {
                        app.Comune = riga["Comune"].ToString();
                    }
                    if (riga["Cap"] != null)
                    {
                        app.Cap = riga["Cap"].ToString();
                    }
                    if (riga["Provincia"] != null)
                    {
                        app.Provincia = riga["Provincia"].ToString();
                    }

                    if (riga["zona"] != null)
                    {
                        app.Zona = riga["zona"].ToString();
                    }
                    if (riga["telefono"] != null)
                    {
                        app.Telefono = riga["telefono"].ToString();
                    }
                    if (riga["cellulare"] != null)
                    {
                        app.Cellulare = riga["cellulare"].ToString();
                    }
                    if (riga["email"] != null)
                    {
                        app.Email = riga["email"].ToString();
                    }


                    if (riga["cf"] != null)
                    {
                        app.CodFis = riga["cf"].ToString();
                    }
                    if (riga["PartitaIva"] != null)
                    {
                        app.PIva = riga["PartitaIva"].ToString();
                    }
                    if (riga["citofono"] != null)
                    {
                        app.Citofono = riga["citofono"].ToString();
                    }
                    if (riga["scala"] != null)
                    {
                        app.Scala = riga["scala"].ToString();
                    }
                    if (riga["piano"] != null)
                    {
                        app.Piano = riga["piano"].ToString();
                    }
                    if (riga["interno"] != null)
                    {
                        app.Interno = riga["interno"].ToString();
                    }

                    if (riga["Parcheggio"] != null)
                    {
                        app.Parcheggio = riga["Parcheggio"].ToString();
                    }
                    if (riga["ZTL"] != null)
                    {
                        app.ZTL = riga["ZTL"].ToString();
                    }
                    if (riga["Km"] != null)
                    {
                        app.Km = riga["Km"].ToString();
                    }
                    if (riga["pec"] != null)
                    {
                        app.Pec = riga["pec"].ToString();
                    }
                    if (riga["CodiceDestinatario"] != null)
                    {
                        app.CodiceDestinatario = riga["CodiceDestinatario"].ToString();
                    }
                    // Installations are read only after the client row has been inserted, and only
                    // for a non-zero Id.
                    db.InsertCliente(app);
                    if (app.Id != 0)
                    {
                        li.LeggiImpiantoCliente(app.Id);
                    }
                }

            }
            return true;
        }

    }
}
