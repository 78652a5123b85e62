using System;
using System.Collections.Generic;
using MySql.Data;
using MySql;
using MySql.Data.MySqlClient;
using App.Garvedor.mysql;
using App.Garvedor.Domain;
using AlveRen.GarveDor.Services.Dtos;
using Newtonsoft.Json;
using AlveRen.Parsing;
using AlveRen.GarveDor.Domain.Helpers;
namespace App.Garvedor.mysql
{
    /// <summary>
    /// Flat record that carries both the equipment fields (table MACCHINE) and the inspection
    /// report fields (table t_RappContr). Sincronizza fills one instance, and both update methods
    /// read from that same instance.
    /// </summary>
    public class ImpiantoDAL

    {
        public int IdMacchine { get; set; }

        public int IdCliente { get; set; }

        public string comuneResponsabile { get; set; }


        public string ProvResponsabile { get; set; }
        public string capResponsabile { get; set; }

        public string COD_COMB { get; set; }

        public string Combustibile { get; set; }

        public string COD_LIBRE { get; set; }

        public System.DateTime DATA_ACC { get; set; }

        public System.DateTime DATA_PROV { get; set; }

        public int IdInstallatore { get; set; }
        public string Installatore { get; set; }

        public int IdMarca { get; set; }

        public string Marca { get; set; }

        public string MATRICOLA { get; set; }


        public string Modello { get; set; }

        public string Marcatura { get; set; }

        public string RFISPROVA { get; set; }

        public string RFIS_SCALI { get; set; }

        public string RICFIS_1AC { get; set; }

        public System.DateTime SCAD_CONTR { get; set; }

        public System.DateTime SCAD_LIBR { get; set; }

        public System.DateTime STIP_CON { get; set; }

        public int IdContratto { get; set; }
        public string Contratto { get; set; }
        public double IMP_CON { get; set; }

        public double POT_NOM { get; set; }

        public System.DateTime DataDisdetta { get; set; }

        public string Annotazioni { get; set; }

        public bool Destinazione { get; set; }

        public bool prdAcquaCalda { get; set; }

        public bool Altro { get; set; }

        public string Desc_dest { get; set; }

        public string IndUbicazione { get; set; }

        public string numero { get; set; }

        public string scala { get; set; }

        public string Piano { get; set; }

        public string INTERNO { get; set; }

        public int? DestDuso { get; set; }

        public int NumGenCal { get; set; }


        public int tipoGeneratore { get; set; }



        public int TipoAnagrafica { get; set; }

        public string descr_altro { get; set; }

        public string legale { get; set; }

        public string CodiceCliente { get; set; }

        public bool tipo_B { get; set; }

        public bool tipo_C { get; set; }

        public bool tiraggioNat { get; set; }

        public bool tiraggioFor { get; set; }

        public string PotTerm { get; set; }

        public string PotTermUtile { get; set; }

        public string LocaleInstallazione { get; set; }

        public string DataInstApp { get; set; }

        public int idComune { get; set; }
        public string Comune { get; set; }
        public System.DateTime DataAnalisiPrec { get; set; }

        public System.DateTime Manutenzione1 { get; set; }

        public System.DateTime manutenzione2 { get; set; }

        public System.DateTime manutenzione3 { get; set; }

        public System.DateTime manutenzione4 { get; set; }

        public System.DateTime manutenzione0 { get; set; }

        public System.DateTime DataAnalisi2003 { get; set; }

        public System.DateTime DataAnalisi2004 { get; set; }


        public string TipoCaldaia { get; set; }

        public System.DateTime scadenzaanalisi { get; set; }
        public double idbruciatore { get; set; }
        public string tipoUNI10642 { get; set; }
        public double classedinox { get; set; }
        public string tipobruciatore { get; set; }
        public double? rendimentominimo { get; set; }
        public string estremidicertificazione { get; set; }

        public string campo2 { get; set; }

        public string campo3 { get; set; }

        public string campo4 { get; set; }

        public double campo5 { get; set; }

        public string TipoManutenzione { get; set; }

        public int condensazione { get; set; }

        public string tiposcadenza { get; set; }

        public System.DateTime dataacquisto { get; set; }

        public byte Mese1scad { get; set; }

        public byte Mese2scad { get; set; }

        public byte Mese3scad { get; set; }

        public byte Mese4scad { get; set; }

        public byte Mese5scad { get; set; }

        public byte Mese6scad { get; set; }

        public bool Mese1ok { get; set; }

        public bool Mese2ok { get; set; }

        public bool Mese3ok { get; set; }

        public bool Mese4ok { get; set; }

        public bool Mese5ok { get; set; }

        public bool Mese6ok { get; set; }

        public bool PagatoContratto { get; set; }

        public bool RinnovoContratto { get; set; }

        public string MatrInt2 { get; set; }


        public string MatrInt3 { get; set; }


        public string MatrInt4 { get; set; }

        public string UbiInt2 { get; set; }
        public string UbiInt3 { get; set; }
        public string UbiInt4 { get; set; }
        public bool Contributo { get; set; }

        public int Contributo2 { get; set; }

        public string contributo2data { get; set; }

        public int IDGruppoTermico { get; set; }

        public byte Master { get; set; }

        public string brMarca { get; set; }

        public string brModello { get; set; }

        public string brMatricola { get; set; }

        public string brPotenza { get; set; }

        public int GruppoTermico { get; set; }

        public double PotTermCentrale { get; set; }

        public double PotTermCentraleUtile { get; set; }

        public int NrAppGruppoTermico { get; set; }

        public string MatricolaCascata { get; set; }

        public string TipoCannaFumaria { get; set; }

        public string localita { get; set; }

        public bool lista { get; set; }

        public bool file { get; set; }

        public string ModelloCascata { get; set; }

        public int IDMarcaCascata { get; set; }

        public string Zona { get; set; }

        public string ResponsabileCognome { get; set; }

        public string ResponsabileNome { get; set; }

        public string ResponsabileVia { get; set; }

        public string ResponsabileNumero { get; set; }

        public int ResponsabileComune { get; set; }

        public string ResponsabileCodFis { get; set; }
        public string ResponsabileTelefono { get; set; }

        public string Luogo { get; set; }

        public string StatoImpianto { get; set; }

        public System.DateTime data_assegnazione { get; set; }

        public int tipologia_impianto { get; set; }

        public System.DateTime data_inizio_responsabile { get; set; }

        public System.DateTime data_dismissione { get; set; }

        public System.DateTime DataInserimento { get; set; }

        public bool Sincronizzato { get; set; }

        public string CodiceInstallatore { get; set; }

        public string PDR { get; set; }

        public bool GasInserito { get; set; }
        public string Numeroriferimento { get; set; }
        public bool ImpRefrigErmetico { get; set; }
        public bool Web { get; set; }
        public string ResponsabileRagSoc { get; set; }
        public string ResponsabilePartitaIva { get; set; }
        public int GruppoTermicoGT { get; set; }
        public bool ClimatizzazioneInvernale { get; set; }
        public bool ClimaRecuperoCalore { get; set; }
        public bool ClimaFiammaDiretta { get; set; }
        public bool ClimaMotoreElettrico { get; set; }
        public int ClimaNrCircuiti { get; set; }
        public bool FunzionamentoStagno { get; set; }
        public int? Installazione { get; set; }
        public int CaricamentoCombustibile { get; set; }
        public int ConsumoCombustibile { get; set; }

        public string Palazzo { get; set; }
        public string FornCombustibile { get; set; }

        public string BollettaGasIndirizzo { get; set; }
        public string BollettaGasCF { get; set; }
        public string Foglio { get; set; }
        public string Particella { get; set; }
        public string Subalterno { get; set; }
        public bool? CompilazioneLibretto { get; set; }
        public bool? CompilazioneRegistroFgas { get; set; }
        public bool? ApparecchioFgas { get; set; }
        public System.DateTime DataTrasmissione { get; set; }

        public string NrContratto { get; set; }
        public string CodiceContratto { get; set; }
        public string DataRinnovoContratto { get; set; }

        public string POD { get; set; }
        public string Sezione { get; set; }
        public string Targa { get; set; }
        public bool MotoreEndotermico { get; set; }
        public string combMotoreEndotermico { get; set; }
        public string combFiammaDiretta { get; set; }
        public bool Ripartenza { get; set; }
        public string Modello1 { get; set; }
        public string Modello2 { get; set; }
        public string Modello3 { get; set; }
        public string Modello4 { get; set; }
        public int IdContratti { get; set; }
        public double lat { get; set; }
        public double lon { get; set; }

        public int idRapporto { get; set; }
        public int idcliente { get; set; }
        public int idApparecchio { get; set; }
        public string prot { get; set; }
        public string nominativopresente { get; set; }
        public int idinstallatore { get; set; }
        public System.DateTime DataInterv { get; set; }
        public string DalleOre { get; set; }
        public string AlleOre { get; set; }
        public bool Prima_acc { get; set; }
        public bool Manutenzione { get; set; }
        public bool Int_garanzia { get; set; }
        public bool Int_fuoriGar { get; set; }
        public bool Analisi_Comb { get; set; }
        public byte B1_1 { get; set; }
        public byte B1_2 { get; set; }
        public byte B1_3 { get; set; }
        public byte B2_1 { get; set; }
        public byte B2_2 { get; set; }
        public byte B2_3 { get; set; }
        public byte B3_1 { get; set; }
        public byte B3_2 { get; set; }
        public byte B3_3 { get; set; }
        public byte B3_4 { get; set; }
        public byte B3_5 { get; set; }
        public byte B3_6 { get; set; }
        public byte B4_1 { get; set; }
        public byte B4_2 { get; set; }
        public byte B4_3 { get; set; }
        public byte B4_4 { get; set; }
        public byte B5_1 { get; set; }
        public byte B5_2 { get; set; }
        public byte B5_3 { get; set; }
        public byte B5_4 { get; set; }
        public byte B5_5 { get; set; }
        public byte B5_6 { get; set; }
        public byte B5_7 { get; set; }
        public byte B5_8 { get; set; }
        public byte B5_9 { get; set; }
        public byte B5_10 { get; set; }
        public byte B5_11 { get; set; }
        public byte B5_12 { get; set; }
        public byte B5_13 { get; set; }
        public byte B6_1 { get; set; }
        public byte B6_2 { get; set; }
        public byte B6_3 { get; set; }
        public byte B7 { get; set; }
        public double? temp_fumi { get; set; }
        public double? Temp_Amb { get; set; }
        public double? O2 { get; set; }
        public double? Co2 { get; set; }
        public string Bacharach { get; set; }
        public string CO { get; set; }
        public double? RenConPotNom { get; set; }
        public double? Perd_cal_sens { get; set; }
        public string Temp_Mandata { get; set; }
        public string osservazioni { get; set; }
        public string raccomandazioni { get; set; }
        public string prescrizioni { get; set; }
        public string NomeTecnico { get; set; }
        public int TipoInt { get; set; }
        public int funzionamento { get; set; }
        public int IDditta { get; set; }
        public System.DateTime datarapporto { get; set; }
        public string campo1 { get; set; }
        public byte AutoDichiaraz { get; set; }
        public string Bollino { get; set; }
        public string ProtCascata { get; set; }
        public string CategoriaEdificio { get; set; }
        public string sigla_bollino { get; set; }
        public string SiglaBollino { get; set; }
        public string DurezzaAcqua { get; set; }
        public int TrattamentoDurezzainRiscaldamento { get; set; }
        public int TrattamentodurezzaACS { get; set; }
        public int B1_4 { get; set; }
        public int B2_4 { get; set; }
        public int B6_4 { get; set; }
        public int LibrettoCompilato { get; set; }
        public double? RendimentoMinimoDiLegge { get; set; }
        public string ModuloTermico { get; set; }
        public bool check1 { get; set; }
        public bool check2 { get; set; }
        public bool check3 { get; set; }
        public bool check4 { get; set; }
        public System.DateTime DataProssimaManutenzione { get; set; }
        public string Lavori { get; set; }
        public int B6_5 { get; set; }
        public int ProvaEseguita { get; set; }
        public double? ClimaSurriscaldamento { get; set; }
        public double? ClimaSottoraffreddamento { get; set; }
        public double? ClimaTCondensa { get; set; }
        public double? ClimaTEvaporazione { get; set; }
        public double? ClimaTIngLatoEst { get; set; }
        public double? ClimaTUscLatoEst { get; set; }
        public double? ClimaTIngLatoUtente { get; set; }
        public double? ClimaTUscLatoUtente { get; set; }
        public string ClimaNumeroCircuito { get; set; }
        public int TermoregolazioneDistribuzione { get; set; }
        public int TermoregolazioneUnitaContabilizzate { get; set; }
        public int TermoregolazioneContabilizzazione { get; set; }
        public int TermoregolazioneValvole { get; set; }
        public string TermoregolazioneAltriSistemi { get; set; }
        public int TermoregolazioneFunzionamento { get; set; }
        public int IDTrasmissioneEnte { get; set; }
        public string DataTrasmissioneEnte { get; set; }
        public int TrattamentoDurezzainRiscaldamentoFiltraz { get; set; }
        public int TrattamentoDurezzainRiscaldamentoAddolc { get; set; }
        public int TrattamentoDurezzainRiscaldamentoCondiz { get; set; }
        public int TrattamentodurezzaACSFiltr { get; set; }
        public int TrattamentodurezzaACSAddolc { get; set; }
        public int TrattamentodurezzaACSCondiz { get; set; }
        public string TipoPortataCombustibile { get; set; }
        public string CoFumiSecchi { get; set; }
        public double? PortataCombustibile { get; set; }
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
        public bool AcquaCIT1 { get; set; }
        public bool AcquaCIT2 { get; set; }
        public bool AcquaAcs1 { get; set; }
        public bool AcquaAcs2 { get; set; }
        public bool AcquaAa1 { get; set; }
        public bool AcquaAa2 { get; set; }
        public string Combustibile1 { get; set; }
        public string Combustibile2 { get; set; }
        public string CombUM1 { get; set; }
        public string CombUM2 { get; set; }
        public string CombEsercizio1 { get; set; }
        public string CombEsercizio2 { get; set; }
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
        public int VerificaRendMinDiLegge { get; set; }
        public int VerificaCO { get; set; }
        public int VerificaBacharach { get; set; }
        public double? PotenzaAssorbita { get; set; }
        public double? TUFluido { get; set; }
        public double? TBUAria { get; set; }
        public double? TILEsterno { get; set; }
        public double? TULEsterno { get; set; }
        public double? TILMacchina { get; set; }
        public double? TULMacchina { get; set; }
        public System.DateTime ScadenzaManutenzione { get; set; }
        public string Analizzatore { get; set; }
        public string datataraturaanalizzatore { get; set; }
        public int? IsolamentoReteDistribuzione { get; set; }
        public int? IstruzioniManutenzione { get; set; }
        public int? Scia { get; set; }
        public int? DocArt284 { get; set; }
        public int? PraticaInail { get; set; }
        public string IDGUID { get; set; }

        /// <summary>
        /// Builds and runs an UPDATE on MACCHINE for the row whose IdMacchine matches
        /// Ins.IdMacchine. A null string field is left out of the SET list, so the server keeps its
        /// current value, while an empty string overwrites it. Any exception is swallowed and
        /// reported as false.
        /// </summary>
        public bool UpdateMacchine(ref ImpiantoDAL Ins)
        {
            new ConfiguraMobile().Riattiva(false);
            bool a = false;
            try
            {
                string tmpCampi = "";

                if (Ins.COD_COMB != null)
                {
                    tmpCampi += "COD_COMB='" + MySqlHelper.EscapeString(Ins.COD_COMB) + "',";
                }




                if (Ins.MATRICOLA != null)
                {
                    tmpCampi += "MATRICOLA='" + MySqlHelper.EscapeString(Ins.MATRICOLA) + "',";
                }

                if (Ins.Modello != null)
                {
                    tmpCampi += "Modello='" + MySqlHelper.EscapeString(Ins.Modello) + "',";
                }


                if (Ins.Marcatura != null)
                {
                    tmpCampi += "Marcatura='" + MySqlHelper.EscapeString(Ins.Marcatura) + "',";
                }

                if (Ins.RFISPROVA != null)
                {
                    tmpCampi += "RFISPROVA='" + MySqlHelper.EscapeString(Ins.RFISPROVA) + "',";
                }


                if (Ins.RFIS_SCALI != null)
                {
                    tmpCampi += "RFIS_SCALI='" + MySqlHelper.EscapeString(Ins.RFIS_SCALI) + "',";
                }

                // DateTime.MinValue means "not set" and writes NULL, which clears any date already
                // on the server. A set date is sent as yyyy-MM-dd with no time part.
                if (Ins.SCAD_CONTR!=DateTime.MinValue ) {
                    tmpCampi += " SCAD_CONTR='" + MySqlHelper.EscapeString(Ins.SCAD_CONTR.
                    ToString("yyyy-MM-dd")) + "',";
                }else{
                    tmpCampi+=" SCAD_CONTR=NULL,";
                }

                if (Ins.IndUbicazione != null)
                {
                    tmpCampi += "IndUbicazione='" + MySqlHelper.EscapeString(Ins.IndUbicazione) + "',";
                }


                if (Ins.numero != null)
                {
                    tmpCampi += "numero='" + MySqlHelper.EscapeString(Ins.numero) + "',";
                }


                if (Ins.scala != null)
                {
                    tmpCampi += "scala='" + MySqlHelper.EscapeString(Ins.scala) + "',";
                }


                if (Ins.Piano != null)
                {
                    tmpCampi += "Piano='" + MySqlHelper.EscapeString(Ins.Piano) + "',";
                }


                if (Ins.INTERNO != null)
                {
                    tmpCampi += "INTERNO='" + MySqlHelper.EscapeString(Ins.INTERNO) + "',";
                }

                if (Ins.descr_altro != null)
                {
                    tmpCampi += "descr_altro='" + MySqlHelper.EscapeString(Ins.descr_altro) + "',";
                }


                if (Ins.legale != null)
                {
                    tmpCampi += "legale='" + MySqlHelper.EscapeString(Ins.legale) + "',";
                }

                if (Ins.PotTerm != null)
                {
                    tmpCampi += "PotTerm='" + MySqlHelper.EscapeString(Ins.PotTerm) + "',";
                }


                if (Ins.PotTermUtile != null)
                {
                    tmpCampi += "PotTermUtile='" + MySqlHelper.EscapeString(Ins.PotTermUtile) + "',";
                }


                if (Ins.LocaleInstallazione != null)
                {
                    tmpCampi += "LocaleInstallazione='" + MySqlHelper.EscapeString(Ins.LocaleInstallazione) + "',";
                }


                if (Ins.DataInstApp != null)
                {
                    tmpCampi += "DataInstApp='" + MySqlHelper.EscapeString(Ins.DataInstApp) + "',";
                }
                if (Ins.ScadenzaManutenzione != DateTime.MinValue)
                {
                    tmpCampi += " ScadenzaManutenzione='" + MySqlHelper.EscapeString(Ins.ScadenzaManutenzione.ToString("yyyy-MM-dd")) + "',";
                }
                else
                {
                    tmpCampi += " ScadenzaManutenzione=NULL,";
                }
                if (Ins.scadenzaanalisi != DateTime.MinValue)
                {
                    tmpCampi += " scadenzaanalisi='" + MySqlHelper.EscapeString(Ins.scadenzaanalisi.ToString("yyyy-MM-dd")) + "',";
                }
                else
                {
                    tmpCampi += " scadenzaanalisi=NULL,";
                }


                // Unlike the other strings, a null CodiceCliente is not skipped; it is written as
                // an empty string.
                if (Ins.CodiceCliente != null)
                {
                    tmpCampi += "CodiceCliente='" + MySqlHelper.EscapeString(Ins.CodiceCliente) + "',";
                }
                else
                {
                    tmpCampi += "CodiceCliente='',";
                }



                if (Ins.contributo2data != null)
                {
                    tmpCampi += "contributo2data='" + MySqlHelper.EscapeString(Ins.contributo2data) + "',";
                }

                if (Ins.localita != null)
                {
                    tmpCampi += "localita='" + MySqlHelper.EscapeString(Ins.localita) + "',";
                }

                if (Ins.Zona != null)
                {
                    tmpCampi += "Zona='" + MySqlHelper.EscapeString(Ins.Zona) + "',";
                }


                if (Ins.ResponsabileCognome != null)
                {
                    tmpCampi += "ResponsabileCognome='" + MySqlHelper.EscapeString(Ins.ResponsabileCognome) + "',";
                }


                if (Ins.ResponsabileNome != null)
                {
                    tmpCampi += "ResponsabileNome='" + MySqlHelper.EscapeString(Ins.ResponsabileNome) + "',";
                }


                if (Ins.ResponsabileVia != null)
                {
                    tmpCampi += "ResponsabileVia='" + MySqlHelper.EscapeString(Ins.ResponsabileVia) + "',";
                }


                if (Ins.ResponsabileNumero != null)
                {
                    tmpCampi += "ResponsabileNumero='" + MySqlHelper.EscapeString(Ins.ResponsabileNumero) + "',";
                }


                if (Ins.ResponsabileCodFis != null)
                {
                    tmpCampi += "ResponsabileCodFis='" + MySqlHelper.EscapeString(Ins.ResponsabileCodFis) + "',";
                }

                if (Ins.ResponsabileTelefono != null)
                {
                    tmpCampi += "ResponsabileTelefono='" + MySqlHelper.EscapeString(Ins.ResponsabileTelefono) + "',";
                }


                if (Ins.Luogo != null)
                {
                    tmpCampi += "Luogo='" + MySqlHelper.EscapeString(Ins.Luogo) + "',";
                }


                if (Ins.StatoImpianto != null)
                {
                    tmpCampi += "StatoImpianto='" + MySqlHelper.EscapeString(Ins.StatoImpianto) + "',";
                }

                // An unset insertion date is replaced by the device's current date, so this column
                // is never written as NULL.
                if (Ins.DataInserimento != DateTime.MinValue)
                {
                    tmpCampi += " DataInserimento='" + MySqlHelper.EscapeString(Ins.DataInserimento.ToString("yyyy-MM-dd")) + "',";
                }
                else
                {
                    tmpCampi += " DataInserimento='" + MySqlHelper.EscapeString(DateTime.Now.ToString("yyyy-MM-dd")) + "',";
                }

                if (Ins.PDR != null)
                {
                    tmpCampi += "PDR='" + MySqlHelper.EscapeString(Ins.PDR) + "',";
                }

                if (Ins.Numeroriferimento != null)
                {
                    tmpCampi += "Numeroriferimento='" + MySqlHelper.EscapeString(Ins.Numeroriferimento) + "',";
                }

                if (Ins.ResponsabileRagSoc != null)
                {
                    tmpCampi += "ResponsabileRagSoc='" + MySqlHelper.EscapeString(Ins.ResponsabileRagSoc) + "',";
                }

                if (Ins.ResponsabilePartitaIva != null)
                {
                    tmpCampi += "ResponsabilePartitaIva='" + MySqlHelper.EscapeString(Ins.ResponsabilePartitaIva) + "',";
                }

                if (Ins.Palazzo != null)
                {
                    tmpCampi += "Palazzo='" + MySqlHelper.EscapeString(Ins.Palazzo) + "',";
                }

                if (Ins.Foglio != null)
                {
                    tmpCampi += "Foglio='" + MySqlHelper.EscapeString(Ins.Foglio) + "',";
                }

                if (Ins.Particella != null)
                {
                    tmpCampi += "Particella='" + MySqlHelper.EscapeString(Ins.Particella) + "',";
                }

                if (Ins.Subalterno != null)
                {
                    tmpCampi += "Subalterno='" + MySqlHelper.EscapeString(Ins.Subalterno) + "',";
                }

                if (Ins.POD != null)
                {
                    tmpCampi += "POD='" + MySqlHelper.EscapeString(Ins.POD) + "',";
                }
                if (Ins.Sezione != null)
                {
                    tmpCampi += "Sezione='" + MySqlHelper.EscapeString(Ins.Sezione) + "',";
                }
                if (Ins.Targa != null)
                {
                    tmpCampi += "Targa='" + MySqlHelper.EscapeString(Ins.Targa) + "',";
                }

                if (Ins.combMotoreEndotermico != null)
                {
                    tmpCampi += "combMotoreEndotermico='" + MySqlHelper.EscapeString(Ins.combMotoreEndotermico) + "',";
                }

                if (Ins.combFiammaDiretta != null)
                {
                    tmpCampi += "combFiammaDiretta='" + MySqlHelper.EscapeString(Ins.combFiammaDiretta) + "',";
                }

                // Numeric and bool fields are always written, so their defaults (0 / False)
                // overwrite server values; a nullable one left null (Sincronizza doesn't carry it)
                // sets the column to itself, so the server keeps its value. bool.ToString() gives
                // True/False, which MySQL reads as boolean literals.
                tmpCampi += "IdInstallatore=" + Ins.IdInstallatore.ToString() + ",";
                tmpCampi += "IdMarca=" + Ins.IdMarca.ToString() + ",";
                tmpCampi += "Destinazione=" + Ins.Destinazione.ToString() + ",";
                tmpCampi += "prdAcquaCalda=" + Ins.prdAcquaCalda.ToString() + ",";
                tmpCampi += "Altro=" + Ins.Altro.ToString() + ",";
                tmpCampi += "DestDuso=" + (Ins.DestDuso?.ToString() ?? "DestDuso") + ",";
                tmpCampi += "NumGenCal=" + Ins.NumGenCal.ToString() + ",";

                tmpCampi += "TipoAnagrafica=" + Ins.TipoAnagrafica.ToString() + ",";

                tmpCampi += "tiraggioNat=" + Ins.tiraggioNat.ToString() + ",";
                tmpCampi += "tiraggioFor=" + Ins.tiraggioFor.ToString() + ",";
                tmpCampi += "idComune=" + Ins.idComune.ToString() + ",";
                // MySqlFormat.DoubleFormatInfo fixes the decimal point regardless of device
                // culture. With a comma culture, 12.5 would otherwise render as 12,5 and split
                // into two items of the SET list.
                tmpCampi += "idbruciatore=" + Ins.idbruciatore.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                tmpCampi += "rendimentominimo=" + (Ins.rendimentominimo?.ToString(MySqlFormat.DoubleFormatInfo) ?? "rendimentominimo") + ",";
                tmpCampi += "condensazione=" + Ins.condensazione.ToString() + ",";

                tmpCampi += "PotTermCentraleUtile=" + Ins.PotTermCentraleUtile.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                tmpCampi += "NrAppGruppoTermico=" + Ins.NrAppGruppoTermico.ToString() + ",";
                tmpCampi += "ResponsabileComune=" + Ins.ResponsabileComune.ToString() + ",";
                tmpCampi += "Sincronizzato=" + Ins.Sincronizzato.ToString() + ",";
                // Web is always set to 1, whatever Ins.Web holds.
                tmpCampi += "Web=1 ,";
                tmpCampi += "GruppoTermicoGT=" + Ins.GruppoTermicoGT.ToString() + ",";
                tmpCampi += "ClimatizzazioneInvernale=" + Ins.ClimatizzazioneInvernale.ToString() + ",";
                tmpCampi += "ClimaRecuperoCalore=" + Ins.ClimaRecuperoCalore.ToString() + ",";
                tmpCampi += "ClimaFiammaDiretta=" + Ins.ClimaFiammaDiretta.ToString() + ",";
                tmpCampi += "ClimaMotoreElettrico=" + Ins.ClimaMotoreElettrico.ToString() + ",";
                tmpCampi += "ClimaNrCircuiti=" + Ins.ClimaNrCircuiti.ToString() + ",";
                tmpCampi += "FunzionamentoStagno=" + Ins.FunzionamentoStagno.ToString() + ",";
                tmpCampi += "Installazione=" + (Ins.Installazione?.ToString() ?? "Installazione") + ",";
                tmpCampi += "CaricamentoCombustibile=" + Ins.CaricamentoCombustibile.ToString() + ",";
                tmpCampi += "ConsumoCombustibile=" + Ins.ConsumoCombustibile.ToString() + ",";
                tmpCampi += "CompilazioneLibretto=" + (Ins.CompilazioneLibretto?.ToString() ?? "CompilazioneLibretto") + ",";
                tmpCampi += "CompilazioneRegistroFgas=" + (Ins.CompilazioneRegistroFgas?.ToString() ?? "CompilazioneRegistroFgas") + ",";
                tmpCampi += "ApparecchioFgas=" + (Ins.ApparecchioFgas?.ToString() ?? "ApparecchioFgas") + ",";

                tmpCampi += "FunzionamentoStagno=" + Ins.FunzionamentoStagno.ToString() + ",";
                tmpCampi += "tipo_B=" + Ins.tipo_B.ToString() + ",";
                tmpCampi += "MotoreEndotermico=" + Ins.MotoreEndotermico.ToString() + ",";

                tmpCampi += "lat=" + Ins.lat.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                tmpCampi += "lon=" + Ins.lon.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                // This is the last assignment and has no trailing comma. A new field must go
                // before it, with its own comma, or the statement becomes invalid.
                tmpCampi += "Ripartenza=" + Ins.Ripartenza.ToString() + " ";

                string tmpSql = " Update  MACCHINE SET ";
                tmpSql += tmpCampi;
                tmpSql += " where IdMacchine =" + Ins.IdMacchine.ToString();
                a = ua.operazioneSuServer(tmpSql);


            }

            catch (Exception ex)
            {
                a = false;
            }

            return a;

        }

        UtilityArchivi ua = new UtilityArchivi();

        /// <summary>
        /// Builds and runs an UPDATE on t_RappContr for the row with Ins.idRapporto. It follows the
        /// same rules as UpdateMacchine: null strings are skipped, value types are always written
        /// (a null nullable int keeps the server's value), and exceptions return false.
        /// </summary>
        public bool UpdateRapporto(ref ImpiantoDAL Ins)
        {
            new ConfiguraMobile().Riattiva(false);
            bool a = false;
            try
            {
                string tmpCampi = "";

                if (Ins.prot != null)
                {
                    tmpCampi += "prot='" + MySqlHelper.EscapeString(Ins.prot) + "',";
                }

                if (Ins.nominativopresente != null)
                {
                    tmpCampi += "nominativopresente='" + MySqlHelper.EscapeString(Ins.nominativopresente) + "',";
                }


                // DataInterv is always written, even when unset, in which case it is sent as
                // DateTime.MinValue in yyyy-MM-dd form.
                tmpCampi += " DataInterv='" + MySqlHelper.EscapeString(Ins.DataInterv.ToString("yyyy-MM-dd")) + "',";

                if (Ins.DalleOre != null)
                {
                    tmpCampi += "DalleOre='" + MySqlHelper.EscapeString(Ins.DalleOre) + "',";
                }
                if (Ins.AlleOre != null)
                {
                    tmpCampi += "AlleOre='" + MySqlHelper.EscapeString(Ins.AlleOre) + "',";
                }
                if (Ins.Bacharach != null)
                {
                    tmpCampi += "Bacharach='" + MySqlHelper.EscapeString(Ins.Bacharach) + "',";
                }
                if (Ins.CO != null)
                {
                    tmpCampi += "CO='" + MySqlHelper.EscapeString(Ins.CO) + "',";
                }
                if (Ins.Temp_Mandata != null)
                {
                    tmpCampi += "Temp_Mandata='" + MySqlHelper.EscapeString(Ins.Temp_Mandata) + "',";
                }
                if (Ins.osservazioni != null)
                {
                    tmpCampi += "osservazioni='" + MySqlHelper.EscapeString(Ins.osservazioni) + "',";
                }
                if (Ins.raccomandazioni != null)
                {
                    tmpCampi += "raccomandazioni='" + MySqlHelper.EscapeString(Ins.raccomandazioni) + "',";
                }
                if (Ins.prescrizioni != null)
                {
                    tmpCampi += "prescrizioni='" + MySqlHelper.EscapeString(Ins.prescrizioni) + "',";
                }
                if (Ins.NomeTecnico != null)
                {
                    tmpCampi += "NomeTecnico='" + MySqlHelper.EscapeString(Ins.NomeTecnico) + "',";
                }
                if (Ins.Bollino != null)
                {
                    tmpCampi += "Bollino='" + MySqlHelper.EscapeString(Ins.Bollino) + "',";
                }
                if (Ins.ProtCascata != null)
                {
                    tmpCampi += "ProtCascata='" + MySqlHelper.EscapeString(Ins.ProtCascata) + "',";
                }
                if (Ins.CategoriaEdificio != null)
                {
                    tmpCampi += "CategoriaEdificio='" + MySqlHelper.EscapeString(Ins.CategoriaEdificio) + "',";
                }
                if (Ins.sigla_bollino != null)
                {
                    tmpCampi += "sigla_bollino='" + MySqlHelper.EscapeString(Ins.sigla_bollino) + "',";
                }
                if (Ins.SiglaBollino != null)
                {
                    tmpCampi += "SiglaBollino='" + MySqlHelper.EscapeString(Ins.SiglaBollino) + "',";
                }
                if (Ins.DurezzaAcqua != null)
                {
                    tmpCampi += "DurezzaAcqua='" + MySqlHelper.EscapeString(Ins.DurezzaAcqua) + "',";
                }
                if (Ins.ModuloTermico != null)
                {
                    tmpCampi += "ModuloTermico='" + MySqlHelper.EscapeString(Ins.ModuloTermico) + "',";
                }
                tmpCampi += " ScadenzaManutenzione='" + MySqlHelper.EscapeString(Ins.ScadenzaManutenzione.ToString("yyyy-MM-dd")) + "',";
                if (Ins.Lavori != null)
                {
                    tmpCampi += "Lavori='" + MySqlHelper.EscapeString(Ins.Lavori) + "',";
                }
                if (Ins.ClimaNumeroCircuito != null)
                {
                    tmpCampi += "ClimaNumeroCircuito='" + MySqlHelper.EscapeString(Ins.ClimaNumeroCircuito) + "',";
                }
                if (Ins.TermoregolazioneAltriSistemi != null)
                {
                    tmpCampi += "TermoregolazioneAltriSistemi='" + MySqlHelper.EscapeString(Ins.TermoregolazioneAltriSistemi) + "',";
                }
                if (Ins.DataTrasmissioneEnte != null)
                {
                    tmpCampi += "DataTrasmissioneEnte='" + MySqlHelper.EscapeString(Ins.DataTrasmissioneEnte) + "',";
                }
                if (Ins.TipoPortataCombustibile != null)
                {
                    tmpCampi += "TipoPortataCombustibile='" + MySqlHelper.EscapeString(Ins.TipoPortataCombustibile) + "',";
                }
                if (Ins.CoFumiSecchi != null)
                {
                    tmpCampi += "CoFumiSecchi='" + MySqlHelper.EscapeString(Ins.CoFumiSecchi) + "',";
                }
                if (Ins.AcquaEsercizio1 != null)
                {
                    tmpCampi += "AcquaEsercizio1='" + MySqlHelper.EscapeString(Ins.AcquaEsercizio1) + "',";
                }
                if (Ins.AcquaEsercizio2 != null)
                {
                    tmpCampi += "AcquaEsercizio2='" + MySqlHelper.EscapeString(Ins.AcquaEsercizio2) + "',";
                }
                if (Ins.AcquaEsercizioIniziale1 != null)
                {
                    tmpCampi += "AcquaEsercizioIniziale1='" + MySqlHelper.EscapeString(Ins.AcquaEsercizioIniziale1) + "',";
                }
                if (Ins.AcquaEsercizioIniziale2 != null)
                {
                    tmpCampi += "AcquaEsercizioIniziale2='" + MySqlHelper.EscapeString(Ins.AcquaEsercizioIniziale2) + "',";
                }
                if (Ins.AcquaEsercizioFinale1 != null)
                {
                    tmpCampi += "AcquaEsercizioFinale1='" + MySqlHelper.EscapeString(Ins.AcquaEsercizioFinale1) + "',";
                }
                if (Ins.AcquaEsercizioFinale2 != null)
                {
                    tmpCampi += "AcquaEsercizioFinale2='" + MySqlHelper.EscapeString(Ins.AcquaEsercizioFinale2) + "',";
                }
                if (Ins.AcquaEsercizioConsumoTotale1 != null)
                {
                    tmpCampi += "AcquaEsercizioConsumoTotale1='" + MySqlHelper.EscapeString(Ins.AcquaEsercizioConsumoTotale1) + "',";
                }
                if (Ins.AcquaEsercizioConsumoTotale2 != null)
                {
                    tmpCampi += "AcquaEsercizioConsumoTotale2='" + MySqlHelper.EscapeString(Ins.AcquaEsercizioConsumoTotale2) + "',";
                }
                if (Ins.AcquaProdotto1 != null)
                {
                    tmpCampi += "AcquaProdotto1='" + MySqlHelper.EscapeString(Ins.AcquaProdotto1) + "',";
                }
                if (Ins.AcquaProdotto2 != null)
                {
                    tmpCampi += "AcquaProdotto2='" + MySqlHelper.EscapeString(Ins.AcquaProdotto2) + "',";
                }
                if (Ins.AcquaEsercizioProdotto1 != null)
                {
                    tmpCampi += "AcquaEsercizioProdotto1='" + MySqlHelper.EscapeString(Ins.AcquaEsercizioProdotto1) + "',";
                }
                if (Ins.AcquaEsercizioProdotto2 != null)
                {
                    tmpCampi += "AcquaEsercizioProdotto2='" + MySqlHelper.EscapeString(Ins.AcquaEsercizioProdotto2) + "',";
                }
                if (Ins.AcquaConsumata1 != null)
                {
                    tmpCampi += "AcquaConsumata1='" + MySqlHelper.EscapeString(Ins.AcquaConsumata1) + "',";
                }
                if (Ins.AcquaConsumata2 != null)
                {
                    tmpCampi += "AcquaConsumata2='" + MySqlHelper.EscapeString(Ins.AcquaConsumata2) + "',";
                }
                if (Ins.AcquaUM1 != null)
                {
                    tmpCampi += "AcquaUM1='" + MySqlHelper.EscapeString(Ins.AcquaUM1) + "',";
                }
                if (Ins.AcquaUM2 != null)
                {
                    tmpCampi += "AcquaUM2='" + MySqlHelper.EscapeString(Ins.AcquaUM2) + "',";
                }
                if (Ins.Combustibile1 != null)
                {
                    tmpCampi += "Combustibile1='" + MySqlHelper.EscapeString(Ins.Combustibile1) + "',";
                }
                if (Ins.Combustibile2 != null)
                {
                    tmpCampi += "Combustibile2='" + MySqlHelper.EscapeString(Ins.Combustibile2) + "',";
                }
                if (Ins.CombUM1 != null)
                {
                    tmpCampi += "CombUM1='" + MySqlHelper.EscapeString(Ins.CombUM1) + "',";
                }
                if (Ins.CombUM2 != null)
                {
                    tmpCampi += "CombUM2='" + MySqlHelper.EscapeString(Ins.CombUM2) + "',";
                }
                if (Ins.CombEsercizio1 != null)
                {
                    tmpCampi += "CombEsercizio1='" + MySqlHelper.EscapeString(Ins.CombEsercizio1) + "',";
                }
                if (Ins.CombEsercizio2 != null)
                {
                    tmpCampi += "CombEsercizio2='" + MySqlHelper.EscapeString(Ins.CombEsercizio2) + "',";
                }
                if (Ins.CombAcquisti1 != null)
                {
                    tmpCampi += "CombAcquisti1='" + MySqlHelper.EscapeString(Ins.CombAcquisti1) + "',";
                }
                if (Ins.CombAcquisti2 != null)
                {
                    tmpCampi += "CombAcquisti2='" + MySqlHelper.EscapeString(Ins.CombAcquisti2) + "',";
                }
                if (Ins.CombIniziale1 != null)
                {
                    tmpCampi += "CombIniziale1='" + MySqlHelper.EscapeString(Ins.CombIniziale1) + "',";
                }
                if (Ins.CombIniziale2 != null)
                {
                    tmpCampi += "CombIniziale2='" + MySqlHelper.EscapeString(Ins.CombIniziale2) + "',";
                }
                if (Ins.CombFinale1 != null)
                {
                    tmpCampi += "CombFinale1='" + MySqlHelper.EscapeString(Ins.CombFinale1) + "',";
                }
                if (Ins.CombFinale2 != null)
                {
                    tmpCampi += "CombFinale2='" + MySqlHelper.EscapeString(Ins.CombFinale2) + "',";
                }
                if (Ins.CombConsumo1 != null)
                {
                    tmpCampi += "CombConsumo1='" + MySqlHelper.EscapeString(Ins.CombConsumo1) + "',";
                }
                if (Ins.CombConsumo2 != null)
                {
                    tmpCampi += "CombConsumo2='" + MySqlHelper.EscapeString(Ins.CombConsumo2) + "',";
                }
                if (Ins.ElettricoEsercizio1 != null)
                {
                    tmpCampi += "ElettricoEsercizio1='" + MySqlHelper.EscapeString(Ins.ElettricoEsercizio1) + "',";
                }
                if (Ins.ElettricoEsercizio2 != null)
                {
                    tmpCampi += "ElettricoEsercizio2='" + MySqlHelper.EscapeString(Ins.ElettricoEsercizio2) + "',";
                }
                if (Ins.ElettricoIniziale1 != null)
                {
                    tmpCampi += "ElettricoIniziale1='" + MySqlHelper.EscapeString(Ins.ElettricoIniziale1) + "',";
                }
                if (Ins.ElettricoIniziale2 != null)
                {
                    tmpCampi += "ElettricoIniziale2='" + MySqlHelper.EscapeString(Ins.ElettricoIniziale2) + "',";
                }
                if (Ins.ElettricoFinale1 != null)
                {
                    tmpCampi += "ElettricoFinale1='" + MySqlHelper.EscapeString(Ins.ElettricoFinale1) + "',";
                }
                if (Ins.ElettricoFinale2 != null)
                {
                    tmpCampi += "ElettricoFinale2='" + MySqlHelper.EscapeString(Ins.ElettricoFinale2) + "',";
                }
                if (Ins.ElettricoConsumo1 != null)
                {
                    tmpCampi += "ElettricoConsumo1='" + MySqlHelper.EscapeString(Ins.ElettricoConsumo1) + "',";
                }
                if (Ins.ElettricoConsumo2 != null)
                {
                    tmpCampi += "ElettricoConsumo2='" + MySqlHelper.EscapeString(Ins.ElettricoConsumo2) + "',";
                }
                tmpCampi += " ScadenzaManutenzione='" + MySqlHelper.EscapeString(Ins.ScadenzaManutenzione.ToString("yyyy-MM-dd")) + "',";
                if (Ins.DataInserimento != DateTime.MinValue)
                {
                    tmpCampi += " DataInserimento='" + MySqlHelper.EscapeString(Ins.DataInserimento.ToString("yyyy-MM-dd")) + "',";
                }
                if (Ins.Analizzatore != null)
                {
                    tmpCampi += "Analizzatore='" + MySqlHelper.EscapeString(Ins.Analizzatore) + "',";
                }
                if (Ins.datataraturaanalizzatore != null)
                {
                    tmpCampi += "datataraturaanalizzatore='" + MySqlHelper.EscapeString(Ins.datataraturaanalizzatore) + "',";
                }
                if (Ins.IDGUID != null)
                {
                    tmpCampi += "IDGUID='" + MySqlHelper.EscapeString(Ins.IDGUID) + "',";
                }
                // In this statement bools are written as 1/0 rather than True/False.
                tmpCampi += "Prima_acc=" + (Ins.Prima_acc ? 1 : 0).ToString() + ",";
                tmpCampi += "Manutenzione=" + (Ins.Manutenzione ? 1 : 0).ToString() + ",";
                tmpCampi += "Int_garanzia=" + (Ins.Int_garanzia ? 1 : 0).ToString() + ",";
                tmpCampi += "Int_fuoriGar=" + (Ins.Int_fuoriGar ? 1 : 0).ToString() + ",";
                tmpCampi += "Analisi_Comb=" + (Ins.Analisi_Comb ? 1 : 0).ToString() + ",";
                tmpCampi += "B1_1=" + Ins.B1_1.ToString() + ",";
                tmpCampi += "B1_2=" + Ins.B1_2.ToString() + ",";
                tmpCampi += "B1_3=" + Ins.B1_3.ToString() + ",";
                tmpCampi += "B2_1=" + Ins.B2_1.ToString() + ",";
                tmpCampi += "B2_2=" + Ins.B2_2.ToString() + ",";
                tmpCampi += "B2_3=" + Ins.B2_3.ToString() + ",";
                tmpCampi += "B3_1=" + Ins.B3_1.ToString() + ",";
                tmpCampi += "B3_2=" + Ins.B3_2.ToString() + ",";
                tmpCampi += "B3_3=" + Ins.B3_3.ToString() + ",";
                tmpCampi += "B3_4=" + Ins.B3_4.ToString() + ",";
                tmpCampi += "B3_5=" + Ins.B3_5.ToString() + ",";
                tmpCampi += "B3_6=" + Ins.B3_6.ToString() + ",";
                tmpCampi += "B4_1=" + Ins.B4_1.ToString() + ",";
                tmpCampi += "B4_2=" + Ins.B4_2.ToString() + ",";
                tmpCampi += "B4_3=" + Ins.B4_3.ToString() + ",";
                tmpCampi += "B4_4=" + Ins.B4_4.ToString() + ",";
                tmpCampi += "B5_1=" + Ins.B5_1.ToString() + ",";
                tmpCampi += "B5_2=" + Ins.B5_2.ToString() + ",";
                tmpCampi += "B5_3=" + Ins.B5_3.ToString() + ",";
                tmpCampi += "B5_4=" + Ins.B5_4.ToString() + ",";
                tmpCampi += "B5_5=" + Ins.B5_5.ToString() + ",";
                tmpCampi += "B5_6=" + Ins.B5_6.ToString() + ",";
                tmpCampi += "B5_7=" + Ins.B5_7.ToString() + ",";
                tmpCampi += "B5_8=" + Ins.B5_8.ToString() + ",";
                tmpCampi += "B5_9=" + Ins.B5_9.ToString() + ",";
                tmpCampi += "B5_10=" + Ins.B5_10.ToString() + ",";
                tmpCampi += "B5_11=" + Ins.B5_11.ToString() + ",";
                tmpCampi += "B5_12=" + Ins.B5_12.ToString() + ",";
                tmpCampi += "B5_13=" + Ins.B5_13.ToString() + ",";
                tmpCampi += "B6_1=" + Ins.B6_1.ToString() + ",";
                tmpCampi += "B6_2=" + Ins.B6_2.ToString() + ",";
                tmpCampi += "B6_3=" + Ins.B6_3.ToString() + ",";
                tmpCampi += "B7=" + Ins.B7.ToString() + ",";

                // A nullable measurement without a value writes NULL, so a reading missing on the
                // device clears the server value.
                if (Ins.temp_fumi.HasValue)
                {
                    tmpCampi += "temp_fumi=" + Ins.temp_fumi.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }
                else
                {
                    tmpCampi += "temp_fumi=NULL,";
                }
                if (Ins.Temp_Amb.HasValue)
                {
                    tmpCampi += "Temp_Amb=" + Ins.Temp_Amb.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }
                else
                {
                    tmpCampi += "Temp_Amb=NULL,";
                }
                if (Ins.O2.HasValue)
                {
                    tmpCampi += "O2=" + Ins.O2.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }
                else
                {
                    tmpCampi += "O2=NULL,";
                }
                if (Ins.Co2.HasValue)
                {
                    tmpCampi += "Co2=" + Ins.Co2.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }
                else
                {
                    tmpCampi += "Co2=NULL,";
                }
                if (Ins.RenConPotNom.HasValue)
                {
                    tmpCampi += "RenConPotNom=" + Ins.RenConPotNom.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }
                else
                {
                    tmpCampi += "RenConPotNom=NULL,";
                }
                if (Ins.Perd_cal_sens.HasValue)
                {
                    tmpCampi += "Perd_cal_sens=" + Ins.Perd_cal_sens.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }
                else
                {
                    tmpCampi += "Perd_cal_sens=NULL,";
                }
                tmpCampi += "TipoInt=" + Ins.TipoInt.ToString() + ",";
                tmpCampi += "funzionamento=" + Ins.funzionamento.ToString() + ",";
                tmpCampi += "IDditta=" + Ins.IDditta.ToString() + ",";
                tmpCampi += "TrattamentoDurezzainRiscaldamento=" + Ins.TrattamentoDurezzainRiscaldamento.ToString() + ",";
                tmpCampi += "TrattamentodurezzaACS=" + Ins.TrattamentodurezzaACS.ToString() + ",";
                tmpCampi += "B1_4=" + Ins.B1_4.ToString() + ",";
                tmpCampi += "B2_4=" + Ins.B2_4.ToString() + ",";
                tmpCampi += "B6_4=" + Ins.B6_4.ToString() + ",";
                if (Ins.RendimentoMinimoDiLegge.HasValue)
                {
                    tmpCampi += "RendimentoMinimoDiLegge=" + Ins.RendimentoMinimoDiLegge.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }
                else
                {
                    tmpCampi += "RendimentoMinimoDiLegge=NULL,";
                }
                tmpCampi += "check1=" + (Ins.check1 ? 1 : 0).ToString() + ",";
                tmpCampi += "check2=" + (Ins.check2 ? 1 : 0).ToString() + ",";
                tmpCampi += "check3=" + (Ins.check3 ? 1 : 0).ToString() + ",";
                tmpCampi += "check4=" + (Ins.check4 ? 1 : 0).ToString() + ",";
                tmpCampi += "B6_5=" + Ins.B6_5.ToString() + ",";
                tmpCampi += "ProvaEseguita=" + Ins.ProvaEseguita.ToString() + ",";
                if (Ins.ClimaSurriscaldamento.HasValue)
                {
                    tmpCampi += "ClimaSurriscaldamento=" + Ins.ClimaSurriscaldamento.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }
                else
                {
                    tmpCampi += "ClimaSurriscaldamento=NULL,";
                }
                if (Ins.ClimaSottoraffreddamento.HasValue)
                {
                    tmpCampi += "ClimaSottoraffreddamento=" + Ins.ClimaSottoraffreddamento.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }
                else
                {
                    tmpCampi += "ClimaSottoraffreddamento=NULL,";
                }
                if (Ins.ClimaTCondensa.HasValue)
                {
                    tmpCampi += "ClimaTCondensa=" + Ins.ClimaTCondensa.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }
                else
                {
                    tmpCampi += "ClimaTCondensa=NULL,";
                }
                if (Ins.ClimaTEvaporazione.HasValue)
                {
                    tmpCampi += "ClimaTEvaporazione=" + Ins.ClimaTEvaporazione.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }
                else
                {
                    tmpCampi += "ClimaTEvaporazione=NULL,";
                }
                if (Ins.ClimaTIngLatoEst.HasValue)
                {
                    tmpCampi += "ClimaTIngLatoEst=" + Ins.ClimaTIngLatoEst.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }
                else
                {
                    tmpCampi += "ClimaTIngLatoEst=NULL,";
                }
                if (Ins.ClimaTUscLatoEst.HasValue)
                {
                    tmpCampi += "ClimaTUscLatoEst=" + Ins.ClimaTUscLatoEst.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }
                else
                {
                    tmpCampi += "ClimaTUscLatoEst=NULL,";
                }
                if (Ins.ClimaTIngLatoUtente.HasValue)
                {
                    tmpCampi += "ClimaTIngLatoUtente=" + Ins.ClimaTIngLatoUtente.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }
                else
                {
                    tmpCampi += "ClimaTIngLatoUtente=NULL,";
                }
                if (Ins.ClimaTUscLatoUtente.HasValue)
                {
                    tmpCampi += "ClimaTUscLatoUtente=" + Ins.ClimaTUscLatoUtente.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }
                else
                {
                    tmpCampi += "ClimaTUscLatoUtente=NULL,";
                }
                tmpCampi += "TermoregolazioneDistribuzione=" + Ins.TermoregolazioneDistribuzione.ToString() + ",";
                tmpCampi += "TermoregolazioneUnitaContabilizzate=" + Ins.TermoregolazioneUnitaContabilizzate.ToString() + ",";
                tmpCampi += "TermoregolazioneContabilizzazione=" + Ins.TermoregolazioneContabilizzazione.ToString() + ",";
                tmpCampi += "TermoregolazioneValvole=" + Ins.TermoregolazioneValvole.ToString() + ",";
                tmpCampi += "TermoregolazioneFunzionamento=" + Ins.TermoregolazioneFunzionamento.ToString() + ",";
                tmpCampi += "IDTrasmissioneEnte=" + Ins.IDTrasmissioneEnte.ToString() + ",";
                tmpCampi += "TrattamentoDurezzainRiscaldamentoFiltraz=" + Ins.TrattamentoDurezzainRiscaldamentoFiltraz.ToString() + ",";
                tmpCampi += "TrattamentoDurezzainRiscaldamentoAddolc=" + Ins.TrattamentoDurezzainRiscaldamentoAddolc.ToString() + ",";
                tmpCampi += "TrattamentoDurezzainRiscaldamentoCondiz=" + Ins.TrattamentoDurezzainRiscaldamentoCondiz.ToString() + ",";
                tmpCampi += "TrattamentodurezzaACSFiltr=" + Ins.TrattamentodurezzaACSFiltr.ToString() + ",";
                tmpCampi += "TrattamentodurezzaACSAddolc=" + Ins.TrattamentodurezzaACSAddolc.ToString() + ",";
                tmpCampi += "TrattamentodurezzaACSCondiz=" + Ins.TrattamentodurezzaACSCondiz.ToString() + ",";
                if (Ins.PortataCombustibile.HasValue)
                {
                    tmpCampi += "PortataCombustibile=" + Ins.PortataCombustibile.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }
                else
                {
                    tmpCampi += "PortataCombustibile=NULL,";
                }
                tmpCampi += "AcquaCIT1=" + (Ins.AcquaCIT1 ? 1 : 0).ToString() + ",";
                tmpCampi += "AcquaCIT2=" + (Ins.AcquaCIT2 ? 1 : 0).ToString() + ",";
                tmpCampi += "AcquaAcs1=" + (Ins.AcquaAcs1 ? 1 : 0).ToString() + ",";
                tmpCampi += "AcquaAcs2=" + (Ins.AcquaAcs2 ? 1 : 0).ToString() + ",";
                tmpCampi += "AcquaAa1=" + (Ins.AcquaAa1 ? 1 : 0).ToString() + ",";
                tmpCampi += "AcquaAa2=" + (Ins.AcquaAa2 ? 1 : 0).ToString() + ",";
                tmpCampi += "VerificaRendMinDiLegge=" + Ins.VerificaRendMinDiLegge.ToString() + ",";
                tmpCampi += "VerificaCO=" + Ins.VerificaCO.ToString() + ",";
                tmpCampi += "VerificaBacharach=" + Ins.VerificaBacharach.ToString() + ",";
                if (Ins.PotenzaAssorbita.HasValue)
                {
                    tmpCampi += "PotenzaAssorbita=" + Ins.PotenzaAssorbita.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }
                else
                {
                    tmpCampi += "PotenzaAssorbita=NULL,";
                }
                if (Ins.TUFluido.HasValue)
                {
                    tmpCampi += "TUFluido=" + Ins.TUFluido.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }
                else
                {
                    tmpCampi += "TUFluido=NULL,";
                }
                if (Ins.TBUAria.HasValue)
                {
                    tmpCampi += "TBUAria=" + Ins.TBUAria.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }
                else
                {
                    tmpCampi += "TBUAria=NULL,";
                }
                if (Ins.TILEsterno.HasValue)
                {
                    tmpCampi += "TILEsterno=" + Ins.TILEsterno.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }
                else
                {
                    tmpCampi += "TILEsterno=NULL,";
                }
                if (Ins.TULEsterno.HasValue)
                {
                    tmpCampi += "TULEsterno=" + Ins.TULEsterno.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }
                else
                {
                    tmpCampi += "TULEsterno=NULL,";
                }
                if (Ins.TILMacchina.HasValue)
                {
                    tmpCampi += "TILMacchina=" + Ins.TILMacchina.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }
                else
                {
                    tmpCampi += "TILMacchina=NULL,";
                }
                if (Ins.TULMacchina.HasValue)
                {
                    tmpCampi += "TULMacchina=" + Ins.TULMacchina.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }
                else
                {
                    tmpCampi += "TULMacchina=NULL,";
                }
                tmpCampi += "IsolamentoReteDistribuzione=" + (Ins.IsolamentoReteDistribuzione?.ToString() ?? "IsolamentoReteDistribuzione") + ",";
                tmpCampi += "IstruzioniManutenzione=" + (Ins.IstruzioniManutenzione?.ToString() ?? "IstruzioniManutenzione") + ",";
                tmpCampi += "Scia=" + (Ins.Scia?.ToString() ?? "Scia") + ",";
                tmpCampi += "DocArt284=" + (Ins.DocArt284?.ToString() ?? "DocArt284") + ",";
                // This is the last assignment and has no trailing comma. New fields go before it.
                tmpCampi += "PraticaInail=" + (Ins.PraticaInail?.ToString() ?? "PraticaInail") + " ";

                string tmpSql = " Update  t_RappContr SET ";
                tmpSql += tmpCampi;
                tmpSql += " where idRapporto =" + Ins.idRapporto.ToString();
                a = ua.operazioneSuServer(tmpSql);


            }

            catch (Exception ex)
            {
                a = false;
            }

            return a;

        }

        /// <summary>
        /// Returns a list of human-readable messages for missing or out-of-range report data. The
        /// list is empty both when nothing is wrong and when id is 0 or the offline record is not
        /// found, so callers cannot tell those two cases apart.
        /// </summary>
        public List<string> ControlloImpianto(int id)
        {
            List<string> a = new List<string>();
            var li = new LeggiImpianto();
            var r = id != 0 ? li.GetByIdOffline(id) : null;
            if (r == null) return a;
            {
                //  Anagrafica
                int CampoIntero = r.TipoAnagrafica.ParseInt32(0);
                // ParseInt32(0) turns unparsable or empty text into 0, so anything that is not a
                // positive integer is treated as missing.
                if (CampoIntero < 1)
                {
                    a.Add("Manca Proprietario/Occupante/terzoresponsabile/Amministratore ");
                }


                //  Impianto
                CampoIntero = r.PotTermCentraleUtile.ParseInt32(0);
                if (CampoIntero < 1)
                {
                    a.Add("Manca potenza max ");
                }

                CampoIntero = r.PotTermUtile.ParseInt32(0);
                if (CampoIntero < 1)
                {
                    a.Add("Manca potenza Utile ");
                }

                CampoIntero = r.PotTerm.ParseInt32(0);
                if (CampoIntero < 1)
                {
                    a.Add("Manca potenza Focolare ");
                }

                CampoIntero = r.IdComune.ParseInt32(0);
                if (CampoIntero < 1)
                {
                    a.Add("Manca Comune Impianto ");
                }

                CampoIntero = r.ResponsabileComune.ParseInt32(0);
                if (CampoIntero < 1)
                {
                    a.Add("Manca Comune Responsabile ");
                }

                // Only an exact empty string is flagged; a null value does not equal "" and
                // passes.
                if (r.IndirizzoUbicazione == "")
                {
                    a.Add("Manca indirizzo Impianto ");
                }

                if (r.ResponsabileVia == "")
                {
                    a.Add("Manca indirizzo Responsabile ");
                }

                if (r.ResponsabileCodFis == "")
                {
                    a.Add("Manca Codice fiscale Responsabile ");
                }

                // The VAT number is required only when a company name is present.
                if (r.ResponsabilePartitaIva == "" && r.ResponsabileRagioneSociale != "")
                {
                    a.Add("Manca Partita Iva Responsabile ");
                }

                CampoIntero = r.DurezzaAcqua.ParseInt32(0);
                if (CampoIntero < 1)
                {
                    a.Add("Manca Durezza Acqua ");
                }

                CampoIntero = r.GruppoTermicoGT.ParseInt32(0);
                if (CampoIntero < 1)
                {
                    a.Add("Manca Tipo Gruppo Termico ");
                }

                // The message is added only when both values are exactly the lowercase text
                // "false". Any other spelling passes this check.
                if (r.ClimatizzazioneInvernale == "false" && r.PrdAcquaCalda == "false")
                {
                    a.Add("Manca Climatizzazione invernale e produzione ACS ");
                }


                // The message is added only when all four treatment flags parse to 0. A single
                // non-zero flag is enough to pass.
                if (r.TrattamentoDurezzainRiscaldamento.ParseInt32(0) == 0
                    && r.TrattamentoDurezzainRiscaldamentoAddolc.ParseInt32(0) == 0
                    && r.TrattamentoDurezzainRiscaldamentoFiltraz.ParseInt32(0) == 0
                    && r.TrattamentoDurezzainRiscaldamentoCondiz.ParseInt32(0) == 0)
                {
                    a.Add("Mancano flag su trattamento Acqua riscaldamento");
                }

                if (r.TrattamentodurezzaACS.ParseInt32(0) == 0
                    && r.TrattamentodurezzaACSAddolc.ParseInt32(0) == 0
                    && r.TrattamentodurezzaACSFiltr.ParseInt32(0) == 0
                    && r.TrattamentodurezzaACSCondiz.ParseInt32(0) == 0)
                {
                    a.Add("Mancano flag su trattamento  Acqua ACS");
                }


                ParseHelper.ParseDateOrDefault(r.DataInstApp, default(DateTime));
                CampoIntero = r.NrAppGruppoTermico.ParseInt32(0);
                if (CampoIntero < 1)
                {
                    a.Add("Manca nr. GT Apparecchio ");
                }

                CampoIntero = r.IdMarca.ParseInt32(0);
                if (CampoIntero < 1)
                {
                    a.Add("Manca Marca Apparecchio ");
                }

                if (r.Modello == "")
                {
                    a.Add("Manca Modello Apparecchio  ");
                }

                if (r.Matricola == "")
                {
                    a.Add("Manca Matricola Apparecchio  ");
                }

                if (r.COD_COMB == "")
                {
                    a.Add("Manca Combustibile Apparecchio  ");
                }


                double? TemperaturaFumi = null;
                TemperaturaFumi = ParseHelper.ParseNullableDoubleOrDefault(r.temp_fumi, TemperaturaFumi);
                if (!TemperaturaFumi.HasValue)
                {
                    a.Add("Manca Tem.fumi");
                }

                double? TemperaturaAmb = null;
                TemperaturaAmb = ParseHelper.ParseNullableDoubleOrDefault(r.Temp_Amb, TemperaturaAmb);
                if (!TemperaturaAmb.HasValue)
                {
                    a.Add("Manca Temp.Amb.");
                }

                double? o2 = null;
                o2 = ParseHelper.ParseNullableDoubleOrDefault(r.O2, o2);
                if (!o2.HasValue)
                {
                    a.Add("Manca O2");
                }

                double? co2 = null;
                co2 = ParseHelper.ParseNullableDoubleOrDefault(r.Co2, co2);
                if (!co2.HasValue)
                {
                    a.Add("Manca Co2");
                }

                double? valDouble = null;
                valDouble = ParseHelper.ParseNullableDoubleOrDefault(r.CO, valDouble);
                // CO is stored as text. If it does not parse, it is reported as missing.
                // Otherwise, a value above 999 adds the shutdown warning: for example, "1000" is
                // flagged and "999" is not.
                if (!valDouble.HasValue)
                {
                    a.Add("Manca CO");
                }
                else
                {
                    valDouble = ParseHelper.ParseNullableDoubleOrDefault(r.CO, null);
                    if (valDouble > 999)
                    {
                        a.Add(" VALORE CO NON CONFORME , SPEGNERE LA CALDAIA");
                    }
                }

                valDouble = null;
                valDouble = ParseHelper.ParseNullableDoubleOrDefault(r.RenConPotNom, valDouble);
                if (!valDouble.HasValue)
                {
                    a.Add("Manca Rendimento combustione");
                }

                valDouble = null;
                valDouble = ParseHelper.ParseNullableDoubleOrDefault(r.RendimentoMinimodiLegge, valDouble);
                if (!valDouble.HasValue)
                {
                    a.Add("Manca rendimento minimo di legge");
                }


                if (r.ModuloTermico.ParseInt32(0) < 1)
                {
                    a.Add("Manca modulo termico");
                }

                if (r.funzionamento.ParseInt32(0) < 1)
                {
                    a.Add("Manca impianto puo' funzionare");
                }


                ParseHelper.ParseDateOrDefault(r.DataProssimaManutenzione, default(DateTime));

                ParseHelper.ParseDateOrDefault(r.DataInterv, default(DateTime));

                if (r.DalleOre == "")
                {
                    a.Add("Manca orario arrivo");
                }

                if (r.AlleOre == "")
                {
                    a.Add("Manca orario partenza");
                }

                if (r.NomeTecnico == "")
                {
                    a.Add("Manca Tecnico");
                }

                if (r.CodiceCliente == "")
                {
                    a.Add("Manca Codice impianto");
                }

                return a;
            }
        }


        /// <summary>
        /// Pushes one offline record to the server and returns false if the record is missing or
        /// either update fails. The order is: equipment first, the report only if the equipment
        /// update succeeded, then signatures, then the local synchronised mark.
        /// </summary>
        public bool Sincronizza(int id)
        {
            var li = new LeggiImpianto();
            var r = id != 0 ? li.GetByIdOffline(id) : null;
            if (r == null) return false;
            var i = new ImpiantoDAL();
            i.IdMacchine = r.IdMacchine.ParseInt32(0);
            i.IdCliente = r.IdCliente.ParseInt32(0);
            i.comuneResponsabile = r.ResponsabileComune;
            i.COD_COMB = r.COD_COMB;
            i.Combustibile = r.DESC_COMB;
            i.IdInstallatore = r.IdInstallatore.ParseInt32(0);
            i.Installatore = r.Installatore;
            i.IdMarca = r.IdMarca.ParseInt32(0);
            i.Marca = r.Marca;
            i.Modello = r.Modello;
            i.RFISPROVA = r.RFISPROVA;
            // For TipoManutenzione "3" the serial goes into RFIS_SCALI and MATRICOLA stays null.
            // UpdateMacchine then skips the MATRICOLA column, so the server keeps its existing
            // value.
            if (r.TipoManutenzione == "3")
            {
                i.RFIS_SCALI = r.Matricola;
            }
            else
            {
                i.MATRICOLA = r.Matricola;
            }

            i.SCAD_CONTR = r.ScadenzaContratto.ParseDateOrDefault();
            i.POT_NOM = r.Pot_Nom.ParseDoubleOrDefault();
            // Only the exact text "True" yields true; any other value, including "true", gives
            // false.
            i.prdAcquaCalda = r.PrdAcquaCalda == "True" ? true : false;
            i.IndUbicazione = r.IndirizzoUbicazione;
            i.numero = r.NumeroUbicazione;
            i.scala = r.Scala;
            i.Piano = r.Piano;
            i.INTERNO = r.Interno;
            i.NumGenCal = r.NumGenCal.ParseInt32(0);
            i.TipoAnagrafica = r.TipoAnagrafica.ParseInt32(0);
            i.legale = r.legale;
            i.CodiceCliente = r.CodiceCliente;
            i.tipo_C = r.tipo_C == "True" ? true : false;
            i.tiraggioNat = r.tiraggioNat == "True" ? true : false;
            i.tiraggioFor = r.tiraggioFor == "True" ? true : false;
            i.PotTerm = r.PotTerm;
            i.PotTermUtile = r.PotTermUtile;
            i.PotTermCentraleUtile = r.PotTermCentraleUtile.ParseDoubleOrDefault();
            i.LocaleInstallazione = r.LocaleInstallazione;
            i.DataInstApp = r.DataInstApp;
            i.idComune = r.IdComune.ParseInt32(0);
            i.Comune = r.ComuneInstallazione;
            i.ScadenzaManutenzione = r.ScadenzaManutenzione.ParseDateOrDefault();
            i.scadenzaanalisi = r.ScadenzaAnalisi.ParseDateOrDefault();
            i.TipoManutenzione = r.TipoManutenzione;
            i.contributo2data = r.ScadenzaBollino;
            i.GruppoTermico = r.GruppoTermico.ParseInt32(0);
            i.PotTermCentrale = r.PotTermCentraleUtile.ParseDoubleOrDefault();
            i.NrAppGruppoTermico = r.NrAppGruppoTermico.ParseInt32(0);


            i.lista = false;
            i.file = false;
            i.ResponsabileCognome = r.ResponsabileCognome;
            i.ResponsabileNome = r.ResponsabileNome;
            i.ResponsabileVia = r.ResponsabileVia;
            i.ResponsabileNumero = r.ResponsabileNumero;
            i.ResponsabileComune = r.ResponsabileComune.ParseInt32(0);
            i.ResponsabileCodFis = r.ResponsabileCodFis;
            i.ResponsabileTelefono = r.ResponsabileTelefono;
            i.Luogo = r.Luogo;
            i.IdInstallatore = r.IdInstallatore.ParseInt32(0);
            i.PDR = r.PDR;
            i.Web = true;
            i.ResponsabileRagSoc = r.ResponsabileRagioneSociale;
            i.ResponsabilePartitaIva = r.ResponsabilePartitaIva;
            i.GruppoTermicoGT = r.GruppoTermicoGT.ParseInt32(0);
            i.ClimatizzazioneInvernale = r.ClimatizzazioneInvernale.ParseBoolOrDefault();
            i.ClimaRecuperoCalore = r.ClimaRecuperoCalore.ParseBoolOrDefault();
            i.ClimaFiammaDiretta = r.ClimaFiammaDiretta.ParseBoolOrDefault();
            i.ClimaMotoreElettrico = r.ClimaMotoreElettrico.ParseBoolOrDefault();
            i.ClimaNrCircuiti = r.ClimaNrCircuiti.ParseInt32(0);
            i.CaricamentoCombustibile = r.CaricamentoCombustibile.ParseInt32(0);
            i.ConsumoCombustibile = r.ConsumoCombustibile.ParseInt32(0);

            i.FornCombustibile = r.FornCombustibile;

            i.Palazzo = r.Palazzo;
            i.Foglio = r.Foglio;
            i.Particella = r.Particella;
            i.Subalterno = r.Subalterno;
            i.POD = r.POD;
            i.Sezione = r.Sezione;
            i.Targa = r.Targa;
            i.MotoreEndotermico = r.MotoreEndotermico == "True" ? true : false;
            i.tipo_B = r.tipo_B == "True" ? true : false;

            i.FunzionamentoStagno = r.FunzionamentoStagno == "True" ? true : false;

            i.combMotoreEndotermico = r.combMotoreEndotermico;
            i.combFiammaDiretta = r.combFiammaDiretta;
            i.Ripartenza = r.Ripartenza == "True" ? true : false;


            i.TrattamentoDurezzainRiscaldamento = r.TrattamentoDurezzainRiscaldamento.ParseInt32(0);
            i.TrattamentoDurezzainRiscaldamentoFiltraz = r.TrattamentoDurezzainRiscaldamentoFiltraz.ParseInt32(0);
            i.TrattamentoDurezzainRiscaldamentoAddolc = r.TrattamentoDurezzainRiscaldamentoAddolc.ParseInt32(0);
            i.TrattamentoDurezzainRiscaldamentoCondiz = r.TrattamentoDurezzainRiscaldamentoCondiz.ParseInt32(0);
            i.TrattamentodurezzaACS = r.TrattamentodurezzaACS.ParseInt32(0);
            i.TrattamentodurezzaACSFiltr = r.TrattamentodurezzaACSFiltr.ParseInt32(0);
            i.TrattamentodurezzaACSAddolc = r.TrattamentodurezzaACSAddolc.ParseInt32(0);
            i.TrattamentodurezzaACSCondiz = r.TrattamentodurezzaACSCondiz.ParseInt32(0);

            i.lat = r.lat.ParseDoubleOrDefault();
            i.lon = r.lon.ParseDoubleOrDefault();


            /****** Campi del rapporto*******/
            i.idRapporto = r.idRapporto.ParseInt32(0);

            // An unparsable text value gives a default rather than null here, so UpdateRapporto
            // writes that default instead of NULL.
            i.RendimentoMinimoDiLegge = r.RendimentoMinimodiLegge.ParseDoubleOrDefault();
            i.idcliente = r.IdCliente.ParseInt32(0);

            i.idApparecchio = r.IdMacchine.ParseInt32(0);

            i.prot = r.Prot;

            i.idinstallatore = r.IdInstallatore.ParseInt32(0);
            i.DataInterv = r.DataInterv.ParseDateOrDefault();
            i.datarapporto = r.DataInterv.ParseDateOrDefault();

            i.DataProssimaManutenzione = r.DataProssimaManutenzione.ParseDateOrDefault();

            i.DalleOre = r.DalleOre;
            i.AlleOre = r.AlleOre;
            if (r.Prima_acc == "True")
            {
                i.Prima_acc = true;
            }
            else
            {
                i.Prima_acc = false;
            }

            if (r.Manutenzione == "True")
            {
                i.Manutenzione = true;
            }
            else
            {
                i.Manutenzione = false;
            }

            if (r.Int_garanzia == "True")
            {
                i.Int_garanzia = true;
            }
            else
            {
                i.Int_garanzia = false;
            }

            if (r.Analisi_Comb == "True")
            {
                i.Analisi_Comb = true;
            }
            else
            {
                i.Analisi_Comb = false;
            }

            i.B1_1 = r.B1_1.ParseByte((byte)0);
            i.B1_2 = r.B1_2.ParseByte((byte)0);
            i.B1_3 = r.B1_3.ParseByte((byte)0);

            i.B2_1 = r.B2_1.ParseByte((byte)0);
            i.B2_2 = r.B2_2.ParseByte((byte)0);
            i.B2_3 = r.B2_3.ParseByte((byte)0);


            i.B3_1 = r.B3_1.ParseByte((byte)0);
            i.B3_2 = r.B3_2.ParseByte((byte)0);
            i.B3_3 = r.B3_3.ParseByte((byte)0);
            i.B3_4 = r.B3_4.ParseByte((byte)0);
            i.B3_5 = r.B3_5.ParseByte((byte)0);
            i.B3_6 = r.B3_6.ParseByte((byte)0);


            i.B4_1 = r.B4_1.ParseByte((byte)0);
            i.B4_2 = r.B4_2.ParseByte((byte)0);
            i.B4_3 = r.B4_3.ParseByte((byte)0);
            i.B4_4 = r.B4_4.ParseByte((byte)0);


            i.B5_1 = r.B5_1.ParseByte((byte)0);
            i.B5_2 = r.B5_2.ParseByte((byte)0);
            i.B5_3 = r.B5_3.ParseByte((byte)0);
            i.B5_4 = r.B5_4.ParseByte((byte)0);
            i.B5_5 = r.B5_5.ParseByte((byte)0);
            i.B5_6 = r.B5_6.ParseByte((byte)0);
            i.B5_7 = r.B5_7.ParseByte((byte)0);
            i.B5_8 = r.B5_8.ParseByte((byte)0);
            i.B5_9 = r.B5_9.ParseByte((byte)0);
            i.B5_10 = r.B5_10.ParseByte((byte)0);
            i.B5_11 = r.B5_11.ParseByte((byte)0);
            i.B5_12 = r.B5_12.ParseByte((byte)0);
            i.B5_13 = r.B5_13.ParseByte((byte)0);

            i.B6_1 = r.B6_1.ParseByte((byte)0);
            i.B6_2 = r.B6_2.ParseByte((byte)0);
            i.B6_3 = r.B6_3.ParseByte((byte)0);
            i.B6_4 = r.B6_4.ParseByte((byte)0);

            i.B7 = r.B7.ParseByte((byte)0);


            i.VerificaBacharach = r.VerificaBacharach.ParseByte((byte)0);
            i.VerificaCO = r.VerificaCO.ParseByte((byte)0);
            i.VerificaRendMinDiLegge = r.VerificaRendMinDiLegge.ParseByte((byte)0);


            i.temp_fumi = r.temp_fumi.ParseNullableDoubleOrDefault();
            i.Temp_Amb = r.Temp_Amb.ParseNullableDoubleOrDefault();
            i.O2 = r.O2.ParseNullableDoubleOrDefault();
            i.Co2 = r.Co2.ParseNullableDoubleOrDefault();
            i.Bacharach = r.Bacharach;
            i.CO = r.CO;
            i.CoFumiSecchi = r.CoFumiSecchi;
            i.TipoPortataCombustibile = r.TipoPortataCombustibile;
            i.PortataCombustibile = r.PortataCombustibile.ParseNullableDoubleOrDefault();
            i.RenConPotNom = r.RenConPotNom.ParseNullableDoubleOrDefault();
            i.Perd_cal_sens = r.Perd_cal_sens.ParseNullableDoubleOrDefault();
            i.Temp_Mandata = r.Temp_Mandata;
            i.osservazioni = r.osservazioni;
            i.raccomandazioni = r.raccomandazioni;
            i.prescrizioni = r.prescrizioni;
            i.NomeTecnico = r.NomeTecnico;
            i.TipoInt = r.TipoInt.ParseInt32(0);
            i.funzionamento = r.funzionamento.ParseInt32(0);
            i.IDditta = r.IDditta.ParseInt32(0);
            i.AutoDichiaraz = r.AutoDichiaraz.ParseByte((byte)0);

            i.Bollino = r.Bollino;

            // The rest of the report as the forms edit it (water treatment, consumption,
            // thermoregulation, climate measurements, checks), written by UpdateMacchine and
            // UpdateRapporto.
            i.Destinazione = r.Destinazione == "True" ? true : false;
            i.Altro = r.Altro == "True" ? true : false;
            i.descr_altro = r.descr_altro;
            i.idbruciatore = r.idbruciatore.ParseDoubleOrDefault();
            i.rendimentominimo = r.RendimentoMinimo.ParseNullableDoubleOrDefault();
            i.condensazione = r.condensazione.ParseInt32(0);
            i.Int_fuoriGar = r.Int_FuoriGar == "True" ? true : false;
            i.DurezzaAcqua = r.DurezzaAcqua;
            i.B1_4 = r.B1_4.ParseInt32(0);
            i.B2_4 = r.B2_4.ParseInt32(0);
            i.ModuloTermico = r.ModuloTermico;
            i.check1 = r.Check1 == "True" ? true : false;
            i.check2 = r.Check2 == "True" ? true : false;
            i.check3 = r.Check3 == "True" ? true : false;
            i.check4 = r.Check4 == "True" ? true : false;
            i.Lavori = r.Lavori;
            i.B6_5 = r.B6_5.ParseInt32(0);
            i.ProvaEseguita = r.ProvaEseguita.ParseInt32(0);
            i.ClimaSurriscaldamento = r.ClimaSurriscaldamento.ParseNullableDoubleOrDefault();
            i.ClimaSottoraffreddamento = r.ClimaSottoraffreddamento.ParseNullableDoubleOrDefault();
            i.ClimaTCondensa = r.ClimaTCondensa.ParseNullableDoubleOrDefault();
            i.ClimaTEvaporazione = r.ClimaTEvaporazione.ParseNullableDoubleOrDefault();
            i.ClimaTIngLatoEst = r.ClimaTIngLatoEst.ParseNullableDoubleOrDefault();
            i.ClimaTUscLatoEst = r.ClimaTUscLatoEst.ParseNullableDoubleOrDefault();
            i.ClimaTIngLatoUtente = r.ClimaTIngLatoUtente.ParseNullableDoubleOrDefault();
            i.ClimaTUscLatoUtente = r.ClimaTUscLatoUtente.ParseNullableDoubleOrDefault();
            i.ClimaNumeroCircuito = r.ClimaNumeroCircuito;
            i.TermoregolazioneDistribuzione = r.TermoregolazioneDistribuzione.ParseInt32(0);
            i.TermoregolazioneUnitaContabilizzate = r.TermoregolazioneUnitaContabilizzate.ParseInt32(0);
            i.TermoregolazioneContabilizzazione = r.TermoregolazioneContabilizzazione.ParseInt32(0);
            i.TermoregolazioneValvole = r.TermoregolazioneValvole.ParseInt32(0);
            i.TermoregolazioneAltriSistemi = r.TermoregolazioneAltriSistemi;
            i.TermoregolazioneFunzionamento = r.TermoregolazioneFunzionamento.ParseInt32(0);
            i.AcquaEsercizio1 = r.AcquaEsercizio1;
            i.AcquaEsercizio2 = r.AcquaEsercizio2;
            i.AcquaEsercizioIniziale1 = r.AcquaEsercizioIniziale1;
            i.AcquaEsercizioIniziale2 = r.AcquaEsercizioIniziale2;
            i.AcquaEsercizioFinale1 = r.AcquaEsercizioFinale1;
            i.AcquaEsercizioFinale2 = r.AcquaEsercizioFinale2;
            i.AcquaEsercizioConsumoTotale1 = r.AcquaEsercizioConsumoTotale1;
            i.AcquaEsercizioConsumoTotale2 = r.AcquaEsercizioConsumoTotale2;
            i.AcquaProdotto1 = r.AcquaProdotto1;
            i.AcquaProdotto2 = r.AcquaProdotto2;
            i.AcquaEsercizioProdotto1 = r.AcquaEsercizioProdotto1;
            i.AcquaEsercizioProdotto2 = r.AcquaEsercizioProdotto2;
            i.AcquaConsumata1 = r.AcquaConsumata1;
            i.AcquaConsumata2 = r.AcquaConsumata2;
            i.AcquaUM1 = r.AcquaUM1;
            i.AcquaUM2 = r.AcquaUM2;
            i.AcquaCIT1 = r.AcquaCIT1 == "True" ? true : false;
            i.AcquaCIT2 = r.AcquaCIT2 == "True" ? true : false;
            i.AcquaAcs1 = r.AcquaAcs1 == "True" ? true : false;
            i.AcquaAcs2 = r.AcquaAcs2 == "True" ? true : false;
            i.AcquaAa1 = r.AcquaAa1 == "True" ? true : false;
            i.AcquaAa2 = r.AcquaAa2 == "True" ? true : false;
            i.Combustibile1 = r.Combustibile1;
            i.Combustibile2 = r.Combustibile2;
            i.CombUM1 = r.CombUM1;
            i.CombUM2 = r.CombUM2;
            i.CombEsercizio1 = r.CombEsercizio1;
            i.CombEsercizio2 = r.CombEsercizio2;
            i.CombAcquisti1 = r.CombAcquisti1;
            i.CombAcquisti2 = r.CombAcquisti2;
            i.CombIniziale1 = r.CombIniziale1;
            i.CombIniziale2 = r.CombIniziale2;
            i.CombFinale1 = r.CombFinale1;
            i.CombFinale2 = r.CombFinale2;
            i.CombConsumo1 = r.CombConsumo1;
            i.CombConsumo2 = r.CombConsumo2;
            i.ElettricoEsercizio1 = r.ElettricoEsercizio1;
            i.ElettricoEsercizio2 = r.ElettricoEsercizio2;
            i.ElettricoIniziale1 = r.ElettricoIniziale1;
            i.ElettricoIniziale2 = r.ElettricoIniziale2;
            i.ElettricoFinale1 = r.ElettricoFinale1;
            i.ElettricoFinale2 = r.ElettricoFinale2;
            i.ElettricoConsumo1 = r.ElettricoConsumo1;
            i.ElettricoConsumo2 = r.ElettricoConsumo2;
            i.PotenzaAssorbita = r.PotenzaAssorbita.ParseNullableDoubleOrDefault();
            i.TUFluido = r.TUFluido.ParseNullableDoubleOrDefault();
            i.TBUAria = r.TBUAria.ParseNullableDoubleOrDefault();
            i.TILEsterno = r.TILEsterno.ParseNullableDoubleOrDefault();
            i.TULEsterno = r.TULEsterno.ParseNullableDoubleOrDefault();
            i.TILMacchina = r.TILMacchina.ParseNullableDoubleOrDefault();
            i.TULMacchina = r.TULMacchina.ParseNullableDoubleOrDefault();
            i.IDGUID = r.IDGUID;


            // The report update runs only after the equipment update succeeds, so a failure never
            // leaves a new report attached to stale equipment data.
            bool ris = UpdateMacchine(ref i);

            if (ris)
            {
                ris = UpdateRapporto(ref i);
            }

            if (!ris)
                return ris;
            // The result of SincronizzaFirme is not checked, so a signature failure still lets the
            // record be marked as synchronised.
            SincronizzaFirme(i.idRapporto);
            li.LeggiGruppoTermico(i.IdMacchine);
            li.SetModificatoSincronizzato(r.Id);
            return true;
        }

        /// <summary>
        /// Uploads the signature row linked to a report. IdDatabase 0 means the row is not yet on
        /// the server: it is inserted, and the new server id is stored locally so the next sync
        /// updates that row instead of inserting again. Returns true when there is no row to send.
        /// </summary>
        public bool SincronizzaFirme(int rappotoId)
        {
            try
            {
                var lf = new LeggiFirme();

                var r = lf.GetByIdRapporto(rappotoId);
                if (r != null && r.Id != 0)
                {
                    var f = new firmeDAL();
                    f.id = r.IdDatabase;
                    f.IdRapporto = r.IdRapporto;
                    f.tipo = r.tipo;
                    // Empty or null base64 text becomes null instead of an empty byte array. Text
                    // that is not valid base64 throws, and the method then returns false.
                    f.FirmaCliente = !string.IsNullOrEmpty(r.FirmaCliente) ? Convert.FromBase64String(r.FirmaCliente) : null;
                    f.FirmaTecnico = !string.IsNullOrEmpty(r.FirmaTecnico) ? Convert.FromBase64String(r.FirmaTecnico) : null;
                    if (f.id == 0)
                    {
                        f.Insert(ref f);
                        lf.SetIdByIdOffline(r.Id, f.id);
                    }
                    else
                    {
                        f.Update(ref f);
                    }
                }

                return true;
            }


            catch (Exception ex)
            {
                return false;
            }
        }

    }


}
