/*
 * Purchase document line that adds a loaded quantity and three extra discount percentages to the
 * shared commercial line. The setters keep each percentage within 0 to 100.
 */
using AlveRen.GarveDor.Domain.Resources;
using System.ComponentModel.DataAnnotations;

namespace AlveRen.GarveDor.Domain.Types.DocumentiCommerciali.DocumentiAcquisto;

public abstract class DocumentoAcquistoRigoLean : DocumentoCommercialeRigoLean, IDocumentoAcquistoRigoLean
{
    /// <summary>
    /// These backing fields are written only through the clamping setters below, so they hold
    /// values from 0 to 100.
    /// </summary>
    private double percentualeSconto2;
    private double percentualeSconto3;
    private double percentualeSconto4;

    [Display(Name = nameof(StringResources.field_name_quantita_carico), ResourceType = typeof(StringResources))]
    public double QuantitaCarico { get; set; }

    [Display(Name = nameof(StringResources.field_name_percentuale_sconto_acquisto_2),
        ResourceType = typeof(StringResources))]
    public double PercentualeSconto2
    {
        get => percentualeSconto2;
        // Math.Clamp turns 120 into 100 and -5 into 0, so an out-of-range percentage is silently
        // bounded instead of rejected.
        set => percentualeSconto2 = Math.Clamp(value, 0, 100);
    }

    [Display(Name = nameof(StringResources.field_name_percentuale_sconto_acquisto_3),
        ResourceType = typeof(StringResources))]
    public double PercentualeSconto3
    {
        get => percentualeSconto3;
        set => percentualeSconto3 = Math.Clamp(value, 0, 100);
    }

    [Display(Name = nameof(StringResources.field_name_percentuale_sconto_acquisto_4),
        ResourceType = typeof(StringResources))]
    public double PercentualeSconto4
    {
        get => percentualeSconto4;
        set => percentualeSconto4 = Math.Clamp(value, 0, 100);
    }
}
