/*
 * Reads and inserts rows of the local Comuni table in Utenti.db, each call on its own connection.
 * SQLite errors are logged and returned as false or null, so callers must tell an empty result
 * from a failed one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Garvedor.Domain;
using Newtonsoft.Json.Linq;
using SQLite;

namespace App.Garvedor.mysql
{
	public class LeggiComuni
	{
		
		private string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

		public bool Insert(Comuni app)
		{
			try
			{
				var dbFilePath = System.IO.Path.Combine(folder, "Utenti.db");
				using var conn = new SQLiteConnection(dbFilePath, true);
				{
					// True means only that the insert raised no SQLiteException.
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

		public List<Comuni> GetList()
        {
			try
			{
				var dbFilePath = System.IO.Path.Combine(folder, "Utenti.db");
				using var conn = new SQLiteConnection(dbFilePath, true);
				{
					return conn.Query<Comuni>("Select * from Comuni");
				}
			}
			catch (SQLiteException ex)
			{
				Android.Util.Log.Info("SQLiteEx", ex.Message);
				return null;
			}
		}

		/// <summary>
		/// An id of 0 returns null at once. Otherwise the first row whose IdComune matches is
		/// returned, or null if none does.
		/// </summary>
		public Comuni GetById(int id)
		{
			try
			{
				if (id == 0)
				{
					return null;
				}
				var dbFilePath = System.IO.Path.Combine(folder, "Utenti.db");
				using var conn = new SQLiteConnection(dbFilePath, true);
				{
					List<Comuni> lst = conn.Query<Comuni>("Select * from Comuni where IdComune=?", id.ToString());
					return lst?.FirstOrDefault();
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
