/*
 * Purchase document identity. It inherits id, date and protocol number, and adds a document number
 * of its own.
 */
namespace AlveRen.GarveDor.Domain.Types.DocumentiCommerciali.DocumentiAcquisto
{
    public interface IDocumentoAcquistoDatiIdentificativi : IDocumentoCommercialeDatiIdentificativi
    {
        string NumeroDocumento { get; set; }
    }
}
