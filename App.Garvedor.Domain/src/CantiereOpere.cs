/*
 * sqlite-net maps this class to a table named after it, with an auto-incremented Id; every other
 * column, ids, dates and amounts included, is text.
 */
using SQLite;

namespace App.Garvedor.Domain
{
    public class CantiereOpere
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string IDAvanzamento { get; set; }
        public string IDcantiere { get; set; }
        public string dataInizio { get; set; }
        public string DataFine { get; set; }
        public string codice { get; set; }
        public string Descrizione { get; set; }
        public string Iva { get; set; }
        /// <summary>
        /// Iva and Importo are text, so sums or tax calculations must parse them first.
        /// </summary>
        public string Importo { get; set; }
        public string Fatturato { get; set; }
        public string ManodoperaImpiegata { get; set; }
        public string Parziale { get; set; }
        public string IdFattura { get; set; }
        public string extra { get; set; }
        public string Modificato { get; set; }
        public string Sincronizzato { get; set; }
    }
}
