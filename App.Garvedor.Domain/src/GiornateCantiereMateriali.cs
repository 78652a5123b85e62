/*
 * sqlite-net maps this class to a table named after it, with an auto-incremented Id and text for
 * every other column.
 */
using SQLite;

namespace App.Garvedor.Domain
{
    public class GiornateCantiereMateriali
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string IDnota { get; set; }
        public string IDDettaglionote { get; set; }
        public string IdDitta { get; set; }
        public string IdGiornata { get; set; }
        public string IDArticolo { get; set; }
        public string Articolo { get; set; }
        public string descrizionearticolo { get; set; }
        public string UnitaDiMisura { get; set; }
        /// <summary>
        /// Quantita and QuantitaUsata are separate text values; nothing here checks one against the
        /// other.
        /// </summary>
        public string Quantita { get; set; }
        public string QuantitaUsata { get; set; }
    }
}
