/*
 * Holds the identifying data of a purchase document (an integer key, an optional date, a protocol
 * number and a document number) as an entity. The key methods expose and restore that single Id so
 * generic entity code can read or assign it, and every property's label is looked up in
 * StringResources.
 */
using AlveRen.Domain.SeedWork.Entities;
using AlveRen.GarveDor.Domain.Resources;
using System.ComponentModel.DataAnnotations;

namespace AlveRen.GarveDor.Domain.Types.DocumentiCommerciali.DocumentiAcquisto;

public class DocumentoAcquistoDatiIdentificativi : Entity, IDocumentoAcquistoDatiIdentificativi
{
    /// <summary>
    /// The key is the Id alone, so the array always has one element.
    /// </summary>
    public override object[] GetPrimaryKeyValues()
    {
        return new object[] { Id };
    }

    /// <summary>
    /// Only the first value is read, and Convert.ToInt32 accepts a boxed int, long or numeric
    /// string. An empty array throws before Id changes.
    /// </summary>
    public override void SetPrimaryKeyValues(params object[] keyValues)
    {
        Id = Convert.ToInt32(keyValues[0]);
    }

    [Display(Name = nameof(StringResources.field_name_id), ResourceType = typeof(StringResources))]
    public int Id { get; set; }

    [Display(Name = nameof(StringResources.field_name_data), ResourceType = typeof(StringResources))]
    public DateTime? Data { get; set; }

    [Display(Name = nameof(StringResources.field_name_numero_protocollo), ResourceType = typeof(StringResources))]
    public string? NumeroProtocollo { get; set; }

    [Display(Name = nameof(StringResources.field_name_numero_documento), ResourceType = typeof(StringResources))]
    public string? NumeroDocumento { get; set; }
}
