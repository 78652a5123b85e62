/*
 * Local SQLite record of an app user with login fields, technician link, company id and activation
 * data. It also holds a run of string columns named after application sections, such as Agenda,
 * Documenti and Magazzino.
 */
using SQLite;

namespace App.Garvedor.Domain
{
    public class Utente
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        /// <summary>
        /// User, Password and Dominio are plain string properties, and the class applies no
        /// transformation to them.
        /// </summary>
        public string User { get; set; }
        public string Password { get; set; }
        public string Dominio { get; set; }
        public string IdTecnico { get; set; }
        public string Tecnico { get; set; }
        /// <summary>
        /// Abilitato and the section columns below are strings, not bools, so callers must compare
        /// their text values.
        /// </summary>
        public string Abilitato { get; set; }
        public string Agenda { get; set; }
        public string Documenti { get; set; }
        public string Magazzino { get; set; }
        public string Interventi { get; set; }
        public string Anagrafica { get; set; }
        public string Assistenze { get; set; }
        public string Cantieri { get; set; }
        public string Fatture { get; set; }
        public string Contabilita { get; set; }
        public string Tabelle { get; set; }
        public string Servizi { get; set; }
        public string Blocca { get; set; }
        public string Colore { get; set; }
        public string Email { get; set; }
        public string PIvaAttivazione { get; set; }
        /// <summary>
        /// ScadAttivazione, giorni and Riattiva are integers, unlike most of the other fields.
        /// </summary>
        public int ScadAttivazione { get; set; }
        public string IMEI { get; set; }
        public string TipoAccesso { get; set; }
        public string AutorizzazioneGPS { get; set; }
        public int giorni { get; set; }
        public int Riattiva { get; set; }
        public int IdDitta { get; set; }
        public string Connessione { get; set; }
    }
}
