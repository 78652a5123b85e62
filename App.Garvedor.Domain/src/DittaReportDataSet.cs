/*
 * Flat holder of company details set up for System.Text.Json: mostly nullable strings and nullable
 * dates, three ValueDisplay<string> values, two bools and two byte arrays, with no table
 * attributes.
 */
using AlveRen.Domain.SeedWork.ValueOptions;
using System;
using System.Text.Json.Serialization;

namespace App.Garvedor.Domain;

public class DittaReportDataSet
{
    /// <summary>
    /// Order -1 places Id before every property left at the default order 0 in serialized JSON.
    /// </summary>
    [JsonPropertyOrder(-1)]
    public int Id { get; set; }

    public string? RagioneSociale { get; set; } = null!;

    public string? PartitaIva { get; set; } = null!;
    public string? CodiceFiscale { get; set; }
    public string? CodiceDestinatarioSdi { get; set; }
    public string? Titolare { get; set; }

    public string? Telefono { get; set; }

    public string? Cellulare { get; set; }

    public string? Email { get; set; }

    public string? Fax { get; set; }
    public string? SitoWeb { get; set; }
    public string? Pec { get; set; }
    public ValueDisplay<string> RegimeFiscale { get; set; }
    public ValueDisplay<string> SocioUnico { get; set; }
    public ValueDisplay<string> StatoLiquidazione { get; set; }
    public string? SedeIndirizzo { get; set; }
    public string? SedeNumeroCivico { get; set; }
    public string? SedeComune { get; set; }
    public string? SedeCap { get; set; }
    public string? SedeProvincia { get; set; }

    public string? AltraSedeTipo { get; set; }
    public string? AltraSedeIndirizzo { get; set; }
    public string? AltraSedeNumeroCivico { get; set; }
    public string? AltraSedeComune { get; set; }
    public string? AltraSedeCap { get; set; }
    public string? AltraSedeProvincia { get; set; }

    public string? ReaNumeroIscrizione { get; set; }
    /// <summary>
    /// A null date means the value is absent and serialises as JSON null rather than as a default
    /// date.
    /// </summary>
    public DateTime? ReaDataIscrizione { get; set; }
    public string? ReaProvincia { get; set; }

    public string? AlboImpreseArtigianeNumeroIscrizione { get; set; }
    public string AlboImpreseArtigianeCitta {get;set;}
    public DateTime? AlboImpreseArtigianeDataIscrizione { get; set; }

    public string? RegistroFgasNumeroIscrizione { get; set; }
    public DateTime? RegistroFgasDataIscrizione { get; set; }

    public string? ResponsabileTecnico { get; set; }
    public string? InfoAggiuntiveIntestazioneStampe { get; set; }
    public string? SettoreAppartenenza { get; set; }
    public string? CapitaleSociale { get; set; }
    /// <summary>
    /// Both flags are false unless set.
    /// </summary>
    public bool VisualizzaAltraSedeInStampe { get; set; }
    public bool VisualizzaMarchioInStampe { get; set; }
    /// <summary>
    /// Starting from empty arrays keeps Logo and Marchio non-null unless null is assigned;
    /// System.Text.Json writes a byte array as a Base64 string, so an empty one becomes an empty
    /// string.
    /// </summary>
    public byte[] Logo { get; set; } = Array.Empty<byte>();
    public byte[] Marchio { get; set; } = Array.Empty<byte>();
}
