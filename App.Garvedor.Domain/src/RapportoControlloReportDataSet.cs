/*
 * Gathers the values of one control report into a single flat object: the visit, combustion and
 * other readings, the B-numbered answers, water treatment, thermoregulation, two-period
 * consumption tables, generator, address, responsible-party and usage data, the company, and both
 * signatures. Nothing here computes or validates anything, because every property is a plain
 * get/set. Whatever fills the object decides whether related fields agree. Nullable numbers can
 * tell a reading that was never taken apart from zero, while unset int and bool properties read as
 * 0 and false.
 */
using AlveRen.Domain.SeedWork.ValueOptions;
using AlveRen.GarveDor.Domain;
using AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;
using System;

namespace App.Garvedor.Domain
{
    //RIFERIMENTO A TUTTE LE ANAGRAFICHE CORRELATE PER IL REPAORT
    public class RapportoControlloReportDataSet
    {
        public int Id { get; set; }
        /// <summary>
        /// Data and DataProssimoControllo are nullable, so a report can carry no date at all, and
        /// consumers must handle null before formatting.
        /// </summary>
        public DateTime? Data { get; set; }
        public string NumeroProtocollo { get; set; }
        /// <summary>
        /// Start and end times are plain text, not DateTime, so no order between OraInizio and
        /// OraFine is enforced and any parsing is left to the reader.
        /// </summary>
        public string OraInizio { get; set; }
        public string OraFine { get; set; }
        /// <summary>
        /// These four flags default to false, so an unfilled report reads as all answers negative
        /// rather than unknown.
        /// </summary>
        public bool IdoneitaFunzionamentoImpianto { get; set; }
        public bool RapportoDiManutenzione { get; set; }
        public bool RapportoDiAnalisiCombustione { get; set; }
        public bool RapportoDiDisattivazione { get; set; }
        public DateTime? DataProssimoControllo { get; set; }
        public string TecnicoCognomeNome { get; set; }
        public string LavoriEffettuati { get; set; }
        public string Osservazioni { get; set; }
        public string Prescrizioni { get; set; }
        public string Raccomandazioni { get; set; }

        /// <summary>
        /// NumeroModuloTermico and ClimaNumeroCircuito are non-nullable, so an unset value shows as
        /// 0 and cannot be told apart from an explicit 0.
        /// </summary>
        public int NumeroModuloTermico { get; set; }
        public int ClimaNumeroCircuito { get; set; }
        /// <summary>
        /// Four independent flags with nothing tying them together, so any number of them can be
        /// true at once.
        /// </summary>
        public bool PossibiliInterventiCheck1 { get; set; }
        public bool PossibiliInterventiCheck2 { get; set; }
        public bool PossibiliInterventiCheck3 { get; set; }
        public bool PossibiliInterventiCheck4 { get; set; }
        /// <summary>
        /// Each measurement is double?, so null marks a value not recorded, distinct from a reading
        /// of 0; test HasValue before printing or comparing.
        /// </summary>
        public double? TemperaturaFumi { get; set; }
        public double? TemperaturaAmbiente { get; set; }
        public double? O2 { get; set; }
        public double? CO2 { get; set; }
        public double? COFumiSecchi { get; set; }
        public double? COFumiSecchiSenzaAria { get; set; }
        public double? NOx { get; set; }
        public double? RendimentoCombustione { get; set; }
        /// <summary>
        /// Nothing here compares the measured efficiency with this minimum;
        /// RispettaRendimentoMinimoDiLegge holds its outcome separately and is not derived from
        /// these two values.
        /// </summary>
        public double? RendimentoCombustioneMinimoDiLegge { get; set; }
        public double? DepressioneCanaleFumo { get; set; }
        public MisurazioniBacharach MisurazioniBacharach { get; set; }
        /// <summary>
        /// The flow value has no fixed unit of its own; PortataCombustibileUnitaDiMisura carries it
        /// as free text.
        /// </summary>
        public double? PortataCombustibile { get; set; }
        public string PortataCombustibileUnitaDiMisura { get; set; }
        /// <summary>
        /// The Rispetta outcomes are int rather than bool, so they are not limited to two states,
        /// and 0 is also what an unset outcome looks like.
        /// </summary>
        public int RispettaIndiceBacharach { get; set; }
        public int RispettaLimiteCOFumiSecchi { get; set; }
        public int RispettaRendimentoMinimoDiLegge { get; set; }
        public int ModalitaEsecuzioneProva { get; set; }
        /// <summary>
        /// The readings from here to PotenzaAssorbita are nullable like the block above, so a
        /// report that fills only one of the two blocks leaves the other null.
        /// </summary>
        public double? Surriscaldamento { get; set; }
        public double? Sottoraffrescamento { get; set; }
        public double? TemperaturaCondensazione { get; set; }
        public double? TemperaturaEvaporazione { get; set; }
        public double? TemperaturaSorgenteIngressoLatoEsterno { get; set; }
        public double? TemperaturaSorgenteUscitaLatoEsterno { get; set; }
        public double? TemperaturaIngressoFluidoLatoUtenze { get; set; }
        public double? TemperaturaUscitaFluidoLatoUtenze { get; set; }
        public double? TemperaturaUscitaFluido { get; set; }
        public double? TemperaturaBulboUmidoAria { get; set; }
        public double? TemperaturaIngressoFluidoSorgenteEsterna { get; set; }
        public double? TemperaturaUscitaFluidoSorgenteEsterna { get; set; }
        public double? TemperaturaIngressoFluidoMacchina { get; set; }
        public double? TemperaturaUscitaFluidoMacchina { get; set; }
        public double? PotenzaAssorbita { get; set; }
        /// <summary>
        /// The B-numbered answers are 37 separate int properties, from four in B1 up to thirteen in
        /// B5 and a single B7, so adding an item means adding a property here and in whatever fills
        /// or prints the object.
        /// </summary>
        public int B1_1 { get; set; }
        public int B1_2 { get; set; }
        public int B1_3 { get; set; }
        public int B1_4 { get; set; }
        public int B2_1 { get; set; }
        public int B2_2 { get; set; }
        public int B2_3 { get; set; }
        public int B2_4 { get; set; }
        public int B3_1 { get; set; }
        public int B3_2 { get; set; }
        public int B3_3 { get; set; }
        public int B3_4 { get; set; }
        public int B3_5 { get; set; }
        public int B3_6 { get; set; }
        public int B4_1 { get; set; }
        public int B4_2 { get; set; }
        public int B4_3 { get; set; }
        public int B4_4 { get; set; }
        public int B5_1 { get; set; }
        public int B5_2 { get; set; }
        public int B5_3 { get; set; }
        public int B5_4 { get; set; }
        public int B5_5 { get; set; }
        public int B5_6 { get; set; }
        public int B5_7 { get; set; }
        public int B5_8 { get; set; }
        public int B5_9 { get; set; }
        public int B5_10 { get; set; }
        public int B5_11 { get; set; }
        public int B5_12 { get; set; }
        public int B5_13 { get; set; }
        public int B6_1 { get; set; }
        public int B6_2 { get; set; }
        public int B6_3 { get; set; }
        public int B6_4 { get; set; }
        public int B6_5 { get; set; }
        public int B7 { get; set; }

        public int ScaricoCondenseIdoneo { get; set; }
        public int VerificheFabricanteEsitoPositivo { get; set; }
        /// <summary>
        /// OnereEnteTipo is a numeric code and OnereEnteBollino free text; nothing here requires
        /// the second to be set when the first is.
        /// </summary>
        public int OnereEnteTipo { get; set; }
        public string OnereEnteBollino { get; set; }

        /// <summary>
        /// The treatment blocks below repeat one pattern for Riscaldamento, Raffrescamento and Acs:
        /// an int Presente value followed by three bool options.
        /// </summary>
        public double? DurezzaAcqua { get; set; }
        /// <summary>
        /// Presente is an int while its options are bool, and nothing here keeps them in step, so
        /// options can be true whatever Presente holds.
        /// </summary>
        public int TrattamentoAcquaRiscaldamentoPresente { get; set; }
        public bool TrattamentoAcquaRiscaldamentoFiltrazione { get; set; }
        public bool TrattamentoAcquaRiscaldamentoAddolcimento { get; set; }
        public bool TrattamentoAcquaRiscaldamentoCondizionamentoChimico { get; set; }
        public int TrattamentoAcquaRaffrescamentoPresente { get; set; }
        public bool TrattamentoAcquaRaffrescamentoFiltrazione { get; set; }
        public bool TrattamentoAcquaRaffrescamentoAddolcimento { get; set; }
        public bool TrattamentoAcquaRaffrescamentoCondizionamentoChimico { get; set; }
        public int TrattamentoAcquaAcsPresente { get; set; }
        public bool TrattamentoAcquaAcsFiltrazione { get; set; }
        public bool TrattamentoAcquaAcsAddolcimento { get; set; }
        public bool TrattamentoAcquaAcsCondizionamentoChimico { get; set; }

        public int TermoregolazioneCaloreTipoDistribuzione { get; set; }
        public int TermoregolazioneCaloreUnitaImmobiliariContabilizzate { get; set; }
        public int TermoregolazioneCaloreTipoContabilizzazione { get; set; }
        public int TermoregolazioneCaloreValvoleTermostatichePresenti { get; set; }
        public int TermoregolazioneCaloreFunzionamentoSistemiTermoregolazione { get; set; }
        public string TermoregolazioneCaloreAltriSistemiTermoregolazione { get; set; }

        #region [ Biennio 1 ]

        /// <summary>
        /// Biennio1 and Biennio2 blocks have identical shapes for water, treatment product, fuel
        /// and electricity, each opening with its BiennioEsercizio.
        /// </summary>
        public BiennioEsercizio AcquaReintegroBiennio1Esercizio { get; set; }
        public double? AcquaReintegroBiennio1LetturaIniziale { get; set; }
        public double? AcquaReintegroBiennio1LetturaFinale { get; set; }
        /// <summary>
        /// Consumo is stored, not computed: with LetturaIniziale 100 and LetturaFinale 150, nothing
        /// here sets Consumo to 50, so whoever fills the object must keep the three consistent.
        /// </summary>
        public double? AcquaReintegroBiennio1Consumo { get; set; }

        public BiennioEsercizio AcquaReintegroBiennio2Esercizio { get; set; }
        public double? AcquaReintegroBiennio2LetturaIniziale { get; set; }
        public double? AcquaReintegroBiennio2LetturaFinale { get; set; }
        public double? AcquaReintegroBiennio2Consumo { get; set; }

        public BiennioEsercizio ProdottoTrattamentoAcquaBiennio1Esercizio { get; set; }
        public string ProdottoTrattamentoAcquaBiennio1NomeProdotto { get; set; }
        public string ProdottoTrattamentoAcquaBiennio1UnitaDiMisura { get; set; }
        public double? ProdottoTrattamentoAcquaBiennio1Consumo { get; set; }
        /// <summary>
        /// Nullable bools, so null means the circuit was not stated, which is distinct from false.
        /// </summary>
        public bool? ProdottoTrattamentoAcquaBiennio1CircuitoImpiantoTermico { get; set; }
        public bool? ProdottoTrattamentoAcquaBiennio1CircuitoAcs { get; set; }
        public bool? ProdottoTrattamentoAcquaBiennio1CircuitiAusiliari { get; set; }

        public BiennioEsercizio ProdottoTrattamentoAcquaBiennio2Esercizio { get; set; }
        public string ProdottoTrattamentoAcquaBiennio2NomeProdotto { get; set; }
        public string ProdottoTrattamentoAcquaBiennio2UnitaDiMisura { get; set; }
        public double? ProdottoTrattamentoAcquaBiennio2Consumo { get; set; }
        public bool? ProdottoTrattamentoAcquaBiennio2CircuitoImpiantoTermico { get; set; }
        public bool? ProdottoTrattamentoAcquaBiennio2CircuitoAcs { get; set; }
        public bool? ProdottoTrattamentoAcquaBiennio2CircuitiAusiliari { get; set; }


        /// <summary>
        /// Fuel blocks add the fuel name, a free-text unit and Acquisti; Consumo is again not
        /// derived from the readings or from Acquisti.
        /// </summary>
        public BiennioEsercizio CombustibileBiennio1Esercizio { get; set; }
        public string CombustibileBiennio1Combustibile { get; set; }
        public double? CombustibileBiennio1LetturaIniziale { get; set; }
        public double? CombustibileBiennio1LetturaFinale { get; set; }
        public double? CombustibileBiennio1Consumo { get; set; }
        public string CombustibileBiennio1UnitaDiMisura { get; set; }
        public double? CombustibileBiennio1Acquisti { get; set; }


        public BiennioEsercizio CombustibileBiennio2Esercizio { get; set; }
        public string CombustibileBiennio2Combustibile { get; set; }
        public double? CombustibileBiennio2LetturaIniziale { get; set; }
        public double? CombustibileBiennio2LetturaFinale { get; set; }
        public double? CombustibileBiennio2Consumo { get; set; }
        public string CombustibileBiennio2UnitaDiMisura { get; set; }
        public double? CombustibileBiennio2Acquisti { get; set; }

        public BiennioEsercizio ElettricitaBiennio1Esercizio { get; set; }
        public double? ElettricitaBiennio1LetturaIniziale { get; set; }
        public double? ElettricitaBiennio1LetturaFinale { get; set; }
        public double? ElettricitaBiennio1Consumo { get; set; }

        public BiennioEsercizio ElettricitaBiennio2Esercizio { get; set; }
        public double? ElettricitaBiennio2LetturaIniziale { get; set; }
        public double? ElettricitaBiennio2LetturaFinale { get; set; }
        public double? ElettricitaBiennio2Consumo { get; set; }

        #endregion

        #region PROPRIETA DI GetGeneratoreById
        public string Matricola { get; set; }
        /// <summary>
        /// MarcaId is nullable, so a missing brand shows as null rather than 0, while MarcaNome
        /// sits beside it for printing.
        /// </summary>
        public int? MarcaId { get; set; }
        public string MarcaNome { get; set; }
        public string Modello { get; set; }
        public DateTime? DataInstallazione { get; set; }
        /// <summary>
        /// Two separate bools, so nothing stops both or neither from being true.
        /// </summary>
        public bool TiraggioNaturale { get; set; }
        public bool TiraggioForzato { get; set; }
        public double? PotenzaTermicaNominale { get; set; }
        public double? PotenzaTermicaFocolareNominale { get; set; }
        public ValueDisplay<int> GruppoTermicoTipo { get; set; }
        #endregion
        #region PROPRIETA DI GetIndirizzoById
        public string IndirizzoVia { get; set; }
        public string IndirizzoNumeroCivico { get; set; }
        public string IndirizzoPalazzo { get; set; }
        public string IndirizzoScala { get; set; }
        public string IndirizzoPiano { get; set; }
        public string IndirizzoInterno { get; set; }
        public bool IndirizzoZtl { get; set; }
        public bool IndirizzoParcheggioDifficile { get; set; }
        public int IndirizzoKm { get; set; }
        public int? IndirizzoComuneId { get; set; }
        public string IndirizzoComuneNome { get; set; }
        public string IndirizzoComuneCap { get; set; }
        public string IndirizzoComuneProvincia { get; set; }
        public string IndirizzoZonaCodice { get; set; }
        /// <summary>
        /// Coordinates are decimal? rather than double, keeping stored digits exact; null means no
        /// position.
        /// </summary>
        public decimal? IndirizzoLatitudine { get; set; }
        public decimal? IndirizzoLongitudine { get; set; }
        #endregion

        #region Prorpiet da GetResponsabileById
        /// <summary>
        /// Both RagioneSociale and Cognome/Nome are present, and nothing here says which one is
        /// filled, so the printer has to choose.
        /// </summary>
        public ValueDisplay<int> ResponsabileTitoloResponsabilita { get; set; }
        public string ResponsabileRagioneSociale { get; set; }
        public string ResponsabileCognome { get; set; }
        public string ResponsabileNome { get; set; }
        public string ResponsabilePartitaIva { get; set; }
        public string ResponsabileCodiceFiscale { get; set; }
        public string ResponsabileTelefono { get; set; }
        public string ResponsabileIndirizzoVia { get; set; }
        public string ResponsabileIndirizzoNumeroCivico { get; set; }
        public int? ResponsabileIndirizzoComuneId { get; set; }
        public string ResponsabileIndirizzoComuneNome { get; set; }
        public string ResponsabileIndirizzoComuneCap { get; set; }
        public string ResponsabileIndirizzoComuneProvincia { get; set; }
        #endregion

        #region Proprietà di GetUsoGeneratoreById
        /// <summary>
        /// Nothing forces UsoGeneratoreAltroDescrizione to be empty when UsoGeneratoreAltro is
        /// false.
        /// </summary>
        public bool UsoGeneratoreAltro { get; set; }
        public string UsoGeneratoreAltroDescrizione { get; set; }
        public bool UsoGeneratoreProduzioneAcs { get; set; }
        public bool UsoGeneratoreRaffrescamento { get; set; }
        public bool UsoGeneratoreRiscaldamento { get; set; }
        #endregion
        public ValueDisplay<int> Stato { get; set; }

        /// <summary>
        /// Company data stays a nested object instead of being flattened like the sections above.
        /// </summary>
        public DittaReportDataSet Ditta { get; set; }

        /// <summary>
        /// Signatures are raw byte arrays; their image format is not defined here.
        /// </summary>
        public byte[] FirmaTecnico { get; set; }
        public byte[] FirmaCliente { get; set; }
    }
}
