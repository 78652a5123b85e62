/*
 * Stores one outgoing email, with up to five attachments, as a row in the sendmail table of a
 * MySQL database. The caller fills a DsSendEmail and passes it to InsEmail. InsEmail turns each
 * non-null member into a column and a named parameter, opens its own connection from
 * ConnectionString, runs the INSERT and reports success as a bool.
 */
using App.Garvedor.mysql.Resources.DataHelper;
using Java.Lang.Reflect;
using MySqlConnector;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using static Android.Icu.Text.Transliterator;

namespace App.Garvedor.mysql
{
    public class DsSendEmail
    {
        #region Form Variables
        /// <summary>
        /// Built on each read, so a change to the AppSettings.Settings host or port takes effect on
        /// the next insert. With convert zero datetime=True, MySqlConnector returns all-zero dates
        /// as DateTime.MinValue instead of throwing.
        /// </summary>
        static string ConnectionString => "server=" + AppSettings.Settings.SendEmailDbHost + ";port=" + AppSettings.Settings.SendEmailDbPort + ";user id=<DB_USER>;password=<DB_PASSWORD>;" +
            "database=sendmailclientidbase;CHARSET=utf8;convert zero datetime=True;";

        public int ID { get; set; }
        public string ditta { get; set; }
        public string Mittente { get; set; }
        public string Destinatari { get; set; }
        public string Oggetto { get; set; }
        public string TestoMessaggio { get; set; }
        /// <summary>
        /// Each attachment is two separate members: content in AllegatoN and file name in
        /// AllegatoNNome. InsEmail tests them independently, so either one can be stored without
        /// the other.
        /// </summary>
        public byte[] Allegato1 { get; set; }
        public byte[] Allegato2 { get; set; }
        public byte[] Allegato3 { get; set; }
        public byte[] Allegato4 { get; set; }
        public byte[] Allegato5 { get; set; }
        public bool Allegato1Vero { get; set; }
        public bool Allegato2Vero { get; set; }
        public bool Allegato3Vero { get; set; }
        public bool Allegato4Vero { get; set; }
        public bool Allegato5Vero { get; set; }
        public string Allegato1Nome { get; set; }
        public string Allegato2Nome { get; set; }
        public string Allegato3Nome { get; set; }
        public string Allegato4Nome { get; set; }
        public string Allegato5Nome { get; set; }
        #endregion
        #region CRUD
        /// <summary>
        /// Works only on message, not on the instance it is called on. Returns true once the
        /// command has run, and false on any exception from opening the connection through
        /// executing the INSERT; the error itself is dropped.
        /// </summary>
        public bool InsEmail(ref DsSendEmail message)
        {
            try
            {
                Dictionary<string, string> values = new Dictionary<string, string>();
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                // Column names come only from the fixed literals below and are backquoted, while
                // the values travel as parameters. Each column is added at most once, because
                // every member is checked a single time.
                void AddValue(string column, object value)
                {
                    values.Add("`" + column + "`", "@" + column);
                    parameters.Add("@" + column, value);
                }
                if (message.ditta != null)
                    AddValue("ditta", message.ditta);
                if (message.Mittente != null)
                    AddValue("Mittente", message.Mittente);
                if (message.Destinatari != null)
                    AddValue("Destinatari", message.Destinatari);
                if (message.Oggetto != null)
                    AddValue("Oggetto", message.Oggetto);
                if (message.TestoMessaggio != null)
                    AddValue("TestoMessaggio", message.TestoMessaggio);
                if (message.Allegato1 != null)
                    AddValue("Allegato1", message.Allegato1);
                if (message.Allegato2 != null)
                    AddValue("Allegato2", message.Allegato2);
                if (message.Allegato3 != null)
                    AddValue("Allegato3", message.Allegato3);
                if (message.Allegato4 != null)
                    AddValue("Allegato4", message.Allegato4);
                if (message.Allegato5 != null)
                    AddValue("Allegato5", message.Allegato5);
                if (message.Allegato1Nome != null)
                    AddValue("Allegato1Nome", message.Allegato1Nome);
                if (message.Allegato2Nome != null)
                    AddValue("Allegato2Nome", message.Allegato2Nome);
                if (message.Allegato3Nome != null)
                    AddValue("Allegato3Nome", message.Allegato3Nome);
                if (message.Allegato4Nome != null)
                    AddValue("Allegato4Nome", message.Allegato4Nome);
                if (message.Allegato5Nome != null)
                    AddValue("Allegato5Nome", message.Allegato5Nome);
                // The Keys and Values of one Dictionary enumerate in the same order, so each
                // column lines up with its placeholder. Example: with only ditta and Oggetto set,
                // the text is INSERT INTO sendmail(`ditta`, `Oggetto`) VALUES (@ditta, @Oggetto).
                string query = " INSERT INTO sendmail(" + string.Join(", ", values.Keys) + ") VALUES (" + string.Join(", ", values.Values) + ")";
                using (MySqlConnection connection = new MySqlConnection(ConnectionString))
                {
                    connection.Open();
                    using (MySqlCommand cmd = connection.CreateCommand())
                    {
                        cmd.CommandText = query;
                        foreach (var parameter in parameters)
                            cmd.Parameters.AddWithValue(parameter.Key, parameter.Value);
                        // The result of ExecuteScalar is discarded. Reaching the next lines means
                        // the insert ran without an exception.
                        cmd.ExecuteScalar();
                        connection.Close();
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {

                return false;
            }
        }
        #endregion


    }

   
}
