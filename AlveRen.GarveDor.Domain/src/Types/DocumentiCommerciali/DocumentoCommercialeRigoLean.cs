/*
 * Commercial line that adds optional links by id to an article and a VAT code. Both start as null
 * when the line is not tied to catalogue data.
 */
using AlveRen.GarveDor.Domain.Resources;
using System.ComponentModel.DataAnnotations;

namespace AlveRen.GarveDor.Domain.Types.DocumentiCommerciali;

public abstract class DocumentoCommercialeRigoLean : DocumentoCommercialeRigoBase, IDocumentoCommercialeRigoLean
{
    [Display(Name = nameof(StringResources.field_name_articolo_id), ResourceType = typeof(StringResources))]
    public int? ArticoloId { get; set; } = null;

    [Display(Name = nameof(StringResources.field_name_codice_iva_id), ResourceType = typeof(StringResources))]
    public int? CodiceIvaId { get; set; } = null;
}
