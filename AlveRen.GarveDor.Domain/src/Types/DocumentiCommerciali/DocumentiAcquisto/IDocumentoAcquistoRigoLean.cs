/*
 * Purchase line that adds a loaded quantity and three further discount percentages to the shared
 * line fields.
 */
namespace AlveRen.GarveDor.Domain.Types.DocumentiCommerciali.DocumentiAcquisto
{
    public interface IDocumentoAcquistoRigoLean : IDocumentoCommercialeRigoLean
    {
        double QuantitaCarico { get; set; }

        double PercentualeSconto2 { get; set; }
        double PercentualeSconto3 { get; set; }
        double PercentualeSconto4 { get; set; }
    }
}
