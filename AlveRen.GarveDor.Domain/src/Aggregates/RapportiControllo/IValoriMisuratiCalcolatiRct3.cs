/*
 * Readings for a third kind of control report: primary and secondary supply and return
 * temperatures, outdoor temperature, primary flow and thermal power, all nullable.
 */
namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
    public interface IValoriMisuratiCalcolatiRct3
    {
        double? PortataFluidoPrimario { get; set; }
        double? PotenzaTermica { get; set; }
        double? TemperaturaEsterna { get; set; }
        double? TemperaturaMandataPrimario { get; set; }
        double? TemperaturaMandataSecondario { get; set; }
        double? TemperaturaRitornoPrimario { get; set; }
        double? TemperaturaRitornoSecondario { get; set; }
    }
}
