/*
 * Destination of a purchase document as three strings: name, address and notes.
 */
namespace AlveRen.GarveDor.Domain.Types.DocumentiCommerciali.DocumentiAcquisto
{
    public interface IDocumentoAcquistoDestinazione
    {
        string Denominazione { get; set; }
        string Indirizzo { get; set; }
        string Note { get; set; }
    }
}
