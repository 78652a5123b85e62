/*
 * Billing address with labelled fields and a one-line text form. ToString orders the parts as
 * postcode, municipality, province, street, house number and country.
 */
using AlveRen.GarveDor.Domain.Resources;
using System.ComponentModel.DataAnnotations;

namespace AlveRen.GarveDor.Domain.Types.DocumentiCommerciali;

public class IndirizzoFatturazione : IIndirizzoFatturazione
{
    [Display(Name = nameof(StringResources.field_name_indirizzo), ResourceType = typeof(StringResources))]
    public string Indirizzo { get; set; }

    [Display(Name = nameof(StringResources.field_name_numero_civico), ResourceType = typeof(StringResources))]
    public string? NumeroCivico { get; set; }

    [Display(Name = nameof(StringResources.field_name_comune), ResourceType = typeof(StringResources))]
    public string Comune { get; set; }

    [Display(Name = nameof(StringResources.field_name_cap), ResourceType = typeof(StringResources))]
    public string Cap { get; set; }

    [Display(Name = nameof(StringResources.field_name_provincia), ResourceType = typeof(StringResources))]
    public string Provincia { get; set; }

    [Display(Name = nameof(StringResources.field_name_codice_paese), ResourceType = typeof(StringResources))]
    public string? CodicePaese { get; set; } = null;
    
    /// <summary>
    /// Concatenation gives, for example, "20100 - Milano (MI) - Via Roma, 12 - IT". The house
    /// number and country are added with their separators only when non-empty, while a null Cap,
    /// Comune or Provincia leaves its separators in place.
    /// </summary>
    public override string ToString()
    {
        return Cap + " - " + Comune + " (" + Provincia + ") - " + Indirizzo + (!string.IsNullOrEmpty(NumeroCivico) ? ", " + NumeroCivico : "") + (!string.IsNullOrEmpty(CodicePaese) ? " - " + CodicePaese : "");
    }
}
