/*
 * sqlite-net maps this class to a table named after it, with an auto-incremented Id; every other
 * column, ids and dates included, is text.
 */
using SQLite;

namespace App.Garvedor.Domain
{
    public class Avvisi
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string IDagenda { get; set; }
        public string IDMacchina { get; set; }
        public string IDcliente { get; set; }
        public string Data { get; set; }
        public string Scadenza { get; set; }
        public string Nominativo { get; set; }
        public string Telefono { get; set; }
        public string Indirizzo { get; set; }
        public string Causale { get; set; }
        public string Apparecchio { get; set; }
        public string Annotazione { get; set; }
        public string Blocco { get; set; }
        public string Tecnico { get; set; }
        public string Annota { get; set; }
        /// <summary>
        /// nr is text as well, so ordering by it compares characters: "10" sorts before "9".
        /// </summary>
        public string nr { get; set; }
    }
}
