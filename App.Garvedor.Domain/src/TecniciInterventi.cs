/*
 * Links a technician to an agenda entry and a work day, stored in SQLite under a local
 * auto-increment Id.
 */
using SQLite;

namespace App.Garvedor.Domain
{
    public class TecniciInterventi
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        /// <summary>
        /// A row can point to its agenda entry through either the string IDagenda or the integer
        /// IDagendaOffline.
        /// </summary>
        public string IDagenda { get; set; }
        public int IDagendaOffline { get; set; }
        public string IdGiornata { get; set; }
        public string Tecnico { get; set; }
    }
}
