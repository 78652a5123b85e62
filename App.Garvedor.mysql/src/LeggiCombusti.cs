/*
 * Returns every row of the local Combusti table in Utenti.db, opening and disposing a connection
 * per call. A SQLite error is logged and returns null rather than an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Garvedor.Domain;
using Newtonsoft.Json.Linq;
using SQLite;

namespace App.Garvedor.mysql
{
	public class LeggiCombusti
	{
		
		private string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
		
		public List<Combusti> GetList()
        {
			try
			{
				var dbFilePath = System.IO.Path.Combine(folder, "Utenti.db");
				using var conn = new SQLiteConnection(dbFilePath, true);
				{
					return conn.Query<Combusti>("Select * from Combusti");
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
