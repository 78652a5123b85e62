/*
 * Sales line: the shared line fields plus a quantity.
 */
namespace AlveRen.GarveDor.Domain.Types.DocumentiCommerciali.DocumentiVendita
{
    public interface IDocumentoVenditaRigoLean : IDocumentoCommercialeRigoLean
    {
        double Quantita { get; set; }
    }
}
