using SQLite;

namespace App.Garvedor.Domain
{
    /// <summary>
    /// Predefined receipt item stored in SQLite: the article, its store and description, its sale
    /// price and its VAT rate and code.
    /// </summary>
    public class VocePredefinitaScontrino
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string IdArticolo { get; set; }
        public string IdMagazzino { get; set; }
        public string Articolo { get; set; }
        public string DescrizioneArticolo { get; set; }
        /// <summary>
        /// Price and VAT rate are strings and need parsing before any calculation.
        /// </summary>
        public string PrezzoVendita { get; set; }
        public string Iva { get; set; }
        public string IdIva { get; set; }
    }
}
