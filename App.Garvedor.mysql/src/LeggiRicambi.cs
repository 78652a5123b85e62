/*
 * Reads the local Deposito table in Utenti.db, either whole or only the rows with IdMagazzino
 * '99'. Each call uses its own connection and returns null on a SQLite error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Garvedor.Domain;
using Newtonsoft.Json.Linq;
using SQLite;

namespace App.Garvedor.mysql
{
	public class LeggiRicambi
	{
		
		private string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

		public List<Deposito> GetList()
        {
			try
			{
				var dbFilePath = System.IO.Path.Combine(folder, "Utenti.db");
				using var conn = new SQLiteConnection(dbFilePath, true);
				{
					return conn.Query<Deposito>("Select * from Deposito");
				}
			}
			catch (SQLiteException ex)
			{
				Android.Util.Log.Info("SQLiteEx", ex.Message);
				return null;
			}
		}

		public List<Deposito> GetListVociPredefiniteScontrino()
        {
			try
			{
				var dbFilePath = System.IO.Path.Combine(folder, "Utenti.db");
				using var conn = new SQLiteConnection(dbFilePath, true);
				{
					// SQLite treats == the same as =, so only rows whose IdMagazzino equals '99'
					// are returned.
					return conn.Query<Deposito>("Select * from Deposito where IdMagazzino == '99'");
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
