/*
 * Loads a stored inspection record and renders it as a report for the form activity. The instance
 * GetReportDataSet reads the record, its company and both signatures on a worker thread, maps them
 * through the static overload into a report data set, and returns it on the UI thread.
 * GenerateRctReport takes such a data set and renders it to bytes for one report type, also off
 * the UI thread. GetReportRapportoControllo runs the same dispatch synchronously and returns the
 * value instead of using a callback. GetReportFilePath derives the output file path from the
 * activity's current record and its client.
 */
using Android.OS;
using AndroidX.AppCompat.App;
using AlveRen.Domain.SeedWork.Enumerations;
using AlveRen.Domain.SeedWork.ValueOptions;
using AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;
using LanguageExt;
using LanguageExt.Common;

using System;
using System.Threading;

using App.Garvedor.mysql.Helpers;
using App.Garvedor.Domain;
using AlveRen.Parsing;
using AlveRen.GarveDor.Domain.Helpers;
using AlveRen.GarveDor.Domain.Aggregates.Macchine;
using AlveRen.GarveDor.Domain;
using static App.Garvedor.mysql.Helpers.ReportHelper;

namespace App.Garvedor.mysql.Activities.Forms;

public abstract partial class RctFormActivity : EntityFormActivity<RapportoControllo>, Android.Animation.Animator.IAnimatorListener
{
    /// <summary>
    /// Loads record id and hands a report data set to onCompleted. The Result it passes is always a
    /// success: any exception raised while loading is swallowed, and the data set is built from
    /// whatever defaults or partial data were reached. A null onCompleted discards the data set,
    /// but the progress dialog is still shown and dismissed.
    /// </summary>
    protected void GetReportDataSet(int id, Action<Result<RapportoControlloReportDataSet>> onCompleted = null)
    {
        // The method returns as soon as the thread starts. The database reads and signature
        // decoding run on that thread so the UI stays responsive, and the caller only gets the
        // data set through the callback.
        new Thread(() =>
        {
            // The dialog is declared outside both UI lambdas so the one that shows it and the one
            // that dismisses it share the same instance. Both lambdas are posted from this worker
            // thread in this order, so the show normally runs before the dismiss.
            AlertDialog? dialog = null;
            RunOnUiThread(() =>
            {
                // The cancel handler only dismisses the dialog. Loading keeps going on the worker
                // thread, and onCompleted still runs when it finishes.
                dialog = ProgressDialogHelper.Create(this, Resource.String.title_get_report, Resource.String.pd_sottotitolo, (sender, args) =>
                {
                    ProgressDialogHelper.Dismiss(dialog);
                });
                // If Create returns null, the null-conditional skips Show, and loading continues
                // without a visible dialog.
                dialog?.Show();
            });

            // Each input starts as an empty object or an empty array, so a failure at any later
            // step leaves usable defaults. The mapping below then still gets non-null arguments
            // for the company and both signatures.
            RapportoControllo record = new RapportoControllo();
            Firme firme = new Firme();
            DittaReportDataSet ditta = new DittaReportDataSet();
            byte[] firmaCliente = Array.Empty<byte>();
            byte[] firmaTecnico = Array.Empty<byte>();

            // The steps run in order and share one catch. If, for example, the company lookup
            // throws, the record already loaded is kept, while the company and both signatures
            // stay at their defaults.
            try
            {
                // A missing record becomes an empty RapportoControllo. Every mapped field then
                // takes its fallback, such as 0 for integers and null for dates and decimals.
                record = dao.GetByIdOffline(id) ?? new RapportoControllo();

                // The company id is stored as text. Text that does not parse as an integer,
                // including an empty value, becomes 0 before the company lookup.
                var intId = Parser.ParseInt32(record.IDditta, 0);
                // If no company is found, an empty company data set is used, so the report's
                // company section prints blank instead of being null.
                ditta = new LeggiDitte().GetReportDataSet(intId) ?? new DittaReportDataSet();

                // Signatures are looked up by the report id, not by the record's own fields. If
                // none are stored, an empty Firme is used, which leaves both signature texts
                // unset.
                firme = firmeDao.GetByIdRapportoOffline(id) ?? new Firme();
                // The client signature is stored as base64 text and decoded to image bytes only
                // when the check accepts it. A null value is checked as an empty string, and
                // anything rejected becomes an empty array, so the report shows no client
                // signature.
                firmaCliente = Base64Helper.IsBase64Encoded(firme.FirmaCliente ?? "") ? Convert.FromBase64String(firme.FirmaCliente) : Array.Empty<byte>();
                // The technician signature is decoded the same way. If this step throws, the
                // client signature already decoded above is kept.
                firmaTecnico = Base64Helper.IsBase64Encoded(firme.FirmaTecnico) ? Convert.FromBase64String(firme.FirmaTecnico) : Array.Empty<byte>();
            }
            catch {
            }
            
            // The mapping runs after the try block, with the state reached there. It calls the
            // static overload that takes the record, company and decoded signatures.
            RapportoControlloReportDataSet dataSet = GetReportDataSet(record, ditta, firmaCliente, firmaTecnico);

            // Dismissing the dialog and invoking the callback both happen on the UI thread, so
            // onCompleted may update views directly.
            RunOnUiThread(() =>
            {
                ProgressDialogHelper.Dismiss(dialog);
                // The data set is wrapped as a successful Result. Nothing in this method builds a
                // failed Result.
                onCompleted?.Invoke(new Result<RapportoControlloReportDataSet>(dataSet));
            });
        }).Start();
    }

    /// <summary>
    /// The report data set of a stored inspection record, with its company and decoded signatures.
    /// </summary>
    internal static RapportoControlloReportDataSet GetReportDataSet(RapportoControllo record, DittaReportDataSet ditta, byte[] firmaCliente, byte[] firmaTecnico)
    {
        // Flags stored as text map to true only on the exact text the form and the download
        // store for a ticked box: "True", "-1" for the water treatment boxes, "1" for the
        // fitness to run. Numeric and date fields that do not parse fall back to 0 or null,
        // so a malformed field prints as blank or zero instead of stopping the report.
        return new RapportoControlloReportDataSet
        {
            Id = Parser.ParseInt32(record.idRapporto, 0),
            Data = ParseHelper.ParseNullableDateOrDefault(record.DataInterv, null),
            OraInizio = record.DalleOre,
            OraFine = record.AlleOre,
            NumeroProtocollo = record.Prot,
            DataProssimoControllo = ParseHelper.ParseNullableDateOrDefault(record.ScadenzaManutenzione, null),
            TecnicoCognomeNome = record.NomeTecnico,
            LavoriEffettuati = record.Lavori,
            Osservazioni = record.osservazioni,
            Raccomandazioni = record.raccomandazioni,
            Prescrizioni = record.prescrizioni,

            IdoneitaFunzionamentoImpianto = record.funzionamento == "1",
            RapportoDiManutenzione = record.Manutenzione == "True",
            RapportoDiAnalisiCombustione = record.Analisi_Comb == "True",
            RapportoDiDisattivazione = record.Int_FuoriGar == "True",
            NumeroModuloTermico = Parser.ParseInt32(record.ModuloTermico, 0),
            ClimaNumeroCircuito = Parser.ParseInt32(record.ClimaNumeroCircuito, 0),

            PossibiliInterventiCheck1 = record.Check1 == "True",
            PossibiliInterventiCheck2 = record.Check2 == "True",
            PossibiliInterventiCheck3 = record.Check3 == "True",
            PossibiliInterventiCheck4 = record.Check4 == "True",

            TemperaturaFumi = ParseHelper.ParseNullableDoubleOrDefault(record.temp_fumi, null),
            TemperaturaAmbiente = ParseHelper.ParseNullableDoubleOrDefault(record.Temp_Amb, null),
            O2 = ParseHelper.ParseNullableDoubleOrDefault(record.O2, null),
            CO2 = ParseHelper.ParseNullableDoubleOrDefault(record.Co2, null),
            COFumiSecchi = ParseHelper.ParseNullableDoubleOrDefault(record.CoFumiSecchi, null),
            COFumiSecchiSenzaAria = ParseHelper.ParseNullableDoubleOrDefault(record.CO, null),
            NOx = ParseHelper.ParseNullableDoubleOrDefault(record.TNox, null),
            RendimentoCombustione = ParseHelper.ParseNullableDoubleOrDefault(record.RenConPotNom, null),
            RendimentoCombustioneMinimoDiLegge = ParseHelper.ParseNullableDoubleOrDefault(record.RendimentoMinimodiLegge, null),
            DepressioneCanaleFumo = ParseHelper.ParseNullableDoubleOrDefault(record.Temp_Mandata, null),

            MisurazioniBacharach = new MisurazioniBacharach(record.Bacharach),
            PortataCombustibile = ParseHelper.ParseNullableDoubleOrDefault(record.PortataCombustibile, null),
            PortataCombustibileUnitaDiMisura = record.TipoPortataCombustibile,
            RispettaIndiceBacharach = Parser.ParseInt32(record.VerificaBacharach, 0),
            RispettaRendimentoMinimoDiLegge = Parser.ParseInt32(record.VerificaRendMinDiLegge, 0),
            ModalitaEsecuzioneProva = Parser.ParseInt32(record.B7, 0),
            Surriscaldamento = ParseHelper.ParseNullableDoubleOrDefault(record.ClimaSurriscaldamento, null),
            Sottoraffrescamento = ParseHelper.ParseNullableDoubleOrDefault(record.ClimaSottoraffreddamento, null),

            TemperaturaCondensazione = ParseHelper.ParseNullableDoubleOrDefault(record.ClimaTCondensa, null),
            TemperaturaEvaporazione = ParseHelper.ParseNullableDoubleOrDefault(record.ClimaTEvaporazione, null),
            TemperaturaSorgenteIngressoLatoEsterno = ParseHelper.ParseNullableDoubleOrDefault(record.ClimaTIngLatoEst, null),
            TemperaturaSorgenteUscitaLatoEsterno = ParseHelper.ParseNullableDoubleOrDefault(record.ClimaTUscLatoEst, null),
            TemperaturaIngressoFluidoLatoUtenze = ParseHelper.ParseNullableDoubleOrDefault(record.ClimaTIngLatoUtente, null),
            TemperaturaUscitaFluidoLatoUtenze = ParseHelper.ParseNullableDoubleOrDefault(record.ClimaTUscLatoUtente, null),

            TemperaturaUscitaFluido = ParseHelper.ParseNullableDoubleOrDefault(record.TUFluido, null),
            TemperaturaBulboUmidoAria = ParseHelper.ParseNullableDoubleOrDefault(record.TBUAria, null),

            TemperaturaIngressoFluidoSorgenteEsterna = ParseHelper.ParseNullableDoubleOrDefault(record.TILEsterno, null),
            TemperaturaUscitaFluidoSorgenteEsterna = ParseHelper.ParseNullableDoubleOrDefault(record.TULEsterno, null),
            TemperaturaIngressoFluidoMacchina = ParseHelper.ParseNullableDoubleOrDefault(record.TILMacchina, null),
            TemperaturaUscitaFluidoMacchina = ParseHelper.ParseNullableDoubleOrDefault(record.TULMacchina, null),
            PotenzaAssorbita = ParseHelper.ParseNullableDoubleOrDefault(record.PotenzaAssorbita, null),

            B1_1 = Parser.ParseInt32(record.B1_1, 0),
            B1_2 = Parser.ParseInt32(record.B1_2, 0),
            B1_3 = Parser.ParseInt32(record.B1_3, 0),
            B1_4 = Parser.ParseInt32(record.B1_4, 0),

            B2_1 = Parser.ParseInt32(record.B2_1, 0),
            B2_2 = Parser.ParseInt32(record.B2_2, 0),
            B2_3 = Parser.ParseInt32(record.B2_3, 0),
            B2_4 = Parser.ParseInt32(record.B2_4, 0),

            B3_1 = Parser.ParseInt32(record.B3_1, 0),
            B3_2 = Parser.ParseInt32(record.B3_2, 0),
            B3_3 = Parser.ParseInt32(record.B3_3, 0),
            B3_4 = Parser.ParseInt32(record.B3_4, 0),
            B3_5 = Parser.ParseInt32(record.B3_5, 0),
            B3_6 = Parser.ParseInt32(record.B3_6, 0),

            B4_1 = Parser.ParseInt32(record.B4_1, 0),
            B4_2 = Parser.ParseInt32(record.B4_2, 0),
            B4_3 = Parser.ParseInt32(record.B4_3, 0),
            B4_4 = Parser.ParseInt32(record.B4_4, 0),

            B5_1 = Parser.ParseInt32(record.B5_1, 0),
            B5_2 = Parser.ParseInt32(record.B5_2, 0),
            B5_3 = Parser.ParseInt32(record.B5_3, 0),
            B5_4 = Parser.ParseInt32(record.B5_4, 0),
            B5_5 = Parser.ParseInt32(record.B5_5, 0),
            B5_6 = Parser.ParseInt32(record.B5_6, 0),
            B5_7 = Parser.ParseInt32(record.B5_7, 0),
            B5_8 = Parser.ParseInt32(record.B5_8, 0),
            B5_9 = Parser.ParseInt32(record.B5_9, 0),
            B5_10 = Parser.ParseInt32(record.B5_10, 0),
            B5_11 = Parser.ParseInt32(record.B5_11, 0),
            B5_12 = Parser.ParseInt32(record.B5_12, 0),
            B5_13 = Parser.ParseInt32(record.B5_13, 0),

            B6_1 = Parser.ParseInt32(record.B6_1, 0),
            B6_2 = Parser.ParseInt32(record.B6_2, 0),
            B6_3 = Parser.ParseInt32(record.B6_3, 0),
            B6_4 = Parser.ParseInt32(record.B6_4, 0),
            B6_5 = Parser.ParseInt32(record.B6_5, 0),

            B7 = Parser.ParseInt32(record.B7, 0),

            ScaricoCondenseIdoneo = Parser.ParseInt32(record.Campo2, 0),
            VerificheFabricanteEsitoPositivo = Parser.ParseInt32(record.Campo3, 0),

            OnereEnteTipo = Parser.ParseInt32(record.TipoInt, 0),
            OnereEnteBollino = record.Bollino,

            DurezzaAcqua = ParseHelper.ParseNullableDoubleOrDefault(record.DurezzaAcqua, null),
            TrattamentoAcquaRiscaldamentoPresente = Parser.ParseInt32(record.TrattamentoDurezzainRiscaldamento, 0),
            TrattamentoAcquaRiscaldamentoFiltrazione = record.TrattamentoDurezzainRiscaldamentoFiltraz == "-1",
            TrattamentoAcquaRiscaldamentoAddolcimento = record.TrattamentoDurezzainRiscaldamentoAddolc == "-1",
            TrattamentoAcquaRiscaldamentoCondizionamentoChimico = record.TrattamentoDurezzainRiscaldamentoCondiz == "-1",
            TrattamentoAcquaAcsPresente = Parser.ParseInt32(record.TrattamentodurezzaACS, 0),
            TrattamentoAcquaAcsFiltrazione = record.TrattamentodurezzaACSFiltr == "-1",
            TrattamentoAcquaAcsAddolcimento = record.TrattamentodurezzaACSAddolc == "-1",
            TrattamentoAcquaAcsCondizionamentoChimico = record.TrattamentodurezzaACSCondiz == "-1",

            TermoregolazioneCaloreTipoDistribuzione = Parser.ParseInt32(record.TermoregolazioneDistribuzione, 0),
            TermoregolazioneCaloreUnitaImmobiliariContabilizzate = Parser.ParseInt32(record.TermoregolazioneUnitaContabilizzate, 0),
            TermoregolazioneCaloreTipoContabilizzazione = Parser.ParseInt32(record.TermoregolazioneContabilizzazione, 0),
            TermoregolazioneCaloreValvoleTermostatichePresenti = Parser.ParseInt32(record.TermoregolazioneValvole, 0),
            TermoregolazioneCaloreFunzionamentoSistemiTermoregolazione = Parser.ParseInt32(record.TermoregolazioneFunzionamento, 0),
            TermoregolazioneCaloreAltriSistemiTermoregolazione = record.TermoregolazioneAltriSistemi,

            AcquaReintegroBiennio1Esercizio = new BiennioEsercizio(record.AcquaEsercizio1),
            AcquaReintegroBiennio1LetturaIniziale = ParseHelper.ParseNullableDoubleOrDefault(record.AcquaEsercizioIniziale1, null),
            AcquaReintegroBiennio1LetturaFinale = ParseHelper.ParseNullableDoubleOrDefault(record.AcquaEsercizioFinale1, null),
            AcquaReintegroBiennio1Consumo = ParseHelper.ParseNullableDoubleOrDefault(record.AcquaEsercizioConsumoTotale1, null),
            AcquaReintegroBiennio2Esercizio = new BiennioEsercizio(record.AcquaEsercizio2),
            AcquaReintegroBiennio2LetturaIniziale = ParseHelper.ParseNullableDoubleOrDefault(record.AcquaEsercizioIniziale2, null),
            AcquaReintegroBiennio2LetturaFinale = ParseHelper.ParseNullableDoubleOrDefault(record.AcquaEsercizioFinale2, null),
            AcquaReintegroBiennio2Consumo = ParseHelper.ParseNullableDoubleOrDefault(record.AcquaEsercizioConsumoTotale2, null),

            ProdottoTrattamentoAcquaBiennio1Esercizio = new BiennioEsercizio(record.AcquaEsercizioProdotto1),
            ProdottoTrattamentoAcquaBiennio1NomeProdotto = record.AcquaProdotto1,
            ProdottoTrattamentoAcquaBiennio1UnitaDiMisura = record.AcquaUM1,
            ProdottoTrattamentoAcquaBiennio1Consumo = ParseHelper.ParseNullableDoubleOrDefault(record.AcquaConsumata1, null),
            ProdottoTrattamentoAcquaBiennio1CircuitoImpiantoTermico = record.AcquaCIT1 == "True",
            ProdottoTrattamentoAcquaBiennio1CircuitoAcs = record.AcquaAcs1 == "True",
            ProdottoTrattamentoAcquaBiennio1CircuitiAusiliari = record.AcquaAa1 == "True",
            ProdottoTrattamentoAcquaBiennio2Esercizio = new BiennioEsercizio(record.AcquaEsercizioProdotto2),
            ProdottoTrattamentoAcquaBiennio2NomeProdotto = record.AcquaProdotto2,
            ProdottoTrattamentoAcquaBiennio2UnitaDiMisura = record.AcquaUM2,
            ProdottoTrattamentoAcquaBiennio2Consumo = ParseHelper.ParseNullableDoubleOrDefault(record.AcquaConsumata2, null),
            ProdottoTrattamentoAcquaBiennio2CircuitoImpiantoTermico = record.AcquaCIT2 == "True",
            ProdottoTrattamentoAcquaBiennio2CircuitoAcs = record.AcquaAcs2 == "True",
            ProdottoTrattamentoAcquaBiennio2CircuitiAusiliari = record.AcquaAa2 == "True",

            CombustibileBiennio1Esercizio = new BiennioEsercizio(record.CombEsercizio1),
            CombustibileBiennio1Combustibile = record.Combustibile1,
            CombustibileBiennio1UnitaDiMisura = record.CombUM1,
            CombustibileBiennio1LetturaIniziale = ParseHelper.ParseNullableDoubleOrDefault(record.CombIniziale1, null),
            CombustibileBiennio1LetturaFinale = ParseHelper.ParseNullableDoubleOrDefault(record.CombFinale1, null),
            CombustibileBiennio1Consumo = ParseHelper.ParseNullableDoubleOrDefault(record.CombConsumo1, null),
            CombustibileBiennio1Acquisti = ParseHelper.ParseNullableDoubleOrDefault(record.CombAcquisti1, null),
            CombustibileBiennio2Esercizio = new BiennioEsercizio(record.CombEsercizio2),
            CombustibileBiennio2Combustibile = record.Combustibile2,
            CombustibileBiennio2UnitaDiMisura = record.CombUM2,
            CombustibileBiennio2LetturaIniziale = ParseHelper.ParseNullableDoubleOrDefault(record.CombIniziale2, null),
            CombustibileBiennio2LetturaFinale = ParseHelper.ParseNullableDoubleOrDefault(record.CombFinale2, null),
            CombustibileBiennio2Consumo = ParseHelper.ParseNullableDoubleOrDefault(record.CombConsumo2, null),
            CombustibileBiennio2Acquisti = ParseHelper.ParseNullableDoubleOrDefault(record.CombAcquisti2, null),
            ElettricitaBiennio1Esercizio = new BiennioEsercizio(record.ElettricoEsercizio1),
            ElettricitaBiennio1LetturaIniziale = ParseHelper.ParseNullableDoubleOrDefault(record.ElettricoIniziale1, null),
            ElettricitaBiennio1LetturaFinale = ParseHelper.ParseNullableDoubleOrDefault(record.ElettricoFinale1, null),
            ElettricitaBiennio1Consumo = ParseHelper.ParseNullableDoubleOrDefault(record.ElettricoConsumo1, null),
            ElettricitaBiennio2Esercizio = new BiennioEsercizio(record.ElettricoEsercizio2),
            ElettricitaBiennio2LetturaIniziale = ParseHelper.ParseNullableDoubleOrDefault(record.ElettricoIniziale2, null),
            ElettricitaBiennio2LetturaFinale = ParseHelper.ParseNullableDoubleOrDefault(record.ElettricoFinale2, null),
            ElettricitaBiennio2Consumo = ParseHelper.ParseNullableDoubleOrDefault(record.ElettricoConsumo2, null),

            Matricola = record.Matricola,
            MarcaId = Parser.ParseInt32(record.IdMarca, 0),
            MarcaNome = record.Marca,
            Modello = record.Modello,
            DataInstallazione = ParseHelper.ParseNullableDateOrDefault(record.DataInstApp, null),
            TiraggioNaturale = record.tiraggioNat == "True",
            TiraggioForzato = record.tiraggioFor == "True",
            PotenzaTermicaNominale = ParseHelper.ParseNullableDoubleOrDefault(record.PotTermUtile, null),
            PotenzaTermicaFocolareNominale = ParseHelper.ParseNullableDoubleOrDefault(record.PotTerm, null),
            GruppoTermicoTipo = new ValueDisplay<int>
            {
                Value = Parser.ParseInt32(record.GruppoTermicoGT, 0),
                Display = MacchinaSelectors.GruppoTermicoTipo_Display(Parser.ParseInt32(record.GruppoTermicoGT, 0)),
            },

            IndirizzoVia = record.IndirizzoUbicazione,
            IndirizzoNumeroCivico = record.NumeroUbicazione,
            IndirizzoPalazzo = record.Palazzo,
            IndirizzoScala = record.Scala,
            IndirizzoPiano = record.Piano,
            IndirizzoInterno = record.Interno,
            IndirizzoComuneId = Parser.ParseInt32(record.IdComune, 0),
            IndirizzoComuneNome = record.ComuneInstallazione,
            IndirizzoComuneCap = record.CapInstallazione,
            IndirizzoComuneProvincia = record.ProvInstallazione,

            ResponsabileTitoloResponsabilita = new ValueDisplay<int>
            {
                Value = Parser.ParseInt32(record.TipoAnagrafica, 0),
                Display = MacchinaSelectors.ResponsabileTitoloResponsabilita_Display(Parser.ParseInt32(record.TipoAnagrafica, 0)),
            },
            ResponsabileRagioneSociale = record.ResponsabileRagioneSociale,
            ResponsabileCognome = record.ResponsabileCognome,
            ResponsabileNome = record.ResponsabileNome,
            ResponsabilePartitaIva = record.ResponsabilePartitaIva,
            ResponsabileCodiceFiscale = record.ResponsabileCodFis,
            ResponsabileTelefono = record.ResponsabileTelefono,
            ResponsabileIndirizzoVia = record.ResponsabileVia,
            ResponsabileIndirizzoNumeroCivico = record.ResponsabileNumero,
            ResponsabileIndirizzoComuneId = Parser.ParseInt32(record.ResponsabileComune, 0),
            ResponsabileIndirizzoComuneNome = record.ResponsabileComuneDescrizione,

            UsoGeneratoreAltro = record.Altro == "True",
            UsoGeneratoreProduzioneAcs = record.PrdAcquaCalda == "True",
            UsoGeneratoreRaffrescamento = record.Destinazione == "True",
            UsoGeneratoreRiscaldamento = record.ClimatizzazioneInvernale == "True",
            UsoGeneratoreAltroDescrizione = record.Desc_Dest,

            FirmaTecnico = firmaTecnico,
            FirmaCliente = firmaCliente,

            Ditta = ditta,
        };
    }

    /// <summary>
    /// Renders dataSet to bytes for the report type tipoRapporto, using the print model
    /// modelloStampa, in the given format and page size (PDF and A4 by default). The result reaches
    /// onCompleted on the UI thread. It is whatever the matching renderer returns, or an empty byte
    /// array if no type matches.
    /// </summary>
    protected void GenerateRctReport(RapportoControlloReportDataSet dataSet, string tipoRapporto, string modelloStampa, string format = "PDF", string pageSize = "A4", Action<Result<byte[]>> onCompleted = null)
    {
        // Rendering runs on its own thread, and the method returns immediately. Only the callback
        // tells the caller that rendering has finished.
        new Thread(() =>
        {
            // As in the loading method, the dialog variable is shared by the lambda that shows it
            // and the lambda that dismisses it after rendering.
            AlertDialog? dialog = null;
            RunOnUiThread(() =>
            {
                // This progress dialog uses the report-generation title but the same subtitle as
                // the loading dialog.
                dialog = ProgressDialogHelper.Create(this, Resource.String.title_generate_report, Resource.String.pd_sottotitolo, (sender, args) =>
                {
                    // Cancelling only hides the dialog. Rendering still runs to the end, and the
                    // callback still fires.
                    ProgressDialogHelper.Dismiss(dialog);
                });
                dialog?.Show();
            });

            // The result starts as an empty byte array, turned into a successful Result by
            // LanguageExt's implicit conversion. An unrecognised tipoRapporto keeps this value, so
            // the callback gets empty bytes instead of an error.
            Result<byte[]> result = Array.Empty<byte>();
            // Each comparison is an exact, ordinal string equality. A value that differs in case
            // or has extra whitespace matches no branch and leaves the empty result.
            if (tipoRapporto == RapportoControlloTipoValues.Rct1.Value)
            {
                // The renderers come from ReportHelper through the static using directive. Each
                // gets the same data set, print model, format and page size, and differs only in
                // the report layout it produces.
                result = GetReportRct1(dataSet, modelloStampa, format, pageSize);
            }
            // The type checks are independent ifs. Each one overwrites result when it matches, so
            // if several type values were equal, the last match would win.
            if (tipoRapporto == RapportoControlloTipoValues.Rct2.Value)
            {
                result = GetReportRct2(dataSet, modelloStampa, format, pageSize);
            }
            if (tipoRapporto == RapportoControlloTipoValues.Rct3.Value)
            {
                result = GetReportRct3(dataSet, modelloStampa, format, pageSize);
            }
            // The biomass type is checked last and has its own renderer.
            if (tipoRapporto == RapportoControlloTipoValues.RctBiomassa.Value)
            {
                result = GetReportRctBiomassa(dataSet, modelloStampa, format, pageSize);
            }

            // Dismissing the dialog and handing over the result happen together on the UI thread.
            // This includes the empty result for an unknown type.
            RunOnUiThread(() =>
            {
                ProgressDialogHelper.Dismiss(dialog);
                // The Result comes straight from the renderer, so a failed Result built there
                // reaches the callback unchanged.
                onCompleted?.Invoke(result);
            });
        }).Start();
    }

    /// <summary>
    /// Performs the same type dispatch as GenerateRctReport, but synchronously, with no thread,
    /// dialog or callback. It blocks the caller for the whole rendering. It touches no activity
    /// state and is static, so it can be called without an activity instance.
    /// </summary>
    public static Result<byte[]> GetReportRapportoControllo(RapportoControlloReportDataSet dataSet, string tipoRapporto, string modelloStampa, string format = "PDF", string pageSize = "A4")
    {
        // Returns at the first matching type, so later checks are not evaluated. The comparisons
        // are exact string equality, as in GenerateRctReport.
        if (tipoRapporto == RapportoControlloTipoValues.Rct1.Value)
        {
            return GetReportRct1(dataSet, modelloStampa, format, pageSize);
        }
        if (tipoRapporto == RapportoControlloTipoValues.Rct2.Value)
        {
            return GetReportRct2(dataSet, modelloStampa, format, pageSize);
        }
        if (tipoRapporto == RapportoControlloTipoValues.Rct3.Value)
        {
            return GetReportRct3(dataSet, modelloStampa, format, pageSize);
        }
        if (tipoRapporto == RapportoControlloTipoValues.RctBiomassa.Value)
        {
            return GetReportRctBiomassa(dataSet, modelloStampa, format, pageSize);
        }

        // An unknown type gives a successful Result holding zero bytes, not a failure. Callers
        // that need a document must check its length.
        return Array.Empty<byte>();
    }

    /// <summary>
    /// Builds the output file path for the report of the record currently loaded in the activity
    /// (data). The path depends on the record's report type, the client's company name, the page
    /// size and the format.
    /// </summary>
    public string GetReportFilePath(string format, string pageSize)
    {
        // With no record loaded, the method returns an empty string instead of a path, and callers
        // get no usable file name.
        if (data == null)
        {
            return string.Empty;
        }

        // The maintenance type is parsed as a byte and the heat group as a signed byte, each
        // falling back to 0 on bad text. Together they select the report type through
        // RapportoControllo.GetTipo.
        var tipoManutenzione = Parser.ParseByte(data.TipoManutenzione, 0);
        var gruppoTermico = Parser.ParseSByte(data.GruppoTermico, 0);

        // The client is looked up by the record's client id, parsed with a fallback of 0.
        LeggiCliente leggi = new LeggiCliente();
        // A missing client becomes an empty Rubrica, so its company name may be null and is
        // replaced by an empty string below.
        Rubrica cliente = leggi.GetById(Parser.ParseInt32(data.IdCliente, 0)) ?? new Rubrica();

        // The helper takes page size before format, the reverse of this method's parameter order,
        // so the two arguments are swapped here on purpose. The second argument is always an empty
        // string.
        return ReportNameHelper.GetFilePathRapportoControllo(
            RapportoControllo.GetTipo(tipoManutenzione, gruppoTermico),
            "",
            cliente.Rag_Soc ?? "", pageSize, format);
    }
}
