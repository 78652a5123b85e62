/*
 * Fields shared by purchase and sales lines: description, unit, item and VAT code links, VAT rate,
 * price, discount and discounted prices.
 */
namespace AlveRen.GarveDor.Domain.Types.DocumentiCommerciali
{
    public interface IDocumentoCommercialeRigoLean
    {
        int Id { get; set; }
        
        string Descrizione { get; set; }
        string UnitaDiMisura { get; set; }

        /// <summary>
        /// Nullable, so a line need not refer to an item.
        /// </summary>
        int? ArticoloId { get; set; }
        string Codice { get; set; }
        
        int? CodiceIvaId { get; set; }
        /// <summary>
        /// AliquotaIva is an int, so a rate holds whole numbers only.
        /// </summary>
        int AliquotaIva { get; set; }

        double Prezzo { get; set; }

        double PercentualeSconto { get; set; }
        double PrezzoScontato { get; set; }

        double PrezzoScontatoIvaInclusa { get; set; }
    }
}
