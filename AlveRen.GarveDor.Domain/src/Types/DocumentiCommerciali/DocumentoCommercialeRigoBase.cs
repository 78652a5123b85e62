/*
 * Base entity for any commercial document line, holding code, description, unit, discount, VAT
 * rate and three price figures. The key methods round-trip the integer Id, and the discount and
 * VAT setters bound their inputs to 0–100.
 */
using AlveRen.Domain.SeedWork.Entities;
using AlveRen.GarveDor.Domain.Resources;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace AlveRen.GarveDor.Domain.Types.DocumentiCommerciali;

public abstract class DocumentoCommercialeRigoBase : Entity
{
    /// <summary>
    /// Backing fields that are set only through the clamping setters, so both stay within 0 to 100.
    /// </summary>
    private double percentualeSconto;
    private int aliquotaIva;

    public override object[] GetPrimaryKeyValues()
    {
        return new object[] { Id };
    }

    public override void SetPrimaryKeyValues(params object[] keyValues)
    {
        // Only the first key value is used, and an empty array throws.
        Id = Convert.ToInt32(keyValues[0]);
    }

    /// <summary>
    /// A negative order makes System.Text.Json write Id before properties left at the default order
    /// 0.
    /// </summary>
    [JsonPropertyOrder(-1)]
    [Display(Name = nameof(StringResources.field_name_id), ResourceType = typeof(StringResources))]
    public int Id { get; set; }

    [Display(Name = nameof(StringResources.field_name_articolo_codice), ResourceType = typeof(StringResources))]
    public string? Codice { get; set; } = null;

    /// <summary>
    /// Declared non-nullable but initialised with null!, so a new instance holds null here until
    /// assigned.
    /// </summary>
    [Display(Name = nameof(StringResources.field_name_descrizione), ResourceType = typeof(StringResources))]
    public string Descrizione { get; set; } = null!;

    [Display(Name = nameof(StringResources.field_name_unita_di_misura), ResourceType = typeof(StringResources))]
    public string? UnitaDiMisura { get; set; } = null;

    /// <summary>
    /// This label is a fixed string rather than a StringResources lookup, so it does not follow the
    /// resource culture.
    /// </summary>
    [Display(Name = "Percentuale sconto")]
    public double PercentualeSconto
    {
        get => percentualeSconto;
        // For example, 150 becomes 100 and -10 becomes 0.
        set => percentualeSconto = Math.Clamp(value, 0, 100);
    }

    [Display(Name = nameof(StringResources.field_name_aliquota_iva), ResourceType = typeof(StringResources))]
    public int AliquotaIva
    {
        get => aliquotaIva;
        // Integer rate clamped the same way, so 122 is stored as 100.
        set => aliquotaIva = Math.Clamp(value, 0, 100);
    }

    [Display(Name = nameof(StringResources.field_name_prezzo), ResourceType = typeof(StringResources))]
    public double Prezzo { get; set; }

    /// <summary>
    /// Stored as assigned; nothing in this class derives it from Prezzo and the discount.
    /// </summary>
    [Display(Name = nameof(StringResources.field_name_prezzo_scontato), ResourceType = typeof(StringResources))]
    public double PrezzoScontato { get; set; }

    [Display(Name = nameof(StringResources.field_name_prezzo_scontato_iva_inclusa),
        ResourceType = typeof(StringResources))]
    public double PrezzoScontatoIvaInclusa { get; set; }
}
