/*
 * Lists the work orders of type '3' from the local store, opens the form activity for a tapped
 * row, syncs data, and builds a report for one order that it saves, opens, mails or shares. The
 * report actions chain through callbacks. ActionSaveReport shows a parameter dialog, and
 * GenerateAndSaveReport works out the file path. LockUiAndGenerateReport builds the dataset and
 * bytes on a background thread, and the save step gets the caller's callback. The items field is
 * shared state: LoadViewData refills it, and the report methods look orders up in it by id. Both
 * sync actions change local data and then reload the list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;

using App.Garvedor.Domain;
using App.Garvedor.mysql.Dialogs.Select;
using App.Garvedor.mysql.Helpers;
using App.Garvedor.mysql.Resources;
using App.Garvedor.mysql.Resources.DataHelper;

using AlveRen.GarveDor.Domain.Helpers;

using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace App.Garvedor.mysql
{
    /// <summary>
    /// Declaring these configuration changes makes Android keep the activity on rotation, screen
    /// resize or keyboard changes instead of recreating it, so OnCreate does not run again and the
    /// list is not reloaded.
    /// </summary>
    [Activity(
        Label = "Lista lavorazioni cantiere",
        Theme = "@style/AppTheme.NoActionBar",
        ConfigurationChanges = (ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.KeyboardHidden),
        WindowSoftInputMode = SoftInput.AdjustResize
    )]
    public class CantiereLavorazioneListActivity : MainDrawerActivity
    {
        private LeggiIntervento interventoDao = new LeggiIntervento();
        private LeggiInterventoDettagli dettaglioDao = new LeggiInterventoDettagli();
        private LeggiInterventoDipendenti costoDipendeteDao = new LeggiInterventoDipendenti();
        private UtilitySincronizza us = new UtilitySincronizza();
        /// <summary>
        /// Filled by SelectUtente(1); callers read only element [0], so the sync paths need at
        /// least one row here.
        /// </summary>
        private List<Utente> lstSource = new List<Utente>();
        /// <summary>
        /// Orders from the last LoadViewData; both the list adapter and the report lookups by id
        /// use this list, so a report can only be built for an order shown in the current load.
        /// </summary>
        private List<Interventi> items = new List<Interventi>();
        private ListView lstDataInterventi;
        /// <summary>
        /// Replaced with a fresh instance on every LoadViewData, so GetReportDataSet uses whichever
        /// instance the last load created.
        /// </summary>
        private Database db = new Database();
        private LeggiFirme firmeDao = new LeggiFirme();

        // ---------------------------------------------------------------
        //  MainDrawerActivity specific implementation
        // ---------------------------------------------------------------
        protected override int ContentViewResourceId => Resource.Layout.activity_cantiere_lavorazione_list;
        protected override int DisabledNavItemId => Resource.Id.nav_lavorazioni_cantieri;
        protected override int MenuResourceId => Resource.Menu.menu_cantieri_lavorazioni_list;

        // ----------------------------------------------------------------------------
        //  Report actions
        // ----------------------------------------------------------------------------
        /// <see cref="ReportOptionsSelectedHandler"/>
        public virtual void ActionSaveReport(int id, Action<bool, string> onCompleted = null)
        {
            // An id of 0 gives null without a lookup, and an id missing from items also gives
            // null.
            var item = id == 0
                ? null
                : items?.FirstOrDefault(x => x.Id == id);
            if (item == null) return;
            // On either early return no dialog appears and onCompleted is never called, so the
            // open, mail and share actions do nothing.
            if (!ActivityHelper.CanWriteExternalStorage(this)) return;

            /// <see cref="ReportParamsSelectDialog.Selected"/>
            /// <see cref="GenerateAndSaveReport(int, string, string, Action{bool, System.String})"/>
            Action<string, string, string> onReportOptionsSelected = (modello, format, pageSize) =>
            {
                // Wraps the caller's callback so the user first sees a success or error snackbar,
                // and only then are the result and path forwarded.
                Action<bool, string> onSaveComplete = (result, filePath) =>
                {
                    if (result)
                    {
                        SnackbarHelper.ShowSuccess(RootView, string.Format(GetString(Resource.String.report_label_file_saved), filePath));
                    }
                    else
                    {
                        SnackbarHelper.ShowError(RootView, Resource.String.report_label_save_error);
                    }
                    onCompleted?.Invoke(result, filePath);
                };

                // Only the format and page size chosen in the dialog go on to generation.
                GenerateAndSaveReport(id, format, pageSize, onSaveComplete);
            };

            /// <see cref="GenerateAndSaveReport(int, string, string, Action{bool, System.String})"/>
            var dialog = new ReportParamsSelectDialog(this);
            // Nothing is generated until the user confirms a choice; the event carries the model
            // key, format and page size.
            dialog.Selected += (s, a) => { onReportOptionsSelected?.Invoke(a.ModelloStampa.Key, a.Format, a.PageSize); };
            dialog.Show();
        }

        /// <summary>
        /// Salva il report e lo apre.
        /// </summary>
        public void ActionSaveReportAndOpen(int id)
        {
            // Opens the file only after a successful save; on failure the snackbar shown in
            // ActionSaveReport is the only feedback.
            Action<bool, string> onSaveComplete = (saveResult, filePath) =>
            {
                if (saveResult)
                {
                    ActivityHelper.OpenFileWithDefaultApplication(filePath);
                }
            };

            ActionSaveReport(id, onSaveComplete);
        }


        public void ActionSaveReportAndSendByEmail(int id)
        {
            Action<bool, string> onSaveComplete = (saveResult, filePath) =>
            {
                // The recipient list is empty and the saved report is the single attachment.
                if (saveResult)
                    ActivityHelper.ActionSendEmail(this, Array.Empty<string>(), GetString(Resource.String.report_email_intervento_subject), GetString(Resource.String.report_email_intervento_body), new[] { filePath });
            };

            ActionSaveReport(id, onSaveComplete);
        }

        /// <summary>
        /// Condivide il report.
        /// </summary>
        public void ActionSaveReportAndShare(int id)
        {
            Action<bool, string> onSaveComplete = (saveResult, filePath) =>
            {
                // Runs only when the save succeeded, with the saved path as the shared file.
                if (saveResult)
                    ApplicationHelper.ShareFile(filePath, GetString(Resource.String.act_share_cliente_send_intervento));
            };

            ActionSaveReport(id, onSaveComplete);
        }

        /// <summary>
        /// Esegue la sincronizzazione invio/ricezione dati con il server.
        /// </summary>
        public void ActionSincronizza(int id)
        {
            var dao = new CodLAVDAL();

            // Runs synchronously on the calling thread; the list is reloaded whether it succeeds
            // or fails.
            bool success = dao.SincronizzaIntervento(id);

            if (success)
            {
                SnackbarHelper.ShowSuccess(RootView, Resource.String.act_send_success);
            }
            else
            {
                SnackbarHelper.ShowError(RootView, Resource.String.error_send_failed);
            }

            // ricarica i dati presenti nella dashboard
            LoadAndBindViewData();
        }

        /// <summary>
        /// Genera e salva il report su disco nel formato richiesto
        /// </summary>
        /// <see cref="ReportParamsSelectDialog.Selected"/>
        protected void GenerateAndSaveReport(int id,
                                             string format = "PDF",
                                             string pageSize = "A4",
                                             Action<bool, string>? onCompleted = null)
        {
            // The order is used here only to name the file; the report data itself is read again
            // from the local store by id.
            var item = id == 0
                ? null
                : items?.FirstOrDefault(x => x.Id == id);
            if (item == null) return;

            // A null client name, like a null receipt number below, becomes an empty string, so
            // the path builder never gets null.
            var nome = item.AnagraficaCliente ?? "";

            //  Genera un nome file
            string fileDest = ReportNameHelper.GetFilePathLavorazioneCantiere(item.NrRicevuta ?? "", nome, pageSize, format);

            // Runs on the UI thread with the generated bytes. Null or empty content shows an error
            // and returns without calling onCompleted.
            Action<byte[]> onReportGenerated = fileContent =>
            {
                // Notifichiamo l'utente se il contenuto del file è vuoto
                if (fileContent == null || fileContent.Length == 0)
                {
                    SnackbarHelper.ShowError(RootView, Resource.String.error_generate_pdf);
                    return;
                }

                // salva il report nel percorso derivato dai dati sorgente
                if (File.Exists(fileDest))
                {
                    // An existing file triggers a confirmation. The first handler overwrites it,
                    // and the second reports success with the existing path without writing, so
                    // the follow-up action uses the file already on disk.
                    AlertDialogHelper.ConfirmAction(
                        this,
                        Resource.String.report_confirm_replace_title,
                        Resource.String.report_confirm_replace_content,
                        Resource.Drawable.ic_warning,
                        (s, a) =>
                        {
                            ActivityHelper.LockUiAndSaveFile(this, fileDest, fileContent, onCompleted);
                        },
                        (s, a) =>
                        {
                            onCompleted?.Invoke(true, fileDest);
                        }
                    );
                }
                else
                {
                    ActivityHelper.LockUiAndSaveFile(this, fileDest, fileContent, onCompleted);
                }
            };

            // ottiene i dati del report e genera il file nel formato richiesto
            LockUiAndGenerateReport(id, format, pageSize, onReportGenerated);
        }

        /// <summary>
        /// Genera il contenuto del report intervento
        /// </summary>
        /// <see cref="ReportParamsSelectDialog.Selected"/>
        protected void LockUiAndGenerateReport(int id,
                                               string format = "PDF",
                                               string pageSize = "A4",
                                               Action<byte[]>? onCompleted = null)
        {
            // A separate thread keeps the dataset reads and rendering off the UI thread; every
            // view change is posted back with RunOnUiThread.
            var thread = new Thread(() =>
            {
                AlertDialog? dialog = null;

                RunOnUiThread(() =>
                {
                    // The cancel handler only dismisses the dialog; the background work keeps
                    // running and still calls onCompleted.
                    dialog = ProgressDialogHelper.Create(this, Resource.String.report_message_getting_dataset, Resource.String.reader_title_loading,
                        (s, a) => { ProgressDialogHelper.Dismiss(dialog); });
                    dialog?.Show();
                });

                // Ottiene il dataset
                var data = GetReportDataSet(id);

                // Genera il report
                var fileContent = (data is not null) 
                                    ? ReportHelper.GetReportIntervento(data, format, pageSize) 
                                    : new byte[0];

                // Dismisses the progress dialog before handing over the bytes, so the callback can
                // safely open its own dialogs or snackbars.
                RunOnUiThread(() =>
                {
                    ProgressDialogHelper.Dismiss(dialog);
                    onCompleted?.Invoke(fileContent);
                });
            });

            thread.Start();
        }

        /// <summary>
        /// Ritorna il dataset del report
        /// </summary>
        protected Domain.Reports.InterventoReportDataSet GetReportDataSet(int id)
        {
            // Every part starts as an empty object or empty collection, so the dataset never holds
            // a null section, even when reads fail.
            var iIntervento = new Interventi();
            var iCliente = new Rubrica();
            var iFirme = new Firme();
            var iDitta = new DittaReportDataSet();
            ICollection<InterventiDettagli> iLavorazioni = Array.Empty<InterventiDettagli>();
            ICollection<InterventiDipendenti> iCostiDipendenti = Array.Empty<InterventiDipendenti>();

            // The reads run in order. An exception stops the ones after it, leaving those parts at
            // their empty defaults, and the catch swallows it, so a partial report is produced
            // without any error.
            try
            {
                // Recupero i dati della data source dai dataccess
                iIntervento = interventoDao.GetByIdOffline(id) ?? new Interventi();
                // The client is looked up by passing the order id to Selectcliente; when no row is
                // returned, an empty Rubrica is used.
                iCliente = db.Selectcliente(id).FirstOrDefault() ?? new Rubrica();
                // The technician's company; an empty one when it is not in the local store.
                iDitta = new LeggiDitte().GetReportDataSet(GarveDorApplication.Instance.ApplicationState.DittaId) ?? new DittaReportDataSet();
                iFirme = firmeDao.GetByIdInterventoOffline(id) ?? new Firme();
                iLavorazioni = dettaglioDao.GetListByIdLavoroOffline(id) ?? new List<InterventiDettagli>();
                iCostiDipendenti = costoDipendeteDao.GetListByIdLavoroOffline(id) ?? new List<InterventiDipendenti>();
            }
            catch
            {
            }

            // Inserimento dei dati in una unica struttura typed dataset
            var dataSet = new Domain.Reports.InterventoReportDataSet()
            {
                Intervento = iIntervento,
                Ditta = iDitta,
                Cliente = iCliente,
                Firme = iFirme,
                Righi = iLavorazioni,
                CostiDipendenti = iCostiDipendenti
            };

            return dataSet;
        }

        /// <summary>
        /// Sincronizza la lista locale con quella del server.
        /// </summary>
        public void ActionSincronizzaLista()
        {
            // Rereads the user settings; a download happens only when the Agenda flag converts to
            // the text "False" and internet is available. The list is reloaded either way.
            lstSource = db.SelectUtente(1);
            var agenda = lstSource[0].Agenda.ToString();
            if (agenda == "False")
            {
                var IsInternetAvailable = us.isInternetAvailable();
                if (IsInternetAvailable)
                    DownloadData();
            }

            // ricarica i dati presenti nella dashboard
            LoadAndBindViewData();

        }
        // ---------------------------------------------------------------
        //  Android Activity lifecycle
        // ---------------------------------------------------------------

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The click handler is attached before the first load, so rows are clickable as soon
            // as the adapter is set.
            lstDataInterventi = FindViewById<ListView>(Resource.Id.lstDataInterventi);
            lstDataInterventi.ItemClick += lstDataInterventi_ItemClick;

            LoadAndBindViewData();


        }

        // -------------------------------------------------------------------
        //  caricamento lista locale.
        //

        /// <summary>
        /// Effettua il caricamento e il binding dei dati del form
        /// </summary>
        private void LoadAndBindViewData()
        {
            // Order matters: the load replaces items, and the bind then gives the new list to a
            // new adapter.
            LoadViewData();
            BindDataToView();
        }

        public void lstDataInterventi_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            Intent intent = new Intent(this, typeof(CantiereLavorazioneFormActivity));

            // The adapter's id for the tapped row is passed as a string under the key "id".
            intent.PutExtra("id", Convert.ToString(e.Id));
            StartActivity(intent);
        }

        private void LoadViewData()
        {
            db = new Database();
            // Tables are created before any query, so the selects below also work on a fresh
            // store.
            db.CreateTables();

            lstSource = db.SelectUtente(1);
            // The filter text limits the list to orders whose TipoIntervento is '3'.
            items = interventoDao.GetList($"TipoIntervento='3'");

            // A null list makes the comparison false, so the loop is skipped and the adapter is
            // given the null list.
            if (items?.Count() > 0)
            {
                for (int i = 0; i < items.Count(); i++)
                {
                    // Normalizes the three time strings in place on each item, so both the list
                    // view and the reports see the corrected format.
                    items[i].oreI1 = ParseHelper.CorreggiFormatoOra(items[i].oreI1);
                    items[i].oreI2 = ParseHelper.CorreggiFormatoOra(items[i].oreI2);
                    items[i].OraData = ParseHelper.CorreggiFormatoOra(items[i].OraData);
                }
            }
        }

        private void BindDataToView()
        {
            // A new adapter is built on every bind, not an existing one refreshed.
            lstDataInterventi.Adapter = new CantiereLavorazioneListAdapter(this, items);
        }

        /// <summary>
        /// Action toolbar
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem? item)
        {
            if (item != null)
            {
                switch (item.ItemId)
                {
                    // The back button and the exit button both just call OnBackPressed.
                    case Resource.Id.menu_backBtn:
                        OnBackPressed();
                        break;
                    case Resource.Id.act_btnEsci:
                        OnBackPressed();
                        break;
                    case Resource.Id.act_btnSync:
                        // Syncs with the server when allowed and then reloads the list.
                        ActionSincronizzaLista();
                        break;
                }
            }

            // The base handler runs for every item, including those already handled above.
            return base.OnOptionsItemSelected(item);
        }

        private void DownloadData()
        {
            var id_tecnico = lstSource[0].Tecnico.ToString();
            var agenda = lstSource[0].Agenda.ToString();
            // Repeats the Agenda check made by ActionSincronizzaLista, so this method does nothing
            // when the flag is not "False".
            if (agenda == "False")
            {
                //Sincronizza Interventi
                UtilitySincronizza us = new UtilitySincronizza();
                bool result;

                // Orders are synced first, and a failure only shows a toast; the spare-parts sync
                // still runs afterwards.
                result = us.SincronizzaInterventi(false);

                if (!result)
                {
                    Toast.MakeText(this, "Nessun Intervento sincronizzato", ToastLength.Short).Show();
                }

                // This overwrites result, so the two checks below both test the spare-parts sync;
                // when it fails, two toasts are queued.
                result = us.SincronizzaRicambi();

                if (!result)
                {
                    Toast.MakeText(this, "ERRORE Sincronizzazione Ricambi", ToastLength.Short).Show();
                }

                if (!result)
                {
                    Toast.MakeText(this, "Sincronizzazione Interventi", ToastLength.Short).Show();
                }
            }
        }

    }
}
