/*
 * Flat record with no table attributes that puts ids, scadenza fields, address parts and client
 * details into one object; only Id is an int, the rest are strings.
 */
namespace App.Garvedor.Domain;

public class ImpiantoListItem
{
    public int Id { get; set; }
    public string RapportoId { get; set; }
    public string MacchinaId { get; set; }
    /// <summary>
    /// Modificato, Sincronizzato, ImpiantoCodice and ImpiantoTarga are the only members marked
    /// string?, so null is expected there.
    /// </summary>
    public string? Modificato { get; set; }
    public string? Sincronizzato { get; set; }
    public string Marca { get; set; }
    public string Matricola { get; set; }
    public string ClimaMatricola { get; set; }
    public string Modello { get; set; }
    public string TipoManutenzione { get; set; }
    public string GruppoTermico { get; set; }
    public string? ImpiantoCodice { get; set; }
    public string? ImpiantoTarga { get; set; }
    public string ScadenzaManutenzione { get; set; }
    public string ScadenzaAnalisi { get; set; }
    public string ScadenzaBollino { get; set; }
    public string ScadenzaContratto { get; set; }
    /// <summary>
    /// The comune is held by id, name, cap and provincia side by side; nothing here keeps them
    /// consistent.
    /// </summary>
    public string IndirizzoVia { get; set; }
    public string IndirizzoNumeroCivico { get; set; }
    public string IndirizzoComuneId { get; set; }
    public string IndirizzoComuneNome { get; set; }
    public string IndirizzoComuneCap { get; set; }
    public string IndirizzoComuneProvincia { get; set; }
    public string ClienteId { get; set; }
    public string ClienteRagioneSociale { get; set; }
}
