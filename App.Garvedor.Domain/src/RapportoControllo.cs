/*
 * Defines the SQLite row for one control report as sqlite-net maps it: an auto-increment integer
 * key followed by a long, flat list of text columns. The only behaviour is the static GetTipo. It
 * turns a machine-type byte and a group code into one of the report-type strings from
 * RapportoControlloTipoValues, or "" when no case applies. Instances hold no shared state and need
 * no particular order of assignment. Nothing in the class validates, links or derives one property
 * from another.
 */
using SQLite;

using AlveRen.Domain.SeedWork.Enumerations;
using AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;


namespace App.Garvedor.Domain {
	/// <summary>
	/// Every property has a public getter and setter, so sqlite-net maps each to a column of the
	/// same name. Every column except Id is a string, so a fresh instance has Id 0 and all text
	/// fields null until they are loaded or assigned.
	/// </summary>
	public class RapportoControllo {

        /// <summary>
        /// SQLite assigns the value on insert, and sqlite-net writes the new rowid back into Id.
        /// This is the only key the table declares, so idRapporto, IDGUID and the other Id-named
        /// strings carry no uniqueness rule here.
        /// </summary>
        [PrimaryKey, AutoIncrement]
	    public int Id { get; set; }

        /// <summary>
        /// Reference fields such as IdMacchine, IdCliente and IdComune are plain strings with no
        /// index or foreign-key constraint declared, so a value that matches nothing elsewhere is
        /// stored as given.
        /// </summary>
        public string IdMacchine { get; set; }

        public string idRapporto { get; set; }

        public string IdCliente { get; set; }

        public string IdComune { get; set; }

        public string IDditta { get; set; }

        public string CodiceCliente { get; set; }

        public string Targa { get; set; }

        public string Prot { get; set; }

        public string Bollino { get; set; }

        public string POD { get; set; }

        public string PDR { get; set; }

        /// <summary>
        /// Anno and the other date or time fields (DataInstallazione, DataInterv, DalleOre,
        /// AlleOre, the Scadenza fields) are text. No format is enforced, and ordering by these
        /// columns compares characters, not dates: "10/02" sorts before "9/01".
        /// </summary>
        public string Anno { get; set; }

        public string DataInstallazione { get; set; }

        public string PotTermCentraleUtile { get; set; }

        public string ComuneInstallazione { get; set; }

        public string CapInstallazione { get; set; }

        public string ProvInstallazione { get; set; }

        public string AutoDichiaraz { get; set; }

        public string IndirizzoUbicazione { get; set; }

        public string NumeroUbicazione { get; set; }

        public string Piano { get; set; }

        public string Palazzo { get; set; }

        public string Scala { get; set; }

        public string Interno { get; set; }

        public string Luogo { get; set; }

        public string LocaleInstallazione { get; set; }

        public string Sezione { get; set; }

        public string Foglio { get; set; }

        public string Particella { get; set; }

        public string Subalterno { get; set; }

        public string RFISPROVA { get; set; }

        public string condensazione { get; set; }

        public string GruppoTermico { get; set; }

        public string TipoManutenzione { get; set; }

        /// <summary>
        /// The responsible-party columns and the company columns from NOME_DITTA to email_DITTA are
        /// held on the row itself, not by reference. A report therefore keeps whatever values were
        /// written into it, even if the source data changes later.
        /// </summary>
        public string ResponsabileCognome { get; set; }

        public string ResponsabileNome { get; set; }

        public string ResponsabileVia { get; set; }

        public string ResponsabileNumero { get; set; }

        public string ResponsabileComune { get; set; }

        public string ResponsabileComuneDescrizione { get; set; }

        public string ResponsabileCodFis { get; set; }

        public string ResponsabileTelefono { get; set; }

        public string ResponsabileRagioneSociale { get; set; }

        public string ResponsabilePartitaIva { get; set; }

        public string NOME_DITTA { get; set; }

        public string VIA_DITTA { get; set; }

        public string numero_ditta { get; set; }

        public string CAP_ditta { get; set; }

        public string SEDE_DITTA_CITTA { get; set; }

        public string PROVINCIA_DITTA { get; set; }

        public string TEL_DITTA { get; set; }

        public string PARTITA_IVA { get; set; }

        public string email_DITTA { get; set; }

        public string TipoAnagrafica { get; set; }

        /// <summary>
        /// The B fields are grouped by their first number, and each is free text, so no code here
        /// restricts what a check field may contain.
        /// </summary>
        public string B1_1 { get; set; }

        public string B1_2 { get; set; }

        public string B1_3 { get; set; }

        public string B2_1 { get; set; }

        public string B2_2 { get; set; }

        public string B2_3 { get; set; }

        public string B3_1 { get; set; }

        public string B3_2 { get; set; }

        public string B3_3 { get; set; }

        public string B3_4 { get; set; }

        public string B3_5 { get; set; }

        public string B3_6 { get; set; }

        public string B4_1 { get; set; }

        public string B4_2 { get; set; }

        public string B4_3 { get; set; }

        public string B4_4 { get; set; }

        public string B5_1 { get; set; }

        public string B5_2 { get; set; }

        public string B5_3 { get; set; }

        public string B5_4 { get; set; }

        public string B5_5 { get; set; }

        public string B5_6 { get; set; }

        public string B5_7 { get; set; }

        public string B5_8 { get; set; }

        public string B5_9 { get; set; }

        public string B5_10 { get; set; }

        public string B5_11 { get; set; }

        public string B5_12 { get; set; }

        public string B5_13 { get; set; }

        public string B6_1 { get; set; }

        public string B6_2 { get; set; }

        public string B6_3 { get; set; }

        public string B7 { get; set; }

        /// <summary>
        /// B1_4, B2_4, B6_4 and B6_5 are declared after B7, outside their groups. Look them up by
        /// name rather than by their position among the properties.
        /// </summary>
        public string B1_4 { get; set; }

        public string B2_4 { get; set; }

        public string B6_4 { get; set; }

        public string B6_5 { get; set; }

        /// <summary>
        /// Water, fuel and electrical readings come in pairs suffixed 1 and 2. The row can hold
        /// exactly two sets of each quantity; a third set has no column.
        /// </summary>
        public string AcquaEsercizio1 { get; set; }

        public string AcquaEsercizio2 { get; set; }

        public string AcquaEsercizioIniziale1 { get; set; }

        public string AcquaEsercizioIniziale2 { get; set; }

        public string AcquaEsercizioFinale1 { get; set; }

        public string AcquaEsercizioFinale2 { get; set; }

        public string AcquaEsercizioConsumoTotale1 { get; set; }

        public string AcquaEsercizioConsumoTotale2 { get; set; }

        public string AcquaProdotto1 { get; set; }

        public string AcquaProdotto2 { get; set; }

        public string AcquaEsercizioProdotto1 { get; set; }

        public string AcquaEsercizioProdotto2 { get; set; }

        public string AcquaConsumata1 { get; set; }

        public string AcquaConsumata2 { get; set; }

        public string AcquaUM1 { get; set; }

        public string AcquaUM2 { get; set; }

        public string AcquaCIT1 { get; set; }

        public string AcquaCIT2 { get; set; }

        public string AcquaAcs1 { get; set; }

        public string AcquaAcs2 { get; set; }

        public string AcquaAa1 { get; set; }

        public string AcquaAa2 { get; set; }

        public string Combustibile1 { get; set; }

        public string Combustibile2 { get; set; }

        public string CombUM1 { get; set; }

        public string CombUM2 { get; set; }

        public string CombEsercizio1 { get; set; }

        public string CombEsercizio2 { get; set; }

        /// <summary>
        /// The consumption totals are stored beside the initial and final readings rather than
        /// computed from them. Nothing here keeps CombConsumo1 consistent with CombIniziale1 and
        /// CombFinale1.
        /// </summary>
        public string CombAcquisti1 { get; set; }


	    public string CombAcquisti2 { get; set; }

        public string CombIniziale1 { get; set; }

        public string CombIniziale2 { get; set; }

        public string CombFinale1 { get; set; }

        public string CombFinale2 { get; set; }

        public string CombConsumo1 { get; set; }

        public string CombConsumo2 { get; set; }

        public string ElettricoEsercizio1 { get; set; }

        public string ElettricoEsercizio2 { get; set; }

        public string ElettricoIniziale1 { get; set; }

        public string ElettricoIniziale2 { get; set; }

        public string ElettricoFinale1 { get; set; }

        public string ElettricoFinale2 { get; set; }

        public string ElettricoConsumo1 { get; set; }

        public string ElettricoConsumo2 { get; set; }

        /// <summary>
        /// Both IdMarca and Marca are stored, so the identifier and its text can drift apart if
        /// only one is updated.
        /// </summary>
        public string IdMarca { get; set; }
        public string Marca { get; set; }
        public string Matricola { get; set; }
        public string Modello { get; set; }
        public string NumGenCal { get; set; }
        public string temp_fumi { get; set; }
        public string Temp_Amb { get; set; }
        /// <summary>
        /// Measured values such as O2, Co2, CO and the temperatures are strings. No numeric range
        /// or decimal format is checked here, and arithmetic on them needs parsing first.
        /// </summary>
        public string O2 { get; set; }
        public string Co2 { get; set; }
        public string Bacharach { get; set; }
        public string CO { get; set; }
        public string TNox { get; set; }
        public string RenConPotNom { get; set; }
        public string Perd_cal_sens { get; set; }
        public string Temp_Mandata { get; set; }
        public string osservazioni { get; set; }
        public string raccomandazioni { get; set; }
        public string prescrizioni { get; set; }
        public string Lavori { get; set; }
        public string NomeTecnico { get; set; }
        public string TipoInt { get; set; }
        public string funzionamento { get; set; }
        public string DurezzaAcqua { get; set; }
        public string TrattamentoDurezzainRiscaldamento { get; set; }
        public string TrattamentodurezzaACS { get; set; }
        public string TrattamentoDurezzainRiscaldamentoFiltraz { get; set; }
        public string TrattamentoDurezzainRiscaldamentoAddolc { get; set; }
        public string TrattamentoDurezzainRiscaldamentoCondiz { get; set; }
        public string TrattamentodurezzaACSFiltr { get; set; }
        public string TrattamentodurezzaACSAddolc { get; set; }
        public string TrattamentodurezzaACSCondiz { get; set; }
        public string NrAppGruppoTermico { get; set; }
        public string Pot_Nom { get; set; }
        public string RendimentoMinimo { get; set; }
        public string DataInstApp { get; set; }
        public string COD_COMB { get; set; }
        public string DESC_COMB { get; set; }
        public string ClimatizzazioneInvernale { get; set; }
        public string ClimaRecuperoCalore { get; set; }
        public string ClimaFiammaDiretta { get; set; }
        public string ClimaMotoreElettrico { get; set; }
        public string ClimaNrCircuiti { get; set; }
        public string ScadenzaManutenzione { get; set; }
        public string ScadenzaAnalisi { get; set; }
        public string ScadenzaContratto { get; set; }
        public string ScadenzaBollino { get; set; }
        public string GruppoTermicoGT { get; set; }
        public string PotTerm { get; set; }
        public string PotTermUtile { get; set; }
        public string Desc_Dest { get; set; }
        public string Ripartenza { get; set; }
        public string PrdAcquaCalda { get; set; }
        public string Destinazione { get; set; }
        public string Altro { get; set; }
        public string descr_altro { get; set; }
        public string tiraggioNat { get; set; }
        public string IdInstallatore { get; set; }
        public string Installatore { get; set; }
        public string tiraggioFor { get; set; }
        public string legale { get; set; }
        public string DataInterv { get; set; }
        public string DalleOre { get; set; }
        public string AlleOre { get; set; }
        public string RendimentoMinimodiLegge { get; set; }
        public string ModuloTermico { get; set; }
        public string CoFumiSecchi { get; set; }
        public string TipoPortataCombustibile { get; set; }
        public string PortataCombustibile { get; set; }
        public string Check1 { get; set; }
        public string Check2 { get; set; }
        public string Check3 { get; set; }
        public string Check4 { get; set; }
        public string ProvaEseguita { get; set; }
        public string ClimaSurriscaldamento { get; set; }
        public string ClimaSottoraffreddamento { get; set; }
        public string ClimaTCondensa { get; set; }
        public string ClimaTEvaporazione { get; set; }
        public string ClimaTIngLatoEst { get; set; }
        public string ClimaTUscLatoEst { get; set; }
        public string ClimaTIngLatoUtente { get; set; }
        public string ClimaTUscLatoUtente { get; set; }
        public string ClimaNumeroCircuito { get; set; }
        public string TermoregolazioneDistribuzione { get; set; }
        public string TermoregolazioneUnitaContabilizzate { get; set; }
        public string TermoregolazioneContabilizzazione { get; set; }
        public string TermoregolazioneValvole { get; set; }
        public string TermoregolazioneAltriSistemi { get; set; }
        public string TermoregolazioneFunzionamento { get; set; }
        public string VerificaRendMinDiLegge { get; set; }
        public string VerificaCO { get; set; }
        public string VerificaBacharach { get; set; }
        public string PotenzaAssorbita { get; set; }
        public string TUFluido { get; set; }
        public string TBUAria { get; set; }
        public string TILEsterno { get; set; }
        public string TULEsterno { get; set; }
        public string TILMacchina { get; set; }
        public string TULMacchina { get; set; }
        public string IDGruppoTermico { get; set; }
        public string IDGUID { get; set; }
        public string DataProssimaManutenzione { get; set; }
        public string Elaborato { get; set; }
        public string DataInserimento { get; set; }
        public string Web { get; set; }
        /// <summary>
        /// Coordinates are kept as text, so an empty or malformed lon/lat pair is accepted as is.
        /// </summary>
        public string lon { get; set; }
        public string lat { get; set; }
        public string MotoreEndotermico { get; set; }
        public string combMotoreEndotermico { get; set; }
        public string combFiammaDiretta { get; set; }
        public string Prima_acc { get; set; }
        public string Manutenzione { get; set; }
        public string Int_garanzia { get; set; }
        public string Int_FuoriGar { get; set; }
        public string Analisi_Comb { get; set; }
        public string TipoScadenza { get; set; }
        /// <summary>
        /// Flags such as Modificato, Sincronizzato and Elaborato are strings, not bool. Any test on
        /// them must match the exact text stored.
        /// </summary>
        public string Modificato { get; set; }
        public string Sincronizzato { get; set; }
        public string ConfrontoMd5 { get; set; }
        public string FunzionamentoStagno { get; set; }
        public string tipo_B { get; set; }
        public string tipo_C { get; set; }
        public string idbruciatore { get; set; }
        public string CaricamentoCombustibile { get; set; }
        public string FornCombustibile { get; set; }
        public string ConsumoCombustibile { get; set; }
        public string Campo2 { get; set; }
        public string Campo3 { get; set; }

        /// <summary>
        /// Static, so sqlite-net creates no column for it. It maps tipoMacchina 1 to Rct1, or to
        /// RctBiomassa when tipoGruppo is 7; 3 to Rct2; 4 to Rct3; and any other byte to "". For
        /// example GetTipo(1, 7) gives RctBiomassa, GetTipo(1, 2) gives Rct1, and GetTipo(2, 7)
        /// gives "".
        /// </summary>
        public static string GetTipo(byte tipoMacchina, int tipoGruppo) {

            string rsValue;

            // Only 1, 3 and 4 have cases. A byte of 2, 0 or anything above 4 falls to default
            // whatever tipoGruppo is.
            switch (tipoMacchina) {
                case 1:
                    // Biomass is chosen here by tipoGruppo equal to 7.
                    // RapportoControlloHelper.GetTipoRct instead chooses it by tipoCombustibile
                    // equal to 3, so the same numbers can give different types. For example, (1,
                    // 3) gives Rct1 here but RctBiomassa there.
                    rsValue = tipoGruppo != 7 ? RapportoControlloTipoValues.Rct1.Value : RapportoControlloTipoValues.RctBiomassa.Value;
                    break;
                case 3:
                    rsValue = RapportoControlloTipoValues.Rct2.Value;
                    break;
                case 4:
                    rsValue = RapportoControlloTipoValues.Rct3.Value;
                    break;
                default:
                    // "" is the only result that is not a RapportoControlloTipoValues value, so
                    // callers must treat it as "no report type".
                    rsValue = "";
                    break;
            }

            return rsValue;
        }

    }

}
