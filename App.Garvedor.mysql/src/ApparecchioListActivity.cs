/*
 * Lists the heating-system check visits stored offline, opens the matching form activity for a
 * tapped row, uploads a visit on request and builds report files for it. Report actions run as an
 * asynchronous chain: a parameter dialog, then a background read that maps the stored visit and
 * signatures into a RapportoControlloReportDataSet, then a background document build chosen by
 * report type, then a file save under a locked UI, then an optional share, open or email step.
 * Each action finds its row by Id in the shared items list. That list is replaced whenever it is
 * reloaded: at start, after a sync and after a form returns.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.DrawerLayout.Widget;
using AndroidX.AppCompat.App;
using Google.Android.Material.FloatingActionButton;
using Google.Android.Material.Snackbar;
using Google.Android.Material.Navigation;
using System.Collections.Generic;
using System.IO;
using System;
using System.Linq;
using AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;

using App.Garvedor.mysql.Resources;
using App.Garvedor.Domain;
using AlveRen.Parsing;
using AlveRen.GarveDor.Domain.Helpers;
using AlveRen.GarveDor.Domain.Aggregates.Macchine;
using AlveRen.Domain.SeedWork;
using AlveRen.Domain.SeedWork.ValueOptions;
using AlveRen.Domain.SeedWork.Enumerations;
using App.Garvedor.mysql.Helpers;
using LanguageExt.Common;
using System.Threading;
using App.Garvedor.mysql.Dialogs.Select;
using static App.Garvedor.mysql.Helpers.ReportHelper;

namespace App.Garvedor.mysql
{
    [Android.App.Activity(Label = "Assistenze", Theme = "@style/AppTheme.NoActionBar", ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.KeyboardHidden, WindowSoftInputMode = SoftInput.AdjustResize)]
    public partial class ApparecchioListActivity : MainDrawerActivity
    {
        /// <summary>
        /// Rows currently shown. Each action resolves its id against this list, and each reload
        /// swaps in a fresh list from dao, so lookups only see rows from the last load.
        /// </summary>
        private List<ImpiantoListItem> items = new List<ImpiantoListItem>();

        /// <summary>
        /// Used on the UI thread for the list and on the dataset worker thread for the single visit
        /// read, so both paths share this one instance.
        /// </summary>
        private LeggiImpianto dao = new LeggiImpianto();
        /// <summary>
        /// Reads the signatures stored for a visit; only the dataset worker thread calls it.
        /// </summary>
        private LeggiFirme firmeDao = new LeggiFirme();

        /// <summary>
        /// Assigned in InitializeView. BindDataToView writes a new adapter into it, so binding must
        /// not happen before InitializeView has run.
        /// </summary>
        private ListView listView;

        /// <summary>
        /// Subject and body resources used by the email action when it composes the message with
        /// the saved report attached.
        /// </summary>
        protected int ReportEmailSubjectResourceId => Resource.String.reportEmailSubject_rapportoIntervento;
        protected int ReportEmailBodyResourceId => Resource.String.reportEmailBody;

        /// <summary>
        /// Layout, menu and disabled navigation item that MainDrawerActivity reads to build this
        /// screen.
        /// </summary>
        protected override int ContentViewResourceId => Resource.Layout.listview_macchina;
        protected override int MenuResourceId => Resource.Menu.menu_apparecchio_list;
        protected override int DisabledNavItemId => Resource.Id.nav_assistenze;

        #region Actions

        #region ReportActions

        /// <summary>
        /// Asks the report parameters for the specified item, gets its <see cref="RapportoControlloReportDataSet"/>,
        /// generates the report in a pdf or rtf file and saves it.
        /// </summary>
        /// <param name="id">The id of the list item</param>
        /// <param name="onCompleted">The callback function to execute when all operations are completed</param>
        public virtual void ActionSaveRctReport(int id, Action<bool, string> onCompleted = null)
        {
            // Get report's item
            var item = id == 0 ? null : items?.FirstOrDefault(x => x.Id == id);
            // An id of 0, or one missing from the current list, ends here without calling
            // onCompleted. The same holds for the permission and report type checks below, so
            // chained share, open or email steps never run in these cases.
            if (item == null)
            {
                return;
            }

            // Check write permission
            if (!ActivityHelper.CanWriteExternalStorage(this))
            {
                // Without write access to external storage nothing is read or generated, and no
                // message is shown from this method.
                return;
            }

            //Recupero il tipo rapporto
            byte tipoManutenzione = Parser.ParseByte(item.TipoManutenzione, 0);
            // The stored maintenance code and thermal group code pick the report type through
            // RapportoControllo.GetTipo. Text that does not parse falls back to 0 for either code.
            int gruppoTermico = Parser.ParseByte(item.GruppoTermico, 0);
            string tipoRapporto = RapportoControllo.GetTipo(tipoManutenzione, gruppoTermico);
            // The derived type must be one of the keys of the RapportoControlloTipoValues
            // enumeration. Otherwise the user gets an error popup and no parameter dialog is
            // opened.
            if (!ValueDisplayOptionsHelper.EnumerationClassToDictionary<RapportoControlloTipoValues, string>().Keys.Contains(tipoRapporto))
            {
                AlertDialogHelper.PopupMessage(this, Resource.String.error_unknown_rct_mode, Resource.String.error, Resource.Drawable.alert_circle_white_96x96);
                return;
            }
            // Get modello stampa options
            var modelloStampaOptions = RapportoControlloHelper.GetModelloStampaRctOptions(tipoRapporto);
            // The layout options come from the helper for this report type, and the preselected
            // layout is the helper's default for the same type.
            var modelloStampaSelected = RapportoControlloHelper.GetModelloStampaRctDefault(tipoRapporto);
            // For the Rct1 type only, the gas appliance layouts are merged in as extra choices.
            // Their keys are turned into strings to match the option dictionary.
            if (tipoRapporto == RapportoControlloTipoValues.Rct1.Value)
            {
                var options = ValueDisplayOptionsHelper.EnumerationClassToDictionary<RcmApparecchioGasModelloStampaValues, string>()
                    .ToDictionary(x => x.Key.ToString(), x => x.Value);
                foreach (var option in options)
                {
                    // TryAdd keeps the existing entry when a key repeats, so a layout already
                    // offered by the Rct1 options keeps its original label.
                    modelloStampaOptions.TryAdd(option.Key, option.Value);
                }
            }
            // The dialog returns the chosen layout, file format and page size in its Selected
            // event args. Nothing is read or generated until the user confirms.
            var dialog = new ReportParamsSelectDialog(this, modelloStampaOptions, modelloStampaSelected);
            // On confirmation the chain starts: the dataset is read on a worker thread, then the
            // document is generated, then the file is saved. Each step hands a Result to the next.
            // The save path is computed only when the dataset read completes, from the list row id
            // and the chosen format and page size.
            dialog.Selected += (s, a) =>
            {
                // Call the get report dataset function
                GetRctReportDataSet(
                    item.Id,
                    // When the request is completed 
                    (Result<RapportoControlloReportDataSet> dataSetResult) =>
                    {
                        // Call the report generation function
                        OnGetRctReportDataSetCompleted(dataSetResult,
                            // The set report save path
                            GetRctReportFilePath(id, a.Format, a.PageSize),
                            // The report content document to generate (used to decide which report document builder to use)
                            tipoRapporto,
                            // The report layout to use while generating the report document
                            a.ModelloStampa.Key,
                            // The report's file saving format 
                            a.Format,
                            // The report document page size
                            a.PageSize,
                            // The callback function to execute when all operations are completed
                            onCompleted);
                    }
                );
            };
            dialog.Show();
        }

        /// <summary>
        /// A failed dataset read stops the chain here, with an error snackbar and
        /// onCompleted(false, filePath). A successful read goes on to GenerateRctReport with the
        /// chosen type, layout, format and page size.
        /// </summary>
        protected void OnGetRctReportDataSetCompleted(Result<RapportoControlloReportDataSet> dataSetResult, string filePath, string tipoRapporto, string modello,
            string format, string pageSize, Action<bool, string> onCompleted = null)
        {
            // Match needs both branches to return the same type, so each lambda returns a dummy 0,
            // which is discarded.
            dataSetResult.Match(
               // Success
               dataSet =>
               {

                   GenerateRctReport(dataSet, tipoRapporto, modello, format, pageSize,
                       (Result<byte[]> fileContentResult) =>
                       {
                           // Call the save file function
                           OnGenerateRctReportCompleted(fileContentResult, filePath, onCompleted);
                       }
                   );
                   return 0;
               },
               // Error
               error =>
               {
                   // Error allert
                   SnackbarHelper.ShowError(RootView, GetString(Resource.String.errorInCreaingRctReportMessage));
                   // The callback still receives the intended path even though nothing was
                   // written, and the flag is false.
                   onCompleted?.Invoke(false, filePath);
                   return 0;
               }
           );
        }

        /// <summary>
        /// Saves the generated bytes to filePath under a locked UI and passes the save outcome on
        /// to OnSaveRctReportFileCompleted. A generation error ends the chain with the same
        /// snackbar used for a failed read, plus onCompleted(false, filePath).
        /// </summary>
        protected void OnGenerateRctReportCompleted(Result<byte[]> fileContentResult, string filePath, Action<bool, string> onCompleted = null)
        {
            fileContentResult.Match(
            // Success
            fileContent =>
            {
                // Call the save file function
                ActivityHelper.LockUiAndSaveFile(
                    this,
                    filePath,
                    fileContent,
                    (fileSaveResult, path) => { OnSaveRctReportFileCompleted(fileSaveResult, path, onCompleted); }
                );
                return 0;
            },
            // Error
            error =>
            {
                // Error allert
                SnackbarHelper.ShowError(RootView, GetString(Resource.String.errorInCreaingRctReportMessage));
                onCompleted?.Invoke(false, filePath);
                return 0;
            }
            );
        }

        /// <summary>
        /// Last step of the chain: tells the user whether the save worked, then forwards the same
        /// flag and the path returned by the save callback to the caller.
        /// </summary>
        protected void OnSaveRctReportFileCompleted(bool fileSaveResult, string filePath, Action<bool, string> onCompleted = null)
        {
            // Output a success/error message
            if (fileSaveResult)
            {
                // The success resource is a format string that receives the saved path as its
                // first argument.
                SnackbarHelper.ShowSuccess(RootView, string.Format(GetString(Resource.String.successReportSavedMessage), filePath));
            }
            else
            {
                SnackbarHelper.ShowError(RootView, GetString(Resource.String.errorInSavingReportMessage));
            }
            // The caller's callback runs on failure too, with false, so the share, open and email
            // wrappers see the flag and skip their step.
            onCompleted?.Invoke(fileSaveResult, filePath);
        }

        /// <summary>
        /// The share, open and email actions all reuse ActionSaveRctReport and act only when the
        /// save reported true. If the save never starts, for a missing row, a denied permission or
        /// an unknown type, none of them runs.
        /// </summary>
        public void ActionSaveRctReportAndShare(int id)
        {
            ActionSaveRctReport(id, (bool result, string filePath) =>
            {
                if (result)
                {
                    ApplicationHelper.ShareFile(filePath, GetString(Resource.String.shareReport));
                }
            });
        }

        public void ActionSaveRctReportAndOpen(int id)
        {
            ActionSaveRctReport(id, (bool result, string filePath) =>
            {
                if (result)
                {
                    // Opens the saved file with the device's default application for its type.
                    ActivityHelper.OpenFileWithDefaultApplication(filePath);
                }
            });
        }

        public void ActionSaveRctReportAndSendByEmail(int id)
        {
            ActionSaveRctReport(id, (bool result, string filePath) =>
            {
                if (result)
                {
                    // The recipient comes from the client linked to the row. GetEmail gives an
                    // empty string when no client is found.
                    var email = GetEmail(id);
                    // An address that fails the email check gives an empty recipient array. The
                    // composer then opens with no addressee but still carries the subject, the
                    // body and the report file as an attachment.
                    ActivityHelper.ActionSendEmail(this,
                        ValidationHelper.IsEmailAddress(email) ? new string[] { email } : new string[] { },
                        GetString(ReportEmailSubjectResourceId),
                        GetString(ReportEmailBodyResourceId),
                        new string[] { filePath }
                    );
                }
            });
        }

        /// <summary>
        /// Gets the relative <see cref="RapportoControlloReportDataSet"/> from the specified id object,
        /// and returns it as <see cref="RapportoControlloReportDataSet"/> result object.
        /// </summary>
        /// <param name="id">The id object</param>
        /// <param name="onCompleted">The callback function to execute when all operations are completed</param>
        protected void GetRctReportDataSet(int id, Action<Result<RapportoControlloReportDataSet>> onCompleted = null)
        {
            // The thread function
            new Thread(() =>
            {
                // Declare the progress dialog
                AndroidX.AppCompat.App.AlertDialog dialog = null;
                // Show progress dialog
                RunOnUiThread(() =>
                {
                    // Created on the UI thread. Cancelling the dialog only dismisses it; the
                    // worker thread keeps running and still calls onCompleted.
                    dialog = ProgressDialogHelper.Create(this, Resource.String.operationInProgressTitle, Resource.String.wait, (s, a) =>
                    {
                        ProgressDialogHelper.Dismiss(dialog);
                    });
                    dialog?.Show();
                });

                // Get values
                var rct = new RapportoControllo();
                // The mapping after the try reads these defaults when a lookup returns null. Flags
                // compare stored text exactly: Manutenzione "True" gives true, while "true" or "1"
                // give false. funzionamento counts only "1", and the water treatment flags count
                // only "-1". Numbers that fail to parse become 0 or a null double.
                var firme = new Firme();
                var dittaReportDataSet = new DittaReportDataSet();
                byte[] firmaCliente = [];
                byte[] firmaTecnico = [];
                // All reads happen inside this try. An exception from any of them goes to the
                // catch, which dismisses the progress dialog and passes the exception on as a
                // failed Result.
                try
                {
                    // A missing visit is replaced by an empty RapportoControllo, so the read still
                    // counts as a success.
                    rct = dao.GetByIdOffline(id) ?? new RapportoControllo();
                    // The company is looked up by the visit's IDditta. Text that does not parse
                    // looks up id 0, and a null result becomes an empty DittaReportDataSet.
                    dittaReportDataSet = new LeggiDitte().GetReportDataSet(Parser.ParseInt32(rct.IDditta, 0)) ?? new DittaReportDataSet();

                    // Recupero le firme legate al RCT
                    firme = firmeDao.GetByIdRapportoOffline(id) ?? new Firme();

                    // Signatures are stored as Base64 text and decoded only when the check passes.
                    // Otherwise the dataset gets an empty byte array for that signature.
                    firmaCliente = AlveRen.GarveDor.Domain.Helpers.Base64Helper.IsBase64Encoded(firme.FirmaCliente ?? "") ? Convert.FromBase64String(firme.FirmaCliente) : [];
                    firmaTecnico = AlveRen.GarveDor.Domain.Helpers.Base64Helper.IsBase64Encoded(firme.FirmaTecnico) ? Convert.FromBase64String(firme.FirmaTecnico) : [];
                }
                catch (Exception ex)
                {
                    // Calls to RunOnUiThread from this worker thread are queued in order. The
                    // dismissal therefore runs after the call that created the dialog, and dialog
                    // is already assigned by then.
                    RunOnUiThread(() =>
                    {
                        // Hide progress dialog
                        ProgressDialogHelper.Dismiss(dialog);
                        // Report the read error to the callback
                        onCompleted?.Invoke(new Result<RapportoControlloReportDataSet>(ex));
                    });
                    // The thread ends once the error is posted, so no dataset is built or
                    // delivered for a failed read.
                    return;
                }
                // Map the report dataset values                
                var dataSet = new RapportoControlloReportDataSet()
                {
                    Id = Parser.ParseInt32(rct.idRapporto, 0),
                    Data = ParseHelper.ParseNullableDateOrDefault(rct.DataInterv),
                    OraInizio = rct.DalleOre,
                    OraFine = rct.AlleOre,
                    NumeroProtocollo = rct.Prot,
                    DataProssimoControllo = ParseHelper.ParseNullableDateOrDefault(rct.DataProssimaManutenzione),
                    TecnicoCognomeNome = rct.NomeTecnico,
                    LavoriEffettuati = rct.Lavori,
                    Osservazioni = rct.osservazioni,
                    Raccomandazioni = rct.raccomandazioni,
                    Prescrizioni = rct.prescrizioni,
                    IdoneitaFunzionamentoImpianto = rct.funzionamento == "1",
                    RapportoDiManutenzione = rct.Manutenzione == "True",
                    RapportoDiAnalisiCombustione = rct.Analisi_Comb == "True",
                    RapportoDiDisattivazione = rct.Int_FuoriGar == "True",
                    NumeroModuloTermico = Parser.ParseInt32(rct.ModuloTermico, 0),
                    ClimaNumeroCircuito = Parser.ParseInt32(rct.ClimaNumeroCircuito, 0),
                    PossibiliInterventiCheck1 = rct.Check1 == "True",
                    PossibiliInterventiCheck2 = rct.Check2 == "True",
                    PossibiliInterventiCheck3 = rct.Check3 == "True",
                    PossibiliInterventiCheck4 = rct.Check4 == "True",
                    TemperaturaFumi = ParseHelper.ParseNullableDoubleOrDefault(rct.temp_fumi),
                    TemperaturaAmbiente = ParseHelper.ParseNullableDoubleOrDefault(rct.Temp_Amb),
                    O2 = ParseHelper.ParseNullableDoubleOrDefault(rct.O2),
                    CO2 = ParseHelper.ParseNullableDoubleOrDefault(rct.Co2),
                    COFumiSecchi = ParseHelper.ParseNullableDoubleOrDefault(rct.CoFumiSecchi),
                    COFumiSecchiSenzaAria = ParseHelper.ParseNullableDoubleOrDefault(rct.CO),
                    NOx = ParseHelper.ParseNullableDoubleOrDefault(rct.TNox),
                    RendimentoCombustione = ParseHelper.ParseNullableDoubleOrDefault(rct.RenConPotNom),
                    RendimentoCombustioneMinimoDiLegge = ParseHelper.ParseNullableDoubleOrDefault(rct.RendimentoMinimodiLegge),
                    DepressioneCanaleFumo = ParseHelper.ParseNullableDoubleOrDefault(rct.Temp_Mandata),
                    MisurazioniBacharach = new MisurazioniBacharach(rct.Bacharach),
                    PortataCombustibile = ParseHelper.ParseNullableDoubleOrDefault(rct.PortataCombustibile),
                    PortataCombustibileUnitaDiMisura = rct.TipoPortataCombustibile,
                    RispettaIndiceBacharach = Parser.ParseInt32(rct.VerificaBacharach, 0),
                    RispettaRendimentoMinimoDiLegge = Parser.ParseInt32(rct.VerificaRendMinDiLegge, 0),
                    ModalitaEsecuzioneProva = Parser.ParseInt32(rct.B7, 0),
                    Surriscaldamento = ParseHelper.ParseNullableDoubleOrDefault(rct.ClimaSurriscaldamento),
                    Sottoraffrescamento = ParseHelper.ParseNullableDoubleOrDefault(rct.ClimaSottoraffreddamento),
                    TemperaturaCondensazione = ParseHelper.ParseNullableDoubleOrDefault(rct.ClimaTCondensa),
                    TemperaturaEvaporazione = ParseHelper.ParseNullableDoubleOrDefault(rct.ClimaTEvaporazione),
                    TemperaturaSorgenteIngressoLatoEsterno = ParseHelper.ParseNullableDoubleOrDefault(rct.ClimaTIngLatoEst),
                    TemperaturaSorgenteUscitaLatoEsterno = ParseHelper.ParseNullableDoubleOrDefault(rct.ClimaTUscLatoEst),
                    TemperaturaIngressoFluidoLatoUtenze = ParseHelper.ParseNullableDoubleOrDefault(rct.ClimaTIngLatoUtente),
                    TemperaturaUscitaFluidoLatoUtenze = ParseHelper.ParseNullableDoubleOrDefault(rct.ClimaTUscLatoUtente),
                    TemperaturaUscitaFluido = ParseHelper.ParseNullableDoubleOrDefault(rct.TUFluido),
                    TemperaturaBulboUmidoAria = ParseHelper.ParseNullableDoubleOrDefault(rct.TBUAria),
                    TemperaturaIngressoFluidoSorgenteEsterna = ParseHelper.ParseNullableDoubleOrDefault(rct.TILEsterno),
                    TemperaturaUscitaFluidoSorgenteEsterna = ParseHelper.ParseNullableDoubleOrDefault(rct.TULEsterno),
                    TemperaturaIngressoFluidoMacchina = ParseHelper.ParseNullableDoubleOrDefault(rct.TILMacchina),
                    TemperaturaUscitaFluidoMacchina = ParseHelper.ParseNullableDoubleOrDefault(rct.TULMacchina),
                    PotenzaAssorbita = ParseHelper.ParseNullableDoubleOrDefault(rct.PotenzaAssorbita),
                    B1_1 = Parser.ParseInt32(rct.B1_1, 0),
                    B1_2 = Parser.ParseInt32(rct.B1_2, 0),
                    B1_3 = Parser.ParseInt32(rct.B1_3, 0),
                    B1_4 = Parser.ParseInt32(rct.B1_4, 0),
                    B2_1 = Parser.ParseInt32(rct.B2_1, 0),
                    B2_2 = Parser.ParseInt32(rct.B2_2, 0),
                    B2_3 = Parser.ParseInt32(rct.B2_3, 0),
                    B2_4 = Parser.ParseInt32(rct.B2_4, 0),
                    B3_1 = Parser.ParseInt32(rct.B3_1, 0),
                    B3_2 = Parser.ParseInt32(rct.B3_2, 0),
                    B3_3 = Parser.ParseInt32(rct.B3_3, 0),
                    B3_4 = Parser.ParseInt32(rct.B3_4, 0),
                    B3_5 = Parser.ParseInt32(rct.B3_5, 0),
                    B3_6 = Parser.ParseInt32(rct.B3_6, 0),
                    B4_1 = Parser.ParseInt32(rct.B4_1, 0),
                    B4_2 = Parser.ParseInt32(rct.B4_2, 0),
                    B4_3 = Parser.ParseInt32(rct.B4_3, 0),
                    B4_4 = Parser.ParseInt32(rct.B4_4, 0),
                    B5_1 = Parser.ParseInt32(rct.B5_1, 0),
                    B5_2 = Parser.ParseInt32(rct.B5_2, 0),
                    B5_3 = Parser.ParseInt32(rct.B5_3, 0),
                    B5_4 = Parser.ParseInt32(rct.B5_4, 0),
                    B5_5 = Parser.ParseInt32(rct.B5_5, 0),
                    B5_6 = Parser.ParseInt32(rct.B5_6, 0),
                    B5_7 = Parser.ParseInt32(rct.B5_7, 0),
                    B5_8 = Parser.ParseInt32(rct.B5_8, 0),
                    B5_9 = Parser.ParseInt32(rct.B5_9, 0),
                    B5_10 = Parser.ParseInt32(rct.B5_10, 0),
                    B5_11 = Parser.ParseInt32(rct.B5_11, 0),
                    B5_12 = Parser.ParseInt32(rct.B5_12, 0),
                    B5_13 = Parser.ParseInt32(rct.B5_13, 0),
                    B6_1 = Parser.ParseInt32(rct.B6_1, 0),
                    B6_2 = Parser.ParseInt32(rct.B6_2, 0),
                    B6_3 = Parser.ParseInt32(rct.B6_3, 0),
                    B6_4 = Parser.ParseInt32(rct.B6_4, 0),
                    B6_5 = Parser.ParseInt32(rct.B6_5, 0),
                    B7 = Parser.ParseInt32(rct.B7, 0),
                    ScaricoCondenseIdoneo = Parser.ParseInt32(rct.Campo2, 0),
                    VerificheFabricanteEsitoPositivo = Parser.ParseInt32(rct.Campo3, 0),
                    OnereEnteTipo = Parser.ParseInt32(rct.TipoInt, 0),
                    OnereEnteBollino = rct.Bollino,
                    DurezzaAcqua = ParseHelper.ParseNullableDoubleOrDefault(rct.DurezzaAcqua),
                    TrattamentoAcquaRiscaldamentoPresente = Parser.ParseInt32(rct.TrattamentoDurezzainRiscaldamento, 0),
                    TrattamentoAcquaRiscaldamentoFiltrazione = rct.TrattamentoDurezzainRiscaldamentoFiltraz == "-1",
                    TrattamentoAcquaRiscaldamentoAddolcimento = rct.TrattamentoDurezzainRiscaldamentoAddolc == "-1",
                    TrattamentoAcquaRiscaldamentoCondizionamentoChimico = rct.TrattamentoDurezzainRiscaldamentoCondiz == "-1",
                    TrattamentoAcquaAcsPresente = Parser.ParseInt32(rct.TrattamentodurezzaACS, 0),
                    TrattamentoAcquaAcsFiltrazione = rct.TrattamentodurezzaACSFiltr == "-1",
                    TrattamentoAcquaAcsAddolcimento = rct.TrattamentodurezzaACSAddolc == "-1",
                    TrattamentoAcquaAcsCondizionamentoChimico = rct.TrattamentodurezzaACSCondiz == "-1",
                    TermoregolazioneCaloreTipoDistribuzione = Parser.ParseInt32(rct.TermoregolazioneDistribuzione, 0),
                    TermoregolazioneCaloreUnitaImmobiliariContabilizzate = Parser.ParseInt32(rct.TermoregolazioneUnitaContabilizzate, 0),
                    TermoregolazioneCaloreTipoContabilizzazione = Parser.ParseInt32(rct.TermoregolazioneContabilizzazione, 0),
                    TermoregolazioneCaloreValvoleTermostatichePresenti = Parser.ParseInt32(rct.TermoregolazioneValvole, 0),
                    TermoregolazioneCaloreFunzionamentoSistemiTermoregolazione = Parser.ParseInt32(rct.TermoregolazioneFunzionamento, 0),
                    TermoregolazioneCaloreAltriSistemiTermoregolazione = rct.TermoregolazioneAltriSistemi,
                    AcquaReintegroBiennio1Esercizio = new BiennioEsercizio(rct.AcquaEsercizio1),
                    AcquaReintegroBiennio1LetturaIniziale = ParseHelper.ParseNullableDoubleOrDefault(rct.AcquaEsercizioIniziale1),
                    AcquaReintegroBiennio1LetturaFinale = ParseHelper.ParseNullableDoubleOrDefault(rct.AcquaEsercizioFinale1),
                    AcquaReintegroBiennio1Consumo = ParseHelper.ParseNullableDoubleOrDefault(rct.AcquaEsercizioConsumoTotale1),
                    AcquaReintegroBiennio2Esercizio = new BiennioEsercizio(rct.AcquaEsercizio2),
                    AcquaReintegroBiennio2LetturaIniziale = ParseHelper.ParseNullableDoubleOrDefault(rct.AcquaEsercizioIniziale2),
                    AcquaReintegroBiennio2LetturaFinale = ParseHelper.ParseNullableDoubleOrDefault(rct.AcquaEsercizioFinale2),
                    AcquaReintegroBiennio2Consumo = ParseHelper.ParseNullableDoubleOrDefault(rct.AcquaEsercizioConsumoTotale2),
                    ProdottoTrattamentoAcquaBiennio1Esercizio = new BiennioEsercizio(rct.AcquaEsercizioProdotto1),
                    ProdottoTrattamentoAcquaBiennio1NomeProdotto = rct.AcquaProdotto1,
                    ProdottoTrattamentoAcquaBiennio1UnitaDiMisura = rct.AcquaUM1,
                    ProdottoTrattamentoAcquaBiennio1Consumo = ParseHelper.ParseNullableDoubleOrDefault(rct.AcquaConsumata1),
                    ProdottoTrattamentoAcquaBiennio1CircuitoImpiantoTermico = rct.AcquaCIT1 == "True",
                    ProdottoTrattamentoAcquaBiennio1CircuitoAcs = rct.AcquaAcs1 == "True",
                    ProdottoTrattamentoAcquaBiennio1CircuitiAusiliari = rct.AcquaAa1 == "True",
                    ProdottoTrattamentoAcquaBiennio2Esercizio = new BiennioEsercizio(rct.AcquaEsercizioProdotto2),
                    ProdottoTrattamentoAcquaBiennio2NomeProdotto = rct.AcquaProdotto2,
                    ProdottoTrattamentoAcquaBiennio2UnitaDiMisura = rct.AcquaUM2,
                    ProdottoTrattamentoAcquaBiennio2Consumo = ParseHelper.ParseNullableDoubleOrDefault(rct.AcquaConsumata2),
                    ProdottoTrattamentoAcquaBiennio2CircuitoImpiantoTermico = rct.AcquaCIT2 == "True",
                    ProdottoTrattamentoAcquaBiennio2CircuitoAcs = rct.AcquaAcs2 == "True",
                    ProdottoTrattamentoAcquaBiennio2CircuitiAusiliari = rct.AcquaAa2 == "True",
                    CombustibileBiennio1Esercizio = new BiennioEsercizio(rct.CombEsercizio1),
                    CombustibileBiennio1Combustibile = rct.Combustibile1,
                    CombustibileBiennio1UnitaDiMisura = rct.CombUM1,
                    CombustibileBiennio1LetturaIniziale = ParseHelper.ParseNullableDoubleOrDefault(rct.CombIniziale1),
                    CombustibileBiennio1LetturaFinale = ParseHelper.ParseNullableDoubleOrDefault(rct.CombFinale1),
                    CombustibileBiennio1Consumo = ParseHelper.ParseNullableDoubleOrDefault(rct.CombConsumo1),
                    CombustibileBiennio1Acquisti = ParseHelper.ParseNullableDoubleOrDefault(rct.CombAcquisti1),
                    CombustibileBiennio2Esercizio = new BiennioEsercizio(rct.CombEsercizio2),
                    CombustibileBiennio2Combustibile = rct.Combustibile2,
                    CombustibileBiennio2UnitaDiMisura = rct.CombUM2,
                    CombustibileBiennio2LetturaIniziale = ParseHelper.ParseNullableDoubleOrDefault(rct.CombIniziale2),
                    CombustibileBiennio2LetturaFinale = ParseHelper.ParseNullableDoubleOrDefault(rct.CombFinale2),
                    CombustibileBiennio2Consumo = ParseHelper.ParseNullableDoubleOrDefault(rct.CombConsumo2),
                    CombustibileBiennio2Acquisti = ParseHelper.ParseNullableDoubleOrDefault(rct.CombAcquisti2),
                    ElettricitaBiennio1Esercizio = new BiennioEsercizio(rct.ElettricoEsercizio1),
                    ElettricitaBiennio1LetturaIniziale = ParseHelper.ParseNullableDoubleOrDefault(rct.ElettricoIniziale1),
                    ElettricitaBiennio1LetturaFinale = ParseHelper.ParseNullableDoubleOrDefault(rct.ElettricoFinale1),
                    ElettricitaBiennio1Consumo = ParseHelper.ParseNullableDoubleOrDefault(rct.ElettricoConsumo1),
                    ElettricitaBiennio2Esercizio = new BiennioEsercizio(rct.ElettricoEsercizio2),
                    ElettricitaBiennio2LetturaIniziale = ParseHelper.ParseNullableDoubleOrDefault(rct.ElettricoIniziale2),
                    ElettricitaBiennio2LetturaFinale = ParseHelper.ParseNullableDoubleOrDefault(rct.ElettricoFinale2),
                    ElettricitaBiennio2Consumo = ParseHelper.ParseNullableDoubleOrDefault(rct.ElettricoConsumo2),
                    Matricola = rct.Matricola,
                    MarcaId = Parser.ParseInt32(rct.IdMarca, 0),
                    MarcaNome = rct.Marca,
                    Modello = rct.Modello,
                    DataInstallazione = ParseHelper.ParseNullableDateOrDefault(rct.DataInstApp),
                    TiraggioNaturale = rct.tiraggioNat == "True",
                    TiraggioForzato = rct.tiraggioFor == "True",
                    PotenzaTermicaNominale = ParseHelper.ParseNullableDoubleOrDefault(rct.PotTermUtile),
                    PotenzaTermicaFocolareNominale = ParseHelper.ParseNullableDoubleOrDefault(rct.PotTerm),
                    GruppoTermicoTipo = new ValueDisplay<int>()
                    {
                        Value = Parser.ParseInt32(rct.GruppoTermicoGT, 0),
                        Display = MacchinaSelectors.GruppoTermicoTipo_Display(Parser.ParseInt32(rct.GruppoTermicoGT, 0))
                    },
                    IndirizzoVia = rct.IndirizzoUbicazione,
                    IndirizzoNumeroCivico = rct.NumeroUbicazione,
                    IndirizzoPalazzo = rct.Palazzo,
                    IndirizzoScala = rct.Scala,
                    IndirizzoPiano = rct.Piano,
                    IndirizzoInterno = rct.Interno,
                    IndirizzoComuneId = Parser.ParseInt32(rct.IdComune, 0),
                    IndirizzoComuneNome = rct.ComuneInstallazione,
                    IndirizzoComuneCap = rct.CapInstallazione,
                    IndirizzoComuneProvincia = rct.ProvInstallazione,
                    ResponsabileTitoloResponsabilita = new ValueDisplay<int>()
                    {
                        Value = Parser.ParseInt32(rct.TipoAnagrafica, 0),
                        Display = MacchinaSelectors.ResponsabileTitoloResponsabilita_Display(Parser.ParseInt32(rct.TipoAnagrafica, 0))
                    },
                    ResponsabileRagioneSociale = rct.ResponsabileRagioneSociale,
                    ResponsabileCognome = rct.ResponsabileCognome,
                    ResponsabileNome = rct.ResponsabileNome,
                    ResponsabilePartitaIva = rct.ResponsabilePartitaIva,
                    ResponsabileCodiceFiscale = rct.ResponsabileCodFis,
                    ResponsabileTelefono = rct.ResponsabileTelefono,
                    ResponsabileIndirizzoVia = rct.ResponsabileVia,
                    ResponsabileIndirizzoNumeroCivico = rct.ResponsabileNumero,
                    ResponsabileIndirizzoComuneId = Parser.ParseInt32(rct.ResponsabileComune, 0),
                    ResponsabileIndirizzoComuneNome = rct.ResponsabileComuneDescrizione,
                    UsoGeneratoreAltro = rct.Altro == "True",
                    UsoGeneratoreProduzioneAcs = rct.PrdAcquaCalda == "True",
                    UsoGeneratoreRaffrescamento = rct.Destinazione == "True",
                    UsoGeneratoreRiscaldamento = rct.ClimatizzazioneInvernale == "True",
                    UsoGeneratoreAltroDescrizione = rct.Desc_Dest,
                    FirmaTecnico = firmaTecnico,
                    FirmaCliente = firmaCliente,
                    Ditta = dittaReportDataSet
                };

                // A read that throws is reported as an error above. A missing visit produces a
                // dataset built from an empty RapportoControllo, with every parsed field at its
                // fallback of 0, null or false.
                RunOnUiThread(() =>
                {
                    // Hide progress dialog
                    ProgressDialogHelper.Dismiss(dialog);
                    // Call callback
                    onCompleted?.Invoke(new Result<RapportoControlloReportDataSet>(dataSet));
                });
            }).Start(); // Start the thread
        }

        /// <summary>
        /// Generates the report content document according to the specified report parameters.
        /// </summary>
        /// <param name="dataSet">The <see cref="RapportoControlloReportDataSet"/> instance to pass to the report document builder methods</param>
        /// <param name="tipoRapporto">The report content document to generate (used to decide which report document builder to use)</param>
        /// <param name="modelloStampa">The report layout to use while generating the report document</param>
        /// <param name="format">The report's file saving format </param>
        /// <param name="pageSize">The report document page size</param>
        /// <param name="onCompleted">The callback function to execute when all operations are completed</param>
        protected void GenerateRctReport(RapportoControlloReportDataSet dataSet, string tipoRapporto, string modelloStampa, string format = "PDF", string pageSize = "A4",
            Action<Result<byte[]>> onCompleted = null)
        {
            // New thread function
            new Thread(() =>
            {
                // Declare the progress dialog
                AndroidX.AppCompat.App.AlertDialog dialog = null;
                // Show progress dialog
                RunOnUiThread(() =>
                {
                    // The progress dialog is shown and later dismissed through the UI thread
                    // queue, while the document build runs on this worker thread.
                    dialog = ProgressDialogHelper.Create(this, Resource.String.reportGenerationProgressTitle, Resource.String.wait, (s, a) =>
                    {
                        ProgressDialogHelper.Dismiss(dialog);
                    });
                    dialog?.Show();
                });

                // Starts as a successful Result holding an empty byte array. A tipoRapporto that
                // matches none of the four branches keeps this value, and the chain goes on to
                // save that empty content.
                var result = new Result<byte[]>([]);
                // The report type picks the builder: Rct1, Rct2, Rct3 and RctBiomassa each have
                // their own. Every builder receives the same dataset, layout, format and page
                // size.
                if (tipoRapporto == RapportoControlloTipoValues.Rct1.Value)
                {
                    result = GetReportRct1(dataSet, modelloStampa, format, pageSize);
                }
                else if (tipoRapporto == RapportoControlloTipoValues.Rct2.Value)
                {
                    result = GetReportRct2(dataSet, modelloStampa, format, pageSize);
                }
                else if (tipoRapporto == RapportoControlloTipoValues.Rct3.Value)
                {
                    result = GetReportRct3(dataSet, modelloStampa, format, pageSize);
                }
                else if (tipoRapporto == RapportoControlloTipoValues.RctBiomassa.Value)
                {
                    result = GetReportRctBiomassa(dataSet, modelloStampa, format, pageSize);
                }
                // The Result is handed back on the UI thread, so OnGenerateRctReportCompleted can
                // show snackbars and start the locked-UI save.
                RunOnUiThread(() =>
                {
                    // Hide progress dialog
                    ProgressDialogHelper.Dismiss(dialog);
                    // Call callback
                    onCompleted?.Invoke(result);
                });
            }).Start(); // Start the thread
        }

        /// <summary>
        /// Generates the report content document according to the specified report parameters.
        /// </summary>
        /// <param name="dataSet">The <see cref="RapportoControlloReportDataSet"/> instance to pass to the report document builder methods</param>
        /// <param name="tipoRapporto">The report content document to generate (used to decide which report document builder to use)</param>
        /// <param name="modelloStampa">The report layout to use while generating the report document</param>
        /// <param name="format">The report's file saving format </param>
        /// <param name="pageSize">The report document page size</param>
        public static Result<byte[]> GetReportRapportoControllo(RapportoControlloReportDataSet dataSet, string tipoRapporto, string modelloStampa, string format = "PDF", string pageSize = "A4")
        {
            // Uses the same type dispatch as GenerateRctReport, but runs synchronously on the
            // calling thread with no progress dialog and no activity instance. An unknown type
            // returns a success holding an empty array.
            if (tipoRapporto == RapportoControlloTipoValues.Rct1.Value)
            {
                return GetReportRct1(dataSet, modelloStampa, format, pageSize);
            }
            else if (tipoRapporto == RapportoControlloTipoValues.Rct2.Value)
            {
                return GetReportRct2(dataSet, modelloStampa, format, pageSize);
            }
            else if (tipoRapporto == RapportoControlloTipoValues.Rct3.Value)
            {
                return GetReportRct3(dataSet, modelloStampa, format, pageSize);
            }
            else if (tipoRapporto == RapportoControlloTipoValues.RctBiomassa.Value)
            {
                return GetReportRctBiomassa(dataSet, modelloStampa, format, pageSize);
            }
            else
            {
                return new Result<byte[]>([]);
            }
        }

        /// <summary>
        /// Builds the save path from the report type, derived the same way as in
        /// ActionSaveRctReport, plus the row's client name, the page size and the format. Returns
        /// an empty string when the row is not in the list.
        /// </summary>
        public string GetRctReportFilePath(int id, string format, string pageSize)
        {
            var item = id == 0 ? null : items?.FirstOrDefault(x => x.Id == id);
            if (item == null)
            {
                return "";
            }

            byte tipoManutenzione = Parser.ParseByte(item.TipoManutenzione, 0);
            // Text that fails to parse gives 0 for either code, and GetTipo receives it like any
            // other value.
            sbyte gruppoTermico = Parser.ParseSByte(item.GruppoTermico, 0);

            return ReportNameHelper.GetFilePathRapportoControllo(
                RapportoControllo.GetTipo(tipoManutenzione, gruppoTermico),
                "",
                item.ClienteRagioneSociale,
                pageSize, format
            );
        }

        /// <summary>
        /// Returns the linked client's email address. It returns an empty string when the id is 0,
        /// the row is missing, its ClienteId parses to 0, or LeggiCliente finds no client.
        /// </summary>
        public string GetEmail(int id)
        {
            var item = id == 0 ? null : items?.FirstOrDefault(x => x.Id == id);
            if (item == null)
            {
                return "";
            }
            var clienteId = Parser.ParseInt32(item.ClienteId, 0);
            if(clienteId == 0)
            {
                return "";
            }
            var cliente = new LeggiCliente().GetById(clienteId);
            if(cliente != null)
            {
                return cliente.Email;
            }
            return "";
        }
        #endregion Report Actions
        /// <summary>
        /// Reopens a row's form. A row whose Sincronizzato equals "1" needs confirmation first, and
        /// cancelling does nothing. Any other value opens the form directly.
        /// </summary>
        private void ActionEdit(int id)
        {
            var item = id == 0 ? null : items?.FirstOrDefault(x => x.Id == id);
            if (item == null)
            {
                return;
            }

            // Already exported - ask confirmation
            if (item.Sincronizzato == "1")
            {
                // The confirm dialog returns at once. The form starts only from its confirm
                // handler, so the return after this call keeps the form from opening twice.
                AlertDialogHelper.ConfirmAction(this,
                    "Attenzione",
                    "Attenzione l'elemento risulta sincronizzato! Sei sicuro di volerlo riaprire?",
                    GetDrawable(Resource.Drawable.alert_circle_white_96x96),
                    (s, a) =>
                    {
                        StartFormActivity(item.Id);
                    },
                    delegate
                    {
                    },
                    Resource.String.confirm,
                    Resource.String.cancel);
                return;
            }

            StartFormActivity(item.Id);
        }

        /// <summary>
        /// Uploads one row through ImpiantoDAL.Sincronizza while the UI is locked. The returned
        /// bool chooses the snackbar, and the list is reloaded in both cases so the row's
        /// synchronised state is refreshed.
        /// </summary>
        public void ActionSincronizza(int id)
        {
            // Start the upload process with animation and locked UI
            ActivityHelper.LockUiAndRunTask<int, bool>(this,
                new ImpiantoDAL().Sincronizza,
                id,
                Resource.String.doingSincronizzazione,
                Resource.String.wait,
                (result) =>
                {
                    if (result)
                    {
                        SnackbarHelper.ShowSuccess(RootView, Resource.String.rctSincronizzaOk);
                    }
                    else
                    {
                        SnackbarHelper.ShowError(RootView, Resource.String.rctSincronizzaError);
                    }
                    LoadAndBindViewData();
                });
        }
        #endregion Actions

        #region Widget events

        /// <summary>
        /// Wires the list after the base class has set up the view, then does the first load. The
        /// click handler needs items, and this load fills it.
        /// </summary>
        public override void InitializeView()
        {
            base.InitializeView();
            listView = FindViewById<ListView>(Resource.Id.listView);
            listView.ItemClick += ListView_ItemClick;
            LoadAndBindViewData();
        }

        /// <summary>
        /// Reloads and rebinds the full list from dao each time the text changes.
        /// </summary>
        private void EditText_TextChanged(object sender, TextChangedEventArgs e)
        {
            LoadAndBindViewData();
        }

        /// <summary>
        /// The add and done menu actions both leave this screen through OnBackPressed. The base
        /// handler still runs for every item, these two included.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item?.ItemId)
            {
                case Resource.Id.action_add:
                    OnBackPressed();
                    break;
                case Resource.Id.action_done:
                    OnBackPressed();
                    break;
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// e.Id is the adapter's row id, and ActionEdit looks it up as an ImpiantoListItem.Id. A
        /// row therefore opens only when the adapter reports that Id for it.
        /// </summary>
        public void ListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            ActionEdit((int)e.Id);
        }

        /// <summary>
        /// Chooses the form activity from the row's maintenance and thermal group codes. For
        /// example, maintenance 1 with group 7 opens the biomass form, maintenance 1 with any other
        /// group opens Rct1, 3 opens Rct2 and 4 opens Rct3.
        /// </summary>
        private void StartFormActivity(int id)
        {
            var item = id == 0 ? null : items?.FirstOrDefault(x => x.Id == id);
            if (item == null)
            {
                return;
            }
            // TryParse leaves 0 when the text is null or not a number, and a maintenance code of 0
            // falls to the default arm.
            int.TryParse(item.TipoManutenzione ?? "", out int tipoManutenzione);
            int.TryParse(item.GruppoTermico ?? "", out int gruppoTermico);

            Type type = null;
            // Any other maintenance code yields an empty string. When no branch below matches,
            // type stays null and an error popup is shown instead of a form.
            string tipoRapporto = tipoManutenzione switch
            {
                1 =>
                    //Biomassa
                    gruppoTermico == 7 ? RapportoControlloTipoValues.RctBiomassa.Value : RapportoControlloTipoValues.Rct1.Value,
                3 => RapportoControlloTipoValues.Rct2.Value,
                4 => RapportoControlloTipoValues.Rct3.Value,
                _ => ""
            };
            if (tipoRapporto == RapportoControlloTipoValues.Rct1.Value)
            {
                type = typeof(Activities.Forms.Rct1FormActivity);
            }
            else if (tipoRapporto == RapportoControlloTipoValues.RctBiomassa.Value)
            {
                type = typeof(Activities.Forms.RctBiomassaFormActivity);
            }
            else if (tipoRapporto == RapportoControlloTipoValues.Rct2.Value)
            {
                type = typeof(Activities.Forms.Rct2FormActivity);
            }
            else if (tipoRapporto == RapportoControlloTipoValues.Rct3.Value)
            {
                type = typeof(Activities.Forms.Rct3FormActivity);
            }
            if (type == null)
            {
                AlertDialogHelper.PopupMessage(this, Resource.String.error_unknown_rct_mode, Resource.String.error);
                return;
            }
            // The form gets the machine id as a string extra, not the row id. A MacchinaId that
            // does not parse is sent as "0".
            var activity2 = new Intent(this, type);
            activity2.PutExtra("idMacchina", Parser.ParseInt32(item.MacchinaId, 0).ToString());
            // Request code 2 is not checked on return, because OnActivityResult reloads the list
            // for any request.
            StartActivityForResult(activity2, 2);
        }

        #endregion Widget events

        #region View data bindings

        /// <summary>
        /// Loads first and binds second, because binding reads items.
        /// </summary>
        private void LoadAndBindViewData()
        {
            LoadViewDataData();
            BindDataToView();
        }

        private void LoadViewDataData()
        {
            // Replaces the list reference rather than updating the old list. The adapter built
            // earlier keeps the old list until BindDataToView creates a new one.
            items = dao.GetDisplayList();
        }

        private void BindDataToView()
        {
            // A new adapter is created on each reload instead of notifying the existing one.
            listView.Adapter = new ApparecchioListAdapter(this, items);
        }

        #endregion View data bindings

        #region Activity result events

        /// <summary>
        /// Reloads before the base handler whatever the request and result codes are, so changes
        /// saved in a form appear on return.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Intent data)
        {
            LoadAndBindViewData();

            base.OnActivityResult(requestCode, resultCode, data);
        }

        #endregion Activity result events
    }
}
