/*
 * Stores one line item of a job in SQLite. Its Importo, quantita, Sconto and IVA strings are
 * parsed by the Interventi line-total helpers, which multiply amount by quantity, apply the
 * clamped discount and, where needed, the VAT rate.
 */
using SQLite;

namespace App.Garvedor.Domain
{
    public class InterventiDettagli
    {
        [PrimaryKey, AutoIncrement]public int Id { get; set; }
        public string IDlavorodettaglio { get; set; }
        public string IDlavoro { get; set; }
        public int IDlavoroOffline { get; set; }
        public string ricambio { get; set; }
        /// <summary>
        /// Quantity as text; it multiplies Importo in every line-total calculation.
        /// </summary>
        public string quantita { get; set; }
        public string data { get; set; }
        public string DESLAV { get; set; }
        public string scaricato { get; set; }
        public string IDArticolo { get; set; }
        public int IDArticoloOffline { get; set; }
        public string Importo { get; set; }
        /// <summary>
        /// VAT percentage for this line, also clamped to 0–100 in the calculations.
        /// </summary>
        public string IVA { get; set; }
        /// <summary>
        /// Discount percentage as text; the calculations clamp it to 0–100.
        /// </summary>
        public string Sconto { get; set; }
        public string UM { get; set; }
        public string Idiva { get; set; }
        public string TotaleAcquistoNetto { get; set; }
        public string Modificato { get; set; }
        public string Sincronizzato { get; set; }
    }
}
