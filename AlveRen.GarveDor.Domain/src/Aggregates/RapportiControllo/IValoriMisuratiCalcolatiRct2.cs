/*
 * Measured and calculated values for a second kind of control report, mostly temperatures on the
 * machine, the user side and the external source. Each is a nullable double, so an unread value
 * stays null.
 */
namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
    public interface IValoriMisuratiCalcolatiRct2
    {
        /// <summary>
        /// This is a non-nullable int rather than an enum, so an unset one reads 0.
        /// ModalitaEsecuzioneProvaClimaValues in this namespace also names 0 Vuoto.
        /// </summary>
        int ModalitaEsecuzioneProva { get; set; }
        double? PotenzaAssorbita { get; set; }
        double? Sottoraffrescamento { get; set; }
        double? Surriscaldamento { get; set; }
        double? TemperaturaBulboUmidoAria { get; set; }
        double? TemperaturaCondensazione { get; set; }
        double? TemperaturaEvaporazione { get; set; }
        double? TemperaturaIngressoFluidoLatoUtenze { get; set; }
        double? TemperaturaIngressoFluidoMacchina { get; set; }
        double? TemperaturaIngressoFluidoSorgenteEsterna { get; set; }
        double? TemperaturaSorgenteIngressoLatoEsterno { get; set; }
        double? TemperaturaSorgenteUscitaLatoEsterno { get; set; }
        double? TemperaturaUscitaFluido { get; set; }
        double? TemperaturaUscitaFluidoLatoUtenze { get; set; }
        double? TemperaturaUscitaFluidoMacchina { get; set; }
        double? TemperaturaUscitaFluidoSorgenteEsterna { get; set; }
    }
}
