/*
 * Copies all Mittente rows from the server into a local SQLite database, Utenti.db in the Personal
 * folder, and reads them back from there. LeggiTutti fetches the rows as JSON objects through
 * UtilityArchivi, maps each one into a Mittente and hands it to Insert. GetList and GetById then
 * query the local table. Every method opens and closes its own connection.
 */
using Android.Util;
using App.Garvedor.Domain;
using AlveRen.Parsing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace App.Garvedor.mysql
{
    public class LeggiMittente
    {
        private string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
        public bool LeggiTutti()
        {
            string sqlCmd = "SELECT Id, IdDitta, Email, Smpt, Password, Ditta, Via, Recapiti, PIva, Porta, Tipo, Autenticazione, TestoMessaggio FROM Mittente ";
            
            UtilityArchivi ua = new UtilityArchivi();
            ArrayList righe = ua.leggiRigheServer(sqlCmd);
            foreach (JObject elemento in righe)
            {
                Mittente riga = new Mittente();

                // A field missing from the JSON keeps the Mittente default; numeric fields that
                // don't parse become 0, and Autenticazione is true only for the text "1".
                if (elemento["Id"] != null) { riga.Id = Parser.ParseInt32(elemento["Id"].ToString(), 0); }
                if (elemento["IdDitta"] != null) { riga.IdDitta = Parser.ParseInt32(elemento["IdDitta"].ToString(), 0); }
                if (elemento["Email"] != null) { riga.Email = elemento["Email"].ToString(); }
                if (elemento["Smpt"] != null) { riga.Smpt = elemento["Smpt"].ToString(); }
                if (elemento["Password"] != null) { riga.Password = elemento["Password"].ToString(); }
                if (elemento["Ditta"] != null) { riga.Ditta = elemento["Ditta"].ToString(); }
                if (elemento["Via"] != null) { riga.Via = elemento["Via"].ToString(); }
                if (elemento["Recapiti"] != null) { riga.Recapiti = elemento["Recapiti"].ToString(); }
                if (elemento["PIva"] != null) { riga.PIva = elemento["PIva"].ToString(); }
                if (elemento["Porta"] != null) { riga.Porta = Parser.ParseInt32(elemento["Porta"].ToString(), 0); }
                if (elemento["Tipo"] != null) { riga.Tipo = elemento["Tipo"].ToString(); }
                if (elemento["Autenticazione"] != null) { riga.Autenticazione = elemento["Autenticazione"].ToString() == "1" ? true : false; }
                if (elemento["TestoMessaggio"] != null) { riga.TestoMessaggio = elemento["TestoMessaggio"].ToString(); }
                // The result of Insert is ignored, so a row that fails locally is only logged;
                // LeggiTutti returns true unless an exception escapes, since it catches none.
                Insert(riga);
            }

            return true;
        }

        public bool Insert(App.Garvedor.Domain.Mittente app)
        {
            try
            {
                // SQLite errors are logged and reported as false; other exceptions reach the
                // caller.
                using (var db = new SQLite.SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    db.Insert(app);
                    return true;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns null, not an empty list, when SQLite fails, so callers must handle both.
        /// </summary>
        public List<Mittente> GetList()
        {
            try
            {
                using (var db = new SQLite.SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    var get = db.Query<Mittente>("Select * from Mittente");
                    return get;
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }

        public Domain.Mittente GetById(int id)
        {
            try
            {
                // An id of 0 returns null without opening the database; otherwise the result is
                // the first row with that id, or null when none matches.
                if (id == 0) {return null;}
                using (var db = new SQLite.SQLiteConnection(Path.Combine(folder, "Utenti.db"), true))
                {
                    var get = db.Query<Mittente>("Select * from Mittente where id=?",id);
                    return get?.FirstOrDefault();
                }
            }
            catch (SQLite.SQLiteException ex)
            {
                Log.Info("SQLiteEx", ex.Message);
                return null;
            }
        }

    }
}
