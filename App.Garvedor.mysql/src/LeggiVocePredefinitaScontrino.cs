/*
 * Maintains the local VocePredefinitaScontrino table in Utenti.db with read-all, clear, insert and
 * update, each on a fresh connection. Unlike the other readers here, GetList returns an empty list
 * on a SQLite error, so a failed read looks like an empty table. Insert and Update return the
 * entity's Id, or 0 on error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Garvedor.Domain;
using Newtonsoft.Json.Linq;
using SQLite;

namespace App.Garvedor.mysql
{
	public class LeggiVocePredefinitaScontrino
	{
		
		private string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

		public List<VocePredefinitaScontrino> GetList()
        {
			try
			{
				var dbFilePath = System.IO.Path.Combine(folder, "Utenti.db");
				using var conn = new SQLiteConnection(dbFilePath, true);
				{
					return conn.Table<VocePredefinitaScontrino>().ToList();
				}
			}
			catch (SQLiteException ex)
			{
				Android.Util.Log.Info("SQLiteEx", ex.Message);
				return new List<VocePredefinitaScontrino> ();

			}
		}

		public bool DeleteAll()
        {
			try
			{
				var dbFilePath = System.IO.Path.Combine(folder, "Utenti.db");
				using var conn = new SQLiteConnection(dbFilePath, true);
				{
					// Query runs the DELETE and its empty result is dropped; false means a SQLite
					// error.
					conn.Query<VocePredefinitaScontrino>("Delete from VocePredefinitaScontrino");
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
		/// Returns entity.Id as it stands after the insert. sqlite-net writes a generated key back
		/// only when Id is an auto-increment primary key; otherwise the caller's own value comes
		/// back.
		/// </summary>
		public int Insert(VocePredefinitaScontrino entity)
		{
			try
			{
				var dbFilePath = System.IO.Path.Combine(folder, "Utenti.db");
				using var conn = new SQLiteConnection(dbFilePath, true);
				{
					conn.Insert(entity);
					return entity.Id;
				}
			}
			catch (SQLiteException ex)
			{
				Android.Util.Log.Info("SQLiteEx", ex.Message);
				return 0;
			}
		}

		/// <summary>
		/// Returns the entity's own Id, not the number of rows changed, so a non-zero result does
		/// not prove a row was written.
		/// </summary>
		public int Update(VocePredefinitaScontrino entity)
		{
			try
			{
				var dbFilePath = System.IO.Path.Combine(folder, "Utenti.db");
				using var conn = new SQLiteConnection(dbFilePath, true);
				{
					conn.Update(entity);
					return entity.Id;
				}
			}
			catch (SQLiteException ex)
			{
				Android.Util.Log.Info("SQLiteEx", ex.Message);
				return 0;
			}
		}

	}
}
