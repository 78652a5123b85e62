/*
 * Measured and calculated values for one kind of control report. Readings are nullable doubles, so
 * a missing reading stays null rather than becoming 0.
 */
namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
    public interface IValoriMisuratiCalcolatiRct1
    {
        double? CO2 { get; set; }
        double? COFumiSecchiSenzaAria { get; set; }
        double? COFumiSecchi { get; set; }
        double? DepressioneCanaleFumo { get; set; }
        MisurazioniBacharach MisurazioniBacharach { get; set; }
        double? NOx { get; set; }
        double? O2 { get; set; }
        PortataCombustibile PortataCombustibile { get; set; }
        double? RendimentoCombustione { get; set; }
        double? RendimentoCombustioneMinimoDiLegge { get; set; }
        /// <summary>
        /// The three Rispetta members are plain ints, not bools or enums, so nothing here limits
        /// them to two values, and an unset one reads 0.
        /// </summary>
        int RispettaIndiceBacharach { get; set; }
        int RispettaLimiteCOFumiSecchi { get; set; }
        int RispettaRendimentoMinimoDiLegge { get; set; }
        double? TemperaturaAmbiente { get; set; }
        double? TemperaturaFumi { get; set; }
    }
}
