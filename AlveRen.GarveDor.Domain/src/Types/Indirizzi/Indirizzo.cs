/*
 * Postal address with every part optional and labelled through StringResources. Via holds the
 * street, shown under the address label.
 */
using System.ComponentModel.DataAnnotations;
using AlveRen.GarveDor.Domain.Resources;

namespace AlveRen.GarveDor.Domain.Types.Indirizzi;

public class Indirizzo
{
    [DisplayAttribute(Name = nameof(StringResources.field_name_indirizzo), ResourceType = typeof(StringResources))]
    public string? Via { get; set; }
    
    [DisplayAttribute(Name = nameof(StringResources.field_name_numero_civico), ResourceType = typeof(StringResources))]
    public string? NumeroCivico { get; set; }
    
    [DisplayAttribute(Name = nameof(StringResources.field_name_comune), ResourceType = typeof(StringResources))]
    public string? Comune { get; set; }
    
    [DisplayAttribute(Name = nameof(StringResources.field_name_cap), ResourceType = typeof(StringResources))]
    public string? Cap { get; set; }
    
    [DisplayAttribute(Name = nameof(StringResources.field_name_provincia), ResourceType = typeof(StringResources))]
    public string? Provincia { get; set; }
}
