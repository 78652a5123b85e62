/*
 * sqlite-net maps this class to a table named after it, with an auto-incremented Id and text for
 * every other column.
 */
using SQLite;

namespace App.Garvedor.Domain
{
    public class CassaTecnico
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string IdCassa { get; set; }
        public string IdTecnico { get; set; }
        public string Data { get; set; }
        public string Tipo { get; set; }
        public string NumeroDocumento { get; set; }
        public string Descrizione { get; set; }
        /// <summary>
        /// The amount columns are text, and no balance is derived here from Entrate and Uscite.
        /// </summary>
        public string Entrate { get; set; }
        public string Uscite { get; set; }
        public string EntratePos { get; set; }
        public string EntrateAssegno { get; set; }
        public string IdLavoro { get; set; }
    }
}
