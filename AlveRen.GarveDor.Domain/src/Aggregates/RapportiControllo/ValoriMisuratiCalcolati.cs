/*
 * Holds the measured and computed values of a control report and serves three report variants
 * through the IValoriMisuratiCalcolatiRct1, Rct2 and Rct3 interfaces. The combustion readings have
 * their own storage. Several later properties have none and read and write an earlier property
 * instead, so one slot carries a combustion value under one name and a temperature, flow or power
 * value under another. Writing either name of a pair changes both. Display names are resource keys
 * looked up in StringResources.
 */
using System.ComponentModel.DataAnnotations;
using AlveRen.GarveDor.Domain.Resources;

namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
    public class ValoriMisuratiCalcolati : IValoriMisuratiCalcolatiRct1, IValoriMisuratiCalcolatiRct2, IValoriMisuratiCalcolatiRct3
    {
        /// <summary>
        /// Several of the properties below are also reached through alias properties further down.
        /// A value written under one name is the value read under the other, so an instance cannot
        /// hold distinct values for both.
        /// </summary>
        [Display(Name = "field_name_temperatura_fumi", ResourceType = typeof(StringResources))]
        public double? TemperaturaFumi { get; set; }
        [Display(Name = "field_name_temperatura_ambiente", ResourceType = typeof(StringResources))]
        public double? TemperaturaAmbiente { get; set; }
        [Display(Name = "field_name_o2", ResourceType = typeof(StringResources))]
        public double? O2 { get; set; }
        [Display(Name = "field_name_co2", ResourceType = typeof(StringResources))]
        public double? CO2 { get; set; }
        [Display(Name = "field_name_co_fumi_secchi", ResourceType = typeof(StringResources))]
        public double? COFumiSecchi { get; set; }
        [Display(Name = "field_name_co_fumi_secchi_senza_aria", ResourceType = typeof(StringResources))]
        public double? COFumiSecchiSenzaAria { get; set; }
        [Display(Name = "field_name_nox", ResourceType = typeof(StringResources))]
        public double? NOx { get; set; }
        [Display(Name = "field_name_rendimento_combustione", ResourceType = typeof(StringResources))]
        public double? RendimentoCombustione { get; set; }
        [Display(Name = "field_name_rendimento_combustione_minimo_di_legge", ResourceType = typeof(StringResources))]
        public double? RendimentoCombustioneMinimoDiLegge { get; set; }
        [Display(Name = "field_name_depressione_canale_fumo", ResourceType = typeof(StringResources))]
        public double? DepressioneCanaleFumo { get; set; }
        /// <summary>
        /// Unlike PortataCombustibile, this has no fallback instance, so it stays null until
        /// assigned.
        /// </summary>
        [Display(Name = "field_name_misurazioni_bacharach", ResourceType = typeof(StringResources))]
        public MisurazioniBacharach MisurazioniBacharach { get; set; }
        [Display(Name = "field_name_portata_combustibile", ResourceType = typeof(StringResources))]
        public PortataCombustibile PortataCombustibile { get => portataCombustibile ?? new PortataCombustibile(); set => portataCombustibile = value ?? new PortataCombustibile(); }
        PortataCombustibile portataCombustibile = new PortataCombustibile();
        [Display(Name = "field_name_rispetta_indice_di_bacharach", ResourceType = typeof(StringResources))]
        public int RispettaIndiceBacharach { get; set; }
        [Display(Name = "field_name_rispetto_limite_co_fumi_secchi", ResourceType = typeof(StringResources))]
        public int RispettaLimiteCOFumiSecchi { get; set; }
        [Display(Name = "field_name_rispetto_rendimento_minimo_di_legge", ResourceType = typeof(StringResources))]
        public int RispettaRendimentoMinimoDiLegge { get; set; }
        [Display(Name = "field_name_particolato_primario", ResourceType = typeof(StringResources))]
        public double? ParticolatoPrimario { get => PortataCombustibile.Portata; set => PortataCombustibile.Portata = value; }
        [Display(Name = "field_name_modalita_esecuzione_prova", ResourceType = typeof(StringResources))]
        public int ModalitaEsecuzioneProva { get; set; }
        [Display(Name = "field_name_surriscaldamento", ResourceType = typeof(StringResources))]
        public double? Surriscaldamento { get; set; }
        [Display(Name = "field_name_sottoraffrescamento", ResourceType = typeof(StringResources))]
        public double? Sottoraffrescamento { get; set; }
        [Display(Name = "field_name_temperatura_condensazione", ResourceType = typeof(StringResources))]
        public double? TemperaturaCondensazione { get; set; }
        [Display(Name = "field_name_temperatura_evaporazione", ResourceType = typeof(StringResources))]
        public double? TemperaturaEvaporazione { get; set; }
        [Display(Name = "field_name_temperatura_sorgente_ingresso_lato_esterno", ResourceType = typeof(StringResources))]
        public double? TemperaturaSorgenteIngressoLatoEsterno { get; set; }
        [Display(Name = "field_name_temperatura_sorgente_uscita_lato_esterno", ResourceType = typeof(StringResources))]
        public double? TemperaturaSorgenteUscitaLatoEsterno { get; set; }
        [Display(Name = "field_name_temperatura_ingresso_fluido_lato_utenze", ResourceType = typeof(StringResources))]
        public double? TemperaturaIngressoFluidoLatoUtenze { get; set; }
        [Display(Name = "field_name_temperatura_uscita_fluido_lato_utenze", ResourceType = typeof(StringResources))]
        public double? TemperaturaUscitaFluidoLatoUtenze { get; set; }
        [Display(Name = "field_name_temperatura_uscita_fluido", ResourceType = typeof(StringResources))]
        public double? TemperaturaUscitaFluido { get; set; }
        [Display(Name = "field_name_temperatura_bulbo_umido_aria", ResourceType = typeof(StringResources))]
        public double? TemperaturaBulboUmidoAria { get; set; }
        [Display(Name = "field_name_temperatura_ingresso_fluido_sorgente_esterna", ResourceType = typeof(StringResources))]
        public double? TemperaturaIngressoFluidoSorgenteEsterna { get; set; }
        [Display(Name = "field_name_temperatura_uscita_fluido_sorgente_esterna", ResourceType = typeof(StringResources))]
        public double? TemperaturaUscitaFluidoSorgenteEsterna { get; set; }
        [Display(Name = "field_name_temperatura_ingresso_fluido_alla_macchina", ResourceType = typeof(StringResources))]
        public double? TemperaturaIngressoFluidoMacchina { get; set; }
        [Display(Name = "field_name_temperatura_uscita_fluido_alla_macchina", ResourceType = typeof(StringResources))]
        public double? TemperaturaUscitaFluidoMacchina { get; set; }
        [Display(Name = "field_name_potenza_assorbita", ResourceType = typeof(StringResources))]
        public double? PotenzaAssorbita { get; set; }
        [Display(Name = "field_name_temperatura_esterna", ResourceType = typeof(StringResources))]
        public double? TemperaturaEsterna { get => TemperaturaFumi; set => TemperaturaFumi = value; }
        [Display(Name = "field_name_temperatura_mandata_primario", ResourceType = typeof(StringResources))]
        public double? TemperaturaMandataPrimario { get => TemperaturaAmbiente; set => TemperaturaAmbiente = value; }
        [Display(Name = "field_name_temperatura_ritorno_primario", ResourceType = typeof(StringResources))]
        public double? TemperaturaRitornoPrimario { get => O2; set => O2 = value; }
        [Display(Name = "field_name_temperatura_mandata_secondario", ResourceType = typeof(StringResources))]
        public double? TemperaturaMandataSecondario { get => COFumiSecchiSenzaAria; set => COFumiSecchiSenzaAria = value; }
        [Display(Name = "field_name_temperatura_ritorno_secondario", ResourceType = typeof(StringResources))]
        public double? TemperaturaRitornoSecondario { get => RendimentoCombustione; set => RendimentoCombustione = value; }
        [Display(Name = "field_name_portata_fluido_primario", ResourceType = typeof(StringResources))]
        public double? PortataFluidoPrimario { get => CO2; set => CO2 = value; }
        [Display(Name = "field_name_potenza_termica", ResourceType = typeof(StringResources))]
        public double? PotenzaTermica { get => RendimentoCombustioneMinimoDiLegge; set => RendimentoCombustioneMinimoDiLegge = value; }
    }
}
