/*
 * Declares three classes: Deposito, mapped by sqlite-net with an auto-incremented Id and text
 * columns; Esploso, a plain pair of strings without table attributes; and Contatori, internal and
 * empty.
 */
using SQLite;

namespace App.Garvedor.Domain
{
    public class Deposito
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string IdDeposito { get; set; }
        public string IdArticolo { get; set; }
        public string IdMagazzino { get; set; }
        public string Articolo { get; set; }
        public string DescrizioneArticolo { get; set; }
        public string PrezzoVendita { get; set; }
        public string Iva { get; set; }
        public string IdIva { get; set; }
        /// <summary>
        /// Quantity and prices are text, so any arithmetic on them needs parsing first.
        /// </summary>
        public string Qt { get; set; }
        public string UM { get; set; }
    }

    public class Esploso
    {
        public string Marca { get; set; }
        public string NomeFile { get; set; }
    }

    internal class Contatori
    {
    }
}
