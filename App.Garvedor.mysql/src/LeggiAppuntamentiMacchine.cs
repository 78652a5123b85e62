/*
 * Reads the local AppuntamentiMacchine table in Utenti.db, either whole or filtered by agenda.
 * Each call opens and disposes its own connection, and a SQLite error is logged and returned as
 * null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Garvedor.Domain;
using Newtonsoft.Json.Linq;
using SQLite;

namespace App.Garvedor.mysql
{
	public class LeggiAppuntamentiMacchine
	{
		
		private string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
		
		public List<AppuntamentiMacchine> GetList()
        {
			try
			{
				var dbFilePath = System.IO.Path.Combine(folder, "Utenti.db");
				using var conn = new SQLiteConnection(dbFilePath, true);
				{
					return conn.Query<AppuntamentiMacchine>("Select * from AppuntamentiMacchine");
				}
			}
			catch (SQLiteException ex)
			{
				Android.Util.Log.Info("SQLiteEx", ex.Message);
				return null;
			}
		}

		public List<AppuntamentiMacchine> GetListByIdAgenda(int idAgenda)
		{
			try
			{
				var dbFilePath = System.IO.Path.Combine(folder, "Utenti.db");
				using var conn = new SQLiteConnection(dbFilePath, true);
				{
					// Returns an empty list when no appointment has this IdAgenda, and null only
					// on a SQLite error.
					return conn.Query<AppuntamentiMacchine>("Select * from AppuntamentiMacchine where IdAgenda=?", idAgenda.ToString());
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
