/*
 * Generic identifying data of a commercial document, keyed by integer Id. It carries no display
 * labels, unlike the purchase and sales variants.
 */
using AlveRen.Domain.SeedWork.Entities;

namespace AlveRen.GarveDor.Domain.Types.DocumentiCommerciali;

public class DocumentoCommercialeDatiIdentificativi : Entity, IDocumentoCommercialeDatiIdentificativi
{
    /// <summary>
    /// Single-element key array containing Id.
    /// </summary>
    public override object[] GetPrimaryKeyValues()
    {
        return new object[] { Id };
    }

    public override void SetPrimaryKeyValues(params object[] keyValues)
    {
        Id = Convert.ToInt32(keyValues[0]);
    }

    public int Id { get; set; }
    public DateTime? Data { get; set; }
    public string NumeroProtocollo { get; set; }
}
