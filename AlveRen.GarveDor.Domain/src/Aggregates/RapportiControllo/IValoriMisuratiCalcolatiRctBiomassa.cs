/*
 * Readings for biomass control reports. It repeats several IValoriMisuratiCalcolatiRct1 property
 * names with the same types, so one class can implement both through shared properties. It adds
 * ParticolatoPrimario.
 */
namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
    public interface IValoriMisuratiCalcolatiRctBiomassa
    {
        double? TemperaturaAmbiente { get; set; }
        double? TemperaturaFumi { get; set; }
        double? O2 { get; set; }
        double? CO2 { get; set; }
        double? COFumiSecchiSenzaAria { get; set; }
        double? NOx { get; set; }
        double? ParticolatoPrimario { get; set; }
        double? RendimentoCombustione { get; set; }
        double? RendimentoCombustioneMinimoDiLegge { get; set; }
    }
}
