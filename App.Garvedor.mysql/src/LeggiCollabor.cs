/*
 * Reads the whole local Collabor table from Utenti.db on a fresh connection. It returns an empty
 * list for an empty table and null when SQLite raises an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Garvedor.Domain;
using Newtonsoft.Json.Linq;
using SQLite;

namespace App.Garvedor.mysql
{
	public class LeggiCollabor
	{
		
		private string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);


		public List<Collabor> GetList()
        {
			try
			{
				var dbFilePath = System.IO.Path.Combine(folder, "Utenti.db");
				using var conn = new SQLiteConnection(dbFilePath, true);
				{
					return conn.Query<Collabor>("Select * from Collabor");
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
