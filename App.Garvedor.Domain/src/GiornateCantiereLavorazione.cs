/*
 * sqlite-net maps this class to a table named after it, with an auto-incremented Id and every
 * other column, CheckOk and CheckLavorazione included, as text.
 */
using SQLite;

namespace App.Garvedor.Domain
{
    public class GiornateCantiereLavorazione
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string IdCheckList { get; set; }
        public string IdCantiere { get; set; }
        public string IdGiornata { get; set; }
        public string Descrizione { get; set; }
        public string CheckOk { get; set; }
        public string CheckLavorazione { get; set; }
        public string Modificato { get; set; }
        public string Sincronizzato { get; set; }
    }
}
