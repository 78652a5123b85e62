/*
 * Declares IDocumentoVenditaDatiIdentificativi with no members of its own, so it inherits
 * IDocumentoCommercialeDatiIdentificativi unchanged.
 */
namespace AlveRen.GarveDor.Domain.Types.DocumentiCommerciali.DocumentiVendita
{
    public interface IDocumentoVenditaDatiIdentificativi : IDocumentoCommercialeDatiIdentificativi
    {
    }
}
