/*
 * Plain holder for a purchase document's destination name, address and notes, all optional.
 */
namespace AlveRen.GarveDor.Domain.Types.DocumentiCommerciali.DocumentiAcquisto;

public class DocumentoAcquistoDestinazione : IDocumentoAcquistoDestinazione
{
    public string? Denominazione { get; set; }
    public string? Indirizzo { get; set; }
    public string? Note { get; set; }
}
