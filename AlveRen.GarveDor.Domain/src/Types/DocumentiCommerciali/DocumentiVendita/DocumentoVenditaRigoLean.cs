/*
 * Sales document line that adds a single quantity to the shared commercial line fields.
 */
using AlveRen.GarveDor.Domain.Resources;
using System.ComponentModel.DataAnnotations;

namespace AlveRen.GarveDor.Domain.Types.DocumentiCommerciali.DocumentiVendita;

public class DocumentoVenditaRigoLean : DocumentoCommercialeRigoLean, IDocumentoVenditaRigoLean
{
    [Display(Name = nameof(StringResources.field_name_quantita), ResourceType = typeof(StringResources))]
    public double Quantita { get; set; }
}
